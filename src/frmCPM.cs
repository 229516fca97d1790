/*
 * Builds the main window and routes every Save, Cut, Copy and Paste from the menu or toolbar to
 * whatever screen the Frame holds in frame.Form, doing nothing when none is open. Open must set
 * the active project before the form is built, because the constructor reads that project's
 * pattern file. Public enable and disable methods let other code switch menus, toolbar and the
 * left bar on and off. Closing asks about unsaved changes, and the Tools menu edits step 1 of the
 * first pattern.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Framework.Controls;
using FileManager;
using SourceGrid2;
using TORNEVAN;
namespace TORNEVAN
{
    /// <summary>
    /// The main window: menus, toolbar, status bar, the navigation bar down the left, and the Frame
    /// that shows the open screen.
    /// </summary>
    public class frmCPM : Form
    {
        private MainMenu mnuMain;
        private MenuItem mnuFile;
        private MenuItem mnuFileSave;
        private MenuItem mnuFileExit;
        private MenuItem mnuEdit;
        private MenuItem mnuEditCut;
        private MenuItem mnuEditCopy;
        private MenuItem mnuEditPaste;
        private MenuItem mnuTools;
        private MenuItem mnuToolsPatternStep;
        private ToolBar tlbMain;
        private ToolBarButton tbbSave;
        private ToolBarButton tbbCut;
        private ToolBarButton tbbCopy;
        private ToolBarButton tbbPaste;
        private StatusBar stbMain;
        private Panel pnlOLBar;
        private Button btnOLSettings;
        private Frame frame;
        /// <summary>
        /// Only stored and returned through HasProjectChanged; nothing in this class reads it
        /// itself.
        /// </summary>
        private bool _hasProjectChanged;

        public frmCPM()
        {
            InitializeComponent();
            // Cut, copy and paste start off and stay off until some caller passes false to
            // DisableEditMenu.
            DisableEditMenu(true);
            // Evaluated once here, and nothing in this class updates it later; the click handler
            // still checks for an empty list itself.
            mnuToolsPatternStep.Enabled = AppUtil.GetActiveProject().GetPatternFile().GetPatternNames().Count > 0;
        }

        private void InitializeComponent()
        {
            this.mnuFileSave = new MenuItem("&Save", new EventHandler(this.mnuFileSave_Click), Shortcut.CtrlS);
            this.mnuFileExit = new MenuItem("E&xit", new EventHandler(this.mnuFileExit_Click));
            this.mnuFile = new MenuItem("&File", new MenuItem[] { this.mnuFileSave, this.mnuFileExit });
            this.mnuEditCut = new MenuItem("Cu&t", new EventHandler(this.mnuEditCut_Click), Shortcut.CtrlX);
            this.mnuEditCopy = new MenuItem("&Copy", new EventHandler(this.mnuEditCopy_Click), Shortcut.CtrlC);
            this.mnuEditPaste = new MenuItem("&Paste", new EventHandler(this.mnuEditPaste_Click), Shortcut.CtrlV);
            this.mnuEdit = new MenuItem("&Edit", new MenuItem[] { this.mnuEditCut, this.mnuEditCopy, this.mnuEditPaste });
            this.mnuToolsPatternStep = new MenuItem("&Pattern step...", new EventHandler(this.mnuToolsPatternStep_Click));
            this.mnuTools = new MenuItem("&Tools", new MenuItem[] { this.mnuToolsPatternStep });
            this.mnuMain = new MainMenu(new MenuItem[] { this.mnuFile, this.mnuEdit, this.mnuTools });

            this.tbbSave = new ToolBarButton("Save");
            this.tbbCut = new ToolBarButton("Cut");
            this.tbbCopy = new ToolBarButton("Copy");
            this.tbbPaste = new ToolBarButton("Paste");
            this.tlbMain = new MainToolBar();
            this.tlbMain.TextAlign = ToolBarTextAlign.Right;
            this.tlbMain.Buttons.AddRange(new ToolBarButton[] { this.tbbSave, this.tbbCut, this.tbbCopy, this.tbbPaste });
            this.tlbMain.ButtonClick += new ToolBarButtonClickEventHandler(this.tlbMain_ButtonClick);

            this.stbMain = new StatusBar();
            this.stbMain.Text = AppUtil.GetMessage("ID_OCM_READY");

            this.btnOLSettings = new Button();
            this.btnOLSettings.Name = "btnOLSettings";
            this.btnOLSettings.Text = "Settings";
            this.btnOLSettings.Dock = DockStyle.Top;
            this.btnOLSettings.Height = 40;
            this.btnOLSettings.Click += new EventHandler(this.btnOLSettings_Click);
            this.pnlOLBar = new Panel();
            this.pnlOLBar.Dock = DockStyle.Left;
            this.pnlOLBar.Width = 110;
            this.pnlOLBar.BorderStyle = BorderStyle.Fixed3D;
            this.pnlOLBar.Controls.Add(this.btnOLSettings);

            this.frame = new Frame();

            this.Controls.Add(this.frame);
            this.Controls.Add(this.pnlOLBar);
            this.Controls.Add(this.tlbMain);
            this.Controls.Add(this.stbMain);
            this.Menu = this.mnuMain;
            this.ClientSize = new System.Drawing.Size(1220, 740);
        }

        /// <summary>
        /// Opens the project folder in args[0], or the current folder when none is given, as the
        /// active project, and makes the main window.
        /// </summary>
        internal static frmCPM Open(string[] args)
        {
            // Only args[0] is used; any further arguments are ignored.
            string folder = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
            // Must come before new frmCPM(), since the constructor reads the active project's
            // pattern file.
            AppUtil.SetActiveProject(new Project(folder));
            frmCPM mainForm = new frmCPM();
            mainForm.Text = AppUtil.ApplicationName + " - " + folder;
            AppUtil.SetMainForm(mainForm);
            return mainForm;
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(Open(args));
        }

        public StatusBar StatusBar
        {
            get { return stbMain; }
        }

        public bool HasProjectChanged
        {
            get { return _hasProjectChanged; }
            set { _hasProjectChanged = value; }
        }

        /// <summary>
        /// True disables cut, copy and paste; false enables all three.
        /// </summary>
        public void DisableEditMenu(bool disable)
        {
            // Each chained assignment gives a menu item and its toolbar button the same state:
            // DisableEditMenu(true) sets all six to disabled.
            mnuEditCut.Enabled = tbbCut.Enabled = !disable;
            mnuEditCopy.Enabled = tbbCopy.Enabled = !disable;
            mnuEditPaste.Enabled = tbbPaste.Enabled = !disable;
        }

        /// <summary>
        /// Touches only the paste pair; cut and copy keep their state.
        /// </summary>
        public void EnablePasteMenu()
        {
            mnuEditPaste.Enabled = tbbPaste.Enabled = true;
        }

        public void DisablePasteMenu()
        {
            mnuEditPaste.Enabled = tbbPaste.Enabled = false;
        }

        public void DisableFileMenu(bool disable)
        {
            mnuFile.Enabled = !disable;
        }

        public void DisableToolsMenu(bool disable)
        {
            mnuTools.Enabled = !disable;
        }

        public void DisableToolbar(bool disable)
        {
            tlbMain.Enabled = !disable;
        }

        /// <summary>
        /// Unlike the Disable methods this takes enable, so true turns the left bar on.
        /// </summary>
        public void EnableOLBar(bool enable)
        {
            pnlOLBar.Enabled = enable;
        }

        private void btnOLSettings_Click(object sender, EventArgs e)
        {
            // Each click builds a new Settings screen, passing it the frame it is shown in.
            frame.ShowForm(new Settings(frame));
        }

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            if (frame.Form != null)
            {
                // The bool that Save returns is ignored here, unlike in OnClosing.
                frame.Form.Save();
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuEditCut_Click(object sender, EventArgs e)
        {
            if (frame.Form != null)
            {
                frame.Form.Cut();
            }
        }

        private void mnuEditCopy_Click(object sender, EventArgs e)
        {
            if (frame.Form != null)
            {
                frame.Form.Copy();
            }
        }

        private void mnuEditPaste_Click(object sender, EventArgs e)
        {
            if (frame.Form != null)
            {
                frame.Form.Paste();
            }
        }

        /// <summary>
        /// Opens step 1 of the first pattern in pattern.ini, and writes it back and saves the
        /// file when the dialog reports a change.
        /// </summary>
        private void mnuToolsPatternStep_Click(object sender, EventArgs e)
        {
            PatternFile patternFile = AppUtil.GetActiveProject().GetPatternFile();
            ArrayList names = patternFile.GetPatternNames();
            // Uses the first name in GetPatternNames order and step number 1; step is null when
            // there are no names or GetStep finds nothing.
            StepData step = names.Count > 0 ? patternFile.GetStep((string)names[0], 1) : null;

            if (step == null)
            {
                return;
            }

            // ShowDialog does not dispose a modal form when it closes, so the using block does.
            using (PatternStepEdit dialog = new PatternStepEdit())
            {
                dialog.EditingStep = step;
                // The string "1" matches the step number 1 used in GetStep and SetStep.
                dialog.StepNo = "1";
                dialog.ShowDialog(this);

                if (dialog.IsDirty)
                {
                    // The dialog's step is written back under the same names[0] and the whole file
                    // saved, but only when IsDirty reports a change.
                    patternFile.SetStep((string)names[0], 1, dialog.EditingStep);
                    patternFile.Save();
                }
            }
        }

        private void tlbMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons are matched by reference and reuse the menu handlers, so both paths act
            // alike; any other button is ignored.
            if (e.Button == tbbSave)
            {
                mnuFileSave_Click(sender, e);
            }
            else if (e.Button == tbbCut)
            {
                mnuEditCut_Click(sender, e);
            }
            else if (e.Button == tbbCopy)
            {
                mnuEditCopy_Click(sender, e);
            }
            else if (e.Button == tbbPaste)
            {
                mnuEditPaste_Click(sender, e);
            }
        }

        /// <summary>
        /// A toolbar that never takes the focus (Mono's does on a click), so that the Edit commands
        /// act on the control the user was on.
        /// </summary>
        private class MainToolBar : ToolBar
        {
            public MainToolBar()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        /// <summary>
        /// Asks to save the open screen's changes: Yes saves, No discards, Cancel keeps the window, as does a save that fails.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // With no screen open, or nothing changed, the window closes without asking.
            if (frame.Form != null && frame.Form.IsDirty())
            {
                DialogResult answer = MessageBox.Show(AppUtil.GetMessage("ID_SAVE_CHANGES"), AppUtil.ApplicationName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (answer == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (answer == DialogResult.Yes)
                {
                    e.Cancel = !frame.Form.Save();
                }
            }

            // Called after e.Cancel is decided, so Closing event handlers see the outcome.
            base.OnClosing(e);
        }
    }

    public enum SortOnField
    {
        /// <summary>
        /// EndTime takes the value 1.
        /// </summary>
        StartTime = 0,
        EndTime
    }

    public enum PtnGrd
    {
        /// <summary>
        /// Values count up from 0: Slno 0 through EditLink 3.
        /// </summary>
        Slno = 0,
        Name,
        Comment,
        EditLink
    }

    public enum PtnEditGrd
    {
        /// <summary>
        /// Values run from stepNo 0 through overlap 9.
        /// </summary>
        stepNo = 0,
        startTime,
        endTime,
        activation,
        replayCount,
        repeatInterval,
        shuffle,
        storeEndTime,
        arrObjectRef,
        overlap
    }

	internal enum PLFields
	{ 
		/// <summary>
		/// Values run from Id 0 through EditLnk 4.
		/// </summary>
		Id	= 0,
		Name,
		Volume,
		BlankTime,	
		EditLnk		
	}

	/// <summary>
	/// Same member names and values 0 to 3 as BGMPLEditFields, but a separate type, so values need
	/// a cast to move between the two.
	/// </summary>
	internal enum CMPLEditFields
	{ 
		Id	= 0,
		FileNo,		
		Volume,
		Blank		
	}

	internal enum BGMPLEditFields
	{ 
		Id	= 0,
		FileNo,		
		Volume,
		Blank		
	}
}
