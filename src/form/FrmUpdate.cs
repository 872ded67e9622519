/*
 * Queries the update server for the newest version and shows the result when the dialog appears.
 * Shown calls startCheck, which resets the result controls and starts a worker thread that runs
 * tool.readNewVersion, then queues showResult onto the UI thread. showResult reads tool.version,
 * which the download button and the ignore checkbox also read later. The two checkboxes write
 * ignoreVer and autoCheckVer as they change.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Learn.form
{
    /// <summary>
    /// 检查新版本窗口: 显示时向更新服务器查询并显示结果。调用者在ShowDialog前设置ignoreVer和
    /// autoCheckVer，关闭后读回到设定中。
    /// </summary>
    public partial class FrmUpdate : FlashForm
    {
        public string ignoreVer = "";			// 忽略的版本号
        public bool autoCheckVer = true;		// 启动时检查新版本
        private MyTool tool = new MyTool();		// 查询最新版本
        /// <summary>
        /// Set by startCheck and cleared by showResult, or by the worker when queuing fails, so a
        /// second startCheck during a query returns at once.
        /// </summary>
        private bool checking;					// 正在查询

        public FrmUpdate()
        {
            InitializeComponent();
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            chkAutoCheck.Checked = autoCheckVer;
            // 开始动画
            this.startFlashTimer();
        }

        private void FrmUpdate_Shown(object sender, EventArgs e)
        {
            startCheck();
        }

        /// <summary>
        /// 在后台线程中查询最新版本，结束后显示结果；查询中再次调用时什么也不做
        /// </summary>
        public void startCheck()
        {
            if (checking)
            {
                return;
            }
            checking = true;
            lblResult.Text = "正在检查新版本，请稍候……";
            gpVersion.Visible = false;
            btnDownload.Visible = false;
            chkIgnore.Visible = false;
            txtMemo.Text = string.Empty;
            Thread thread = new Thread(new ThreadStart(delegate
            {
                // The worker only fetches into tool and touches no control; tool.version is read
                // on the UI thread by showResult.
                tool.readNewVersion();
                try
                {
                    // BeginInvoke throws InvalidOperationException once the form's window handle
                    // is gone, so the result is dropped and only the flag is reset.
                    this.BeginInvoke(new MethodInvoker(showResult));
                }
                catch (InvalidOperationException)
                {
                    // 窗口已关闭
                    checking = false;
                }
            }));
            // A background thread, so an unfinished query does not keep the process running after
            // the windows close.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 显示查询结果: 新版本的信息，或者服务器的消息（无法连接时为MyTool的消息）
        /// </summary>
        private void showResult()
        {
            checking = false;
            NewVersion version = tool.version;
            if (version.Result == NewVersion.INFO_HAS_NEW_VERSION)
            {
                lblResult.Text = "发现新版本。";
                lblVersion.Text = version.Version;
                lblDate.Text = version.LastUpdate;
                lblSize.Text = version.Size;
                // Checking here raises chkIgnore_CheckedChanged, which writes the same version
                // back into ignoreVer; unchecking leaves a different ignored version untouched.
                chkIgnore.Checked = version.Version == ignoreVer;
                gpVersion.Visible = true;
                btnDownload.Visible = true;
                chkIgnore.Visible = true;
            }
            else if (version.Result == NewVersion.INFO_NO_NEW_VERSION)
            {
                lblResult.Text = "当前已是最新版本。";
            }
            else if (version.Result == NewVersion.INFO_MENTEN)
            {
                lblResult.Text = "服务器维护中。";
            }
            else
            {
                lblResult.Text = "无法检查新版本。";
            }
            // 服务器的换行为\r\n，MyTool的消息为\n
            txtMemo.Lines = (version.Memo ?? string.Empty).Replace("\r", string.Empty).Split('\n');
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the address is swallowed, and the dialog stays as it
                // is.
                MyTool.openFileOrUrl(tool.version.Url);
            }
            catch { }
        }

        private void chkIgnore_CheckedChanged(object sender, EventArgs e)
        {
            if (chkIgnore.Checked)
            {
                ignoreVer = tool.version.Version;
            }
            else if (ignoreVer == tool.version.Version)
            {
                ignoreVer = string.Empty;
            }
        }

        private void chkAutoCheck_CheckedChanged(object sender, EventArgs e)
        {
            autoCheckVer = chkAutoCheck.Checked;
        }
    }
}
