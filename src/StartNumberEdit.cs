/*
 * A modal dialog that edits one start-number entry: its type, a playlist/pattern/relay number, an
 * operating mode, a repeat count, a minute/second interval, shuffle and a CM backup flag. The
 * caller sets the properties and ControlIPEdit before showing the form. StartNumberEdit_Load
 * builds the lists, hooks the change handlers and checks the radio button matching Type, which
 * rebuilds the combos through FillPRORCombo and sets which controls are enabled through
 * EnableScreen. btnOK_Click validates the interval, writes each control back into its field and
 * raises the dirty flag when something changed. The caller then reads DirtyKeyData and the
 * getters.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ErrorLogger;

namespace TORNEVAN
{
    /// <summary>
    /// StartNumberEdit の概要の説明です。
    /// </summary>
    public class StartNumberEdit : System.Windows.Forms.Form
    {
        #region const宣言
        /// <summary>プレイリスト/リレーコマンド一覧の数</summary>
        private const int _playllistCount = 999;

        /// <summary>プレイリスト/リレー番号の書式化</summary>
        private const string _playlistFormat = "{0:000}";

        /// <summary>出力先文字列分割文字</summary>
        private const char _outputDestSeperator = ',';

        /// <summary>停止開始番号1</summary>
        private const int _stopStrtNo1 = 15;

        /// <summary>停止開始番号2</summary>
        private const int _stopStrtNo2 = 14;

        /// <summary>削除開始番号</summary>
        private const int _delStrtNo = 13;

        /// <summary>録音開始番号</summary>
        private const int _recStrtNo = 12;

        /// <summary>フェード開始番号</summary>
        private const int _fadeStrtNo = 11;

        /// <summary>繰り返し回数最小値</summary>
        private const int _repFreqMin = 1;

        /// <summary>繰り返し回数最大値</summary>
        private const int _repFreqMax = 99;

        /// <summary>繰り返し回数デフォルト値</summary>
        private const int _defaultRepFreq = 1;

        /// <summary>設定なし</summary>
        private const int _minNullVal = -1;
        #endregion

        #region メンバ変数宣言
        /// <summary>
        /// Load sets its text to the CIP or FK message with the start number appended.
        /// </summary>
        private System.Windows.Forms.Label lblStartNo;
        /// <summary>繰り返し回数</summary>
        private System.Windows.Forms.Label lblRepFreq;
        /// <summary>時報間隔</summary>
        private System.Windows.Forms.Label lblTimeInt;
        /// <summary>分</summary>
        private System.Windows.Forms.Label lblMin;
        /// <summary>ｼｬｯﾌﾙ</summary>
        private System.Windows.Forms.Label lblShuffle;
        /// <summary>ｼｬｯﾌﾙドロップダウンリスト</summary>
        private System.Windows.Forms.ComboBox cmbShuffle;
        /// <summary>CM予備系指定ラベル</summary>
        private System.Windows.Forms.Label lblEmergency;
        /// <summary>CM予備系指定ドロップダウンリスト</summary>
        private System.Windows.Forms.ComboBox cmbEmergency;
        /// <summary>ＯＫボタン</summary>
        private System.Windows.Forms.Button btnOK;
        /// <summary>GroupBox</summary>
        private System.Windows.Forms.GroupBox grpGroup;
        /// <summary>キャンセルボタン</summary>
        private System.Windows.Forms.Button btnCancel;
        /// <summary>numericUpDown</summary>
        private System.Windows.Forms.NumericUpDown updMin;
        /// <summary>numericUpDown2</summary>
        private System.Windows.Forms.NumericUpDown updSec;
        /// <summary>秒</summary>
        private System.Windows.Forms.Label lblSec;
        /// <summary>更新フラグ</summary>
        private bool _dirty;
        /// <summary>スタートナンバー編集フォームの遷移元で区分</summary>
        private bool _controlIPEdit;

        /// <summary>種別</summary>
        private string _type;
        /// <summary>動作モード</summary>
        private string _ORMode;
        /// <summary>開始番号</summary>
        private int _startNumber;
        /// <summary>プレイリスト/リレー番号</summary>
        private string _PRName;
        /// <summary>繰り返し回数</summary>
        private string _repFreq;
        /// <summary>時間間隔（分）</summary>
        private int _min = 0;
        /// <summary>時間間隔（秒）</summary>
        private int _sec = 0;
        /// <summary>シャッフル</summary>
        private string _shuffle;
        /// <summary>予備CM指定</summary>
        private string _emergency;

        /// <summary>フォーム読込時の分設定</summary>
        private int _lastMinVal;
        /// <summary>
        /// Index 0 is the endless entry and indices 1 to 99 hold the counts 1 to 99, so an index
        /// equals the count it shows.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRepFreq;
        /// <summary>フォーム読込時の秒設定</summary>
        private int _lastSecVal;
        /// <summary>
        /// Its items depend on the checked type and are rebuilt by FillPRORCombo each time the type
        /// changes.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPRName;
        private System.Windows.Forms.Label lblPRName;
        /// <summary>
        /// Holds day/continue for patterns or continuous/single for playlists; index 0 of the
        /// playlist modes is the one that unlocks repeat count and interval.
        /// </summary>
        private System.Windows.Forms.Label lblORMode;
        private System.Windows.Forms.ComboBox cmbORMode;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.RadioButton rdoNone;
        private System.Windows.Forms.RadioButton rdoPattern;
        private System.Windows.Forms.RadioButton rdoRelay;
        private System.Windows.Forms.RadioButton rdoPlaylist;
        private System.Windows.Forms.RadioButton rdoProofreading;
        private System.Windows.Forms.RadioButton rdoBGMStop;
        private System.Windows.Forms.RadioButton rdoCMStop;
        private System.Windows.Forms.RadioButton rdoRelayStop;
        private System.Windows.Forms.RadioButton rdoFade;
        private System.Windows.Forms.RadioButton rdoRecording;
        private System.Windows.Forms.RadioButton rdoDeletion;
        private System.Windows.Forms.RadioButton rdoPatternStop;
        /// <summary>
        /// 更新フラグ管理プロパティ
        /// </summary>
        public bool DirtyKeyData
        {
            // Stays false after Cancel, and after OK when no control differs from the values
            // passed in.
            get
            {
                // Only btnOK_Click sets the field to true; Load resets it to false.
                return _dirty;
            }
        }

        /// <summary>
        /// スタートナンバー編集フォームの遷移元フラグプロパティ
        /// </summary>
        public bool ControlIPEdit
        {
            // Read only in Load, so it must be assigned before the form is shown.
            set { _controlIPEdit = value; }
        }

        /// <summary>
        /// 種別プロパティ
        /// </summary>
        public string Type
        {
            // Holds the localized type label text, such as the ID_STG_PTN message; btnOK writes
            // _noneDisplay here for the none type.
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// 動作モードプロパティ
        /// </summary>
        public string ORMode
        {
            get { return this._ORMode; }
            set { this._ORMode = value; }
        }

        /// <summary>
        /// 開始番号プロパティ（set処理のみ行う）
        /// </summary>
        public int StartNumber
        {
            // Only displayed, appended to lblStartNo, and checked against the proofreading row;
            // the form never changes it.
            set { this._startNumber = value; }
        }

        /// <summary>
        /// プレイリスト/リレー番号プロパティ
        /// </summary>
        public string PRName
        {
            get { return this._PRName; }
            // For playlists this is the three-digit text such as "007", for relays a plain number,
            // and for patterns a pattern name.
            set { this._PRName = value; }
        }

        /// <summary>
        /// 繰り返し回数プロパティ
        /// </summary>
        public string RepFreq
        {
            get { return this._repFreq; }
            set { this._repFreq = value; }
        }

        /// <summary>
        /// 時間間隔（分）プロパティ
        /// </summary>
        public int TimeIntMin
        {
            // A value of -1 (_minNullVal) means no interval; btnOK writes -1 when the minute
            // control is disabled.
            get { return this._min; }
            set { this._min = value; }
        }

        /// <summary>
        /// 時間間隔（秒）プロパティ
        /// </summary>
        public int TimeIntSec
        {
            // Must lie within 0 to 50 when minutes are set, because Load assigns it straight to
            // updSec.Value.
            get { return this._sec; }
            set { this._sec = value; }
        }

        /// <summary>
        /// シャッフルプロパティ
        /// </summary>
        public string Shuffle
        {
            get { return this._shuffle; }
            set { this._shuffle = value; }
        }

        /// <summary>
        /// 予備CM指定プロパティ
        /// </summary>
        public string Emergency
        {
            get { return this._emergency; }
            set { this._emergency = value; }
        }
        #endregion

        #region フォーム変数
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.Container components = null;
        /// <summary>名称設定なし</summary>
        private string _noneDisplay = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// フォームコンストラクタ
        /// </summary>
        public StartNumberEdit()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // The flag starts clear so that only a changing OK press raises it.
            _dirty = false;

            // Every stored value except _type starts as zero or empty. Load calls _type.Equals, so
            // Type must be assigned before the form loads.
            _startNumber = 0;
            _PRName = string.Empty;
            _ORMode = string.Empty;
            _repFreq = string.Empty;
            _min = 0;
            _sec = 0;
            _shuffle = string.Empty;
            _emergency = string.Empty;
        }
        #endregion

        #region 後始末
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は、false です。</param>
        protected override void Dispose( bool disposing )
        {
            // Only managed cleanup runs when called with disposing true, and the base form always
            // runs afterwards.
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

        #region Windows フォーム デザイナ生成のコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartNumberEdit));
            this.lblStartNo = new System.Windows.Forms.Label();
            this.lblORMode = new System.Windows.Forms.Label();
            this.cmbORMode = new System.Windows.Forms.ComboBox();
            this.lblRepFreq = new System.Windows.Forms.Label();
            this.lblTimeInt = new System.Windows.Forms.Label();
            this.updMin = new System.Windows.Forms.NumericUpDown();
            this.updSec = new System.Windows.Forms.NumericUpDown();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblShuffle = new System.Windows.Forms.Label();
            this.cmbShuffle = new System.Windows.Forms.ComboBox();
            this.lblEmergency = new System.Windows.Forms.Label();
            this.cmbEmergency = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.cmbRepFreq = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbPRName = new System.Windows.Forms.ComboBox();
            this.lblPRName = new System.Windows.Forms.Label();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoDeletion = new System.Windows.Forms.RadioButton();
            this.rdoRecording = new System.Windows.Forms.RadioButton();
            this.rdoFade = new System.Windows.Forms.RadioButton();
            this.rdoRelayStop = new System.Windows.Forms.RadioButton();
            this.rdoCMStop = new System.Windows.Forms.RadioButton();
            this.rdoBGMStop = new System.Windows.Forms.RadioButton();
            this.rdoProofreading = new System.Windows.Forms.RadioButton();
            this.rdoPlaylist = new System.Windows.Forms.RadioButton();
            this.rdoRelay = new System.Windows.Forms.RadioButton();
            this.rdoPattern = new System.Windows.Forms.RadioButton();
            this.rdoNone = new System.Windows.Forms.RadioButton();
            this.rdoPatternStop = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.updMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updSec)).BeginInit();
            this.grpGroup.SuspendLayout();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStartNo
            // 
            this.lblStartNo.AccessibleDescription = resources.GetString("lblStartNo.AccessibleDescription");
            this.lblStartNo.AccessibleName = resources.GetString("lblStartNo.AccessibleName");
            this.lblStartNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStartNo.Anchor")));
            this.lblStartNo.AutoSize = ((bool)(resources.GetObject("lblStartNo.AutoSize")));
            this.lblStartNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStartNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStartNo.Dock")));
            this.lblStartNo.Enabled = ((bool)(resources.GetObject("lblStartNo.Enabled")));
            this.lblStartNo.Font = ((System.Drawing.Font)(resources.GetObject("lblStartNo.Font")));
            this.lblStartNo.Image = ((System.Drawing.Image)(resources.GetObject("lblStartNo.Image")));
            this.lblStartNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartNo.ImageAlign")));
            this.lblStartNo.ImageIndex = ((int)(resources.GetObject("lblStartNo.ImageIndex")));
            this.lblStartNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStartNo.ImeMode")));
            this.lblStartNo.Location = ((System.Drawing.Point)(resources.GetObject("lblStartNo.Location")));
            this.lblStartNo.Name = "lblStartNo";
            this.lblStartNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStartNo.RightToLeft")));
            this.lblStartNo.Size = ((System.Drawing.Size)(resources.GetObject("lblStartNo.Size")));
            this.lblStartNo.TabIndex = ((int)(resources.GetObject("lblStartNo.TabIndex")));
            this.lblStartNo.Text = resources.GetString("lblStartNo.Text");
            this.lblStartNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStartNo.TextAlign")));
            this.lblStartNo.Visible = ((bool)(resources.GetObject("lblStartNo.Visible")));
            // 
            // lblORMode
            // 
            this.lblORMode.AccessibleDescription = resources.GetString("lblORMode.AccessibleDescription");
            this.lblORMode.AccessibleName = resources.GetString("lblORMode.AccessibleName");
            this.lblORMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblORMode.Anchor")));
            this.lblORMode.AutoSize = ((bool)(resources.GetObject("lblORMode.AutoSize")));
            this.lblORMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblORMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblORMode.Dock")));
            this.lblORMode.Enabled = ((bool)(resources.GetObject("lblORMode.Enabled")));
            this.lblORMode.Font = ((System.Drawing.Font)(resources.GetObject("lblORMode.Font")));
            this.lblORMode.Image = ((System.Drawing.Image)(resources.GetObject("lblORMode.Image")));
            this.lblORMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblORMode.ImageAlign")));
            this.lblORMode.ImageIndex = ((int)(resources.GetObject("lblORMode.ImageIndex")));
            this.lblORMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblORMode.ImeMode")));
            this.lblORMode.Location = ((System.Drawing.Point)(resources.GetObject("lblORMode.Location")));
            this.lblORMode.Name = "lblORMode";
            this.lblORMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblORMode.RightToLeft")));
            this.lblORMode.Size = ((System.Drawing.Size)(resources.GetObject("lblORMode.Size")));
            this.lblORMode.TabIndex = ((int)(resources.GetObject("lblORMode.TabIndex")));
            this.lblORMode.Text = resources.GetString("lblORMode.Text");
            this.lblORMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblORMode.TextAlign")));
            this.lblORMode.Visible = ((bool)(resources.GetObject("lblORMode.Visible")));
            // 
            // cmbORMode
            // 
            this.cmbORMode.AccessibleDescription = resources.GetString("cmbORMode.AccessibleDescription");
            this.cmbORMode.AccessibleName = resources.GetString("cmbORMode.AccessibleName");
            this.cmbORMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbORMode.Anchor")));
            this.cmbORMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbORMode.BackgroundImage")));
            this.cmbORMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbORMode.Dock")));
            this.cmbORMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbORMode.Enabled = ((bool)(resources.GetObject("cmbORMode.Enabled")));
            this.cmbORMode.Font = ((System.Drawing.Font)(resources.GetObject("cmbORMode.Font")));
            this.cmbORMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbORMode.ImeMode")));
            this.cmbORMode.IntegralHeight = ((bool)(resources.GetObject("cmbORMode.IntegralHeight")));
            this.cmbORMode.ItemHeight = ((int)(resources.GetObject("cmbORMode.ItemHeight")));
            this.cmbORMode.Location = ((System.Drawing.Point)(resources.GetObject("cmbORMode.Location")));
            this.cmbORMode.MaxDropDownItems = ((int)(resources.GetObject("cmbORMode.MaxDropDownItems")));
            this.cmbORMode.MaxLength = ((int)(resources.GetObject("cmbORMode.MaxLength")));
            this.cmbORMode.Name = "cmbORMode";
            this.cmbORMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbORMode.RightToLeft")));
            this.cmbORMode.Size = ((System.Drawing.Size)(resources.GetObject("cmbORMode.Size")));
            this.cmbORMode.TabIndex = ((int)(resources.GetObject("cmbORMode.TabIndex")));
            this.cmbORMode.Text = resources.GetString("cmbORMode.Text");
            this.cmbORMode.Visible = ((bool)(resources.GetObject("cmbORMode.Visible")));
            // 
            // lblRepFreq
            // 
            this.lblRepFreq.AccessibleDescription = resources.GetString("lblRepFreq.AccessibleDescription");
            this.lblRepFreq.AccessibleName = resources.GetString("lblRepFreq.AccessibleName");
            this.lblRepFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblRepFreq.Anchor")));
            this.lblRepFreq.AutoSize = ((bool)(resources.GetObject("lblRepFreq.AutoSize")));
            this.lblRepFreq.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRepFreq.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblRepFreq.Dock")));
            this.lblRepFreq.Enabled = ((bool)(resources.GetObject("lblRepFreq.Enabled")));
            this.lblRepFreq.Font = ((System.Drawing.Font)(resources.GetObject("lblRepFreq.Font")));
            this.lblRepFreq.Image = ((System.Drawing.Image)(resources.GetObject("lblRepFreq.Image")));
            this.lblRepFreq.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRepFreq.ImageAlign")));
            this.lblRepFreq.ImageIndex = ((int)(resources.GetObject("lblRepFreq.ImageIndex")));
            this.lblRepFreq.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblRepFreq.ImeMode")));
            this.lblRepFreq.Location = ((System.Drawing.Point)(resources.GetObject("lblRepFreq.Location")));
            this.lblRepFreq.Name = "lblRepFreq";
            this.lblRepFreq.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblRepFreq.RightToLeft")));
            this.lblRepFreq.Size = ((System.Drawing.Size)(resources.GetObject("lblRepFreq.Size")));
            this.lblRepFreq.TabIndex = ((int)(resources.GetObject("lblRepFreq.TabIndex")));
            this.lblRepFreq.Text = resources.GetString("lblRepFreq.Text");
            this.lblRepFreq.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblRepFreq.TextAlign")));
            this.lblRepFreq.Visible = ((bool)(resources.GetObject("lblRepFreq.Visible")));
            // 
            // lblTimeInt
            // 
            this.lblTimeInt.AccessibleDescription = resources.GetString("lblTimeInt.AccessibleDescription");
            this.lblTimeInt.AccessibleName = resources.GetString("lblTimeInt.AccessibleName");
            this.lblTimeInt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTimeInt.Anchor")));
            this.lblTimeInt.AutoSize = ((bool)(resources.GetObject("lblTimeInt.AutoSize")));
            this.lblTimeInt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeInt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTimeInt.Dock")));
            this.lblTimeInt.Enabled = ((bool)(resources.GetObject("lblTimeInt.Enabled")));
            this.lblTimeInt.Font = ((System.Drawing.Font)(resources.GetObject("lblTimeInt.Font")));
            this.lblTimeInt.Image = ((System.Drawing.Image)(resources.GetObject("lblTimeInt.Image")));
            this.lblTimeInt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeInt.ImageAlign")));
            this.lblTimeInt.ImageIndex = ((int)(resources.GetObject("lblTimeInt.ImageIndex")));
            this.lblTimeInt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTimeInt.ImeMode")));
            this.lblTimeInt.Location = ((System.Drawing.Point)(resources.GetObject("lblTimeInt.Location")));
            this.lblTimeInt.Name = "lblTimeInt";
            this.lblTimeInt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTimeInt.RightToLeft")));
            this.lblTimeInt.Size = ((System.Drawing.Size)(resources.GetObject("lblTimeInt.Size")));
            this.lblTimeInt.TabIndex = ((int)(resources.GetObject("lblTimeInt.TabIndex")));
            this.lblTimeInt.Text = resources.GetString("lblTimeInt.Text");
            this.lblTimeInt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTimeInt.TextAlign")));
            this.lblTimeInt.Visible = ((bool)(resources.GetObject("lblTimeInt.Visible")));
            // 
            // updMin
            // 
            this.updMin.AccessibleDescription = resources.GetString("updMin.AccessibleDescription");
            this.updMin.AccessibleName = resources.GetString("updMin.AccessibleName");
            this.updMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updMin.Anchor")));
            this.updMin.Cursor = System.Windows.Forms.Cursors.Default;
            this.updMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updMin.Dock")));
            this.updMin.Enabled = ((bool)(resources.GetObject("updMin.Enabled")));
            this.updMin.Font = ((System.Drawing.Font)(resources.GetObject("updMin.Font")));
            this.updMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updMin.ImeMode")));
            this.updMin.Location = ((System.Drawing.Point)(resources.GetObject("updMin.Location")));
            this.updMin.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.updMin.Name = "updMin";
            this.updMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updMin.RightToLeft")));
            this.updMin.Size = ((System.Drawing.Size)(resources.GetObject("updMin.Size")));
            this.updMin.TabIndex = ((int)(resources.GetObject("updMin.TabIndex")));
            this.updMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updMin.TextAlign")));
            this.updMin.ThousandsSeparator = ((bool)(resources.GetObject("updMin.ThousandsSeparator")));
            this.updMin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updMin.UpDownAlign")));
            this.updMin.Visible = ((bool)(resources.GetObject("updMin.Visible")));
            // 
            // updSec
            // 
            this.updSec.AccessibleDescription = resources.GetString("updSec.AccessibleDescription");
            this.updSec.AccessibleName = resources.GetString("updSec.AccessibleName");
            this.updSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updSec.Anchor")));
            this.updSec.Cursor = System.Windows.Forms.Cursors.Default;
            this.updSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updSec.Dock")));
            this.updSec.Enabled = ((bool)(resources.GetObject("updSec.Enabled")));
            this.updSec.Font = ((System.Drawing.Font)(resources.GetObject("updSec.Font")));
            this.updSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updSec.ImeMode")));
            this.updSec.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.updSec.Location = ((System.Drawing.Point)(resources.GetObject("updSec.Location")));
            this.updSec.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.updSec.Name = "updSec";
            this.updSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updSec.RightToLeft")));
            this.updSec.Size = ((System.Drawing.Size)(resources.GetObject("updSec.Size")));
            this.updSec.TabIndex = ((int)(resources.GetObject("updSec.TabIndex")));
            this.updSec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updSec.TextAlign")));
            this.updSec.ThousandsSeparator = ((bool)(resources.GetObject("updSec.ThousandsSeparator")));
            this.updSec.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updSec.UpDownAlign")));
            this.updSec.Visible = ((bool)(resources.GetObject("updSec.Visible")));
            // 
            // lblMin
            // 
            this.lblMin.AccessibleDescription = resources.GetString("lblMin.AccessibleDescription");
            this.lblMin.AccessibleName = resources.GetString("lblMin.AccessibleName");
            this.lblMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMin.Anchor")));
            this.lblMin.AutoSize = ((bool)(resources.GetObject("lblMin.AutoSize")));
            this.lblMin.Cursor = System.Windows.Forms.Cursors.Default;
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
            // lblSec
            // 
            this.lblSec.AccessibleDescription = resources.GetString("lblSec.AccessibleDescription");
            this.lblSec.AccessibleName = resources.GetString("lblSec.AccessibleName");
            this.lblSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSec.Anchor")));
            this.lblSec.AutoSize = ((bool)(resources.GetObject("lblSec.AutoSize")));
            this.lblSec.Cursor = System.Windows.Forms.Cursors.Default;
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
            // lblShuffle
            // 
            this.lblShuffle.AccessibleDescription = resources.GetString("lblShuffle.AccessibleDescription");
            this.lblShuffle.AccessibleName = resources.GetString("lblShuffle.AccessibleName");
            this.lblShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblShuffle.Anchor")));
            this.lblShuffle.AutoSize = ((bool)(resources.GetObject("lblShuffle.AutoSize")));
            this.lblShuffle.Cursor = System.Windows.Forms.Cursors.Default;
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
            // cmbShuffle
            // 
            this.cmbShuffle.AccessibleDescription = resources.GetString("cmbShuffle.AccessibleDescription");
            this.cmbShuffle.AccessibleName = resources.GetString("cmbShuffle.AccessibleName");
            this.cmbShuffle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbShuffle.Anchor")));
            this.cmbShuffle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbShuffle.BackgroundImage")));
            this.cmbShuffle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbShuffle.Dock")));
            this.cmbShuffle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShuffle.Enabled = ((bool)(resources.GetObject("cmbShuffle.Enabled")));
            this.cmbShuffle.Font = ((System.Drawing.Font)(resources.GetObject("cmbShuffle.Font")));
            this.cmbShuffle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbShuffle.ImeMode")));
            this.cmbShuffle.IntegralHeight = ((bool)(resources.GetObject("cmbShuffle.IntegralHeight")));
            this.cmbShuffle.ItemHeight = ((int)(resources.GetObject("cmbShuffle.ItemHeight")));
            this.cmbShuffle.Location = ((System.Drawing.Point)(resources.GetObject("cmbShuffle.Location")));
            this.cmbShuffle.MaxDropDownItems = ((int)(resources.GetObject("cmbShuffle.MaxDropDownItems")));
            this.cmbShuffle.MaxLength = ((int)(resources.GetObject("cmbShuffle.MaxLength")));
            this.cmbShuffle.Name = "cmbShuffle";
            this.cmbShuffle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbShuffle.RightToLeft")));
            this.cmbShuffle.Size = ((System.Drawing.Size)(resources.GetObject("cmbShuffle.Size")));
            this.cmbShuffle.TabIndex = ((int)(resources.GetObject("cmbShuffle.TabIndex")));
            this.cmbShuffle.Text = resources.GetString("cmbShuffle.Text");
            this.cmbShuffle.Visible = ((bool)(resources.GetObject("cmbShuffle.Visible")));
            // 
            // lblEmergency
            // 
            this.lblEmergency.AccessibleDescription = resources.GetString("lblEmergency.AccessibleDescription");
            this.lblEmergency.AccessibleName = resources.GetString("lblEmergency.AccessibleName");
            this.lblEmergency.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmergency.Anchor")));
            this.lblEmergency.AutoSize = ((bool)(resources.GetObject("lblEmergency.AutoSize")));
            this.lblEmergency.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEmergency.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmergency.Dock")));
            this.lblEmergency.Enabled = ((bool)(resources.GetObject("lblEmergency.Enabled")));
            this.lblEmergency.Font = ((System.Drawing.Font)(resources.GetObject("lblEmergency.Font")));
            this.lblEmergency.Image = ((System.Drawing.Image)(resources.GetObject("lblEmergency.Image")));
            this.lblEmergency.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmergency.ImageAlign")));
            this.lblEmergency.ImageIndex = ((int)(resources.GetObject("lblEmergency.ImageIndex")));
            this.lblEmergency.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmergency.ImeMode")));
            this.lblEmergency.Location = ((System.Drawing.Point)(resources.GetObject("lblEmergency.Location")));
            this.lblEmergency.Name = "lblEmergency";
            this.lblEmergency.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmergency.RightToLeft")));
            this.lblEmergency.Size = ((System.Drawing.Size)(resources.GetObject("lblEmergency.Size")));
            this.lblEmergency.TabIndex = ((int)(resources.GetObject("lblEmergency.TabIndex")));
            this.lblEmergency.Text = resources.GetString("lblEmergency.Text");
            this.lblEmergency.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmergency.TextAlign")));
            this.lblEmergency.Visible = ((bool)(resources.GetObject("lblEmergency.Visible")));
            // 
            // cmbEmergency
            // 
            this.cmbEmergency.AccessibleDescription = resources.GetString("cmbEmergency.AccessibleDescription");
            this.cmbEmergency.AccessibleName = resources.GetString("cmbEmergency.AccessibleName");
            this.cmbEmergency.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbEmergency.Anchor")));
            this.cmbEmergency.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbEmergency.BackgroundImage")));
            this.cmbEmergency.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbEmergency.Dock")));
            this.cmbEmergency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEmergency.Enabled = ((bool)(resources.GetObject("cmbEmergency.Enabled")));
            this.cmbEmergency.Font = ((System.Drawing.Font)(resources.GetObject("cmbEmergency.Font")));
            this.cmbEmergency.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbEmergency.ImeMode")));
            this.cmbEmergency.IntegralHeight = ((bool)(resources.GetObject("cmbEmergency.IntegralHeight")));
            this.cmbEmergency.ItemHeight = ((int)(resources.GetObject("cmbEmergency.ItemHeight")));
            this.cmbEmergency.Location = ((System.Drawing.Point)(resources.GetObject("cmbEmergency.Location")));
            this.cmbEmergency.MaxDropDownItems = ((int)(resources.GetObject("cmbEmergency.MaxDropDownItems")));
            this.cmbEmergency.MaxLength = ((int)(resources.GetObject("cmbEmergency.MaxLength")));
            this.cmbEmergency.Name = "cmbEmergency";
            this.cmbEmergency.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbEmergency.RightToLeft")));
            this.cmbEmergency.Size = ((System.Drawing.Size)(resources.GetObject("cmbEmergency.Size")));
            this.cmbEmergency.TabIndex = ((int)(resources.GetObject("cmbEmergency.TabIndex")));
            this.cmbEmergency.Text = resources.GetString("cmbEmergency.Text");
            this.cmbEmergency.Visible = ((bool)(resources.GetObject("cmbEmergency.Visible")));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
            this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
            this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
            this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
            this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
            this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
            this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
            this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
            this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
            this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
            this.btnOK.Text = resources.GetString("btnOK.Text");
            this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
            this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpGroup
            // 
            this.grpGroup.AccessibleDescription = resources.GetString("grpGroup.AccessibleDescription");
            this.grpGroup.AccessibleName = resources.GetString("grpGroup.AccessibleName");
            this.grpGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpGroup.Anchor")));
            this.grpGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpGroup.BackgroundImage")));
            this.grpGroup.Controls.Add(this.cmbRepFreq);
            this.grpGroup.Controls.Add(this.lblSec);
            this.grpGroup.Controls.Add(this.lblEmergency);
            this.grpGroup.Controls.Add(this.lblShuffle);
            this.grpGroup.Controls.Add(this.updMin);
            this.grpGroup.Controls.Add(this.cmbEmergency);
            this.grpGroup.Controls.Add(this.cmbShuffle);
            this.grpGroup.Controls.Add(this.updSec);
            this.grpGroup.Controls.Add(this.lblTimeInt);
            this.grpGroup.Controls.Add(this.cmbORMode);
            this.grpGroup.Controls.Add(this.lblRepFreq);
            this.grpGroup.Controls.Add(this.lblMin);
            this.grpGroup.Controls.Add(this.lblORMode);
            this.grpGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpGroup.Dock")));
            this.grpGroup.Enabled = ((bool)(resources.GetObject("grpGroup.Enabled")));
            this.grpGroup.Font = ((System.Drawing.Font)(resources.GetObject("grpGroup.Font")));
            this.grpGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpGroup.ImeMode")));
            this.grpGroup.Location = ((System.Drawing.Point)(resources.GetObject("grpGroup.Location")));
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpGroup.RightToLeft")));
            this.grpGroup.Size = ((System.Drawing.Size)(resources.GetObject("grpGroup.Size")));
            this.grpGroup.TabIndex = ((int)(resources.GetObject("grpGroup.TabIndex")));
            this.grpGroup.TabStop = false;
            this.grpGroup.Text = resources.GetString("grpGroup.Text");
            this.grpGroup.Visible = ((bool)(resources.GetObject("grpGroup.Visible")));
            // 
            // cmbRepFreq
            // 
            this.cmbRepFreq.AccessibleDescription = resources.GetString("cmbRepFreq.AccessibleDescription");
            this.cmbRepFreq.AccessibleName = resources.GetString("cmbRepFreq.AccessibleName");
            this.cmbRepFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbRepFreq.Anchor")));
            this.cmbRepFreq.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbRepFreq.BackgroundImage")));
            this.cmbRepFreq.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbRepFreq.Dock")));
            this.cmbRepFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepFreq.Enabled = ((bool)(resources.GetObject("cmbRepFreq.Enabled")));
            this.cmbRepFreq.Font = ((System.Drawing.Font)(resources.GetObject("cmbRepFreq.Font")));
            this.cmbRepFreq.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbRepFreq.ImeMode")));
            this.cmbRepFreq.IntegralHeight = ((bool)(resources.GetObject("cmbRepFreq.IntegralHeight")));
            this.cmbRepFreq.ItemHeight = ((int)(resources.GetObject("cmbRepFreq.ItemHeight")));
            this.cmbRepFreq.Location = ((System.Drawing.Point)(resources.GetObject("cmbRepFreq.Location")));
            this.cmbRepFreq.MaxDropDownItems = ((int)(resources.GetObject("cmbRepFreq.MaxDropDownItems")));
            this.cmbRepFreq.MaxLength = ((int)(resources.GetObject("cmbRepFreq.MaxLength")));
            this.cmbRepFreq.Name = "cmbRepFreq";
            this.cmbRepFreq.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbRepFreq.RightToLeft")));
            this.cmbRepFreq.Size = ((System.Drawing.Size)(resources.GetObject("cmbRepFreq.Size")));
            this.cmbRepFreq.TabIndex = ((int)(resources.GetObject("cmbRepFreq.TabIndex")));
            this.cmbRepFreq.Text = resources.GetString("cmbRepFreq.Text");
            this.cmbRepFreq.Visible = ((bool)(resources.GetObject("cmbRepFreq.Visible")));
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmbPRName
            // 
            this.cmbPRName.AccessibleDescription = resources.GetString("cmbPRName.AccessibleDescription");
            this.cmbPRName.AccessibleName = resources.GetString("cmbPRName.AccessibleName");
            this.cmbPRName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbPRName.Anchor")));
            this.cmbPRName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbPRName.BackgroundImage")));
            this.cmbPRName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbPRName.Dock")));
            this.cmbPRName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPRName.Enabled = ((bool)(resources.GetObject("cmbPRName.Enabled")));
            this.cmbPRName.Font = ((System.Drawing.Font)(resources.GetObject("cmbPRName.Font")));
            this.cmbPRName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbPRName.ImeMode")));
            this.cmbPRName.IntegralHeight = ((bool)(resources.GetObject("cmbPRName.IntegralHeight")));
            this.cmbPRName.ItemHeight = ((int)(resources.GetObject("cmbPRName.ItemHeight")));
            this.cmbPRName.Location = ((System.Drawing.Point)(resources.GetObject("cmbPRName.Location")));
            this.cmbPRName.MaxDropDownItems = ((int)(resources.GetObject("cmbPRName.MaxDropDownItems")));
            this.cmbPRName.MaxLength = ((int)(resources.GetObject("cmbPRName.MaxLength")));
            this.cmbPRName.Name = "cmbPRName";
            this.cmbPRName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbPRName.RightToLeft")));
            this.cmbPRName.Size = ((System.Drawing.Size)(resources.GetObject("cmbPRName.Size")));
            this.cmbPRName.TabIndex = ((int)(resources.GetObject("cmbPRName.TabIndex")));
            this.cmbPRName.Text = resources.GetString("cmbPRName.Text");
            this.cmbPRName.Visible = ((bool)(resources.GetObject("cmbPRName.Visible")));
            // 
            // lblPRName
            // 
            this.lblPRName.AccessibleDescription = resources.GetString("lblPRName.AccessibleDescription");
            this.lblPRName.AccessibleName = resources.GetString("lblPRName.AccessibleName");
            this.lblPRName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPRName.Anchor")));
            this.lblPRName.AutoSize = ((bool)(resources.GetObject("lblPRName.AutoSize")));
            this.lblPRName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPRName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPRName.Dock")));
            this.lblPRName.Enabled = ((bool)(resources.GetObject("lblPRName.Enabled")));
            this.lblPRName.Font = ((System.Drawing.Font)(resources.GetObject("lblPRName.Font")));
            this.lblPRName.Image = ((System.Drawing.Image)(resources.GetObject("lblPRName.Image")));
            this.lblPRName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPRName.ImageAlign")));
            this.lblPRName.ImageIndex = ((int)(resources.GetObject("lblPRName.ImageIndex")));
            this.lblPRName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPRName.ImeMode")));
            this.lblPRName.Location = ((System.Drawing.Point)(resources.GetObject("lblPRName.Location")));
            this.lblPRName.Name = "lblPRName";
            this.lblPRName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPRName.RightToLeft")));
            this.lblPRName.Size = ((System.Drawing.Size)(resources.GetObject("lblPRName.Size")));
            this.lblPRName.TabIndex = ((int)(resources.GetObject("lblPRName.TabIndex")));
            this.lblPRName.Text = resources.GetString("lblPRName.Text");
            this.lblPRName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPRName.TextAlign")));
            this.lblPRName.Visible = ((bool)(resources.GetObject("lblPRName.Visible")));
            // 
            // grpType
            // 
            this.grpType.AccessibleDescription = resources.GetString("grpType.AccessibleDescription");
            this.grpType.AccessibleName = resources.GetString("grpType.AccessibleName");
            this.grpType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpType.Anchor")));
            this.grpType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpType.BackgroundImage")));
            this.grpType.Controls.Add(this.rdoPatternStop);
            this.grpType.Controls.Add(this.rdoDeletion);
            this.grpType.Controls.Add(this.rdoRecording);
            this.grpType.Controls.Add(this.rdoFade);
            this.grpType.Controls.Add(this.rdoRelayStop);
            this.grpType.Controls.Add(this.rdoCMStop);
            this.grpType.Controls.Add(this.rdoBGMStop);
            this.grpType.Controls.Add(this.rdoProofreading);
            this.grpType.Controls.Add(this.rdoPlaylist);
            this.grpType.Controls.Add(this.rdoRelay);
            this.grpType.Controls.Add(this.rdoPattern);
            this.grpType.Controls.Add(this.rdoNone);
            this.grpType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpType.Dock")));
            this.grpType.Enabled = ((bool)(resources.GetObject("grpType.Enabled")));
            this.grpType.Font = ((System.Drawing.Font)(resources.GetObject("grpType.Font")));
            this.grpType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpType.ImeMode")));
            this.grpType.Location = ((System.Drawing.Point)(resources.GetObject("grpType.Location")));
            this.grpType.Name = "grpType";
            this.grpType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpType.RightToLeft")));
            this.grpType.Size = ((System.Drawing.Size)(resources.GetObject("grpType.Size")));
            this.grpType.TabIndex = ((int)(resources.GetObject("grpType.TabIndex")));
            this.grpType.TabStop = false;
            this.grpType.Text = resources.GetString("grpType.Text");
            this.grpType.Visible = ((bool)(resources.GetObject("grpType.Visible")));
            // 
            // rdoDeletion
            // 
            this.rdoDeletion.AccessibleDescription = resources.GetString("rdoDeletion.AccessibleDescription");
            this.rdoDeletion.AccessibleName = resources.GetString("rdoDeletion.AccessibleName");
            this.rdoDeletion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoDeletion.Anchor")));
            this.rdoDeletion.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoDeletion.Appearance")));
            this.rdoDeletion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoDeletion.BackgroundImage")));
            this.rdoDeletion.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDeletion.CheckAlign")));
            this.rdoDeletion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoDeletion.Dock")));
            this.rdoDeletion.Enabled = ((bool)(resources.GetObject("rdoDeletion.Enabled")));
            this.rdoDeletion.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoDeletion.FlatStyle")));
            this.rdoDeletion.Font = ((System.Drawing.Font)(resources.GetObject("rdoDeletion.Font")));
            this.rdoDeletion.Image = ((System.Drawing.Image)(resources.GetObject("rdoDeletion.Image")));
            this.rdoDeletion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDeletion.ImageAlign")));
            this.rdoDeletion.ImageIndex = ((int)(resources.GetObject("rdoDeletion.ImageIndex")));
            this.rdoDeletion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoDeletion.ImeMode")));
            this.rdoDeletion.Location = ((System.Drawing.Point)(resources.GetObject("rdoDeletion.Location")));
            this.rdoDeletion.Name = "rdoDeletion";
            this.rdoDeletion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoDeletion.RightToLeft")));
            this.rdoDeletion.Size = ((System.Drawing.Size)(resources.GetObject("rdoDeletion.Size")));
            this.rdoDeletion.TabIndex = ((int)(resources.GetObject("rdoDeletion.TabIndex")));
            this.rdoDeletion.Text = resources.GetString("rdoDeletion.Text");
            this.rdoDeletion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDeletion.TextAlign")));
            this.rdoDeletion.Visible = ((bool)(resources.GetObject("rdoDeletion.Visible")));
            // 
            // rdoRecording
            // 
            this.rdoRecording.AccessibleDescription = resources.GetString("rdoRecording.AccessibleDescription");
            this.rdoRecording.AccessibleName = resources.GetString("rdoRecording.AccessibleName");
            this.rdoRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoRecording.Anchor")));
            this.rdoRecording.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoRecording.Appearance")));
            this.rdoRecording.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoRecording.BackgroundImage")));
            this.rdoRecording.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRecording.CheckAlign")));
            this.rdoRecording.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoRecording.Dock")));
            this.rdoRecording.Enabled = ((bool)(resources.GetObject("rdoRecording.Enabled")));
            this.rdoRecording.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoRecording.FlatStyle")));
            this.rdoRecording.Font = ((System.Drawing.Font)(resources.GetObject("rdoRecording.Font")));
            this.rdoRecording.Image = ((System.Drawing.Image)(resources.GetObject("rdoRecording.Image")));
            this.rdoRecording.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRecording.ImageAlign")));
            this.rdoRecording.ImageIndex = ((int)(resources.GetObject("rdoRecording.ImageIndex")));
            this.rdoRecording.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoRecording.ImeMode")));
            this.rdoRecording.Location = ((System.Drawing.Point)(resources.GetObject("rdoRecording.Location")));
            this.rdoRecording.Name = "rdoRecording";
            this.rdoRecording.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoRecording.RightToLeft")));
            this.rdoRecording.Size = ((System.Drawing.Size)(resources.GetObject("rdoRecording.Size")));
            this.rdoRecording.TabIndex = ((int)(resources.GetObject("rdoRecording.TabIndex")));
            this.rdoRecording.Text = resources.GetString("rdoRecording.Text");
            this.rdoRecording.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRecording.TextAlign")));
            this.rdoRecording.Visible = ((bool)(resources.GetObject("rdoRecording.Visible")));
            // 
            // rdoFade
            // 
            this.rdoFade.AccessibleDescription = resources.GetString("rdoFade.AccessibleDescription");
            this.rdoFade.AccessibleName = resources.GetString("rdoFade.AccessibleName");
            this.rdoFade.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoFade.Anchor")));
            this.rdoFade.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoFade.Appearance")));
            this.rdoFade.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoFade.BackgroundImage")));
            this.rdoFade.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoFade.CheckAlign")));
            this.rdoFade.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoFade.Dock")));
            this.rdoFade.Enabled = ((bool)(resources.GetObject("rdoFade.Enabled")));
            this.rdoFade.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoFade.FlatStyle")));
            this.rdoFade.Font = ((System.Drawing.Font)(resources.GetObject("rdoFade.Font")));
            this.rdoFade.Image = ((System.Drawing.Image)(resources.GetObject("rdoFade.Image")));
            this.rdoFade.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoFade.ImageAlign")));
            this.rdoFade.ImageIndex = ((int)(resources.GetObject("rdoFade.ImageIndex")));
            this.rdoFade.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoFade.ImeMode")));
            this.rdoFade.Location = ((System.Drawing.Point)(resources.GetObject("rdoFade.Location")));
            this.rdoFade.Name = "rdoFade";
            this.rdoFade.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoFade.RightToLeft")));
            this.rdoFade.Size = ((System.Drawing.Size)(resources.GetObject("rdoFade.Size")));
            this.rdoFade.TabIndex = ((int)(resources.GetObject("rdoFade.TabIndex")));
            this.rdoFade.Text = resources.GetString("rdoFade.Text");
            this.rdoFade.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoFade.TextAlign")));
            this.rdoFade.Visible = ((bool)(resources.GetObject("rdoFade.Visible")));
            // 
            // rdoRelayStop
            // 
            this.rdoRelayStop.AccessibleDescription = resources.GetString("rdoRelayStop.AccessibleDescription");
            this.rdoRelayStop.AccessibleName = resources.GetString("rdoRelayStop.AccessibleName");
            this.rdoRelayStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoRelayStop.Anchor")));
            this.rdoRelayStop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoRelayStop.Appearance")));
            this.rdoRelayStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoRelayStop.BackgroundImage")));
            this.rdoRelayStop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelayStop.CheckAlign")));
            this.rdoRelayStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoRelayStop.Dock")));
            this.rdoRelayStop.Enabled = ((bool)(resources.GetObject("rdoRelayStop.Enabled")));
            this.rdoRelayStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoRelayStop.FlatStyle")));
            this.rdoRelayStop.Font = ((System.Drawing.Font)(resources.GetObject("rdoRelayStop.Font")));
            this.rdoRelayStop.Image = ((System.Drawing.Image)(resources.GetObject("rdoRelayStop.Image")));
            this.rdoRelayStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelayStop.ImageAlign")));
            this.rdoRelayStop.ImageIndex = ((int)(resources.GetObject("rdoRelayStop.ImageIndex")));
            this.rdoRelayStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoRelayStop.ImeMode")));
            this.rdoRelayStop.Location = ((System.Drawing.Point)(resources.GetObject("rdoRelayStop.Location")));
            this.rdoRelayStop.Name = "rdoRelayStop";
            this.rdoRelayStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoRelayStop.RightToLeft")));
            this.rdoRelayStop.Size = ((System.Drawing.Size)(resources.GetObject("rdoRelayStop.Size")));
            this.rdoRelayStop.TabIndex = ((int)(resources.GetObject("rdoRelayStop.TabIndex")));
            this.rdoRelayStop.Text = resources.GetString("rdoRelayStop.Text");
            this.rdoRelayStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelayStop.TextAlign")));
            this.rdoRelayStop.Visible = ((bool)(resources.GetObject("rdoRelayStop.Visible")));
            // 
            // rdoCMStop
            // 
            this.rdoCMStop.AccessibleDescription = resources.GetString("rdoCMStop.AccessibleDescription");
            this.rdoCMStop.AccessibleName = resources.GetString("rdoCMStop.AccessibleName");
            this.rdoCMStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCMStop.Anchor")));
            this.rdoCMStop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCMStop.Appearance")));
            this.rdoCMStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCMStop.BackgroundImage")));
            this.rdoCMStop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCMStop.CheckAlign")));
            this.rdoCMStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCMStop.Dock")));
            this.rdoCMStop.Enabled = ((bool)(resources.GetObject("rdoCMStop.Enabled")));
            this.rdoCMStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCMStop.FlatStyle")));
            this.rdoCMStop.Font = ((System.Drawing.Font)(resources.GetObject("rdoCMStop.Font")));
            this.rdoCMStop.Image = ((System.Drawing.Image)(resources.GetObject("rdoCMStop.Image")));
            this.rdoCMStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCMStop.ImageAlign")));
            this.rdoCMStop.ImageIndex = ((int)(resources.GetObject("rdoCMStop.ImageIndex")));
            this.rdoCMStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCMStop.ImeMode")));
            this.rdoCMStop.Location = ((System.Drawing.Point)(resources.GetObject("rdoCMStop.Location")));
            this.rdoCMStop.Name = "rdoCMStop";
            this.rdoCMStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCMStop.RightToLeft")));
            this.rdoCMStop.Size = ((System.Drawing.Size)(resources.GetObject("rdoCMStop.Size")));
            this.rdoCMStop.TabIndex = ((int)(resources.GetObject("rdoCMStop.TabIndex")));
            this.rdoCMStop.Text = resources.GetString("rdoCMStop.Text");
            this.rdoCMStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCMStop.TextAlign")));
            this.rdoCMStop.Visible = ((bool)(resources.GetObject("rdoCMStop.Visible")));
            // 
            // rdoBGMStop
            // 
            this.rdoBGMStop.AccessibleDescription = resources.GetString("rdoBGMStop.AccessibleDescription");
            this.rdoBGMStop.AccessibleName = resources.GetString("rdoBGMStop.AccessibleName");
            this.rdoBGMStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoBGMStop.Anchor")));
            this.rdoBGMStop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoBGMStop.Appearance")));
            this.rdoBGMStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoBGMStop.BackgroundImage")));
            this.rdoBGMStop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBGMStop.CheckAlign")));
            this.rdoBGMStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoBGMStop.Dock")));
            this.rdoBGMStop.Enabled = ((bool)(resources.GetObject("rdoBGMStop.Enabled")));
            this.rdoBGMStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoBGMStop.FlatStyle")));
            this.rdoBGMStop.Font = ((System.Drawing.Font)(resources.GetObject("rdoBGMStop.Font")));
            this.rdoBGMStop.Image = ((System.Drawing.Image)(resources.GetObject("rdoBGMStop.Image")));
            this.rdoBGMStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBGMStop.ImageAlign")));
            this.rdoBGMStop.ImageIndex = ((int)(resources.GetObject("rdoBGMStop.ImageIndex")));
            this.rdoBGMStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoBGMStop.ImeMode")));
            this.rdoBGMStop.Location = ((System.Drawing.Point)(resources.GetObject("rdoBGMStop.Location")));
            this.rdoBGMStop.Name = "rdoBGMStop";
            this.rdoBGMStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoBGMStop.RightToLeft")));
            this.rdoBGMStop.Size = ((System.Drawing.Size)(resources.GetObject("rdoBGMStop.Size")));
            this.rdoBGMStop.TabIndex = ((int)(resources.GetObject("rdoBGMStop.TabIndex")));
            this.rdoBGMStop.Text = resources.GetString("rdoBGMStop.Text");
            this.rdoBGMStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoBGMStop.TextAlign")));
            this.rdoBGMStop.Visible = ((bool)(resources.GetObject("rdoBGMStop.Visible")));
            // 
            // rdoProofreading
            // 
            this.rdoProofreading.AccessibleDescription = resources.GetString("rdoProofreading.AccessibleDescription");
            this.rdoProofreading.AccessibleName = resources.GetString("rdoProofreading.AccessibleName");
            this.rdoProofreading.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoProofreading.Anchor")));
            this.rdoProofreading.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoProofreading.Appearance")));
            this.rdoProofreading.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoProofreading.BackgroundImage")));
            this.rdoProofreading.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoProofreading.CheckAlign")));
            this.rdoProofreading.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoProofreading.Dock")));
            this.rdoProofreading.Enabled = ((bool)(resources.GetObject("rdoProofreading.Enabled")));
            this.rdoProofreading.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoProofreading.FlatStyle")));
            this.rdoProofreading.Font = ((System.Drawing.Font)(resources.GetObject("rdoProofreading.Font")));
            this.rdoProofreading.Image = ((System.Drawing.Image)(resources.GetObject("rdoProofreading.Image")));
            this.rdoProofreading.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoProofreading.ImageAlign")));
            this.rdoProofreading.ImageIndex = ((int)(resources.GetObject("rdoProofreading.ImageIndex")));
            this.rdoProofreading.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoProofreading.ImeMode")));
            this.rdoProofreading.Location = ((System.Drawing.Point)(resources.GetObject("rdoProofreading.Location")));
            this.rdoProofreading.Name = "rdoProofreading";
            this.rdoProofreading.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoProofreading.RightToLeft")));
            this.rdoProofreading.Size = ((System.Drawing.Size)(resources.GetObject("rdoProofreading.Size")));
            this.rdoProofreading.TabIndex = ((int)(resources.GetObject("rdoProofreading.TabIndex")));
            this.rdoProofreading.Text = resources.GetString("rdoProofreading.Text");
            this.rdoProofreading.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoProofreading.TextAlign")));
            this.rdoProofreading.Visible = ((bool)(resources.GetObject("rdoProofreading.Visible")));
            // 
            // rdoPlaylist
            // 
            this.rdoPlaylist.AccessibleDescription = resources.GetString("rdoPlaylist.AccessibleDescription");
            this.rdoPlaylist.AccessibleName = resources.GetString("rdoPlaylist.AccessibleName");
            this.rdoPlaylist.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoPlaylist.Anchor")));
            this.rdoPlaylist.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoPlaylist.Appearance")));
            this.rdoPlaylist.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPlaylist.BackgroundImage")));
            this.rdoPlaylist.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPlaylist.CheckAlign")));
            this.rdoPlaylist.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoPlaylist.Dock")));
            this.rdoPlaylist.Enabled = ((bool)(resources.GetObject("rdoPlaylist.Enabled")));
            this.rdoPlaylist.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoPlaylist.FlatStyle")));
            this.rdoPlaylist.Font = ((System.Drawing.Font)(resources.GetObject("rdoPlaylist.Font")));
            this.rdoPlaylist.Image = ((System.Drawing.Image)(resources.GetObject("rdoPlaylist.Image")));
            this.rdoPlaylist.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPlaylist.ImageAlign")));
            this.rdoPlaylist.ImageIndex = ((int)(resources.GetObject("rdoPlaylist.ImageIndex")));
            this.rdoPlaylist.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoPlaylist.ImeMode")));
            this.rdoPlaylist.Location = ((System.Drawing.Point)(resources.GetObject("rdoPlaylist.Location")));
            this.rdoPlaylist.Name = "rdoPlaylist";
            this.rdoPlaylist.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoPlaylist.RightToLeft")));
            this.rdoPlaylist.Size = ((System.Drawing.Size)(resources.GetObject("rdoPlaylist.Size")));
            this.rdoPlaylist.TabIndex = ((int)(resources.GetObject("rdoPlaylist.TabIndex")));
            this.rdoPlaylist.Text = resources.GetString("rdoPlaylist.Text");
            this.rdoPlaylist.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPlaylist.TextAlign")));
            this.rdoPlaylist.Visible = ((bool)(resources.GetObject("rdoPlaylist.Visible")));
            // 
            // rdoRelay
            // 
            this.rdoRelay.AccessibleDescription = resources.GetString("rdoRelay.AccessibleDescription");
            this.rdoRelay.AccessibleName = resources.GetString("rdoRelay.AccessibleName");
            this.rdoRelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoRelay.Anchor")));
            this.rdoRelay.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoRelay.Appearance")));
            this.rdoRelay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoRelay.BackgroundImage")));
            this.rdoRelay.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelay.CheckAlign")));
            this.rdoRelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoRelay.Dock")));
            this.rdoRelay.Enabled = ((bool)(resources.GetObject("rdoRelay.Enabled")));
            this.rdoRelay.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoRelay.FlatStyle")));
            this.rdoRelay.Font = ((System.Drawing.Font)(resources.GetObject("rdoRelay.Font")));
            this.rdoRelay.Image = ((System.Drawing.Image)(resources.GetObject("rdoRelay.Image")));
            this.rdoRelay.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelay.ImageAlign")));
            this.rdoRelay.ImageIndex = ((int)(resources.GetObject("rdoRelay.ImageIndex")));
            this.rdoRelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoRelay.ImeMode")));
            this.rdoRelay.Location = ((System.Drawing.Point)(resources.GetObject("rdoRelay.Location")));
            this.rdoRelay.Name = "rdoRelay";
            this.rdoRelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoRelay.RightToLeft")));
            this.rdoRelay.Size = ((System.Drawing.Size)(resources.GetObject("rdoRelay.Size")));
            this.rdoRelay.TabIndex = ((int)(resources.GetObject("rdoRelay.TabIndex")));
            this.rdoRelay.Text = resources.GetString("rdoRelay.Text");
            this.rdoRelay.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoRelay.TextAlign")));
            this.rdoRelay.Visible = ((bool)(resources.GetObject("rdoRelay.Visible")));
            // 
            // rdoPattern
            // 
            this.rdoPattern.AccessibleDescription = resources.GetString("rdoPattern.AccessibleDescription");
            this.rdoPattern.AccessibleName = resources.GetString("rdoPattern.AccessibleName");
            this.rdoPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoPattern.Anchor")));
            this.rdoPattern.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoPattern.Appearance")));
            this.rdoPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPattern.BackgroundImage")));
            this.rdoPattern.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPattern.CheckAlign")));
            this.rdoPattern.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoPattern.Dock")));
            this.rdoPattern.Enabled = ((bool)(resources.GetObject("rdoPattern.Enabled")));
            this.rdoPattern.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoPattern.FlatStyle")));
            this.rdoPattern.Font = ((System.Drawing.Font)(resources.GetObject("rdoPattern.Font")));
            this.rdoPattern.Image = ((System.Drawing.Image)(resources.GetObject("rdoPattern.Image")));
            this.rdoPattern.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPattern.ImageAlign")));
            this.rdoPattern.ImageIndex = ((int)(resources.GetObject("rdoPattern.ImageIndex")));
            this.rdoPattern.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoPattern.ImeMode")));
            this.rdoPattern.Location = ((System.Drawing.Point)(resources.GetObject("rdoPattern.Location")));
            this.rdoPattern.Name = "rdoPattern";
            this.rdoPattern.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoPattern.RightToLeft")));
            this.rdoPattern.Size = ((System.Drawing.Size)(resources.GetObject("rdoPattern.Size")));
            this.rdoPattern.TabIndex = ((int)(resources.GetObject("rdoPattern.TabIndex")));
            this.rdoPattern.Text = resources.GetString("rdoPattern.Text");
            this.rdoPattern.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPattern.TextAlign")));
            this.rdoPattern.Visible = ((bool)(resources.GetObject("rdoPattern.Visible")));
            // 
            // rdoNone
            // 
            this.rdoNone.AccessibleDescription = resources.GetString("rdoNone.AccessibleDescription");
            this.rdoNone.AccessibleName = resources.GetString("rdoNone.AccessibleName");
            this.rdoNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoNone.Anchor")));
            this.rdoNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoNone.Appearance")));
            this.rdoNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoNone.BackgroundImage")));
            this.rdoNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoNone.CheckAlign")));
            this.rdoNone.Checked = true;
            this.rdoNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoNone.Dock")));
            this.rdoNone.Enabled = ((bool)(resources.GetObject("rdoNone.Enabled")));
            this.rdoNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoNone.FlatStyle")));
            this.rdoNone.Font = ((System.Drawing.Font)(resources.GetObject("rdoNone.Font")));
            this.rdoNone.Image = ((System.Drawing.Image)(resources.GetObject("rdoNone.Image")));
            this.rdoNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoNone.ImageAlign")));
            this.rdoNone.ImageIndex = ((int)(resources.GetObject("rdoNone.ImageIndex")));
            this.rdoNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoNone.ImeMode")));
            this.rdoNone.Location = ((System.Drawing.Point)(resources.GetObject("rdoNone.Location")));
            this.rdoNone.Name = "rdoNone";
            this.rdoNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoNone.RightToLeft")));
            this.rdoNone.Size = ((System.Drawing.Size)(resources.GetObject("rdoNone.Size")));
            this.rdoNone.TabIndex = ((int)(resources.GetObject("rdoNone.TabIndex")));
            this.rdoNone.TabStop = true;
            this.rdoNone.Text = resources.GetString("rdoNone.Text");
            this.rdoNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoNone.TextAlign")));
            this.rdoNone.Visible = ((bool)(resources.GetObject("rdoNone.Visible")));
            // 
            // rdoPatternStop
            // 
            this.rdoPatternStop.AccessibleDescription = resources.GetString("rdoPatternStop.AccessibleDescription");
            this.rdoPatternStop.AccessibleName = resources.GetString("rdoPatternStop.AccessibleName");
            this.rdoPatternStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoPatternStop.Anchor")));
            this.rdoPatternStop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoPatternStop.Appearance")));
            this.rdoPatternStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoPatternStop.BackgroundImage")));
            this.rdoPatternStop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPatternStop.CheckAlign")));
            this.rdoPatternStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoPatternStop.Dock")));
            this.rdoPatternStop.Enabled = ((bool)(resources.GetObject("rdoPatternStop.Enabled")));
            this.rdoPatternStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoPatternStop.FlatStyle")));
            this.rdoPatternStop.Font = ((System.Drawing.Font)(resources.GetObject("rdoPatternStop.Font")));
            this.rdoPatternStop.Image = ((System.Drawing.Image)(resources.GetObject("rdoPatternStop.Image")));
            this.rdoPatternStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPatternStop.ImageAlign")));
            this.rdoPatternStop.ImageIndex = ((int)(resources.GetObject("rdoPatternStop.ImageIndex")));
            this.rdoPatternStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoPatternStop.ImeMode")));
            this.rdoPatternStop.Location = ((System.Drawing.Point)(resources.GetObject("rdoPatternStop.Location")));
            this.rdoPatternStop.Name = "rdoPatternStop";
            this.rdoPatternStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoPatternStop.RightToLeft")));
            this.rdoPatternStop.Size = ((System.Drawing.Size)(resources.GetObject("rdoPatternStop.Size")));
            this.rdoPatternStop.TabIndex = ((int)(resources.GetObject("rdoPatternStop.TabIndex")));
            this.rdoPatternStop.Text = resources.GetString("rdoPatternStop.Text");
            this.rdoPatternStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoPatternStop.TextAlign")));
            this.rdoPatternStop.Visible = ((bool)(resources.GetObject("rdoPatternStop.Visible")));
            // 
            // StartNumberEdit
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btnCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblStartNo);
            this.Controls.Add(this.cmbPRName);
            this.Controls.Add(this.lblPRName);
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
            this.Name = "StartNumberEdit";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.StartNumberEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.updMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updSec)).EndInit();
            this.grpGroup.ResumeLayout(false);
            this.grpType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region イベント
        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void StartNumberEdit_Load(object sender, System.EventArgs e)
        {
            // The none type is both written and compared through this field.
            _noneDisplay = string.Empty;

            // 遷移先フラグの判定でCIP/FK編集表示を変更する
            if (_controlIPEdit)
            {
                // CIP and FK edits share the form and differ only in these texts and in which
                // radio buttons are enabled below.
                this.Text = AppUtil.GetMessage("ID_STG_CIP_EDIT_TITLE");
                lblStartNo.Text = AppUtil.GetMessage("ID_STG_CIP_EDIT");
            }
            else
            {
                this.Text = AppUtil.GetMessage("ID_STG_FK_EDIT_TITLE");
                lblStartNo.Text = AppUtil.GetMessage("ID_STG_FK_EDIT");
            }

            // 種別の設定
            grpType.Text = AppUtil.GetMessage("ID_STG_TYPE");
            // Each radio text comes from the same message ID that Load later compares _type
            // against and that btnOK writes back, so the stored type is the localized label text.
            rdoNone.Text = AppUtil.GetMessage("ID_STG_NONE");               // ありません
            rdoPattern.Text = AppUtil.GetMessage("ID_STG_PTN");             // ﾊﾟﾀｰﾝ
            rdoRelay.Text = AppUtil.GetMessage("ID_STG_RELAY");             // ﾘﾚｰ
            rdoPlaylist.Text = AppUtil.GetMessage("ID_STG_PL_REP");         // ﾌﾟﾚｲﾘｽﾄ/再生
            rdoProofreading.Text = AppUtil.GetMessage("ID_STG_PROOFREADING");// 校正
            rdoPatternStop.Text = AppUtil.GetMessage("ID_STG_STP4");        // ﾊﾟﾀｰﾝ停止
            rdoBGMStop.Text = AppUtil.GetMessage("ID_STG_STP2");            // BGM停止
            rdoCMStop.Text = AppUtil.GetMessage("ID_STG_STP1");             // CM停止
            rdoRelayStop.Text = AppUtil.GetMessage("ID_STG_STP3");          // ﾘﾚｰの受信処理終了
            rdoFade.Text = AppUtil.GetMessage("ID_STG_FADE");               // FO/ｸﾛｽ処理
            rdoRecording.Text = AppUtil.GetMessage("ID_STG_REC");           // 録音ｽﾀｰﾄ
            rdoDeletion.Text = AppUtil.GetMessage("ID_STG_DEL");            // 削除
            // プレイリスト/パターン
            lblPRName.Text = AppUtil.GetMessage("ID_STG_PL_NO");
            // 動作モード
            lblORMode.Text = AppUtil.GetMessage("ID_STG_REPMODE");
            // 繰り返し回数
            lblRepFreq.Text = AppUtil.GetMessage("ID_STG_REPFREQ");
            // 再生時間
            lblTimeInt.Text = AppUtil.GetMessage("ID_STG_INTTIME");
            // シャッフル
            lblShuffle.Text = AppUtil.GetMessage("ID_STG_SHUFFLE");
            // 予備系指定
            lblEmergency.Text = AppUtil.GetMessage("ID_STG_EMERGENCY_LBL");
            // 分
            lblMin.Text = AppUtil.GetMessage("ID_STG_MIN");
            // 秒
            lblSec.Text = AppUtil.GetMessage("ID_STG_SEC");
            // 再生詳細
            grpGroup.Text = AppUtil.GetMessage("ID_STG_TITLE");
            // キャンセルボタン
            btnCancel.Text = AppUtil.GetMessage("ID_STG_CANCEL");

            // Appends the number to the CIP or FK text set above, for example the label text
            // followed by 12.
            lblStartNo.Text += _startNumber;

            if (_controlIPEdit)
            {
                // In CIP edit, proofreading can be chosen only on the row equal to
                // ProofreadingControlIPRow.
                if (_startNumber != FileManager.FileManagerUtil.ProofreadingControlIPRow)
                {
                    rdoProofreading.Enabled = false;
                }
            }
            else
            {
                // In FK edit only none, pattern, relay and playlist stay selectable.
                rdoProofreading.Enabled = false;
                rdoPatternStop.Enabled = false;
                rdoBGMStop.Enabled = false;
                rdoCMStop.Enabled = false;
                rdoRelayStop.Enabled = false;
                rdoFade.Enabled = false;
                rdoRecording.Enabled = false;
                rdoDeletion.Enabled = false;
            }

            //繰り返し回数の初期化
            //無制限を追加
            cmbRepFreq.Items.Add(AppUtil.GetMessage("ID_STG_ENDLESS"));
            // 1～99まで追加
            for (int loop = _repFreqMin; loop <= _repFreqMax; loop++)
            {
                // Items are added as ints, so their displayed text is the bare number and matches
                // _repFreq text such as "5".
                cmbRepFreq.Items.Add(loop);
            }
            // Restores the stored count by matching the item text; an empty or unknown value
            // leaves nothing selected. The handler is attached only afterwards, so this does not
            // trigger EnableTime.
            cmbRepFreq.Text = _repFreq;
            // Attached after the initial value so that restoring state fires no enable logic.
            cmbRepFreq.SelectedIndexChanged += new EventHandler(cmbRepFreq_SelectedIndexChanged);

            // It has no items yet; FillPRORCombo fills it once a type radio is checked.
            cmbORMode.SelectedIndexChanged += new EventHandler(cmbORMode_SelectedIndexChanged);

            //時間
            if (_min != _minNullVal)
            {
                // NumericUpDown rejects values outside Minimum..Maximum, so _min must be 0 to 99
                // and _sec 0 to 50 here.
                updMin.Value = _min;
                updSec.Value = _sec;
                // Records the interval as shown at load.
                _lastMinVal = _min;
                _lastSecVal = _sec;
            }
            else
            {
                // With no interval stored (-1), both controls fall back to their minimum of 0.
                updMin.Value = updMin.Minimum;
                updSec.Value = updSec.Minimum;
                _lastMinVal = (int)updMin.Value;
                _lastSecVal = (int)updSec.Value;
            }
            // Hooked after the values are set, so loading does not run ValidateTime.
            updMin.ValueChanged += new EventHandler(updMin_ValueChanged);
            // Both a value change and leaving the field clamp the minutes and lock seconds at 99
            // minutes.
            updMin.Leave += new EventHandler(updMin_Leave);
            // Seconds are snapped down to a multiple of 10 only when focus leaves.
            updSec.Leave += new EventHandler(updSec_Leave);

            //シャッフル
            cmbShuffle.Items.Add(AppUtil.GetMessage("ID_STG_ON"));
            // ON sits at index 0 and OFF at index 1; EnableScreen selects index 1 when nothing is
            // chosen.
            cmbShuffle.Items.Add(AppUtil.GetMessage("ID_STG_OFF"));
            // An empty stored value leaves no item selected until EnableScreen picks the default.
            cmbShuffle.Text = _shuffle;

            //CM予備系
            cmbEmergency.Items.Add(AppUtil.GetMessage("ID_STG_EMERGENCY"));
            // The backup entry sits at index 0 and the normal entry at index 1; EnableEmergency
            // defaults to index 1.
            cmbEmergency.Items.Add(AppUtil.GetMessage("ID_STG_USUALLY"));
            // Restores the stored choice by matching its text.
            cmbEmergency.Text = _emergency;

            //コントロールイベント追加
            rdoNone.CheckedChanged += new EventHandler(rdoNone_CheckedChanged);
            // The radio handlers are attached before the matching radio is checked below, so
            // checking it runs FillPRORCombo and EnableScreen for the stored type.
            rdoPattern.CheckedChanged += new EventHandler(rdoPattern_CheckedChanged);
            rdoRelay.CheckedChanged += new EventHandler(rdoRelay_CheckedChanged);
            rdoPlaylist.CheckedChanged += new EventHandler(rdoPlaylist_CheckedChanged);
            rdoProofreading.CheckedChanged += new EventHandler(rdoProofreading_CheckedChanged);
            rdoPatternStop.CheckedChanged += new EventHandler(rdoPatternStop_CheckedChanged);
            rdoBGMStop.CheckedChanged += new EventHandler(rdoBGMStop_CheckedChanged);
            rdoCMStop.CheckedChanged += new EventHandler(rdoCMStop_CheckedChanged);
            rdoRelayStop.CheckedChanged += new EventHandler(rdoRelayStop_CheckedChanged);
            rdoFade.CheckedChanged += new EventHandler(rdoFade_CheckedChanged);
            rdoRecording.CheckedChanged += new EventHandler(rdoRecording_CheckedChanged);
            rdoDeletion.CheckedChanged += new EventHandler(rdoDeletion_CheckedChanged);
            // Hooked before the radio selection, so when a playlist is restored, FillPRORCombo
            // selecting an item also runs EnableEmergency.
            cmbPRName.SelectedIndexChanged += new EventHandler(cmbPRName_SelectedIndexChanged);

            //種別ラジオボタン選択
            if (_type.Equals(AppUtil.GetMessage("ID_STG_NONE")))
            {
                // rdoNone is already checked by the designer, so this raises no CheckedChanged and
                // the combos keep their designer state.
                rdoNone.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_PTN")))
            {
                rdoPattern.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_RELAY")))
            {
                rdoRelay.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_PL_REP")))
            {
                rdoPlaylist.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_PROOFREADING")))
            {
                rdoProofreading.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_STP4")))
            {
                rdoPatternStop.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_STP2")))
            {
                rdoBGMStop.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_STP1")))
            {
                rdoCMStop.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_STP3")))
            {
                rdoRelayStop.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_FADE")))
            {
                rdoFade.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_REC")))
            {
                rdoRecording.Checked = true;
            }
            else if (_type.Equals(AppUtil.GetMessage("ID_STG_DEL")))
            {
                rdoDeletion.Checked = true;
            }
            else
            {
                // A type matching no message, including the none value written by btnOK, falls
                // back to none.
                rdoNone.Checked = true;
            }

            //Dirtyフラグを元に戻しておく
            _dirty = false;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ﾌﾟﾚｲﾘｽﾄ/ﾊﾟﾀｰﾝとﾊﾟﾀｰﾝの動作モードの値を再取得し、Comboboxを再構築する
        /// </summary>
        private void FillPRORCombo()
        {
            //PRNameとorModeの再取得
            cmbPRName.Items.Clear();
            // Clearing both combos empties their text, which the restore step at the end relies
            // on.
            cmbORMode.Items.Clear();

            // 設定対象外のラベル制御を初期化する
            cmbPRName.Enabled = false;
            // Every type starts from disabled combos and default labels, and only the branches
            // below re-enable them.
            lblPRName.Text = AppUtil.GetMessage("ID_STG_PL_NO");
            cmbORMode.Enabled = false;
            lblORMode.Text = AppUtil.GetMessage("ID_STG_REPMODE");

            if (rdoPattern.Checked) // パターン指定時
            {
                // Pattern is the only type that renames both labels.
                cmbPRName.Enabled = true;
                lblPRName.Text = AppUtil.GetMessage("ID_STG_PTN_NAME");
                cmbORMode.Enabled = true;
                lblORMode.Text = AppUtil.GetMessage("ID_STG_OP_MODE");

                //パターン名取得
                System.Collections.ArrayList alPatternNames = AppUtil.GetActiveProject().GetPatternFile().GetPatternNames();
                // Pattern names come from the active project's pattern file and are added in the
                // order returned.
                for (int loop = 0; loop < alPatternNames.Count; loop++)
                {
                    cmbPRName.Items.Add(alPatternNames[loop]);
                }
                //動作モード
                cmbORMode.Items.Add(AppUtil.GetMessage("ID_STG_DAY"));
                // Pattern mode index 0 is day; since rdoPlaylist is not checked,
                // SetReproductionAccess keeps repeat and time disabled for patterns.
                cmbORMode.Items.Add(AppUtil.GetMessage("ID_STG_CONTINUE"));
            }
            else if (rdoPlaylist.Checked)   // プレイリスト/再生指定時
            {
                cmbPRName.Enabled = true;
                // The playlist keeps the default labels.
                cmbORMode.Enabled = true;
                //PRName
                for (uint loop = FileManager.FileManagerUtil.PlaylistCMStart; loop <= FileManager.FileManagerUtil.PlaylistCMEnd; loop++)
                {
                    // Numbers are zero-padded to three digits, so 7 becomes "007"; the CM range is
                    // listed first, then the BGM range.
                    cmbPRName.Items.Add(String.Format(_playlistFormat, loop));
                }
                for (uint loop = FileManager.FileManagerUtil.PlaylistBGMStart; loop <= FileManager.FileManagerUtil.PlaylistBGMEnd; loop++)
                {
                    cmbPRName.Items.Add(String.Format(_playlistFormat, loop));
                }
                //動作モード
                cmbORMode.Items.Add(AppUtil.GetMessage("ID_STG_CONT"));
                cmbORMode.Items.Add(AppUtil.GetMessage("ID_STG_SINGLE"));
            }
            else if (rdoRecording.Checked)  //録音ｽﾀｰﾄ時
            {
                cmbPRName.Enabled = true;
                // Recording lists only the CM range and leaves the mode combo disabled.
                for (uint loop = FileManager.FileManagerUtil.PlaylistCMStart; loop <= FileManager.FileManagerUtil.PlaylistCMEnd; loop++)
                {
                    cmbPRName.Items.Add(String.Format(_playlistFormat, loop));
                }
            }
            else if (rdoDeletion.Checked)   //削除時
            {
                cmbPRName.Enabled = true;
                // Deletion offers the same CM-only list as recording.
                for (uint loop = FileManager.FileManagerUtil.PlaylistCMStart; loop <= FileManager.FileManagerUtil.PlaylistCMEnd; loop++)
                {
                    cmbPRName.Items.Add(String.Format(_playlistFormat, loop));
                }
            }
            else if (rdoRelay.Checked)      //ﾘﾚｰ時
            {
                cmbPRName.Enabled = true;
                // Relay numbers run from 1 to RelayCount without padding, so _PRName must be
                // stored as plain text such as "3".
                lblPRName.Text = AppUtil.GetMessage("ID_STG_RELAY");
                for (int loop = 1; loop <= FileManager.FileManagerUtil.RelayCount; loop++)
                {
                    cmbPRName.Items.Add(loop.ToString());
                }
            }

            // Restores the stored name when the new list contains it, for example "007" after
            // switching back to playlist; otherwise the first item is selected.
            if (cmbPRName.Enabled &&
                cmbPRName.Text.Equals(string.Empty) &&
                cmbPRName.Items.Contains(_PRName))
            {
                cmbPRName.Text = _PRName;
            }
            else if (cmbPRName.Enabled &&
                cmbPRName.Text.Equals(string.Empty) &&
                cmbPRName.Items.Count > 0)
            {
                cmbPRName.SelectedIndex = 0;
            }
            // The mode is restored or defaulted the same way, by text match first and then index
            // 0.
            if (cmbORMode.Enabled &&
                cmbORMode.Text.Equals(string.Empty) &&
                cmbORMode.Items.Contains(_ORMode))
			{
				cmbORMode.Text = _ORMode;
			}
			else if (cmbORMode.Enabled &&
                cmbORMode.Text.Equals(string.Empty) &&
                cmbORMode.Items.Count > 0)
            {
                cmbORMode.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// 画面ｺﾝﾄﾛｰﾙを活性化状態にする
        /// </summary>
        /// <param name="enableStatus">活性化フラグ</param>
        private void EnableScreen(bool enableStatus)
        {
            //繰り返し回数
            SetReproductionAccess(enableStatus);
            //シャッフル
            cmbShuffle.Enabled = enableStatus;
            // Defaults to index 1, the OFF entry, when no shuffle value was stored.
            if (enableStatus && cmbShuffle.Text.Equals(string.Empty))
            {
                cmbShuffle.SelectedIndex = 1;
            }
            //CM予備系指定
            EnableEmergency(enableStatus);
        }
        /// <summary>
        /// 予備CM指定の複合活性値を活性化状態にする
        /// </summary>
        /// <param name="enableStatus">活性化フラグ</param>
        private void EnableEmergency(bool enableStatus)
        {
            if (enableStatus)
            {
                // The playlist text parses as a number, so "012" gives 12. cmbPRName must hold
                // numeric text whenever this runs with true.
                int PRNameNumber = int.Parse(cmbPRName.Text);
                // Only CM-range playlists can choose the backup system; BGM numbers disable the
                // combo.
                if (PRNameNumber >= FileManager.FileManagerUtil.PlaylistCMStart
                    && PRNameNumber <= FileManager.FileManagerUtil.PlaylistCMEnd)
                {
                    cmbEmergency.Enabled = true;
                }
                else
                {
                    cmbEmergency.Enabled = false;
                }
                // The default index 1 is applied even while the combo is disabled; btnOK later
                // clears the value of a disabled combo.
                if (cmbEmergency.Text.Equals(string.Empty))
                {
                    cmbEmergency.SelectedIndex = 1;
                }
            }
            else
            {
                cmbEmergency.Enabled = false;
            }
        }
        /// <summary>
        /// 繰り返し回数の複合活性値を活性化状態にする
        /// </summary>
        /// <param name="enableStatus">活性化フラグ</param>
        private void SetReproductionAccess(bool enableStatus)
        {
            // Repeat count and interval open only for a playlist in its first mode, the continuous
            // entry; every other case disables them.
            if (enableStatus && cmbORMode.SelectedIndex == 0)
            {
                if (rdoPlaylist.Checked)
                {
                    EnableReproduction(true);
                }
                else
                {
                    EnableReproduction(false);
                }
            }
            else
            {
                EnableReproduction(false);
            }
        }
        /// <summary>
        /// 繰り返し回数の複合活性値を活性化状態にする
        /// </summary>
        /// <param name="enableStatus">活性化フラグ</param>
        private void EnableReproduction(bool enableStatus)
        {
            //繰り返し回数
            cmbRepFreq.Enabled = enableStatus;
            // Index 1 is the count 1, because index 0 is the endless entry.
            if (enableStatus && cmbRepFreq.Text.Equals(string.Empty))
            {
                cmbRepFreq.SelectedIndex = 1;
            }
            //時報間隔
            EnableTime(enableStatus);
        }

        /// <summary>
        /// 時間の複合活性値を活性化状態にする
        /// </summary>
        /// <param name="enableStatus">活性化フラグ</param>
        private void EnableTime(bool enableStatus)
        {
            //分
            updMin.Enabled = enableStatus;
            // 毎時分の対応
            if (cmbRepFreq.Enabled && cmbRepFreq.Text.Equals(FileManager.FileManagerUtil.IntTimeLessRepCount.ToString()))
            {
                // When the repeat count equals IntTimeLessRepCount, the minutes stay locked even
                // for a playlist.
                updMin.Enabled = false;
            }
            // Seconds open only while minutes are enabled and below 99, since 99 minutes allows
            // only 0 seconds.
            if (updMin.Enabled && updMin.Value < updMin.Maximum)
            {
                //秒
                updSec.Enabled = enableStatus;
            }
            else
            {
                updSec.Enabled = false;
            }
        }
        #endregion

        #region コントロールイベント

        /// <summary>
        /// 動作モードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void cmbORMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Passing true lets SetReproductionAccess decide from the mode index and the playlist
            // radio alone.
            SetReproductionAccess(true);
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            #region 時報間隔妥当性確認
            // Rejects an out-of-range interval and highlights the typed digits so the user can
            // retype them; the dialog stays open.
            if (updMin.Value > updMin.Maximum)
            {
                MessageBox.Show(AppUtil.GetMessage("MSG_STG_TIME_ERR"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                updMin.Select(0, updMin.Value.ToString().Length);
                return;
            }

            if (updSec.Value > updSec.Maximum)
            {
                MessageBox.Show(AppUtil.GetMessage("MSG_STG_TIME_ERR"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                updSec.Select(0, updSec.Value.ToString().Length);
                return;
            }

            // The interval caps at 99:00, so 99 minutes with 10 seconds is rejected while 99:00
            // passes.
            if (updMin.Value == updMin.Maximum &&
                updSec.Value > updSec.Minimum)
            {
                MessageBox.Show(AppUtil.GetMessage("MSG_STG_TIME_ERR"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                updMin.Select(0, updMin.Value.ToString().Length);
                return;
            }
            #endregion

            #region 更新フラグ判定
            //変更チェック
            string type = string.Empty;

            #region 種別
            // Maps the checked radio back to its message text, the same text Load matched against
            // _type.
            if (rdoNone.Checked)
            {
                type = _noneDisplay;
            }
            else if (rdoPattern.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_PTN");
            }
            else if (rdoRelay.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_RELAY");
            }
            else if (rdoPlaylist.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_PL_REP");
            }
            else if (rdoProofreading.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_PROOFREADING");
            }
            else if (rdoPatternStop.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_STP4");
            }
            else if (rdoBGMStop.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_STP2");
            }
            else if (rdoCMStop.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_STP1");
            }
            else if (rdoRelayStop.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_STP3");
            }
            else if (rdoFade.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_FADE");
            }
            else if (rdoRecording.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_REC");
            }
            else if (rdoDeletion.Checked)
            {
                type = AppUtil.GetMessage("ID_STG_DEL");
            }

            // PRName = ﾌﾟﾚｲﾘｽﾄ/ﾊﾟﾀｰﾝ名
            // 有効でない場合は、変更フラグを立てる
            if (!cmbPRName.Enabled) 

            {
                // A disabled combo clears any stored name and counts as a change only if a name
                // was stored.
                if (!_PRName.Equals(string.Empty))
                {
                    _dirty = true;
                    _PRName = string.Empty;
                }
            }
            //有効な場合は、変更していたら変更フラグを立てる
            else if (!cmbPRName.Text.Equals(_PRName))
            {
                // An enabled combo left empty stores no name and turns the type into none.
                if (cmbPRName.Text.Equals(string.Empty))
                {
                    type = _noneDisplay;
                }
                else
                {
                    _dirty = true;
                    _PRName = cmbPRName.Text;
                }
            }
            //選択してなければ無しにする
            else if (cmbPRName.Text.Equals(string.Empty))
            {
                type = _noneDisplay;
            }

            // The type is compared after the name step, which may have forced it to none.
            if (!type.Equals(_type))
            {
                _dirty = true;
                _type = type;
            }
            #endregion

            #region 動作モード
            // A mode applies only when its combo is enabled; otherwise any stored mode is cleared.
            if (!cmbORMode.Enabled)
            {
                if (!_ORMode.Equals(string.Empty))
                {
                    _dirty = true;
                    _ORMode = string.Empty;
                }
            }
            else if (!cmbORMode.Text.Equals(_ORMode) && !type.Equals(_noneDisplay))
            {
                // A mode change is not recorded when the type resolved to none.
                _dirty = true;
                _ORMode = cmbORMode.Text;
            }
            #endregion

            #region 繰り返し回数
            // Repeat count is kept only while enabled, which happens only for a playlist in its
            // first mode.
            if (!cmbRepFreq.Enabled)
            {
                if (!_repFreq.Equals(string.Empty))
                {
                    _dirty = true;
                    _repFreq = string.Empty;
                }
            }
            else if (!cmbRepFreq.Text.Equals(_repFreq))
            {
                _dirty = true;
                _repFreq = cmbRepFreq.Text;
            }
            #endregion

            #region 時間間隔
            if (!updMin.Enabled)
            {
                // A disabled minute control stores -1, the no-interval value Load checks for.
                if (!_min.Equals(_minNullVal))
                {
                    _dirty = true;
                    _min = _minNullVal;
                }
            }
            else if (updMin.Value != _min)
            {
                // A minute change stores both parts, since seconds may have been reset by
                // ValidateTime.
                _dirty = true;
                _min = int.Parse(updMin.Text);
                _sec = int.Parse(updSec.Text);
            }
            else if (updSec.Value != _sec)
            {
                // With minutes unchanged, only a seconds change is recorded.
                _dirty = true;
                _sec = int.Parse(updSec.Text);
            }
            #endregion

            #region シャッフル
            // Shuffle and the backup choice follow the same pattern: cleared when disabled, copied
            // when the text differs.
            if (!cmbShuffle.Enabled)
            {
                if (!_shuffle.Equals(string.Empty))
                {
                    _dirty = true;
                    _shuffle = string.Empty;
                }
            }
            else if (!cmbShuffle.Text.Equals(_shuffle))
            {
                _dirty = true;
                _shuffle = cmbShuffle.Text;
            }
            #endregion

            #region CM予備系指定
            if (!cmbEmergency.Enabled)
            {
                if (!_emergency.Equals(string.Empty))
                {
                    _dirty = true;
                    _emergency = string.Empty;
                }
            }
            else if (!cmbEmergency.Text.Equals(_emergency))
            {
                _dirty = true;
                _emergency = cmbEmergency.Text;
            }
            #endregion
            #endregion

            //フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// Writes the exception to the file log and then shows it, both through ErrorLog with
        /// LogType.File.
        /// </summary>
        private void HandleException(System.Exception ex)
        {
            //エラーログ機能追加
            ErrorLog.Write(LogType.File, ex);
            ErrorLog.Show(LogType.File, ex);
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            //フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// 時報間隔値変更イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void updMin_ValueChanged(object sender, System.EventArgs e)
        {
            // Each value change reapplies the 99-minute rule at once.
            ValidateTime();
        }

        /// <summary>
        /// 時報間隔値変更確認イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void updMin_Leave(object sender, System.EventArgs e)
        {
            // Leaving the field covers typed text that has not yet raised ValueChanged.
            ValidateTime();
        }
        /// <summary>
        /// 秒のフォーカスが外れたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updSec_Leave(object sender, EventArgs e)
        {
            // Snaps seconds down to the 10-second step: 25 becomes 20, 7 becomes 0, values of 50
            // or more become 50, and exact multiples stay unchanged.
            if (updSec.Value >= updSec.Maximum)
            {
                updSec.Text = updSec.Maximum.ToString();
            }
            else if (updSec.Value < updSec.Minimum)
            {
                updSec.Text = updSec.Minimum.ToString();
            }
            else if(    (updSec.Value > updSec.Increment*0) &&
                        (updSec.Value < updSec.Increment*1) )
            {
                // A value between 0 and 10, such as 4, becomes 0.
                updSec.Text = (updSec.Increment * 0).ToString();
            }
            else if ((updSec.Value > updSec.Increment * 1) &&
                        (updSec.Value < updSec.Increment * 2))
            {
                updSec.Text = (updSec.Increment * 1).ToString();
            }
            else if ((updSec.Value > updSec.Increment * 2) &&
                        (updSec.Value < updSec.Increment * 3))
            {
                updSec.Text = (updSec.Increment * 2).ToString();
            }
            else if ((updSec.Value > updSec.Increment * 3) &&
                        (updSec.Value < updSec.Increment * 4))
            {
                updSec.Text = (updSec.Increment * 3).ToString();
            }
            else if ((updSec.Value > updSec.Increment * 4) &&
                        (updSec.Value < updSec.Increment * 5))
            {
                updSec.Text = (updSec.Increment * 4).ToString();
            }
        }

        /// <summary>
        /// 時報間隔の妥当性を検証する
        /// </summary>
        /// <remarks>時間間隔が最大値になった場合は、秒選択は不可にする</remarks>
        private void ValidateTime()
        {
            // At 99 minutes or more, seconds are forced to 0 and locked, and the minute text is
            // set to 99.
            if (updMin.Value >= updMin.Maximum)
            {
                updSec.Text = updSec.Minimum.ToString();
                updSec.Enabled = false;
                updMin.Text = updMin.Maximum.ToString();
            }
            else
            {
                // Below the minimum, minutes are reset to 0 and seconds are enabled again.
                if (updMin.Value < updMin.Minimum)
                {
                    updMin.Text = updMin.Minimum.ToString();
                }
                updSec.Enabled = true;
            }
        }

        /// <summary>
        /// 種別が"なし"のラジオボタン選択
        /// <remarks>なしを選択した場合、ﾌﾟﾚｲﾘｽﾄ/ﾊﾟﾀｰﾝ、ﾊﾟﾀｰﾝの動作ﾓｰﾄ、再生詳細の活性値を初期化する</remarks>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoNone_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on both the button that is cleared and the one that is checked,
            // so each handler acts only when its own button becomes checked.
            if (rdoNone.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"ﾊﾟﾀｰﾝ"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoPattern_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoPattern.Checked)
            {
                FillPRORCombo();
                // Pattern gets its combos from FillPRORCombo, but the repeat, time, shuffle and
                // backup controls stay disabled.
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"ﾘﾚｰ"のラジオボタン選択
        /// <remarks>ﾘﾚｰを選択した場合、ﾌﾟﾚｲﾘｽﾄ/ﾊﾟﾀｰﾝ、ﾊﾟﾀｰﾝの動作ﾓｰﾄ、再生詳細の活性値を初期化する</remarks>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoRelay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoRelay.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"ﾌﾟﾚｲﾘｽﾄ/再生"のラジオボタン選択
        /// <remarks>再生詳細の活性値を初期化する</remarks>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoPlaylist_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoPlaylist.Checked)
            {
                FillPRORCombo();
                // Playlist is the only type that enables the detail group; what opens inside it
                // then depends on the mode and the playlist number.
                EnableScreen(true);
            }
        }
        /// <summary>
        /// 種別が"校正"のラジオボタン選択
        /// <remarks>校正を選択した場合、ﾌﾟﾚｲﾘｽﾄ/ﾊﾟﾀｰﾝ、ﾊﾟﾀｰﾝの動作ﾓｰﾄ、再生詳細の活性値を初期化する</remarks>
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoProofreading_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoProofreading.Checked)
            {
                FillPRORCombo();
                // Proofreading uses no number or mode, so both combos stay disabled.
                EnableScreen(false);
            }
        }

        /// <summary>
        /// 種別が"BGM停止"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoBGMStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoBGMStop.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"CM停止"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoCMStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoCMStop.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"ﾘﾚｰの受信処理終了"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoRelayStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoRelayStop.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"FO/ｸﾛｽ処理"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoFade_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoFade.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"録音ｽﾀｰﾄ"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoRecording_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoRecording.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        /// <summary>
        /// 種別が"削除"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoDeletion_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoDeletion.Checked)
            {
                FillPRORCombo();
                EnableScreen(false);
            }
        }

        /// <summary>
        /// 繰り返し回数が変更した場合の限定処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント動作</param>
        private void cmbRepFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRepFreq.Text.Equals(FileManager.FileManagerUtil.IntTimeLessRepCount.ToString()))
            {
                // The IntTimeLessRepCount entry locks the interval; any other count reopens it
                // through EnableTime's own checks.
                EnableTime(false);
            }
            else
            {
                EnableTime(true);
            }
        }

        /// <summary>
        /// プレイリスト変更時の予備系コンボボックス変更
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント動作</param>
        private void cmbPRName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only playlists re-check the backup combo, because only they list CM and BGM numbers
            // that decide whether it is enabled.
            if (rdoPlaylist.Checked)
            {
                EnableEmergency(true);
            }
        }

        /// <summary>
        /// 種別が"ﾊﾟﾀｰﾝ停止"のラジオボタン選択
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoPatternStop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdoPatternStop.Checked)
            {
                // Pattern stop, like the other stop types, leaves every combo and detail control
                // disabled.
                FillPRORCombo();
                EnableScreen(false);
            }
        }
        #endregion
    }
}
