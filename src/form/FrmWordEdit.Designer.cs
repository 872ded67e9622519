namespace Learn.form
{
    partial class FrmWordEdit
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
            this.lblWord = new System.Windows.Forms.Label();
            this.txtWord = new System.Windows.Forms.TextBox();
            this.lblRead = new System.Windows.Forms.Label();
            this.txtRead = new System.Windows.Forms.TextBox();
            this.lblDes = new System.Windows.Forms.Label();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.lblDifficult = new System.Windows.Forms.Label();
            this.cmbDifficult = new System.Windows.Forms.ComboBox();
            this.chkDel = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWord
            // 
            this.lblWord.AutoSize = true;
            this.lblWord.BackColor = System.Drawing.Color.Transparent;
            this.lblWord.Location = new System.Drawing.Point(17, 18);
            this.lblWord.Name = "lblWord";
            this.lblWord.Size = new System.Drawing.Size(29, 12);
            this.lblWord.TabIndex = 0;
            this.lblWord.Text = "单词";
            // 
            // txtWord
            // 
            this.txtWord.Location = new System.Drawing.Point(60, 15);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(270, 19);
            this.txtWord.TabIndex = 1;
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.BackColor = System.Drawing.Color.Transparent;
            this.lblRead.Location = new System.Drawing.Point(17, 46);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(29, 12);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "读音";
            // 
            // txtRead
            // 
            this.txtRead.Location = new System.Drawing.Point(60, 43);
            this.txtRead.Name = "txtRead";
            this.txtRead.Size = new System.Drawing.Size(270, 19);
            this.txtRead.TabIndex = 3;
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Location = new System.Drawing.Point(17, 74);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(29, 12);
            this.lblDes.TabIndex = 4;
            this.lblDes.Text = "释义";
            // 
            // txtDes
            // 
            this.txtDes.AcceptsReturn = true;
            this.txtDes.Location = new System.Drawing.Point(60, 71);
            this.txtDes.Multiline = true;
            this.txtDes.Name = "txtDes";
            this.txtDes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDes.Size = new System.Drawing.Size(270, 100);
            this.txtDes.TabIndex = 5;
            // 
            // lblDifficult
            // 
            this.lblDifficult.AutoSize = true;
            this.lblDifficult.BackColor = System.Drawing.Color.Transparent;
            this.lblDifficult.Location = new System.Drawing.Point(17, 186);
            this.lblDifficult.Name = "lblDifficult";
            this.lblDifficult.Size = new System.Drawing.Size(29, 12);
            this.lblDifficult.TabIndex = 6;
            this.lblDifficult.Text = "难度";
            // 
            // cmbDifficult
            // 
            this.cmbDifficult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDifficult.FormattingEnabled = true;
            this.cmbDifficult.Location = new System.Drawing.Point(60, 183);
            this.cmbDifficult.Name = "cmbDifficult";
            this.cmbDifficult.Size = new System.Drawing.Size(130, 20);
            this.cmbDifficult.TabIndex = 7;
            // 
            // chkDel
            // 
            this.chkDel.AutoSize = true;
            this.chkDel.BackColor = System.Drawing.Color.Transparent;
            this.chkDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkDel.Location = new System.Drawing.Point(215, 185);
            this.chkDel.Name = "chkDel";
            this.chkDel.Size = new System.Drawing.Size(72, 16);
            this.chkDel.TabIndex = 8;
            this.chkDel.Text = "删除标记";
            this.chkDel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(162, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(249, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // FrmWordEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 262);
            this.Controls.Add(this.lblWord);
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.txtRead);
            this.Controls.Add(this.lblDes);
            this.Controls.Add(this.txtDes);
            this.Controls.Add(this.lblDifficult);
            this.Controls.Add(this.cmbDifficult);
            this.Controls.Add(this.chkDel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWordEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑单词";
            this.Load += new System.EventHandler(this.FrmWordEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWord;
        private System.Windows.Forms.TextBox txtWord;
        private System.Windows.Forms.Label lblRead;
        private System.Windows.Forms.TextBox txtRead;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.TextBox txtDes;
        private System.Windows.Forms.Label lblDifficult;
        private System.Windows.Forms.ComboBox cmbDifficult;
        private System.Windows.Forms.CheckBox chkDel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
