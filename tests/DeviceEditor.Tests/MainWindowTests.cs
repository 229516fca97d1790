using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORNEVAN.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public MainWindowTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void StartOpensTheProjectFolderItIsGiven()
        {
            // Only setup.ini is written, and the project still opens from that folder.
            File.WriteAllText(Path.Combine(_folder, "setup.ini"), "[SETUP]\nRY1Name=BELL\n");

            using (frmCPM mainForm = frmCPM.Open(new[] { _folder }))
            {
                // The main form and the active project are looked up through AppUtil, which is why
                // the assembly turns off parallel test runs.
                Assert.Same(mainForm, AppUtil.GetMainForm());
                Assert.Equal("BELL", AppUtil.GetActiveProject().GetSetupFile().RY1Name);
            }
        }
    }
}
