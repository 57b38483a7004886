/*
 * Handles the main address grid's selection, key, click and row-removal events, and rebuilds its
 * columns for the current machine group and display kind. A Delete key press in an editable column
 * clears text cells; in the leading columns it goes to tsbDelete_Click instead. tsbDelete_Click
 * confirms the deletion, detaches the address from any groups, removes it from _addrList and then
 * removes the grid row. Removing the row raises dgvMain_RowsRemoved, which decides whether a new
 * row may be added, based on the machine group's address limit. The _noDelete flag can suppress
 * one such pass. SetDataGridColums lays out fixed leading columns and then view-specific ones,
 * taking read-only and length limits from the machine group's field settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;


namespace BelnoTo
{
    /// <summary>
    /// アドレス帳エディタのメインフォームクラス。
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// セルの選択位置変更時イベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void dgvMain_SelectionChanged(object sender, EventArgs e)
        {
            // Every handler here uses the same frame: a trace-in log, the body, a catch that logs
            // the exception and shows message "9999" so it does not escape the event, and a
            // finally that writes the trace-out log even on the early returns.
            try
            {
                // 処理開始ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The rest of the handler reads CurrentCell.ColumnIndex, so with no current cell
                // (for example an empty grid, or one whose columns were just cleared) the menu
                // states are left as they were.
                if (dgvMain.CurrentCell == null)
                {
                    return;
                }
               
                // When more than one cell is selected, the normal system highlight is used. A
                // single selected cell gets the highlight-text colour as its background and
                // ordinary text colour, so a lone current cell is not painted as a filled block.
                // These colours go on DefaultCellStyle and so apply to every cell of the grid.
                if (1 < dgvMain.SelectedCells.Count)
                {
                    dgvMain.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                    dgvMain.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    dgvMain.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
                    dgvMain.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
                }

                //行が１行以上の場合
                if (0 < dgvMain.RowCount)
                {
                    // Search and replace are only switched on here, and only when
                    // _useSearchReplace is set. This handler never switches them off;
                    // dgvMain_RowsRemoved does that when no current cell remains.
                    if (_useSearchReplace)
                    {
                        mnuItemSearch.Enabled = true;
                        mnuItemReplace.Enabled = true;
                    }
                    //宛先表番号より後ろのセルの場合
                    if ((int)GridColumIndexNameAll.AddressListNo < dgvMain.CurrentCell.ColumnIndex)
                    {
                        //メニューの切り取りを有効
                        mnuItemCut.Enabled = true;
                        // Cut, copy and paste each exist as a menu item and a toolbar twin, and
                        // each pair is set together so menu and toolbar always agree. They are
                        // enabled only for columns whose index is past
                        // GridColumIndexNameAll.AddressListNo.
                        tsCut.Enabled = true;

                        //メニューのコピーを有効
                        mnuItemCopy.Enabled = true;
                        tsCopy.Enabled = true;

                        //メニューの貼付けを有効
                        mnuItemPaste.Enabled = true;
                        tsPaste.Enabled = true;
                    }
                    else
                    {
                        //メニューの切り取りを無効
                        mnuItemCut.Enabled = false;
                        // A current cell in or before the AddressListNo column disables all three
                        // pairs, because those leading columns are not edited by cut or paste
                        // here.
                        tsCut.Enabled = false;

                        //メニューのコピーを無効
                        mnuItemCopy.Enabled = false;
                        tsCopy.Enabled = false;

                        //メニューの貼付けを無効
                        mnuItemPaste.Enabled = false;
                        tsPaste.Enabled = false;
                    }
                }
                else
                {
                    //メニューの切り取りを無効
                    mnuItemCut.Enabled = false;
                    // RowCount includes the new-row placeholder while adding is allowed, so this
                    // branch is reached only when the grid has no rows at all, placeholder
                    // included.
                    tsCut.Enabled = false;

                    //メニューのコピーを無効
                    mnuItemCopy.Enabled = false;
                    tsCopy.Enabled = false;

                    //メニューの貼付けを無効
                    mnuItemPaste.Enabled = false;
                    tsPaste.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // 処理終了ログ出力              
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// キーが押された時に発生するイベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void dgvMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // 処理開始ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The same guard as in the selection handler. Without a current cell, neither the
                // Delete path nor the Enter path has a column to test.
                if (dgvMain.CurrentCell == null)
                {
                    return;
                }

                //Delete キーが押された場合
                if (e.KeyData.Equals(Keys.Delete))
                {
                    //宛先表番号より後ろのセルの場合
                    if ((int)GridColumIndexNameAll.AddressListNo < dgvMain.CurrentCell.ColumnIndex)
                    {
                        //Undoデータ用配列作成
                        m_pUndo = new Point[GetSelectedCellCount()];
                       
                        // Clears every selected cell that is neither a combo-box cell nor
                        // read-only. A combo-box cell is recognised by comparing the cell's
                        // runtime type name with DGV_COMBBOX_CELL. Combo and locked cells keep
                        // their values. m_pUndo is replaced with a fresh array, sized by
                        // GetSelectedCellCount(), on each such Delete press.
                        for (int i = 0; i < dgvMain.SelectedCells.Count; i++)
                        {
                            // コンボボックス列以外は文字列を消去
                            if (!(dgvMain.SelectedCells[i].GetType().Name).Equals(DGV_COMBBOX_CELL) && !dgvMain.SelectedCells[i].ReadOnly)
                            {
                                // Setting Value raises the grid's CellValueChanged event for each
                                // cleared cell, just as a committed edit would.
                                dgvMain.SelectedCells[i].Value = "";
                            }
                        }
                    }
                    else
                    {   // 削除ボタン押下処理
                        // Delete in the leading columns removes the whole row, through the same
                        // handler as the toolbar delete button, including its confirmation
                        // dialogs. The key event args are passed on as plain event data.
                        tsbDelete_Click(sender, e);
                    }
                }

                // Enter キーが押された場合
                if (e.KeyCode.Equals(Keys.Return))
                {
                    // 宛先名称列の場合
                    if (dgvMain.CurrentCell.ColumnIndex.Equals((int)GridColumIndexNameAll.Type))
                    {
                        // セル編集をプログラムで行うの指定
                        dgvMain.EditMode = DataGridViewEditMode.EditProgrammatically;

                        // 詳細ボタン押下処理
                        tsbDetail_Click(sender, e);
                    }
                }

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // 処理終了ログ出力              
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 行が削除された後に発生するイベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void dgvMain_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // 処理開始ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // _noDelete is a one-shot suppression flag: when it is set, one RowsRemoved pass
                // is skipped and the flag is cleared, so the next removal is processed normally.
                // tsbDelete_Click clears it before removing its row, so that removal is always
                // handled here.
                if (_noDelete)
                {
                    _noDelete = false;
                    return;
                }

                // Mono raises this event also while no book is open (clearing the columns of an
                // empty grid, disposing the window); there is nothing to update then.
                if (string.IsNullOrEmpty(_addrList.MachineId))
                {
                    return;
                }

                // With no current cell left (for example after the last row is removed), every
                // row-dependent command is turned off: mnuItemBack, the delete and detail buttons
                // with their toolbar copies, and the cut, copy, paste, search and replace menu
                // items.
                if (dgvMain.CurrentCell == null)
                {
                    mnuItemBack.Enabled = false;
                    tsbDelete.Enabled = false;
                    tsbDetail.Enabled = false;
                    tsAddressDel.Enabled = false;
                    tsDetails.Enabled = false;
                    mnuItemCut.Enabled = false;
                    mnuItemCopy.Enabled = false;
                    mnuItemPaste.Enabled = false;
                    mnuItemSearch.Enabled = false;
                    mnuItemReplace.Enabled = false;
                }

                //最大アドレス数超過チェック
                bool flag = false;
                // flag becomes true once the book is full, that is when GetCountAll() is at or
                // above the machine group's limit. The limit is MaxAddressCountOneTouch for
                // one-touch books and MaxAddressCount otherwise. Example: a limit of 500 with 500
                // addresses stored sets flag, and the add row disappears. Both limits are strings
                // read with int.Parse, so a non-numeric value throws and ends in the "9999"
                // message.
                if (_addrList.IsOneTouch)
                {
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) <= _addrList.GetCountAll())
                    {
                        flag = true;
                    }
                }
                else
                {
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) <= _addrList.GetCountAll())
                    {
                        flag = true;
                    }
                }

                //表示モードが「全て」「グループ」以外かつ、最大アドレス数を超えていない場合は行追加可にする
                //表示モードが「全て」「グループ」、または最大アドレス数を超えた場合は行追加を表示しない
                if ((tscKind.SelectedItem.Equals(KIND_ALL) || tscKind.SelectedItem.Equals(KIND_GROUP)) | flag)
                {
                    // No new-row placeholder is offered in the all and group views, or when the
                    // book is full.
                    dgvMain.AllowUserToAddRows = false;
                }
                else
                {
                    dgvMain.AllowUserToAddRows = false;
                    // Turning AllowUserToAddRows off and then on removes and re-creates the
                    // new-row placeholder, so it is placed fresh even when adding was already
                    // allowed. Setting the value to true alone would leave an existing placeholder
                    // untouched.
                    dgvMain.AllowUserToAddRows = true;
                }

                // EditMode() runs on every removal that is not suppressed, after the add-row
                // setting has been decided.
                EditMode();                
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // 処理終了ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// セルがクリックされた時に発生するイベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void dgvMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // 処理開始ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 右クリックされた場合
                if (e.Button.Equals(MouseButtons.Right))
                {
                    // Header clicks have a row or column index of -1 and get no menu.
                    if (0 <= e.RowIndex && 0 <= e.ColumnIndex)
                    {
                        // コンテキストメニュー表示
                        contextMenuDGV.Show(Control.MousePosition);

                        if (dgvMain.CurrentCell == null)
                        {
                            // 現在のフォーカスのセルがない場合(削除などの操作で行ごと削除された場合など)、先頭の行を仮に設定
                            dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                        }
                        // Making the clicked cell current means the context menu commands act on
                        // the row and column that was right-clicked, not on the previously focused
                        // cell. Changing the current cell can also raise SelectionChanged, which
                        // recomputes cut, copy and paste for the new column.
                        dgvMain.CurrentCell = dgvMain[e.ColumnIndex, e.RowIndex];
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // 処理終了ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 削除ボタンがクリックされた時に発生するイベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // EndEdit commits any cell still being edited, so the checks below and the removed
                // row see committed values.
                dgvMain.EndEdit();

                if (dgvMain.CurrentCell == null)
                {
                    return;
                }

                // Rows.RemoveAt does not accept the uncommitted new row, so the handler stops
                // before showing any dialog.
                if (dgvMain.Rows[dgvMain.CurrentCell.RowIndex].IsNewRow)
                {
                    return;
                }

                // Message "1001" is a yes/no confirmation. Answering No cancels the deletion with
                // nothing changed.
                if (Message.ShowMessageDlg("1001").Equals(DialogResult.No))
                {
                    return;
                }

                int cnt = 0;
                Address addr = null;
                // The hidden SEQ_NO column holds the key that is passed to GetAddressFromDn. When
                // that cell is empty, addr stays null, and the null is passed on to GroupMemberChk
                // and RemoveAdress.
                if (null != dgvMain[(int)GridColumIndexNameAll.SeqNo, dgvMain.CurrentCell.RowIndex].Value)
                {
                    addr = _addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, dgvMain.CurrentCell.RowIndex].Value.ToString());
                }

                List<GroupAddress> groups = new List<GroupAddress>();
                // GroupMemberChk fills groups through its ref parameter. When it returns true, the
                // user is shown those groups and asked again before anything is removed.
                if (GroupMemberChk(_addrList, addr, ref groups))
                {
                    //「宛先土台[xx]ﾒﾝﾊﾞｰであるｸﾞﾙｰﾌﾟ[xx]、[xx]が含まれます。
                    //宛先の削除を続行しますか？」
                    string strGroupNameList = "";
                    // Builds the group list as bracketed Cn values joined by commas. Two groups
                    // named A and B give "[A],[B]".
                    for (int i = 0; i < groups.Count; i++)
                    {
                        GroupAddress group = groups[i];
                        if (string.IsNullOrEmpty(strGroupNameList))
                        {
                            strGroupNameList = "[" + group.Cn + "]";
                        }
                        else
                        {
                            strGroupNameList = strGroupNameList + ",[" + group.Cn + "]";
                        }
                    }
                    // Message "3016" shows the address name and the group list, and the "1001"
                    // that follows asks again. Answering No there leaves both the groups and the
                    // address untouched.
                    Message.ShowMessageDlg("3016", "[" + addr.Cn + "]", strGroupNameList);


                    if (Message.ShowMessageDlg("1001").Equals(DialogResult.No))
                    {
                        return;
                    }

                    for (int j = 0; j < groups.Count; j++)
                    {
                        //グループメンバを削除
                        GroupAddress group = groups[j];
                        // The address is taken out of each group before it is removed from
                        // _addrList itself.
                        group.RemoveMember(addr);

                        //表示行を検索して、メンバー数を再表示する
                        for (int i = 0; i < dgvMain.Rows.Count; i++)
                        {
                            // Finds the grid row whose SEQ_NO equals the group's Dn and refreshes
                            // only that row's count. The break stops at the first match. A group
                            // with no row on screen has nothing to update.
                            if (null != dgvMain[(int)GridColumIndexNameAll.SeqNo, i].Value &&
                                dgvMain[(int)GridColumIndexNameAll.SeqNo, i].Value.ToString().Equals(group.Dn))
                            {
                                // The displayed count is the member list size, plus one when
                                // Localbox is non-empty. Example: 3 members and a set Localbox
                                // show 4.
                                int memberCount = group.GetMember().Count;
                                if (!string.IsNullOrEmpty(group.Localbox))
                                {
                                    memberCount++;
                                }

                                // The column index is fixed at 5, since cnt stays 0. In the
                                // group-view layout built by SetDataGridColums, index 5 is MEMBER,
                                // after SEQ_NO, TYPE, the number combo, ADDRESS_NAME and
                                // ADDRESS_KANA.
                                dgvMain[5 + cnt, i].Value = memberCount;
                                break;
                            }
                        }
                    }
                }

                //アドレスリストから削除
                _addrList.RemoveAdress(addr);

                //DataGridViewに通知
                _noDelete = false;
                // The address leaves _addrList before its grid row is removed. RemoveAt then
                // raises RowsRemoved, and because _noDelete was just cleared, that handler
                // recomputes the add-row setting from the new, smaller count.
                dgvMain.Rows.RemoveAt(dgvMain.CurrentCellAddress.Y);                
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 詳細ボタンがクリックされた時に発生するイベント。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">イベントデータ。</param>
        private void tsbDetail_Click(object sender, System.EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Commits any pending cell edit before GetShowDlg runs.
                dgvMain.EndEdit();

                if (dgvMain.CurrentCell == null)
                {
                    return;
                }

                if (_addrList.GetCountAll().Equals(0) && dgvMain.CurrentCell == null)
                {
                    return;
                }

                // The current cell position is saved as column and row indexes, because the calls
                // below can rebuild the grid. The position is restored at the end.
                int orgCol = dgvMain.CurrentCell.ColumnIndex;
                int orgRow = dgvMain.CurrentCell.RowIndex;

                GetShowDlg();

                // When the detail was opened from the new-row placeholder, the grid is rebuilt
                // through the kind selector's handler. mnuItemBack.Enabled is saved beforehand and
                // put back afterwards, so the rebuild does not change it.
                if (dgvMain.Rows[orgRow].IsNewRow)
                {
                    bool backEnabled = mnuItemBack.Enabled;
                    tscKind_SelectedIndexChanged(sender, e);
                    mnuItemBack.Enabled = backEnabled;
                }

                //カレントをもとの位置へ移動
                dgvMain.CurrentCell = dgvMain[orgCol, orgRow];
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーありメッセージ表示
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                // 処理終了ログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 選択した機種グループの情報でDataGridに表示する各行を生成する。
        /// </summary>
        private void SetDataGridColums()
        {
            // Columns are rebuilt from scratch in a fixed order: hidden SEQ_NO, TYPE, a number
            // combo, ADDRESS_NAME, ADDRESS_KANA, then the columns of the selected view, then
            // ACCESS_NO if it applies. Other handlers read cells by index (SeqNo, and 5 for the
            // member count), so inserting or reordering columns here shifts what those handlers
            // read.
            try
            {
                //選択機種覧の取得
                MachineGroupInfo machineGroup = _sInfo.GetMachineGroup(_addrList.MachineId);

                //表示する宛先詳細情報を格納するフォルダ名のインデックスを判別
                int protocolIndex = 0;
                // protocolIndex indexes the per-protocol UrlFile, PathFile, UsernameFile and PwdFile arrays.
                // An unknown protocol code falls back to index 0. As everywhere else, "80" is SMB
                // (index 1) and "81" is FTP (index 0).
                switch (_sInfo.FileProtocol)
                {
                    case "80":
                        protocolIndex = 1; //SMB
                        break;
                    case "81":
                        protocolIndex = 0; //FTP
                        break;
                    case "82":
                        protocolIndex = 2; //IPX
                        break;
                    case "83":
                        protocolIndex = 3; //WebDAV
                        break;
                    default:
                        break;
                }

                //カラムを全削除
                dgvMain.Columns.Clear();

                //No.列を作成
                DataGridViewTextBoxColumn tb_col_0 = new DataGridViewTextBoxColumn();
                // SEQ_NO is hidden and read-only. Its value is the key that tsbDelete_Click passes
                // to GetAddressFromDn and compares with each group's Dn.
                tb_col_0.Name = "SEQ_NO";
                tb_col_0.HeaderText = "No";
                tb_col_0.ReadOnly = true;
                tb_col_0.Visible = false;
                dgvMain.Columns.Add(tb_col_0);

                //種類の列を再生成
                DataGridViewIconColumn dic_col_1 = new DataGridViewIconColumn();
                // TYPE is a read-only icon column. Pressing Enter on it opens the detail through
                // tsbDetail_Click.
                dic_col_1.Name = "TYPE";
                dic_col_1.HeaderText = "種類";
                dic_col_1.ReadOnly = true;
                // Widths are scaled by the display ratio MagnificationNumerator/MagnificationDenominator. Integer
                // maths truncates, so with a ratio of 3/2 a width of 90 becomes 135.
                dic_col_1.Width = 90 * MagnificationNumerator / MagnificationDenominator;
                dgvMain.Columns.Add(dic_col_1);

                // アドレスリストを作成
                if (!_addrList.IsOneTouch)
                {
                    // Ten fixed entries, "宛先表1" to "宛先表10": i runs from 0 to 9 and i + 1 is
                    // formatted.
                    DataGridViewComboBoxColumn comb_col = new DataGridViewComboBoxColumn();

                    //宛先表番号の要素を作成
                    for (int i = 0; i < 10; i++)
                    {
                        //"宛先表1" ～ "宛先表10"を生成
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("宛先表{0}", i + 1);

                        comb_col.Items.Add(sb.ToString());
                    }
                    comb_col.Name = "ADDRESS_LIST_NO";
                    comb_col.HeaderText = "宛先表番号";
                    // This width is a fixed 90 and is not scaled by the magnification ratio.
                    comb_col.Width = 90;
                    comb_col.SortMode = DataGridViewColumnSortMode.Automatic;

                    //カラムを追加
                    dgvMain.Columns.Add(comb_col);
                }
                else
                {
                    // One-touch books list every slot number in one combo, in this order:
                    // one-touch, favourites, short, then plain address numbers. Each range's size
                    // is a machine-group string read with int.Parse.
                    DataGridViewComboBoxColumn comb_col = new DataGridViewComboBoxColumn();

                    //Oneタッチ
                    for (int i = 0; i < int.Parse(machineGroup.AddressCountOneTouch); i++)
                    {
                        StringBuilder sb = new StringBuilder();
                        // {0:000} pads to three digits, so the first item is "ﾜﾝﾀｯﾁ001" and the
                        // twelfth is "ﾜﾝﾀｯﾁ012".
                        sb.AppendFormat("ﾜﾝﾀｯﾁ{0:000}", i + 1);

                        comb_col.Items.Add(sb.ToString());
                    }

                    //お気に入り
                    for (int i = 0; i < int.Parse(machineGroup.AddressCountFavorite); i++)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Favourites pad to two digits, so the first item is "お気に入り01".
                        sb.AppendFormat("お気に入り{0:00}", i + 1);

                        comb_col.Items.Add(sb.ToString());
                    }

                    //短縮
                    for (int i = 0; i < int.Parse(machineGroup.AddressCountShort); i++)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("短縮{0:000}", i + 1);

                        comb_col.Items.Add(sb.ToString());
                    }

                    //宛先
                    int plainCount = 0;
                    // Plain numbers fill what the one-touch maximum leaves after the other three
                    // ranges. Example: a maximum of 500 with 100 one-touch, 20 favourite and 200
                    // short slots leaves 180 plain items. A negative result adds none.
                    plainCount = int.Parse(machineGroup.MaxAddressCountOneTouch) - int.Parse(machineGroup.AddressCountOneTouch) - int.Parse(machineGroup.AddressCountFavorite) - int.Parse(machineGroup.AddressCountShort);
                    for (int i = 0; i < plainCount; i++)
                    {
                        StringBuilder sb = new StringBuilder();
                        // This loop formats i, not i + 1, so plain numbers start at "宛先000". In
                        // the example above, they end at "宛先179".
                        sb.AppendFormat("宛先{0:000}", i);

                        comb_col.Items.Add(sb.ToString());
                    }

                    comb_col.Name = "ONE_TOUCH_NO";
                    comb_col.HeaderText = "ﾜﾝﾀｯﾁ/宛先番号";
                    // This width is a fixed 120 and is not scaled.
                    comb_col.Width = 120;
                    comb_col.SortMode = DataGridViewColumnSortMode.Automatic;
                    //カラムを追加
                    dgvMain.Columns.Add(comb_col);
                }

                //宛先名列を作成
                DataGridViewTextBoxColumn tb_col_1 = new DataGridViewTextBoxColumn();
                tb_col_1.Name = "ADDRESS_NAME";
                tb_col_1.HeaderText = "宛先名";
                // Editable text columns take MaxInputLength from the matching machine-group field
                // and become read-only when that field's Enable is 0. The columns below follow the
                // same rule.
                tb_col_1.Width = 150 * MagnificationNumerator / MagnificationDenominator;
                tb_col_1.MaxInputLength = machineGroup.Cn.MaxLength;
                if (machineGroup.Cn.Enable.Equals(0))
                {
                    tb_col_1.ReadOnly = true;
                }
                dgvMain.Columns.Add(tb_col_1);

                //フリガナ列を作成
                DataGridViewTextBoxColumn tb_col_2 = new DataGridViewTextBoxColumn();
                tb_col_2.Name = "ADDRESS_KANA";
                tb_col_2.HeaderText = "ﾌﾘｶﾞﾅ";
                tb_col_2.Width = 150 * MagnificationNumerator / MagnificationDenominator;
                tb_col_2.MaxInputLength = machineGroup.Cnread.MaxLength;
                if (machineGroup.Cnread.Enable.Equals(0))
                {
                    tb_col_2.ReadOnly = true;
                }
                dgvMain.Columns.Add(tb_col_2);


                // 表示モードが全ての場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    //アドレス列を作成
                    DataGridViewTextBoxColumn tb_col_3 = new DataGridViewTextBoxColumn();
                    tb_col_3.Name = "ADDRESS";
                    tb_col_3.HeaderText = "アドレス";
                    // The 40 is subtracted after scaling. With a ratio of 3/2, the width is 540 -
                    // 40 = 500. ADDRESS gets no length limit and no read-only rule.
                    tb_col_3.Width = 360 * MagnificationNumerator / MagnificationDenominator - 40;
                    dgvMain.Columns.Add(tb_col_3);
                }

                // 表示モードがEメールの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_EMAIL))
                {
                    //Eメールアドレス列を作成
                    DataGridViewTextBoxColumn email_col_0 = new DataGridViewTextBoxColumn();
                    email_col_0.Name = "EMAIL_ADDRESS";
                    email_col_0.HeaderText = "Eメールアドレス";
                    email_col_0.Width = 360 * MagnificationNumerator / MagnificationDenominator;
                    email_col_0.MaxInputLength = machineGroup.Mailaddress.MaxLength;
                    if (machineGroup.Mailaddress.Enable.Equals(0))
                    {
                        email_col_0.ReadOnly = true;
                    }
                    dgvMain.Columns.Add(email_col_0);
                }

                // 表示モードがIファクスの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_IFAX))
                {
                    DataGridViewTextBoxColumn ifax_col_0 = new DataGridViewTextBoxColumn();
                    ifax_col_0.Name = "IFAX_ADDRESS";
                    ifax_col_0.HeaderText = "Iファクスアドレス";
                    ifax_col_0.Width = 200 * MagnificationNumerator / MagnificationDenominator;
                    ifax_col_0.MaxInputLength = machineGroup.MailaddressIfax.MaxLength;
                    if (machineGroup.MailaddressIfax.Enable.Equals(0))
                    {
                        ifax_col_0.ReadOnly = true;
                    }
                    dgvMain.Columns.Add(ifax_col_0);
                }


                // 表示モードがファクスの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_FAX))
                {
                    //ファクス番号列を作成
                    DataGridViewTextBoxColumn fax_col_0 = new DataGridViewTextBoxColumn();
                    fax_col_0.Name = "FAX_NO";
                    fax_col_0.HeaderText = "ファクス番号";
                    fax_col_0.Width = 200 * MagnificationNumerator / MagnificationDenominator;
                    fax_col_0.MaxInputLength = machineGroup.Dialdata.MaxLength;
                    if (machineGroup.Dialdata.Enable.Equals(0))
                    {
                        fax_col_0.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(fax_col_0);

                    //スピード列を作成
                    DataGridViewComboBoxColumn fax_col_1 = new DataGridViewComboBoxColumn();
                    // The combo's items are these fixed strings. A cell value that is not among
                    // them makes the grid raise its DataError event.
                    fax_col_1.Items.Add("4800bps");
                    fax_col_1.Items.Add("9600bps");
                    fax_col_1.Items.Add("14400bps");
                    fax_col_1.Items.Add("33600bps");
                    fax_col_1.Name = "SPEED";
                    fax_col_1.HeaderText = "スピード";
                    fax_col_1.Width = 100 * MagnificationNumerator / MagnificationDenominator;
                    fax_col_1.SortMode = DataGridViewColumnSortMode.Automatic;
                    if (machineGroup.Txstartspeed.Enable.Equals(0))
                    {
                        fax_col_1.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(fax_col_1);

                    //国際送信列を作成
                    DataGridViewComboBoxColumn fax_col_2 = new DataGridViewComboBoxColumn();
                    // Four fixed transmission choices, with read-only controlled by Commode.
                    fax_col_2.Items.Add("国内送信");
                    fax_col_2.Items.Add("国際送信1");
                    fax_col_2.Items.Add("国際送信2");
                    fax_col_2.Items.Add("国際送信3");
                    fax_col_2.Name = "COM_MODE";
                    fax_col_2.HeaderText = "国際送信";
                    fax_col_2.Width = 100 * MagnificationNumerator / MagnificationDenominator;
                    fax_col_2.SortMode = DataGridViewColumnSortMode.Automatic;

                    if (machineGroup.Commode.Enable.Equals(0))
                    {
                        fax_col_2.ReadOnly = true;
                    }
                    dgvMain.Columns.Add(fax_col_2);


                }

                // 表示モードがIPファクスの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_IPFAX))
                {
                    // uri decides which field limits the shared FAX_NO_URI column. Uri_ip applies
                    // when CommonUtil.IsTrueSIVal reports UriFlag_ip as true, and Dialdata_ip
                    // applies otherwise. The column's name and header stay the same either way.
                    bool uri = CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip);
                    //ファクス番号 / URI列を作成
                    DataGridViewTextBoxColumn ip_col_0 = new DataGridViewTextBoxColumn();
                    ip_col_0.Name = "FAX_NO_URI";
                    ip_col_0.HeaderText = "ファクス番号・URI";
                    ip_col_0.Width = 200 * MagnificationNumerator / MagnificationDenominator;

                    if (uri)
                    {
                        ip_col_0.MaxInputLength = machineGroup.Uri_ip.MaxLength;
                        if (machineGroup.Uri_ip.Enable.Equals(0))
                        {
                            ip_col_0.ReadOnly = true;
                        }
                    }
                    else
                    {
                        ip_col_0.MaxInputLength = machineGroup.Dialdata_ip.MaxLength;
                        if (machineGroup.Dialdata_ip.Enable.Equals(0))
                        {
                            ip_col_0.ReadOnly = true;
                        }
                    }
                    dgvMain.Columns.Add(ip_col_0);

                    //通信モード列を作成
                    DataGridViewComboBoxColumn ip_col_1 = new DataGridViewComboBoxColumn();
                    // Four fixed URI communication modes. As with the other combo columns, values
                    // outside this list raise DataError.
                    ip_col_1.Items.Add("イントラネット");
                    ip_col_1.Items.Add("NGN");
                    ip_col_1.Items.Add("NGNマイナンバー");
                    ip_col_1.Items.Add("VoIPゲートウェイ");
                    ip_col_1.Name = "URI_COM_MODE";
                    ip_col_1.HeaderText = "URI通信モード";
                    ip_col_1.Width = 140 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_1.SortMode = DataGridViewColumnSortMode.Automatic;

                    if (machineGroup.UriComMode_ip.Enable.Equals(0))
                    {
                        ip_col_1.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_1);

                    //表示フラグ列を作成
                    DataGridViewComboBoxColumn ip_col_2 = new DataGridViewComboBoxColumn();
                    ip_col_2.Items.Add("ファクス番号");
                    ip_col_2.Items.Add("URI");
                    ip_col_2.Name = "URI_FLAG";
                    ip_col_2.HeaderText = "ファクス番号/URI";
                    ip_col_2.Width = 140 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_2.SortMode = DataGridViewColumnSortMode.Automatic;

                    if (machineGroup.UriFlag_ip.Enable.Equals(0))
                    {
                        ip_col_2.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_2);

                    //Fコード列を作成
                    DataGridViewTextBoxColumn ip_col_3 = new DataGridViewTextBoxColumn();
                    ip_col_3.Name = "F_CODE";
                    ip_col_3.HeaderText = "Fコード";
                    ip_col_3.Width = 120 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_3.MaxInputLength = machineGroup.Sub_ip.MaxLength;
                    if (machineGroup.Sub_ip.Enable.Equals(0))
                    {
                        ip_col_3.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_3);

                    //パスワード列を作成
                    DataGridViewTextBoxColumn ip_col_4 = new DataGridViewTextBoxColumn();
                    ip_col_4.Name = "PASS_WORD";
                    ip_col_4.HeaderText = "パスワード";
                    ip_col_4.Width = 120 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_4.MaxInputLength = machineGroup.Pwd_ip.MaxLength;
                    if (machineGroup.Pwd_ip.Enable.Equals(0))
                    {
                        ip_col_4.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_4);

                    //スピード列を作成
                    DataGridViewComboBoxColumn ip_col_5 = new DataGridViewComboBoxColumn();
                    // The same speed list as the fax view, but read-only here is controlled by
                    // Txstartspeed_ip.
                    ip_col_5.Items.Add("4800bps");
                    ip_col_5.Items.Add("9600bps");
                    ip_col_5.Items.Add("14400bps");
                    ip_col_5.Items.Add("33600bps");
                    ip_col_5.Name = "SPEED";
                    ip_col_5.HeaderText = "スピード";
                    ip_col_5.Width = 100 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_5.SortMode = DataGridViewColumnSortMode.Automatic;

                    if (machineGroup.Txstartspeed_ip.Enable.Equals(0))
                    {
                        ip_col_5.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_5);

                    //国際送信列を作成
                    DataGridViewComboBoxColumn ip_col_6 = new DataGridViewComboBoxColumn();
                    ip_col_6.Items.Add("国内送信");
                    ip_col_6.Items.Add("国際送信1");
                    ip_col_6.Items.Add("国際送信2");
                    ip_col_6.Items.Add("国際送信3");
                    ip_col_6.Name = "COM_MODE";
                    ip_col_6.HeaderText = "国際送信";
                    ip_col_6.Width = 100 * MagnificationNumerator / MagnificationDenominator;
                    ip_col_6.SortMode = DataGridViewColumnSortMode.Automatic;

                    if (machineGroup.Commode_ip.Enable.Equals(0))
                    {
                        ip_col_6.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(ip_col_6);
                }

                // 表示モードがファイルの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_FILE))
                {

                    //ホスト名列を作成
                    DataGridViewTextBoxColumn file_col_0 = new DataGridViewTextBoxColumn();
                    file_col_0.Name = "HOST_NAME";
                    file_col_0.HeaderText = "ホスト名";
                    file_col_0.Width = 200 * MagnificationNumerator / MagnificationDenominator;
                    // File-view columns get no MaxInputLength. Read-only comes from entry
                    // protocolIndex of the per-protocol arrays, so _sInfo.FileProtocol decides
                    // which protocol's settings lock these columns.
                    if (machineGroup.UrlFile[protocolIndex].Enable.Equals(0))
                    {
                        file_col_0.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(file_col_0);

                    //パス列を作成
                    DataGridViewTextBoxColumn file_col_1 = new DataGridViewTextBoxColumn();
                    file_col_1.Name = "PATH";
                    file_col_1.HeaderText = "パス";
                    file_col_1.Width = 150 * MagnificationNumerator / MagnificationDenominator;
                    if (machineGroup.PathFile[protocolIndex].Enable.Equals(0))
                    {
                        file_col_1.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(file_col_1);

                    //プロトコルの表示
                    DataGridViewComboBoxColumn file_col_2 = new DataGridViewComboBoxColumn();

                    // The protocol combo offers only protocols found in machineGroup.AddressType,
                    // always in the order FTP, SMB, IPX, WebDAV, whatever order AddressType uses.
                    // A repeated code still adds one item, and an unknown code adds none. Example:
                    // AddressType of "83" and "80" gives SMB, then WebDAV.
                    bool ftpExists = false, smbExists = false, ipxExists = false, webdav = false;

                    foreach (string type in machineGroup.AddressType)
                    {
                        switch (type)
                        {
                            case "80":
                                smbExists = true;
                                break;
                            case "81":
                                ftpExists = true;
                                break;
                            case "82":
                                ipxExists = true;
                                break;
                            case "83":
                                webdav = true;
                                break;
                            default:
                                break;
                        }
                    }

                    if (ftpExists)
                    {
                        //「FTP」
                        file_col_2.Items.Add(KIND_FTP);
                    }

                    if (smbExists)
                    {
                        //「SMB」
                        file_col_2.Items.Add(KIND_SMB);
                    }

                    if (ipxExists)
                    {
                        //「IPX」
                        file_col_2.Items.Add(KIND_IPX);
                    }

                    if (webdav)
                    {
                        //「WebDAV」
                        file_col_2.Items.Add(KIND_WEBDAV);
                    }

                    file_col_2.Name = "PROTOCOL";
                    file_col_2.HeaderText = "プロトコル";
                    file_col_2.Width = 120 * MagnificationNumerator / MagnificationDenominator;
                    file_col_2.SortMode = DataGridViewColumnSortMode.Automatic;

                    // PROTOCOL has no read-only rule. If AddressType holds none of the four codes,
                    // the combo has no items.
                    dgvMain.Columns.Add(file_col_2);

                    //ユーザー名列を作成
                    DataGridViewTextBoxColumn file_col_3 = new DataGridViewTextBoxColumn();
                    file_col_3.Name = "USER_NAME";
                    file_col_3.HeaderText = "ユーザ名";
                    file_col_3.Width = 150 * MagnificationNumerator / MagnificationDenominator;
                    // The user name and password columns use the same protocolIndex entry as the
                    // host and path columns.
                    if (machineGroup.UsernameFile[protocolIndex].Enable.Equals(0))
                    {
                        file_col_3.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(file_col_3);

                    //パスワード列を作成
                    DataGridViewTextBoxColumn file_col_4 = new DataGridViewTextBoxColumn();
                    file_col_4.Name = "USER_PASS";
                    file_col_4.HeaderText = "パスワード";
                    file_col_4.Width = 150 * MagnificationNumerator / MagnificationDenominator;
                    if (machineGroup.PwdFile[protocolIndex].Enable.Equals(0))
                    {
                        file_col_4.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(file_col_4);
                }

                //表示モードがグループの場合
                if (tscKind.SelectedItem.ToString().Equals(KIND_GROUP))
                {

                    //メンバー数列を作成
                    DataGridViewTextBoxColumn group_col_0 = new DataGridViewTextBoxColumn();
                    // MEMBER is read-only for the user. tsbDelete_Click writes its value directly
                    // by column index after removing a member.
                    group_col_0.Name = "MEMBER";
                    group_col_0.HeaderText = "メンバー数";
                    group_col_0.ReadOnly = true;
                    group_col_0.Width = 360 * MagnificationNumerator / MagnificationDenominator;
                    group_col_0.MaxInputLength = 10;

                    dgvMain.Columns.Add(group_col_0);
                }

                /* アクセス番号表示有無判定 */
                if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                {

                    //アクセス番号列を作成
                    DataGridViewTextBoxColumn acc_col_0 = new DataGridViewTextBoxColumn();
                    acc_col_0.Name = "ACCESS_NO";
                    acc_col_0.HeaderText = "アクセス番号";
                    // A fixed width of 102 and at most 7 characters. The column is added only for
                    // books that are not one-touch and that have AccesscodeEnable set.
                    acc_col_0.Width = 102;
                    acc_col_0.MaxInputLength = 7;

                    if (machineGroup.Accesscode.Enable.Equals(0))
                    {
                        acc_col_0.ReadOnly = true;
                    }

                    dgvMain.Columns.Add(acc_col_0);
                }

            }
            catch
            {
                // throw; rethrows with the original stack trace, so a failure here reaches the
                // caller's handler.
                throw;
            }
        }

        /// <summary>
        /// メニュー（[編集]、[宛先土台編集]、[ツールメニューアイテム]）の各メニューアイテムのＥｎａｂｌｅを制御します。
        /// </summary>
        /// <param name="status">0:初期　　2:宛先追加　　3：機種グループ追加　　4：グループ編集</param>
        private void SetFormItem(int status)
        {
            try
            {
                // Rows.Count includes the new-row placeholder while adding is allowed, so rowExist
                // can be true for a grid that shows no addresses.
                bool rowExist = false;

                if (0 < dgvMain.Rows.Count)
                {
                    rowExist = true;
                }

                // status goes unchanged to both the menu and the toolbar setters. The context menu
                // depends only on rowExist.
                SetMenuItem(status, rowExist);          // メニュー（[編集]、[宛先土台編集]）の各メニューアイテムのＥｎａｂｌｅを制御
                SetToolBarItem(status, rowExist);       // ツールバーアイテムのＥｎａｂｌｅを制御
                SetContextMenuItem(rowExist);                 // コンテキストメニューのＥｎａｂｌｅを制御

            }
            catch
            {
                // Rethrows unchanged, so the caller sees the original exception from any of the
                // three setters.
                throw;
            }
        }
    }
}
