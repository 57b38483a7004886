/*
 * Writes timestamped diagnostic lines to a per-day log file in the folder given to Initialize,
 * filtered by a level. WriteLog passes messages at or below the set level, WriteTraceLog needs
 * level 2, and ExceptionWriteLog always writes. One lock guards all writes and the writer's
 * lifetime, and the file is opened lazily on the first write after Initialize or FileClose. Write
 * failures are swallowed, and calls made before Initialize write nothing. CreateFolder and
 * DeleteOldFiles are shared helpers that report failure as false.
 */
using System;
using System.IO;
using System.Text;

namespace BelnoTo
{
    /// <summary>
    /// デバッグログ出力クラス
    /// 初期化前・ファイルクローズ後に呼ばれても例外を出さない
    /// </summary>
    public static class DebugLog
    {
        /// <summary>トレースの種別</summary>
        public enum TraceLogMode
        {
            /// <summary>メソッド開始</summary>
            In,
            /// <summary>メソッド終了</summary>
            Out
        }

        /// <summary>トレースを出力するログレベル</summary>
        private const int TRACE_LEVEL = 2;

        /// <summary>
        /// Guards _writer and the settings assigned in Initialize.
        /// </summary>
        private static readonly object _lock = new object();
        private static int _logLevel;
        private static int _logTime;
        private static string _logFolderPath;
        /// <summary>
        /// Null until the first Write; FileClose and Initialize reset it, so the next Write reopens
        /// the file.
        /// </summary>
        private static StreamWriter _writer;

        /// <summary>
        /// 初期化(ログレベル、保存日数、出力フォルダ)
        /// </summary>
        public static void Initialize(int logLevel, int logTime, string logFolderPath)
        {
            lock (_lock)
            {
                // Closing first makes the next write open a file in the new folder.
                FileClose();
                _logLevel = logLevel;
                _logTime = logTime;
                _logFolderPath = logFolderPath;
            }
        }

        /// <summary>
        /// ログフォルダ作成
        /// </summary>
        /// <returns>作成できた(存在する)場合true</returns>
        public static bool CreateLogFolder()
        {
            return CreateFolder(_logFolderPath);
        }

        /// <summary>
        /// 保存日数を過ぎたログファイルを削除する
        /// </summary>
        /// <returns>削除に失敗した場合false</returns>
        public static bool DeleteLogFile()
        {
            return DeleteOldFiles(_logFolderPath, _logTime);
        }

        /// <summary>
        /// ログファイルを閉じる(以後の書込みは再度開いて追記する)
        /// </summary>
        public static void FileClose()
        {
            lock (_lock)
            {
                try
                {
                    if (_writer != null)
                    {
                        _writer.Close();
                    }
                }
                catch
                {
                }
                _writer = null;
            }
        }

        /// <summary>
        /// ログ出力(指定レベルが設定レベル以下の場合に出力)
        /// </summary>
        public static void WriteLog(string code, int level, string message)
        {
            // For example, with _logLevel 1, levels 0 and 1 are written and level 2 is dropped.
            if (level <= _logLevel)
            {
                Write("[" + code + "] " + message);
            }
        }

        /// <summary>
        /// メソッドの開始・終了トレース出力
        /// </summary>
        public static void WriteTraceLog(TraceLogMode mode, string className, string methodName)
        {
            if (_logLevel >= TRACE_LEVEL)
            {
                Write((mode == TraceLogMode.In ? "IN  " : "OUT ") + className + "." + methodName);
            }
        }

        /// <summary>
        /// 例外ログ出力(ログレベルに関係なく出力)
        /// </summary>
        public static void ExceptionWriteLog(Exception ex, string className, string methodName)
        {
            if (ex != null)
            {
                Write("EXCEPTION " + className + "." + methodName + " " + ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 日付ごとのログファイルへ1行追記する
        /// </summary>
        private static void Write(string text)
        {
            lock (_lock)
            {
                try
                {
                    // Before Initialize there is no folder, so the line is dropped silently.
                    if (_logFolderPath == null)
                    {
                        return;
                    }
                    if (_writer == null)
                    {
                        // The file name uses the date at open time, and the writer stays on that
                        // file until FileClose.
                        string path = Path.Combine(_logFolderPath, DateTime.Now.ToString("yyyyMMdd") + ".log");
                        // Append mode keeps earlier lines. FileShare.ReadWrite lets other handles
                        // read or write the file while it is open, and AutoFlush pushes each line
                        // out immediately.
                        _writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.Default);
                        _writer.AutoFlush = true;
                    }
                    _writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + text);
                }
                catch
                {
                    // ログ出力の失敗で処理を止めない
                }
            }
        }

        /// <summary>
        /// フォルダ作成(ImportLog と共用)
        /// </summary>
        internal static bool CreateFolder(string folderPath)
        {
            try
            {
                Directory.CreateDirectory(folderPath);
                // CreateDirectory does nothing for an existing folder, so an existing folder also
                // returns true.
                return Directory.Exists(folderPath);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 最終更新日時が保存日数より前のファイルを削除する(ImportLog と共用)
        /// </summary>
        internal static bool DeleteOldFiles(string folderPath, int logTime)
        {
            try
            {
                // For example, logTime 30 deletes *.log files last written more than 30 days
                // before now. A failure partway returns false after any earlier deletions have
                // already happened.
                DateTime limit = DateTime.Now.AddDays(-logTime);
                foreach (string file in Directory.GetFiles(folderPath, "*.log"))
                {
                    if (File.GetLastWriteTime(file) < limit)
                    {
                        File.Delete(file);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
