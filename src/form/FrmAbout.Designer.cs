namespace Learn.form
{
    partial class FrmAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            this.txtAbout = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lkMailList = new System.Windows.Forms.LinkLabel();
            this.lkOthers = new System.Windows.Forms.LinkLabel();
            this.gpMail = new System.Windows.Forms.GroupBox();
            this.picGirl = new System.Windows.Forms.PictureBox();
            this.lkHelp = new System.Windows.Forms.LinkLabel();
            this.lkBug = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnNewVersionCheck = new System.Windows.Forms.Button();
            this.timersScroll = new System.Windows.Forms.Timer(this.components);
            this.picBusy = new System.Windows.Forms.PictureBox();
            this.lnkHP = new System.Windows.Forms.LinkLabel();
            this.gpMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGirl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAbout
            // 
            this.txtAbout.BackColor = System.Drawing.Color.Lavender;
            this.txtAbout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAbout.HideSelection = false;
            this.txtAbout.Location = new System.Drawing.Point(8, 9);
            this.txtAbout.Multiline = true;
            this.txtAbout.Name = "txtAbout";
            this.txtAbout.ReadOnly = true;
            this.txtAbout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAbout.Size = new System.Drawing.Size(481, 177);
            this.txtAbout.TabIndex = 32;
            this.txtAbout.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAbout_KeyUp);
            this.txtAbout.Enter += new System.EventHandler(this.txtAbout_Enter);
            this.txtAbout.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtAbout_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 324);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 36);
            this.label1.TabIndex = 34;
            this.label1.Text = "※部分资料（包括词库、图片等）来源于网上。\r\n※版权所有 dalrenor, 2009。\r\n   dalrenor@hotmail.com";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(385, 361);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.toolTip.SetToolTip(this.btnClose, "关闭当前窗口");
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Location = new System.Drawing.Point(18, 301);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(85, 12);
            this.lblVersion.TabIndex = 34;
            this.lblVersion.Text = "当前版本号：2.0";
            // 
            // lkMailList
            // 
            this.lkMailList.AutoSize = true;
            this.lkMailList.BackColor = System.Drawing.Color.Transparent;
            this.lkMailList.Location = new System.Drawing.Point(19, 56);
            this.lkMailList.Name = "lkMailList";
            this.lkMailList.Size = new System.Drawing.Size(169, 12);
            this.lkMailList.TabIndex = 35;
            this.lkMailList.TabStop = true;
            this.lkMailList.Text = "加入软件邮件组，获取最新信息";
            this.toolTip.SetToolTip(this.lkMailList, "mailto:dalrenor@hotmail.com");
            this.lkMailList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkMailList_LinkClicked);
            // 
            // lkOthers
            // 
            this.lkOthers.AutoSize = true;
            this.lkOthers.BackColor = System.Drawing.Color.Transparent;
            this.lkOthers.Location = new System.Drawing.Point(320, 56);
            this.lkOthers.Name = "lkOthers";
            this.lkOthers.Size = new System.Drawing.Size(53, 12);
            this.lkOthers.TabIndex = 35;
            this.lkOthers.TabStop = true;
            this.lkOthers.Text = "其他联系";
            this.toolTip.SetToolTip(this.lkOthers, "mailto:dalrenor@hotmail.com");
            this.lkOthers.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkOthers_LinkClicked);
            // 
            // gpMail
            // 
            this.gpMail.BackColor = System.Drawing.Color.Transparent;
            this.gpMail.Controls.Add(this.picGirl);
            this.gpMail.Controls.Add(this.lkHelp);
            this.gpMail.Controls.Add(this.lkBug);
            this.gpMail.Controls.Add(this.lkOthers);
            this.gpMail.Controls.Add(this.lkMailList);
            this.gpMail.Location = new System.Drawing.Point(9, 198);
            this.gpMail.Name = "gpMail";
            this.gpMail.Size = new System.Drawing.Size(480, 81);
            this.gpMail.TabIndex = 36;
            this.gpMail.TabStop = false;
            this.gpMail.Text = "联系作者";
            // 
            // picGirl
            // 
            this.picGirl.BackColor = System.Drawing.Color.Transparent;
            this.picGirl.Image = global::Learn.Properties.Resources.girl;
            this.picGirl.Location = new System.Drawing.Point(384, 6);
            this.picGirl.Name = "picGirl";
            this.picGirl.Size = new System.Drawing.Size(96, 120);
            this.picGirl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picGirl.TabIndex = 33;
            this.picGirl.TabStop = false;
            this.picGirl.Visible = false;
            // 
            // lkHelp
            // 
            this.lkHelp.AutoSize = true;
            this.lkHelp.BackColor = System.Drawing.Color.Transparent;
            this.lkHelp.Location = new System.Drawing.Point(320, 24);
            this.lkHelp.Name = "lkHelp";
            this.lkHelp.Size = new System.Drawing.Size(53, 12);
            this.lkHelp.TabIndex = 35;
            this.lkHelp.TabStop = true;
            this.lkHelp.Text = "寻求帮助";
            this.toolTip.SetToolTip(this.lkHelp, "mailto:dalrenor@hotmail.com");
            this.lkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkHelp_LinkClicked);
            // 
            // lkBug
            // 
            this.lkBug.AutoSize = true;
            this.lkBug.BackColor = System.Drawing.Color.Transparent;
            this.lkBug.Location = new System.Drawing.Point(19, 26);
            this.lkBug.Name = "lkBug";
            this.lkBug.Size = new System.Drawing.Size(81, 12);
            this.lkBug.TabIndex = 35;
            this.lkBug.TabStop = true;
            this.lkBug.Text = "发现Bug、建议";
            this.toolTip.SetToolTip(this.lkBug, "mailto:dalrenor@hotmail.com");
            this.lkBug.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkBug_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.BackColor = System.Drawing.Color.NavajoWhite;
            this.toolTip.ForeColor = System.Drawing.Color.Blue;
            this.toolTip.InitialDelay = 100;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.StripAmpersands = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnNewVersionCheck
            // 
            this.btnNewVersionCheck.BackColor = System.Drawing.Color.Transparent;
            this.btnNewVersionCheck.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNewVersionCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNewVersionCheck.Location = new System.Drawing.Point(385, 304);
            this.btnNewVersionCheck.Name = "btnNewVersionCheck";
            this.btnNewVersionCheck.Size = new System.Drawing.Size(102, 20);
            this.btnNewVersionCheck.TabIndex = 0;
            this.btnNewVersionCheck.Text = "检查新版本";
            this.toolTip.SetToolTip(this.btnNewVersionCheck, "检查是否有新发布的版本");
            this.btnNewVersionCheck.UseVisualStyleBackColor = false;
            this.btnNewVersionCheck.Click += new System.EventHandler(this.btnNewVersionCheck_Click);
            // 
            // timersScroll
            // 
            this.timersScroll.Interval = 1500;
            this.timersScroll.Tick += new System.EventHandler(this.timersScroll_Tick);
            // 
            // picBusy
            // 
            this.picBusy.BackColor = System.Drawing.Color.Transparent;
            this.picBusy.Image = global::Learn.Properties.Resources.busy;
            this.picBusy.Location = new System.Drawing.Point(421, 326);
            this.picBusy.Name = "picBusy";
            this.picBusy.Size = new System.Drawing.Size(32, 29);
            this.picBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBusy.TabIndex = 37;
            this.picBusy.TabStop = false;
            this.picBusy.Visible = false;
            // 
            // lnkHP
            // 
            this.lnkHP.AutoSize = true;
            this.lnkHP.BackColor = System.Drawing.Color.Transparent;
            this.lnkHP.Location = new System.Drawing.Point(21, 369);
            this.lnkHP.Name = "lnkHP";
            this.lnkHP.Size = new System.Drawing.Size(253, 12);
            this.lnkHP.TabIndex = 35;
            this.lnkHP.TabStop = true;
            this.lnkHP.Text = "http://www.mibevel.example/test/wordlearn/index.htm";
            this.lnkHP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHP_LinkClicked);
            // 
            // FrmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(501, 393);
            this.Controls.Add(this.lnkHP);
            this.Controls.Add(this.picBusy);
            this.Controls.Add(this.gpMail);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnNewVersionCheck);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于...";
            this.Load += new System.EventHandler(this.FrmAbout_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAbout_FormClosing);
            this.gpMail.ResumeLayout(false);
            this.gpMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGirl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtAbout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.LinkLabel lkMailList;
        private System.Windows.Forms.LinkLabel lkOthers;
        private System.Windows.Forms.GroupBox gpMail;
        private System.Windows.Forms.LinkLabel lkBug;
        private System.Windows.Forms.LinkLabel lkHelp;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox picGirl;
        private System.Windows.Forms.Button btnNewVersionCheck;
        private System.Windows.Forms.Timer timersScroll;
        private System.Windows.Forms.PictureBox picBusy;
        private System.Windows.Forms.LinkLabel lnkHP;
    }
}
