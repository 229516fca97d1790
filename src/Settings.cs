/*
 * Loads relay names, device options and the control-input and function-key assignments of the
 * active project into one SettingsScreenData object, shows them in four SourceGrid2 grids and
 * writes them back when the form saves. The relay and device grids hold real cells built from that
 * data, and OnSave reads their display text back into the setup file. The two key grids are
 * virtual grids whose column templates read and write the KeyFileData arrays directly, so the edit
 * dialog and the cut, copy, paste and delete handlers change the arrays and then refresh the grid.
 * Settings_Load must read the files before building the grids, because every cell takes its
 * starting value from _settingsData. One _clipboardData is shared by both key grids, so rows
 * copied in one can be pasted into the other, with types the target grid cannot hold turned into
 * the none value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid2;
using Framework.Controls;
using System.Data;
using System.Globalization;
using System.Text;

namespace TORNEVAN
{
	public partial class Settings : CommonForm
	{
		/// <summary>
		/// Virtual grid for the six control-input rows: grid row 0 is the column header and grid
		/// row n shows element n - 1 of each ControlInput array.
		/// </summary>
		private SourceGrid2.GridVirtual grdControlInput;
		/// <summary>
		/// Virtual grid for the four function-key rows, laid out like grdControlInput with one
		/// header row.
		/// </summary>
		private SourceGrid2.GridVirtual grdFunctionKey;
		private System.Windows.Forms.GroupBox grpControlInput;
		private GroupBox grpFunctionKey;
		private Label lblTitle;
		/// <summary>
		/// Context menu of the control-input grid; its items are ordered cut, copy, paste, delete,
		/// edit, and the selection handler enables or disables them as the selection changes.
		/// </summary>
		private ContextMenu mnuControlIP;
		private MenuItem mnuCIPEdit;
		private MenuItem mnuCIPCopy;
		private MenuItem mnuCIPPaste;
		private MenuItem mnuFKEdit;
		private MenuItem mnuFKCopy;
		private MenuItem mnuFKPaste;
		private MenuItem mnuCIPCut;
		/// <summary>
		/// Context menu of the function-key grid, with the same five items in the same order as
		/// mnuControlIP.
		/// </summary>
		private ContextMenu mnuFunKey;
		private MenuItem mnuFKCut;

		// --- Members
		// --- Prepare the grid's row for various uses - Start
		private SourceGrid2.BehaviorModels.RowHeader _realRowHeaderModel;
		/// <summary>
		/// Header visual model shared by every header cell of the relay and device grids;
		/// Settings_Load creates it before InitializeRelay and InitializeDevice use it.
		/// </summary>
		private SourceGrid2.VisualModels.Header _realHeaderModel;
		private SourceGrid2.VisualModels.Common _realCellModel;

		private SourceGrid2.VisualModels.Header _virtualRowHeaderModel;
		private SourceGrid2.VisualModels.Common _virtualCellModel;
		private SourceGrid2.BehaviorModels.Resize FixedWidthBehavior;
		/// <summary>
		/// One header template per function-key column; grdFunctionKey_GettingCell hands the same
		/// object back for row 0 of that column.
		/// </summary>
		private CellColumnTemplate[] _functionKeyColHeader;
		/// <summary>
		/// One data template per function-key column, returned for every data row; the template
		/// finds the array element from the row of the position it is asked about.
		/// </summary>
		private SourceGrid2.Cells.Virtual.CellVirtual[] _functionKeyColData;
		/// <summary>
		/// Header and data templates of the control-input grid, used the same way as the
		/// function-key pair, through grdControlInput_GettingCell.
		/// </summary>
		private CellColumnTemplate[] _controlInputColHeader;
		private SourceGrid2.Cells.Virtual.CellVirtual[] _controlInputColData;

		/// <summary>
		/// Behaviour objects attached to the cells of each grid; each is built with this form, and
		/// the key-grid ones must exist before their column templates are filled, since every data
		/// template adds them.
		/// </summary>
		private RelayBehaviour _relayBehaviour;
		private DeviceBehaviour _deviceBehaviour;
		private ControlInputBehaviour _controlInputBehaviour;
		private FunctionKeyBehaviour _functionKeyBehaviour;

		// --- End

		private const int _setupFixedRows = 0;
		/// <summary>
		/// The device grid has neither fixed rows nor fixed columns; its label column is made of
		/// header cells marked unselectable instead.
		/// </summary>
		private const int _setupFixedCols = 0;
		/// <summary>
		/// The relay grid keeps row 0 (column captions) and column 0 (relay labels) fixed.
		/// </summary>
		private const int _relayFixedRows = 1;
		private const int _relayFixedCols = 1;
		/// <summary>
		/// The key grids fix only their header row; their initializers add it to the data row count
		/// when sizing the grid, and CellDataTemplate subtracts the fixed rows to reach the array
		/// index.
		/// </summary>
		private const int _keyFixedRows = 1;
		private const int _keyFixedCols = 0;

		/// <summary>
		/// Six relay-grid rows are the caption row plus five relays, each with a label column and a
		/// name column.
		/// </summary>
		private const int _relayRowCount = 6;
		private const int _relayColCount = 2;

		/// <summary>
		/// Device grid rows 0 to 13, one per setting; the five columns hold label, value, unit,
		/// second value, unit, and single-value rows span columns 1 to 4.
		/// </summary>
		private const int _deviceRowCount = 14;
		private const int _deviceColCount = 5;
		private const int _reproductionRowCount = 5;
		private const int _reproductionColCount = 2;

		/// <summary>
		/// Eight key-grid columns: number, type, name, mode, repeat frequency, interval time,
		/// shuffle and emergency; the function-key grid uses the same layout.
		/// </summary>
		private const int _controlInputColCount = 8;
		/// <summary>
		/// Six control-input rows, matching the six key-file sections read at load and written at
		/// save.
		/// </summary>
		private const int _controlInputRowCount = 6;

		/// <summary>
		/// Device-grid rows of the mixing level, fade-out and fade-in. _fadeInRow also sizes
		/// three combo lists.
		/// </summary>
		private const int _mixingLevelRow = 13;
		private const int _fadeOutRow = 12;
		private const int _stop1ControlIPRow = 15;
		private const int _stop2ControlIPRow = 14;
		private const int _fadeInRow = 11;

		private const string _playlistPrefix = "";

		/// <summary>
		/// The function-key grid has the same eight columns and four data rows.
		/// </summary>
		private const int _functionKeyColCount = 8;
		private const int _functionKeyRowCount = 4;

		/// <summary>
		/// Wait time range in seconds: the combo list holds 0 to 99, and a file value outside that
		/// range shows as the default of 5.
		/// </summary>
		private const int _repWtTimeMin = 0;
		private const int _repWtTimeMax = 99;
		private const int _repWtTimeStep = 1;
		private const int _repWtTimeDef = 5;

		/// <summary>
		/// Sync output time limits: minutes 0 to 60, seconds 0 to 59. _syncOPTimeMinMax also serves
		/// as the seconds-per-minute factor when times are split or joined, so 125 seconds shows as
		/// 2 minutes 5 seconds.
		/// </summary>
		private const int _syncOPTimeMinMin = 0;
		private const int _syncOPTimeSecMin = 0;
		private const int _syncOPTimeMinMax = 60;
		private const int _syncOPTimeSecMax = 59;
		private const int _syncOPTimeMinStep = 1;
		private const int _syncOPTimeSecStep = 1;

		/// <summary>
		/// Six display orders of the three sources, each joined with the separator, offered in the
		/// priority combo.
		/// </summary>
		private const int _repPriorityLevelCount = 6;
		private const string _repPriorityLevelSeperator = ">";
		/// <summary>
		/// Fade-in and fade-out choices run from 0 to 10 seconds in steps of 1; a file value
		/// outside the range is shown as 0 seconds.
		/// </summary>
		private const int _fadeInMin = 0;
		private const int _fadeInMax = 10;
		private const int _fadeInStep = 1;
		private const int _fadeInDef = 0;
		private const int _fadeOutMin = 0;
		private const int _fadeOutMax = 10;
		private const int _fadeOutStep = 1;
		private const int _fadeOutDef = 0;
		/// <summary>
		/// External input level choices 0 to 9; an out-of-range file value shows as the default 9.
		/// </summary>
		private const int _extIPLevelMin = 0;
		private const int _extIPLevelMax = 9;
		private const int _extIPLevelStep = 1;
		private const int _extIPLevelDef = 9;
		/// <summary>
		/// Priority sound source codes run from 2 to 7, one per order; screen text that matches
		/// none of the six orders saves as 5.
		/// </summary>
		private const int _prioritySoundSourceMin = 2;
		private const int _prioritySoundSourceMax = 7;
		private const int _prioritySoundSourceDef = 5;
		/// <summary>
		/// Divisor applied when saving fade times; with a step of 1 the saved value equals the
		/// number of seconds shown.
		/// </summary>
		private const int _fadeInOutMin = 0;
		private const int _fadeInOutMax = 10;
		private const int _fadeInOutStep = 1;

		/// <summary>
		/// Mixing level is shown as a percentage from 0 to 100 in steps of 10 and stored divided by
		/// the step: 40% saves as 4, and a stored 4 shows as 40%.
		/// </summary>
		private const int _mixingLevelMin = 0;
		private const int _mixingLevelMax = 100;
		private const int _mixingLevelStep = 10;
		private const int _mixingLevelDef = 40;
		private const string _percentage = "%";

		/// <summary>
		/// Playlist names are shown as three-digit zero-padded codes, so playlist 7 shows as 007.
		/// </summary>
		private const string _playlistFormat = "{0:000}";
		/// <summary>
		/// Interval text: two-digit minutes, the minutes unit, a space, two-digit seconds and the
		/// seconds unit; 2 minutes 5 seconds becomes 02, unit, space, 05, unit. GetMinsAndSecs
		/// parses this exact layout back.
		/// </summary>
		private const string _timeFormat = "{0:00}{1} {2:00}{3}";

		// --- Control IP and Fuction key Reproduction Min/Max Val
		private const int _minNullVal = -1;

		/// <summary>
		/// Returns the relay grid's fixed row count of 1, while FixedCols below returns the device
		/// grid's count of 0.
		/// </summary>
		public int FixedRows
		{
			get { return _relayFixedRows; }
		}
		public int FixedCols
		{
			get { return _setupFixedCols; }
		}
		/// <summary>
		/// The largest minutes value, 60, as text.
		/// </summary>
		public string SyncOPTimeMinMax
		{
			get { return _syncOPTimeMinMax.ToString(); }
		}
		public int SyncOPTimeMinMin
		{
			get { return _syncOPTimeMinMin; }
		}
		public int SyncOPTimeSecMin
		{
			get { return _syncOPTimeSecMin; }
		}
		public SourceGrid2.Grid RelayGrid
		{
			get { return grdRelay; }
		}
		public SourceGrid2.Grid DeviceGrid
		{
			get { return grdDevice; }
		}
		/// <summary>
		/// Returns the form's own screen data object, not a copy, so callers see and change the
		/// arrays the key grids display.
		/// </summary>
		public SettingsScreenData InitialSettings
		{
			get { return this._settingsData; }
		}

		#region Members
		/// <summary>
		/// Setup and key file objects of the active project, obtained in Settings_Load; the
		/// Get...FromScreen methods write into them and OnSave saves them.
		/// </summary>
		private FileManager.SetUpFile _setupFile;
		private FileManager.KeyFile _keyFile;
		private SourceGrid2.VisualModels.Common _disabledAppearence;
		/// <summary>
		/// Screen data filled from the files at load; the key-grid cells read from and write to its
		/// arrays directly.
		/// </summary>
		private SettingsScreenData _settingsData;
		/// <summary>
		/// Rows last copied or cut from either key grid; a CopyCount of 0 after load makes paste do
		/// nothing until something is copied.
		/// </summary>
		private ClipboardRows _clipboardData;
		#endregion Members

		/// <summary>
		/// Value stored as the type (and for None rows also the name) of an unassigned key row;
		/// saving writes None for it and for an empty type alike.
		/// </summary>
		private string _noneDisplay = String.Empty;

		private System.ComponentModel.Container components = null;
		private MenuItem mnuCIPDel;
		private MenuItem mnuFKDel;
		private GroupBox grpRelay;
		private Grid grdRelay;
		private GroupBox grpDevice;
		private Grid grdDevice;

		/// <summary>
		/// Only builds the controls; objFrame is not used here. Data is loaded in Settings_Load,
		/// which InitializeComponent attaches to the Load event.
		/// </summary>
		public Settings(Framework.Controls.Frame objFrame)
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only when called from Dispose(), not from the
			// finalizer.
			if (disposing)
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Creates the four grids inside group boxes, the title label and the two context menus,
		/// reads every layout property from the form's resource file and hooks Settings_Load. Menus
		/// are attached to the grids later, in Settings_Load and InitializeFunctionKey.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (Settings));
			this.grdControlInput = new SourceGrid2.GridVirtual();
			this.grdFunctionKey = new SourceGrid2.GridVirtual();
			this.grdRelay = new SourceGrid2.Grid();
			this.grdDevice = new SourceGrid2.Grid();
			this.lblTitle = new System.Windows.Forms.Label();
			this.grpRelay = new System.Windows.Forms.GroupBox();
			this.grpControlInput = new System.Windows.Forms.GroupBox();
			this.grpDevice = new System.Windows.Forms.GroupBox();
			this.grpFunctionKey = new System.Windows.Forms.GroupBox();
			this.mnuControlIP = new System.Windows.Forms.ContextMenu();
			this.mnuCIPCut = new System.Windows.Forms.MenuItem();
			this.mnuCIPCopy = new System.Windows.Forms.MenuItem();
			this.mnuCIPPaste = new System.Windows.Forms.MenuItem();
			this.mnuCIPDel = new System.Windows.Forms.MenuItem();
			this.mnuCIPEdit = new System.Windows.Forms.MenuItem();
			this.mnuFunKey = new System.Windows.Forms.ContextMenu();
			this.mnuFKCut = new System.Windows.Forms.MenuItem();
			this.mnuFKCopy = new System.Windows.Forms.MenuItem();
			this.mnuFKPaste = new System.Windows.Forms.MenuItem();
			this.mnuFKDel = new System.Windows.Forms.MenuItem();
			this.mnuFKEdit = new System.Windows.Forms.MenuItem();
			this.grpRelay.SuspendLayout();
			this.grpControlInput.SuspendLayout();
			this.grpDevice.SuspendLayout();
			this.grpFunctionKey.SuspendLayout();
			this.SuspendLayout();
			// 
			// grdControlInput
			// 
			this.grdControlInput.AccessibleDescription = resources.GetString("grdControlInput.AccessibleDescription");
			this.grdControlInput.AccessibleName = resources.GetString("grdControlInput.AccessibleName");
			this.grdControlInput.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grdControlInput.Anchor")));
			this.grdControlInput.AutoScroll = ((bool) (resources.GetObject("grdControlInput.AutoScroll")));
			this.grdControlInput.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("grdControlInput.AutoScrollMargin")));
			this.grdControlInput.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("grdControlInput.AutoScrollMinSize")));
			this.grdControlInput.AutoSizeMinHeight = 10;
			this.grdControlInput.AutoSizeMinWidth = 10;
			this.grdControlInput.AutoStretchColumnsToFitWidth = false;
			this.grdControlInput.AutoStretchRowsToFitHeight = false;
			this.grdControlInput.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grdControlInput.BackgroundImage")));
			this.grdControlInput.BorderStyle = ((System.Windows.Forms.BorderStyle) (resources.GetObject("grdControlInput.BorderStyle")));
			this.grdControlInput.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grdControlInput.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grdControlInput.Dock")));
			this.grdControlInput.Enabled = ((bool) (resources.GetObject("grdControlInput.Enabled")));
			this.grdControlInput.FocusStyle = SourceGrid2.FocusStyle.None;
			this.grdControlInput.Font = ((System.Drawing.Font) (resources.GetObject("grdControlInput.Font")));
			this.grdControlInput.GridToolTipActive = true;
			this.grdControlInput.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grdControlInput.ImeMode")));
			this.grdControlInput.Location = ((System.Drawing.Point) (resources.GetObject("grdControlInput.Location")));
			this.grdControlInput.Name = "grdControlInput";
			this.grdControlInput.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grdControlInput.RightToLeft")));
			this.grdControlInput.Size = ((System.Drawing.Size) (resources.GetObject("grdControlInput.Size")));
			this.grdControlInput.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grdControlInput.TabIndex = ((int) (resources.GetObject("grdControlInput.TabIndex")));
			this.grdControlInput.Text = resources.GetString("grdControlInput.Text");
			this.grdControlInput.Visible = ((bool) (resources.GetObject("grdControlInput.Visible")));
			// 
			// grdFunctionKey
			// 
			this.grdFunctionKey.AccessibleDescription = resources.GetString("grdFunctionKey.AccessibleDescription");
			this.grdFunctionKey.AccessibleName = resources.GetString("grdFunctionKey.AccessibleName");
			this.grdFunctionKey.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grdFunctionKey.Anchor")));
			this.grdFunctionKey.AutoScroll = ((bool) (resources.GetObject("grdFunctionKey.AutoScroll")));
			this.grdFunctionKey.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("grdFunctionKey.AutoScrollMargin")));
			this.grdFunctionKey.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("grdFunctionKey.AutoScrollMinSize")));
			this.grdFunctionKey.AutoSizeMinHeight = 10;
			this.grdFunctionKey.AutoSizeMinWidth = 10;
			this.grdFunctionKey.AutoStretchColumnsToFitWidth = false;
			this.grdFunctionKey.AutoStretchRowsToFitHeight = false;
			this.grdFunctionKey.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grdFunctionKey.BackgroundImage")));
			this.grdFunctionKey.BorderStyle = ((System.Windows.Forms.BorderStyle) (resources.GetObject("grdFunctionKey.BorderStyle")));
			this.grdFunctionKey.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grdFunctionKey.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grdFunctionKey.Dock")));
			this.grdFunctionKey.Enabled = ((bool) (resources.GetObject("grdFunctionKey.Enabled")));
			this.grdFunctionKey.FocusStyle = SourceGrid2.FocusStyle.None;
			this.grdFunctionKey.Font = ((System.Drawing.Font) (resources.GetObject("grdFunctionKey.Font")));
			this.grdFunctionKey.GridToolTipActive = true;
			this.grdFunctionKey.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grdFunctionKey.ImeMode")));
			this.grdFunctionKey.Location = ((System.Drawing.Point) (resources.GetObject("grdFunctionKey.Location")));
			this.grdFunctionKey.Name = "grdFunctionKey";
			this.grdFunctionKey.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grdFunctionKey.RightToLeft")));
			this.grdFunctionKey.Size = ((System.Drawing.Size) (resources.GetObject("grdFunctionKey.Size")));
			this.grdFunctionKey.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grdFunctionKey.TabIndex = ((int) (resources.GetObject("grdFunctionKey.TabIndex")));
			this.grdFunctionKey.Text = resources.GetString("grdFunctionKey.Text");
			this.grdFunctionKey.Visible = ((bool) (resources.GetObject("grdFunctionKey.Visible")));
			// 
			// grdRelay
			// 
			this.grdRelay.AccessibleDescription = resources.GetString("grdRelay.AccessibleDescription");
			this.grdRelay.AccessibleName = resources.GetString("grdRelay.AccessibleName");
			this.grdRelay.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grdRelay.Anchor")));
			this.grdRelay.AutoScroll = ((bool) (resources.GetObject("grdRelay.AutoScroll")));
			this.grdRelay.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("grdRelay.AutoScrollMargin")));
			this.grdRelay.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("grdRelay.AutoScrollMinSize")));
			this.grdRelay.AutoSizeMinHeight = 10;
			this.grdRelay.AutoSizeMinWidth = 10;
			this.grdRelay.AutoStretchColumnsToFitWidth = false;
			this.grdRelay.AutoStretchRowsToFitHeight = false;
			this.grdRelay.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grdRelay.BackgroundImage")));
			this.grdRelay.BorderStyle = ((System.Windows.Forms.BorderStyle) (resources.GetObject("grdRelay.BorderStyle")));
			this.grdRelay.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grdRelay.CustomSort = false;
			this.grdRelay.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grdRelay.Dock")));
			this.grdRelay.Enabled = ((bool) (resources.GetObject("grdRelay.Enabled")));
			this.grdRelay.FocusStyle = SourceGrid2.FocusStyle.None;
			this.grdRelay.Font = ((System.Drawing.Font) (resources.GetObject("grdRelay.Font")));
			this.grdRelay.GridToolTipActive = true;
			this.grdRelay.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grdRelay.ImeMode")));
			this.grdRelay.Location = ((System.Drawing.Point) (resources.GetObject("grdRelay.Location")));
			this.grdRelay.Name = "grdRelay";
			this.grdRelay.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grdRelay.RightToLeft")));
			this.grdRelay.Size = ((System.Drawing.Size) (resources.GetObject("grdRelay.Size")));
			this.grdRelay.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grdRelay.TabIndex = ((int) (resources.GetObject("grdRelay.TabIndex")));
			this.grdRelay.Text = resources.GetString("grdRelay.Text");
			this.grdRelay.Visible = ((bool) (resources.GetObject("grdRelay.Visible")));
			// 
			// grdDevice
			// 
			this.grdDevice.AccessibleDescription = resources.GetString("grdDevice.AccessibleDescription");
			this.grdDevice.AccessibleName = resources.GetString("grdDevice.AccessibleName");
			this.grdDevice.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grdDevice.Anchor")));
			this.grdDevice.AutoScroll = ((bool) (resources.GetObject("grdDevice.AutoScroll")));
			this.grdDevice.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("grdDevice.AutoScrollMargin")));
			this.grdDevice.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("grdDevice.AutoScrollMinSize")));
			this.grdDevice.AutoSizeMinHeight = 10;
			this.grdDevice.AutoSizeMinWidth = 10;
			this.grdDevice.AutoStretchColumnsToFitWidth = false;
			this.grdDevice.AutoStretchRowsToFitHeight = false;
			this.grdDevice.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grdDevice.BackgroundImage")));
			this.grdDevice.BorderStyle = ((System.Windows.Forms.BorderStyle) (resources.GetObject("grdDevice.BorderStyle")));
			this.grdDevice.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grdDevice.CustomSort = false;
			this.grdDevice.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grdDevice.Dock")));
			this.grdDevice.Enabled = ((bool) (resources.GetObject("grdDevice.Enabled")));
			this.grdDevice.FocusStyle = SourceGrid2.FocusStyle.None;
			this.grdDevice.Font = ((System.Drawing.Font) (resources.GetObject("grdDevice.Font")));
			this.grdDevice.GridToolTipActive = true;
			this.grdDevice.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grdDevice.ImeMode")));
			this.grdDevice.Location = ((System.Drawing.Point) (resources.GetObject("grdDevice.Location")));
			this.grdDevice.Name = "grdDevice";
			this.grdDevice.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grdDevice.RightToLeft")));
			this.grdDevice.Size = ((System.Drawing.Size) (resources.GetObject("grdDevice.Size")));
			this.grdDevice.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.grdDevice.TabIndex = ((int) (resources.GetObject("grdDevice.TabIndex")));
			this.grdDevice.Text = resources.GetString("grdDevice.Text");
			this.grdDevice.Visible = ((bool) (resources.GetObject("grdDevice.Visible")));
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
			this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblTitle.Anchor")));
			this.lblTitle.AutoSize = ((bool) (resources.GetObject("lblTitle.AutoSize")));
			this.lblTitle.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblTitle.Dock")));
			this.lblTitle.Enabled = ((bool) (resources.GetObject("lblTitle.Enabled")));
			this.lblTitle.Font = ((System.Drawing.Font) (resources.GetObject("lblTitle.Font")));
			this.lblTitle.Image = ((System.Drawing.Image) (resources.GetObject("lblTitle.Image")));
			this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblTitle.ImageAlign")));
			this.lblTitle.ImageIndex = ((int) (resources.GetObject("lblTitle.ImageIndex")));
			this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblTitle.ImeMode")));
			this.lblTitle.Location = ((System.Drawing.Point) (resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblTitle.RightToLeft")));
			this.lblTitle.Size = ((System.Drawing.Size) (resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int) (resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblTitle.TextAlign")));
			this.lblTitle.Visible = ((bool) (resources.GetObject("lblTitle.Visible")));
			// 
			// grpRelay
			// 
			this.grpRelay.AccessibleDescription = resources.GetString("grpRelay.AccessibleDescription");
			this.grpRelay.AccessibleName = resources.GetString("grpRelay.AccessibleName");
			this.grpRelay.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grpRelay.Anchor")));
			this.grpRelay.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grpRelay.BackgroundImage")));
			this.grpRelay.Controls.Add(this.grdRelay);
			this.grpRelay.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grpRelay.Dock")));
			this.grpRelay.Enabled = ((bool) (resources.GetObject("grpRelay.Enabled")));
			this.grpRelay.Font = ((System.Drawing.Font) (resources.GetObject("grpRelay.Font")));
			this.grpRelay.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grpRelay.ImeMode")));
			this.grpRelay.Location = ((System.Drawing.Point) (resources.GetObject("grpRelay.Location")));
			this.grpRelay.Name = "grpRelay";
			this.grpRelay.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grpRelay.RightToLeft")));
			this.grpRelay.Size = ((System.Drawing.Size) (resources.GetObject("grpRelay.Size")));
			this.grpRelay.TabIndex = ((int) (resources.GetObject("grpRelay.TabIndex")));
			this.grpRelay.TabStop = false;
			this.grpRelay.Text = resources.GetString("grpRelay.Text");
			this.grpRelay.Visible = ((bool) (resources.GetObject("grpRelay.Visible")));
			// 
			// grpControlInput
			// 
			this.grpControlInput.AccessibleDescription = resources.GetString("grpControlInput.AccessibleDescription");
			this.grpControlInput.AccessibleName = resources.GetString("grpControlInput.AccessibleName");
			this.grpControlInput.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grpControlInput.Anchor")));
			this.grpControlInput.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grpControlInput.BackgroundImage")));
			this.grpControlInput.Controls.Add(this.grdControlInput);
			this.grpControlInput.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grpControlInput.Dock")));
			this.grpControlInput.Enabled = ((bool) (resources.GetObject("grpControlInput.Enabled")));
			this.grpControlInput.Font = ((System.Drawing.Font) (resources.GetObject("grpControlInput.Font")));
			this.grpControlInput.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grpControlInput.ImeMode")));
			this.grpControlInput.Location = ((System.Drawing.Point) (resources.GetObject("grpControlInput.Location")));
			this.grpControlInput.Name = "grpControlInput";
			this.grpControlInput.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grpControlInput.RightToLeft")));
			this.grpControlInput.Size = ((System.Drawing.Size) (resources.GetObject("grpControlInput.Size")));
			this.grpControlInput.TabIndex = ((int) (resources.GetObject("grpControlInput.TabIndex")));
			this.grpControlInput.TabStop = false;
			this.grpControlInput.Text = resources.GetString("grpControlInput.Text");
			this.grpControlInput.Visible = ((bool) (resources.GetObject("grpControlInput.Visible")));
			// 
			// grpDevice
			// 
			this.grpDevice.AccessibleDescription = resources.GetString("grpDevice.AccessibleDescription");
			this.grpDevice.AccessibleName = resources.GetString("grpDevice.AccessibleName");
			this.grpDevice.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grpDevice.Anchor")));
			this.grpDevice.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grpDevice.BackgroundImage")));
			this.grpDevice.Controls.Add(this.grdDevice);
			this.grpDevice.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grpDevice.Dock")));
			this.grpDevice.Enabled = ((bool) (resources.GetObject("grpDevice.Enabled")));
			this.grpDevice.Font = ((System.Drawing.Font) (resources.GetObject("grpDevice.Font")));
			this.grpDevice.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grpDevice.ImeMode")));
			this.grpDevice.Location = ((System.Drawing.Point) (resources.GetObject("grpDevice.Location")));
			this.grpDevice.Name = "grpDevice";
			this.grpDevice.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grpDevice.RightToLeft")));
			this.grpDevice.Size = ((System.Drawing.Size) (resources.GetObject("grpDevice.Size")));
			this.grpDevice.TabIndex = ((int) (resources.GetObject("grpDevice.TabIndex")));
			this.grpDevice.TabStop = false;
			this.grpDevice.Text = resources.GetString("grpDevice.Text");
			this.grpDevice.Visible = ((bool) (resources.GetObject("grpDevice.Visible")));
			// 
			// grpFunctionKey
			// 
			this.grpFunctionKey.AccessibleDescription = resources.GetString("grpFunctionKey.AccessibleDescription");
			this.grpFunctionKey.AccessibleName = resources.GetString("grpFunctionKey.AccessibleName");
			this.grpFunctionKey.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("grpFunctionKey.Anchor")));
			this.grpFunctionKey.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("grpFunctionKey.BackgroundImage")));
			this.grpFunctionKey.Controls.Add(this.grdFunctionKey);
			this.grpFunctionKey.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("grpFunctionKey.Dock")));
			this.grpFunctionKey.Enabled = ((bool) (resources.GetObject("grpFunctionKey.Enabled")));
			this.grpFunctionKey.Font = ((System.Drawing.Font) (resources.GetObject("grpFunctionKey.Font")));
			this.grpFunctionKey.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("grpFunctionKey.ImeMode")));
			this.grpFunctionKey.Location = ((System.Drawing.Point) (resources.GetObject("grpFunctionKey.Location")));
			this.grpFunctionKey.Name = "grpFunctionKey";
			this.grpFunctionKey.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("grpFunctionKey.RightToLeft")));
			this.grpFunctionKey.Size = ((System.Drawing.Size) (resources.GetObject("grpFunctionKey.Size")));
			this.grpFunctionKey.TabIndex = ((int) (resources.GetObject("grpFunctionKey.TabIndex")));
			this.grpFunctionKey.TabStop = false;
			this.grpFunctionKey.Text = resources.GetString("grpFunctionKey.Text");
			this.grpFunctionKey.Visible = ((bool) (resources.GetObject("grpFunctionKey.Visible")));
			// 
			// mnuControlIP
			// 
			this.mnuControlIP.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuCIPCut,
																						 this.mnuCIPCopy,
																						 this.mnuCIPPaste,
																						 this.mnuCIPDel,
																						 this.mnuCIPEdit});
			this.mnuControlIP.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("mnuControlIP.RightToLeft")));
			// 
			// mnuCIPCut
			// 
			this.mnuCIPCut.Enabled = ((bool) (resources.GetObject("mnuCIPCut.Enabled")));
			this.mnuCIPCut.Index = 0;
			this.mnuCIPCut.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuCIPCut.Shortcut")));
			this.mnuCIPCut.ShowShortcut = ((bool) (resources.GetObject("mnuCIPCut.ShowShortcut")));
			this.mnuCIPCut.Text = resources.GetString("mnuCIPCut.Text");
			this.mnuCIPCut.Visible = ((bool) (resources.GetObject("mnuCIPCut.Visible")));
			// 
			// mnuCIPCopy
			// 
			this.mnuCIPCopy.Enabled = ((bool) (resources.GetObject("mnuCIPCopy.Enabled")));
			this.mnuCIPCopy.Index = 1;
			this.mnuCIPCopy.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuCIPCopy.Shortcut")));
			this.mnuCIPCopy.ShowShortcut = ((bool) (resources.GetObject("mnuCIPCopy.ShowShortcut")));
			this.mnuCIPCopy.Text = resources.GetString("mnuCIPCopy.Text");
			this.mnuCIPCopy.Visible = ((bool) (resources.GetObject("mnuCIPCopy.Visible")));
			// 
			// mnuCIPPaste
			// 
			this.mnuCIPPaste.Enabled = ((bool) (resources.GetObject("mnuCIPPaste.Enabled")));
			this.mnuCIPPaste.Index = 2;
			this.mnuCIPPaste.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuCIPPaste.Shortcut")));
			this.mnuCIPPaste.ShowShortcut = ((bool) (resources.GetObject("mnuCIPPaste.ShowShortcut")));
			this.mnuCIPPaste.Text = resources.GetString("mnuCIPPaste.Text");
			this.mnuCIPPaste.Visible = ((bool) (resources.GetObject("mnuCIPPaste.Visible")));
			// 
			// mnuCIPDel
			// 
			this.mnuCIPDel.Enabled = ((bool) (resources.GetObject("mnuCIPDel.Enabled")));
			this.mnuCIPDel.Index = 3;
			this.mnuCIPDel.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuCIPDel.Shortcut")));
			this.mnuCIPDel.ShowShortcut = ((bool) (resources.GetObject("mnuCIPDel.ShowShortcut")));
			this.mnuCIPDel.Text = resources.GetString("mnuCIPDel.Text");
			this.mnuCIPDel.Visible = ((bool) (resources.GetObject("mnuCIPDel.Visible")));
			// 
			// mnuCIPEdit
			// 
			this.mnuCIPEdit.Enabled = ((bool) (resources.GetObject("mnuCIPEdit.Enabled")));
			this.mnuCIPEdit.Index = 4;
			this.mnuCIPEdit.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuCIPEdit.Shortcut")));
			this.mnuCIPEdit.ShowShortcut = ((bool) (resources.GetObject("mnuCIPEdit.ShowShortcut")));
			this.mnuCIPEdit.Text = resources.GetString("mnuCIPEdit.Text");
			this.mnuCIPEdit.Visible = ((bool) (resources.GetObject("mnuCIPEdit.Visible")));
			// 
			// mnuFunKey
			// 
			this.mnuFunKey.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuFKCut,
																					  this.mnuFKCopy,
																					  this.mnuFKPaste,
																					  this.mnuFKDel,
																					  this.mnuFKEdit});
			this.mnuFunKey.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("mnuFunKey.RightToLeft")));
			// 
			// mnuFKCut
			// 
			this.mnuFKCut.Enabled = ((bool) (resources.GetObject("mnuFKCut.Enabled")));
			this.mnuFKCut.Index = 0;
			this.mnuFKCut.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuFKCut.Shortcut")));
			this.mnuFKCut.ShowShortcut = ((bool) (resources.GetObject("mnuFKCut.ShowShortcut")));
			this.mnuFKCut.Text = resources.GetString("mnuFKCut.Text");
			this.mnuFKCut.Visible = ((bool) (resources.GetObject("mnuFKCut.Visible")));
			// 
			// mnuFKCopy
			// 
			this.mnuFKCopy.Enabled = ((bool) (resources.GetObject("mnuFKCopy.Enabled")));
			this.mnuFKCopy.Index = 1;
			this.mnuFKCopy.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuFKCopy.Shortcut")));
			this.mnuFKCopy.ShowShortcut = ((bool) (resources.GetObject("mnuFKCopy.ShowShortcut")));
			this.mnuFKCopy.Text = resources.GetString("mnuFKCopy.Text");
			this.mnuFKCopy.Visible = ((bool) (resources.GetObject("mnuFKCopy.Visible")));
			// 
			// mnuFKPaste
			// 
			this.mnuFKPaste.Enabled = ((bool) (resources.GetObject("mnuFKPaste.Enabled")));
			this.mnuFKPaste.Index = 2;
			this.mnuFKPaste.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuFKPaste.Shortcut")));
			this.mnuFKPaste.ShowShortcut = ((bool) (resources.GetObject("mnuFKPaste.ShowShortcut")));
			this.mnuFKPaste.Text = resources.GetString("mnuFKPaste.Text");
			this.mnuFKPaste.Visible = ((bool) (resources.GetObject("mnuFKPaste.Visible")));
			// 
			// mnuFKDel
			// 
			this.mnuFKDel.Enabled = ((bool) (resources.GetObject("mnuFKDel.Enabled")));
			this.mnuFKDel.Index = 3;
			this.mnuFKDel.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuFKDel.Shortcut")));
			this.mnuFKDel.ShowShortcut = ((bool) (resources.GetObject("mnuFKDel.ShowShortcut")));
			this.mnuFKDel.Text = resources.GetString("mnuFKDel.Text");
			this.mnuFKDel.Visible = ((bool) (resources.GetObject("mnuFKDel.Visible")));
			// 
			// mnuFKEdit
			// 
			this.mnuFKEdit.Enabled = ((bool) (resources.GetObject("mnuFKEdit.Enabled")));
			this.mnuFKEdit.Index = 4;
			this.mnuFKEdit.Shortcut = ((System.Windows.Forms.Shortcut) (resources.GetObject("mnuFKEdit.Shortcut")));
			this.mnuFKEdit.ShowShortcut = ((bool) (resources.GetObject("mnuFKEdit.ShowShortcut")));
			this.mnuFKEdit.Text = resources.GetString("mnuFKEdit.Text");
			this.mnuFKEdit.Visible = ((bool) (resources.GetObject("mnuFKEdit.Visible")));
			// 
			// Settings
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size) (resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.grpFunctionKey);
			this.Controls.Add(this.grpDevice);
			this.Controls.Add(this.grpControlInput);
			this.Controls.Add(this.grpRelay);
			this.Controls.Add(this.lblTitle);
			this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size) (resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size) (resources.GetObject("$this.MinimumSize")));
			this.Name = "Settings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition) (resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.Settings_Load);
			this.grpRelay.ResumeLayout(false);
			this.grpControlInput.ResumeLayout(false);
			this.grpDevice.ResumeLayout(false);
			this.grpFunctionKey.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Load

		/// <summary>
		/// Creates the screen data, reads the four parts from the project's files, builds the four
		/// grids and joins their menus and events.
		/// </summary>
		private void Settings_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Screen data and an empty clipboard must exist before the file readers fill them;
				// the key arrays are sized 6 and 4 to match the grid data rows.
				_settingsData = new SettingsScreenData();
				_settingsData.ControlInput = new KeyFileData(_controlInputRowCount);
				_settingsData.FunctionKey = new KeyFileData(_functionKeyRowCount);
				_clipboardData = new ClipboardRows(0);

				// Both file objects are needed by the readers below, which read from them
				// directly.
				_setupFile = AppUtil.GetActiveProject().GetSetupFile();
				_keyFile = AppUtil.GetActiveProject().GetKeyFile();

				_realHeaderModel = new SourceGrid2.VisualModels.Header();
				_realRowHeaderModel = new SourceGrid2.BehaviorModels.RowHeader();

				// _settingsData is filled from the files first, because the Initialize methods
				// build each cell from these values.
				GetRelayDataFromFile();
				GetDeviceDataFromFile();
				GetControlInputDataFromFile();
				GetFunctionKeyDataFromFile();

				// Relay before device, since InitializeDevice copies the width of the relay label
				// column.
				InitializeRelay();
				InitializeDevice();

				// InitializeControlInput adds _controlInputBehaviour to its templates, so it is
				// created first.
				_controlInputBehaviour = new ControlInputBehaviour(this);
				// The virtual grid asks this handler for the cell at each position, so it must be
				// attached before the grid draws.
				this.grdControlInput.GettingCell += new SourceGrid2.PositionEventHandler(grdControlInput_GettingCell);
				this.grdControlInput.ContextMenu = mnuControlIP;

				// Control-input menu items are wired here; the function-key ones are wired inside
				// InitializeFunctionKey.
				mnuCIPEdit.Click += new EventHandler(this.mnuCIPEdit_Click);
				mnuCIPCopy.Click += new EventHandler(this.mnuCIPCopy_Click);
				mnuCIPCut.Click += new EventHandler(this.mnuCIPCut_Click);
				mnuCIPDel.Click += new EventHandler(this.mnuCIPDel_Click);
				mnuCIPPaste.Click += new EventHandler(this.mnuCIPPaste_Click);

				InitializeControlInput();
				InitializeFunctionKey();

				// The selection handlers keep the menu states in step with the selection; they are
				// attached after both key grids are sized and bound.
				grdControlInput.Selection.SelectionChange += new SelectionChangeEventHandler(CIP_Selection_SelectionChange);
				grdFunctionKey.Selection.SelectionChange += new SelectionChangeEventHandler(FK_Selection_SelectionChange);

				this.InputLanguageChanged += new InputLanguageChangedEventHandler(InputLanguageChange);
			}
			catch(Exception exp)
			{
				// Any failure is logged and shown; grids built before the failure stay as they
				// are.
				HandleException(exp);
			}
		}

		#endregion

		/// <summary>
		/// To Change the IME
		/// </summary>
		/// <param name="sender">calling object</param>
		/// <param name="e">the type of language change</param>
		private void InputLanguageChange(object sender, InputLanguageChangedEventArgs e)
		{
			// Only a switch to a Japanese input language changes the IME mode; other languages
			// leave it as it was.
			if (e.InputLanguage.Culture.TwoLetterISOLanguageName.Equals("ja"))
			{
				this.ImeMode = ImeMode.KatakanaHalf;
			}
		}

		#region Grid Edit Start Events

		private void mnuCIPEdit_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing happens without a selected row.
				if(grdControlInput.Selection.SelectedRows.Length == 0)
				{
					return; // no selected row
				}

				// Grid row 0 is the header, so grid row 3 maps to data row 2; a selected header
				// gives -1 and opens no dialog.
				int rowIndex = grdControlInput.Selection.SelectedRows[0].Index - 1;

				if(rowIndex >= 0)
					SpawnCtrlIPStartNoEdit(rowIndex);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		#region Grid Cut Events

		private void mnuCIPCut_Click(object sender, EventArgs e)
		{
			try
			{
				// Cut copies the non-empty selected rows to the shared clipboard and then empties
				// them.
				CopyToClipboard(ref grdControlInput, GRIDUPDATEMODE.UPDATEMODE_CUT);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}
		#endregion

		#region Grid Delete Events

		private void mnuCIPDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Delete empties the non-empty selected rows and leaves the clipboard unchanged.
				CopyToClipboard(ref grdControlInput, GRIDUPDATEMODE.UPDATEMODE_DEL);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}
		#endregion

		#region Grid Copy Events

		/// <summary>
		/// COPY puts the selected rows that hold a type into the clipboard; CUT does that and
		/// empties them; DEL empties them and leaves the clipboard as it is.
		/// </summary>
		private void CopyToClipboard(ref SourceGrid2.GridVirtual gridSrc, GRIDUPDATEMODE updateMode)
		{
			// KeyFileData is a struct, but its fields are array references, so clearing elements
			// through this copy changes the arrays the grid shows.
			KeyFileData keyGridFileData = GetKeyGridData(gridSrc);

			// Data index of each selected, non-empty row, top to bottom. Grid row index + 1 holds
			// data row index.
			ArrayList rowsSelected = new ArrayList();

			// For the control-input grid RowsCount is 7, so index runs 0 to 5 and grid rows 1 to 6
			// are checked.
			for(int index = 0; index < gridSrc.RowsCount - 1; index++)
			{
				// Rows whose type is empty are skipped: with grid rows 1, 2 and 3 selected and row
				// 2 empty, rowsSelected holds 0 and 2.
				if(gridSrc.Rows[index + 1].Select && keyGridFileData.PRType.GetValue(index).ToString().Equals(String.Empty) == false)
				{
					rowsSelected.Add(index);
				}
			}

			if(rowsSelected.Count == 0)
			{
				// No selected row holds a type, so the clipboard, the data and the grid stay
				// untouched and no refresh runs.
				return;
			}

			if(updateMode != GRIDUPDATEMODE.UPDATEMODE_DEL)
			{
				// A copy or cut replaces the whole clipboard, sized to the rows found; earlier
				// contents are dropped.
				_clipboardData = new ClipboardRows(rowsSelected.Count);

				for(int index = 0; index < rowsSelected.Count; index++)
				{
					int row = (int)rowsSelected[index];
					ClipboardData data = new ClipboardData();

					data.PRType = (string)keyGridFileData.PRType.GetValue(row);
					data.PRName = (string)keyGridFileData.PRName.GetValue(row);
					data.ORMode = (string)keyGridFileData.ORMode.GetValue(row);
					data.RepFreq = (string)keyGridFileData.RepFreq.GetValue(row);
					data.IntTime = (string)keyGridFileData.IntTime.GetValue(row);
					data.Shuffle = (string)keyGridFileData.Shuffle.GetValue(row);
					data.Emergency = (string)keyGridFileData.Emergency.GetValue(row);

					// Entries keep top-to-bottom order, which is the order PasteFromClipboard
					// writes them in.
					_clipboardData.DataCopied.SetValue(data, index);
				}
			}

			if(updateMode != GRIDUPDATEMODE.UPDATEMODE_COPY)
			{
				// Cut and delete empty all seven data columns of each row; the number column is
				// kept.
				foreach(int row in rowsSelected)
				{
					keyGridFileData.PRType.SetValue(String.Empty, row);
					keyGridFileData.PRName.SetValue(String.Empty, row);
					keyGridFileData.ORMode.SetValue(String.Empty, row);
					keyGridFileData.RepFreq.SetValue(String.Empty, row);
					keyGridFileData.IntTime.SetValue(String.Empty, row);
					keyGridFileData.Shuffle.SetValue(String.Empty, row);
					keyGridFileData.Emergency.SetValue(String.Empty, row);
				}

				// Only changes to the data mark the form dirty; a plain copy does not.
				this.SetDirty(true);
			}

			// Runs for all three modes so the menus reflect the new clipboard and contents.
			RefreshKeyGrid(gridSrc);
		}

		/// <summary>
		/// The screen data that a key grid shows.
		/// </summary>
		private KeyFileData GetKeyGridData(SourceGrid2.GridVirtual grid)
		{
			// Any grid other than the control-input grid is treated as the function-key grid.
			if(grid.Equals(this.grdControlInput))
			{
				return _settingsData.ControlInput;
			}

			return _settingsData.FunctionKey;
		}

		/// <summary>
		/// Redraws a key grid whose rows changed. Both selection handlers run, whichever grid
		/// changed, so the cut, copy and paste menu states match the new contents.
		/// </summary>
		private void RefreshKeyGrid(SourceGrid2.GridVirtual grid)
		{
			grid.Refresh();
			// Row and column sizes are recomputed from the new text before the columns are
			// stretched to the grid width.
			grid.AutoSizeView(true);
			grid.StretchColumnsToFitWidth();

			CIP_Selection_SelectionChange(null, null);
			FK_Selection_SelectionChange(null, null);
		}

		private void mnuCIPCopy_Click(object sender, EventArgs e)
		{
			try
			{
				CopyToClipboard(ref grdControlInput, GRIDUPDATEMODE.UPDATEMODE_COPY);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		#region Grid Paste Events

		/// <summary>
		/// Writes the clipboard entries, in order, into the grid's data rows starting at the top of
		/// the selection. Unselected rows inside the selection range are skipped, but rows below
		/// the range are used whether selected or not. The paste stops at the first target row that
		/// already has a type, at the end of the grid, or when every entry is used.
		/// </summary>
		private void PasteFromClipboard(ref SourceGrid2.GridVirtual gridSrc)
		{
			int copyCount = this._clipboardData.CopyCount;
			SourceGrid2.Range rangeOfGrid = gridSrc.Selection.GetRange();
			// Rows spanned by the selection, used only to detect an empty selection.
			int selRowCount = rangeOfGrid.End.Row - rangeOfGrid.Start.Row + 1;
			int count = 0;

			KeyFileData keyGridFileData = GetKeyGridData(gridSrc);

			// Nothing to paste or nothing selected: data and grid are left alone and the form is
			// not marked dirty.
			if(copyCount == 0 || selRowCount == 0)
			{
				return;
			}

			// index counts entries used, starting at -1, and populateCount the rows walked; the
			// loop ends once index reaches the last entry. With two entries and only grid row 2
			// selected, data row 1 takes entry 0, then data row 2, below the range, takes entry 1
			// even though unselected.
			for(int index = -1, populateCount = 0; index < copyCount - 1; ++populateCount)
			{
				count = populateCount;
				// count is the data index of grid row Start.Row + populateCount.
				count += (rangeOfGrid.Start.Row - 1);

				// A selection that starts on the header row gives count -1; that step is skipped
				// and the next row is tried.
				if(count < 0)
				{
					continue;
				}

				// Walked past the last data row, so the remaining entries are not pasted.
				if(count >= gridSrc.RowsCount - 1)
				{
					break;
				}

				// count < End.Row holds exactly when grid row count + 1 lies inside the range, so
				// only unselected rows inside the range are passed over.
				if(gridSrc.Rows[count + 1].Select == false)
				{
					if(count < rangeOfGrid.End.Row)
					{
						continue;
					}
				}

				index++;

				// An occupied target stops the whole paste, so existing assignments are never
				// overwritten; entries already written stay.
				if(keyGridFileData.PRType.GetValue(count).ToString().Equals(String.Empty) == false)
				{
					break;
				}

				string prType = ((ClipboardData)_clipboardData.DataCopied.GetValue(index)).PRType;

				// Proofreading may only land on its designated control-input row
				// (ProofreadingControlIPRow, counted from 1); anywhere else, or in the
				// function-key grid, it turns into the none value.
				if(prType.Equals(AppUtil.GetMessage("ID_STG_PROOFREADING")))
				{
					if(count.Equals(FileManager.FileManagerUtil.ProofreadingControlIPRow - 1) == false || gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				
				// Recording, deletion, the four stop types and fade are control-input-only types;
				// pasted into the function-key grid they become the none value.
				if(prType.Equals(AppUtil.GetMessage("ID_STG_REC")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_DEL")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP1")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP2")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP3")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP4")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_FADE")))
				{
					if(gridSrc == this.grdFunctionKey)
					{
						prType = _noneDisplay;
					} 
				}

				// The type is always written; when it became the none value only the type changes
				// and the other six columns of the target keep their current contents.
				keyGridFileData.PRType.SetValue(prType, count);

				if(prType.Equals(_noneDisplay) == false)
				{
					keyGridFileData.PRName.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).PRName, count);
					keyGridFileData.ORMode.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).ORMode, count);
					keyGridFileData.RepFreq.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).RepFreq, count);
					keyGridFileData.IntTime.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).IntTime, count);
					keyGridFileData.Shuffle.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).Shuffle, count);
					keyGridFileData.Emergency.SetValue(((ClipboardData)_clipboardData.DataCopied.GetValue(index)).Emergency, count);
				}
			}

			// Set after the loop however many rows were written.
			this.SetDirty(true);

			RefreshKeyGrid(gridSrc);
		}

		private void mnuCIPPaste_Click(object sender, EventArgs e)
		{
			try
			{
				PasteFromClipboard(ref grdControlInput);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		#region Function Key Start Edit

		private void mnuFKEdit_Click(object sender, EventArgs e)
		{
			try
			{
				if(grdFunctionKey.Selection.SelectedRows.Length == 0)
				{
					return; // no selected row
				}

				int rowIndex = grdFunctionKey.Selection.SelectedRows[0].Index - 1;

				if(rowIndex >= 0)
					SpawnFunKeyStartNoEdit(rowIndex);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		#region Function Key Cut
		private void mnuFKCut_Click(object sender, EventArgs e)
		{
			try
			{
				CopyToClipboard(ref grdFunctionKey, GRIDUPDATEMODE.UPDATEMODE_CUT);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}
		#endregion

		#region Fuction Key Delete

		private void mnuFKDel_Click(object sender, EventArgs e)
		{
			try
			{
				CopyToClipboard(ref grdFunctionKey, GRIDUPDATEMODE.UPDATEMODE_DEL);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		
		#region Function Key Copy

		private void mnuFKCopy_Click(object sender, EventArgs e)
		{
			try
			{
				CopyToClipboard(ref grdFunctionKey, GRIDUPDATEMODE.UPDATEMODE_COPY);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion

		#region Function Key Paste

		private void mnuFKPaste_Click(object sender, EventArgs e)
		{
			try
			{
				PasteFromClipboard(ref grdFunctionKey);
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}
		#endregion

		#region Selection Change

		/// <summary>
		/// Sets the enabled state of the control-input context menu and the main form's edit and
		/// paste menus from the current selection. It also runs with null arguments from
		/// RefreshKeyGrid and GetStartNoEditDataToCtrlIP, so it reads only the grid and the data,
		/// never the event arguments.
		/// </summary>
		private void CIP_Selection_SelectionChange(object sender, SelectionChangeEventArgs e)
		{
			try
			{
				// Data indices of the first and last rows of the selection range; -1 means the
				// range starts on the header row.
				int startRow = grdControlInput.Selection.GetRange().Start.Row - 1;
				int endRow = grdControlInput.Selection.GetRange().End.Row - 1;

				bool itemEmpty = true;


				// The edit menu starts disabled and is enabled again below only when a selected
				// row holds a type.
				AppUtil.GetMainForm().DisableEditMenu(true);

				if(startRow >= 0)
				{
					// Paste is offered when the first selected row is empty and the clipboard
					// holds rows; when that row is empty but the clipboard is too, the context
					// paste item keeps its previous state.
					if(this._settingsData.ControlInput.PRType.GetValue(startRow).ToString().Equals(String.Empty))
					{
						if(_clipboardData.CopyCount > 0)
						{
							mnuCIPPaste.Enabled = true;
							AppUtil.GetMainForm().EnablePasteMenu();
						}
					}
					else
					{
						mnuCIPPaste.Enabled = false;
					}
				}

				// Only rows that are both in the range and selected count; one row with a type is
				// enough to enable cut, copy and delete.
				for(int index = startRow; index <= endRow; index++)
				{
					if(index >= 0 && grdControlInput.Rows[index + 1].Select == true)
					{
						if(this._settingsData.ControlInput.PRType.GetValue(index).ToString().Equals(String.Empty) == false)
						{
							itemEmpty = false;
							break;
						}
					}
				}

				if(itemEmpty == true)
				{
					mnuCIPCut.Enabled = false;
					mnuCIPDel.Enabled = false;
					mnuCIPCopy.Enabled = false;
				}
				else
				{
					mnuCIPCut.Enabled = true;
					mnuCIPDel.Enabled = true;
					mnuCIPCopy.Enabled = true;

					AppUtil.GetMainForm().DisableEditMenu(false);

					// With a type present, the main paste menu is disabled when the first row is
					// occupied or the range starts on the header row.
					if(startRow >= 0)
					{
						if(this._settingsData.ControlInput.PRType.GetValue(startRow).ToString().Equals(String.Empty) == false)
						{
							AppUtil.GetMainForm().DisablePasteMenu();
						}
					}
					else
					{
						AppUtil.GetMainForm().DisablePasteMenu();
					}
				}
			}
			catch(Exception exp)
			{
				// Errors here are only written to the log, not shown, since the handler also runs
				// after each refresh.
				ErrorLogger.ErrorLog.Write(ErrorLogger.LogType.File, exp);
			}
		}

		/// <summary>
		/// Same rules as CIP_Selection_SelectionChange, applied to the function-key grid, its data
		/// and its context menu.
		/// </summary>
		private void FK_Selection_SelectionChange(object sender, SelectionChangeEventArgs e)

		{
			try
			{
				int startRow = grdFunctionKey.Selection.GetRange().Start.Row - 1;
				int endRow = grdFunctionKey.Selection.GetRange().End.Row - 1;

				bool itemEmpty = true;

				AppUtil.GetMainForm().DisableEditMenu(true);

				if(startRow >= 0)
				{
					if(this._settingsData.FunctionKey.PRType.GetValue(startRow).ToString().Equals(String.Empty))
					{
						if(_clipboardData.CopyCount > 0)
						{
							mnuFKPaste.Enabled = true;
							AppUtil.GetMainForm().EnablePasteMenu();
						}
					}
					else
					{
						mnuFKPaste.Enabled = false;
					}
				}

				for(int index = startRow; index <= endRow; index++)
				{
					if(index >= 0 && grdFunctionKey.Rows[index + 1].Select == true)
					{
						if(this._settingsData.FunctionKey.PRType.GetValue(index).ToString().Equals(String.Empty) == false)
						{
							itemEmpty = false;
							break;
						}
					}
				}

				if(itemEmpty == true)
				{
					mnuFKCut.Enabled = false;
					mnuFKDel.Enabled = false;
					mnuFKCopy.Enabled = false;
				}
				else
				{
					mnuFKCut.Enabled = true;
					mnuFKDel.Enabled = true;
					mnuFKCopy.Enabled = true;

					AppUtil.GetMainForm().DisableEditMenu(false);

					if(startRow >= 0)
					{
						if(this._settingsData.FunctionKey.PRType.GetValue(startRow).ToString().Equals(String.Empty) == false)
						{
							AppUtil.GetMainForm().DisablePasteMenu();
						}
					}
					else
					{
						AppUtil.GetMainForm().DisablePasteMenu();
					}
				}
			}
			catch(Exception exp)
			{
				ErrorLogger.ErrorLog.Write(ErrorLogger.LogType.File, exp);
			}
		}

		#endregion

		#region Menus

		/// <summary>
		/// Called from MainMenu is clicked
		/// </summary>
		protected override void OnCopy()
		{
			try
			{
				// Acts only when a key grid has focus on a data row (FocusRow index above 0); the
				// relay and device grids have no copy action.
				if (grdControlInput.ContainsFocus && grdControlInput.FocusRow.Index > 0)
				{
					mnuCIPCopy_Click(null, null);
				}
				else if (grdFunctionKey.ContainsFocus && grdFunctionKey.FocusRow.Index > 0)
				{
					mnuFKCopy_Click(null, null);
				}
			}
			catch (Exception exp)
			{
				HandleException(exp);
			}
		}

		/// <summary>
		/// Called from MainMenu is clicked
		/// </summary>
		protected override void OnCut()
		{
			try
			{
				// Routes the main menu's cut to the focused key grid under the same focus rule as
				// OnCopy.
				if (grdControlInput.ContainsFocus && grdControlInput.FocusRow.Index > 0)
				{
					mnuCIPCut_Click(null, null);
				}
				else if (grdFunctionKey.ContainsFocus && grdFunctionKey.FocusRow.Index > 0)
				{
					mnuFKCut_Click(null, null);
				}
			}
			catch (Exception exp)
			{
				HandleException(exp);
			}
		}

		/// <summary>
		/// Called from MainMenu is clicked
		/// </summary>
		protected override void OnPaste()
		{
			try
			{
				// Paste goes into the focused key grid's selection under the same focus rule.
				if (grdControlInput.ContainsFocus && grdControlInput.FocusRow.Index > 0)
				{
					mnuCIPPaste_Click(null,null);
				}
				else if (grdFunctionKey.ContainsFocus && grdFunctionKey.FocusRow.Index > 0)
				{
					mnuFKPaste_Click(null,null);
				}
			}
			catch (Exception exp)
			{
				HandleException(exp);
			}
		}

		protected override bool OnIsDirty()
		{
			// Reflects the flag kept by SetDirty.
			return DirtyForm;
		}

		protected override bool OnSave()
		{
			try
			{
				this.grdControlInput.Focus();
				
				// Screen values move into the setup and key file objects before anything is saved;
				// relay and device values come from cell text, key values from the arrays.
				GetRelayDataFromScreen();
				GetDeviceDataFromScreen();
				GetControlInputDataFromScreen();
				GetFunctionKeyDataFromScreen();

				// Setup file before key file; a failure in either skips the remaining saves.
				_setupFile.Save();
				_keyFile.Save();

				// To update the Non-Used Section

				UpdateNoUseSection();


				 // The pattern file is saved after UpdateNoUseSection has rebuilt its no-use
				 // section from the key assignments.
				 AppUtil.GetActiveProject().GetPatternFile().Save();

				
				// Cleared only after every save succeeded.
				this.SetDirty(false);
			}
			catch(Exception exp)
			{
				// The error is logged and shown, and the form stays dirty because SetDirty(false)
				// is skipped.
				HandleException(exp);
				return false;
			}

			return true;
		}

		protected override void OnClose()
		{
			try
			{
				// Closes through the base form; errors are logged and shown instead of
				// propagating.
				base.Close();
			}
			catch(Exception exp)
			{
				HandleException(exp);
			}
		}

		#endregion


		#region Get Setup Data

		private void GetRelayDataFromScreen()
		{
			// Row 0 holds captions, so relays 1 to 5 are rows 1 to 5 of the name column.
			_setupFile.RY1Name = this.grdRelay[1,1].DisplayText;
			_setupFile.RY2Name = this.grdRelay[2,1].DisplayText;
			_setupFile.RY3Name = this.grdRelay[3,1].DisplayText;
			_setupFile.RY4Name = this.grdRelay[4,1].DisplayText;
			_setupFile.RY5Name = this.grdRelay[5,1].DisplayText;
		}

		private void GetRelayDataFromFile()
		{
			// A missing or empty name falls back to that relay's default, so a name cell never
			// starts empty.
			if(_setupFile.RY1Name == null)
			{
				_settingsData.Relays.Relay1 = FileManager.FileManagerUtil.Relay1Default;
			}
			else if(_setupFile.RY1Name.Equals(String.Empty))
			{
				_settingsData.Relays.Relay1 = FileManager.FileManagerUtil.Relay1Default;
			}
			else
			{
				_settingsData.Relays.Relay1 = this._setupFile.RY1Name;
			}

			if(_setupFile.RY2Name == null)
			{
				_settingsData.Relays.Relay2 = FileManager.FileManagerUtil.Relay2Default;
			}
			else if(_setupFile.RY2Name.Equals(String.Empty))
			{
				_settingsData.Relays.Relay2 = FileManager.FileManagerUtil.Relay2Default;
			}
			else
			{
				_settingsData.Relays.Relay2 = this._setupFile.RY2Name;
			}

			if(_setupFile.RY3Name == null)
			{
				_settingsData.Relays.Relay3 = FileManager.FileManagerUtil.Relay3Default;
			}
			else if(_setupFile.RY3Name.Equals(String.Empty))
			{
				_settingsData.Relays.Relay3 = FileManager.FileManagerUtil.Relay3Default;
			}
			else
			{
				_settingsData.Relays.Relay3 = this._setupFile.RY3Name;
			}

			if(_setupFile.RY4Name == null)
			{
				_settingsData.Relays.Relay4 = FileManager.FileManagerUtil.Relay4Default;
			}
			else if(_setupFile.RY4Name.Equals(String.Empty))
			{
				_settingsData.Relays.Relay4 = FileManager.FileManagerUtil.Relay4Default;
			}
			else
			{
				_settingsData.Relays.Relay4 = this._setupFile.RY4Name;
			}

			if(_setupFile.RY5Name == null)
			{
				_settingsData.Relays.Relay5 = FileManager.FileManagerUtil.Relay5Default;
			}
			else if(_setupFile.RY5Name.Equals(String.Empty))
			{
				_settingsData.Relays.Relay5 = FileManager.FileManagerUtil.Relay5Default;
			}
			else
			{
				_settingsData.Relays.Relay5 = this._setupFile.RY5Name;
			}
		}


		private void GetDeviceDataFromScreen()
		{
			// Each combo's text is compared with the localized choices to pick the stored code;
			// text matching none saves the first choice's code.
			string temp = this.grdDevice[0,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_LIGHT")))
			{
				_setupFile.LCDBackLightSetting = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_TURN_OFF")))
			{
				_setupFile.LCDBackLightSetting = 1;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_KEY_SYNC")))
			{
				_setupFile.LCDBackLightSetting = 2;
			}
			else
			{
				_setupFile.LCDBackLightSetting = 0;
			}

			temp = this.grdDevice[1,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_CONTINUE")))
			{
				_setupFile.AutoStartSetting = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_EXECUTION")))
			{
				_setupFile.AutoStartSetting = 1;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_STOP")))
			{
				_setupFile.AutoStartSetting = 2;
			}
			else
			{
				_setupFile.AutoStartSetting = 0;
			}
			
			// The seconds unit is stripped and the rest parsed, so 5 followed by the unit saves 5;
			// text that is not a number from 0 to 255 throws and the save fails.
			temp = this.grdDevice[2,1].DisplayText.Replace(AppUtil.GetMessage("ID_STG_SECS"), String.Empty);
			_setupFile.AmpSyncTime = byte.Parse(temp);

			temp = this.grdDevice[3,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
			{
				_setupFile.BGMSyncOutputMode = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_CTRL_OP_MODE")))
			{
				// BGM mode uses codes 0 and 4 only; any other text saves 0.
				_setupFile.BGMSyncOutputMode = 4;
			}
			else
			{
				_setupFile.BGMSyncOutputMode = 0;
			}

			// Minutes times 60 plus seconds: 2 minutes 5 seconds saves 125, and the editor limits
			// cap the sum at 60 * 60 + 59 = 3659, well inside ushort.
			_setupFile.BGMSyncOutputTime = ushort.Parse(((int.Parse(this.grdDevice[4,1].DisplayText) * _syncOPTimeMinMax) + int.Parse(this.grdDevice[4,3].DisplayText)).ToString());

			temp = this.grdDevice[5,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
			{
				_setupFile.CMSyncOutputMode = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_EMERGENCY")))
			{
				// CM mode codes are 0, 2, 3 and 4; code 1 has no choice on screen.
				_setupFile.CMSyncOutputMode = 2;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_BUSY")))
			{
				_setupFile.CMSyncOutputMode = 3;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_CTRL_OP_MODE")))
			{
				_setupFile.CMSyncOutputMode = 4;
			}
			else
			{
				_setupFile.CMSyncOutputMode = 0;
			}

			_setupFile.CMSyncOutputTime = ushort.Parse(((int.Parse(this.grdDevice[6,1].DisplayText) * _syncOPTimeMinMax) + int.Parse(this.grdDevice[6,3].DisplayText)).ToString());

			temp = this.grdDevice[7,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_OFF")))
			{
				_setupFile.BGMBlankInterval = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_ON")))
			{
				_setupFile.BGMBlankInterval = 1;
			}
			else
			{
				_setupFile.BGMBlankInterval = 0;
			}

			temp = this.grdDevice[8,1].DisplayText;

			if(temp.Equals(AppUtil.GetMessage("ID_STG_OFF")))
			{
				_setupFile.CMBlankInterval = 0;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_ON")))
			{
				_setupFile.CMBlankInterval = 1;
			}
			else
			{
				_setupFile.CMBlankInterval = 0;
			}

			temp = this.grdDevice[9,1].DisplayText;

			// Each of the six orders maps to one code from 2 to 7, matched by text, so the combo's
			// list order does not affect the stored code.
			if(temp.Equals(AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM")))
			{
				_setupFile.PrioritySoundSource = 2;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM")))
			{
				_setupFile.PrioritySoundSource = 3;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM")))
			{
				_setupFile.PrioritySoundSource = 4;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX")))
			{
				_setupFile.PrioritySoundSource = 5;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM")))
			{
				_setupFile.PrioritySoundSource = 6;
			}
			else if(temp.Equals(AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX")))
			{
				_setupFile.PrioritySoundSource = 7;
			}
			else
			{
				_setupFile.PrioritySoundSource = _prioritySoundSourceDef;
			}

			temp = this.grdDevice[10,1].DisplayText;
			// Dividing by a step of 1 leaves the level unchanged before the byte parse.
			_setupFile.ExternalInputLevel = byte.Parse((int.Parse(temp)/_extIPLevelStep).ToString());

			temp = this.grdDevice[_fadeInRow,1].DisplayText.Replace(AppUtil.GetMessage("ID_STG_SECS"), String.Empty);
			_setupFile.FadeInCurve = byte.Parse((int.Parse(temp)/_fadeInOutStep).ToString());

			temp = this.grdDevice[_fadeOutRow,1].DisplayText.Replace(AppUtil.GetMessage("ID_STG_SECS"), String.Empty);
			_setupFile.FadeOutCurve = byte.Parse((int.Parse(temp)/_fadeInOutStep).ToString());

			temp = this.grdDevice[_mixingLevelRow,1].DisplayText.Replace(_percentage, String.Empty);
			// The percent sign is stripped and the value divided by 10: 40% saves 4.
			_setupFile.MixingLevel = byte.Parse((int.Parse(temp)/_mixingLevelStep).ToString());
		}

		/// <summary>
		/// Turns each stored code back into the localized text its combo shows; unknown codes fall
		/// back to the first choice or the default constants, so every cell starts on a valid
		/// choice.
		/// </summary>
		private void GetDeviceDataFromFile()
		{
			switch(_setupFile.LCDBackLightSetting)
			{
				case 0:
				{
					_settingsData.Device.LCDBkLight = AppUtil.GetMessage("ID_STG_LIGHT");
					break;
				}
				case 1:
				{
					_settingsData.Device.LCDBkLight = AppUtil.GetMessage("ID_STG_TURN_OFF");
					break;
				}
				case 2:
				{
					_settingsData.Device.LCDBkLight = AppUtil.GetMessage("ID_STG_KEY_SYNC");
					break;
				}
				default:
				{
					_settingsData.Device.LCDBkLight = AppUtil.GetMessage("ID_STG_LIGHT");
					break;
				}
			}

			switch(_setupFile.AutoStartSetting)
			{
				case 0:
				{
					_settingsData.Device.AutoStartSetting = AppUtil.GetMessage("ID_STG_CONTINUE");
					break;
				}
				case 1:
				{
					_settingsData.Device.AutoStartSetting = AppUtil.GetMessage("ID_STG_EXECUTION");
					break;
				}
				case 2:
				{
					_settingsData.Device.AutoStartSetting = AppUtil.GetMessage("ID_STG_STOP");
					break;
				}
				default:
				{
					_settingsData.Device.AutoStartSetting = AppUtil.GetMessage("ID_STG_CONTINUE");
					break;
				}
			}

			// A wait time in range shows as seconds text; otherwise the default 5 is shown.
			if(_setupFile.AmpSyncTime >= _repWtTimeMin && _setupFile.AmpSyncTime <= _repWtTimeMax)
			{
				_settingsData.Device.RepWtTime = _setupFile.AmpSyncTime.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}
			else
			{
				_settingsData.Device.RepWtTime = _repWtTimeDef.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}

			switch(_setupFile.BGMSyncOutputMode)
			{
				case 0:
				{
					_settingsData.Device.BGMSyncOPMode = AppUtil.GetMessage("ID_STG_SYNC");
					break;
				}
				case 4:
				{
					_settingsData.Device.BGMSyncOPMode = AppUtil.GetMessage("ID_STG_CTRL_OP_MODE");
					break;
				}
				default:
				{
					_settingsData.Device.BGMSyncOPMode = AppUtil.GetMessage("ID_STG_SYNC");
					break;
				}
			}

			// Stored seconds are split into minutes and seconds: 125 gives 2 and 5. 3600 or more
			// gives 60 minutes and 0 seconds, the top of the minutes editor.
			int tempVal = _setupFile.BGMSyncOutputTime/_syncOPTimeMinMax;

			if(tempVal < _syncOPTimeMinMin)
			{
				_settingsData.Device.BGMSyncOPTimeMin = _syncOPTimeMinMin;
				_settingsData.Device.BGMSyncOPTimeSec = _syncOPTimeSecMin;
			}
			else if(tempVal >= _syncOPTimeMinMax)
			{
				_settingsData.Device.BGMSyncOPTimeMin = _syncOPTimeMinMax;
				_settingsData.Device.BGMSyncOPTimeSec = _syncOPTimeSecMin;
			}
			else
			{
				_settingsData.Device.BGMSyncOPTimeMin = tempVal;
				// The remainder of a division by 60 is 0 to 59, so it normally lands in the last
				// branch.
				tempVal = _setupFile.BGMSyncOutputTime%_syncOPTimeMinMax;

				if(tempVal < _syncOPTimeMinMin)
				{
					_settingsData.Device.BGMSyncOPTimeSec = _syncOPTimeSecMin;
				}
				else if(tempVal > _syncOPTimeSecMax)
				{
					_settingsData.Device.BGMSyncOPTimeSec = _syncOPTimeSecMax;
				}
				else 
				{
					_settingsData.Device.BGMSyncOPTimeSec = tempVal;
				}
			}

			switch(_setupFile.CMSyncOutputMode)
			{
				case 0:
				{
					_settingsData.Device.CMSyncOPMode = AppUtil.GetMessage("ID_STG_SYNC");
					break;
				}
				case 2:
				{
					_settingsData.Device.CMSyncOPMode = AppUtil.GetMessage("ID_STG_EMERGENCY");
					break;
				}
				case 3:
				{
					_settingsData.Device.CMSyncOPMode = AppUtil.GetMessage("ID_STG_BUSY");
					break;
				}
				case 4:
				{
					_settingsData.Device.CMSyncOPMode = AppUtil.GetMessage("ID_STG_CTRL_OP_MODE");
					break;
				}
				default:
				{
					_settingsData.Device.CMSyncOPMode = AppUtil.GetMessage("ID_STG_SYNC");
					break;
				}
			}

			// The CM time is split the same way as the BGM time above.
			tempVal = _setupFile.CMSyncOutputTime/_syncOPTimeMinMax;

			if(tempVal < _syncOPTimeMinMin)
			{
				_settingsData.Device.CMSyncOPTimeMin = _syncOPTimeMinMin;
				_settingsData.Device.CMSyncOPTimeSec = _syncOPTimeSecMin;
			}
			else if(tempVal >= _syncOPTimeMinMax)
			{
				_settingsData.Device.CMSyncOPTimeMin = _syncOPTimeMinMax;
				_settingsData.Device.CMSyncOPTimeSec = _syncOPTimeSecMin;
			}
			else
			{
				_settingsData.Device.CMSyncOPTimeMin = tempVal;
				tempVal = _setupFile.CMSyncOutputTime%_syncOPTimeMinMax;

				if(tempVal < _syncOPTimeMinMin)
				{
					_settingsData.Device.CMSyncOPTimeSec = _syncOPTimeSecMin;
				}
				else if(tempVal > _syncOPTimeSecMax)
				{
					_settingsData.Device.CMSyncOPTimeSec = _syncOPTimeSecMax;
				}
				else 
				{	
					_settingsData.Device.CMSyncOPTimeSec = tempVal;
				}
			}


			switch(_setupFile.BGMBlankInterval)
			{
				case 0:
				{
					_settingsData.Device.BGMBlankInt = AppUtil.GetMessage("ID_STG_OFF");
					break;
				}
				case 1:
				{
					_settingsData.Device.BGMBlankInt = AppUtil.GetMessage("ID_STG_ON");
					break;
				}
				default:
				{
					_settingsData.Device.BGMBlankInt = AppUtil.GetMessage("ID_STG_OFF");
					break;
				}

			}

			switch(_setupFile.CMBlankInterval)
			{
				case 0:
				{
					_settingsData.Device.CMBlankInt = AppUtil.GetMessage("ID_STG_OFF");
					break;
				}
				case 1:
				{
					_settingsData.Device.CMBlankInt = AppUtil.GetMessage("ID_STG_ON");
					break;
				}
				default:
				{
					_settingsData.Device.CMBlankInt = AppUtil.GetMessage("ID_STG_OFF");
					break;
				}
			}

			// Code 2 and unknown codes show the same order.
			switch(_setupFile.PrioritySoundSource)
			{
				case 2:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM");
					break;
				}
				case 3:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM");
					break;
				}
				case 4:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM");
					break;
				}
				case 5:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX");
					break;
				}
				case 6:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM");
					break;
				}
				case 7:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX");
					break;
				}
				default:
				{
					_settingsData.Device.RepPriorityLevel = AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM");
					break;
				}
			}

			if(_setupFile.ExternalInputLevel >= _extIPLevelMin && _setupFile.ExternalInputLevel <= _extIPLevelMax)
			{
				_settingsData.Device.ExtIPLevel =  _setupFile.ExternalInputLevel.ToString();
			}
			else
			{
				_settingsData.Device.ExtIPLevel = _extIPLevelDef.ToString();
			}


			if(_setupFile.FadeInCurve >= _fadeInMin && _setupFile.FadeInCurve <= _fadeInMax)
			{
				_settingsData.Device.FadeIn = _setupFile.FadeInCurve.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}
			else
			{
				_settingsData.Device.FadeIn = _fadeInMin.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}

			if(_setupFile.FadeOutCurve >= _fadeOutMin && _setupFile.FadeOutCurve <= _fadeOutMax)
			{
				_settingsData.Device.FadeOut =  _setupFile.FadeOutCurve.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}
			else
			{
				_settingsData.Device.FadeOut =  _fadeOutMin.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}


			// A stored 11 gives 110, outside 0 to 100, so 40% is shown instead.
			if(_setupFile.MixingLevel * _mixingLevelStep >= _mixingLevelMin && _setupFile.MixingLevel * _mixingLevelStep <= _mixingLevelMax)
			{
				_settingsData.Device.MixingLevel = (_setupFile.MixingLevel * _mixingLevelStep).ToString() + _percentage;
			}
			else
			{
				_settingsData.Device.MixingLevel = _mixingLevelDef.ToString() + _percentage;
			}
		}


		/// <summary>
		/// Converts each control-input row's display text back into key-file codes and writes it to
		/// the section named ControlInputSec followed by the 1-based row number. Which fields are
		/// filled depends on the type: only playlist rows carry frequency, interval, shuffle and
		/// emergency, and pattern and playlist rows carry a mode.
		/// </summary>
		private void GetControlInputDataFromScreen()
		{
			string prType = String.Empty;
			string prName = String.Empty;
			string keyOperation = String.Empty;
			string repeatFreq = String.Empty;
			string intervalTime = String.Empty;
			string shuffle = String.Empty;
			string emergency = String.Empty;

			for(int index = 0; index < _controlInputRowCount; index++)
			{
				// All optional fields start empty for each row, so a type that sets none of them
				// writes them empty.
				prName = keyOperation = repeatFreq = intervalTime = shuffle = emergency = String.Empty;
				prType = (string) this._settingsData.ControlInput.PRType.GetValue(index);

				if(prType.Equals(_noneDisplay) || prType.Equals(String.Empty))
				{
					prType = FileManager.FileManagerUtil.None;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_FADE")))
				{
					prType = FileManager.FileManagerUtil.Fade;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP1")))
				{
					prType = FileManager.FileManagerUtil.CMStop;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP2")))
				{
					prType = FileManager.FileManagerUtil.BGMStop;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP3")))
				{
					prType = FileManager.FileManagerUtil.RelayStop;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_STP4")))
				{
					prType = FileManager.FileManagerUtil.PatternStop;
				}
				else if(prType.Equals(AppUtil.GetMessage("ID_STG_PROOFREADING")))
				{
					prType = FileManager.FileManagerUtil.ProofReading;
				}
				else
				{
					// The name column is read only for types that carry a name.
					prName = _settingsData.ControlInput.PRName.GetValue(index).ToString();

					if(prType.Equals(AppUtil.GetMessage("ID_STG_RELAY")))
					{
						prType = FileManager.FileManagerUtil.Make;
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_PTN")))
					{
						prType = FileManager.FileManagerUtil.PatternType;

						// Pattern rows save Cont mode for the continue text and Day mode for
						// anything else.
						if(_settingsData.ControlInput.ORMode.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_CONTINUE")))
						{
							keyOperation = FileManager.FileManagerUtil.ContMode;
						}
						else
						{
							keyOperation = FileManager.FileManagerUtil.DayMode;
						}
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_DEL")))
					{
						prType = FileManager.FileManagerUtil.Deletion;
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_REC")))
					{
						prType = FileManager.FileManagerUtil.Recording;
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
					{
						// The playlist number decides CM or BGM by which code range holds it; a
						// name that is not a number throws and the save fails.
						int playlistCode = int.Parse(prName);

						if(playlistCode >= FileManager.FileManagerUtil.PlaylistCMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistCMEnd)
						{
							prType = FileManager.FileManagerUtil.CM;
						}
						else if(playlistCode >= FileManager.FileManagerUtil.PlaylistBGMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistBGMEnd)
						{
							prType = FileManager.FileManagerUtil.BGM;
						}

						int timeIntInMins = 0, timeIntInSecs = 0;
						string timeIntInMinsSecs = _settingsData.ControlInput.IntTime.GetValue(index).ToString();

						if(timeIntInMinsSecs.Equals(String.Empty) == false)
						{
							// Interval text is parsed back to minutes and seconds; an empty
							// interval counts as zero.
							GetMinsAndSecs(timeIntInMinsSecs, out timeIntInMins, out timeIntInSecs);
						}
						else
						{
							timeIntInMins = 0;
							timeIntInSecs = 0;
						}

						// 2 minutes 5 seconds saves as 125.
						intervalTime = (timeIntInMins * _syncOPTimeMinMax + timeIntInSecs).ToString();

						string repFreq = _settingsData.ControlInput.RepFreq.GetValue(index).ToString();

						// The endless text saves as the EndlessCount number; any other text is
						// saved as shown.
						if(repFreq.Equals(AppUtil.GetMessage("ID_STG_ENDLESS")))
						{
							repeatFreq = FileManager.FileManagerUtil.EndlessCount.ToString();
						}
						else
						{
							repeatFreq = repFreq;
						}

						if(_settingsData.ControlInput.Shuffle.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_ON")))
						{
							shuffle = FileManager.FileManagerUtil.ShuffleOn;
						}
						else
						{
							shuffle = FileManager.FileManagerUtil.ShuffleOff;
						}

						if(_settingsData.ControlInput.Emergency.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_EMERGENCY")))
						{
							emergency = FileManager.FileManagerUtil.EmergencyOn;
						}
						else
						{
							emergency = FileManager.FileManagerUtil.EmergencyOff;
						}	

						// Playlist mode saves Cont for the continuous text and Step mode
						// otherwise.
						if(_settingsData.ControlInput.ORMode.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_CONT")))
						{
							keyOperation = FileManager.FileManagerUtil.ContMode;
						}
						else
						{
							keyOperation = FileManager.FileManagerUtil.StepMode;
						}
					}
					else
					{
						// Any other type text is saved as None.
						prType = FileManager.FileManagerUtil.None;
					}
				}

				// Data row 0 is written to the section ending in 1, row 5 to the one ending in 6.
				_keyFile.SetKeySettings(FileManager.FileManagerUtil.ControlInputSec + (index + 1).ToString(), prType, prName, keyOperation, repeatFreq, intervalTime, shuffle, emergency);
			}
		}

		/// <summary>
		/// Same conversion as GetControlInputDataFromScreen for the four function-key rows, which
		/// accept only relay, playlist and pattern types; any other type text saves as None.
		/// </summary>
		private void GetFunctionKeyDataFromScreen()
		{
			string prType = String.Empty;
			string prName = String.Empty;
			string keyOperation = String.Empty;
			string repeatFreq = String.Empty;
			string intervalTime = String.Empty;
			string shuffle = String.Empty;
			string emergency = String.Empty;

			for(int index = 0; index < _functionKeyRowCount; index++)
			{
				prName = keyOperation = repeatFreq = intervalTime = shuffle = emergency = String.Empty;
				prType = (string) this._settingsData.FunctionKey.PRType.GetValue(index);

				if(prType.Equals(_noneDisplay) || prType.Equals(String.Empty))
				{
					prType = FileManager.FileManagerUtil.None;
				}
				else
				{
					prName = _settingsData.FunctionKey.PRName.GetValue(index).ToString();

					if(prType.Equals(AppUtil.GetMessage("ID_STG_RELAY")))
					{
						prType = FileManager.FileManagerUtil.Make;
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
					{
						int playlistCode = int.Parse(prName);

						if(playlistCode >= FileManager.FileManagerUtil.PlaylistCMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistCMEnd)
						{
							prType = FileManager.FileManagerUtil.CM;
						}
						else if(playlistCode >= FileManager.FileManagerUtil.PlaylistBGMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistBGMEnd)
						{
							prType = FileManager.FileManagerUtil.BGM;
						}

						int timeIntInMins = 0, timeIntInSecs = 0;
						string timeIntInMinsSecs = _settingsData.FunctionKey.IntTime.GetValue(index).ToString();

						if(timeIntInMinsSecs.Equals(String.Empty) == false)
						{
							GetMinsAndSecs(timeIntInMinsSecs, out timeIntInMins, out timeIntInSecs);
						}
						else
						{
							timeIntInMins = 0;
							timeIntInSecs = 0;
						}

						intervalTime = (timeIntInMins * _syncOPTimeMinMax + timeIntInSecs).ToString();

						string repFreq = _settingsData.FunctionKey.RepFreq.GetValue(index).ToString();

						if(repFreq.Equals(AppUtil.GetMessage("ID_STG_ENDLESS")))
						{
							repeatFreq = FileManager.FileManagerUtil.EndlessCount.ToString();
						}
						else
						{
							repeatFreq = repFreq;
						}

						if(_settingsData.FunctionKey.Shuffle.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_ON")))
						{
							shuffle = FileManager.FileManagerUtil.ShuffleOn;
						}
						else
						{
							shuffle = FileManager.FileManagerUtil.ShuffleOff;
						}

						if(_settingsData.FunctionKey.Emergency.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_EMERGENCY")))
						{
							emergency = FileManager.FileManagerUtil.EmergencyOn;
						}
						else
						{
							emergency = FileManager.FileManagerUtil.EmergencyOff;
						}	

						if(_settingsData.FunctionKey.ORMode.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_CONT")))
						{
							keyOperation = FileManager.FileManagerUtil.ContMode;
						}
						else
						{
							keyOperation = FileManager.FileManagerUtil.StepMode;
						}
					}
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_PTN")))
					{
						prType = FileManager.FileManagerUtil.PatternType;

						if(_settingsData.FunctionKey.ORMode.GetValue(index).ToString().Equals(AppUtil.GetMessage("ID_STG_CONTINUE")))
						{
							keyOperation = FileManager.FileManagerUtil.ContMode;
						}
						else
						{
							keyOperation = FileManager.FileManagerUtil.DayMode;
						}
					}	
					else if(prType.Equals(AppUtil.GetMessage("ID_STG_RELAY")))
					{
						prType = FileManager.FileManagerUtil.Make;
					}
					else
					{
						prType = FileManager.FileManagerUtil.None;
					}
				}

				// Section FunctionKeySec followed by the 1-based row number.
				_keyFile.SetKeySettings(FileManager.FileManagerUtil.FunctionKeySec + (index + 1).ToString(), prType, prName, keyOperation, repeatFreq, intervalTime, shuffle, emergency);
			}
		}

		#endregion

		#region Read Setup Data from File

		/// <summary>
		/// Builds the 6 by 2 relay grid: captions in row 0, a numbered label per relay in column 0
		/// and an editable name cell per relay in column 1, filled from _settingsData.Relays. Only
		/// one cell can be selected at a time.
		/// </summary>
		private void InitializeRelay()
		{
			this.grdRelay.AutoScroll = false;
			this.grdRelay.RowsCount = _relayRowCount;
			this.grdRelay.ColumnsCount = _relayColCount;
			grdRelay.FixedRows = _relayFixedRows;
			grdRelay.FixedColumns = _relayFixedCols;

			this.grdRelay.Selection.EnableMultiSelection = false;
			this.grdRelay.Selection.SelectionMode = GridSelectionMode.Cell;

			_relayBehaviour = new RelayBehaviour(this);

			grdRelay[0,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY"), _realHeaderModel, _realRowHeaderModel);
			// Header cells cannot be selected, so the focus stays on the name cells.
			grdRelay[0,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[0,1] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY_NAME"), _realHeaderModel, _realRowHeaderModel);
			grdRelay[0,1].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[1,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY") + 1.ToString(), _realHeaderModel, _realRowHeaderModel);
			grdRelay[1,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[2,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY") + 2.ToString(), _realHeaderModel, _realRowHeaderModel);
			grdRelay[2,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[3,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY") + 3.ToString(), _realHeaderModel, _realRowHeaderModel);
			grdRelay[3,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[4,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY") + 4.ToString(), _realHeaderModel, _realRowHeaderModel);
			grdRelay[4,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdRelay[5,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_RELAY") + 5.ToString(), _realHeaderModel, _realRowHeaderModel);
			grdRelay[5,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			// Column 0 gets five twentieths of the grid width: a 400-pixel grid gives 20 and a
			// label column of 100. The name column is then stretched to fill the rest.
			int widthVal = grdRelay.Width/20;
	
			grdRelay.Columns[0].Width = widthVal * 5;

			grdRelay[1,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay1, typeof(String));
			grdRelay[1,1].Behaviors.Add(_relayBehaviour);
			// Editing starts on focus or a single click.
			grdRelay[1,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay[1,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay1, typeof(String));
			grdRelay[1,1].Behaviors.Add(_relayBehaviour);
			grdRelay[1,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay[2,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay2, typeof(String));
			grdRelay[2,1].Behaviors.Add(_relayBehaviour);
			grdRelay[2,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay[3,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay3, typeof(String));
			grdRelay[3,1].Behaviors.Add(_relayBehaviour);
			grdRelay[3,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay[4,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay4, typeof(String));
			grdRelay[4,1].Behaviors.Add(_relayBehaviour);
			grdRelay[4,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay[5,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Relays.Relay5, typeof(String));
			grdRelay[5,1].Behaviors.Add(_relayBehaviour);
			grdRelay[5,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdRelay.StretchColumnsToFitWidth();
		}

		/// <summary>
		/// Builds the 14 by 5 device grid: a label in column 0 of each row and, in column 1, a
		/// combo box or numeric editor filled from _settingsData.Device. The two sync-time rows use
		/// columns 1 to 4 for minutes, unit, seconds, unit; every other value cell spans those four
		/// columns.
		/// </summary>
		private void InitializeDevice()
		{
			this.grdDevice.AutoScroll = false;
			this.grdDevice.RowsCount = _deviceRowCount;
			this.grdDevice.ColumnsCount = _deviceColCount;
			grdDevice.FixedRows = _setupFixedRows;
			grdDevice.FixedColumns = _setupFixedCols;

			this.grdDevice.Selection.EnableMultiSelection = false;
			this.grdDevice.Selection.SelectionMode = GridSelectionMode.Cell;

			_deviceBehaviour = new DeviceBehaviour(this);

			grdDevice[0,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_LCD_BKLIGHT"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[0,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[1,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_AUTO_SRT_STG"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[1,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[2,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_REP_WT_TIME"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[2,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[3,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_BGM_SYNC_OP_MODE"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[3,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[4,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_BGM_SYCN_OP_TIME"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[4,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[5,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_CM_SYNC_OP_MODE"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[5,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[6,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_CM_SYCN_OP_TIME"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[6,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[7,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_BGM_BLANK_INT"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[7,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[8,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_CM_BLANK_INT"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[8,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice.Columns[0].AutoSizeMode = SourceGrid2.AutoSizeMode.None;
			// The label column takes the same width as the relay grid's label column, set by
			// InitializeRelay.
			grdDevice.Columns[0].Width = grdRelay.Columns[0].Width;

			grdDevice[9,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_REP_PRIORITY_LVL"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[9,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[10,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_EXT_LVL"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[10,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[_fadeInRow,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_FADE_IN"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[_fadeInRow,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[_fadeOutRow,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_FADE_OUT"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[_fadeOutRow,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);

			grdDevice[_mixingLevelRow,0] = new SourceGrid2.Cells.Real.Header(AppUtil.GetMessage("ID_STG_MIX_LVL"), _realHeaderModel, _realRowHeaderModel);
			grdDevice[_mixingLevelRow,0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);  

			// Columns 1 to 4 are split 8:2:8:2 in twentieths of column 1's current width: 200
			// pixels gives 10 and widths 80, 20, 80, 20.
			int widthVal = this.grdDevice.Columns[1].Width/20;

			grdDevice.Columns[1].Width = widthVal * 8;
			grdDevice.Columns[2].Width = widthVal * 2;
			grdDevice.Columns[3].Width = widthVal * 8;
			grdDevice.Columns[4].Width = widthVal * 2;

			ICollection backLightTypeList = new String[]{AppUtil.GetMessage("ID_STG_LIGHT"), 
															AppUtil.GetMessage("ID_STG_TURN_OFF"),
															AppUtil.GetMessage("ID_STG_KEY_SYNC")};
			
			// The combo starts on the text loaded from the file; its list holds the three choices
			// GetDeviceDataFromScreen recognises.
			grdDevice[0,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.LCDBkLight, typeof(String), backLightTypeList, true);
			grdDevice[0,1].ColumnSpan = 4;
			grdDevice[0,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[0,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			ICollection autoStartList = new String[]{AppUtil.GetMessage("ID_STG_CONTINUE"), 
														AppUtil.GetMessage("ID_STG_EXECUTION"),
														AppUtil.GetMessage("ID_STG_STOP")};

			grdDevice[1,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.AutoStartSetting, typeof(String), autoStartList, true);
			grdDevice[1,1].ColumnSpan = 4;
			grdDevice[1,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[1,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			// 100 entries, 0 to 99 seconds, matching the range accepted when loading.
			String[] repWtTimeList = new String[_repWtTimeMax + 1];
			for(int index = 0; index <= _repWtTimeMax; index++)
			{
				repWtTimeList[index] = index.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}
			
			grdDevice[2,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.RepWtTime, typeof(String), repWtTimeList , true );
			grdDevice[2,1].ColumnSpan = 4;
			grdDevice[2,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[2,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			ICollection bgmOutTypeList = new String[]{AppUtil.GetMessage("ID_STG_SYNC"), 
														 AppUtil.GetMessage("ID_STG_CTRL_OP_MODE")};
			grdDevice[3,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.BGMSyncOPMode, typeof(String), bgmOutTypeList , true );
			grdDevice[3,1].ColumnSpan = 4;
			grdDevice[3,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[3,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			// Minutes editor limited to 0 to 60 in steps of 1.
			grdDevice[4,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Device.BGMSyncOPTimeMin, new SourceGrid2.DataModels.EditorNumericUpDown(typeof(int), _syncOPTimeMinMax, _syncOPTimeMinMin, _syncOPTimeMinStep));
			grdDevice[4,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[4,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdDevice[4,2] = new SourceGrid2.Cells.Real.Cell(AppUtil.GetMessage("ID_STG_MINS"));
			grdDevice[4,2].Behaviors.Add(_deviceBehaviour);

			// Seconds editor limited to 0 to 59 in steps of 1.
			grdDevice[4,3] = new SourceGrid2.Cells.Real.Cell(_settingsData.Device.BGMSyncOPTimeSec, new SourceGrid2.DataModels.EditorNumericUpDown(typeof(int), _syncOPTimeSecMax, _syncOPTimeSecMin, _syncOPTimeSecStep));
			grdDevice[4,3].Behaviors.Add(_deviceBehaviour);
			grdDevice[4,3].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			if(_settingsData.Device.BGMSyncOPTimeMin == _syncOPTimeMinMax)
			{
				grdDevice[4,3].DataModel.EnableEdit = false;
			}

			grdDevice[4,4] = new SourceGrid2.Cells.Real.Cell(AppUtil.GetMessage("ID_STG_SECS"));
			grdDevice[4,4].Behaviors.Add(_deviceBehaviour);

			String bgmOutputSync = AppUtil.GetMessage("ID_STG_SYNC");

			// In sync mode the minutes are editable and the seconds only while the loaded minutes
			// are below 60; in the other mode both editors are locked.
			if(_settingsData.Device.BGMSyncOPMode.Equals(bgmOutputSync))
			{
				grdDevice[4,1].DataModel.EnableEdit = true;

				if(_settingsData.Device.BGMSyncOPTimeMin != _syncOPTimeMinMax)
				{
					grdDevice[4,3].DataModel.EnableEdit = true;
				}
				else
				{
					grdDevice[4,3].DataModel.EnableEdit = false;
				}
			}
			else
			{
				grdDevice[4,1].DataModel.EnableEdit = false;
				grdDevice[4,3].DataModel.EnableEdit = false;
			}

			ICollection cmOutTypeList = new String[]{AppUtil.GetMessage("ID_STG_SYNC"), 
														AppUtil.GetMessage("ID_STG_EMERGENCY"),
														AppUtil.GetMessage("ID_STG_BUSY"),
														AppUtil.GetMessage("ID_STG_CTRL_OP_MODE")};

			grdDevice[5,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.CMSyncOPMode, typeof(String), cmOutTypeList , true );
			grdDevice[5,1].ColumnSpan = 4;
			grdDevice[5,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[5,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdDevice[6,1] = new SourceGrid2.Cells.Real.Cell(_settingsData.Device.CMSyncOPTimeMin, new SourceGrid2.DataModels.EditorNumericUpDown(typeof(int), _syncOPTimeMinMax, _syncOPTimeMinMin, _syncOPTimeMinStep));
			grdDevice[6,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[6,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdDevice[6,2] = new SourceGrid2.Cells.Real.Cell(AppUtil.GetMessage("ID_STG_MINS"));
			grdDevice[6,2].Behaviors.Add(_deviceBehaviour);

			grdDevice[6,3] = new SourceGrid2.Cells.Real.Cell(_settingsData.Device.CMSyncOPTimeSec, new SourceGrid2.DataModels.EditorNumericUpDown(typeof(int), _syncOPTimeSecMax, _syncOPTimeSecMin, _syncOPTimeSecStep));
			grdDevice[6,3].Behaviors.Add(_deviceBehaviour);
			grdDevice[6,3].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdDevice[6,4] = new SourceGrid2.Cells.Real.Cell(AppUtil.GetMessage("ID_STG_SECS"));
			grdDevice[6,4].Behaviors.Add(_deviceBehaviour);

			String cmOutputSync = AppUtil.GetMessage("ID_STG_SYNC");

			// The CM sync time follows the same locking as the BGM time.
			if(_settingsData.Device.CMSyncOPMode.Equals(cmOutputSync))
			{
				grdDevice[6,1].DataModel.EnableEdit = true;

				if(_settingsData.Device.CMSyncOPTimeMin != _syncOPTimeMinMax)
				{
					grdDevice[6,3].DataModel.EnableEdit = true;
				}
				else
				{
					grdDevice[6,3].DataModel.EnableEdit = false;
				}
			}
			else
			{
				grdDevice[6,1].DataModel.EnableEdit = false;
				grdDevice[6,3].DataModel.EnableEdit = false;
			}

			ICollection bgmBlankIntList = new String[]{AppUtil.GetMessage("ID_STG_OFF"), 
														  AppUtil.GetMessage("ID_STG_ON")};

			grdDevice[7,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.BGMBlankInt, typeof(String), bgmBlankIntList , true );
			grdDevice[7,1].ColumnSpan = 4;
			grdDevice[7,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[7,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			ICollection cmBlankIntList = new String[]{AppUtil.GetMessage("ID_STG_OFF"), 
														 AppUtil.GetMessage("ID_STG_ON")};

			grdDevice[8,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.CMBlankInt, typeof(String), cmBlankIntList , true );
			grdDevice[8,1].ColumnSpan = 4;
			grdDevice[8,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[8,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			// The list order here differs from the code order used when saving; saving matches on
			// text, so the order only affects the combo.
			String[] repPriorityList = new String[_repPriorityLevelCount];

			repPriorityList[0] = AppUtil.GetMessage("ID_STG_CM")  + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM");
			repPriorityList[1] = AppUtil.GetMessage("ID_STG_CM")  + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX");
			repPriorityList[2] = AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM");
			repPriorityList[3] = AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_BGM");
			repPriorityList[4] = AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM");
			repPriorityList[5] = AppUtil.GetMessage("ID_STG_BGM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_CM") + _repPriorityLevelSeperator + AppUtil.GetMessage("ID_STG_AUX");

			grdDevice[9,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.RepPriorityLevel, typeof(String), repPriorityList , true );
			grdDevice[9,1].ColumnSpan = 4;
			grdDevice[9,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[9,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			// Ten entries for levels 0 to 9.
			String[] extIPLevelList = new String[10];

			for(int index = _extIPLevelMin, modVal = 0; index <= _extIPLevelMax; index = index + _extIPLevelStep, modVal++)
			{
				extIPLevelList[modVal] = index.ToString();
			}	
	
			grdDevice[10,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.ExtIPLevel, typeof(String), extIPLevelList, true);
			grdDevice[10,1].ColumnSpan = 4;
			grdDevice[10,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[10,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;


			// The length comes from _fadeInRow, which is 11, the same as the count of
			// entries 0 to 10 written below. The two must stay equal or the fill loop runs past
			// the end of the array.
			String[] fadeInList = new String[_fadeInRow];

			for(int index = _fadeInMin, modVal = 0; index <= _fadeInMax; index = index + _fadeInStep, modVal++)
			{
				fadeInList[modVal] = index.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}

			grdDevice[_fadeInRow,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.FadeIn, typeof(String), fadeInList, true);
			grdDevice[_fadeInRow,1].ColumnSpan = 4;
			grdDevice[_fadeInRow,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[_fadeInRow,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			String[] fadeOutList = new String[_fadeInRow];

			for(int index = _fadeOutMin, modVal = 0; index <= _fadeOutMax; index = index + _fadeOutStep, modVal++)
			{
				fadeOutList[modVal] = index.ToString() + AppUtil.GetMessage("ID_STG_SECS");
			}
			
			grdDevice[_fadeOutRow,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.FadeOut, typeof(String), fadeOutList, true);
			grdDevice[_fadeOutRow,1].ColumnSpan = 4;
			grdDevice[_fadeOutRow,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[_fadeOutRow,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			// Eleven entries, 0% to 100% in steps of 10.
			String[] mixLevelList = new String[_fadeInRow];

			for(int index = _mixingLevelMin, modVal = 0; index <= _mixingLevelMax; index = index + _mixingLevelStep)
			{
				mixLevelList[modVal++] = index.ToString() + _percentage;
			}

			grdDevice[_mixingLevelRow,1] = new SourceGrid2.Cells.Real.ComboBox(_settingsData.Device.MixingLevel, typeof(String), mixLevelList, true);
			grdDevice[_mixingLevelRow,1].ColumnSpan = 4;
			grdDevice[_mixingLevelRow,1].Behaviors.Add(_deviceBehaviour);
			grdDevice[_mixingLevelRow,1].DataModel.EditableMode = EditableMode.Focus | EditableMode.SingleClick;

			grdDevice.StretchColumnsToFitWidth();
		}

		/// <summary>
		/// Sizes the control-input grid to 7 rows (header plus six) by 8 columns and builds one
		/// header and one data template per column. Each data template holds a reference to one
		/// ControlInput array, so any change to the array shows on the next refresh. Every data
		/// column is read-only, so values change only through the edit dialog or the clipboard
		/// actions.
		/// </summary>
		internal void InitializeControlInput()
		{
			this.grdControlInput.FixedRows = _keyFixedRows;
			this.grdControlInput.FixedColumns = _keyFixedCols;

			this.grdControlInput.Redim(_controlInputRowCount + _keyFixedRows, _controlInputColCount);
			this.grdControlInput.Selection.SelectionMode = GridSelectionMode.Cell;

			_controlInputColHeader = new CellColumnTemplate[_controlInputColCount];
			_controlInputColData = new SourceGrid2.Cells.Virtual.CellVirtual[_controlInputColCount];

 			_controlInputColHeader[0] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_NO"));
			_controlInputColHeader[0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
			_controlInputColHeader[0].TextAlignment = ContentAlignment.MiddleCenter;
			// The number column reads the int array SNo and is drawn like a row header with button
			// behaviour.
			_controlInputColData[0] = new CellDataTemplate(_settingsData.ControlInput.SNo, typeof(int));

			_controlInputColData[0].TextAlignment = ContentAlignment.MiddleCenter;
			_controlInputColData[0].EnableEdit = false;
			_controlInputColData[0].VisualModel = SourceGrid2.VisualModels.Header.RowHeader;
			_controlInputColData[0].Behaviors.Add(new SourceGrid2.BehaviorModels.Button());
			_controlInputColData[0].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[1] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_TYPE"));
			_controlInputColHeader[1].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[1] = new CellDataTemplate(_settingsData.ControlInput.PRType, typeof(string));
			_controlInputColData[1].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[1].EnableEdit = false;
			_controlInputColData[1].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[2] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_NAME"));
			_controlInputColHeader[2].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[2] = new CellDataTemplate(_settingsData.ControlInput.PRName, typeof(string));
			_controlInputColData[2].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[2].EnableEdit = false;
			_controlInputColData[2].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[3] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_MODE"));
			_controlInputColHeader[3].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[3] = new CellDataTemplate(_settingsData.ControlInput.ORMode, typeof(string));
			_controlInputColData[3].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[3].EnableEdit = false;
			_controlInputColData[3].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[4] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_REPFREQ"));
			_controlInputColHeader[4].TextAlignment = ContentAlignment.MiddleRight;
			_controlInputColData[4] = new CellDataTemplate(_settingsData.ControlInput.RepFreq, typeof(string));
			_controlInputColData[4].TextAlignment = ContentAlignment.MiddleRight;
			_controlInputColData[4].EnableEdit = false;
			_controlInputColData[4].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[5] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_INTTIME"));
			_controlInputColHeader[5].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[5] = new CellDataTemplate(_settingsData.ControlInput.IntTime, typeof(string));
			_controlInputColData[5].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[5].EnableEdit = false;
			_controlInputColData[5].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[6] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_SHUFFLE"));
			_controlInputColHeader[6].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[6] = new CellDataTemplate(_settingsData.ControlInput.Shuffle, typeof(string));
			_controlInputColData[6].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[6].EnableEdit = false;
			_controlInputColData[6].Behaviors.Add(_controlInputBehaviour);

			_controlInputColHeader[7] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_EMERGENCY"));
			_controlInputColHeader[7].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[7] = new CellDataTemplate(_settingsData.ControlInput.Emergency, typeof(string));
			_controlInputColData[7].TextAlignment = ContentAlignment.MiddleLeft;
			_controlInputColData[7].EnableEdit = false;
			_controlInputColData[7].Behaviors.Add(_controlInputBehaviour);

			// Every template is bound to this grid before the first size pass below.
			for(int index = 0; index < _controlInputColCount; index++)
			{
				_controlInputColData[index].BindToGrid(grdControlInput);
				_controlInputColHeader[index].BindToGrid(grdControlInput);
			}

			// Sizes rows and columns to their text, then stretches the columns to fill the grid
			// width.
			grdControlInput.AutoSizeView(true);
			grdControlInput.StretchColumnsToFitWidth();
		}

		/// <summary>
		/// Does for the function-key grid what Settings_Load and InitializeControlInput do together
		/// for the control-input grid: hooks GettingCell, creates the behaviour, attaches the
		/// context menu and its handlers, then builds and binds the eight column templates over the
		/// FunctionKey arrays.
		/// </summary>
		private void InitializeFunctionKey()
		{
			this.grdFunctionKey.GettingCell += new SourceGrid2.PositionEventHandler(grdFunctionKey_GettingCell);
			// Created before the templates, since each data template adds it.
			_functionKeyBehaviour = new FunctionKeyBehaviour(this);

			this.grdFunctionKey.FixedRows = _keyFixedRows;
			this.grdFunctionKey.FixedColumns = _keyFixedCols;

			// Five rows: the header plus four keys.
			this.grdFunctionKey.Redim(_functionKeyRowCount + _keyFixedRows, _functionKeyColCount);
			this.grdFunctionKey.Selection.SelectionMode = GridSelectionMode.Cell;
			this.grdFunctionKey.ContextMenu = mnuFunKey;
			
			mnuFKEdit.Click += new EventHandler(this.mnuFKEdit_Click);
			mnuFKCopy.Click += new EventHandler(this.mnuFKCopy_Click);
			mnuFKCut.Click += new EventHandler(this.mnuFKCut_Click);
			mnuFKDel.Click += new EventHandler(this.mnuFKDel_Click);
			mnuFKPaste.Click += new EventHandler(this.mnuFKPaste_Click);

			_functionKeyColHeader = new CellColumnTemplate[_functionKeyColCount];
			_functionKeyColData = new SourceGrid2.Cells.Virtual.CellVirtual[_functionKeyColCount];

 			_functionKeyColHeader[0] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_NO"));
			_functionKeyColHeader[0].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
			_functionKeyColHeader[0].TextAlignment = ContentAlignment.MiddleCenter;
			_functionKeyColData[0] = new CellDataTemplate(_settingsData.FunctionKey.SNo, typeof(int));
	
			_functionKeyColData[0].TextAlignment = ContentAlignment.MiddleCenter;
			_functionKeyColData[0].EnableEdit = false;
			_functionKeyColData[0].Behaviors.Add(_functionKeyBehaviour);
			_functionKeyColData[0].VisualModel = SourceGrid2.VisualModels.Header.RowHeader;
			_functionKeyColData[0].Behaviors.Add(new SourceGrid2.BehaviorModels.Button());

			_functionKeyColHeader[1] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_TYPE"));
			_functionKeyColHeader[1].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[1] = new CellDataTemplate(_settingsData.FunctionKey.PRType, typeof(string));
			_functionKeyColData[1].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[1].EnableEdit = false;
			_functionKeyColData[1].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[2] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_NAME"));
			_functionKeyColHeader[2].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[2] = new CellDataTemplate(_settingsData.FunctionKey.PRName, typeof(string));
			_functionKeyColData[2].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[2].EnableEdit = false;
			_functionKeyColData[2].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[3] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_MODE"));
			_functionKeyColHeader[3].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[3] = new CellDataTemplate(_settingsData.FunctionKey.ORMode, typeof(string));
			_functionKeyColData[3].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[3].EnableEdit = false;
			_functionKeyColData[3].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[4] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_REPFREQ"));
			_functionKeyColHeader[4].TextAlignment = ContentAlignment.MiddleRight;
			_functionKeyColData[4] = new CellDataTemplate(_settingsData.FunctionKey.RepFreq, typeof(string));
			_functionKeyColData[4].TextAlignment = ContentAlignment.MiddleRight;
			_functionKeyColData[4].EnableEdit = false;
			_functionKeyColData[4].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[5] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_INTTIME"));
			_functionKeyColHeader[5].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[5] = new CellDataTemplate(_settingsData.FunctionKey.IntTime, typeof(string));
			_functionKeyColData[5].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[5].EnableEdit = false;
			_functionKeyColData[5].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[6] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_SHUFFLE"));
			_functionKeyColHeader[6].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[6] = new CellDataTemplate(_settingsData.FunctionKey.Shuffle, typeof(string));
			_functionKeyColData[6].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[6].EnableEdit = false;
			_functionKeyColData[6].Behaviors.Add(_functionKeyBehaviour);

			_functionKeyColHeader[7] = new CellColumnTemplate(AppUtil.GetMessage("ID_STG_EMERGENCY"));
			_functionKeyColHeader[7].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[7] = new CellDataTemplate(_settingsData.FunctionKey.Emergency, typeof(string));
			_functionKeyColData[7].TextAlignment = ContentAlignment.MiddleLeft;
			_functionKeyColData[7].EnableEdit = false;
			_functionKeyColData[7].Behaviors.Add(_functionKeyBehaviour);

			for(int index = 0; index < _functionKeyColCount; index++)
			{
				_functionKeyColData[index].BindToGrid(grdFunctionKey);
				_functionKeyColHeader[index].BindToGrid(grdFunctionKey);
			}

			grdFunctionKey.AutoSizeView(true);
			grdFunctionKey.StretchColumnsToFitWidth();
		}

		#endregion

		

		#region Editing Management

		/// <summary>
		/// Ends any edit in progress in column 1 of the focused row of each grid, and also in
		/// column 2 when the device grid's focus is on row 2.
		/// </summary>
		void StopEditing()
		{
			SourceGrid2.Position currPos;
			SourceGrid2.Cells.ICellVirtual cell;


			// Relay Grid
			currPos = grdRelay.FocusCellPosition;
			// A negative row means the grid has no focused cell, so it is skipped.
			if (currPos.Row >= 0)
			{
				cell = grdRelay.GetCell(currPos.Row, 1);
				if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,1)))
					cell.EndEdit(true);
			}
			// End - Relay Grid


			// Setup Grid (Device)
			currPos = grdDevice.FocusCellPosition;
			if (currPos.Row >= 0)
			{
				cell = grdDevice.GetCell(currPos.Row, 1);
				if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,1)))
				{
					cell.EndEdit(true);
				}

				if(currPos.Row == 2)
				{
					cell = grdDevice.GetCell(currPos.Row, 2);

					if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,2)))
					{
						cell.EndEdit(true);
					}
				}
			}
			currPos = grdDevice.FocusCellPosition;
			if (currPos.Row >= 0)
			{
				cell = grdDevice.GetCell(currPos.Row, 1);
				if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,1)))
					cell.EndEdit(true);
			}
			// End - Setup Grid (Device)



			// Control IP Grid
			currPos = grdControlInput.FocusCellPosition;
			if (currPos.Row >= 0)
			{
				cell = grdControlInput.GetCell(currPos.Row, 1);
				if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,1)))
					cell.EndEdit(true);
			}
			// End - Control IP Grid

			// Function Key Grid
			currPos = grdFunctionKey.FocusCellPosition;
			if (currPos.Row >= 0)
			{
				cell = grdFunctionKey.GetCell(currPos.Row, 1);
				if (cell.IsEditing(new SourceGrid2.Position(currPos.Row,1)))
					cell.EndEdit(true);
			}
			// End - Function Key Grid

		}
		#endregion

		#region Common Routines (Private)
		/// <summary>
		/// This method enables or disables the main screen
		/// </summary>
		/// <param name="screenStatus">flag is used to enable or disable the screen</param>
		private void EnableScreen(bool screenStatus)
		{
			// The disabled state shows the wait cursor and busy text; the enabled state restores
			// the default cursor and ready text.
			if(screenStatus == true)
			{
				Cursor.Current = System.Windows.Forms.Cursors.Default;
				AppUtil.GetMainForm().StatusBar.Text = AppUtil.GetMessage("ID_OCM_READY");
			}
			else
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				AppUtil.GetMainForm().StatusBar.Text = AppUtil.GetMessage("ID_OCM_BUSY");
			}

			// Every direct child control of the form gets the same state.
			for(int index = 0; index < this.Controls.Count; index++)
			{
				this.Controls[index].Enabled = screenStatus;
			}

			// The file and tools menus and the toolbar take the opposite flag, so they are
			// disabled while the screen is.
			AppUtil.GetMainForm().DisableFileMenu(!screenStatus);
			AppUtil.GetMainForm().DisableToolsMenu(!screenStatus);
			AppUtil.GetMainForm().DisableToolbar(!screenStatus);

			AppUtil.GetMainForm().EnableOLBar(screenStatus);
		}

        /// <summary>
        /// For each cell in grid's header/data.
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="e">event arguements</param>
		private void grdFunctionKey_GettingCell(object sender, PositionEventArgs e)
		{
			try
			{
				// Row 0 gets the column's header template, any other row the column's data
				// template; one template object serves every data row of a column. An exception,
				// such as a column outside the arrays, leaves e.Cell as it was.
				if( e.Position.Row == 0 ) 
				{
					e.Cell = _functionKeyColHeader[e.Position.Column];
				}
				else
				{
					e.Cell = _functionKeyColData[e.Position.Column];
				}
			} 
			catch(Exception) 
			{
			}
		}

		private void grdControlInput_GettingCell(object sender, PositionEventArgs e)
		{
			try
			{
				// Same lookup as grdFunctionKey_GettingCell, over the control-input templates.
				if( e.Position.Row == 0 ) 
				{
					e.Cell = _controlInputColHeader[e.Position.Column];
				}
				else
				{
					e.Cell = _controlInputColData[e.Position.Column];
				}
			} 
			catch(Exception) 
			{
			}
		}

		internal void NonDualControlInputSetting()
		{
			// Scans the six control-input rows and replaces each name equal to the ID_STG_STP2
			// message text with the none value, refreshing the grid after each change.
			for(int row = 0; row < _controlInputRowCount; row++)
			{
				if(this._settingsData.ControlInput.PRName.GetValue(row).ToString().Equals(AppUtil.GetMessage("ID_STG_STP2")))
				{
					this._settingsData.ControlInput.PRName.SetValue(this._noneDisplay, row);

					grdControlInput.Refresh();
				}
			}
		}

		internal void SetDirty(bool dirtyStatus)
		{
			// Clearing the flag leaves the main form's project-changed flag as it is; only setting
			// it is passed on.
			base.DirtyForm = dirtyStatus; 

			if(base.DirtyForm == true)
			{
				AppUtil.GetMainForm().HasProjectChanged = true;
			}
		}

		internal void HandleException(Exception ex)
		{
			// Logged first, then shown to the user.
			ErrorLogger.ErrorLog.Write(ErrorLogger.LogType.File,ex);
			ErrorLogger.ErrorLog.Show(ErrorLogger.LogType.File, ex);
		}

		/// <summary>
		/// Opens the StartNumberEdit dialog for one control-input row, preloaded with the row's
		/// values, and copies the result back if the dialog reports changes.
		/// </summary>
		internal void SpawnCtrlIPStartNoEdit(int rowIndex)
		{
			StartNumberEdit startNumberEdit = new StartNumberEdit();
			startNumberEdit.ControlIPEdit = true;

			// SNo holds the 1-based key number, 3 for data row 2.
			startNumberEdit.StartNumber = int.Parse(_settingsData.ControlInput.SNo.GetValue(rowIndex).ToString());
			string prTypeVal = _settingsData.ControlInput.PRType.GetValue(rowIndex).ToString();
			startNumberEdit.Type = prTypeVal;
			startNumberEdit.PRName = _settingsData.ControlInput.PRName.GetValue(rowIndex).ToString();

			// -1 tells the dialog the row has no interval time; only playlist rows replace it
			// below.
			startNumberEdit.TimeIntMin = _minNullVal;
			startNumberEdit.TimeIntSec = _minNullVal;

			// Mode is passed only for types other than none, deletion, recording, the four stops,
			// relay and fade; the remaining fields only for playlist rows.
			if(prTypeVal.Equals(_noneDisplay) == false && prTypeVal.Equals(AppUtil.GetMessage("ID_STG_DEL")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_REC")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP1")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP2")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP3")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP4")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_RELAY")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_FADE")) == false)
			{
				startNumberEdit.ORMode = _settingsData.ControlInput.ORMode.GetValue(rowIndex).ToString();

				if(prTypeVal.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
				{
					startNumberEdit.RepFreq = _settingsData.ControlInput.RepFreq.GetValue(rowIndex).ToString();

					int timeIntInMins = 0, timeIntInSecs = 0;
					string timeIntInMinsSecs = _settingsData.ControlInput.IntTime.GetValue(rowIndex).ToString();

					if(timeIntInMinsSecs.Equals(String.Empty) == false)
					{
						// Splits the interval text built with _timeFormat back into minutes and
						// seconds.
						GetMinsAndSecs(timeIntInMinsSecs, out timeIntInMins, out timeIntInSecs);
					}
					else
					{
						timeIntInMins = 0;
						timeIntInSecs = 0;
					}

					startNumberEdit.TimeIntMin = timeIntInMins;
					startNumberEdit.TimeIntSec = timeIntInSecs;
					startNumberEdit.Shuffle = _settingsData.ControlInput.Shuffle.GetValue(rowIndex).ToString();
					startNumberEdit.Emergency = _settingsData.ControlInput.Emergency.GetValue(rowIndex).ToString();
				}
			}

			// Modal, so the code below runs after the dialog closes.
			startNumberEdit.ShowDialog();

			if(startNumberEdit.DirtyKeyData == true)
			{
				this.SetDirty(true);

				// Data is copied back before resizing so the new text is measured.
				GetStartNoEditDataToCtrlIP(startNumberEdit, rowIndex);
				grdControlInput.AutoSizeView(true);
				grdControlInput.StretchColumnsToFitWidth();
			}
		}

		/// <summary>
		/// Parses text laid out by _timeFormat. With one-character units M and S, "02M 05S": M at
		/// position 2 gives a last minute digit at 1, so minutes are 02 = 2; seconds start at 1 + 1
		/// + 2 = 4 and end before S at 5, giving 05 = 5.
		/// </summary>
		private void GetMinsAndSecs(string timeInMinsAndSecs, out int timeInMins, out int timeInSecs)
		{
			int indexOfMins = timeInMinsAndSecs.IndexOf(AppUtil.GetMessage("ID_STG_MINS")) - 1;
			int indexOfSecsStart = indexOfMins + AppUtil.GetMessage("ID_STG_MINS").Length + 2;
			int indexOfSecs = timeInMinsAndSecs.IndexOf(AppUtil.GetMessage("ID_STG_SECS")) - 1;

			try
			{
				timeInMins = int.Parse(timeInMinsAndSecs.Substring(0, indexOfMins + 1));
			}
			catch
			{
				// Unparsable minutes count as 0.
				timeInMins = 0;
			}
		
			// This Substring is outside any try, so text without both units in the expected layout
			// throws here; only a failed number parse falls back to 0.
			string tempSecs = timeInMinsAndSecs.Substring(indexOfSecsStart, indexOfSecs - indexOfSecsStart + 1);

			try
			{
				timeInSecs = int.Parse(tempSecs);
			}
			catch
			{
				timeInSecs = 0;
			}
		}

		/// <summary>
		/// Same as SpawnCtrlIPStartNoEdit for a function-key row; ControlIPEdit false tells the
		/// dialog it edits a function key.
		/// </summary>
		internal void SpawnFunKeyStartNoEdit(int rowIndex)
		{
			StartNumberEdit startNumberEdit = new StartNumberEdit();
			startNumberEdit.ControlIPEdit = false;

			startNumberEdit.StartNumber = int.Parse(_settingsData.FunctionKey.SNo.GetValue(rowIndex).ToString());
			string prTypeVal = _settingsData.FunctionKey.PRType.GetValue(rowIndex).ToString();
			startNumberEdit.Type = prTypeVal;
			startNumberEdit.PRName = _settingsData.FunctionKey.PRName.GetValue(rowIndex).ToString();

			startNumberEdit.TimeIntMin = _minNullVal;
			startNumberEdit.TimeIntSec = _minNullVal;

			if(prTypeVal.Equals(_noneDisplay) == false && prTypeVal.Equals(AppUtil.GetMessage("ID_STG_DEL")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_REC")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP1")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP2")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP3")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_STP4")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_RELAY")) == false 
				&& prTypeVal.Equals(AppUtil.GetMessage("ID_STG_FADE")) == false)
			{
				startNumberEdit.ORMode = _settingsData.FunctionKey.ORMode.GetValue(rowIndex).ToString();

				if(prTypeVal.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
				{
					startNumberEdit.RepFreq = _settingsData.FunctionKey.RepFreq.GetValue(rowIndex).ToString();

					int timeIntInMins = 0, timeIntInSecs = 0;
					string timeIntInMinsSecs = _settingsData.FunctionKey.IntTime.GetValue(rowIndex).ToString();

					if(timeIntInMinsSecs.Equals(String.Empty) == false)
					{
						GetMinsAndSecs(timeIntInMinsSecs, out timeIntInMins, out timeIntInSecs);
					}
					else
					{
						timeIntInMins = 0;
						timeIntInSecs = 0;
					}

					startNumberEdit.TimeIntMin = timeIntInMins;
					startNumberEdit.TimeIntSec = timeIntInSecs;
					startNumberEdit.Shuffle = _settingsData.FunctionKey.Shuffle.GetValue(rowIndex).ToString();
					startNumberEdit.Emergency = _settingsData.FunctionKey.Emergency.GetValue(rowIndex).ToString();
				}
			}

			startNumberEdit.ShowDialog();

			if(startNumberEdit.DirtyKeyData == true)
			{
				this.SetDirty(true);

				GetStartNoEditDataToFunKey(startNumberEdit, rowIndex);

				grdFunctionKey.AutoSizeView(true);
				grdFunctionKey.StretchColumnsToFitWidth();
			}
		}

		/// <summary>
		/// Writes the dialog's values into one control-input row. Type and name are always taken
		/// and the other five columns cleared; mode is restored for types other than none, fade,
		/// the stops, relay, recording, deletion and proofreading, and frequency, interval, shuffle
		/// and emergency only for playlist rows.
		/// </summary>
		private void GetStartNoEditDataToCtrlIP(StartNumberEdit startNumberEdit, int rowIndex)
		{
			string prType = startNumberEdit.Type;

			_settingsData.ControlInput.PRType.SetValue(prType, rowIndex);
			_settingsData.ControlInput.PRName.SetValue(startNumberEdit.PRName, rowIndex);

			_settingsData.ControlInput.ORMode.SetValue(String.Empty, rowIndex);
			_settingsData.ControlInput.RepFreq.SetValue(String.Empty, rowIndex);
			_settingsData.ControlInput.IntTime.SetValue(String.Empty, rowIndex);
			_settingsData.ControlInput.Shuffle.SetValue(String.Empty, rowIndex);
			_settingsData.ControlInput.Emergency.SetValue(String.Empty, rowIndex);

			if(prType.Equals(this._noneDisplay) == false && prType.Equals(AppUtil.GetMessage("ID_STG_FADE")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP1")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP2")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP3")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP4")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_RELAY")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_REC")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_DEL")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_PROOFREADING")) == false)
			{
				_settingsData.ControlInput.ORMode.SetValue(startNumberEdit.ORMode, rowIndex);

				if(prType.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
				{

					_settingsData.ControlInput.RepFreq.SetValue(startNumberEdit.RepFreq, rowIndex);

					// The interval is written only when the dialog returns minutes other than -1,
					// so 2 and 5 become the 02, unit, space, 05, unit text; otherwise it stays
					// empty.
					if(startNumberEdit.TimeIntMin.Equals(_minNullVal) == false)
					{
						string time = String.Format(_timeFormat, startNumberEdit.TimeIntMin, AppUtil.GetMessage("ID_STG_MINS"), startNumberEdit.TimeIntSec, AppUtil.GetMessage("ID_STG_SECS"));
						_settingsData.ControlInput.IntTime.SetValue(time, rowIndex);
					}

					_settingsData.ControlInput.Shuffle.SetValue(startNumberEdit.Shuffle, rowIndex);
					_settingsData.ControlInput.Emergency.SetValue(startNumberEdit.Emergency, rowIndex);
				}
			}

			// Refresh, then menu update, since the row may have changed between empty and
			// assigned.
			grdControlInput.Refresh();
			CIP_Selection_SelectionChange(null, null);
		}

		/// <summary>
		/// Same as GetStartNoEditDataToCtrlIP for a function-key row.
		/// </summary>
		private void GetStartNoEditDataToFunKey(StartNumberEdit startNumberEdit, int rowIndex)
		{
			string prType = startNumberEdit.Type;

			_settingsData.FunctionKey.PRType.SetValue(prType, rowIndex);
			_settingsData.FunctionKey.PRName.SetValue(startNumberEdit.PRName, rowIndex);

			_settingsData.FunctionKey.ORMode.SetValue(String.Empty, rowIndex);
			_settingsData.FunctionKey.RepFreq.SetValue(String.Empty, rowIndex);
			_settingsData.FunctionKey.IntTime.SetValue(String.Empty, rowIndex);
			_settingsData.FunctionKey.Shuffle.SetValue(String.Empty, rowIndex);
			_settingsData.FunctionKey.Emergency.SetValue(String.Empty, rowIndex);

			if(prType.Equals(this._noneDisplay) == false && prType.Equals(AppUtil.GetMessage("ID_STG_FADE")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP1")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP2")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP3")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_STP4")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_RELAY")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_REC")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_DEL")) == false 
				&& prType.Equals(AppUtil.GetMessage("ID_STG_PROOFREADING")) == false)
			{
				_settingsData.FunctionKey.ORMode.SetValue(startNumberEdit.ORMode, rowIndex);

				if(prType.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
				{
					_settingsData.FunctionKey.RepFreq.SetValue(startNumberEdit.RepFreq, rowIndex);

					if(startNumberEdit.TimeIntMin.Equals(_minNullVal) == false)
					{
						string time = String.Format(_timeFormat, startNumberEdit.TimeIntMin, AppUtil.GetMessage("ID_STG_MINS"), startNumberEdit.TimeIntSec, AppUtil.GetMessage("ID_STG_SECS"));
						_settingsData.FunctionKey.IntTime.SetValue(time, rowIndex);
					}

					_settingsData.FunctionKey.Shuffle.SetValue(startNumberEdit.Shuffle, rowIndex);
					_settingsData.FunctionKey.Emergency.SetValue(startNumberEdit.Emergency, rowIndex);
				}
			}

			grdFunctionKey.Refresh();
			FK_Selection_SelectionChange(null, null);
		}

		/// <summary>
		/// Fills the six ControlInput rows from the sections named ControlInputSec followed by 1 to
		/// 6, turning file codes into display text. After the first failed read no further sections
		/// are read, and that row and every row after it stay blank apart from their numbers.
		/// </summary>
		private void GetControlInputDataFromFile()
		{
			string prType = String.Empty;
			string prName = String.Empty;
			string keyOperation = String.Empty;
			string repeatFreq = String.Empty;
			string intervalTime = String.Empty;
			string shuffle = String.Empty;
			string emergency = String.Empty;

			int playlistCode = 0;

			bool dataFormatError = false;

			for(int index = 0; index < _controlInputRowCount; index++)
			{
                if (!dataFormatError)
                {
                    // Once a read fails, dataFormatError stays true for the rest of the loop.
                    dataFormatError = !_keyFile.ReadKeySettings(FileManager.FileManagerUtil.ControlInputSec + (index + 1).ToString(), ref prType, ref prName, ref keyOperation, ref repeatFreq, ref intervalTime, ref shuffle, ref emergency);
                }

				// Key numbers are 1-based: data row 0 shows 1.
				this._settingsData.ControlInput.SNo.SetValue(index+1, index);

				// Every column starts empty, so a failed or unrecognised row shows blank.
				this._settingsData.ControlInput.PRType.SetValue(String.Empty, index);
				this._settingsData.ControlInput.PRName.SetValue(String.Empty, index);
				this._settingsData.ControlInput.ORMode.SetValue(String.Empty, index);
				this._settingsData.ControlInput.RepFreq.SetValue(String.Empty, index);
				this._settingsData.ControlInput.IntTime.SetValue(String.Empty, index);
				this._settingsData.ControlInput.Shuffle.SetValue(String.Empty, index);
				this._settingsData.ControlInput.Emergency.SetValue(String.Empty, index);

				if(dataFormatError == false)
				{
					//Playlist Display
					if(prType.Equals(FileManager.FileManagerUtil.CM) || prType.Equals(FileManager.FileManagerUtil.BGM))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_PL_REP"), index);

						// A name that is not a number throws and ends the whole load in
						// Settings_Load's handler.
						playlistCode = int.Parse(prName);

						this._settingsData.ControlInput.PRName.SetValue(String.Format(_playlistFormat, playlistCode), index);

						if(keyOperation.Equals(FileManager.FileManagerUtil.ContMode))
						{
							this._settingsData.ControlInput.ORMode.SetValue(AppUtil.GetMessage("ID_STG_CONT"), index);
						}
						else if(keyOperation.Equals(FileManager.FileManagerUtil.StepMode))
						{
							this._settingsData.ControlInput.ORMode.SetValue(AppUtil.GetMessage("ID_STG_SINGLE"), index);
						}
						else
						{
							this._settingsData.ControlInput.ORMode.SetValue(String.Empty, index);
						}

						// repFreq starts as EndlessCount; a stored frequency that is not a number
						// sets IntTimeLessRepCount, which hides the interval time.
						int repFreq = FileManager.FileManagerUtil.EndlessCount;

						if(repeatFreq.Equals(FileManager.FileManagerUtil.EndlessCount.ToString()))
						{
							this._settingsData.ControlInput.RepFreq.SetValue(AppUtil.GetMessage("ID_STG_ENDLESS"), index);
						}
						else
						{
							this._settingsData.ControlInput.RepFreq.SetValue(repeatFreq, index);
							try
							{
								repFreq = int.Parse(repeatFreq);
							}
							catch
							{
								repFreq = FileManager.FileManagerUtil.IntTimeLessRepCount;
							}
						}

						if(repFreq != FileManager.FileManagerUtil.IntTimeLessRepCount)
						{
							// if it is not disabled

							if(intervalTime.Equals(String.Empty) == false)
							{
								// Stored seconds are split by 60: 125 shows as 02, unit, space,
								// 05, unit.
								int timeInMins = int.Parse(intervalTime)/_syncOPTimeMinMax;
								int timeInSecs = int.Parse(intervalTime)%_syncOPTimeMinMax;

								string timeIntInMins = String.Format(_timeFormat, timeInMins, AppUtil.GetMessage("ID_STG_MINS"), timeInSecs, AppUtil.GetMessage("ID_STG_SECS"));
								this._settingsData.ControlInput.IntTime.SetValue(timeIntInMins, index);
							}
						}

						if(shuffle.Equals(FileManager.FileManagerUtil.ShuffleOn))
						{
							this._settingsData.ControlInput.Shuffle.SetValue(AppUtil.GetMessage("ID_STG_ON"), index);
						}
						else if(shuffle.Equals(FileManager.FileManagerUtil.ShuffleOff))
						{
							this._settingsData.ControlInput.Shuffle.SetValue(AppUtil.GetMessage("ID_STG_OFF"), index);
						}
						else
						{
							this._settingsData.ControlInput.Shuffle.SetValue(String.Empty, index);
						}

						// Emergency is shown only for codes in the CM range; BGM playlists get an
						// empty cell.
						if(playlistCode >= FileManager.FileManagerUtil.PlaylistCMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistCMEnd)
						{						
							if(emergency.Equals(FileManager.FileManagerUtil.EmergencyOn))
							{
								this._settingsData.ControlInput.Emergency.SetValue(AppUtil.GetMessage("ID_STG_EMERGENCY"), index);
							}
							else if(emergency.Equals(FileManager.FileManagerUtil.EmergencyOff))
							{
								this._settingsData.ControlInput.Emergency.SetValue(AppUtil.GetMessage("ID_STG_USUALLY"), index);
							}
							else
							{
								this._settingsData.ControlInput.Emergency.SetValue(String.Empty, index);
							}
						}
						else
						{
							this._settingsData.ControlInput.Emergency.SetValue(String.Empty, index);
						}
					}
					// Pattern Play
					else if(prType.Equals(FileManager.FileManagerUtil.PatternType))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_PTN"), index);

						if(prName == null)
						{
							this._settingsData.ControlInput.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.ControlInput.PRName.SetValue(prName, index);
						}

						if(keyOperation.Equals(FileManager.FileManagerUtil.ContMode))
						{
							// Cont mode shows the continue text; Day mode and any other value show
							// the day text.
							this._settingsData.ControlInput.ORMode.SetValue(AppUtil.GetMessage("ID_STG_CONTINUE"), index);
						}
						else if(keyOperation.Equals(FileManager.FileManagerUtil.DayMode))
						{
							this._settingsData.ControlInput.ORMode.SetValue(AppUtil.GetMessage("ID_STG_DAY"), index);
						}
						else
						{
							this._settingsData.ControlInput.ORMode.SetValue(AppUtil.GetMessage("ID_STG_DAY"), index);
						}
					}	
					//Relay Make and UnMake
					else if(prType.Equals(FileManager.FileManagerUtil.Make))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_RELAY"), index);

						if(prName == null)
						{
							this._settingsData.ControlInput.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.ControlInput.PRName.SetValue(prName, index);
						}
					}
					else if(prType.Equals(FileManager.FileManagerUtil.None))
					{
						// None sets both type and name to the none value.
						this._settingsData.ControlInput.PRType.SetValue(_noneDisplay, index);
						this._settingsData.ControlInput.PRName.SetValue(_noneDisplay, index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.ProofReading) && index == FileManager.FileManagerUtil.ProofreadingControlIPRow - 1)
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_PROOFREADING"), index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.BGMStop))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_STP2"), index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.CMStop))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_STP1"), index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.RelayStop))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_STP3"), index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.PatternStop))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_STP4"), index);
					}
					else if(prType.Equals(FileManager.FileManagerUtil.Fade))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_FADE"), index);
					}
					// Recording Make and UnMake
					else if(prType.Equals(FileManager.FileManagerUtil.Recording))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_REC"), index);

						if(prName == null)
						{
							this._settingsData.ControlInput.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.ControlInput.PRName.SetValue(prName, index);
						}
					}
					// Deletion Make and UnMake
					else if(prType.Equals(FileManager.FileManagerUtil.Deletion))
					{
						this._settingsData.ControlInput.PRType.SetValue(AppUtil.GetMessage("ID_STG_DEL"), index);

						if(prName == null)
						{
							this._settingsData.ControlInput.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.ControlInput.PRName.SetValue(prName, index);
						}
					}
					else
					{
						// An unknown type shows as the none value with an empty name.
						this._settingsData.ControlInput.PRType.SetValue(_noneDisplay, index);
					}
				}
			}
		}

		/// <summary>
		/// Same reading as GetControlInputDataFromFile for the four FunctionKeySec sections, with
		/// fewer types: playlist, pattern, relay and none; any other type shows as the none value.
		/// </summary>
		private void GetFunctionKeyDataFromFile()
		{
			string prType = String.Empty;
			string prName = String.Empty;
			string keyOperation = String.Empty;
			string repeatFreq = String.Empty;
			string intervalTime = String.Empty;
			string shuffle = String.Empty;
			string emergency = String.Empty;

			int playlistCode = 0;

			bool dataFormatError = false;

			for(int index = 0; index < _functionKeyRowCount; index++)
			{
                if (!dataFormatError)
                {
                    dataFormatError = !_keyFile.ReadKeySettings(FileManager.FileManagerUtil.FunctionKeySec + (index + 1).ToString(), ref prType, ref prName, ref keyOperation, ref repeatFreq, ref intervalTime, ref shuffle, ref emergency);
                }

				this._settingsData.FunctionKey.SNo.SetValue(index+1, index);

				this._settingsData.FunctionKey.PRType.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.PRName.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.ORMode.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.RepFreq.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.IntTime.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.Shuffle.SetValue(String.Empty, index);
				this._settingsData.FunctionKey.Emergency.SetValue(String.Empty, index);

				if(dataFormatError == false)
				{
					//Playlist Display
					if(prType.Equals(FileManager.FileManagerUtil.CM) || prType.Equals(FileManager.FileManagerUtil.BGM))
					{
						this._settingsData.FunctionKey.PRType.SetValue(AppUtil.GetMessage("ID_STG_PL_REP"), index);

						playlistCode = int.Parse(prName);

						this._settingsData.FunctionKey.PRName.SetValue(String.Format(_playlistFormat, playlistCode), index);

						if(keyOperation.Equals(FileManager.FileManagerUtil.ContMode))
						{
							this._settingsData.FunctionKey.ORMode.SetValue(AppUtil.GetMessage("ID_STG_CONT"), index);
						}
						else if(keyOperation.Equals(FileManager.FileManagerUtil.StepMode))
						{
							this._settingsData.FunctionKey.ORMode.SetValue(AppUtil.GetMessage("ID_STG_SINGLE"), index);
						}
						else
						{
							// Unlike the control-input reader, an unknown playlist mode shows as
							// the continuous text, and the interval is shown whenever one is
							// stored.
							this._settingsData.FunctionKey.ORMode.SetValue(AppUtil.GetMessage("ID_STG_CONT"), index);
						}

						if(repeatFreq.Equals(FileManager.FileManagerUtil.EndlessCount.ToString()))
						{
							this._settingsData.FunctionKey.RepFreq.SetValue(AppUtil.GetMessage("ID_STG_ENDLESS"), index);
						}
						else
						{
							this._settingsData.FunctionKey.RepFreq.SetValue(repeatFreq, index);
						}

						if(intervalTime.Equals(String.Empty) == false)
						{
							int timeInMins = int.Parse(intervalTime)/_syncOPTimeMinMax;
							int timeInSecs = int.Parse(intervalTime)%_syncOPTimeMinMax;

							string timeIntInMinsSecs = String.Format(_timeFormat, timeInMins, AppUtil.GetMessage("ID_STG_MINS"), timeInSecs, AppUtil.GetMessage("ID_STG_SECS"));

							this._settingsData.FunctionKey.IntTime.SetValue(timeIntInMinsSecs, index);
						}

						if(shuffle.Equals(FileManager.FileManagerUtil.ShuffleOn))
						{
							this._settingsData.FunctionKey.Shuffle.SetValue(AppUtil.GetMessage("ID_STG_ON"), index);
						}
						else if(shuffle.Equals(FileManager.FileManagerUtil.ShuffleOff))
						{
							this._settingsData.FunctionKey.Shuffle.SetValue(AppUtil.GetMessage("ID_STG_OFF"), index);
						}
						else
						{
							this._settingsData.FunctionKey.Shuffle.SetValue(String.Empty, index);
						}

						if(playlistCode >= FileManager.FileManagerUtil.PlaylistCMStart && playlistCode <= FileManager.FileManagerUtil.PlaylistCMEnd)
						{							
							if(emergency.Equals(FileManager.FileManagerUtil.EmergencyOn))
							{
								this._settingsData.FunctionKey.Emergency.SetValue(AppUtil.GetMessage("ID_STG_EMERGENCY"), index);
							}
							else if(emergency.Equals(FileManager.FileManagerUtil.EmergencyOff))
							{
								this._settingsData.FunctionKey.Emergency.SetValue(AppUtil.GetMessage("ID_STG_USUALLY"), index);
							}
							else
							{
								this._settingsData.FunctionKey.Emergency.SetValue(String.Empty, index);
							}
						}
						else
						{
							this._settingsData.FunctionKey.Emergency.SetValue(String.Empty, index);
						}
					}
						// Pattern Play
					else if(prType.Equals(FileManager.FileManagerUtil.PatternType))
					{
						this._settingsData.FunctionKey.PRType.SetValue(AppUtil.GetMessage("ID_STG_PTN"), index);

						if(prName == null)
						{
							this._settingsData.FunctionKey.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.FunctionKey.PRName.SetValue(prName, index);
						}

						if(keyOperation.Equals(FileManager.FileManagerUtil.ContMode))
						{
							this._settingsData.FunctionKey.ORMode.SetValue(AppUtil.GetMessage("ID_STG_CONTINUE"), index);
						}
						else if(keyOperation.Equals(FileManager.FileManagerUtil.DayMode))
						{
							this._settingsData.FunctionKey.ORMode.SetValue(AppUtil.GetMessage("ID_STG_DAY"), index);
						}
						else
						{
							// An unknown pattern mode shows as empty here rather than the day
							// text.
							this._settingsData.FunctionKey.ORMode.SetValue(String.Empty, index);
						}
					}	
					//Relay Make and UnMake
					else if(prType.Equals(FileManager.FileManagerUtil.Make))
					{
						this._settingsData.FunctionKey.PRType.SetValue(AppUtil.GetMessage("ID_STG_RELAY"), index);

						if(prName == null)
						{
							this._settingsData.FunctionKey.PRName.SetValue(String.Empty, index);
						}
						else
						{
							this._settingsData.FunctionKey.PRName.SetValue(prName, index);
						}
					}
					else if(prType.Equals(FileManager.FileManagerUtil.None))
					{
						this._settingsData.FunctionKey.PRType.SetValue(this._noneDisplay, index);
						this._settingsData.FunctionKey.PRName.SetValue(this._noneDisplay, index);
					}
					else
					{
						this._settingsData.FunctionKey.PRType.SetValue(this._noneDisplay, index);
					}
				}
			}
		}

		/// <summary>
		/// Compare the Noused Data in File and NoUsed Data from UI.
		/// If not same remove the Schedule Data 
		/// </summary>
		private void UpdateNoUseSection()
		{
			FileManager.ScheduleFile scheduleFile = AppUtil.GetActiveProject().GetScheduleFile();
			// Keys under the schedule root; their count bounds the scan for scheduled pattern
			// names.
			string[] scheduleKeys = scheduleFile.Schedule.GetKeys(FileManager.FileManagerUtil.SchdRoot);

			FileManager.PatternFile patternFile = AppUtil.GetActiveProject().GetPatternFile() ;
			// Names of all patterns in the pattern file.
			ArrayList actPtnList = patternFile.GetPatternNames();
	
			if (actPtnList == null)
			{
				// No pattern list, so the no-use section is left as it was.
				return;
			}
			if (actPtnList.Count == 0)
			{
				// No patterns at all: the section is removed and no count is written.
				patternFile.Patterns.DeleteCategory(FileManager.FileManagerUtil.NoUseSection);
				return;
			}
			ArrayList noUsePtnList = new ArrayList();
			ArrayList scheduledPtnList = new ArrayList();
			string ptnName;
			int index=0;

			for(index =0; scheduleKeys != null && index < scheduleKeys.Length; index++)
			{
				ptnName = scheduleFile.Schedule.GetValue(0,index);

				// Empty and null names are not counted as scheduled.
				if(ptnName!=null && ptnName.Length !=0)
				{
					scheduledPtnList.Add(ptnName);
				}
			}
		
			if (scheduledPtnList.Count > 0)
			{
				scheduledPtnList.Sort();
				// Patterns absent from the schedule become no-use candidates; with nothing
				// scheduled every pattern is a candidate.
				for(int i=0; i<actPtnList.Count; i++)
				{
					if (!(scheduledPtnList.Contains(actPtnList[i])))
					{
						noUsePtnList.Add(actPtnList[i]);
					}
				}
			}
			else
			{
				for(int i=0; i<actPtnList.Count; i++)
				{
					noUsePtnList.Add(actPtnList[i]);
				}
			}
			

			int noUseCount =  noUsePtnList.Count;

			if (noUsePtnList.Count > 0)
			{
				FileManager.KeyFile keyFile = AppUtil.GetActiveProject().GetKeyFile();
                // The four function-key and six external-input sections are checked for pattern
                // assignments.
                string[] keySec = { "FUNCTION1", "FUNCTION2", "FUNCTION3", "FUNCTION4", "EXT1", "EXT2", "EXT3", "EXT4", "EXT5", "EXT6"};

				index = 0;
				string keyType, keyName, keyOperation, keyFreq, keyTime, keyShuffle, keyEmergency;
				bool found = false;
				// A candidate assigned to any key is removed and index stays put, since the next
				// candidate moves into its slot; otherwise index advances. Candidates A, B, C with
				// B on a key keep A and C, and index ends at 2. The scan stops once MaxNoUse
				// candidates are kept.
				while(index < noUsePtnList.Count)
				{
					found = false;
					for(int keyIndex=0;keyIndex < keySec.Length; keyIndex++)
					{
						// Fresh empty values for each key read.
						keyType="";
						keyName="";
						keyOperation="";
						keyFreq="";
						keyTime="";
						keyShuffle="";
						keyEmergency="";
						// A match means this pattern is assigned to a key.
						if (keyFile.ReadKeySettings(keySec[keyIndex], ref keyType,ref keyName,ref keyOperation,ref keyFreq,ref keyTime,ref keyShuffle,ref keyEmergency) && keyType == FileManager.FileManagerUtil.PatternType && keyName.CompareTo((string)noUsePtnList[index]) ==0)
						{
							noUsePtnList.RemoveAt(index);
							found = true;
							break;
						}

					}
					if (!found)
					{
						index++;
						if (index >= FileManager.FileManagerUtil.MaxNoUse)
						{
							break;
						}
					}
				}
				// The count written is the number of candidates kept; any left unchecked after the
				// MaxNoUse limit are dropped.
				noUseCount = index;
			}

		
			// The section is rebuilt from scratch: deleted if present, recreated, the count stored
			// under NoUseNumKey, then one entry per kept name.
			if(patternFile.Patterns.ContainsCategory(FileManager.FileManagerUtil.NoUseSection))
			{
				patternFile.Patterns.DeleteCategory(FileManager.FileManagerUtil.NoUseSection);
			}

            patternFile.Patterns.AddCategory(FileManager.FileManagerUtil.NoUseSection);
            patternFile.Patterns.AddValue(FileManager.FileManagerUtil.NoUseSection, FileManager.FileManagerUtil.NoUseNumKey, noUseCount.ToString());



			// Entries are keyed 1 to noUseCount, holding the kept names in list order.
			for(int index1= 1; index1 <= noUseCount; index1++)
			{
				// Never Write Any Values more than MaxNoUse
				// This is just incase 
				if (index1 > FileManager.FileManagerUtil.MaxNoUse)
				{
					break;
				}

				patternFile.Patterns.AddValue(FileManager.FileManagerUtil.NoUseSection, index1.ToString(), (string)noUsePtnList[index1-1]);
			}

			actPtnList.Clear();
			scheduledPtnList.Clear();
		}
        #endregion

		#region Inner Class - Private
		/// <summary>
		/// Column header cell for a virtual key grid: shows a fixed caption at every position,
		/// draws as a button and uses a bold 8-point font with a resize behaviour set to no
		/// resizing. Setting a value throws and sorting is off, so the caption never changes.
		/// </summary>
		private class CellColumnTemplate : SourceGrid2.Cells.Virtual.ColumnHeader
		{
			private string m_Caption; 
			public CellColumnTemplate(string p_Caption) 
			{

				m_Caption = p_Caption;
				
				Behaviors.Add(new SourceGrid2.BehaviorModels.Button());

				SourceGrid2.BehaviorModels.Resize ResizeBeh = new SourceGrid2.BehaviorModels.Resize(SourceGrid2.CellResizeMode.None);
				this.TextAlignment = ContentAlignment.MiddleCenter;

				this.Font = new Font("Microsoft Sans Serif",  8.0f, FontStyle.Bold);

				Behaviors.Add(ResizeBeh);
			}
			public override object GetValue(SourceGrid2.Position p_Position) 
			{
				return m_Caption;
			}
			public override void SetValue(SourceGrid2.Position p_Position, object p_Value)
			{
				throw new ApplicationException("Not Implemented");
			}
			public override SourceGrid2.SortStatus GetSortStatus(SourceGrid2.Position p_Position)
			{
				return new SourceGrid2.SortStatus(SourceGrid2.GridSortMode.None, false);
			}
			public override void SetSortMode(SourceGrid2.Position p_Position, SourceGrid2.GridSortMode p_Mode)
			{}
		}

		/// <summary>
		/// Data cell for one key-grid column, backed by one array of the screen data. Grid row r
		/// maps to array element r minus the fixed rows, so with one header row grid row 1 reads
		/// element 0. Values are converted through the invariant culture for string, double, int
		/// and DateTime columns; any other type throws.
		/// </summary>
		private class CellDataTemplate : SourceGrid2.Cells.Virtual.CellVirtual
		{
			private Array m_Rows;
			private Type m_Type;

			public CellDataTemplate(Array p_Rows, Type p_Type)
			{
				// The data model is created for the column's type.
				DataModel = SourceGrid2.Utility.CreateDataModel(p_Type);
				m_Rows = p_Rows;
				m_Type = p_Type;
			}
			public override object GetValue(SourceGrid2.Position p_Position) 
			{
				// Every element goes through ToString first, so the int SNo column is parsed back
				// to int.
				string val = m_Rows.GetValue(p_Position.Row - Grid.FixedRows).ToString();

				if (m_Type == typeof(string))
					return val;
				else if (m_Type == typeof(double))
					return Double.Parse(val, NumberFormatInfo.InvariantInfo); 
				else if (m_Type == typeof(int))
					return int.Parse(val, NumberFormatInfo.InvariantInfo); 
				else if (m_Type == typeof(DateTime))
					return DateTime.Parse(val, NumberFormatInfo.InvariantInfo); 
				else
					throw new ApplicationException("Type not supported");
			}
			public override void SetValue(SourceGrid2.Position p_Position, object p_Value)
			{
				string val;
				if (m_Type == typeof(string))
					val = (string)p_Value;
				else if (m_Type == typeof(double))
					val = ((double)p_Value).ToString(NumberFormatInfo.InvariantInfo);
				else if (m_Type == typeof(int))
					val = ((int)p_Value).ToString(NumberFormatInfo.InvariantInfo);
				else if (m_Type == typeof(DateTime))
					val = ((DateTime)p_Value).ToString(NumberFormatInfo.InvariantInfo);
				else
					throw new ApplicationException("Type not supported");
				// Writes back the converted string and raises the value-changed event for the
				// position.
				m_Rows.SetValue(val, p_Position.Row - Grid.FixedRows);
				OnValueChanged(new PositionEventArgs(p_Position, this));
			}

			/// <summary>
			/// To have the selection by keys
			/// </summary>
			/// <param name="e">key and position</param>
			public override void OnKeyDown(SourceGrid2.PositionKeyEventArgs e)
			{
				// The base handling runs first; the shortcuts below then replace its selection.
				base.OnKeyDown(e);

				try
				{
					// Ctrl+Home clears the selection and selects the first data row; Ctrl+End
					// selects the last row, grid row 6 in the control-input grid.
					if(e.KeyEventArgs.Control == true && e.KeyEventArgs.KeyCode == Keys.Home)
					{
						this.Grid.Selection.Clear();
						this.Grid.Rows[1].Focus();
						this.Grid.Rows[1].Select = true;
						return;
					}
					else if(e.KeyEventArgs.Control == true && e.KeyEventArgs.KeyCode == Keys.End)
					{
						int lastIndex = this.Grid.RowsCount - 1;
						this.Grid.Selection.Clear();
						this.Grid.Rows[lastIndex].Focus();
						this.Grid.Rows[lastIndex].Select = true;
						return;
					}
				}
				catch(Exception exp)
				{
					ErrorLogger.ErrorLog.Write(ErrorLogger.LogType.File,exp);
					ErrorLogger.ErrorLog.Show(ErrorLogger.LogType.File, exp);
				}
			}

		}
		#endregion

		/// <summary>
		/// Eight parallel arrays, one element per key row. The fields are array references, so
		/// copies of this struct share the arrays: GetKeyGridData can return it by value and the
		/// grid templates still see every change.
		/// </summary>
		public struct KeyFileData
		{
			public Array SNo;
			public Array PRType;
			public Array PRName;
			public Array ORMode;
			public Array RepFreq;
			public Array IntTime;
			public Array Shuffle;
			public Array Emergency;

			public KeyFileData(int arraySize)
			{
				// Elements start as 0 for SNo and null for the string arrays until the file reader
				// sets them.
				SNo = Array.CreateInstance(typeof(int), arraySize);
				PRType = Array.CreateInstance(typeof(string), arraySize);
				PRName = Array.CreateInstance(typeof(string), arraySize);
				ORMode = Array.CreateInstance(typeof(string), arraySize);
				RepFreq = Array.CreateInstance(typeof(string), arraySize);
				IntTime = Array.CreateInstance(typeof(string), arraySize);
				Shuffle = Array.CreateInstance(typeof(string), arraySize);
				Emergency = Array.CreateInstance(typeof(string), arraySize);
			}			
		}

		/// <summary>
		/// Clipboard state; CopyCount equals the length of DataCopied, so ClipboardRows(0) is an
		/// empty clipboard.
		/// </summary>
		public struct ClipboardRows
		{
			public int CopyCount;
			public Array DataCopied;

			public ClipboardRows(int copyCount)
			{
				DataCopied = Array.CreateInstance(typeof(ClipboardData), copyCount);
				CopyCount = copyCount;
			}
		}

		/// <summary>
		/// One copied row: the seven data columns without the key number, all empty when created.
		/// </summary>
		public class ClipboardData
		{
			public string PRType;
			public string PRName;
			public string ORMode;
			public string RepFreq;
			public string IntTime;
			public string Shuffle;
			public string Emergency;

			public ClipboardData()
			{
				PRType = String.Empty;
				PRName = String.Empty;
				ORMode = String.Empty;
				RepFreq = String.Empty;
				IntTime = String.Empty;
				Shuffle = String.Empty;
				Emergency = String.Empty;
			}
		}

		/// <summary>
		/// Relay names as shown in the relay grid.
		/// </summary>
		public struct RelayData
		{
			public string Relay1;
			public string Relay2;
			public string Relay3;
			public string Relay4;
			public string Relay5;
		}

		/// <summary>
		/// Device values as shown: display text for combos and ints for the minute and second
		/// editors of the two sync times.
		/// </summary>
		public struct DeviceData
		{		
			public string LCDBkLight;
			public string AutoStartSetting;
			public string RepWtTime;
			public string BGMSyncOPMode;
			public int BGMSyncOPTimeMin;
			public int BGMSyncOPTimeSec;
			public string CMSyncOPMode;
			public int CMSyncOPTimeMin;
			public int CMSyncOPTimeSec;
			public string BGMBlankInt;
			public string CMBlankInt;
			public string RepPriorityLevel;
			public string ExtIPLevel;
			public string FadeIn;
			public string FadeOut;
			public string MixingLevel;
		}

		public enum GridArrayStyle:int
		{
			None,
			RowHeaderIndex,
			ColumnHeaderIndex,
			Default
		}

		/// <summary>
		/// Holds the four parts of the screen; the relay and device structs live inside the object,
		/// while the two KeyFileData values share their arrays with the grid templates.
		/// </summary>
		public class SettingsScreenData
		{
			public RelayData Relays;
			public DeviceData Device;
			public KeyFileData FunctionKey;
			public KeyFileData ControlInput;
		}

		private enum GRIDUPDATEMODE:int
		{
			UPDATEMODE_COPY = 0,
			UPDATEMODE_CUT,
			UPDATEMODE_DEL
		}
	}
}
