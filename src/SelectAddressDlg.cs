/*
 * Lets the user pick which kind of address to create, from the kinds the given AddressList
 * enables. It then opens the matching editor dialog on a new address object and adds that address
 * to the list when the editor returns OK. Load fills the combo through SetTypeList, and
 * btnOK_Click maps the chosen entry's text back to an address type, so both methods must use the
 * same literal strings. The caller sees OK only when an address was added.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class SelectAddressDlg : System.Windows.Forms.Form
    {
        #region フィールド
        /// <summary>
        /// Supplied by the caller; _sInfo is passed on to the editor, and _addrList gives the
        /// enabled kinds, the machine id and the target of AddAdress.
        /// </summary>
        private SettingInfo _sInfo;
        private AddressList _addrList;
        /// <summary>
        /// Passed unchanged to whichever editor dialog is opened.
        /// </summary>
        private bool _isOneTouch;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Leaves the fields unset; SetTypeList reads _addrList, so a dialog built this way ends in
        /// the exception handlers when it loads.
        /// </summary>
        public SelectAddressDlg()
        {
            InitializeComponent();
        }

        public SelectAddressDlg(AddressList addrList, SettingInfo sInfo, bool isOneTouch)
        {
            _addrList = addrList;
            _sInfo = sInfo;
            _isOneTouch = isOneTouch;
            InitializeComponent();
        }
        #endregion

        #region コントロール関連
        /// <summary>
        /// Fills the kind list before the dialog appears. An exception rethrown by SetTypeList is
        /// logged and shown a second time here.
        /// </summary>
        private void SelectAddressDlg_Load(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                SetTypeList();

                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");

            }

        }
        #endregion

        #region 内部メソッド
        /// <summary>
        /// ダイアログ表示前に設定のアドレス種別の種類一覧を生成する
        /// </summary>
        private void SetTypeList()
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Each enabled kind adds one entry, in this fixed order.
                if (_addrList.EmailEnable)
                {
                    cmbAddressKind.Items.Add("Eメール");
                }
                if (_addrList.IfaxEnable)
                {
                    cmbAddressKind.Items.Add("Iファクス");
                }
                // The fax and IP fax flags are numeric and count as enabled when nonzero; the
                // value itself is later passed to FaxDlg or IPFaxDlg.
                if (_addrList.FaxEnable != 0)
                {
                    cmbAddressKind.Items.Add("ファクス");
                }
                if (_addrList.IpfaxEnable != 0)
                {
                    cmbAddressKind.Items.Add("IPファクス");
                }
                if (_addrList.FileEnable)
                {
                    cmbAddressKind.Items.Add("ファイル");
                }
                // Preselects the first kind. With no kind enabled the list is empty, so this
                // assignment throws, and the exception is logged, reported and rethrown.
                cmbAddressKind.SelectedIndex = 0;


                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");
                throw;
            }

        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                //---- トレースログ開始
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // result stays None if no branch matches, which ends in Cancel below.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                Address addr = null;
                // Every editor receives the list's MachineId.
                string idStr = _addrList.MachineId;

                // The text of the selected entry picks the address type and editor.
                string typeStr = cmbAddressKind.Items[cmbAddressKind.SelectedIndex].ToString();
                if (typeStr.Equals("Eメール"))
                {
                    addr = new EMailAddress();
                    EMailDlg dlg = new EMailDlg((EMailAddress)addr, _sInfo, idStr, _isOneTouch, true);
                    result = dlg.ShowDialog();
                    // Each editor is disposed as soon as ShowDialog returns.
                    dlg.Dispose();
                }
                else if (typeStr.Equals("Iファクス"))
                {
                    addr = new IFaxAddress();
                    IFaxDlg dlg = new IFaxDlg((IFaxAddress)addr, _sInfo, idStr, _isOneTouch, true);
                    result = dlg.ShowDialog();
                    dlg.Dispose();
                }
                else if (typeStr.Equals("ファクス"))
                {
                    addr = new FaxAddress();
                    FaxDlg dlg = new FaxDlg((FaxAddress)addr, _sInfo, idStr, _addrList.FaxEnable, _isOneTouch, true);
                    result = dlg.ShowDialog();
                    dlg.Dispose();
                }
                else if (typeStr.Equals("IPファクス"))
                {
                    addr = new IPFaxAddress();
                    IPFaxDlg dlg = new IPFaxDlg((IPFaxAddress)addr, _sInfo, idStr, _addrList.IpfaxEnable, _isOneTouch, true);
                    result = dlg.ShowDialog();
                    dlg.Dispose();
                }
                else if (typeStr.Equals("ファイル"))
                {
                    addr = new FileAddress();
                    FileDlg dlg = new FileDlg((FileAddress)addr, _sInfo, idStr, _isOneTouch, true);
                    result = dlg.ShowDialog();
                    dlg.Dispose();
                }

                // btnOK's DialogResult is OK, so the form closes with OK after the address is
                // added. Any other editor result overrides this with Cancel, and nothing is added.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    _addrList.AddAdress(addr);
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

                //---- トレースログ終了
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName, MethodBase.GetCurrentMethod().Name);
                // 実行に失敗しました。システム管理者までご連絡下さい。
                Message.ShowMessageDlg("9999");

                // On any failure the caller sees Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }
        #endregion
    }
}
