/*
 * Menu, toolbar, drag-and-drop and grid-focus handlers of the main form, all working on the
 * address grid dgvMain and the address list _addrList behind it. Most handlers first commit any
 * pending cell edit with EndEdit, then open a dialog or change cells. They report any exception
 * through DebugLog plus message "9999" instead of letting it leave the event. The edit handlers
 * share undo state: m_pUndo holds grid positions (X column, Y row), m_undoVal the earlier values
 * in the same order, and m_selectVal the values snapshotted by dgvMain_CellEnter. Adding an
 * address or a group ends with SetFormItem, EditMode and AllowAddRows in that order, after the new
 * entry has been handed to the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;

namespace BelnoTo
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region メイン
        /// <summary>
        /// 閉じるクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemExit_Click(object sender, EventArgs e)
        {
            // Because the trace Out call sits in finally, it is written even when a handler
            // returns early from inside try or throws.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // EndEdit commits a cell still being typed into, so its value is in the grid
                // before the form starts closing.
                this.dgvMain.EndEdit();
                Close();
            }
            catch (Exception ex)
            {
                // The exception is logged with the class and method name and is not rethrown, so
                // the event always returns normally after the generic "9999" message.
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region 編集
        /// <summary>
        /// 戻すクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemBack_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // With nothing recorded the grid is left untouched; a paste clears m_pUndo at its
                // start, so Back after a paste returns here unless m_pUndo was set again.
                if (m_pUndo == null)
                {
                    return;
                }

                if (0 < this.dgvMain.RowCount)
                {
                    // Guarded by RowCount because an empty grid has no row 0; the current cell is
                    // parked on row 0's Type column before any value is restored and moved back to
                    // the restored area at the end.
                    this.dgvMain.CurrentCell = this.dgvMain[(int)GridColumIndexNameAll.Type, 0];
                }
                int j = 0;

                // Each recorded position takes a value from m_undoVal, searched from index i
                // upward; positions in columns up to AddressListNo are never restored.
                for (int i = 0; i < m_pUndo.Length; i++)
                {
                    if ((m_pUndo != null) && (m_pUndo[i].X > (int)GridColumIndexNameAll.AddressListNo))
                    {
                        // A null cell at the recorded position resets the first slot of the
                        // snapshot that dgvMain_CellEnter filled.
                        if (dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value == null)
                        {
                            m_selectVal[0] = "";
                        }

                        j = i;
                        bool endWhile = false;
                        while (!endWhile)
                        {
                            // Running past the end of m_undoVal ends the search for this position
                            // without writing anything.
                            if ((m_undoVal.Length - 1) < j)
                            {
                                endWhile = true;
                                break;
                            }

                            // 変更前の値を設定
                            string oldValue = m_undoVal[j];

                            // 変更前の値が空文字かつ現在の値が空文字の場合は次のセルを見に行く
                            if (String.IsNullOrEmpty(oldValue) && (this.dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value != null) && dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value.ToString().Equals(""))
                            {
                                // An empty earlier value over a cell already holding "" would
                                // change nothing, so the next stored value is tried for the same
                                // cell. Example: with m_undoVal ["", "x"] and the cell holding "",
                                // j goes from 0 to 1 and "x" is written. A null cell does not
                                // count as empty here, so it does receive the empty value.
                                j++;
                            }
                            else
                            {
                                // 変更前の値を変数に入れ替え
                                m_undoVal[j] = "";
                                // The current value is stored in place of the old one before the
                                // write, so running Back again swaps the two values back.
                                if (dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value != null)
                                {
                                    m_undoVal[j] = dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value.ToString();
                                }

                                // The flag is set just before the write, which raises the grid's
                                // CellValueChanged event.
                                _noChange = true;
                                dgvMain[m_pUndo[i].X, m_pUndo[i].Y].Value = oldValue;
                                // ChangeAddrList is called with the row before the column, after
                                // the cell already holds the restored value.
                                this.ChangeAddrList(m_pUndo[i].Y, m_pUndo[i].X);
                                endWhile = true;
                            }
                        }
                    }
                }

                if (m_pUndo.Length != 0)
                {
                    // When the first recorded position is column 0, row 0, which is also what a
                    // freshly allocated Point array holds, the current cell stays on row 0's Type
                    // column; otherwise it moves to the top-left of the recorded positions.
                    if (!(m_pUndo[0].X.Equals(0) && m_pUndo[0].Y.Equals(0)))
                    {
                        this.dgvMain.CurrentCell = GetLeftTopCell(m_pUndo);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 切り取りクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemCut_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Cutting needs at least one row and a current cell that is an editable text box;
                // the RowCount test comes first so an empty grid never reaches CurrentCell.
                if ((dgvMain.RowCount > 0)
                    && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL)
                    && !(dgvMain.CurrentCell.ReadOnly))
                {
                    // GetClipboardContent returns null when the selection yields nothing to copy;
                    // then only the current cell's value goes to the clipboard and that cell is
                    // cleared.
                    if (dgvMain.GetClipboardContent() != null)
                    {
                        Clipboard.SetDataObject(dgvMain.GetClipboardContent());

                        // The undo position array is sized to the selection count, and its entries
                        // keep the default of column 0, row 0.
                        m_pUndo = new Point[GetSelectedCellCount()];

                        foreach (DataGridViewCell cell in dgvMain.SelectedCells)
                        {
                            // Combo-box and read-only cells in the selection are copied to the
                            // clipboard but keep their values.
                            if ((cell.GetType().Name != DGV_COMBBOX_CELL) && !(cell.ReadOnly))
                            {
                                cell.Value = "";
                            }
                        }
                    }
                    else
                    {
                        // Clipboard.SetDataObject throws on a null argument, so an empty current
                        // cell ends here in the "9999" message without clearing anything.
                        Clipboard.SetDataObject(dgvMain.CurrentCell.Value);
                        dgvMain.CurrentCell.Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// コピークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Unlike cutting, copying also works from a read-only text-box cell; a null
                // GetClipboardContent result leaves the clipboard as it was.
                if ((dgvMain.RowCount > 0) && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL))
                {
                    if (dgvMain.GetClipboardContent() != null)
                    {
                        Clipboard.SetDataObject(dgvMain.GetClipboardContent());
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 貼り付けクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Undo positions are dropped before pasting, so Back has nothing to restore until
                // m_pUndo is set again.
                m_pUndo = null;
                if ((dgvMain.RowCount > 0) && dgvMain.CurrentCell.GetType().Name.Equals(DGV_TEXTBOX_CELL))
                {
                    // Start from the current cell; the multi-line branch replaces both values and
                    // the tab-only branch replaces only the column.
                    int col = this.dgvMain.CurrentCell.ColumnIndex;
                    int row = this.dgvMain.CurrentCell.RowIndex;
                    string text = Clipboard.GetText();
                    // Three layouts are handled: text with CRLF breaks is pasted as rows, text
                    // with tabs only as one row of columns, and anything else as one cell through
                    // the editor.
                    if (text.IndexOf("\r\n") >= 0)
                    {
                        // CRLF becomes a single CR so that splitting on one character yields one
                        // entry per line. A trailing CRLF, as in "a\tb\r\n", leaves an empty last
                        // entry, which then goes the no-tab path.
                        text = text.Replace("\r\n", "\r");
                        string[] lines = text.Split(char.Parse("\r"));
                        // The block is anchored at the top-left selected cell rather than at the
                        // current cell.
                        DataGridViewCell cell = GetLeftTopCell();
                        col = cell.ColumnIndex;
                        row = cell.RowIndex;

                        int k = 0;
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // Lines with a tab are split into columns; a line without one goes to
                            // CellPaste mode 2 as one value with column offset 0.
                            if (lines[i].IndexOf("\t") >= 0)
                            {
                                string[] values = lines[i].Split(char.Parse("\t"));
                                for (int j = 0; j < values.Length; j++)
                                {
                                    // Mode 1 gets the row offset i, the column offset j and a
                                    // counter k that runs across all lines. For "a\tb\r\nc\td" the
                                    // calls are (i, j, k) = (0,0,0), (0,1,1), (1,0,2), (1,1,3). A
                                    // false result ends the whole paste at once, leaving the cells
                                    // pasted so far in place.
                                    if (!CellPaste(row, col, i, j, lines, values, 1, k))
                                    {
                                        return;
                                    }
                                    k++;
                                }
                            }
                            else if (!CellPaste(row, col, i, 0, lines, null, 2, 0))
                            {
                                return;
                            }
                        }
                    }
                    else if (text.IndexOf("\t") >= 0)
                    {
                        // Without line breaks the values run across one row: the column comes from
                        // the top-left selected cell while the row stays that of the current cell.
                        // "a\tb\tc" gives three mode-3 calls with column offsets 0, 1 and 2.
                        string[] values = text.Split(char.Parse("\t"));
                        col = GetLeftTopCell().ColumnIndex;
                        for (int l = 0; l < values.Length; l++)
                        {
                            if (!CellPaste(row, col, 0, l, null, values, 3, 0))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Plain text goes through the cell editor: BeginEdit(true) opens it with
                        // its text selected, the clipboard text replaces that text, and EndEdit
                        // commits it through the grid's normal edit path. If no editor opened,
                        // EndEdit has nothing to commit.
                        dgvMain.BeginEdit(true);
                        if (dgvMain.EditingControl != null)
                        {
                            this.dgvMain.EditingControl.Text = Clipboard.GetText();
                        }
                        dgvMain.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 検索クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemSerach_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // Both the search and the replace items are disabled before the dialog opens, and
                // this handler does not enable them again.
                mnuItemSearch.Enabled = false;
                mnuItemReplace.Enabled = false;

                FindDlg dlg = new FindDlg();
                // Show(this) opens the dialog modeless and owned by this form and returns at once,
                // so the flag below is cleared while the dialog is still open.
                dlg.Show(this);
                _useSearchReplace = false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 置換クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemReplace_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // As with search, both items are disabled and the replace dialog is modeless and
                // owned by this form.
                mnuItemSearch.Enabled = false;
                mnuItemReplace.Enabled = false;
                ReplaceDlg dlg = new ReplaceDlg();
                dlg.Show(this);
                _useSearchReplace = false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region 表示
        /// <summary>
        /// メインメニューツールバー表示チェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemMainToolBar_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility follows the menu item's checked state on every change, on and off.
                this.toolMain.Visible = this.mnuItemMainToolBar.Checked;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールバー表示チェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemAddressToolBar_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                this.toolAddress.Visible = this.mnuItemAddressToolBar.Checked;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion

        #region オプション
        /// <summary>
        /// グループクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemGroup_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // A false MaxMemberCheck ends the handler before any dialog opens.
                if (!this.MaxMemberCheck())
                {
                    return;
                }

                GroupAddress addr = new GroupAddress();
                // The dialog fills the new GroupAddress in place; it also receives the one-touch
                // flag for the current one-touch number and a final true.
                GroupDlg dlg = new GroupDlg(_addrList, addr, _sInfo, _addrList.MachineId, _addrList.IsOneTouchForDn(GetOneTouchDn()), true);

                // Cancel leaves the address list and the grid as they were.
                if (dlg.ShowDialog().Equals(DialogResult.Cancel))
                {
                    return;
                }

                string dn = "";
                // One-touch lists take the number from GetOneTouchDn and store it on the group;
                // otherwise the number comes from GetNormalDn and only the access code is
                // normalised.
                if (this._addrList.IsOneTouch)
                {
                    dn = GetOneTouchDn();
                    addr.Dn = dn;
                }
                else
                {
                    dn = GetNormalDn();
                    int num = 0;
                    if (int.TryParse(addr.Accesscode, out num))
                    {
                        // A numeric access code is rewritten in plain integer form, so "007"
                        // becomes "7" and "-05" becomes "-5"; text that is not an int, including
                        // numbers beyond Int32 range, is kept as entered.
                        addr.Accesscode = int.Parse(addr.Accesscode).ToString();
                    }
                }

                // The group is placed at index _addrList.GetCountAll() with -1 as the last
                // argument, using whatever Subdbid the dialog left.
                this.SetAddressListGroup(addr, _addrList.GetCountAll(), addr.Subdbid, -1);
                if (String.IsNullOrEmpty(addr.Subdbid))
                {
                    // An empty Subdbid is filled from AddressNo only after SetAddressListGroup has
                    // already received the empty value.
                    addr.Subdbid = _addrList.AddressNo;
                }
                this.SetFormItem((int)FormEnum.TOOL_STATUS.OPEN);
                EditMode();
                AllowAddRows();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// アドレスクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemAddress_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                if (!this.MaxMemberCheck())
                {
                    return;
                }

                // For one-touch lists the number shown in the grid's new-entry row is saved before
                // the dialog, so it can be put back if adding the address changes that row.
                if (_addrList.IsOneTouch)
                {
                    if (dgvMain.RowCount > 0)
                    {
                        if (dgvMain.Rows[dgvMain.RowCount - 1].IsNewRow)
                        {
                            // getDnNumber reads the AddressListNo cell of the last row; a null
                            // value there throws and ends the handler in message "9999".
                            _newRowDn = getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, (dgvMain.RowCount - 1)].Value.ToString());
                        }
                    }
                }

                SelectAddressDlg dlg = new SelectAddressDlg(_addrList, _sInfo, _addrList.IsOneTouchForDn(GetOneTouchDn()));
                DialogResult result = dlg.ShowDialog();
                if (result.Equals(DialogResult.Cancel))
                {
                    return;
                }

                // The address just chosen is taken as the last entry of _addrList.
                Address addr = this._addrList.GetAddress(_addrList.GetCountAll() - 1);

                string dn = "";
                if (this._addrList.IsOneTouch)
                {
                    dn = GetOneTouchDn();
                    addr.Dn = dn;
                }
                else
                {
                    dn = GetNormalDn();
                }

                // The checks compare exact runtime types, so a subclass of these types matches
                // none of them and no row is set; each match passes the list count, the number dn
                // and -1.
                if (addr.GetType().Equals(typeof(EMailAddress)))
                {
                    this.SetAddressListEmail((EMailAddress)addr, _addrList.GetCountAll(), dn, -1);
                }
                if (addr.GetType().Equals(typeof(IFaxAddress)))
                {
                    this.SetAddressListIfax((IFaxAddress)addr, _addrList.GetCountAll(), dn, -1);
                }
                if (addr.GetType().Equals(typeof(FaxAddress)))
                {
                    this.SetAddressListFax((FaxAddress)addr, _addrList.GetCountAll(), dn, -1);
                }
                if (addr.GetType().Equals(typeof(IPFaxAddress)))
                {
                    this.SetAddressListIPFax((IPFaxAddress)addr, _addrList.GetCountAll(), dn, -1);
                }
                if (addr.GetType().Equals(typeof(FileAddress)))
                {
                    this.SetAddressListFile((FileAddress)addr, _addrList.GetCountAll(), dn, -1);
                }
                // When the new-entry row's number no longer matches the one saved before the
                // dialog, it is written back through getDnName. Example: saved "5" and now "6"
                // puts getDnName(5) into the cell. In every other case the saved number is
                // cleared.
                if (_addrList.IsOneTouch
                    && !String.IsNullOrEmpty(_newRowDn)
                    && (dgvMain.RowCount > 0)
                    && dgvMain.Rows[dgvMain.RowCount - 1].IsNewRow
                    && !getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, (dgvMain.RowCount - 1)].Value.ToString()).Equals(_newRowDn))
                {
                    dgvMain[(int)GridColumIndexNameAll.AddressListNo, (dgvMain.RowCount - 1)].Value = getDnName(int.Parse(_newRowDn));
                }
                else
                {
                    _newRowDn = "";
                }

                if (String.IsNullOrEmpty(addr.Subdbid))
                {
                    // Unlike the group handler, an empty Subdbid here is filled from dn, the
                    // number used for this entry.
                    addr.Subdbid = dn;
                }

                this.SetFormItem((int)FormEnum.TOOL_STATUS.OPEN);
                EditMode();
                AllowAddRows();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// エラーチェッククリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemCheck_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // A true result from ErrorCheck shows message "2005"; a false result shows nothing
                // here.
                if (ErrorCheck())
                {
                    Message.ShowMessageDlg("2005");
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 設定クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemSetting_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // The settings dialog is modal and gets _sInfo; its DialogResult is not examined.
                SettingDlg dlg = new SettingDlg(_sInfo);
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region ヘルプ
        /// <summary>
        /// ヘルプクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemHelp2_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                // Help and version dialogs are modal, so the main form waits until each is closed.
                HelpDlg dlg = new HelpDlg();
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// バージョン情報クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemVersion_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                this.dgvMain.EndEdit();
                VersionDlg dlg = new VersionDlg();
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region メインメニュー
        /// <summary>
        /// メインメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuMain_MenuDeactivate(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Closing the main menu restores the fixed status-bar notice that limits depend on
                // the model and that help has the details.
                tssLabel.Text = "機種による制限があります。詳細はヘルプをご覧ください。";
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region ドラッグアンドドロップイベント
        /// <summary>
        /// ドラッグイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Every drag is accepted with all effects; what was dropped is checked only in
                // dgvMain_DragDrop.
                e.Effect = DragDropEffects.All;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ドラッグアンド ドロップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Data that is not a file list is dropped without any action.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] data = (string[])(e.Data.GetData(DataFormats.FileDrop));
                    // More than one file shows message "9013" and opens none, even if some of them
                    // would qualify.
                    if (data.Length > 1)
                    {
                        Message.ShowMessageDlg("9013");
                        return;
                    }
                    // Only ".csv" and ".abk" files are opened, in either case, as File > Open does.
                    if (System.IO.Path.GetExtension(data[0]).ToLower().Equals(".csv") || System.IO.Path.GetExtension(data[0]).ToLower().Equals(".abk"))
                    {
                        // A file with any other extension is ignored without a message.
                        this.mnuItemOpen_Click(sender, e, true, data[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region キーロック状態
        /// <summary>
        /// キーステータス更新イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyStatusUpdate(object sender, EventArgs e)
        {
            // Each of the three labels shows its key's tag when the lock is on and an empty string
            // when it is off, so all three are rewritten on every call; this handler writes no
            // trace log.
            try
            {
                // CapsLockの状態
                if (Control.IsKeyLocked(Keys.CapsLock))
                {
                    this.tsslCapsLock.Text = "CAP";
                }
                else
                {
                    this.tsslCapsLock.Text = "";
                }

                // NumLockの状態
                if (Control.IsKeyLocked(Keys.NumLock))
                {
                    this.tsslNumLock.Text = "NUM";
                }
                else
                {
                    this.tsslNumLock.Text = "";
                }

                // ScrollLockの状態
                if (Control.IsKeyLocked(Keys.Scroll))
                {
                    this.tsslScrollLock.Text = "SCRL";
                }
                else
                {
                    this.tsslScrollLock.Text = "";
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
        #endregion

        /// <summary>
        /// dgvMain セルエンター
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvMain_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Only editable, non-combo cells right of AddressListNo take a new snapshot of the
                // selection; entering any other cell keeps the previous m_selectVal.
                if ((e.ColumnIndex > (int)GridColumIndexNameAll.AddressListNo)
                    && !(dgvMain[e.ColumnIndex, e.RowIndex].GetType().Name.Equals(DGV_COMBBOX_CELL))
                    && !(dgvMain[e.ColumnIndex, e.RowIndex].ReadOnly))
                {
                    // One slot per selected cell; with no selection the array is empty and no slot
                    // is written below.
                    m_selectVal = new string[this.dgvMain.SelectedCells.Count];
                    // The null test reads the grid's current cell, which need not be the cell in
                    // e; a null value stores "" in the first slot only.
                    if (null == dgvMain.CurrentCell.Value)
                    {
                        if (0 != m_selectVal.Length)
                        {
                            m_selectVal[0] = "";
                        }
                    }
                    else if (1 == m_selectVal.Length)
                    {
                        // Mono raises this before the selection moves, so a single selected cell
                        // is read from the cell entered.
                        m_selectVal[0] = dgvMain[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                    else
                    {
                        // cnt advances only for editable, non-combo cells, so their values are
                        // packed at the front in SelectedCells order. Example: A (text), B
                        // (combo), C (text) give [A, C, null], while A, C, B give [A, C, ""]
                        // because the skipped last cell writes "" into the next slot.
                        int cnt = 0;
                        for (int i = 0; i < this.dgvMain.SelectedCells.Count; i++)
                        {
                            m_selectVal[cnt] = "";

                            if (!(dgvMain.SelectedCells[i].GetType().Name.Equals(DGV_COMBBOX_CELL))
                                && !(dgvMain.SelectedCells[i].ReadOnly))
                            {
                                m_selectVal[cnt] = "";
                                if (dgvMain.SelectedCells[i].Value != null)
                                {
                                    m_selectVal[cnt] = dgvMain.SelectedCells[i].Value.ToString();
                                }
                                cnt++;
                            }
                        }
                    }
                }

                // Column 2 holds the address number. The row's number is kept before editing so a
                // change, also one written back by a detail dialog, can be compared with it later.
                if (dgvMain[(int)GridColumIndexNameAll.AddressListNo, e.RowIndex].Value != null)
                {
                    m_oldAddrNo = dgvMain[(int)GridColumIndexNameAll.AddressListNo, e.RowIndex].Value.ToString();
                }

                // 削除&詳細活性化
                tsbDelete.Enabled = true;
                // All four delete and detail items are enabled on entering any cell, whatever its
                // column or read-only state.
                tsbDetail.Enabled = true;
                tsAddressDel.Enabled = true;
                tsDetails.Enabled = true;

            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        } 
    }
}
