using Xunit;

namespace TORNEVAN.Tests
{
    public class AppUtilTests
    {
        [Fact]
        public void ASCIIHWKatakanaAcceptsAsciiAndHalfWidthKatakanaOnly()
        {
            Assert.True(AppUtil.ASCIIHWKatakana("Bell 1~"));
            Assert.True(AppUtil.ASCIIHWKatakana("\uFF8A\uFF9F\uFF80\uFF70\uFF9D"));
            // Full-width katakana is refused even though it reads the same as half-width.
            Assert.False(AppUtil.ASCIIHWKatakana("\u30D9\u30EB"));
            // One full-width Latin letter is enough to refuse the whole string.
            Assert.False(AppUtil.ASCIIHWKatakana("\uFF22ell"));
        }

        [Fact]
        public void GetMessageReturnsTheTextOfAnId()
        {
            Assert.Equal("Relay", AppUtil.GetMessage("ID_STG_RELAY"));
        }
    }
}
