/*
 * Lets the user pick which address list number, 1 to 10, should receive imported data, and writes
 * that number back into the AddressList passed to the constructor. The constructor stores the
 * caller's state, Load fills the combo box and labels the OK button by mode, and it can preselect
 * the current number. OK checks that something is selected, converts the zero-based index to a
 * one-based number and closes with DialogResult.OK. Each handler writes In and Out trace logs, and
 * an exception is logged and shown as message "9999" rather than passed on.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace BelnoTo
{
    /// <summary>
    /// 宛先表選択画面
    /// </summary>
    public partial class SelectAddressList : Form
    {
        private int _dlgMode = 0;
        private SettingInfo _sInfo = null;
        private AddressList _addrList = null;
        private string _dataFilePath = null;
        private string _preScreen = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectAddressList()
        {
            InitializeComponent();

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectAddressList(AddressList addrList, SettingInfo sInfo, int mode, string filePath ,string preScreen)
        {
            // The fields are set before InitializeComponent so that they are ready when Load runs
            // later and reads _dlgMode, _preScreen and _addrList.
            _addrList = addrList;
            _sInfo = sInfo;
            _dlgMode = mode;
            _dataFilePath = filePath;
            _preScreen = preScreen;

            InitializeComponent();
        }


        /// <summary>
        /// 宛先表選択画面Load
        /// </summary>    
        private void SelectAddressList_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                //宛先表番号に選択肢を追加する
                this.SetAddressNoList(cmbAddressList);

                // CSV mode means another wizard step follows, and any other mode ends the wizard.
                if (_dlgMode == (int)FormEnum.FILE_STATUS.CSV)
                {
                    this.btnOK.Text = "次へ(&N) ＞";
                }
                else
                {
                    this.btnOK.Text = "完了";
                }
                // 前画面が一覧表示の場合は、ＩＤに該当する一覧を選択状態にする
                if(this._preScreen.CompareTo("2")==0)
                {
                    // AddressNo is one-based and the combo index is zero-based. For example,
                    // AddressNo "3" gives index 2, which is "宛先表3". A non-numeric value or a
                    // number outside 1 to 10 throws, and that exception ends up in the catch
                    // below.
                    int index = int.Parse(_addrList.AddressNo) - 1;
                    cmbAddressList.SelectedIndex = index;
                }

            }
            catch (Exception err)
            {
                DebugLog.
                    ExceptionWriteLog(err,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);


            }
        }
        /// <summary>
        /// OKボタンをクリック
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 宛先表番号必須入力チェック
                if (string.IsNullOrEmpty(cmbAddressList.Text))
                {
                    Message.ShowMessageDlg("3003");
                    return;
                }

                // 宛先表番号取得
                int idx = cmbAddressList.SelectedIndex + 1;
                _addrList.AddressNo = idx.ToString();

                // The caller reads the result as DialogResult, so it is set to OK before Close.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception err)
            {
                DebugLog.
                    ExceptionWriteLog(err,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                // A failure is not seen as confirmation.
                DialogResult = DialogResult.Cancel;
            }
            finally
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// 宛先表番号に選択肢を追加
        /// </summary>
        private void SetAddressNoList(ComboBox addrCombo)
        {
            try
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Clearing first keeps a repeated call from adding a second set of ten entries.
                addrCombo.Items.Clear();
                // Ten fixed entries, "宛先表1" to "宛先表10", so the combo index always runs from 0 to
                // 9.
                for (int i = 0; i < 10; i++)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("宛先表{0}", i + 1);
                    // The StringBuilder object itself is stored as the item, and the combo box
                    // shows it through its ToString text.
                    addrCombo.Items.Add(sb);
                }
            }
            catch
            {
                // Rethrowing leaves logging and the "9999" message to the Load handler that called
                // this method.
                throw;
            }
            finally
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Cancelボタンをクリック
        /// </summary>
        private void bntCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The designer gives this button DialogResult.Cancel and makes it the form's
                // CancelButton, so the caller gets Cancel here and also when Esc is pressed.
                this.Close();
            }
            catch (Exception err)
            {
                DebugLog.
                    ExceptionWriteLog(err,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.
                WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
