using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Learn.form;
using SpeechLib;
using Microsoft.Win32;

namespace Learn.form
{
    /// <summary>
    /// Dialog that writes the word file with optional level changes and deletion marks, restores it
    /// from the ".bak" backup and opens both files in DF.exe for comparison. Callers use prepare
    /// and setParameter before showing it, then read saved and delSaved.
    /// </summary>
    public class FrmSave : FlashForm
    {
        #region 变量
        private IContainer components;
        private CheckBox chkDel;
        private CheckBox chkDifficult;
        private CheckBox chkAppend;
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private Setting currentSetting = new Setting();											// 基本设定
        private List<Word> wordsListAll;																		// 内存中单词列表（整个单词文件）
        private List<Word> wordsListCurrent;																// 内存中单词列表（当前范围）
        private List<Value> bookList = new List<Value>();																		// 文件名
        private Value bookValue = new Value();																	// 保存的单词文件名
        /// <summary>
        /// Ends with a separator so the name from bookValue can be appended directly; the backup is
        /// that path plus ".bak".
        /// </summary>
        private string strDataPath = Application.StartupPath + FileMan.dataDirName;			// data路径

        public bool delWords;		//  删除单词
        public bool delSaved;		//  已删除
        public bool saved;			//  是否保存
        private ComboBox cmbValue;
        private CheckBox chkFlg;
        private ComboBox cmbType;
        private Color bgColor;
        private FileMan fileMan = new FileMan(Application.StartupPath);
        private Button btnSaveCompare;
        private Button btnCompare;
        private Button btnRedo;
        private Button btnInfo;//  文件处理

        #endregion 变量

        public FrmSave()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before the form is shown, because Load copies this color onto both combo boxes.
        /// </summary>
        public void prepare(Color color)
        {
            bgColor = color;
        }

        /// <summary>
        ///  窗口初始化
        /// </summary>
        private void FrmSave_Load(object sender, EventArgs e)
        {
            this.startFlashTimer();

            /// 初始化单词等级下拉菜单
            cmbValue.Items.Clear();
            // The level entries come first, so a combo index doubles as the level value written to
            // NewFlg.
            cmbValue.Items.AddRange(Value.difficultArray);
            // Always the last item. save and chkFlg_CheckedChanged treat index Count - 1 as the
            // deletion mark rather than a level.
            cmbValue.Items.Add("删除");
            // Called with null arguments to put the combos into the unchecked state: disabled,
            // cleared and without the red highlight.
            this.chkFlg_CheckedChanged(null, null);
            delSaved = false;
            saved = false;

            cmbType.BackColor = this.bgColor;
            cmbValue.BackColor = this.bgColor;
        }

        /// <summary>
        /// The lists are stored as given, not copied, so the flag changes made in save act on the
        /// caller's Word objects.
        /// </summary>
        public void setParameter(List<Word> wordsListAll, List<Word> wordsListCurrent,
                                 Setting currentSetting, Value bookValue)
        {
            this.wordsListAll = wordsListAll;
            this.wordsListCurrent = wordsListCurrent;
            this.currentSetting = currentSetting;
            this.bookValue = bookValue;
        }

        #region 按钮
        /// <summary>
        ///  保存按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            save(false);
        }

        /// <summary>
        /// compare is true only for the save-and-compare button. The diff tool then opens after a
        /// successful write and before the dialog closes.
        /// </summary>
        private void save(bool compare)
        {
            // A level change needs both a scope and a value. If either is missing, unchecking
            // chkFlg skips the change, and its CheckedChanged handler also clears both combos.
            if ((cmbType.SelectedIndex == -1) || (cmbValue.SelectedIndex == -1))
            {
                chkFlg.Checked = false;
            }
            if (DialogResult.No ==
                MessageBox.Show("真的要保存单词吗？", Application.ProductName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }
            // 是否更改难度
            if (chkFlg.Checked)
            {
                // Index 0 is the current range; any other selection applies to the whole file.
                if (cmbType.SelectedIndex == 0)
                {                   
                    // 1、当前范围
                    foreach (Word tempWord in wordsListCurrent)
                    {
                        //  设定删除标记
                        if (cmbValue.SelectedIndex == (cmbValue.Items.Count - 1))
                        {
                            tempWord.DelFlg = true;
                            delSaved = true;
                        }
                        else
                        {
                            // The index is used as the level directly, relying on the order built
                            // in Load.
                            tempWord.NewFlg = cmbValue.SelectedIndex;
                            tempWord.setFlg(tempWord.NewFlg);
                        }
                    }
                }
                else
                {
                // 2、整个文件
                    foreach (Word tempWord in wordsListAll)
                    {
                        //  设定删除标记
                        if (cmbValue.SelectedIndex == (cmbValue.Items.Count - 1))
                        {
                            tempWord.DelFlg = true;
                            delSaved = true;
                        }
                        else
                        {
                            tempWord.NewFlg = cmbValue.SelectedIndex;
                            tempWord.setFlg(tempWord.NewFlg);
                        }
                    }
                }
            }
            else if (chkDifficult.Checked)
            {
                // Without a bulk change, each word's own pending NewFlg is committed when
                // difficulty saving is on.
                foreach (Word tempWord in wordsListAll)
                {
                    tempWord.setFlg(tempWord.NewFlg);
                }
            }
            // 是否删除单词
            if (chkDel.Checked)
            {
                delSaved = true;
            }

            // The dialog result stays Cancel whether or not the write works; the outcome is
            // reported through saved and delSaved.
            this.DialogResult = DialogResult.Cancel;
            // 保存单词文件，并自动删除备份文件
            if (fileMan.saveWordsToFile(Application.StartupPath, this.bookValue, wordsListAll, chkDel.Checked, chkDifficult.Checked))
            {
                MyTool.ShowInfoMessageBox("单词保存成功。");
                saved = true;
                if (compare)
                {
                    this.compareFile();
                }
                this.Close();
            }
            else
            {
                MyTool.ShowWarnMessageBox("单词保存失败:" + fileMan.ErrorMsg);
                // Only the flags are reset here. Word objects changed above keep their new flags
                // in memory.
                delSaved = false;
                saved = false;
            }
        }

        /// <summary>
        /// 显示警告信息窗口
        /// </summary>
        /// <param name="strInfo"></param>
        /// <returns></returns>
        private DialogResult ShowWarnMessageBox(string strInfo)
        {
            return MessageBox.Show(strInfo, Application.ProductName,
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示提示窗口
        /// </summary>
        /// <param name="strInfo"></param>
        /// <returns></returns>
        private DialogResult ShowInfoMessageBox(string strInfo)
        {
            return MessageBox.Show(strInfo, Application.ProductName,
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 打开
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            String strFileName = this.strDataPath + this.bookValue.getValue();
            if (File.Exists(strFileName))
            {
                // Opens with the program associated with the file's extension.
                MyTool.openFileOrUrl(strFileName);
            }
            else
            {
                this.ShowInfoMessageBox("未找到相应的文件。");
            }
        }

        /// <summary>
        /// 打开备份
        /// </summary>
        private void btnOpenBak_Click(object sender, EventArgs e)
        {
            String strFileName = this.strDataPath + this.bookValue.getValue() + ".bak";
            if (File.Exists(strFileName))
            {
                MyTool.openFileOrUrl(strFileName);
            }
            else
            {
                this.ShowInfoMessageBox("未找到相应的文件。");
            }
        }

        /// <summary>
        ///  修改等级
        /// </summary>
        private void chkFlg_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbType.Enabled = this.chkFlg.Checked;
            this.cmbValue.Enabled = this.chkFlg.Checked;
            if (!this.chkFlg.Checked)
            {
                this.cmbType.SelectedIndex = -1;
                this.cmbValue.SelectedIndex = -1;
            }
            // Red marks that the chosen value is the deletion entry rather than a level.
            if (this.chkFlg.Checked && (this.cmbValue.SelectedIndex == (cmbValue.Items.Count - 1)))
            {
                this.chkFlg.BackColor = Color.Red;
            }
            else
            {
                this.chkFlg.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// 重复利用DF
        /// </summary>
        private void compareFile()
        {
            String strExePath =
                Application.StartupPath +
#if MONO_LINUX
                "/resources/DF.exe";
#else
                "\\resources\\DF.exe";
#endif
            if (!File.Exists(strExePath))
            {
                MyTool.ShowWarnMessageBox("比较用工具软件(DF.exe)找不到。");
                return;
            }
            String strFileNameCurrent =
                this.strDataPath + this.bookValue.getValue();
            String strBakFilePath =
                this.strDataPath + this.bookValue.getValue() + ".bak";
            if (!File.Exists(strFileNameCurrent) || !File.Exists(strBakFilePath))
            {
                MyTool.ShowWarnMessageBox("比较文件找不到。");
                return;
            }

            // 检查DF设定
            int readModeLeft = -1;
            int readModeRight = -1;
            // Settings of the DF tool. A missing key, a missing value or a non-numeric value
            // leaves the mode at -1, which counts as not set.
            RegistryKey reg = Registry.CurrentUser.OpenSubKey(@"Software\Sankakutou Lab\DF\Option\");
            if (reg != null)
            {
                try
                {
                    // A null value throws on ToString and lands in the empty catch. If only the
                    // right value fails, readModeLeft keeps its parsed value.
                    readModeLeft = int.Parse(reg.GetValue("ReadModeL").ToString());
                    readModeRight = int.Parse(reg.GetValue("ReadModeR").ToString());
                }
                catch
                {
                }
            }
            // The warning is skipped only when both modes are 4. The tool is started either way.
            if ((readModeLeft == 4) && (readModeRight == 4))
            {
                // Quotes keep paths with spaces as one argument each; the current file goes on the
                // left and the backup on the right.
                System.Diagnostics.Process.Start(strExePath, "\"" + strFileNameCurrent + "\" \"" + strBakFilePath + "\"");
            }
            else
            {
                MyTool.ShowWarnMessageBox("目前的比较结果有乱码。\n" +
                    "\n日文操作系统下，请手工设定DF：オプション->設定->比較：読込モード，修改为：UTF-8。" +
                    "中文系统下，请参考帮助文档。" +
                    "\n\n设置后，请刷新比较结果。"
                    );
                System.Diagnostics.Process.Start(strExePath, "\"" + strFileNameCurrent + "\" \"" + strBakFilePath + "\"");
            }
            if (reg != null)
            {
                reg.Close();
            }
        }

        private void chkDel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDel.Checked)
            {
                this.chkDel.BackColor = Color.Red;
            }
            else
            {
                this.chkDel.BackColor = Color.Transparent;
            }
        }

        private void cmbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refreshes the highlight only once both combos have a selection; while either is
            // empty it returns early.
            if ((cmbValue.SelectedIndex == -1) ||
                (cmbType.SelectedIndex == -1))
            {
                return;
            }

            this.chkFlg_CheckedChanged(null, null);
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbValue.SelectedIndex == -1) ||
                 (cmbType.SelectedIndex == -1))
            {
                return;
            }

            this.chkFlg_CheckedChanged(null, null);
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            this.compareFile();
        }

        private void btnSaveCompare_Click(object sender, EventArgs e)
        {
            this.save(true);
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes ==
                MessageBox.Show("真的要恢复单词吗？", Application.ProductName, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                if (fileMan.redoFile(Application.StartupPath, this.bookValue))
                {
                    MyTool.ShowInfoMessageBox("文件已经恢复。");
                }
                else
                {
                    MyTool.ShowInfoMessageBox("文件恢复失败。");
                }
            }
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            FrmWordFileInfo dlg = new FrmWordFileInfo();
            dlg.prepare(bgColor);
            dlg.BackgroundImage = this.BackgroundImage;
            dlg.BackColor = this.BackColor;
            dlg.setParameter(wordsListAll, wordsListCurrent, this.bookValue, true);
            dlg.Opacity = 0;
            dlg.ShowDialog();
            dlg.Dispose();
        }
        #endregion

        #region 其他
        /// <summary>
        ///  释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  对话框元件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmSave));
            this.chkDel = new System.Windows.Forms.CheckBox();
            this.chkDifficult = new System.Windows.Forms.CheckBox();
            this.chkAppend = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbValue = new System.Windows.Forms.ComboBox();
            this.chkFlg = new System.Windows.Forms.CheckBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.btnSaveCompare = new System.Windows.Forms.Button();
            this.btnCompare = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkDel
            // 
            this.chkDel.AutoSize = true;
            this.chkDel.BackColor = System.Drawing.Color.Transparent;
            this.chkDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkDel.Location = new System.Drawing.Point(19, 42);
            this.chkDel.Name = "chkDel";
            this.chkDel.Size = new System.Drawing.Size(142, 16);
            this.chkDel.TabIndex = 38;
            this.chkDel.Text = "删除有删除标记的单词";
            this.chkDel.UseVisualStyleBackColor = false;
            this.chkDel.CheckedChanged += new System.EventHandler(this.chkDel_CheckedChanged);
            // 
            // chkDifficult
            // 
            this.chkDifficult.AutoSize = true;
            this.chkDifficult.BackColor = System.Drawing.Color.Transparent;
            this.chkDifficult.Checked = true;
            this.chkDifficult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDifficult.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkDifficult.Location = new System.Drawing.Point(204, 19);
            this.chkDifficult.Name = "chkDifficult";
            this.chkDifficult.Size = new System.Drawing.Size(106, 16);
            this.chkDifficult.TabIndex = 39;
            this.chkDifficult.Text = "保存单词的难度";
            this.chkDifficult.UseVisualStyleBackColor = false;
            // 
            // chkAppend
            // 
            this.chkAppend.AutoSize = true;
            this.chkAppend.BackColor = System.Drawing.Color.Transparent;
            this.chkAppend.Checked = true;
            this.chkAppend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAppend.Enabled = false;
            this.chkAppend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkAppend.Location = new System.Drawing.Point(19, 21);
            this.chkAppend.Name = "chkAppend";
            this.chkAppend.Size = new System.Drawing.Size(13, 12);
            this.chkAppend.TabIndex = 40;
            this.chkAppend.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(239, 169);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 25);
            this.btnCancel.TabIndex = 37;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(240, 129);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 25);
            this.btnOK.TabIndex = 36;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label1.Location = new System.Drawing.Point(35, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "保存单词读音及释义";
            // 
            // cmbValue
            // 
            this.cmbValue.AllowDrop = true;
            this.cmbValue.BackColor = System.Drawing.Color.Lavender;
            this.cmbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new System.Drawing.Point(151, 89);
            this.cmbValue.MaxDropDownItems = 11;
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.Size = new System.Drawing.Size(169, 20);
            this.cmbValue.TabIndex = 47;
            this.cmbValue.SelectedIndexChanged += new System.EventHandler(this.cmbValue_SelectedIndexChanged);
            // 
            // chkFlg
            // 
            this.chkFlg.AutoSize = true;
            this.chkFlg.BackColor = System.Drawing.Color.Transparent;
            this.chkFlg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFlg.Location = new System.Drawing.Point(19, 67);
            this.chkFlg.Name = "chkFlg";
            this.chkFlg.Size = new System.Drawing.Size(178, 16);
            this.chkFlg.TabIndex = 38;
            this.chkFlg.Text = "更改单词难度（设置删除标记）";
            this.chkFlg.UseVisualStyleBackColor = false;
            this.chkFlg.CheckedChanged += new System.EventHandler(this.chkFlg_CheckedChanged);
            // 
            // cmbType
            // 
            this.cmbType.AllowDrop = true;
            this.cmbType.BackColor = System.Drawing.Color.Lavender;
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "当前范围",
            "整个单词文件"});
            this.cmbType.Location = new System.Drawing.Point(37, 89);
            this.cmbType.MaxDropDownItems = 11;
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(111, 20);
            this.cmbType.TabIndex = 47;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // btnSaveCompare
            // 
            this.btnSaveCompare.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveCompare.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveCompare.Location = new System.Drawing.Point(153, 129);
            this.btnSaveCompare.Name = "btnSaveCompare";
            this.btnSaveCompare.Size = new System.Drawing.Size(81, 25);
            this.btnSaveCompare.TabIndex = 48;
            this.btnSaveCompare.Text = "保存后比较";
            this.btnSaveCompare.UseVisualStyleBackColor = false;
            this.btnSaveCompare.Click += new System.EventHandler(this.btnSaveCompare_Click);
            // 
            // btnCompare
            // 
            this.btnCompare.BackColor = System.Drawing.Color.Transparent;
            this.btnCompare.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCompare.Location = new System.Drawing.Point(152, 169);
            this.btnCompare.Name = "btnCompare";
            this.btnCompare.Size = new System.Drawing.Size(81, 25);
            this.btnCompare.TabIndex = 48;
            this.btnCompare.Text = "文件比较";
            this.btnCompare.UseVisualStyleBackColor = false;
            this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.BackColor = System.Drawing.Color.Transparent;
            this.btnRedo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRedo.Location = new System.Drawing.Point(66, 129);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(81, 25);
            this.btnRedo.TabIndex = 48;
            this.btnRedo.Text = "恢复";
            this.btnRedo.UseVisualStyleBackColor = false;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.Transparent;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInfo.Location = new System.Drawing.Point(65, 169);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(81, 25);
            this.btnInfo.TabIndex = 48;
            this.btnInfo.Text = "文件信息";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // FrmSave
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(342, 212);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAppend);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkDifficult);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnCompare);
            this.Controls.Add(this.btnSaveCompare);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.chkDel);
            this.Controls.Add(this.cmbValue);
            this.Controls.Add(this.chkFlg);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSave";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "单词保存/比较";
            this.Load += new System.EventHandler(this.FrmSave_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
