/*
 * Checks for a newer version from three entry points, the main form's version label, the About
 * form's button and a main menu item, as well as the check run at start-up. StartServer runs a
 * local UpdateServer.Server on a free port with a six-field reply and points http_proxy at it, so
 * the program's requests reach it. Each dialog test waits for FrmUpdate through Ui.WithDialog, and
 * Result pumps messages until lblResult leaves the checking text before reading the labels.
 * Servers and forms are stopped and closed in finally so the next test can set its own proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Learn.form;
using Xunit;

namespace Learn.Tests
{
    /// <summary>
    /// The version check against the update-server stand-in, which the program reaches
    /// through http_proxy while MyTool's URL stays as it is.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// The text lblResult shows while a check is running; Result waits until it changes.
        /// </summary>
        const string Checking = "正在检查新版本，请稍候……";

        [Fact]
        public void VersionLabelShowsNewerVersionAndKeepsIgnoreChoice()
        {
            Ui.Reset();
            UpdateServer.Server server = StartServer("2.1.0");
            FrmMain main = Ui.StartMain();
            try
            {
                Dictionary<string, string> seen = null;
                bool download = false;
                // Work runs while the modal dialog is open; Ignore and AutoCheck are changed
                // before WithDialog closes it, and the setting then holds IgnoreVer 2.1.0 and
                // AutoCheckVer false.
                Ui.WithDialog<FrmUpdate>(() => Ui.Click(main, "lblVersion_DoubleClick"), dialog =>
                {
                    seen = Result(dialog);
                    download = Ui.Get<Button>(dialog, "btnDownload").Visible;
                    Ui.Get<CheckBox>(dialog, "chkIgnore").Checked = true;
                    Ui.Get<CheckBox>(dialog, "chkAutoCheck").Checked = false;
                });
                Assert.Equal("发现新版本。", seen["lblResult"]);
                Assert.Equal("2.1.0", seen["lblVersion"]);
                Assert.Equal("2024-05-01", seen["lblDate"]);
                Assert.Equal("1.2MB", seen["lblSize"]);
                // The two memo fields of the reply come back as two lines.
                Assert.Equal("新功能一" + Environment.NewLine + "新功能二", seen["txtMemo"]);
                Assert.True(download);
                Setting setting = Ui.Get<Setting>(main, "currentSetting");
                Assert.Equal("2.1.0", setting.IgnoreVer);
                Assert.False(setting.AutoCheckVer);
            }
            finally
            {
                Ui.Close(main);
                server.Stop();
            }
        }

        [Fact]
        public void AboutCheckWithOwnVersionReportsNoNewVersion()
        {
            Ui.Reset();
            // Offering the program's own version means nothing newer exists, so the version group
            // stays hidden and the memo names the latest version.
            UpdateServer.Server server = StartServer(Application.ProductVersion);
            // The About form is never shown; its button handler is called directly.
            FrmAbout about = new FrmAbout();
            try
            {
                Dictionary<string, string> seen = null;
                Ui.WithDialog<FrmUpdate>(() => Ui.Click(about, "btnNewVersionCheck_Click"), dialog => seen = Result(dialog));
                Assert.Equal("当前已是最新版本。", seen["lblResult"]);
                Assert.Contains("最新版本：" + Application.ProductVersion, seen["txtMemo"]);
                Assert.Equal("False", seen["gpVersion"]);
            }
            finally
            {
                about.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void WithoutServerTrayCheckShowsNetworkMessage()
        {
            Ui.Reset();
            // Port 0 lets the system pick a free port; stopping the listener right away leaves
            // nothing listening there, so the request fails.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            UseProxy(((IPEndPoint)free.LocalEndpoint).Port);
            free.Stop();
            FrmMain main = Ui.StartMain();
            try
            {
                Dictionary<string, string> seen = null;
                Ui.WithDialog<FrmUpdate>(() => Ui.Click(main, "miCheckNewVer_Click"), dialog => seen = Result(dialog));
                Assert.Equal("无法检查新版本。", seen["lblResult"]);
                Assert.StartsWith("无法查询最新版本，请检查网络配置。", seen["txtMemo"]);
            }
            finally
            {
                Ui.Close(main);
            }
        }

        /// <summary>
        /// With AutoCheckVer on, start-up offers 2.1.0 in a message box unless IgnoreVer equals it.
        /// </summary>
        [Theory]
        [InlineData("", true)]
        [InlineData("2.1.0", false)]
        public void StartCheckOffersNewerVersionUnlessIgnored(string ignoreVer, bool offered)
        {
            Ui.Reset();
            Ui.SetSetting("AutoCheckVer", 1);
            Ui.SetSetting("IgnoreVer", ignoreVer);
            UpdateServer.Server server = StartServer("2.1.0");
            FrmMain main = null;
            try
            {
                // StartMain runs inside Answer, so a box opened during start-up is caught and
                // cancelled.
                List<string> boxes = Ui.Answer(DialogResult.Cancel, () =>
                {
                    main = Ui.StartMain();
                    MyTool tool = Ui.Get<MyTool>(main, "tool");
                    // Waits up to 10 s for the check to finish, then pumps 1.5 s more so a box
                    // raised after the flag is set is still seen.
                    Pump(() => tool.verCheckFinished, 10000);
                    Pump(() => false, 1500);
                });
                Assert.Equal(offered ? 1 : 0, boxes.Count);
                if (offered)
                {
                    Assert.Contains("版本号： 2.1.0", boxes[0]);
                }
            }
            finally
            {
                Ui.Close(main);
                server.Stop();
            }
        }

        /// <summary>Starts the stand-in offering the version on a free port and points http_proxy at it.</summary>
        private static UpdateServer.Server StartServer(string version)
        {
            // The six fields are version, size-related details and download address, then two memo
            // lines, matching the labels asserted in the first test.
            UpdateServer.Server server = new UpdateServer.Server(new[] { version, "2024-05-01", "1.2MB",
                "http://www.mibevel.example/test/wordlearn/download/Learn.zip", "新功能一", "新功能二" });
            // Start(0) lets the server take a free port, which is then read back from Port.
            server.Start(0);
            UseProxy(server.Port);
            return server;
        }

        /// <summary>HttpWebRequest reads http_proxy once; read it again for this test's port.</summary>
        private static void UseProxy(int port)
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
        }

        /// <summary>
        /// Pumps messages every 20 ms or so, so work posted to the UI thread can run; it returns on
        /// success or timeout without failing, leaving the following assertions to fail on a
        /// timeout.
        /// </summary>
        private static void Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Waits for the dialog's check to end and returns what it shows.</summary>
        private static Dictionary<string, string> Result(FrmUpdate dialog)
        {
            Pump(() => Ui.Get<Label>(dialog, "lblResult").Text != Checking, 10000);
            Dictionary<string, string> seen = new Dictionary<string, string>();
            foreach (string name in new[] { "lblResult", "lblVersion", "lblDate", "lblSize", "txtMemo" })
            {
                seen[name] = Ui.Get<Control>(dialog, name).Text;
            }
            // Visibility is stored as "True" or "False" so it fits the same string map.
            seen["gpVersion"] = Ui.Get<GroupBox>(dialog, "gpVersion").Visible.ToString();
            return seen;
        }
    }
}
