/*
 * Shows a modal dialog that edits one pattern step in place: the caller sets EditingStep and
 * StepNo before showing it, and the dialog closes at once if there is no step. On load it copies
 * the step's start and end clocks, activation, replay count, repeat interval and shuffle flag into
 * the controls. It sets _isLoading meanwhile so that the radio-button handlers keep the loaded
 * replay count. The relay/chime and end-time/replay-count radio handlers switch related controls
 * on and off and reset their values, and KeyUp/Leave handlers clamp typed numbers. Save runs
 * Valid, then UpdateMemValues writes the changed fields back into the step and raises IsDirty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FileManager;
using Framework;
using Framework.Controls;
using Framework.Constant;
using ErrorLogger;

namespace TORNEVAN
{
    /// <summary>
    /// Dialog for editing a single pattern step.
    /// </summary>
    public class PatternStepEdit : Form
    {
        // consts
        #region CONSTS
        private const long OneHourSec = 60 * 60;
        private const long OneMinSec = 60;
        private const long OneSecMs = 1000; //ms
        /// <summary>
        /// Upper bound used by the KeyUp handlers to pull typed minute and second values back into
        /// 0..59.
        /// </summary>
        private const int MaxMinuteSecondValue = 59;
        #endregion

        #region Designer created variables
        // view controls
        #region Designer created controls
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        #endregion
        #endregion

        // private vars
        #region Private variables
        private string _stepNo;
        private string _startTime;
        private string _endTime;
        private string _activation;
        private string _replayCount;
        /// <summary>
        /// Cleared at the end of Load and set only by UpdateMemValues when a field actually differs
        /// from the stored step.
        /// </summary>
        private bool _isDirty;
        private FileManager.PlFile _playList;
        private string _storeEndTime;
        /// <summary>
        /// Set true when end-time mode is chosen and false when replay-count mode is chosen.
        /// </summary>
        private bool _isEndTimeSelected;
        private bool _newStep;
        /// <summary>
        /// The step being edited; UpdateMemValues assigns its properties directly, and Load closes
        /// the dialog when this is null.
        /// </summary>
        private StepData _editingStep;
        #endregion

        #region View controls
        private System.Windows.Forms.Label lblHr;
        private System.Windows.Forms.Label lblMm;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.NumericUpDown updStartSec;
        private System.Windows.Forms.NumericUpDown updStartMin;
        private System.Windows.Forms.NumericUpDown updStartHr;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.RadioButton optEndTime;
        private System.Windows.Forms.NumericUpDown updEndSec;
        private System.Windows.Forms.NumericUpDown updEndMin;
        private System.Windows.Forms.NumericUpDown updEndHr;
        private System.Windows.Forms.RadioButton optReplayCnt;
        private System.Windows.Forms.NumericUpDown numReplayCount;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.ComboBox cboActivationNo;
        private System.Windows.Forms.Label lblActivationNo;
        private System.Windows.Forms.RadioButton optChime;
        private System.Windows.Forms.RadioButton optRelay;
        private System.Windows.Forms.NumericUpDown numVolume;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblActivation;
        private System.Windows.Forms.Label lblRepeatInt;
        private System.Windows.Forms.NumericUpDown updRepeatIntMin;
        private System.Windows.Forms.NumericUpDown updRepeatIntSec;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblSs;
        private System.Windows.Forms.Label lblShuffle;
        private System.Windows.Forms.ComboBox cboShuffle;
        #endregion


        #region PatternStepEdit constructor & destructor
        /// <summary>
        /// This form allows editing of an individual step
        /// </summary>
        public PatternStepEdit()
        {
            InitializeComponent();
            // Fetched once, when the dialog is built, from the active project.
            _playList = AppUtil.GetActiveProject().GetPlaylistFile();
            _isEndTimeSelected = false;
            _editingStep = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows Form ... prepared by .net (design view)
        /// <summary>
        /// Designer container released in Dispose; it is never filled in InitializeComponent, so it
        /// stays null here.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Layout and texts come from the resource file, but the numeric ranges that the logic
        /// below relies on are fixed here: start hour 0..35, end hour 0..36, minutes and seconds
        /// 0..59, repeat minutes 0..99, repeat seconds 0..50 in steps of 10, replay count up to 99
        /// starting at 1, and volume 0..9.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PatternStepEdit));
            this.lblStep = new System.Windows.Forms.Label();
            this.lblRepeatInt = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.cboShuffle = new System.Windows.Forms.ComboBox();
            this.lblShuffle = new System.Windows.Forms.Label();
            this.lblSs = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.updRepeatIntSec = new System.Windows.Forms.NumericUpDown();
            this.updRepeatIntMin = new System.Windows.Forms.NumericUpDown();
            this.optReplayCnt = new System.Windows.Forms.RadioButton();
            this.numReplayCount = new System.Windows.Forms.NumericUpDown();
            this.optEndTime = new System.Windows.Forms.RadioButton();
            this.updEndSec = new System.Windows.Forms.NumericUpDown();
            this.updEndMin = new System.Windows.Forms.NumericUpDown();
            this.updEndHr = new System.Windows.Forms.NumericUpDown();
            this.lblHr = new System.Windows.Forms.Label();
            this.lblMm = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.updStartSec = new System.Windows.Forms.NumericUpDown();
            this.updStartMin = new System.Windows.Forms.NumericUpDown();
            this.updStartHr = new System.Windows.Forms.NumericUpDown();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.numVolume = new System.Windows.Forms.NumericUpDown();
            this.lblVolume = new System.Windows.Forms.Label();
            this.cboActivationNo = new System.Windows.Forms.ComboBox();
            this.lblActivationNo = new System.Windows.Forms.Label();
            this.optChime = new System.Windows.Forms.RadioButton();
            this.optRelay = new System.Windows.Forms.RadioButton();
            this.lblActivation = new System.Windows.Forms.Label();
            this.grpTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updRepeatIntSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updRepeatIntMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReplayCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndHr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartHr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStep
            // 
            this.lblStep.AccessibleDescription = resources.GetString("lblStep.AccessibleDescription");
            this.lblStep.AccessibleName = resources.GetString("lblStep.AccessibleName");
            this.lblStep.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStep.Anchor")));
            this.lblStep.AutoSize = ((bool)(resources.GetObject("lblStep.AutoSize")));
            this.lblStep.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStep.Dock")));
            this.lblStep.Enabled = ((bool)(resources.GetObject("lblStep.Enabled")));
            this.lblStep.Font = ((System.Drawing.Font)(resources.GetObject("lblStep.Font")));
            this.lblStep.Image = ((System.Drawing.Image)(resources.GetObject("lblStep.Image")));
            this.lblStep.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStep.ImageAlign")));
            this.lblStep.ImageIndex = ((int)(resources.GetObject("lblStep.ImageIndex")));
            this.lblStep.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStep.ImeMode")));
            this.lblStep.Location = ((System.Drawing.Point)(resources.GetObject("lblStep.Location")));
            this.lblStep.Name = "lblStep";
            this.lblStep.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStep.RightToLeft")));
            this.lblStep.Size = ((System.Drawing.Size)(resources.GetObject("lblStep.Size")));
            this.lblStep.TabIndex = ((int)(resources.GetObject("lblStep.TabIndex")));
            this.lblStep.Text = resources.GetString("lblStep.Text");
            this.lblStep.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStep.TextAlign")));
            this.lblStep.Visible = ((bool)(resources.GetObject("lblStep.Visible")));
            // 
            // lblRepeatInt
            // 
            this.lblRepeatInt.AccessibleDescription = resources.GetString("lblRepeatInt.AccessibleDescription");
            this.lblRepeatInt.AccessibleName = resources.GetString("lblRepeatInt.AccessibleName");
            this.lblRepeatInt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRepeatInt.Anchor")));
            this.lblRepeatInt.AutoSize = ((bool)(resources.GetObject("lblRepeatInt.AutoSize")));
            this.lblRepeatInt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRepeatInt.Dock")));
            this.lblRepeatInt.Enabled = ((bool)(resources.GetObject("lblRepeatInt.Enabled")));
            this.lblRepeatInt.Font = ((System.Drawing.Font)(resources.GetObject("lblRepeatInt.Font")));
            this.lblRepeatInt.Image = ((System.Drawing.Image)(resources.GetObject("lblRepeatInt.Image")));
            this.lblRepeatInt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRepeatInt.ImageAlign")));
            this.lblRepeatInt.ImageIndex = ((int)(resources.GetObject("lblRepeatInt.ImageIndex")));
            this.lblRepeatInt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRepeatInt.ImeMode")));
            this.lblRepeatInt.Location = ((System.Drawing.Point)(resources.GetObject("lblRepeatInt.Location")));
            this.lblRepeatInt.Name = "lblRepeatInt";
            this.lblRepeatInt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRepeatInt.RightToLeft")));
            this.lblRepeatInt.Size = ((System.Drawing.Size)(resources.GetObject("lblRepeatInt.Size")));
            this.lblRepeatInt.TabIndex = ((int)(resources.GetObject("lblRepeatInt.TabIndex")));
            this.lblRepeatInt.Text = resources.GetString("lblRepeatInt.Text");
            this.lblRepeatInt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRepeatInt.TextAlign")));
            this.lblRepeatInt.Visible = ((bool)(resources.GetObject("lblRepeatInt.Visible")));
            // 
            // lblEndTime
            // 
            this.lblEndTime.AccessibleDescription = resources.GetString("lblEndTime.AccessibleDescription");
            this.lblEndTime.AccessibleName = resources.GetString("lblEndTime.AccessibleName");
            this.lblEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEndTime.Anchor")));
            this.lblEndTime.AutoSize = ((bool)(resources.GetObject("lblEndTime.AutoSize")));
            this.lblEndTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEndTime.Dock")));
            this.lblEndTime.Enabled = ((bool)(resources.GetObject("lblEndTime.Enabled")));
            this.lblEndTime.Font = ((System.Drawing.Font)(resources.GetObject("lblEndTime.Font")));
            this.lblEndTime.Image = ((System.Drawing.Image)(resources.GetObject("lblEndTime.Image")));
            this.lblEndTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTime.ImageAlign")));
            this.lblEndTime.ImageIndex = ((int)(resources.GetObject("lblEndTime.ImageIndex")));
            this.lblEndTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEndTime.ImeMode")));
            this.lblEndTime.Location = ((System.Drawing.Point)(resources.GetObject("lblEndTime.Location")));
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEndTime.RightToLeft")));
            this.lblEndTime.Size = ((System.Drawing.Size)(resources.GetObject("lblEndTime.Size")));
            this.lblEndTime.TabIndex = ((int)(resources.GetObject("lblEndTime.TabIndex")));
            this.lblEndTime.Text = resources.GetString("lblEndTime.Text");
            this.lblEndTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEndTime.TextAlign")));
            this.lblEndTime.Visible = ((bool)(resources.GetObject("lblEndTime.Visible")));
            // 
            // btnSave
            // 
            this.btnSave.AccessibleDescription = resources.GetString("btnSave.AccessibleDescription");
            this.btnSave.AccessibleName = resources.GetString("btnSave.AccessibleName");
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSave.Anchor")));
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSave.Dock")));
            this.btnSave.Enabled = ((bool)(resources.GetObject("btnSave.Enabled")));
            this.btnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSave.FlatStyle")));
            this.btnSave.Font = ((System.Drawing.Font)(resources.GetObject("btnSave.Font")));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.ImageAlign")));
            this.btnSave.ImageIndex = ((int)(resources.GetObject("btnSave.ImageIndex")));
            this.btnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSave.ImeMode")));
            this.btnSave.Location = ((System.Drawing.Point)(resources.GetObject("btnSave.Location")));
            this.btnSave.Name = "btnSave";
            this.btnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSave.RightToLeft")));
            this.btnSave.Size = ((System.Drawing.Size)(resources.GetObject("btnSave.Size")));
            this.btnSave.TabIndex = ((int)(resources.GetObject("btnSave.TabIndex")));
            this.btnSave.Text = resources.GetString("btnSave.Text");
            this.btnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.TextAlign")));
            this.btnSave.Visible = ((bool)(resources.GetObject("btnSave.Visible")));
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
            this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpTime
            // 
            this.grpTime.AccessibleDescription = resources.GetString("grpTime.AccessibleDescription");
            this.grpTime.AccessibleName = resources.GetString("grpTime.AccessibleName");
            this.grpTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpTime.Anchor")));
            this.grpTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpTime.BackgroundImage")));
            this.grpTime.Controls.Add(this.cboShuffle);
            this.grpTime.Controls.Add(this.lblShuffle);
            this.grpTime.Controls.Add(this.lblSs);
            this.grpTime.Controls.Add(this.lblMin);
            this.grpTime.Controls.Add(this.updRepeatIntSec);
            this.grpTime.Controls.Add(this.updRepeatIntMin);
            this.grpTime.Controls.Add(this.optReplayCnt);
            this.grpTime.Controls.Add(this.numReplayCount);
            this.grpTime.Controls.Add(this.optEndTime);
            this.grpTime.Controls.Add(this.updEndSec);
            this.grpTime.Controls.Add(this.updEndMin);
            this.grpTime.Controls.Add(this.updEndHr);
            this.grpTime.Controls.Add(this.lblHr);
            this.grpTime.Controls.Add(this.lblMm);
            this.grpTime.Controls.Add(this.lblSec);
            this.grpTime.Controls.Add(this.updStartSec);
            this.grpTime.Controls.Add(this.updStartMin);
            this.grpTime.Controls.Add(this.updStartHr);
            this.grpTime.Controls.Add(this.lblStartTime);
            this.grpTime.Controls.Add(this.lblRepeatInt);
            this.grpTime.Controls.Add(this.numVolume);
            this.grpTime.Controls.Add(this.lblVolume);
            this.grpTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpTime.Dock")));
            this.grpTime.Enabled = ((bool)(resources.GetObject("grpTime.Enabled")));
            this.grpTime.Font = ((System.Drawing.Font)(resources.GetObject("grpTime.Font")));
            this.grpTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpTime.ImeMode")));
            this.grpTime.Location = ((System.Drawing.Point)(resources.GetObject("grpTime.Location")));
            this.grpTime.Name = "grpTime";
            this.grpTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpTime.RightToLeft")));
            this.grpTime.Size = ((System.Drawing.Size)(resources.GetObject("grpTime.Size")));
            this.grpTime.TabIndex = ((int)(resources.GetObject("grpTime.TabIndex")));
            this.grpTime.TabStop = false;
            this.grpTime.Text = resources.GetString("grpTime.Text");
            this.grpTime.Visible = ((bool)(resources.GetObject("grpTime.Visible")));
            // 
            // cboShuffle
            // 
            this.cboShuffle.AccessibleDescription = resources.GetString("cboShuffle.AccessibleDescription");
            this.cboShuffle.AccessibleName = resources.GetString("cboShuffle.AccessibleName");
            this.cboShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboShuffle.Anchor")));
            this.cboShuffle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboShuffle.BackgroundImage")));
            this.cboShuffle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboShuffle.Dock")));
            this.cboShuffle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShuffle.Enabled = ((bool)(resources.GetObject("cboShuffle.Enabled")));
            this.cboShuffle.Font = ((System.Drawing.Font)(resources.GetObject("cboShuffle.Font")));
            this.cboShuffle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboShuffle.ImeMode")));
            this.cboShuffle.IntegralHeight = ((bool)(resources.GetObject("cboShuffle.IntegralHeight")));
            this.cboShuffle.ItemHeight = ((int)(resources.GetObject("cboShuffle.ItemHeight")));
            this.cboShuffle.Location = ((System.Drawing.Point)(resources.GetObject("cboShuffle.Location")));
            this.cboShuffle.MaxDropDownItems = ((int)(resources.GetObject("cboShuffle.MaxDropDownItems")));
            this.cboShuffle.MaxLength = ((int)(resources.GetObject("cboShuffle.MaxLength")));
            this.cboShuffle.Name = "cboShuffle";
            this.cboShuffle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboShuffle.RightToLeft")));
            this.cboShuffle.Size = ((System.Drawing.Size)(resources.GetObject("cboShuffle.Size")));
            this.cboShuffle.TabIndex = ((int)(resources.GetObject("cboShuffle.TabIndex")));
            this.cboShuffle.Text = resources.GetString("cboShuffle.Text");
            this.cboShuffle.Visible = ((bool)(resources.GetObject("cboShuffle.Visible")));
            // 
            // lblShuffle
            // 
            this.lblShuffle.AccessibleDescription = resources.GetString("lblShuffle.AccessibleDescription");
            this.lblShuffle.AccessibleName = resources.GetString("lblShuffle.AccessibleName");
            this.lblShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblShuffle.Anchor")));
            this.lblShuffle.AutoSize = ((bool)(resources.GetObject("lblShuffle.AutoSize")));
            this.lblShuffle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblShuffle.Dock")));
            this.lblShuffle.Enabled = ((bool)(resources.GetObject("lblShuffle.Enabled")));
            this.lblShuffle.Font = ((System.Drawing.Font)(resources.GetObject("lblShuffle.Font")));
            this.lblShuffle.Image = ((System.Drawing.Image)(resources.GetObject("lblShuffle.Image")));
            this.lblShuffle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblShuffle.ImageAlign")));
            this.lblShuffle.ImageIndex = ((int)(resources.GetObject("lblShuffle.ImageIndex")));
            this.lblShuffle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblShuffle.ImeMode")));
            this.lblShuffle.Location = ((System.Drawing.Point)(resources.GetObject("lblShuffle.Location")));
            this.lblShuffle.Name = "lblShuffle";
            this.lblShuffle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblShuffle.RightToLeft")));
            this.lblShuffle.Size = ((System.Drawing.Size)(resources.GetObject("lblShuffle.Size")));
            this.lblShuffle.TabIndex = ((int)(resources.GetObject("lblShuffle.TabIndex")));
            this.lblShuffle.Text = resources.GetString("lblShuffle.Text");
            this.lblShuffle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblShuffle.TextAlign")));
            this.lblShuffle.Visible = ((bool)(resources.GetObject("lblShuffle.Visible")));
            // 
            // lblSs
            // 
            this.lblSs.AccessibleDescription = resources.GetString("lblSs.AccessibleDescription");
            this.lblSs.AccessibleName = resources.GetString("lblSs.AccessibleName");
            this.lblSs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSs.Anchor")));
            this.lblSs.AutoSize = ((bool)(resources.GetObject("lblSs.AutoSize")));
            this.lblSs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSs.Dock")));
            this.lblSs.Enabled = ((bool)(resources.GetObject("lblSs.Enabled")));
            this.lblSs.Font = ((System.Drawing.Font)(resources.GetObject("lblSs.Font")));
            this.lblSs.Image = ((System.Drawing.Image)(resources.GetObject("lblSs.Image")));
            this.lblSs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSs.ImageAlign")));
            this.lblSs.ImageIndex = ((int)(resources.GetObject("lblSs.ImageIndex")));
            this.lblSs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSs.ImeMode")));
            this.lblSs.Location = ((System.Drawing.Point)(resources.GetObject("lblSs.Location")));
            this.lblSs.Name = "lblSs";
            this.lblSs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSs.RightToLeft")));
            this.lblSs.Size = ((System.Drawing.Size)(resources.GetObject("lblSs.Size")));
            this.lblSs.TabIndex = ((int)(resources.GetObject("lblSs.TabIndex")));
            this.lblSs.Text = resources.GetString("lblSs.Text");
            this.lblSs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSs.TextAlign")));
            this.lblSs.Visible = ((bool)(resources.GetObject("lblSs.Visible")));
            // 
            // lblMin
            // 
            this.lblMin.AccessibleDescription = resources.GetString("lblMin.AccessibleDescription");
            this.lblMin.AccessibleName = resources.GetString("lblMin.AccessibleName");
            this.lblMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMin.Anchor")));
            this.lblMin.AutoSize = ((bool)(resources.GetObject("lblMin.AutoSize")));
            this.lblMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMin.Dock")));
            this.lblMin.Enabled = ((bool)(resources.GetObject("lblMin.Enabled")));
            this.lblMin.Font = ((System.Drawing.Font)(resources.GetObject("lblMin.Font")));
            this.lblMin.Image = ((System.Drawing.Image)(resources.GetObject("lblMin.Image")));
            this.lblMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMin.ImageAlign")));
            this.lblMin.ImageIndex = ((int)(resources.GetObject("lblMin.ImageIndex")));
            this.lblMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMin.ImeMode")));
            this.lblMin.Location = ((System.Drawing.Point)(resources.GetObject("lblMin.Location")));
            this.lblMin.Name = "lblMin";
            this.lblMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMin.RightToLeft")));
            this.lblMin.Size = ((System.Drawing.Size)(resources.GetObject("lblMin.Size")));
            this.lblMin.TabIndex = ((int)(resources.GetObject("lblMin.TabIndex")));
            this.lblMin.Text = resources.GetString("lblMin.Text");
            this.lblMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMin.TextAlign")));
            this.lblMin.Visible = ((bool)(resources.GetObject("lblMin.Visible")));
            // 
            // updRepeatIntSec
            // 
            this.updRepeatIntSec.AccessibleDescription = resources.GetString("updRepeatIntSec.AccessibleDescription");
            this.updRepeatIntSec.AccessibleName = resources.GetString("updRepeatIntSec.AccessibleName");
            this.updRepeatIntSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updRepeatIntSec.Anchor")));
            this.updRepeatIntSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updRepeatIntSec.Dock")));
            this.updRepeatIntSec.Enabled = ((bool)(resources.GetObject("updRepeatIntSec.Enabled")));
            this.updRepeatIntSec.Font = ((System.Drawing.Font)(resources.GetObject("updRepeatIntSec.Font")));
            this.updRepeatIntSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updRepeatIntSec.ImeMode")));
            this.updRepeatIntSec.Increment = new System.Decimal(new int[] {
																			  10,
																			  0,
																			  0,
																			  0});
            this.updRepeatIntSec.Location = ((System.Drawing.Point)(resources.GetObject("updRepeatIntSec.Location")));
            this.updRepeatIntSec.Maximum = new System.Decimal(new int[] {
																			50,
																			0,
																			0,
																			0});
            this.updRepeatIntSec.Name = "updRepeatIntSec";
            this.updRepeatIntSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updRepeatIntSec.RightToLeft")));
            this.updRepeatIntSec.Size = ((System.Drawing.Size)(resources.GetObject("updRepeatIntSec.Size")));
            this.updRepeatIntSec.TabIndex = ((int)(resources.GetObject("updRepeatIntSec.TabIndex")));
            this.updRepeatIntSec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updRepeatIntSec.TextAlign")));
            this.updRepeatIntSec.ThousandsSeparator = ((bool)(resources.GetObject("updRepeatIntSec.ThousandsSeparator")));
            this.updRepeatIntSec.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updRepeatIntSec.UpDownAlign")));
            this.updRepeatIntSec.Visible = ((bool)(resources.GetObject("updRepeatIntSec.Visible")));
            this.updRepeatIntSec.ValueChanged += new System.EventHandler(this.updRepeatIntSec_ValueChanged);
            this.updRepeatIntSec.Leave += new System.EventHandler(this.updRepeatIntSec_Leave);
            // 
            // updRepeatIntMin
            // 
            this.updRepeatIntMin.AccessibleDescription = resources.GetString("updRepeatIntMin.AccessibleDescription");
            this.updRepeatIntMin.AccessibleName = resources.GetString("updRepeatIntMin.AccessibleName");
            this.updRepeatIntMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updRepeatIntMin.Anchor")));
            this.updRepeatIntMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updRepeatIntMin.Dock")));
            this.updRepeatIntMin.Enabled = ((bool)(resources.GetObject("updRepeatIntMin.Enabled")));
            this.updRepeatIntMin.Font = ((System.Drawing.Font)(resources.GetObject("updRepeatIntMin.Font")));
            this.updRepeatIntMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updRepeatIntMin.ImeMode")));
            this.updRepeatIntMin.Location = ((System.Drawing.Point)(resources.GetObject("updRepeatIntMin.Location")));
            this.updRepeatIntMin.Maximum = new System.Decimal(new int[] {
																			99,
																			0,
																			0,
																			0});
            this.updRepeatIntMin.Name = "updRepeatIntMin";
            this.updRepeatIntMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updRepeatIntMin.RightToLeft")));
            this.updRepeatIntMin.Size = ((System.Drawing.Size)(resources.GetObject("updRepeatIntMin.Size")));
            this.updRepeatIntMin.TabIndex = ((int)(resources.GetObject("updRepeatIntMin.TabIndex")));
            this.updRepeatIntMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updRepeatIntMin.TextAlign")));
            this.updRepeatIntMin.ThousandsSeparator = ((bool)(resources.GetObject("updRepeatIntMin.ThousandsSeparator")));
            this.updRepeatIntMin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updRepeatIntMin.UpDownAlign")));
            this.updRepeatIntMin.Visible = ((bool)(resources.GetObject("updRepeatIntMin.Visible")));
            this.updRepeatIntMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updRepeatIntMin_KeyUp);
            this.updRepeatIntMin.ValueChanged += new System.EventHandler(this.updRepeatIntMin_ValueChanged);
            // 
            // optReplayCnt
            // 
            this.optReplayCnt.AccessibleDescription = resources.GetString("optReplayCnt.AccessibleDescription");
            this.optReplayCnt.AccessibleName = resources.GetString("optReplayCnt.AccessibleName");
            this.optReplayCnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optReplayCnt.Anchor")));
            this.optReplayCnt.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optReplayCnt.Appearance")));
            this.optReplayCnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optReplayCnt.BackgroundImage")));
            this.optReplayCnt.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optReplayCnt.CheckAlign")));
            this.optReplayCnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optReplayCnt.Dock")));
            this.optReplayCnt.Enabled = ((bool)(resources.GetObject("optReplayCnt.Enabled")));
            this.optReplayCnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optReplayCnt.FlatStyle")));
            this.optReplayCnt.Font = ((System.Drawing.Font)(resources.GetObject("optReplayCnt.Font")));
            this.optReplayCnt.Image = ((System.Drawing.Image)(resources.GetObject("optReplayCnt.Image")));
            this.optReplayCnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optReplayCnt.ImageAlign")));
            this.optReplayCnt.ImageIndex = ((int)(resources.GetObject("optReplayCnt.ImageIndex")));
            this.optReplayCnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optReplayCnt.ImeMode")));
            this.optReplayCnt.Location = ((System.Drawing.Point)(resources.GetObject("optReplayCnt.Location")));
            this.optReplayCnt.Name = "optReplayCnt";
            this.optReplayCnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optReplayCnt.RightToLeft")));
            this.optReplayCnt.Size = ((System.Drawing.Size)(resources.GetObject("optReplayCnt.Size")));
            this.optReplayCnt.TabIndex = ((int)(resources.GetObject("optReplayCnt.TabIndex")));
            this.optReplayCnt.Text = resources.GetString("optReplayCnt.Text");
            this.optReplayCnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optReplayCnt.TextAlign")));
            this.optReplayCnt.Visible = ((bool)(resources.GetObject("optReplayCnt.Visible")));
            this.optReplayCnt.CheckedChanged += new System.EventHandler(this.optReplayCnt_CheckedChanged);
            // 
            // numReplayCount
            // 
            this.numReplayCount.AccessibleDescription = resources.GetString("numReplayCount.AccessibleDescription");
            this.numReplayCount.AccessibleName = resources.GetString("numReplayCount.AccessibleName");
            this.numReplayCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numReplayCount.Anchor")));
            this.numReplayCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numReplayCount.Dock")));
            this.numReplayCount.Enabled = ((bool)(resources.GetObject("numReplayCount.Enabled")));
            this.numReplayCount.Font = ((System.Drawing.Font)(resources.GetObject("numReplayCount.Font")));
            this.numReplayCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numReplayCount.ImeMode")));
            this.numReplayCount.Location = ((System.Drawing.Point)(resources.GetObject("numReplayCount.Location")));
            this.numReplayCount.Maximum = new System.Decimal(new int[] {
																		   99,
																		   0,
																		   0,
																		   0});
            this.numReplayCount.Name = "numReplayCount";
            this.numReplayCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numReplayCount.RightToLeft")));
            this.numReplayCount.Size = ((System.Drawing.Size)(resources.GetObject("numReplayCount.Size")));
            this.numReplayCount.TabIndex = ((int)(resources.GetObject("numReplayCount.TabIndex")));
            this.numReplayCount.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numReplayCount.TextAlign")));
            this.numReplayCount.ThousandsSeparator = ((bool)(resources.GetObject("numReplayCount.ThousandsSeparator")));
            this.numReplayCount.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numReplayCount.UpDownAlign")));
            this.numReplayCount.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
            this.numReplayCount.Visible = ((bool)(resources.GetObject("numReplayCount.Visible")));
            this.numReplayCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numReplayCount_KeyUp);
            this.numReplayCount.ValueChanged += new System.EventHandler(this.numReplayCount_ValueChanged);
            // 
            // optEndTime
            // 
            this.optEndTime.AccessibleDescription = resources.GetString("optEndTime.AccessibleDescription");
            this.optEndTime.AccessibleName = resources.GetString("optEndTime.AccessibleName");
            this.optEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optEndTime.Anchor")));
            this.optEndTime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optEndTime.Appearance")));
            this.optEndTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optEndTime.BackgroundImage")));
            this.optEndTime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optEndTime.CheckAlign")));
            this.optEndTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optEndTime.Dock")));
            this.optEndTime.Enabled = ((bool)(resources.GetObject("optEndTime.Enabled")));
            this.optEndTime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optEndTime.FlatStyle")));
            this.optEndTime.Font = ((System.Drawing.Font)(resources.GetObject("optEndTime.Font")));
            this.optEndTime.Image = ((System.Drawing.Image)(resources.GetObject("optEndTime.Image")));
            this.optEndTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optEndTime.ImageAlign")));
            this.optEndTime.ImageIndex = ((int)(resources.GetObject("optEndTime.ImageIndex")));
            this.optEndTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optEndTime.ImeMode")));
            this.optEndTime.Location = ((System.Drawing.Point)(resources.GetObject("optEndTime.Location")));
            this.optEndTime.Name = "optEndTime";
            this.optEndTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optEndTime.RightToLeft")));
            this.optEndTime.Size = ((System.Drawing.Size)(resources.GetObject("optEndTime.Size")));
            this.optEndTime.TabIndex = ((int)(resources.GetObject("optEndTime.TabIndex")));
            this.optEndTime.Text = resources.GetString("optEndTime.Text");
            this.optEndTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optEndTime.TextAlign")));
            this.optEndTime.Visible = ((bool)(resources.GetObject("optEndTime.Visible")));
            this.optEndTime.CheckedChanged += new System.EventHandler(this.optEndTime_CheckedChanged);
            // 
            // updEndSec
            // 
            this.updEndSec.AccessibleDescription = resources.GetString("updEndSec.AccessibleDescription");
            this.updEndSec.AccessibleName = resources.GetString("updEndSec.AccessibleName");
            this.updEndSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updEndSec.Anchor")));
            this.updEndSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updEndSec.Dock")));
            this.updEndSec.Enabled = ((bool)(resources.GetObject("updEndSec.Enabled")));
            this.updEndSec.Font = ((System.Drawing.Font)(resources.GetObject("updEndSec.Font")));
            this.updEndSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updEndSec.ImeMode")));
            this.updEndSec.Location = ((System.Drawing.Point)(resources.GetObject("updEndSec.Location")));
            this.updEndSec.Maximum = new System.Decimal(new int[] {
																	  59,
																	  0,
																	  0,
																	  0});
            this.updEndSec.Name = "updEndSec";
            this.updEndSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updEndSec.RightToLeft")));
            this.updEndSec.Size = ((System.Drawing.Size)(resources.GetObject("updEndSec.Size")));
            this.updEndSec.TabIndex = ((int)(resources.GetObject("updEndSec.TabIndex")));
            this.updEndSec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updEndSec.TextAlign")));
            this.updEndSec.ThousandsSeparator = ((bool)(resources.GetObject("updEndSec.ThousandsSeparator")));
            this.updEndSec.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updEndSec.UpDownAlign")));
            this.updEndSec.Value = new System.Decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
            this.updEndSec.Visible = ((bool)(resources.GetObject("updEndSec.Visible")));
            this.updEndSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updEndSec_KeyUp);
            // 
            // updEndMin
            // 
            this.updEndMin.AccessibleDescription = resources.GetString("updEndMin.AccessibleDescription");
            this.updEndMin.AccessibleName = resources.GetString("updEndMin.AccessibleName");
            this.updEndMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updEndMin.Anchor")));
            this.updEndMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updEndMin.Dock")));
            this.updEndMin.Enabled = ((bool)(resources.GetObject("updEndMin.Enabled")));
            this.updEndMin.Font = ((System.Drawing.Font)(resources.GetObject("updEndMin.Font")));
            this.updEndMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updEndMin.ImeMode")));
            this.updEndMin.Location = ((System.Drawing.Point)(resources.GetObject("updEndMin.Location")));
            this.updEndMin.Maximum = new System.Decimal(new int[] {
																	  59,
																	  0,
																	  0,
																	  0});
            this.updEndMin.Name = "updEndMin";
            this.updEndMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updEndMin.RightToLeft")));
            this.updEndMin.Size = ((System.Drawing.Size)(resources.GetObject("updEndMin.Size")));
            this.updEndMin.TabIndex = ((int)(resources.GetObject("updEndMin.TabIndex")));
            this.updEndMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updEndMin.TextAlign")));
            this.updEndMin.ThousandsSeparator = ((bool)(resources.GetObject("updEndMin.ThousandsSeparator")));
            this.updEndMin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updEndMin.UpDownAlign")));
            this.updEndMin.Visible = ((bool)(resources.GetObject("updEndMin.Visible")));
            this.updEndMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updEndMin_KeyUp);
            // 
            // updEndHr
            // 
            this.updEndHr.AccessibleDescription = resources.GetString("updEndHr.AccessibleDescription");
            this.updEndHr.AccessibleName = resources.GetString("updEndHr.AccessibleName");
            this.updEndHr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updEndHr.Anchor")));
            this.updEndHr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updEndHr.Dock")));
            this.updEndHr.Enabled = ((bool)(resources.GetObject("updEndHr.Enabled")));
            this.updEndHr.Font = ((System.Drawing.Font)(resources.GetObject("updEndHr.Font")));
            this.updEndHr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updEndHr.ImeMode")));
            this.updEndHr.Location = ((System.Drawing.Point)(resources.GetObject("updEndHr.Location")));
            this.updEndHr.Maximum = new System.Decimal(new int[] {
																	 36,
																	 0,
																	 0,
																	 0});
            this.updEndHr.Name = "updEndHr";
            this.updEndHr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updEndHr.RightToLeft")));
            this.updEndHr.Size = ((System.Drawing.Size)(resources.GetObject("updEndHr.Size")));
            this.updEndHr.TabIndex = ((int)(resources.GetObject("updEndHr.TabIndex")));
            this.updEndHr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updEndHr.TextAlign")));
            this.updEndHr.ThousandsSeparator = ((bool)(resources.GetObject("updEndHr.ThousandsSeparator")));
            this.updEndHr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updEndHr.UpDownAlign")));
            this.updEndHr.Visible = ((bool)(resources.GetObject("updEndHr.Visible")));
            this.updEndHr.ValueChanged += new System.EventHandler(this.updEndHr_ValueChanged);
            this.updEndHr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updEndHr_KeyUp);
            // 
            // lblHr
            // 
            this.lblHr.AccessibleDescription = resources.GetString("lblHr.AccessibleDescription");
            this.lblHr.AccessibleName = resources.GetString("lblHr.AccessibleName");
            this.lblHr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHr.Anchor")));
            this.lblHr.AutoSize = ((bool)(resources.GetObject("lblHr.AutoSize")));
            this.lblHr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHr.Dock")));
            this.lblHr.Enabled = ((bool)(resources.GetObject("lblHr.Enabled")));
            this.lblHr.Font = ((System.Drawing.Font)(resources.GetObject("lblHr.Font")));
            this.lblHr.Image = ((System.Drawing.Image)(resources.GetObject("lblHr.Image")));
            this.lblHr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHr.ImageAlign")));
            this.lblHr.ImageIndex = ((int)(resources.GetObject("lblHr.ImageIndex")));
            this.lblHr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHr.ImeMode")));
            this.lblHr.Location = ((System.Drawing.Point)(resources.GetObject("lblHr.Location")));
            this.lblHr.Name = "lblHr";
            this.lblHr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHr.RightToLeft")));
            this.lblHr.Size = ((System.Drawing.Size)(resources.GetObject("lblHr.Size")));
            this.lblHr.TabIndex = ((int)(resources.GetObject("lblHr.TabIndex")));
            this.lblHr.Text = resources.GetString("lblHr.Text");
            this.lblHr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHr.TextAlign")));
            this.lblHr.Visible = ((bool)(resources.GetObject("lblHr.Visible")));
            // 
            // lblMm
            // 
            this.lblMm.AccessibleDescription = resources.GetString("lblMm.AccessibleDescription");
            this.lblMm.AccessibleName = resources.GetString("lblMm.AccessibleName");
            this.lblMm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMm.Anchor")));
            this.lblMm.AutoSize = ((bool)(resources.GetObject("lblMm.AutoSize")));
            this.lblMm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMm.Dock")));
            this.lblMm.Enabled = ((bool)(resources.GetObject("lblMm.Enabled")));
            this.lblMm.Font = ((System.Drawing.Font)(resources.GetObject("lblMm.Font")));
            this.lblMm.Image = ((System.Drawing.Image)(resources.GetObject("lblMm.Image")));
            this.lblMm.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMm.ImageAlign")));
            this.lblMm.ImageIndex = ((int)(resources.GetObject("lblMm.ImageIndex")));
            this.lblMm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMm.ImeMode")));
            this.lblMm.Location = ((System.Drawing.Point)(resources.GetObject("lblMm.Location")));
            this.lblMm.Name = "lblMm";
            this.lblMm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMm.RightToLeft")));
            this.lblMm.Size = ((System.Drawing.Size)(resources.GetObject("lblMm.Size")));
            this.lblMm.TabIndex = ((int)(resources.GetObject("lblMm.TabIndex")));
            this.lblMm.Text = resources.GetString("lblMm.Text");
            this.lblMm.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMm.TextAlign")));
            this.lblMm.Visible = ((bool)(resources.GetObject("lblMm.Visible")));
            // 
            // lblSec
            // 
            this.lblSec.AccessibleDescription = resources.GetString("lblSec.AccessibleDescription");
            this.lblSec.AccessibleName = resources.GetString("lblSec.AccessibleName");
            this.lblSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSec.Anchor")));
            this.lblSec.AutoSize = ((bool)(resources.GetObject("lblSec.AutoSize")));
            this.lblSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSec.Dock")));
            this.lblSec.Enabled = ((bool)(resources.GetObject("lblSec.Enabled")));
            this.lblSec.Font = ((System.Drawing.Font)(resources.GetObject("lblSec.Font")));
            this.lblSec.Image = ((System.Drawing.Image)(resources.GetObject("lblSec.Image")));
            this.lblSec.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSec.ImageAlign")));
            this.lblSec.ImageIndex = ((int)(resources.GetObject("lblSec.ImageIndex")));
            this.lblSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSec.ImeMode")));
            this.lblSec.Location = ((System.Drawing.Point)(resources.GetObject("lblSec.Location")));
            this.lblSec.Name = "lblSec";
            this.lblSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSec.RightToLeft")));
            this.lblSec.Size = ((System.Drawing.Size)(resources.GetObject("lblSec.Size")));
            this.lblSec.TabIndex = ((int)(resources.GetObject("lblSec.TabIndex")));
            this.lblSec.Text = resources.GetString("lblSec.Text");
            this.lblSec.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSec.TextAlign")));
            this.lblSec.Visible = ((bool)(resources.GetObject("lblSec.Visible")));
            // 
            // updStartSec
            // 
            this.updStartSec.AccessibleDescription = resources.GetString("updStartSec.AccessibleDescription");
            this.updStartSec.AccessibleName = resources.GetString("updStartSec.AccessibleName");
            this.updStartSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updStartSec.Anchor")));
            this.updStartSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updStartSec.Dock")));
            this.updStartSec.Enabled = ((bool)(resources.GetObject("updStartSec.Enabled")));
            this.updStartSec.Font = ((System.Drawing.Font)(resources.GetObject("updStartSec.Font")));
            this.updStartSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updStartSec.ImeMode")));
            this.updStartSec.Location = ((System.Drawing.Point)(resources.GetObject("updStartSec.Location")));
            this.updStartSec.Maximum = new System.Decimal(new int[] {
																		59,
																		0,
																		0,
																		0});
            this.updStartSec.Name = "updStartSec";
            this.updStartSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updStartSec.RightToLeft")));
            this.updStartSec.Size = ((System.Drawing.Size)(resources.GetObject("updStartSec.Size")));
            this.updStartSec.TabIndex = ((int)(resources.GetObject("updStartSec.TabIndex")));
            this.updStartSec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updStartSec.TextAlign")));
            this.updStartSec.ThousandsSeparator = ((bool)(resources.GetObject("updStartSec.ThousandsSeparator")));
            this.updStartSec.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updStartSec.UpDownAlign")));
            this.updStartSec.Visible = ((bool)(resources.GetObject("updStartSec.Visible")));
            this.updStartSec.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updStartSec_KeyUp);
            // 
            // updStartMin
            // 
            this.updStartMin.AccessibleDescription = resources.GetString("updStartMin.AccessibleDescription");
            this.updStartMin.AccessibleName = resources.GetString("updStartMin.AccessibleName");
            this.updStartMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updStartMin.Anchor")));
            this.updStartMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updStartMin.Dock")));
            this.updStartMin.Enabled = ((bool)(resources.GetObject("updStartMin.Enabled")));
            this.updStartMin.Font = ((System.Drawing.Font)(resources.GetObject("updStartMin.Font")));
            this.updStartMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updStartMin.ImeMode")));
            this.updStartMin.Location = ((System.Drawing.Point)(resources.GetObject("updStartMin.Location")));
            this.updStartMin.Maximum = new System.Decimal(new int[] {
																		59,
																		0,
																		0,
																		0});
            this.updStartMin.Name = "updStartMin";
            this.updStartMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updStartMin.RightToLeft")));
            this.updStartMin.Size = ((System.Drawing.Size)(resources.GetObject("updStartMin.Size")));
            this.updStartMin.TabIndex = ((int)(resources.GetObject("updStartMin.TabIndex")));
            this.updStartMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updStartMin.TextAlign")));
            this.updStartMin.ThousandsSeparator = ((bool)(resources.GetObject("updStartMin.ThousandsSeparator")));
            this.updStartMin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updStartMin.UpDownAlign")));
            this.updStartMin.Visible = ((bool)(resources.GetObject("updStartMin.Visible")));
            this.updStartMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updStartMin_KeyUp);
            // 
            // updStartHr
            // 
            this.updStartHr.AccessibleDescription = resources.GetString("updStartHr.AccessibleDescription");
            this.updStartHr.AccessibleName = resources.GetString("updStartHr.AccessibleName");
            this.updStartHr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updStartHr.Anchor")));
            this.updStartHr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updStartHr.Dock")));
            this.updStartHr.Enabled = ((bool)(resources.GetObject("updStartHr.Enabled")));
            this.updStartHr.Font = ((System.Drawing.Font)(resources.GetObject("updStartHr.Font")));
            this.updStartHr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updStartHr.ImeMode")));
            this.updStartHr.Location = ((System.Drawing.Point)(resources.GetObject("updStartHr.Location")));
            this.updStartHr.Maximum = new System.Decimal(new int[] {
																	   35,
																	   0,
																	   0,
																	   0});
            this.updStartHr.Name = "updStartHr";
            this.updStartHr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updStartHr.RightToLeft")));
            this.updStartHr.Size = ((System.Drawing.Size)(resources.GetObject("updStartHr.Size")));
            this.updStartHr.TabIndex = ((int)(resources.GetObject("updStartHr.TabIndex")));
            this.updStartHr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updStartHr.TextAlign")));
            this.updStartHr.ThousandsSeparator = ((bool)(resources.GetObject("updStartHr.ThousandsSeparator")));
            this.updStartHr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updStartHr.UpDownAlign")));
            this.updStartHr.Visible = ((bool)(resources.GetObject("updStartHr.Visible")));
            this.updStartHr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.updStartHr_KeyUp);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AccessibleDescription = resources.GetString("lblStartTime.AccessibleDescription");
            this.lblStartTime.AccessibleName = resources.GetString("lblStartTime.AccessibleName");
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStartTime.Anchor")));
            this.lblStartTime.AutoSize = ((bool)(resources.GetObject("lblStartTime.AutoSize")));
            this.lblStartTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStartTime.Dock")));
            this.lblStartTime.Enabled = ((bool)(resources.GetObject("lblStartTime.Enabled")));
            this.lblStartTime.Font = ((System.Drawing.Font)(resources.GetObject("lblStartTime.Font")));
            this.lblStartTime.Image = ((System.Drawing.Image)(resources.GetObject("lblStartTime.Image")));
            this.lblStartTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTime.ImageAlign")));
            this.lblStartTime.ImageIndex = ((int)(resources.GetObject("lblStartTime.ImageIndex")));
            this.lblStartTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStartTime.ImeMode")));
            this.lblStartTime.Location = ((System.Drawing.Point)(resources.GetObject("lblStartTime.Location")));
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStartTime.RightToLeft")));
            this.lblStartTime.Size = ((System.Drawing.Size)(resources.GetObject("lblStartTime.Size")));
            this.lblStartTime.TabIndex = ((int)(resources.GetObject("lblStartTime.TabIndex")));
            this.lblStartTime.Text = resources.GetString("lblStartTime.Text");
            this.lblStartTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartTime.TextAlign")));
            this.lblStartTime.Visible = ((bool)(resources.GetObject("lblStartTime.Visible")));
            // 
            // numVolume
            // 
            this.numVolume.AccessibleDescription = resources.GetString("numVolume.AccessibleDescription");
            this.numVolume.AccessibleName = resources.GetString("numVolume.AccessibleName");
            this.numVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numVolume.Anchor")));
            this.numVolume.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numVolume.Dock")));
            this.numVolume.Enabled = ((bool)(resources.GetObject("numVolume.Enabled")));
            this.numVolume.Font = ((System.Drawing.Font)(resources.GetObject("numVolume.Font")));
            this.numVolume.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numVolume.ImeMode")));
            this.numVolume.Location = ((System.Drawing.Point)(resources.GetObject("numVolume.Location")));
            this.numVolume.Maximum = new System.Decimal(new int[] {
																	  9,
																	  0,
																	  0,
																	  0});
            this.numVolume.Name = "numVolume";
            this.numVolume.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numVolume.RightToLeft")));
            this.numVolume.Size = ((System.Drawing.Size)(resources.GetObject("numVolume.Size")));
            this.numVolume.TabIndex = ((int)(resources.GetObject("numVolume.TabIndex")));
            this.numVolume.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numVolume.TextAlign")));
            this.numVolume.ThousandsSeparator = ((bool)(resources.GetObject("numVolume.ThousandsSeparator")));
            this.numVolume.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numVolume.UpDownAlign")));
            this.numVolume.Visible = ((bool)(resources.GetObject("numVolume.Visible")));
            // 
            // lblVolume
            // 
            this.lblVolume.AccessibleDescription = resources.GetString("lblVolume.AccessibleDescription");
            this.lblVolume.AccessibleName = resources.GetString("lblVolume.AccessibleName");
            this.lblVolume.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblVolume.Anchor")));
            this.lblVolume.AutoSize = ((bool)(resources.GetObject("lblVolume.AutoSize")));
            this.lblVolume.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblVolume.Dock")));
            this.lblVolume.Enabled = ((bool)(resources.GetObject("lblVolume.Enabled")));
            this.lblVolume.Font = ((System.Drawing.Font)(resources.GetObject("lblVolume.Font")));
            this.lblVolume.Image = ((System.Drawing.Image)(resources.GetObject("lblVolume.Image")));
            this.lblVolume.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblVolume.ImageAlign")));
            this.lblVolume.ImageIndex = ((int)(resources.GetObject("lblVolume.ImageIndex")));
            this.lblVolume.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblVolume.ImeMode")));
            this.lblVolume.Location = ((System.Drawing.Point)(resources.GetObject("lblVolume.Location")));
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblVolume.RightToLeft")));
            this.lblVolume.Size = ((System.Drawing.Size)(resources.GetObject("lblVolume.Size")));
            this.lblVolume.TabIndex = ((int)(resources.GetObject("lblVolume.TabIndex")));
            this.lblVolume.Text = resources.GetString("lblVolume.Text");
            this.lblVolume.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblVolume.TextAlign")));
            this.lblVolume.Visible = ((bool)(resources.GetObject("lblVolume.Visible")));
            // 
            // cboActivationNo
            // 
            this.cboActivationNo.AccessibleDescription = resources.GetString("cboActivationNo.AccessibleDescription");
            this.cboActivationNo.AccessibleName = resources.GetString("cboActivationNo.AccessibleName");
            this.cboActivationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboActivationNo.Anchor")));
            this.cboActivationNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboActivationNo.BackgroundImage")));
            this.cboActivationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboActivationNo.Dock")));
            this.cboActivationNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboActivationNo.Enabled = ((bool)(resources.GetObject("cboActivationNo.Enabled")));
            this.cboActivationNo.Font = ((System.Drawing.Font)(resources.GetObject("cboActivationNo.Font")));
            this.cboActivationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboActivationNo.ImeMode")));
            this.cboActivationNo.IntegralHeight = ((bool)(resources.GetObject("cboActivationNo.IntegralHeight")));
            this.cboActivationNo.ItemHeight = ((int)(resources.GetObject("cboActivationNo.ItemHeight")));
            this.cboActivationNo.Items.AddRange(new object[] {
																 resources.GetString("cboActivationNo.Items"),
																 resources.GetString("cboActivationNo.Items1"),
																 resources.GetString("cboActivationNo.Items2"),
																 resources.GetString("cboActivationNo.Items3"),
																 resources.GetString("cboActivationNo.Items4"),
																 resources.GetString("cboActivationNo.Items5"),
																 resources.GetString("cboActivationNo.Items6"),
																 resources.GetString("cboActivationNo.Items7")});
            this.cboActivationNo.Location = ((System.Drawing.Point)(resources.GetObject("cboActivationNo.Location")));
            this.cboActivationNo.MaxDropDownItems = ((int)(resources.GetObject("cboActivationNo.MaxDropDownItems")));
            this.cboActivationNo.MaxLength = ((int)(resources.GetObject("cboActivationNo.MaxLength")));
            this.cboActivationNo.Name = "cboActivationNo";
            this.cboActivationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboActivationNo.RightToLeft")));
            this.cboActivationNo.Size = ((System.Drawing.Size)(resources.GetObject("cboActivationNo.Size")));
            this.cboActivationNo.TabIndex = ((int)(resources.GetObject("cboActivationNo.TabIndex")));
            this.cboActivationNo.Text = resources.GetString("cboActivationNo.Text");
            this.cboActivationNo.Visible = ((bool)(resources.GetObject("cboActivationNo.Visible")));
            // 
            // lblActivationNo
            // 
            this.lblActivationNo.AccessibleDescription = resources.GetString("lblActivationNo.AccessibleDescription");
            this.lblActivationNo.AccessibleName = resources.GetString("lblActivationNo.AccessibleName");
            this.lblActivationNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActivationNo.Anchor")));
            this.lblActivationNo.AutoSize = ((bool)(resources.GetObject("lblActivationNo.AutoSize")));
            this.lblActivationNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActivationNo.Dock")));
            this.lblActivationNo.Enabled = ((bool)(resources.GetObject("lblActivationNo.Enabled")));
            this.lblActivationNo.Font = ((System.Drawing.Font)(resources.GetObject("lblActivationNo.Font")));
            this.lblActivationNo.Image = ((System.Drawing.Image)(resources.GetObject("lblActivationNo.Image")));
            this.lblActivationNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActivationNo.ImageAlign")));
            this.lblActivationNo.ImageIndex = ((int)(resources.GetObject("lblActivationNo.ImageIndex")));
            this.lblActivationNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActivationNo.ImeMode")));
            this.lblActivationNo.Location = ((System.Drawing.Point)(resources.GetObject("lblActivationNo.Location")));
            this.lblActivationNo.Name = "lblActivationNo";
            this.lblActivationNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActivationNo.RightToLeft")));
            this.lblActivationNo.Size = ((System.Drawing.Size)(resources.GetObject("lblActivationNo.Size")));
            this.lblActivationNo.TabIndex = ((int)(resources.GetObject("lblActivationNo.TabIndex")));
            this.lblActivationNo.Text = resources.GetString("lblActivationNo.Text");
            this.lblActivationNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActivationNo.TextAlign")));
            this.lblActivationNo.Visible = ((bool)(resources.GetObject("lblActivationNo.Visible")));
            // 
            // optChime
            // 
            this.optChime.AccessibleDescription = resources.GetString("optChime.AccessibleDescription");
            this.optChime.AccessibleName = resources.GetString("optChime.AccessibleName");
            this.optChime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optChime.Anchor")));
            this.optChime.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optChime.Appearance")));
            this.optChime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optChime.BackgroundImage")));
            this.optChime.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optChime.CheckAlign")));
            this.optChime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optChime.Dock")));
            this.optChime.Enabled = ((bool)(resources.GetObject("optChime.Enabled")));
            this.optChime.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optChime.FlatStyle")));
            this.optChime.Font = ((System.Drawing.Font)(resources.GetObject("optChime.Font")));
            this.optChime.Image = ((System.Drawing.Image)(resources.GetObject("optChime.Image")));
            this.optChime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optChime.ImageAlign")));
            this.optChime.ImageIndex = ((int)(resources.GetObject("optChime.ImageIndex")));
            this.optChime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optChime.ImeMode")));
            this.optChime.Location = ((System.Drawing.Point)(resources.GetObject("optChime.Location")));
            this.optChime.Name = "optChime";
            this.optChime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optChime.RightToLeft")));
            this.optChime.Size = ((System.Drawing.Size)(resources.GetObject("optChime.Size")));
            this.optChime.TabIndex = ((int)(resources.GetObject("optChime.TabIndex")));
            this.optChime.Text = resources.GetString("optChime.Text");
            this.optChime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optChime.TextAlign")));
            this.optChime.Visible = ((bool)(resources.GetObject("optChime.Visible")));
            this.optChime.CheckedChanged += new System.EventHandler(this.optChime_CheckedChanged);
            // 
            // optRelay
            // 
            this.optRelay.AccessibleDescription = resources.GetString("optRelay.AccessibleDescription");
            this.optRelay.AccessibleName = resources.GetString("optRelay.AccessibleName");
            this.optRelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optRelay.Anchor")));
            this.optRelay.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optRelay.Appearance")));
            this.optRelay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optRelay.BackgroundImage")));
            this.optRelay.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRelay.CheckAlign")));
            this.optRelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optRelay.Dock")));
            this.optRelay.Enabled = ((bool)(resources.GetObject("optRelay.Enabled")));
            this.optRelay.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optRelay.FlatStyle")));
            this.optRelay.Font = ((System.Drawing.Font)(resources.GetObject("optRelay.Font")));
            this.optRelay.Image = ((System.Drawing.Image)(resources.GetObject("optRelay.Image")));
            this.optRelay.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRelay.ImageAlign")));
            this.optRelay.ImageIndex = ((int)(resources.GetObject("optRelay.ImageIndex")));
            this.optRelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optRelay.ImeMode")));
            this.optRelay.Location = ((System.Drawing.Point)(resources.GetObject("optRelay.Location")));
            this.optRelay.Name = "optRelay";
            this.optRelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optRelay.RightToLeft")));
            this.optRelay.Size = ((System.Drawing.Size)(resources.GetObject("optRelay.Size")));
            this.optRelay.TabIndex = ((int)(resources.GetObject("optRelay.TabIndex")));
            this.optRelay.Text = resources.GetString("optRelay.Text");
            this.optRelay.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRelay.TextAlign")));
            this.optRelay.Visible = ((bool)(resources.GetObject("optRelay.Visible")));
            this.optRelay.CheckedChanged += new System.EventHandler(this.optRelay_CheckedChanged);
            // 
            // lblActivation
            // 
            this.lblActivation.AccessibleDescription = resources.GetString("lblActivation.AccessibleDescription");
            this.lblActivation.AccessibleName = resources.GetString("lblActivation.AccessibleName");
            this.lblActivation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActivation.Anchor")));
            this.lblActivation.AutoSize = ((bool)(resources.GetObject("lblActivation.AutoSize")));
            this.lblActivation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActivation.Dock")));
            this.lblActivation.Enabled = ((bool)(resources.GetObject("lblActivation.Enabled")));
            this.lblActivation.Font = ((System.Drawing.Font)(resources.GetObject("lblActivation.Font")));
            this.lblActivation.Image = ((System.Drawing.Image)(resources.GetObject("lblActivation.Image")));
            this.lblActivation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActivation.ImageAlign")));
            this.lblActivation.ImageIndex = ((int)(resources.GetObject("lblActivation.ImageIndex")));
            this.lblActivation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActivation.ImeMode")));
            this.lblActivation.Location = ((System.Drawing.Point)(resources.GetObject("lblActivation.Location")));
            this.lblActivation.Name = "lblActivation";
            this.lblActivation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActivation.RightToLeft")));
            this.lblActivation.Size = ((System.Drawing.Size)(resources.GetObject("lblActivation.Size")));
            this.lblActivation.TabIndex = ((int)(resources.GetObject("lblActivation.TabIndex")));
            this.lblActivation.Text = resources.GetString("lblActivation.Text");
            this.lblActivation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActivation.TextAlign")));
            this.lblActivation.Visible = ((bool)(resources.GetObject("lblActivation.Visible")));
            // 
            // PatternStepEdit
            // 
            this.AcceptButton = this.btnSave;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnClose;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lblActivation);
            this.Controls.Add(this.cboActivationNo);
            this.Controls.Add(this.lblActivationNo);
            this.Controls.Add(this.optChime);
            this.Controls.Add(this.optRelay);
            this.Controls.Add(this.grpTime);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblEndTime);
            this.Controls.Add(this.lblStep);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "PatternStepEdit";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.PatternStepEditFrm_Load);
            this.grpTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.updRepeatIntSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updRepeatIntMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReplayCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updEndHr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updStartHr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

      
        #region Properties

        /// <summary>
        /// Must be assigned before the dialog is shown, or Load closes it straight away.
        /// </summary>
        public StepData EditingStep
        {
            get { return _editingStep; }
            set { _editingStep = value; }
        }

        public string StepNo
        {
            get { return _stepNo; }
            set { _stepNo = value; }
        }

        /// <summary>
        /// Tells the caller after the dialog closes whether Save changed any stored field.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        public bool NewStep
        {
            set { _newStep = value; }
        }
        #endregion // End of Properties

        #region Instance Variables

        /// <summary>
        /// True only while Load fills the controls, so optReplayCnt_CheckedChanged keeps the loaded
        /// replay count instead of resetting it.
        /// </summary>
        bool _isLoading = false;
        #endregion // End of Instance Variables

        #region Event Handlers

        /// <summary>
        /// The order of the steps matters: SetActivation checks a radio, whose handler rebuilds the
        /// activation list and sets the replay-count minimum, before the mode radio and the replay
        /// count are applied.
        /// </summary>
        private void PatternStepEditFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                #region Sanity Check

                // Without a step there is nothing to show or save, so the dialog closes before it
                // appears.
                if (_editingStep == null)
                {
                    this.Close();
                    return;
                }

                #endregion

                _isLoading = true;
                // Appends the step number to the designer caption; a null StepNo throws here, and
                // the catch below logs it.
                this.lblStep.Text = this.lblStep.Text + this.StepNo.ToString();

                #region Setting starttime, endtime, activation, transmute
                // Index 0 is off and index 1 is on; both the shuffle selection below and
                // UpdateMemValues depend on this order.
                this.cboShuffle.Items.Add(AppUtil.GetMessage("ID_PATTERN_SHUFFLE_OFF"));
                this.cboShuffle.Items.Add(AppUtil.GetMessage("ID_PATTERN_SHUFFLE_ON"));

                // Each time control receives its value here, and SetEndTime sets the hour last so
                // that the maximum-hour lock is applied.
                SetStartTime(_editingStep.StartTimeClk);
                SetEndTime(_editingStep.EndTimeClk);
                SetActivation(_editingStep.Activation);

                if (_editingStep.StoreEndTime)
                {
                    optEndTime.Checked = true;
                }
                else
                {
                    // Fires optReplayCnt_CheckedChanged, which does nothing in relay mode and,
                    // with _isLoading set, keeps the replay-count minimum in chime mode.
                    optReplayCnt.Checked = true;
                }

                // try to set repcnt value
                int replayCount;
                // Parsed after the activation handler has set numReplayCount.Minimum.
                if (int.TryParse(_editingStep.ReplayCnt, out replayCount))
                {
                    // This is parsed after the activation handler has set numReplayCount.Minimum.
                    // A count outside Minimum..Maximum is clamped into it. An empty or
                    // non-numeric ReplayCnt keeps the current value.
                    this.numReplayCount.Value = Math.Min(Math.Max(replayCount, numReplayCount.Minimum), numReplayCount.Maximum);
                }

                // The stored interval is shown only when it can apply; e.g. a chime step with
                // replay count 1 in replay mode loads Pattern.DefaultRepeatInt instead.
                if (numReplayCount.Value > 1 || optEndTime.Checked)
                {
                    SetRepeatInterval(_editingStep.RepeatInterval);
                }
                else
                {
                    SetRepeatInterval(Pattern.DefaultRepeatInt);
                }

                // Any stored value other than Pattern.ShuffleOn, including null, selects off.
                if (Pattern.ShuffleOn.Equals(_editingStep.Shuffle))
                {
                    cboShuffle.SelectedIndex = 1;
                }
                else
                {
                    cboShuffle.SelectedIndex = 0;
                }

                #endregion
                // Handlers fired during loading never mark the step dirty, and this clear makes
                // IsDirty start false for every load.
                _isDirty = false;
                _isLoading = false;
                this.updStartHr.Focus();
                this.updStartHr.Select();
            }
            catch (Exception ex)
            {
                // A failure is only written to the log file; the dialog stays open with whatever
                // was filled before the exception.
                ErrorLog.Write(LogType.File, ex.Message);
            }
            finally
            {
                // Reset again here so that the handlers behave normally even after a failure
                // part-way through loading.
                _isLoading = false;
            }
        }

        /// <summary>
        /// Switches the step to relay activation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void optRelay_CheckedChanged(object sender, EventArgs e)
        {
            // Relay mode always uses an end time, the endless replay count, no shuffle and no
            // repeat interval.
            if (optRelay.Checked)
            {
                lblActivationNo.Text = this.optRelay.Text;
                // Checking optEndTime runs its handler, which enables the end fields; when it is
                // already checked that handler does not fire, so they are enabled directly.
                if (optEndTime.Checked == false)
                {
                    optEndTime.Checked = true;
                }
                else
                {
                    EnableEndTime(true);
                }

                // Minimum is set before Value because NumericUpDown rejects a Value outside
                // Minimum..Maximum.
                numReplayCount.Minimum = Pattern.EndlessReplayCount;
                numReplayCount.Value = Pattern.EndlessReplayCount;
                cboShuffle.Enabled = false;
                cboShuffle.SelectedIndex = 0;

                // Besides locking the interval fields, this resets them to their minimums.
                EnableRepeatInterval(false);
                numReplayCount.Enabled = false;
                optReplayCnt.Enabled = false;
                // Replaces the list with relay numbers; the first entry is selected when nothing
                // matches.
                GetAllMakeNumbers();
                if (this.cboActivationNo.SelectedIndex == -1)
                {
                    this.cboActivationNo.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Chime mode starts in end-time mode with the default replay count, and the interval,
        /// shuffle and replay-count radio available again.
        /// </summary>
        private void optChime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!optChime.Checked)
            {
                return;
            }
            lblActivationNo.Text = this.optChime.Text;
            // As in relay mode, Minimum is set before Value so the assignment stays in range.
            numReplayCount.Minimum = Pattern.DefaultReplayCountInt;
            numReplayCount.Value = Pattern.DefaultReplayCountInt;
            numReplayCount.Enabled = false;

            if (optEndTime.Checked == false)
            {
                optEndTime.Checked = true;
            }
            else
            {
                EnableEndTime(true);
            }

            // Relay mode disables this radio, so it has to be enabled again here.
            optReplayCnt.Enabled = true;
            EnableRepeatInterval(true);
            cboShuffle.Enabled = true;
            cboShuffle.SelectedIndex = 0;
            // Clears the relay entries first, because GetAllPlaylistNumbers only appends.
            cboActivationNo.Items.Clear();
            GetAllPlaylistNumbers();
            // The Count check avoids selecting index 0 in an empty list.
            if (cboActivationNo.Items.Count > 0 && this.cboActivationNo.SelectedIndex == -1)
            {
                this.cboActivationNo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// On invalid input Valid has already shown the error, and the dialog stays open for
        /// correction.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (!Valid())
            {
                return;
            }
            UpdateMemValues();
            // Close on a modal form leaves DialogResult as Cancel, so IsDirty, not DialogResult,
            // shows that changes were saved.
            this.Close();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only chime steps in replay-count mode depend on the count: e.g. 2 enables the interval,
        /// and going back to 1 disables it and resets it to its minimum.
        /// </summary>
        private void numReplayCount_ValueChanged(object sender, EventArgs e)
        {
            if (!optChime.Checked)
            {
                return;
            }
            if (!optReplayCnt.Checked)
            {
                return;
            }
            if (numReplayCount.Value > 1)
            {
                EnableRepeatInterval(true);
            }
            else
            {
                EnableRepeatInterval(false);
            }
        }

        /// <summary>
        /// This and the five handlers below check each typed value after the key is released and
        /// pull it back to its limit; the hour limits come from Pattern.
        /// </summary>
        private void updStartHr_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updStartHr.Value > Pattern.MaxStartTime.Hour)
            {
                updStartHr.Value = Pattern.MaxStartTime.Hour;
            }
        }

        private void updStartMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updStartMin.Value > MaxMinuteSecondValue)
            {
                updStartMin.Value = MaxMinuteSecondValue;
            }
        }

        private void updStartSec_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updStartSec.Value > MaxMinuteSecondValue)
            {
                updStartSec.Value = MaxMinuteSecondValue;
            }
        }

        private void updEndHr_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updEndHr.Value > Pattern.MaxEndTime.Hour)
            {
                updEndHr.Value = Pattern.MaxEndTime.Hour;
            }
        }

        private void updEndMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updEndMin.Value > MaxMinuteSecondValue)
            {
                updEndMin.Value = MaxMinuteSecondValue;
            }
        }

        private void updEndSec_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updEndSec.Value > MaxMinuteSecondValue)
            {
                updEndSec.Value = MaxMinuteSecondValue;
            }
        }



        /// <summary>
        /// End-time mode fixes the replay count at the default and locks it, and makes sure the
        /// interval and end fields are editable.
        /// </summary>
        private void optEndTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!optEndTime.Checked)
            {
                return;
            }
            _isEndTimeSelected = true;
            numReplayCount.Value = Pattern.DefaultReplayCountInt;
            numReplayCount.Enabled = false;
            // The check avoids calling EnableRepeatInterval again when the interval is already
            // enabled.
            if (!updRepeatIntMin.Enabled)
            {
                EnableRepeatInterval(true);
            }

            EnableEndTime(true);

            // EnableEndTime just enabled all three end fields, so the maximum-hour rule is run
            // again to relock minutes and seconds at the top hour.
            updEndHr_ValueChanged(sender, e);
        }

        /// <summary>
        /// Replay-count mode is available only for chime steps; it disables the end fields and lets
        /// the count decide the interval.
        /// </summary>
        private void optReplayCnt_CheckedChanged(object sender, EventArgs e)
        {
            if (!optChime.Checked)
            {
                return;
            }
            if (!optReplayCnt.Checked)
            {
                return;
            }
            numReplayCount.Enabled = true;
            _isEndTimeSelected = false;
            EnableEndTime(false);

            // Outside loading, switching modes starts over from the default count; during Load the
            // value just read from the step is kept.
            if (!_isLoading)
            {
                numReplayCount.Minimum = Pattern.DefaultReplayCountInt;
                numReplayCount.Value = Pattern.DefaultReplayCountInt;
            }

            if (numReplayCount.Value > 1)
            {
                EnableRepeatInterval(true);
            }
            else
            {
                EnableRepeatInterval(false);
            }
        }

        /// <summary>
        /// Enables all three fields whatever the hour is, so the maximum-hour lock from
        /// updEndHr_ValueChanged must be applied afterwards where it matters.
        /// </summary>
        private void EnableEndTime(bool enable)
        {
            this.updEndHr.Enabled = enable;
            this.updEndMin.Enabled = enable;
            this.updEndSec.Enabled = enable;
        }

        /// <summary>
        /// A negative typed count in chime replay-count mode is replaced by the default count.
        /// </summary>
        private void numReplayCount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!optChime.Checked)
            {
                return;
            }
            if (this.optReplayCnt.Checked)
            {
                if (numReplayCount.Value < 0)
                {
                    numReplayCount.Value = Pattern.DefaultReplayCountInt;
                }
            }
        }

        private void updEndSec_ValueChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// At the maximum of 99 minutes the seconds are zeroed and locked, so the longest interval
        /// is 99:00; otherwise seconds follow whether the minutes field is enabled.
        /// </summary>
        private void updRepeatIntMin_ValueChanged(object sender, System.EventArgs e)
        {
            if (updRepeatIntMin.Value >= updRepeatIntMin.Maximum)
            {
                updRepeatIntSec.Value = updRepeatIntSec.Minimum;
                updRepeatIntSec.Enabled = false;
            }
            else if (!updRepeatIntMin.Enabled)
            {
                updRepeatIntSec.Enabled = false;
            }
            else
            {
                updRepeatIntSec.Enabled = true;
            }

        }

        /// <summary>
        /// At the maximum end hour, minutes and seconds are zeroed and locked, so the latest end
        /// time is 36:00:00; below it both are editable again.
        /// </summary>
        private void updEndHr_ValueChanged(object sender, System.EventArgs e)
        {
            if (updEndHr.Value < updEndHr.Maximum)
            {
                updEndMin.Enabled = true;
                updEndSec.Enabled = true;
            }
            else
            {
                updEndMin.Value = updEndMin.Minimum;
                updEndSec.Value = updEndSec.Minimum;
                updEndMin.Enabled = false;
                updEndSec.Enabled = false;
            }
        }
        #endregion // End of Event Handlers

        #region Private Methods
        /// <summary>
        /// The start time is always checked, and the end-time checks apply only in end-time mode.
        /// E.g. start 10:00:00 with end 10:00:00 fails, because the start must be strictly earlier.
        /// </summary>
        private bool Valid()
        {
            PatternClock startTime = new PatternClock((int)updStartHr.Value, (int)updStartMin.Value, (int)updStartSec.Value);
            PatternClock endTime = new PatternClock((int)updEndHr.Value, (int)updEndMin.Value, (int)updEndSec.Value);

            if (startTime > Pattern.MaxStartTime)
            {
                MessageBox.Show(AppUtil.GetMessage("ERR_PATTERN_INVALID_STARTTIME"),
                    AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (optEndTime.Checked && (endTime > Pattern.MaxEndTime))
            {
                MessageBox.Show(AppUtil.GetMessage("ERR_PATTERN_INVALID_ENDTIME"),
                    AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (optEndTime.Checked && (startTime >= endTime))
            {
                MessageBox.Show(AppUtil.GetMessage("ERR_PATTERN_STARTTIME_GT_ENDTIME"),
                    AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends without clearing. Each entry is a prefix followed by the number padded to three
        /// digits, e.g. 7 becomes 007 after the prefix.
        /// </summary>
        private void GetAllPlaylistNumbers()
        {
            #region CM
            for (int i = FileManagerUtil.PlaylistCMStart; i <= FileManagerUtil.PlaylistCMEnd; i++)
            {
                this.cboActivationNo.Items.Add(string.Format("{0}{1:000}", Pattern.ActivationCM, i));
            }

            #endregion

            #region BGM
            // BGM entries follow the CM entries, so all CM numbers come first in the list.
            for (int i = FileManagerUtil.PlaylistBGMStart; i <= FileManagerUtil.PlaylistBGMEnd; i++)
            {
                this.cboActivationNo.Items.Add(string.Format("{0}{1:000}", Pattern.ActivationBGM, i));
            }
            #endregion
        }

        /// <summary>
        /// Clears the list and adds relays 1 to Pattern.MaxRelays, with no padding on the number.
        /// </summary>
        private void GetAllMakeNumbers()
        {
            this.cboActivationNo.Items.Clear();
            for(int i=1; i <= Pattern.MaxRelays; i++)
            {
                this.cboActivationNo.Items.Add(string.Format("{0}{1}", Pattern.ActivationMake, i));
            }
        }

        // copies the edited values back into the step data and marks it dirty on change
        private void UpdateMemValues()
        {
            #region starttime
            // Zero-padded to two digits, e.g. 1 h 5 min 0 s becomes "01:05:00". The text
            // comparison means a stored value formatted differently, such as "1:05:00", also
            // counts as a change.
            string newValue = string.Format("{0:00}:{1:00}:{2:00}", updStartHr.Value, updStartMin.Value, updStartSec.Value);
            if (_editingStep.StartTime.CompareTo(newValue) != 0)
            {
                _isDirty = true;
                _editingStep.StartTime = newValue;
                // Both clocks are created on demand, as a step may come without them.
                if (_editingStep.StartTimeClk == null)
                {
                    // Each part is then copied from the controls so that the clock matches the new
                    // text.
                    _editingStep.StartTimeClk = new PatternClock();
                }
                _editingStep.StartTimeClk.Hour = (int)updStartHr.Value;
                _editingStep.StartTimeClk.Minute = (int)updStartMin.Value;
                _editingStep.StartTimeClk.Second = (int)updStartSec.Value;
            }
            #endregion

            #region endtime
            // In replay-count mode the stored end time is left as it was.
            if (optEndTime.Checked)
            {
                newValue = string.Format("{0:00}:{1:00}:{2:00}", updEndHr.Value, updEndMin.Value, updEndSec.Value);
                if (_editingStep.EndTime.CompareTo(newValue) != 0)
                {
                    if (!_isDirty)
                    {
                        _isDirty = true;
                    }
                    _editingStep.EndTime = newValue;
                    if (_editingStep.EndTimeClk == null)
                    {
                        _editingStep.EndTimeClk = new PatternClock();
                    }
                    _editingStep.EndTimeClk.Hour = (int)updEndHr.Value;
                    _editingStep.EndTimeClk.Minute = (int)updEndMin.Value;
                    _editingStep.EndTimeClk.Second = (int)updEndSec.Value;
                }
            }
            #endregion

            #region activation
            // The combo text is taken as the activation, whether it came from the relay list or
            // the playlist list.
            if (_editingStep.Activation.CompareTo(this.cboActivationNo.Text) != 0)
            {
                if (!_isDirty)
                {
                    _isDirty = true;
                }
                _editingStep.Activation = this.cboActivationNo.Text;
            }
            #endregion

            #region repcnt
            // Only chime steps write the replay count back; a relay step keeps its stored count.
            if (optChime.Checked)
            {
                // The decimal value is written as plain digits, e.g. "3".
                newValue = numReplayCount.Value.ToString();
                if (_editingStep.ReplayCnt.CompareTo(newValue) != 0)
                {
                    if (!_isDirty)
                    {
                        _isDirty = true;
                    }
                    _editingStep.ReplayCnt = newValue;
                }
            }
            #endregion

            #region repeat Interval
            // Always written in "MM:SS" form, e.g. 1 minute 30 seconds becomes "01:30", even while
            // the interval fields are disabled and reset.
            newValue = string.Format("{0:00}:{1:00}", updRepeatIntMin.Value, updRepeatIntSec.Value);
            if (_editingStep.RepeatInterval.CompareTo(newValue) != 0)
            {
                if (!_isDirty)
                {
                    _isDirty = true;
                }
                _editingStep.RepeatInterval = newValue;
            }
            #endregion

            #region shuffle
            // Index 1 is the on entry that Load added second.
            if (cboShuffle.SelectedIndex == 1)
            {
                newValue = Pattern.ShuffleOn;    // on
            }
            else
            {
                newValue = Pattern.ShuffleOff; // off
            }
            if (_editingStep.Shuffle.CompareTo(newValue) != 0)
            {
                if (!_isDirty)
                {
                    _isDirty = true;
                }
                _editingStep.Shuffle = newValue;
            }
            #endregion

            #region store end time or replay count
            // Together these two checks make StoreEndTime match whichever mode radio is checked,
            // and they mark the step dirty only when it flips.
            if (_editingStep.StoreEndTime == true && optReplayCnt.Checked)
            {
                if (!_isDirty)
                {
                    _isDirty = true;
                }
                _editingStep.StoreEndTime = false;
            }
            if (_editingStep.StoreEndTime == false && optEndTime.Checked)
            {
                if (!_isDirty)
                {
                    _isDirty = true;
                }
                _editingStep.StoreEndTime = true;
            }
            #endregion
        }

        /// <summary>
        /// Sets the start time.
        /// </summary>
        /// <param name="time">recTime</param>
        private void SetStartTime(PatternClock time)
        {
            // With no stored clock, the fields show Pattern.MinStartTime.
            if (time == null)
            {
                updStartSec.Value = Pattern.MinStartTime.Second;
                updStartMin.Value = Pattern.MinStartTime.Minute;
                updStartHr.Value = Pattern.MinStartTime.Hour;
                return;
            }

            // Each part is clamped into its control's range in the order seconds, minutes, hour;
            // e.g. hour 40 loads as 35, the start-hour maximum.
            if (time.Second > updStartSec.Maximum)
            {
                updStartSec.Value = updStartSec.Maximum;
            }
            else if (time.Second < updStartSec.Minimum)
            {
                updStartSec.Value = updStartSec.Minimum;
            }
            else
            {
                updStartSec.Value = time.Second;
            }

            if (time.Minute > updStartMin.Maximum)
            {
                updStartMin.Value = updStartMin.Maximum;
            }
            else if (time.Minute < updStartMin.Minimum)
            {
                updStartMin.Value = updStartMin.Minimum;
            }
            else
            {
                updStartMin.Value = time.Minute;
            }

            if (time.Hour > updStartHr.Maximum)
            {
                updStartHr.Value = updStartHr.Maximum;
            }
            else if (time.Hour < updStartHr.Minimum)
            {
                updStartHr.Value = updStartHr.Minimum;
            }
            else
            {
                updStartHr.Value = time.Hour;
            }
        }

        /// <summary>
        /// Sets the end time.
        /// </summary>
        /// <param name="time">endTime</param>
        private void SetEndTime(PatternClock time)
        {
            // With no stored clock, the fields show Pattern.MinEndTime, again setting the hour
            // last so that the maximum-hour lock still applies.
            if (time == null)
            {
                updEndSec.Value = Pattern.MinEndTime.Second;
                updEndMin.Value = Pattern.MinEndTime.Minute;
                updEndHr.Value = Pattern.MinEndTime.Hour;
                return;
            }
            // Hour is assigned last so that updEndHr_ValueChanged runs after minutes and seconds
            // are in place. At the maximum hour it then zeroes them, e.g. a stored 36:10:00 loads
            // as 36:00:00. Each part is clamped into its control range, as in SetStartTime.
            updEndSec.Value = Math.Min(Math.Max(time.Second, updEndSec.Minimum), updEndSec.Maximum);
            updEndMin.Value = Math.Min(Math.Max(time.Minute, updEndMin.Minimum), updEndMin.Maximum);
            updEndHr.Value = Math.Min(Math.Max(time.Hour, updEndHr.Minimum), updEndHr.Maximum);
        }

        /// <summary>
        /// Sets the activation. Decide relay or chime.
        /// </summary>
        /// <param name="act"></param>
        private void SetActivation(string act)
        {
            // Any activation without the relay prefix, including an empty one, is treated as a
            // chime. Checking the radio runs its handler, which rebuilds the list before the text
            // is set below.
            if (act.StartsWith(Pattern.ActivationMake))
            {
                this.optRelay.Checked = true;
            }
            else
            {
                this.optChime.Checked = true;
            }
            this.cboActivationNo.Text = act;
        }

        /// <summary>
        /// Sets the repeat interval.
        /// </summary>
        /// <param name="repValue">e.g. 0:10</param>
        private void SetRepeatInterval(string repValue)
        {
            // Expects "MM:SS", minutes first.
            string[] intervals = repValue.Split(':');
            // A value without a colon or with non-numeric parts leaves the fields untouched.
            int secPart, minPart;
            if (intervals.Length >= 2 && int.TryParse(intervals[1], out secPart) && int.TryParse(intervals[0], out minPart))
            {
                // E.g. "05:55": 55 is above the 50-second maximum, so the seconds become 0 and the
                // minutes 6, giving 06:00; "05:45" loads as 05:40, because
                // updRepeatIntSec_ValueChanged rounds down to a multiple of 10.
                decimal secValue = secPart;
                decimal minValue = minPart;

                // check sec
                if (secValue > updRepeatIntSec.Maximum)
                {
                    updRepeatIntSec.Value = updRepeatIntSec.Minimum;
                    ++minValue;
                }
                else
                {
                    updRepeatIntSec.Value = secValue;
                }
                // check min
                if (minValue >= updRepeatIntMin.Maximum)
                {
                    // 99 minutes or more, including minutes raised by the seconds overflow, gives
                    // exactly 99:00, as updRepeatIntMin_ValueChanged also requires.
                    updRepeatIntMin.Value = updRepeatIntMin.Maximum;
                    updRepeatIntSec.Value = updRepeatIntSec.Minimum;
                }
                else
                {
                    updRepeatIntMin.Value = minValue;
                }
            }
        }
        /// <summary>
        /// The seconds stay locked at the maximum minute even when the interval is enabled.
        /// Disabling also resets both fields to their minimums, and the minutes change then runs
        /// updRepeatIntMin_ValueChanged, which keeps the seconds locked.
        /// </summary>
        private void EnableRepeatInterval(bool enable)
        {
            updRepeatIntMin.Enabled = enable;
            if (updRepeatIntMin.Value == updRepeatIntMin.Maximum)
            {
                updRepeatIntSec.Enabled = false;
            }
            else
            {
                updRepeatIntSec.Enabled = enable;
            }

            // when disabled, set to minimum
            if (!enable)
            {
                updRepeatIntMin.Value = updRepeatIntMin.Minimum;
                updRepeatIntSec.Value = updRepeatIntSec.Minimum;
            }
        }
        #endregion

        /// <summary>
        /// Pulls typed minutes back into the control's range after each key release.
        /// </summary>
        private void updRepeatIntMin_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (updRepeatIntMin.Value < 0)
            {
                updRepeatIntMin.Value = updRepeatIntMin.Minimum;
            }
            if (updRepeatIntMin.Value > updRepeatIntMin.Maximum)
            {
                updRepeatIntMin.Value = updRepeatIntMin.Maximum;
            }
        }

        /// <summary>
        /// Keeps the seconds on multiples of 10, e.g. 37 becomes 30. The assignment fires this
        /// handler again, which then finds no remainder and stops.
        /// </summary>
        private void updRepeatIntSec_ValueChanged(object sender, System.EventArgs e)
        {
            if ((updRepeatIntSec.Value % 10) != 0)
            {
                updRepeatIntSec.Value -= (updRepeatIntSec.Value % 10);
            }
        }

        /// <summary>
        /// When focus leaves, any out-of-range seconds are pulled back into the control's range.
        /// </summary>
        private void updRepeatIntSec_Leave(object sender, System.EventArgs e)
        {
            if (updRepeatIntSec.Value < updRepeatIntSec.Minimum)
            {
                updRepeatIntSec.Value = updRepeatIntSec.Minimum;
            }
            if (updRepeatIntSec.Value > updRepeatIntSec.Maximum)
            {
                updRepeatIntSec.Value = updRepeatIntSec.Maximum;
            }
        }


    }
}
