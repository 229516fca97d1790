using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Framework.Controls;
using SourceGrid2;
using Xunit;

namespace TORNEVAN.Tests
{
    /// <summary>
    /// The Settings jobs, from the main window's Settings entry on a project folder.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private frmCPM _mainForm;
        private Settings _settings;

        public SettingsTests()
        {
            Directory.CreateDirectory(_folder);
            // In this fixture, EXT1 is a CM entry with every field and EXT3 is CMSTOP. MORNING is
            // assigned to EXT2 and EVEN is scheduled, so only NIGHT is unused, yet NOUSE lists
            // MORNING.
            Write("setup.ini", "[SETUP]\nRY1Name=BELL\nAutoStartSetting=0\nMixingLevel=6\nBGMSyncOutputTime=150\n");
            Write("key.ini", "[EXT1]\nTYPE=CM\nNAME=5\nOPERATION=CONT\nREPEAT=3\nINTERVAL=150\nSHUFFLE=ON\nEMERGENCY=OFF\n"
                + "[EXT2]\nTYPE=PATTERN\nNAME=MORNING\nOPERATION=DAY\n[EXT3]\nTYPE=CMSTOP\n[EXT4]\nTYPE=NONE\n[EXT5]\nTYPE=NONE\n[EXT6]\nTYPE=NONE\n"
                + "[FUNCTION1]\nTYPE=NONE\n[FUNCTION2]\nTYPE=NONE\n[FUNCTION3]\nTYPE=NONE\n[FUNCTION4]\nTYPE=NONE\n");
            Write("pattern.ini", "[MORNING]\n[EVENING]\n[NIGHT]\n[NOUSE]\nNUM=1\n1=MORNING\n");
            Write("schedule.ini", "[SCHEDULE]\n1=EVENING\n");
            _settings = OpenSettings();
        }

        public void Dispose()
        {
            _mainForm.Dispose();
            Directory.Delete(_folder, true);
        }

        private void Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(_folder, name), text);
        }

        private string Read(string name)
        {
            return File.ReadAllText(Path.Combine(_folder, name));
        }

        private Settings OpenSettings()
        {
            _mainForm = frmCPM.Open(new[] { _folder });
            _mainForm.Show();
            Ui.Find<Button>(_mainForm, "btnOLSettings").PerformClick();
            // Pending messages are pumped so the Settings page is hosted before it is looked up.
            Application.DoEvents();
            // Single throws unless exactly one Frame holds the page.
            return (Settings)_mainForm.Controls.OfType<Frame>().Single().Form;
        }

        private GridVirtual Grid(string name)
        {
            return Ui.Find<GridVirtual>(_settings, name);
        }

        private void ClickMenu(int menu, int item)
        {
            _mainForm.Menu.MenuItems[menu].MenuItems[item].PerformClick();
        }

        [Fact]
        public void SavedDeviceAndKeyValuesAreWrittenAndReopen()
        {
            // Entering Run here is saved as AutoStartSetting=1, while the untouched MixingLevel is
            // kept.
            Ui.ClickCell(_settings.DeviceGrid, 1, 1);
            Ui.EnterInEditor(_settings.DeviceGrid, "Run");
            Assert.True(_settings.IsDirty());

            ClickMenu(0, 0);

            Assert.False(_settings.IsDirty());
            Assert.Contains("AutoStartSetting=1", Read("setup.ini"));
            Assert.Contains("MixingLevel=6", Read("setup.ini"));
            // NAME 5 is saved zero-padded as 005, and line breaks follow Environment.NewLine.
            Assert.Contains("[EXT1]\r\nTYPE=CM\r\nNAME=005\r\nOPERATION=CONT\r\nREPEAT=3\r\nINTERVAL=150\r\nSHUFFLE=ON\r\nEMERGENCY=OFF".Replace("\r\n", Environment.NewLine), Read("key.ini"));
            _mainForm.Dispose();

            _settings = OpenSettings();
            Assert.Equal("Run", _settings.DeviceGrid[1, 1].DisplayText);
            // The CM type of EXT1 is shown as Playlist.
            Assert.Equal("Playlist", _settings.InitialSettings.ControlInput.PRType.GetValue(0));
        }

        [Theory]
        [InlineData("")]
        [InlineData("\u30D9\u30EB")]
        [InlineData("ABCDEFGHI")]
        public void RefusedRelayNameIsPutBack(string name)
        {
            // An empty name, full-width katakana and a nine-character name are each refused with
            // one message. BELL comes back and nothing becomes dirty.
            int[] messages = Ui.CloseMessageBox();

            Ui.ClickCell(_settings.RelayGrid, 1, 1);
            Ui.EnterInEditor(_settings.RelayGrid, name);

            Assert.Equal(1, messages[0]);
            Assert.Equal("BELL", _settings.RelayGrid[1, 1].DisplayText);
            Assert.False(_settings.IsDirty());
        }

        [Fact]
        public void CutControlInputRowPastesIntoAnEmptyRowAndExitAsksToSave()
        {
            GridVirtual controlInputs = Grid("grdControlInput");
            Ui.ClickCell(controlInputs, 1, 1);
            // Menu 1, item 0 cuts row 1, and context item 2 pastes into grid row 4, which is data
            // index 3. INTERVAL=150 shows as 02min 30sec.
            ClickMenu(1, 0);
            Ui.ClickCell(controlInputs, 4, 1, MouseButtons.Right);
            controlInputs.ContextMenu.MenuItems[2].PerformClick();

            Settings.KeyFileData rows = _settings.InitialSettings.ControlInput;
            Assert.Equal("", rows.PRType.GetValue(0));
            Assert.Equal("Playlist", rows.PRType.GetValue(3));
            Assert.Equal("02min 30sec", rows.IntTime.GetValue(3));

            // Closing with unsaved changes shows one prompt and the window stays open.
            int[] messages = Ui.CloseMessageBox();
            _mainForm.Close();
            Assert.Equal(1, messages[0]);
            Assert.True(_mainForm.Visible);
        }

        [Fact]
        public void FailedSaveOnExitKeepsTheWindowAndTheChanges()
        {
            Ui.ClickCell(_settings.DeviceGrid, 1, 1);
            Ui.EnterInEditor(_settings.DeviceGrid, "Run");
            // A folder named key.ini makes writing the key file fail.
            File.Delete(Path.Combine(_folder, "key.ini"));
            Directory.CreateDirectory(Path.Combine(_folder, "key.ini"));
            int[] errors = { 0 };
            Ui.WhenOpen("MessageBoxForm", question =>
            {
                errors = Ui.CloseMessageBox();
                // After Yes is answered, the failed save shows one error. The window stays open
                // and the changes stay dirty.
                question.Controls.OfType<Button>().First(button => button.Text.Contains("Yes")).PerformClick();
            });

            _mainForm.Close();

            Assert.Equal(1, errors[0]);
            Assert.True(_mainForm.Visible);
            Assert.True(_settings.IsDirty());
        }

        [Fact]
        public void StopTypePastedIntoAFunctionKeyBecomesNone()
        {
            GridVirtual controlInputs = Grid("grdControlInput");
            // Rows 1 and 3, the CM and CMSTOP entries, are copied with context item 1 and pasted
            // from function key row 2.
            controlInputs.Rows[1].Select = true;
            controlInputs.Rows[3].Select = true;
            controlInputs.ContextMenu.MenuItems[1].PerformClick();
            GridVirtual functionKeys = Grid("grdFunctionKey");
            Ui.ClickCell(functionKeys, 2, 1, MouseButtons.Right);
            functionKeys.ContextMenu.MenuItems[2].PerformClick();

            Assert.Equal("Playlist", _settings.InitialSettings.FunctionKey.PRType.GetValue(1));
            // The CMSTOP type pasted into a function key ends up as none, which is empty.
            Assert.Equal("", _settings.InitialSettings.FunctionKey.PRType.GetValue(2));
        }

        [Fact]
        public void ControlInputRowTakesTheStartNumberEditOnOkOnly()
        {
            GridVirtual controlInputs = Grid("grdControlInput");
            Settings.KeyFileData rows = _settings.InitialSettings.ControlInput;
            string shown = null;
            Ui.WhenOpen("StartNumberEdit", dialog =>
            {
                shown = Ui.Find<ComboBox>(dialog, "cmbPRName").Text + " " + Ui.Find<NumericUpDown>(dialog, "updMin").Value;
                Ui.Find<NumericUpDown>(dialog, "updMin").Value = 5;
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            });
            // The double-click shows name 005 and 2 minutes for 150 seconds. Setting the minutes
            // to 5 keeps the 30 seconds, giving 05min 30sec.
            Ui.ClickCell(controlInputs, 1, 1, clicks: 2);

            Assert.Equal("005 2", shown);
            Assert.Equal("05min 30sec", rows.IntTime.GetValue(0));
            Assert.True(_settings.IsDirty());

            Ui.WhenOpen("StartNumberEdit", dialog =>
            {
                Ui.Find<NumericUpDown>(dialog, "updMin").Value = 7;
                Ui.Find<Button>(dialog, "btnCancel").PerformClick();
            });
            // Cancel leaves the row as the OK edit left it.
            Ui.ClickCell(controlInputs, 1, 1, clicks: 2);

            Assert.Equal("05min 30sec", rows.IntTime.GetValue(0));
        }

        [Fact]
        public void ControlOutputModeResetsAndLocksTheBgmSyncTime()
        {
            Grid device = _settings.DeviceGrid;
            // BGMSyncOutputTime=150 shows as 2.
            Assert.Equal("2", device[4, 1].DisplayText);
            Ui.ClickCell(device, 3, 1);
            Ui.EnterInEditor(device, AppUtil.GetMessage("ID_STG_CTRL_OP_MODE"));

            // Control output mode zeroes and locks both [4,1] and [4,3].
            Assert.Equal("0", device[4, 1].DisplayText);
            Assert.Equal("0", device[4, 3].DisplayText);
            Assert.False(device[4, 1].DataModel.EnableEdit);
            Assert.False(device[4, 3].DataModel.EnableEdit);

            Ui.ClickCell(device, 3, 1);
            Ui.EnterInEditor(device, AppUtil.GetMessage("ID_STG_SYNC"));

            Assert.True(device[4, 1].DataModel.EnableEdit);
        }

        [Fact]
        public void SaveKeepsOnlyUnassignedUnscheduledPatternsInNoUse()
        {
            ClickMenu(0, 0);

            // Save rebuilds NOUSE so it lists only NIGHT, because MORNING is assigned to a key and
            // EVENING is scheduled.
            Assert.Contains("[NOUSE]" + Environment.NewLine + "NUM=1" + Environment.NewLine + "1=NIGHT" + Environment.NewLine, Read("pattern.ini"));
        }
    }
}
