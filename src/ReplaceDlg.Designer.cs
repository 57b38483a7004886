using System;
using System.Windows.Forms;

namespace BelnoTo
{
	public partial class ReplaceDlg
	{
		//Form は dispose をオーバーライドして、コンポーネント一覧をクリーンアップします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.txtFindValue = new System.Windows.Forms.TextBox();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.txtReplaceValue = new System.Windows.Forms.TextBox();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnAllReplace = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtFindValue
            // 
            this.txtFindValue.Location = new System.Drawing.Point(123, 28);
            this.txtFindValue.Name = "txtFindValue";
            this.txtFindValue.Size = new System.Drawing.Size(265, 19);
            this.txtFindValue.TabIndex = 1;
            this.txtFindValue.TextChanged += new System.EventHandler(this.txtFindValue_TextChanged);
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoSize = true;
            this.lblTitle1.Location = new System.Drawing.Point(16, 31);
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(83, 12);
            this.lblTitle1.TabIndex = 0;
            this.lblTitle1.Text = "検索文字列(&N):";
            // 
            // txtReplaceValue
            // 
            this.txtReplaceValue.Location = new System.Drawing.Point(124, 64);
            this.txtReplaceValue.Name = "txtReplaceValue";
            this.txtReplaceValue.Size = new System.Drawing.Size(265, 19);
            this.txtReplaceValue.TabIndex = 3;
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoSize = true;
            this.lblTitle2.Location = new System.Drawing.Point(16, 67);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new System.Drawing.Size(104, 12);
            this.lblTitle2.TabIndex = 2;
            this.lblTitle2.Text = "置換後の文字列(&P):";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(395, 81);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(85, 22);
            this.bntCancel.TabIndex = 7;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            this.bntCancel.Click += new System.EventHandler(this.bntCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(395, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(85, 22);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "次を検索(&F)";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReplace.Enabled = false;
            this.btnReplace.Location = new System.Drawing.Point(395, 32);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(85, 22);
            this.btnReplace.TabIndex = 5;
            this.btnReplace.Text = "置換";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAllReplace
            // 
            this.btnAllReplace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAllReplace.Enabled = false;
            this.btnAllReplace.Location = new System.Drawing.Point(395, 56);
            this.btnAllReplace.Name = "btnAllReplace";
            this.btnAllReplace.Size = new System.Drawing.Size(85, 22);
            this.btnAllReplace.TabIndex = 6;
            this.btnAllReplace.Text = "全てを置換";
            this.btnAllReplace.UseVisualStyleBackColor = true;
            this.btnAllReplace.Click += new System.EventHandler(this.btnAllReplace_Click);
            // 
            // ReplaceDlg
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(494, 118);
            this.Controls.Add(this.btnAllReplace);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtReplaceValue);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.txtFindValue);
            this.Controls.Add(this.lblTitle1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "置換";
            this.Activated += new System.EventHandler(this.ReplaceDlg_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReplaceDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private TextBox txtFindValue;
        private Label lblTitle1;
        private TextBox txtReplaceValue;
        private Label lblTitle2;
        private Button bntCancel;
        private Button btnNext;
        private Button btnReplace;
        private Button btnAllReplace;
    }
}
