/*
 * Sets the enabled state of the main form's menu, toolbar and context-menu items from a status
 * code, the existData flag, and the capabilities and entry count of _addrList, and fills the
 * dgvMain grid with address rows. SetAddresList walks the entries of _addrList and hands each one
 * to a builder chosen by its exact runtime type, passing rowNo -1 so a new row is built; the
 * builders can also rewrite an existing grid row when given its index. Each builder first applies
 * the kind filter in tscKind and the address-list filter in tscAddressNo. It then gives the entry
 * a free registration number when needed, writes the shared columns and the kind-specific columns,
 * and takes cell limits from the machine group of _addrList.MachineId. The email, IFax, fax, IP
 * fax and file builders log and report their own exceptions instead of passing them on, so one
 * failing entry does not stop the fill loop.
 */
namespace BelnoTo
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using BelnoTo.Properties;

    /// <summary>
    /// メインフォームクラス。
    /// </summary>
    /// <remarks>
    /// メインフォームクラス。
    /// </remarks>
    public partial class MainForm : Form
    {
        #region メニュー

        /// <summary>
        /// メニューステータス設定処理
        /// </summary>
        /// <param name="status">ステータス</param>
        /// <param name="existData">データ</param>
        private void SetMenuItem(int status, bool existData)
        {
            // Only STATUS_CHECKATTR_FALSE and STATUS_CHECKATTR_TRUE are handled. For any other
            // status neither branch runs, so no menu item changes and the recent-file list is not
            // refreshed.
            try
            {
                // In this state Close, Import, Save, Save As, CSV export, Search, Replace, Group,
                // Address and Check are disabled whatever existData says. New, Open, Exit,
                // Toolbar, Setting and Version stay usable.
                if (status.Equals(STATUS_CHECKATTR_FALSE))
                {
                    this.mnuItemNew.Enabled = true;
                    this.mnuItemOpen.Enabled = true;
                    this.mnuItemClose.Enabled = false;
                    this.mnuItemImport.Enabled = false;
                    this.mnuItemSave.Enabled = false;
                    this.mnuItemSaveAs.Enabled = false;
                    this.mnuItemCsvExport.Enabled = false;
                    this.mnuItemExit.Enabled = true;
                    this.mnuItemSearch.Enabled = false;
                    this.mnuItemReplace.Enabled = false;
                    this.mnuItemToolBar.Enabled = true;
                    this.mnuItemGroup.Enabled = false;
                    this.mnuItemAddress.Enabled = false;
                    this.mnuItemCheck.Enabled = false;
                    this.mnuItemSetting.Enabled = true;
                    this.mnuItemVersion.Enabled = true;
                    // The recent-file list is rebuilt in both handled states, after the fixed
                    // items are set and just before returning.
                    this.SetRecentFileListMenuItem();
                    return;
                }
                else if (status.Equals(STATUS_CHECKATTR_TRUE))
                {
                    // In this state the file, import and address commands are always on, while the
                    // data-dependent commands below need both existData and a non-empty list.
                    this.mnuItemNew.Enabled = true;
                    this.mnuItemOpen.Enabled = true;
                    this.mnuItemClose.Enabled = true;
                    this.mnuItemImport.Enabled = true;
                    // Both conditions are needed. existData true with GetCountAll() returning 0
                    // still disables Save, Save As and CSV export, and so does existData false
                    // with entries present.
                    if (existData && 0 < this._addrList.GetCountAll())
                    {
                        this.mnuItemSave.Enabled = true;
                        this.mnuItemSaveAs.Enabled = true;
                        this.mnuItemCsvExport.Enabled = true;
                    }
                    else
                    {
                        this.mnuItemSave.Enabled = false;
                        this.mnuItemSaveAs.Enabled = false;
                        this.mnuItemCsvExport.Enabled = false;
                    }
                    this.mnuItemExit.Enabled = true;
                    // Search and Replace are enabled only when _useSearchReplace is also true.
                    // With data present and that flag false there is no else branch, so both keep
                    // whatever Enabled value they had from an earlier call.
                    if (existData && 0 < this._addrList.GetCountAll())
                    {
                        if (this._useSearchReplace)
                        {
                            this.mnuItemSearch.Enabled = true;
                            this.mnuItemReplace.Enabled = true;
                        }
                    }
                    else
                    {
                        this.mnuItemSearch.Enabled = false;
                        this.mnuItemReplace.Enabled = false;
                    }
                    this.mnuItemToolBar.Enabled = true;
                    // Group availability comes from the list's GroupEnable capability alone,
                    // independent of data; the toolbar and context menu read the same flag.
                    if (this._addrList.GroupEnable)
                    {
                        this.mnuItemGroup.Enabled = true;
                    }
                    else
                    {
                        this.mnuItemGroup.Enabled = false;
                    }
                    this.mnuItemAddress.Enabled = true;
                    // Check follows the same data rule as the save commands.
                    if (existData && 0 < this._addrList.GetCountAll())
                    {
                        this.mnuItemCheck.Enabled = true;
                    }
                    else
                    {
                        this.mnuItemCheck.Enabled = false;
                    }
                    this.mnuItemSetting.Enabled = true;
                    this.mnuItemVersion.Enabled = true;
                    this.SetRecentFileListMenuItem();
                    return;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion


        #region ツールバー

        /// <summary>
        /// ツールバーステータス設定処理
        /// </summary>
        /// <param name="status">ステータス</param>
        /// <param name="existData">データ</param>
        private void SetToolBarItem(int status, bool existData)
        {
            // The toolbar follows the same two statuses as the menu, and any other status changes
            // nothing here.
            try
            {
                // Here only New and Open stay enabled. Both filter combo boxes are disabled, so
                // the grid filters cannot change until the other state is applied.
                if (status.Equals(STATUS_CHECKATTR_FALSE))
                {
                    this.tsbNewFile.Enabled = true;
                    this.tsbOpen.Enabled = true;
                    this.tsbImport.Enabled = false;
                    this.tsbSave.Enabled = false;
                    this.tsbGroup.Enabled = false;
                    this.tsbNewAddress.Enabled = false;
                    this.tsbDelete.Enabled = false;
                    this.tsbDetail.Enabled = false;
                    this.tscAddressNo.Enabled = false;
                    this.tscKind.Enabled = false;
                    return;
                }
                else if (status.Equals(STATUS_CHECKATTR_TRUE))
                {
                    this.tsbNewFile.Enabled = true;
                    this.tsbOpen.Enabled = true;
                    this.tsbImport.Enabled = true;
                    // Save uses the existData-and-non-empty rule shared with the Save menu item;
                    // Delete and Detail below use the same rule.
                    if (existData && 0 < this._addrList.GetCountAll())
                    {
                        this.tsbSave.Enabled = true;
                    }
                    else
                    {
                        this.tsbSave.Enabled = false;
                    }
                    if (this._addrList.GroupEnable)
                    {
                        this.tsbGroup.Enabled = true;
                    }
                    else
                    {
                        this.tsbGroup.Enabled = false;
                    }
                    // New address stays enabled in this state even on an empty list, unlike Delete
                    // and Detail.
                    this.tsbNewAddress.Enabled = true;
                    if (existData && 0 < this._addrList.GetCountAll())
                    {
                        this.tsbDelete.Enabled = true;
                        this.tsbDetail.Enabled = true;
                    }
                    else
                    {
                        this.tsbDelete.Enabled = false;
                        this.tsbDetail.Enabled = false;
                    }
                    // In one-touch mode the address-list-number combo is disabled. In that mode
                    // the row builders put the registration number's display name in the
                    // AddressListNo column instead of an address-list number.
                    if (this._addrList.IsOneTouch)
                    {
                        this.tscAddressNo.Enabled = false;
                    }
                    else
                    {
                        this.tscAddressNo.Enabled = true;
                    }
                    this.tscKind.Enabled = true;
                    // A combo with no selection (SelectedIndex -1) is moved to index 0. The row
                    // builders read tscKind.SelectedItem and tscAddressNo.SelectedIndex, and index
                    // 0 of tscAddressNo admits entries from any address list.
                    if (this.tscAddressNo.SelectedIndex < 1)
                    {
                        this.tscAddressNo.SelectedIndex = 0;
                    }
                    if (this.tscKind.SelectedIndex < 1)
                    {
                        this.tscKind.SelectedIndex = 0;
                    }
                    return;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion


        #region コンテキストメニュー

        /// <summary>
        /// コンテキストメニューステータス設定処理
        /// </summary>
        /// <param name="existData">データ</param>
        private void SetContextMenuItem(bool existData)
        {
            // This method takes no status, so the context-menu items are recomputed from _addrList
            // on each call, whatever state the menu and toolbar are in.
            try
            {
                // The per-kind items tsNewGroup, tsEmail, tsIFax and tsFile each follow one
                // boolean capability of _addrList: GroupEnable, EmailEnable, IfaxEnable and
                // FileEnable.
                if (this._addrList.GroupEnable)
                {
                    this.tsNewGroup.Enabled = true;
                }
                else
                {
                    this.tsNewGroup.Enabled = false;
                }
                if (this._addrList.EmailEnable)
                {
                    this.tsEmail.Enabled = true;
                }
                else
                {
                    this.tsEmail.Enabled = false;
                }
                if (this._addrList.IfaxEnable)
                {
                    this.tsIFax.Enabled = true;
                }
                else
                {
                    this.tsIFax.Enabled = false;
                }
                // FaxEnable and IpfaxEnable are numeric and are only compared with 0, so any
                // non-zero value, such as 1 or 2, enables the item.
                if (0 != this._addrList.FaxEnable)
                {
                    this.tsFax.Enabled = true;
                }
                else
                {
                    this.tsFax.Enabled = false;
                }
                if (0 != this._addrList.IpfaxEnable)
                {
                    this.tsIPFax.Enabled = true;
                }
                else
                {
                    this.tsIPFax.Enabled = false;
                }
                if (this._addrList.FileEnable)
                {
                    this.tsFile.Enabled = true;
                }
                else
                {
                    this.tsFile.Enabled = false;
                }
                // Delete and Details use the same existData-and-non-empty rule as the toolbar's
                // Delete and Detail buttons.
                if (existData && 0 < this._addrList.GetCountAll())
                {
                    this.tsAddressDel.Enabled = true;
                    this.tsDetails.Enabled = true;
                }
                else
                {
                    this.tsAddressDel.Enabled = false;
                    this.tsDetails.Enabled = false;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion


        #region アドレス帳設定


        #region メインアドレス帳

        /// <summary>
        /// アドレスリスト設定処理
        /// </summary>
        /// <remarks>
        /// 全件のアドレスリストのエントリを作成し、
        /// メインアドレス帳リストに設定する。
        /// </remarks>
        private void SetAddresList()
        {
            try
            {
                // The In trace pairs with the Out trace in finally, which is also written when the
                // catch below has handled an exception.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 全件アドレスリストのエントリを作成し、メインアドレス帳リストに設定
                for (int i = 0, rows = this._addrList.GetCountAll(); i < rows; i++)
                {
                    // The row count is read once in the loop initializer, so the loop visits
                    // indices 0 to rows-1 as counted at entry. Type tests use GetType().Equals, an
                    // exact match, so an object of a class derived from one of these types gets no
                    // row. Each match passes i as seqNo, the entry's Subdbid as addrNo and rowNo
                    // -1, which makes the builder create and append a new row.
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(EMailAddress)))
                    {
                        EMailAddress email = (EMailAddress)this._addrList.GetAddress(i);
                        this.SetAddressListEmail(email, i, email.Subdbid, -1);
                    }
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(IFaxAddress)))
                    {
                        IFaxAddress ifax = (IFaxAddress)this._addrList.GetAddress(i);
                        this.SetAddressListIfax(ifax, i, ifax.Subdbid, -1);
                    }
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(FaxAddress)))
                    {
                        FaxAddress fax = (FaxAddress)this._addrList.GetAddress(i);
                        this.SetAddressListFax(fax, i, fax.Subdbid, -1);
                    }
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(IPFaxAddress)))
                    {
                        IPFaxAddress ipfax = (IPFaxAddress)this._addrList.GetAddress(i);
                        this.SetAddressListIPFax(ipfax, i, ipfax.Subdbid, -1);
                    }
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(FileAddress)))
                    {
                        FileAddress file = (FileAddress)this._addrList.GetAddress(i);
                        this.SetAddressListFile(file, i, file.Subdbid, -1);
                    }
                    if (this._addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress group = (GroupAddress)this._addrList.GetAddress(i);
                        this.SetAddressListGroup(group, i, group.Subdbid, -1);
                    }
                }
                return;
            }
            catch (Exception e)
            {
                // This handler is reached only for exceptions that escape the loop body, such as
                // those from GetCountAll or GetAddress. The email, IFax, fax, IP fax and file
                // builders catch their own, so their failures do not end the loop. The error is
                // logged, the message for code "9999" is shown, and rows already appended stay in
                // dgvMain.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// メールアドレス設定処理
        /// </summary>
        /// <param name="email">メールアドレス情報</param>
        /// <param name="seqNo">アドレス番号</param>
        /// <param name="addrNo">宛先表No.</param>
        /// <param name="rowNo">該当の行No.</param>
        private void SetAddressListEmail(EMailAddress email, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Kind filter: the entry is skipped unless the kind combo's text is KIND_ALL or
                // KIND_EMAIL. If tscKind has no selected item, ToString throws, and the catch
                // below reports it without adding a row.
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_EMAIL))
                {
                    return;
                }

                // Address-list filter: index 0 admits entries from any list. Any other index
                // admits only entries whose addrNo equals the index written as a decimal string;
                // for example, index 3 admits "3" but not "03" or "3 ".
                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // 合計の列数　ワンタッチ(No,種別,宛先表No,←No.以下4列)　短縮(No,種別,←No.以下17列)　全件(No,種別,←No.以下9列)
                int totalColumns = 0;
                // The machine group for _addrList.MachineId supplies the max input length and
                // enable flag that are applied to the value cell in the all-kinds view.
                MachineGroupInfo sMachineGroup = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                // With rowNo < 0, a detached row is built with cells for dgvMain's current columns
                // and is appended at the end. Otherwise the grid row at rowNo is updated in place,
                // and the fresh DataGridViewRow is dropped unused.
                DataGridViewRow addrRow = new DataGridViewRow();
                if (rowNo < 0)
                {
                    addrRow.CreateCells(this.dgvMain);
                }
                else
                {
                    addrRow = this.dgvMain.Rows[rowNo];
                }

                // 登録No.が未指定、又は指定ダイヤルの重複情報を設定した場合
                if ((this._addrList.IsOneTouch && string.IsNullOrEmpty(email.Dn))
                    || (!this._addrList.IsOneTouch && (string.IsNullOrEmpty(email.Dn) || this._addrList.GetAddressCountFromDn(email.Dn) > 1)))
                {
                    // This block runs when Dn is empty, or, outside one-touch mode, when
                    // GetAddressCountFromDn finds it on more than one entry; a duplicated Dn in
                    // one-touch mode is kept. Dn is set to "1" and then replaced by GetFreeDn's
                    // result when that is non-empty. It is locked before any later entry is
                    // processed. When GetFreeDn returns null or empty, Dn stays "1".
                    email.Dn = "1"; // とりあえず仮の番号
                    string dn = this._addrList.GetFreeDn();
                    if (!string.IsNullOrEmpty(dn))
                    {
                        email.Dn = dn; // 使用されていない番号
                        this._addrList.LockDn(email.Dn); // ここで登録No.を確保する
                    }
                }

                // 種別
                addrRow.Cells[(int)GridColumIndexNameAll.Type].Value = KIND_EMAIL;

                // One-touch mode shows getDnName's text for the registration number in
                // AddressListNo. Other modes show "宛先表" followed by addrNo; for example, addrNo
                // "2" gives "宛先表2".
                if (this._addrList.IsOneTouch)
                {
                    // 登録No.
                    StringBuilder strBuildDnCell = new StringBuilder();
                    // When the file was opened as one-touch, _htOldDn maps a registration number to its
                    // replacement number. The entry's Dn is rewritten to that mapped value, so
                    // column 0 and the display column both show the replacement rather than the
                    // number read from the file.
                    if (this._openAsOneTouch && this._htOldDn[email.Dn] != null)
                    {
                        // 同じ登録No.のものがあったら、重複分と上書きされた分で表示番号変更する
                        strBuildDnCell.Append(this.getDnName(int.Parse(this._htOldDn[email.Dn].ToString())));
                        email.Dn = this._htOldDn[email.Dn].ToString();
                    }
                    else
                    {
                        // int.Parse throws on a Dn that is not a plain integer. The catch below
                        // then reports the failure, and no new row is added.
                        strBuildDnCell.Append(this.getDnName(int.Parse(email.Dn)));
                    }

                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = strBuildDnCell.ToString();
                }
                else
                {
                    // 宛先表No.
                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // 登録No.
                addrRow.Cells[(int)GridColumIndexNameAll.SeqNo].Value = email.Dn;
                // 短縮名
                addrRow.Cells[(int)GridColumIndexNameAll.AddressName].Value = email.Cn;
                // 短縮名よみ
                addrRow.Cells[(int)GridColumIndexNameAll.AddressKana].Value = email.Cnread;

                // totalColumns stays 0, so offsets such as 5 + totalColumns are absolute column
                // indexes. In the all-kinds view, column 5 holds the main value for email, IFax,
                // fax, IP fax and file rows alike, so its max length and read-only state come from
                // the email field of the machine group. In the email-only view this method sets
                // neither.
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // メールアドレス
                    addrRow.Cells[5 + totalColumns].Value = email.MailAddress;
                    DataGridViewTextBoxCell celmailaddress = (DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns];
                    celmailaddress.MaxInputLength = sMachineGroup.Mailaddress.MaxLength;
                    if (sMachineGroup.Mailaddress.Enable.Equals(0))
                    {
                        // ReadOnly is only ever set to true here. A reused row (rowNo >= 0)
                        // therefore keeps a read-only state set earlier, even if the field is now
                        // enabled.
                        celmailaddress.ReadOnly = true;
                    }
                }
                else
                {
                    // メールアドレス
                    addrRow.Cells[5 + totalColumns].Value = email.MailAddress;
                }

                // ワンタッチ以外なら
                if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                {
                    // 現在セルがnull、又は単独選択のときの処理

                    // 0は単独選択で使用
                    if (this.dgvMain.CurrentCell == null || this.tscKind.SelectedIndex.Equals(0))
                    {
                        // Unlike the other builders, this access-code logic runs in both the
                        // all-kinds and email-only views and always uses column 6. When there is
                        // no current cell, or the kind combo is at index 0, the value is stored
                        // directly.
                        addrRow.Cells[6 + totalColumns].Value = email.Accesscode;
                    }
                    else if (-1 < addrRow.Index)
                    {
                        // アクセスコードのcellを編集状態にする
                        this.dgvMain.CurrentCell = addrRow.Cells[6 + totalColumns];
                        // For a row already in the grid while a cell is current, the text goes
                        // through the editing control. Column 6 becomes current and
                        // BeginEdit(true) opens it with its text selected. The text is then
                        // replaced and _noChange is set. Moving the current cell back to Type ends
                        // the edit and commits the text.
                        this.dgvMain.BeginEdit(true);

                        // ここにcellの値をgridの値にする
                        this.dgvMain.EditingControl.Text = email.Accesscode;
                        this._noChange = true;

                        this.dgvMain.CurrentCell = addrRow.Cells[(int)GridColumIndexNameAll.Type];
                    }
                    else
                    {
                        // A row not yet in the grid has Index -1 and cannot become the current
                        // cell, so its value is set directly.
                        addrRow.Cells[6 + totalColumns].Value = email.Accesscode;
                    }
                }

                // 編集中でない場合
                if (rowNo < 0)
                {
                    // 行を追加する
                    this.dgvMain.Rows.Add(addrRow);
                }
                return;
            }
            catch (Exception e)
            {
                // Errors are logged and reported here rather than rethrown, so SetAddresList
                // continues with the next entry. Rows.Add comes last, so a failure leaves no new
                // row, while an existing row being rewritten may be left partly updated.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// itufax設定処理
        /// </summary>
        /// <param name="ifax">itufax情報</param>
        /// <param name="seqNo">アドレス番号</param>
        /// <param name="addrNo">宛先表No.</param>
        /// <param name="rowNo">該当の行No.</param>
        private void SetAddressListIfax(IFaxAddress ifax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Same kind and address-list filters as the email builder, admitting only KIND_ALL
                // or KIND_IFAX.
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_IFAX))
                {
                    return;
                }

                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // 合計の列数　ワンタッチ(No,種別,宛先表No,←No.以下4列)　短縮(No,種別,←No.以下17列)　全件(No,種別,←No.以下9列)
                int totalColumns = 0;
                MachineGroupInfo sMachineGroup = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                // rowNo chooses between a new appended row and an in-place update of an existing
                // grid row, as in the email builder.
                DataGridViewRow addrRow = new DataGridViewRow();
                if (rowNo < 0)
                {
                    addrRow.CreateCells(this.dgvMain);
                }
                else
                {
                    addrRow = this.dgvMain.Rows[rowNo];
                }

                // 登録No.が未指定、又は指定ダイヤルの重複情報を設定した場合
                if ((this._addrList.IsOneTouch && string.IsNullOrEmpty(ifax.Dn))
                    || (!this._addrList.IsOneTouch && (string.IsNullOrEmpty(ifax.Dn) || this._addrList.GetAddressCountFromDn(ifax.Dn) > 1)))
                {
                    // Registration numbers are assigned under the same conditions as for email
                    // entries: an empty Dn, or a duplicate outside one-touch mode.
                    ifax.Dn = "1"; // とりあえず仮の番号
                    string dn = this._addrList.GetFreeDn();
                    if (!string.IsNullOrEmpty(dn))
                    {
                        ifax.Dn = dn; // 使用されていない番号
                        this._addrList.LockDn(ifax.Dn); // ここで登録No.を確保する
                    }
                }

                // 種別
                addrRow.Cells[(int)GridColumIndexNameAll.Type].Value = KIND_IFAX;

                if (this._addrList.IsOneTouch)
                {
                    // 登録No.
                    StringBuilder strBuildDnCell = new StringBuilder();
                    if (this._openAsOneTouch && this._htOldDn[ifax.Dn] != null)
                    {
                        // 同じ登録No.のものがあったら、重複分と上書きされた分で表示番号変更する
                        strBuildDnCell.Append(this.getDnName(int.Parse(this._htOldDn[ifax.Dn].ToString())));
                        ifax.Dn = this._htOldDn[ifax.Dn].ToString();
                    }
                    else
                    {
                        // A Dn that int.Parse cannot read throws here, and the catch below reports
                        // it.
                        strBuildDnCell.Append(this.getDnName(int.Parse(ifax.Dn)));
                    }

                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = strBuildDnCell.ToString();
                }
                else
                {
                    // 宛先表No.
                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // 登録No.
                addrRow.Cells[(int)GridColumIndexNameAll.SeqNo].Value = ifax.Dn;
                // 短縮名
                addrRow.Cells[(int)GridColumIndexNameAll.AddressName].Value = ifax.Cn;
                // 短縮名よみ
                addrRow.Cells[(int)GridColumIndexNameAll.AddressKana].Value = ifax.Cnread;

                // In the all-kinds view, column 5 takes the mail address with the MailaddressIfax
                // limits, which are separate from the plain email limits used by the email
                // builder.
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // メールアドレス
                    addrRow.Cells[5 + totalColumns].Value = ifax.MailAddress;
                    DataGridViewTextBoxCell celmailaddress = (DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns];
                    celmailaddress.MaxInputLength = sMachineGroup.MailaddressIfax.MaxLength;
                    if (sMachineGroup.MailaddressIfax.Enable.Equals(0))
                    {
                        celmailaddress.ReadOnly = true;
                    }
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // 現在セルがnull、又は単独選択のときの処理
                        // 0は単独選択で使用
                        if (this.dgvMain.CurrentCell == null || this.tscKind.SelectedIndex.Equals(0))
                        {
                            // The access code goes to column 6. It is written directly when no
                            // cell is current or the kind combo is at index 0.
                            addrRow.Cells[6 + totalColumns].Value = ifax.Accesscode;
                        }
                        else
                        {
                            // アクセスコードのcellを編集状態にする
                            this.dgvMain.CurrentCell = addrRow.Cells[6 + totalColumns];
                            // Otherwise it is written through the editing control and committed by
                            // moving the current cell to Type, as in the email builder.
                            this.dgvMain.BeginEdit(true);

                            // ここにcellの値をgridの値にする
                            this.dgvMain.EditingControl.Text = ifax.Accesscode;
                            this._noChange = true;

                            this.dgvMain.CurrentCell = addrRow.Cells[(int)GridColumIndexNameAll.Type];
                        }
                    }
                }
                else
                {
                    // メールアドレス
                    addrRow.Cells[5 + totalColumns].Value = ifax.MailAddress;

                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // In the IFax-only view, the access code is always written directly to
                        // column 6 without the editing control. No length limit or read-only state
                        // is set on column 5.
                        addrRow.Cells[6 + totalColumns].Value = ifax.Accesscode;
                    }
                }

                // 編集中でない場合
                if (rowNo < 0)
                {
                    // 行を追加する
                    this.dgvMain.Rows.Add(addrRow);
                }
                return;
            }
            catch (Exception e)
            {
                // Logged and reported without rethrowing, so the fill loop continues with the next
                // entry.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// G3ファクス設定処理
        /// </summary>
        /// <param name="fax">G3ファクス</param>
        /// <param name="seqNo">アドレス番号</param>
        /// <param name="addrNo">宛先表No.</param>
        /// <param name="rowNo">該当の行No.</param>
        private void SetAddressListFax(FaxAddress fax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Admits only KIND_ALL or KIND_FAX, and only the selected address list unless
                // tscAddressNo is at index 0.
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_FAX))
                {
                    return;
                }

                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // 合計の列数　ワンタッチ(No,種別,宛先表No,←No.以下4列)　短縮(No,種別,←No.以下17列)　全件(No,種別,←No.以下9列)
                int totalColumns = 0;
                MachineGroupInfo sMachineGroup = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                DataGridViewRow addrRow = new DataGridViewRow();
                if (rowNo < 0)
                {
                    addrRow.CreateCells(this.dgvMain);
                }
                else
                {
                    addrRow = this.dgvMain.Rows[rowNo];
                }

                // 登録No.が未指定、又は指定ダイヤルの重複情報を設定した場合
                if ((this._addrList.IsOneTouch && string.IsNullOrEmpty(fax.Dn))
                    || (!this._addrList.IsOneTouch && (string.IsNullOrEmpty(fax.Dn) || this._addrList.GetAddressCountFromDn(fax.Dn) > 1)))
                {
                    // Same registration-number assignment rules as the email and IFax builders.
                    fax.Dn = "1"; // とりあえず仮の番号
                    string dn = this._addrList.GetFreeDn();
                    if (!string.IsNullOrEmpty(dn))
                    {
                        fax.Dn = dn; // 使用されていない番号
                        this._addrList.LockDn(fax.Dn); // ここで登録No.を確保する
                    }
                }

                // 種別
                addrRow.Cells[(int)GridColumIndexNameAll.Type].Value = KIND_FAX;

                // One-touch display text and _htOldDn remapping work the same way as for email
                // entries.
                if (this._addrList.IsOneTouch)
                {
                    // 登録No.
                    StringBuilder strBuildDnCell = new StringBuilder();
                    if (this._openAsOneTouch && this._htOldDn[fax.Dn] != null)
                    {
                        // 同じ登録No.のものがあったら、重複分と上書きされた分で表示番号変更する
                        strBuildDnCell.Append(this.getDnName(int.Parse(this._htOldDn[fax.Dn].ToString())));
                        fax.Dn = this._htOldDn[fax.Dn].ToString();
                    }
                    else
                    {
                        strBuildDnCell.Append(this.getDnName(int.Parse(fax.Dn)));
                    }

                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = strBuildDnCell.ToString();
                }
                else
                {
                    // 宛先表No.
                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // 登録No.
                addrRow.Cells[(int)GridColumIndexNameAll.SeqNo].Value = fax.Dn;
                // 短縮名
                addrRow.Cells[(int)GridColumIndexNameAll.AddressName].Value = fax.Cn;
                // 短縮名よみ
                addrRow.Cells[(int)GridColumIndexNameAll.AddressKana].Value = fax.Cnread;

                // In the all-kinds view, column 5 holds the dial data with the Dialdata limits.
                // The fax-only view spreads dial data, speed, mode and access code over columns 5
                // to 8.
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // ダイヤルデータ
                    addrRow.Cells[5 + totalColumns].Value = fax.Dialdata;
                    DataGridViewTextBoxCell celdialdata = (DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns];
                    celdialdata.MaxInputLength = sMachineGroup.Dialdata.MaxLength;
                    if (sMachineGroup.Dialdata.Enable.Equals(0))
                    {
                        celdialdata.ReadOnly = true;
                    }
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // 現在セルがnull、又は単独選択のときの処理

                        // 0は単独選択で使用
                        if (this.dgvMain.CurrentCell == null || this.tscKind.SelectedIndex.Equals(0))
                        {
                            // With the all-kinds filter, the fax access code goes to 8 - 2 =
                            // column 6. With the fax-only filter it goes to column 8, after speed
                            // and mode.
                            addrRow.Cells[8 + totalColumns - 2].Value = fax.Accesscode;
                        }
                        else
                        {
                            // アクセスコードのcellを編集状態にする
                            this.dgvMain.CurrentCell = addrRow.Cells[8 + totalColumns - 2];
                            // Same editing-control path as the email builder, aimed at column 6.
                            this.dgvMain.BeginEdit(true);

                            // ここにcellの値をgridの値にする
                            this.dgvMain.EditingControl.Text = fax.Accesscode;
                            this._noChange = true;

                            this.dgvMain.CurrentCell = addrRow.Cells[(int)GridColumIndexNameAll.Type];
                        }
                    }
                }
                else
                {
                    // ダイヤルデータ
                    addrRow.Cells[5 + totalColumns].Value = fax.Dialdata;
                    // ダイヤル速度
                    addrRow.Cells[6 + totalColumns].Value = fax.Txstartspeed + "bps";

                    // Column 6 has just received the speed with "bps" appended; for example,
                    // "9600" becomes "9600bps", and a null speed gives just "bps". The switch
                    // turns the Commode code into the column 7 label; for example,
                    // "international2" gives 国際送信2. A null or unrecognised code leaves the label
                    // empty.
                    string commodeMessage = "";
                    switch (fax.Commode)
                    {
                        case "domestic":
                            commodeMessage = "国内送信";
                            break;
                        case "international1":
                            commodeMessage = "国際送信1";
                            break;
                        case "international2":
                            commodeMessage = "国際送信2";
                            break;
                        case "international3":
                            commodeMessage = "国際送信3";
                            break;
                        default:
                            break;
                    }
                    // 交信モード
                    addrRow.Cells[7 + totalColumns].Value = commodeMessage;
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // In the fax-only view, the access code is written directly to column 8
                        // and never goes through the editing control.
                        addrRow.Cells[8 + totalColumns].Value = fax.Accesscode;
                    }
                }

                // 編集中でない場合
                if (rowNo < 0)
                {
                    // 行を追加する
                    this.dgvMain.Rows.Add(addrRow);
                }
                return;
            }
            catch (Exception e)
            {
                // Logged and reported without rethrowing, so the fill loop continues with the next
                // entry.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// IPファクス設定処理
        /// </summary>
        /// <param name="ipfax">IPファクス</param>
        /// <param name="seqNo">アドレス番号</param>
        /// <param name="addrNo">宛先表No.</param>
        /// <param name="rowNo">該当の行No.</param>
        private void SetAddressListIPFax(IPFaxAddress ipfax, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Admits only KIND_ALL or KIND_IPFAX, with the same address-list filter as the
                // other builders.
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_IPFAX))
                {
                    return;
                }

                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // 合計の列数　ワンタッチ(No,種別,宛先表No,←No.以下4列)　短縮(No,種別,←No.以下17列)　全件(No,種別,←No.以下9列)
                int totalColumns = 0;
                MachineGroupInfo sMachineGroup = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                DataGridViewRow addrRow = new DataGridViewRow();
                if (rowNo < 0)
                {
                    addrRow.CreateCells(this.dgvMain);
                }
                else
                {
                    addrRow = this.dgvMain.Rows[rowNo];
                }

                // 登録No.が未指定、又は指定ダイヤルの重複情報を設定した場合
                if ((this._addrList.IsOneTouch && string.IsNullOrEmpty(ipfax.Dn))
                    || (!this._addrList.IsOneTouch && (string.IsNullOrEmpty(ipfax.Dn) || this._addrList.GetAddressCountFromDn(ipfax.Dn) > 1)))
                {
                    // Same registration-number assignment rules as the other builders.
                    ipfax.Dn = "1"; // とりあえず仮の番号
                    string dn = this._addrList.GetFreeDn();
                    if (!string.IsNullOrEmpty(dn))
                    {
                        ipfax.Dn = dn; // 使用されていない番号
                        this._addrList.LockDn(ipfax.Dn); // ここで登録No.を確保する
                    }
                }

                // 種別
                addrRow.Cells[(int)GridColumIndexNameAll.Type].Value = KIND_IPFAX;

                // One-touch display text and _htOldDn remapping work the same way as for email
                // entries.
                if (this._addrList.IsOneTouch)
                {
                    // 登録No.
                    StringBuilder strBuildDnCell = new StringBuilder();
                    if (this._openAsOneTouch && this._htOldDn[ipfax.Dn] != null)
                    {
                        // 同じ登録No.のものがあったら、重複分と上書きされた分で表示番号変更する
                        strBuildDnCell.Append(this.getDnName(int.Parse(this._htOldDn[ipfax.Dn].ToString())));
                        ipfax.Dn = this._htOldDn[ipfax.Dn].ToString();
                    }
                    else
                    {
                        strBuildDnCell.Append(this.getDnName(int.Parse(ipfax.Dn)));
                    }

                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = strBuildDnCell.ToString();
                }
                else
                {
                    // 宛先表No.
                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // 登録No.
                addrRow.Cells[(int)GridColumIndexNameAll.SeqNo].Value = ipfax.Dn;
                // 短縮名
                addrRow.Cells[(int)GridColumIndexNameAll.AddressName].Value = ipfax.Cn;
                // 短縮名よみ
                addrRow.Cells[(int)GridColumIndexNameAll.AddressKana].Value = ipfax.Cnread;

                // Uriflag decides which destination is shown and limited. Only the exact string
                // "true" picks Uri and the Uri_ip limits. Any other value, such as "True" or
                // "false", picks Dialdata and the Dialdata_ip limits. A null Uriflag throws, and
                // the catch below handles it.
                bool boolUri = ipfax.Uriflag.Equals("true");
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // URI／ダイヤルデータ
                    addrRow.Cells[5 + totalColumns].Value = (boolUri) ? ipfax.Uri : ipfax.Dialdata;
                    DataGridViewTextBoxCell celdialdata = (DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns];
                    celdialdata.MaxInputLength = (boolUri) ? sMachineGroup.Uri_ip.MaxLength : sMachineGroup.Dialdata_ip.MaxLength;
                    // Read-only follows the enable flag of whichever field boolUri selected. For
                    // example, a URI entry whose Uri_ip.Enable is 0 gets a read-only cell even if
                    // Dialdata_ip is enabled.
                    if ((boolUri) ? sMachineGroup.Uri_ip.Enable.Equals(0) : sMachineGroup.Dialdata_ip.Enable.Equals(0))
                    {
                        celdialdata.ReadOnly = true;
                    }
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // 現在セルがnull、又は単独選択のときの処理

                        // 0は単独選択で使用
                        if (this.dgvMain.CurrentCell == null || this.tscKind.SelectedIndex.Equals(0))
                        {
                            // In the all-kinds view the access code goes to 12 - 6 = column 6, the
                            // same column the email, IFax, fax and file builders use there. The
                            // IPFax-only view uses column 12.
                            addrRow.Cells[12 + totalColumns - 6].Value = ipfax.Accesscode;
                        }
                        else
                        {
                            // アクセスコードのcellを編集状態にする
                            this.dgvMain.CurrentCell = addrRow.Cells[12 + totalColumns - 6];
                            this.dgvMain.BeginEdit(true);

                            // ここにcellの値をgridの値にする
                            this.dgvMain.EditingControl.Text = ipfax.Accesscode;
                            this._noChange = true;

                            this.dgvMain.CurrentCell = addrRow.Cells[(int)GridColumIndexNameAll.Type];
                        }
                    }
                }
                else
                {
                    // URI／ダイヤルデータ
                    addrRow.Cells[5 + totalColumns].Value = (boolUri) ? ipfax.Uri : ipfax.Dialdata;

                    // Uricommode codes map to labels for column 6; for example, "ip_ngn" shows
                    // NGN. A null or unrecognised code leaves the cell empty.
                    string commodeuriMessage = "";
                    switch (ipfax.Uricommode)
                    {
                        case "ip_lsv":
                            commodeuriMessage = "イントラネット";
                            break;
                        case "ip_ngn":
                            commodeuriMessage = "NGN";
                            break;
                        case "ip_ngnmnum":
                            commodeuriMessage = "NGNマイナンバー";
                            break;
                        case "ip_gw":
                            commodeuriMessage = "VoIPゲートウェイ";
                            break;
                        default:
                            break;
                    }
                    // 交信方法
                    addrRow.Cells[6 + totalColumns].Value = commodeuriMessage;

                    // Column 7 names the destination type from the same boolUri test that chose
                    // the column 5 value, so the two cells always agree.
                    string uriflagMessage = "";
                    if (boolUri)
                    {
                        uriflagMessage = "URI";
                    }
                    else
                    {
                        uriflagMessage = "ファクス番号";
                    }
                    // 送信先種別
                    addrRow.Cells[7 + totalColumns].Value = uriflagMessage;
                    // サブアドレス
                    addrRow.Cells[8 + totalColumns].Value = ipfax.Sub;
                    // サブアドレスパスワード
                    addrRow.Cells[9 + totalColumns].Value = ipfax.Pwd;
                    // ダイヤル速度
                    addrRow.Cells[10 + totalColumns].Value = ipfax.Txstartspeed + "bps";
                    // Same Commode-to-label mapping as the fax builder, written to column 11 after
                    // the sub-address, password and "bps" speed in columns 8 to 10.
                    string commodeMessage = "";
                    switch (ipfax.Commode)
                    {
                        case "domestic":
                            commodeMessage = "国内送信";
                            break;
                        case "international1":
                            commodeMessage = "国際送信1";
                            break;
                        case "international2":
                            commodeMessage = "国際送信2";
                            break;
                        case "international3":
                            commodeMessage = "国際送信3";
                            break;
                        default:
                            break;
                    }
                    // 交信モード
                    addrRow.Cells[11 + totalColumns].Value = commodeMessage;
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // In the IPFax-only view, column 12 holds the access code, written
                        // directly.
                        addrRow.Cells[12 + totalColumns].Value = ipfax.Accesscode;
                    }
                }

                // 編集中でない場合
                if (rowNo < 0)
                {
                    // 行を追加する
                    this.dgvMain.Rows.Add(addrRow);
                }
                return;
            }
            catch (Exception e)
            {
                // Logged and reported without rethrowing, so the fill loop continues with the next
                // entry.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル転送設定処理
        /// </summary>
        /// <param name="file">ファイル転送</param>
        /// <param name="seqNo">アドレス番号</param>
        /// <param name="addrNo">宛先表No.</param>
        /// <param name="rowNo">該当の行No.</param>
        private void SetAddressListFile(FileAddress file, int seqNo, string addrNo, int rowNo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Admits only KIND_ALL or KIND_FILE, with the same address-list filter as the
                // other builders.
                if (!this.tscKind.SelectedItem.ToString().Equals(KIND_ALL) && !this.tscKind.SelectedItem.ToString().Equals(KIND_FILE))
                {
                    return;
                }

                if (!this.tscAddressNo.SelectedIndex.Equals(0))
                {
                    if (!this.tscAddressNo.SelectedIndex.ToString().Equals(addrNo))
                    {
                        return;
                    }
                }

                // 転送プロトコル
                const int PROTOCOLTYPEFTP = 0;
                const int PROTOCOLTYPESMB = 1;
                const int PROTOCOLTYPEIPX = 2;
                const int PROTOCOLTYPEWEBDAV = 3;
                // protocoltype indexes the per-protocol limit arrays UrlFile, PathFile,
                // UsernameFile and PwdFile of the machine group. It and the label start at the FTP
                // values, so an unrecognised or null protocol string is shown and limited as FTP.
                int protocoltype = 0;
                string protocoltypemessage = KIND_FTP;

                // For example, "smb" selects index 1 and the KIND_SMB label, and
                // "addonprotocol0225" selects index 3 and the KIND_WEBDAV label.
                switch (file.Protocol)
                {
                    case "ftp":
                        protocoltype = PROTOCOLTYPEFTP;
                        protocoltypemessage = KIND_FTP;
                        break;
                    case "smb":
                        protocoltype = PROTOCOLTYPESMB;
                        protocoltypemessage = KIND_SMB;
                        break;
                    case "ipx":
                        protocoltype = PROTOCOLTYPEIPX;
                        protocoltypemessage = KIND_IPX;
                        break;
                    case "addonprotocol0225":
                        protocoltype = PROTOCOLTYPEWEBDAV;
                        protocoltypemessage = KIND_WEBDAV;
                        break;
                    default:
                        break;
                }

                // 合計の列数　ワンタッチ(No,種別,宛先表No,←No.以下4列)　短縮(No,種別,←No.以下17列)　全件(No,種別,←No.以下9列)
                int totalColumns = 0;
                // Its UrlFile, PathFile, UsernameFile and PwdFile arrays are read at protocoltype,
                // so the cell limits follow the entry's protocol.
                MachineGroupInfo sMachineGroup = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                DataGridViewRow addrRow = new DataGridViewRow();
                if (rowNo < 0)
                {
                    addrRow.CreateCells(this.dgvMain);
                }
                else
                {
                    addrRow = this.dgvMain.Rows[rowNo];
                }

                // 登録No.が未指定、又は指定ダイヤルの重複情報を設定した場合
                if ((this._addrList.IsOneTouch && string.IsNullOrEmpty(file.Dn))
                    || (!this._addrList.IsOneTouch && (string.IsNullOrEmpty(file.Dn) || this._addrList.GetAddressCountFromDn(file.Dn) > 1)))
                {
                    // Same registration-number assignment rules as the other builders.
                    file.Dn = "1"; // とりあえず仮の番号
                    string dn = this._addrList.GetFreeDn();
                    if (!string.IsNullOrEmpty(dn))
                    {
                        file.Dn = dn; // 使用されていない番号
                        this._addrList.LockDn(file.Dn); // ここで登録No.を確保する
                    }
                }

                // 種別
                addrRow.Cells[(int)GridColumIndexNameAll.Type].Value = KIND_FILE;

                // One-touch display text and _htOldDn remapping work the same way as for email
                // entries.
                if (this._addrList.IsOneTouch)
                {
                    // 登録No.
                    StringBuilder strBuildDnCell = new StringBuilder();
                    if (this._openAsOneTouch && this._htOldDn[file.Dn] != null)
                    {
                        // 同じ登録No.のものがあったら、重複分と上書きされた分で表示番号変更する
                        strBuildDnCell.Append(this.getDnName(int.Parse(this._htOldDn[file.Dn].ToString())));
                        file.Dn = this._htOldDn[file.Dn].ToString();
                    }
                    else
                    {
                        strBuildDnCell.Append(this.getDnName(int.Parse(file.Dn)));
                    }

                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = strBuildDnCell.ToString();
                }
                else
                {
                    // 宛先表No.
                    addrRow.Cells[(int)GridColumIndexNameAll.AddressListNo].Value = "宛先表" + addrNo.ToString();
                }

                // 登録No.
                addrRow.Cells[(int)GridColumIndexNameAll.SeqNo].Value = file.Dn;
                // 短縮名
                addrRow.Cells[(int)GridColumIndexNameAll.AddressName].Value = file.Cn;
                // 短縮名よみ
                addrRow.Cells[(int)GridColumIndexNameAll.AddressKana].Value = file.Cnread;

                // In the all-kinds view, column 5 holds the URL with the length limit and enable
                // flag for the entry's protocol; for example, an "smb" entry uses UrlFile[1].
                if (this.tscKind.SelectedItem.ToString().Equals(KIND_ALL))
                {
                    // ファイルURL
                    addrRow.Cells[5 + totalColumns].Value = file.Url;
                    DataGridViewTextBoxCell celurl = (DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns];
                    celurl.MaxInputLength = sMachineGroup.UrlFile[protocoltype].MaxLength;
                    if (sMachineGroup.UrlFile[protocoltype].Enable.Equals(0))
                    {
                        celurl.ReadOnly = true;
                    }
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // 現在セルがnull、又は単独選択のときの処理
                        // 0は単独選択で使用
                        if (this.dgvMain.CurrentCell == null || this.tscKind.SelectedIndex.Equals(0))
                        {
                            // In the all-kinds view the access code goes to 10 - 4 = column 6. It
                            // is written directly or through the editing control, as in the email
                            // builder.
                            addrRow.Cells[10 + totalColumns - 4].Value = file.Accesscode;
                        }
                        else
                        {
                            // アクセスコードのcellを編集状態にする
                            this.dgvMain.CurrentCell = addrRow.Cells[10 + totalColumns - 4];
                            this.dgvMain.BeginEdit(true);

                            // ここにcellの値をgridの値にする
                            this.dgvMain.EditingControl.Text = file.Accesscode;
                            this._noChange = true;

                            this.dgvMain.CurrentCell = addrRow.Cells[(int)GridColumIndexNameAll.Type];
                        }
                    }
                }
                else
                {
                    // ファイルURL
                    addrRow.Cells[5 + totalColumns].Value = file.Url;
                    ((DataGridViewTextBoxCell)addrRow.Cells[5 + totalColumns]).MaxInputLength = sMachineGroup.UrlFile[protocoltype].MaxLength;
                    // パス
                    addrRow.Cells[6 + totalColumns].Value = file.Path;
                    ((DataGridViewTextBoxCell)addrRow.Cells[6 + totalColumns]).MaxInputLength = sMachineGroup.PathFile[protocoltype].MaxLength;
                    // 転送プロトコル
                    addrRow.Cells[7 + totalColumns].Value = protocoltypemessage;
                    // ユーザー名
                    addrRow.Cells[8 + totalColumns].Value = file.Username;
                    ((DataGridViewTextBoxCell)addrRow.Cells[8 + totalColumns]).MaxInputLength = sMachineGroup.UsernameFile[protocoltype].MaxLength;
                    // パスワード
                    addrRow.Cells[9 + totalColumns].Value = file.Pwd;
                    ((DataGridViewTextBoxCell)addrRow.Cells[9 + totalColumns]).MaxInputLength = sMachineGroup.PwdFile[protocoltype].MaxLength;
                    // ワンタッチ以外なら
                    if (!this._addrList.IsOneTouch && this._addrList.AccesscodeEnable)
                    {
                        // The file-only view sets per-protocol max lengths on the URL, path, user
                        // name and password cells but applies no read-only state. The access code
                        // is written directly to column 10.
                        addrRow.Cells[10 + totalColumns].Value = file.Accesscode;
                    }
                }

                // 編集中でない場合
                if (rowNo < 0)
                {
                    // 行を追加する
                    this.dgvMain.Rows.Add(addrRow);
                }
                return;
            }
            catch (Exception e)
            {
                // Logged and reported without rethrowing, so the fill loop continues with the next
                // entry.
                DebugLog.ExceptionWriteLog(e, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
        #endregion
    }
}
