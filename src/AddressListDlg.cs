/*
 * Lets the user pick entries from an address list and appends them to a group, enforcing a total
 * member limit plus separate Eメール and Iファクス limits. The constructor captures the list, the group,
 * the address-book number and the limits. On Load the kind combo is filled from the list's enabled
 * flags, and SetAddressList builds the rows, rebuilding them whenever the kind changes. Each row
 * keeps the entry's Dn in the zero-width first column, which btnOK_Click uses to look the address
 * back up. When a limit is exceeded, the dialog closes with Abort and leaves MsgCode, MsgArg1 and
 * MsgArg2 for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// AddressListDlg
    /// </summary>
    public partial class AddressListDlg : Form
    {
        #region　フィールド

        /// <summary>設定情報</summary>
        private SettingInfo _sInfo;
        /// <summary>宛先リスト</summary>
        private AddressList _addrList;
        /// <summary>グループ</summary>
        private GroupAddress _groupAddress;

        /// <summary>ソートカラム番号</summary>
        private int _prevSortColumn = 1;
        /// <summary>上限チェック、メール、アイファックス判定用のアドレス位置</summary>
        private int _addressNo = 1;
        /// <summary>上限設定</summary>
        private int _maxCount = 1;
        /// <summary>Eメール上限設定</summary>
        private int _emailMaxCount = 1;
        /// <summary>IFax上限設定</summary>
        private int _ifaxMaxCount = 1;

        /// <summary>
        /// Filled only when btnOK_Click closes with Abort: "3014" for the total limit, or "3026"
        /// for a per-kind limit with the two arguments giving the kind label and the limit as text.
        /// Otherwise all three stay empty.
        /// </summary>
        private string _msgCode = string.Empty;
        private string _msgArg1 = string.Empty;
        private string _msgArg2 = string.Empty;

        #region 定数
        /// <summary>すべて</summary>
        private readonly string KIND_ALL = "すべて";

        /// <summary>Eメール</summary>
        private readonly string KIND_EMAIL = "Eメール";

        /// <summary>Iファクス</summary>
        private readonly string KIND_IFAX = "Iファクス";

        /// <summary>IPファクス</summary>
        private readonly string KIND_IPFAX = "IPファクス";

        /// <summary>ファクス</summary>
        private readonly string KIND_FAX = "ファクス";
        /// <summary>ファイル</summary>
        private readonly string KIND_FILE = "ファイル";
        #endregion

        #endregion

        #region プロパティ
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string MsgCode
        {
            // Empty unless the last OK click stopped at a member limit.
            get { return _msgCode; }
        }
        /// <summary>
        /// エラーメッセージ引数１
        /// </summary>
        public string MsgArg1
        {
            get { return _msgArg1; }
        }
        /// <summary>
        /// エラーメッセージ引数２
        /// </summary>
        public string MsgArg2
        {
            get { return _msgArg2; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressListDlg()
        {
            // Only builds the controls; no list, group, address number or limits are set here.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList">AddressList 宛先リスト</param>
        /// <param name="sInfo">SettingInfo 設定情報</param>
        /// <param name="group">GroupAddress グループ</param>
        /// <param name="addressNo">int 宛先NO</param>
        /// <param name="mgInfo">MachineGroupInfo 機器グループ情報</param>
        public AddressListDlg(AddressList addrList, SettingInfo sInfo, GroupAddress group, int addressNo, MachineGroupInfo mgInfo)
        {
            //  パラメータ取得
            _addrList = addrList;
            _sInfo = sInfo;
            _groupAddress = group;
            // SetAddressList compares _addressNo as text against each address's Subdbid; for
            // example, 2 matches "2".
            _addressNo = addressNo;

            // 上限取得
            _maxCount = mgInfo.MaxMember.MaxLength;

            // Eメール上限取得
            _emailMaxCount = 0;
            // A missing Eメール limit is stored as 0, which btnOK_Click treats as "do not check this
            // kind"; the total limit from MaxMember is always applied.
            if (mgInfo.EmailMaxMember != null)
            {
                _emailMaxCount = mgInfo.EmailMaxMember.MaxLength;
            }
            // IFax上限取得
            _ifaxMaxCount = 0;
            if (mgInfo.IFaxMaxMember != null)
            {
                _ifaxMaxCount = mgInfo.IFaxMaxMember.MaxLength;
            }

            // Clears message state so that only a limit hit during this dialog's OK click fills
            // it.
            _msgCode = string.Empty;
            _msgArg1 = string.Empty;
            _msgArg2 = string.Empty;

            // Controls are built after the fields are set; Load, which reads those fields, runs
            // later when the form is shown.
            InitializeComponent();
        }
        #endregion

        #region タブアウトロード時

        /// <summary>
        /// タブアウトロード時
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void AddressListDlg_Load(object sender, EventArgs e)
        {
            // Any failure while filling the combo or the list is logged and reported with message
            // 9999 instead of escaping the Load event, and the dialog stays open.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 種類初期化
                this.cmbKind.Items.Add(KIND_ALL);
                // Kinds are offered in a fixed order after すべて. EmailEnable, IfaxEnable and
                // FileEnable are flags, while FaxEnable and IpfaxEnable count as enabled for any
                // nonzero value.
                if (this._addrList.EmailEnable == true)
                {
                    this.cmbKind.Items.Add(KIND_EMAIL);
                }
                if (this._addrList.IfaxEnable == true)
                {
                    this.cmbKind.Items.Add(KIND_IFAX);
                }
                if (this._addrList.FaxEnable != 0)
                {
                    this.cmbKind.Items.Add(KIND_FAX);
                }
                if (this._addrList.IpfaxEnable != 0)
                {
                    this.cmbKind.Items.Add(KIND_IPFAX);
                }
                if (this._addrList.FileEnable == true)
                {
                    this.cmbKind.Items.Add(KIND_FILE);
                }
                // Selecting index 0 raises SelectedIndexChanged, which already builds the list for
                // すべて. The explicit SetAddressList call below builds it again, and the Clear at
                // its start keeps rows from doubling.
                cmbKind.SelectedIndex = 0;
                // With no ListViewItemSorter yet, Ascending orders rows by item text, which is the
                // hidden Dn column. Because _prevSortColumn starts at 1, the first click on the
                // 宛先名 header finds the same column and switches to Descending.
                this.lsvMember.Sorting = System.Windows.Forms.SortOrder.Ascending;

                // 宛先一覧設定
                SetAddressList(KIND_ALL);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }
        #endregion

        #region OKボタンのクリック時
        /// <summary>OKボタンのクリック時</summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 一覧が空の場合は何もしない
                if (this.lsvMember.Items.Count < 1)
                {
                    // Returning leaves DialogResult as the button's OK, so the dialog closes with
                    // OK and the group is left untouched.
                    return;
                }
                // Copies the current members so the caller's group can be put back to this copy if
                // any limit is exceeded. New members are only appended, so removing everything past
                // the copy's count restores it.
                GroupAddress bakGroup = new GroupAddress();
                // The copy is taken before anything is added, so its count is the group's size at
                // the moment OK was pressed.
                List<object> goupList = _groupAddress.GetMember();
                for (int i = 0; i < goupList.Count; i++)
                {
                    bakGroup.SetMember((Address)goupList[i]);
                }

                // Walks rows in display order and adds each selected one. Limits are checked after
                // every single addition, so the first address that overflows stops the loop, and
                // later selections are not looked at.
                for (int i = 0; i < this.lsvMember.Items.Count; i++)
                {
                    if (this.lsvMember.Items[i].Selected == true)
                    {
                        _groupAddress.GetMember();
                        // Column 0 holds the Dn written by SetAddressList, so it identifies the
                        // address even though that column is zero width.
                        Address address = _addrList.GetAddressFromDn(this.lsvMember.Items[i].SubItems[0].Text);
                        // メンバーに含まれない場合は追加
                        if (_groupAddress.isContains(address) == false)
                        {
                            // Only new members reach here; rows already in the group are skipped
                            // and never trigger a limit check.
                            _groupAddress.SetMember(address);

                            // メンバ数チェック(無印)
                            // 3014 グループの登録可能件数を超えています。
                            if (_maxCount < _groupAddress.GetMember().Count)
                            {
                                // Example: with _maxCount 3, 2 existing members and 2 rows
                                // selected, the first addition makes 3, which passes; the second
                                // makes 4, so 3 < 4 aborts with 3014. Setting DialogResult to
                                // Abort closes the form with that result instead of OK.
                                DialogResult = DialogResult.Abort;
                                goupList.RemoveRange(bakGroup.GetMember().Count, goupList.Count - bakGroup.GetMember().Count);
                                _msgCode = "3014";
                                return;
                            }
                            // EMail
                            // 3026 グループの{0}は{1}件以下にしてください。
                            if (_emailMaxCount != 0 && _emailMaxCount < _groupAddress.GetMemberCount(typeof(EMailAddress)))
                            {
                                // Runs only after the total check passes, and is skipped when
                                // _emailMaxCount is 0. MsgArg1 names the kind and MsgArg2 carries
                                // the limit as text for message 3026.
                                DialogResult = DialogResult.Abort;
                                goupList.RemoveRange(bakGroup.GetMember().Count, goupList.Count - bakGroup.GetMember().Count);
                                _msgCode = "3026";
                                _msgArg1 = KIND_EMAIL;
                                _msgArg2 = _emailMaxCount.ToString();
                                return;
                            }
                            // IFax
                            // 3026 グループの{0}は{1}件以下にしてください。
                            if (_ifaxMaxCount != 0 && _ifaxMaxCount < _groupAddress.GetMemberCount(typeof(IFaxAddress)))
                            {
                                // Same as the Eメール check but counts IFaxAddress members. It is
                                // checked last, so a breach of the total limit or the Eメール limit
                                // is reported first.
                                DialogResult = DialogResult.Abort;
                                goupList.RemoveRange(bakGroup.GetMember().Count, goupList.Count - bakGroup.GetMember().Count);
                                _msgCode = "3026";
                                _msgArg1 = KIND_IFAX;
                                _msgArg2 = _ifaxMaxCount.ToString();
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception closes the dialog with Cancel after logging and showing message
                // 9999, so the caller sees neither OK nor Abort.
                DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }
        #endregion

        #region 種類選択変更時
        /// <summary>種類選択変更時</summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // SelectedItem is one of the KIND_ constant strings, which SetAddressList compares
                // by value.
                SetAddressList(this.cmbKind.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region カラム幅変更時　※hidden用
        /// <summary>カラム幅変更時　※hidden用</summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // SeqNoカラムの場合
                if (e.ColumnIndex == 0)
                {
                    // Cancelling the resize keeps the SeqNo column at width 0, so the Dn stays
                    // hidden; other columns resize normally.
                    e.NewWidth = 0;
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region メソッド

        #region 宛先一覧設定
        /// <summary>
        /// 宛先一覧設定
        /// </summary>
        /// <param name="AddrKind">string アドレスリスト種類</param>
        private void SetAddressList(string AddrKind)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // リスト削除
                this.lsvMember.Items.Clear();

                // リスト設定
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    // GetCountAll and GetAddress walk every entry by index, and the Subdbid test
                    // above the type checks picks which entries appear.
                    Address address = _addrList.GetAddress(i);
                    // 取得対象がアドレス帳No.に一致または、ワンタッチ宛先の場合
                    if (this._addressNo.ToString().Equals(address.Subdbid)
                        || _addrList.IsOneTouch)
                    {

                        // An entry is shown when its Subdbid equals _addressNo as text, or, for a
                        // one-touch list, regardless of Subdbid. Each shown entry becomes a row of
                        // Dn, Cn, a kind-specific address text and the kind label, matching
                        // colSeqNo, colName, colAddress and colKind. The type test is exact, so
                        // entries of any other runtime type add no row.
                        if (address.GetType().Equals(typeof(EMailAddress)))
                        {
                            // Under すべて every kind is shown; otherwise only the kind whose label
                            // matches the combo text.
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_EMAIL))
                            {
                                EMailAddress eMailAddress = (EMailAddress)address;
                                // Eメール and Iファクス rows both show MailAddress in the address column.
                                ListViewItem item = new ListViewItem(eMailAddress.Dn);
                                item.SubItems.Add(eMailAddress.Cn);
                                item.SubItems.Add(eMailAddress.MailAddress);
                                item.SubItems.Add(KIND_EMAIL);
                                this.lsvMember.Items.Add(item);
                            }
                        }
                        else if (address.GetType().Equals(typeof(IFaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_IFAX))
                            {
                                IFaxAddress iFaxAddress = (IFaxAddress)address;
                                ListViewItem item = new ListViewItem(iFaxAddress.Dn);
                                item.SubItems.Add(iFaxAddress.Cn);
                                item.SubItems.Add(iFaxAddress.MailAddress);
                                item.SubItems.Add(KIND_IFAX);
                                this.lsvMember.Items.Add(item);
                            }
                        }
                        else if (address.GetType().Equals(typeof(FaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_FAX))
                            {
                                FaxAddress faxAddress = (FaxAddress)address;
                                ListViewItem item = new ListViewItem(faxAddress.Dn);
                                item.SubItems.Add(faxAddress.Cn);
                                item.SubItems.Add(faxAddress.Dialdata);
                                item.SubItems.Add(KIND_FAX);
                                this.lsvMember.Items.Add(item);
                            }
                        }
                        else if (address.GetType().Equals(typeof(IPFaxAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_IPFAX))
                            {
                                IPFaxAddress ipFaxAddress = (IPFaxAddress)address;
                                ListViewItem item = new ListViewItem(ipFaxAddress.Dn);
                                item.SubItems.Add(ipFaxAddress.Cn);
                                // The address column shows Uri when CommonUtil.IsTrueString
                                // accepts Uriflag, and Dialdata otherwise.
                                item.SubItems.Add(CommonUtil.IsTrueString(ipFaxAddress.Uriflag) ? ipFaxAddress.Uri : ipFaxAddress.Dialdata);
                                item.SubItems.Add(KIND_IPFAX);
                                this.lsvMember.Items.Add(item);
                            }
                        }
                        else if (address.GetType().Equals(typeof(FileAddress)))
                        {
                            if (AddrKind.Equals(KIND_ALL) || AddrKind.Equals(KIND_FILE))
                            {
                                FileAddress fileAddress = (FileAddress)address;
                                ListViewItem item = new ListViewItem(fileAddress.Dn);
                                item.SubItems.Add(fileAddress.Cn);
                                item.SubItems.Add(fileAddress.Url);
                                item.SubItems.Add(KIND_FILE);
                                this.lsvMember.Items.Add(item);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Rethrows after logging, so the calling event handler logs again and shows
                // message 9999.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region カラムクリック時
        /// <summary>
        /// カラムクリック時
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Trace: clicking the same column as last time flips the order, while a new column
                // sorts ascending and becomes the remembered column. Clicking 宛先 twice therefore
                // gives ascending, then descending.
                if (this._prevSortColumn == e.Column)
                {
                    //クリックしたカラムが以前と同じなら、昇順と降順を切り替える
                    if (this.lsvMember.Sorting == SortOrder.Ascending)
                    {
                        this.lsvMember.Sorting = SortOrder.Descending;
                    }
                    else
                    {
                        this.lsvMember.Sorting = SortOrder.Ascending;
                    }
                }
                else
                {
                    //クリックしたカラムが以前と異なるなら、昇順でソートする
                    this.lsvMember.Sorting = SortOrder.Ascending;
                    //次に同じカラムをクリックしたときは、
                    //逆順でソートするようにPrevColumnを変更しておく
                    this._prevSortColumn = e.Column;
                }

                //ListViewのアイテムをソートする
                SortList(e.Column, this.lsvMember.Sorting);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region ソート
        /// <summary>
        /// リスト項目のソート
        /// </summary>
        /// <param name="col">int</param>
        /// <param name="sortOrder">SortOrder</param>
        private void SortList(int col, SortOrder sortOrder)
        {
            try
            {
                // A new comparer is built on each click from the column and order, and stays
                // assigned to the ListView after Sort reorders the existing rows.
                this.lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);
                this.lsvMember.Sort();
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Rethrown to lsvMember_ColumnClick, which logs it and shows message 9999.
                throw;
            }
        }
        #endregion

        #endregion
    }
}
