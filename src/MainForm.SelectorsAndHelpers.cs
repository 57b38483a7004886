/*
 * Handles the main form's toolbar selectors for kind (tscKind) and address list (tscAddressNo),
 * the grid's row-add events and the new-address menu. It also holds helpers that copy grid edits
 * into the address objects in _addrList, propose free address numbers, check an import file's
 * header and record paste positions for undo. A selector change runs ErrorCheck on the grid, then
 * rebuilds it: SetDataGridColums, then Rows.Clear, then SetAddresList, then a decision on
 * AllowUserToAddRows against the machine group's address limit. The handlers share flags with the
 * rest of MainForm (_finPageLoad, _noCheck, _noDelete, _noChange, _chgFlg), plus the undo arrays
 * m_pUndo and m_undoVal. Each Enter handler must save the selector's index before a change,
 * because the matching SelectedIndexChanged rolls back to that saved index.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        #region イベントハンドラ

        #region 設定ツールバー

        /// <summary>
        /// [種別] 選択変更時のイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tscKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid for the newly chosen kind, or puts the old kind back when the
            // grid's current content fails ErrorCheck. Any exception is logged and message 9999 is
            // shown. The finally block writes the trace-out entry on every early return too.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //貼り付けUndoリセット
                clearPUndo();

                // 画面データロード完了していなかったら飛ばす
                if (!_finPageLoad)
                {
                    return;
                }

                // Setting the index back below raises this event again, and this flag makes
                // that second call return without rerunning the check or reloading the grid.
                if (_noCheck)
                {
                    // The flag is cleared before returning, so only the one echoed event is
                    // skipped and the next real change is checked again.
                    _noCheck = false;
                    return;
                }
                // The check runs only while the user is on the enabled combo (Selected). When
                // ErrorCheck fails, the index saved by tscKind_Enter is restored and the same grid
                // cell becomes current again, so the user goes back to the cell to correct.
                if (tscKind.Enabled && tscKind.Selected && !this.ErrorCheck())
                {
                    // The cell's coordinates are saved because focus moves away and back. If
                    // CurrentCell is null here, the dereference throws, and the catch below logs
                    // it and shows message 9999.
                    int currentRow = dgvMain.CurrentCell.RowIndex;
                    int currentCol = dgvMain.CurrentCell.ColumnIndex;

                    // This must be set before the assignment on the next line, because that
                    // assignment raises this handler again at once; without the flag, the
                    // re-entrant call would run ErrorCheck and the rebuild again.
                    _noCheck = true;
                    tscKind.SelectedIndex = _beforeTscKindIndex;
                    dgvMain.Focus();
                    dgvMain.CurrentCell = dgvMain[currentCol, currentRow];
                    return;
                }
                // An index of -1 means no item is selected, so there is no kind to build columns
                // for and the grid is left as it is.
                if (tscKind.SelectedIndex < 0)
                {
                    return;
                }

                // addFlg is true when the list already holds as many addresses as the machine
                // group allows. For example, a MaxAddressCount of "200" and a GetCountAll of 200
                // give 200 <= 200, so no new-row line is offered. A non-numeric limit makes
                // int.Parse throw, which ends in the catch.
                bool addFlg = false;
                if (_addrList.IsOneTouch)
                {
                    // One-touch lists are measured against their own limit,
                    // MaxAddressCountOneTouch, instead of MaxAddressCount.
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) <= _addrList.GetCountAll())
                    {
                        addFlg = true;
                    }
                }
                else
                {
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) <= _addrList.GetCountAll())
                    {
                        addFlg = true;
                    }
                }

                // _noDelete is raised again before each step below that removes or re-adds rows
                // (clearing CurrentCell, rebuilding columns, Rows.Clear, toggling
                // AllowUserToAddRows), so it is set at each of those row changes.
                _noDelete = true;
                // Mono keeps treating rows added later as the new row while the current cell is in it.
                dgvMain.CurrentCell = null;
                //選択種別によって、DataGridViewのフィールドを変更する
                this.SetDataGridColums();
                // Mono adds a new row for each column added while AddRows is allowed.
                _noDelete = true;
                // The grid is emptied only after the columns for the new kind exist, and
                // SetAddresList then fills the empty grid under those columns.
                dgvMain.Rows.Clear();
                this.SetAddresList();

                // The ALL and GROUP views get no new-row line, and neither does a list that has
                // reached its limit (addFlg); any other kind may add rows.
                if ((tscKind.SelectedItem.Equals(KIND_ALL) || tscKind.SelectedItem.Equals(KIND_GROUP)) || (addFlg))
                {
                    _noDelete = true;
                    dgvMain.AllowUserToAddRows = false;
                }
                else
                {
                    _noDelete = true;
                    // Setting false before true turns the property off and on again even when it
                    // was already true. The grid then re-creates its new row after the rows just
                    // loaded.
                    dgvMain.AllowUserToAddRows = false;
                    dgvMain.AllowUserToAddRows = true;
                }

                // When the last row is the placeholder new row and a specific address list is
                // chosen (index 0 is the "all" entry), a normal list locks that row's address-list
                // cell, since the selector already fixes which list it belongs to.
                if (0 < dgvMain.Rows.Count)
                {
                    if (dgvMain.Rows[dgvMain.Rows.Count - 1].IsNewRow && tscAddressNo.SelectedIndex != 0)
                    {
                        if (!_addrList.IsOneTouch)
                        {
                            dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.Rows.Count - 1].ReadOnly = true;
                        }
                    }
                }

                // データグリッドビューでセル選択状態でない場合、編集系ボタンを非活性とする
                if (dgvMain.CurrentCell == null)
                {
                    // Rows.Clear and the null CurrentCell leave no current cell unless
                    // SetAddresList set one, so the edit buttons and menu items are turned off
                    // here until a cell is selected again.
                    this.tsbDetail.Enabled = false;
                    this.tsbDelete.Enabled = false;
                    this.mnuItemCut.Enabled = false; 		// 切取
                    this.mnuItemCopy.Enabled = false;		// 複写
                    this.mnuItemPaste.Enabled = false;		// 貼り付け
                    this.mnuItemSearch.Enabled = false;		// 検索
                    this.mnuItemReplace.Enabled = false;	// 置き換え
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
        /// [種別] フォーカス取得時のイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tscKind_Enter(object sender, EventArgs e)
        {
            // Runs when the combo gains focus, before any change the user makes there. It saves
            // the index that SelectedIndexChanged restores when ErrorCheck fails.
            try
            {
                _beforeTscKindIndex = tscKind.SelectedIndex;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// [宛先表] 選択変更時のイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tscAddressNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the kind handler, but for the address-list selector. It makes no limit
            // check and does not change AllowUserToAddRows, so the grid keeps the setting it
            // already had.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //貼り付けUndoリセット
                clearPUndo();

                // 画面データロード完了していなかったら飛ばす
                if (!_finPageLoad)
                {
                    return;
                }

                // This is the same _noCheck flag the kind handler uses. Restoring the index below
                // raises this event again, and the flag makes that echoed call return at once.
                if (_noCheck)
                {
                    _noCheck = false;
                    return;
                }
                // When validation fails, the selection goes back to the index saved by
                // tscAddressNo_Enter and the same grid cell is selected again. A null CurrentCell
                // throws here and ends in the catch.
                if (tscAddressNo.Enabled && tscAddressNo.Selected && !this.ErrorCheck())
                {
                    int currentRow = dgvMain.CurrentCell.RowIndex;
                    int currentCol = dgvMain.CurrentCell.ColumnIndex;

                    _noCheck = true;
                    tscAddressNo.SelectedIndex = _beforeTscAddressNoIndex;
                    dgvMain.Focus();
                    dgvMain.CurrentCell = dgvMain[currentCol, currentRow];
                    return;
                }
                if (tscAddressNo.SelectedIndex < 0)
                {
                    return;
                }

                // The same order as the kind handler: no current cell, new columns, then an
                // emptied grid that SetAddresList refills. _noDelete is raised before each step
                // that removes rows.
                _noDelete = true;
                // Mono keeps treating rows added later as the new row while the current cell is in it.
                dgvMain.CurrentCell = null;
                //選択種別によって、DataGridViewの項目を変更する
                this.SetDataGridColums();

                _noDelete = true;
                dgvMain.Rows.Clear();
                this.SetAddresList();

                // As in the kind handler, the new row's address-list cell is locked for a normal
                // list whenever a specific list (index other than 0) is chosen.
                if (0 < dgvMain.Rows.Count)
                {
                    if (dgvMain.Rows[dgvMain.Rows.Count - 1].IsNewRow && tscAddressNo.SelectedIndex != 0)
                    {
                        if (!_addrList.IsOneTouch)
                        {
                            dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.Rows.Count - 1].ReadOnly = true;
                        }
                    }
                }

                // データグリッドビューでセル選択状態でない場合、編集系ボタンを非活性とする
                if (dgvMain.CurrentCell == null)
                {
                    // With no current cell after the reload, editing and search commands are
                    // disabled until the user selects a cell.
                    this.tsbDetail.Enabled = false;
                    this.tsbDelete.Enabled = false;
                    this.mnuItemCut.Enabled = false; 		// 切取
                    this.mnuItemCopy.Enabled = false;		// 複写
                    this.mnuItemPaste.Enabled = false;		// 貼り付け
                    this.mnuItemSearch.Enabled = false;		// 検索
                    this.mnuItemReplace.Enabled = false;	// 置き換え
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
        /// [宛先表] フォーカス取得時のイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tscAddressNo_Enter(object sender, EventArgs e)
        {
            try
            {
                // Saves the index on focus so that tscAddressNo_SelectedIndexChanged can roll back
                // to it.
                _beforeTscAddressNoIndex = tscAddressNo.SelectedIndex;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion

        #region 一覧部

        /// <summary>
        /// CellLeaveイベントハンドラ
        /// セルからフォーカスが離れたときに発生する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント時の引数</param>
        private void dgvMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Each time a cell loses focus, the grid goes back to EditOnKeystroke, so typing in
            // the next cell starts an edit. Any other edit mode set for a cell lasts only while
            // that cell is current.
            try
            {
                dgvMain.EditMode = DataGridViewEditMode.EditOnKeystroke;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// UserAddedRowイベントハンドラ
        /// DataGridViewに行を追加した直後に発生する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント時の引数</param>
        private void dgvMain_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // AllowAddRows runs first so that the limit is checked again as soon as the user
            // starts a new row.
            try
            {
                // Because AllowAddRows compares against limit - 1, a limit of 200 with 199 stored
                // addresses turns AllowUserToAddRows off, and the row just started becomes the
                // last one allowed.
                this.AllowAddRows();
                // Mono raises no RowsAdded for the new row, but this event when the new row is entered.
                if (dgvMain.AllowUserToAddRows && dgvMain[(int)GridColumIndexNameAll.Type, dgvMain.NewRowIndex].Value == null)
                {
                    // The call is made only while adding is still allowed and the new row's Type
                    // cell is still empty, so a row already initialised is not passed to
                    // dgvMain_RowsAdded twice.
                    dgvMain_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(dgvMain.NewRowIndex, 1));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// AddRowsの可否を判定し、初期化する
        /// </summary>
        private void AllowAddRows()
        {
            // Decides from the current kind and count whether the grid keeps offering a new row;
            // for the ALL and GROUP kinds it changes nothing. A null SelectedItem or a non-numeric
            // limit throws, and the catch logs it and shows message 9999.
            try
            {
                if ((!tscKind.SelectedItem.Equals(KIND_ALL)) && (!tscKind.SelectedItem.Equals(KIND_GROUP)))
                {
                    if (_addrList.IsOneTouch)
                    {
                        // The limit minus one is used because the row being entered is not yet in
                        // GetCountAll. With a one-touch limit of 100 and 99 addresses, 99 <= 99
                        // stops further new rows; with 98 addresses, adding stays on.
                        if ((int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) - 1) <= _addrList.GetCountAll())
                        {
                            // _noDelete is set before AllowUserToAddRows goes false, because that
                            // change removes the grid's new row.
                            _noDelete = true;
                            dgvMain.AllowUserToAddRows = false;
                        }
                        else
                        {
                            dgvMain.AllowUserToAddRows = true;
                        }
                    }
                    else
                    {
                        if ((int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) - 1) <= _addrList.GetCountAll())
                        {
                            _noDelete = true;
                            dgvMain.AllowUserToAddRows = false;
                        }
                        else
                        {
                            dgvMain.AllowUserToAddRows = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion

        #region 切取・貼り付けリボン

        /// <summary>
        /// 新規メニュー
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tsAddress_Click(object sender, EventArgs e)
        {
            // Creates one new address of the kind chosen from the menu. MaxMemberCheck can stop
            // the creation before any dialog opens. The kind is found by the prefix of the
            // sender's text, and the first matching branch wins, so the branch order decides the
            // kind when one kind's text begins with another's.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 最大件数チェック
                if (!MaxMemberCheck())
                {
                    return;
                }

                if (sender.ToString().StartsWith(KIND_EMAIL))
                {
                    //Email
                    EMailAddress addr = new EMailAddress();
                    // The dialog edits the new EMailAddress in place. It receives the one-touch
                    // state that _addrList reports for the fresh address's Dn. When the user
                    // cancels, nothing is added to the grid or the list.
                    EMailDlg addrDlg = new EMailDlg(addr, _sInfo, _addrList.MachineId, _addrList.IsOneTouchForDn(addr.Dn), true);
                    if (addrDlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }

                    // Subdbid is set only after the dialog closes with OK, so the address joins
                    // the address list shown now. The grid row is written before the address is
                    // added to _addrList.
                    addr.Subdbid = this._addrList.AddressNo;
                    SetAddressListEmail(addr, 0, addr.Subdbid, -1);
                    _addrList.AddAdress(addr);
                }
                else if (sender.ToString().StartsWith(KIND_IFAX))
                {
                    //IFax
                    IFaxAddress addr = new IFaxAddress();
                    // Same steps as the e-mail branch, with an IFaxAddress and its dialog.
                    IFaxDlg addrDlg = new IFaxDlg(addr, _sInfo, _addrList.MachineId, _addrList.IsOneTouchForDn(addr.Dn), true);
                    if (addrDlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }

                    addr.Subdbid = this._addrList.AddressNo;
                    SetAddressListIfax(addr, 0, addr.Subdbid, -1);
                    _addrList.AddAdress(addr);
                }
                else if (sender.ToString().StartsWith(KIND_FAX))
                {
                    //Fax
                    FaxAddress addr = new FaxAddress();
                    // The fax dialog also receives the list's FaxEnable value; otherwise it runs
                    // the same create, show, then add steps as the other kinds.
                    FaxDlg addrDlg = new FaxDlg(addr, this._sInfo, _addrList.MachineId, _addrList.FaxEnable, _addrList.IsOneTouchForDn(addr.Dn), true);
                    if (addrDlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }

                    addr.Subdbid = this._addrList.AddressNo;
                    SetAddressListFax(addr, 0, addr.Subdbid, -1);
                    _addrList.AddAdress(addr);
                }
                else if (sender.ToString().StartsWith(KIND_IPFAX))
                {
                    //IPFax
                    IPFaxAddress addr = new IPFaxAddress();
                    // The IP fax dialog also receives the list's IpfaxEnable value.
                    IPFaxDlg addrDlg = new IPFaxDlg(addr, _sInfo, _addrList.MachineId, _addrList.IpfaxEnable, _addrList.IsOneTouchForDn(addr.Dn), true);
                    if (addrDlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }

                    addr.Subdbid = this._addrList.AddressNo;
                    SetAddressListIPFax(addr, 0, addr.Subdbid, -1);
                    _addrList.AddAdress(addr);
                }
                else if (sender.ToString().StartsWith(KIND_FILE))
                {
                    //フォルダ宛先
                    FileAddress addr = new FileAddress();
                    // Folder addresses follow the same steps, with a FileAddress and FileDlg.
                    FileDlg addrDlg = new FileDlg(addr, _sInfo, _addrList.MachineId, _addrList.IsOneTouchForDn(addr.Dn), true);
                    if (addrDlg.ShowDialog().Equals(DialogResult.Cancel))
                    {
                        return;
                    }

                    addr.Subdbid = this._addrList.AddressNo;
                    SetAddressListFile(addr, 0, addr.Subdbid, -1);
                    _addrList.AddAdress(addr);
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

        #region ヘルパー メソッド
        /// <summary>
        /// 左上Cell取得処理
        /// </summary>
        /// <returns>左上Cell</returns>
        private DataGridViewCell GetLeftTopCell()
        {
            // Picks the selected cell with the smallest column + row sum; on a tie, the cell found
            // first is kept. For selected cells at (col 2,row 0) and (col 0,row 1), the sums are 2
            // and 1, so (0,1) is returned. With no selection, SelectedCells[0] throws, message
            // 9999 is shown and null is returned.
            try
            {
                DataGridViewCell current = dgvMain.SelectedCells[0];
                for (int i = 1; i < dgvMain.SelectedCells.Count; i++)
                {
                    DataGridViewCell nextCell = dgvMain.SelectedCells[i];
                    if (nextCell.ColumnIndex + nextCell.RowIndex < current.ColumnIndex + current.RowIndex)
                    {
                        current = nextCell;
                    }
                }
                return current;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return null;
            }

        }

        /// <summary>
        /// 左上Cell取得処理
        /// </summary>
        /// <returns>左上Cell</returns>
        private DataGridViewCell GetLeftTopCell(System.Drawing.Point[] position)
        {
            try
            {
                // Same smallest-sum rule, applied to grid positions instead of the selection. An
                // entry at (0,0) after the first one ends the scan, because unused slots of the
                // undo array filled by CellPaste stay at the default (0,0). For example,
                // [(3,2),(1,2),(0,0),(0,1)] returns the cell at (1,2).
                DataGridViewCell current = dgvMain[position[0].X, position[0].Y];
                for (int i = 1; i < position.Length; i++)
                {
                    if (position[i].X.Equals(0))
                    {
                        if (position[i].Y.Equals(0))
                        {
                            return current;
                        }
                    }
                    DataGridViewCell nextCell = dgvMain[position[i].X, position[i].Y];
                    if (nextCell.ColumnIndex + nextCell.RowIndex < current.ColumnIndex + current.RowIndex)
                    {
                        current = nextCell;
                    }
                }
                return current;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return null;
            }

        }

        /// <summary>
        /// アドレス値を宛先情報に反映
        /// </summary>
        /// <param name="row">選択Row</param>
        /// <param name="col">選択Column</param>
        /// <param name="addr">宛先情報</param>
        private void SetAddr(int row, int col, Address addr)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Copies one edited cell into the matching field of addr, chosen by the column's
                // Name. Columns not listed leave addr unchanged.
                switch (dgvMain.Columns[col].Name)
                {
                    // The new number is rejected if _addrList already has an address with that Dn,
                    // or if any other grid row shows the same text in this column. The grid check
                    // compares the raw cell text, not the number taken from it.
                    case "ONE_TOUCH_NO":
                        //ワンタッチNo

                        bool dnInUse = false;
                        //既に同じ宛先番号が存在していないかをチェックする
                        if (_addrList.GetAddressFromDn(getDnNumber(dgvMain[col, row].Value.ToString())) != null)
                        {
                            dnInUse = true;
                        }

                        //再度、グリッド上に同じ値が存在していないかをチェックする
                        if (!dnInUse)
                        {
                            for (int i = 0; i < dgvMain.RowCount; i++)
                            {
                                if (!i.Equals(row))
                                {
                                    if (dgvMain[col, row].Value.ToString().Equals(dgvMain[col, i].Value.ToString()))
                                    {
                                        dnInUse = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // On a duplicate, message 3017 is shown and the cell goes back to
                        // m_oldAddrNo. _noChange is true only while that one write happens.
                        if (dnInUse)
                        {
                            //存在している場合は警告を出して、古い値に戻す
                            Message.ShowMessageDlg("3017");
                            _noChange = true;
                            dgvMain[col, row].Value = m_oldAddrNo;
                            _noChange = false;
                        }
                        else
                        {
                            //存在していない場合は新値でデータの書き換えを行う
                            if (dgvMain[col, row].Value != null)
                            {
                                // The number is passed through int.Parse and ToString, so a
                                // getDnNumber result of "007" is stored as Dn "7". The SeqNo cell
                                // is updated to match, because ChangeAddrList finds the address
                                // through that column.
                                addr.Dn = int.Parse(getDnNumber(dgvMain[col, row].Value.ToString())).ToString();
                                dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value = addr.Dn;
                            }
                        }
                        break;
                    case "ADDRESS_LIST_NO":
                        //宛先表No
                        addr.Subdbid = dgvMain[col, row].Value.ToString().Replace("宛先表", "");
                        break;
                    case "ADDRESS_NAME":
                        //宛先名称
                        addr.Cn = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            addr.Cn = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "ADDRESS_KANA":
                        //宛先名称フリガナ
                        addr.Cnread = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            addr.Cnread = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "ONE_TOUCH_NAME":
                        //ワンタッチ名称
                        addr.Cnshort = "";
                        if (dgvMain[col, row].Value != null)
                        {
                            addr.Cnshort = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "ACCESS_NO":
                        //アクセスNo
                        addr.Accesscode = "";
                        // A numeric code is normalised through int: "0012" is stored as "12" and
                        // written back to the cell, and " 5" becomes "5". An empty or null cell
                        // leaves Accesscode as "".
                        if (dgvMain[col, row].Value != null && !string.IsNullOrEmpty(dgvMain[col, row].Value.ToString()))
                        {
                            int accessNo = 0;
                            if (int.TryParse(dgvMain[col, row].Value.ToString(), out accessNo))
                            {
                                addr.Accesscode = accessNo.ToString();
                                // Mono raises CellValueChanged again for the same text, so only a
                                // changed code is written back.
                                if (!addr.Accesscode.Equals(dgvMain[col, row].Value))
                                {
                                    dgvMain[col, row].Value = addr.Accesscode;
                                }
                            }
                            else
                            {
                                // Text that int.TryParse rejects, such as "12a" or a number too
                                // large for int, is stored exactly as typed.
                                addr.Accesscode = dgvMain[col, row].Value.ToString();
                                dgvMain[col, row].Value = addr.Accesscode;
                            }
                        }
                        break;
                    default:
                        break;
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
        /// データグリッドビューの情報をリストに反映させる
        /// </summary>
        /// <param name="row">選択Row</param>
        /// <param name="col">選択Column</param>
        private void ChangeAddrList(int row, int col)
        {
            // Uses the SeqNo cell (the Dn) to find the address behind a grid row and passes the
            // edited cell to the setter for that address type. A row with no SeqNo value, or a Dn
            // the list does not know, returns without change.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                Address addr = null;

                //データグリッドビューのNoよりアドレスデータを取得
                if (dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value != null)
                {
                    addr = _addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                }

                if (addr == null) return;

                // Matching is on the exact runtime type through GetType().Equals, so an address
                // whose class derives from one of these types matches no branch and is left
                // unchanged.
                if (addr.GetType().Equals(typeof(EMailAddress)))
                {
                    // EMail
                    EMailAddress eMailAddr = (EMailAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    // Each branch looks the address up again by the same Dn and casts it to the
                    // branch's type. The five address kinds pass 1 as the last argument, and the
                    // group branch passes no such argument.
                    SetEmail(row, col, eMailAddr, 1);
                }
                else if (addr.GetType().Equals(typeof(IFaxAddress)))
                {
                    // IFax
                    IFaxAddress IFaxAddr = (IFaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    SetIFax(row, col, IFaxAddr, 1);
                }
                else if (addr.GetType().Equals(typeof(FaxAddress)))
                {
                    // FAX
                    FaxAddress faxAddr = (FaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    SetFax(row, col, faxAddr, 1);
                }
                else if (addr.GetType().Equals(typeof(IPFaxAddress)))
                {
                    // IPFAX
                    IPFaxAddress IPFaxAddr = (IPFaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    SetIPFax(row, col, IPFaxAddr, 1);
                }
                else if (addr.GetType().Equals(typeof(FileAddress)))
                {
                    // 共有フォルダ
                    FileAddress fileAddr = (FileAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    SetFile(row, col, fileAddr, 1);
                }
                else if (addr.GetType().Equals(typeof(GroupAddress)))
                {
                    // グループ
                    GroupAddress groupAddr = (GroupAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                    SetGroup(row, col, groupAddr);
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
        /// ワンタッチ登録用Dn値を取得
        /// </summary>
        /// <returns>ワンタッチ登録用Dn値</returns>
        private string GetOneTouchDn()
        {
            // Proposes the one-touch number for a new entry as a string, or "" when every number
            // from 1 to the limit is taken. Exceptions are rethrown to the caller, and the finally
            // block still writes the trace-out entry.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // A non-numeric limit makes int.Parse throw, and the exception goes up to the
                // caller.
                int maxCount = int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch);

                string dn = "";
                string nextAddrNo = "1";
                string initAddrNo = "";
                // The number already shown on the new row is kept in initAddrNo so it is not
                // proposed a second time.
                if (0 < dgvMain.RowCount)
                {
                    if (dgvMain.Rows[dgvMain.RowCount - 1].IsNewRow)
                    {
                        // NewRow行の宛先番号を取得
                        initAddrNo = int.Parse(getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value.ToString())).ToString();
                    }
                }

                // Scans from the bottom for the last row of the selected kind, or the last row of
                // any kind under ALL, and tries that row's number + 1. Either outcome breaks the
                // loop, so only that one row is considered. With a limit of 100 and a last row
                // showing 5, "6" is returned if it is free and is not the new row's number.
                for (int i = dgvMain.Rows.Count - 1; 0 <= i; i--)
                {
                    // 表示中Gridの情報と対象データを照会
                    if (dgvMain[(int)GridColumIndexNameAll.Type, i].Value.ToString().Equals(tscKind.SelectedItem.ToString()) || tscKind.SelectedItem.Equals(KIND_ALL))
                    {
                        // 前データがGrid内存在の場合
                        nextAddrNo = (int.Parse(getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, i].Value.ToString())) + 1).ToString();
                        // minとマックスカウント間の値チェック
                        if (maxCount < int.Parse(nextAddrNo) || _addrList.GetAddressFromDn(nextAddrNo) != null || initAddrNo.Equals(nextAddrNo))
                        {
                            break;
                        }
                        else
                        {
                            dn = nextAddrNo;
                            break;
                        }
                    }
                }

                // 空いた場所を割り当てる
                if (string.IsNullOrEmpty(dn))
                {
                    // Fallback: the smallest number from 1 to maxCount that no address uses and
                    // that differs from the new row's number. If 6 is taken and 1 is used but 2 is
                    // free, "2" is returned.
                    for (int i = 1; i <= maxCount; i++)
                    {
                        nextAddrNo = i.ToString();
                        if (_addrList.GetAddressFromDn(nextAddrNo) == null && !initAddrNo.Equals(nextAddrNo))
                        {
                            dn = nextAddrNo;
                            break;
                        }
                    }
                }
                return dn;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 通常アドレスDn値を取得
        /// </summary>
        /// <returns>通常アドレスDn値</returns>
        private string GetNormalDn()
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Returns the address-list number for a new normal address. It starts from
                // _addrList.AddressNo, which is also the result when the grid has no rows.
                string dn = _addrList.AddressNo;

                if (0 < dgvMain.RowCount)
                {
                    // With a specific list selected, the combo index itself is the list number, so
                    // index 3 gives "3".
                    if (0 < tscAddressNo.SelectedIndex)
                    {
                        //宛先表が選択されている場合
                        dn = tscAddressNo.SelectedIndex.ToString();
                    }
                    else if (tscAddressNo.SelectedIndex.Equals(0))
                    {
                        //「すべて」が選択されている場合
                        for (int i = dgvMain.Rows.Count - 2; 0 <= i; i--)
                        {
                            if (dgvMain[(int)GridColumIndexNameAll.Type, i].Value.ToString().Equals(tscKind.SelectedItem.ToString()))
                            {
                                dn = dgvMain[(int)GridColumIndexNameAll.AddressListNo, i].Value.ToString().Replace("宛先表", "");
                                break;
                            }
                        }

                        // Side effect: an empty address-list cell on the last row is filled with
                        // the label text plus _addrList.AddressNo.
                        if (dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value == null)
                        {
                            dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value = "宛先表" + _addrList.AddressNo;
                        }
                    }
                }

                return dn;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 編集モード監視処理
        /// </summary>
        private void EditMode()
        {
            try
            {
                // Marks unsaved changes in the title by putting " *" before its last character. A
                // title "Address [x]" becomes "Address [x *]". The Contains check keeps repeated
                // calls from adding more marks, and _chgFlg is set on every call.
                if (!this.Text.Contains("*"))
                {
                    this.Text = this.Text.Substring(0, this.Text.Length - 1) + " *]";
                }
                _chgFlg = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// データグリッドに表示した初期データファイルのパスを選択した宛先表番号から取得する
        /// </summary>
        /// <param name="addrNo">宛先表番号</param>
        /// <returns>データグリッドに表示したファイルパス</returns>
        private string GetFilePath(string addrNo)
        {
            try
            {
                string filePath = "";
                // Maps the list numbers "1" to "10" to their stored file paths. Any other text,
                // such as "01", "11" or null, matches no case and returns "".
                switch (addrNo)
                {
                    case "1":
                        filePath = (this._addrListFilePath01);
                        break;
                    case "2":
                        filePath = (this._addrListFilePath02);
                        break;
                    case "3":
                        filePath = (this._addrListFilePath03);
                        break;
                    case "4":
                        filePath = (this._addrListFilePath04);
                        break;
                    case "5":
                        filePath = (this._addrListFilePath05);
                        break;
                    case "6":
                        filePath = (this._addrListFilePath06);
                        break;
                    case "7":
                        filePath = (this._addrListFilePath07);
                        break;
                    case "8":
                        filePath = (this._addrListFilePath08);
                        break;
                    case "9":
                        filePath = (this._addrListFilePath09);
                        break;
                    case "10":
                        filePath = (this._addrListFilePath10);
                        break;
                }
                return filePath;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 初期データファイルの読込チェック
        /// </summary>
        /// <param name="filePath">選択ファイルパス</param>
        /// <returns>例外発生判定</returns>
        private bool InitFileReadChk(string filePath)
        {
            // Returns true when the file cannot be used; each failure shows its own message first.
            // Any file that cannot be opened gives 9007. Only files with the .abk extension (any
            // letter case) have their content checked, so other files pass once they open.
            StreamReader st = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                bool isException = false;
                try
                {
                    // The file is read with Encoding.Default. The isException guards below stop
                    // any read on st when opening failed.
                    st = new StreamReader(filePath, Encoding.Default);
                }
                catch
                {
                    Message.ShowMessageDlg("9007");
                    isException = true;
                }
                string inData = "";

                if (Path.GetExtension(filePath).ToLower().Equals(".abk"))
                {
                    #region  .abk

                    //1行目
                    if (!isException)
                    {
                        inData = st.ReadLine();
                        // ReadLine gives null at the end of the file, so an empty file, or one
                        // that ends with an empty line here, shows 9008.
                        if (st.EndOfStream && string.IsNullOrEmpty(inData))
                        {
                            Message.ShowMessageDlg("9008");
                            isException = true;
                        }
                    }
                    // The first line must contain the expected address book header text, otherwise
                    // 9008 is shown.
                    if (!isException && !CommonUtil.HasString(inData, "Selnevel AddressBook"))
                    {
                        Message.ShowMessageDlg("9008");
                        isException = true;
                    }
                    //2行目
                    if (!isException)
                    {
                        inData = st.ReadLine();
                        if (st.EndOfStream && string.IsNullOrEmpty(inData))
                        {
                            Message.ShowMessageDlg("9008");
                            isException = true;
                        }
                    }
                    // The second line fails only when it contains none of the three marker
                    // strings, because all three negations must hold. Any one of them lets the
                    // file pass.
                    if (!isException && !CommonUtil.HasString(inData, "Canon CharSet:") && !CommonUtil.HasString(inData, "SJIS")
                        && !CommonUtil.HasString(inData, "Canon CharSet:") && !CommonUtil.HasString(inData, "UTF8"))
                    {
                        Message.ShowMessageDlg("9008");
                        isException = true;
                    }

                    if (!isException)
                    {
                        // Reads past the lines that start with "#", checking each newly read line
                        // for the crypto version marker. A match shows 9009, and the loop still
                        // continues, so several matching lines show the message more than once.
                        while (inData != null && inData.StartsWith("#"))
                        {
                            inData = st.ReadLine();
                            if (CommonUtil.HasString(inData, "# Crypto Version:"))
                            {
                                Message.ShowMessageDlg("9009");
                                isException = true;
                            }
                        }
                    }
                    #endregion

                }

                // The reader is also closed in finally, so Close can run twice on the success
                // path; a second Close on a StreamReader has no further effect.
                if (st != null)
                {
                    st.Close();
                }
                return isException;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (st != null)
                {
                    st.Close();
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        //Paste用メソッド
        /// <summary>
        /// 貼り付け 処理
        /// </summary>
        /// <param name="row">選択Row</param>
        /// <param name="col">選択Column</param>
        /// <param name="i">コピー配列選択位置-行</param>
        /// <param name="j">コピー配列選択位置-列</param>
        /// <param name="lineArr">行区切り配列</param>
        /// <param name="tabArr">列区切り配列</param>
        /// <param name="type">貼り付け種別(1:範囲貼付 2:行貼付 3:列貼付)</param>
        /// <param name="arrayCount">範囲貼付時の貼り付け個数</param>
        /// <returns>貼り付け対象の場合true</returns>
        private bool CellPaste(int row, int col, int i, int j, string[] lineArr, string[] tabArr, int type, int arrayCount)
        {
            // Pastes one value into the cell at (col + j, row + i) and records its position and
            // old text for undo. It returns false for a combo box cell, a read-only cell or a cell
            // with a null value. It returns true when the value is written, and also when the
            // target lies outside the grid, where nothing is done.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 「範囲外」かどうかの判定
                if ((row + i) < this.dgvMain.RowCount && (col + j) < this.dgvMain.ColumnCount)
                {
                    // 貼り付け個数加算処理
                    int undoCntIndex = 0;
                    // type decides which counter indexes the undo arrays: arrayCount for a range
                    // paste, i for a row paste, j for a column paste. Any other type uses slot 0.
                    if (type.Equals(1))
                    {
                        // 範囲貼付の場合
                        undoCntIndex = arrayCount;
                    }
                    else if (type.Equals(2))
                    {
                        // 行貼付の場合
                        undoCntIndex = i;
                    }
                    else if (type.Equals(3))
                    {
                        // 列貼付の場合
                        undoCntIndex = j;
                    }

                    // 貼り付け先のセルが「編集可能かどうか」の判定
                    if (dgvMain[(col + j), (row + i)].GetType().Name == DGV_COMBBOX_CELL || dgvMain[(col + j), (row + i)].ReadOnly)
                    {
                        return false;
                    }

                    // 値を格納するフィールド
                    System.Drawing.Point p = new System.Drawing.Point();

                    // 選択セルかどうかの判定
                    if ((dgvMain.CurrentCell.ColumnIndex.Equals(col + j) && dgvMain.CurrentCell.RowIndex.Equals(row + i)) || dgvMain[(col + j), (row + i)].Selected)
                    {
                        // 選択セルを記憶
                        p.X = (col + j);
                        p.Y = (row + i);
                        // Point格納処理
                        int count = 0;
                        if (m_pUndo == null)
                        {
                            // The undo arrays are created on the first pasted cell, with one slot
                            // per pasted value. Three lines of four tab-separated values give 12
                            // slots, and a missing array counts as one.
                            int lineCount = 1;
                            if (lineArr != null)
                            {
                                lineCount = lineArr.Length;
                            }
                            int tabCount = 1;
                            if (tabArr != null)
                            {
                                tabCount = tabArr.Length;
                            }
                            m_pUndo = new System.Drawing.Point[lineCount * tabCount];
                            this.m_undoVal = new string[lineCount * tabCount];
                        }
                        while (true)
                        {
                            if (m_pUndo.Length <= count)
                            {
                                break;
                            }
                            else
                            {
                                if (m_pUndo[count].X.Equals(0))
                                {
                                    if (m_pUndo[count].Y.Equals(0))
                                    {
                                        m_pUndo.SetValue(p, count);
                                        break;
                                    }
                                }
                            }
                            count++;
                        }
                    }

                    // 貼り付け処理
                    string outData = "";
                    // With tab-separated data, the value is column j of the current line;
                    // otherwise it is line i.
                    if (tabArr != null)
                    {
                        outData = tabArr[j];
                    }
                    else
                    {
                        outData = lineArr[i];
                    }
                    if (dgvMain[(col + j), (row + i)].Value == null)
                    {
                        return false;
                    }
                    // Undo is offered only when at least one cell actually gets a different value.
                    if (!dgvMain[(col + j), (row + i)].Value.ToString().Equals(outData))
                    {
                        mnuItemBack.Enabled = true;
                        tsUndo.Enabled = true;
                    }

                    // The slot at undoCntIndex then receives this cell's position, and m_undoVal
                    // keeps its text from before the paste, so undo can restore it.
                    if (m_pUndo != null)
                    {
                        m_pUndo[undoCntIndex].X = (col + j);
                        m_pUndo[undoCntIndex].Y = (row + i);
                    }
                    if (this.m_undoVal != null)
                    {
                        this.m_undoVal[undoCntIndex] = "";
                        if (dgvMain[(col + j), (row + i)].Value != null)
                        {
                            this.m_undoVal[undoCntIndex] = dgvMain[(col + j), (row + i)].Value.ToString();
                        }
                    }

                    // 範囲貼付の場合は「貼付個数」を増加
                    if (type.Equals(1))
                    {
                        undoCntIndex++;
                    }

                    // Dataに値を設定し、変更後アドレスリストに反映
                    this._noChange = true;
                    dgvMain[(col + j), (row + i)].Value = outData;
                    this.ChangeAddrList(row + i, col + j);
                }

                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 選択したcell数を(貼付可能cell数のみ)を返却
        /// </summary>
        /// <returns>cell数</returns>
        private int GetSelectedCellCount()
        {
            // Counts the selected cells that could take a paste: cells that are not combo box
            // cells, not read-only, and hold non-empty text. These are the cells CellPaste does
            // not reject, minus those with empty text.
            try
            {
                int selectedCount = 0;
                for (int i = 0; i < dgvMain.SelectedCells.Count; i++)
                {
                    DataGridViewCell current = dgvMain.SelectedCells[i];
                    if (!current.GetType().Name.Equals(DGV_COMBBOX_CELL) && !current.ReadOnly && current.Value != null && !string.IsNullOrEmpty(current.Value.ToString()))
                    {
                        selectedCount++;
                    }
                }
                return selectedCount;
            }
            catch
            {
                throw;
            }
        }

        //検索置換用
        public void SearchReplaceChange()
        {
            // Enables search and replace when the grid has a current cell; with no current cell it
            // leaves both items unchanged.
            try
            {
                // データグリッドビューにカレントセルがある場合
                if (this.dgvMain.CurrentCell != null)
                {
                    this.mnuItemSearch.Enabled = true;
                    this.mnuItemReplace.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// While this button is Selected, each paint moves focus to one of the two selectors. It
        /// prefers tscKind when Shift is held and tscAddressNo otherwise, and falls back to the
        /// other one if the preferred one is disabled.
        /// </summary>
        private void toolStripButton1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (toolStripButton1.Selected)
                {
                    // Masking ModifierKeys with Keys.Shift and comparing the result to Keys.Shift
                    // tests whether Shift is down, whatever other modifiers are held.
                    if (Keys.Shift.Equals(Control.ModifierKeys & Keys.Shift))
                    {
                        //Shift
                        if (tscKind.Enabled)
                        {
                            tscKind.Focus();
                        }
                        else if (tscAddressNo.Enabled)
                        {
                            tscAddressNo.Focus();
                        }
                    }
                    else
                    {
                        if (tscAddressNo.Enabled)
                        {
                            tscAddressNo.Focus();
                        }
                        else if (tscKind.Enabled)
                        {
                            tscKind.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
        #endregion
    }
}
