namespace Learn.form
{
    partial class FrmUpdate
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
            this.lblResult = new System.Windows.Forms.Label();
            this.gpVersion = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.chkIgnore = new System.Windows.Forms.CheckBox();
            this.chkAutoCheck = new System.Windows.Forms.CheckBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.gpVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.BackColor = System.Drawing.Color.Transparent;
            this.lblResult.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblResult.Location = new System.Drawing.Point(12, 12);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(376, 20);
            this.lblResult.TabIndex = 0;
            this.lblResult.Text = "正在检查新版本，请稍候……";
            // 
            // gpVersion
            // 
            this.gpVersion.BackColor = System.Drawing.Color.Transparent;
            this.gpVersion.Controls.Add(this.label1);
            this.gpVersion.Controls.Add(this.lblVersion);
            this.gpVersion.Controls.Add(this.label2);
            this.gpVersion.Controls.Add(this.lblDate);
            this.gpVersion.Controls.Add(this.label3);
            this.gpVersion.Controls.Add(this.lblSize);
            this.gpVersion.Location = new System.Drawing.Point(12, 38);
            this.gpVersion.Name = "gpVersion";
            this.gpVersion.Size = new System.Drawing.Size(376, 82);
            this.gpVersion.TabIndex = 1;
            this.gpVersion.TabStop = false;
            this.gpVersion.Text = "新版本";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.Text = "版本号：";
            // 
            // lblVersion
            // 
            this.lblVersion.ForeColor = System.Drawing.Color.Blue;
            this.lblVersion.Location = new System.Drawing.Point(96, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(270, 16);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.Text = "发布日期：";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(96, 39);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(270, 16);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.Text = "文件大小：";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(96, 58);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(270, 16);
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.Color.Lavender;
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMemo.Location = new System.Drawing.Point(12, 126);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.Size = new System.Drawing.Size(376, 136);
            this.txtMemo.TabIndex = 2;
            // 
            // chkIgnore
            // 
            this.chkIgnore.AutoSize = true;
            this.chkIgnore.BackColor = System.Drawing.Color.Transparent;
            this.chkIgnore.Location = new System.Drawing.Point(12, 270);
            this.chkIgnore.Name = "chkIgnore";
            this.chkIgnore.TabIndex = 3;
            this.chkIgnore.Text = "忽略此版本";
            this.chkIgnore.UseVisualStyleBackColor = false;
            this.chkIgnore.CheckedChanged += new System.EventHandler(this.chkIgnore_CheckedChanged);
            // 
            // chkAutoCheck
            // 
            this.chkAutoCheck.AutoSize = true;
            this.chkAutoCheck.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoCheck.Location = new System.Drawing.Point(12, 294);
            this.chkAutoCheck.Name = "chkAutoCheck";
            this.chkAutoCheck.TabIndex = 4;
            this.chkAutoCheck.Text = "启动时检查新版本";
            this.chkAutoCheck.UseVisualStyleBackColor = false;
            this.chkAutoCheck.CheckedChanged += new System.EventHandler(this.chkAutoCheck_CheckedChanged);
            // 
            // btnDownload
            // 
            this.btnDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDownload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDownload.Location = new System.Drawing.Point(218, 292);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(82, 25);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "下载";
            this.btnDownload.UseVisualStyleBackColor = false;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(306, 292);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 328);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.gpVersion);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.chkIgnore);
            this.Controls.Add(this.chkAutoCheck);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检查新版本";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.Shown += new System.EventHandler(this.FrmUpdate_Shown);
            this.gpVersion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.GroupBox gpVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.CheckBox chkIgnore;
        private System.Windows.Forms.CheckBox chkAutoCheck;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnClose;
    }
}
