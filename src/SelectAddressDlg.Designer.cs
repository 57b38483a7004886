using System;
using System.Windows.Forms;

namespace BelnoTo
{
	public partial class SelectAddressDlg
	{
		//Form は dispose をオーバーライドして、コンポーネント一覧をクリーンアップします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
        private void InitializeComponent()
        {
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblLable1 = new System.Windows.Forms.Label();
            this.cmbAddressKind = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(248, 37);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 3;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(248, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 22);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblLable1
            // 
            this.lblLable1.AutoSize = true;
            this.lblLable1.Location = new System.Drawing.Point(23, 12);
            this.lblLable1.Name = "lblLable1";
            this.lblLable1.Size = new System.Drawing.Size(198, 12);
            this.lblLable1.TabIndex = 0;
            this.lblLable1.Text = "作成する宛先の種類を選択してください。";
            // 
            // cmbAddressKind
            // 
            this.cmbAddressKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddressKind.FormattingEnabled = true;
            this.cmbAddressKind.Location = new System.Drawing.Point(25, 32);
            this.cmbAddressKind.Name = "cmbAddressKind";
            this.cmbAddressKind.Size = new System.Drawing.Size(129, 20);
            this.cmbAddressKind.TabIndex = 1;
            // 
            // SelectAddressDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(344, 68);
            this.Controls.Add(this.cmbAddressKind);
            this.Controls.Add(this.lblLable1);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAddressDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "宛先の種類選択";
            this.Load += new System.EventHandler(this.SelectAddressDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private Button bntCancel;
        private Button btnOK;
        private Label lblLable1;
        private ComboBox cmbAddressKind;
    }
}
