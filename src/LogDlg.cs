/*
 * Shows the text of an import log file in a read-only box. The caller builds the dialog with an
 * owner, calls ImportResultShow with the log path, then shows it. Read errors are logged and
 * reported with message 9999, and the box keeps its previous text.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// インポート結果画面（モードレス）
    /// </summary>
    public partial class LogDlg : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">オーナーフォーム</param>
        public LogDlg(Form owner)
        {
            InitializeComponent();
            // Setting Owner keeps this window above the owner form and lets it close along with
            // it.
            Owner = owner;
        }

        /// <summary>
        /// インポートログの内容を表示します。
        /// </summary>
        /// <remarks>画面の表示は呼出し側が Show(owner) で行います。</remarks>
        /// <param name="logFilePath">インポートログファイルのパス</param>
        public void ImportResultShow(string logFilePath)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // ImportLogと同じ文字コードで、書込み中でも読めるように開く
                using (FileStream fs = new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fs, Encoding.Default))
                {
                    // ReadToEnd takes a snapshot; lines appended later appear only after another
                    // ImportResultShow call.
                    txtLog.Text = reader.ReadToEnd();
                }
                // Clears any selection and puts the caret at the start of the text.
                txtLog.Select(0, 0);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
