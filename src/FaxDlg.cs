using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>ファクスダイアログ</summary>
    public partial class FaxDlg : Form
    {
        /// <summary>
        /// ファクス通信Enable値
        /// </summary>
        private class FaxEnableCode
        {
            /// <summary>無効</summary>
            public const int Disabled = 0;
            /// <summary>G3L1</summary>
            public const int G3L1 = 1;
            /// <summary>G3L2</summary>
            public const int G3L2 = 2;
            /// <summary>G3L6</summary>
            public const int G3L6 = 3;
            /// <summary>G3L8</summary>
            public const int G3L8 = 4;
            /// <summary>G4</summary>
            public const int G4 = 5;
        }

        /// <summary>
        /// 機能型値
        /// </summary>
        private class MgTypeCode
        {
            /// <summary>グループ</summary>
            public const string Group = "10";
            /// <summary>E-mail</summary>
            public const string Email = "30";
            /// <summary>I-Faxシンプル</summary>
            public const string IFaxSimple = "40";
            /// <summary>I-Faxフル</summary>
            public const string IFaxFull = "41";
            /// <summary>ファクス(G3回線：L1)</summary>
            public const string FaxG3L1 = "50";
            /// <summary>ファクス(G3回線：L2)</summary>
            public const string FaxG3L2 = "51";
            /// <summary>ファクス(G3回線：L6)</summary>
            public const string FaxG3L6 = "52";
            /// <summary>ファクス(G3回線：L8)</summary>
            public const string FaxG3L8 = "53";
            /// <summary>ファクス(G4)</summary>
            public const string FaxG4 = "54";
            /// <summary>ファイル(SMB)</summary>
            public const string FileSMB = "80";
            /// <summary>ファイル(FTP)</summary>
            public const string FileFTP = "81";
            /// <summary>ファイル(IPX/SPX)</summary>
            public const string FileIPX = "82";
            /// <summary>ファイル(WebDAV)</summary>
            public const string FileWebDAV = "83";
            /// <summary>アドレス帳標準</summary>
            public const string AddressListStandard = "90";
            /// <summary>アドレス帳ワンタッチ</summary>
            public const string AddressListOneTouch = "91";
            /// <summary>アクセス番号対応</summary>
            public const string AccessCodeSupport = "92";
            /// <summary>BOX対応</summary>
            public const string BoxSupport = "93";
            /// <summary>プリント対応</summary>
            public const string PrintSupport = "94";
        }

        /// <summary>
        /// 送信スタートスピード値
        /// </summary>
        private class TxStartSpeedCode
        {
            /// <summary>4800bps</summary>
            public const string Bps4800 = "4800";
            /// <summary>9600bps</summary>
            public const string Bps9600 = "9600";
            /// <summary>14400bps</summary>
            public const string Bps14400 = "14400";
            /// <summary>33600bps</summary>
            public const string Bps33600 = "33600";
        }

        /// <summary>
        /// 国際送信値
        /// </summary>
        private class ComModeCode
        {
            /// <summary>国内</summary>
            public const string Domestic = "0";
            /// <summary>国際送信(1)</summary>
            public const string International1 = "1";
            /// <summary>国際送信(2)</summary>
            public const string International2 = "2";
            /// <summary>国際送信(3)</summary>
            public const string International3 = "3";
        }
        /// <summary>
        /// 国際送信ファクスアドレス値
        /// </summary>
        /// <remarks>外部ファイルに出力するためのもの</remarks>
        private class ComModeFaxAddressValue
        {
            /// <summary>国内</summary>
            public const string Domestic = "domestic";
            /// <summary>国際送信(1)</summary>
            public const string International1 = "international1";
            /// <summary>国際送信(2)</summary>
            public const string International2 = "international2";
            /// <summary>国際送信(3)</summary>
            public const string International3 = "international3";
        }

        /// <summary>
        /// 回線選択値
        /// </summary>
        private class LineSelectCode
        {
            /// <summary>回線1</summary>
            public const string Line1 = "1";
            /// <summary>回線2</summary>
            public const string Line2 = "2";
            /// <summary>回線3</summary>
            public const string Line3 = "3";
            /// <summary>回線4</summary>
            public const string Line4 = "4";
            /// <summary>回線5</summary>
            public const string Line5 = "5";
            /// <summary>回線6</summary>
            public const string Line6 = "6";
            /// <summary>回線7</summary>
            public const string Line7 = "7";
            /// <summary>回線8</summary>
            public const string Line8 = "8";
            /// <summary>回線自動選択</summary>
            public const string Auto = "9";
        }
        /// <summary>
        /// 回線選択ファクスアドレス値
        /// </summary>
        /// <remarks>外部ファイルに出力するためのもの</remarks>
        private class LineSelectFaxAddressValue
        {
            /// <summary>回線1</summary>
            public const string Line1 = "line1";
            /// <summary>回線2</summary>
            public const string Line2 = "line2";
            /// <summary>回線3</summary>
            public const string Line3 = "line3";
            /// <summary>回線4</summary>
            public const string Line4 = "line4";
            /// <summary>回線5</summary>
            public const string Line5 = "line5";
            /// <summary>回線6</summary>
            public const string Line6 = "line6";
            /// <summary>回線7</summary>
            public const string Line7 = "line7";
            /// <summary>回線8</summary>
            public const string Line8 = "line8";
            /// <summary>回線自動選択</summary>
            public const string Auto = "auto";
        }

        /// <summary>
        /// 通信モード値
        /// </summary>
        private class ComProtocolCode
        {
            /// <summary>G3のみ</summary>
            public const string G3 = "0";
            /// <summary>G3・G4</summary>
            public const string G3G4 = "1";
        }
        /// <summary>
        /// ファクス通信プロトコルアドレス値
        /// </summary>
        /// <remarks>外部ファイルに出力するためのもの</remarks>
        private class FaxprotocolFaxAddressValue
        {
            /// <summary>ECM</summary>
            public const string ECM = "ecm";
            /// <summary>G3</summary>
            public const string G3 = "g3";
            /// <summary>G4</summary>
            public const string G4 = "g4";
        }

        /// <summary>
        /// コントロールフィールド名辞書クラス
        /// </summary>
        /// <remarks>メッセージボックスに表示するために使います</remarks>
        public class CtrlFieldNameDict
        {
            /// <summary>辞書オブジェクト</summary>
            private Dictionary<string, string> _dict;

            /// <summary>コンストラクタ</summary>
            /// <param name="nameTextArray"></param>
            public CtrlFieldNameDict(string[,] nameTextArray)
            {
                // Builds a lookup from control name to display label out of a two-column array:
                // column 0 is a control's Name and column 1 is the label shown in validation
                // messages. It runs from a FaxDlg field initializer. Any failure here, such as a
                // repeated name (Dictionary.Add throws ArgumentException), is logged, shown as
                // message 9999 and rethrown, so the FaxDlg constructor fails with it.
                try
                {
                    // Each try block in this class opens with an In trace like this one, and its
                    // finally block writes the Out trace both on normal return and when an
                    // exception is rethrown.
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                    this._dict = new Dictionary<string, string>();
                    // GetLength(0) is the number of rows. For example, the seven-row table in
                    // _ctrlFldDict yields seven entries.
                    int row = nameTextArray.GetLength(0);
                    for (int i = 0; i < row; i++)
                    {
                        // Keys use the default string comparer, which is ordinal and
                        // case-sensitive, so each key must match a control's Name exactly, for
                        // example "txtFaxNo".
                        this._dict.Add(nameTextArray[i, 0], nameTextArray[i, 1]);
                    }
                }
                catch (Exception ex)
                {
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                    //エラーメッセージ表示
                    Message.ShowMessageDlg("9999");
                    // A bare throw keeps the original stack trace for the caller after the error
                    // dialog has been shown.
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                }
            }

            /// <summary>コントロールから対応するフィールド名を取得する</summary>
            /// <param name="ctrl"></param>
            /// <returns></returns>
            public string GetFieldName(Control ctrl)
            {
                // Turns a control into the bracketed label used in validation messages, for
                // example txtFaxNo gives "[ファクス番号]". A control with no entry, such as
                // cmbSendSpeed, gives an empty string. A null control throws at ctrl.Name, and the
                // catch below shows message 9999 and rethrows.
                try
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                    string res;
                    // Lookup is by the control's Name property, which must match the
                    // designer-assigned Name, not the field variable.
                    if (!this._dict.TryGetValue(ctrl.Name, out res))
                    {
                        // TryGetValue leaves res null on a miss. It is replaced with "" so the
                        // message dialog never receives null.
                        res = "";
                    }
                    return res;
                }
                catch (Exception ex)
                {
                    // This catch is only reached if reading ctrl.Name throws; a missing key is
                    // handled above without an exception.
                    DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                    //エラーメッセージ表示
                    Message.ShowMessageDlg("9999");
                    throw;
                }
                finally
                {
                    DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>ComboBoxのアイテムクラス</summary>
        private class CmbItem
        {
            /// <summary>コード値</summary>
            private string _code;
            /// <summary>表示名</summary>
            private string _dispName;

            /// <summary>コード値</summary>
            public string Code { get { return this._code; } private set { this._code = value; } }
            /// <summary>表示名</summary>
            public string DisplayName { get { return this._dispName; } private set { this._dispName = value; } }

            /// <summary>コンストラクタ</summary>
            private CmbItem(string code, string dispName)
            {
                // CmbItem has a private constructor, so only the nested Group class can create
                // items. Code and DisplayName are the property names that InitCmb binds through
                // ValueMember and DisplayMember; renaming them would make the combo show the type
                // name instead of the label.
                this.Code = code;
                this.DisplayName = dispName;
            }

            /// <summary>グループ化したリストクラス</summary>
            public class Group
            {
                /// <summary>辞書　Key=Code, Value=Item</summary>
                private readonly Dictionary<string, CmbItem> _dict;
                /// <summary>リスト</summary>
                private readonly List<CmbItem> _list;

                /// <summary>コンストラクタ</summary>
                public Group(string[,] src)
                {
                    // Keeps every item twice: in a dictionary for lookup by code and in a list for
                    // on-screen order. Both collections hold the same instances, so an item's list
                    // index equals its row in src. A repeated code makes Dictionary.Add throw
                    // ArgumentException with no handler here. Because the groups are built in
                    // FaxDlg field initializers, that exception would fail the dialog's
                    // constructor.
                    this._dict = new Dictionary<string, CmbItem>();
                    this._list = new List<CmbItem>();
                    int row = src.GetLength(0);
                    for (int i = 0; i < row; i++)
                    {
                        // Column 0 is the code and column 1 is the text shown in the combo box.
                        CmbItem item = new CmbItem(src[i, 0], src[i, 1]);
                        this._dict.Add(item._code, item);
                        // List order becomes combo order, because InitCmb enumerates this list in
                        // order.
                        this._list.Add(item);
                    }
                }

                /// <summary>アイテム取得（非ジェネリック）</summary>
                /// <param name="code">コード値</param>
                public CmbItem GetItem(string code)
                {
                    // Returns the item for a code, or null when the code is absent. A null code
                    // makes Dictionary.TryGetValue throw ArgumentNullException.
                    CmbItem res;
                    if (!this._dict.TryGetValue(code, out res))
                    {
                        return null;
                    }
                    return res;
                }

                /// <summary>グループ内でのアイテムのIndexを取得</summary>
                public int GetIndexInGroup(string code)
                {
                    CmbItem item;
                    if (this._dict.TryGetValue(code, out item))
                    {
                        // CmbItem does not override Equals, so IndexOf matches by reference and
                        // finds the very instance stored by the constructor.
                        return this._list.IndexOf(item);
                    }
                    return -1;
                }

                /// <summary>列挙インタフェースを返す</summary>
                public IEnumerator<CmbItem> GetEnumerator()
                {
                    // Group does not implement IEnumerable, but foreach in InitCmb works with any
                    // type that has a public GetEnumerator. The cast selects the interface
                    // enumerator so that it matches this method's return type.
                    return ((IEnumerable<CmbItem>)this._list).GetEnumerator();
                }
            }
        }

        #region フィールド
        /// <summary>設定情報クラス</summary>
        private SettingInfo _sInfo;
        /// <summary>対象機種情報クラス</summary>
        private MachineGroupInfo _mgInfo;
        /// <summary>ファクスEnable値</summary>
        private int _faxEnable;
        /// <summary>ファクス情報クラス</summary>
        private FaxAddress _fax;
        /// <summary>ワンタッチ登録フラグ</summary>
        private bool _oneTouchFlag;
        /// <summary>追加モードフラグ</summary>
        private bool _addFlag;
        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグ</summary>
        private bool _isUpdate;
        /// <summary>ダイアログのロード完了フラグ</summary>
        private bool _finPageLoad;
        /// <summary>回線選択コンボボックスアイテム</summary>
        private CmbItem.Group _cmbNetSendItems;
        /// <summary>通信モードコンボボックスアイテム</summary>
        private CmbItem.Group _cmbSendModeItems;
        /// <summary>送信スタートスピードコンボボックスアイテムリスト(固定リスト)</summary>
        private CmbItem.Group _cmbSendSpeedItems = new CmbItem.Group(new string[,] { { TxStartSpeedCode.Bps4800, "4,800bps" }, 
                                                                                     { TxStartSpeedCode.Bps9600, "9,600bps" },
                                                                                     { TxStartSpeedCode.Bps14400, "14,400bps" },
                                                                                     { TxStartSpeedCode.Bps33600, "33,600bps" } });
        /// <summary>国際送信コンボボックスアイテムリスト(固定リスト)</summary>
        private CmbItem.Group _cmbInternationalItems = new CmbItem.Group(new string[,] { { ComModeCode.Domestic, "国内送信" }, 
                                                                                         { ComModeCode.International1, "国際送信(1)" },
                                                                                         { ComModeCode.International2, "国際送信(2)" },
                                                                                         { ComModeCode.International3, "国際送信(3)" } });
        /// <summary>回線選択コンボボックスラインごとアイテムリスト(回線1)(固定リスト)</summary>
        private CmbItem.Group _cmbNetSendItemsL1 = new CmbItem.Group(new string[,] { { LineSelectCode.Line1, "回線1" } });
        /// <summary>回線選択コンボボックスラインごとアイテムリスト(回線2)(固定リスト)</summary>
        private CmbItem.Group _cmbNetSendItemsL2 = new CmbItem.Group(new string[,] { { LineSelectCode.Line1, "回線1" }, 
                                                                                     { LineSelectCode.Line2, "回線2" }, 
                                                                                     { LineSelectCode.Auto, "自動選択" } });
        /// <summary>回線選択コンボボックスラインごとアイテムリスト(回線6)(固定リスト)</summary>
        private CmbItem.Group _cmbNetSendItemsL6 = new CmbItem.Group(new string[,] { { LineSelectCode.Line1, "回線1" }, 
                                                                                     { LineSelectCode.Line2, "回線2" }, 
                                                                                     { LineSelectCode.Line3, "回線3" }, 
                                                                                     { LineSelectCode.Line4, "回線4" }, 
                                                                                     { LineSelectCode.Line5, "回線5" }, 
                                                                                     { LineSelectCode.Line6, "回線6" }, 
                                                                                     { LineSelectCode.Auto, "自動選択" } });
        /// <summary>回線選択コンボボックスラインごとアイテムリスト(回線8)(固定リスト)</summary>
        private CmbItem.Group _cmbNetSendItemsL8 = new CmbItem.Group(new string[,] { { LineSelectCode.Line1, "回線1" }, 
                                                                                     { LineSelectCode.Line2, "回線2" }, 
                                                                                     { LineSelectCode.Line3, "回線3" }, 
                                                                                     { LineSelectCode.Line4, "回線4" }, 
                                                                                     { LineSelectCode.Line5, "回線5" }, 
                                                                                     { LineSelectCode.Line6, "回線6" }, 
                                                                                     { LineSelectCode.Line7, "回線7" }, 
                                                                                     { LineSelectCode.Line8, "回線8" }, 
                                                                                     { LineSelectCode.Auto, "自動選択" } });
        /// <summary>通信モードコンボボックスG3ごとアイテムリスト(G3のみ)(固定リスト)</summary>
        private CmbItem.Group _cmbSendModeItemsG3 = new CmbItem.Group(new string[,] { { ComProtocolCode.G3, "G3のみ" } });
        /// <summary>通信モードコンボボックスG3ごとアイテムリスト(G3・G4)(固定リスト)</summary>
        private CmbItem.Group _cmbSendModeItemsG3G4 = new CmbItem.Group(new string[,] { { ComProtocolCode.G3, "G3のみ" },
                                                                                        { ComProtocolCode.G3G4, "G3・G4" } });
        /// <summary>コントロールフィールド辞書リスト</summary>
        private CtrlFieldNameDict _ctrlFldDict = new CtrlFieldNameDict(new string[,] { { "txtName", "[宛先名]" },
                                                                                       { "txtFurigana", "[フリガナ]" },
                                                                                       { "txtOneTouch", "[ワンタッチ名称]" },
                                                                                       { "txtFaxNo", "[ファクス番号]" },
                                                                                       { "txtFCode", "[Fコード]" },
                                                                                       { "txtPassword", "[パスワード]" },
                                                                                       { "txtAccessNo", "[アクセス番号]" } });
        #endregion

        #region コンストラクタ
        /// <summary>デフォルトコンストラクタ</summary>
        public FaxDlg()
        {
            // Only builds the controls. _sInfo, _mgInfo and _fax stay null and the flags stay
            // false, so Load takes the edit path without a record.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fax">ファクス追加内容</param>
        /// <param name="sInfo">SettingInfoクラス情報</param>
        /// <param name="machineId">機種ID</param>
        /// <param name="faxEnable">ファクスEnable値</param>
        /// <param name="oneTouchFlag">ワンタッチ登録フラグ（true:ワンタッチ情報に登録する、false:ワンタッチ情報に登録しない）</param>
        /// <param name="addFlag">追加モードフラグ（true:追加、false:編集）</param>
        public FaxDlg(FaxAddress fax, SettingInfo sInfo, string machineId, int faxEnable, bool oneTouchFlag, bool addFlag)
        {
            // The field initializers (the fixed combo groups and _ctrlFldDict) have already run
            // when this body starts, so each dialog gets its own item lists.
            this._sInfo = sInfo;
            // The machine group is resolved once here. Load and btnOK_Click read its per-field
            // attributes (Cn, Dialdata, Sub and so on) and its AddressType list.
            this._mgInfo = this._sInfo.GetMachineGroup(machineId);
            // Expected to be one of the FaxEnableCode values 0 to 5. Load treats any other value
            // the same way as Disabled, which lays out like G3L1.
            this._faxEnable = faxEnable;
            this._fax = fax;
            this._oneTouchFlag = oneTouchFlag;
            // Cnshort is cleared on the record before the dialog is shown, so it is already empty
            // even if the user cancels, and in edit mode txtOneTouch then loads empty.
            if (!this._oneTouchFlag)
            {
                //ワンタッチ名称出力しない
                this._fax.Cnshort = "";
            }
            this._addFlag = addFlag;
            // InitializeComponent runs after the fields are set. Load, which reads these fields,
            // runs later, when the form is shown.
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>ダイアログ初期化</summary>
        private void FaxDlg_Load(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Default layout: the line combo is shown and the send-mode combo is hidden. The
                // single-line cases turn the line row off, and only G4 turns the mode row on.
                bool netSendFlag = true;
                bool sendModeFlag = false;
                switch (this._faxEnable)
                {
                    case FaxEnableCode.G3L1:
                        // A single-line model still gets a one-item list, so cmbNetSend always has
                        // a selectable item.
                        this._cmbNetSendItems = this._cmbNetSendItemsL1;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3;
                        netSendFlag = false;
                        break;
                    case FaxEnableCode.G3L2:
                        this._cmbNetSendItems = this._cmbNetSendItemsL2;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3;
                        break;
                    case FaxEnableCode.G3L6:
                        this._cmbNetSendItems = this._cmbNetSendItemsL6;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3;
                        break;
                    case FaxEnableCode.G3L8:
                        this._cmbNetSendItems = this._cmbNetSendItemsL8;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3;
                        break;
                    // G4 is the only case with both modes, and the only one where the mode combo
                    // becomes visible.
                    case FaxEnableCode.G4:
                        this._cmbNetSendItems = this._cmbNetSendItemsL1;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3G4;
                        netSendFlag = false;
                        sendModeFlag = true;
                        break;
                    default:
                        this._cmbNetSendItems = this._cmbNetSendItemsL1;
                        this._cmbSendModeItems = this._cmbSendModeItemsG3;
                        netSendFlag = false;
                        break;
                }

                //コンボボックス初期化
                InitCmb(this.cmbSendSpeed, this._cmbSendSpeedItems);
                // The combos are filled before any SelectedIndex is assigned below. Assigning an
                // index beyond the item count would throw ArgumentOutOfRangeException.
                InitCmb(this.cmbInternational, this._cmbInternationalItems);
                InitCmb(this.cmbNetSend, this._cmbNetSendItems);
                InitCmb(this.cmbSendMode, this._cmbSendModeItems);

                // Add mode takes defaults from the settings and edit mode takes values from the
                // record. Both run before the machine-group pass starting at
                // SetControlPropByMGVal(txtName…), while the text boxes still have their designer
                // default Enabled = true, so every box receives its value. A box that is disabled
                // afterwards is then skipped by btnOK_Click.
                if (this._addFlag)
                {
                    //追加モード
                    this.txtName.Text = "";
                    this.txtFurigana.Text = "";
                    this.txtOneTouch.Text = "";
                    // SetControlPropBySIVal only writes to a control that is enabled at this
                    // moment.
                    SetControlPropBySIVal(this.txtFaxNo, this._sInfo.DialData);
                    SetControlPropBySIVal(this.txtFCode, this._sInfo.FaxSub);
                    SetControlPropBySIVal(this.txtPassword, this._sInfo.FaxPwd);
                    // A settings value not in the fixed list gives -1, and the first entry is then
                    // selected, as in edit mode. Example: "14400" gives 2.
                    this.cmbSendSpeed.SelectedIndex = Math.Max(this._cmbSendSpeedItems.GetIndexInGroup(this._sInfo.TxStartSpeed), 0);
                    // The settings hold ComModeCode codes ("0" to "3") directly, so no translation
                    // from the record strings is needed, unlike edit mode.
                    this.cmbInternational.SelectedIndex = Math.Max(this._cmbInternationalItems.GetIndexInGroup(this._sInfo.ComMode), 0);
                    // A settings FaxProtocol of "0" selects ECM on. Any other value selects "しない".
                    if (this._sInfo.FaxProtocol.Equals("0"))
                    {
                        this.rdbEcmTrue.Checked = true;
                    }
                    else
                    {
                        this.rdbEcmFalse.Checked = true;
                    }
                    var netSendIdx = this._cmbNetSendItems.GetIndexInGroup(this._sInfo.LineSelect);
                    this.cmbNetSend.SelectedIndex = (netSendIdx > 0) ? netSendIdx : 0;
                    var sendModeIdx = this._cmbSendModeItems.GetIndexInGroup(this._sInfo.ComProtocol);
                    // For the G3-only list, the code "1" (G3G4) is absent, gives -1, and falls
                    // back to 0.
                    this.cmbSendMode.SelectedIndex = (sendModeIdx > 0) ? sendModeIdx : 0;
                    SetControlPropBySIVal(this.txtAccessNo, this._sInfo.AccessCode);
                }
                else
                {
                    //編集モード
                    this.txtName.Text = this._fax.Cn;
                    this.txtFurigana.Text = this._fax.Cnread;
                    this.txtOneTouch.Text = this._fax.Cnshort;
                    // SetControlPropByString follows the same rule as SetControlPropBySIVal: only
                    // enabled text boxes receive text.
                    SetControlPropByString(this.txtFaxNo, this._fax.Dialdata);
                    SetControlPropByString(this.txtFCode, this._fax.Sub);
                    SetControlPropByString(this.txtPassword, this._fax.Pwd);
                    int idx = 0;
                    // The record stores the speed code itself, for example "33600", which gives
                    // index 3. Any value not in the list falls back to 0 (4,800bps).
                    idx = this._cmbSendSpeedItems.GetIndexInGroup(this._fax.Txstartspeed);
                    this.cmbSendSpeed.SelectedIndex = (idx > 0) ? idx : 0;
                    idx = 0;
                    // Converts the record's lowercase string back to a combo code. For example,
                    // "international2" becomes "2", which gives index 2. A value matching no case
                    // leaves idx at 0, so Domestic is selected.
                    switch (this._fax.Commode)
                    {
                        case ComModeFaxAddressValue.Domestic:
                            idx = this._cmbInternationalItems.GetIndexInGroup(ComModeCode.Domestic);
                            break;
                        case ComModeFaxAddressValue.International1:
                            idx = this._cmbInternationalItems.GetIndexInGroup(ComModeCode.International1);
                            break;
                        case ComModeFaxAddressValue.International2:
                            idx = this._cmbInternationalItems.GetIndexInGroup(ComModeCode.International2);
                            break;
                        case ComModeFaxAddressValue.International3:
                            idx = this._cmbInternationalItems.GetIndexInGroup(ComModeCode.International3);
                            break;
                    }
                    // Each code exists in the fixed international list, so idx is always between 0
                    // and 3 here.
                    this.cmbInternational.SelectedIndex = idx;
                    idx = 0;
                    // A single record value drives both the ECM radios and the mode combo. "g3"
                    // gives ECM off and G3 only. "g4" gives ECM off and G3G4. "ecm", or any
                    // unrecognised value, gives ECM on and G3 only.
                    switch (this._fax.Faxprotocol)
                    {
                        case FaxprotocolFaxAddressValue.G3:
                            this.rdbEcmFalse.Checked = true;
                            idx = this._cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3);
                            break;
                        case FaxprotocolFaxAddressValue.G4:
                            this.rdbEcmFalse.Checked = true;
                            // In the G3-only list the code "1" is absent, so idx is -1 and
                            // SelectedIndex = -1 clears the selection. That list is only used when
                            // sendModeFlag is false, and in that case the hidden combo is reset to
                            // index 0 further down.
                            idx = this._cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3G4);
                            break;
                        case FaxprotocolFaxAddressValue.ECM:
                        default:
                            this.rdbEcmTrue.Checked = true;
                            idx = this._cmbSendModeItems.GetIndexInGroup(ComProtocolCode.G3);
                            break;
                    }
                    this.cmbSendMode.SelectedIndex = idx;
                    idx = 0;
                    // Converts the record's line string to a code, for example "line6" becomes
                    // "6". That code gives index 5 in the L6 and L8 lists and -1 in the L1 and L2
                    // lists.
                    switch (this._fax.Lineselect)
                    {
                        case LineSelectFaxAddressValue.Line1:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line1);
                            break;
                        case LineSelectFaxAddressValue.Line2:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line2);
                            break;
                        case LineSelectFaxAddressValue.Line3:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line3);
                            break;
                        case LineSelectFaxAddressValue.Line4:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line4);
                            break;
                        case LineSelectFaxAddressValue.Line5:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line5);
                            break;
                        case LineSelectFaxAddressValue.Line6:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line6);
                            break;
                        case LineSelectFaxAddressValue.Line7:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line7);
                            break;
                        case LineSelectFaxAddressValue.Line8:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Line8);
                            break;
                        case LineSelectFaxAddressValue.Auto:
                            idx = this._cmbNetSendItems.GetIndexInGroup(LineSelectCode.Auto);
                            break;
                    }
                    // A line the model lacks (-1) falls back to the first item. The count check
                    // guards against an empty combo, although every line list here has at least
                    // one item.
                    if (idx < 0 && this.cmbNetSend.Items.Count > 0)
                    {
                        this.cmbNetSend.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cmbNetSend.SelectedIndex = idx;
                    }
                    // The access number is loaded here whether or not its row is shown later.
                    SetControlPropByString(this.txtAccessNo, this._fax.Accesscode);
                }
                // The machine-group pass: CommonUtil.IsEnabledMGVal decides each control's Enabled
                // state, and enabled text boxes take the group's MaxLength. TextBox.MaxLength only
                // limits typing and does not trim text already set, so an over-long loaded value
                // stays in the box until the checker reports it on OK.
                SetControlPropByMGVal(this.txtName, this._mgInfo.Cn);
                SetControlPropByMGVal(this.txtFurigana, this._mgInfo.Cnread);
                SetControlPropByMGVal(this.txtFaxNo, this._mgInfo.Dialdata);
                SetControlPropByMGVal(this.txtFCode, this._mgInfo.Sub);
                SetControlPropByMGVal(this.txtPassword, this._mgInfo.Pwd);
                // For combo boxes only Enabled changes, because the MaxLength step applies to
                // TextBox alone.
                SetControlPropByMGVal(this.cmbSendSpeed, this._mgInfo.Txstartspeed);
                SetControlPropByMGVal(this.cmbInternational, this._mgInfo.Commode);
                // The && order matters. The SelectedItem cast only runs when sendModeFlag is true,
                // which means the G3G4 list where the selection is always valid. For example,
                // editing a "g4" record on a G4 model selects index 1, so ECM is forced on and
                // both radios are disabled.
                if (sendModeFlag && ((CmbItem)this.cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3G4))
                {
                    this.rdbEcmTrue.Checked = true; // 通信モードがG3G4の時はECM送信の有効にしている
                    this.rdbEcmTrue.Enabled = false;
                }
                else
                {
                    this.rdbEcmTrue.Enabled = true;
                    // Otherwise the radios are first enabled, and then the group's Faxprotocol
                    // attribute may disable them again. The next line copies the final state to
                    // rdbEcmFalse.
                    SetControlPropByMGVal(this.rdbEcmTrue, this._mgInfo.Faxprotocol);
                }
                this.rdbEcmFalse.Enabled = this.rdbEcmTrue.Enabled;
                // netSendFlag is true only for the G3L2, G3L6 and G3L8 cases.
                if (netSendFlag)
                {
                    this.cmbNetSend.Visible = true;
                    SetControlPropByMGVal(this.cmbNetSend, this._mgInfo.Lineselect);
                }
                else
                {
                    // A hidden line combo is forced to the first item, which overrides any value
                    // loaded from the record. Its Enabled state still comes from the group, so
                    // btnOK_Click can write "line1". For example, on a G3L1 model whose group
                    // enables line select, Lineselect becomes "line1".
                    this.cmbNetSend.SelectedIndex = 0;
                    this.cmbNetSend.Visible = false;
                    SetControlPropByMGVal(this.cmbNetSend, this._mgInfo.Lineselect);
                }
                // Each label follows the visibility of its combo so that hidden rows leave no
                // caption behind.
                this.lblNetSend.Visible = this.cmbNetSend.Visible;
                if (sendModeFlag)
                {
                    this.cmbSendMode.Visible = true;
                    SetControlPropByMGVal(this.cmbSendMode, this._mgInfo.Faxprotocol);
                }
                else
                {
                    // A hidden mode combo is set to G3 only. If the group leaves it enabled while
                    // the radios are disabled, btnOK_Click writes "g3" from this forced index.
                    this.cmbSendMode.SelectedIndex = 0;
                    this.cmbSendMode.Visible = false;
                    SetControlPropByMGVal(this.cmbSendMode, this._mgInfo.Faxprotocol);
                }
                this.lblSendMode.Visible = this.cmbSendMode.Visible;
                // With one-touch registration, the separator line gives way to the one-touch name
                // row, and the access number row is hidden and disabled. A disabled box gets no
                // checker, and OutputAddressCommonData receives Enabled = false for it.
                if (this._oneTouchFlag)
                {
                    //ワンタッチ名称出す
                    this.lblLine1.Visible = false;
                    this.lblOneTouch.Visible = true;
                    this.txtOneTouch.Visible = true;
                    this.lblAccessNo.Visible = false;
                    this.txtAccessNo.Visible = false;
                    // The group's Cnshort attribute decides whether the one-touch name is
                    // editable, and its MaxLength.
                    SetControlPropByMGVal(this.txtOneTouch, this._mgInfo.Cnshort);
                    this.txtAccessNo.Enabled = false;
                }
                else
                {
                    //ワンタッチ名称出さない
                    this.lblLine1.Visible = true;
                    this.lblOneTouch.Visible = false;
                    this.txtOneTouch.Visible = false;
                    // Disabling the box means it gets no checker and its text is not written on
                    // OK.
                    this.txtOneTouch.Enabled = false;
                    // Shown when the model supports access numbers (type 92), as in GroupDlg and
                    // EMailDlg. Its Enabled state is left as it is, so btnOK checks and writes
                    // the access number loaded above even when the box is hidden.
                    this.txtAccessNo.Visible = IsEnabledAccesscodeOnAddressType(this._mgInfo);
                    this.lblAccessNo.Visible = this.txtAccessNo.Visible;
                }
                // The handler is attached here so that the SelectedIndex assignments made during
                // Load do not run it. The initial radio state comes from the G3G4 check above
                // instead.
                this.cmbSendMode.SelectedIndexChanged += new System.EventHandler(cmbSendMode_SelectedIndexChanged);//コンボボックス初期化を抜けた後にハンドラ追加
                // From here on, Value_Changed counts changes as user edits. The Text,
                // SelectedIndex and Checked assignments made above already raised Value_Changed
                // while this flag was still false.
                this._finPageLoad = true;
            }
            catch (Exception ex)
            {
                // Load does not rethrow. The dialog still opens in whatever state was reached,
                // with _finPageLoad left false, so IsUpdate is never raised for that dialog.
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// 通信モード変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSendMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only for selections made after Load, because it is attached at the end of Load.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                
                // Choosing G3G4 disables both ECM radios and does not change their Checked state.
                // btnOK_Click then takes the protocol from cmbSendMode instead of from the radios.
                if (((CmbItem)this.cmbSendMode.SelectedItem).Code == ComProtocolCode.G3G4)
                {
                    this.rdbEcmTrue.Enabled = false;
                }
                else
                {
                    this.rdbEcmTrue.Enabled = true;
                }
                this.rdbEcmFalse.Enabled = this.rdbEcmTrue.Enabled;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>OKボタンを押した時の処理</summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult set in the designer, so the dialog closes only when this
            // handler assigns DialogResult.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                //テキストボックスの属性チェックリスト作成
                List<TextChecker> chkrList = new List<TextChecker>();
                // The list order is the check order, and only the first failure is reported. Name
                // and fax number pass false, so an empty value is rejected. The two-argument
                // MachineGroupFormat overload used for furigana and one-touch accepts an empty
                // value.
                AddCheckerToList(chkrList, this.txtName, this._mgInfo.Cn, false);                           // nameは必須入力扱い
                AddCheckerToList(chkrList, this.txtFurigana, this._mgInfo.Cnread);
                AddCheckerToList(chkrList, this.txtOneTouch, this._mgInfo.Cnshort);
                // The fax number, F-code and password take their byte limit from the group's
                // MaxLength. The fax number uses the FaxNo character check, and the other two use
                // FaxPass and may be empty.
                AddCheckerToList(chkrList, this.txtFaxNo, this._mgInfo.Dialdata.MaxLength, TextChecker.CheckType.FaxNo, false);      // FaxNoは必須入力扱い
                AddCheckerToList(chkrList, this.txtFCode, this._mgInfo.Sub.MaxLength, TextChecker.CheckType.FaxPass, true);
                AddCheckerToList(chkrList, this.txtPassword, this._mgInfo.Pwd.MaxLength, TextChecker.CheckType.FaxPass, true);
                // The access number is checked only while its box is enabled. It uses the shared
                // byte limit CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES and the Numeric check.
                if (this.txtAccessNo.Enabled)
                {
                    AddCheckerToList(chkrList, this.txtAccessNo, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES, TextChecker.CheckType.Numeric, true);
                }
                //チェック
                Control errCtrl;
                // errCtrl is non-null only when the result is not OK.
                TextChecker.Result exeRslt = ExecCheckAllListContained(chkrList, out errCtrl);
                if (exeRslt != TextChecker.Result.OK)
                {
                    // The checker result picks the message code, and the field label fills the
                    // message. For example, a NullOrEmptyError on the fax number shows code "3008"
                    // with "[ファクス番号]".
                    Message.ShowMessageDlg(GetErrorCodeFromCheckerResult(exeRslt), this._ctrlFldDict.GetFieldName(errCtrl));
                    // Focusing the failing box and returning keeps the dialog open and leaves the
                    // record untouched.
                    errCtrl.Focus();
                    return;
                }
                // Name, reading, one-touch name and access number are passed together with their
                // Enabled flags, and CommonUtil decides what to write to the record.
                OutputAddressCommonData(this._fax, this.txtName, this.txtFurigana, this.txtOneTouch, this.txtAccessNo);
                // Only enabled boxes are copied. A disabled field keeps whatever value the record
                // already held.
                if (this.txtFaxNo.Enabled)
                {
                    this._fax.Dialdata = this.txtFaxNo.Text;
                }
                if (this.txtFCode.Enabled)
                {
                    this._fax.Sub = this.txtFCode.Text;
                }
                if (this.txtPassword.Enabled)
                {
                    this._fax.Pwd = this.txtPassword.Text;
                }
                // A disabled speed combo does not leave the old value. The settings default
                // TxStartSpeed is written instead, in both add and edit mode.
                if (this.cmbSendSpeed.Enabled)
                {
                    this._fax.Txstartspeed = ((CmbItem)this.cmbSendSpeed.SelectedItem).Code;
                }
                else
                {
                    this._fax.Txstartspeed = this._sInfo.TxStartSpeed;
                }
                // The combo code is translated into the record's string, for example "3" becomes
                // "international3". A disabled combo leaves Commode unchanged.
                if (this.cmbInternational.Enabled)
                {
                    switch (((CmbItem)this.cmbInternational.SelectedItem).Code)
                    {
                        case ComModeCode.Domestic:
                            this._fax.Commode = ComModeFaxAddressValue.Domestic;
                            break;
                        case ComModeCode.International1:
                            this._fax.Commode = ComModeFaxAddressValue.International1;
                            break;
                        case ComModeCode.International2:
                            this._fax.Commode = ComModeFaxAddressValue.International2;
                            break;
                        case ComModeCode.International3:
                            this._fax.Commode = ComModeFaxAddressValue.International3;
                            break;
                    }
                }
                //ECM質問項目処理
                if (this.rdbEcmTrue.Enabled)
                {
                    if (this.rdbEcmTrue.Checked)
                    {
                        this._fax.Faxprotocol = FaxprotocolFaxAddressValue.ECM;
                    }
                    else
                    {
                        this._fax.Faxprotocol = FaxprotocolFaxAddressValue.G3;
                    }
                }
                else if (this.cmbSendMode.Enabled)
                {
                    if (((CmbItem)this.cmbSendMode.SelectedItem).Code.Equals(ComProtocolCode.G3))
                    {
                        this._fax.Faxprotocol = FaxprotocolFaxAddressValue.G3;      // 「rdbEcmTrue」が「Enable=False」の場合は
                    }
                    else
                    {
                        this._fax.Faxprotocol = FaxprotocolFaxAddressValue.G4;      // 「cmbSendMode」を元に「faxprotocol」値を設定する
                    }
                }
                // The line code is translated into the record's string, for example "9" becomes
                // "auto". The combo can be enabled while it is hidden, as Load shows.
                if (this.cmbNetSend.Enabled)
                {
                    switch (((CmbItem)this.cmbNetSend.SelectedItem).Code)
                    {
                        case LineSelectCode.Line1:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line1;
                            break;
                        case LineSelectCode.Line2:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line2;
                            break;
                        case LineSelectCode.Line3:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line3;
                            break;
                        case LineSelectCode.Line4:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line4;
                            break;
                        case LineSelectCode.Line5:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line5;
                            break;
                        case LineSelectCode.Line6:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line6;
                            break;
                        case LineSelectCode.Line7:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line7;
                            break;
                        case LineSelectCode.Line8:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Line8;
                            break;
                        case LineSelectCode.Auto:
                            this._fax.Lineselect = LineSelectFaxAddressValue.Auto;
                            break;
                    }
                }
                // Assigning DialogResult on a modally shown form closes it, and the caller sees
                // OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Closes with Cancel so the caller does not accept the record. The
                // record may already hold some of the new values if the exception was raised
                // partway through.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        #endregion

        #region プライベートメソッド定義
        /// <summary>コンボボックスの初期化</summary>
        /// <param name="cmb">台象のコンボボックス</param>
        private void InitCmb(ComboBox cmb, CmbItem.Group items)
        {
            // Shorthand that leaves the combo enabled once it is filled.
            InitCmb(cmb, items, true);
        }
        /// <summary>コンボボックスの初期化</summary>
        /// <param name="cmb">台象のコンボボックス</param>
        private void InitCmb(ComboBox cmb, CmbItem.Group items, bool enableFlag)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Clearing first makes a repeated call replace the items instead of appending to
                // them.
                cmb.Items.Clear();
                // DropDownList prevents typed text, so SelectedItem is always a CmbItem or null,
                // which the casts elsewhere rely on.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // These names refer to CmbItem's properties, and DisplayName gives the text shown
                // for each item.
                cmb.ValueMember = "Code";
                cmb.DisplayMember = "DisplayName";
                // A null group leaves the combo empty and disabled.
                if (items == null)
                {
                    cmb.Enabled = false;
                    return;
                }
                foreach (var item in items)
                {
                    cmb.Items.Add(item);
                }
                // The Enabled state set here can later be overridden by SetControlPropByMGVal in
                // Load.
                cmb.Enabled = enableFlag;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>Enabledプロパティを一度に変更する</summary>
        /// <param name="toBe">trueまたはfalse</param>
        /// <param name="controls">Enabledプロパティを変更するコントロールをいれた配列</param>
        private void ChangeEnabledProperty(bool toBe, Control[] controls)
        {
            // There is no try/catch here, so a null array or element throws straight to the
            // caller.
            foreach (Control ctrl in controls)
            {
                ctrl.Enabled = toBe;
            }
        }

        /// <summary>Checkedプロパティを一度に変更する</summary>
        /// <param name="toBe">trueまたはfalse</param>
        /// <param name="checkBoxies">Checkedプロパティを変更するコントロールをいれた配列</param>
        private void ChangeCheckedProperty(bool toBe, CheckBox[] checkBoxies)
        {
            // Same pattern for check boxes. A null array or element throws directly to the caller.
            foreach (CheckBox chkBox in checkBoxies)
            {
                chkBox.Checked = toBe;
            }
        }

        /// <summary>コントロールのEnabledプロパティの有効/無効をMGInfo属性の値に基づいて変更する。
        /// また、テキストボックスのみ使用中の場合はMaxLengthプロパティの値もMGInfo属性の値に基づいて変更する</summary>
        /// <param name="ctrl">対象のコントロール</param>
        /// <param name="mgVal">対象のMGInfo属性クラス</param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // The limit comes from mgVal itself. A null mgVal throws NullReferenceException
                // here, which the catch shows as 9999 and rethrows.
                SetControlPropByMGVal(ctrl, mgVal, mgVal.MaxLength);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>コントロールのEnabledプロパティの有効/無効をMGInfo属性の値に基づいて変更する。
        /// また、テキストボックスのみ使用中の場合はMaxLengthプロパティの値もMGInfo属性の値に基づいて変更する</summary>
        /// <param name="ctrl">対象のコントロール</param>
        /// <param name="mgVal">対象のMGInfo属性クラス</param>
        /// <param name="maxLength">MaxLengthに増設する場合に使用するint型値</param>
        private void SetControlPropByMGVal(Control ctrl, MachineGroupFormat mgVal, int maxLength)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Enabled is decided entirely by CommonUtil.IsEnabledMGVal for this attribute.
                ctrl.Enabled = CommonUtil.IsEnabledMGVal(mgVal);
                // MaxLength is set only for enabled text boxes. A disabled box keeps its previous
                // MaxLength.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.MaxLength = maxLength;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>コントロールのEnabledプロパティの有効/無効をMGInfo属性の値に基づいて変更する。
        /// また、テキストボックスまたはチェックボックスの使用可否とSettingInfo属性の値に基づいて文字列または真偽を設定する</summary>
        /// <param name="ctrl">対象のコントロール</param>
        /// <param name="siVal">対象のSettingInfo属性の値</param>
        private void SetControlPropBySIVal(Control ctrl, string siVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Only enabled controls receive a value. A disabled control keeps its current text
                // or check state.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.Text = siVal;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                        // The early return skips the check box test. The finally block still runs
                        // its Out trace.
                        return;
                    }
                    // RadioButton does not derive from CheckBox, so a radio button passes both
                    // tests without change.
                    CheckBox chk = ctrl as CheckBox;
                    if (chk != null)
                    {
                        chk.Checked = CommonUtil.IsTrueSIVal(siVal);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>コントロールのEnabledプロパティの有効/無効をMGInfo属性の値に基づいて変更する。
        /// また、テキストボックスまたはチェックボックスの使用可否とString変数に基づいて文字列または真偽を設定する</summary>
        /// <param name="ctrl">対象のコントロール</param>
        /// <param name="str">代入する文字列</param>
        private void SetControlPropByString(Control ctrl, string str)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Same flow as SetControlPropBySIVal, but a check box is set through
                // CommonUtil.IsTrueString instead of IsTrueSIVal.
                if (ctrl.Enabled)
                {
                    TextBox txt = ctrl as TextBox;
                    if (txt != null)
                    {
                        txt.Text = str;
                        DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                        return;
                    }
                    CheckBox chk = ctrl as CheckBox;
                    if (chk != null)
                    {
                        chk.Checked = CommonUtil.IsTrueString(str);
                    }
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>TextBox1つをcheckerに関連付けてチェッカーリストに加える
        /// 属性値はMaxLengthプロパティを用いる</summary>
        /// <param name="list">チェッカーリスト</param>
        /// <param name="txt">関連付けるTextBox</param>
        /// <param name="maxBytes">最大バイト数</param>
        /// <param name="type">チェックの種類</param>
        /// <param name="acceptNullOrEmpty">rue：nullまたは空文字列を受け入れる、false：受け入れない</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, int maxBytes, TextChecker.CheckType type, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Only enabled text boxes get a checker, so disabled fields are never validated on
                // OK.
                if (txt.Enabled)
                {
                    list.Add(new TextChecker(txt, maxBytes, type, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>TextBox1つをcheckerに関連付けてチェッカーリストに加える
        /// 属性値はMGInfo属性クラスを用いる</summary>
        /// <param name="list">チェッカーリスト</param>
        /// <param name="txt">関連付けるTextBox</param>
        /// <param name="mgVal">MGInfo属性クラス</param>
        /// <param name="acceptNullOrEmpty">rue：nullまたは空文字列を受け入れる、false：受け入れない</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                if (txt.Enabled)
                {
                    // The MachineGroupFormat supplies the limits the checker applies to this box.
                    list.Add(new TextChecker(txt, mgVal, acceptNullOrEmpty));
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>TextBox1つをcheckerに関連付けてチェッカーリストに加える
        /// 属性値はMGInfo属性クラスを用いる（NullOrEmpty受け入れ）</summary>
        /// <param name="list">チェッカーリスト</param>
        /// <param name="txt">関連付けるTextBox</param>
        /// <param name="mgVal">MGInfo属性クラス</param>
        private void AddCheckerToList(List<TextChecker> list, TextBox txt, MachineGroupFormat mgVal)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // This overload always passes true, so the field may be left empty.
                AddCheckerToList(list, txt, mgVal, true);
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>チェックを実行し、OK以外が返されたときはそれ以上チェックしない</summary>
        /// <param name="chkrList">チェッカーリスト</param>
        /// <param name="errCtrl">OK以外が返されたチェッカーに関連付いていたコントロールが返される</param>
        /// <returns>checkerからの返り値</returns>
        private TextChecker.Result ExecCheckAllListContained(List<TextChecker> chkrList, out Control errCtrl)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // errCtrl starts as null so that an all-OK run, or an empty list, returns OK with
                // no control.
                errCtrl = null;
                TextChecker.Result chkRslt = TextChecker.Result.OK;
                foreach (TextChecker chk in chkrList)
                {
                    // Checkers run in list order, and the loop stops at the first result that is
                    // not OK.
                    chkRslt = chk.Check();
                    if (chkRslt != TextChecker.Result.OK)
                    {
                        errCtrl = chk.TargetControl;
                        break;
                    }
                }
                return chkRslt;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>チェッカー返り値からMessageクラスが扱うエラーコードに変換する</summary>
        /// <param name="chkrRslt">チェッカークラスが返す返り値</param>
        /// <returns>Messageクラスが扱うエラーコード</returns>
        private string GetErrorCodeFromCheckerResult(TextChecker.Result chkrRslt)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                // Known checker results map to message codes 3008 (empty), 3009 (length) and 3010
                // (character type). Any other result maps to the generic 9999.
                string res = "9999";
                switch (chkrRslt)
                {
                    case TextChecker.Result.NullOrEmptyError:
                        res = "3008";
                        break;
                    case TextChecker.Result.LengthError:
                        res = "3009";
                        break;
                    case TextChecker.Result.CharTypeError:
                        res = "3010";
                        break;
                    default:
                        res = "9999";
                        break;
                }
                return res;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>指定した要素の配列を出力する</summary>
        /// <param name="addr">出力先Addressパラメタ</param>
        /// <param name="txtCn">String 宛先名用GUI</param>
        /// <param name="txtCnread">String 読み方名用GUI</param>
        /// <param name="txtCnshort">String 短縮名用GUI</param>
        private void OutputAddressCommonData(Address addr, TextBox txtCn,
            TextBox txtCnread, TextBox txtCnshort, TextBox txtAccesscode)
        {
            // Passes each box's Enabled flag alongside its text, so CommonUtil can tell disabled
            // fields from empty ones.
            CommonUtil.OutputAddressCommonData(addr,
                txtCn.Enabled, txtCn.Text,
                txtCnread.Enabled, txtCnread.Text,
                txtCnshort.Enabled, txtCnshort.Text,
                txtAccesscode.Enabled, txtAccesscode.Text);
        }

        /// <summary>GUIのユーザ入力によって生成するパラメータの中に、アクセス番号要素が含まれうるかどうか</summary>
        private bool IsEnabledAccesscodeOnAddressType(MachineGroupInfo mgInfo)
        {
            // Returns true when the group's address types include "92" (AccessCodeSupport), using
            // ordinal string comparison. An empty list gives false.
            foreach (string addrType in mgInfo.AddressType)
            {
                if (addrType.Equals(MgTypeCode.AccessCodeSupport))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>コントロールに値が設定された時のイベント処理</summary>
        /// <param name="sender">イベント発生元のコントロール</param>
        /// <param name="e"></param>
        private void Value_Changed(object sender, EventArgs e)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, MethodInfo.GetCurrentMethod().Name);

                // Changes raised while Load is filling the controls are ignored. Only changes
                // after Load finishes count as edits.
                if (this._finPageLoad)
                {
                    this._isUpdate = true;
                }
            }
            catch (Exception ex)
            {
                // Assigning Cancel closes a modally shown dialog, so a failure here ends the
                // dialog without OK.
                this.DialogResult = DialogResult.Cancel;
                DebugLog.ExceptionWriteLog(ex, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
                //エラーメッセージ表示
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, MethodInfo.GetCurrentMethod().Name);
            }
        }
        /// <summary>ダイアログでウィンドウ属性データの更新が行われたかのフラグをセット/ゲットする</summary>
        /// <returns>ダイアログでウィンドウ属性データの更新が行われたかのフラグ</returns>
        public bool IsUpdate
        {
            // Reports whether any watched control changed after Load. The setter lets the caller
            // reset or force the flag.
            get
            {
                return _isUpdate;
            }
            set
            {
                this._isUpdate = value;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the component container when one exists, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region デザイナーで生成したコード
        /// <summary>
        /// Stays null unless components are added to it. Dispose checks for that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLine1;
        private System.Windows.Forms.TextBox txtFurigana;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFurigana;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// The field name is used as it stands. It is the form's CancelButton with DialogResult
        /// Cancel, so Esc or a click closes the dialog without running any handler in this class.
        /// </summary>
        private System.Windows.Forms.Button bntCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cmbSendMode;
        private System.Windows.Forms.Label lblSendMode;
        private System.Windows.Forms.ComboBox cmbNetSend;
        private System.Windows.Forms.Label lblNetSend;
        private System.Windows.Forms.RadioButton rdbEcmFalse;
        private System.Windows.Forms.RadioButton rdbEcmTrue;
        private System.Windows.Forms.Label lblEcm;
        private System.Windows.Forms.ComboBox cmbInternational;
        private System.Windows.Forms.Label lblInternational;
        private System.Windows.Forms.ComboBox cmbSendSpeed;
        private System.Windows.Forms.Label lblSendSpeed;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtFCode;
        private System.Windows.Forms.Label lblFCode;
        private System.Windows.Forms.TextBox txtFaxNo;
        private System.Windows.Forms.Label lblFaxNo;
        private System.Windows.Forms.TextBox txtAccessNo;
        private System.Windows.Forms.Label lblAccessNo;
        private System.Windows.Forms.TextBox txtOneTouch;
        private System.Windows.Forms.Label lblOneTouch;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Creates and positions the controls and wires the change event of every input control
        /// (TextChanged, SelectedIndexChanged, CheckedChanged) to Value_Changed, the OK click to
        /// btnOK_Click and Load to FaxDlg_Load. btnOK is the AcceptButton, so Enter runs
        /// validation. The F-code and password boxes and their labels start hidden, and Load does
        /// not change their visibility, although Load fills them and btnOK_Click validates and
        /// copies them while they are enabled. Layout is suspended while the controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLine1 = new System.Windows.Forms.Label();
            this.txtFurigana = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFurigana = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.bntCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbSendMode = new System.Windows.Forms.ComboBox();
            this.lblSendMode = new System.Windows.Forms.Label();
            this.cmbNetSend = new System.Windows.Forms.ComboBox();
            this.lblNetSend = new System.Windows.Forms.Label();
            this.rdbEcmFalse = new System.Windows.Forms.RadioButton();
            this.rdbEcmTrue = new System.Windows.Forms.RadioButton();
            this.lblEcm = new System.Windows.Forms.Label();
            this.cmbInternational = new System.Windows.Forms.ComboBox();
            this.lblInternational = new System.Windows.Forms.Label();
            this.cmbSendSpeed = new System.Windows.Forms.ComboBox();
            this.lblSendSpeed = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtFCode = new System.Windows.Forms.TextBox();
            this.lblFCode = new System.Windows.Forms.Label();
            this.txtFaxNo = new System.Windows.Forms.TextBox();
            this.lblFaxNo = new System.Windows.Forms.Label();
            this.txtAccessNo = new System.Windows.Forms.TextBox();
            this.lblAccessNo = new System.Windows.Forms.Label();
            this.txtOneTouch = new System.Windows.Forms.TextBox();
            this.lblOneTouch = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLine1
            // 
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(10, 80);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(530, 2);
            this.lblLine1.TabIndex = 6;
            // 
            // txtFurigana
            // 
            this.txtFurigana.Location = new System.Drawing.Point(157, 38);
            this.txtFurigana.Name = "txtFurigana";
            this.txtFurigana.Size = new System.Drawing.Size(224, 19);
            this.txtFurigana.TabIndex = 3;
            this.txtFurigana.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(157, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(224, 19);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFurigana
            // 
            this.lblFurigana.AutoSize = true;
            this.lblFurigana.Location = new System.Drawing.Point(8, 43);
            this.lblFurigana.Name = "lblFurigana";
            this.lblFurigana.Size = new System.Drawing.Size(102, 12);
            this.lblFurigana.TabIndex = 2;
            this.lblFurigana.Text = "フリガナ（半角入力）:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(8, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "宛先名:";
            // 
            // bntCancel
            // 
            this.bntCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bntCancel.Location = new System.Drawing.Point(410, 38);
            this.bntCancel.Name = "bntCancel";
            this.bntCancel.Size = new System.Drawing.Size(92, 22);
            this.bntCancel.TabIndex = 27;
            this.bntCancel.Text = "キャンセル";
            this.bntCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(410, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 22);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbSendMode
            // 
            this.cmbSendMode.FormattingEnabled = true;
            this.cmbSendMode.Location = new System.Drawing.Point(367, 164);
            this.cmbSendMode.Name = "cmbSendMode";
            this.cmbSendMode.Size = new System.Drawing.Size(97, 20);
            this.cmbSendMode.TabIndex = 23;
            this.cmbSendMode.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSendMode
            // 
            this.lblSendMode.AutoSize = true;
            this.lblSendMode.Location = new System.Drawing.Point(297, 224);
            this.lblSendMode.Name = "lblSendMode";
            this.lblSendMode.Size = new System.Drawing.Size(59, 12);
            this.lblSendMode.TabIndex = 22;
            this.lblSendMode.Text = "通信モード:";
            // 
            // cmbNetSend
            // 
            this.cmbNetSend.FormattingEnabled = true;
            this.cmbNetSend.Location = new System.Drawing.Point(367, 133);
            this.cmbNetSend.Name = "cmbNetSend";
            this.cmbNetSend.Size = new System.Drawing.Size(97, 20);
            this.cmbNetSend.TabIndex = 21;
            this.cmbNetSend.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblNetSend
            // 
            this.lblNetSend.AutoSize = true;
            this.lblNetSend.Location = new System.Drawing.Point(298, 193);
            this.lblNetSend.Name = "lblNetSend";
            this.lblNetSend.Size = new System.Drawing.Size(55, 12);
            this.lblNetSend.TabIndex = 20;
            this.lblNetSend.Text = "回線選択:";
            // 
            // rdbEcmFalse
            // 
            this.rdbEcmFalse.AutoSize = true;
            this.rdbEcmFalse.Location = new System.Drawing.Point(160, 214);
            this.rdbEcmFalse.Name = "rdbEcmFalse";
            this.rdbEcmFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbEcmFalse.TabIndex = 19;
            this.rdbEcmFalse.TabStop = true;
            this.rdbEcmFalse.Text = "しない";
            this.rdbEcmFalse.UseVisualStyleBackColor = true;
            this.rdbEcmFalse.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // rdbEcmTrue
            // 
            this.rdbEcmTrue.AutoSize = true;
            this.rdbEcmTrue.Location = new System.Drawing.Point(160, 195);
            this.rdbEcmTrue.Name = "rdbEcmTrue";
            this.rdbEcmTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbEcmTrue.TabIndex = 18;
            this.rdbEcmTrue.TabStop = true;
            this.rdbEcmTrue.Text = "する";
            this.rdbEcmTrue.UseVisualStyleBackColor = true;
            this.rdbEcmTrue.CheckedChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblEcm
            // 
            this.lblEcm.AutoSize = true;
            this.lblEcm.Location = new System.Drawing.Point(11, 196);
            this.lblEcm.Name = "lblEcm";
            this.lblEcm.Size = new System.Drawing.Size(55, 12);
            this.lblEcm.TabIndex = 17;
            this.lblEcm.Text = "ECM送信:";
            // 
            // cmbInternational
            // 
            this.cmbInternational.FormattingEnabled = true;
            this.cmbInternational.Location = new System.Drawing.Point(157, 163);
            this.cmbInternational.Name = "cmbInternational";
            this.cmbInternational.Size = new System.Drawing.Size(97, 20);
            this.cmbInternational.TabIndex = 16;
            this.cmbInternational.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblInternational
            // 
            this.lblInternational.AutoSize = true;
            this.lblInternational.Location = new System.Drawing.Point(11, 167);
            this.lblInternational.Name = "lblInternational";
            this.lblInternational.Size = new System.Drawing.Size(55, 12);
            this.lblInternational.TabIndex = 15;
            this.lblInternational.Text = "国際送信:";
            // 
            // cmbSendSpeed
            // 
            this.cmbSendSpeed.FormattingEnabled = true;
            this.cmbSendSpeed.Location = new System.Drawing.Point(157, 133);
            this.cmbSendSpeed.Name = "cmbSendSpeed";
            this.cmbSendSpeed.Size = new System.Drawing.Size(97, 20);
            this.cmbSendSpeed.TabIndex = 14;
            this.cmbSendSpeed.SelectedIndexChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblSendSpeed
            // 
            this.lblSendSpeed.AutoSize = true;
            this.lblSendSpeed.Location = new System.Drawing.Point(11, 138);
            this.lblSendSpeed.Name = "lblSendSpeed";
            this.lblSendSpeed.Size = new System.Drawing.Size(103, 12);
            this.lblSendSpeed.TabIndex = 13;
            this.lblSendSpeed.Text = "送信スタートスピード:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(157, 160);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(187, 19);
            this.txtPassword.TabIndex = 12;
            this.txtPassword.Visible = false;
            this.txtPassword.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 164);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(54, 12);
            this.lblPassword.TabIndex = 11;
            this.lblPassword.Text = "パスワード:";
            this.lblPassword.Visible = false;
            // 
            // txtFCode
            // 
            this.txtFCode.Location = new System.Drawing.Point(157, 131);
            this.txtFCode.Name = "txtFCode";
            this.txtFCode.Size = new System.Drawing.Size(187, 19);
            this.txtFCode.TabIndex = 10;
            this.txtFCode.Visible = false;
            this.txtFCode.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFCode
            // 
            this.lblFCode.AutoSize = true;
            this.lblFCode.Location = new System.Drawing.Point(11, 132);
            this.lblFCode.Name = "lblFCode";
            this.lblFCode.Size = new System.Drawing.Size(41, 12);
            this.lblFCode.TabIndex = 9;
            this.lblFCode.Text = "Fコード:";
            this.lblFCode.Visible = false;
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.Location = new System.Drawing.Point(157, 102);
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Size = new System.Drawing.Size(187, 19);
            this.txtFaxNo.TabIndex = 8;
            this.txtFaxNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblFaxNo
            // 
            this.lblFaxNo.AutoSize = true;
            this.lblFaxNo.Location = new System.Drawing.Point(11, 104);
            this.lblFaxNo.Name = "lblFaxNo";
            this.lblFaxNo.Size = new System.Drawing.Size(63, 12);
            this.lblFaxNo.TabIndex = 7;
            this.lblFaxNo.Text = "ファクス番号:";
            // 
            // txtAccessNo
            // 
            this.txtAccessNo.Location = new System.Drawing.Point(157, 238);
            this.txtAccessNo.Name = "txtAccessNo";
            this.txtAccessNo.Size = new System.Drawing.Size(129, 19);
            this.txtAccessNo.TabIndex = 25;
            this.txtAccessNo.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblAccessNo
            // 
            this.lblAccessNo.AutoSize = true;
            this.lblAccessNo.Location = new System.Drawing.Point(10, 241);
            this.lblAccessNo.Name = "lblAccessNo";
            this.lblAccessNo.Size = new System.Drawing.Size(67, 12);
            this.lblAccessNo.TabIndex = 24;
            this.lblAccessNo.Text = "アクセス番号:";
            // 
            // txtOneTouch
            // 
            this.txtOneTouch.Location = new System.Drawing.Point(157, 67);
            this.txtOneTouch.Name = "txtOneTouch";
            this.txtOneTouch.Size = new System.Drawing.Size(115, 19);
            this.txtOneTouch.TabIndex = 5;
            this.txtOneTouch.TextChanged += new System.EventHandler(this.Value_Changed);
            // 
            // lblOneTouch
            // 
            this.lblOneTouch.AutoSize = true;
            this.lblOneTouch.Location = new System.Drawing.Point(8, 70);
            this.lblOneTouch.Name = "lblOneTouch";
            this.lblOneTouch.Size = new System.Drawing.Size(141, 12);
            this.lblOneTouch.TabIndex = 4;
            this.lblOneTouch.Text = "ワンタッチ名称(全角入力可):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(277, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "機種による制限があります。\u3000詳細はヘルプをご覧ください。";
            // 
            // FaxDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bntCancel;
            this.ClientSize = new System.Drawing.Size(552, 272);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOneTouch);
            this.Controls.Add(this.lblOneTouch);
            this.Controls.Add(this.txtAccessNo);
            this.Controls.Add(this.lblAccessNo);
            this.Controls.Add(this.cmbSendMode);
            this.Controls.Add(this.lblSendMode);
            this.Controls.Add(this.cmbNetSend);
            this.Controls.Add(this.lblNetSend);
            this.Controls.Add(this.rdbEcmFalse);
            this.Controls.Add(this.rdbEcmTrue);
            this.Controls.Add(this.lblEcm);
            this.Controls.Add(this.cmbInternational);
            this.Controls.Add(this.lblInternational);
            this.Controls.Add(this.cmbSendSpeed);
            this.Controls.Add(this.lblSendSpeed);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtFCode);
            this.Controls.Add(this.lblFCode);
            this.Controls.Add(this.txtFaxNo);
            this.Controls.Add(this.lblFaxNo);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.txtFurigana);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblFurigana);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bntCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FaxDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ファクス";
            this.Load += new System.EventHandler(this.FaxDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
