/*
 * Runs the About dialog. Load fills the text and link targets, then a timer moves txtAbout's caret
 * down one line per tick so the text scrolls. The caret position is the shared state: the timer
 * advances it, and showPic and getLineNo turn it back into a line index. Scrolling stops at the
 * last line, on focus, on closing or when a version check starts, and only Load starts it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Learn.Properties;

namespace Learn.form
{
    public partial class FrmAbout : FlashForm
    {
        /// <summary>
        /// Created once with the form and reused for every version check.
        /// </summary>
        private FrmUpdate frmUpdate = new FrmUpdate();
        /// <summary>
        /// Copied into frmUpdate before each check and read back after its dialog closes, so this
        /// field holds the value the update window ended with.
        /// </summary>
        public string ignoreVer = "";
        public bool autoCheckVer = true;

        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            // 使用当前界面语言对应的字体
            txtAbout.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(128)));
            txtAbout.Text = Resources.aboutme;
            lblVersion.Text = "版本号：" + Application.ProductVersion;
            toolTip.ToolTipTitle = Application.ProductName;

            // 开始动画
            this.startFlashTimer();

            // 设置超链接对应URL
            lkBug.Tag = "mailto:dalrenor@hotmail.com?subject=bug or advice";
            lkHelp.Tag = "mailto:dalrenor@hotmail.com?subject=help";
            lkMailList.Tag = "mailto:dalrenor@hotmail.com?subject=joinin maillist";
            lkOthers.Tag = "mailto:dalrenor@hotmail.com";
            lnkHP.Tag = "http://www.mibevel.example/test/wordlearn/index.htm";

            // 设置焦点
            btnNewVersionCheck.Focus();
            // 显示文字滚动
            int i = 0;
            // Adds the lengths of the first ten lines, plus two for each line break, which puts
            // the caret at the start of the eleventh line. For example, ten lines of 5 characters
            // give 10 × 7 = 70.
            for (int j = 0; j < 10; j++)
            {
                i += txtAbout.Lines[j].Length + 2;
            }
            txtAbout.SelectionStart = i;
            // Load starts the timer only when it is not running; if it already is, this call stops
            // it instead.
            if (timersScroll.Enabled)
            {
                timersScroll.Stop();
            }
            else
            {
                // 光标选择状态不显示
                txtAbout.HideSelection = true;
                timersScroll.Start();
            }
        }

        #region 关闭按钮
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 打开超链接
        /// <summary>
        /// Each link keeps its target in Tag, which FrmAbout_Load sets, so Tag must be set before a
        /// link is clicked.
        /// </summary>
        private void openLink(LinkLabel lk)
        {
            this.openLink(lk.Tag.ToString());
        }

        /// <summary>
        /// Any failure to launch the default program is swallowed, so a click whose target has no
        /// handler shows no message.
        /// </summary>
        private void openLink(string url)
        {
            try
            {
                MyTool.openFileOrUrl(url);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 发现Bug、建议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkBug_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLink(lkBug);
        }

        /// <summary>
        /// 加入软件邮件组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkMailList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLink(lkMailList);
        }

        /// <summary>
        /// 其他联系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkOthers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLink(lkOthers);
        }

        /// <summary>
        /// 寻求帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLink(lkHelp);
        }

        /// <summary>
        /// 官方网站
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkHP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openLink(lnkHP);
        }
        #endregion

        private int iSelectedLineNo = -1;

        private void txtAbout_KeyUp(object sender, KeyEventArgs e)
        {
            showPic();
        }

        private void txtAbout_MouseUp(object sender, MouseEventArgs e)
        {
            showPic();
        }

        /// <summary>
        /// 点击特殊行显示图片
        /// </summary>
        private void showPic()
        {
            iSelectedLineNo = -1;
            // 光标下的行数获取
            int j = 0;
            for (int i = 0; i < txtAbout.Lines.Length; i++)
            {
                j += txtAbout.Lines[i].Length + 2;
                if (txtAbout.SelectionStart < j)
                {
                    iSelectedLineNo = i;
                    break;
                }
            }

            if (iSelectedLineNo > -1)
            {
                // Clicking the line that contains 新語 toggles the picture, and clicking any other
                // line hides it. A caret past every counted line leaves the picture as it is.
                if (txtAbout.Lines[iSelectedLineNo].IndexOf("新語") > -1)
                {
                    if (!picGirl.Visible)
                    {
                        picGirl.Visible = true;
                    }
                    else
                    {
                        picGirl.Visible = false;
                    }
                }
                else if (picGirl.Visible)
                {
                    picGirl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Adds each line's length plus two for its break until the total passes the caret. It
        /// returns that line's index, or 0 when the caret lies beyond every counted line.
        /// </summary>
        private int getLineNo()
        {
            int iLineNo = 0;   // 首字的行数

            // 焦点在滚动文字时，计算首字所在行数
            int j = 0;
            for (int i = 0; i < txtAbout.Lines.Length; i++)
            {
                j += txtAbout.Lines[i].Length + 2;
                if (txtAbout.SelectionStart < j)
                {
                    iLineNo = i;
                    break;
                }
            }

            return iLineNo;
        }

        private void btnNewVersionCheck_Click(object sender, EventArgs e)
        {
            timersScroll.Stop();
            picBusy.Visible = true;
            picBusy.Refresh();
            frmUpdate.BackgroundImage = this.BackgroundImage;
            frmUpdate.BackColor = this.BackColor;
            frmUpdate.Opacity = 0;
            frmUpdate.ignoreVer = this.ignoreVer;
            frmUpdate.autoCheckVer = this.autoCheckVer;
            // A null e means a call from code rather than a button click, and the update window
            // then centers on the screen instead of on this form.
            if (e == null)
            {
                frmUpdate.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                frmUpdate.StartPosition = FormStartPosition.CenterParent;
            }
            // ShowDialog blocks until the update window closes, so the values read back below are
            // the ones it ended with.
            frmUpdate.ShowDialog();

            ignoreVer = frmUpdate.ignoreVer;
            autoCheckVer = frmUpdate.autoCheckVer;
            picBusy.Visible = false;
        }

        private int iScrollLine = -1;

        private void timersScroll_Tick(object sender, EventArgs e)
        {
            // 首字的行数
            iScrollLine = getLineNo();

            txtAbout.SelectionLength = 0;
            // 光标显示
            if (iScrollLine == 0)
            {
                txtAbout.SelectionStart = 0;
            }
            else
            {
                // 光标移到下一行
                int j = 0;
                for (int i = 0; i < iScrollLine; i++)
                {
                    j += txtAbout.Lines[i].Length + 2;
                }
                
                txtAbout.SelectionStart = j;
            }
            if (iScrollLine >= txtAbout.Lines.Length)
            {
                timersScroll.Stop();
            }

            // 当行行数小于全文行数
            if (iScrollLine < txtAbout.Lines.Length - 1)
            {
                txtAbout.SelectionStart += txtAbout.Lines[iScrollLine].Length + 2;
            }
            else
            {
                timersScroll.Stop();
            }
            iScrollLine += 1;

            // 滚动处理
            this.txtAbout.ScrollToCaret();

            // 关闭弹出图片
            this.picGirl.Visible = false;

            // 光标选择状态不显示
            this.txtAbout.HideSelection = true;
        }

        private void FrmAbout_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timersScroll.Stop();
        }

        /// <summary>
        /// Focusing the text box stops scrolling for the rest of the dialog, since only Load starts
        /// the timer, so the caret stays where the user puts it.
        /// </summary>
        private void txtAbout_Enter(object sender, EventArgs e)
        {
            timersScroll.Stop();
        }
    }
}
