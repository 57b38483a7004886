/*
 * Starts the application. With exactly one command-line argument it opens the main form on that
 * image path; with none or several arguments it opens the form without one.
 */
using System;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// メインモジュール
    /// </summary>
    static class Program
    {
        #region メインメソッド
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // 引数チェック
            if (args.Length == 1)
            {
                // 引数がイメージファイルパスの場合
                string imagePath = args[0];
                // Visual styles and text rendering must be set before any form is created, so both
                // branches call them first.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm(imagePath));

            }else{
                // 通常
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }

        #endregion
    }
}
