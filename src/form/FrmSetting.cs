/*
 * Shows a Setting object in the form's controls and, on OK, writes the control values back, checks
 * and saves them, and reports the outcome through public flags. The caller runs setParameters
 * before each showing, which stores the shared lists and settings and clears configSaved and
 * wordListChanged. Load then runs showSetting, which fills every list control and clamps or
 * replaces out-of-range stored values. btnOK_Click copies the controls into currentSetting, passes
 * it with oldSetting to fileMan.checkSetting, then saves. The linkage handlers enable dependent
 * controls only when the setting that controls them makes them meaningful.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Learn.form
{
    /// <summary>
    /// 设置画面: 显示currentSetting的值，确定时写回currentSetting并保存到config/setting.ini。
    /// 调用者在ShowDialog前调用setParameters，之后读回各公开字段以及configSaved和wordListChanged。
    /// </summary>
    public partial class FrmSetting : FlashForm
    {
        #region 变量
        public SpeechLib.SpVoice spVoice;
        public List<Word> wordsListAll;
        public List<Word> wordsListCurrent;
        public List<int> arrangedList;
        public List<Value> bookListAll;
        public List<Value> bookList;
        public List<string> preSettingList;
        public List<Value> settingList;
        public List<string> taskList;
        /// <summary>
        /// The setting as last saved; it is passed with currentSetting to fileMan.checkSetting and
        /// replaced by a deep copy after a successful save.
        /// </summary>
        public Setting oldSetting;
        /// <summary>
        /// Read by showSetting and written by btnOK_Click through the local variable s.
        /// </summary>
        public Setting currentSetting;
        //设置已保存
        public bool configSaved;
        //选择了其他单词本，需要重新读入单词
        public bool wordListChanged;
        //打开时显示的页(tabBasic, tabMemorySetting, tabTTS)
        public string selectedTabName;
        /// <summary>
        /// Supplied by setParameters and used only in btnOK_Click, to check and save the settings.
        /// </summary>
        private FileMan fileMan;
        #endregion 变量

        public FrmSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接受主画面的参数，每次显示前调用
        /// </summary>
        public void setParameters(SpeechLib.SpVoice spVoice, List<Word> wordsListAll, List<Word> wordsListCurrent,
            List<int> arrangedList, List<Value> bookListAll, List<Value> bookList, List<string> preSettingList,
            List<Value> settingList, List<string> taskList, MemoryCurve memoryCurve, Setting oldSetting,
            Setting currentSetting, FrmCalendar cal, FileMan fileMan)
        {
            this.spVoice = spVoice;
            this.wordsListAll = wordsListAll;
            this.wordsListCurrent = wordsListCurrent;
            this.arrangedList = arrangedList;
            this.bookListAll = bookListAll;
            this.bookList = bookList;
            this.preSettingList = preSettingList;
            this.settingList = settingList;
            this.taskList = taskList;
            this.oldSetting = oldSetting;
            this.currentSetting = currentSetting;
            this.fileMan = fileMan;
            // Cleared on every call so that a reused form does not report a save or book change
            // from an earlier showing.
            configSaved = false;
            wordListChanged = false;
        }

        /// <summary>
        /// 窗口初始化: 各控件显示当前设置的值
        /// </summary>
        private void FrmSetting_Load(object sender, EventArgs e)
        {
            this.startFlashTimer();
            showSetting();
        }

        private void showSetting()
        {
            Setting s = currentSetting;
            // Tab pages, track bars and the date picker take the form's background colour so that
            // they match it.
            foreach (TabPage page in tabSetting.TabPages)
            {
                page.BackColor = this.BackColor;
            }
            trbTtsRate.BackColor = this.BackColor;
            trbTtsVolumn.BackColor = this.BackColor;
            dtpStartDate.BackColor = this.BackColor;

            // 基本设置
            cmbBook.Items.Clear();
            foreach (Value book in bookList)
            {
                cmbBook.Items.Add(book.getKey());
            }
            // An out-of-range index, such as 5 with three books, leaves no book selected;
            // btnOK_Click then keeps the old BookIndex, because it only updates when SelectedIndex
            // >= 0.
            cmbBook.SelectedIndex = s.BookIndex >= 0 && s.BookIndex < cmbBook.Items.Count ? s.BookIndex : -1;
            setNumber(numShowTime, s.ShowTime);
            chkShowDesc.Checked = s.ShowDesc;
            chkShowDescTogether.Checked = s.ShowDescTogether;
            // The handlers are called directly so that enabled states match the loaded values even
            // when setting Checked raised no change event.
            chkShowDesc_CheckedChanged(null, null);
            chkRandom.Checked = s.Random;
            chkGyaku.Checked = s.Gyaku;
            chkHideRembered.Checked = s.HideRembered;
            chkShowBalloon.Checked = s.ShowBalloon;
            // 难度过滤: 种类0为不过滤，其他种类时难度值为0-5
            cmbDifficultyValue.Items.Clear();
            cmbDifficultyValue.Items.AddRange(Value.difficultArray);
            // An invalid type falls back to 0, meaning no filter; an invalid value gives -1, which
            // the handler at the next call replaces with 0 when the type is a filter.
            cmbDifficultyType.SelectedIndex = s.DifficultyType >= 0 && s.DifficultyType < cmbDifficultyType.Items.Count ? s.DifficultyType : 0;
            cmbDifficultyValue.SelectedIndex = s.DifficultyValue >= 0 && s.DifficultyValue <= Value.MAX_DIFFICULTY ? s.DifficultyValue : -1;
            cmbDifficultyType_SelectedIndexChanged(null, null);
            chkDiffAutoAdd.Checked = s.DiffAutoAdd;
            chkDiffAutoMinus.Checked = s.DiffAutoMinus;
            txtEBWinDicDir.Text = s.EBWinDicDir;
            txtBSDicDir.Text = s.BSDicDir;
            cmbDefaultDic.SelectedIndex = s.DefaultDicIndex >= 0 && s.DefaultDicIndex < cmbDefaultDic.Items.Count ? s.DefaultDicIndex : -1;
            // 背景图片: images文件夹中的文件，空为不使用
            cmbBackgroundImage.Items.Clear();
            // The empty first entry means no background image.
            cmbBackgroundImage.Items.Add(string.Empty);
            string imageDir = Path.Combine(Application.StartupPath, "images");
            if (Directory.Exists(imageDir))
            {
                foreach (string file in Directory.GetFiles(imageDir))
                {
                    cmbBackgroundImage.Items.Add(Path.GetFileName(file));
                }
            }
            // An unknown or null image name gives IndexOf -1, and Math.Max maps that to 0, the
            // empty entry.
            cmbBackgroundImage.SelectedIndex = Math.Max(0, cmbBackgroundImage.Items.IndexOf(s.BackgroundImage ?? string.Empty));
            // 背景颜色: 颜色名
            cmbBackColor.Items.Clear();
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                // Only non-system named colours are listed, and Transparent is excluded.
                if (!Color.FromKnownColor(known).IsSystemColor && known != KnownColor.Transparent)
                {
                    cmbBackColor.Items.Add(known.ToString());
                }
            }
            // A saved name missing from the list is inserted first so that SelectedItem can select
            // it; an empty name leaves nothing selected.
            if (!string.IsNullOrEmpty(s.BackColor) && !cmbBackColor.Items.Contains(s.BackColor))
            {
                cmbBackColor.Items.Insert(0, s.BackColor);
            }
            cmbBackColor.SelectedItem = s.BackColor;

            // 记忆设置
            rdoAllCurve.Checked = s.AllCurve;
            rdoRange.Checked = !s.AllCurve;
            setNumber(numWordsPerDay, s.WordsPerDay);
            DateTime startDate;
            // StartDate must be exactly yyyy-MM-dd; any other text falls back to today, and
            // btnOK_Click writes the date back in the same format.
            if (!DateTime.TryParseExact(s.StartDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
            {
                startDate = DateTime.Today;
            }
            dtpStartDate.Value = startDate;
            setNumber(numStartWord, s.StartWord);
            setNumber(numShowWordCount, s.ShowWordCount);
            chkPartCurve.Checked = s.PartCurve;
            rdoAllCurve_CheckedChanged(null, null);

            // 发音设置: 0为不发音，其他为spVoice.GetVoices()的序号+1
            cmbTts.Items.Clear();
            cmbTts.Items.Add("不发音");
            SpeechLib.ISpeechObjectTokens voices = spVoice.GetVoices(string.Empty, string.Empty);
            for (int i = 0; i < voices.Count; i++)
            {
                cmbTts.Items.Add(voices.Item(i).GetDescription(0));
            }
            // Index 0 is silent and voice i sits at item i+1; with two voices, a stored TtsIndex
            // of 3 falls back to 0.
            cmbTts.SelectedIndex = s.TtsIndex > 0 && s.TtsIndex < cmbTts.Items.Count ? s.TtsIndex : 0;
            setTrackBar(trbTtsRate, s.TtsRate);
            setTrackBar(trbTtsVolumn, s.TtsVolumn);
            trbTts_ValueChanged(null, null);
            cmbTtsFormat.Items.Clear();
            foreach (int format in Value.speechAudioFormatType)
            {
                // Entries follow the order of Value.speechAudioFormatType and show the enum name
                // without its first four characters; an invalid stored index selects the last
                // entry.
                cmbTtsFormat.Items.Add(((SpeechLib.SpeechAudioFormatType)format).ToString().Substring(4));
            }
            cmbTtsFormat.SelectedIndex = s.TtsFormat >= 0 && s.TtsFormat < cmbTtsFormat.Items.Count ? s.TtsFormat : cmbTtsFormat.Items.Count - 1;
            txtNHKPronDir.Text = s.NHKPronDir;
            chkNHKPronFirst.Checked = s.NHKPronFirst;

            // The requested tab is used once and then cleared, so the next showing does not reopen
            // it unless the caller sets it again.
            if (!string.IsNullOrEmpty(selectedTabName) && tabSetting.TabPages.ContainsKey(selectedTabName))
            {
                tabSetting.SelectedTab = tabSetting.TabPages[selectedTabName];
            }
            selectedTabName = null;
        }

        /// <summary>
        /// The value is clamped to the control's range, because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum.
        /// </summary>
        private void setNumber(NumericUpDown num, int value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        private void setTrackBar(TrackBar trb, int value)
        {
            // The value is clamped for the same reason: TrackBar.Value throws outside
            // Minimum..Maximum.
            trb.Value = Math.Max(trb.Minimum, Math.Min(trb.Maximum, value));
        }

        #region 按钮
        /// <summary>
        /// 确定: 写回currentSetting并保存设置文件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Setting s = currentSetting;
            // 更换单词本时由主画面重新读入单词
            if (cmbBook.SelectedIndex >= 0 && cmbBook.SelectedIndex != s.BookIndex)
            {
                s.BookIndex = cmbBook.SelectedIndex;
                s.BookFileName = bookList[s.BookIndex].getValue();
                wordListChanged = true;
            }
            s.ShowTime = (int)numShowTime.Value;
            s.ShowDesc = chkShowDesc.Checked;
            // This is stored as true only while ShowDesc is also checked, matching the box being
            // disabled otherwise.
            s.ShowDescTogether = chkShowDesc.Checked && chkShowDescTogether.Checked;
            s.Random = chkRandom.Checked;
            s.Gyaku = chkGyaku.Checked;
            s.HideRembered = chkHideRembered.Checked;
            s.ShowBalloon = chkShowBalloon.Checked;
            s.DifficultyType = cmbDifficultyType.SelectedIndex;
            // With type 0 (no filter), the difficulty value is stored as -1 whatever the combo
            // shows.
            s.DifficultyValue = s.DifficultyType > 0 ? cmbDifficultyValue.SelectedIndex : -1;
            s.DiffAutoAdd = chkDiffAutoAdd.Checked;
            s.DiffAutoMinus = chkDiffAutoMinus.Checked;
            s.EBWinDicDir = txtEBWinDicDir.Text.Trim();
            s.BSDicDir = txtBSDicDir.Text.Trim();
            s.DefaultDicIndex = cmbDefaultDic.SelectedIndex;
            // Text is used, so the empty entry saves an empty string.
            s.BackgroundImage = cmbBackgroundImage.Text;
            s.BackColor = cmbBackColor.Text;

            s.AllCurve = rdoAllCurve.Checked;
            s.WordsPerDay = (int)numWordsPerDay.Value;
            s.StartDate = dtpStartDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            s.StartWord = (int)numStartWord.Value;
            s.ShowWordCount = (int)numShowWordCount.Value;
            s.PartCurve = chkPartCurve.Checked;

            s.TtsIndex = cmbTts.SelectedIndex;
            s.TtsRate = trbTtsRate.Value;
            s.TtsVolumn = trbTtsVolumn.Value;
            s.TtsFormat = cmbTtsFormat.SelectedIndex;
            s.NHKPronDir = txtNHKPronDir.Text.Trim();
            s.NHKPronFirst = chkNHKPronFirst.Checked;

            // currentSetting is checked against oldSetting before the save; on success, oldSetting
            // becomes a deep copy so that later comparisons start from the saved state.
            fileMan.checkSetting(currentSetting, oldSetting);
            if (fileMan.saveSetting(preSettingList, Application.StartupPath))
            {
                configSaved = true;
                oldSetting = MyTool.deepCopy(currentSetting);
            }
            else
            {
                // A failed save shows fileMan.ErrorMsg, but the edited values stay in
                // currentSetting.
                MyTool.ShowWarnMessageBox(fileMan.ErrorMsg);
            }
            // OK is returned whether or not the save succeeded, so callers must read configSaved
            // to know if the file was written.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 选择文件夹(词典、NHK发音)
        /// </summary>
        private void btnDir_Click(object sender, EventArgs e)
        {
            // One handler serves the three browse buttons; any sender other than the two
            // dictionary buttons targets the NHK folder box.
            TextBox txt = sender == btnEBWinDicDir ? txtEBWinDicDir : sender == btnBSDicDir ? txtBSDicDir : txtNHKPronDir;
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // Browsing starts at the current text, and cancelling leaves the text unchanged.
                dialog.SelectedPath = txt.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txt.Text = dialog.SelectedPath;
                }
            }
        }
        #endregion 按钮

        #region 控件联动
        //同时显示释义只在显示释义时有效
        private void chkShowDesc_CheckedChanged(object sender, EventArgs e)
        {
            chkShowDescTogether.Enabled = chkShowDesc.Checked;
        }

        //不过滤时难度值无效，其他种类时需要难度值
        private void cmbDifficultyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabling the value combo with nothing selected picks level 0, so a filter always has
            // a level.
            cmbDifficultyValue.Enabled = cmbDifficultyType.SelectedIndex > 0;
            if (cmbDifficultyValue.Enabled && cmbDifficultyValue.SelectedIndex == -1)
            {
                cmbDifficultyValue.SelectedIndex = 0;
            }
        }

        //遗忘曲线模式与范围指定模式
        private void rdoAllCurve_CheckedChanged(object sender, EventArgs e)
        {
            // Curve mode uses words per day and the start date, while range mode uses the start
            // word, the word count and the partial-curve option.
            numWordsPerDay.Enabled = rdoAllCurve.Checked;
            dtpStartDate.Enabled = rdoAllCurve.Checked;
            numStartWord.Enabled = !rdoAllCurve.Checked;
            numShowWordCount.Enabled = !rdoAllCurve.Checked;
            chkPartCurve.Enabled = !rdoAllCurve.Checked;
        }

        private void trbTts_ValueChanged(object sender, EventArgs e)
        {
            // Both labels are refreshed together because this one handler serves both track bars.
            lblTtsRateValue.Text = trbTtsRate.Value.ToString();
            lblTtsVolumnValue.Text = trbTtsVolumn.Value.ToString();
        }
        #endregion 控件联动
    }
}
