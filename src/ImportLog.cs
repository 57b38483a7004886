/*
 * Writes one text log per import run. Initialize stores the folder and the retention days;
 * CreateLogFolder and DeleteLogFile pass them to DebugLog. CreateLogFile makes an empty file named
 * with the current time to the millisecond and remembers its path, and WriteLog appends lines to
 * that path. Initialize must run before the others, and CreateLogFile before WriteLog.
 */
using System;
using System.IO;
using System.Text;

namespace BelnoTo
{
    /// <summary>
    /// インポート結果ログ出力クラス(取込み1回ごとに1ファイル、LogDlg が表示する)
    /// </summary>
    public static class ImportLog
    {
        /// <summary>最後に作成したインポートログのパス</summary>
        public static string _logFilePath;

        private static int _logTime;
        private static string _logFolderPath;

        /// <summary>
        /// 初期化(保存日数、出力フォルダ)
        /// </summary>
        public static void Initialize(int logTime, string logFolderPath)
        {
            _logTime = logTime;
            _logFolderPath = logFolderPath;
        }

        /// <summary>
        /// ログフォルダ作成
        /// </summary>
        public static bool CreateLogFolder()
        {
            return DebugLog.CreateFolder(_logFolderPath);
        }

        /// <summary>
        /// 保存日数を過ぎたインポートログを削除する
        /// </summary>
        public static bool DeleteLogFile()
        {
            return DebugLog.DeleteOldFiles(_logFolderPath, _logTime);
        }

        /// <summary>
        /// 今回の取込み用に空のログファイルを作成する
        /// </summary>
        /// <returns>作成できた場合true</returns>
        public static bool CreateLogFile()
        {
            try
            {
                // The pattern yyyyMMddHHmmssfff yields 17 digits, so file names sort in creation
                // order.
                string path = Path.Combine(_logFolderPath, "ImportLog_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".log");
                File.WriteAllText(path, "", Encoding.Default);
                // The path is stored only after the file exists, so a failed call keeps the
                // previous path.
                _logFilePath = path;
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, "BelnoTo.ImportLog", System.Reflection.MethodBase.GetCurrentMethod().Name);
                return false;
            }
        }

        /// <summary>
        /// インポートログへ1行追記する
        /// </summary>
        public static void WriteLog(string message)
        {
            try
            {
                // Failures are logged and swallowed, so the import goes on without that line.
                File.AppendAllText(_logFilePath, message + Environment.NewLine, Encoding.Default);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, "BelnoTo.ImportLog", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
