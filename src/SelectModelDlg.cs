/*
 * Lets the user pick a machine group, the address types and the address list kind to create, then
 * writes that choice into the shared AddressList. On load, SetModelList and SetAddressNoList fill
 * the combos, the group from SettingInfo is selected, and SetAddressType enables only the controls
 * whose type codes the group lists, then pre-checks defaults from the source chosen by _preScreen.
 * Picking another group in the combo resets _preScreen to "0" and reapplies that group's own
 * defaults. OK validates the checks, and GetAddressType copies the controls into the list before
 * the dialog closes with DialogResult.OK. Fax and IP fax line kinds travel as codes 50–54 and
 * 60–64 in the combos and as 1–5 in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class SelectModelDlg : Form
    {
        #region Member Variables

        /// <summary>
        /// Mode ABK labels the button 完了, mode CSV is the import mode with 次へ, and any other value
        /// shows OK. Mode CSV also changes the order and message of the type check in btnOK_Click.
        /// </summary>
        private int _dlgMode;                                //画面の状態
        /// <summary>
        /// Supplies the machine group list, each group's type codes and defaults, the starting
        /// ModelId and ModelDefaultType; the shown code only reads from it.
        /// </summary>
        private SettingInfo _sInfo;                     //設定情報メンバ
        /// <summary>
        /// Read by SetAddressTypeDefault(AddressList) when _preScreen is "2", and written field by
        /// field by GetAddressType once OK passes its checks.
        /// </summary>
        private AddressList _addrList;                  //宛先一覧情報メンバ
        private string _dataFilePath;                        //読込データファイルパス
        /// <summary>
        /// Chooses where SetAddressType takes its pre-checked types: "0" the group's
        /// DefaultAddressType, "1" SettingInfo.ModelDefaultType, "2" the values already in
        /// _addrList; any other value pre-checks nothing. A group change by the user forces it to
        /// "0".
        /// </summary>
        private string _preScreen;                          //前画面（PrintSettingDlgで使用）
        /// <summary>
        /// One-shot flag that Load sets just before assigning cmbModel.SelectedValue, so the
        /// SelectedIndexChanged that assignment raises skips its reset of _preScreen and of the
        /// address number.
        /// </summary>
        private bool _noChange = false;                     //機種グループ変更有無                     
        /// <summary>
        /// Set by SetAddressType when the group lists code 92, cleared by ClearAddressType, and
        /// copied to AccesscodeEnable on OK.
        /// </summary>
        private bool _accesscodeEnabled = false;            //アクセスコード有効否
        /// <summary>
        /// Set only by code 93 in SetAddressType.
        /// </summary>
        private bool _boxEnabled = false;                   //ボックス有効否
       
        #endregion

        #region クラス生成（Constructor）

        /// <summary>
        /// SelectModelDlg
        /// </summary>
        public SelectModelDlg()
        {
            // Builds the controls only; no settings, list, mode or previous screen are stored.
            InitializeComponent();
        }

        /// <summary>
        /// SelectModelDlg
        /// </summary>
        /// <param name="addrList">宛先リスト情報メンバ</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="mode">画面の状態</param>
        /// <param name="filePath">読込データファイルパス</param>
        /// <param name="preScreen">前画面</param>
        public SelectModelDlg(AddressList addrList, SettingInfo sInfo, int mode, 
            string filePath, string preScreen)
        {
            // 機種グループ一覧情報
            _addrList = addrList;
            // The arguments are only stored here; the controls are filled in the Load event, once
            // InitializeComponent has created them.
            _sInfo = sInfo;
            _dlgMode = mode;
            _dataFilePath = filePath;
            _preScreen = preScreen;

            // コンポーネントの初期化
            InitializeComponent();
        }

        #endregion

        #region フォームロード

        /// <summary>
        /// SelectModelDlg_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectModelDlg_Load(object sender, EventArgs e)
        {
            // Any exception from the setup steps is logged and reported with message 9999, and the
            // dialog stays open with whatever state was reached.
            try
            {
                //トレースログ開始
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName                                   //クラス名
                    , MethodBase.GetCurrentMethod().Name                        //メソッド名
                    );

                // Binding the group table selects its first row; with an empty group list
                // SelectedValue stays null and the comparison below throws into the catch block.
                SetModelList();
                // The number list is filled before SetAddressType runs, because restoring from
                // _addrList sets its SelectedIndex.
                SetAddressNoList();
                //前画面より機種グループを取得し、選択する
                if (!cmbModel.SelectedValue.Equals(_sInfo.ModelId))
                {
                    // Moving to a different row below raises SelectedIndexChanged; this flag makes
                    // that one call return early so _preScreen survives for the explicit
                    // SetAddressType call that follows. When the IDs already match, the selection
                    // does not move and the flag stays false.
                    _noChange = true;
                }
                cmbModel.SelectedValue = _sInfo.ModelId;

                // Enables and pre-checks the type controls for the saved group, using the default
                // source named by _preScreen as passed to the constructor.
                SetAddressType(_sInfo.ModelId);

                if (_dlgMode == (int)FormEnum.FILE_STATUS.ABK)
                {
                    this.btnOK.Text = "完了";
                }
                else if (_dlgMode == (int)FormEnum.FILE_STATUS.CSV)
                {
                    this.btnOK.Text = "次へ(&N) ＞";
                }
                else
                {
                    this.btnOK.Text = "OK";
                }

            }
            catch (Exception ex)
            {
                //例外ログ書込み
                DebugLog.ExceptionWriteLog(
                    ex
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );
                //処理エラーメッセージ表示（ダイアログ表示；共通メソッド）
                Message.ShowMessageDlg("9999");
                return;                                                                     //処理を終了する
            }
            finally
            {
                //トレースログ終了
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );
            }
        }
        
        #endregion

        #region OKボタン押下イベント

        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception, including one rethrown by GetAddressType, ends in the catch below.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //宛先の種類選択チェック
                if (!_dlgMode.Equals((int)FormEnum.FILE_STATUS.CSV) && !chbEmail.Checked && !chbIfax.Checked && !chbFax.Checked && !chbIpfax.Checked && !chbFile.Checked)
                {
                    // Outside CSV mode, at least one of Email, Ifax, Fax, IpFax or File is required;
                    // Group alone does not count. CSV mode makes the same check, with message 3004,
                    // only after the list-kind check.
                    Message.ShowMessageDlg("3002");
                    // Returning without setting DialogResult keeps the dialog open for correction.
                    return;
                }
                //宛先表種別選択チェック
                if (!rdbNormal.Checked && !rdbOneTouch.Checked
                    || (rdbNormal.Checked && string.IsNullOrEmpty(cmbAddressNoList.Text)))
                {
                    // && binds tighter than ||, so this fails when neither radio is checked, or
                    // when the standard list is chosen with no number: one-touch checked with an
                    // empty number passes, standard checked after a group change cleared the
                    // number fails.
                    Message.ShowMessageDlg("3003");
                    // Focus goes to the number combo even when the failure was that no radio is
                    // checked.
                    cmbAddressNoList.Focus();                                               //コンボボックスにフォーカス                               
                    return;
                }
                //新規モード
                //宛先の種類選択チェック
                if (_dlgMode.Equals((int)FormEnum.FILE_STATUS.CSV) && !chbEmail.Checked && !chbIfax.Checked && !chbFax.Checked && !chbIpfax.Checked && !chbFile.Checked)
                {
                    // Because it comes after the list-kind check, CSV mode reports a missing list
                    // kind or number before a missing type.
                    Message.ShowMessageDlg("3004");
                    return;
                }

                // Reads every control into _addrList; nothing is written to the list before all
                // checks have passed.
                GetAddressType();

                // The choice has been written to the list.
                DialogResult = DialogResult.OK;
                // Only this path reports OK to the caller; each early return above leaves the
                // dialog open.
                Close();
            }
            catch (Exception ex)
            {
                //例外ログ書込み
                DebugLog.ExceptionWriteLog(
                    ex
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //処理エラーメッセージ表示（ダイアログ表示；共通メソッド）
                Message.ShowMessageDlg("9999");
                // Setting DialogResult on a modal dialog closes it, so an error ends the dialog as
                // cancelled; list fields that GetAddressType wrote before the exception keep their
                // new values.
                DialogResult = DialogResult.Cancel;
                return;//処理を終了する
            }
            finally
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
        }

        #endregion

        #region コンボボックス変更

        /// <summary>
        /// cmbModel_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs when Load moves the selection and whenever the user picks a group.
            try
            {
                //トレースログ開始
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );


                // Consumes the flag set in Load, so only that one selection change skips the
                // reset; later changes run normally.
                if (_noChange)
                {
                    _noChange = false;
                    return;
                }
                int intId = 0;
                // TryParse only filters: the ID passed on is the combo's text value, not intId,
                // and a value that does not parse as an integer leaves the type controls as they
                // are.
                if (int.TryParse(cmbModel.SelectedValue.ToString(), out intId))
                {
                    //前回と違う機種グループが選択された場合、前回画面を未定義
                    _preScreen = "0";
                    // With _preScreen now "0", SetAddressType clears every type control and
                    // pre-checks only the new group's DefaultAddressType.
                    SetAddressType(cmbModel.SelectedValue.ToString());

                    // Clearing the number forces a fresh choice: its Text becomes empty, so OK
                    // with the standard list stops at message 3003 until a number is picked.
                    cmbAddressNoList.SelectedIndex = -1;
                }

                //トレースログ終了
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );
            }
            catch (Exception ex)
            {
                //例外ログ書込み
                DebugLog.ExceptionWriteLog(
                    ex
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );
                //処理エラーメッセージ表示（ダイアログ表示；共通メソッド）
                Message.ShowMessageDlg("9999");
                return;                                                                     //処理を終了する
            }
            finally
            {
                //トレースログ終了
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName                                               //クラス名
                    , MethodBase.GetCurrentMethod().Name                                    //メソッド名
                    );
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 宛先リストにセットした種類をセット
        /// </summary>
        private void GetAddressType()
        {
            string strFaxListSelFlg = "";                //Fax一覧選択フラグ
            string strIpFaxListSelFlg = "";              //IpFax一覧選択フラグ
            
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //機種グループ
                _addrList.MachineId = cmbModel.SelectedValue.ToString();
                //Email
                _addrList.EmailEnable = chbEmail.Checked;
                //Ifax
                _addrList.IfaxEnable = chbIfax.Checked;
                //Fax
                if (cmbFax.SelectedValue == null)
                {
                    // A null SelectedValue means the group offered no fax line kinds, so the table
                    // bound in SetAddressType has no rows and the list records 0.
                    strFaxListSelFlg = "0";
                    _addrList.FaxEnable = int.Parse(strFaxListSelFlg);
                }
                else
                {
                    // Maps line-kind codes to the list's 1–5 scale: 50→1, 51→2, 52→3, 53→4, 54→5.
                    // For example, Fax checked with "52" selected gives FaxEnable 3, while Fax
                    // unchecked gives 0 whatever is selected. SetAddressTypeDefault(AddressList)
                    // applies the reverse mapping.
                    if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("50"))
                    {
                        strFaxListSelFlg = "1";
                    }
                    else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("51"))
                    {
                        strFaxListSelFlg = "2";
                    }
                    else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("52"))
                    {
                        strFaxListSelFlg = "3";
                    }
                    else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("53"))
                    {
                        strFaxListSelFlg = "4";
                    }
                    else if (chbFax.Checked && cmbFax.SelectedValue.ToString().Equals("54"))
                    {
                        strFaxListSelFlg = "5";
                    }
                    else
                    {
                        //Faxにチェックが入っていないが、Faxの機種グループが選択され場合、次の画面をスキップすると、この状態になる。
                        strFaxListSelFlg = "0";
                    }
                    // The flag string only ever holds "0" to "5", so the stored value stays within
                    // 0–5.
                    _addrList.FaxEnable = int.Parse(strFaxListSelFlg);
                }
                //IpFax 
                if (cmbIpfax.SelectedValue == null)
                {
                    strIpFaxListSelFlg = "0";
                    _addrList.IpfaxEnable = int.Parse(strIpFaxListSelFlg);
                }
                else
                {
                    // Same scale for IP fax, 60→1 through 64→5, and 0 when unchecked or
                    // unselected; for example, "61" with the box checked gives IpfaxEnable 2.
                    if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("60"))
                    {
                        strIpFaxListSelFlg = "1";
                    }
                    else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("61"))
                    {
                        strIpFaxListSelFlg = "2";
                    }
                    else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("62"))
                    {
                        strIpFaxListSelFlg = "3";
                    }
                    else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("63"))
                    {
                        strIpFaxListSelFlg = "4";
                    }
                    else if (chbIpfax.Checked && cmbIpfax.SelectedValue.ToString().Equals("64"))
                    {
                        strIpFaxListSelFlg = "5";
                    }
                    else
                    {
                        //IpFaxにチェックが入っていないが、IpFaxの機種グループが選択され場合、
                        //次の画面をスキップすると、この状態になる。
                        strIpFaxListSelFlg = "0";
                    }
                    _addrList.IpfaxEnable = int.Parse(strIpFaxListSelFlg);
                }
                //File
                _addrList.FileEnable = chbFile.Checked;
                //グループ
                _addrList.GroupEnable = chbGroup.Checked;
                //選択方法
                //通常選択
                if (rdbNormal.Checked)
                {
                    // btnOK_Click has already rejected the case where neither radio is checked, so
                    // the else branch means the one-touch list.
                    _addrList.IsOneTouch = false;
                }
                //ワンタッチ選択
                else
                {
                    _addrList.IsOneTouch = true;
                }
                //標準の宛先表番号
                if (_addrList.IsOneTouch)
                {
                    // The one-touch list has no number, so "0" is stored;
                    // SetAddressTypeDefault(AddressList) turns it back into SelectedIndex -1.
                    _addrList.AddressNo = "0";
                }
                else
                {
                    // Numbers are 1-based while items are 0-based: the third item, at index 2, is
                    // stored as "3".
                    int intNo = cmbAddressNoList.SelectedIndex + 1;
                    _addrList.AddressNo = intNo.ToString();
                }
                //アクセスコード
                _addrList.AccesscodeEnable = _accesscodeEnabled;
                //ボックス
                _addrList.BoxEnable = _boxEnabled;

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                // Rethrown to btnOK_Click, which logs it, shows 9999 and sets DialogResult.Cancel.
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }

        /// <summary>
        /// 宛先表番号ListをMAXセットする
        /// </summary>
        private void SetAddressNoList()
        {
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                // Clearing first keeps the list at exactly ten entries if this runs more than
                // once.
                cmbAddressNoList.Items.Clear();
                // Fixed ten entries numbered 1 to 10; GetAddressType and the restore path rely on
                // index i holding number i + 1.
                for (int i = 0; i < 10; i++)
                {
                    StringBuilder strSb = new StringBuilder();
                    strSb.AppendFormat("宛先表{0}", (i + 1));
                    // The StringBuilder itself is the item; the combo shows its ToString text,
                    // which is also what btnOK_Click's empty-Text check sees.
                    cmbAddressNoList.Items.Add(strSb);
                }

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                // Rethrown to Load's catch.
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }

        /// <summary>
        /// 機種グループ一覧をセット
        /// </summary>
        private void SetModelList()
        {
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //機種グループ
                List<MachineGroupInfo> ModelList = _sInfo.GetMachineGroupList();

                // Both columns are strings, so SelectedValue is the group ID as text, which Load
                // compares with ModelId and GetAddressType stores as MachineId.
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("NAME", typeof(string));
                // Rows keep the order of GetMachineGroupList; an empty list binds an empty table.
                foreach (MachineGroupInfo model in ModelList)
                {
                    DataRow dr = dt.NewRow();
                    dr["ID"] = model.MachineGroupId;
                    dr["NAME"] = model.MachineGroupName;
                    dt.Rows.Add(dr);

                }

                // After these three steps the combo shows NAME and returns ID as SelectedValue.
                cmbModel.DataSource = dt;
                cmbModel.DisplayMember = "NAME";
                cmbModel.ValueMember = "ID";

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

            }
            catch
            {
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }

        /// <summary>
        /// 宛先の種類一覧をセット
        /// </summary>
        /// <param name="machineId">機種グループ</param>
        private void SetAddressType(string machineId)
        {
            // Runs on load and after each group change; ClearAddressType first disables and
            // unchecks everything, so only the types this group lists end up usable.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //機種グループ
                MachineGroupInfo mInfo = _sInfo.GetMachineGroup(machineId);
                //宛先の種類の初期化
                ClearAddressType();

                //Fax
                DataTable dtFax = new DataTable();
                // Each fax code in the loop adds one row with ID set to the code and NAME to the
                // shown line kind, so row order follows the group's AddressType order.
                dtFax.Columns.Add("ID", typeof(string));
                dtFax.Columns.Add("NAME", typeof(string));

                //IpFax
                DataTable dtIpFax = new DataTable();
                // Codes handled in the loop: 10 group, 30 e-mail, 40/41 I-fax, 50–54 fax, 60–64 IP
                // fax, 80–83 file, 90 standard list, 91 one-touch, 92 access code, 93 box; a code
                // matching no branch enables nothing.
                dtIpFax.Columns.Add("ID", typeof(string));
                dtIpFax.Columns.Add("NAME", typeof(string));

                //宛先の種類
                foreach (string strAddrType in mInfo.AddressType)
                {
                    //グループ
                    if (strAddrType.Equals("10"))
                    {
                        chbGroup.Enabled = true;
                    }
                    //Email
                    else if (strAddrType.Equals("30"))
                    {
                        chbEmail.Enabled = true;
                    }
                    //Ifax
                    else if (strAddrType.Equals("40") || strAddrType.Equals("41"))
                    {
                        chbIfax.Enabled = true;
                    }
                    //Fax
                    else if (strAddrType.Equals("50"))
                    {
                        DataRow dr = dtFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G3:1回線";
                        dtFax.Rows.Add(dr);

                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (strAddrType.Equals("51"))
                    {
                        DataRow dr = dtFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G3:2回線";
                        dtFax.Rows.Add(dr);

                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (strAddrType.Equals("52"))
                    {
                        DataRow dr = dtFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G3:6回線";
                        dtFax.Rows.Add(dr);

                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (strAddrType.Equals("53"))
                    {
                        DataRow dr = dtFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G3:8回線";
                        dtFax.Rows.Add(dr);

                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    else if (strAddrType.Equals("54"))
                    {
                        DataRow dr = dtFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G4";
                        dtFax.Rows.Add(dr);

                        chbFax.Enabled = true;
                        cmbFax.Enabled = true;
                    }
                    //IpFax
                    else if (strAddrType.Equals("60"))
                    {
                        DataRow dr = dtIpFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "1回線";
                        dtIpFax.Rows.Add(dr);

                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (strAddrType.Equals("61"))
                    {
                        DataRow dr = dtIpFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "2回線";
                        dtIpFax.Rows.Add(dr);

                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (strAddrType.Equals("62"))
                    {
                        DataRow dr = dtIpFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "6回線";
                        dtIpFax.Rows.Add(dr);

                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (strAddrType.Equals("63"))
                    {
                        DataRow dr = dtIpFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "8回線";
                        dtIpFax.Rows.Add(dr);

                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    else if (strAddrType.Equals("64"))
                    {
                        DataRow dr = dtIpFax.NewRow();
                        dr["ID"] = strAddrType;
                        dr["NAME"] = "G4";
                        dtIpFax.Rows.Add(dr);

                        chbIpfax.Enabled = true;
                        cmbIpfax.Enabled = true;
                    }
                    //File
                    else if (strAddrType.Equals("80") ||
                        strAddrType.Equals("81") ||
                        strAddrType.Equals("82") ||
                        strAddrType.Equals("83"))
                    {
                        // Codes 80 to 83 all enable the single file box; which of them was listed
                        // is not kept.
                        chbFile.Enabled = true;
                    }
                    //宛先表
                    else if (strAddrType.Equals("90"))
                    {
                        // Code 90 enables the standard-list radio and its number combo together;
                        // enabling the radio also re-enables the number label through
                        // rdbNormal_EnabledChanged.
                        rdbNormal.Enabled = true;
                        cmbAddressNoList.Enabled = true;
                    }
                    else if (strAddrType.Equals("91"))
                    {
                        // With 91 but no 90, SetAddressTypeDefault moves the check to the
                        // one-touch radio.
                        rdbOneTouch.Enabled = true;
                    }
                    //アクセスコード
                    else if (strAddrType.Equals("92"))
                    {
                        _accesscodeEnabled = true;
                    }
                    //ボックス
                    else if (strAddrType.Equals("93"))
                    {
                        // Like the access code, copied to BoxEnable on OK and reset by
                        // ClearAddressType on every group change.
                        _boxEnabled = true;
                    }
                }

                //Fax
                cmbFax.DataSource = dtFax;
                // Binding the new tables replaces the previous group's rows; a table with rows
                // selects its first row, and an empty one leaves SelectedValue null, which
                // GetAddressType records as 0. These combos are hidden in the designer, so their
                // selection is set only by code here and in the SetAddressTypeDefault overloads.
                cmbFax.DisplayMember = "NAME";
                cmbFax.ValueMember = "ID";


                //IpFax
                cmbIpfax.DataSource = dtIpFax;
                cmbIpfax.DisplayMember = "NAME";
                cmbIpfax.ValueMember = "ID";

                //前画面より判定
                switch (_preScreen)
                {
                    // The group's own defaults; this is also the path after every group change by
                    // the user.
                    case "0":
                        SetAddressTypeDefault(mInfo.DefaultAddressType);
                        break;
                    // Defaults held in SettingInfo rather than in the group.
                    case "1":
                        SetAddressTypeDefault(_sInfo.ModelDefaultType);
                        break;
                    // Re-shows the values already stored in _addrList.
                    case "2":
                        SetAddressTypeDefault(_addrList);
                        break;
                }

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                // Rethrown to Load or cmbModel_SelectedIndexChanged, whichever called.
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }
        /// <summary>
        /// 宛先の種類選択をデフォルトチェック
        /// </summary>
        /// <param name="defaultAddressType">デフォルトAddress種類</param>
        private void SetAddressTypeDefault(string[] defaultAddressType)
        {
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                // Each code checks its box only if SetAddressType enabled it, so defaults for
                // types the group lacks are dropped and unknown codes are skipped.
                foreach (string strType in defaultAddressType)
                {
                    if (strType.Equals("10") && chbGroup.Enabled)
                    {
                        chbGroup.Checked = true;
                    }
                    else if (strType.Equals("30") && chbEmail.Enabled)
                    {
                        chbEmail.Checked = true;
                    }
                    else if (strType.Equals("40") || strType.Equals("41"))
                    {
                        // Codes 40 and 41 both map to the one I-fax box.
                        if (chbIfax.Enabled)
                        {
                            chbIfax.Checked = true;
                        }
                    }
                    else if (strType.Equals("50") || strType.Equals("51") ||
                                    strType.Equals("52") || strType.Equals("53") ||
                                    strType.Equals("54"))
                    {
                        if (chbFax.Enabled)
                        {
                            // Fax is checked before the line kind is tried, so the box stays
                            // checked even when the code has no row in the combo.
                            chbFax.Checked = true;
                            string strListSelFlg = "";                  //Fax一覧選択フラグ
                            // Saves the current line kind so a default code missing from this
                            // group's table does not leave the combo blank.
                            if (cmbFax.SelectedValue != null)
                            {
                                strListSelFlg = cmbFax.SelectedValue.ToString();     //Fax一覧選択フラグ退避
                            }
                            // Setting a value that no row holds selects nothing and SelectedValue
                            // becomes null; a found value is kept and the loop moves on. For
                            // example, with rows 50 and 52 and default 51 the combo goes blank and
                            // the saved "50" is put back; with several fax defaults, the last one
                            // found wins.
                            cmbFax.SelectedValue = strType;
                            if (cmbFax.SelectedValue != null)
                            {
                                continue;
                            }
                            // If nothing was selected before, the saved text is empty and the
                            // combo stays blank.
                            cmbFax.SelectedValue = strListSelFlg;
                        }
                    }
                    else if (strType.Equals("60") || strType.Equals("61") ||
                                    strType.Equals("62") || strType.Equals("63") ||
                                    strType.Equals("64"))
                    {
                        if (chbIpfax.Enabled)
                        {
                            // Same save, try and restore steps as for fax, using the IP fax table.
                            chbIpfax.Checked = true;
                            string strListSelFlg = "";                  //IpFax一覧選択フラグ
                            if (cmbIpfax.SelectedValue != null)
                            {
                                strListSelFlg = cmbIpfax.SelectedValue.ToString();     //IpFax一覧選択フラグ退避
                            }
                            cmbIpfax.SelectedValue = strType;
                            if (cmbIpfax.SelectedValue != null)
                            {
                                continue;
                            }
                            cmbIpfax.SelectedValue = strListSelFlg;
                        }
                    }
                    else if (strType.Equals("80") || strType.Equals("81") ||
                                    strType.Equals("82") || strType.Equals("83"))
                    {
                        if (chbFile.Enabled)
                        {
                            chbFile.Checked = true;
                        }
                    }
                }

                //選択方法
                //通常が非活性時
                if (!rdbNormal.Enabled)
                {
                    // When the group lacks code 90 the standard radio loses its check and the
                    // one-touch radio takes it if code 91 is present; with neither present both
                    // end unchecked and OK stops with message 3003.
                    rdbNormal.Checked = false;
                    if (rdbOneTouch.Enabled)
                    {
                        rdbOneTouch.Checked = true;
                    }
                }
                //ワンタッチが非活性時
                if (!rdbOneTouch.Enabled)
                {
                    rdbOneTouch.Checked = false;
                }

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }

        /// <summary>
        /// 宛先の種類選択を設定とおり再表示
        /// </summary>
        /// <param name="addrList">宛先リスト</param>
        private void SetAddressTypeDefault(AddressList addrList)
        {
            // Restores controls from the stored list rather than from codes; check states are
            // copied straight from the list without regard to Enabled.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //グループ
                chbGroup.Checked = addrList.GroupEnable;
                //Email
                chbEmail.Checked = addrList.EmailEnable;
                //Ifax
                chbIfax.Checked = addrList.IfaxEnable;
                //Fax
                if (addrList.FaxEnable.Equals(0))
                {
                    // FaxEnable 0 means fax was not chosen; 1–5 map back to codes 50–54 below, the
                    // reverse of GetAddressType.
                    chbFax.Checked = false;
                }
                else
                {
                    chbFax.Checked = true;
                }
                // A code with no row in this group's table leaves the combo blank; 0 or a value
                // above 5 keeps the row bound first.
                if (_addrList.FaxEnable.Equals(1))
                {
                    cmbFax.SelectedValue = "50";
                }
                else if (_addrList.FaxEnable.Equals(2))
                {
                    cmbFax.SelectedValue = "51";
                }
                else if (_addrList.FaxEnable.Equals(3))
                {
                    cmbFax.SelectedValue = "52";
                }
                else if (_addrList.FaxEnable.Equals(4))
                {
                    cmbFax.SelectedValue = "53";
                }
                else if (_addrList.FaxEnable.Equals(5))
                {
                    cmbFax.SelectedValue = "54";
                }
                //IpFax
                if (addrList.IpfaxEnable.Equals(0))
                {
                    chbIpfax.Checked = false;
                }
                else
                {
                    chbIpfax.Checked = true;
                }
                // IP fax uses the same reverse mapping, 1–5 to 60–64.
                if (_addrList.IpfaxEnable.Equals(1))
                {
                    cmbIpfax.SelectedValue = "60";
                }
                else if (_addrList.IpfaxEnable.Equals(2))
                {
                    cmbIpfax.SelectedValue = "61";
                }
                else if (_addrList.IpfaxEnable.Equals(3))
                {
                    cmbIpfax.SelectedValue = "62";
                }
                else if (_addrList.IpfaxEnable.Equals(4))
                {
                    cmbIpfax.SelectedValue = "63";
                }
                else if (_addrList.IpfaxEnable.Equals(5))
                {
                    cmbIpfax.SelectedValue = "64";
                }
                //File
                chbFile.Checked = addrList.FileEnable;
                //選択方法
                rdbNormal.Checked = !_addrList.IsOneTouch;
                // AddressNo "0", stored for the one-touch list, gives SelectedIndex -1 and a blank
                // number, while "1" to "10" select items 0 to 9; non-integer text or any other
                // number throws to the caller's catch.
                rdbOneTouch.Checked = _addrList.IsOneTouch;
                //標準の宛先表番号
                cmbAddressNoList.SelectedIndex = int.Parse(_addrList.AddressNo) - 1;
                //通常が非活性時
                if (!rdbNormal.Enabled)
                {
                    // These checks run after the stored values so a list kind the group lacks
                    // overrides what was stored.
                    rdbNormal.Checked = false;
                }

                //ワンタッチが非活性時
                if (!rdbOneTouch.Enabled)
                {
                    rdbOneTouch.Checked = false;
                }

                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }
        /// <summary>
        /// 宛先の種類選択動的初期化
        /// </summary>
        private void ClearAddressType()
        {
            // Resets every type control to unchecked and disabled before SetAddressType enables
            // what the group allows; radio check states and the fax combos' rows are left as they
            // are. Disabling the standard radio also disables the number label through
            // rdbNormal_EnabledChanged.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //Email
                chbEmail.Checked = false;
                chbEmail.Enabled = false;
                //Ifax
                chbIfax.Checked = false;
                chbIfax.Enabled = false;
                //Fax
                chbFax.Checked = false;
                chbFax.Enabled = false;
                // The combos keep their old rows until SetAddressType rebinds them.
                cmbFax.Enabled = false;
                //IpFax
                chbIpfax.Checked = false;
                chbIpfax.Enabled = false;
                cmbIpfax.Enabled = false;
                //File
                chbFile.Checked = false;
                chbFile.Enabled = false;
                //グループ
                chbGroup.Checked = false;
                chbGroup.Enabled = false;
                //標準の宛先表
                rdbNormal.Enabled = false;
                //ワンタッチ
                rdbOneTouch.Enabled = false;
                //標準の宛先表番号
                cmbAddressNoList.Enabled = false;
                //アクセスコード
                _accesscodeEnabled = false;
                //ボックス
                _boxEnabled = false;
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
            catch
            {
                throw; //例外処理はCaller(呼出し側メソッド)へ返す
            }
        }
        #endregion

        #region フォームクローズ
       
        /// <summary>
        /// bntCancel_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntCancel_Click(object sender, EventArgs e)
        {
            // Escape also reaches here through CancelButton.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                // The button's DialogResult is Cancel in the designer, so the dialog ends with
                // DialogResult.Cancel and _addrList is left untouched.
                Close();
            }
            catch (Exception ex)
            {
                //例外ログ書込み
                DebugLog.ExceptionWriteLog(
                    ex
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );

                //処理エラーメッセージ表示（ダイアログ表示；共通メソッド）
                Message.ShowMessageDlg("9999");
                return;
            }
            finally
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName         //クラス名
                    , MethodBase.GetCurrentMethod().Name  //メソッド名
                    );
            }
        }

        /// <summary>
        /// rdbNormal_EnabledChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbNormal_EnabledChanged(object sender, EventArgs e)
        {
            // Fires whenever ClearAddressType disables or SetAddressType enables the standard
            // radio, keeping the number label in step; the number combo itself is enabled and
            // disabled directly by those methods.
            try
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.In
                    , this.GetType().FullName          //クラス名
                    , MethodBase.GetCurrentMethod().Name   //メソッド名
                    );


                //標準が非活性時、標準アドレス番号もを非活性にする
                lblAddressNo.Enabled = rdbNormal.Enabled;
            }
            catch (Exception ex)
            {
                //例外ログ書込み
                DebugLog.ExceptionWriteLog(
                    ex
                    , this.GetType().FullName          //クラス名
                    , MethodBase.GetCurrentMethod().Name   //メソッド名
                    );
                //処理エラーメッセージ表示（ダイアログ表示；共通メソッド）
                Message.ShowMessageDlg("9999");
                return; //処理を終了する
            }
            finally
            {
                //トレースログ書込み
                DebugLog.WriteTraceLog(
                    DebugLog.TraceLogMode.Out
                    , this.GetType().FullName          //クラス名
                    , MethodBase.GetCurrentMethod().Name   //メソッド名
                    );
            }
        }
        #endregion
    }
}
