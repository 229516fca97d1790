using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TORNEVAN.Tests
{
    public class PatternStepTests : IDisposable
    {
        /// <summary>
        /// Start 07:00:00 is before end 09:30:00, so this line saves without complaint.
        /// </summary>
        private const string _step = "[MORNING]\n1=07:00:00,09:30:00,CM002,1,00:30,OFF,1\n";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public PatternStepTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(PatternPath, _step);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string PatternPath
        {
            get { return Path.Combine(_folder, "pattern.ini"); }
        }

        /// <summary>
        /// Opens Tools, Pattern step from the main window, sets the start hour and saves.
        /// </summary>
        private void EditStartHour(int hour, Action<Form> afterSave)
        {
            using (frmCPM mainForm = frmCPM.Open(new[] { _folder }))
            {
                mainForm.Show();
                // The handler has to be registered before the menu click that opens the dialog. It
                // types the hour and saves, then runs afterSave.
                Ui.WhenOpen("PatternStepEdit", dialog =>
                {
                    Ui.Find<NumericUpDown>(dialog, "updStartHr").Value = hour;
                    Ui.Find<Button>(dialog, "btnSave").PerformClick();
                    afterSave(dialog);
                });
                // Menu 2, item 0 is Tools, Pattern step.
                mainForm.Menu.MenuItems[2].MenuItems[0].PerformClick();
            }
        }

        [Fact]
        public void StepChangedAndSavedInTheDialogIsWrittenToPatternIni()
        {
            EditStartHour(8, dialog => { });

            Assert.Contains("1=08:00:00,09:30:00,CM002,1,00:30,OFF,1", File.ReadAllText(PatternPath));
        }

        [Fact]
        public void StoredValuesOutsideTheFieldsLoadClampedAndSaveWhole()
        {
            // On load, end 40:00:00 clamps to 36:00:00, 150 to 99, and the unreadable xx:30 to
            // 00:00. ON and 1 pass through unchanged.
            File.WriteAllText(PatternPath, "[MORNING]\n1=07:00:00,40:00:00,CM002,150,xx:30,ON,1\n");

            EditStartHour(8, dialog => { });

            Assert.Contains("1=08:00:00,36:00:00,CM002,99,00:00,ON,1", File.ReadAllText(PatternPath));
        }

        [Fact]
        public void StartAfterEndIsRefusedAndLeavesTheFileAsItWas()
        {
            // messages[0] is read after the edit, and exactly one box is expected.
            int[] messages = Ui.CloseMessageBox();
            bool stayedOpen = false;

            // Start 10:00 is after the stored end of 09:30, so the save is refused. The dialog
            // stays open and must be closed here.
            EditStartHour(10, dialog =>
            {
                stayedOpen = dialog.Visible;
                Ui.Find<Button>(dialog, "btnClose").PerformClick();
            });

            Assert.Equal(1, messages[0]);
            Assert.True(stayedOpen);
            // The file must be byte-for-byte unchanged.
            Assert.Equal(_step, File.ReadAllText(PatternPath));
        }
    }
}
