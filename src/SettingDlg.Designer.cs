namespace BelnoTo
{
    partial class SettingDlg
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
            this.tabSetting = new System.Windows.Forms.TabControl();
            this.tabMail = new System.Windows.Forms.TabPage();
            this.tabFax = new System.Windows.Forms.TabPage();
            this.tabIPFax = new System.Windows.Forms.TabPage();
            this.tabFile = new System.Windows.Forms.TabPage();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.chkEMailPartial = new System.Windows.Forms.CheckBox();
            this.lblIFaxAddress = new System.Windows.Forms.Label();
            this.txtIFaxAddress = new System.Windows.Forms.TextBox();
            this.lblTransSvcStr1 = new System.Windows.Forms.Label();
            this.txtTransSvcStr1 = new System.Windows.Forms.TextBox();
            this.lblTransSvcStr2 = new System.Windows.Forms.Label();
            this.txtTransSvcStr2 = new System.Windows.Forms.TextBox();
            this.lblIFaxMode = new System.Windows.Forms.Label();
            this.cmbIFaxMode = new System.Windows.Forms.ComboBox();
            this.lblIFaxDirectMode = new System.Windows.Forms.Label();
            this.cmbIFaxDirectMode = new System.Windows.Forms.ComboBox();
            this.chkIFaxPartial = new System.Windows.Forms.CheckBox();
            this.chkIFaxClReception = new System.Windows.Forms.CheckBox();
            this.lblBwPaperSize = new System.Windows.Forms.Label();
            this.clbBwPaperSize = new System.Windows.Forms.CheckedListBox();
            this.lblBwCompressionType = new System.Windows.Forms.Label();
            this.clbBwCompressionType = new System.Windows.Forms.CheckedListBox();
            this.lblBwResolution = new System.Windows.Forms.Label();
            this.clbBwResolution = new System.Windows.Forms.CheckedListBox();
            this.lblClPaperSize = new System.Windows.Forms.Label();
            this.clbClPaperSize = new System.Windows.Forms.CheckedListBox();
            this.lblClResolution = new System.Windows.Forms.Label();
            this.clbClResolution = new System.Windows.Forms.CheckedListBox();
            this.lblDialData = new System.Windows.Forms.Label();
            this.txtDialData = new System.Windows.Forms.TextBox();
            this.lblFaxSub = new System.Windows.Forms.Label();
            this.txtFaxSub = new System.Windows.Forms.TextBox();
            this.lblFaxPwd = new System.Windows.Forms.Label();
            this.txtFaxPwd = new System.Windows.Forms.TextBox();
            this.lblTxStartSpeed = new System.Windows.Forms.Label();
            this.cmbTxStartSpeed = new System.Windows.Forms.ComboBox();
            this.lblComMode = new System.Windows.Forms.Label();
            this.cmbComMode = new System.Windows.Forms.ComboBox();
            this.lblFaxProtocol = new System.Windows.Forms.Label();
            this.cmbFaxProtocol = new System.Windows.Forms.ComboBox();
            this.lblLineSelect = new System.Windows.Forms.Label();
            this.cmbLineSelect = new System.Windows.Forms.ComboBox();
            this.lblComProtocol = new System.Windows.Forms.Label();
            this.cmbComProtocol = new System.Windows.Forms.ComboBox();
            this.lblUriFlag_ip = new System.Windows.Forms.Label();
            this.cmbUriFlag_ip = new System.Windows.Forms.ComboBox();
            this.lblDialData_ip = new System.Windows.Forms.Label();
            this.txtDialData_ip = new System.Windows.Forms.TextBox();
            this.lblUri_ip = new System.Windows.Forms.Label();
            this.txtUri_ip = new System.Windows.Forms.TextBox();
            this.lblFaxSub_ip = new System.Windows.Forms.Label();
            this.txtFaxSub_ip = new System.Windows.Forms.TextBox();
            this.lblFaxPwd_ip = new System.Windows.Forms.Label();
            this.txtFaxPwd_ip = new System.Windows.Forms.TextBox();
            this.lblTxStartSpeed_ip = new System.Windows.Forms.Label();
            this.cmbTxStartSpeed_ip = new System.Windows.Forms.ComboBox();
            this.lblComMode_ip = new System.Windows.Forms.Label();
            this.cmbComMode_ip = new System.Windows.Forms.ComboBox();
            this.lblFaxProtocol_ip = new System.Windows.Forms.Label();
            this.cmbFaxProtocol_ip = new System.Windows.Forms.ComboBox();
            this.lblLineSelect_ip = new System.Windows.Forms.Label();
            this.cmbLineSelect_ip = new System.Windows.Forms.ComboBox();
            this.lblComProtocol_ip = new System.Windows.Forms.Label();
            this.cmbComProtocol_ip = new System.Windows.Forms.ComboBox();
            this.lblUriComMode_ip = new System.Windows.Forms.Label();
            this.cmbUriComMode_ip = new System.Windows.Forms.ComboBox();
            this.lblFileProtocol = new System.Windows.Forms.Label();
            this.cmbFileProtocol = new System.Windows.Forms.ComboBox();
            this.lblFileHost = new System.Windows.Forms.Label();
            this.txtFileHost = new System.Windows.Forms.TextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblFileUser = new System.Windows.Forms.Label();
            this.txtFileUser = new System.Windows.Forms.TextBox();
            this.lblFilePwd = new System.Windows.Forms.Label();
            this.txtFilePwd = new System.Windows.Forms.TextBox();
            this.chkPwdInputFlag = new System.Windows.Forms.CheckBox();
            this.lblModelId = new System.Windows.Forms.Label();
            this.cmbModelId = new System.Windows.Forms.ComboBox();
            this.lblModelDefaultType = new System.Windows.Forms.Label();
            this.clbModelDefaultType = new System.Windows.Forms.CheckedListBox();
            this.lblAccessCode = new System.Windows.Forms.Label();
            this.txtAccessCode = new System.Windows.Forms.TextBox();
            this.lblLogTime = new System.Windows.Forms.Label();
            this.txtLogTime = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.bntCancel = new System.Windows.Forms.Button();
            this.tabSetting.SuspendLayout();
            this.tabMail.SuspendLayout();
            this.tabFax.SuspendLayout();
            this.tabIPFax.SuspendLayout();
            this.tabFile.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.tabMail);
            this.tabSetting.Controls.Add(this.tabFax);
            this.tabSetting.Controls.Add(this.tabIPFax);
            this.tabSetting.Controls.Add(this.tabFile);
            this.tabSetting.Controls.Add(this.tabOther);
            this.tabSetting.Location = new System.Drawing.Point(8, 8);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.SelectedIndex = 0;
            this.tabSetting.Size = new System.Drawing.Size(440, 380);
            this.tabSetting.TabIndex = 0;
            // 
            // tabMail
            // 
            this.tabMail.Controls.Add(this.lblMailAddress);
            this.tabMail.Controls.Add(this.txtMailAddress);
            this.tabMail.Controls.Add(this.chkEMailPartial);
            this.tabMail.Controls.Add(this.lblIFaxAddress);
            this.tabMail.Controls.Add(this.txtIFaxAddress);
            this.tabMail.Controls.Add(this.lblTransSvcStr1);
            this.tabMail.Controls.Add(this.txtTransSvcStr1);
            this.tabMail.Controls.Add(this.lblTransSvcStr2);
            this.tabMail.Controls.Add(this.txtTransSvcStr2);
            this.tabMail.Controls.Add(this.lblIFaxMode);
            this.tabMail.Controls.Add(this.cmbIFaxMode);
            this.tabMail.Controls.Add(this.lblIFaxDirectMode);
            this.tabMail.Controls.Add(this.cmbIFaxDirectMode);
            this.tabMail.Controls.Add(this.chkIFaxPartial);
            this.tabMail.Controls.Add(this.chkIFaxClReception);
            this.tabMail.Controls.Add(this.lblBwPaperSize);
            this.tabMail.Controls.Add(this.clbBwPaperSize);
            this.tabMail.Controls.Add(this.lblBwCompressionType);
            this.tabMail.Controls.Add(this.clbBwCompressionType);
            this.tabMail.Controls.Add(this.lblBwResolution);
            this.tabMail.Controls.Add(this.clbBwResolution);
            this.tabMail.Controls.Add(this.lblClPaperSize);
            this.tabMail.Controls.Add(this.clbClPaperSize);
            this.tabMail.Controls.Add(this.lblClResolution);
            this.tabMail.Controls.Add(this.clbClResolution);
            this.tabMail.Location = new System.Drawing.Point(4, 22);
            this.tabMail.Name = "tabMail";
            this.tabMail.Size = new System.Drawing.Size(432, 354);
            this.tabMail.TabIndex = 0;
            this.tabMail.Text = "Eメール/Iファクス";
            this.tabMail.UseVisualStyleBackColor = true;
            // 
            // tabFax
            // 
            this.tabFax.Controls.Add(this.lblDialData);
            this.tabFax.Controls.Add(this.txtDialData);
            this.tabFax.Controls.Add(this.lblFaxSub);
            this.tabFax.Controls.Add(this.txtFaxSub);
            this.tabFax.Controls.Add(this.lblFaxPwd);
            this.tabFax.Controls.Add(this.txtFaxPwd);
            this.tabFax.Controls.Add(this.lblTxStartSpeed);
            this.tabFax.Controls.Add(this.cmbTxStartSpeed);
            this.tabFax.Controls.Add(this.lblComMode);
            this.tabFax.Controls.Add(this.cmbComMode);
            this.tabFax.Controls.Add(this.lblFaxProtocol);
            this.tabFax.Controls.Add(this.cmbFaxProtocol);
            this.tabFax.Controls.Add(this.lblLineSelect);
            this.tabFax.Controls.Add(this.cmbLineSelect);
            this.tabFax.Controls.Add(this.lblComProtocol);
            this.tabFax.Controls.Add(this.cmbComProtocol);
            this.tabFax.Location = new System.Drawing.Point(4, 22);
            this.tabFax.Name = "tabFax";
            this.tabFax.Size = new System.Drawing.Size(432, 354);
            this.tabFax.TabIndex = 1;
            this.tabFax.Text = "ファクス";
            this.tabFax.UseVisualStyleBackColor = true;
            // 
            // tabIPFax
            // 
            this.tabIPFax.Controls.Add(this.lblUriFlag_ip);
            this.tabIPFax.Controls.Add(this.cmbUriFlag_ip);
            this.tabIPFax.Controls.Add(this.lblDialData_ip);
            this.tabIPFax.Controls.Add(this.txtDialData_ip);
            this.tabIPFax.Controls.Add(this.lblUri_ip);
            this.tabIPFax.Controls.Add(this.txtUri_ip);
            this.tabIPFax.Controls.Add(this.lblFaxSub_ip);
            this.tabIPFax.Controls.Add(this.txtFaxSub_ip);
            this.tabIPFax.Controls.Add(this.lblFaxPwd_ip);
            this.tabIPFax.Controls.Add(this.txtFaxPwd_ip);
            this.tabIPFax.Controls.Add(this.lblTxStartSpeed_ip);
            this.tabIPFax.Controls.Add(this.cmbTxStartSpeed_ip);
            this.tabIPFax.Controls.Add(this.lblComMode_ip);
            this.tabIPFax.Controls.Add(this.cmbComMode_ip);
            this.tabIPFax.Controls.Add(this.lblFaxProtocol_ip);
            this.tabIPFax.Controls.Add(this.cmbFaxProtocol_ip);
            this.tabIPFax.Controls.Add(this.lblLineSelect_ip);
            this.tabIPFax.Controls.Add(this.cmbLineSelect_ip);
            this.tabIPFax.Controls.Add(this.lblComProtocol_ip);
            this.tabIPFax.Controls.Add(this.cmbComProtocol_ip);
            this.tabIPFax.Controls.Add(this.lblUriComMode_ip);
            this.tabIPFax.Controls.Add(this.cmbUriComMode_ip);
            this.tabIPFax.Location = new System.Drawing.Point(4, 22);
            this.tabIPFax.Name = "tabIPFax";
            this.tabIPFax.Size = new System.Drawing.Size(432, 354);
            this.tabIPFax.TabIndex = 2;
            this.tabIPFax.Text = "IPファクス";
            this.tabIPFax.UseVisualStyleBackColor = true;
            // 
            // tabFile
            // 
            this.tabFile.Controls.Add(this.lblFileProtocol);
            this.tabFile.Controls.Add(this.cmbFileProtocol);
            this.tabFile.Controls.Add(this.lblFileHost);
            this.tabFile.Controls.Add(this.txtFileHost);
            this.tabFile.Controls.Add(this.lblFilePath);
            this.tabFile.Controls.Add(this.txtFilePath);
            this.tabFile.Controls.Add(this.lblFileUser);
            this.tabFile.Controls.Add(this.txtFileUser);
            this.tabFile.Controls.Add(this.lblFilePwd);
            this.tabFile.Controls.Add(this.txtFilePwd);
            this.tabFile.Controls.Add(this.chkPwdInputFlag);
            this.tabFile.Location = new System.Drawing.Point(4, 22);
            this.tabFile.Name = "tabFile";
            this.tabFile.Size = new System.Drawing.Size(432, 354);
            this.tabFile.TabIndex = 3;
            this.tabFile.Text = "ファイル";
            this.tabFile.UseVisualStyleBackColor = true;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.lblModelId);
            this.tabOther.Controls.Add(this.cmbModelId);
            this.tabOther.Controls.Add(this.lblModelDefaultType);
            this.tabOther.Controls.Add(this.clbModelDefaultType);
            this.tabOther.Controls.Add(this.lblAccessCode);
            this.tabOther.Controls.Add(this.txtAccessCode);
            this.tabOther.Controls.Add(this.lblLogTime);
            this.tabOther.Controls.Add(this.txtLogTime);
            this.tabOther.Location = new System.Drawing.Point(4, 22);
            this.tabOther.Name = "tabOther";
            this.tabOther.Size = new System.Drawing.Size(432, 354);
            this.tabOther.TabIndex = 4;
            this.tabOther.Text = "その他";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(10, 15);
            this.lblMailAddress.Text = "Eメールアドレス:";
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.TabIndex = 0;
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.Location = new System.Drawing.Point(150, 12);
            this.txtMailAddress.Size = new System.Drawing.Size(270, 19);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.TabIndex = 1;
            // 
            // chkEMailPartial
            // 
            this.chkEMailPartial.AutoSize = true;
            this.chkEMailPartial.Location = new System.Drawing.Point(150, 38);
            this.chkEMailPartial.Text = "Eメールを分割送信する";
            this.chkEMailPartial.Name = "chkEMailPartial";
            this.chkEMailPartial.TabIndex = 2;
            // 
            // lblIFaxAddress
            // 
            this.lblIFaxAddress.AutoSize = true;
            this.lblIFaxAddress.Location = new System.Drawing.Point(10, 67);
            this.lblIFaxAddress.Text = "Iファクスアドレス:";
            this.lblIFaxAddress.Name = "lblIFaxAddress";
            this.lblIFaxAddress.TabIndex = 3;
            // 
            // txtIFaxAddress
            // 
            this.txtIFaxAddress.Location = new System.Drawing.Point(150, 64);
            this.txtIFaxAddress.Size = new System.Drawing.Size(270, 19);
            this.txtIFaxAddress.Name = "txtIFaxAddress";
            this.txtIFaxAddress.TabIndex = 4;
            // 
            // lblTransSvcStr1
            // 
            this.lblTransSvcStr1.AutoSize = true;
            this.lblTransSvcStr1.Location = new System.Drawing.Point(10, 93);
            this.lblTransSvcStr1.Text = "定型文１:";
            this.lblTransSvcStr1.Name = "lblTransSvcStr1";
            this.lblTransSvcStr1.TabIndex = 5;
            // 
            // txtTransSvcStr1
            // 
            this.txtTransSvcStr1.Location = new System.Drawing.Point(150, 90);
            this.txtTransSvcStr1.Size = new System.Drawing.Size(270, 19);
            this.txtTransSvcStr1.Name = "txtTransSvcStr1";
            this.txtTransSvcStr1.TabIndex = 6;
            // 
            // lblTransSvcStr2
            // 
            this.lblTransSvcStr2.AutoSize = true;
            this.lblTransSvcStr2.Location = new System.Drawing.Point(10, 119);
            this.lblTransSvcStr2.Text = "定型文２:";
            this.lblTransSvcStr2.Name = "lblTransSvcStr2";
            this.lblTransSvcStr2.TabIndex = 7;
            // 
            // txtTransSvcStr2
            // 
            this.txtTransSvcStr2.Location = new System.Drawing.Point(150, 116);
            this.txtTransSvcStr2.Size = new System.Drawing.Size(270, 19);
            this.txtTransSvcStr2.Name = "txtTransSvcStr2";
            this.txtTransSvcStr2.TabIndex = 8;
            // 
            // lblIFaxMode
            // 
            this.lblIFaxMode.AutoSize = true;
            this.lblIFaxMode.Location = new System.Drawing.Point(10, 146);
            this.lblIFaxMode.Text = "モード選択:";
            this.lblIFaxMode.Name = "lblIFaxMode";
            this.lblIFaxMode.TabIndex = 9;
            // 
            // cmbIFaxMode
            // 
            this.cmbIFaxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIFaxMode.Location = new System.Drawing.Point(150, 142);
            this.cmbIFaxMode.Size = new System.Drawing.Size(120, 20);
            this.cmbIFaxMode.Name = "cmbIFaxMode";
            this.cmbIFaxMode.TabIndex = 10;
            // 
            // lblIFaxDirectMode
            // 
            this.lblIFaxDirectMode.AutoSize = true;
            this.lblIFaxDirectMode.Location = new System.Drawing.Point(10, 172);
            this.lblIFaxDirectMode.Text = "ダイレクト送信:";
            this.lblIFaxDirectMode.Name = "lblIFaxDirectMode";
            this.lblIFaxDirectMode.TabIndex = 11;
            // 
            // cmbIFaxDirectMode
            // 
            this.cmbIFaxDirectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIFaxDirectMode.Location = new System.Drawing.Point(150, 168);
            this.cmbIFaxDirectMode.Size = new System.Drawing.Size(120, 20);
            this.cmbIFaxDirectMode.Name = "cmbIFaxDirectMode";
            this.cmbIFaxDirectMode.TabIndex = 12;
            // 
            // chkIFaxPartial
            // 
            this.chkIFaxPartial.AutoSize = true;
            this.chkIFaxPartial.Location = new System.Drawing.Point(150, 194);
            this.chkIFaxPartial.Text = "Iファクスを分割送信する";
            this.chkIFaxPartial.Name = "chkIFaxPartial";
            this.chkIFaxPartial.TabIndex = 13;
            // 
            // chkIFaxClReception
            // 
            this.chkIFaxClReception.AutoSize = true;
            this.chkIFaxClReception.Location = new System.Drawing.Point(310, 194);
            this.chkIFaxClReception.Text = "カラー受信する";
            this.chkIFaxClReception.Name = "chkIFaxClReception";
            this.chkIFaxClReception.TabIndex = 14;
            // 
            // lblBwPaperSize
            // 
            this.lblBwPaperSize.AutoSize = true;
            this.lblBwPaperSize.Location = new System.Drawing.Point(10, 224);
            this.lblBwPaperSize.Text = "用紙サイズ:";
            this.lblBwPaperSize.Name = "lblBwPaperSize";
            this.lblBwPaperSize.TabIndex = 15;
            // 
            // clbBwPaperSize
            // 
            this.clbBwPaperSize.CheckOnClick = true;
            this.clbBwPaperSize.Location = new System.Drawing.Point(10, 240);
            this.clbBwPaperSize.Size = new System.Drawing.Size(80, 96);
            this.clbBwPaperSize.Name = "clbBwPaperSize";
            this.clbBwPaperSize.TabIndex = 16;
            // 
            // lblBwCompressionType
            // 
            this.lblBwCompressionType.AutoSize = true;
            this.lblBwCompressionType.Location = new System.Drawing.Point(94, 224);
            this.lblBwCompressionType.Text = "圧縮方式:";
            this.lblBwCompressionType.Name = "lblBwCompressionType";
            this.lblBwCompressionType.TabIndex = 17;
            // 
            // clbBwCompressionType
            // 
            this.clbBwCompressionType.CheckOnClick = true;
            this.clbBwCompressionType.Location = new System.Drawing.Point(94, 240);
            this.clbBwCompressionType.Size = new System.Drawing.Size(80, 96);
            this.clbBwCompressionType.Name = "clbBwCompressionType";
            this.clbBwCompressionType.TabIndex = 18;
            // 
            // lblBwResolution
            // 
            this.lblBwResolution.AutoSize = true;
            this.lblBwResolution.Location = new System.Drawing.Point(178, 224);
            this.lblBwResolution.Text = "解像度:";
            this.lblBwResolution.Name = "lblBwResolution";
            this.lblBwResolution.TabIndex = 19;
            // 
            // clbBwResolution
            // 
            this.clbBwResolution.CheckOnClick = true;
            this.clbBwResolution.Location = new System.Drawing.Point(178, 240);
            this.clbBwResolution.Size = new System.Drawing.Size(80, 96);
            this.clbBwResolution.Name = "clbBwResolution";
            this.clbBwResolution.TabIndex = 20;
            // 
            // lblClPaperSize
            // 
            this.lblClPaperSize.AutoSize = true;
            this.lblClPaperSize.Location = new System.Drawing.Point(262, 224);
            this.lblClPaperSize.Text = "カラー用紙:";
            this.lblClPaperSize.Name = "lblClPaperSize";
            this.lblClPaperSize.TabIndex = 21;
            // 
            // clbClPaperSize
            // 
            this.clbClPaperSize.CheckOnClick = true;
            this.clbClPaperSize.Location = new System.Drawing.Point(262, 240);
            this.clbClPaperSize.Size = new System.Drawing.Size(80, 96);
            this.clbClPaperSize.Name = "clbClPaperSize";
            this.clbClPaperSize.TabIndex = 22;
            // 
            // lblClResolution
            // 
            this.lblClResolution.AutoSize = true;
            this.lblClResolution.Location = new System.Drawing.Point(346, 224);
            this.lblClResolution.Text = "カラー解像度:";
            this.lblClResolution.Name = "lblClResolution";
            this.lblClResolution.TabIndex = 23;
            // 
            // clbClResolution
            // 
            this.clbClResolution.CheckOnClick = true;
            this.clbClResolution.Location = new System.Drawing.Point(346, 240);
            this.clbClResolution.Size = new System.Drawing.Size(80, 96);
            this.clbClResolution.Name = "clbClResolution";
            this.clbClResolution.TabIndex = 24;
            // 
            // lblDialData
            // 
            this.lblDialData.AutoSize = true;
            this.lblDialData.Location = new System.Drawing.Point(10, 15);
            this.lblDialData.Text = "ファクス番号:";
            this.lblDialData.Name = "lblDialData";
            this.lblDialData.TabIndex = 0;
            // 
            // txtDialData
            // 
            this.txtDialData.Location = new System.Drawing.Point(150, 12);
            this.txtDialData.Size = new System.Drawing.Size(200, 19);
            this.txtDialData.Name = "txtDialData";
            this.txtDialData.TabIndex = 1;
            // 
            // lblFaxSub
            // 
            this.lblFaxSub.AutoSize = true;
            this.lblFaxSub.Location = new System.Drawing.Point(10, 41);
            this.lblFaxSub.Text = "Fコード:";
            this.lblFaxSub.Name = "lblFaxSub";
            this.lblFaxSub.TabIndex = 2;
            // 
            // txtFaxSub
            // 
            this.txtFaxSub.Location = new System.Drawing.Point(150, 38);
            this.txtFaxSub.Size = new System.Drawing.Size(200, 19);
            this.txtFaxSub.Name = "txtFaxSub";
            this.txtFaxSub.TabIndex = 3;
            // 
            // lblFaxPwd
            // 
            this.lblFaxPwd.AutoSize = true;
            this.lblFaxPwd.Location = new System.Drawing.Point(10, 67);
            this.lblFaxPwd.Text = "パスワード:";
            this.lblFaxPwd.Name = "lblFaxPwd";
            this.lblFaxPwd.TabIndex = 4;
            // 
            // txtFaxPwd
            // 
            this.txtFaxPwd.Location = new System.Drawing.Point(150, 64);
            this.txtFaxPwd.Size = new System.Drawing.Size(200, 19);
            this.txtFaxPwd.Name = "txtFaxPwd";
            this.txtFaxPwd.TabIndex = 5;
            // 
            // lblTxStartSpeed
            // 
            this.lblTxStartSpeed.AutoSize = true;
            this.lblTxStartSpeed.Location = new System.Drawing.Point(10, 94);
            this.lblTxStartSpeed.Text = "送信スタートスピード:";
            this.lblTxStartSpeed.Name = "lblTxStartSpeed";
            this.lblTxStartSpeed.TabIndex = 6;
            // 
            // cmbTxStartSpeed
            // 
            this.cmbTxStartSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxStartSpeed.Location = new System.Drawing.Point(150, 90);
            this.cmbTxStartSpeed.Size = new System.Drawing.Size(120, 20);
            this.cmbTxStartSpeed.Name = "cmbTxStartSpeed";
            this.cmbTxStartSpeed.TabIndex = 7;
            // 
            // lblComMode
            // 
            this.lblComMode.AutoSize = true;
            this.lblComMode.Location = new System.Drawing.Point(10, 120);
            this.lblComMode.Text = "国際送信:";
            this.lblComMode.Name = "lblComMode";
            this.lblComMode.TabIndex = 8;
            // 
            // cmbComMode
            // 
            this.cmbComMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComMode.Location = new System.Drawing.Point(150, 116);
            this.cmbComMode.Size = new System.Drawing.Size(120, 20);
            this.cmbComMode.Name = "cmbComMode";
            this.cmbComMode.TabIndex = 9;
            // 
            // lblFaxProtocol
            // 
            this.lblFaxProtocol.AutoSize = true;
            this.lblFaxProtocol.Location = new System.Drawing.Point(10, 146);
            this.lblFaxProtocol.Text = "ECM送信:";
            this.lblFaxProtocol.Name = "lblFaxProtocol";
            this.lblFaxProtocol.TabIndex = 10;
            // 
            // cmbFaxProtocol
            // 
            this.cmbFaxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxProtocol.Location = new System.Drawing.Point(150, 142);
            this.cmbFaxProtocol.Size = new System.Drawing.Size(120, 20);
            this.cmbFaxProtocol.Name = "cmbFaxProtocol";
            this.cmbFaxProtocol.TabIndex = 11;
            // 
            // lblLineSelect
            // 
            this.lblLineSelect.AutoSize = true;
            this.lblLineSelect.Location = new System.Drawing.Point(10, 172);
            this.lblLineSelect.Text = "回線選択:";
            this.lblLineSelect.Name = "lblLineSelect";
            this.lblLineSelect.TabIndex = 12;
            // 
            // cmbLineSelect
            // 
            this.cmbLineSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineSelect.Location = new System.Drawing.Point(150, 168);
            this.cmbLineSelect.Size = new System.Drawing.Size(120, 20);
            this.cmbLineSelect.Name = "cmbLineSelect";
            this.cmbLineSelect.TabIndex = 13;
            // 
            // lblComProtocol
            // 
            this.lblComProtocol.AutoSize = true;
            this.lblComProtocol.Location = new System.Drawing.Point(10, 198);
            this.lblComProtocol.Text = "通信モード:";
            this.lblComProtocol.Name = "lblComProtocol";
            this.lblComProtocol.TabIndex = 14;
            // 
            // cmbComProtocol
            // 
            this.cmbComProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComProtocol.Location = new System.Drawing.Point(150, 194);
            this.cmbComProtocol.Size = new System.Drawing.Size(120, 20);
            this.cmbComProtocol.Name = "cmbComProtocol";
            this.cmbComProtocol.TabIndex = 15;
            // 
            // lblUriFlag_ip
            // 
            this.lblUriFlag_ip.AutoSize = true;
            this.lblUriFlag_ip.Location = new System.Drawing.Point(10, 16);
            this.lblUriFlag_ip.Text = "宛先の指定:";
            this.lblUriFlag_ip.Name = "lblUriFlag_ip";
            this.lblUriFlag_ip.TabIndex = 0;
            // 
            // cmbUriFlag_ip
            // 
            this.cmbUriFlag_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUriFlag_ip.Location = new System.Drawing.Point(150, 12);
            this.cmbUriFlag_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbUriFlag_ip.Name = "cmbUriFlag_ip";
            this.cmbUriFlag_ip.TabIndex = 1;
            // 
            // lblDialData_ip
            // 
            this.lblDialData_ip.AutoSize = true;
            this.lblDialData_ip.Location = new System.Drawing.Point(10, 41);
            this.lblDialData_ip.Text = "ファクス番号:";
            this.lblDialData_ip.Name = "lblDialData_ip";
            this.lblDialData_ip.TabIndex = 2;
            // 
            // txtDialData_ip
            // 
            this.txtDialData_ip.Location = new System.Drawing.Point(150, 38);
            this.txtDialData_ip.Size = new System.Drawing.Size(200, 19);
            this.txtDialData_ip.Name = "txtDialData_ip";
            this.txtDialData_ip.TabIndex = 3;
            // 
            // lblUri_ip
            // 
            this.lblUri_ip.AutoSize = true;
            this.lblUri_ip.Location = new System.Drawing.Point(10, 67);
            this.lblUri_ip.Text = "URI:";
            this.lblUri_ip.Name = "lblUri_ip";
            this.lblUri_ip.TabIndex = 4;
            // 
            // txtUri_ip
            // 
            this.txtUri_ip.Location = new System.Drawing.Point(150, 64);
            this.txtUri_ip.Size = new System.Drawing.Size(270, 19);
            this.txtUri_ip.Name = "txtUri_ip";
            this.txtUri_ip.TabIndex = 5;
            // 
            // lblFaxSub_ip
            // 
            this.lblFaxSub_ip.AutoSize = true;
            this.lblFaxSub_ip.Location = new System.Drawing.Point(10, 93);
            this.lblFaxSub_ip.Text = "Fコード:";
            this.lblFaxSub_ip.Name = "lblFaxSub_ip";
            this.lblFaxSub_ip.TabIndex = 6;
            // 
            // txtFaxSub_ip
            // 
            this.txtFaxSub_ip.Location = new System.Drawing.Point(150, 90);
            this.txtFaxSub_ip.Size = new System.Drawing.Size(200, 19);
            this.txtFaxSub_ip.Name = "txtFaxSub_ip";
            this.txtFaxSub_ip.TabIndex = 7;
            // 
            // lblFaxPwd_ip
            // 
            this.lblFaxPwd_ip.AutoSize = true;
            this.lblFaxPwd_ip.Location = new System.Drawing.Point(10, 119);
            this.lblFaxPwd_ip.Text = "パスワード:";
            this.lblFaxPwd_ip.Name = "lblFaxPwd_ip";
            this.lblFaxPwd_ip.TabIndex = 8;
            // 
            // txtFaxPwd_ip
            // 
            this.txtFaxPwd_ip.Location = new System.Drawing.Point(150, 116);
            this.txtFaxPwd_ip.Size = new System.Drawing.Size(200, 19);
            this.txtFaxPwd_ip.Name = "txtFaxPwd_ip";
            this.txtFaxPwd_ip.TabIndex = 9;
            // 
            // lblTxStartSpeed_ip
            // 
            this.lblTxStartSpeed_ip.AutoSize = true;
            this.lblTxStartSpeed_ip.Location = new System.Drawing.Point(10, 146);
            this.lblTxStartSpeed_ip.Text = "送信スタートスピード:";
            this.lblTxStartSpeed_ip.Name = "lblTxStartSpeed_ip";
            this.lblTxStartSpeed_ip.TabIndex = 10;
            // 
            // cmbTxStartSpeed_ip
            // 
            this.cmbTxStartSpeed_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxStartSpeed_ip.Location = new System.Drawing.Point(150, 142);
            this.cmbTxStartSpeed_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbTxStartSpeed_ip.Name = "cmbTxStartSpeed_ip";
            this.cmbTxStartSpeed_ip.TabIndex = 11;
            // 
            // lblComMode_ip
            // 
            this.lblComMode_ip.AutoSize = true;
            this.lblComMode_ip.Location = new System.Drawing.Point(10, 172);
            this.lblComMode_ip.Text = "国際送信:";
            this.lblComMode_ip.Name = "lblComMode_ip";
            this.lblComMode_ip.TabIndex = 12;
            // 
            // cmbComMode_ip
            // 
            this.cmbComMode_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComMode_ip.Location = new System.Drawing.Point(150, 168);
            this.cmbComMode_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbComMode_ip.Name = "cmbComMode_ip";
            this.cmbComMode_ip.TabIndex = 13;
            // 
            // lblFaxProtocol_ip
            // 
            this.lblFaxProtocol_ip.AutoSize = true;
            this.lblFaxProtocol_ip.Location = new System.Drawing.Point(10, 198);
            this.lblFaxProtocol_ip.Text = "ECM送信:";
            this.lblFaxProtocol_ip.Name = "lblFaxProtocol_ip";
            this.lblFaxProtocol_ip.TabIndex = 14;
            // 
            // cmbFaxProtocol_ip
            // 
            this.cmbFaxProtocol_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFaxProtocol_ip.Location = new System.Drawing.Point(150, 194);
            this.cmbFaxProtocol_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbFaxProtocol_ip.Name = "cmbFaxProtocol_ip";
            this.cmbFaxProtocol_ip.TabIndex = 15;
            // 
            // lblLineSelect_ip
            // 
            this.lblLineSelect_ip.AutoSize = true;
            this.lblLineSelect_ip.Location = new System.Drawing.Point(10, 224);
            this.lblLineSelect_ip.Text = "回線選択:";
            this.lblLineSelect_ip.Name = "lblLineSelect_ip";
            this.lblLineSelect_ip.TabIndex = 16;
            // 
            // cmbLineSelect_ip
            // 
            this.cmbLineSelect_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineSelect_ip.Location = new System.Drawing.Point(150, 220);
            this.cmbLineSelect_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbLineSelect_ip.Name = "cmbLineSelect_ip";
            this.cmbLineSelect_ip.TabIndex = 17;
            // 
            // lblComProtocol_ip
            // 
            this.lblComProtocol_ip.AutoSize = true;
            this.lblComProtocol_ip.Location = new System.Drawing.Point(10, 250);
            this.lblComProtocol_ip.Text = "通信モード:";
            this.lblComProtocol_ip.Name = "lblComProtocol_ip";
            this.lblComProtocol_ip.TabIndex = 18;
            // 
            // cmbComProtocol_ip
            // 
            this.cmbComProtocol_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComProtocol_ip.Location = new System.Drawing.Point(150, 246);
            this.cmbComProtocol_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbComProtocol_ip.Name = "cmbComProtocol_ip";
            this.cmbComProtocol_ip.TabIndex = 19;
            // 
            // lblUriComMode_ip
            // 
            this.lblUriComMode_ip.AutoSize = true;
            this.lblUriComMode_ip.Location = new System.Drawing.Point(10, 276);
            this.lblUriComMode_ip.Text = "URI通信モード:";
            this.lblUriComMode_ip.Name = "lblUriComMode_ip";
            this.lblUriComMode_ip.TabIndex = 20;
            // 
            // cmbUriComMode_ip
            // 
            this.cmbUriComMode_ip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUriComMode_ip.Location = new System.Drawing.Point(150, 272);
            this.cmbUriComMode_ip.Size = new System.Drawing.Size(120, 20);
            this.cmbUriComMode_ip.Name = "cmbUriComMode_ip";
            this.cmbUriComMode_ip.TabIndex = 21;
            // 
            // lblFileProtocol
            // 
            this.lblFileProtocol.AutoSize = true;
            this.lblFileProtocol.Location = new System.Drawing.Point(10, 16);
            this.lblFileProtocol.Text = "プロトコル:";
            this.lblFileProtocol.Name = "lblFileProtocol";
            this.lblFileProtocol.TabIndex = 0;
            // 
            // cmbFileProtocol
            // 
            this.cmbFileProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileProtocol.Location = new System.Drawing.Point(150, 12);
            this.cmbFileProtocol.Size = new System.Drawing.Size(120, 20);
            this.cmbFileProtocol.Name = "cmbFileProtocol";
            this.cmbFileProtocol.TabIndex = 1;
            // 
            // lblFileHost
            // 
            this.lblFileHost.AutoSize = true;
            this.lblFileHost.Location = new System.Drawing.Point(10, 41);
            this.lblFileHost.Text = "ホスト名:";
            this.lblFileHost.Name = "lblFileHost";
            this.lblFileHost.TabIndex = 2;
            // 
            // txtFileHost
            // 
            this.txtFileHost.Location = new System.Drawing.Point(150, 38);
            this.txtFileHost.Size = new System.Drawing.Size(270, 19);
            this.txtFileHost.Name = "txtFileHost";
            this.txtFileHost.TabIndex = 3;
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(10, 67);
            this.lblFilePath.Text = "パス:";
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.TabIndex = 4;
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(150, 64);
            this.txtFilePath.Size = new System.Drawing.Size(270, 19);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.TabIndex = 5;
            // 
            // lblFileUser
            // 
            this.lblFileUser.AutoSize = true;
            this.lblFileUser.Location = new System.Drawing.Point(10, 93);
            this.lblFileUser.Text = "ユーザ名:";
            this.lblFileUser.Name = "lblFileUser";
            this.lblFileUser.TabIndex = 6;
            // 
            // txtFileUser
            // 
            this.txtFileUser.Location = new System.Drawing.Point(150, 90);
            this.txtFileUser.Size = new System.Drawing.Size(200, 19);
            this.txtFileUser.Name = "txtFileUser";
            this.txtFileUser.TabIndex = 7;
            // 
            // lblFilePwd
            // 
            this.lblFilePwd.AutoSize = true;
            this.lblFilePwd.Location = new System.Drawing.Point(10, 119);
            this.lblFilePwd.Text = "パスワード:";
            this.lblFilePwd.Name = "lblFilePwd";
            this.lblFilePwd.TabIndex = 8;
            // 
            // txtFilePwd
            // 
            this.txtFilePwd.Location = new System.Drawing.Point(150, 116);
            this.txtFilePwd.Size = new System.Drawing.Size(200, 19);
            this.txtFilePwd.Name = "txtFilePwd";
            this.txtFilePwd.TabIndex = 9;
            // 
            // chkPwdInputFlag
            // 
            this.chkPwdInputFlag.AutoSize = true;
            this.chkPwdInputFlag.Location = new System.Drawing.Point(150, 142);
            this.chkPwdInputFlag.Text = "送信時にパスワードを入力する";
            this.chkPwdInputFlag.Name = "chkPwdInputFlag";
            this.chkPwdInputFlag.TabIndex = 10;
            // 
            // lblModelId
            // 
            this.lblModelId.AutoSize = true;
            this.lblModelId.Location = new System.Drawing.Point(10, 16);
            this.lblModelId.Text = "標準の機種グループ:";
            this.lblModelId.Name = "lblModelId";
            this.lblModelId.TabIndex = 0;
            // 
            // cmbModelId
            // 
            this.cmbModelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelId.Location = new System.Drawing.Point(150, 12);
            this.cmbModelId.Size = new System.Drawing.Size(270, 20);
            this.cmbModelId.Name = "cmbModelId";
            this.cmbModelId.TabIndex = 1;
            // 
            // lblModelDefaultType
            // 
            this.lblModelDefaultType.AutoSize = true;
            this.lblModelDefaultType.Location = new System.Drawing.Point(10, 41);
            this.lblModelDefaultType.Text = "標準の宛先の種類:";
            this.lblModelDefaultType.Name = "lblModelDefaultType";
            this.lblModelDefaultType.TabIndex = 2;
            // 
            // clbModelDefaultType
            // 
            this.clbModelDefaultType.CheckOnClick = true;
            this.clbModelDefaultType.Location = new System.Drawing.Point(150, 38);
            this.clbModelDefaultType.Size = new System.Drawing.Size(270, 130);
            this.clbModelDefaultType.Name = "clbModelDefaultType";
            this.clbModelDefaultType.TabIndex = 3;
            // 
            // lblAccessCode
            // 
            this.lblAccessCode.AutoSize = true;
            this.lblAccessCode.Location = new System.Drawing.Point(10, 179);
            this.lblAccessCode.Text = "アクセス番号:";
            this.lblAccessCode.Name = "lblAccessCode";
            this.lblAccessCode.TabIndex = 4;
            // 
            // txtAccessCode
            // 
            this.txtAccessCode.Location = new System.Drawing.Point(150, 176);
            this.txtAccessCode.Size = new System.Drawing.Size(100, 19);
            this.txtAccessCode.Name = "txtAccessCode";
            this.txtAccessCode.TabIndex = 5;
            // 
            // lblLogTime
            // 
            this.lblLogTime.AutoSize = true;
            this.lblLogTime.Location = new System.Drawing.Point(10, 205);
            this.lblLogTime.Text = "ログ保存期間(日):";
            this.lblLogTime.Name = "lblLogTime";
            this.lblLogTime.TabIndex = 6;
            // 
            // txtLogTime
            // 
            this.txtLogTime.Location = new System.Drawing.Point(150, 202);
            this.txtLogTime.Size = new System.Drawing.Size(60, 19);
            this.txtLogTime.Name = "txtLogTime";
            this.txtLogTime.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(456, 30);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(456, 59);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 2;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // SettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(556, 396);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            this.Load += new System.EventHandler(this.SettingDlg_Load);
            this.tabSetting.ResumeLayout(false);
            this.tabMail.ResumeLayout(false);
            this.tabMail.PerformLayout();
            this.tabFax.ResumeLayout(false);
            this.tabFax.PerformLayout();
            this.tabIPFax.ResumeLayout(false);
            this.tabIPFax.PerformLayout();
            this.tabFile.ResumeLayout(false);
            this.tabFile.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.tabOther.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabSetting;
        private System.Windows.Forms.TabPage tabMail;
        private System.Windows.Forms.TabPage tabFax;
        private System.Windows.Forms.TabPage tabIPFax;
        private System.Windows.Forms.TabPage tabFile;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.TextBox txtMailAddress;
        private System.Windows.Forms.CheckBox chkEMailPartial;
        private System.Windows.Forms.Label lblIFaxAddress;
        private System.Windows.Forms.TextBox txtIFaxAddress;
        private System.Windows.Forms.Label lblTransSvcStr1;
        private System.Windows.Forms.TextBox txtTransSvcStr1;
        private System.Windows.Forms.Label lblTransSvcStr2;
        private System.Windows.Forms.TextBox txtTransSvcStr2;
        private System.Windows.Forms.Label lblIFaxMode;
        private System.Windows.Forms.ComboBox cmbIFaxMode;
        private System.Windows.Forms.Label lblIFaxDirectMode;
        private System.Windows.Forms.ComboBox cmbIFaxDirectMode;
        private System.Windows.Forms.CheckBox chkIFaxPartial;
        private System.Windows.Forms.CheckBox chkIFaxClReception;
        private System.Windows.Forms.Label lblBwPaperSize;
        private System.Windows.Forms.CheckedListBox clbBwPaperSize;
        private System.Windows.Forms.Label lblBwCompressionType;
        private System.Windows.Forms.CheckedListBox clbBwCompressionType;
        private System.Windows.Forms.Label lblBwResolution;
        private System.Windows.Forms.CheckedListBox clbBwResolution;
        private System.Windows.Forms.Label lblClPaperSize;
        private System.Windows.Forms.CheckedListBox clbClPaperSize;
        private System.Windows.Forms.Label lblClResolution;
        private System.Windows.Forms.CheckedListBox clbClResolution;
        private System.Windows.Forms.Label lblDialData;
        private System.Windows.Forms.TextBox txtDialData;
        private System.Windows.Forms.Label lblFaxSub;
        private System.Windows.Forms.TextBox txtFaxSub;
        private System.Windows.Forms.Label lblFaxPwd;
        private System.Windows.Forms.TextBox txtFaxPwd;
        private System.Windows.Forms.Label lblTxStartSpeed;
        private System.Windows.Forms.ComboBox cmbTxStartSpeed;
        private System.Windows.Forms.Label lblComMode;
        private System.Windows.Forms.ComboBox cmbComMode;
        private System.Windows.Forms.Label lblFaxProtocol;
        private System.Windows.Forms.ComboBox cmbFaxProtocol;
        private System.Windows.Forms.Label lblLineSelect;
        private System.Windows.Forms.ComboBox cmbLineSelect;
        private System.Windows.Forms.Label lblComProtocol;
        private System.Windows.Forms.ComboBox cmbComProtocol;
        private System.Windows.Forms.Label lblUriFlag_ip;
        private System.Windows.Forms.ComboBox cmbUriFlag_ip;
        private System.Windows.Forms.Label lblDialData_ip;
        private System.Windows.Forms.TextBox txtDialData_ip;
        private System.Windows.Forms.Label lblUri_ip;
        private System.Windows.Forms.TextBox txtUri_ip;
        private System.Windows.Forms.Label lblFaxSub_ip;
        private System.Windows.Forms.TextBox txtFaxSub_ip;
        private System.Windows.Forms.Label lblFaxPwd_ip;
        private System.Windows.Forms.TextBox txtFaxPwd_ip;
        private System.Windows.Forms.Label lblTxStartSpeed_ip;
        private System.Windows.Forms.ComboBox cmbTxStartSpeed_ip;
        private System.Windows.Forms.Label lblComMode_ip;
        private System.Windows.Forms.ComboBox cmbComMode_ip;
        private System.Windows.Forms.Label lblFaxProtocol_ip;
        private System.Windows.Forms.ComboBox cmbFaxProtocol_ip;
        private System.Windows.Forms.Label lblLineSelect_ip;
        private System.Windows.Forms.ComboBox cmbLineSelect_ip;
        private System.Windows.Forms.Label lblComProtocol_ip;
        private System.Windows.Forms.ComboBox cmbComProtocol_ip;
        private System.Windows.Forms.Label lblUriComMode_ip;
        private System.Windows.Forms.ComboBox cmbUriComMode_ip;
        private System.Windows.Forms.Label lblFileProtocol;
        private System.Windows.Forms.ComboBox cmbFileProtocol;
        private System.Windows.Forms.Label lblFileHost;
        private System.Windows.Forms.TextBox txtFileHost;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblFileUser;
        private System.Windows.Forms.TextBox txtFileUser;
        private System.Windows.Forms.Label lblFilePwd;
        private System.Windows.Forms.TextBox txtFilePwd;
        private System.Windows.Forms.CheckBox chkPwdInputFlag;
        private System.Windows.Forms.Label lblModelId;
        private System.Windows.Forms.ComboBox cmbModelId;
        private System.Windows.Forms.Label lblModelDefaultType;
        private System.Windows.Forms.CheckedListBox clbModelDefaultType;
        private System.Windows.Forms.Label lblAccessCode;
        private System.Windows.Forms.TextBox txtAccessCode;
        private System.Windows.Forms.Label lblLogTime;
        private System.Windows.Forms.TextBox txtLogTime;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button bntCancel;
    }
}
