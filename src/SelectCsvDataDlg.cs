/*
 * Lets the user match the columns of a CSV file to the fields of one address type, then imports
 * the file into the given address list. On Load it reads the file's first line and builds one
 * label and one drop-down per column inside the panel. It then fills the kind combo with the types
 * the list allows and picks one from the file name. Each change of kind rebuilds the field list
 * through GetLayout and sets every column drop-down again, either by matching the first line to
 * field names or by position. The OK handler turns those choices into read-column settings on a
 * new CSVFile and reads the whole file, so _kinds, _layout and _columnCombos must stay in step for
 * the index arithmetic to hold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// 対象データ選択画面（CSVインポート）
    /// </summary>
    /// <remarks>
    /// CSVファイルの宛先の種類と列の割り当てを選択させ、宛先リストへのインポートを行います。
    /// 結果は OK:インポート済み、Cancel:中止、Retry:前画面へ戻る です。
    /// </remarks>
    public partial class SelectCsvDataDlg : Form
    {
        /// <summary>列の割り当てで「取り込まない」を表す項目</summary>
        private const string COLUMN_NONE = "(取り込まない)";

        /// <summary>宛先の種類（コンボボックスの並び順）</summary>
        private static readonly CSVFile.AddressType[] _kindTypes = {
            CSVFile.AddressType.EMail,
            CSVFile.AddressType.IFax,
            CSVFile.AddressType.Fax,
            CSVFile.AddressType.IPFaxIntranetDialdata,
            CSVFile.AddressType.IPFaxIntranetUri,
            CSVFile.AddressType.IPFaxNGN,
            CSVFile.AddressType.IPFaxNGNMyNumber,
            CSVFile.AddressType.IPFaxVoIPGateway,
            CSVFile.AddressType.FileSMB,
            CSVFile.AddressType.FileFTP,
            CSVFile.AddressType.FileIPX,
            CSVFile.AddressType.FileWebDAV };

        /// <summary>宛先の種類の表示名（CSV出力のファイル名と同じ）</summary>
        private static readonly string[] _kindNames = {
            "Eメール",
            "Iファクス",
            "ファクス",
            "IPファクス(イントラネット(ファクス番号))",
            "IPファクス(イントラネット(URI))",
            "IPファクス(NGN)",
            "IPファクス(NGNマイナンバー)",
            "IPファクス(VoIPゲートウェイ)",
            "ファイル(Windows(SMB))",
            "ファイル(FTP)",
            "ファイル(NetWare(IPX))",
            "ファイル(WebDAV)" };

        private AddressList _addrList = null;
        private SettingInfo _sInfo = null;
        /// <summary>
        /// Compared with WAVE_EXT in the Load handler to decide whether the Back button is shown.
        /// </summary>
        private int _importExtension = 0;
        private string _filePath = null;

        /// <summary>CSVファイルの1行目</summary>
        private string[] _topLine = null;
        /// <summary>コンボボックスに表示している宛先の種類</summary>
        private List<CSVFile.AddressType> _kinds = new List<CSVFile.AddressType>();
        /// <summary>選択中の種類の項目（Key:項目名, Value:読み込みキー）</summary>
        private List<KeyValuePair<string, string>> _layout = new List<KeyValuePair<string, string>>();
        /// <summary>CSVの列ごとの割り当てコンボボックス</summary>
        private List<ComboBox> _columnCombos = new List<ComboBox>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="addrList">インポート先の宛先リスト</param>
        /// <param name="sInfo">設定情報</param>
        /// <param name="importExtension">FormEnum.IMPORT_EXTENSION の値</param>
        /// <param name="filePath">CSVファイルのパス</param>
        public SelectCsvDataDlg(AddressList addrList, SettingInfo sInfo, int importExtension, string filePath)
        {
            // The arguments are stored before InitializeComponent, so they are in place when the
            // Load handler later reads them.
            _addrList = addrList;
            _sInfo = sInfo;
            _importExtension = importExtension;
            _filePath = filePath;

            InitializeComponent();
        }

        /// <summary>
        /// 対象データ選択画面Load
        /// </summary>
        private void SelectCsvDataDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                lblFileName.Text = Path.GetFileName(_filePath);
                // ワンタッチ宛先表へのインポートには前画面がない
                btnBack.Visible = (_importExtension != (int)FormEnum.IMPORT_EXTENSION.WAVE_EXT);

                // _topLine gets one entry per CSV column. Its length fixes how many column
                // drop-downs exist, and its texts are reused as possible header names when the
                // kind changes.
                new CSVFile().ReadCSVFileTop(_filePath, out _topLine);

                // CSVの列ごとに割り当てコンボボックスを作成
                for (int i = 0; i < _topLine.Length; i++)
                {
                    Label lbl = new Label();
                    lbl.AutoEllipsis = true;
                    // Rows are 27 pixels apart, and each label sits 4 pixels below its combo so
                    // the texts line up: column 3 (i = 2) gets a label at y = 63 and a combo at y
                    // = 59.
                    lbl.Location = new Point(6, 9 + i * 27);
                    lbl.Size = new Size(170, 12);
                    // The shown column number is 1-based, while i is 0-based.
                    lbl.Text = (i + 1) + "列目: " + _topLine[i];
                    ComboBox cmb = new ComboBox();
                    cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmb.Location = new Point(180, 5 + i * 27);
                    cmb.Name = "cmbColumn" + i;
                    cmb.Size = new Size(180, 20);
                    pnlColumns.Controls.Add(lbl);
                    pnlColumns.Controls.Add(cmb);
                    // Position i in _columnCombos is the CSV column index that btnOK_Click passes
                    // to SetCsvReadColums.
                    _columnCombos.Add(cmb);
                }

                // 宛先表で使用できる種類
                for (int i = 0; i < _kindTypes.Length; i++)
                {
                    // _kinds and cmbKind.Items grow together, so an index in the combo is also an
                    // index into _kinds; _kindTypes and _kindNames must keep the same order for
                    // the names to match their types.
                    if (IsKindEnabled(_kindTypes[i]))
                    {
                        _kinds.Add(_kindTypes[i]);
                        cmbKind.Items.Add(_kindNames[i]);
                    }
                }

                // CSV出力のファイル名（<種類>_宛先表NN.csv）なら、その種類を選択する
                string fileName = Path.GetFileNameWithoutExtension(_filePath);
                // For "ファクス_宛先表01" sep is 4 and the prefix "ファクス" is looked up among the shown
                // names. sep > 0 ignores a name that starts with the marker.
                int sep = fileName.LastIndexOf("_宛先表");
                int kindIndex = (sep > 0) ? cmbKind.Items.IndexOf(fileName.Substring(0, sep)) : -1;
                // A prefix that is not listed (or whose kind is disabled) gives -1, so the first
                // kind is chosen. Moving from the initial -1 raises SelectedIndexChanged, which
                // builds the layout and the column choices.
                cmbKind.SelectedIndex = Math.Max(kindIndex, 0);
            }
            catch (AddressEditorException ex)
            {
                // 読み込めないか空のファイル
                Message.ShowMessageDlg(ex.GetErrorCode());
                // Setting DialogResult closes the modal dialog with Cancel, so nothing is
                // imported.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
                DialogResult = DialogResult.Cancel;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先の種類を変更：列の割り当てを選び直す
        /// </summary>
        private void cmbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                // Replaces the field list for the chosen kind. Item k of every column combo stands
                // for _layout[k - 1].
                _layout = GetLayout(_kinds[cmbKind.SelectedIndex]);

                // 1行目がCSV出力の項目名と一致する列があれば、項目名で割り当てる
                bool isHeader = false;
                foreach (string text in _topLine)
                {
                    // A single cell of the first line that equals a field name is enough to treat
                    // the whole first line as a header.
                    isHeader |= _layout.Exists(item => item.Key == text);
                }
                // Only a default: the user may change it, and its final state is passed to
                // ReadCSVFile.
                chkHeader.Checked = isHeader;

                for (int i = 0; i < _columnCombos.Count; i++)
                {
                    ComboBox cmb = _columnCombos[i];
                    cmb.Items.Clear();
                    // Item 0 always means "do not import", which shifts the field entries by one.
                    cmb.Items.Add(COLUMN_NONE);
                    foreach (KeyValuePair<string, string> item in _layout)
                    {
                        cmb.Items.Add(item.Key);
                    }
                    if (isHeader)
                    {
                        // An unmatched cell gives FindIndex -1 and so item 0. A cell "ﾌﾘｶﾞﾅ" finds
                        // index 1 and selects item 2.
                        cmb.SelectedIndex = _layout.FindIndex(item => item.Key == _topLine[i]) + 1;
                    }
                    else
                    {
                        // 項目名がなければCSV出力の列順とみなす
                        cmb.SelectedIndex = (i < _layout.Count) ? i + 1 : 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged and reported; the dialog stays open.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 完了ボタン：CSVファイルをインポートする
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodBase.GetCurrentMethod().Name);

                CSVFile csv = new CSVFile();
                for (int i = 0; i < _columnCombos.Count; i++)
                {
                    // Columns left on "do not import" are not registered with the reader.
                    if (_columnCombos[i].SelectedIndex > 0)
                    {
                        // Selection 2 maps to _layout[1], so that column is read into the key
                        // "cnread:". Two columns may pick the same field, and both are passed on.
                        csv.SetCsvReadColums(_layout[_columnCombos[i].SelectedIndex - 1].Value, i);
                    }
                }
                // The header flag tells the reader whether the first line is data or names.
                csv.ReadCSVFile(_filePath, _addrList, _kinds[cmbKind.SelectedIndex], _sInfo, chkHeader.Checked);
                // OK is set only after the read returns, which closes the dialog as imported.
                DialogResult = DialogResult.OK;
            }
            catch (AddressEditorException ex)
            {
                // ファイルまたはインポートログが開けない：画面はそのまま
                Message.ShowMessageDlg(ex.GetErrorCode());
            }
            catch (Exception ex)
            {
                // Any other failure closes the dialog with Cancel, unlike the branch above, which
                // keeps it open.
                DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 宛先表でその種類が使用できるか
        /// </summary>
        private bool IsKindEnabled(CSVFile.AddressType type)
        {
            // The E-mail, I-fax and file flags are booleans, while the fax and IP-fax flags are
            // numbers where nonzero means enabled. Every IP-fax type falls to the default branch.
            switch (type)
            {
                case CSVFile.AddressType.EMail:
                    return _addrList.EmailEnable;
                case CSVFile.AddressType.IFax:
                    return _addrList.IfaxEnable;
                case CSVFile.AddressType.Fax:
                    return _addrList.FaxEnable != 0;
                case CSVFile.AddressType.FileSMB:
                case CSVFile.AddressType.FileFTP:
                case CSVFile.AddressType.FileIPX:
                case CSVFile.AddressType.FileWebDAV:
                    return _addrList.FileEnable;
                default:
                    return _addrList.IpfaxEnable != 0;
            }
        }

        /// <summary>
        /// CSV出力と同じ項目の並び（項目名と読み込みキー）を取得
        /// </summary>
        /// <param name="type">宛先の種類</param>
        private List<KeyValuePair<string, string>> GetLayout(CSVFile.AddressType type)
        {
            // One-touch lists add a short-name field. They drop the I-fax fixed texts, the fax
            // F-code and password, and the access code.
            bool isOT = _addrList.IsOneTouch;
            List<KeyValuePair<string, string>> layout = new List<KeyValuePair<string, string>>();
            // The order of the add calls is the column order assumed when the file has no header.
            Action<string, string> add = (text, key) => layout.Add(new KeyValuePair<string, string>(text, key));

            add("宛先名", "cn:");
            add("ﾌﾘｶﾞﾅ", "cnread:");
            if (isOT)
            {
                add("ﾜﾝﾀｯﾁ名称", "cnshort:");
            }
            switch (type)
            {
                // E-mail that is not one-touch yields 宛先名, ﾌﾘｶﾞﾅ, Eメール, アクセス番号. A five-column file
                // without a header then maps columns 1 to 4, and column 5 is left out.
                case CSVFile.AddressType.EMail:
                    add("Eメール", "mailaddress:");
                    break;
                case CSVFile.AddressType.IFax:
                    add("Iﾌｧｸｽｱﾄﾞﾚｽ", "mailaddress:");
                    if (!isOT)
                    {
                        add("定型文1", "transsvcstr1:");
                        add("定型文2", "transsvcstr2:");
                    }
                    break;
                case CSVFile.AddressType.Fax:
                    add("ﾌｧｸｽ番号", "dialdata:");
                    if (!isOT)
                    {
                        add("Fコード", "sub:");
                        add("パスワード", "pwd:");
                    }
                    break;
                // All four file protocols share the same four fields, whether or not the list is
                // one-touch.
                case CSVFile.AddressType.FileSMB:
                case CSVFile.AddressType.FileFTP:
                case CSVFile.AddressType.FileIPX:
                case CSVFile.AddressType.FileWebDAV:
                    add("ホスト名", "url:");
                    add("パス名", "path:");
                    add("ユーザ名", "username:");
                    add("パスワード", "pwd:");
                    break;
                default:
                    // Only the URI variant of IP fax takes a URI. The others take a dial number,
                    // and all of them keep the F-code and password even for one-touch lists.
                    if (type == CSVFile.AddressType.IPFaxIntranetUri)
                    {
                        add("URI", "uri:");
                    }
                    else
                    {
                        add("ﾌｧｸｽ番号", "dialdata:");
                    }
                    add("Fコード", "sub:");
                    add("パスワード", "pwd:");
                    break;
            }
            if (!isOT)
            {
                // Always the last field when it is present, so it is the last column in positional
                // mapping.
                add("アクセス番号", "accesscode:");
            }
            return layout;
        }
    }
}
