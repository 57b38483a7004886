namespace BelnoTo
{
    partial class GroupDlg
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
            this.lblAddressListNo = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbAddressListNo = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lsvMember = new System.Windows.Forms.ListView();
            this.colSeqNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colKind = new System.Windows.Forms.ColumnHeader();
            this.chkMoveBox = new System.Windows.Forms.CheckBox();
            this.cmbBox = new System.Windows.Forms.ComboBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.txtOneTouchName = new System.Windows.Forms.TextBox();
            this.lblOneTouchName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAddressListNo
            // 
            this.lblAddressListNo.AutoSize = true;
            this.lblAddressListNo.Location = new System.Drawing.Point(12, 14);
            this.lblAddressListNo.Name = "lblAddressListNo";
            this.lblAddressListNo.Size = new System.Drawing.Size(67, 12);
            this.lblAddressListNo.TabIndex = 0;
            this.lblAddressListNo.Text = "宛先表番号:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 39);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "宛先名:";
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(12, 66);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 15;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbAddressListNo
            // 
            this.cmbAddressListNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressListNo.FormattingEnabled = true;
            this.cmbAddressListNo.Location = new System.Drawing.Point(148, 9);
            this.cmbAddressListNo.Name = "cmbAddressListNo";
            this.cmbAddressListNo.Size = new System.Drawing.Size(98, 20);
            this.cmbAddressListNo.TabIndex = 1;
            this.cmbAddressListNo.SelectedIndexChanged += new System.EventHandler(this.cmbAddressListNo_SelectedIndexChanged);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(148, 35);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(200, 19);
            this.txtName.TabIndex = 3;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(148, 61);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(200, 19);
            this.txtFurigana.TabIndex = 5;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(14, 87);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 24);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "ﾒﾝﾊﾞｰ追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(91, 87);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(71, 24);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // lsvMember
            // 
            this.lsvMember.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSeqNo,
            this.colName,
            this.colAddress,
            this.colKind});
            this.lsvMember.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lsvMember.FullRowSelect = true;
            this.lsvMember.GridLines = true;
            this.lsvMember.Location = new System.Drawing.Point(14, 117);
            this.lsvMember.Name = "lsvMember";
            this.lsvMember.Size = new System.Drawing.Size(483, 196);
            this.lsvMember.TabIndex = 9;
            this.lsvMember.UseCompatibleStateImageBehavior = false;
            this.lsvMember.View = System.Windows.Forms.View.Details;
            this.lsvMember.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMember_ColumnClick_1);
            this.lsvMember.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lsvMember_ColumnWidthChanging_1);
            // 
            // colSeqNo
            // 
            this.colSeqNo.Text = "SeqNo";
            this.colSeqNo.Width = 0;
            // 
            // colName
            // 
            this.colName.Text = "宛先名";
            this.colName.Width = 130;
            // 
            // colAddress
            // 
            this.colAddress.Text = "宛先";
            this.colAddress.Width = 220;
            // 
            // colKind
            // 
            this.colKind.Text = "種類";
            this.colKind.Width = 117;
            // 
            // chkMoveBox
            // 
            this.chkMoveBox.AutoSize = true;
            this.chkMoveBox.Location = new System.Drawing.Point(14, 322);
            this.chkMoveBox.Name = "chkMoveBox";
            this.chkMoveBox.Size = new System.Drawing.Size(92, 16);
            this.chkMoveBox.TabIndex = 10;
            this.chkMoveBox.Text = "ボックスへ移動";
            this.chkMoveBox.UseVisualStyleBackColor = true;
            this.chkMoveBox.CheckedChanged += new System.EventHandler(this.chkMoveBox_CheckedChanged);
            // 
            // cmbBox
            // 
            this.cmbBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox.FormattingEnabled = true;
            this.cmbBox.Location = new System.Drawing.Point(119, 319);
            this.cmbBox.Name = "cmbBox";
            this.cmbBox.Size = new System.Drawing.Size(71, 20);
            this.cmbBox.TabIndex = 11;
            this.cmbBox.SelectedIndexChanged += new System.EventHandler(this.cmbBox_SelectedIndexChanged);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(16, 355);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 12;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(119, 352);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(83, 19);
            this.txtAccessNo.TabIndex = 13;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtOneTouchName
            // 
            this.txtOneTouchName.Location = new System.Drawing.Point(148, 61);
            this.txtOneTouchName.Name = "txtOneTouchName";
            this.txtOneTouchName.Size = new System.Drawing.Size(200, 19);
            this.txtOneTouchName.TabIndex = 6;
            this.txtOneTouchName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouchName
            // 
            this.lblOneTouchName.AutoSize = true;
            this.lblOneTouchName.Location = new System.Drawing.Point(12, 66);
            this.lblOneTouchName.Name = "lblOneTouchName";
            this.lblOneTouchName.Size = new System.Drawing.Size(73, 12);
            this.lblOneTouchName.TabIndex = 4;
            this.lblOneTouchName.Text = "ワンタッチ名称:";
            // 
            // GroupDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(509, 383);
            this.Controls.Add(this.txtOneTouchName);
            this.Controls.Add(this.lblOneTouchName);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.cmbBox);
            this.Controls.Add(this.chkMoveBox);
            this.Controls.Add(this.lsvMember);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cmbAddressListNo);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblAddressListNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グループ";
            this.Load += new System.EventHandler(this.GroupDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAddressListNo;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbAddressListNo;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ListView lsvMember;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colKind;
        private System.Windows.Forms.CheckBox chkMoveBox;
        private System.Windows.Forms.ComboBox cmbBox;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.TextBox txtOneTouchName;
        private System.Windows.Forms.Label lblOneTouchName;
        private System.Windows.Forms.ColumnHeader colSeqNo;
    }
}
