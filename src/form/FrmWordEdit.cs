using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Learn.form
{
    /// <summary>
    /// 单词编辑窗口: 修改当前单词的写法、读音、释义、难度和删除标记。
    /// FrmMain calls setParameters before each ShowDialog and reads needSaveWord afterwards.
    /// </summary>
    public partial class FrmWordEdit : FlashForm
    {
        private Word word;                  // 编辑中的单词
        private Color bgColor;              // 输入框的背景色
        /// <summary>
        /// Set by OK when the word or its level differs from before, so closing the main window
        /// asks to save the book.
        /// </summary>
        public bool needSaveWord;

        public FrmWordEdit()
        {
            InitializeComponent();
            // 下拉菜单的序号即难度值
            cmbDifficult.Items.AddRange(Value.difficultArray);
        }

        /// <summary>
        /// position is hsWord.Value: a 1-based place in arrangedList, whose entry is the index of
        /// the word in wordsListCurrent. A place past the end means the last entry, as in
        /// FrmMain.hsWord_ValueChanged.
        /// </summary>
        public void setParameters(List<Word> wordsListCurrent, List<int> arrangedList, int position, Color bgColor)
        {
            int index = Math.Min(position - 1, arrangedList.Count - 1);
            int wordNo = arrangedList[index];
            if (wordNo > wordsListCurrent.Count - 1)
            {
                wordNo = 0;
            }
            this.word = wordsListCurrent[wordNo];
            this.bgColor = bgColor;
            needSaveWord = false;
        }

        /// <summary>
        ///  窗口初始化: 显示单词的内容
        /// </summary>
        private void FrmWordEdit_Load(object sender, EventArgs e)
        {
            this.startFlashTimer();

            txtWord.Text = word.getWord();
            txtRead.Text = word.getRead();
            // 释义中的换行在单词中为"\n"
            txtDes.Text = (word.getDes() ?? "").Replace("\n", "\r\n");
            cmbDifficult.SelectedIndex = word.NewFlg;
            chkDel.Checked = word.DelFlg;

            txtWord.BackColor = bgColor;
            txtRead.BackColor = bgColor;
            txtDes.BackColor = bgColor;
            cmbDifficult.BackColor = bgColor;
            txtWord.Focus();
        }

        /// <summary>
        ///  确定: 将修改写入单词
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string des = txtDes.Text.Replace("\r\n", "\n");
            bool edited = txtWord.Text != word.getWord() || txtRead.Text != (word.getRead() ?? "")
                || des != (word.getDes() ?? "") || chkDel.Checked != word.DelFlg;

            word.setWord(txtWord.Text);
            word.setRead(txtRead.Text);
            word.setDes(des);
            word.NewFlg = cmbDifficult.SelectedIndex;
            word.DelFlg = chkDel.Checked;

            // The New* fields hold the edited values, so a later level change on the main window
            // keeps them.
            if (edited || word.NewFlg != word.getFlg())
            {
                word.Changed = true;
                word.NewWord = word.getWord();
                word.NewRead = word.getRead();
                word.NewDes = word.getDes();
                word.NewDelFlg = word.getDelFlg();
                needSaveWord = true;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
