namespace BelnoTo
{
    partial class IPFaxDlg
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
            this.lblUriFlag = new System.Windows.Forms.Label();
            this.cmbUriFlag = new System.Windows.Forms.ComboBox();
            this.lblFaxNo = new System.Windows.Forms.Label();
            this.txtFaxNo = new System.Windows.Forms.TextBox();
            this.lblUri = new System.Windows.Forms.Label();
            this.txtUri = new System.Windows.Forms.TextBox();
            this.lblUriComMode = new System.Windows.Forms.Label();
            this.cmbUriComMode = new System.Windows.Forms.ComboBox();
            this.lblFCode = new System.Windows.Forms.Label();
            this.txtFCode = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblSendSpeed = new System.Windows.Forms.Label();
            this.cmbSendSpeed = new System.Windows.Forms.ComboBox();
            this.lblInternational = new System.Windows.Forms.Label();
            this.cmbInternational = new System.Windows.Forms.ComboBox();
            this.lblNetSend = new System.Windows.Forms.Label();
            this.cmbNetSend = new System.Windows.Forms.ComboBox();
            this.lblFaxProtocol = new System.Windows.Forms.Label();
            this.cmbFaxProtocol = new System.Windows.Forms.ComboBox();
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
            // lblUriFlag
            // 
            this.lblUriFlag.AutoSize = true;
            this.lblUriFlag.Location = new System.Drawing.Point(11, 105);
            this.lblUriFlag.Name = "lblUriFlag";
            this.lblUriFlag.Size = new System.Drawing.Size(95, 12);
            this.lblUriFlag.TabIndex = 7;
            this.lblUriFlag.Text = "ファクス番号/URI:";
            // 
            // cmbUriFlag
            // 
            this.cmbUriFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUriFlag.FormattingEnabled = true;
            this.cmbUriFlag.Location = new System.Drawing.Point(157, 102);
            this.cmbUriFlag.Name = "cmbUriFlag";
            this.cmbUriFlag.Size = new System.Drawing.Size(115, 20);
            this.cmbUriFlag.TabIndex = 8;
            this.cmbUriFlag.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            this.cmbUriFlag.SelectedIndexChanged += new System.EventHandler(this.cmbUriFlag_SelectedIndexChanged);
            // 
            // lblFaxNo
            // 
            this.lblFaxNo.AutoSize = true;
            this.lblFaxNo.Location = new System.Drawing.Point(11, 133);
            this.lblFaxNo.Name = "lblFaxNo";
            this.lblFaxNo.Size = new System.Drawing.Size(63, 12);
            this.lblFaxNo.TabIndex = 9;
            this.lblFaxNo.Text = "ファクス番号:";
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.Location = new System.Drawing.Point(157, 130);
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Size = new System.Drawing.Size(224, 19);
            this.txtFaxNo.TabIndex = 10;
            this.txtFaxNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUri
            // 
            this.lblUri.AutoSize = true;
            this.lblUri.Location = new System.Drawing.Point(11, 133);
            this.lblUri.Name = "lblUri";
            this.lblUri.Size = new System.Drawing.Size(29, 12);
            this.lblUri.TabIndex = 11;
            this.lblUri.Text = "URI:";
            // 
            // txtUri
            // 
            this.txtUri.Location = new System.Drawing.Point(157, 130);
            this.txtUri.Name = "txtUri";
            this.txtUri.Size = new System.Drawing.Size(224, 19);
            this.txtUri.TabIndex = 12;
            this.txtUri.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblUriComMode
            // 
            this.lblUriComMode.AutoSize = true;
            this.lblUriComMode.Location = new System.Drawing.Point(11, 161);
            this.lblUriComMode.Name = "lblUriComMode";
            this.lblUriComMode.Size = new System.Drawing.Size(95, 12);
            this.lblUriComMode.TabIndex = 13;
            this.lblUriComMode.Text = "URI通信モード:";
            // 
            // cmbUriComMode
            // 
            this.cmbUriComMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUriComMode.FormattingEnabled = true;
            this.cmbUriComMode.Location = new System.Drawing.Point(157, 158);
            this.cmbUriComMode.Name = "cmbUriComMode";
            this.cmbUriComMode.Size = new System.Drawing.Size(115, 20);
            this.cmbUriComMode.TabIndex = 14;
            this.cmbUriComMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFCode
            // 
            this.lblFCode.AutoSize = true;
            this.lblFCode.Location = new System.Drawing.Point(11, 189);
            this.lblFCode.Name = "lblFCode";
            this.lblFCode.Size = new System.Drawing.Size(41, 12);
            this.lblFCode.TabIndex = 15;
            this.lblFCode.Text = "Fコード:";
            // 
            // txtFCode
            // 
            this.txtFCode.Location = new System.Drawing.Point(157, 186);
            this.txtFCode.Name = "txtFCode";
            this.txtFCode.Size = new System.Drawing.Size(187, 19);
            this.txtFCode.TabIndex = 16;
            this.txtFCode.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 215);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 12);
            this.lblPassword.TabIndex = 17;
            this.lblPassword.Text = "パスワード:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(157, 212);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(187, 19);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSendSpeed
            // 
            this.lblSendSpeed.AutoSize = true;
            this.lblSendSpeed.Location = new System.Drawing.Point(11, 243);
            this.lblSendSpeed.Name = "lblSendSpeed";
            this.lblSendSpeed.Size = new System.Drawing.Size(103, 12);
            this.lblSendSpeed.TabIndex = 19;
            this.lblSendSpeed.Text = "送信スタートスピード:";
            // 
            // cmbSendSpeed
            // 
            this.cmbSendSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendSpeed.FormattingEnabled = true;
            this.cmbSendSpeed.Location = new System.Drawing.Point(157, 240);
            this.cmbSendSpeed.Name = "cmbSendSpeed";
            this.cmbSendSpeed.Size = new System.Drawing.Size(115, 20);
            this.cmbSendSpeed.TabIndex = 20;
            this.cmbSendSpeed.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblInternational
            // 
            this.lblInternational.AutoSize = true;
            this.lblInternational.Location = new System.Drawing.Point(11, 269);
            this.lblInternational.Name = "lblInternational";
            this.lblInternational.Size = new System.Drawing.Size(55, 12);
            this.lblInternational.TabIndex = 21;
            this.lblInternational.Text = "国際送信:";
            // 
            // cmbInternational
            // 
            this.cmbInternational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInternational.FormattingEnabled = true;
            this.cmbInternational.Location = new System.Drawing.Point(157, 266);
            this.cmbInternational.Name = "cmbInternational";
            this.cmbInternational.Size = new System.Drawing.Size(115, 20);
            this.cmbInternational.TabIndex = 22;
            this.cmbInternational.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblNetSend
            // 
            this.lblNetSend.AutoSize = true;
            this.lblNetSend.Location = new System.Drawing.Point(11, 295);
            this.lblNetSend.Name = "lblNetSend";
            this.lblNetSend.Size = new System.Drawing.Size(55, 12);
            this.lblNetSend.TabIndex = 23;
            this.lblNetSend.Text = "回線選択:";
            // 
            // cmbNetSend
            // 
            this.cmbNetSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNetSend.FormattingEnabled = true;
            this.cmbNetSend.Location = new System.Drawing.Point(157, 292);
            this.cmbNetSend.Name = "cmbNetSend";
            this.cmbNetSend.Size = new System.Drawing.Size(115, 20);
            this.cmbNetSend.TabIndex = 24;
            this.cmbNetSend.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFaxProtocol
            // 
            this.lblFaxProtocol.AutoSize = true;
            this.lblFaxProtocol.Location = new System.Drawing.Point(11, 321);
            this.lblFaxProtocol.Name = "lblFaxProtocol";
            this.lblFaxProtocol.Size = new System.Drawing.Size(83, 12);
            this.lblFaxProtocol.TabIndex = 25;
            this.lblFaxProtocol.Text = "通信プロトコル:";
            // 
            // cmbFaxProtocol
            // 
            this.cmbFaxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxProtocol.FormattingEnabled = true;
            this.cmbFaxProtocol.Location = new System.Drawing.Point(157, 318);
            this.cmbFaxProtocol.Name = "cmbFaxProtocol";
            this.cmbFaxProtocol.Size = new System.Drawing.Size(115, 20);
            this.cmbFaxProtocol.TabIndex = 26;
            this.cmbFaxProtocol.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(11, 349);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 27;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(157, 346);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 28;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 378);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(277, 12);
            this.label1.TabIndex = 29;
            this.label1.Text = "機種による制限があります。\u3000詳細はヘルプをご覧ください。";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 30;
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
            this.bntCancel.TabIndex = 31;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // IPFaxDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(552, 400);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblUriFlag);
            this.Controls.Add(this.cmbUriFlag);
            this.Controls.Add(this.lblFaxNo);
            this.Controls.Add(this.txtFaxNo);
            this.Controls.Add(this.lblUri);
            this.Controls.Add(this.txtUri);
            this.Controls.Add(this.lblUriComMode);
            this.Controls.Add(this.cmbUriComMode);
            this.Controls.Add(this.lblFCode);
            this.Controls.Add(this.txtFCode);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblSendSpeed);
            this.Controls.Add(this.cmbSendSpeed);
            this.Controls.Add(this.lblInternational);
            this.Controls.Add(this.cmbInternational);
            this.Controls.Add(this.lblNetSend);
            this.Controls.Add(this.cmbNetSend);
            this.Controls.Add(this.lblFaxProtocol);
            this.Controls.Add(this.cmbFaxProtocol);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bntCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPFaxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IPファクス";
            this.Load += new System.EventHandler(this.IPFaxDlg_Load);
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
        private System.Windows.Forms.Label lblUriFlag;
        private System.Windows.Forms.ComboBox cmbUriFlag;
        private System.Windows.Forms.Label lblFaxNo;
        private System.Windows.Forms.TextBox txtFaxNo;
        private System.Windows.Forms.Label lblUri;
        private System.Windows.Forms.TextBox txtUri;
        private System.Windows.Forms.Label lblUriComMode;
        private System.Windows.Forms.ComboBox cmbUriComMode;
        private System.Windows.Forms.Label lblFCode;
        private System.Windows.Forms.TextBox txtFCode;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblSendSpeed;
        private System.Windows.Forms.ComboBox cmbSendSpeed;
        private System.Windows.Forms.Label lblInternational;
        private System.Windows.Forms.ComboBox cmbInternational;
        private System.Windows.Forms.Label lblNetSend;
        private System.Windows.Forms.ComboBox cmbNetSend;
        private System.Windows.Forms.Label lblFaxProtocol;
        private System.Windows.Forms.ComboBox cmbFaxProtocol;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button bntCancel;
    }
}
