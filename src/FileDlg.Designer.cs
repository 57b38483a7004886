namespace BelnoTo
{
    partial class FileDlg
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkPwdInput = new System.Windows.Forms.CheckBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(8, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "宛先名:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(157, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 19);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(8, 43);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(157, 38);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(224, 19);
            this.txtFurigana.TabIndex = 3;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Location = new System.Drawing.Point(8, 70);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
            this.lblOneTouch.TabIndex = 4;
            this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
            // 
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(157, 67);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(10, 80);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(530, 2);
            this.lblLine1.TabIndex = 6;
            // 
            // lblProtocol
            // 
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.Location = new System.Drawing.Point(11, 105);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(55, 12);
            this.lblProtocol.TabIndex = 7;
            this.lblProtocol.Text = "プロトコル:";
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Location = new System.Drawing.Point(157, 102);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(115, 20);
            this.cmbProtocol.TabIndex = 8;
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            this.cmbProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbProtocol_SelectedIndexChanged);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(11, 133);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(47, 12);
            this.lblHost.TabIndex = 9;
            this.lblHost.Text = "ホスト名:";
            // 
            // txtHost
            // 
            this.txtHost.Location = new System.Drawing.Point(157, 130);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(224, 19);
            this.txtHost.TabIndex = 10;
            this.txtHost.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(11, 159);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(29, 12);
            this.lblPath.TabIndex = 11;
            this.lblPath.Text = "パス:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(157, 156);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(224, 19);
            this.txtPath.TabIndex = 12;
            this.txtPath.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(11, 185);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(47, 12);
            this.lblUserName.TabIndex = 13;
            this.lblUserName.Text = "ユーザ名:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(157, 182);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(224, 19);
            this.txtUserName.TabIndex = 14;
            this.txtUserName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 211);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 12);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "パスワード:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(157, 208);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(224, 19);
            this.txtPassword.TabIndex = 16;
            this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // chkPwdInput
            // 
            this.chkPwdInput.AutoSize = true;
            this.chkPwdInput.Location = new System.Drawing.Point(157, 235);
            this.chkPwdInput.Name = "chkPwdInput";
            this.chkPwdInput.Size = new System.Drawing.Size(160, 16);
            this.chkPwdInput.TabIndex = 17;
            this.chkPwdInput.Text = "送信時にパスワードを入力する";
            this.chkPwdInput.UseVisualStyleBackColor = true;
            this.chkPwdInput.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(11, 265);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 18;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(157, 262);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 19;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 294);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(277, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "機種による制限があります。\u3000詳細はヘルプをご覧ください。";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 22;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // FileDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(552, 316);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblProtocol);
            this.Controls.Add(this.cmbProtocol);
            this.Controls.Add(this.lblHost);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.chkPwdInput);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bntCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファイル";
            this.Load += new System.EventHandler(this.FileDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Label lblOneTouch;
        private System.Windows.Forms.TextBox txtOneTouch;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkPwdInput;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button bntCancel;
    }
}
