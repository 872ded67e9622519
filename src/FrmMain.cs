using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32; 
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics;
using Learn.form;
using System.Threading;


namespace Learn
{
	public class FrmMain : System.Windows.Forms.Form
	{

        /// <summary>
        /// Session states. PAUSED is set by the user and left only through btnStart_Click or a
        /// run-type change. PAUSE_TEMP is set while a menu is open or the pointer is over chkOK,
        /// and is undone when the menu closes or the pointer leaves.
        /// </summary>
        private enum status
        {
            STATUS_STOPPED = 1,
            STATUS_RUNNING = 2,
            STATUS_PAUSED = 3,
            STATUS_PAUSE_TEMP =4
        }

        int iX, iY;

        bool bMoving = false;

        FrmWordEdit frmWordEdit;

        FrmAppend frmAppend;

        FrmSetting frmSetting;

        FrmAbout frmAbout;

        Learn.form.FrmCalendar cal;

        FrmUpdate frmUpdate;

        bool speakReady;

        bool needSaveWord;

        Word currentWord;

        /// <summary>
        /// Set when the scroll bar or the check box has already loaded the current word, so
        /// ShowWord does not move the bar again.
        /// </summary>
        bool bScrolled;

        /// <summary>
        /// One-shot guard: when true, the next hsWord_ValueChanged returns without loading a word.
        /// </summary>
        bool hScrollBarSetValue;

        bool showWordReadDes;

        bool bCheckedOK;

        bool bShowFirstWord;

        /// <summary>
        /// 0 is normal; 1 and 2 are the two quick ticks of the typing-mode result sequence.
        /// </summary>
        int showTypewrite;

        List<string> preSettingList = new List<string>();

        List<Value> settingList = new List<Value>();

        List<Value> bookListAll = new List<Value>();

        List<Value> bookList = new List<Value>();


        List<Word> wordsListAll = new List<Word>();

        List<Word> wordsListCurrent =new List<Word>();

        List<string> taskList = new List<string>();

        /// <summary>
        /// Display order; each entry is an index into wordsListCurrent.
        /// </summary>
        List<int> arrangedList = new List<int>();


        Setting oldSetting = new Setting();

        Setting currentSetting = new Setting();

        Random random =new Random();

        System.Drawing.Icon ico_open = Properties.Resources.favicon_ico;

        System.Drawing.Icon ico_off = Properties.Resources.favicon_off_ico;
        
        private int iOpacity = 100;

        FileMan fileMan = new FileMan(System.Windows.Forms.Application.StartupPath);

        MemoryCurve memoryCurve = new MemoryCurve();


        SpeechLib.SpVoice spVoice = new SpeechLib.SpVoiceClass();

        private status iStatus = status.STATUS_STOPPED;

        bool showCheckResultPic = true;

        Color bgColor = Color.Lavender;
        
        /// <summary>
        /// Index into wordsListCurrent of the word shown; -1 after a stop.
        /// </summary>
        int iWordNo =-1;

        /// <summary>
        /// Position in arrangedList of the word shown; -1 before the first word.
        /// </summary>
        int iRandomIndex = -1;

        bool bShowNewWord = true;

        private int iShowTime = 1000;

        private int iTimerInterval = 1000;

        /// <summary>
        /// Interval for one-off short ticks: the first word, after marking a word remembered, and
        /// typing results.
        /// </summary>
        private int iQuickShowTimer = 1000;
        
        private int iFinishedWordShowTime = 1000;

        private string strReadDesc = "";

        private string lang = "";

        private Language language = new Language();

        List<string> langKeyList = new List<string>();

        List<string> langValueList = new List<string>();

        List<NHKWord> nhkWordList =new List<NHKWord>();

        List<NHKWord> userNhkWordList = new List<NHKWord>();


        /// <summary>
        /// MCI alias for the one sound file that can be open at a time.
        /// </summary>
        private string aliasName ="MediaFile";

        Point pMax = new Point(608,478);

        Point pMiddleW = new Point(608,277);

        Point pMiddleH = new Point(330,478);

        Point pMin = new Point(330,277);

        /// <summary>
        /// Layout: 4 full, 3 wide and short, 2 narrow and tall, 1 small, 0 minimize.
        /// </summary>
        int windowSizeFlg = 4;

        Point pDgvInfoFull = new Point(253,274);

        Point pDgvInfoMin = new Point(253,209);


        Point pGpInfoFull = new Point(266,295);

        Point pGpInfoMin = new Point(266,232);



        NewVersion version = new NewVersion();

        MyTool tool = new MyTool();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.GroupBox gpInfo;
        private System.Windows.Forms.GroupBox gpControll;
        private System.Windows.Forms.TextBox txtWords;
        private System.Windows.Forms.GroupBox gpWord;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.TextBox txtPractise;
        private System.Windows.Forms.CheckBox chkOK;
        private System.Windows.Forms.HScrollBar hsWord;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnDic;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnShowWord;
        private System.Windows.Forms.TrackBar trbDifficult;
        private System.Windows.Forms.ComboBox cmbInfo;
        private System.Windows.Forms.ComboBox cmbInfoCompare;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chkDel;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.GroupBox gpPractise;
        internal System.Windows.Forms.ContextMenuStrip popmenu;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miHideMemorized;
        private System.Windows.Forms.ToolStripMenuItem miAutoRead;
        private System.Windows.Forms.ToolStripMenuItem miAutoDic;
        private System.Windows.Forms.ToolStripMenuItem miAppend;
        private System.Windows.Forms.ToolStripMenuItem miAppendBatch;
        private System.Windows.Forms.ToolStripMenuItem miOpenMyFile;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miPartCurve;
        private System.Windows.Forms.ToolStripMenuItem miTaskType;
        private System.Windows.Forms.ToolStripMenuItem miTaskTypeNew;
        private System.Windows.Forms.ToolStripMenuItem miTaskTypeReview;
        private System.Windows.Forms.ToolStripMenuItem miTaskTypeAll;
        private System.Windows.Forms.ToolStripMenuItem miTaskSelect;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.ToolStripMenuItem miFileInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem miReLoadFileWords;
        private System.Windows.Forms.PictureBox picDifficult;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.PictureBox picResult;
        private System.Windows.Forms.ToolStripMenuItem miRunType;
        private System.Windows.Forms.ToolStripMenuItem miShowCheckResultPic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miTypeAutoRun;
        private System.Windows.Forms.ToolStripMenuItem miTypeAutoPause;
        private System.Windows.Forms.ToolStripMenuItem miTypeTyping;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miSetting;
        private System.Windows.Forms.ToolStripMenuItem miTypeReady;
        private System.Windows.Forms.Label lblWordPercent;
        private System.Windows.Forms.DataGridView dgvInfo;
        private System.Windows.Forms.Button btnCalendar;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnMenu;
        public System.Windows.Forms.Timer timerShow;
        private System.Windows.Forms.ToolStripMenuItem miReLoadCurrentWords;
        private System.Windows.Forms.DataGridViewTextBoxColumn c1;
        private System.Windows.Forms.DataGridViewTextBoxColumn c2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cKeyId;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.ToolStripMenuItem miLanguage;
        private System.Windows.Forms.ContextMenuStrip notifiPopup;
        private System.Windows.Forms.ToolStripMenuItem miDifficultUp;
        private System.Windows.Forms.ToolStripMenuItem miDiffucultDown;
        private System.Windows.Forms.NotifyIcon notifiIco;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miDic;
        private System.Windows.Forms.ToolStripMenuItem miDesc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miPronounce;
        private System.Windows.Forms.ToolStripMenuItem miCheckNewVer;

        public FrmMain(string[] args)
		{
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            language.iniFontName();
            InitializeComponent();
        }

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        static extern int mciSendString(string command, StringBuilder buffer,
        int bufferSize, IntPtr hwndCallback);
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.notifiIco = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifiPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miDifficultUp = new System.Windows.Forms.ToolStripMenuItem();
            this.miDiffucultDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.miDic = new System.Windows.Forms.ToolStripMenuItem();
            this.miPronounce = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.miCheckNewVer = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.popmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miDel = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miReLoadFileWords = new System.Windows.Forms.ToolStripMenuItem();
            this.miReLoadCurrentWords = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.miRunType = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypeReady = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypeAutoRun = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypeAutoPause = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypeTyping = new System.Windows.Forms.ToolStripMenuItem();
            this.miShowCheckResultPic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miAutoRead = new System.Windows.Forms.ToolStripMenuItem();
            this.miHideMemorized = new System.Windows.Forms.ToolStripMenuItem();
            this.miAutoDic = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miPartCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.miTaskType = new System.Windows.Forms.ToolStripMenuItem();
            this.miTaskTypeNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miTaskTypeReview = new System.Windows.Forms.ToolStripMenuItem();
            this.miTaskTypeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.miTaskSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.miAppendBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenMyFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.miLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.gpInfo = new System.Windows.Forms.GroupBox();
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cKeyId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picDifficult = new System.Windows.Forms.PictureBox();
            this.hsWord = new System.Windows.Forms.HScrollBar();
            this.gpControll = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCalendar = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.txtWords = new System.Windows.Forms.TextBox();
            this.gpWord = new System.Windows.Forms.GroupBox();
            this.chkOK = new System.Windows.Forms.CheckBox();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.trbDifficult = new System.Windows.Forms.TrackBar();
            this.lblWordPercent = new System.Windows.Forms.Label();
            this.lblNo = new System.Windows.Forms.Label();
            this.btnMenu = new System.Windows.Forms.Button();
            this.btnShowWord = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnDic = new System.Windows.Forms.Button();
            this.chkDel = new System.Windows.Forms.CheckBox();
            this.cmbInfoCompare = new System.Windows.Forms.ComboBox();
            this.cmbInfo = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.txtPractise = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.picResult = new System.Windows.Forms.PictureBox();
            this.gpPractise = new System.Windows.Forms.GroupBox();
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.notifiPopup.SuspendLayout();
            this.popmenu.SuspendLayout();
            this.gpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDifficult)).BeginInit();
            this.gpControll.SuspendLayout();
            this.gpWord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbDifficult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResult)).BeginInit();
            this.gpPractise.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifiIco
            // 
            this.notifiIco.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifiIco.ContextMenuStrip = this.notifiPopup;
            this.notifiIco.Icon = ((System.Drawing.Icon)(resources.GetObject("notifiIco.Icon")));
            this.notifiIco.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifiIco_MouseClick);
            // 
            // notifiPopup
            // 
            this.notifiPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDifficultUp,
            this.miDiffucultDown,
            this.toolStripSeparator4,
            this.miDesc,
            this.miDic,
            this.miPronounce,
            this.toolStripSeparator6,
            this.miCheckNewVer,
            this.miHelp,
            this.miAbout,
            this.toolStripSeparator8,
            this.miExit});
            this.notifiPopup.Name = "notifiPopup";
            this.notifiPopup.Size = new System.Drawing.Size(143, 220);
            this.notifiPopup.Opening += new System.ComponentModel.CancelEventHandler(this.notifiPopup_Opening);
            this.notifiPopup.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.notifiPopup_Closing);
            // 
            // miDifficultUp
            // 
            this.miDifficultUp.Image = global::Learn.Properties.Resources.arrowDown;
            this.miDifficultUp.Name = "miDifficultUp";
            this.miDifficultUp.Size = new System.Drawing.Size(142, 22);
            this.miDifficultUp.Text = "难度降低";
            this.miDifficultUp.Click += new System.EventHandler(this.miDifficultUp_Click);
            // 
            // miDiffucultDown
            // 
            this.miDiffucultDown.Image = global::Learn.Properties.Resources.arrowUp;
            this.miDiffucultDown.Name = "miDiffucultDown";
            this.miDiffucultDown.Size = new System.Drawing.Size(142, 22);
            this.miDiffucultDown.Text = "难度提高";
            this.miDiffucultDown.Click += new System.EventHandler(this.miDiffucultDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(139, 6);
            // 
            // miDesc
            // 
            this.miDesc.Name = "miDesc";
            this.miDesc.Size = new System.Drawing.Size(142, 22);
            this.miDesc.Text = "解释";
            this.miDesc.Click += new System.EventHandler(this.miDesc_Click);
            // 
            // miDic
            // 
            this.miDic.Image = global::Learn.Properties.Resources.ebwin;
            this.miDic.Name = "miDic";
            this.miDic.Size = new System.Drawing.Size(142, 22);
            this.miDic.Text = "字典";
            this.miDic.Click += new System.EventHandler(this.miDic_Click);
            // 
            // miPronounce
            // 
            this.miPronounce.Image = global::Learn.Properties.Resources.tts;
            this.miPronounce.Name = "miPronounce";
            this.miPronounce.Size = new System.Drawing.Size(142, 22);
            this.miPronounce.Text = "发音";
            this.miPronounce.Click += new System.EventHandler(this.miPronounce_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(139, 6);
            // 
            // miCheckNewVer
            // 
            this.miCheckNewVer.Name = "miCheckNewVer";
            this.miCheckNewVer.Size = new System.Drawing.Size(142, 22);
            this.miCheckNewVer.Text = "检查新版本…";
            this.miCheckNewVer.Click += new System.EventHandler(this.miCheckNewVer_Click);
            // 
            // miHelp
            // 
            this.miHelp.Image = global::Learn.Properties.Resources.help;
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(142, 22);
            this.miHelp.Text = "帮助…";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            // 
            // miAbout
            // 
            this.miAbout.Image = global::Learn.Properties.Resources.information;
            this.miAbout.Name = "miAbout";
            this.miAbout.Size = new System.Drawing.Size(142, 22);
            this.miAbout.Text = "关于…";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(139, 6);
            // 
            // miExit
            // 
            this.miExit.Image = global::Learn.Properties.Resources.close;
            this.miExit.Name = "miExit";
            this.miExit.Size = new System.Drawing.Size(142, 22);
            this.miExit.Text = "退出";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // popmenu
            // 
            this.popmenu.AllowDrop = true;
            this.popmenu.BackColor = System.Drawing.Color.Transparent;
            this.popmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEdit,
            this.miDel,
            this.miFileInfo,
            this.miSave,
            this.miReLoadFileWords,
            this.miReLoadCurrentWords,
            this.toolStripSeparator5,
            this.miRunType,
            this.miShowCheckResultPic,
            this.toolStripSeparator3,
            this.miAutoRead,
            this.miHideMemorized,
            this.miAutoDic,
            this.ToolStripSeparator2,
            this.miPartCurve,
            this.miTaskType,
            this.miTaskSelect,
            this.toolStripSeparator1,
            this.miAppend,
            this.miAppendBatch,
            this.miOpenMyFile,
            this.toolStripMenuItem2,
            this.miSetting,
            this.miLanguage});
            this.popmenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.popmenu.Name = "ContextMenuStrip1";
            this.popmenu.Size = new System.Drawing.Size(203, 474);
            this.popmenu.Opening += new System.ComponentModel.CancelEventHandler(this.popmenu_Opening);
            this.popmenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.popmenu_Closing);
            // 
            // miEdit
            // 
            this.miEdit.Image = ((System.Drawing.Image)(resources.GetObject("miEdit.Image")));
            this.miEdit.Name = "miEdit";
            this.miEdit.Size = new System.Drawing.Size(202, 22);
            this.miEdit.Text = "编辑当前单词…";
            this.miEdit.Click += new System.EventHandler(this.miEdit_Click);
            // 
            // miDel
            // 
            this.miDel.Name = "miDel";
            this.miDel.Size = new System.Drawing.Size(202, 22);
            this.miDel.Text = "删除当前单词（做标记）";
            this.miDel.Click += new System.EventHandler(this.miDel_Click);
            // 
            // miFileInfo
            // 
            this.miFileInfo.Image = global::Learn.Properties.Resources.open;
            this.miFileInfo.Name = "miFileInfo";
            this.miFileInfo.Size = new System.Drawing.Size(202, 22);
            this.miFileInfo.Text = "显示文件信息…";
            this.miFileInfo.Click += new System.EventHandler(this.miFileInfo_Click);
            // 
            // miSave
            // 
            this.miSave.Image = ((System.Drawing.Image)(resources.GetObject("miSave.Image")));
            this.miSave.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.miSave.Name = "miSave";
            this.miSave.Size = new System.Drawing.Size(202, 22);
            this.miSave.Text = "当前单词文件维护…";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miReLoadFileWords
            // 
            this.miReLoadFileWords.Name = "miReLoadFileWords";
            this.miReLoadFileWords.Size = new System.Drawing.Size(202, 22);
            this.miReLoadFileWords.Text = "当前范围内单词重读";
            this.miReLoadFileWords.ToolTipText = "从文件中重新读取当前范围内的单词（单词难度变更为未学习之前的难度）";
            this.miReLoadFileWords.Click += new System.EventHandler(this.miReLoadFileWords_Click);
            // 
            // miReLoadCurrentWords
            // 
            this.miReLoadCurrentWords.Name = "miReLoadCurrentWords";
            this.miReLoadCurrentWords.Size = new System.Drawing.Size(202, 22);
            this.miReLoadCurrentWords.Text = "当前范围内单词全显";
            this.miReLoadCurrentWords.ToolTipText = "当前范围内的单词全部显示（包括已经记忆的单词）";
            this.miReLoadCurrentWords.Click += new System.EventHandler(this.miReLoadCurrentWords_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(199, 6);
            // 
            // miRunType
            // 
            this.miRunType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTypeReady,
            this.miTypeAutoRun,
            this.miTypeAutoPause,
            this.miTypeTyping});
            this.miRunType.Name = "miRunType";
            this.miRunType.Size = new System.Drawing.Size(202, 22);
            this.miRunType.Text = "运行模式";
            // 
            // miTypeReady
            // 
            this.miTypeReady.Name = "miTypeReady";
            this.miTypeReady.Size = new System.Drawing.Size(118, 22);
            this.miTypeReady.Text = "就绪状态";
            this.miTypeReady.Click += new System.EventHandler(this.miTypeReady_Click);
            // 
            // miTypeAutoRun
            // 
            this.miTypeAutoRun.Name = "miTypeAutoRun";
            this.miTypeAutoRun.Size = new System.Drawing.Size(118, 22);
            this.miTypeAutoRun.Text = "自动开始";
            this.miTypeAutoRun.Click += new System.EventHandler(this.miTypeAutoRun_Click);
            // 
            // miTypeAutoPause
            // 
            this.miTypeAutoPause.Name = "miTypeAutoPause";
            this.miTypeAutoPause.Size = new System.Drawing.Size(118, 22);
            this.miTypeAutoPause.Text = "暂停状态";
            this.miTypeAutoPause.Click += new System.EventHandler(this.miTypeAutoPause_Click);
            // 
            // miTypeTyping
            // 
            this.miTypeTyping.Name = "miTypeTyping";
            this.miTypeTyping.Size = new System.Drawing.Size(118, 22);
            this.miTypeTyping.Text = "打字模式";
            this.miTypeTyping.Click += new System.EventHandler(this.miTypeTyping_Click);
            // 
            // miShowCheckResultPic
            // 
            this.miShowCheckResultPic.Checked = true;
            this.miShowCheckResultPic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miShowCheckResultPic.Name = "miShowCheckResultPic";
            this.miShowCheckResultPic.Size = new System.Drawing.Size(202, 22);
            this.miShowCheckResultPic.Text = "显示打字结果图片";
            this.miShowCheckResultPic.Click += new System.EventHandler(this.miShowCheckResultPic_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(199, 6);
            // 
            // miAutoRead
            // 
            this.miAutoRead.Name = "miAutoRead";
            this.miAutoRead.Size = new System.Drawing.Size(202, 22);
            this.miAutoRead.Text = "同步发音";
            this.miAutoRead.Click += new System.EventHandler(this.miAutoRead_Click);
            // 
            // miHideMemorized
            // 
            this.miHideMemorized.Checked = true;
            this.miHideMemorized.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miHideMemorized.Name = "miHideMemorized";
            this.miHideMemorized.Size = new System.Drawing.Size(202, 22);
            this.miHideMemorized.Text = "自动跳过已记忆单词";
            this.miHideMemorized.Click += new System.EventHandler(this.miHideMemorized_Click);
            // 
            // miAutoDic
            // 
            this.miAutoDic.Name = "miAutoDic";
            this.miAutoDic.Size = new System.Drawing.Size(202, 22);
            this.miAutoDic.Text = "同步字典";
            this.miAutoDic.Click += new System.EventHandler(this.miAutoDic_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(199, 6);
            // 
            // miPartCurve
            // 
            this.miPartCurve.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.miPartCurve.Name = "miPartCurve";
            this.miPartCurve.Size = new System.Drawing.Size(202, 22);
            this.miPartCurve.Text = "当前范围内使用遗忘曲线";
            this.miPartCurve.Click += new System.EventHandler(this.miPartCurve_Click);
            // 
            // miTaskType
            // 
            this.miTaskType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTaskTypeNew,
            this.miTaskTypeReview,
            this.miTaskTypeAll});
            this.miTaskType.Image = global::Learn.Properties.Resources.task2;
            this.miTaskType.Name = "miTaskType";
            this.miTaskType.Size = new System.Drawing.Size(202, 22);
            this.miTaskType.Text = "任务范围";
            // 
            // miTaskTypeNew
            // 
            this.miTaskTypeNew.Name = "miTaskTypeNew";
            this.miTaskTypeNew.Size = new System.Drawing.Size(148, 22);
            this.miTaskTypeNew.Text = "新背部分";
            this.miTaskTypeNew.Click += new System.EventHandler(this.miTaskTypeNew_Click);
            // 
            // miTaskTypeReview
            // 
            this.miTaskTypeReview.Name = "miTaskTypeReview";
            this.miTaskTypeReview.Size = new System.Drawing.Size(148, 22);
            this.miTaskTypeReview.Text = "复习部分";
            this.miTaskTypeReview.Click += new System.EventHandler(this.miTaskTypeReview_Click);
            // 
            // miTaskTypeAll
            // 
            this.miTaskTypeAll.Name = "miTaskTypeAll";
            this.miTaskTypeAll.Size = new System.Drawing.Size(148, 22);
            this.miTaskTypeAll.Text = "新背+复习部分";
            this.miTaskTypeAll.Click += new System.EventHandler(this.miTaskTypeAll_Click);
            // 
            // miTaskSelect
            // 
            this.miTaskSelect.Image = global::Learn.Properties.Resources.task;
            this.miTaskSelect.Name = "miTaskSelect";
            this.miTaskSelect.Size = new System.Drawing.Size(202, 22);
            this.miTaskSelect.Text = "选择单词任务";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // miAppend
            // 
            this.miAppend.Image = global::Learn.Properties.Resources.copy;
            this.miAppend.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.miAppend.Name = "miAppend";
            this.miAppend.Size = new System.Drawing.Size(202, 22);
            this.miAppend.Text = "添加到我的生词本";
            this.miAppend.Click += new System.EventHandler(this.miAppend_Click);
            // 
            // miAppendBatch
            // 
            this.miAppendBatch.Image = global::Learn.Properties.Resources.icon_copy2;
            this.miAppendBatch.Name = "miAppendBatch";
            this.miAppendBatch.Size = new System.Drawing.Size(202, 22);
            this.miAppendBatch.Text = "批量添加到我的生词本…";
            this.miAppendBatch.Click += new System.EventHandler(this.miAppendBatch_Click);
            // 
            // miOpenMyFile
            // 
            this.miOpenMyFile.Image = global::Learn.Properties.Resources.open;
            this.miOpenMyFile.Name = "miOpenMyFile";
            this.miOpenMyFile.Size = new System.Drawing.Size(202, 22);
            this.miOpenMyFile.Text = "打开我的生词本";
            this.miOpenMyFile.Click += new System.EventHandler(this.miOpenMyFile_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(199, 6);
            // 
            // miSetting
            // 
            this.miSetting.Image = global::Learn.Properties.Resources.config;
            this.miSetting.Name = "miSetting";
            this.miSetting.Size = new System.Drawing.Size(202, 22);
            this.miSetting.Text = "系统详细设定…";
            this.miSetting.Click += new System.EventHandler(this.miSetting_Click);
            // 
            // miLanguage
            // 
            this.miLanguage.Name = "miLanguage";
            this.miLanguage.Size = new System.Drawing.Size(202, 22);
            this.miLanguage.Text = "Language";
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStart.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnStart.Image = global::Learn.Properties.Resources.pause;
            this.btnStart.Location = new System.Drawing.Point(102, 23);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(69, 62);
            this.btnStart.TabIndex = 17;
            this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTipMain.SetToolTip(this.btnStart, "单词学习开始/暂停/继续");
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::Learn.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(231, 93);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(26, 25);
            this.btnClose.TabIndex = 18;
            this.toolTipMain.SetToolTip(this.btnClose, "退出本软件");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timerMain
            // 
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // gpInfo
            // 
            this.gpInfo.BackColor = System.Drawing.Color.Transparent;
            this.gpInfo.Controls.Add(this.dgvInfo);
            this.gpInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.gpInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpInfo.Location = new System.Drawing.Point(323, 8);
            this.gpInfo.Name = "gpInfo";
            this.gpInfo.Size = new System.Drawing.Size(266, 295);
            this.gpInfo.TabIndex = 4;
            this.gpInfo.TabStop = false;
            this.gpInfo.Text = "信息显示";
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowDrop = true;
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.AllowUserToResizeColumns = false;
            this.dgvInfo.AllowUserToResizeRows = false;
            this.dgvInfo.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvInfo.CausesValidation = false;
            this.dgvInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvInfo.ColumnHeadersHeight = 4;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInfo.ColumnHeadersVisible = false;
            this.dgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c1,
            this.c2,
            this.cValue,
            this.cKeyId});
            this.dgvInfo.GridColor = System.Drawing.Color.Black;
            this.dgvInfo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvInfo.Location = new System.Drawing.Point(6, 13);
            this.dgvInfo.MultiSelect = false;
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgvInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvInfo.RowHeadersVisible = false;
            this.dgvInfo.RowHeadersWidth = 20;
            this.dgvInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvInfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            this.dgvInfo.RowTemplate.Height = 18;
            this.dgvInfo.RowTemplate.ReadOnly = true;
            this.dgvInfo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInfo.Size = new System.Drawing.Size(253, 274);
            this.dgvInfo.TabIndex = 16;
            this.toolTipMain.SetToolTip(this.dgvInfo, "显示当前的运行信息，及学习汇总结果。");
            this.dgvInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfo_CellDoubleClick);
            // 
            // c1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.c1.DefaultCellStyle = dataGridViewCellStyle1;
            this.c1.Frozen = true;
            this.c1.HeaderText = "c1";
            this.c1.Name = "c1";
            this.c1.ReadOnly = true;
            this.c1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.c1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // c2
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.c2.DefaultCellStyle = dataGridViewCellStyle2;
            this.c2.Frozen = true;
            this.c2.HeaderText = "c2";
            this.c2.Name = "c2";
            this.c2.ReadOnly = true;
            this.c2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.c2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cValue
            // 
            this.cValue.Frozen = true;
            this.cValue.HeaderText = "cValue";
            this.cValue.Name = "cValue";
            this.cValue.ReadOnly = true;
            this.cValue.Visible = false;
            // 
            // cKeyId
            // 
            this.cKeyId.Frozen = true;
            this.cKeyId.HeaderText = "cKeyId";
            this.cKeyId.Name = "cKeyId";
            this.cKeyId.ReadOnly = true;
            this.cKeyId.Visible = false;
            // 
            // picDifficult
            // 
            this.picDifficult.BackColor = System.Drawing.Color.Lavender;
            this.picDifficult.Cursor = System.Windows.Forms.Cursors.Help;
            this.picDifficult.Location = new System.Drawing.Point(211, 24);
            this.picDifficult.Name = "picDifficult";
            this.picDifficult.Size = new System.Drawing.Size(26, 23);
            this.picDifficult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picDifficult.TabIndex = 15;
            this.picDifficult.TabStop = false;
            this.toolTipMain.SetToolTip(this.picDifficult, "单词难度图标");
            // 
            // hsWord
            // 
            this.hsWord.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.hsWord.BackColor = System.Drawing.Color.DarkSalmon;
            this.hsWord.Enabled = false;
            this.hsWord.ForeColor = System.Drawing.Color.DarkSalmon;
            this.hsWord.Location = new System.Drawing.Point(11, 175);
            this.hsWord.Name = "hsWord";
            this.hsWord.Size = new System.Drawing.Size(133, 20);
            this.hsWord.TabIndex = 14;
            this.hsWord.ValueChanged += new System.EventHandler(this.hsWord_ValueChanged);
            // 
            // gpControll
            // 
            this.gpControll.BackColor = System.Drawing.Color.Transparent;
            this.gpControll.ContextMenuStrip = this.popmenu;
            this.gpControll.Controls.Add(this.btnHelp);
            this.gpControll.Controls.Add(this.btnCalendar);
            this.gpControll.Controls.Add(this.btnAbout);
            this.gpControll.Controls.Add(this.btnSaveConfig);
            this.gpControll.Controls.Add(this.lblVersion);
            this.gpControll.Controls.Add(this.btnSetting);
            this.gpControll.Controls.Add(this.btnStart);
            this.gpControll.Controls.Add(this.btnClose);
            this.gpControll.Cursor = System.Windows.Forms.Cursors.Default;
            this.gpControll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpControll.Location = new System.Drawing.Point(323, 313);
            this.gpControll.Name = "gpControll";
            this.gpControll.Size = new System.Drawing.Size(266, 128);
            this.gpControll.TabIndex = 5;
            this.gpControll.TabStop = false;
            this.gpControll.Text = "控制";
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::Learn.Properties.Resources.help;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Font = new System.Drawing.Font("SimSun", 9F);
            this.btnHelp.Location = new System.Drawing.Point(11, 59);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 25);
            this.btnHelp.TabIndex = 39;
            this.btnHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTipMain.SetToolTip(this.btnHelp, "本软件的帮助…");
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCalendar
            // 
            this.btnCalendar.BackColor = System.Drawing.Color.Transparent;
            this.btnCalendar.BackgroundImage = global::Learn.Properties.Resources.task2;
            this.btnCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCalendar.Font = new System.Drawing.Font("SimSun", 9F);
            this.btnCalendar.Location = new System.Drawing.Point(11, 25);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(26, 25);
            this.btnCalendar.TabIndex = 39;
            this.btnCalendar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTipMain.SetToolTip(this.btnCalendar, "中国日历\r\n阳历/阴历转换\r\n日本日历…");
            this.btnCalendar.UseVisualStyleBackColor = false;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = System.Drawing.Color.Transparent;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAbout.Image = global::Learn.Properties.Resources.information;
            this.btnAbout.Location = new System.Drawing.Point(11, 93);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(26, 25);
            this.btnAbout.TabIndex = 16;
            this.toolTipMain.SetToolTip(this.btnAbout, "本软件的关于信息…");
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveConfig.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveConfig.Image = global::Learn.Properties.Resources.save2;
            this.btnSaveConfig.Location = new System.Drawing.Point(231, 59);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(26, 25);
            this.btnSaveConfig.TabIndex = 16;
            this.toolTipMain.SetToolTip(this.btnSaveConfig, "保存当前的系统设定参数");
            this.btnSaveConfig.UseVisualStyleBackColor = false;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoEllipsis = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblVersion.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.ForeColor = System.Drawing.Color.Blue;
            this.lblVersion.Location = new System.Drawing.Point(77, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(122, 22);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Ver：q";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipMain.SetToolTip(this.lblVersion, "双击，检查是否有新版本");
            this.lblVersion.DoubleClick += new System.EventHandler(this.lblVersion_DoubleClick);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.Location = new System.Drawing.Point(231, 25);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(26, 25);
            this.btnSetting.TabIndex = 16;
            this.toolTipMain.SetToolTip(this.btnSetting, "系统详细设定窗口…");
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // txtWords
            // 
            this.txtWords.BackColor = System.Drawing.Color.Lavender;
            this.txtWords.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtWords.HideSelection = false;
            this.txtWords.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtWords.Location = new System.Drawing.Point(9, 20);
            this.txtWords.Multiline = true;
            this.txtWords.Name = "txtWords";
            this.txtWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWords.Size = new System.Drawing.Size(247, 149);
            this.txtWords.TabIndex = 3;
            this.txtWords.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.txtWords_MouseWheel);
            // 
            // gpWord
            // 
            this.gpWord.BackColor = System.Drawing.Color.Transparent;
            this.gpWord.Controls.Add(this.chkOK);
            this.gpWord.Controls.Add(this.picDifficult);
            this.gpWord.Controls.Add(this.btnPre);
            this.gpWord.Controls.Add(this.btnNext);
            this.gpWord.Controls.Add(this.trbDifficult);
            this.gpWord.Controls.Add(this.lblWordPercent);
            this.gpWord.Controls.Add(this.lblNo);
            this.gpWord.Controls.Add(this.btnMenu);
            this.gpWord.Controls.Add(this.btnShowWord);
            this.gpWord.Controls.Add(this.btnRead);
            this.gpWord.Controls.Add(this.btnDic);
            this.gpWord.Controls.Add(this.hsWord);
            this.gpWord.Controls.Add(this.txtWords);
            this.gpWord.Controls.Add(this.chkDel);
            this.gpWord.Cursor = System.Windows.Forms.Cursors.Default;
            this.gpWord.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpWord.Location = new System.Drawing.Point(9, 8);
            this.gpWord.Name = "gpWord";
            this.gpWord.Size = new System.Drawing.Size(302, 232);
            this.gpWord.TabIndex = 15;
            this.gpWord.TabStop = false;
            this.gpWord.Text = "单词显示";
            // 
            // chkOK
            // 
            this.chkOK.AutoSize = true;
            this.chkOK.BackColor = System.Drawing.Color.Transparent;
            this.chkOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.chkOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkOK.Location = new System.Drawing.Point(220, 180);
            this.chkOK.Margin = new System.Windows.Forms.Padding(0);
            this.chkOK.Name = "chkOK";
            this.chkOK.Size = new System.Drawing.Size(74, 16);
            this.chkOK.TabIndex = 7;
            this.chkOK.Text = "记住了(&V)";
            this.chkOK.UseVisualStyleBackColor = false;
            this.chkOK.MouseLeave += new System.EventHandler(this.chkOK_MouseLeave);
            this.chkOK.MouseEnter += new System.EventHandler(this.chkOK_MouseEnter);
            this.chkOK.Click += new System.EventHandler(this.chkOK_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.Transparent;
            this.btnPre.Location = new System.Drawing.Point(5, 175);
            this.btnPre.Margin = new System.Windows.Forms.Padding(0);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(22, 20);
            this.btnPre.TabIndex = 4;
            this.btnPre.Text = "<";
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.Location = new System.Drawing.Point(129, 175);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(22, 20);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // trbDifficult
            // 
            this.trbDifficult.BackColor = System.Drawing.Color.Lavender;
            this.trbDifficult.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trbDifficult.LargeChange = 1;
            this.trbDifficult.Location = new System.Drawing.Point(257, 24);
            this.trbDifficult.Margin = new System.Windows.Forms.Padding(0);
            this.trbDifficult.Maximum = 5;
            this.trbDifficult.Name = "trbDifficult";
            this.trbDifficult.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trbDifficult.Size = new System.Drawing.Size(42, 144);
            this.trbDifficult.TabIndex = 8;
            this.trbDifficult.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trbDifficult.ValueChanged += new System.EventHandler(this.trbDiffucult_ValueChanged);
            // 
            // lblWordPercent
            // 
            this.lblWordPercent.AutoEllipsis = true;
            this.lblWordPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblWordPercent.Location = new System.Drawing.Point(155, 175);
            this.lblWordPercent.Name = "lblWordPercent";
            this.lblWordPercent.Size = new System.Drawing.Size(61, 25);
            this.lblWordPercent.TabIndex = 1;
            this.lblWordPercent.Text = "0/0";
            this.lblWordPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.BackColor = System.Drawing.Color.Transparent;
            this.lblNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblNo.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNo.ForeColor = System.Drawing.Color.Blue;
            this.lblNo.Location = new System.Drawing.Point(65, 7);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(35, 13);
            this.lblNo.TabIndex = 1;
            this.lblNo.Text = "9999";
            this.toolTipMain.SetToolTip(this.lblNo, "显示单词编号");
            // 
            // btnMenu
            // 
            this.btnMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnMenu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMenu.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMenu.Location = new System.Drawing.Point(255, 5);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(46, 19);
            this.btnMenu.TabIndex = 2;
            this.btnMenu.Text = "Menu";
            this.btnMenu.UseVisualStyleBackColor = false;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            this.btnMenu.MouseHover += new System.EventHandler(this.btnMenu_Click);
            // 
            // btnShowWord
            // 
            this.btnShowWord.BackColor = System.Drawing.Color.Transparent;
            this.btnShowWord.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowWord.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnShowWord.Location = new System.Drawing.Point(148, 204);
            this.btnShowWord.Name = "btnShowWord";
            this.btnShowWord.Size = new System.Drawing.Size(69, 21);
            this.btnShowWord.TabIndex = 6;
            this.btnShowWord.Text = "解释(&A)";
            this.toolTipMain.SetToolTip(this.btnShowWord, "显示该单词的读音与解释");
            this.btnShowWord.UseVisualStyleBackColor = false;
            this.btnShowWord.MouseLeave += new System.EventHandler(this.btnShowWord_MouseLeave);
            this.btnShowWord.Click += new System.EventHandler(this.btnShowWord_Click);
            this.btnShowWord.MouseEnter += new System.EventHandler(this.btnShowWord_MouseEnter);
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.Transparent;
            this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRead.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnRead.Location = new System.Drawing.Point(77, 204);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(69, 21);
            this.btnRead.TabIndex = 11;
            this.btnRead.Text = "发音(&P)";
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnRead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRead_MouseUp);
            // 
            // btnDic
            // 
            this.btnDic.BackColor = System.Drawing.Color.Transparent;
            this.btnDic.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDic.Enabled = false;
            this.btnDic.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDic.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDic.Location = new System.Drawing.Point(5, 204);
            this.btnDic.Name = "btnDic";
            this.btnDic.Size = new System.Drawing.Size(69, 21);
            this.btnDic.TabIndex = 10;
            this.btnDic.Text = "字典(&D)";
            this.toolTipMain.SetToolTip(this.btnDic, "在EBWin中显示单词");
            this.btnDic.UseVisualStyleBackColor = false;
            this.btnDic.Click += new System.EventHandler(this.btnDic_Click);
            this.btnDic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDic_MouseUp);
            // 
            // chkDel
            // 
            this.chkDel.AutoSize = true;
            this.chkDel.BackColor = System.Drawing.Color.Transparent;
            this.chkDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkDel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.chkDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkDel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDel.Location = new System.Drawing.Point(220, 206);
            this.chkDel.Margin = new System.Windows.Forms.Padding(0);
            this.chkDel.Name = "chkDel";
            this.chkDel.Size = new System.Drawing.Size(70, 16);
            this.chkDel.TabIndex = 12;
            this.chkDel.Text = "删除标记";
            this.chkDel.UseVisualStyleBackColor = false;
            this.chkDel.Click += new System.EventHandler(this.chkDel_Click);
            // 
            // cmbInfoCompare
            // 
            this.cmbInfoCompare.AllowDrop = true;
            this.cmbInfoCompare.BackColor = System.Drawing.Color.Lavender;
            this.cmbInfoCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInfoCompare.FormattingEnabled = true;
            this.cmbInfoCompare.Location = new System.Drawing.Point(7, 18);
            this.cmbInfoCompare.Name = "cmbInfoCompare";
            this.cmbInfoCompare.Size = new System.Drawing.Size(84, 20);
            this.cmbInfoCompare.TabIndex = 26;
            this.toolTipMain.SetToolTip(this.cmbInfoCompare, "单词过滤用。单词比较方式");
            this.cmbInfoCompare.SelectedIndexChanged += new System.EventHandler(this.cmbInfoCompare_SelectedIndexChanged);
            // 
            // cmbInfo
            // 
            this.cmbInfo.AllowDrop = true;
            this.cmbInfo.BackColor = System.Drawing.Color.Lavender;
            this.cmbInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInfo.FormattingEnabled = true;
            this.cmbInfo.Location = new System.Drawing.Point(115, 18);
            this.cmbInfo.MaxDropDownItems = 11;
            this.cmbInfo.Name = "cmbInfo";
            this.cmbInfo.Size = new System.Drawing.Size(127, 20);
            this.cmbInfo.TabIndex = 25;
            this.toolTipMain.SetToolTip(this.cmbInfo, "单词过滤用。单词难度选择");
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(248, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(22, 25);
            this.btnSearch.TabIndex = 19;
            this.toolTipMain.SetToolTip(this.btnSearch, "根据下面文本框中输入的文本，进行检索");
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.AutoEllipsis = true;
            this.btnFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFilter.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFilter.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnFilter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnFilter.Location = new System.Drawing.Point(91, 16);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(22, 21);
            this.btnFilter.TabIndex = 13;
            this.btnFilter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTipMain.SetToolTip(this.btnFilter, "根据难度进行过滤");
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // txtPractise
            // 
            this.txtPractise.BackColor = System.Drawing.Color.Lavender;
            this.txtPractise.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtPractise.ForeColor = System.Drawing.Color.Blue;
            this.txtPractise.HideSelection = false;
            this.txtPractise.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtPractise.Location = new System.Drawing.Point(6, 41);
            this.txtPractise.Multiline = true;
            this.txtPractise.Name = "txtPractise";
            this.txtPractise.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPractise.Size = new System.Drawing.Size(290, 144);
            this.txtPractise.TabIndex = 22;
            this.txtPractise.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.txtPractise_MouseWheel);
            this.txtPractise.Leave += new System.EventHandler(this.txtPractise_Leave);
            this.txtPractise.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPractise_KeyUp);
            this.txtPractise.Enter += new System.EventHandler(this.txtPractise_Enter);
            this.txtPractise.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPractise_MouseUp);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClear.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Image = global::Learn.Properties.Resources.clear;
            this.btnClear.Location = new System.Drawing.Point(273, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(25, 25);
            this.btnClear.TabIndex = 19;
            this.toolTipMain.SetToolTip(this.btnClear, "清空文本输入框中的全部文件");
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolTipMain
            // 
            this.toolTipMain.AutoPopDelay = 5000;
            this.toolTipMain.BackColor = System.Drawing.Color.NavajoWhite;
            this.toolTipMain.ForeColor = System.Drawing.Color.Blue;
            this.toolTipMain.InitialDelay = 200;
            this.toolTipMain.IsBalloon = true;
            this.toolTipMain.ReshowDelay = 500;
            this.toolTipMain.ShowAlways = true;
            this.toolTipMain.StripAmpersands = true;
            this.toolTipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // picResult
            // 
            this.picResult.BackColor = System.Drawing.Color.Lavender;
            this.picResult.ErrorImage = null;
            this.picResult.Image = global::Learn.Properties.Resources.check_ok;
            this.picResult.InitialImage = null;
            this.picResult.Location = new System.Drawing.Point(232, 46);
            this.picResult.Name = "picResult";
            this.picResult.Size = new System.Drawing.Size(49, 50);
            this.picResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picResult.TabIndex = 15;
            this.picResult.TabStop = false;
            this.toolTipMain.SetToolTip(this.picResult, "恭喜。输入正确。双击，关闭此功能。");
            this.picResult.Visible = false;
            this.picResult.DoubleClick += new System.EventHandler(this.picResult_DoubleClick);
            // 
            // gpPractise
            // 
            this.gpPractise.BackColor = System.Drawing.Color.Transparent;
            this.gpPractise.ContextMenuStrip = this.popmenu;
            this.gpPractise.Controls.Add(this.btnFilter);
            this.gpPractise.Controls.Add(this.cmbInfo);
            this.gpPractise.Controls.Add(this.picResult);
            this.gpPractise.Controls.Add(this.cmbInfoCompare);
            this.gpPractise.Controls.Add(this.btnSearch);
            this.gpPractise.Controls.Add(this.btnClear);
            this.gpPractise.Controls.Add(this.txtPractise);
            this.gpPractise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gpPractise.Location = new System.Drawing.Point(9, 250);
            this.gpPractise.Name = "gpPractise";
            this.gpPractise.Size = new System.Drawing.Size(302, 191);
            this.gpPractise.TabIndex = 28;
            this.gpPractise.TabStop = false;
            this.gpPractise.Text = "单词练习/检索";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 451);
            this.Controls.Add(this.gpWord);
            this.Controls.Add(this.gpInfo);
            this.Controls.Add(this.gpPractise);
            this.Controls.Add(this.gpControll);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quanoro WordLearn";
            this.toolTipMain.SetToolTip(this, "本窗口可拖动，大小可调节");
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.DoubleClick += new System.EventHandler(this.FrmMain_DoubleClick);
            this.Activated += new System.EventHandler(this.FrmMain_Activated);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.notifiPopup.ResumeLayout(false);
            this.popmenu.ResumeLayout(false);
            this.gpInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDifficult)).EndInit();
            this.gpControll.ResumeLayout(false);
            this.gpWord.ResumeLayout(false);
            this.gpWord.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbDifficult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResult)).EndInit();
            this.gpPractise.ResumeLayout(false);
            this.gpPractise.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

		private void FrmMain_Load(object sender, System.EventArgs e)
		{
			frmWordEdit =new FrmWordEdit();
            frmAppend = new FrmAppend();
            frmSetting = new FrmSetting();
            frmAbout = new FrmAbout();
            frmUpdate = new FrmUpdate();
			// The form stays hidden while lists and controls are filled, and is made visible at
			// the end of this method.
			this.Opacity =0;

            //ファイル読み込み
            fileMan.readAndsSetSetting();
            // A non-empty ErrorMsg means the settings could not be read, and nothing below works
            // without them.
            if (!string.IsNullOrEmpty(fileMan.ErrorMsg))
            {
                MyTool.ShowWarnMessageBox("配置文件找不到，程序无法正常运行。\n\n如果打开的是压缩文件，请解压缩后再运行。");
                this.Close();
                return;
            }
            preSettingList = fileMan.preSettingList;
            settingList = fileMan.settingList;
            bookList = fileMan.bookList;
            bookListAll = fileMan.bookListAll;
            currentSetting = fileMan.currentSetting;
            // This is the baseline for fileMan.checkSetting when closing. It is a deep copy so
            // later edits to currentSetting do not change it.
            oldSetting = MyTool.deepCopy(currentSetting);

            //语言菜单
            resetLanguageMenu();
            //读入NHK单词
            if (!string.IsNullOrEmpty(currentSetting.NHKPronDir) && currentSetting.NHKPronFirst)
            {
                nhkWordList = fileMan.readNHKWords(Application.StartupPath);
            }
            userNhkWordList = fileMan.readUserNHKWords(Application.StartupPath);

			// ini must follow the word-list reads, because it adds the "no recorded sound" filter
			// item only when nhkWordList is already filled.
			ini();
            // This runs before addInfoRow because addToView colours column 0 with bgColor, which
            // is set here.
            setBackgroundImage();


            addInfoRow();
            
			//画面表示信息
            dgvInfo.Columns[0].Width = 110;
            dgvInfo.Columns[1].Width = dgvInfo.Width - dgvInfo.Columns[0].Width-1;

            // addInfoRow creates 17 rows. setInfo later hides two of them in forgetting-curve mode
            // and three in range mode, so the height is divided by the visible count, e.g. 274 /
            // 15 = 18.
            int visibleRows = dgvInfo.Rows.Count;
            if (currentSetting.AllCurve)
            {
                visibleRows -= 2;
            }
            else
            {
                visibleRows -= 3;
            }

            int rowHeight =dgvInfo.Height/visibleRows;
            for (int i = 0; i < dgvInfo.Rows.Count; i++)
            {
                dgvInfo.Rows[i].Height = rowHeight;
            }

			wordsListAll.Clear();
            wordsListCurrent.Clear();

            //添加单词表
            wordsListAll =fileMan.readWords(currentSetting);



			// setControl builds the task plan and shows the first word, so wordsListAll must be
			// read first.
			setControl();

            hsWord.Parent = gpWord;
            hsWord.BackColor = Color.Red;
			// 0.99 matches the upper limit of 99 used by the mouse-wheel opacity control.
			Opacity =0.99;

            // This is static and process-wide: it turns off the cross-thread check for every
            // control.
            Control.CheckForIllegalCrossThreadCalls = false;
		}

        /// <summary>
        /// The language falls back from the setting to the system default, then to "chinese" when
        /// there is no file for it. Checking an item loads its strings through
        /// miLanguageItem_Click.
        /// </summary>
        private void resetLanguageMenu()
        {

            lang = currentSetting.Language;
            List<string> menuList = language.getFileList(Application.StartupPath);
            if (string.IsNullOrEmpty(lang))
            {
                lang = language.getDefaultLan();
            }
            if (menuList.IndexOf(lang) == -1)
            {
                lang = "chinese";
            }
            //设定语言菜单
            miLanguage.DropDownItems.Clear();
            ToolStripMenuItem firstItem = null;
            for (int i = 0; i < menuList.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(menuList[i]);
                item.Click += new EventHandler(this.miLanguageItem_Click);
                miLanguage.DropDownItems.Add(item);
                if (lang == item.Text)
                {
                    //设定默认菜单
                    item.Checked = true;
                    firstItem = item;
                }
                else
                {
                    item.Checked = false;
                }
            }
            if (firstItem != null)
            {
                miLanguageItem_Click(firstItem,null);
            }
        }

        private void setBackgroundImage()
        {
            Image img = null;
            string imageName = string.Empty;
            // Image files are kept under images in the start-up folder. A missing file means no
            // image.
            string imageDir =
#if MONO_LINUX
                "/images/";
#else
                "\\images\\";
#endif
            if (File.Exists(Application.StartupPath + imageDir + currentSetting.BackgroundImage))
            {
                imageName = Application.StartupPath + imageDir + currentSetting.BackgroundImage; 
            }
            if (!string.IsNullOrEmpty(imageName))
            {
                img = Image.FromFile(imageName);
            }
            this.BackgroundImage = img;

            bgColor = Color.Lavender;
            if (!string.IsNullOrEmpty(currentSetting.BackColor))
            {
                ColorConverter cc = new ColorConverter();
                // A colour that cannot be parsed leaves Lavender.
                try
                {
                    bgColor = (Color)cc.ConvertFromString(currentSetting.BackColor);
                }
                catch
                {
                }
            }
            // The calendar is created once. Later image or colour changes reach it through
            // btnCalendar_Click.
            if (cal == null)
            {
                cal = new FrmCalendar(currentSetting.BackgroundImage, bgColor);
            }
            frmWordEdit.BackgroundImage = this.BackgroundImage;
            frmAppend.BackgroundImage = this.BackgroundImage;
            frmSetting.BackgroundImage = this.BackgroundImage;
            frmAbout.BackgroundImage = this.BackgroundImage;
            cal.BackgroundImage = this.BackgroundImage;
            frmUpdate.BackgroundImage = this.BackgroundImage;
            //画面设定
            if (img == null)
            {
                // Without an image the window stays Lavender, whatever the colour setting.
                this.BackColor = Color.Lavender;
            }
            else
            {
                this.BackColor = bgColor;
            }
            
            trbDifficult.BackColor = bgColor;
            cmbInfoCompare.BackColor = bgColor;
            cmbInfo.BackColor = bgColor;
            dgvInfo.BackgroundColor = bgColor; 

            for (int i = 0; i < this.dgvInfo.Rows.Count; i++)
            {
                dgvInfo[0, i].Style.BackColor = bgColor;
            }

            frmWordEdit.BackColor = this.BackColor;
            frmAppend.BackColor = this.BackColor;
            frmSetting.BackColor = this.BackColor;
            frmAbout.BackColor = this.BackColor;
            cal.BackColor = this.BackColor;
            frmUpdate.BackColor = this.BackColor;
        }

        private void createTaskAndArrangeWordList()
        {
            taskList = memoryCurve.creatTask(currentSetting.StartDate, wordsListAll.Count, currentSetting.WordsPerDay);


            miTaskSelect.DropDownItems.Clear();
            int selecteIndex =-1;
            for (int i = 0; i < taskList.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(taskList[i]);
                item.Click += new EventHandler(this.miTaskItem_Click);
                item.Tag = i;
                miTaskSelect.DropDownItems.Add(item);
                // An unset selection defaults to today's task.
                if (memoryCurve.SelectedIndex == -1)
                {
                    memoryCurve.SelectedIndex =memoryCurve.TodayIndex;
                }
                if (memoryCurve.SelectedIndex == i)
                {
                    item.Checked = true;
                    selecteIndex = i;
                }
                if (memoryCurve.TodayIndex == i)
                {
                    item.BackColor =Color.SkyBlue;
                }
            }
            // If no item matched, the plan's default day is selected: the first for a plan that
            // starts later, else the last.
            if (selecteIndex == -1)
            {
                selecteIndex = memoryCurve.DefaultSelectedIndex;
                ((ToolStripMenuItem)miTaskSelect.DropDownItems[selecteIndex]).Checked = true;
                memoryCurve.SelectedIndex = selecteIndex;
            }
            if (memoryCurve.SelectedIndex == -1)
            {
                memoryCurve.SelectedIndex = memoryCurve.DefaultSelectedIndex;
            }

            getWordListForShow(taskList, memoryCurve.SelectedIndex);

        }

		private void ini()
		{
            lblNo.Text ="No:----";
            btnStart.Image =Properties.Resources.start;
			picDifficult.Image =null;

            txtPractise.Text ="";

			timerMain.Interval =iTimerInterval;
            hsWord.Enabled =false;

			trbDifficult.Maximum =Value.MAX_DIFFICULTY;
			// Tag 1 lets trbDifficult changes be stored in the current word.
			trbDifficult.Tag = 1;


            notifiIco.Icon = this.ico_off;
			notifiIco.BalloonTipTitle =Application.ProductName;
			notifiIco.BalloonTipText =null;
            // Items are appended without clearing; in the code shown this runs only from
            // FrmMain_Load.
            cmbInfo.Items.AddRange(Value.difficultArray);

            cmbInfoCompare.Items.Clear();
            cmbInfoCompare.Items.AddRange(new object[] {
            language.getMessage("main.gppractise.combox.compare.item_bigthan"),
            language.getMessage("main.gppractise.combox.compare.item_equal"),
            language.getMessage("main.gppractise.combox.compare.item_lessthan"),
            language.getMessage("main.gppractise.combox.compare.item_del"),
            language.getMessage("main.gppractise.combox.compare.item_modified")});

            if (nhkWordList.Count > 0)
            {
                cmbInfoCompare.Items.Add(language.getMessage("main.gppractise.combox.compare.item_no_NHK_sound"));
            }

			cmbInfo.SelectedIndex =0;
			// The default comparison is "equal" on the first difficulty.
			cmbInfoCompare.SelectedIndex =1;

		}

		private void setControl()
		{
            createTaskAndArrangeWordList();
            miAutoDic.Checked = currentSetting.AutoDic;
            miAutoRead.Checked = currentSetting.AutoRead;
            miHideMemorized.Checked =currentSetting.HideRembered;
            

			//任务表
			miTaskType.Enabled =currentSetting.AllCurve;
            miTaskSelect.Enabled = currentSetting.AllCurve;

            if (string.IsNullOrEmpty(currentSetting.EBWinDicDir))
            {
                btnDic.Enabled = false;
                miAutoDic.Checked = false;
                miAutoDic.Enabled = false;
            }
            else
            {
                btnDic.Enabled = true;
                miAutoDic.Enabled = true;
            }

			miTaskTypeNew.Checked =false;
			miTaskTypeReview.Checked =false;
			miTaskTypeAll.Checked =false;
			switch (currentSetting.TaskType)
			{
				case 0:
					miTaskTypeNew.Checked =true;
				    break;
				case 1:
					miTaskTypeReview.Checked =true;
				    break;
				case 2:
				    miTaskTypeAll.Checked =true;
				    break;

			}

			miPartCurve.Checked =currentSetting.PartCurve;

            //文件字体大小
            txtWords.Font = new Font(Language.font.Name, currentSetting.WordFondSize, FontStyle.Regular,
				GraphicsUnit.Point, ((System.Byte)(128)));

            //是否显示check OK图片
            miShowCheckResultPic.Checked = currentSetting.ShowCheckPic;
            // Called with null arguments, the menu handlers apply the state just set instead of
            // toggling it.
            miShowCheckResultPic_Click(null, null);


            miTypeReady.Checked = false;
            miTypeAutoRun.Checked = false;
            miTypeAutoPause.Checked = false;
            miTypeTyping.Checked = false;
			switch (currentSetting.RunType)
			{
				case 0:
                    stop();
					miTypeReady.Checked=true;
                    miTypeReady_Click(null, null);
				    break;
				case 1:
					miTypeAutoRun.Checked=true;
                    miTypeAutoRun_Click(null, null);
				    break;
				case 2:
					miTypeAutoPause.Checked=true;
                    miTypeAutoPause_Click(null, null);
				    break;
                case 3:
                    miTypeTyping.Checked = true;
                    miTypeTyping_Click(null, null);
                    break;
			}

            // When nothing has been shown yet, stepping back from -1 lands on the first entry.
            if (iRandomIndex == -1)
            {
                btnPre_Click(null, null);
            }
            setInfo(true);
            setRowHeight();

            miDic.Image = null;
            miDic.Enabled = false;
            if (currentSetting.EBWinDicDir != "" || currentSetting.BSDicDir != "")
            {
                if (currentSetting.DefaultDicIndex == 0)
                {
                    miDic.Image = Properties.Resources.ebwin;
                    miDic.Enabled = true;
                }
                else if (currentSetting.DefaultDicIndex == 1)
                {
                    miDic.Image = Properties.Resources.bookshelf;
                    miDic.Enabled = true;
                }
            }

            miPronounce.Image = null;
            miPronounce.Enabled = false;
            if (currentSetting.NHKPronFirst && !string.IsNullOrEmpty(currentSetting.NHKPronDir))
            {
                miPronounce.Image = Properties.Resources.nhk;
                miPronounce.Enabled = true;
            }
            else if (currentSetting.TtsIndex>0)
            {
                miPronounce.Image = Properties.Resources.tts;
                miPronounce.Enabled = true;
            }
        }

        private void getWordListForShow(List<string> taskList, int taskIndex)
        {
            getWordListForShow(taskList, taskIndex, currentSetting.HideRembered);
        }
        private void getWordListForShow(List<string> taskList, int taskIndex,bool useHidRemFlg)
        {
            getWordListForShow(taskList, taskIndex, useHidRemFlg,true);
        }
        private void getWordListForShow(List<string> taskList, int taskIndex, bool useHidRemFlg, bool showFinishedMsg)
        {

            picDifficult.Image = null;
            

            wordsListCurrent = fileMan.getWordsListCurrent(currentSetting, wordsListAll, taskIndex, useHidRemFlg);

            arrangedList = fileMan.getArrangedList(currentSetting, wordsListCurrent);

            setHSBar();

            setInfo(true);
            setRowHeight();
            bool enableFlg = true;
            bool visibleFlg = true;
            if (wordsListAll.Count == 0)
            {
                enableFlg = false;
            }
            if (wordsListCurrent.Count == 0)
            {
                visibleFlg = false;
            }

            picDifficult.Visible = visibleFlg;
            if (visibleFlg)
            {
                // -1 followed by showPreWord shows the first entry.
                iRandomIndex = -1;
                showPreWord(showFinishedMsg);
                this.setFaceImg();
            }
            else
            {
                stop();
                //清除显示
                lblNo.Text = "No:----";

                txtWords.Text = "";

                currentWord = null;
                // The string "0" in Tag keeps this value change from being stored, since there is
                // no word to store it in.
                trbDifficult.Tag = "0";
                trbDifficult.Value = 0;
                trbDifficult.Tag = "1";

                chkOK.Checked = false;
                lblWordPercent.Text = "0/0";
            }

            btnPre.Enabled = visibleFlg;
            btnNext.Enabled = visibleFlg;
            hsWord.Enabled = visibleFlg;

            btnShowWord.Enabled = visibleFlg;
            trbDifficult.Enabled = visibleFlg;
            chkOK.Enabled = visibleFlg;
            
            chkDel.Enabled = visibleFlg;
            trbDifficult.Enabled = visibleFlg;

            miEdit.Enabled = visibleFlg;
            miDel.Enabled = visibleFlg;
            miAppend.Enabled = visibleFlg;
            miAppendBatch.Enabled = visibleFlg;

            if (string.IsNullOrEmpty(currentSetting.EBWinDicDir))
            {
                btnDic.Enabled = false;
                miAutoDic.Checked = false;
                miAutoDic.Enabled = false;
            }
            else
            {
                btnDic.Enabled = true;
                miAutoDic.Enabled = true;
            }

            miSave.Enabled = enableFlg;
        }

        private void btnStart_Click(object sender, System.EventArgs e)
        {
            if (iStatus == status.STATUS_RUNNING)
            {
                pause();
            }
            else if (iStatus == status.STATUS_PAUSED)
            {
                continueRun();
                
            }
            else if (iStatus == status.STATUS_STOPPED)
            {
                // Typing mode has to be entered through its handler so the session ends up paused.
                if (currentSetting.RunType == 3)
                {
                    miTypeTyping_Click(null, null);
                }
                else
                {
                    start();
                }
            }

        }

        private void start()
        {
            bool visibleFlg = true;
            iRandomIndex = -1;
            if (wordsListCurrent.Count == 0)
            {
                visibleFlg = false;
            }

            if (string.IsNullOrEmpty(currentSetting.EBWinDicDir))
            {
                btnDic.Enabled = false;
                miAutoDic.Checked = false;
                miAutoDic.Enabled = false;
            }
            else
            {
                btnDic.Enabled = true;
                miAutoDic.Enabled = true;
            }


            btnPre.Enabled = visibleFlg;
            btnNext.Enabled = visibleFlg;
            hsWord.Enabled = visibleFlg;

            trbDifficult.Enabled = visibleFlg;
            chkOK.Enabled = visibleFlg;

            chkDel.Enabled = visibleFlg;
            trbDifficult.Enabled = visibleFlg;

            if (!visibleFlg)
            {
                lblNo.Text = "No:----";
                trbDifficult.Value = 0;
                chkOK.Checked = false;
                lblWordPercent.Text = "0/0";
                chkDel.Checked = false;
                stop();
                return;
            }
            bShowNewWord =true;
            currentWord = null;

           // ShowTime is in seconds; for example 3 gives a 3000 ms interval.
           int t = currentSetting.ShowTime;

            iShowTime = t*1000;
            iTimerInterval =t*1000;

            timerMain.Interval =iTimerInterval;

            iStatus = status.STATUS_RUNNING;
            setBallonAndIcon();

            // A fresh start fires its first tick after iQuickShowTimer instead of a full interval,
            // and shows the first entry.
            if (!timerMain.Enabled)
            {
                txtWords.Clear();
                setHSBar();
                timerMain.Interval = iQuickShowTimer;
                bShowFirstWord = true;
            }
            else
            {
                bShowFirstWord = false;
            }
            // Assigning the value the bar already has raises no ValueChanged, so the handler is
            // invoked directly.
            if (hsWord.Value == 1)
            {
                hScrollBarSetValue = false;
                hsWord_ValueChanged(null, null);
            }
            else
            {
                hsWord.Value = 1;
            }

            if (!timerMain.Enabled)
            {
                timerMain.Enabled = true;
                getStartWordNo();
                hsWord.Enabled = true;
            }
            setInfo();
        }

        private void continueRun()
        {
            if (wordsListCurrent.Count == 0)
            {
                stop();
                return;
            }
            iStatus = status.STATUS_RUNNING;

            // Only stop() turns the timer off, because a pause leaves it ticking. It is therefore
            // restarted only after a stop.
            if (!timerMain.Enabled)
            {
                int t = currentSetting.ShowTime;

                iShowTime = t * 1000;
                iTimerInterval = t * 1000;

                timerMain.Interval = iTimerInterval;
                timerMain.Start();
            }

            setBallonAndIcon();
        }


        private void tempPause()
        {
            pause(true);
        }

        private void pause(){
            pause(false);
        }
        /// <summary>
        /// Sets the status only. timerMain keeps running and timerMain_Tick ignores the ticks.
        /// </summary>
        private void pause(bool tempPause)
        {

            if (wordsListCurrent.Count == 0)
            {
                stop();
                return;
            }
            if (tempPause)
            {
                iStatus = status.STATUS_PAUSE_TEMP;
            }
            else
            {
                iStatus = status.STATUS_PAUSED;
            }
            bShowFirstWord =false;
            this.setBallonAndIcon();
        }

        /// <summary>
        /// Toggles between running and a temporary pause; a real pause or a stop is left alone.
        /// chkOK_MouseEnter and chkOK_MouseLeave depend on being called in pairs.
        /// </summary>
        private void pauseTemp()
        {
            if (iStatus == status.STATUS_RUNNING)
            {
                tempPause();
            }
            else if (iStatus == status.STATUS_PAUSE_TEMP)
            {
                continueRun();
            }
        }
		
        private void setHSBar()
		{
            // The bar range is about to change, so the current position is reset.
            iRandomIndex = -1;
            int listCount = arrangedList.Count;

            // An empty list still needs Minimum <= Maximum, so the bar is parked at 1..1 and
            // disabled.
            if (listCount <= 0)
            {
                hsWord.Minimum = 1;
                hsWord.Maximum = 1;

                hsWord.SmallChange = 1;
                hsWord.LargeChange = 1;
                hsWord.Enabled = false;
                return;
            }
            hsWord.Enabled = true;

            // Below ten entries listCount / 10 is zero, so LargeChange is pinned to 1 and Maximum
            // equals the count.
            if (listCount < 10)
            {
                hsWord.Minimum = 1;
                hsWord.Maximum = listCount;

                hsWord.SmallChange = 1;
                hsWord.LargeChange = 1;

                return;
            }

            hsWord.Minimum = 1;
            // Users can drag a scroll bar only up to Maximum - LargeChange + 1, so Maximum is
            // raised by one LargeChange minus one to make the last reachable position equal
            // listCount. Example: 25 entries give LargeChange 2 and Maximum 26, and the thumb
            // stops at 25.
            hsWord.Maximum = listCount + listCount / 10 - 1;

            hsWord.SmallChange = 1;
            hsWord.LargeChange = listCount / 10;

		}

        /// <summary>
        /// StartWord is 1-based, and ShowWordCount 0 means "to the end". Example: StartWord 5,
        /// ShowWordCount 10 and 30 words give the range 4..13. An iWordNo already inside the range
        /// is kept.
        /// </summary>
        private void getStartWordNo()
        {

            int iStartWord = currentSetting.StartWord;
            iStartWord--;
            // A start position beyond the list falls back to the first word.
            if (iStartWord > wordsListCurrent.Count - 1)
            {
                iStartWord = 0;
            }

            int iStop;

            int iCount = currentSetting.ShowWordCount;
            if (iCount == 0)
            {
                iStop = wordsListCurrent.Count - 1;
            }
            else
            {
                iStop = iStartWord + iCount - 1;
                if (iStop >= wordsListCurrent.Count - 1)
                {
                    iStop = wordsListCurrent.Count - 1;
                    iCount = wordsListCurrent.Count;
                }
            }
            if (iWordNo >= iStartWord && iWordNo <= iStop)
            {
                return;
            }
            iWordNo = iStartWord;
        }

		private void btnClose_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		/// <summary>
		/// Pausing leaves timerMain running; ticks simply return while paused. The exception is a
		/// pending typing-mode result sequence, which runs through showTypewrite 1 and then 2, each
		/// on a quick tick.
		/// </summary>
		private void timerMain_Tick(object sender, System.EventArgs e)
		{
            if (iStatus == status.STATUS_PAUSED || iStatus == status.STATUS_PAUSE_TEMP)
            {
                if (showTypewrite == 0)
                {
                    return;
                }
            }

            // Step 1 shows the current word's answer, step 2 moves forward, and then the counter is
            // back at 0. Only the alternating mode shows the answer through ShowWord(false); the
            // other modes would fetch a word there, so they show it as 释义 does.
            if (showTypewrite == 1)
            {
                timerMain.Interval = iQuickShowTimer;
                if (currentSetting.ShowDesc && !currentSetting.ShowDescTogether)
                {
                    bShowNewWord = false;
                    ShowWord(false);
                }
                else
                {
                    showWordReadDes = true;
                    txtWords.Text = GetWordString(currentWord).Replace("\n", "\r\n");
                }
                if (trbDifficult.Value != 0 && miAutoRead.Checked)
                {
                    this.btnRead_Click(null, null);
                }
                showTypewrite = 2;
            }
            else if (showTypewrite == 2)
            {
                timerMain.Interval = iQuickShowTimer;
                ShowWord(true);
                showTypewrite = 0;
            }
            else
            {
                // A quick or finished-word interval lasts for one tick only, after which the
                // normal display interval returns.
                if (timerMain.Interval == iQuickShowTimer 
                    || timerMain.Interval == iFinishedWordShowTime)
                {
                    timerMain.Interval = iTimerInterval;
                }
                showTypewrite = 0;
                ShowWord(true);
            }
            
		}

        private void ShowWord(bool bShowNextWord)
        {
            ShowWord(bShowNextWord, true, true);
        }

        /// <summary>
        /// The order matters: pick the word, sync difficulty and scroll bar, fill the text box,
        /// then run auto-read, auto-dictionary and the info rows. With ShowDesc on and
        /// ShowDescTogether off, each call alternates between the word alone and the same word with
        /// its reading and description.
        /// </summary>
        private void ShowWord(bool bShowNextWord, bool useHidRemFlg, bool showFinishedMsg)
        {
            if (wordsListCurrent.Count == 0)
            {
                bScrolled = false;
                return;
            }
            Word word = null;


            // After a word is marked remembered, its description half is skipped and the next call
            // fetches a fresh word.
            if (bCheckedOK)
            {
                bCheckedOK =false;
                bShowNewWord=true;
                showWordReadDes =false;
            }
            if (!currentSetting.ShowDesc)
            {
                word=getNewWord(bShowNextWord, useHidRemFlg, showFinishedMsg);
                currentWord =word;
            }
            else
            {
                if (currentSetting.ShowDescTogether)
                {
                    word =getNewWord(bShowNextWord, useHidRemFlg, showFinishedMsg);
                    currentWord = word;
                    bShowNewWord = true;
                }
                else
                {
                    if (bShowNewWord)
                    {
                        word = getNewWord(bShowNextWord, useHidRemFlg, showFinishedMsg);
                        currentWord = word;
                    }
                    else
                    {
                        word = currentWord;
                    }
                }
            }

            if (word == null)
            {
                setInfo();
                return;
            }

            trbDifficult.Tag = 0;
            trbDifficult.Value = word.NewFlg;
            trbDifficult.Tag = 1;
            
			// While paused, a manual step forward must begin with a new word rather than the
			// description of the current one.
			if (iStatus == status.STATUS_PAUSED )
			{
			    if (bShowNextWord)
				{
					bShowNewWord =true;
				}
			}

            string strWord = GetWordString(word);

			if (notifiIco.Visible == true)
            {
				if (iStatus == status.STATUS_RUNNING )
				{
					notifiIco.BalloonTipText = strWord;
					notifiIco.ShowBalloonTip(iShowTime);
				}
            }


            // bScrolled means the scroll bar has already loaded this word, so only the check box
            // is synced.
            if (bScrolled)
            {
                bShowFirstWord = false;
                bScrolled = false;
                if (word.NewFlg == 0)
                {
                    chkOK.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    chkOK.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                int iValue = iRandomIndex+1;

                // The guard covers the position set just below. When the first tick stays on the
                // first word (its description), the position is already 1, and assigning the same
                // value raises no ValueChanged, so the handler is called directly.
                hScrollBarSetValue = true;
                if (bShowFirstWord && iValue == 1)
                {
                    iWordNo = 1;
                    hsWord.Value = 1;
                    hsWord_ValueChanged(null, null);
                }
                else
                {
                    hsWord.Value = iValue;
                }
                bShowFirstWord = false;

                hScrollBarSetValue = false;
                chkOK.Checked = false;

                if (currentWord.NewFlg == 0)
                {
                    chkOK.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    if (chkOK.CheckState == CheckState.Checked)
                    {
                        chkOK_Click(null, null);
                    }
                    else
                    {
                        chkOK.CheckState = CheckState.Unchecked;
                    }
                }
            }


			txtWords.Text =strWord.Replace("\n","\r\n");
            
            // GetWordString has already flipped bShowNewWord by this point. In the alternating
            // mode, reading and dictionary lookup therefore fall on alternate ticks.
            if (miAutoRead.Checked && bShowNewWord &&
                (iStatus == status.STATUS_RUNNING))
            {
                this.btnRead_Click(null, null);
            }

            if (miAutoDic.Checked && !bShowNewWord &&
                (iStatus == status.STATUS_RUNNING))
            {
                this.btnDic_Click(null, null);
            }
     
            chkDel.Checked = currentWord.DelFlg;
			setInfo();
            
		}

        /// <summary>
        /// Steps iRandomIndex through arrangedList and returns the word it lands on. When a pass
        /// ends with words still unmemorized, it returns the result of a rebuild instead. NewFlg 0
        /// counts as memorized.
        /// </summary>
        private Word getNewWord(bool bShowNextWord, bool useHidRemFlg, bool showFinishedMsg)
        {
            Word word =null;
            int iCount =wordsListCurrent.Count;

            do
            {
                if (bShowNextWord)
                {
                    iRandomIndex++;
                }
                else
                {
                    iRandomIndex--;
                    if (iRandomIndex < 0)
                    {
                        bShowNextWord = true;
                    }
                }
                // Memorized words are counted only when the index runs off either end. Until then
                // iCount keeps the full count, so the skip loop runs at least until the end is
                // reached.
                if (iRandomIndex < 0 ||
                    iRandomIndex >= arrangedList.Count)
                {
                    //当前单词全部显示完了。
                    if (useHidRemFlg)
                    {
                        foreach (Word w in wordsListCurrent)
                        {
                            if (w.NewFlg == 0)
                            {
                                iCount--;
                            }
                        }
                        // When every word is memorized, stop and optionally tell the user. The
                        // index is then pulled back inside the list so the lookup below stays in
                        // range.
                        if (iCount == 0)
                        {
                            stop();
                            if (showFinishedMsg)
                            {
                                MyTool.ShowInfoMessageBox(language.getMessage("main.gpword.msg.remenber_all"));
                            }
                            if (iRandomIndex == arrangedList.Count)
                            {
                                iRandomIndex--;
                            }
                            else if (iRandomIndex <= -1)
                            {
                                iRandomIndex = 0;
                            }
                        }
                        else if (iCount == 1 && arrangedList.Count == 1)
                        {
                            // A single unmemorized word with a single entry is shown again instead
                            // of ending the pass.
                            iRandomIndex = 0;
                        }
                        else if (iRandomIndex < 0)
                        {
                            // Stepping back past the first entry wraps to index 0 and continues
                            // forward.
                            iRandomIndex = 0;
                            bShowNextWord = true;
                        }
                        else if (iRandomIndex >= arrangedList.Count && iCount > 0)
                        {
                            // At the end of a pass with words left, the list is rebuilt with
                            // memorized words hidden and restarted through btnStart_Click. The
                            // method returns whatever word the rebuild put into currentWord.
                            // getWordListForShow calls ShowWord again, so this path re-enters
                            // getNewWord.
                            stop();
                            String msg = language.getMessage("main.gpword.msg.practise_more")
                                + Environment.NewLine+ language.getMessage("main.gpword.msg.hide_remenbered");
                            MyTool.ShowInfoMessageBox(msg);
                            this.currentWord = null;
                            this.getWordListForShow(this.taskList, this.memoryCurve.SelectedIndex,true);
                            bCheckedOK = false;
                            this.btnStart_Click(null, null);
                            return this.currentWord;
                        }
                    }
                }
                // Stepping continues while hiding is on and the word landed on is already
                // memorized.
                iWordNo = arrangedList[iRandomIndex];
                word = wordsListCurrent[iWordNo];
            } while (useHidRemFlg && currentSetting.HideRembered &&
                word.NewFlg == 0 && iCount != 0);

            return word;
        }

        /// <summary>
        /// Also writes lblNo and the tooltips. In the alternating description mode it flips
        /// bShowNewWord, so a second call for the same tick moves the display on a step. The
        /// returned text uses "\n"; callers turn it into "\r\n" for the TextBox.
        /// </summary>
        private string GetWordString(Word word)
        {
            if (word == null)
            {
                lblNo.Text = "No:----";
                return "";
            }
            lblNo.Text = "No:" + word.getNo();
            string sWord;
            string read = word.getRead();
            strReadDesc = "";
            if (String.IsNullOrEmpty(read))
            {
                strReadDesc = word.getDes();
            }
            else
            {
                    string bareRead = word.getRead();
                    bareRead = bareRead.Trim();
                    // One bracket pair around the reading is dropped. For example "[たべる]" becomes
                    // "【たべる】", followed by the description on the next line.
                    if (bareRead.StartsWith("["))
                    {
                        bareRead = bareRead.Substring(1, bareRead.Length - 1).Trim();
                    }
                    if (bareRead.EndsWith("]"))
                    {
                        bareRead = bareRead.Substring(0, bareRead.Length - 1).Trim();
                    }
                    strReadDesc ="【"+ bareRead + "】" + "\n" + word.getDes();
            }
            toolTipMain.SetToolTip(btnShowWord,strReadDesc);
            toolTipMain.SetToolTip(picResult, strReadDesc);

            // showWordReadDes forces one full display (word, reading and description) and resets
            // itself.
            if (showWordReadDes)
            {
                showWordReadDes = false;
                if (String.IsNullOrEmpty(read))
                {
                    sWord = word.getWord() + "\n" + word.getDes();
                }
                else
                {
                    sWord = word.getWord() + "\n" + read + "\n" + word.getDes();
                }
                return sWord;
            }

            if (currentSetting.ShowDesc)
            {
                if (currentSetting.ShowDescTogether)
                {
                    if (String.IsNullOrEmpty(read))
                    {
                        sWord = word.getWord() + "\n" + word.getDes();
                    }
                    else
                    {
                        sWord = word.getWord() + "\n" + read + "\n" + word.getDes();
                    }
                    return sWord;
                }
                else
                {
                    sWord = word.getWord();
                    if (bShowNewWord)
                    {
                        bShowNewWord = false;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(read))
                        {
                            sWord +="\n"+ read;
                        }
                        sWord += "\n" + word.getDes();
                        bShowNewWord = true;
                    }
                    return sWord;
                }

            }
            if (String.IsNullOrEmpty(read))
            {
                sWord = word.getWord();
            }
            else
            {
                sWord = word.getWord() + "\n" + read;
            }

            return sWord;
        }

        private void setListInfo(int iLineNo, string value)
        {

            this.dgvInfo.Rows[iLineNo].Cells[1].Value = value;
        }

        private void setListInfo(int iLineNo, int value)
        {

            setListInfo(iLineNo ,value.ToString());
        }

        private void setInfo()
        {
            setInfo(false);
        }
        /// <summary>
        /// Row indexes follow the order of addInfoRow: 0 book, 1 total, 2 current words, 3 entries,
        /// 4 progress, 5 filter, 6 mode, 7-9 curve rows, 10-11 range rows, 12-16 switches and
        /// voice. Rows that change rarely are written only when first is true.
        /// </summary>
        private void setInfo(bool first)
        {
            string info = "";
            int iLineNo = -1;
            iLineNo++;
            if (first && bookList.Count > 0)
            {
                setListInfo(iLineNo, bookList[currentSetting.BookIndex].getKey() + "(" +
                    bookList[currentSetting.BookIndex].getValue() + ")");
            }
            iLineNo++;
            if (first)
            {
                setListInfo(iLineNo, wordsListAll.Count);
            }
            iLineNo++;
            if (first)
            {
                setListInfo(iLineNo, wordsListCurrent.Count);
            }
            iLineNo++;
            setListInfo(iLineNo, arrangedList.Count);
            int iCount = 0;
            for (int i = 0; i < wordsListCurrent.Count; i++)
            {
                if (wordsListCurrent[i].NewFlg == 0)
                {
                    iCount++;
                }
            }
            iLineNo++;
            info = iCount + "/" + wordsListCurrent.Count;
            if (wordsListCurrent.Count == 0)
            {
                info += language.getMessage("main.gpinfo.dgv.finish_percent") + "0%";
            }
            else
            {
                // The percentage is rounded down; for example 7 of 30 memorized shows 23%.
                info += language.getMessage("main.gpinfo.dgv.finish_percent") + (iCount * 100 / wordsListCurrent.Count) + "%";
            }
            setListInfo(iLineNo, info);
            iLineNo++;
            if (first)
            {
                setListInfo(iLineNo, getFilterString());
            }

            bool dispFlg;
            if (currentSetting.AllCurve)
            {
                iLineNo++;
                if (first)
                {
                    setListInfo(iLineNo, language.getMessage("main.gpinfo.dgv.memory_tpye.all_curve"));
                }
                iLineNo++;

                if (first)
                {
                    setListInfo(iLineNo, currentSetting.WordsPerDay);
                }

                dgvInfo.Rows[iLineNo].Visible = true;

                dispFlg = false;
                foreach (ToolStripMenuItem item in miTaskSelect.DropDownItems)
                {
                    if (item.Checked)
                    {
                        iLineNo++;
                        setListInfo(iLineNo, item.Text);
                        dgvInfo.Rows[iLineNo].Visible = true;
                        dispFlg = true;
                        break;
                    }
                }
                if (!dispFlg)
                {
                    iLineNo++;
                    setListInfo(iLineNo, "---");
                }
                iLineNo++;
                switch (currentSetting.TaskType)
                {
                    case 0:
                        setListInfo(iLineNo, language.getMessage("popmenu.mitasktypenew.text"));
                        break;
                    case 1:
                        setListInfo(iLineNo, language.getMessage("popmenu.mitasktypereview.text"));
                        break;
                    case 2:
                        setListInfo(iLineNo, language.getMessage("popmenu.mitasktypeall.text"));
                        break;
                    default:
                        setListInfo(iLineNo, " --");
                        break;

                }
                dgvInfo.Rows[iLineNo].Visible = true;
                iLineNo++;
                dgvInfo.Rows[iLineNo].Visible = false;
                iLineNo++;
                dgvInfo.Rows[iLineNo].Visible = false;
            }
            else
            {
                iLineNo++;
                if (first)
                {
                    setListInfo(iLineNo, language.getMessage("main.gpinfo.dgv.memory_tpye.specified_hani"));
                }
                iLineNo++;
                dgvInfo.Rows[iLineNo].Visible = false;
                iLineNo++;
                dgvInfo.Rows[iLineNo].Visible = false;
                iLineNo++;
                dgvInfo.Rows[iLineNo].Visible = false;
                iLineNo++;
                if (first)
                {
                    setListInfo(iLineNo, currentSetting.StartWord);
                }
                dgvInfo.Rows[iLineNo].Visible = true;
                iLineNo++;
                if (first)
                {
                    if (currentSetting.ShowWordCount == 0)
                    {
                        setListInfo(iLineNo, wordsListAll.Count + "(" + language.getMessage("main.gpinfo.dgv.all")+")");
                    }
                    else
                    {
                        setListInfo(iLineNo, currentSetting.ShowWordCount);
                    }
                }
                dgvInfo.Rows[iLineNo].Visible = true;
            }
            iLineNo++;
            setListInfo(iLineNo, getShowStr(currentSetting.PartCurve));
            iLineNo++;
            setListInfo(iLineNo, getShowStr(currentSetting.Random));
            iLineNo++;
            setListInfo(iLineNo, getShowStr(currentSetting.HideRembered));
            iLineNo++;
            setListInfo(iLineNo, getShowStr(currentSetting.AutoRead));
            iLineNo++;
            info="";
            if (currentSetting.NHKPronFirst && nhkWordList.Count > 0)
            {
                info = "NHK発音辞書";
            }
            if (currentSetting.TtsIndex > 0)
            {
                try
                {
                    if (info != "")
                    {
                        info += "/";
                    }
                    // TtsIndex is 1-based into the installed voices, and 0 means no speech
                    // synthesis. A failing lookup only leaves the voice name out.
                    info += spVoice.GetVoices(String.Empty, String.Empty).Item(currentSetting.TtsIndex - 1).
                        GetDescription(1);
                }
                catch { }
            }

            setListInfo(iLineNo, info);
            // Before any word has been stepped to, the position reads 1. hsWord_ValueChanged
            // parses this text back.
            if (wordsListCurrent.Count > 0)
            {
                if (iRandomIndex == -1)
                {
                    lblWordPercent.Text = "1/" + arrangedList.Count;
                }
                else
                {
                    lblWordPercent.Text = hsWord.Value + "/" + arrangedList.Count;
                }
            }
		}

        private string getFilterString()
        {
            string info = "";
            string diffcultStr = "";
            switch (currentSetting.DifficultyType)
            {
                case 0:
                    info = language.getMessage("main.gpinfo.dgv.filter.none");
                    break;
                case 1:
                    info = language.getMessage("main.gpinfo.dgv.filter.big_than");
                    break;
                case 2:
                    info = language.getMessage("main.gpinfo.dgv.filter.not_less_than");
                    break;
                case 3:
                    info = language.getMessage("main.gpinfo.dgv.filter.equal");
                    break;
                case 4:
                    info = language.getMessage("main.gpinfo.dgv.filter.not_big_than");
                    break;
                case 5:
                    info = language.getMessage("main.gpinfo.dgv.filter.less_than");
                    break;

                default:
                    info = language.getMessage("main.gpinfo.dgv.filter.none");
                    break;
            }
            if (currentSetting.DifficultyType > 0)
            {
                diffcultStr = "　【" + Value.difficultArray[currentSetting.DifficultyValue] + "】";
            }
            return info + diffcultStr;
        }

        private string getShowStr(bool value)
        {
            if (value)
            {
                return language.getMessage("main.gpinfo.dgv.yes");
            }
            else
            {
                return language.getMessage("main.gpinfo.dgv.no");
            }
        }
        private string getShowStr(int value)
        {
            return getShowStr((value == 1));
        }
        private void stop()
        {
            iStatus = status.STATUS_STOPPED;
            timerMain.Stop();
            setBallonAndIcon();
            // -1 lets getStartWordNo choose the start word again. The guard swallows the next
            // scroll-bar change made while resetting.
            iWordNo = -1;
            hScrollBarSetValue = true;
        }

        /// <summary>
        /// The tray icon is shown only while balloons are enabled and the session is not stopped.
        /// The start button image follows the status.
        /// </summary>
        private void setBallonAndIcon()
        {
            if (currentSetting.ShowBalloon)
            {
                if ((iStatus == status.STATUS_PAUSED) || (iStatus == status.STATUS_PAUSE_TEMP))
                {
                    notifiIco.BalloonTipTitle = Application.ProductName;

                    notifiIco.Icon = ico_off;
                }
                else
                {
                    notifiIco.Icon = ico_open;
                }
                if (iStatus == status.STATUS_STOPPED)
                {
                    if (notifiIco.Visible == true)
                    {
                        notifiIco.Visible = false;
                    }
                }
                else
                {
                    if (!notifiIco.Visible)
                    {
                        notifiIco.Visible = true;
                    }
                }
            }
            else
            {
                notifiIco.BalloonTipText = null;
                notifiIco.Icon = null;
                notifiIco.Visible = false;
            }

            switch (iStatus)
            {
                case status.STATUS_STOPPED:
                    btnStart.Image = Properties.Resources.start;
                    break;
                case status.STATUS_RUNNING:
                    btnStart.Image = Properties.Resources.busy;
                    break;
                case status.STATUS_PAUSED:
                case status.STATUS_PAUSE_TEMP:
                    if (miTypeTyping.Checked)
                    {
                        btnStart.Image = Properties.Resources.typewrite;
                    }
                    else
                    {
                        btnStart.Image = Properties.Resources.pause;
                    }
                    break;
            }
        }

        /// <summary>
        /// Every e.Cancel return happens before anything is cleared or disposed, so the form stays
        /// usable when the close is called off.
        /// </summary>
        private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The timer is stopped first so no tick runs behind the dialogs below.
            if (iStatus != status.STATUS_STOPPED)
            {
                stop();
            }

            string tempFilePath = Application.StartupPath + FileMan.calTempFileName;
            try
            {
                if (File.Exists(tempFilePath))
                {
                    File.Delete(tempFilePath);
                }
            }
            catch {
            }

            DialogResult result;
            if (needSaveWord)
            {
                result = MessageBox.Show(language.getMessage("main.gpcontrol.confirm.word_save"), Application.ProductName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                // A failed save keeps the form open so the changes are not lost.
                if (result == DialogResult.Yes)
                {
                    if (fileMan.saveWordsToFile(Application.StartupPath, bookList[currentSetting.BookIndex], wordsListAll, false,true))
                    {
                        MyTool.ShowInfoMessageBox(language.getMessage("main.gpcontrol.msg.word_save_ok"));
                    }
                    else
                    {
                        MyTool.ShowInfoMessageBox(language.getMessage("单词文件保存失败：") + fileMan.ErrorMsg);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Settings are saved before the alarm question, so they are kept even if that answer
            // cancels the close.
            if (fileMan.checkSetting(currentSetting, oldSetting))
            {
                fileMan.saveSetting(preSettingList, Application.StartupPath);
            }

            if (frmSetting.timerAlert.Enabled)
            {

                result = MyTool.showConfirmYesNoMessageBox(language.getMessage("main.gpcontrol.confirm.stop_alarm"),true);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }


            wordsListAll.Clear();
            wordsListCurrent.Clear();
            //页面显示数据清除
            arrangedList.Clear();

            //book list清除
            bookList.Clear();
            bookListAll.Clear();
            //配置文件上次记录清除
            preSettingList.Clear();
            //配置文件清除
            settingList.Clear();

            taskList.Clear();

            nhkWordList.Clear();
            userNhkWordList.Clear();
            // The speech COM object is released explicitly rather than left to finalization.
            if (spVoice != null)
            {
#if !MONO_LINUX
                Marshal.ReleaseComObject(spVoice);
#endif
                spVoice = null;
            }

            frmWordEdit.Dispose();
            frmAppend.Dispose();
            frmAbout.Dispose();
            if (cal != null)
            {
                cal.Dispose();
            }
            
            notifiIco.Icon = null;
            
            this.Dispose();
        }

        /// <summary>
        /// CheckState.Indeterminate is the "remembered" display, meaning difficulty 0; Checked
        /// exists only for the moment of the click. Unchecking sets difficulty 1.
        /// </summary>
        private void chkOK_Click(object sender, System.EventArgs e)
        {
            if (currentWord == null)
            {
                chkOK.Checked = false;
                return;
            }
			if (chkOK.Checked ==true && chkOK.CheckState ==CheckState.Checked)
            {
                chkOK.CheckState = CheckState.Indeterminate;

                bScrolled = true;
                showWordReadDes = true;

                txtWords.Text =this.GetWordString(currentWord).Replace("\n", "\r\n");
                txtWords.Refresh();
               bool difficultyChanges =false;
               if (trbDifficult.Value != 0)
               {
                   difficultyChanges =true;
               }
                // With Tag at 1, this stores difficulty 0 in currentWord through
                // trbDiffucult_ValueChanged.
                trbDifficult.Value = 0;
                bScrolled = false;
				if (iStatus == status.STATUS_RUNNING ||
					iStatus == status.STATUS_PAUSE_TEMP )
				{
				    // The next word follows after a short interval instead of a full one.
				    timerMain.Interval =iQuickShowTimer;
				}
               if (!difficultyChanges)
               {
                   setInfo();
               }

               // ShowWord reads this flag and fetches a new word instead of the description half.
               bCheckedOK = true;
            }
            else
            {

                trbDifficult.Value=1;
                setFaceImg();
                bShowNewWord = true;
                setInfo();
            }

        }
        
        private void hsWord_ValueChanged(object sender, System.EventArgs e)
 		{
            if (wordsListCurrent.Count == 0)
            {
                return;
            }

            // lblWordPercent always holds "position/total" ("0/0" at start), because int.Parse
            // here throws on anything else. When the bar no longer matches the position on the
            // label, the guard is dropped, so a guarded set is swallowed only if it leaves the
            // position unchanged.
            if (hsWord.Value != int.Parse(lblWordPercent.Text.Substring(0, lblWordPercent.Text.IndexOf("/"))))
            {
                hScrollBarSetValue = false;

            }
            // hScrollBarSetValue is a one-shot guard raised by code that moves the bar itself. It
            // is consumed here and the word is not loaded again.
            if (hScrollBarSetValue)
            {
                hScrollBarSetValue = false;
                return;
            }
            bScrolled = true;
            bShowNewWord = true;
            // Bar positions are 1-based and arrangedList indexes are 0-based. Code can set Value
            // up to Maximum, which is above the entry count from 20 entries on, hence the clamp to
            // the last entry.
            iRandomIndex = hsWord.Value - 1;
            if (iRandomIndex > arrangedList.Count - 1)
            {
                iRandomIndex = arrangedList.Count - 1;
            }
            // arrangedList holds indexes into wordsListCurrent, not words. The same index can
            // appear more than once when the plan repeats a word.
            iWordNo = arrangedList[iRandomIndex];
            if (iWordNo > wordsListCurrent.Count - 1)
            {
                iWordNo = 0;
            }
            currentWord = wordsListCurrent[iWordNo];
            // Tag 0 makes trbDiffucult_ValueChanged return before it writes NewFlg, so displaying
            // a word never marks it changed.
            trbDifficult.Tag = 0;
            trbDifficult.Value = currentWord.NewFlg;
            trbDifficult.Tag = 1;
            bShowNewWord = true;
			string strWord =GetWordString(currentWord);
            txtWords.Text = strWord.Replace("\n", "\r\n");
			if (currentSetting.ShowBalloon && iStatus == status.STATUS_RUNNING)
			{
				notifiIco.Icon = ico_open;
				notifiIco.BalloonTipText = strWord;
            
				notifiIco.ShowBalloonTip(iShowTime);
			}
			else
			{
				notifiIco.Icon = ico_off;
			}

            if (currentWord != null)
            {
                if (currentWord.NewFlg > 0)
                {
                    chkOK.CheckState = CheckState.Unchecked;
                }
                else
                {
                    chkOK.CheckState = CheckState.Indeterminate;
                }
            }

            if (miAutoRead.Checked && bShowNewWord)
            {
                this.btnRead_Click(null, null);
            }

            bScrolled = false;
            
            chkDel.Checked = currentWord.DelFlg;
            
            setInfo();

 		}

		private void chkBalloon_CheckedChanged(object sender, System.EventArgs e)
		{
            if (currentSetting.ShowBalloon)
            {
                notifiIco.Icon = ico_open;
            }
            else
            {
                notifiIco.Visible = false;
                notifiIco.BalloonTipText = null;
                notifiIco.Icon = ico_off;
                notifiIco.Visible = true;
            }

		}

        private void txtWords_MouseWheel(object sender, MouseEventArgs e)
        {
            // One wheel notch is 120 units, so with the usual 3 scroll lines this gives
            // 120*3/120/3 = 1 point per notch. The size is kept between 9 and 40 and stored as
            // WordFondSize.
            int value = e.Delta * SystemInformation.MouseWheelScrollLines / 120 / 3;

            float size = txtWords.Font.Size;
            size += value;
            if (size < 9)
            {
                size = 9;
            }else if(size >40){
                size =40;
            }
            try{ 
                txtWords.Font = new Font(Language.font.Name, size, FontStyle.Regular,
                    GraphicsUnit.Point, ((System.Byte)(128)));
            }          
            catch
            {
                txtWords.Font = new Font(Language.font.Name, 9, FontStyle.Regular,
                  GraphicsUnit.Point, ((System.Byte)(128)));
            }
            currentSetting.WordFondSize = (int)size;
        }

        private void txtPractise_MouseWheel(object sender, MouseEventArgs e)
        {
            // With more than seven lines the wheel scrolls the text. Otherwise it changes the
            // window opacity, kept between 10% and 99%.
            if (txtPractise.Lines.Length > 7)
            {
                return;
            }

            int value = e.Delta * SystemInformation.MouseWheelScrollLines / 120 / 3;
            iOpacity += value;
            if (iOpacity > 99)
            {
                iOpacity = 99;
            }
            else if(iOpacity < 10)
            {
                iOpacity = 10;
            }
            this.Opacity = iOpacity / 100.0;
        }

        private void txtPractise_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys are ignored while the result sequence started through showTypewrite is still
            // running.
            if (showTypewrite != 0)
            {
                return;
            }

            if (miTypeTyping.Checked)
            {
                if (iStatus == status.STATUS_PAUSED)
                {
                    // Escape with a correct answer in paused typing mode may raise the difficulty
                    // by one. A memorized word then moves straight on; any other word starts the
                    // result sequence.
                    if (e.KeyCode == Keys.Escape)
                    {
                        if (checkInput())
                        {
                            if (currentSetting.DiffAutoAdd)
                            {
                                if (trbDifficult.Value < trbDifficult.Maximum)
                                {
                                    trbDifficult.Value += 1;
                                }
                            }
                            if (trbDifficult.Value == 0)
                            {
                                btnNext_Click(null, null);

                            }
                            else
                            {
                                //for show 输入结果
                                showTypewrite = 1;

                            }


                            int selectStart = txtPractise.SelectionStart;
                            // Adds a new line for the next answer; 2 is the length of "\r\n".
                            txtPractise.Text += "\r\n";
                            txtPractise.SelectionStart = selectStart + 2;

                            checkInput();
                            return;
                        }
                    }
                    else if (e.KeyCode == Keys.Return && picResult.Visible)
                    {
                        // Return while the OK picture is showing.
                        if (currentSetting.DiffAutoMinus && trbDifficult.Value > trbDifficult.Minimum)
                        {
                            trbDifficult.Value -= 1;
                            showTypewrite = 1;
                        }
                        else if (trbDifficult.Value == 0)
                        {
                            showTypewrite = 0;
                            ShowWord(true);
                        }
                        checkInput();
                        return;
                    }
                }
            }

            checkInput();
                // Alt+Left and Alt+Right step between words. Alt+Up and Alt+Down change the
                // difficulty within difficultArray.
                if (e.Alt)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            bShowNewWord = true;
                            ShowWord(false);
                            break;
                        case Keys.Right:
                            bShowNewWord = true;
                            ShowWord(true);
                            break;
                        case Keys.Up:
                            if (trbDifficult.Value < Value.difficultArray.Length - 1)
                            {
                                trbDifficult.Value += 1;
                            }
                            break;
                        case Keys.Down:
                            if (trbDifficult.Value > 0)
                            {
                                trbDifficult.Value -= 1;
                            }
                            break;
                    }
                }

            txtPractise.Focus();
        }

        /// <summary>
        /// Compares the selection, or else the line under the caret, with the word and its reading.
        /// The first comparison is after kana conversion and the second is case-insensitive. Shows
        /// picResult on a match and returns whether it is shown.
        /// </summary>
        private bool checkInput()
        {
            picResult.Visible = false;

            if (!showCheckResultPic)
            {
                return false;
            }

            string str = txtPractise.Text;
            if (currentWord != null && !string.IsNullOrEmpty(str))
            {
                if (txtPractise.SelectionLength>0)
                {
                    str = txtPractise.SelectedText.Trim();
                }
                else
                {
                    int caretLine =0;
                    int totalLength =0;
                    for (int i = 0; i < txtPractise.Lines.Length; i++)
                    {
                        totalLength += txtPractise.Lines[i].Length;
                        if (txtPractise.SelectionStart <= totalLength)
                        {
                            caretLine = i;
                            break;
                        }
                        totalLength += 2;

                    }
                    str =txtPractise.Lines[caretLine].Trim();
                }
                str = MyTool.changeToKata(str);
                if (str == MyTool.changeToKata(currentWord.getWord()) ||
                    str == MyTool.changeToKata(currentWord.getRead()) ||
                    "[" + str + "]" == MyTool.changeToKata(currentWord.getRead()))
                {
                    // "[" + input + "]" matches a reading that is stored in brackets.
                    picResult.Visible = true;
                    picResult.Refresh();
                }
                if (!picResult.Visible)
                {
                    // A null word or reading throws in ToUpper. The exception is swallowed and
                    // counts as no match.
                    try
                    {
                        str = str.ToUpper();
                        if (str == currentWord.getWord().ToUpper() ||
                            str == currentWord.getRead().ToUpper() ||
                            "[" + str + "]" == currentWord.getRead().ToUpper())
                        {
                            picResult.Visible = true;
                            picResult.Refresh();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return picResult.Visible;
        }

        private void FrmMain_Activated(object sender, System.EventArgs e)
        {
            txtPractise.Focus();
        }

        /// <summary>
        /// The search term is the selection. Without one, it is the text from the start of the
        /// caret's line up to the first full-width space, half-width space or line break.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {

            //先检查框框内有没有字
            string str = txtPractise.SelectedText.Trim();
            if (str == "")
            {
                int i = this.txtPractise.Text.Substring(0, this.txtPractise.SelectionStart).LastIndexOf("\r\n");
                if (i == -1)
                {
                    i = 0;
                }
                else
                {
                    i += 2;
                }
                str = txtPractise.Text.Substring(i);
                //分隔符有 全角スペース＆半角スペース
                
                i = str.IndexOf("　");
                if (i == -1)
                {
                    i = str.IndexOf(" ");
                    if (i != -1)
                    {
                        str = str.Substring(0, i);
                    }
                    else
                    {
                        i = str.IndexOf("\r\n");
                        if (i != -1)
                        {
                            str = str.Substring(0, i);
                        }
                    }
                }
                else
                {
                    str = str.Substring(0, i);
                }
                
            }
            //去掉全角スペース
            str = str.Replace("　", "");
            int wordNo = 0;
            try
            {
                // A number searches by word number. If int.Parse fails or gives 0, wordNo stays 0
                // and the text is searched instead.
                wordNo = int.Parse(str);
            }
            catch
            {
            }
            int matchCount=0;
            int matchIndex =0;
            if (wordNo != 0)
            {
                str = wordNo.ToString();
            }
            else if (txtPractise.SelectedText.Trim() != "")
            {
                str = txtPractise.SelectedText.Trim();
            }


            string info = "";
            if (str.Length > 0)
            {
                for (int j = 0; j < wordsListCurrent.Count; j++)
                {
                    Word w = wordsListCurrent[j];
                    if (w.getNo().ToString() == str ||
                        (!string.IsNullOrEmpty(w.getWord()) && w.getWord().IndexOf(str)>=0 )||
                        (!string.IsNullOrEmpty(w.getRead()) && w.getRead().IndexOf(str)>=0 )||
                        (!string.IsNullOrEmpty(w.getDes()) && w.getDes().IndexOf(str)>=0 )
                        )
                    {
                        info += "\r\n" + getCompareStr(w);
                        matchCount++;
                        matchIndex = j;
                    }
                }
            }

            if (matchCount == 0)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.not_found_words"));
            }
            else if (matchCount == 1)
            {
                // For one match, jump to its entry, preferring the nearest earlier position, since
                // a word can occur more than once in arrangedList. Setting hsWord.Value loads the
                // word through hsWord_ValueChanged.
                int value = hsWord.Value;
                bool found = false;
                hScrollBarSetValue = false;
                for (int j = value - 1; j >= 0; j--)
                {
                    if (arrangedList[j] == matchIndex)
                    {
                        hsWord.Value = j + 1;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    for (int j = value ; j < arrangedList.Count; j++)
                    {
                        if (arrangedList[j] == matchIndex)
                        {
                            hsWord.Value = j + 1;
                            found = true;
                            break;
                        }
                    }

                }
            }
            else
            {
                // Several matches are listed in the practice box instead.
                txtPractise.Text = str + info;
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string path = Application.StartupPath +
#if MONO_LINUX
                "/help/help20.pdf";
#else
                "\\help\\help20.pdf";
#endif
            string urlStr = "http://www.wordlearn.example/test/wordlearn/web/download.php?filename=help20.pdf&lang=" + lang;
            // Without the local help file, the user is offered the download page, which opens in
            // the default browser. Start errors are ignored.
            if (!File.Exists(path))
            {
                //ダウンロードしたいですか？
                if (MessageBox.Show(language.getMessage("main.gpcontrol.confirm.download_help_file")
                    + "\n\n" + language.getMessage("main.gpcontrol.msg.copy_help_file"), Application.ProductName,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    try
                    {
                        MyTool.openFileOrUrl(urlStr);
                    }
                    catch
                    {
                    }
                }
            }
            else{
                try
                {
                    MyTool.openFileOrUrl(path);
                }
                catch
                {
                }
            }
        }

        private void chkOK_MouseEnter(object sender, System.EventArgs e)
        {
            chkOK.ForeColor =Color.Blue;
            this.pauseTemp();

        }

        private void chkOK_MouseLeave(object sender, System.EventArgs e)
        {
            chkOK.ForeColor =Color.Black;
            this.pauseTemp();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            string strSelected =txtPractise.SelectedText;
            txtPractise.Clear();
            txtPractise.Text = strSelected;
            txtPractise.Focus();
        }

        private void FrmMain_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Records the offset of the press inside the form. FrmMain_MouseMove moves the window
            // by the pointer's movement from that point.
            iX=e.X;
            iY=e.Y;
            bMoving=true;
        }

        private void FrmMain_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Location = new Point(this.Location.X - (iX - e.X),
                this.Location.Y - (iY - e.Y));
            bMoving=false;
        }

        private void FrmMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bMoving)
            {
                this.Location = new Point(this.Location.X - (iX - e.X),
                    this.Location.Y - (iY - e.Y));
            }
        }

        /// <summary>
        /// Looks up the selection, else the reading without brackets, else the word.
        /// </summary>
        private void btnDic_Click(object sender, EventArgs e)
        {
            string target = txtWords.SelectedText;
            if (string.IsNullOrEmpty(target) && currentWord != null)
            {
                if (!string.IsNullOrEmpty(currentWord.getRead()))
                {
                    target = currentWord.getRead();
                    if (target.StartsWith("["))
                    {
                        target = target.Substring(1);
                    }
                    if (target.EndsWith("]"))
                    {
                        target = target.Substring(0,target.Length-1);
                    }
                }
                else
                {
                    target = currentWord.getWord();
                }
                
            }
            if (string.IsNullOrEmpty(target))
            {
                return;
            }
#if MONO_LINUX
            string sep = "/";
#else
            string sep = "\\";
#endif

            if (currentSetting.DefaultDicIndex == 0)
            {
                try
                {
                    string exePath = currentSetting.EBWinDicDir;
                    // The directory setting may or may not end with a path separator. If neither
                    // file exists, the setting itself is started as the program path.
                    if (System.IO.File.Exists(exePath + sep + "EBWin.exe"))
                    {
                        exePath = exePath + sep + "EBWin.exe";
                    }
                    else if (System.IO.File.Exists(exePath + "EBWin.exe"))
                    {
                        exePath = exePath + "EBWin.exe";
                    }

                    Process.Start(exePath, "/S=\"" + target + "\"");
                }
                catch (Exception ee)
                {
                    MyTool.ShowInfoMessageBox(language.getMessage("main.gpword.msg.not_found_ebwin") + ee.ToString());
                }
            }
            else if (currentSetting.DefaultDicIndex == 1)
            {
                try
                {
                    string exePath = currentSetting.BSDicDir;
                    if (System.IO.File.Exists(exePath + sep + "BS3.exe"))
                    {
                        exePath = exePath + sep + "BS3.exe";
                    }
                    else if (System.IO.File.Exists(exePath + "BS3.exe"))
                    {
                        exePath = exePath + "BS3.exe";
                    }

                    Process.Start(exePath, "/i \"" + target + "\"");
                }
                catch (Exception ee)
                {
                     MyTool.ShowWarnMessageBox("未发现BookShelf字典:" + ee.ToString());
                }
            }



        }

        private void btnDic_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int value = currentSetting.DefaultDicIndex;
                // 1 - index swaps 0 and 1, so a right click uses the other dictionary once; the
                // setting is restored afterwards.
                currentSetting.DefaultDicIndex = 1 - currentSetting.DefaultDicIndex;
                btnDic_Click(null, null);
                currentSetting.DefaultDicIndex = value;

            }
        }

        private bool PlaySound(string waveFile)
        {
            // An MCI alias can be open only once, so the previous file under aliasName is stopped
            // and closed before the next one opens.
            StopSound();
            try
            {
                // The quotes keep a path containing spaces as one argument.
                string cmd = @"open """ + waveFile + @""" alias " + aliasName;
                int r = mciSendString(cmd, null, 0, IntPtr.Zero);
                if (r != 0) return false;
                cmd = @"play " + aliasName;
                mciSendString(cmd, null, 0, IntPtr.Zero);
                return true;
            }
            catch (System.Exception ee) 
            {
                MyTool.ShowWarnMessageBox("播放文件出错。\n\n" + ee.Message);
                return false;
            }
        }

        private void StopSound()
        {
            string cmd = @"stop " + aliasName;

            mciSendString(cmd, null, 0, IntPtr.Zero);

            cmd = @"close " + aliasName;

            mciSendString(cmd, null, 0, IntPtr.Zero);
        }

        private void btnRead_Click(object sender, System.EventArgs e)
        {
            if (currentSetting.NHKPronFirst && !string.IsNullOrEmpty(currentSetting.NHKPronDir))
            {
                speakWord(true);
            }
            else
            {
                speakWord(false);
            }
        }

        /// <summary>
        /// Sources are tried in this order: the user's own recordings (always checked), then the
        /// bundled recording list when useNHK is set, then speech synthesis when TtsIndex &gt; 0.
        /// </summary>
        public void speakWord(bool useNHK)
        {
            if (currentWord == null)
            {
                return;
            }
            string readWord = txtWords.SelectedText;
            if (string.IsNullOrEmpty(readWord) && currentWord != null)
            {
                readWord = currentWord.getWord();
            }
            if (string.IsNullOrEmpty(readWord))
            {
                return;
            }
            this.txtWords.Update();
            //用户读音优先
            string fullName = null;
            string soundId = string.Empty;
            string kataWord = MyTool.changeToKata(readWord);
            foreach (NHKWord nhkw in this.userNhkWordList)
            {
                //kanji check
                if (nhkw.Writing == readWord || nhkw.Reading == kataWord || nhkw.Reading == readWord)
                {
                    soundId = nhkw.FileId;
                    break;
                }
            }
            
            fullName = MyTool.getNHKWavFileName(Application.StartupPath, currentSetting.NHKPronDir, soundId);
            if (fullName != null)
            {
                PlaySound(fullName);
                return;
            }


            if (useNHK)
            {
                if (txtWords.SelectedText.Length > 0)
                {
                    if (string.IsNullOrEmpty(soundId))
                    {
                        // Only the first one or two selected characters narrow the search range.
                        // {-1, -1} from getCompareHani means no range, and the whole list is
                        // scanned.
                        int startPos = 2;
                        if (txtWords.SelectedText.Length == 1)
                        {
                            startPos = 1;
                        }
                        int[] indexHani = fileMan.getCompareHani(MyTool.changeToKata(txtWords.SelectedText.Substring(0, startPos)));

                        if (indexHani[0] == indexHani[1] && indexHani[0] == -1)
                        {
                            indexHani[0] = 0;
                            indexHani[1] = nhkWordList.Count;
                        }

                        for (int i = indexHani[0]; i < indexHani[1]; i++)
                        {
                            NHKWord nhkw = nhkWordList[i];
                            if (nhkw.Writing == readWord || nhkw.Reading == kataWord || nhkw.Reading == readWord)
                            {
                                soundId = nhkw.FileId;
                                break;
                            }

                        }
                    }

                }
                else if (string.IsNullOrEmpty(soundId))
                {
                    // Without a selection, the sound id stored on the word is used.
                    soundId = currentWord.SoundId;
                }
                fullName = MyTool.getNHKWavFileName(Application.StartupPath, currentSetting.NHKPronDir, soundId);
                if (fullName != null)
                {
                    PlaySound(fullName);
                    return;
                }
            }
            if (currentSetting.TtsIndex <= 0)
            {
                return;
            }
            // The voice and format are set once and kept until btnSetting_Click clears speakReady
            // after a voice change.
            if (!speakReady)
            {
                speakReady = false;
                try
                {
                    spVoice.Voice = spVoice.GetVoices(String.Empty, string.Empty).Item(currentSetting.TtsIndex - 1);
                    spVoice.AudioOutputStream.Format.Type = (SpeechLib.SpeechAudioFormatType)Value.speechAudioFormatType[currentSetting.TtsFormat];
                    spVoice.AllowAudioOutputFormatChangesOnNextSet = false;
                    // Assigning the stream again applies the format set above.
                    spVoice.AudioOutputStream = spVoice.AudioOutputStream;
                    speakReady = true;
                }
                catch { }
            }
            spVoice.Rate = currentSetting.TtsRate;
            spVoice.Volume = currentSetting.TtsVolumn;
            // SVSFDefault speaks synchronously, so the UI waits until the word has been spoken.
            spVoice.Speak(readWord, SpeechLib.SpeechVoiceSpeakFlags.SVSFDefault);
        }


        private void btnRead_MouseUp(object sender, MouseEventArgs e)
        {
            //判定鼠标左中右键
            if (e.Button == MouseButtons.Right)
            {
                // A right click uses the source that a left click would not use.
                if (currentSetting.NHKPronFirst && !string.IsNullOrEmpty(currentSetting.NHKPronDir))
                {
                    speakWord(false );
                }
                else
                {
                    speakWord(true);
                }
            }
        }

        private void btnShowWord_Click(object sender, System.EventArgs e)
        {
            if (currentWord == null)
            {
                return;
            }
            showWordReadDes =true;
            txtWords.Text =GetWordString(currentWord).Replace ("\n","\r\n");
            
            showWordReadDes =false;
            if (miAutoRead.Checked)
            {
                this.btnRead_Click(null,null);
            }
            bShowNewWord=true;
        }

        private void trbDiffucult_ValueChanged(object sender, System.EventArgs e)
		{
            if (currentWord == null)
            {
                picDifficult.Image = null;
                picDifficult.Visible =false;
                return;
            }
            setFaceImg();

            // Tag is compared as text, so both the int 0 and the string "0" used by callers mean
            // "display only, do not store".
            if (trbDifficult.Tag.ToString() == "0")
            {
                return;
            }

            // NewFlg is the in-memory difficulty and getFlg the value read from the file. Changed
            // records whether the two differ.
            currentWord.NewFlg =trbDifficult.Value;
            if (trbDifficult.Value == 0)
            {
                chkOK.CheckState = CheckState.Indeterminate;
                if (miAutoRead.Checked)
                {
                    this.btnRead_Click(null, null);
                }

            }
            else
            {
                chkOK.CheckState =CheckState.Unchecked;
            }

            if (currentWord.NewFlg != currentWord.getFlg())
            {
                currentWord.Changed = true;
                // The New* fields are filled from the file values only on the first change, so an
                // earlier edit from the word editor is kept.
                if (string.IsNullOrEmpty(currentWord.NewWord))
                {
                    currentWord.NewWord = currentWord.getWord();
                    currentWord.NewRead = currentWord.getRead();
                    currentWord.NewDes = currentWord.getDes();
                    currentWord.NewDelFlg = currentWord.getDelFlg();
                }

                // needSaveWord stays set even if the value is later moved back, so closing still
                // asks about saving.
                needSaveWord = true;
            }
            else {

                currentWord.Changed = false;
            }

            setInfo();
            txtPractise.Focus();
		}

        private void setFaceImg()
        {
            switch (trbDifficult.Value)
            {
                case 0:
                    picDifficult.Image = Properties.Resources.d0;
                    break;
                case 1:
                    picDifficult.Image = Properties.Resources.d1;
                    break;
                case 2:
                    picDifficult.Image = Properties.Resources.d2;
                    break;
                case 3:
                    picDifficult.Image = Properties.Resources.d3;
                    break;
                case 4:
                    picDifficult.Image = Properties.Resources.d4;
                    break;
                case 5:
                    picDifficult.Image = Properties.Resources.d5;
                    break;
                default:
                    picDifficult.Image = null;
                    break;
            }
            if (picDifficult.Image != null)
            {
                toolTipMain.SetToolTip(picDifficult,language.getMessage("main.gpword.msg.difficult_desc")+Value.difficultArray[trbDifficult.Value]);
                picDifficult.Visible = true;
            }
            else
            {
                picDifficult.Visible = false;
            }
            picDifficult.Refresh();
        }
		private void cmbFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			stop();
		}

		private void cmbFlgList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			stop();
		}

		private void btnShowWord_MouseEnter(object sender, System.EventArgs e)
		{
            toolTipMain.SetToolTip(btnShowWord, strReadDesc);
		}

        private void btnShowWord_MouseLeave(object sender, System.EventArgs e)
		{
            toolTipMain.SetToolTip(btnShowWord, null);
		}

		private void chkNoCurve_Click(object sender, System.EventArgs e)
		{
			stop();
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
            if (wordsListCurrent.Count == 0)
            {
                this.txtPractise.Clear();
                return;
            }
			// min and max are exclusive bounds; -1 and 11 leave a side open. Example with index 3:
			// "greater" keeps 4 and up, "equal" keeps 3, "less" keeps 0..2. Items 3, 4 and 5 of
			// cmbInfoCompare list deleted, modified and soundless words, and ini and
			// btnSetting_Click keep that order.
			int max =11;
			int min =-1;
			int index = cmbInfo.SelectedIndex;
            int count = 0;
            string str = null;
            if (cmbInfoCompare.SelectedIndex == 5)
            {
                foreach (Word w in wordsListCurrent)
                {
                    if (string.IsNullOrEmpty(w.SoundId))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            str +=Environment.NewLine;
                        }
                        string katakana = MyTool.changeToKata(w.getRead());
                        string soundId = string.Empty;
                        foreach (NHKWord nhkw in this.userNhkWordList)
                        {
                            if (nhkw.Writing == w.getRead() || nhkw.Reading == katakana || nhkw.Reading == w.getRead())
                            {
                                soundId = nhkw.FileId;
                                break;
                            }
                        }
                        // Words with no stored sound id but a match among the user's recordings
                        // are marked.
                        if (!string.IsNullOrEmpty(soundId))
                        {
                            str += w.getRead() + "　※用户语音";
                        }
                        else
                        {
                            str += w.getRead();
                        }
                        
                        count += 1;
                    }
                }
            }
            else if (cmbInfoCompare.SelectedIndex == 4)
            {
                foreach (Word w in wordsListCurrent)
                {
                    if (w.getFlg() != w.NewFlg)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            str += Environment.NewLine;
                        }
                        str += this.getCompareStr(w);
                        count += 1;
                    }
                }
            }
            else if (cmbInfoCompare.SelectedIndex == 3)
            {
                foreach (Word w in wordsListCurrent)
                {
                    if (w.DelFlg)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            str += "\r\n";
                        }
                        str+=this.getCompareStr(w);
                        count += 1;
                    }
                }
            }
            else
            {
                switch (cmbInfoCompare.SelectedIndex){
                    case 0:
                        min =index;
                        break;
                    case 1:
                        max = index +1;
                        min = index-1;
                        break;
                    case 2:
                        max =index;
                        min =-1;
                        break;
                }
                 
                foreach (Word w in wordsListCurrent)
                {
                    if (w.NewFlg > min && w.NewFlg < max)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            str += "\r\n";
                        }
                        str += this.getCompareStr(w);
                        count += 1;
                    }
                }
            }

            if (count == 0)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.not_found_words"));
                return;
            }

            this.txtPractise.Clear();
            this.txtPractise.Text = language.getMessage("main.gppractise.msg.words_count") + count + "\r\n";
            this.txtPractise.Text += str + System.Environment.NewLine;
            this.txtPractise.SelectionStart = 0;
            this.txtPractise.SelectionLength = 0;
            this.txtPractise.Focus();

		}

        private string getCompareStr(Word word)
        {
            string str = word.getNo() + "　" + word.getWord();
            if (word.getFlg() == word.NewFlg)
            {
                str += "【" + word.getFlg() + "】";
            }
            else
            {
                if (word.getFlg() > word.NewFlg)
                {
                    str += "　↓";
                }
                else if (word.getFlg() < word.NewFlg)
                {
                    str += "　↑";
                }
                str += "【" + word.getFlg() + "→" + word.NewFlg +"】";
            }
            return str;
        }

        private void cmbDays_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			stop();
		}

		private void cmbParts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			stop();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
            bShowNewWord = true;
			this.ShowWord(true);
		}
        private void showFirstWord(bool useHidRemFlg)
        {
            bShowNewWord =true;
            this.ShowWord(true, useHidRemFlg, true);
        }

		private void btnPre_Click(object sender, System.EventArgs e)
		{
            this.showPreWord(true);
 		}
        private void showPreWord(bool showFinishedMsg)
        {
            bShowNewWord = true;
            // bShowNewWord was just set, so useHidRemFlg is always true here.
            this.ShowWord(false,bShowNewWord,showFinishedMsg);
        }

		private void chkDel_Click(object sender, System.EventArgs e)
		{
            if (currentWord == null)
            {
                return;
            }
			// Keeps the menu check mark in step with the check box.
			currentWord.DelFlg =chkDel.Checked;
            miDel.Checked = chkDel.Checked;
		}
		

		private void btnSetting_Click(object sender, System.EventArgs e)
		{
            // The session is paused while the dialog is open. The dialog receives the shared lists
            // and settings and may hand back new ones, so every field is read back afterwards.
            status oldStatus = iStatus;
			if (iStatus == status.STATUS_RUNNING)
            {
                pause();
            }
			frmSetting.setParameters(spVoice, wordsListAll, wordsListCurrent,
                arrangedList,bookListAll, bookList, preSettingList, settingList,
                taskList, memoryCurve, oldSetting, currentSetting,cal,fileMan);
			frmSetting.BackgroundImage = this.BackgroundImage;
			frmSetting.StartPosition =FormStartPosition.CenterParent;
            frmSetting.Opacity = 0;
			frmSetting.ShowDialog();

            spVoice = frmSetting.spVoice;
            wordsListAll =frmSetting.wordsListAll;
            wordsListCurrent = frmSetting.wordsListCurrent;
            arrangedList = frmSetting.arrangedList;
			bookList =frmSetting.bookList ;
            bookListAll = frmSetting.bookListAll;
			preSettingList =frmSetting.preSettingList ;
			settingList =frmSetting.settingList ;
			taskList =frmSetting.taskList ;
            // A different voice makes speakWord set up the synthesizer again.
            if (oldSetting.TtsIndex != frmSetting.oldSetting.TtsIndex)
            {
                speakReady =false;
            }
			oldSetting = frmSetting.oldSetting;
			currentSetting =frmSetting.currentSetting ;
            if (frmSetting.configSaved)
            {
                //更新当前窗口的背景函数
                setBackgroundImage();
            }

            if (!string.IsNullOrEmpty(currentSetting.NHKPronDir) && currentSetting.NHKPronFirst)
            {
                if (nhkWordList.Count == 0)
                {
                    //读入Memory
                    nhkWordList = fileMan.readNHKWords(Application.StartupPath);
                }
                // cmbInfoCompare has 5 items without the "no recorded sound" entry and 6 with it.
                // That entry follows the current pronunciation setting.
                if (cmbInfoCompare.Items.Count == 5)
                {
                    cmbInfoCompare.Items.Add(language.getMessage("main.gppractise.combox.compare.item_no_NHK_sound"));
                }
            }
            else
            {
                if (cmbInfoCompare.Items.Count == 6)
                {
                    cmbInfoCompare.Items.RemoveAt(5);
                }
                if (cmbInfoCompare.SelectedIndex == -1)
                {

                     cmbInfoCompare.SelectedIndex = 0;
                }
            }
            userNhkWordList = fileMan.readUserNHKWords(Application.StartupPath);
            if (frmSetting.wordListChanged)
            {
                stop();
                wordsListAll.Clear();
                wordsListCurrent.Clear();
                wordsListAll =fileMan.readWords(currentSetting);

                setControl();
            }
            else
            {
                if (frmSetting.configSaved)
                {
                    setControl();
                }
                else
                {
                    // If nothing was reloaded, the session this method paused is resumed.
                    if (oldStatus != iStatus)
                    {
                        enableRunType();
                    }
                }
            }
		}

		private void miClose_Click(object sender, System.EventArgs e)
		{
			popmenu.Close();
		}

		private void btnMenu_Click(object sender, System.EventArgs e)
		{
			popmenu.Show(btnMenu,new Point(btnMenu.Width,0));
		}

		
		private void miEdit_Click(object sender, System.EventArgs e)
		{
            // The enter/leave pair keeps the session temporarily paused while the dialog is open.
            chkOK_MouseEnter(null, null);
			if (currentWord == null)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.no_word"));
                chkOK_MouseLeave(null, null);
                return;
            }

			frmWordEdit.setParameters(wordsListCurrent, arrangedList,hsWord.Value,bgColor);
			frmWordEdit.StartPosition =FormStartPosition.CenterParent;
            frmWordEdit.Opacity = 0;
			if (frmWordEdit.ShowDialog() == DialogResult.OK)
            {
                btnShowWord_Click(null, null);

                this.chkDel.Checked = currentWord.DelFlg;
                this.miDel.Checked = chkDel.Checked;
            }
            if (frmWordEdit.needSaveWord)
            {
                needSaveWord = true;
            }

            // The editor may have changed the word, so its difficulty and text are shown again.
            trbDifficult.Value = currentWord.NewFlg;
            this.txtWords.Text = GetWordString(currentWord).Replace ("\n","\r\n");

            chkOK_MouseLeave(null, null);
		}

		private void miHideMemorized_Click(object sender, System.EventArgs e)
		{
            // When called with e null, the current Checked state is applied without toggling it.
            if (e != null)
            {
                this.miHideMemorized.Checked = !this.miHideMemorized.Checked;
            }
            currentSetting.HideRembered = this.miHideMemorized.Checked;
            setInfo();
		}

		private void miAutoRead_Click(object sender, System.EventArgs e)
		{
            if (e != null)
            {
                this.miAutoRead.Checked = !this.miAutoRead.Checked;
            }
            currentSetting.AutoRead = this.miAutoRead.Checked;
            setInfo();
		}

		private void miAutoDic_Click(object sender, System.EventArgs e)
		{
            if (e != null)
            {
                this.miAutoDic.Checked= !this.miAutoDic.Checked;
            }
            currentSetting.AutoDic = this.miAutoDic.Checked;

            if (miAutoDic.Checked)
            {
                int iMulti = -1;

                // Reads the dictionary program's bMultiApp registry value. A missing or unreadable
                // value counts as -1, and any value other than 0 triggers the warning.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\EBTools\EBWin\Globals");
                if (rk != null)
                {
                    try
                    {
                        iMulti = int.Parse(rk.GetValue("bMultiApp").ToString());
                    }
                    catch
                    {
                    }
                }
                if (iMulti != 0)
                {

                    MyTool.ShowWarnMessageBox(language.getMessage("main.gpword.warnmsg.ebwin_multi_instance"));
                }
                if (rk != null)
                {
                    rk.Close();
                }
            }
        }

		private void miAppend_Click(object sender, System.EventArgs e)
		{
            if (currentWord == null)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.no_word"));
                return;
            }
			frmAppend.setList(null);
            frmAppend.setFileName(Application.StartupPath + FileMan.dataDirName + "mywords.txt");
            
			frmAppend.Append(currentWord);

		}

		private void miAppendBatch_Click(object sender, System.EventArgs e)
		{
            chkOK_MouseEnter(null,null);
            if (wordsListCurrent == null || wordsListCurrent.Count == 0)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.no_word"));
                chkOK_MouseLeave(null, null);
                return;
            }

            frmAppend.setBgColor(bgColor);
			frmAppend.setList(wordsListCurrent);
            frmAppend.setFileName(Application.StartupPath + FileMan.dataDirName + "mywords.txt");
            
			frmAppend.StartPosition =FormStartPosition.CenterParent;
            frmAppend.Opacity = 0;
			frmAppend.ShowDialog();
            chkOK_MouseLeave(null, null);
		}

		private void miOpenMyFile_Click(object sender, System.EventArgs e)
		{
			try 
			{
                string filePath = Application.StartupPath + FileMan.dataDirName + "mywords.txt";
                if (!File.Exists(filePath))
                {
                    MyTool.ShowWarnMessageBox(language.getMessage("main.gppractise.msn.not_found_my_wordfile") + filePath);
                    return;
                }

				// The file opens in the program registered for .txt files.
				MyTool.openFileOrUrl(filePath);
			}
			catch (Exception ee)
			{
				MyTool.ShowWarnMessageBox("message.open_setting_file_error。\n"+ee.ToString());
			}
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
            if (wordsListAll.Count == 0)
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gppractise.msg.no_word"));
                return;
            }
            
			status oldStatus =iStatus;
			if (iStatus == status.STATUS_RUNNING)
            {
                pause();
            }
			FrmSave frmSave=new FrmSave();
            
			frmSave.StartPosition =FormStartPosition.CenterParent;
			frmSave.prepare(bgColor);
			frmSave.BackgroundImage = this.BackgroundImage;
            frmSave.BackColor = this.BackColor;
			frmSave.setParameter(this.wordsListAll,this.wordsListCurrent,
                this.currentSetting,bookList[currentSetting.BookIndex]);
            frmSave.Opacity = 0;
			frmSave.ShowDialog();

			// The save dialog may have rewritten the settings file, so it is read again and a new
			// baseline is taken.
			if (frmSave.delSaved)
			{
                //重读参数
                fileMan.readAndsSetSetting();
                preSettingList = fileMan.preSettingList;
                settingList = fileMan.settingList;
                bookListAll = fileMan.bookListAll;

                bookList = fileMan.bookList;

                currentSetting = fileMan.currentSetting;
                oldSetting = MyTool.deepCopy(currentSetting); 
                stop();
                List<int> removingList = new List<int>();
                // Indexes are collected from the end so that each RemoveAt leaves the pending,
                // smaller indexes in place. Example: deleting 2 and 5 removes 5 first.
                for(int i=wordsListAll.Count-1;i >=0; i--)
                {
                    Word w =wordsListAll[i];   
                    if (w.getDelFlg())
                    {
                        removingList.Add(i);
                    }
                }
                foreach (int value in removingList)
                {
                    wordsListAll.RemoveAt(value);
                }
                setControl();

			}
            if (frmSave.saved)
            {
                needSaveWord = false;
            }
            frmSave.Dispose();
			if (oldStatus != iStatus)
			{
				enableRunType();
			}

		}
		

		private void miDel_Click(object sender, System.EventArgs e)
		{
			// The box is flipped first, and chkDel_Click then stores the new state.
			chkDel.Checked=!chkDel.Checked;
            miDel.Checked = chkDel.Checked;
			chkDel_Click(null,null);
		}
		
		private void popmenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Opening a menu pauses a running session temporarily, and popmenu_Closing resumes it.
            if (iStatus == status.STATUS_RUNNING)
            {
			    tempPause();
            }
		}

		private void miPartCurve_Click(object sender, System.EventArgs e)
		{
            if (e != null)
            {
			    this.miPartCurve.Checked =!miPartCurve.Checked;
            }
			this.currentSetting.PartCurve =miPartCurve.Checked;
			this.stop();
			this.getWordListForShow(taskList,memoryCurve.SelectedIndex);
			enableRunType();
		}

		private void miTaskTypeNew_Click(object sender, System.EventArgs e)
		{
			this.miTaskTypeNew.Checked =true;
			this.miTaskTypeReview.Checked =false;
			this.miTaskTypeAll.Checked =false;
			this.currentSetting.TaskType=0;
			this.stop();
            getWordListForShow(taskList, memoryCurve.SelectedIndex);
			enableRunType();
		}

		private void miTaskTypeReview_Click(object sender, System.EventArgs e)
		{
			this.miTaskTypeNew.Checked =false;
			this.miTaskTypeReview.Checked =true;
			this.miTaskTypeAll.Checked =false;
			this.currentSetting.TaskType=1;
			this.stop();
            this.getWordListForShow(taskList, memoryCurve.SelectedIndex);
			enableRunType();
		}

		private void miTaskTypeAll_Click(object sender, System.EventArgs e)
		{
			this.miTaskTypeNew.Checked =false;
			this.miTaskTypeReview.Checked =false;
			this.miTaskTypeAll.Checked =true;
			this.currentSetting.TaskType=2;
			this.stop();
            this.getWordListForShow(taskList, memoryCurve.SelectedIndex);
			enableRunType();
		}

		private void miTaskItem_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem item =(ToolStripMenuItem) sender;
			foreach(ToolStripMenuItem i in miTaskSelect.DropDownItems)
			{
				if (object.ReferenceEquals(i, item))
				{
					i.Checked = true;
					this.memoryCurve.SelectedIndex =int.Parse( i.Tag.ToString());
                    this.stop();
					this.getWordListForShow(taskList,memoryCurve.SelectedIndex);

                    enableRunType();

				}
				else
				{
					i.Checked =false;
				}
			}
		}

		/// <summary>
		/// btnStart_Click toggles, so from PAUSED this resumes and from STOPPED it starts again.
		/// Run type 0 (ready) stays stopped.
		/// </summary>
		private void enableRunType()
		{

			if (currentSetting.RunType != 0)
			{
				btnStart_Click(null,null);
			}

		}

        private void miLanguageItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem i in miLanguage.DropDownItems)
            {
                if (object.ReferenceEquals(i, item))
                {
                    i.Checked = true;
                    language.LoadMLanguage(Application.StartupPath, i.Text);

                    langKeyList = language.langKeyList;
                    langValueList = language.langValueList;
                    currentSetting.Language = i.Text;
                    setLanguage();
                }
                else
                {
                    i.Checked = false;
                }
            }
        }


		private void btnSaveConfig_Click(object sender, System.EventArgs e)
		{		
			fileMan.checkSetting(currentSetting,oldSetting);
			if (fileMan.saveSetting(preSettingList, Application.StartupPath))
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gpcontrol.msg.setting_save_ok"));
                oldSetting = MyTool.deepCopy(currentSetting);
            }
            else
            {
                MyTool.ShowWarnMessageBox(fileMan.ErrorMsg);
            }
		}

        private void miFileInfo_Click(object sender, EventArgs e)
        {
            if (bookList.Count == 0)
            {
                return;
            }
            FrmWordFileInfo frm = new FrmWordFileInfo();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.prepare(bgColor);
            frm.BackgroundImage = this.BackgroundImage;
            frm.BackColor = this.BackColor;
            frm.setParameter(this.wordsListAll, this.wordsListCurrent,
                bookList[currentSetting.BookIndex],true);
            frm.Opacity = 0;
            frm.ShowDialog();
        }

        private void miReLoadFileWords_Click(object sender, EventArgs e)
        {
            if (MyTool.showConfirmOkCancelMessageBox(
                language.getMessage("main.gpcontrol.confirm.reload_from_file"),false) != DialogResult.OK)
            {
                return;
            }
            stop();
            List<Word> wList = fileMan.readWords(currentSetting);
            // The same count is taken to mean the same words, so only the difficulties are reset
            // to the file values, in place.
            if (wList.Count == wordsListAll.Count)
            {
                wList.Clear();
                wList = null;
                foreach (Word w in wordsListAll)
                {
                    w.NewFlg = w.getFlg();
                }
                getWordListForShow(taskList, memoryCurve.SelectedIndex);
            }
            else
            {
                MyTool.ShowInfoMessageBox(language.getMessage("main.gpcontrol.msg.reload_from_file"));
                wordsListAll.Clear();
                wordsListCurrent.Clear();
                wordsListAll = wList;
                setControl();
            }
            enableRunType();
        }

        private void cmbInfoCompare_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Items from 3 on ignore difficulty, so the difficulty box is cleared and disabled,
            // and the list is shown at once.
            if (cmbInfoCompare.SelectedIndex >=3)
            {
                cmbInfo.SelectedIndex =-1;
                cmbInfo.Enabled =false;
                this.btnFilter_Click(null,null);
            }
            else
            {
                cmbInfo.SelectedIndex =0;
                cmbInfo.Enabled =true;
            }
		}

        private void txtPractise_Leave(object sender, EventArgs e)
        {
            picResult.Visible = false;
        }

        private void txtPractise_Enter(object sender, EventArgs e)
        {
            checkInput();
        }

        private void txtPractise_MouseUp(object sender, MouseEventArgs e)
        {
            checkInput();
        }

        private void miShowCheckResultPic_Click(object sender, EventArgs e)
        {
            if (e != null)
            {
                this.miShowCheckResultPic.Checked = !this.miShowCheckResultPic.Checked;
            }
            showCheckResultPic = this.miShowCheckResultPic.Checked;
            currentSetting.ShowCheckPic = showCheckResultPic;
            checkInput();
        }

        private void picResult_DoubleClick(object sender, EventArgs e)
        {
            picResult.Visible = false;
            this.miShowCheckResultPic_Click(sender, e);
        }

        private void miSetting_Click(object sender, EventArgs e)
        {
            this.btnSetting_Click(null, null);
        }

        private void miTypeReady_Click(object sender, EventArgs e)
        {
            miTypeReady.Checked = true;
            this.miTypeAutoRun.Checked = false;
            this.miTypeAutoPause.Checked = false;
            this.miTypeTyping.Checked = false;
            this.currentSetting.RunType = 0;
            if (this.iStatus != status.STATUS_STOPPED)
            {
                this.stop();
            }
        }

        private void miTypeAutoRun_Click(object sender, EventArgs e)
        {
            miTypeReady.Checked = false;
            this.miTypeAutoRun.Checked = true;
            this.miTypeAutoPause.Checked = false;
            this.miTypeTyping.Checked = false;
            this.currentSetting.RunType = 1;
            start();
        }

        private void miTypeAutoPause_Click(object sender, EventArgs e)
        {
            miTypeReady.Checked = false;
            this.miTypeAutoRun.Checked = false;
            this.miTypeAutoPause.Checked = true;
            this.miTypeTyping.Checked = false;
            this.currentSetting.RunType = 2;
            this.pause();
        }

        private void miTypeTyping_Click(object sender, EventArgs e)
        {

            miTypeReady.Checked = false;
            this.miTypeAutoRun.Checked = false;
            this.miTypeAutoPause.Checked = false;
            this.miTypeTyping.Checked = true;
            this.currentSetting.RunType = 3;
            // start loads the list and the first word, and pause then holds the session there.
            // Answers are checked through the paused-state keys in txtPractise_KeyUp.
            this.start();
            this.pause();
            if (this.iStatus == status.STATUS_PAUSED)
            {
                this.txtPractise.Text = "";
                // A SelectionStart beyond the text length is clamped to the end.
                this.txtPractise.SelectionStart = 1000;
                this.txtPractise.Focus();
                this.btnStart.Image = Properties.Resources.typewrite;

            }
            else
            {
                // If start stopped because there were no words, fall back to the ready state but
                // keep run type 3 in the settings.
                this.miTypeReady_Click(null, null);
                this.currentSetting.RunType = 3;
            }
                
        }


        private void popmenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (iStatus == status.STATUS_PAUSE_TEMP)
            {
                continueRun();
            }
        }

        private void btnCalendar_Click(object sender, EventArgs e)
        {
            // The calendar page is rebuilt only when the image or the today colour changed since
            // it was last shown.
            if (cal.calendarImgName == currentSetting.BackgroundImage
                && bgColor == cal.todayColor)
            {
                cal.reloadHtml = false;
            }
            else
            {
                cal.reloadHtml = true;
                cal.calendarImgName = currentSetting.BackgroundImage;
            }
            cal.Opacity = 0;
            if (this.BackgroundImage == null)
            {
                cal.BackColor = Color.Lavender;
            }
            else
            {
                cal.BackColor = this.BackColor;
            }
            cal.todayColor = bgColor;
            cal.BackgroundImage = this.BackgroundImage;
            cal.showCNCanlendar = currentSetting.ShowCNCalendar;
            cal.ShowDialog();
            currentSetting.ShowCNCalendar = cal.showCNCanlendar;
            this.Refresh();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            miCheckNewVer.Enabled = false;
            if (frmAbout.Visible)
            {
                return;
            }
            frmAbout.ignoreVer = currentSetting.IgnoreVer;
            frmAbout.autoCheckVer = currentSetting.AutoCheckVer;
            // e is null when this is called from the tray menu; the dialog is then centred on the
            // screen, not on the main window.
            if (e == null)
            {
                frmAbout.StartPosition = FormStartPosition.CenterScreen;
            }
            else 
            {
                frmAbout.StartPosition = FormStartPosition.CenterParent;
            }
            frmAbout.Opacity = 0;
            frmAbout.ShowDialog();
            currentSetting.IgnoreVer = frmAbout.ignoreVer;
            currentSetting.AutoCheckVer = frmAbout.autoCheckVer;
            miCheckNewVer.Enabled = true;
            this.Refresh();
        }

        private void miReLoadCurrentWords_Click(object sender, EventArgs e)
        {
            string msg =language.getMessage("main.gpcontrol.confirm.show_all_words");
            if (currentSetting.HideRembered)
            {
                msg += Environment.NewLine + language.getMessage("main.gpcontrol.msg.auto_change");
            }

            if (MyTool.showConfirmOkCancelMessageBox(msg,
                true) == DialogResult.OK)
            {
                stop();
                if (currentSetting.HideRembered)
                {
                    // The flag is flipped here and applied with e null, so hiding is switched off
                    // exactly once before the list is rebuilt without it.
                    this.miHideMemorized.Checked = !this.miHideMemorized.Checked;
                    this.miHideMemorized_Click(null, null);
                }
                getWordListForShow(taskList, memoryCurve.SelectedIndex, false, false);
                enableRunType();
            }
        }
        private string getToolTips(string strTitle, string strTips)
        {
            // Titles are padded to 20 characters.
            if (strTitle.Length <= 20)
            {
                strTitle = strTitle.PadRight(20);
            }
            return strTitle + "\n" + strTips;
        }

        private void addToView(string keyTitle, string comment, string key, Color foreColor)
        {
            this.dgvInfo.Rows.Add(getToolTips(keyTitle,comment), "", key, keyTitle);
            this.dgvInfo[0, dgvInfo.Rows.Count - 1].Style.BackColor = bgColor;
            this.dgvInfo[0, dgvInfo.Rows.Count - 1].Style.ForeColor = Color.Black;
            this.dgvInfo[1, dgvInfo.Rows.Count - 1].Style.BackColor = Color.Lavender;
            this.dgvInfo[1, dgvInfo.Rows.Count - 1].Style.ForeColor = foreColor;
        }
        private void addToView(string keyTitle, string comment, string key, string value, Color foreColor)
        {
            addToView(keyTitle, comment, string.Empty, key, value, foreColor);
        }

        /// <summary>
        /// The columns are the tooltip title, the shown value, the key read by
        /// dgvInfo_CellDoubleClick, and the stored value.
        /// </summary>
        private void addToView(string keyTitle, string comment,string shownValue, string key, string value, Color foreColor)
        {
            this.dgvInfo.Rows.Add(getToolTips(keyTitle,comment), shownValue, key, value);
            this.dgvInfo[0, dgvInfo.Rows.Count - 1].Style.BackColor = bgColor;
            this.dgvInfo[0, dgvInfo.Rows.Count - 1].Style.ForeColor = Color.Black;
            this.dgvInfo[1, dgvInfo.Rows.Count - 1].Style.BackColor = Color.Lavender;
            this.dgvInfo[1, dgvInfo.Rows.Count - 1].Style.ForeColor = foreColor;
        }

        private void addInfoRow()
        {
            addToView("单词本名称", "单词文件的汉字名称。","BookIndex", String.Empty, Color.Black);
            addToView("单词本总词汇量", "该单词文件中，包含的全部单词数量。", "BookIndex", String.Empty, Color.Black);
            addToView("本次单词数", "本次需要学习的单词数量。", string.Empty, string.Empty, string.Empty, Color.Black);
            addToView("当前单词回数", "需要记忆的单词数量（含重复记忆的单词）。\r如果未开启遗忘曲线对应功能，该数量与本次单词数量相同。", string.Empty, string.Empty, Color.Black);
            addToView("记忆进度", "已记单词/本次单词数。已经记忆的百分比。", string.Empty, string.Empty, Color.Black);
            addToView("单词过滤", "单词读入时，是否根据一定的难度进行了过滤。", "DifficultyValue", string.Empty, Color.Black);
            addToView("记忆模式", "遗忘曲线模式或范围指定模式。", "AllCurve", string.Empty, Color.Black);
            addToView("    单词数/天", "每天记忆单词数量。", "WordsPerDay", string.Empty, Color.Black);
            addToView("    任务日期", "当前记忆的单词任务对应的日期。", "StartDate", string.Empty, Color.Black);
            addToView("    任务范围", "包括两部分单词（新背与复习）的三种范围组合。", "TaskType", currentSetting.TaskType.ToString(), Color.Blue);
            addToView("    开始单词编号", "开始单词编号，1开始。", "StartWord", string.Empty, Color.Black);
            
            addToView("    单词数量", "单词数量。", "ShowWordCount", string.Empty, Color.Black);
            addToView("范围内遗忘曲线", "当前范围内，是否对应遗忘曲线。", "PartCurve", currentSetting.TaskType.ToString(), Color.Blue);
            
            addToView("随机方式", "是否是随机方式显示单词。", "Random", currentSetting.Random.ToString(), Color.Blue);
            addToView("跳过已记忆单词", "已经标记为记忆的单词，是否显示", "HideRembered", currentSetting.TaskType.ToString(), Color.Blue);
            addToView("同步发音", "同步读单词。", "AutoRead", currentSetting.TaskType.ToString(), Color.Blue);
            
            addToView("TTS/NHK语音", "当前TTS/NHK语音引擎名称。", "TTSIndex", string.Empty, Color.Black);

        }

        private void dgvInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 holds the key and column 3 its value, as written by addToView.
            string key =dgvInfo[2, e.RowIndex].Value.ToString().Trim();
            string value =dgvInfo[3, e.RowIndex].Value.ToString().Trim();
            switch (key)
            {
                case "BookIndex":
                    this.miFileInfo_Click(null, null);
                    break;
                case "DifficultyValue":
                    this.frmSetting.selectedTabName = "tabBasic";
                    this.btnSetting_Click(null, null);
                    break;
                case "AllCurve":
                    this.frmSetting.selectedTabName = "tabMemorySetting";
                    this.btnSetting_Click(null, null);
                    break;
                case "TaskType":
                    int iTaskType = currentSetting.TaskType;
                    // The task type cycles 0, 1, 2, 0.
                    iTaskType++;
                    if (iTaskType > 2)
                    {
                        iTaskType = 0;
                    }
                    this.currentSetting.TaskType = iTaskType;
                    dgvInfo[3, e.RowIndex].Value = iTaskType.ToString();
                    switch (currentSetting.TaskType)
                    {

                        case 0:
                            this.miTaskTypeNew_Click(null, e);
                            break;
                        case 1:
                            this.miTaskTypeReview_Click(null, e);
                            break;
                        case 2:
                            this.miTaskTypeAll_Click(null, e);
                            break;
                    }
                    break;
                case "PartCurve":
                    // Passing a non-null e makes these handlers toggle their setting.
                    miPartCurve_Click(null, e);
                    break;
                case "Random":
                    // The value column holds "True"/"False" or the localized yes text, and getBool
                    // accepts both.
                    currentSetting.Random = !getBool(value);
                    if (currentSetting.Random)
                    {
                        dgvInfo[1, e.RowIndex].Value = language.getMessage("main.gpinfo.dgv.yes");
                        dgvInfo[3, e.RowIndex].Value = "True";
                    }
                    else
                    {
                        dgvInfo[1, e.RowIndex].Value = language.getMessage("main.gpinfo.dgv.no");
                        dgvInfo[3, e.RowIndex].Value = "False";
                    }
                    this.stop();
                    this.getWordListForShow(taskList, memoryCurve.SelectedIndex);
                    enableRunType();
                    break;
                case "HideRembered":
                    miHideMemorized_Click(null, e);
                    break;
                case "AutoRead":
                    miAutoRead_Click(null, e);
                    break;
                case "TTSIndex":
                    this.frmSetting.selectedTabName = "tabTTS";
                    this.btnSetting_Click(null, null);
                    break;
            }
        }

        private bool getBool(string value)
        {
            if (value == language.getMessage("main.gpinfo.dgv.yes") || value == "True")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Snaps the window to one of the fixed layouts. With pMin 330x277 and pMax 608x478 the
        /// midpoints are 469 wide and 377 high. Above both gives full size; 165 wide or 138 high or
        /// less minimizes; wide but short gives 3; small in both directions gives 1; narrow but
        /// tall gives 2.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            if ((this.Width > pMin.X + (pMax.X - pMin.X) / 2 )
                && (this.Height > pMin.Y + (pMax.Y - pMin.Y) / 2))
            {
                windowSizeFlg = 4;
            }
            else if (this.Width <= pMin.X / 2 || this.Height <= pMin.Y / 2)
            {
                windowSizeFlg = 0;
            }
            else if (this.Height > pMin.Y / 2 
                && this.Height <= pMin.Y + (pMax.Y - pMin.Y) / 2
                && this.Width > pMin.X + (pMax.X - pMin.X) / 2)
            {
                windowSizeFlg = 3;
            }
            else if (this.Width > pMin.X / 2
                && this.Width <= pMin.X + (pMax.X - pMin.X) / 2
                && this.Height > pMin.Y / 2
                && this.Height <= pMin.Y + (pMax.Y - pMin.Y) / 2)
            {
                windowSizeFlg = 1;
            }
            else
            {
                windowSizeFlg = 2;
            }
            setWindowSize();

        }

        /// <summary>
        /// The layouts' fixed sizes follow the scale the form is laid out at: Mono lays it out at
        /// its own font scale, the designed font gives 1. The window's border keeps its size, so
        /// the full layout is the start size.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            Size border = this.Size - this.ClientSize;
            base.ScaleControl(factor, specified);
            // keep is the part that does not scale: the border for window sizes, none for controls.
            Point scale(Point p, Size keep) => new Point((int)Math.Round((p.X - keep.Width) * factor.Width) + keep.Width,
                (int)Math.Round((p.Y - keep.Height) * factor.Height) + keep.Height);
            pMax = scale(pMax, border);
            pMiddleW = scale(pMiddleW, border);
            pMiddleH = scale(pMiddleH, border);
            pMin = scale(pMin, border);
            pDgvInfoFull = scale(pDgvInfoFull, Size.Empty);
            pDgvInfoMin = scale(pDgvInfoMin, Size.Empty);
            pGpInfoFull = scale(pGpInfoFull, Size.Empty);
            pGpInfoMin = scale(pGpInfoMin, Size.Empty);
        }

        private void setWindowSize()
        {
            switch (windowSizeFlg)
            {
                case 4:
                    gpInfo.Height = pGpInfoFull.Y;
                    dgvInfo.Height = pDgvInfoFull.Y;
                    this.Width = pMax.X;
                    this.Height = pMax.Y;
                    break;
                case 3:
                    gpInfo.Height = pGpInfoMin.Y;
                    dgvInfo.Height = pDgvInfoMin.Y;
                    this.Width = pMiddleW.X;
                    this.Height = pMiddleW.Y;

                    break;
                case 2:
                    gpInfo.Height = pGpInfoFull.Y;
                    dgvInfo.Height = pDgvInfoFull.Y;
                    this.Width = pMiddleH.X;
                    this.Height = pMiddleH.Y;
                    break;
                case 1:
                    gpInfo.Height = pGpInfoFull.Y;
                    dgvInfo.Height = pDgvInfoFull.Y;
                    this.Width = pMin.X;
                    this.Height = pMin.Y;
                    break;
                case 0:
                    gpInfo.Height = pGpInfoFull.Y;
                    dgvInfo.Height = pDgvInfoFull.Y;
                    // After minimizing, the flag is set to 1 so the window comes back at the small
                    // size.
                    this.WindowState = FormWindowState.Minimized;
                    this.Width = pMin.X;
                    this.Height = pMin.Y;
                    windowSizeFlg = 1;
                    break;
                default:
                    gpInfo.Height = pGpInfoFull.Y;
                    dgvInfo.Height = pDgvInfoFull.Y;
                    this.Width = pMax.X;
                    this.Height = pMax.Y;
                    break;
            }
            // The short layout hides the total-words row and the voice row to fit the shorter
            // grid.
            dgvInfo.Rows[1].Visible = !(windowSizeFlg == 3);
            dgvInfo.Rows[dgvInfo.Rows.Count-1].Visible = !(windowSizeFlg == 3);
            setRowHeight();
            this.Refresh();

        }

        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            // Cycles through 4, 3, 2, 1 and back to 4, so double-clicking never minimizes.
            windowSizeFlg--;
            if (windowSizeFlg == 0)
            {
                windowSizeFlg = 4;
            }
            setWindowSize();
        }

        /// <summary>
        /// Only visible rows share the grid height, and row 0 takes the remainder. Example: 274
        /// pixels and 15 visible rows give 18 each, leaving 274 - 252 - 1 = 21 for row 0.
        /// </summary>
        private void setRowHeight()
        {
            int height;
            int visibleRows = 0;
            foreach (DataGridViewRow r in this.dgvInfo.Rows)
            {
                if (r.Visible)
                {
                    visibleRows++;
                }
            }

            height = dgvInfo.Height / visibleRows;
            for (int i = 0; i < dgvInfo.Rows.Count; i++)
            {
                dgvInfo.Rows[i].Height = height;
            }

            height = height * (visibleRows - 1);
            dgvInfo.Rows[0].Height = dgvInfo.Height - height-1;
        }

        private void lblVersion_DoubleClick(object sender, EventArgs e)
        {
            // If the dialog is already open, another check is started instead.
            if (frmUpdate.Visible)
            {
                frmUpdate.startCheck();
                return;
            }
            frmUpdate.Opacity = 0;
            if (e == null)
            {
                frmUpdate.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                frmUpdate.StartPosition = FormStartPosition.CenterParent;
            }
            frmUpdate.ignoreVer = currentSetting.IgnoreVer;
            frmUpdate.autoCheckVer = currentSetting.AutoCheckVer;
            frmUpdate.ShowDialog();
            toolTipMain.SetToolTip(lblVersion, "双击，检查是否有新版本");
            currentSetting.IgnoreVer = frmUpdate.ignoreVer;
            currentSetting.AutoCheckVer = frmUpdate.autoCheckVer;
        }

        private void setLanguage()
        {
            Value.title = language.getMessage("application.title");
            toolTipMain.ToolTipTitle = Value.title;
            this.Text = Value.title;
            this.lblVersion.Text = "Ver：" + Application.ProductVersion;
            this.gpWord.Text = language.getMessage("main.gpword.title");
            this.chkOK.Text = language.getMessage("main.gpword.checkbox.remenbered");
            this.chkDel.Text = language.getMessage("main.gpword.checkbox.delflg");
            this.btnDic.Text = language.getMessage("main.gpword.button.dic");
            this.btnRead.Text = language.getMessage("main.gpword.button.read");
            this.btnShowWord.Text = language.getMessage("main.gpword.button.desc");
            this.miEdit.Text = language.getMessage("popmenu.miedit.text");
            this.miDel.Text = language.getMessage("popmenu.midel.text");
            this.miFileInfo.Text = language.getMessage("popmenu.mifileinfo.text");
            this.miSave.Text = language.getMessage("popmenu.misave.text");
            this.miReLoadFileWords.Text = language.getMessage("popmenu.mireloadfilewords.text");
            this.miReLoadCurrentWords.Text = language.getMessage("popmenu.mireloadcurrentwords.text");
            this.miRunType.Text = language.getMessage("popmenu.miruntype.text");
            this.miTypeReady.Text = language.getMessage("popmenu.mitypeready.text");
            this.miTypeAutoRun.Text = language.getMessage("popmenu.mitypeautorun.text");
            this.miTypeAutoPause.Text = language.getMessage("popmenu.mitypeautopause.text");
            this.miTypeTyping.Text = language.getMessage("popmenu.mitypetyping.text");
            this.miShowCheckResultPic.Text = language.getMessage("popmenu.mishowcheckresultpic.text");
            this.miAutoRead.Text = language.getMessage("popmenu.miautoread.text");
            this.miHideMemorized.Text = language.getMessage("popmenu.mihidememorized.text");
            this.miAutoDic.Text = language.getMessage("popmenu.miautodic.text");
            this.miPartCurve.Text = language.getMessage("popmenu.mipartcurve.text");
            this.miTaskType.Text = language.getMessage("popmenu.mitasktype.text");
            this.miTaskTypeNew.Text = language.getMessage("popmenu.mitasktypenew.text");
            this.miTaskTypeReview.Text = language.getMessage("popmenu.mitasktypereview.text");
            this.miTaskTypeAll.Text = language.getMessage("popmenu.mitasktypeall.text");
            this.miTaskSelect.Text = language.getMessage("popmenu.mitaskselect.text");
            this.miAppend.Text = language.getMessage("popmenu.miappend.text");
            this.miAppendBatch.Text = language.getMessage("popmenu.miappendbatch.text");
            this.miOpenMyFile.Text = language.getMessage("popmenu.miopenmyfile.text");
            this.miSetting.Text = language.getMessage("popmenu.misetting.text");
            this.gpInfo.Text = language.getMessage("main.gpinfo.title");
            this.gpPractise.Text = language.getMessage("main.gppractise.title");
            this.gpControll.Text = language.getMessage("main.gpcontrol.title");
        }

        private void notifiIco_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click is left to the tray icon's context menu.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.setInfo();
            this.Activate();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            btnClose_Click(sender, e);
        }

        private void miAbout_Click(object sender, EventArgs e)
        {
            this.btnAbout_Click(null, null);
        }

        private void notifiPopup_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (iStatus == status.STATUS_PAUSE_TEMP)
            {
                this.continueRun();
            }
        }

        private void notifiPopup_Opening(object sender, CancelEventArgs e)
        {
            if (iStatus == status.STATUS_RUNNING)
            {
                this.tempPause();
            }
        }

        private void miDic_Click(object sender, EventArgs e)
        {
            this.btnDic_Click(null, null);
        }

        private void miPronounce_Click(object sender, EventArgs e)
        {
            this.btnRead_Click(null, null);
        }

        private void miDesc_Click(object sender, EventArgs e)
        {
            this.btnShowWord_Click(null, null);
        }

        private void miHelp_Click(object sender, EventArgs e)
        {
            this.btnHelp_Click(null,null);
        }

        private void miDiffucultDown_Click(object sender, EventArgs e)
        {
            // Raises trbDifficult by one, up to Maximum. The change is stored through
            // trbDiffucult_ValueChanged.
            if (trbDifficult.Value < trbDifficult.Maximum)
            {
                trbDifficult.Value += 1;
            }
            if (trbDifficult.Value != 0 && miAutoRead.Checked)
            {
                btnRead_Click(null, null);
            }
        }

        private void miDifficultUp_Click(object sender, EventArgs e)
        {
            
            // Lowers trbDifficult by one, down to Minimum.
            if (trbDifficult.Value > trbDifficult.Minimum)
            {
                trbDifficult.Value -= 1;
            }
            if (trbDifficult.Value != 0 && miAutoRead.Checked)
            {
                btnRead_Click(null, null);
            }
        }

        private void miCheckNewVer_Click(object sender, EventArgs e)
        {
            this.lblVersion_DoubleClick(null, null);
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            if (!currentSetting.AutoCheckVer)
            {
                return;
            }
            // The version check runs on a worker thread so the window appears without waiting. The
            // second thread polls verCheckFinished once a second.
            try
            {
                Thread thread = new Thread(new System.Threading.ThreadStart(readNewVersion));
                thread.Start();
                Thread thread2 = new Thread(new System.Threading.ThreadStart(threadSleep));
                thread2.Start();
            }
            catch
            {
            }
        }

        private void readNewVersion()
        {
            version.Url = string.Empty;
            this.tool.verCheckFinished = false;
            this.tool.readNewVersion(true);
            version = tool.version;
            if (version.Result == NewVersion.INFO_HAS_NEW_VERSION)
            {
                // A version the user chose to ignore produces no prompt.
                if (version.Version == this.currentSetting.IgnoreVer)
                {
                    return;
                }
                if (MyTool.showConfirmOkCancelMessageBox("发现新版本。" + Environment.NewLine + Environment.NewLine
                    + "版本号： " + this.version.Version + Environment.NewLine
                    + "发布日期：" + this.version.LastUpdate + Environment.NewLine
                    + "文件大小：" + this.version.Size + Environment.NewLine
                    + Environment.NewLine
                    + "是否立即下载？", true) == DialogResult.OK)
                {
                    try
                    {
                        MyTool.openFileOrUrl(version.Url);
                    }
                    catch { }
                }
            }
        }

        public void threadSleep()
        {
            
            System.Threading.Thread.Sleep(1000);

            while (!tool.verCheckFinished)
            {
                System.Threading.Thread.Sleep(1000);
            }
        }
    }
}
