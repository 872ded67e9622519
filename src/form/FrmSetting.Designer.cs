namespace Learn.form
{
    partial class FrmSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.tabMemorySetting = new System.Windows.Forms.TabPage();
            this.tabTTS = new System.Windows.Forms.TabPage();
            this.lblBook = new System.Windows.Forms.Label();
            this.cmbBook = new System.Windows.Forms.ComboBox();
            this.lblShowTime = new System.Windows.Forms.Label();
            this.numShowTime = new System.Windows.Forms.NumericUpDown();
            this.chkShowDesc = new System.Windows.Forms.CheckBox();
            this.chkShowDescTogether = new System.Windows.Forms.CheckBox();
            this.chkRandom = new System.Windows.Forms.CheckBox();
            this.chkGyaku = new System.Windows.Forms.CheckBox();
            this.chkHideRembered = new System.Windows.Forms.CheckBox();
            this.chkShowBalloon = new System.Windows.Forms.CheckBox();
            this.lblDifficulty = new System.Windows.Forms.Label();
            this.cmbDifficultyType = new System.Windows.Forms.ComboBox();
            this.cmbDifficultyValue = new System.Windows.Forms.ComboBox();
            this.chkDiffAutoAdd = new System.Windows.Forms.CheckBox();
            this.chkDiffAutoMinus = new System.Windows.Forms.CheckBox();
            this.lblEBWinDicDir = new System.Windows.Forms.Label();
            this.txtEBWinDicDir = new System.Windows.Forms.TextBox();
            this.btnEBWinDicDir = new System.Windows.Forms.Button();
            this.lblBSDicDir = new System.Windows.Forms.Label();
            this.txtBSDicDir = new System.Windows.Forms.TextBox();
            this.btnBSDicDir = new System.Windows.Forms.Button();
            this.lblDefaultDic = new System.Windows.Forms.Label();
            this.cmbDefaultDic = new System.Windows.Forms.ComboBox();
            this.lblBackgroundImage = new System.Windows.Forms.Label();
            this.cmbBackgroundImage = new System.Windows.Forms.ComboBox();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.cmbBackColor = new System.Windows.Forms.ComboBox();
            this.rdoAllCurve = new System.Windows.Forms.RadioButton();
            this.lblWordsPerDay = new System.Windows.Forms.Label();
            this.numWordsPerDay = new System.Windows.Forms.NumericUpDown();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtpStartDate = new Learn.MyDateTimePicker();
            this.rdoRange = new System.Windows.Forms.RadioButton();
            this.lblStartWord = new System.Windows.Forms.Label();
            this.numStartWord = new System.Windows.Forms.NumericUpDown();
            this.lblShowWordCount = new System.Windows.Forms.Label();
            this.numShowWordCount = new System.Windows.Forms.NumericUpDown();
            this.chkPartCurve = new System.Windows.Forms.CheckBox();
            this.lblTts = new System.Windows.Forms.Label();
            this.cmbTts = new System.Windows.Forms.ComboBox();
            this.lblTtsRate = new System.Windows.Forms.Label();
            this.trbTtsRate = new System.Windows.Forms.TrackBar();
            this.lblTtsRateValue = new System.Windows.Forms.Label();
            this.lblTtsVolumn = new System.Windows.Forms.Label();
            this.trbTtsVolumn = new System.Windows.Forms.TrackBar();
            this.lblTtsVolumnValue = new System.Windows.Forms.Label();
            this.lblTtsFormat = new System.Windows.Forms.Label();
            this.cmbTtsFormat = new System.Windows.Forms.ComboBox();
            this.lblNHKPronDir = new System.Windows.Forms.Label();
            this.txtNHKPronDir = new System.Windows.Forms.TextBox();
            this.btnNHKPronDir = new System.Windows.Forms.Button();
            this.chkNHKPronFirst = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timerAlert = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numShowTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWordsPerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShowWordCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTtsRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTtsVolumn)).BeginInit();
            this.tabSetting.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.tabMemorySetting.SuspendLayout();
            this.tabTTS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabBasic);
            this.tabSetting.Controls.Add(this.tabMemorySetting);
            this.tabSetting.Controls.Add(this.tabTTS);
            this.tabSetting.Location = new System.Drawing.Point(8, 8);
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(448, 330);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.TabIndex = 0;
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.lblBook);
            this.tabBasic.Controls.Add(this.cmbBook);
            this.tabBasic.Controls.Add(this.lblShowTime);
            this.tabBasic.Controls.Add(this.numShowTime);
            this.tabBasic.Controls.Add(this.chkShowDesc);
            this.tabBasic.Controls.Add(this.chkShowDescTogether);
            this.tabBasic.Controls.Add(this.chkRandom);
            this.tabBasic.Controls.Add(this.chkGyaku);
            this.tabBasic.Controls.Add(this.chkHideRembered);
            this.tabBasic.Controls.Add(this.chkShowBalloon);
            this.tabBasic.Controls.Add(this.lblDifficulty);
            this.tabBasic.Controls.Add(this.cmbDifficultyType);
            this.tabBasic.Controls.Add(this.cmbDifficultyValue);
            this.tabBasic.Controls.Add(this.chkDiffAutoAdd);
            this.tabBasic.Controls.Add(this.chkDiffAutoMinus);
            this.tabBasic.Controls.Add(this.lblEBWinDicDir);
            this.tabBasic.Controls.Add(this.txtEBWinDicDir);
            this.tabBasic.Controls.Add(this.btnEBWinDicDir);
            this.tabBasic.Controls.Add(this.lblBSDicDir);
            this.tabBasic.Controls.Add(this.txtBSDicDir);
            this.tabBasic.Controls.Add(this.btnBSDicDir);
            this.tabBasic.Controls.Add(this.lblDefaultDic);
            this.tabBasic.Controls.Add(this.cmbDefaultDic);
            this.tabBasic.Controls.Add(this.lblBackgroundImage);
            this.tabBasic.Controls.Add(this.cmbBackgroundImage);
            this.tabBasic.Controls.Add(this.lblBackColor);
            this.tabBasic.Controls.Add(this.cmbBackColor);
            this.tabBasic.Location = new System.Drawing.Point(4, 22);
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(440, 304);
            this.tabBasic.Text = "基本设置";
            this.tabBasic.UseVisualStyleBackColor = false;
            this.tabBasic.Name = "tabBasic";
            // 
            // tabMemorySetting
            // 
            this.tabMemorySetting.Controls.Add(this.rdoAllCurve);
            this.tabMemorySetting.Controls.Add(this.lblWordsPerDay);
            this.tabMemorySetting.Controls.Add(this.numWordsPerDay);
            this.tabMemorySetting.Controls.Add(this.lblStartDate);
            this.tabMemorySetting.Controls.Add(this.dtpStartDate);
            this.tabMemorySetting.Controls.Add(this.rdoRange);
            this.tabMemorySetting.Controls.Add(this.lblStartWord);
            this.tabMemorySetting.Controls.Add(this.numStartWord);
            this.tabMemorySetting.Controls.Add(this.lblShowWordCount);
            this.tabMemorySetting.Controls.Add(this.numShowWordCount);
            this.tabMemorySetting.Controls.Add(this.chkPartCurve);
            this.tabMemorySetting.Location = new System.Drawing.Point(4, 22);
            this.tabMemorySetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemorySetting.Size = new System.Drawing.Size(440, 304);
            this.tabMemorySetting.Text = "记忆设置";
            this.tabMemorySetting.UseVisualStyleBackColor = false;
            this.tabMemorySetting.Name = "tabMemorySetting";
            // 
            // tabTTS
            // 
            this.tabTTS.Controls.Add(this.lblTts);
            this.tabTTS.Controls.Add(this.cmbTts);
            this.tabTTS.Controls.Add(this.lblTtsRate);
            this.tabTTS.Controls.Add(this.trbTtsRate);
            this.tabTTS.Controls.Add(this.lblTtsRateValue);
            this.tabTTS.Controls.Add(this.lblTtsVolumn);
            this.tabTTS.Controls.Add(this.trbTtsVolumn);
            this.tabTTS.Controls.Add(this.lblTtsVolumnValue);
            this.tabTTS.Controls.Add(this.lblTtsFormat);
            this.tabTTS.Controls.Add(this.cmbTtsFormat);
            this.tabTTS.Controls.Add(this.lblNHKPronDir);
            this.tabTTS.Controls.Add(this.txtNHKPronDir);
            this.tabTTS.Controls.Add(this.btnNHKPronDir);
            this.tabTTS.Controls.Add(this.chkNHKPronFirst);
            this.tabTTS.Location = new System.Drawing.Point(4, 22);
            this.tabTTS.Padding = new System.Windows.Forms.Padding(3);
            this.tabTTS.Size = new System.Drawing.Size(440, 304);
            this.tabTTS.Text = "发音设置";
            this.tabTTS.UseVisualStyleBackColor = false;
            this.tabTTS.Name = "tabTTS";
            // 
            // lblBook
            // 
            this.lblBook.AutoSize = true;
            this.lblBook.Location = new System.Drawing.Point(12, 15);
            this.lblBook.Text = "单词本";
            this.lblBook.Name = "lblBook";
            // 
            // cmbBook
            // 
            this.cmbBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBook.Location = new System.Drawing.Point(110, 12);
            this.cmbBook.Size = new System.Drawing.Size(310, 20);
            this.cmbBook.Name = "cmbBook";
            this.cmbBook.TabIndex = 5;
            // 
            // lblShowTime
            // 
            this.lblShowTime.AutoSize = true;
            this.lblShowTime.Location = new System.Drawing.Point(12, 43);
            this.lblShowTime.Text = "显示时间(秒)";
            this.lblShowTime.Name = "lblShowTime";
            // 
            // numShowTime
            // 
            this.numShowTime.Location = new System.Drawing.Point(110, 40);
            this.numShowTime.Maximum = new decimal(new int[] {600, 0, 0, 0});
            this.numShowTime.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numShowTime.Size = new System.Drawing.Size(60, 19);
            this.numShowTime.Name = "numShowTime";
            this.numShowTime.TabIndex = 7;
            // 
            // chkShowDesc
            // 
            this.chkShowDesc.AutoSize = true;
            this.chkShowDesc.Location = new System.Drawing.Point(12, 70);
            this.chkShowDesc.Text = "显示释义";
            this.chkShowDesc.Name = "chkShowDesc";
            this.chkShowDesc.TabIndex = 8;
            this.chkShowDesc.CheckedChanged += new System.EventHandler(this.chkShowDesc_CheckedChanged);
            // 
            // chkShowDescTogether
            // 
            this.chkShowDescTogether.AutoSize = true;
            this.chkShowDescTogether.Location = new System.Drawing.Point(150, 70);
            this.chkShowDescTogether.Text = "同时显示释义";
            this.chkShowDescTogether.Name = "chkShowDescTogether";
            this.chkShowDescTogether.TabIndex = 9;
            // 
            // chkRandom
            // 
            this.chkRandom.AutoSize = true;
            this.chkRandom.Location = new System.Drawing.Point(300, 70);
            this.chkRandom.Text = "乱序";
            this.chkRandom.Name = "chkRandom";
            this.chkRandom.TabIndex = 10;
            // 
            // chkGyaku
            // 
            this.chkGyaku.AutoSize = true;
            this.chkGyaku.Location = new System.Drawing.Point(12, 94);
            this.chkGyaku.Text = "拼写练习";
            this.chkGyaku.Name = "chkGyaku";
            this.chkGyaku.TabIndex = 11;
            // 
            // chkHideRembered
            // 
            this.chkHideRembered.AutoSize = true;
            this.chkHideRembered.Location = new System.Drawing.Point(150, 94);
            this.chkHideRembered.Text = "跳过已记住的单词";
            this.chkHideRembered.Name = "chkHideRembered";
            this.chkHideRembered.TabIndex = 12;
            // 
            // chkShowBalloon
            // 
            this.chkShowBalloon.AutoSize = true;
            this.chkShowBalloon.Location = new System.Drawing.Point(300, 94);
            this.chkShowBalloon.Text = "汽泡提示";
            this.chkShowBalloon.Name = "chkShowBalloon";
            this.chkShowBalloon.TabIndex = 13;
            // 
            // lblDifficulty
            // 
            this.lblDifficulty.AutoSize = true;
            this.lblDifficulty.Location = new System.Drawing.Point(12, 124);
            this.lblDifficulty.Text = "难度过滤";
            this.lblDifficulty.Name = "lblDifficulty";
            // 
            // cmbDifficultyType
            // 
            this.cmbDifficultyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDifficultyType.Location = new System.Drawing.Point(110, 121);
            this.cmbDifficultyType.Size = new System.Drawing.Size(150, 20);
            this.cmbDifficultyType.Items.AddRange(new object[] {
            "不过滤",
            "大于选中的难度",
            "大于等于选中的难度",
            "等于选中的难度",
            "小于等于选中的难度",
            "小于选中的难度"});
            this.cmbDifficultyType.Name = "cmbDifficultyType";
            this.cmbDifficultyType.TabIndex = 15;
            this.cmbDifficultyType.SelectedIndexChanged += new System.EventHandler(this.cmbDifficultyType_SelectedIndexChanged);
            // 
            // cmbDifficultyValue
            // 
            this.cmbDifficultyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDifficultyValue.Location = new System.Drawing.Point(270, 121);
            this.cmbDifficultyValue.Size = new System.Drawing.Size(150, 20);
            this.cmbDifficultyValue.Name = "cmbDifficultyValue";
            this.cmbDifficultyValue.TabIndex = 16;
            // 
            // chkDiffAutoAdd
            // 
            this.chkDiffAutoAdd.AutoSize = true;
            this.chkDiffAutoAdd.Location = new System.Drawing.Point(12, 150);
            this.chkDiffAutoAdd.Text = "难度自动增加";
            this.chkDiffAutoAdd.Name = "chkDiffAutoAdd";
            this.chkDiffAutoAdd.TabIndex = 17;
            // 
            // chkDiffAutoMinus
            // 
            this.chkDiffAutoMinus.AutoSize = true;
            this.chkDiffAutoMinus.Location = new System.Drawing.Point(150, 150);
            this.chkDiffAutoMinus.Text = "难度自动减少";
            this.chkDiffAutoMinus.Name = "chkDiffAutoMinus";
            this.chkDiffAutoMinus.TabIndex = 18;
            // 
            // lblEBWinDicDir
            // 
            this.lblEBWinDicDir.AutoSize = true;
            this.lblEBWinDicDir.Location = new System.Drawing.Point(12, 181);
            this.lblEBWinDicDir.Text = "EBWin目录";
            this.lblEBWinDicDir.Name = "lblEBWinDicDir";
            // 
            // txtEBWinDicDir
            // 
            this.txtEBWinDicDir.Location = new System.Drawing.Point(110, 178);
            this.txtEBWinDicDir.Size = new System.Drawing.Size(270, 19);
            this.txtEBWinDicDir.Name = "txtEBWinDicDir";
            this.txtEBWinDicDir.TabIndex = 20;
            // 
            // btnEBWinDicDir
            // 
            this.btnEBWinDicDir.BackColor = System.Drawing.Color.Transparent;
            this.btnEBWinDicDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEBWinDicDir.Location = new System.Drawing.Point(386, 176);
            this.btnEBWinDicDir.Size = new System.Drawing.Size(34, 23);
            this.btnEBWinDicDir.Text = "...";
            this.btnEBWinDicDir.UseVisualStyleBackColor = false;
            this.btnEBWinDicDir.Name = "btnEBWinDicDir";
            this.btnEBWinDicDir.TabIndex = 21;
            this.btnEBWinDicDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // lblBSDicDir
            // 
            this.lblBSDicDir.AutoSize = true;
            this.lblBSDicDir.Location = new System.Drawing.Point(12, 209);
            this.lblBSDicDir.Text = "Bookshelf目录";
            this.lblBSDicDir.Name = "lblBSDicDir";
            // 
            // txtBSDicDir
            // 
            this.txtBSDicDir.Location = new System.Drawing.Point(110, 206);
            this.txtBSDicDir.Size = new System.Drawing.Size(270, 19);
            this.txtBSDicDir.Name = "txtBSDicDir";
            this.txtBSDicDir.TabIndex = 23;
            // 
            // btnBSDicDir
            // 
            this.btnBSDicDir.BackColor = System.Drawing.Color.Transparent;
            this.btnBSDicDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBSDicDir.Location = new System.Drawing.Point(386, 204);
            this.btnBSDicDir.Size = new System.Drawing.Size(34, 23);
            this.btnBSDicDir.Text = "...";
            this.btnBSDicDir.UseVisualStyleBackColor = false;
            this.btnBSDicDir.Name = "btnBSDicDir";
            this.btnBSDicDir.TabIndex = 24;
            this.btnBSDicDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // lblDefaultDic
            // 
            this.lblDefaultDic.AutoSize = true;
            this.lblDefaultDic.Location = new System.Drawing.Point(12, 237);
            this.lblDefaultDic.Text = "默认词典";
            this.lblDefaultDic.Name = "lblDefaultDic";
            // 
            // cmbDefaultDic
            // 
            this.cmbDefaultDic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultDic.Location = new System.Drawing.Point(110, 234);
            this.cmbDefaultDic.Size = new System.Drawing.Size(150, 20);
            this.cmbDefaultDic.Items.AddRange(new object[] {
            "EBWin",
            "Bookshelf"});
            this.cmbDefaultDic.Name = "cmbDefaultDic";
            this.cmbDefaultDic.TabIndex = 26;
            // 
            // lblBackgroundImage
            // 
            this.lblBackgroundImage.AutoSize = true;
            this.lblBackgroundImage.Location = new System.Drawing.Point(12, 268);
            this.lblBackgroundImage.Text = "背景图片";
            this.lblBackgroundImage.Name = "lblBackgroundImage";
            // 
            // cmbBackgroundImage
            // 
            this.cmbBackgroundImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackgroundImage.Location = new System.Drawing.Point(110, 265);
            this.cmbBackgroundImage.Size = new System.Drawing.Size(150, 20);
            this.cmbBackgroundImage.Name = "cmbBackgroundImage";
            this.cmbBackgroundImage.TabIndex = 28;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(270, 268);
            this.lblBackColor.Text = "背景颜色";
            this.lblBackColor.Name = "lblBackColor";
            // 
            // cmbBackColor
            // 
            this.cmbBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBackColor.Location = new System.Drawing.Point(330, 265);
            this.cmbBackColor.Size = new System.Drawing.Size(90, 20);
            this.cmbBackColor.Name = "cmbBackColor";
            this.cmbBackColor.TabIndex = 30;
            // 
            // rdoAllCurve
            // 
            this.rdoAllCurve.AutoSize = true;
            this.rdoAllCurve.Location = new System.Drawing.Point(12, 15);
            this.rdoAllCurve.Text = "遗忘曲线模式";
            this.rdoAllCurve.Name = "rdoAllCurve";
            this.rdoAllCurve.TabIndex = 31;
            this.rdoAllCurve.CheckedChanged += new System.EventHandler(this.rdoAllCurve_CheckedChanged);
            // 
            // lblWordsPerDay
            // 
            this.lblWordsPerDay.AutoSize = true;
            this.lblWordsPerDay.Location = new System.Drawing.Point(32, 45);
            this.lblWordsPerDay.Text = "每天单词数";
            this.lblWordsPerDay.Name = "lblWordsPerDay";
            // 
            // numWordsPerDay
            // 
            this.numWordsPerDay.Location = new System.Drawing.Point(170, 42);
            this.numWordsPerDay.Maximum = new decimal(new int[] {9999, 0, 0, 0});
            this.numWordsPerDay.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numWordsPerDay.Size = new System.Drawing.Size(80, 19);
            this.numWordsPerDay.Name = "numWordsPerDay";
            this.numWordsPerDay.TabIndex = 33;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(32, 73);
            this.lblStartDate.Text = "开始日期";
            this.lblStartDate.Name = "lblStartDate";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(170, 70);
            this.dtpStartDate.Size = new System.Drawing.Size(120, 19);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.TabIndex = 35;
            // 
            // rdoRange
            // 
            this.rdoRange.AutoSize = true;
            this.rdoRange.Location = new System.Drawing.Point(12, 110);
            this.rdoRange.Text = "范围指定模式";
            this.rdoRange.Name = "rdoRange";
            this.rdoRange.TabIndex = 36;
            // 
            // lblStartWord
            // 
            this.lblStartWord.AutoSize = true;
            this.lblStartWord.Location = new System.Drawing.Point(32, 140);
            this.lblStartWord.Text = "开始单词编号";
            this.lblStartWord.Name = "lblStartWord";
            // 
            // numStartWord
            // 
            this.numStartWord.Location = new System.Drawing.Point(170, 137);
            this.numStartWord.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.numStartWord.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.numStartWord.Size = new System.Drawing.Size(80, 19);
            this.numStartWord.Name = "numStartWord";
            this.numStartWord.TabIndex = 38;
            // 
            // lblShowWordCount
            // 
            this.lblShowWordCount.AutoSize = true;
            this.lblShowWordCount.Location = new System.Drawing.Point(32, 168);
            this.lblShowWordCount.Text = "单词数量(0为到最后)";
            this.lblShowWordCount.Name = "lblShowWordCount";
            // 
            // numShowWordCount
            // 
            this.numShowWordCount.Location = new System.Drawing.Point(170, 165);
            this.numShowWordCount.Maximum = new decimal(new int[] {99999, 0, 0, 0});
            this.numShowWordCount.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.numShowWordCount.Size = new System.Drawing.Size(80, 19);
            this.numShowWordCount.Name = "numShowWordCount";
            this.numShowWordCount.TabIndex = 40;
            // 
            // chkPartCurve
            // 
            this.chkPartCurve.AutoSize = true;
            this.chkPartCurve.Location = new System.Drawing.Point(32, 195);
            this.chkPartCurve.Text = "范围内遗忘曲线";
            this.chkPartCurve.Name = "chkPartCurve";
            this.chkPartCurve.TabIndex = 41;
            // 
            // lblTts
            // 
            this.lblTts.AutoSize = true;
            this.lblTts.Location = new System.Drawing.Point(12, 15);
            this.lblTts.Text = "TTS语音";
            this.lblTts.Name = "lblTts";
            // 
            // cmbTts
            // 
            this.cmbTts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTts.Location = new System.Drawing.Point(110, 12);
            this.cmbTts.Size = new System.Drawing.Size(310, 20);
            this.cmbTts.Name = "cmbTts";
            this.cmbTts.TabIndex = 43;
            // 
            // lblTtsRate
            // 
            this.lblTtsRate.AutoSize = true;
            this.lblTtsRate.Location = new System.Drawing.Point(12, 50);
            this.lblTtsRate.Text = "语速";
            this.lblTtsRate.Name = "lblTtsRate";
            // 
            // trbTtsRate
            // 
            this.trbTtsRate.AutoSize = false;
            this.trbTtsRate.LargeChange = 2;
            this.trbTtsRate.Location = new System.Drawing.Point(104, 44);
            this.trbTtsRate.Maximum = 10;
            this.trbTtsRate.Minimum = -10;
            this.trbTtsRate.Size = new System.Drawing.Size(250, 30);
            this.trbTtsRate.TickFrequency = 2;
            this.trbTtsRate.Name = "trbTtsRate";
            this.trbTtsRate.TabIndex = 45;
            this.trbTtsRate.ValueChanged += new System.EventHandler(this.trbTts_ValueChanged);
            // 
            // lblTtsRateValue
            // 
            this.lblTtsRateValue.AutoSize = true;
            this.lblTtsRateValue.Location = new System.Drawing.Point(360, 50);
            this.lblTtsRateValue.Text = "0";
            this.lblTtsRateValue.Name = "lblTtsRateValue";
            // 
            // lblTtsVolumn
            // 
            this.lblTtsVolumn.AutoSize = true;
            this.lblTtsVolumn.Location = new System.Drawing.Point(12, 90);
            this.lblTtsVolumn.Text = "音量";
            this.lblTtsVolumn.Name = "lblTtsVolumn";
            // 
            // trbTtsVolumn
            // 
            this.trbTtsVolumn.AutoSize = false;
            this.trbTtsVolumn.LargeChange = 10;
            this.trbTtsVolumn.Location = new System.Drawing.Point(104, 84);
            this.trbTtsVolumn.Maximum = 100;
            this.trbTtsVolumn.Minimum = 0;
            this.trbTtsVolumn.Size = new System.Drawing.Size(250, 30);
            this.trbTtsVolumn.TickFrequency = 10;
            this.trbTtsVolumn.Name = "trbTtsVolumn";
            this.trbTtsVolumn.TabIndex = 48;
            this.trbTtsVolumn.ValueChanged += new System.EventHandler(this.trbTts_ValueChanged);
            // 
            // lblTtsVolumnValue
            // 
            this.lblTtsVolumnValue.AutoSize = true;
            this.lblTtsVolumnValue.Location = new System.Drawing.Point(360, 90);
            this.lblTtsVolumnValue.Text = "0";
            this.lblTtsVolumnValue.Name = "lblTtsVolumnValue";
            // 
            // lblTtsFormat
            // 
            this.lblTtsFormat.AutoSize = true;
            this.lblTtsFormat.Location = new System.Drawing.Point(12, 126);
            this.lblTtsFormat.Text = "声音格式";
            this.lblTtsFormat.Name = "lblTtsFormat";
            // 
            // cmbTtsFormat
            // 
            this.cmbTtsFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTtsFormat.Location = new System.Drawing.Point(110, 123);
            this.cmbTtsFormat.Size = new System.Drawing.Size(150, 20);
            this.cmbTtsFormat.Name = "cmbTtsFormat";
            this.cmbTtsFormat.TabIndex = 51;
            // 
            // lblNHKPronDir
            // 
            this.lblNHKPronDir.AutoSize = true;
            this.lblNHKPronDir.Location = new System.Drawing.Point(12, 158);
            this.lblNHKPronDir.Text = "NHK发音目录";
            this.lblNHKPronDir.Name = "lblNHKPronDir";
            // 
            // txtNHKPronDir
            // 
            this.txtNHKPronDir.Location = new System.Drawing.Point(110, 155);
            this.txtNHKPronDir.Size = new System.Drawing.Size(270, 19);
            this.txtNHKPronDir.Name = "txtNHKPronDir";
            this.txtNHKPronDir.TabIndex = 53;
            // 
            // btnNHKPronDir
            // 
            this.btnNHKPronDir.BackColor = System.Drawing.Color.Transparent;
            this.btnNHKPronDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNHKPronDir.Location = new System.Drawing.Point(386, 153);
            this.btnNHKPronDir.Size = new System.Drawing.Size(34, 23);
            this.btnNHKPronDir.Text = "...";
            this.btnNHKPronDir.UseVisualStyleBackColor = false;
            this.btnNHKPronDir.Name = "btnNHKPronDir";
            this.btnNHKPronDir.TabIndex = 54;
            this.btnNHKPronDir.Click += new System.EventHandler(this.btnDir_Click);
            // 
            // chkNHKPronFirst
            // 
            this.chkNHKPronFirst.AutoSize = true;
            this.chkNHKPronFirst.Location = new System.Drawing.Point(12, 186);
            this.chkNHKPronFirst.Text = "优先使用NHK发音";
            this.chkNHKPronFirst.Name = "chkNHKPronFirst";
            this.chkNHKPronFirst.TabIndex = 55;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(282, 346);
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 56;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(372, 346);
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 57;
            // 
            // FrmSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 378);
            this.Controls.Add(this.tabSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.tabBasic.ResumeLayout(false);
            this.tabBasic.PerformLayout();
            this.tabMemorySetting.ResumeLayout(false);
            this.tabMemorySetting.PerformLayout();
            this.tabTTS.ResumeLayout(false);
            this.tabTTS.PerformLayout();
            this.tabSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numShowTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWordsPerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numShowWordCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTtsRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbTtsVolumn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabPage tabMemorySetting;
        private System.Windows.Forms.TabPage tabTTS;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.ComboBox cmbBook;
        private System.Windows.Forms.Label lblShowTime;
        private System.Windows.Forms.NumericUpDown numShowTime;
        private System.Windows.Forms.CheckBox chkShowDesc;
        private System.Windows.Forms.CheckBox chkShowDescTogether;
        private System.Windows.Forms.CheckBox chkRandom;
        private System.Windows.Forms.CheckBox chkGyaku;
        private System.Windows.Forms.CheckBox chkHideRembered;
        private System.Windows.Forms.CheckBox chkShowBalloon;
        private System.Windows.Forms.Label lblDifficulty;
        private System.Windows.Forms.ComboBox cmbDifficultyType;
        private System.Windows.Forms.ComboBox cmbDifficultyValue;
        private System.Windows.Forms.CheckBox chkDiffAutoAdd;
        private System.Windows.Forms.CheckBox chkDiffAutoMinus;
        private System.Windows.Forms.Label lblEBWinDicDir;
        private System.Windows.Forms.TextBox txtEBWinDicDir;
        private System.Windows.Forms.Button btnEBWinDicDir;
        private System.Windows.Forms.Label lblBSDicDir;
        private System.Windows.Forms.TextBox txtBSDicDir;
        private System.Windows.Forms.Button btnBSDicDir;
        private System.Windows.Forms.Label lblDefaultDic;
        private System.Windows.Forms.ComboBox cmbDefaultDic;
        private System.Windows.Forms.Label lblBackgroundImage;
        private System.Windows.Forms.ComboBox cmbBackgroundImage;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.ComboBox cmbBackColor;
        private System.Windows.Forms.RadioButton rdoAllCurve;
        private System.Windows.Forms.Label lblWordsPerDay;
        private System.Windows.Forms.NumericUpDown numWordsPerDay;
        private System.Windows.Forms.Label lblStartDate;
        private Learn.MyDateTimePicker dtpStartDate;
        private System.Windows.Forms.RadioButton rdoRange;
        private System.Windows.Forms.Label lblStartWord;
        private System.Windows.Forms.NumericUpDown numStartWord;
        private System.Windows.Forms.Label lblShowWordCount;
        private System.Windows.Forms.NumericUpDown numShowWordCount;
        private System.Windows.Forms.CheckBox chkPartCurve;
        private System.Windows.Forms.Label lblTts;
        private System.Windows.Forms.ComboBox cmbTts;
        private System.Windows.Forms.Label lblTtsRate;
        private System.Windows.Forms.TrackBar trbTtsRate;
        private System.Windows.Forms.Label lblTtsRateValue;
        private System.Windows.Forms.Label lblTtsVolumn;
        private System.Windows.Forms.TrackBar trbTtsVolumn;
        private System.Windows.Forms.Label lblTtsVolumnValue;
        private System.Windows.Forms.Label lblTtsFormat;
        private System.Windows.Forms.ComboBox cmbTtsFormat;
        private System.Windows.Forms.Label lblNHKPronDir;
        private System.Windows.Forms.TextBox txtNHKPronDir;
        private System.Windows.Forms.Button btnNHKPronDir;
        private System.Windows.Forms.CheckBox chkNHKPronFirst;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        //闹钟计时器(没有设置闹钟的功能，始终无效)
        public System.Windows.Forms.Timer timerAlert;
    }
}
