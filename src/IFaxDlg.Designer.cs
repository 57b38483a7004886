namespace BelnoTo
{
    partial class IFaxDlg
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
            this.lblMailAddress = new System.Windows.Forms.Label();
            this.txtMailAddress = new System.Windows.Forms.TextBox();
            this.lblTransStr1 = new System.Windows.Forms.Label();
            this.txtTransStr1 = new System.Windows.Forms.TextBox();
            this.lblTransStr2 = new System.Windows.Forms.Label();
            this.txtTransStr2 = new System.Windows.Forms.TextBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.lblLine1 = new System.Windows.Forms.Label();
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
            this.lblFurigana.Location = new System.Drawing.Point(8, 42);
            this.lblFurigana.Name = "lblFurigana";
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
            this.lblOneTouch.Location = new System.Drawing.Point(8, 71);
            this.lblOneTouch.Name = "lblOneTouch";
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
            // lblMailAddress
            // 
            this.lblMailAddress.AutoSize = true;
            this.lblMailAddress.Location = new System.Drawing.Point(8, 106);
            this.lblMailAddress.Name = "lblMailAddress";
            this.lblMailAddress.TabIndex = 6;
            this.lblMailAddress.Text = "Iファクスアドレス:";
            // 
            // txtMailAddress
            // 
            this.txtMailAddress.Location = new System.Drawing.Point(157, 102);
            this.txtMailAddress.Name = "txtMailAddress";
            this.txtMailAddress.Size = new System.Drawing.Size(224, 19);
            this.txtMailAddress.TabIndex = 7;
            this.txtMailAddress.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTransStr1
            // 
            this.lblTransStr1.AutoSize = true;
            this.lblTransStr1.Location = new System.Drawing.Point(8, 135);
            this.lblTransStr1.Name = "lblTransStr1";
            this.lblTransStr1.TabIndex = 8;
            this.lblTransStr1.Text = "定型文１:";
            // 
            // txtTransStr1
            // 
            this.txtTransStr1.Location = new System.Drawing.Point(157, 131);
            this.txtTransStr1.Name = "txtTransStr1";
            this.txtTransStr1.Size = new System.Drawing.Size(224, 19);
            this.txtTransStr1.TabIndex = 9;
            this.txtTransStr1.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblTransStr2
            // 
            this.lblTransStr2.AutoSize = true;
            this.lblTransStr2.Location = new System.Drawing.Point(8, 164);
            this.lblTransStr2.Name = "lblTransStr2";
            this.lblTransStr2.TabIndex = 10;
            this.lblTransStr2.Text = "定型文２:";
            // 
            // txtTransStr2
            // 
            this.txtTransStr2.Location = new System.Drawing.Point(157, 160);
            this.txtTransStr2.Name = "txtTransStr2";
            this.txtTransStr2.Size = new System.Drawing.Size(224, 19);
            this.txtTransStr2.TabIndex = 11;
            this.txtTransStr2.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(8, 193);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.TabIndex = 12;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(157, 189);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 13;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(10, 94);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(500, 2);
            this.lblLine1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 222);
            this.label1.Name = "label1";
            this.label1.TabIndex = 15;
            this.label1.Text = "機種による制限があります。\u3000詳細はヘルプをご覧ください。";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 16;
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
            this.bntCancel.TabIndex = 17;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // IFaxDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(520, 245);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblMailAddress);
            this.Controls.Add(this.txtMailAddress);
            this.Controls.Add(this.lblTransStr1);
            this.Controls.Add(this.txtTransStr1);
            this.Controls.Add(this.lblTransStr2);
            this.Controls.Add(this.txtTransStr2);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bntCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IFaxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Iファクス";
            this.Load += new System.EventHandler(this.IFaxDlg_Load);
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
        private System.Windows.Forms.Label lblMailAddress;
        private System.Windows.Forms.TextBox txtMailAddress;
        private System.Windows.Forms.Label lblTransStr1;
        private System.Windows.Forms.TextBox txtTransStr1;
        private System.Windows.Forms.Label lblTransStr2;
        private System.Windows.Forms.TextBox txtTransStr2;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button bntCancel;
    }
}
