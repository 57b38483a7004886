namespace BelnoTo
{
    partial class AddressListDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblKind = new System.Windows.Forms.Label();
            this.cmbKind = new System.Windows.Forms.ComboBox();
            this.lsvMember = new System.Windows.Forms.ListView();
            this.colSeqNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colKind = new System.Windows.Forms.ColumnHeader();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(13, 14);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(31, 12);
            this.lblKind.TabIndex = 0;
            this.lblKind.Text = "種類:";
            // 
            // cmbKind
            // 
            this.cmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKind.FormattingEnabled = true;
            this.cmbKind.Location = new System.Drawing.Point(70, 12);
            this.cmbKind.Name = "cmbKind";
            this.cmbKind.Size = new System.Drawing.Size(84, 20);
            this.cmbKind.TabIndex = 1;
            this.cmbKind.SelectedIndexChanged += new System.EventHandler(this.cmbKind_SelectedIndexChanged);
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
            this.lsvMember.Location = new System.Drawing.Point(12, 47);
            this.lsvMember.Name = "lsvMember";
            this.lsvMember.Size = new System.Drawing.Size(448, 233);
            this.lsvMember.TabIndex = 17;
            this.lsvMember.UseCompatibleStateImageBehavior = false;
            this.lsvMember.View = System.Windows.Forms.View.Details;
            this.lsvMember.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMember_ColumnClick);
            this.lsvMember.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lsvMember_ColumnWidthChanging);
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
            this.colKind.Width = 80;
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(375, 286);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 19;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(284, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AddressListDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(474, 318);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lsvMember);
            this.Controls.Add(this.cmbKind);
            this.Controls.Add(this.lblKind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressListDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "宛先一覧";
            this.Load += new System.EventHandler(this.AddressListDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cmbKind;
        private System.Windows.Forms.ListView lsvMember;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colKind;
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ColumnHeader colSeqNo;
    }
}
