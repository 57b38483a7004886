/*
 * Edits one IP fax address entry. The constructor stores the target IPFaxAddress, the settings,
 * and the machine group looked up by ID. Load builds the combo boxes and fills the controls,
 * either from SettingInfo defaults in add mode or from the entry in edit mode, then applies the
 * machine group's enable flags and length limits. Combo rows are CmbItem code/name pairs, so
 * SelectCode and SelectedCode convert between stored codes and the selected row. OK validates the
 * input, rejects a URI unless the URI mode is intranet, and writes only enabled controls back into
 * _ipfax. _finPageLoad keeps values set during loading from counting as user edits.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>IPファクスダイアログ</summary>
    public partial class IPFaxDlg : Form
    {
        /// <summary>ComboBoxのアイテムクラス（FileDlg・SettingDlgと共用）</summary>
        internal class CmbItem
        {
            /// <summary>コンストラクタ</summary>
            /// <param name="code">コード値（アドレスに出力する値）</param>
            /// <param name="dispName">表示名</param>
            public CmbItem(string code, string dispName)
            {
                this.Code = code;
                this.DisplayName = dispName;
            }

            /// <summary>コード値（アドレスに出力する値）</summary>
            public string Code { get; private set; }
            /// <summary>表示名</summary>
            public string DisplayName { get; private set; }

            /// <summary>コンボボックスに表示する文字列</summary>
            public override string ToString()
            {
                // The combo box draws each item through ToString, so the user sees the display
                // name while Code stays the value that is matched by SelectCode and written back.
                return this.DisplayName;
            }
        }

        /// <summary>IPファクスEnable値：SIP（回線選択なし、通信プロトコルはG3/G4）</summary>
        private const int IPFaxEnableSip = 5;
        /// <summary>URI通信モード：イントラネット（URIを指定できるのはこのモードのみ）</summary>
        private const string UriComModeIntranet = "ip_lsv";

        #region フィールド
        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;
        /// <summary>対象機種情報クラス</summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>IPファクスEnable値</summary>
        private int _ipfaxEnable;
        /// <summary>IPファクス情報クラス</summary>
        private IPFaxAddress _ipfax;
        /// <summary>ワンタッチ登録フラグ</summary>
        private bool _oneTouchFlag;
        /// <summary>追加モードフラグ</summary>
        private bool _addFlag;
        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグ</summary>
        private bool _isUpdate;
        /// <summary>ダイアログのロード完了フラグ</summary>
        private bool _finPageLoad;
        /// <summary>コントロールフィールド辞書リスト</summary>
        private FaxDlg.CtrlFieldNameDict _ctrlFldDict = new FaxDlg.CtrlFieldNameDict(new string[,] { { "txtName", "[宛先名]" },
                                                                                                     { "txtFurigana", "[フリガナ]" },
                                                                                                     { "txtOneTouch", "[ワンタッチ名称]" },
                                                                                                     { "txtFaxNo", "[ファクス番号]" },
                                                                                                     { "txtUri", "[URI]" },
                                                                                                     { "txtFCode", "[Fコード]" },
                                                                                                     { "txtPassword", "[パスワード]" },
                                                                                                     { "txtAccessNo", "[アクセス番号]" } });
        #endregion

        #region コンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        public IPFaxDlg()
        {
            // Leaves _sInfo, _mgInfo and _ipfax null, and Load reads all three, so showing the
            // dialog with data needs the parameterized constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipfax">IPファクス追加内容</param>
        /// <param name="sInfo">SettingInfoクラス情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="ipfaxEnable">IPファクスEnable値（1:回線なし、2:2回線、3:6回線、4:8回線、5:SIP）</param>
        /// <param name="oneTouchFlag">ワンタッチ登録フラグ（true:ワンタッチ情報に登録する、false:ワンタッチ情報に登録しない）</param>
        /// <param name="addFlag">追加モードフラグ（true:追加、false:編集）</param>
        public IPFaxDlg(IPFaxAddress ipfax, SettingInfo sInfo, string machineId, int ipfaxEnable, bool oneTouchFlag, bool addFlag)
        {
            this._sInfo = sInfo;
            // The machine group decides which controls stay enabled and the maximum lengths used
            // both in Load and in btnOK_Click.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            this._ipfaxEnable = ipfaxEnable;
            this._ipfax = ipfax;
            this._oneTouchFlag = oneTouchFlag;
            // This runs before Load, so in edit mode the one-touch text box starts empty when
            // one-touch registration is off.
            if (!this._oneTouchFlag)
            {
                //ワンタッチ名称出力しない
                this._ipfax.Cnshort = "";
            }
            this._addFlag = addFlag;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化</summary>
        private void IPFaxDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //コンボボックス初期化
                InitCmb(this.cmbUriFlag, new string[,] { { "false", "ファクス番号" }, { "true", "URI" } });
                // Every combo is filled before any SelectCode call, because SelectCode matches
                // codes only against items already added. Row 0 of each list is the fallback when
                // a stored code has no match.
                InitCmb(this.cmbUriComMode, new string[,] { { "ip_lsv", "イントラネット" }, { "ip_ngn", "NGN" },
                                                            { "ip_ngnmnum", "NGNマイナンバー" }, { "ip_gw", "VoIPゲートウェイ" } });
                InitCmb(this.cmbSendSpeed, new string[,] { { "4800", "4,800bps" }, { "9600", "9,600bps" },
                                                           { "14400", "14,400bps" }, { "33600", "33,600bps" } });
                InitCmb(this.cmbInternational, new string[,] { { "domestic", "国内送信" }, { "international1", "国際送信(1)" },
                                                               { "international2", "国際送信(2)" }, { "international3", "国際送信(3)" } });
                // 回線数はIPファクスEnable値で決まる（2:2回線、3:6回線、4:8回線、それ以外は自動選択のみ）
                int lineCount = 0;
                // Example: ipfaxEnable 3 gives lineCount 6, while 1 and 5 (SIP) hit no case and
                // keep 0.
                switch (this._ipfaxEnable)
                {
                    case 2:
                        lineCount = 2;
                        break;
                    case 3:
                        lineCount = 6;
                        break;
                    case 4:
                        lineCount = 8;
                        break;
                }
                // One extra row holds auto after the numbered lines. With lineCount 6 the array
                // has 7 rows: line1 to line6 at indexes 0 to 5 and auto at 6. With lineCount 0 it
                // holds only auto.
                string[,] lines = new string[lineCount + 1, 2];
                for (int i = 0; i < lineCount; i++)
                {
                    lines[i, 0] = "line" + (i + 1);
                    lines[i, 1] = "回線" + (i + 1);
                }
                lines[lineCount, 0] = "auto";
                lines[lineCount, 1] = "自動選択";
                InitCmb(this.cmbNetSend, lines);
                // SIP machines list G3/G4 and the others ECM/G3, so the same stored protocol code
                // can be missing from one list and fall back to its first row.
                if (this._ipfaxEnable == IPFaxEnableSip)
                {
                    InitCmb(this.cmbFaxProtocol, new string[,] { { "g3", "G3" }, { "g4", "G4" } });
                }
                else
                {
                    InitCmb(this.cmbFaxProtocol, new string[,] { { "ecm", "ECM" }, { "g3", "G3" } });
                }

                if (this._addFlag)
                {
                    //追加モード（既定値はSettingInfoから）
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";
                    // Add mode takes every default from the _ip settings of SettingInfo, plus the
                    // general access code.
                    this.txtFaxNo.Text = this._sInfo.DialData_ip;
                    this.txtUri.Text = this._sInfo.Uri_ip;
                    this.txtFCode.Text = this._sInfo.FaxSub_ip;
                    this.txtPassword.Text = this._sInfo.FaxPwd_ip;
                    SelectCode(this.cmbUriFlag, CommonUtil.IsTrueSIVal(this._sInfo.UriFlag_ip) ? "true" : "false");
                    // 設定値 2:NGN 3:イントラネット 4:VoIPゲートウェイ 5:NGNマイナンバー（0:自動などは先頭項目）
                    string uriComMode = "";
                    // Example: UriComMode_ip "4" becomes ip_gw. "0" or any unlisted value leaves
                    // an empty code, and SelectCode turns that into row 0, ip_lsv.
                    switch (this._sInfo.UriComMode_ip)
                    {
                        case "2":
                            uriComMode = "ip_ngn";
                            break;
                        case "3":
                            uriComMode = "ip_lsv";
                            break;
                        case "4":
                            uriComMode = "ip_gw";
                            break;
                        case "5":
                            uriComMode = "ip_ngnmnum";
                            break;
                    }
                    SelectCode(this.cmbUriComMode, uriComMode);
                    SelectCode(this.cmbSendSpeed, this._sInfo.TxStartSpeed_ip);
                    // Example: ComMode_ip "0" selects domestic and "2" builds international2. A
                    // built code with no matching item selects domestic, the first row.
                    SelectCode(this.cmbInternational, "0".Equals(this._sInfo.ComMode_ip) ? "domestic" : "international" + this._sInfo.ComMode_ip);
                    // Example: LineSelect_ip "9" selects auto and "3" builds line3. If that line
                    // is not listed, row 0 is selected, which is line1, or auto when lineCount is
                    // 0.
                    SelectCode(this.cmbNetSend, "9".Equals(this._sInfo.LineSelect_ip) ? "auto" : "line" + this._sInfo.LineSelect_ip);
                    // CSV取込の既定値と同じ：通信モードG3・G4ならg4、それ以外はECM送信 0:ecm 1:g3
                    SelectCode(this.cmbFaxProtocol, "1".Equals(this._sInfo.ComProtocol_ip) ? "g4" : ("1".Equals(this._sInfo.FaxProtocol_ip) ? "g3" : "ecm"));
                    // The protocol code chosen above may not be in the list: g4 on a non-SIP
                    // machine falls back to ecm, and ecm on a SIP machine falls back to g3.
                    this.txtAccessNo.Text = this._sInfo.AccessCode;
                }
                else
                {
                    //編集モード
                    this.txtName.Text = this._ipfax.Cn;
                    // Stored codes are matched as they are. An empty or unknown code shows row 0,
                    // and if OK is pressed with that combo enabled, that row's code is written
                    // back.
                    this.txtFurigana.Text = this._ipfax.Cnread;
                    this.txtOneTouch.Text = this._ipfax.Cnshort;
                    this.txtFaxNo.Text = this._ipfax.Dialdata;
                    this.txtUri.Text = this._ipfax.Uri;
                    this.txtFCode.Text = this._ipfax.Sub;
                    this.txtPassword.Text = this._ipfax.Pwd;
                    SelectCode(this.cmbUriFlag, CommonUtil.IsTrueString(this._ipfax.Uriflag) ? "true" : "false");
                    SelectCode(this.cmbUriComMode, this._ipfax.Uricommode);
                    SelectCode(this.cmbSendSpeed, this._ipfax.Txstartspeed);
                    SelectCode(this.cmbInternational, this._ipfax.Commode);
                    SelectCode(this.cmbNetSend, this._ipfax.Lineselect);
                    SelectCode(this.cmbFaxProtocol, this._ipfax.Faxprotocol);
                    this.txtAccessNo.Text = this._ipfax.Accesscode;
                }
                // 機種による制限（使用可否・最大バイト数）
                EMailDlg.SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                // These calls run after the values are filled. btnOK_Click later writes back only
                // the controls that are left enabled here.
                EMailDlg.SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                EMailDlg.SetControlPropByMGVal(this.cmbUriFlag, this._mgInfo.UriFlag_ip);
                EMailDlg.SetControlPropByMGVal(this.txtFaxNo, this._mgInfo.Dialdata_ip);
                EMailDlg.SetControlPropByMGVal(this.txtUri, this._mgInfo.Uri_ip);
                EMailDlg.SetControlPropByMGVal(this.cmbUriComMode, this._mgInfo.UriComMode_ip);
                EMailDlg.SetControlPropByMGVal(this.txtFCode, this._mgInfo.Sub_ip);
                EMailDlg.SetControlPropByMGVal(this.txtPassword, this._mgInfo.Pwd_ip);
                EMailDlg.SetControlPropByMGVal(this.cmbSendSpeed, this._mgInfo.Txstartspeed_ip);
                EMailDlg.SetControlPropByMGVal(this.cmbInternational, this._mgInfo.Commode_ip);
                EMailDlg.SetControlPropByMGVal(this.cmbNetSend, this._mgInfo.Lineselect_ip);
                EMailDlg.SetControlPropByMGVal(this.cmbFaxProtocol, this._mgInfo.Faxprotocol_ip);
                // 回線が1つしかない機種では回線選択を出さない（自動選択を出力する）
                this.cmbNetSend.Visible = lineCount > 0;
                // Hiding the combo leaves its Enabled state unchanged, so when it is enabled
                // btnOK_Click still writes its code, which is auto when lineCount is 0.
                this.lblNetSend.Visible = this.cmbNetSend.Visible;
                // Called directly so the visible field matches the loaded flag whether or not
                // selecting the flag raised a change event.
                ShowFaxNoOrUri(IsUriSelected());

                // ワンタッチ登録時はワンタッチ名称を出し、アクセス番号は出さない
                EMailDlg.SetOneTouchAndAccessNo(this._oneTouchFlag, this._mgInfo, this.lblLine1, this.lblOneTouch, this.txtOneTouch, this.lblAccessNo, this.txtAccessNo);
                // Assigned after SetOneTouchAndAccessNo, so this limit overrides any MaxLength
                // that call sets; btnOK_Click validates against the same constant.
                this.txtAccessNo.MaxLength = CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES;

                // Set last. Until now, cmbUriFlag_SelectedIndexChanged skips moving text and
                // Value_Changed ignores changes. If an exception stops the load earlier, the flag
                // stays false.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // The error is logged and reported with message 9999, and the form still opens
                // with whatever controls were filled before the failure.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>ファクス番号/URI切り替えイベント</summary>
        private void cmbUriFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                bool isUri = IsUriSelected();
                // Example: after loading, switching from fax number to URI with 123 typed moves
                // 123 into txtUri and empties txtFaxNo; switching back moves it the other way.
                // Before loading completes nothing moves, so both loaded values stay.
                if (this._finPageLoad)
                {
                    // 一覧での切り替えと同じく、入力済みの値を切り替え先へ引き継ぐ
                    TextBox from = isUri ? this.txtFaxNo : this.txtUri;
                    TextBox to = isUri ? this.txtUri : this.txtFaxNo;
                    to.Text = from.Text;
                    from.Text = "";
                }
                // Visibility is updated in both cases, including while Load selects the flag.
                ShowFaxNoOrUri(isUri);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>OKボタンを押した時の処理</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // isUri chooses which of fax number and URI is validated, and whether the intranet
                // rule below applies.
                bool isUri = IsUriSelected();
                //テキストボックスの属性チェックリスト作成（使用不可のものはチェックしない）
                List<TextChecker> chkrList = new List<TextChecker>();
                chkrList.Add(new TextChecker(this.txtName, this._mgInfo.Cn, false));                   // nameは必須入力扱い
                chkrList.Add(new TextChecker(this.txtFurigana, this._mgInfo.Cnread, true));
                chkrList.Add(new TextChecker(this.txtOneTouch, this._mgInfo.Cnshort, true));
                // Only the visible field of the pair is checked, each against its own machine
                // group length and character type.
                if (isUri)
                {
                    chkrList.Add(new TextChecker(this.txtUri, this._mgInfo.Uri_ip.MaxLength, TextChecker.CheckType.Ascii, false));
                }
                else
                {
                    chkrList.Add(new TextChecker(this.txtFaxNo, this._mgInfo.Dialdata_ip.MaxLength, TextChecker.CheckType.DialData, false));
                }
                chkrList.Add(new TextChecker(this.txtFCode, this._mgInfo.Sub_ip.MaxLength, TextChecker.CheckType.FaxPass, true));
                chkrList.Add(new TextChecker(this.txtPassword, this._mgInfo.Pwd_ip.MaxLength, TextChecker.CheckType.FaxPass, true));
                chkrList.Add(new TextChecker(this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true));
                //チェック
                if (!EMailDlg.CheckAll(this, chkrList, this._ctrlFldDict))
                {
                    // On failed validation, returns without setting DialogResult or touching
                    // _ipfax.
                    return;
                }
                // URIを指定できるのはURI通信モードがイントラネットの場合のみ
                string uriComMode = this.cmbUriComMode.Enabled ? SelectedCode(this.cmbUriComMode) : this._ipfax.Uricommode;
                // When the mode combo is disabled, the mode stored on the entry is used instead.
                // Example: URI with ip_ngn shows message 3023 and returns focus to the flag combo;
                // a fax number passes with any mode.
                if (isUri && !UriComModeIntranet.Equals(uriComMode))
                {
                    Message.ShowMessageDlg("3023", "[ファクス番号/URI]");
                    this.cmbUriFlag.Focus();
                    return;
                }

                //使用可能なコントロールの値のみ出力する
                CommonUtil.OutputAddressCommonData(this._ipfax,
                    this.txtName.Enabled, this.txtName.Text,
                    this.txtFurigana.Enabled, this.txtFurigana.Text,
                    this.txtOneTouch.Enabled, this.txtOneTouch.Text,
                    this.txtAccessNo.Enabled, this.txtAccessNo.Text);
                // Each value is written only when its control is enabled, so fields the machine
                // group disables keep what _ipfax already held. Fax number and URI are both
                // written when enabled, including the hidden one.
                if (this.cmbUriFlag.Enabled)
                {
                    this._ipfax.Uriflag = isUri ? "true" : "false";
                }
                if (this.txtFaxNo.Enabled)
                {
                    this._ipfax.Dialdata = this.txtFaxNo.Text;
                }
                if (this.txtUri.Enabled)
                {
                    this._ipfax.Uri = this.txtUri.Text;
                }
                if (this.cmbUriComMode.Enabled)
                {
                    // This is the same mode that was checked against the intranet rule above.
                    this._ipfax.Uricommode = uriComMode;
                }
                if (this.txtFCode.Enabled)
                {
                    this._ipfax.Sub = this.txtFCode.Text;
                }
                if (this.txtPassword.Enabled)
                {
                    this._ipfax.Pwd = this.txtPassword.Text;
                }
                if (this.cmbSendSpeed.Enabled)
                {
                    this._ipfax.Txstartspeed = SelectedCode(this.cmbSendSpeed);
                }
                if (this.cmbInternational.Enabled)
                {
                    this._ipfax.Commode = SelectedCode(this.cmbInternational);
                }
                if (this.cmbNetSend.Enabled)
                {
                    this._ipfax.Lineselect = SelectedCode(this.cmbNetSend);
                }
                if (this.cmbFaxProtocol.Enabled)
                {
                    this._ipfax.Faxprotocol = SelectedCode(this.cmbFaxProtocol);
                }
                // Reached only after every write has succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception during write-back cancels the dialog, but fields already written
                // stay changed on _ipfax.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>コントロールに値が設定された時のイベント処理</summary>
        private void Value_Changed(object sender, EventArgs e)
        {
            // ロード中の値設定は更新として扱わない
            if (this._finPageLoad)
            {
                // Once true, it stays true; only the IsUpdate setter can reset it.
                this._isUpdate = true;
            }
        }
        #endregion

        #region プライベートメソッド定義
        /// <summary>URIが選択されているか</summary>
        private bool IsUriSelected()
        {
            // True only when the selected row's code is exactly "true".
            return "true".Equals(SelectedCode(this.cmbUriFlag));
        }

        /// <summary>ファクス番号とURIのどちらの入力欄を出すかを切り替える</summary>
        /// <param name="isUri">true:URI、false:ファクス番号</param>
        private void ShowFaxNoOrUri(bool isUri)
        {
            // Each label follows its box, so only one of the fax number and URI pairs shows at a
            // time.
            this.lblUri.Visible = isUri;
            this.txtUri.Visible = isUri;
            this.lblFaxNo.Visible = !isUri;
            this.txtFaxNo.Visible = !isUri;
        }

        /// <summary>コンボボックスの初期化</summary>
        /// <param name="cmb">対象のコンボボックス</param>
        /// <param name="items">コード値と表示名の組</param>
        internal static void InitCmb(ComboBox cmb, string[,] items)
        {
            // Clearing first lets the same combo be refilled. Rows are added in array order, so
            // items[0] becomes the fallback row for SelectCode.
            cmb.Items.Clear();
            for (int i = 0; i < items.GetLength(0); i++)
            {
                cmb.Items.Add(new CmbItem(items[i, 0], items[i, 1]));
            }
        }

        /// <summary>コード値に一致するアイテムを選択する（一致しない場合は先頭を選択）</summary>
        /// <param name="cmb">対象のコンボボックス</param>
        /// <param name="code">コード値</param>
        internal static void SelectCode(ComboBox cmb, string code)
        {
            // Starting at 0 means an unmatched or null code selects the first row. Codes are
            // compared exactly, and the first match wins when codes repeat.
            int idx = 0;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                if (((CmbItem)cmb.Items[i]).Code == code)
                {
                    idx = i;
                    break;
                }
            }
            // In WinForms this raises SelectedIndexChanged only when the index actually changes.
            cmb.SelectedIndex = idx;
        }

        /// <summary>選択中アイテムのコード値を取得する</summary>
        /// <param name="cmb">対象のコンボボックス</param>
        private static string SelectedCode(ComboBox cmb)
        {
            // Casts SelectedItem, so the combo must hold CmbItem rows from InitCmb and have a row
            // selected.
            return ((CmbItem)cmb.SelectedItem).Code;
        }

        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグをセット/ゲットする</summary>
        public bool IsUpdate
        {
            get { return this._isUpdate; }
            set { this._isUpdate = value; }
        }
        #endregion
    }
}
