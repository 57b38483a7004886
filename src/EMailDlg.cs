/*
 * Edits one e-mail destination in a modal WinForms dialog. The constructor keeps the settings, the
 * machine-group info looked up by machine ID, and the caller's EMailAddress object. On load, the
 * boxes are filled either from setting defaults (add mode) or from that object (edit mode), then
 * enabled, length-limited and shown according to the machine group. OK runs CheckAll over every
 * enabled box and, only if all pass, writes the enabled values back into the same object and
 * closes with OK. Edits made after load set IsUpdate. The three internal static helpers take their
 * controls and data as parameters rather than using instance state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>Eメールダイアログ</summary>
    /// <remarks>宛先の追加は呼び出し元が行う。ダイアログは渡された宛先の項目を書き換えるだけ。</remarks>
    public partial class EMailDlg : Form
    {
        #region フィールド
        /// <summary>機能型値：アクセス番号対応</summary>
        private const string MgTypeAccessCodeSupport = "92";
        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;
        /// <summary>対象機種情報クラス</summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>Eメール情報クラス</summary>
        private EMailAddress _email;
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
                                                                                                     { "txtMailAddress", "[Eメールアドレス]" },
                                                                                                     { "txtAccessNo", "[アクセス番号]" } });
        #endregion

        #region コンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        public EMailDlg()
        {
            InitializeComponent();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="email">Eメール追加内容</param>
        /// <param name="sInfo">SettingInfoクラス情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="oneTouchFlag">ワンタッチ登録フラグ（true:ワンタッチ情報に登録する、false:ワンタッチ情報に登録しない）</param>
        /// <param name="addFlag">追加モードフラグ（true:追加、false:編集）</param>
        public EMailDlg(EMailAddress email, SettingInfo sInfo, string machineId, bool oneTouchFlag, bool addFlag)
        {
            this._sInfo = sInfo;
            // Looked up once here; every later enable, MaxLength and checker decision in this
            // dialog reads this object.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            this._email = email;
            this._oneTouchFlag = oneTouchFlag;
            // The clearing happens on the caller's own object before the dialog is shown, so it
            // stays cleared even if the user cancels.
            if (!this._oneTouchFlag)
            {
                //ワンタッチ名称出力しない
                this._email.Cnshort = "";
            }
            this._addFlag = addFlag;
            // The fields above are already set by the time the Load event reads them.
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化</summary>
        private void EMailDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Add mode ignores the passed object's current values, while edit mode shows them
                // as they stand, including a Cnshort just cleared by the constructor.
                if (this._addFlag)
                {
                    //追加モード：種別の項目は設定情報の既定値
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";
                    // Only these two boxes are prefilled, from SettingInfo; the other boxes start
                    // empty.
                    this.txtMailAddress.Text = this._sInfo.MailAddress;
                    this.txtAccessNo.Text = this._sInfo.AccessCode;
                }
                else
                {
                    //編集モード
                    this.txtName.Text = this._email.Cn;
                    this.txtFurigana.Text = this._email.Cnread;
                    this.txtOneTouch.Text = this._email.Cnshort;
                    this.txtMailAddress.Text = this._email.MailAddress;
                    this.txtAccessNo.Text = this._email.Accesscode;
                }
                // 機種情報で有効/無効と最大長を決める
                SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                SetControlPropByMGVal(this.txtMailAddress, this._mgInfo.Mailaddress);
                // The one-touch name and access number depend on the flag as well as the machine
                // group, so they are set apart from the three calls above.
                SetOneTouchAndAccessNo(this._oneTouchFlag, this._mgInfo, this.lblLine1, this.lblOneTouch, this.txtOneTouch, this.lblAccessNo, this.txtAccessNo);
                // Set last, so the changes made while filling the fields do not count as edits.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // On any exception the rest of loading is skipped and _finPageLoad stays false, so
                // later edits never set IsUpdate.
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

                //テキストボックスの属性チェックリスト作成（宛先名とEメールアドレスは必須入力）
                List<TextChecker> chkrList = new List<TextChecker>();
                // The last argument is false only for the name and address rows, the two required
                // fields; each row gets the same machine-group value that SetControlPropByMGVal
                // used on load.
                chkrList.Add(new TextChecker(this.txtName, this._mgInfo.Cn, false));
                chkrList.Add(new TextChecker(this.txtFurigana, this._mgInfo.Cnread, true));
                chkrList.Add(new TextChecker(this.txtOneTouch, this._mgInfo.Cnshort, true));
                chkrList.Add(new TextChecker(this.txtMailAddress, this._mgInfo.Mailaddress, false));
                // The access number is checked against a fixed byte limit and as numeric input,
                // not against a machine-group value.
                chkrList.Add(new TextChecker(this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true));
                // Checks run before anything is written, so a failed check leaves _email untouched
                // and, with DialogResult unset, the dialog stays open.
                if (!CheckAll(this, chkrList, this._ctrlFldDict))
                {
                    return;
                }
                // 有効なコントロールだけを書き戻す
                CommonUtil.OutputAddressCommonData(this._email,
                    this.txtName.Enabled, this.txtName.Text,
                    this.txtFurigana.Enabled, this.txtFurigana.Text,
                    this.txtOneTouch.Enabled, this.txtOneTouch.Text,
                    this.txtAccessNo.Enabled, this.txtAccessNo.Text);
                // The address is written here because the shared write-back call takes only the
                // name, reading, one-touch name and access number.
                if (this.txtMailAddress.Enabled)
                {
                    this._email.MailAddress = this.txtMailAddress.Text;
                }
                // Setting DialogResult on a modal form closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Cancel also closes a modal dialog, so after an error the caller sees a cancelled
                // edit even if part of _email was already written.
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
            if (this._finPageLoad)
            {
                // Once set, the flag stays true until a caller resets it through IsUpdate.
                this._isUpdate = true;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグをセット/ゲットする</summary>
        public bool IsUpdate
        {
            get { return this._isUpdate; }
            // The setter lets a caller clear or force the flag; the dialog itself only ever sets
            // it to true.
            set { this._isUpdate = value; }
        }
        #endregion

        #region Eメール・Iファクスダイアログ共通処理
        /// <summary>コントロールのEnabledをMGInfo属性の値で決め、有効なテキストボックスにはMaxLengthも設定する</summary>
        /// <param name="ctrl">対象のコントロール</param>
        /// <param name="mgVal">対象のMGInfo属性クラス</param>
        internal static void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            // Enabled is decided by CommonUtil.IsEnabledMGVal for any control type, but only a
            // TextBox also gets MaxLength.
            ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
            TextBox txt = ctrl as TextBox;
            // A disabled box keeps whatever MaxLength it had before.
            if (ctrl.Enabled && txt != null)
            {
                txt.MaxLength = mgVal.MaxLength;
            }
        }

        /// <summary>ワンタッチ名称とアクセス番号の表示/有効を設定する</summary>
        /// <remarks>ワンタッチ登録ではワンタッチ名称を出し、アクセス番号は出さない。
        /// それ以外ではワンタッチ名称を出さず、アクセス番号は機種がアクセス番号対応(92)の時だけ出す。
        /// 非表示のものは無効にするので、チェックも書き戻しもされない。</remarks>
        internal static void SetOneTouchAndAccessNo(bool oneTouchFlag, MachineGroupInfo mgInfo, Label lblLine,
            Label lblOneTouch, TextBox txtOneTouch, Label lblAccessNo, TextBox txtAccessNo)
        {
            // The separator line and the one-touch row are shown in opposite states: with
            // oneTouchFlag true, the one-touch label and box appear and lblLine is hidden.
            lblLine.Visible = !oneTouchFlag;
            lblOneTouch.Visible = oneTouchFlag;
            txtOneTouch.Visible = oneTouchFlag;
            if (oneTouchFlag)
            {
                SetControlPropByMGVal(txtOneTouch, mgInfo.Cnshort);
            }
            else
            {
                // The box is disabled without reading mgInfo.Cnshort, so CheckAll skips it even
                // though btnOK_Click puts a checker for it in the list.
                txtOneTouch.Enabled = false;
            }
            // With oneTouchFlag false and MgTypeAccessCodeSupport in AddressType, the access
            // number becomes visible and enabled; with oneTouchFlag true it is hidden and disabled
            // whatever AddressType holds. Array.IndexOf throws on a null AddressType.
            txtAccessNo.Visible = !oneTouchFlag && Array.IndexOf(mgInfo.AddressType, MgTypeAccessCodeSupport) >= 0;
            txtAccessNo.Enabled = txtAccessNo.Visible;
            lblAccessNo.Visible = txtAccessNo.Visible;
        }

        /// <summary>有効なテキストボックスのチェッカーを順に実行し、最初のエラーをメッセージで表示する</summary>
        /// <param name="dlg">対象のダイアログ</param>
        /// <param name="chkrList">チェッカーリスト</param>
        /// <param name="fldDict">コントロールフィールド辞書</param>
        /// <returns>true：全てOK、false：エラーあり</returns>
        internal static bool CheckAll(Form dlg, List<TextChecker> chkrList, FaxDlg.CtrlFieldNameDict fldDict)
        {
            // There is no catch, so an exception from a checker or the message call reaches the
            // caller, where btnOK_Click turns it into message 9999.
            try
            {
                // The type is named with typeof because the method is static.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(EMailDlg).FullName, MethodBase.GetCurrentMethod().Name);

                // List order sets the order of the checks, so the earliest failing enabled box is
                // the one reported and focused.
                foreach (TextChecker chk in chkrList)
                {
                    // 無効なコントロールはチェックしない
                    if (!chk.TargetControl.Enabled)
                    {
                        continue;
                    }
                    TextChecker.Result rslt = chk.Check();
                    if (rslt == TextChecker.Result.OK)
                    {
                        continue;
                    }
                    // A LengthError on txtFurigana, for example, shows message 3009 with the field
                    // name that fldDict gives for that control, then focuses that box; results not
                    // listed below keep 9999.
                    string code = "9999";
                    switch (rslt)
                    {
                        case TextChecker.Result.NullOrEmptyError:
                            code = "3008";
                            break;
                        case TextChecker.Result.LengthError:
                            code = "3009";
                            break;
                        case TextChecker.Result.CharTypeError:
                            code = "3010";
                            break;
                    }
                    Message.ShowMessageDlg(code, fldDict.GetFieldName(chk.TargetControl));
                    chk.TargetControl.Focus();
                    // Stops at the first error, so at most one message is shown for each press.
                    return false;
                }
                // Also reached when the list is empty or every control is disabled.
                return true;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(EMailDlg).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion
    }
}
