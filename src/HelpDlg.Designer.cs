namespace BelnoTo
{
    partial class HelpDlg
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Location = new System.Drawing.Point(12, 12);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.Size = new System.Drawing.Size(460, 300);
            this.txtHelp.TabIndex = 1;
            this.txtHelp.TabStop = false;
            this.txtHelp.Text = "【アドレス帳エディタの使い方】\r\n"
                + "\r\n"
                + "■新規作成\r\n"
                + "　機種グループ、作成する宛先の種類、宛先表（標準の宛先表／ワンタッチ宛先表）を選んで、空の宛先表を作ります。\r\n"
                + "■開く\r\n"
                + "　アドレス帳ファイル(.abk)またはCSVファイルを開きます。ファイルを一覧へドラッグしても開けます。\r\n"
                + "■取り込み\r\n"
                + "　アドレス帳ファイルやCSVファイルの宛先を、開いている宛先表に追加します。取り込めなかった宛先はログに表示されます。\r\n"
                + "■保存\r\n"
                + "　宛先表をアドレス帳ファイル(.abk)に保存します。保存の前にエラーチェックを行います。\r\n"
                + "■CSV出力\r\n"
                + "　宛先表をCSVファイルに出力します。\r\n"
                + "■編集\r\n"
                + "　一覧の行を追加・変更・削除します。一覧のセルに直接入力するか、宛先の詳細画面で入力します。\r\n"
                + "■検索・置換\r\n"
                + "　一覧の中の文字列を検索し、置き換えます。\r\n"
                + "■エラーチェック\r\n"
                + "　宛先表の内容が選んだ機種で登録できるかを確認します。\r\n"
                + "■設定\r\n"
                + "　新しい宛先の初期値、標準の機種グループ、ログの保存期間を設定します。\r\n"
                + "\r\n"
                + "【機種による制限】\r\n"
                + "　入力できる項目、文字数、使用できる文字の種類、登録できる宛先の件数、グループのメンバー数などは、"
                + "選んだ機種グループによって異なります。制限を超える値は入力時やエラーチェックで警告されます。"
                + "お使いの機種に合った機種グループを選んでください。\r\n";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(380, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // HelpDlg
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 356);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ヘルプ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
        private System.Windows.Forms.Button btnClose;
    }
}
