/*
 * Edits one group entry of an address list in a modal dialog. The constructor takes the group, the
 * list and the settings, and GroupDlg_Load fills the controls from them through ShowItems.
 * btnOK_Click then validates the form and writes the result back into the same GroupAddress
 * object, adding it to the list when it is new. Members live only as ListView rows keyed by the Dn
 * in the zero-width first column: btnAdd_Click hands a rebuilt copy of them to AddressListDlg and
 * merges its result through SetAddressList, and btnDel_Click removes selected rows. The
 * move-to-box check box, the box combo and the address list combo keep each other consistent
 * through their change handlers, which set the _isUpdate flag exposed as IsUpdate. Per-machine
 * settings decide which fields are shown, enabled, length-limited and validated.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace BelnoTo
{
    public partial class GroupDlg : Form
    {
        #region "定数、変数宣言"

        //'列ヘッダ クリック時に前にクリックした列を保持

        private int _prevSortColumn = 1;

        //'SI情報
        private SettingInfo _sInfo;
        /// <summary>
        /// Settings of the machine named by the constructor's machineId. Limits, enabling and
        /// validation read this, while ShowItems also fetches settings for the address list's own
        /// MachineId.
        /// </summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>
        /// List the group belongs to; members are resolved from it by Dn, and a new group is added
        /// to it on OK.
        /// </summary>
        private AddressList _addrList;
        /// <summary>
        /// Group being edited; OK writes the form's values into this object's fields and members.
        /// </summary>
        private GroupAddress _group;

        //'ワンタッチ画面フラグ
        private bool _oneTouchFlag;
        /// <summary>
        /// True for a new group: ShowItems then leaves the fields at their defaults, and OK adds
        /// the group to _addrList.
        /// </summary>
        private bool _addFlag;

        //' リストが更新されているか
        private bool _isUpdate;
        //'PageLoad完了フラグ
        private bool _finPageLoad;
        //'選択中の宛先表番号(コンボのインデックス)
        private int _addressListNoIndex = -1;

        #endregion

        #region "コンストラクタ"
        //'引数なしコンストラクタ
        public GroupDlg()
        {

            // Builds the controls only; the address list, group and settings fields stay null.
            InitializeComponent();


        }

        /// <summary>
        /// Maps a control's Name to the field label shown in validation messages, so btnOK_Click
        /// can name the field that failed.
        /// </summary>
        public class CtrlFieldNameDict
        {
            Dictionary<string, string> _dict;

            /// <summary>
            /// Each row of the two-column array is one pair: column 0 is the control name and
            /// column 1 is the label. A repeated name makes Dictionary.Add throw, which is logged,
            /// shown as message 9999 and rethrown, so building the dialog fails.
            /// </summary>
            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    this._dict = new Dictionary<string, string>();

                    // GetLength(0) is the row count; for the table below it is 4.
                    int rowLength = nameTextArray.GetLength(0);
                    for (int i = 0; i < rowLength; i++)
                    {
                        this._dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }

            /// <summary>
            /// Returns the label for ctrl.Name, or an empty string for a control that is not in the
            /// table, so a message can still be shown for it.
            /// </summary>
            public string GetFieldName(Control ctrl)
            {
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    string retName;
                    if (!this._dict.TryGetValue(ctrl.Name, out retName))
                    {
                        retName = "";
                    }
                    return retName;
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Built by a field initializer, which runs before either constructor's body; it holds only
        /// strings, so it does not need the controls to exist yet.
        /// </summary>
        private CtrlFieldNameDict _ctrlFldDict = new CtrlFieldNameDict(




            new string[,] {
                            {"txtName", "[宛先名]"},
                            {"txtFurigana", "[フリガナ]"},
                            {"txtOneTouchName", "[ワンタッチ名称]"},
                            {"txtAccessNo", "[アクセス番号]"}}           );

        //'引数ありコンストラクタ

        public GroupDlg(AddressList addrList,
             GroupAddress group,
            SettingInfo sInfo,
            string machineId,
            bool oneTouchFlag, bool addFlag)
        {

            this._addrList = addrList;
            this._sInfo = sInfo;
            this._group = group;
            this._oneTouchFlag = oneTouchFlag;
            //'ワンタッチでない場合は、短縮を空白にする

            if (oneTouchFlag == false)
            {
                // The short name is cleared as soon as the dialog is built, before the user
                // chooses OK or Cancel.
                this._group.Cnshort = "";

            }
            this._addFlag = addFlag;
            // Read after _sInfo is stored, because it comes from it; it uses the machineId
            // argument, not _addrList.MachineId.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);

            // InitializeComponent runs last here, so every field above is set before any control
            // exists or raises an event.
            InitializeComponent();



        }

        #endregion

        #region"実行メソッド"
        //' ロード時の処理

        private void GroupDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //' 各項目値のセット

                ShowItems();
                // The flag is raised only after ShowItems, so Value_Changed and the two combo
                // handlers do not mark the dialog as changed for the values ShowItems puts in.
                this._finPageLoad = true;

                this.cmbAddressListNo.Focus();

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);



            }
            catch (System.Exception ex)
            {
                // ShowItems rethrows its errors and they end here: they are logged, message 9999
                // is shown, and the dialog stays open with whatever was filled so far.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");


            }




        }

        //' 各項目値の表示
        private void ShowItems()
        {

            // Fills every control from _addrList, _group and the machine settings. Order matters:
            // the list number is selected before the members and the box are loaded, so
            // cmbAddressListNo_SelectedIndexChanged sees an empty list and an unchecked box and
            // never asks to clear them.
            try
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'宛先表を格納したリストビューをクリア
                lsvMember.Items.Clear();

                //' 対象機種のSI情報を取得
                MachineGroupInfo mgInfo = this._sInfo.GetMachineGroup(this._addrList.MachineId);

                //'各コントロールのMaxLengthの値の設定
                this.txtName.MaxLength = mgInfo.Cn.MaxLength;
                // These MaxLength values come from the machine of _addrList. The two calls below
                // replace them for furigana and the one-touch name with _mgInfo values when those
                // fields are enabled; a disabled field keeps the value set here.
                this.txtFurigana.MaxLength = mgInfo.Cnread.MaxLength;
                this.txtOneTouchName.MaxLength = mgInfo.Cnshort.MaxLength;
                this.txtAccessNo.MaxLength = mgInfo.Accesscode.MaxLength;

                //'各コントロールのEnabled、MaxLengthの値の設定
                this.SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                this.SetControlPropByMGVal(this.txtOneTouchName, this._mgInfo.Cnshort);

        

                // A one-touch list has no list number and no access number, so those rows are
                // hidden and the fields below move up to fill the gap.
                if (this._addrList.IsOneTouch)
                {

                    this.lblAddressListNo.Visible = false;
                    this.cmbAddressListNo.Visible = false;

                    this.lblOneTouchName.Visible = this._oneTouchFlag;

                    this.txtOneTouchName.Visible = this._oneTouchFlag;

                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    // Each field moves up one row, and each location is read before it is
                    // overwritten. txtName takes the combo's place (148, 9), txtFurigana takes
                    // txtName's (148, 35), and txtOneTouchName takes txtFurigana's old (148, 61),
                    // which is where it already was.
                    this.txtOneTouchName.Location = this.txtFurigana.Location;
                    this.lblOneTouchName.Location = this.lblFurigana.Location;
                    this.txtFurigana.Location = this.txtName.Location;
                    this.lblFurigana.Location = this.lblName.Location;
                    this.txtName.Location = this.cmbAddressListNo.Location;
                    this.lblName.Location = this.lblAddressListNo.Location;
                    this.SetControlPropByMGVal(this.txtOneTouchName, this._mgInfo.Cnshort);


                }
                else
                {
                    this.lblAddressListNo.Visible = true;
                    this.cmbAddressListNo.Visible = true;

                    this.lblOneTouchName.Visible = false;
                    this.txtOneTouchName.Visible = false;
                    this.lblAccessNo.Visible = true;
                    this.txtAccessNo.Visible = true;

                    // Ten fixed entries; entry i is list number i + 1, so the combo index and the
                    // list number differ by one throughout this class.
                    for (int i = 0; i < 10; i++)
                    {
                        this.cmbAddressListNo.Items.Add("宛先表" + (i + 1).ToString());
                    }

                    // AddressNo "3" selects index 2. A non-numeric value throws FormatException
                    // and a number above 10 or below 0 throws ArgumentOutOfRangeException; either
                    // one goes up to GroupDlg_Load.
                    this.cmbAddressListNo.SelectedIndex = int.Parse(this._addrList.AddressNo) - 1;

                }

                //' 機種毎の取扱可能な宛先表種類にｸﾞﾙｰﾌﾟ(93)が含まれているか判定

                if (CheckAddressList("93", mgInfo) == true)
                {

                    // Move-to-box is offered only when the machine lists type "93" among its
                    // address list types.
                    this.chkMoveBox.Visible = true;
                    this.cmbBox.Visible = true;

                    //' ﾎﾞｯｸｽｺﾝﾎﾞにｺﾝﾎﾞ内容をｾｯﾄ
                    this.cmbBox.Items.Add("未選択");

                    // Index 0 is the no-box entry, followed by 100 entries "00" to "99" formatted
                    // with two digits, so box n sits at index n + 1. Both btnOK_Click and the
                    // loading code below rely on this offset.
                    for (int i = 0; i <= 99; i++)
                    {

                        StringBuilder boxNo = new StringBuilder();
                        boxNo.AppendFormat("{0:00}", i);
                        cmbBox.Items.Add(boxNo.ToString());

                    }


                    // Starts at no box; chkMoveBox_CheckedChanged refuses to check the box while
                    // this entry is selected.
                    this.cmbBox.SelectedIndex = 0;

                    //' ボックスが無効の場合、ボックスへ移動をDisableに
                    if (this._sInfo.GetMachineGroup(this._addrList.MachineId).Box.Enable == 0)
                    {

                        // Disabled but still visible, so a box value loaded from the group is
                        // still shown.
                        this.cmbBox.Enabled = false;
                        this.chkMoveBox.Enabled = false;

                    }
                }
                else
                {

                    this.chkMoveBox.Visible = false;
                    this.cmbBox.Visible = false;

                }

                //' 機種毎の取扱可能な宛先表種類にｱｸｾｽ番号(92)が含まれているか判定
                if (CheckAddressList("92", mgInfo) == true && this._addrList.IsOneTouch == false)
                {

                    // Shown only when the machine supports type "92" and the list is not
                    // one-touch. The starting text comes from the settings; for an existing group
                    // it is replaced further down by the group's own value.
                    this.lblAccessNo.Visible = true;
                    this.txtAccessNo.Visible = true;
                    //'アクセス番号表示領域に
                    //'ソフトウェアスイッチ情報のアクセス番号値を初期表示するようにする
                    this.txtAccessNo.Text = this._sInfo.AccessCode;

                }
                else
                {
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                }

                //' 登録へは値が無い
                if (this._addFlag == false)
                {
                    //' 登録へは表示しない
                    this.cmbAddressListNo.SelectedIndex = int.Parse(this._group.Subdbid) - 1;

                    // Only an existing group is copied into the fields; a new group keeps the
                    // defaults set above.
                    this.txtName.Text = this._group.Cn;
                    this.txtFurigana.Text = this._group.Cnread;
                    this.txtOneTouchName.Text = this._group.Cnshort;



                    //' ボックスへ移動する場合はコンボボックスに表示
                    if (!string.IsNullOrEmpty(this._group.Localbox))
                    {

                        //'ローカルボックス名が"localbox0xx"の形式か
                        if (this._group.Localbox.Length.CompareTo(11) == 0)
                        {

                            //' "localbox0"を除いた"00" ～ "99"が入っているか確認
                            int index;  //' ボックス位置のインデックス
                            // "localbox0" is 9 characters, so Substring(9) is the last two:
                            // "localbox007" gives "07", which parses to 7 and selects combo index
                            // 8. Only the length is tested, not the prefix.
                            if (int.TryParse(this._group.Localbox.Substring(9), out index))
                            {

                                // The range test rejects a parsed negative such as "-1".
                                if ((0 <= index) && (index <= 99))
                                {

                                    // The box number is selected before the check is set, because
                                    // chkMoveBox_CheckedChanged unchecks again with message 3012
                                    // while no box is selected. The member list is still empty at
                                    // this point, so its member limit test passes too.
                                    this.cmbBox.SelectedIndex = index + 1;
                                    this.chkMoveBox.Checked = true;

                                }
                            }
                        }
                    }

                    // This replaces the settings' default access number with the group's value,
                    // even an empty one.
                    this.txtAccessNo.Text = this._group.Accesscode;
                }

                //' ListViewに宛先を表示
                this.SetAddressList(this._group);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (System.Exception ex)
            {

                // Errors are logged and passed up to GroupDlg_Load, which shows the message.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;

            }

        }


        /// <param name="typeCode">リストにあるか判定する宛先タイプリスト</param>
        /// <param name="mgInfo">チェック対象のMachineGroupタイプ情報</param>
        private bool CheckAddressList(string typeCode,
            MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Returns true if any entry of mgInfo.AddressType equals typeCode exactly, in a
                // case-sensitive ordinal match; an empty list gives false. The loop does not stop
                // at the first match, which does not change the result.
                bool retVal = false;

                //' 機種毎の取扱可能な宛先表種類i指定項目が含まれているか

                foreach (string addrType in mgInfo.AddressType)
                {
                    if (addrType.Equals(typeCode) == true)
                    {
                        retVal = true;
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                return retVal;
            }
            catch (System.Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }

        //' OKボタンイベント
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form closes with OK only once every check below has passed. Each rejection
            // returns and keeps the dialog open, and the catch sets Cancel.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'**************
                //' 入力値チェック
                //'**************
                List<TextChecker> chkrList = new List<TextChecker>();
                // The name is required (acceptNullOrEmpty false). Furigana and the one-touch name
                // go through the three-argument overload, which lets them be empty.
                this.AddCheckerToList(chkrList, this.txtName, this._mgInfo.Cn, false);
                this.AddCheckerToList(chkrList, this.txtFurigana, this._mgInfo.Cnread);
                this.AddCheckerToList(chkrList, this.txtOneTouchName, this._mgInfo.Cnshort);
                if (!this._addrList.IsOneTouch)
                {
                    // The access number must be numeric and within the fixed byte limit, but may
                    // be empty. It is checked only outside one-touch lists, where the field is
                    // shown.
                    this.AddCheckerToList(chkrList, this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES,
                        TextChecker.CheckType.Numeric, true);
                }//'チェッカを作成、リストに追加

                //'各入力値テキストをチェック
                Control errCtrl;
                // Stops at the first failing checker in list order, so with both a bad name and a
                // bad furigana only the name is reported.
                TextChecker.Result chkrRslt = this.ExecCheckAllListContained(chkrList, out errCtrl);

                if (chkrRslt != TextChecker.Result.OK)
                {

                    // The code for the failed result and the label from _ctrlFldDict fill the
                    // message, and the dialog stays open with focus on that field.
                    Message.ShowMessageDlg(GetErrorCodeFromCheckerResult(chkrRslt), this._ctrlFldDict.GetFieldName(errCtrl));
                    //'[x1]：フィールド名 は有効なスタイルではありません。
                    errCtrl.Focus();
                    return;

                }

                //' **************
                //' 上限値チェック
                //' **************
                if (lsvMember.Items.Count < 1 && chkMoveBox.Checked == false)
                {

                    // An empty member list passes only when move-to-box is checked.
                    Message.ShowMessageDlg("3013");
                    //'グループに宛先が存在しません。
                    return;

                }

                // The members are checked before _group is changed, so a type rejection below
                // leaves the group as it was.
                List<Address> members = new List<Address>();
                // Reference entry for the type rule. It is set at i == 0 before the comparison, so
                // the first member always matches itself.
                Address firstMember = null;

                for (int i = 0; i < lsvMember.Items.Count; i++)
                {

                    // With OtherTypeFlag.Enable at 0, every member must have exactly the runtime
                    // type of the first, and file addresses are refused. A fax followed by an
                    // e-mail address gives 3024; a list of only file addresses gives 3025 at the
                    // first row.
                    if (this._mgInfo.OtherTypeFlag.Enable == 0)
                    {

                        if (i == 0)
                        {

                            // Column 0 of each row holds the Dn, the key that GetAddressFromDn
                            // resolves back to the Address object.
                            firstMember = this._addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text);

                        }

                        if (this._mgInfo.OtherTypeFlag.Enable == 0)
                        {

                            // GetType().Equals compares exact types, so a subclass of the first
                            // member's type counts as a different type.
                            if
                                (this._addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text).GetType().Equals(firstMember.GetType()) == false)
                            {
                                Message.ShowMessageDlg("3024");
                                //' 選択値と異なる種類の宛先が登録済みです。
                                return;
                            }

                            if (this._addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text).GetType().Equals(typeof(FileAddress)) != false)
                            {

                                Message.ShowMessageDlg("3025");
                                //' ファイルアドレスをグループへ登録できません
                                return;
                            }
                        }
                    }

                    // Members are collected in the rows' current order, which follows any column
                    // sort the user applied.
                    members.Add(
                    this._addrList.GetAddressFromDn(lsvMember.Items[i].SubItems[0].Text)
                    );

                }

                //'グループに登録された値をクリア
                this._group.ClearMember();
                // From here on, the fields of _group are rebuilt from the form.
                this._group.Localbox = "";        //'Local Box
                foreach (Address member in members)
                {
                    this._group.SetMember(member);
                }


                // Adding 1 turns the index back into the list number: index 2 stores "3". On a
                // one-touch list the combo has no items and no selection, so index -1 stores "0".
                this._group.Subdbid = (this.cmbAddressListNo.SelectedIndex + 1).ToString();
                //'宛先表番号

                this._group.Cn = this.txtName.Text;

                //'宛先名

                this._group.Cnread = this.txtFurigana.Text;          //'フリガナ


                // The short name is written only when its box is shown, that is on a one-touch
                // list opened with oneTouchFlag set; otherwise Cnshort keeps its value, which the
                // constructor emptied when oneTouchFlag was false.
                if (this.txtOneTouchName.Visible == true)
                {
                    this._group.Cnshort = this.txtOneTouchName.Text;          //'ワンタッチ名称

                }
                //'ボックスチェックがonの場合にしか登録しない。

                if (this.chkMoveBox.Checked == true)
                {
                    // Index 0 is the no-box entry. Box "07" is stored as "localbox007", the
                    // 11-character form that ShowItems parses back.
                    if (this.cmbBox.SelectedIndex > 0)
                    {
                        //'未選択以外

                        this._group.Localbox = "localbox0" + this.cmbBox.SelectedItem.ToString();
                        //'"localbox0xx"の形式
                    }

                }
                // This tests Enabled, not Visible; this class never disables txtAccessNo, so its
                // text is written back even when the field is hidden.
                if (this.txtAccessNo.Enabled == true)
                {
                    this._group.Accesscode = this.txtAccessNo.Text;
                }

                //' 新規登録の場合、アドレスリストに追加
                if (this._addFlag == true)
                {

                    // When an existing group is edited, it is not added again; its fields were set
                    // above on the object passed in.
                    this._addrList.AddAdress(this._group);

                }
                // Setting DialogResult on a modal form closes it, which is how OK ends the dialog.
                this.DialogResult = DialogResult.OK;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (Exception ex)
            {

                this.DialogResult = DialogResult.Cancel;

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }




        }

        //'宛先追加ボタンイベント
        private void btnAdd_Click(object sender, EventArgs e)
        {

            try
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //' 宛先数が最大値と等しいか
                int maxLength = this._mgInfo.MaxMember.MaxLength;

                //' ボックスへ移動が選択されている際は、最大値を1減らす
                if (chkMoveBox.Checked == true)
                {

                    // A box target takes one slot: with MaxMember 5 and the box checked, only 4
                    // addresses may be listed.
                    maxLength--;

                }
                // The limit is tested before the picker opens, so a full list never reaches
                // AddressListDlg.
                if (maxLength <= lsvMember.Items.Count)
                {


                    Message.ShowMessageDlg("3014");
                    //'一度に指定できる宛先数の上限です。
                    return;

                }

                // A fresh group rebuilt from the current rows is handed to the picker. It sees
                // every member added or removed since loading, and _group is not touched.
                GroupAddress gAddr = new GroupAddress();


                for (int j = 0; j < lsvMember.Items.Count; j++)
                {

                    gAddr.SetMember(this._addrList.GetAddressFromDn(lsvMember.Items[j].SubItems[0].Text));

                }

                // The list number passed is the combo index + 1, which is 0 on a one-touch list.
                AddressListDlg addDlg = new AddressListDlg(
                this._addrList,
                this._sInfo,
                gAddr,
                this.cmbAddressListNo.SelectedIndex + 1, this._mgInfo);


                DialogResult ret = addDlg.ShowDialog();

                // Cancel changes nothing. Abort carries the picker's message code and arguments,
                // which are shown before returning.
                if (ret == DialogResult.Cancel)
                {

                    return;
                }

                //' 重複等あり
                if (ret == DialogResult.Abort)
                {

                    Message.ShowMessageDlg(addDlg.MsgCode, addDlg.MsgArg1, addDlg.MsgArg2);
                    return;
                }

                // Any other result merges gAddr back into the rows. SetAddressList skips Dns that
                // are already listed, so only the new members appear.
                this.SetAddressList(gAddr);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }




        }

        //'宛先削除ボタンイベント
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // With nothing selected, nothing is removed and the change flag is left alone.
                if (this.lsvMember.SelectedItems.Count < 1)
                {

                    return;

                }

                // Walks from the end so that RemoveAt does not shift rows not yet visited. With
                // rows 1 and 2 selected out of 0 to 3, row 2 is removed first and row 1 keeps its
                // index.
                for (int i = lsvMember.Items.Count - 1; 0 <= i; i--)
                {


                    if (this.lsvMember.Items[i].Selected == true)
                    {
                        this.lsvMember.Items.RemoveAt(i);
                    }

                }

                _isUpdate = true;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }




        }

        //'ボックスへ移動イベント
        private void chkMoveBox_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'上限値チェック
                if (chkMoveBox.Checked == true)
                {


                    // Checking while the list is already at MaxMember leaves no slot for the box.
                    // With a limit of 5 and 5 rows, message 3014 is shown and the check is undone.
                    if (_mgInfo.MaxMember.MaxLength <= lsvMember.Items.Count)
                    {


                        Message.ShowMessageDlg("3014");
                        //'一度に指定できる宛先数の上限です。

                        this.chkMoveBox.Checked = false;
                        return;

                    }
                }

                //'ボックス番号のチェック
                if (chkMoveBox.Checked == true && cmbBox.SelectedIndex == 0)
                {


                    // The box must be chosen first: while the combo shows the no-box entry,
                    // checking is refused with 3012. Together with cmbBox_SelectedIndexChanged,
                    // this keeps a checked box paired with a box number.
                    Message.ShowMessageDlg("3012");
                    // Unchecking raises this handler again with Checked false, which skips both
                    // tests and only sets _isUpdate.
                    this.chkMoveBox.Checked = false;
                    return;

                }

                // Reached for each change that is accepted, including the unchecking done through
                // re-entry by the two refusals above.
                _isUpdate = true;

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }

            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }


        }

        //'機種毎の固有SI情報を参照し、各コントロールのEnable、MaxLengthを設定する
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Enabled follows CommonUtil.IsEnabledMGVal. MaxLength is set only for an enabled
                // TextBox, so a disabled field keeps whatever limit it had.
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);

                if (ctrl.Enabled == true)
                {

                    if (ctrl is TextBox)
                    {

                        ((TextBox)ctrl).MaxLength = mgVal.MaxLength;
                    }

                }

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }


        }

        //'ソフトウェアスイッチ情報を参照し、各コントロールの初期値を設定する
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {

            try
            {
                //' ｺﾝﾄﾛｰﾙが有効である場合のみ
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Only enabled controls receive the settings value. A TextBox gets the text as is,
                // a CheckBox is checked when CommonUtil.IsTrueSIVal accepts the value, and other
                // control types are left unchanged.
                if (ctrl.Enabled == true)
                {

                    if (ctrl is TextBox)
                    {
                        ((TextBox)ctrl).Text = siVal;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                        return;

                    }

                    if (ctrl is CheckBox)
                    {
                        ((CheckBox)ctrl).Checked = CommonUtil.IsTrueSIVal(siVal);
                    }

                }
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }


        }

        /// <summary>TextCheckerをリストに追加=int型を使用するオーバーロード</summary>
        /// <param name="list">[追加先]チェッカーを追加するリスト</param>
        /// <param name="txt">[追加元]テキスト</param>
        /// <param name="maxBytes">[int]テキストの文字列が満たすべきバイト数を指定</param>
        /// <param name="type">テキストの文字列の種類を限定するか指定</param>
        /// <param name="acceptNullOrEmpty">テキストのnullまたは空のが許容か指定</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, int maxBytes,
                                            TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // A disabled text box gets no checker, so its content is never validated on OK.
                if (txt.Enabled == true)
                {

                    list.Add(new TextChecker(txt, maxBytes,
                        type, acceptNullOrEmpty));

                }
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }

        }//'オーバーロード終わり

        /// <summary>TextCheckerをリストに追加=MachineGroupFormat型を使用するオーバーロード</summary>
        /// <param name="list">[追加先]チェッカーを追加するリスト</param>
        /// <param name="txt">[追加元]テキスト</param>
        /// <param name="mgVal">MachineGroupFormat情報</param>
        /// <param name="acceptNullOrEmpty">テキストのnullまたは空のが許容か指定</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Same rule as the int overload, but the limits come from mgVal instead of a byte
                // count and a character type.
                if (txt.Enabled == true)
                {

                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));

                }
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }

        }//'オーバーロード終わり

        /// <summary>TextCheckerをリストに追加=MachineGroupFormat型を使用するオーバーロード.acceptNullOrEmpty指定なし</summary>
        /// <remarks>acceptNullOrEmpty=true</remarks>
        /// <param name="list">[追加先]チェッカーを追加するリスト</param>
        /// <param name="txt">[追加元]テキスト</param>
        /// <param name="mgVal">MachineGroupFormat情報</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // btnOK_Click uses this overload for furigana and the one-touch name.
                this.AddCheckerToList(list, txt, mgVal, true);
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }

        }//'オーバーロード終わり


        /// <summary>チェッカーをリストに入っている順で連続チェックします。</summary>
        /// <param name="chkrList">チェッカのリスト</param>
        /// <param name="errCtrl">[戻り値]結果OK以外のResultを返したチェッカーのTargetControl</param>
        /// <returns>OKのResultを返したチェッカの中でリストにある最後のもの または 非OKのResultを返したチェッカの中でリストにある最初のもの </returns>
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // With an empty list the loop never runs, so the result is OK and errCtrl stays
                // null. btnOK_Click uses errCtrl only on a non-OK result.
                errCtrl = null;

                TextChecker.Result retVal = TextChecker.Result.OK;
                foreach (TextChecker tchkr in chkrList)
                {

                    retVal = tchkr.Check();
                    if (retVal != TextChecker.Result.OK)
                    {

                        errCtrl = tchkr.TargetControl;
                        break;
                    }
                }
                return retVal;
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }

        }

        /// <summary>TextCheckerのチェック結果Resultに対応するエラーコード値を返します。</summary>
        /// <param name="chkrRslt">チェック結果</param>
        /// <returns>エラーコードの文字列値</returns>
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                string retVal;

                // Three results map to codes 3008, 3009 and 3010; any other value, including OK,
                // falls back to 9999.
                switch (chkrRslt)
                {
                    case TextChecker.Result.NullOrEmptyError:
                        retVal = "3008";
                        break;
                    case TextChecker.Result.LengthError:
                        retVal = "3009";
                        break;
                    case TextChecker.Result.CharTypeError:

                        retVal = "3010";

                        break;
                    default:

                        retVal = "9999";
                        break;
                }
                return retVal;

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                throw;

            }
            finally
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
        }


        //'列幅が変更されようとしたとき
        private void lsvMember_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'SeqNoの列
                //'戻す
                if (e.ColumnIndex == 0)
                {

                    // Column 0 holds the Dn that OK and the add button use as a lookup key;
                    // cancelling the drag with width 0 keeps it hidden.
                    e.NewWidth = 0;
                    e.Cancel = true;

                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }



        }

        //' ListViewに宛先を表示する
        private void SetAddressList(GroupAddress groupAddr)
        {
            try
            {

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Members come back as objects and are cast to Address; an element of another type
                // throws InvalidCastException, which is logged and rethrown.
                List<object> mbList = groupAddr.GetMember();

                int memberCount = mbList.Count;

                for (int i = 0; i < memberCount; i++)
                {

                    Address addr = (Address)mbList[i];

                    // The item text, column 0, is the Dn; every later lookup and the duplicate
                    // test below use it.
                    ListViewItem lvi = new ListViewItem(addr.Dn);

                    //'宛先種類

                    if (addr.GetType().Equals(typeof(EMailAddress)))
                    {

                        // Each recognised type adds name, address and a fixed kind label, in the
                        // same order as the name, address and kind columns.
                        EMailAddress eAddr = (EMailAddress)addr;

                        lvi.SubItems.Add(eAddr.Cn);
                        //'宛先名称

                        lvi.SubItems.Add(eAddr.MailAddress);
                        //'宛先

                        lvi.SubItems.Add("Eメール");
                        //'宛先種類

                    }
                    else if (addr.GetType().Equals(typeof(IFaxAddress)))
                    {

                        IFaxAddress ifaxAddr = (IFaxAddress)addr;

                        lvi.SubItems.Add(ifaxAddr.Cn);
                        //'宛先名称

                        lvi.SubItems.Add(ifaxAddr.MailAddress);
                        //'宛先

                        lvi.SubItems.Add("Iファクス");
                        //'宛先種類

                    }
                    else if (addr.GetType().Equals(typeof(FaxAddress)))
                    {

                        FaxAddress faxAddr = (FaxAddress)addr;

                        lvi.SubItems.Add(faxAddr.Cn);
                        //'宛先名称

                        lvi.SubItems.Add(faxAddr.Dialdata);
                        //'宛先

                        lvi.SubItems.Add("ファクス");
                        //'宛先種類

                    }
                    else if (addr.GetType().Equals(typeof(IPFaxAddress)))
                    {

                        // An IP fax shows its URI or its dial data depending on the Uriflag value.
                        IPFaxAddress ipfaxAddr = (IPFaxAddress)addr;

                        lvi.SubItems.Add(ipfaxAddr.Cn);
                        //'宛先名称
                        if (CommonUtil.IsTrueString(ipfaxAddr.Uriflag) == true)
                        {
                            //' URIflag = "1"
                            lvi.SubItems.Add(ipfaxAddr.Uri);       //'宛先（URI）
                        }
                        else
                        {
                            //' URIflag = "0"
                            lvi.SubItems.Add(ipfaxAddr.Dialdata);  //'宛先（ダイヤルデータ）


                        }

                        //'宛先種類
                        lvi.SubItems.Add("IPファクス");

                    }
                    else if (addr.GetType().Equals(typeof(FileAddress)))
                    {

                        FileAddress fAddr = (FileAddress)addr;

                        lvi.SubItems.Add(fAddr.Cn);
                        //'宛先名称
                        lvi.SubItems.Add(fAddr.Url);
                        //'宛先
                        lvi.SubItems.Add("ファイル");
                        //'宛先種類

                    }

                    // A recognised type adds three subitems, giving four; any other type leaves
                    // only the text subitem (count 1), so that member is not shown.
                    if (1 < lvi.SubItems.Count)
                    {

                        bool bExist = false;

                        //' ListView表示前にすでに該当Dnがあった場合はリストに追加しない。
                        for (int j = 0; j < lsvMember.Items.Count; j++)
                        {

                            // An exact, case-sensitive match on Dn. Each new member is compared
                            // against every row, so an already listed Dn is skipped.
                            if (lsvMember.Items[j].Text.Equals(lvi.Text) == true)
                            {

                                bExist = true;
                                break;
                            }
                        }

                        //' 該当Dnなし
                        if (bExist == false)
                        {

                            lsvMember.Items.Add(lvi);   //'ListView追加

                        }
                    }
                }//'For終わり

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;

            }
        }
        //'宛先リストのﾘｽﾄﾋﾞｭｰのｿｰﾄ
        private void lsvMember_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            try
            {
                // Clicking the column that is already sorted flips the order; any other column
                // starts ascending and becomes the remembered one. With the start value 1, the
                // first click on column 1 sorts ascending because Sorting is not yet Ascending,
                // and a second click sorts descending.
                if (this._prevSortColumn == e.Column)
                {


                    if (lsvMember.Sorting == SortOrder.Ascending)
                    {

                        lsvMember.Sorting = SortOrder.Descending;

                    }
                    else
                    {

                        lsvMember.Sorting = SortOrder.Ascending;

                    }
                }
                else
                {

                    lsvMember.Sorting = SortOrder.Ascending;
                    _prevSortColumn = e.Column;

                }
                SortList(e.Column, lsvMember.Sorting);
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }

        }
        /// <summary>
        /// The column and order are handed to ListViewItemComparer, whose comparison decides the
        /// resulting row order.
        /// </summary>
        private void SortList(int col, SortOrder sortOrder)
        {
            try
            {
                //'リストビューの並べ替えに使用するリストビューの並べ替え処理の値を取得
                lsvMember.ListViewItemSorter = new ListViewItemComparer(col, sortOrder);
                //'リストビューの並べ替えを行う
                lsvMember.Sort();
            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;

            }


        }

        /// <summary>
        /// Shared TextChanged handler for the name, furigana, one-touch name and access number
        /// boxes. Text set during loading is ignored, and any error is only logged.
        /// </summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {

                if (this._finPageLoad == true)
                {
                    this._isUpdate = true;   //'リストが更新されている
                }

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }


        }

        /// <summary>
        /// Set by the change handlers; the setter lets a caller reset the flag.
        /// </summary>
        public Boolean IsUpdate
        {
            //' 'リストが更新されているか
            get
            {

                return _isUpdate;


            }

            set
            {

                _isUpdate = value;
            }

        }

        //'宛先表をコンボボックスで変更
        private void cmbAddressListNo_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // Raised again when a No below puts the previous list number back.
                if (this.cmbAddressListNo.SelectedIndex == this._addressListNoIndex)
                {
                    return;
                }
                if (this._finPageLoad == true)
                {
                    this._isUpdate = true;   //'リストが更新されている
                }

                // Members and the box belong to the previous list, so switching while either is
                // present asks message 3011 first. No puts the old index back.
                if ((0 < lsvMember.Items.Count) || (this.chkMoveBox.Checked == true))
                {

                    if (Message.ShowMessageDlg("3011") == DialogResult.No)
                    {
                        //' 表切り替えしない
                        this.cmbAddressListNo.SelectedIndex = this._addressListNoIndex;
                        return;

                    }

                    // Yes empties the rows and clears the box choice, so nothing from the old list
                    // remains. Unchecking first and then selecting the no-box entry raises the box
                    // handlers, which accept both changes.
                    this.lsvMember.Items.Clear();
                    this.chkMoveBox.Checked = false;
                    this.cmbBox.SelectedIndex = 0;
                    //'この宛先表に移動
                }
                // Recorded only after the switch is accepted. During loading, the first selection
                // moves this from -1 to the loaded index without any prompt.
                this._addressListNoIndex = this.cmbAddressListNo.SelectedIndex;

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }

        }

        private void cmbBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                if (this._finPageLoad == true)
                {
                    this._isUpdate = true;   //'リストが更新されている
                }

                //'未選択の場合
                if (this.cmbBox.SelectedIndex.Equals(0))
                {
                    // Going back to the no-box entry unchecks move-to-box, so a checked box always
                    // has a box number; this raises chkMoveBox_CheckedChanged again with Checked
                    // false.
                    this.chkMoveBox.Checked = false;

                }

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #region "ListView用　イベント"

        /// <summary>
        /// Wired to the list's ColumnClick event. It uses the same toggle as lsvMember_ColumnClick
        /// and shares _prevSortColumn.
        /// </summary>
        private void lsvMember_ColumnClick_1(object sender, ColumnClickEventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'列クリック時に同じ列がソートしていたら実行
                if (this._prevSortColumn == e.Column)
                {


                    if (this.lsvMember.Sorting == SortOrder.Ascending)
                    {

                        lsvMember.Sorting = SortOrder.Descending;

                    }
                    else
                    {

                        lsvMember.Sorting = SortOrder.Ascending;

                    }
                }
                else
                {

                    lsvMember.Sorting = SortOrder.Ascending;
                    _prevSortColumn = e.Column;

                }
                SortList(e.Column, lsvMember.Sorting);


            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }




        }

        private void lsvMember_ColumnWidthChanging_1(object sender, ColumnWidthChangingEventArgs e)
        {

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //'SeqNoの列
                //'戻す
                if (e.ColumnIndex == 0)
                {
                    // Same guard as lsvMember_ColumnWidthChanging; this one is the handler wired
                    // to the list's ColumnWidthChanging event.
                    e.NewWidth = 0;
                    e.Cancel = true;

                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);

            }
            catch (Exception ex)
            {

                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");

            }



        }
        #endregion
        #endregion

    }


}
