using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Learn.form;

namespace Learn
{
    public partial class FrmWordFileInfo : FlashForm
    {
        private System.Drawing.Color bgColor;
        private List<Word> wordsListAll;
        private List<Word> wordsListCurrent;
        private Value bookValue = new Value();
        private bool showAll = true;
        private System.Drawing.Point pWindow = new System.Drawing.Point(504, 200);
        private System.Drawing.Point pGrid = new System.Drawing.Point(410, 200);

        public FrmWordFileInfo()
        {
            InitializeComponent();
        }

        public void prepare(Color color)
        {
            bgColor = color;
        }

        /// <summary>
        /// Must run before the form loads, because Load reads both lists and bookValue without null
        /// checks.
        /// </summary>
        public void setParameter(List<Word> wordsListAll, List<Word> wordsListCurrent, Value bookValue, bool showAll)//接受上级传递的参数
        {
            this.wordsListAll = wordsListAll;
            this.wordsListCurrent = wordsListCurrent;
            this.bookValue = bookValue;
            this.showAll = showAll;
        }

        private void FrmWordFileInfo_Load(object sender, EventArgs e)
        {
            startFlashTimer();
            // Grid heights are pGrid.X = 410 with the range section and pGrid.Y = 223 without;
            // their 187 difference is what the else branch subtracts.
            pGrid = new System.Drawing.Point(410, 223);
            if (showAll)
            {
                this.dgvInfo.Height = this.pGrid.X;
                this.btnOpen.Top = 439;
                this.btnClose.Top = this.btnOpen.Top;

                this.Height = this.pWindow.X;
            }
            else
            {
                this.dgvInfo.Height = this.pGrid.Y;
                // Without the range section, buttons move from 439 to 439 - 187 = 252 and the
                // window shrinks from 504 to 317.
                this.btnOpen.Top = 439 - (this.pGrid.X - this.pGrid.Y);
                this.btnClose.Top = this.btnOpen.Top;

                this.Height = this.pWindow.X - (this.pGrid.X - this.pGrid.Y);
            }

            int[] rangeCounts = new int[Value.difficultArray.Length];
            foreach (Word w in wordsListCurrent)
            {
                // NewFlg is used directly as an index, so it must lie in
                // 0..difficultArray.Length-1; slot 0 counts memorized words and each later slot
                // one difficulty level.
                rangeCounts[w.NewFlg]++;
            }
            int[] fileCounts = new int[Value.difficultArray.Length];
            foreach (Word w in wordsListAll)
            {
                fileCounts[w.NewFlg]++;
            }
            // Deletion marks are counted only within the current range, and shown only when
            // showAll is true.
            int delFlgCount = 0;
            foreach (Word w in wordsListCurrent)
            {
                if (w.DelFlg)
                {
                    delFlgCount++;
                }
            }

            dgvInfo.Rows.Clear();
            dgvInfo.Columns[1].Width = 180;
            dgvInfo.Columns[2].Width = dgvInfo.Width - dgvInfo.Columns[1].Width;

            // Passing bgColor as the value colour makes the whole section-header row one colour.
            addToView("◆基本信息", "", bgColor);
            // The hidden first column holds "open" so that double-clicking these two rows opens
            // the data file.
            addToView("open", "  单词本名称", bookValue.getKey());
            addToView("open", "  文件名称", bookValue.getValue());

            addToView("◆整体统计结果", "", bgColor);
            addToView("  单词数量", wordsListAll.Count.ToString());
            string percentText = "";
            // An empty book shows "---" instead of dividing by zero; e.g. 30 memorized of 120
            // gives "25.0%".
            if (wordsListAll.Count > 0)
            {
                percentText = ((fileCounts[0] * 100.0) / wordsListAll.Count).ToString("0.0") + "%";
            }
            else
            {
                percentText = "---";
            }
            addToView("  记忆百分比", percentText);
            addToView("  已记忆单词数量", fileCounts[0]);
            addToView("  未记忆单词总数量", wordsListAll.Count - fileCounts[0]);
            for (int i = 1; i < fileCounts.Length; i++)
            {
                addToView("      " + Value.difficultArray[i], fileCounts[i]);
            }

            if (this.showAll)
            {
                addToView("◆当前范围内统计结果", "", bgColor);
                addToView("  单词数量", wordsListCurrent.Count);
                if (wordsListCurrent.Count > 0)
                { percentText = ((rangeCounts[0] * 100.0) / wordsListCurrent.Count).ToString("0.0") + "%"; }
                else
                {
                    percentText = "---";
                }
                addToView("  完成度", percentText);
                addToView("  已记忆单词数量", rangeCounts[0].ToString());
                addToView("  未记忆单词总数量", (wordsListCurrent.Count - rangeCounts[0]));
                for (int i = 1; i < rangeCounts.Length; i++)
                {
                    addToView("      " + Value.difficultArray[i], rangeCounts[i]);
                }
                addToView("  作删除标记的单词数量", delFlgCount);
            }

            // Runs after all rows exist so that every row gets the same fixed height.
            for (int i = 0; i < dgvInfo.Rows.Count; i++)
            {
                dgvInfo.Rows[i].Height = 17;
#if MONO_LINUX
                // Mono draws no text in a row lower than its font needs.
                dgvInfo.Rows[i].Height = Math.Max(17, dgvInfo.Rows[i].GetPreferredHeight(i, DataGridViewAutoSizeRowMode.AllCells, true));
#endif
            }
            dgvInfo.BackColor = bgColor;
        }

        private void addToView(string key, string keyTitle, string keyValue, System.Drawing.Color keyTitleColor,System.Drawing.Color valueColor)
        {
            dgvInfo.Rows.Add(key, keyTitle, keyValue);
            dgvInfo[1, this.dgvInfo.Rows.Count - 1].Style.BackColor = keyTitleColor;
            dgvInfo[1, this.dgvInfo.Rows.Count - 1].Style.ForeColor = Color.Black;
            dgvInfo[2, this.dgvInfo.Rows.Count - 1].Style.BackColor = valueColor;
            dgvInfo[2, this.dgvInfo.Rows.Count - 1].Style.ForeColor = Color.Black;
        }

        private void addToView(string keyTitle, string keyValue, System.Drawing.Color valueColor)
        {
            addToView(string.Empty, keyTitle, keyValue, bgColor, valueColor);
        }

        private void addToView(string key, string keyTitle, string keyValue)
        {
            addToView(key, keyTitle, keyValue, bgColor, System.Drawing.Color.Lavender);
        }

        private void addToView(string keyTitle, int keyValue)
        {
            addToView(string.Empty, keyTitle, keyValue.ToString(), bgColor, System.Drawing.Color.Lavender);
        }

        private void addToView(string keyTitle, string keyValue)
        {
            addToView(string.Empty, keyTitle, keyValue, bgColor, System.Drawing.Color.Lavender);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // The parts are concatenated with no separator added, so dataDirName and the
                // stored file name must already carry them.
                string path = System.Windows.Forms.Application.StartupPath + FileMan.dataDirName + bookValue.getValue();
                if (!System.IO.File.Exists(path))//有的时候文件处于隔离区，文件名后添加了*.original
                {//如果指定文件不存在
                    if (!System.IO.File.Exists(path + ".original"))
                    {//如果指定文件的原始文件也不存在，那么函数返回
                        MyTool.ShowWarnMessageBox("未找到文件：" + path);
                        return;
                    }
                    else
                    {
                        MyTool.openFileOrUrl(path + ".original");
                    }

                }
                else
                {
                    MyTool.openFileOrUrl(path);
                }
            }
            catch (Exception ex)
            {
                MyTool.ShowWarnMessageBox("文件打开出错。\n" + ex.ToString());
            }
        }

        private void dgvInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            string key = this.dgvInfo[0, e.RowIndex].Value.ToString();
            if (key == "open")
            {
                // The handler ignores sender and e, so passing null is enough.
                this.btnOpen_Click(null, null);
            }
        }
    }
}
