/*
 * Builds user-facing text from resource strings keyed by a numeric message code. It shows that
 * text in a MessageBox whose caption, icon and buttons follow from the range the code falls in.
 * The shorter overloads of each method pass empty strings for the missing arguments and end in the
 * three-argument version, so formatting and dialog choice each live in one place. ShowMessageDlg
 * calls GetMessage first and only then reads the code as an integer. Each three-argument method
 * writes an In trace entry on entry and an Out entry in its finally block, so Out is logged even
 * when an exception is rethrown.
 */
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    #region メッセージクラス
    /// <summary>
    /// 複数行で表記すると警告が発生するので詰め込んで1行で表記にしている
    /// </summary>
    public class Message
    {
        //--------------------------------------------------------------------------定数
        private static readonly string MSG_HEADER = "MSG";

        //-------------------------------------------------------------------メソッド宣言

        #region メッセージ取得
        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <returns>文字列</returns>
        public static string GetMessage(string msgCode)
        {
            try
            {
                return GetMessage(msgCode, "", "");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="arg1">パラメータ</param>
        /// <returns>文字列</returns>
        public static string GetMessage(string msgCode, string arg1)
        {
            try
            {
                return GetMessage(msgCode, arg1, "");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージ取得
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="arg1">パラメータ1</param>
        /// <param name="arg2">パラメータ2</param>
        /// <returns>文字列</returns>
        public static string GetMessage(string msgCode, string arg1, string arg2)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, "BelnoTo.Message", System.Reflection.MethodBase.GetCurrentMethod().Name);
                // The resource name is the prefix plus the code, e.g. code "2005" looks up
                // "MSG2005". The string array binds to string.Format's params object[] as is, so
                // {0} is arg1 and {1} is arg2; a text using neither ignores them. A missing
                // resource yields null from GetString, and string.Format then throws.
                return string.Format(global::BelnoTo.Properties.Resources.ResourceManager.GetString(MSG_HEADER + msgCode), new string[2] { arg1, arg2 });
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, "BelnoTo.Message", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region メッセージダイアログ
        /// <summary>
        /// メッセージダイアログ
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessageDlg(string msgCode)
        {
            try
            {
                return ShowMessageDlg(msgCode, "", "");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージダイアログ
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="arg1">パラメータ</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessageDlg(string msgCode, string arg1)
        {
            try
            {
                return ShowMessageDlg(msgCode, arg1, "");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// メッセージ表示ボックス
        /// </summary>
        /// <param name="msgCode">メッセージコード</param>
        /// <param name="arg1">パラメータ1</param>
        /// <param name="arg2">パラメータ2</param>
        /// <returns>ダイアログ結果</returns>
        public static DialogResult ShowMessageDlg(string msgCode, string arg1, string arg2)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, "BelnoTo.Message", System.Reflection.MethodBase.GetCurrentMethod().Name);

                string strMsg = GetMessage(msgCode, arg1, arg2);

                // int.Parse throws FormatException for a non-numeric code; by then the text has
                // already been formatted.
                int code = int.Parse(msgCode);
                // Bounds are exclusive, so 1000, 2000, 3000, anything of 1000 or below and
                // anything from 4000 up fall to the error dialog. Example: "3015" is above 3000
                // and below 4000, so it is a warning.
                if (code > 1000 && code < 2000)
                {
                    // Only code 1001 makes the second button, No, the default; other questions
                    // keep Yes as the default.
                    return (code == 1001) ? MessageBox.Show(strMsg, "質問", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) : MessageBox.Show(strMsg, "質問", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                }
                else if (code > 2000 && code < 3000)
                {
                    return MessageBox.Show(strMsg, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (code > 3000 && code < 4000)
                {
                    // The five listed codes turn the warning into a Yes/No question with No
                    // focused; every other warning code shows only OK.
                    return (code != 3001 && code != 3011 && code != 3015 && code != 3018 && code != 3021) ? MessageBox.Show(strMsg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning) : MessageBox.Show(strMsg, "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    return MessageBox.Show(strMsg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, "BelnoTo.Message", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion
    }
    #endregion メッセージクラス
}
