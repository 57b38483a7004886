/*
 * Finds the next grid cell containing a string, ignoring case, and replaces matches inside a
 * cell's text. findNextString advances one cell past the start point and scans forward to endRow.
 * When the start lies below endRow, it scans to the bottom of the grid and then wraps to row 0.
 * Each scan is handed to searchDataGridView. Positions are Points with X as the column and Y as
 * the row, and (-1, -1) means no match.
 */
using System;

namespace BelnoTo
{
    internal class CommonSearch
    {
        #region publicメソッド

        #region findNextString
        /// <summary>
        /// グリッドの次の検索文字列検索
        /// </summary>
        /// <param name="startPt">検索開始位置</param>
        /// <param name="endRow">検索終了行位置</param>
        /// <param name="findVal">検索文字列</param>
        /// <param name="dgv">データグリッドビュー</param>
        /// <returns>検索位置、見つからない場合-1、-1を設定</returns>
        public System.Drawing.Point findNextString(System.Drawing.Point startPt, int endRow, string findVal, System.Windows.Forms.DataGridView dgv)
        {
            // Set to (-1, -1) before the argument checks, so the early returns and the no-match
            // path report (-1, -1).
            System.Drawing.Point findPt = new System.Drawing.Point();
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 引数チェック
                findPt.X = -1;
                findPt.Y = -1;
                int findCol = startPt.X;
                int findRow = startPt.Y;
                // A start outside the grid or an empty findVal returns no match at once.
                if ((findCol<0) || (findCol > dgv.ColumnCount-1) || 
                    (findRow<0) || (findRow > dgv.RowCount-1) ||
                    (findVal.Length==0) )
                {
                    return findPt;
                }

                // 枠内検索
                // 検索開始位置設定
                if (findCol < dgv.ColumnCount-1)
                {
                    findCol++;
                }
                else
                {
                    if (findRow == endRow)
                    {
                        return findPt;
                    }
                    else
                    {
                        findCol = 0;
                        findRow++;
                        if (findRow > dgv.RowCount - 1)
                        {
                            findRow = 0;
                        }
                    }
                }

                int searchEnd = -1;

                // 開始行は検索開始品の下の行、終了まで
                if (findRow <= endRow)
                {
                    searchEnd = endRow;
                }
                else
                {
                    searchEnd = (dgv.RowCount - 1);
                }

                // With retry false, columns before findCol are skipped in the first row only.
                System.Drawing.Point searchPt = searchDataGridView(findRow, searchEnd, findCol, findVal, false, dgv);
                if ((searchPt.X != -1) && (searchPt.Y != -1))
                {
                    return searchPt;
                }

                // 枠外検索
                if (findRow > endRow)
                {
                    // With retry true, whole rows from row 0 are scanned, so columns before
                    // findCol are covered in rows up to endRow.
                    System.Drawing.Point searchPt2 = searchDataGridView(0, endRow, findCol, findVal, true, dgv);
                    if ((searchPt2.X != -1) && (searchPt2.Y != -1))
                    {
                        return searchPt2;
                    }
                }
            }
            catch (Exception ex)
            {
                // 検索失敗時は-1、-1を返す
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return findPt;
        }
        #endregion

        #region searchDataGridView
        /// <summary>
        /// グリッドの検索文字列検索
        /// </summary>
        /// <param name="startRow">検索開始行位置</param>
        /// <param name="endRow">検索終了行位置</param>
        /// <param name="findCol">検索カラム</param>
        /// <param name="findVal">検索文字列</param>
        /// <param name="retry">やり直し検索か</param>
        /// <param name="dgv">データグリッドビュー</param>
        /// <returns>検索位置、見つからない場合-1、-1を設定</returns>
        private System.Drawing.Point searchDataGridView(int startRow, int endRow, int findCol, string findVal, bool retry, System.Windows.Forms.DataGridView dgv)
        {
            System.Drawing.Point findPt = new System.Drawing.Point(-1, -1);

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Scans rows in order from column 2 and returns the first matching cell in reading
                // order.
                for (int rowIdx = startRow; rowIdx <= endRow; rowIdx++ )
                {
                    // DN～付加情報1はのぞく
                    for (int colIdx = 2; colIdx < dgv.ColumnCount; colIdx++)
                    {
                        if ((!retry) && (rowIdx == startRow) && (colIdx < findCol))
                        {
                            continue;
                        }
                        // Only cells whose runtime type name is exactly DataGridViewTextBoxCell
                        // and whose Value is not null are compared; every other cell is passed
                        // over.
                        if (dgv[colIdx, rowIdx].GetType().Name.Equals("DataGridViewTextBoxCell") 
                            && (dgv[colIdx, rowIdx].Value) != null)
                        {
                            // ToCell取得
                            string cellVal = dgv[colIdx, rowIdx].Value.ToString();
                            // Both sides are lowered, so the test is a case-insensitive substring
                            // match; for example, "ABC" finds "xabcx".
                            cellVal = cellVal.ToLower();
                            string findValSave = findVal.ToLower();

                            if (cellVal.IndexOf(findValSave) >= 0)
                            {
                                findPt.X = colIdx;
                                findPt.Y = rowIdx;

                                return findPt;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Logs the exception and shows message 9999; the method then returns (-1, -1).
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return findPt;
        }
        #endregion

        #region replaceString
        /// <summary>
        /// 文字置換
        /// </summary>
        /// <param name="findVal">検索文字列</param>
        /// <param name="replaceVal">代替文字列</param>
        /// <param name="cellVal">セルの文字列</param>
        public void replaceString(string findVal, string replaceVal, ref string cellVal)
        {
            // Regex.Escape makes findVal literal, and the match evaluator returns replaceVal
            // unchanged, so text such as "$1" in replaceVal is inserted as typed rather than read
            // as a substitution. Every occurrence in cellVal is replaced; an empty findVal matches
            // at every position, which inserts replaceVal between all characters.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 全置換
                // Ignores case as searchDataGridView does, so a mixed-case match such as "Example"
                // for "example" is replaced too.
                cellVal = System.Text.RegularExpressions.Regex.Replace(cellVal, System.Text.RegularExpressions.Regex.Escape(findVal),
                    m => replaceVal, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            catch
            {
                // Rethrows, so the caller sees any Regex failure, and the finally block still
                // writes the Out trace.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #endregion
    }
}
