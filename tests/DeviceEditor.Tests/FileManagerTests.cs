using System;
using System.IO;
using FileManager;
using Xunit;

namespace TORNEVAN.Tests
{
    public class FileManagerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temp folder, so no two tests share key.ini or setup.ini.
        /// Dispose deletes it recursively.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FileManagerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void KeySavedReadsBackAndMissingSectionReadsFalse()
        {
            KeyFile keyFile = new KeyFile(_folder);
            keyFile.SetKeySettings("EXT2", "CM", "5", "CONT", "3", "150", "ON", "OFF");
            keyFile.Save();

            string type = "", name = "", operation = "", repeat = "", interval = "", shuffle = "", emergency = "";
            // Reading through a second KeyFile proves the values came from disk and not from the
            // first instance.
            KeyFile reread = new KeyFile(_folder);
            Assert.True(reread.ReadKeySettings("EXT2", ref type, ref name, ref operation, ref repeat, ref interval, ref shuffle, ref emergency));
            Assert.Equal(new[] { "CM", "5", "CONT", "3", "150", "ON", "OFF" }, new[] { type, name, operation, repeat, interval, shuffle, emergency });
            // A section that was never written reads back as false. The ref values are not checked
            // after that.
            Assert.False(reread.ReadKeySettings("EXT1", ref type, ref name, ref operation, ref repeat, ref interval, ref shuffle, ref emergency));
            Assert.Contains("[EXT2]", File.ReadAllText(Path.Combine(_folder, "key.ini")));
        }

        [Fact]
        public void SetupValuesSurviveSaveAndReload()
        {
            SetUpFile setupFile = new SetUpFile(_folder);
            Assert.Null(setupFile.RY1Name);
            setupFile.RY1Name = "BELL";
            setupFile.MixingLevel = 7;
            setupFile.CMSyncOutputTime = 3659;
            setupFile.Save();

            SetUpFile reread = new SetUpFile(_folder);
            Assert.Equal("BELL", reread.RY1Name);
            Assert.Equal(7, reread.MixingLevel);
            Assert.Equal(3659, reread.CMSyncOutputTime);
            Assert.Equal(0, reread.AmpSyncTime);
        }
    }
}
