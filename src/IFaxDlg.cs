/*
 * Edits one Iファクス entry owned by the caller. The constructor stores the settings, looks up the
 * machine group by id and keeps the entry; Load then fills the text boxes and lets the machine
 * group enable and limit them. OK validates every box and copies back only the enabled ones.
 * _finPageLoad is raised at the end of Load, so Value_Changed sets IsUpdate only for edits made
 * after the fields were filled. The caller reads IsUpdate and DialogResult after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>Iファクスダイアログ</summary>
    /// <remarks>宛先の追加は呼び出し元が行う。ダイアログは渡された宛先の項目を書き換えるだけ。
    /// 編集するのはグリッドに表示する項目とABK/CSVに出力する項目（宛先名、フリガナ、ワンタッチ名称、
    /// Iファクスアドレス、定型文１・２、アクセス番号）。</remarks>
    public partial class IFaxDlg : Form
    {
        #region フィールド
        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;
        /// <summary>対象機種情報クラス</summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>Iファクス情報クラス</summary>
        private IFaxAddress _ifax;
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
                                                                                                     { "txtMailAddress", "[Iファクスアドレス]" },
                                                                                                     { "txtTransStr1", "[定型文１]" },
                                                                                                     { "txtTransStr2", "[定型文２]" },
                                                                                                     { "txtAccessNo", "[アクセス番号]" } });
        #endregion

        #region コンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        public IFaxDlg()
        {
            // Only builds the controls; no entry, settings or machine group is assigned, and both
            // mode flags stay false.
            InitializeComponent();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="ifax">Iファクス追加内容</param>
        /// <param name="sInfo">SettingInfoクラス情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="oneTouchFlag">ワンタッチ登録フラグ（true:ワンタッチ情報に登録する、false:ワンタッチ情報に登録しない）</param>
        /// <param name="addFlag">追加モードフラグ（true:追加、false:編集）</param>
        public IFaxDlg(IFaxAddress ifax, SettingInfo sInfo, string machineId, bool oneTouchFlag, bool addFlag)
        {
            // The machine group is resolved once here and reused by Load for limits and by OK for
            // validation.
            this._sInfo = sInfo;
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            this._ifax = ifax;
            this._oneTouchFlag = oneTouchFlag;
            // The entry's one-touch name is cleared at construction, before the dialog is shown or
            // validated. In edit mode Load therefore shows an empty one-touch box when one-touch
            // registration is off.
            if (!this._oneTouchFlag)
            {
                //ワンタッチ名称出力しない
                this._ifax.Cnshort = "";
            }
            this._addFlag = addFlag;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化</summary>
        private void IFaxDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // The mode only decides where the initial text comes from. Enabling and length
                // limits below apply the same way in both modes.
                if (this._addFlag)
                {
                    //追加モード：種別の項目は設定情報の既定値
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";
                    this.txtMailAddress.Text = this._sInfo.IFaxAddress;
                    this.txtTransStr1.Text = this._sInfo.TransSvcStr1;
                    this.txtTransStr2.Text = this._sInfo.TransSvcStr2;
                    this.txtAccessNo.Text = this._sInfo.AccessCode;
                }
                else
                {
                    //編集モード
                    this.txtName.Text = this._ifax.Cn;
                    this.txtFurigana.Text = this._ifax.Cnread;
                    this.txtOneTouch.Text = this._ifax.Cnshort;
                    this.txtMailAddress.Text = this._ifax.MailAddress;
                    this.txtTransStr1.Text = this._ifax.Transsvcstr1;
                    this.txtTransStr2.Text = this._ifax.Transsvcstr2;
                    this.txtAccessNo.Text = this._ifax.Accesscode;
                }
                // 機種情報で有効/無効と最大長を決める
                EMailDlg.SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                EMailDlg.SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                EMailDlg.SetControlPropByMGVal(this.txtMailAddress, this._mgInfo.MailaddressIfax);
                EMailDlg.SetControlPropByMGVal(this.txtTransStr1, this._mgInfo.Transsvcstr1);
                EMailDlg.SetControlPropByMGVal(this.txtTransStr2, this._mgInfo.Transsvcstr2);
                // The one-touch and access-number controls go through a separate helper that also
                // receives the one-touch flag, a separator label and both labels. Their layout and
                // enabling are not driven by a single machine-group value alone.
                EMailDlg.SetOneTouchAndAccessNo(this._oneTouchFlag, this._mgInfo, this.lblLine1, this.lblOneTouch, this.txtOneTouch, this.lblAccessNo, this.txtAccessNo);
                // Set last, so the changes made while filling the fields do not count as edits.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // If anything above throws, _finPageLoad stays false, so later edits in this
                // dialog never set IsUpdate.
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

                //テキストボックスの属性チェックリスト作成（宛先名とIファクスアドレスは必須入力）
                List<TextChecker> chkrList = new List<TextChecker>();
                chkrList.Add(new TextChecker(this.txtName, this._mgInfo.Cn, false));
                chkrList.Add(new TextChecker(this.txtFurigana, this._mgInfo.Cnread, true));
                chkrList.Add(new TextChecker(this.txtOneTouch, this._mgInfo.Cnshort, true));
                chkrList.Add(new TextChecker(this.txtMailAddress, this._mgInfo.MailaddressIfax, false));
                chkrList.Add(new TextChecker(this.txtTransStr1, this._mgInfo.Transsvcstr1, true));
                chkrList.Add(new TextChecker(this.txtTransStr2, this._mgInfo.Transsvcstr2, true));
                // Unlike the other boxes, the access number is checked against a fixed byte limit
                // from CommonUtil with a numeric check, not against a machine-group value.
                chkrList.Add(new TextChecker(this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true));
                // On a failed check DialogResult is not set and nothing is written, so the entry
                // keeps its earlier values.
                if (!EMailDlg.CheckAll(this, chkrList, this._ctrlFldDict))
                {
                    return;
                }
                // 有効なコントロールだけを書き戻す
                CommonUtil.OutputAddressCommonData(this._ifax,
                    this.txtName.Enabled, this.txtName.Text,
                    this.txtFurigana.Enabled, this.txtFurigana.Text,
                    this.txtOneTouch.Enabled, this.txtOneTouch.Text,
                    this.txtAccessNo.Enabled, this.txtAccessNo.Text);
                // A disabled box is skipped, not written as empty. For example, if the machine
                // group disables 定型文２, Transsvcstr2 keeps whatever the entry already held.
                if (this.txtMailAddress.Enabled)
                {
                    this._ifax.MailAddress = this.txtMailAddress.Text;
                }
                if (this.txtTransStr1.Enabled)
                {
                    this._ifax.Transsvcstr1 = this.txtTransStr1.Text;
                }
                if (this.txtTransStr2.Enabled)
                {
                    this._ifax.Transsvcstr2 = this.txtTransStr2.Text;
                }
                // Set only after every write-back succeeded; on a modal form, assigning
                // DialogResult closes it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Fields assigned before the exception stay changed on the entry even though the
                // result is Cancel.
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
            // Changes made while Load fills the boxes are ignored. After that, any change sets the
            // flag, even one later typed back to the original text.
            if (this._finPageLoad)
            {
                this._isUpdate = true;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグをセット/ゲットする</summary>
        public bool IsUpdate
        {
            // Stays true once set by an edit, whether or not OK is pressed; only the setter clears
            // it.
            get { return this._isUpdate; }
            set { this._isUpdate = value; }
        }
        #endregion
    }
}
