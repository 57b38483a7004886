/*
 * Edits one file (folder) destination. The constructor takes the address, the settings and the
 * machine group, Load fills the protocol list and the fields, and OK validates the input and
 * writes it back. In add mode the fields start from SettingInfo defaults; in edit mode they start
 * from the FileAddress. Changing the selected protocol applies that protocol's machine-group
 * limits to the host, path, user and password boxes. btnOK uses the same protocol index to choose
 * its checks and copies only enabled controls into the address, while IsUpdate reports whether a
 * watched control changed after loading finished.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>ファイル（フォルダ宛先）ダイアログ</summary>
    public partial class FileDlg : Form
    {
        /// <summary>プロトコル値（添字はMachineGroupInfoのプロトコル別配列の添字 0:FTP 1:SMB 2:IPX 3:WebDAV）</summary>
        private static readonly string[] ProtocolCodes = { "ftp", "smb", "ipx", "addonprotocol0225" };
        /// <summary>プロトコルの機能型値（SettingInfo.FileProtocolの値と同じ）</summary>
        private static readonly string[] ProtocolTypeCodes = { "81", "80", "82", "83" };
        /// <summary>プロトコルの表示名</summary>
        private static readonly string[] ProtocolNames = { "FTP", "Windows(SMB)", "NetWare(IPX)", "WebDAV" };
        /// <summary>SMBの添字</summary>
        private const int ProtocolIndexSmb = 1;
        /// <summary>IPXの添字</summary>
        private const int ProtocolIndexIpx = 2;

        #region フィールド
        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;
        /// <summary>対象機種情報クラス</summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>ファイル情報クラス</summary>
        private FileAddress _file;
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
                                                                                                     { "txtHost", "[ホスト名]" },
                                                                                                     { "txtPath", "[パス]" },
                                                                                                     { "txtUserName", "[ユーザ名]" },
                                                                                                     { "txtPassword", "[パスワード]" },
                                                                                                     { "txtAccessNo", "[アクセス番号]" } });
        #endregion

        #region コンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        public FileDlg()
        {
            // Leaves _sInfo, _mgInfo and _file null, and FileDlg_Load reads _mgInfo first, so
            // loading needs the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="file">ファイル追加内容</param>
        /// <param name="sInfo">SettingInfoクラス情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="oneTouchFlag">ワンタッチ登録フラグ（true:ワンタッチ情報に登録する、false:ワンタッチ情報に登録しない）</param>
        /// <param name="addFlag">追加モードフラグ（true:追加、false:編集）</param>
        public FileDlg(FileAddress file, SettingInfo sInfo, string machineId, bool oneTouchFlag, bool addFlag)
        {
            this._sInfo = sInfo;
            // Resolves the machine group once; the protocol list, enable states and length checks
            // all read from this object later.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            this._file = file;
            this._oneTouchFlag = oneTouchFlag;
            // Runs before InitializeComponent and Load, so edit mode shows an empty one-touch name
            // when not registering to one-touch.
            if (!this._oneTouchFlag)
            {
                //ワンタッチ名称出力しない
                this._file.Cnshort = "";
            }
            this._addFlag = addFlag;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化</summary>
        private void FileDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // 機種が対応するプロトコルのみ FTP, SMB, IPX, WebDAV の順に出す
                this.cmbProtocol.Items.Clear();
                // Walks the four parallel arrays in index order. For example, if AddressType holds
                // only "80" and "83", the combo gets SMB then WebDAV.
                for (int i = 0; i < ProtocolCodes.Length; i++)
                {
                    if (Array.IndexOf(this._mgInfo.AddressType, ProtocolTypeCodes[i]) >= 0)
                    {
                        // Each item carries the protocol code, which GetProtocolIndex maps back to
                        // the 0-3 index.
                        this.cmbProtocol.Items.Add(new IPFaxDlg.CmbItem(ProtocolCodes[i], ProtocolNames[i]));
                    }
                }

                string protocol;
                if (this._addFlag)
                {
                    //追加モード（既定値はSettingInfoから。対応外のプロトコルなら先頭のプロトコル）
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";
                    this.txtHost.Text = this._sInfo.FileHost;
                    this.txtPath.Text = this._sInfo.FilePath;
                    this.txtUserName.Text = this._sInfo.FileUser;
                    this.txtPassword.Text = this._sInfo.FilePwd;
                    this.chkPwdInput.Checked = CommonUtil.IsTrueSIVal(this._sInfo.PwdInputFlag);
                    this.txtAccessNo.Text = this._sInfo.AccessCode;
                    // SettingInfo stores the type code (for example "80"), so it is mapped through
                    // ProtocolTypeCodes to the protocol code ("smb"); a code not in the table
                    // gives an empty string.
                    int idx = Array.IndexOf(ProtocolTypeCodes, this._sInfo.FileProtocol);
                    protocol = (idx >= 0) ? ProtocolCodes[idx] : "";
                }
                else
                {
                    //編集モード
                    this.txtName.Text = this._file.Cn;
                    this.txtFurigana.Text = this._file.Cnread;
                    this.txtOneTouch.Text = this._file.Cnshort;
                    this.txtHost.Text = this._file.Url;
                    this.txtPath.Text = this._file.Path;
                    this.txtUserName.Text = this._file.Username;
                    this.txtPassword.Text = this._file.Pwd;
                    // btnOK stores this flag with bool.ToString(), so the value read back here is
                    // "True" or "False".
                    this.chkPwdInput.Checked = CommonUtil.IsTrueString(this._file.Pwdinputflag);
                    this.txtAccessNo.Text = this._file.Accesscode;
                    // Holds a code such as "ftp", passed to SelectCode without checking it against
                    // the combo items.
                    protocol = this._file.Protocol;
                }
                // 選択でプロトコル別の制限が適用される（cmbProtocol_SelectedIndexChanged）
                IPFaxDlg.SelectCode(this.cmbProtocol, protocol);
                // Name, reading and password-input limits do not depend on the protocol, so they
                // are set once here rather than in ApplyProtocolLimits.
                EMailDlg.SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                EMailDlg.SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                EMailDlg.SetControlPropByMGVal(this.chkPwdInput, this._mgInfo.PwdInputFlag);

                // ワンタッチ登録時はワンタッチ名称を出し、アクセス番号は出さない
                EMailDlg.SetOneTouchAndAccessNo(this._oneTouchFlag, this._mgInfo, this.lblLine1, this.lblOneTouch, this.txtOneTouch, this.lblAccessNo, this.txtAccessNo);
                // btnOK uses the same constant as the access number's byte limit, so typing and
                // validation share one maximum.
                this.txtAccessNo.MaxLength = CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES;

                // Set last so that Value_Changed ignores the TextChanged events fired while the
                // fields above are filled; it stays false if Load throws.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // The error is logged and message 9999 is shown; the form stays up with whatever
                // fields were filled before the failure.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>プロトコル変更イベント</summary>
        private void cmbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Shares GetProtocolIndex with btnOK, so the limits shown and the checks applied
                // use the same protocol index.
                ApplyProtocolLimits();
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

                // This 0-3 index points into the local protocol arrays and into the machine
                // group's UrlFile, PathFile, UsernameFile and PwdFile arrays.
                int idx = GetProtocolIndex();
                //テキストボックスの属性チェックリスト作成（使用不可のものはチェックしない）
                List<TextChecker> chkrList = new List<TextChecker>();
                // The last argument allows an empty value; false here makes the name required, and
                // the same flag encodes the path and user rules below.
                chkrList.Add(new TextChecker(this.txtName, this._mgInfo.Cn, false));                   // nameは必須入力扱い
                chkrList.Add(new TextChecker(this.txtFurigana, this._mgInfo.Cnread, true));
                chkrList.Add(new TextChecker(this.txtOneTouch, this._mgInfo.Cnshort, true));
                // ホスト名は必須。SMBはホスト名（UNC・IPアドレス可）としてチェックする
                if (idx == ProtocolIndexSmb)
                {
                    // For SMB only the length limit is taken from UrlFile, and the text gets a
                    // HostName check instead of the machine-group rule.
                    chkrList.Add(new TextChecker(this.txtHost, this._mgInfo.UrlFile[idx].MaxLength, TextChecker.CheckType.HostName, false));
                }
                else
                {
                    chkrList.Add(new TextChecker(this.txtHost, this._mgInfo.UrlFile[idx], false));
                }
                // パスはIPXのみ必須、ユーザ名はSMB以外必須
                chkrList.Add(new TextChecker(this.txtPath, this._mgInfo.PathFile[idx], idx != ProtocolIndexIpx));
                // Worked case: IPX gives idx 2, so idx != 2 is false and the path may not be
                // empty; SMB gives idx 1, so the user name may be empty.
                chkrList.Add(new TextChecker(this.txtUserName, this._mgInfo.UsernameFile[idx], idx == ProtocolIndexSmb));
                chkrList.Add(new TextChecker(this.txtPassword, this._mgInfo.PwdFile[idx], true));
                // The access number is checked as numeric against the fixed byte limit, not
                // against a machine-group value.
                chkrList.Add(new TextChecker(this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true));
                //チェック
                if (!EMailDlg.CheckAll(this, chkrList, this._ctrlFldDict))
                {
                    // Returns with DialogResult unchanged, so nothing is written to _file.
                    return;
                }
                // SMBで数字から始まるホスト名はIPアドレスでなければならない
                if (idx == ProtocolIndexSmb && this.txtHost.Enabled
                    && CommonUtil.ChkNumeric(this.txtHost.Text.Substring(0, 1)) && !CommonUtil.ChkIpAddress(this.txtHost.Text))
                {
                    Message.ShowMessageDlg("3010", this._ctrlFldDict.GetFieldName(this.txtHost));
                    this.txtHost.Focus();
                    return;
                }

                //使用可能なコントロールの値のみ出力する
                CommonUtil.OutputAddressCommonData(this._file,
                    this.txtName.Enabled, this.txtName.Text,
                    this.txtFurigana.Enabled, this.txtFurigana.Text,
                    this.txtOneTouch.Enabled, this.txtOneTouch.Text,
                    this.txtAccessNo.Enabled, this.txtAccessNo.Text);
                // The protocol is always written, converted from the index back to its code.
                this._file.Protocol = ProtocolCodes[idx];
                // Disabled fields keep whatever _file already held instead of taking the control's
                // text.
                if (this.txtHost.Enabled)
                {
                    this._file.Url = this.txtHost.Text;
                }
                if (this.txtPath.Enabled)
                {
                    this._file.Path = this.txtPath.Text;
                }
                if (this.txtUserName.Enabled)
                {
                    this._file.Username = this.txtUserName.Text;
                }
                if (this.txtPassword.Enabled)
                {
                    this._file.Pwd = this.txtPassword.Text;
                }
                if (this.chkPwdInput.Enabled)
                {
                    // bool.ToString() gives "True" or "False", the same text edit mode parses with
                    // IsTrueString.
                    this._file.Pwdinputflag = this.chkPwdInput.Checked.ToString();
                }
                // Setting DialogResult closes a form shown with ShowDialog and reports OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Cancel is reported even though _file may already hold some of the new values
                // written above.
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
                // Once set, this stays true until a caller resets it through IsUpdate.
                this._isUpdate = true;
            }
        }
        #endregion

        #region プライベートメソッド定義
        /// <summary>選択中のプロトコルの添字（0:FTP 1:SMB 2:IPX 3:WebDAV）を取得する</summary>
        private int GetProtocolIndex()
        {
            // Requires a selected item; its code is mapped back to 0-3 through ProtocolCodes.
            return Array.IndexOf(ProtocolCodes, ((IPFaxDlg.CmbItem)this.cmbProtocol.SelectedItem).Code);
        }

        /// <summary>選択中のプロトコルの機種制限をホスト名・パス・ユーザ名・パスワードに適用する</summary>
        private void ApplyProtocolLimits()
        {
            // Each limit is looked up by the same index, so the four per-protocol arrays need an
            // entry for every protocol the combo can offer.
            int idx = GetProtocolIndex();
            EMailDlg.SetControlPropByMGVal(this.txtHost, this._mgInfo.UrlFile[idx]);
            EMailDlg.SetControlPropByMGVal(this.txtPath, this._mgInfo.PathFile[idx]);
            EMailDlg.SetControlPropByMGVal(this.txtUserName, this._mgInfo.UsernameFile[idx]);
            EMailDlg.SetControlPropByMGVal(this.txtPassword, this._mgInfo.PwdFile[idx]);
        }

        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグをセット/ゲットする</summary>
        public bool IsUpdate
        {
            get { return this._isUpdate; }
            // The setter lets the caller reset the flag between uses of the dialog.
            set { this._isUpdate = value; }
        }
        #endregion
    }
}
