/*
 * Runs a find-and-replace dialog over the owner MainForm's dgvMain grid.
 * CommonSearch.findNextString finds the matching cells and CommonSearch.replaceString substitutes
 * the text. Find Next keeps a search cursor across clicks in m_startPt. It re-anchors that cursor
 * at the current row whenever the find text changes, a search misses, or Replace All finishes, and
 * m_endRow bounds the search. Replace edits the current cell and then calls Find Next to advance,
 * while Replace All restarts at the top and loops until no match is left. Every handler casts
 * Owner to MainForm, so the dialog must be shown with that owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    public partial class ReplaceDlg : Form
    {
        #region フィールド
        /// <summary>
        /// Find text used by the last anchored search. It starts empty, so the first Find Next with
        /// any text sees a change and anchors.
        /// </summary>
        private string m_oldFind = "";
        /// <summary>
        /// When true, the next Find Next re-anchors at the current row before it searches.
        /// </summary>
        private bool m_first = false;
        /// <summary>
        /// Last row of the range handed to findNextString, fixed when the cursor is anchored.
        /// </summary>
        private int m_endRow;
        /// <summary>
        /// Search cursor, with the column in X and the row in Y. It holds the last match, so the
        /// next search continues from there.
        /// </summary>
        private Point m_startPt;
        #endregion

        #region コンストラクタ
        public ReplaceDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region コントロール
        /// <summary>
        /// Find Next, Replace and Replace All start disabled in the designer and are enabled only
        /// while the find box holds text, so none of these buttons can start a search for an empty
        /// string.
        /// </summary>
        private void txtFindValue_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                if (string.IsNullOrEmpty(this.txtFindValue.Text))
                {
                    this.btnNext.Enabled = false;
                    this.btnReplace.Enabled = false;
                    this.btnAllReplace.Enabled = false;
                }
                else
                {
                    this.btnNext.Enabled = true;
                    this.btnReplace.Enabled = true;
                    this.btnAllReplace.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Selects the next match of the find text as the grid's current cell; Replace also calls
        /// this to advance after each edit.
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                CommonSearch cs = new CommonSearch();
                DataGridView dgv = ((MainForm)this.Owner).dgvMain;
                // An empty grid is reported and the cursor state is left unchanged.
                if (dgv.RowCount < 1)
                {
                    // アドレス帳に登録がありません。
                    Message.ShowMessageDlg("2001");
                    return;
                }

                // 「全てを置換」の後、次を検索を押下すると、一番最初から検索対応
                if (txtFindValue.Text != m_oldFind)
                {
                    // Any edit to the find text forces a re-anchor, so a cursor left from a
                    // different string is not reused.
                    m_first = true;
                }

                // Anchoring puts the search start at column 0 of the current row, or at row 0 when
                // there is no usable current cell.
                if (m_first)
                {
                    // 選択行がある場合
                    if (dgv.CurrentCell != null && dgv.CurrentCell.ColumnIndex != -1)
                    {
                        // 最初
                        m_startPt.X = 0;
                        // カレントのY座標
                        m_startPt.Y = dgv.CurrentCell.RowIndex;
                    }
                    else
                    {
                        // 最初
                        m_startPt.X = 0;
                        m_startPt.Y = 0;
                    }

                    m_first = false;
                    m_oldFind = txtFindValue.Text;
                    // １つ前の行までを終端にする
                    m_endRow = m_startPt.Y - 1;
                    // The range ends on the row before the anchor. For example, an anchor at row 5
                    // gives m_endRow 4, and an anchor at row 0 gives -1, which is replaced by the
                    // last row, 9 in a 10-row grid.
                    if (m_endRow < 0)
                    {
                        m_endRow = dgv.RowCount - 1;
                    }
                }

                // 検索文字列の次の座標を取得する
                Point p = cs.findNextString(m_startPt, m_endRow, txtFindValue.Text, dgv);
                // findNextString reports no match with X = -1; otherwise p is the cell to select.
                if (p.X != -1)
                {
                    // The match becomes the new cursor, so the next click continues from it.
                    m_startPt = p;
                    dgv.CurrentCell = dgv[p.X, p.Y];
                    //検索した内容が選択されていることを分かりやすく表示させるために、
                    //  フォームを非アクティブ、アクティブにする。
                    ((MainForm)this.Owner).Activate();
                    this.Activate();
                }
                else
                {
                    // 見つからない場合
                    // 次を検索にて検索文字列が見つかりません。
                    Message.ShowMessageDlg("2001");
                    // After a miss, the cursor returns to the top and m_first is set, so the next
                    // click re-anchors at whatever cell is current then.
                    m_startPt.X = 0;
                    m_startPt.Y = 0;
                    m_first = true;
                } 
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }    
        }

        /// <summary>
        /// Replaces the find text inside the current cell, then calls btnNext_Click to select the
        /// next match. Without a current cell it only searches, so the first click selects a match
        /// and the second click replaces it.
        /// </summary>
        private void btnReplace_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                CommonSearch cs = new CommonSearch();
                DataGridView dgv = ((MainForm)this.Owner).dgvMain;
                if (dgv.RowCount < 1)
                {
                    // アドレス帳に登録がありません。
                    Message.ShowMessageDlg("2001");
                    return;
                }

                // カーソルの座標
                Point p = new Point();
                // A null current cell gives -1 in both coordinates, which sends the click to Find
                // Next instead.
                p.X = (dgv.CurrentCell == null) ? -1 : dgv.CurrentCell.ColumnIndex;
                p.Y = (dgv.CurrentCell == null) ? -1 : dgv.CurrentCell.RowIndex;

                // シートの座標が選択されていない場合は次を検索する
                if (p.X == -1 || p.Y == -1)
                {
                    this.btnNext_Click(sender, e);
                    return;
                }

                string val = "";
                // A null cell value is treated as an empty string.
                if (dgv.CurrentCell.Value != null)
                {
                    val = dgv.CurrentCell.Value.ToString();
                }
                // 日付チェックボックスの場合は置換を行わない
                if (dgv.CurrentCell.ReadOnly == false)
                {
                    // replaceString rewrites val in place through ref. The cell is written and the
                    // owner's undo state is updated only inside this editable branch.
                    cs.replaceString(this.txtFindValue.Text, this.txtReplaceValue.Text, ref val);
                    // EXCELのPaste対応 2010_8_25 追加
                    int iMaxLength = ((DataGridViewTextBoxCell)dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex]).MaxInputLength;
                    // The result is cut to the cell's MaxInputLength. For example, a limit of 10
                    // with a 14-character result stores the first 10 characters.
                    if (iMaxLength < val.Length)
                    {
                        dgv.CurrentCell.Value = val.Substring(0, iMaxLength);
                    }
                    else
                    {
                        dgv.CurrentCell.Value = val;
                    }
                    
                    ((MainForm)this.Owner).changePUndo(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex);
                    ((MainForm)this.Owner).m_undoVal = ((MainForm)this.Owner).m_selectVal;
                }
                // This runs even when the cell was read-only, so such a match is passed over
                // rather than holding the search in place.
                this.btnNext_Click(sender, e);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }    
        }

        /// <summary>
        /// Asks for confirmation, then replaces the text in every matching editable cell from row 0
        /// to the last row and reports the count. Each match becomes both the current cell and the
        /// cursor, so the next findNextString call continues after it.
        /// </summary>
        private void btnAllReplace_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                CommonSearch cs = new CommonSearch();
                DataGridView dgv = ((MainForm)this.Owner).dgvMain;
                // すべての文字列を置換しますか？
                if (Message.ShowMessageDlg("3015") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                // 最初
                m_startPt.X = 0;
                m_startPt.Y = 0;
                // Counts only the cells actually written; read-only matches are selected and
                // passed over without being counted. For example, three editable matches and one
                // read-only match give a count of 3.
                int iCnt = 0;
                // 最後
                m_endRow = dgv.RowCount - 1;
                // 検索文字列の次の座標を取得する
                Point foundPt = cs.findNextString(m_startPt, m_endRow, txtFindValue.Text, dgv);
                while (foundPt.X != -1)
                {
                    m_startPt = foundPt;
                    dgv.CurrentCell = dgv[foundPt.X, foundPt.Y];
                    string val = "";
                    if (dgv.CurrentCell.Value != null)
                    {
                        val = dgv.CurrentCell.Value.ToString();
                    }

                    // 日付チェックボックスの場合は置換を行わない
                    if (dgv.CurrentCell.ReadOnly == false)
                    {
                        cs.replaceString(this.txtFindValue.Text, this.txtReplaceValue.Text, ref val);
                        // EXCELのPaste対応 2010_8_25 追加
                        int iMaxLength = ((DataGridViewTextBoxCell)dgv.Rows[dgv.CurrentCell.RowIndex].Cells[dgv.CurrentCell.ColumnIndex]).MaxInputLength;
                        if (iMaxLength < val.Length)
                        {
                            dgv.CurrentCell.Value = val.Substring(0, iMaxLength);
                        }
                        else
                        {
                            dgv.CurrentCell.Value = val;
                        }
                        iCnt++;
                    }
                    // 検索文字列の次の座標を取得する
                    foundPt = cs.findNextString(m_startPt, m_endRow, txtFindValue.Text, dgv);
                }
                // After the bulk edit, the owner's undo state is cleared instead of being updated
                // cell by cell.
                Message.ShowMessageDlg("2002", iCnt.ToString());
                ((MainForm)this.Owner).clearPUndo();
                // The next Find Next anchors again and searches every row, as after a miss.
                m_first = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }   
        }

        /// <summary>
        /// Closes the dialog; ReplaceDlg_FormClosing then hands state back to the owner.
        /// </summary>
        private void bntCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.Close();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// On every activation, the grid's default selection colors are set to the system highlight
        /// pair.
        /// </summary>
        private void ReplaceDlg_Activated(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                DataGridViewEx dgv = ((MainForm)this.Owner).dgvMain;
                dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                dgv.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Calls the owner's SearchReplaceChange and sets its _useSearchReplace on close. A failure
        /// is logged and reported but does not cancel the close, and unlike the other handlers this
        /// one writes no trace log.
        /// </summary>
        private void ReplaceDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 置換時のカレントCellアクティブ化処理を元に戻す。
            try
            {
                ((MainForm)this.Owner).SearchReplaceChange();
                ((MainForm)this.Owner)._useSearchReplace = true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
            }        
        } 
        #endregion
    }
}
