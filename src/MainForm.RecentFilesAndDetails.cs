/*
 * Fills and edits the main address grid and keeps a four-entry recent-file menu. GetShowDlg reads
 * the current grid row and opens the edit dialog for that row's kind, or for the address found by
 * its Dn. It then writes the result back through the SetAddressList methods, passing the row index
 * so the row is updated in place, and adds new entries to _addrList. SetAddressListGroup may
 * assign and lock a free Dn before it writes cell 0, which GetShowDlg later reads back as its
 * lookup key. AddRecentFileListMenuItem reorders the four _recentFile fields and redraws the menu
 * through SetRecentFileListMenuItem. SaveRecentFileListMenuItem writes the same four fields to the
 * current-user registry, and GetFileType classifies a path by its extension alone.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;


namespace BelnoTo
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        #region グループアドレス リストに表示
        /// <summary>
        /// グループアドレス リストに表示 
        /// </summary>
        /// <param name="group">グループアドレスクラス。</param>
        /// <param name="seqNo">行番号。</param>
        /// <param name="addrNo">宛先表番号。</param>
        /// <param name="rowNo">更新行数。</param>
        private void SetAddressListGroup(GroupAddress group, int seqNo, string addrNo, int rowNo)
        {
            // Any exception is logged and shown as message 9999 without being rethrown, so the
            // caller carries on as if the row had been set.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 画面の表示種別選択でグループまたは全件表示以外場合、リストを出力しない
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_GROUP))
                {
                    // With any other kind selected the group row is neither added nor updated, and
                    // no free Dn is taken.
                    return;
                }

                // 「全件表示」以外の場合
                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    // 表示　宛先表選択と合致した行のみ更新
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        // The filter compares the selected index, turned into a string, with
                        // addrNo. With index 3 selected, only addrNo "3" passes. Index 0 is the
                        // all view and skips this filter.
                        return;
                    }
                }

                // ボタンの有無
                int ctlFlg = 0;

                // 行数
                DataGridViewRow row = new DataGridViewRow();
                // A negative rowNo means a new row built from the grid's column template.
                // Otherwise the existing row is edited in place and never added a second time.
                if (rowNo < 0)
                {
                    // 新規の場合
                    row.CreateCells(this.dgvMain);
                }
                else
                {
                    // 既存更新の場合
                    row = dgvMain.Rows[rowNo];
                }

                // ダイヤル文字列、表示文字列自動作成対応
                if (this._addrList.IsOneTouch && string.IsNullOrEmpty(group.Dn) || !this._addrList.IsOneTouch && (string.IsNullOrEmpty(group.Dn) || this._addrList.GetAddressCountFromDn(group.Dn) > 1))
                {
                    // Placeholder Dn, kept only when GetFreeDn returns an empty string, so that
                    // the Int32.Parse further down still gets a number.
                    group.Dn = "1";

                    // ワンタッチダイアル番号作成
                    string dn = this._addrList.GetFreeDn();
                    // Because && binds tighter than ||, the block above runs in two cases. One is
                    // a one-touch list whose group has no Dn. The other is any other list whose
                    // group has no Dn or shares its Dn with another address; for example, two
                    // entries on Dn "12" give a count of 2.
                    if (!string.IsNullOrEmpty(dn))
                    {
                        // ダイアル文字列 =ワンタッチダイアル番号、＋ダイアル文字列が設定済とダブらなかったら 
                        group.Dn = dn;
                        // The free number is locked as soon as it is assigned to this group, so
                        // the next row set up in the same pass asks for a different one.
                        this._addrList.LockDn(group.Dn);
                    }
                }

                // リストの内容を追加
                row.Cells[(int)GridColumIndexNameAll.Type].Value = this.KIND_GROUP;

                // ワンタッチ番号と 宛先表番号を判定して設定
                if (this._addrList.IsOneTouch)
                {
                    // ワンタッチ対応機
                    System.Text.StringBuilder dispText = new System.Text.StringBuilder();

                    // 個別ダイヤルでかつ
                    if (_openAsOneTouch && _htOldDn[group.Dn] != null)
                    {
                        // 表示文字列を入れ替える
                        dispText.Append(this.getDnName(Int32.Parse(_htOldDn[group.Dn].ToString())));
                        // ダイアル文字列も入れ替える
                        group.Dn = _htOldDn[group.Dn].ToString();
                    }
                    else
                    {
                        // Int32.Parse throws on a Dn that is not numeric. The catch below shows
                        // message 9999 and the row is left half filled.
                        dispText.Append(this.getDnName(Int32.Parse(group.Dn)));
                    }

                    // On the _openAsOneTouch path, a Dn found as a key in _htOldDn is replaced by
                    // its mapped value. The mapped value decides both the name shown here and the
                    // Dn written to cell 0 below. For example, "7" mapped to "3" shows the name
                    // for 3 and stores Dn "3".
                    row.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = dispText.ToString();
                }
                else
                {
                    // ワンタッチ非対応機
                    row.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // Cell 0 holds the Dn that GetShowDlg later uses as the lookup key, so it must be
                // written after any renumbering above.
                row.Cells[(int)GridColumIndexNameAll.SeqNo].Value = group.Dn;
                // Name and reading are copied as they are, with no check. Columns here are found
                // through GridColumIndexNameAll, but the count and access code below use the fixed
                // numbers 5 and 6. Both must be kept in step if the column order changes.
                row.Cells[(int)GridColumIndexNameAll.AddressName].Value = group.Cn;
                // For an existing row these writes overwrite what the row showed before the edit.
                row.Cells[(int)GridColumIndexNameAll.AddressKana].Value = group.Cnread;

                // アドレス数を表示　メンバー数+ローカルボックスの場合
                int cntAddress = group.GetMember().Count;
                // A local box counts as one more destination. For example, 3 members plus a local
                // box shows "4".
                if (!string.IsNullOrEmpty(group.Localbox))
                {
                    // ローカルボックスあり
                    cntAddress++;
                }

                // In the group view the ReadOnly flag is not touched, so a reused row keeps
                // whatever ReadOnly state it already had.
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // ctlFlg is always 0 here, so the count goes into column 5. It is read-only
                    // only in the all-kinds view.
                    row.Cells[5 + ctlFlg].Value = cntAddress.ToString();
                    // Column 5 must hold a DataGridViewTextBoxCell. Otherwise the as-cast gives
                    // null, setting ReadOnly throws, and the method ends in message 9999.
                    DataGridViewTextBoxCell tb = row.Cells[5 + ctlFlg] as DataGridViewTextBoxCell;
                    tb.ReadOnly = true;
                }
                else
                {
                    // Same count text as above, left editable.
                    row.Cells[5 + ctlFlg].Value = cntAddress.ToString();
                }

                // アクセスコードは個別ダイヤル機と付番アドレス帳では不可
                if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                {
                    // Cell 6 is written only for lists with access codes and without one-touch. An
                    // existing row otherwise keeps whatever it held before.
                    row.Cells[6 + ctlFlg].Value = group.Accesscode;
                }

                // 新規のみなので行を追加する
                if (rowNo < 0)
                {
                    // A new row is added only after every cell is filled, so the grid receives a
                    // complete row. If an exception is thrown earlier, the new row is never added.
                    this.dgvMain.Rows.Add(row);
                }

                // A return inside try still runs the finally block, so each early return above
                // also writes the trace-out entry.
                return;
            }
            catch (Exception ex)
            {
                // エラー種別のTraceLog出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーダイアログの表示[9999]
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region 更新履歴リスト設定メソッド
        /// <summary>
        /// 更新履歴リスト設定メソッド
        /// </summary>
        private void SetRecentFileListMenuItem()
        {
            // Exceptions are rethrown to the caller after the trace-out entry is written.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 更新履歴1
                if (!string.IsNullOrEmpty(this._recentFile1))
                {
                    // The leading "&1" makes 1 the menu mnemonic. Only the file name is shown, not
                    // the full path.
                    this.mnuItemFile1.Text = "&1 " + Path.GetFileName(this._recentFile1);
                    // Setting Available to true puts the item back into the layout after an
                    // earlier call hid it.
                    this.mnuItemFile1.Available = true;
                    // Enabled is set again each time a path is shown. The hidden branch changes
                    // only Available and leaves Enabled as it was.
                    this.mnuItemFile1.Enabled = true;
                }
                else
                {
                    // Available=false hides the item and takes it out of the layout, so empty
                    // slots leave no gap.
                    this.mnuItemFile1.Available = false;
                }

                // 更新履歴2
                if (!string.IsNullOrEmpty(this._recentFile2))
                {
                    // Slot 2 follows the same pattern with mnemonic 2. Each slot is handled on its
                    // own, so an empty slot 1 with a filled slot 2 hides only item 1.
                    this.mnuItemFile2.Text = "&2 " + Path.GetFileName(this._recentFile2);
                    this.mnuItemFile2.Available = true;
                    this.mnuItemFile2.Enabled = true;
                }
                else
                {
                    // Empty slot 2 is hidden whatever the other slots hold.
                    this.mnuItemFile2.Available = false;
                }

                // 更新履歴3
                if (!string.IsNullOrEmpty(this._recentFile3))
                {
                    // Slot 3 uses mnemonic 3 and shows only the file name of the stored path.
                    this.mnuItemFile3.Text = "&3 " + Path.GetFileName(this._recentFile3);
                    this.mnuItemFile3.Available = true;
                    this.mnuItemFile3.Enabled = true;
                }
                else
                {
                    // Empty slot 3 is hidden.
                    this.mnuItemFile3.Available = false;
                }

                // 更新履歴4
                if (!string.IsNullOrEmpty(this._recentFile4))
                {
                    // Slot 4 uses mnemonic 4, the last slot kept by AddRecentFileListMenuItem.
                    this.mnuItemFile4.Text = "&4 " + Path.GetFileName(this._recentFile4);
                    this.mnuItemFile4.Available = true;
                    this.mnuItemFile4.Enabled = true;
                }
                else
                {
                    // Empty slot 4 is hidden.
                    this.mnuItemFile4.Available = false;
                }

                // 区切り線
                if (this.mnuItemFile1.Available || this.mnuItemFile2.Available || this.mnuItemFile3.Available || this.mnuItemFile4.Available)
                {
                    // The Available values read here are the ones just set above. For example,
                    // with only slot 3 filled, the separator is still shown.
                    this.toolStripSeparator5.Available = true;
                }
                else
                {
                    // With all four slots empty, the separator is hidden too, so no lone divider
                    // is left in the menu.
                    this.toolStripSeparator5.Available = false;
                }

                return;
            }
            catch
            {
                // A bare throw keeps the original stack trace. The try block's only effect is the
                // trace-out entry in finally.
                throw;
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region 更新履歴リスト更新メソッド
        /// <summary>
        /// 更新履歴リスト更新メソッド
        /// </summary>
        /// <param name="filePath">更新対象ファイルパス。</param>
        private void AddRecentFileListMenuItem(string filePath)
        {
            // Moves filePath to the front of the four-slot history and redraws the menu. Nothing
            // is written to the registry here; SaveRecentFileListMenuItem does that as a separate
            // call.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 1件目と同じだったらそのまま
                if (filePath.Equals(this._recentFile1))
                {
                    // A match with slot 1 returns before the menu is redrawn, since nothing moves.
                    // String.Equals is ordinal and case-sensitive, so two paths that differ only
                    // in letter case count as different entries. A null filePath throws here, and
                    // the exception goes to the caller.
                    return;
                }
                else if (filePath.Equals(this._recentFile2))
                {
                    // 2件目と同じだったら更新履歴の変更だけ
                    this._recentFile2 = this._recentFile1;
                    // Only the first two swap places. A,B,C,D opened with B gives B,A,C,D.
                    this._recentFile1 = filePath;
                }
                else if (filePath.Equals(this._recentFile3))
                {
                    // 3件目と同じだったら更新履歴の変更だけ
                    this._recentFile3 = this._recentFile2;
                    // Opening the third entry rotates only the first three slots. A,B,C,D opened
                    // with C gives C,A,B,D, and slot 4 is untouched.
                    this._recentFile2 = this._recentFile1;
                    // The new path goes into slot 1 last, after the old slot 1 value has been
                    // copied down.
                    this._recentFile1 = filePath;
                }
                else
                {
                    // それ以外はすべての更新履歴を変更
                    this._recentFile4 = this._recentFile3;
                    // Every entry moves down one place and the fourth is dropped. A path equal to
                    // the fourth also lands here. For example, A,B,C,D opened with D gives
                    // D,A,B,C, with no duplicate.
                    this._recentFile3 = this._recentFile2;
                    // The copies run from the bottom up, so each value is read before it is
                    // overwritten.
                    this._recentFile2 = this._recentFile1;
                    // Empty slots shift down as well. A, empty, empty, empty opened with E gives
                    // E, A, empty, empty.
                    this._recentFile1 = filePath;
                }

                // 表示登録
                this.SetRecentFileListMenuItem();

                // The menu has already been redrawn from the four reordered fields before this
                // return.
                return;
            }
            catch
            {
                throw;
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region 一時ファイルを更新履歴リストに上書きする
        /// <summary>
        /// 一時ファイルを更新履歴リストに上書きする
        /// </summary>
        private void SaveRecentFileListMenuItem()
        {
            // Writes the four fields, as they are, to the current-user registry key held in
            // _sInfo.REG_KEY_RECENTFILELIST, under the value names File1 to File4. Empty slots are
            // passed on too.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The four values are written in order, and the first failure throws 9006. Values
                // after a failed one are left as they were in the registry.
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File1", this._recentFile1))
                {
                    // The 9006 exception goes through the bare rethrow below to the caller, after
                    // the trace-out entry.
                    throw new AddressEditorException(9006);
                }

                // Slot 2 is written only after slot 1 has succeeded.
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File2", this._recentFile2))
                {
                    throw new AddressEditorException(9006);
                }

                // Slot 3, under the same stop-on-first-failure rule.
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File3", this._recentFile3))
                {
                    throw new AddressEditorException(9006);
                }

                // Slot 4 is the last value. When all four writes succeed, the method returns
                // normally.
                if (!CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, this._sInfo.REG_KEY_RECENTFILELIST, "File4", this._recentFile4))
                {
                    throw new AddressEditorException(9006);
                }

                // Reached only when every SetRegValue call has returned true.
                return;
            }
            catch
            {
                throw;
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region リストの選択行のクリック時にデータベースの値を取得して表示
        /// <summary>
        /// リストの選択行のクリック時にデータベースの値を取得して表示
        /// </summary>
        private void GetShowDlg()
        {
            // Works on the row that holds the current cell. An empty SeqNo cell marks a new row,
            // whose kind comes from the Type column. Otherwise SeqNo is read as a Dn and used to
            // look up the address. The matching dialog is shown, Cancel returns at once, and on OK
            // the row is rewritten in place at index yRow.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Stays false on every early return and whenever no branch matches, so EditMode is
                // then not entered.
                bool updFlg = false;

                // 選択セル
                if (this.dgvMain.CurrentCell != null)
                {
                    // 機種ID
                    string machineId = this._addrList.MachineId;

                    // ダイアログボックスの結果フラグ
                    DialogResult result = DialogResult.None;

                    // Stays null if a new row's kind matches none of the five branches below.
                    // Nothing is then shown, added or written.
                    Address addr = null;

                    // 行番号
                    string seqNo = "0";
                    // CurrentCellAddress.Y is the index of the row holding the current cell, which
                    // is the same index passed on as rowNo to the list setters.
                    int yRow = this.dgvMain.CurrentCellAddress.Y;

                    // 新規の場合
                    if (this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.SeqNo].Value == null)
                    {
                        // A null Type cell throws here and ends in message 9999. A new row of
                        // group kind matches no branch below, so no dialog opens for it.
                        string kind = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.Type].Value.ToString();

                        // Eメール
                        if (kind.Equals(KIND_EMAIL))
                        {
                            // The address starts empty and is filled only by the dialog.
                            addr = new EMailAddress();

                            // On new rows the one-touch flag comes from GetOneTouchDn(), and the
                            // last argument is true. The update branch below passes addr.Dn and
                            // false instead.
                            EMailDlg dlg = new EMailDlg((EMailAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), true);

                            // The dialog edits addr directly. On Cancel the method returns before
                            // anything is added to _addrList or the grid.
                            result = dlg.ShowDialog();
                            // Cancel leaves the grid row empty, so the next call still treats it
                            // as new.
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // IsUpdate is read only after OK, and only an update makes the method
                            // end in EditMode.
                            updFlg = dlg.IsUpdate;

                            if (!this._addrList.IsOneTouch)
                            {
                                // Without one-touch, column 2 holds the address-book label, and
                                // the prefix is stripped to get the number. For example, "宛先表3"
                                // becomes "3".
                                addr.Subdbid = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString().Replace("宛先表", "");

                                // アクセスコードの整形対応 2016/11/10
                                int ps = 0;
                                // A numeric access code is stored without leading zeros, so "007"
                                // becomes "7". A non-numeric code, or one outside the Int32 range,
                                // is kept unchanged.
                                if (Int32.TryParse(addr.Accesscode, out ps))
                                {
                                    addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                                }
                            }
                            else
                            {
                                // With one-touch, the number parsed from column 2 also becomes the
                                // Dn without leading zeros. For example, "005" becomes Dn "5".
                                addr.Subdbid = this.getDnNumber(this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString());
                                // Int32.Parse throws if getDnNumber gives something that is not
                                // numeric. The dialog has already closed, and the address is then
                                // neither written to the row nor added.
                                addr.Dn = Int32.Parse(addr.Subdbid).ToString();
                            }

                            // The grid row is filled before the address joins the list. seqNo
                            // stays "0" for a new entry.
                            this.SetAddressListEmail((EMailAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                            // Added only after the grid row is written, so the list and the grid
                            // receive the entry in the same call.
                            this._addrList.AddAdress(addr);
                        }
                        else if (kind.Equals(KIND_IFAX))
                        {
                            // Iファクス
                            addr = new IFaxAddress();

                            // The IFax path mirrors the e-mail path: same dialog arguments, same
                            // Subdbid and access-code handling, but its own setter.
                            IFaxDlg dlg = new IFaxDlg((IFaxAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), true);

                            // The dialog result decides everything that follows; only OK
                            // continues.
                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            updFlg = dlg.IsUpdate;

                            if (!this._addrList.IsOneTouch)
                            {
                                // Same label-to-number rule as the e-mail branch: "宛先表" is removed
                                // from the column 2 text.
                                addr.Subdbid = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString().Replace("宛先表", "");

                                // アクセスコードの整形対応 2016/11/10
                                int ps = 0;
                                if (Int32.TryParse(addr.Accesscode, out ps))
                                {
                                    addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                                }
                            }
                            else
                            {
                                addr.Subdbid = this.getDnNumber(this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString());
                                // Same Dn rule as the e-mail branch: column 2's number without
                                // leading zeros.
                                addr.Dn = Int32.Parse(addr.Subdbid).ToString();
                            }

                            // rowNo is yRow, so the setter edits this row instead of adding
                            // another.
                            this.SetAddressListIfax((IFaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                            // The list entry follows the row, as in the e-mail branch.
                            this._addrList.AddAdress(addr);
                        }
                        else if (kind.Equals(KIND_FAX))
                        {
                            // ファクス
                            addr = new FaxAddress();

                            // The Fax dialog also receives _addrList.FaxEnable; otherwise the flow
                            // matches the other new-entry branches.
                            FaxDlg dlg = new FaxDlg((FaxAddress)addr, _sInfo, machineId, this._addrList.FaxEnable, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), true);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // As in the other branches, only a reported update leads to EditMode.
                            updFlg = dlg.IsUpdate;

                            if (!this._addrList.IsOneTouch)
                            {
                                addr.Subdbid = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString().Replace("宛先表", "");

                                // アクセスコードの整形対応 2016/11/10
                                int ps = 0;
                                if (Int32.TryParse(addr.Accesscode, out ps))
                                {
                                    addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                                }
                            }
                            else
                            {
                                addr.Subdbid = this.getDnNumber(this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString());
                                addr.Dn = Int32.Parse(addr.Subdbid).ToString();
                            }

                            // The row is written through the fax setter, then the address is
                            // added.
                            this.SetAddressListFax((FaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                            this._addrList.AddAdress(addr);
                        }
                        else if (kind.Equals(KIND_IPFAX))
                        {
                            // IPファクス
                            addr = new IPFaxAddress();

                            // The IPFax dialog receives _addrList.IpfaxEnable in the same position
                            // where the Fax dialog takes FaxEnable.
                            IPFaxDlg dlg = new IPFaxDlg((IPFaxAddress)addr, _sInfo, machineId, this._addrList.IpfaxEnable, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), true);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            updFlg = dlg.IsUpdate;

                            if (!this._addrList.IsOneTouch)
                            {
                                addr.Subdbid = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString().Replace("宛先表", "");

                                // アクセスコードの整形対応 2016/11/10
                                int ps = 0;
                                if (Int32.TryParse(addr.Accesscode, out ps))
                                {
                                    addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                                }
                            }
                            else
                            {
                                addr.Subdbid = this.getDnNumber(this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString());
                                addr.Dn = Int32.Parse(addr.Subdbid).ToString();
                            }

                            // Written through the IP fax setter at yRow, then added to the list.
                            this.SetAddressListIPFax((IPFaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                            this._addrList.AddAdress(addr);
                        }
                        else if (kind.Equals(KIND_FILE))
                        {
                            // ファイル
                            addr = new FileAddress();

                            // The File branch takes the same arguments as the e-mail and IFax
                            // dialogs.
                            FileDlg dlg = new FileDlg((FileAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), true);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            updFlg = dlg.IsUpdate;

                            if (!this._addrList.IsOneTouch)
                            {
                                addr.Subdbid = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString().Replace("宛先表", "");

                                // アクセスコードの整形対応 2016/11/10
                                int ps = 0;
                                if (Int32.TryParse(addr.Accesscode, out ps))
                                {
                                    addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                                }
                            }
                            else
                            {
                                addr.Subdbid = this.getDnNumber(this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.AddressListNo].Value.ToString());
                                addr.Dn = Int32.Parse(addr.Subdbid).ToString();
                            }

                            // seqNo is still "0" here, so the setter is given 0 as the row number.
                            this.SetAddressListFile((FileAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                            // This is the last kind checked for new rows; any other kind falls
                            // through with addr null.
                            this._addrList.AddAdress(addr);
                        }
                    }
                    else
                    {
                        // 更新の場合
                        seqNo = this.dgvMain.Rows[yRow].Cells[(int)GridColumIndexNameAll.SeqNo].Value.ToString();

                        // 表示切替対応対応 2016/10/11 新アドレス帳DBの場合はDNをKeyに行を取得する。
                        addr = this._addrList.GetAddressFromDn(seqNo);

                        // Eメール
                        if (addr.GetType().Equals(typeof(EMailAddress)))
                        {
                            // No AddAdress call follows on this path, because the address came
                            // from GetAddressFromDn.
                            EMailDlg dlg = new EMailDlg((EMailAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(addr.Dn), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            // On the update path the access code is trimmed whatever the one-touch
                            // setting, while new rows trim it only without one-touch.
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            // seqNo is the Dn text from cell 0, so a Dn that is not numeric makes
                            // Int32.Parse throw and ends in message 9999. addr.Subdbid is passed
                            // on as addrNo.
                            this.SetAddressListEmail((EMailAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }

                        // fax
                        if (addr.GetType().Equals(typeof(FaxAddress)))
                        {
                            // Each type test is a separate if, but addr is not reassigned, so at
                            // most one matches. GetType equality is exact, so an address whose
                            // type is a subclass of these matches none of them.
                            FaxDlg dlg = new FaxDlg((FaxAddress)addr, _sInfo, machineId, this._addrList.FaxEnable, this._addrList.IsOneTouchForDn(addr.Dn), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            this.SetAddressListFax((FaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }

                        // IPfax
                        if (addr.GetType().Equals(typeof(IPFaxAddress)))
                        {
                            // Like the new-entry path, the IPFax dialog receives IpfaxEnable.
                            IPFaxDlg dlg = new IPFaxDlg((IPFaxAddress)addr, _sInfo, machineId, this._addrList.IpfaxEnable, this._addrList.IsOneTouchForDn(addr.Dn), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            this.SetAddressListIPFax((IPFaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }

                        // Iファクス
                        if (addr.GetType().Equals(typeof(IFaxAddress)))
                        {
                            // The IFax update follows the same steps as the e-mail update.
                            IFaxDlg dlg = new IFaxDlg((IFaxAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(addr.Dn), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            this.SetAddressListIfax((IFaxAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }

                        // file
                        if (addr.GetType().Equals(typeof(FileAddress)))
                        {
                            // The File update follows the same steps, with its own dialog and
                            // setter.
                            FileDlg dlg = new FileDlg((FileAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(addr.Dn), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            this.SetAddressListFile((FileAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }

                        // group
                        if (addr.GetType().Equals(typeof(GroupAddress)))
                        {
                            // Unlike the other update dialogs, this one also receives _addrList,
                            // and its one-touch flag comes from GetOneTouchDn() instead of
                            // addr.Dn.
                            GroupDlg dlg = new GroupDlg(this._addrList, (GroupAddress)addr, _sInfo, machineId, this._addrList.IsOneTouchForDn(this.GetOneTouchDn()), false);

                            result = dlg.ShowDialog();
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return;
                            }

                            // アクセスコードの整形対応 2016/11/10
                            int ps = 0;
                            if (Int32.TryParse(addr.Accesscode, out ps))
                            {
                                addr.Accesscode = Int32.Parse(addr.Accesscode).ToString();
                            }

                            updFlg = dlg.IsUpdate;
                            // SetAddressListGroup may give the group a new Dn, if its Dn is empty
                            // or shared, before writing cell 0. The row's lookup key can therefore
                            // change after this call.
                            this.SetAddressListGroup((GroupAddress)addr, Int32.Parse(seqNo), addr.Subdbid, yRow);
                        }
                    }

                    // 編集行と該当行が得られるようにする
                    if (updFlg)
                    {
                        // EditMode is entered only when the dialog reports a change. Closing it
                        // without changes leaves the mode as it was.
                        this.EditMode();
                    }
                }

                // The finally block still writes the trace-out entry after this return.
                return;
            }
            catch (Exception ex)
            {
                // エラー種別のTraceLog出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // エラーダイアログの表示[9999]
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region ファイルの拡張子をチェックしファイルの種類を取得
        /// <summary>
        /// ファイルの拡張子をチェックしファイルの種類を取得
        /// </summary>
        /// <param name="filePath">ファイルパス。</param>
        /// <returns>ファイル種別(0:「バックアップ(data*,Document*)」,1:「.abkファイル」,2:「.csvファイル」)。</returns>
        private int GetFileType(string filePath)
        {
            // The result depends only on the extension; the file's contents are never read.
            try
            {
                // トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // GetExtension returns the extension with its dot, or an empty string when there
                // is none. A null path gives null, which matches neither comparison and so yields
                // 0.
                string extension = System.IO.Path.GetExtension(filePath);
                // The comparison ignores case, so "DATA.CSV" gives 2.
                // ファイルの拡張子判定
                if (string.Compare(extension, ".csv", true).Equals(0))
                {
                    // For example, "list.csv" gives 2.
                    return 2;
                }
                else if (string.Compare(extension, ".abk", true).Equals(0))
                {
                    // For example, "book.ABK" gives 1.
                    return 1;
                }
                else
                {
                    // Every other extension, or none at all, is treated as a backup. For example,
                    // "Document1" and "list.csv.bak" both give 0.
                    return 0;
                }
            }
            catch
            {
                // The bare rethrow keeps the stack trace; the try block exists for the trace log.
                throw;
            }
            finally
            {
                // トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
    }
}
