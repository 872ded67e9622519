using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Learn.form
{
    /// <summary>
    /// 追加单词到我的单词本: Append adds one word without the window; shown after setList, the
    /// window lists the words with a check box each and OK adds the checked ones.
    /// </summary>
    public partial class FrmAppend : FlashForm
    {
        private List<Word> wordsList;       // 列表中的单词
        private string fileName;            // 我的单词本文件
        private Color bgColor;              // 列表的背景色

        public FrmAppend()
        {
            InitializeComponent();
        }

        public void setList(List<Word> list)
        {
            this.wordsList = list;
        }

        public void setFileName(string fileName)
        {
            this.fileName = fileName;
        }

        public void setBgColor(Color color)
        {
            this.bgColor = color;
        }

        /// <summary>
        ///  追加一个单词（不显示窗口）
        /// </summary>
        public void Append(Word word)
        {
            if (appendWords(new List<Word> { word }))
            {
                MyTool.ShowInfoMessageBox("单词已追加到我的单词本：" + word.getWord());
            }
        }

        /// <summary>
        ///  窗口初始化: 列出单词，全部不选
        /// </summary>
        private void FrmAppend_Load(object sender, EventArgs e)
        {
            this.startFlashTimer();

            chkWords.Items.Clear();
            foreach (Word w in wordsList)
            {
                chkWords.Items.Add(w.getWord() + "  " + w.getRead(), false);
            }
            chkWords.BackColor = bgColor;
        }

        /// <summary>
        ///  追加按钮: 追加选中的单词
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<Word> checkedWords = new List<Word>();
            foreach (int index in chkWords.CheckedIndices)
            {
                checkedWords.Add(wordsList[index]);
            }
            if (checkedWords.Count == 0)
            {
                MyTool.ShowInfoMessageBox("请选择要追加的单词。");
                return;
            }
            if (appendWords(checkedWords))
            {
                MyTool.ShowInfoMessageBox(checkedWords.Count + "个单词已追加到我的单词本。");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Adds one line a word to the end of the file, made when missing, in the format
        /// FileMan.readWords reads: word TAB reading TAB description TAB level, UTF-8. A description
        /// with a line break is quoted as FileMan.saveWordsToFile writes it.
        /// </summary>
        private bool appendWords(List<Word> words)
        {
            char tab = '\t';
            try
            {
                using (StreamWriter sw = new StreamWriter(fileName, true, Encoding.UTF8))
                {
                    foreach (Word w in words)
                    {
                        string des = w.getDes();
                        if (des.IndexOf("\n") > 0)
                        {
                            des = "\"" + des + "\"";
                        }
                        sw.WriteLine(w.getWord() + tab + w.getRead() + tab + des + tab + w.NewFlg);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MyTool.ShowWarnMessageBox("单词追加失败：" + ex.Message);
                return false;
            }
        }
    }
}
