/*
 * Shows a settings dialog that loads the current default destination values from a SettingInfo
 * object into text boxes, check boxes, combo boxes and checked lists, lets the user edit them, and
 * writes them back on OK. Choice controls are filled from fixed code/label tables. Each entry is
 * wrapped in an IPFaxDlg.CmbItem so that its code can be read back later. The machine-group combo
 * is built from SettingInfo when the dialog loads. On OK, the inputs are checked in a fixed order
 * and checking stops at the first error. SettingInfo then pulls the edited values through this
 * form's explicit ISettingInfoDefaultValuesServer getters and updates the registry and the
 * settings file. The SettingInfo given to the constructor is the shared state: Load reads it, the
 * combo getters fall back to it, and OK writes into it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>設定ダイアログ（宛先の初期値とログ保存期間を編集する）</summary>
    /// <remarks>
    /// 編集した値は SettingInfo.ISettingInfoDefaultValuesServer として SettingInfo に渡す。
    /// SetDefaultValuesWithoutValidation は値を検査しないので、OK時に GetDefaultRegValue と同じ検査を行う。
    /// </remarks>
    public partial class SettingDlg : Form, SettingInfo.ISettingInfoDefaultValuesServer
    {
        #region 固定リスト
        /// <summary>Iファクスモード選択 (RegDwIFaxMode)</summary>
        private static readonly string[,] IFAXMODE_ITEMS = { { "0", "シンプルモード" }, { "1", "フルモード" } };
        /// <summary>ダイレクト送信 (RegDwIFaxMode、"0"がダイレクト送信する)</summary>
        private static readonly string[,] IFAXDIRECTMODE_ITEMS = { { "0", "する" }, { "1", "しない" } };
        /// <summary>用紙サイズ（先頭のA4は必須）</summary>
        private static readonly string[,] PAPERSIZE_ITEMS = { { "A4", "A4" }, { "B4", "B4" }, { "A3", "A3" } };
        /// <summary>白黒圧縮方式（先頭のMHは必須）</summary>
        private static readonly string[,] BWCOMPRESSIONTYPE_ITEMS = { { "MH", "MH" }, { "MR", "MR" }, { "MMR", "MMR" } };
        /// <summary>白黒解像度（先頭の21+22は必須）</summary>
        private static readonly string[,] BWRESOLUTION_ITEMS = { { "21", "200x100" }, { "22", "200x200" }, { "24", "200x400" },
                                                                 { "33", "300x300" }, { "44", "400x400" }, { "66", "600x600" } };
        /// <summary>カラー解像度（先頭の11は必須）</summary>
        private static readonly string[,] CLRESOLUTION_ITEMS = { { "11", "100x100" }, { "22", "200x200" }, { "33", "300x300" },
                                                                 { "44", "400x400" }, { "66", "600x600" } };
        /// <summary>送信スタートスピード (RegSzTxStartSpeed)</summary>
        private static readonly string[,] TXSTARTSPEED_ITEMS = { { "4800", "4,800bps" }, { "9600", "9,600bps" },
                                                                 { "14400", "14,400bps" }, { "33600", "33,600bps" } };
        /// <summary>国際送信 (RegDwComMode)</summary>
        private static readonly string[,] COMMODE_ITEMS = { { "0", "国内送信" }, { "1", "国際送信(1)" },
                                                            { "2", "国際送信(2)" }, { "3", "国際送信(3)" } };
        /// <summary>ECM送信 (RegDwFaxProtocol、"0"がECM)</summary>
        private static readonly string[,] FAXPROTOCOL_ITEMS = { { "0", "する" }, { "1", "しない" } };
        /// <summary>回線選択 (RegDwLineSelect)</summary>
        private static readonly string[,] LINESELECT_ITEMS = { { "1", "回線1" }, { "2", "回線2" }, { "3", "回線3" },
                                                               { "4", "回線4" }, { "5", "回線5" }, { "6", "回線6" },
                                                               { "7", "回線7" }, { "8", "回線8" }, { "9", "自動選択" } };
        /// <summary>通信モード (RegDwComProtocol)</summary>
        private static readonly string[,] COMPROTOCOL_ITEMS = { { "0", "G3のみ" }, { "1", "G3・G4" } };
        /// <summary>宛先の指定 (RegDwUriFlag)</summary>
        private static readonly string[,] URIFLAG_ITEMS = { { "0", "ファクス番号" }, { "1", "URI" } };
        /// <summary>URI通信モード (RegDwUriComMode)</summary>
        private static readonly string[,] URICOMMODE_ITEMS = { { "0", "自動" }, { "1", "IP-G3" }, { "2", "NGN" },
                                                               { "3", "イントラネット" }, { "4", "VoIPゲートウェイ" },
                                                               { "5", "NGNマイナンバー" } };
        /// <summary>ファイルプロトコル (RegDwFileProtocol)</summary>
        private static readonly string[,] FILEPROTOCOL_ITEMS = { { "80", "SMB" }, { "81", "FTP" },
                                                                 { "82", "IPX/SPX" }, { "83", "WebDAV" } };
        /// <summary>標準で選択する宛先の種類</summary>
        private static readonly string[,] MODELDEFAULTTYPE_ITEMS = { { "10", "グループ" }, { "30", "Eメール" },
                                                                     { "40", "Iファクス(シンプル)" }, { "41", "Iファクス(フル)" },
                                                                     { "50", "ファクス(G3:1回線)" }, { "51", "ファクス(G3:2回線)" },
                                                                     { "52", "ファクス(G3:6回線)" }, { "53", "ファクス(G3:8回線)" },
                                                                     { "54", "ファクス(G4)" },
                                                                     { "60", "IPファクス(1回線)" }, { "61", "IPファクス(2回線)" },
                                                                     { "62", "IPファクス(6回線)" }, { "63", "IPファクス(8回線)" },
                                                                     { "64", "IPファクス(G4)" },
                                                                     { "80", "ファイル(SMB)" }, { "81", "ファイル(FTP)" },
                                                                     { "82", "ファイル(IPX/SPX)" }, { "83", "ファイル(WebDAV)" },
                                                                     { "90", "標準の宛先表" }, { "91", "ワンタッチ宛先表" } };
        #endregion

        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        /// <param name="sInfo">SettingInfoクラス情報（OK時に更新する）</param>
        public SettingDlg(SettingInfo sInfo)
        {
            // The SettingInfo is kept for the dialog's whole lifetime because SettingDlg_Load
            // reads from it, and GetCode falls back to its current values when a combo has nothing
            // selected.
            this._sInfo = sInfo;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化：各コントロールに現在の設定値を表示する</summary>
        private void SettingDlg_Load(object sender, EventArgs e)
        {
            try
            {
                // The In trace is paired with the Out trace in the finally block, so the Out entry
                // is written even when filling the controls throws.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                //Eメール/Iファクス
                this.txtMailAddress.Text = this._sInfo.MailAddress;
                // IsOn treats every value except "0" as on, so a null or empty stored flag shows
                // as checked.
                this.chkEMailPartial.Checked = IsOn(this._sInfo.EMailPartial);
                this.txtIFaxAddress.Text = this._sInfo.IFaxAddress;
                this.txtTransSvcStr1.Text = this._sInfo.TransSvcStr1;
                this.txtTransSvcStr2.Text = this._sInfo.TransSvcStr2;
                // SetCombo selects the entry whose code equals the stored value. If the stored
                // value is not in the table, nothing is selected, and the matching getter then
                // returns the stored value unchanged.
                SetCombo(this.cmbIFaxMode, IFAXMODE_ITEMS, this._sInfo.IFaxMode);
                SetCombo(this.cmbIFaxDirectMode, IFAXDIRECTMODE_ITEMS, this._sInfo.IFaxDirectMode);
                this.chkIFaxPartial.Checked = IsOn(this._sInfo.IFaxPartial);
                this.chkIFaxClReception.Checked = IsOn(this._sInfo.IFaxClReception);
                // Each code found in the stored array is checked. The tables keep the mandatory
                // code first (A4, MH, 21+22, 11), and CheckRequired depends on that order when it
                // runs a prefix test on the joined codes.
                SetCheckList(this.clbBwPaperSize, PAPERSIZE_ITEMS, this._sInfo.BwPaperSize);
                SetCheckList(this.clbBwCompressionType, BWCOMPRESSIONTYPE_ITEMS, this._sInfo.BwCompressionType);
                SetCheckList(this.clbBwResolution, BWRESOLUTION_ITEMS, this._sInfo.BwResolution);
                SetCheckList(this.clbClPaperSize, PAPERSIZE_ITEMS, this._sInfo.ClPaperSize);
                SetCheckList(this.clbClResolution, CLRESOLUTION_ITEMS, this._sInfo.ClResolution);
                //ファクス
                this.txtDialData.Text = this._sInfo.DialData;
                this.txtFaxSub.Text = this._sInfo.FaxSub;
                this.txtFaxPwd.Text = this._sInfo.FaxPwd;
                SetCombo(this.cmbTxStartSpeed, TXSTARTSPEED_ITEMS, this._sInfo.TxStartSpeed);
                SetCombo(this.cmbComMode, COMMODE_ITEMS, this._sInfo.ComMode);
                SetCombo(this.cmbFaxProtocol, FAXPROTOCOL_ITEMS, this._sInfo.FaxProtocol);
                // For example, a stored LineSelect of "9" matches the ninth row of
                // LINESELECT_ITEMS, so index 8 is selected.
                SetCombo(this.cmbLineSelect, LINESELECT_ITEMS, this._sInfo.LineSelect);
                SetCombo(this.cmbComProtocol, COMPROTOCOL_ITEMS, this._sInfo.ComProtocol);
                //IPファクス
                SetCombo(this.cmbUriFlag_ip, URIFLAG_ITEMS, this._sInfo.UriFlag_ip);
                this.txtDialData_ip.Text = this._sInfo.DialData_ip;
                this.txtUri_ip.Text = this._sInfo.Uri_ip;
                this.txtFaxSub_ip.Text = this._sInfo.FaxSub_ip;
                this.txtFaxPwd_ip.Text = this._sInfo.FaxPwd_ip;
                // The IP fax tab reuses the same speed, mode, protocol and line tables as the fax
                // tab, so changing a shared table changes both tabs.
                SetCombo(this.cmbTxStartSpeed_ip, TXSTARTSPEED_ITEMS, this._sInfo.TxStartSpeed_ip);
                SetCombo(this.cmbComMode_ip, COMMODE_ITEMS, this._sInfo.ComMode_ip);
                SetCombo(this.cmbFaxProtocol_ip, FAXPROTOCOL_ITEMS, this._sInfo.FaxProtocol_ip);
                SetCombo(this.cmbLineSelect_ip, LINESELECT_ITEMS, this._sInfo.LineSelect_ip);
                SetCombo(this.cmbComProtocol_ip, COMPROTOCOL_ITEMS, this._sInfo.ComProtocol_ip);
                SetCombo(this.cmbUriComMode_ip, URICOMMODE_ITEMS, this._sInfo.UriComMode_ip);
                //ファイル
                SetCombo(this.cmbFileProtocol, FILEPROTOCOL_ITEMS, this._sInfo.FileProtocol);
                this.txtFileHost.Text = this._sInfo.FileHost;
                this.txtFilePath.Text = this._sInfo.FilePath;
                this.txtFileUser.Text = this._sInfo.FileUser;
                this.txtFilePwd.Text = this._sInfo.FilePwd;
                this.chkPwdInputFlag.Checked = IsOn(this._sInfo.PwdInputFlag);
                //その他
                List<MachineGroupInfo> mgList = this._sInfo.GetMachineGroupList();
                // An empty group list gives an array with zero rows and an empty combo. The
                // ModelId getter then returns the stored ModelId unchanged.
                string[,] mgItems = new string[mgList.Count, 2];
                for (int i = 0; i < mgList.Count; i++)
                {
                    mgItems[i, 0] = mgList[i].MachineGroupId;
                    mgItems[i, 1] = mgList[i].MachineGroupName;
                }
                SetCombo(this.cmbModelId, mgItems, this._sInfo.ModelId);
                SetCheckList(this.clbModelDefaultType, MODELDEFAULTTYPE_ITEMS, this._sInfo.ModelDefaultType);
                this.txtAccessCode.Text = this._sInfo.AccessCode;
                // The log retention period is shown as raw text here. It is only checked as a
                // number when OK is pressed.
                this.txtLogTime.Text = this._sInfo.LogTime;
            }
            catch (Exception ex)
            {
                // Any failure while filling the controls is logged and reported with message 9999.
                // Setting DialogResult to Cancel then reports the dialog as cancelled to the
                // caller.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                this.DialogResult = DialogResult.Cancel;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>OKボタン：入力値を検査し、レジストリと設定ファイルへ保存する</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // CheckInput chains its checks with &&, so once one check fails, the later checks
                // and their validators are not evaluated at all. Only the first error is shown,
                // and focus moves to that control.
                if (!CheckInput())
                {
                    // This path sets no DialogResult, so the dialog stays open for the user to
                    // correct the field. Nothing has been written to SettingInfo yet.
                    return;
                }
                // This runs only after CheckInput passes. It receives this form as the value
                // source, so the interface getters read the controls' state as it is at this
                // moment.
                this._sInfo.SetDefaultValuesWithoutValidation(this);
                // The registry is updated before the file. If UpdateReg throws, UpdateFile is
                // never reached and the handler ends in one of the catch blocks with Cancel.
                this._sInfo.UpdateReg();
                this._sInfo.UpdateFile();
                // OK is set only when validation, the value transfer and both updates all
                // completed without throwing.
                this.DialogResult = DialogResult.OK;
            }
            catch (AddressEditorException ex)
            {
                // 9011:レジストリ更新失敗 / 3022:設定ファイル更新失敗
                this.DialogResult = DialogResult.Cancel;
                // The message code comes from the exception itself, so each update step can report
                // its own code, as listed in the comment above.
                Message.ShowMessageDlg(ex.GetErrorCode());
            }
            catch (Exception ex)
            {
                // Any other exception ends here with message 9999. This includes the cast in
                // ShowError failing when a checked control is not placed directly on a TabPage.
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
        #endregion

        #region 入力チェック
        /// <summary>GetDefaultRegValueが読み込み時に行うのと同じ検査を入力値に行う</summary>
        /// <returns>true:すべて正常 / false:エラーを表示した</returns>
        private bool CheckInput()
        {
            // 先頭から順に検査し、最初のエラーだけを表示する
            return CheckText(this.txtMailAddress, "[Eメールアドレス]", CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES,
                       CommonUtil.ChkString(this.txtMailAddress.Text, true, true))
                && CheckText(this.txtIFaxAddress, "[Iファクスアドレス]", CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES,
                       CommonUtil.ChkString(this.txtIFaxAddress.Text, true, true))
                && CheckText(this.txtTransSvcStr1, "[定型文１]", CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES,
                       CommonUtil.ChkString(this.txtTransSvcStr1.Text, true, true))
                && CheckText(this.txtTransSvcStr2, "[定型文２]", CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES,
                       CommonUtil.ChkString(this.txtTransSvcStr2.Text, true, true))
                && CheckRequired(this.clbBwPaperSize, "[用紙サイズ(A4)]", "A4")
                && CheckRequired(this.clbBwCompressionType, "[圧縮方式(MH)]", "MH")
                && CheckRequired(this.clbBwResolution, "[解像度(200x100,200x200)]", "21+22")
                && CheckRequired(this.clbClPaperSize, "[用紙サイズ（カラー）(A4)]", "A4")
                && CheckRequired(this.clbClResolution, "[解像度（カラー）(100x100)]", "11")
                && CheckText(this.txtDialData, "[ファクス番号]", int.MaxValue, CommonUtil.ValidateRegSzDialdata(this.txtDialData.Text))
                && CheckText(this.txtFaxSub, "[Fコード]", CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES, CommonUtil.ChkPass(this.txtFaxSub.Text))
                && CheckText(this.txtFaxPwd, "[パスワード]", CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES, CommonUtil.ChkPass(this.txtFaxPwd.Text))
                && CheckText(this.txtDialData_ip, "[ファクス番号]", int.MaxValue, CommonUtil.ValidateRegSzDialdata(this.txtDialData_ip.Text))
                && CheckText(this.txtUri_ip, "[URI]", CommonUtil.REG_DEFAULT_URI_MAXBYTES, CommonUtil.ChkString(this.txtUri_ip.Text, true, true))
                && CheckText(this.txtFaxSub_ip, "[Fコード]", CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES, CommonUtil.ChkPass(this.txtFaxSub_ip.Text))
                && CheckText(this.txtFaxPwd_ip, "[パスワード]", CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES, CommonUtil.ChkPass(this.txtFaxPwd_ip.Text))
                && CheckText(this.txtFileHost, "[ホスト名]", CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES, true)
                && CheckText(this.txtFilePath, "[パス]", CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES, true)
                && CheckText(this.txtFileUser, "[ユーザ名]", CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES, true)
                && CheckText(this.txtFilePwd, "[パスワード]", CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES, CommonUtil.ChkString(this.txtFilePwd.Text, true, true))
                && CheckText(this.txtAccessCode, "[アクセス番号]", CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES,
                       this.txtAccessCode.Text.Length == 0 || CommonUtil.ChkNumeric(this.txtAccessCode.Text))
                && CheckText(this.txtLogTime, "[ログ保存期間]", int.MaxValue,
                       CommonUtil.ChkNumericValue(this.txtLogTime.Text, 1, 0, CommonUtil.LOGTIME_MAX));
        }

        /// <summary>テキストの長さと文字を検査し、エラー時はメッセージを表示してコントロールへ移動する</summary>
        /// <param name="ctrl">対象コントロール</param>
        /// <param name="fieldName">メッセージに表示するフィールド名</param>
        /// <param name="maxBytes">最大バイト数</param>
        /// <param name="valid">文字・値の検査結果</param>
        /// <returns>true:正常 / false:エラー</returns>
        private bool CheckText(Control ctrl, string fieldName, int maxBytes, bool valid)
        {
            // A null code means no error. ShowError turns null into true without showing anything.
            string code = null;
            // The byte length is checked first, with a minimum of 0. Text that is too long
            // therefore reports 3009 even when its content would also fail the validity check.
            if (!CommonUtil.ChkStringBytes(ctrl.Text, 0, maxBytes))
            {
                code = "3009";
            }
            else if (!valid)
            {
                // 空欄が許されない値（ログ保存期間）が空のときは未入力とする
                code = (ctrl.Text.Length == 0) ? "3008" : "3010";
            }
            // For example, an empty log period that ChkNumericValue rejects gives 3008, while
            // "abc" gives 3010. Dial numbers and the log period pass int.MaxValue, so only their
            // validators decide. Host, path and user pass true, so only their byte length is
            // checked. An empty access code is accepted; otherwise it must pass ChkNumeric.
            return ShowError(ctrl, fieldName, code);
        }

        /// <summary>チェックリストの値が必須の先頭要素で始まるかを検査する</summary>
        /// <param name="clb">対象チェックリスト</param>
        /// <param name="fieldName">メッセージに表示するフィールド名</param>
        /// <param name="head">値の先頭に必要な文字列</param>
        /// <returns>true:正常 / false:エラー</returns>
        private bool CheckRequired(CheckedListBox clb, string fieldName, string head)
        {
            // The checked codes come back in table order and are joined with "+". If a resolution
            // list has 21, 22 and 33 checked, the result is "21+22+33", which starts with "21+22"
            // and passes. If only 22 and 24 are checked, the result is "22+24", which fails with
            // 3008. Because the mandatory codes are the first table rows, this prefix test amounts
            // to requiring that all of them are checked.
            return ShowError(clb, fieldName, string.Join("+", GetCheckedCodes(clb)).StartsWith(head) ? null : "3008");
        }

        /// <summary>エラーコードがあればメッセージを表示し、コントロールのあるタブを開いてフォーカスする</summary>
        /// <returns>true:エラーなし / false:エラー</returns>
        private bool ShowError(Control ctrl, string fieldName, string code)
        {
            // A null code means the field passed, and the chain of && in CheckInput continues to
            // the next check.
            if (code == null)
            {
                return true;
            }
            Message.ShowMessageDlg(code, fieldName);
            // The control's direct parent must be a TabPage of tabSetting, or the cast throws. The
            // tab is selected before Focus is called, because a control on a hidden tab cannot
            // take focus.
            this.tabSetting.SelectedTab = (TabPage)ctrl.Parent;
            ctrl.Focus();
            return false;
        }
        #endregion

        #region コントロール操作
        /// <summary>"0"以外をオンとみなす</summary>
        private static bool IsOn(string value)
        {
            // For example, "1" gives true, "0" gives false, and null or "" give true.
            return !"0".Equals(value);
        }

        /// <summary>フラグ値（"1"/"0"）に変換する</summary>
        private static string ToFlag(CheckBox chk)
        {
            // Only "1" or "0" is written back. A stored flag such as "2" shows as checked and is
            // saved as "1" on OK.
            return chk.Checked ? "1" : "0";
        }

        /// <summary>コンボボックスにアイテムを設定し、現在値を選択する</summary>
        /// <param name="cmb">対象コンボボックス</param>
        /// <param name="items">コード値と表示名の一覧</param>
        /// <param name="value">現在値（一覧にない場合は未選択）</param>
        private static void SetCombo(ComboBox cmb, string[,] items, string value)
        {
            // The items are cleared first so that filling the same combo again does not duplicate
            // its entries.
            cmb.Items.Clear();
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // Each code/label pair is wrapped in a CmbItem. GetCode and GetCheckedCodes read
                // the Code of that wrapper back.
                cmb.Items.Add(new IPFaxDlg.CmbItem(items[i, 0], items[i, 1]));
                // Equals with a null value is false, so a null stored value selects nothing.
                if (items[i, 0].Equals(value))
                {
                    // Index i is valid because item i was added just before this line. If several
                    // rows shared a code, the last match would stay selected.
                    cmb.SelectedIndex = i;
                }
            }
        }

        /// <summary>コンボボックスで選択中のコード値を取得する</summary>
        /// <param name="cmb">対象コンボボックス</param>
        /// <param name="current">未選択時に返す現在値</param>
        private static string GetCode(ComboBox cmb, string current)
        {
            // SelectedItem is null when nothing is selected, so the "as" cast yields null and the
            // stored value is returned instead.
            IPFaxDlg.CmbItem item = cmb.SelectedItem as IPFaxDlg.CmbItem;
            return (item == null) ? current : item.Code;
        }

        /// <summary>チェックリストにアイテムを設定し、現在値に含まれるものをチェックする</summary>
        private static void SetCheckList(CheckedListBox clb, string[,] items, string[] values)
        {
            // The list is cleared first so that filling it again does not add duplicate rows.
            clb.Items.Clear();
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // Array.IndexOf uses an exact string match. Stored codes that are not in the table
                // get no row, so they are missing from the codes read back on OK.
                clb.Items.Add(new IPFaxDlg.CmbItem(items[i, 0], items[i, 1]), Array.IndexOf(values, items[i, 0]) >= 0);
            }
        }

        /// <summary>チェックされたコード値を一覧の順に取得する</summary>
        private static string[] GetCheckedCodes(CheckedListBox clb)
        {
            List<string> codes = new List<string>();
            // CheckedItems is enumerated in list order, not in the order the user clicked. This
            // keeps the result in table order, which CheckRequired's prefix test relies on.
            foreach (IPFaxDlg.CmbItem item in clb.CheckedItems)
            {
                codes.Add(item.Code);
            }
            // The result is an empty array when nothing is checked.
            return codes.ToArray();
        }
        #endregion

        #region ISettingInfoDefaultValuesServer（SetDefaultValuesWithoutValidationへ渡す編集値）
        /// <summary>
        /// These explicit interface members are evaluated each time they are read and query the
        /// live controls. The combo getters fall back to the stored SettingInfo value when nothing
        /// is selected.
        /// </summary>
        string SettingInfo.ISettingInfoDefaultValuesServer.ModelId { get { return GetCode(this.cmbModelId, this._sInfo.ModelId); } }
        string[] SettingInfo.ISettingInfoDefaultValuesServer.ModelDefaultType { get { return GetCheckedCodes(this.clbModelDefaultType); } }
        /// <summary>
        /// Text fields are returned exactly as typed, without trimming. They were checked only by
        /// CheckInput.
        /// </summary>
        string SettingInfo.ISettingInfoDefaultValuesServer.MailAddress { get { return this.txtMailAddress.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.IFaxAddress { get { return this.txtIFaxAddress.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.TransSvcStr1 { get { return this.txtTransSvcStr1.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.TransSvcStr2 { get { return this.txtTransSvcStr2.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.IFaxMode { get { return GetCode(this.cmbIFaxMode, this._sInfo.IFaxMode); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.IFaxDirectMode { get { return GetCode(this.cmbIFaxDirectMode, this._sInfo.IFaxDirectMode); } }
        /// <summary>
        /// The list getters return a new array in table order each time they are read. The
        /// mandatory codes are included because CheckRequired has already passed.
        /// </summary>
        string[] SettingInfo.ISettingInfoDefaultValuesServer.BwPaperSize { get { return GetCheckedCodes(this.clbBwPaperSize); } }
        string[] SettingInfo.ISettingInfoDefaultValuesServer.BwCompressionType { get { return GetCheckedCodes(this.clbBwCompressionType); } }
        string[] SettingInfo.ISettingInfoDefaultValuesServer.BwResolution { get { return GetCheckedCodes(this.clbBwResolution); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.DialData { get { return this.txtDialData.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxSub { get { return this.txtFaxSub.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxPwd { get { return this.txtFaxPwd.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.TxStartSpeed { get { return GetCode(this.cmbTxStartSpeed, this._sInfo.TxStartSpeed); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.ComMode { get { return GetCode(this.cmbComMode, this._sInfo.ComMode); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxProtocol { get { return GetCode(this.cmbFaxProtocol, this._sInfo.FaxProtocol); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.LineSelect { get { return GetCode(this.cmbLineSelect, this._sInfo.LineSelect); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.ComProtocol { get { return GetCode(this.cmbComProtocol, this._sInfo.ComProtocol); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FileHost { get { return this.txtFileHost.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FilePath { get { return this.txtFilePath.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FileProtocol { get { return GetCode(this.cmbFileProtocol, this._sInfo.FileProtocol); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FileUser { get { return this.txtFileUser.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FilePwd { get { return this.txtFilePwd.Text; } }
        /// <summary>
        /// Check boxes are returned as "1" or "0" through ToFlag.
        /// </summary>
        string SettingInfo.ISettingInfoDefaultValuesServer.PwdInputFlag { get { return ToFlag(this.chkPwdInputFlag); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.EMailPartial { get { return ToFlag(this.chkEMailPartial); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.IFaxPartial { get { return ToFlag(this.chkIFaxPartial); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.IFaxClReception { get { return ToFlag(this.chkIFaxClReception); } }
        string[] SettingInfo.ISettingInfoDefaultValuesServer.ClPaperSize { get { return GetCheckedCodes(this.clbClPaperSize); } }
        string[] SettingInfo.ISettingInfoDefaultValuesServer.ClResolution { get { return GetCheckedCodes(this.clbClResolution); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.AccessCode { get { return this.txtAccessCode.Text; } }
        /// <summary>
        /// The log period is passed as text. Its numeric range was checked only by ChkNumericValue
        /// in CheckInput.
        /// </summary>
        string SettingInfo.ISettingInfoDefaultValuesServer.LogTime { get { return this.txtLogTime.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.DialData_ip { get { return this.txtDialData_ip.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.Uri_ip { get { return this.txtUri_ip.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxSub_ip { get { return this.txtFaxSub_ip.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxPwd_ip { get { return this.txtFaxPwd_ip.Text; } }
        string SettingInfo.ISettingInfoDefaultValuesServer.TxStartSpeed_ip { get { return GetCode(this.cmbTxStartSpeed_ip, this._sInfo.TxStartSpeed_ip); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.ComMode_ip { get { return GetCode(this.cmbComMode_ip, this._sInfo.ComMode_ip); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.FaxProtocol_ip { get { return GetCode(this.cmbFaxProtocol_ip, this._sInfo.FaxProtocol_ip); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.LineSelect_ip { get { return GetCode(this.cmbLineSelect_ip, this._sInfo.LineSelect_ip); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.ComProtocol_ip { get { return GetCode(this.cmbComProtocol_ip, this._sInfo.ComProtocol_ip); } }
        string SettingInfo.ISettingInfoDefaultValuesServer.UriComMode_ip { get { return GetCode(this.cmbUriComMode_ip, this._sInfo.UriComMode_ip); } }
        /// <summary>
        /// UriFlag_ip falls back to the stored value in the same way as the other combo getters.
        /// </summary>
        string SettingInfo.ISettingInfoDefaultValuesServer.UriFlag_ip { get { return GetCode(this.cmbUriFlag_ip, this._sInfo.UriFlag_ip); } }
        #endregion
    }
}
