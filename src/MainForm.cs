/*
 * Runs the main address book editor window: startup, and the File menu actions New, Open, Close,
 * Import, Save, Save As, CSV export and the four recent-file entries. All actions work on one
 * shared AddressList buffer, _addrList. Most handlers first call dgvMain.EndEdit so a pending cell
 * edit reaches the data, then check _chgFlg before discarding content. They then change _addrList
 * and rebuild the screen with SetDataGridColums, SetAddresList, SetFormItem, SetKindList and
 * FormTitleDisplay. Open and Import set _finPageLoad to false while they load and restore it,
 * reset _openAsOneTouch and drop _htOldDn in their finally blocks.
 */
using System;
using System.Windows.Forms;

namespace BelnoTo {

    /// <summary>
    /// 宛名帳エディタ画面クラス
    /// </summary>
    public partial class MainForm : Form {

        #region メンバ変数

        /// <summary>宛先情報</summary>
        SettingInfo _sInfo;
        /// <summary>アドレスリスト(ABKファイル内容格納バッファ)</summary>
        AddressList _addrList;
        /// <summary>Undo対象セル座標</summary>
        private System.Drawing.Point[] m_pUndo;
        /// <summary>Undo前の値</summary>
        public string[] m_undoVal;
        /// <summary>選択中開始時の値 グループ同期用</summary>
        public string[] m_selectVal;
        /// <summary>切り取りキー</summary>
        private Keys m_CutKey;
        /// <summary>コピーキー</summary>
        private Keys m_CopyKey;
        /// <summary>貼り付けキー</summary>
        private Keys m_PasteKey;
        /// <summary>アドレスブックの内容変更有無(処理判定用)</summary>
        private bool _chgFlg;
        /// <summary>画面ロード完了有無</summary>
        private bool _finPageLoad;
        /// <summary>起動引数で渡されたファイルパス</summary>
        private string _argFilePath;
        private bool _noChange;
        private bool _noCheck;
        private bool _noDelete;
        private bool _noChangedAddressNoList;
        private int _beforeTscAddressNoIndex;
        private int _beforeTscKindIndex;

        /// <summary>1～10宛先表のパス保持用</summary>
        private string _addrListFilePath01 = "";
        /// <summary>
        /// These ten fields, and the one-touch field below, are filled only by the ABK branch of
        /// mnuItemOpen_Click, which picks one by _addrList.AddressNo ("1" to "10").
        /// mnuItemNew_Click resets all of them to "".
        /// </summary>
        private string _addrListFilePath02 = "";
        private string _addrListFilePath03 = "";
        private string _addrListFilePath04 = "";
        private string _addrListFilePath05 = "";
        private string _addrListFilePath06 = "";
        private string _addrListFilePath07 = "";
        private string _addrListFilePath08 = "";
        private string _addrListFilePath09 = "";
        private string _addrListFilePath10 = "";
        /// <summary>
        /// Written when an ABK whose AddressNo is "0" is opened; mnuItemSave_Click copies it into
        /// _addrList.FilePath before saving a one-touch list.
        /// </summary>
        private string _addrListFilePathOneTouch = "";
        /// <summary>直近の宛先番号(アドレスファイル Save / SaveAs 用)</summary>
        public string m_oldAddrNo = "";

        /// <summary>最近使ったファイル一覧</summary>
        private string _recentFile1 = "";
        /// <summary>
        /// mnuItemFile1_Click to mnuItemFile4_Click each pass one of these four paths to
        /// mnuItemOpen_Click with isRecentFile true; an empty path there fails the File.Exists
        /// check and shows message 9007.
        /// </summary>
        private string _recentFile2 = "";
        private string _recentFile3 = "";
        private string _recentFile4 = "";

        /// <summary>
        /// These equal the class names of the WinForms text box and combo box cell types.
        /// </summary>
        private readonly string DGV_TEXTBOX_CELL = "DataGridViewTextBoxCell";
        private readonly string DGV_COMBBOX_CELL = "DataGridViewComboBoxCell";

        /// <summary>
        /// Used as the whole window title whenever the editor drops back to the no-file state
        /// (cancelled open, encrypted file, Close).
        /// </summary>
        private readonly string   TOOL_NAME = "Satera宛先表編集ツール";            // ツールタイトル
        private readonly string NORMAL_NAME = "標準宛先表";                         // 通常
        private readonly string ONETOUCH_NAME = "宛先表";                           //　ワンタッチ

        /// <summary>
        /// KIND_ALL matches the first item of the tscAddressNo list in the designer code.
        /// </summary>
        private readonly string KIND_ALL   = "すべて";                              // 種別:すべて
        private readonly string KIND_EMAIL = "Eメール";                             // 種別:Eメール
        private readonly string KIND_IFAX  = "Iファクス";                           // 種別:Iファクス
        private readonly string KIND_FAX   = "ファクス";                            // 種別:ファクス
        private readonly string KIND_IPFAX = "IPファクス";                          // 種別:IPファクス
        private readonly string KIND_FILE  = "ファイル";                            // 種別:ファイル
        private readonly string KIND_GROUP = "グループ";                            // 種別:グループ
        private readonly string KIND_FTP    = "FTP";                                // 種別:FTP
        private readonly string KIND_SMB    = "Windows(SMB)";                       // 種別:Windows(SMB)
        private readonly string KIND_IPX    = "NetWare(IPX)";                       // 種別:NetWare(IPX)
        private readonly string KIND_WEBDAV = "WebDAV";                             // 種別:WebDAV

        /// <summary>
        /// Both constants are the same FormEnum.TOOL_STATUS values that the handlers below pass
        /// straight to SetFormItem.
        /// </summary>
        private const int STATUS_CHECKATTR_FALSE = (int)FormEnum.TOOL_STATUS.INIT;  // メニュー状態:宛先表未オープン
        private const int STATUS_CHECKATTR_TRUE = (int)FormEnum.TOOL_STATUS.OPEN;   // メニュー状態:宛先表オープン

        private readonly int ACCESSNO_MAX = 7;                                      // アクセスグループ番号の上限値(6まで可能なので7は使えない数値とする)

        private readonly string DESCRIPTION_CSV_EXPORT_FOLDER_DIALOG = "フォルダを指定してください。"; // フォルダ選択ダイアログ説明文

        private string _newRowDn = "";                                 //新規行のDn(未入力判定用値格納バッファ)
        public bool _useSearchReplace = true;                          // 検索と置換機能を使うかどうか
        // 暗証番号
        private System.Collections.Hashtable _htOldDn = new System.Collections.Hashtable();
        // 暗証番号情報の解析の為に、必要です
        public bool _openAsOneTouch;                                   // ABKファイルを開くとき、ワンタッチワザ情報として開く

        #endregion

        #region 表示倍率
        int MagnificationNumerator = 1;
        int MagnificationDenominator = 1;
        #endregion
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm() {
            // Application.Idle is a static event, so keyStatusUpdate runs on each idle pass of the
            // UI thread for as long as it stays subscribed.
            InitializeComponent();
            Application.Idle += this.keyStatusUpdate;
        }

        /// <summary>
        /// 起動引数有りのコンストラクタ
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        public MainForm(string filePath) {
            // Same setup as the default constructor; the path is only stored here and is opened at
            // the end of MainForm_Load, after settings and logs are ready.
            InitializeComponent();
            Application.Idle += this.keyStatusUpdate;
            // Besides MainForm_Load, the cancel branches of mnuItemOpen_Click read this field to
            // decide whether to close the whole form.
            _argFilePath = filePath;
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// フォームロード
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e) {

            try {
                // Forces the grid font in code, on top of whatever the designer resources set.
                dgvMain.Font = new System.Drawing.Font("MS UI Gothic", 9);
                // ツールバー位置 100%表示対応 
                System.Drawing.Point ptToolAddress;
                ptToolAddress = new System.Drawing.Point();
                // Puts the address toolbar 20 pixels to the right of the main toolbar on the same
                // row; for example, a toolMain width of 300 gives X = 320.
                ptToolAddress.X = toolMain.Width + 20;

                ptToolAddress.Y = toolMain.Location.Y;
                toolAddress.Location = ptToolAddress;

                // Runs before any settings are read, so it can depend only on the form and
                // controls, not on _sInfo.
                ScreenSizeChange();

                // 基本設定ファイル読込み
                _sInfo = new SettingInfo();
                // Must precede DebugLog.Initialize, which takes the log level, log time and log
                // folder from _sInfo; int.Parse throws FormatException on a non-numeric value,
                // which lands in the general catch, shows 9999 and closes the form.
                _sInfo.GetBaseSetting();

                // デバック用ログファイルオブジェクトの初期化
                DebugLog.Initialize(int.Parse(_sInfo.LogLevel),
                                    int.Parse(_sInfo.LogTime),
                                    CommonUtil.SetPathSep(_sInfo.GetLogFolder()) + "Log");
                // ログフォルダ作成
                if (!DebugLog.CreateLogFolder()) {
                    // ログフォルダ作成失敗時
                    throw new AddressEditorException(9002);
                }
                // ログファイル削除
                if (!DebugLog.DeleteLogFile()) {
                    // ログ削除失敗時
                    throw new AddressEditorException(9003);
                }
                // The trace entry is written only after the log folder exists and old logs were
                // pruned.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // インポート連結ログファイルオブジェクトの初期化
                ImportLog.Initialize(int.Parse(_sInfo.LogTime),
                                     CommonUtil.SetPathSep(_sInfo.GetLogFolder()) + "ImportLog");
                // ログフォルダ作成
                if (!ImportLog.CreateLogFolder()) {
                    // ログフォルダ作成失敗時
                    throw new AddressEditorException(9002);
                }
                // ログファイル削除
                if (!ImportLog.DeleteLogFile()) {
                    // ログ削除失敗時
                    throw new AddressEditorException(9003);
                }

                // マシングループ設定ファイルよりマシングループ情報取得
                _sInfo.GetMachineGroup();

                // マシー情報設定ファイル(.ini)読込み
                _sInfo.GetDefaultRegValue();

                // アドレスリストオブジェクトの初期化
                _addrList = new AddressList(_sInfo);

                // 最近使ったファイル一覧の初期化
                GetRecentFileList();

                // ツールボタン・メニューの初期化
                SetFormItem((int)FormEnum.TOOL_STATUS.INIT);

                // 項目選択ポップアップメニューを閉じるイベント
                mnuMain.MenuDeactivate += new EventHandler(mnuMain_MenuDeactivate);

                // 画面初期化
                tscAddressNo.SelectedIndex = 0;
                // Setting index 0 on the next line throws ArgumentOutOfRangeException if tscKind
                // has no items at that point; the designer code gives it none.
                ClearKindList();
                tscKind.SelectedIndex = 0;

                // Kind index 0 (all kinds) hides the grid's new-row line; any other kind allows
                // adding rows.
                if(tscKind.SelectedIndex.Equals(0)) {
                    dgvMain.AllowUserToAddRows = false;
                } else {
                    dgvMain.AllowUserToAddRows = true;
                }

                // Set before the argument file is opened; mnuItemOpen_Click turns it off for the
                // load and back on in its finally.
                _finPageLoad = true;

                // EXE起動時、アドレスブックのパスを渡されている場合
                if (!string.IsNullOrEmpty(_argFilePath)) {
                    // Uses the recent-file overload so no file dialog appears. _argFilePath is
                    // cleared only after the call returns, because the cancel branches inside read
                    // it during the call to schedule closing the form; later opens then find it
                    // empty and leave the form open.
                    mnuItemOpen_Click(sender, e, true, _argFilePath);
                    _argFilePath = null;
                }
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            } catch(AddressEditorException aEx){
                // メッセージ辞書・ログ辞書 取得で異常が発生した場合
                DebugLog.ExceptionWriteLog(aEx,
                                           this.GetType().FullName,
                                           System.Reflection.MethodBase.GetCurrentMethod().Name);
                // アドレスエディタ起動時の初期化エラー時
                Message.ShowMessageDlg(aEx.GetErrorCode());
                // Initialization failed with a known error code, so the form closes from within
                // its own Load.
                this.Close();
            }catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アドレスエディタ起動時の初期化エラー時
                Message.ShowMessageDlg("9999");
                // Any other failure during startup also closes the form, after showing the generic
                // 9999 message.
                this.Close();
            }
        }

        /// <summary>
        /// ファイル → 新規作成
        /// </summary>
        private void mnuItemNew_Click(object sender, System.EventArgs e) {
            try {
                // The finally block writes the matching Out trace on every exit, including the
                // early returns.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();
                // テーブルが変更されている場合
                if(_chgFlg) {
                    // 確認ダイアログ出力
                    // メッセージ3001　テーブルが変更されています。保存しますか？
                    if(Message.ShowMessageDlg("3001").Equals(DialogResult.No)) {
                        // Only a No answer aborts; any other answer goes on to replace the
                        // content, and nothing is saved in this method.
                        return;
                    }
                }

                // With zero rows, index 0 does not exist, hence the guard before moving the
                // current cell to the Type column of the first row.
                if (0 < dgvMain.RowCount) {
                    dgvMain.CurrentCell = dgvMain[(int)GridColumIndexNameAll.Type, 0];
                }

                // 新規画面へ
                SelectModelDlg dlg = new SelectModelDlg(_addrList, _sInfo, (int)FormEnum.FILE_STATUS.NEW, "", "1");
                // A cancelled model dialog returns before ClearAddress, so the current list and
                // screen stay as they were.
                if(dlg.ShowDialog().Equals(DialogResult.Cancel)) {
                    return;
                }

                // 新規作成
                _addrList.ClearAddress();

                {

                    // The screen is rebuilt in this order: address number back to "all", headers
                    // shown, columns built, menus set to the open state, kind list filled, title
                    // shown.
                    tscAddressNo.SelectedIndex = 0;

                    dgvMain.ColumnHeadersVisible = true;
                    SetDataGridColums();
                    SetFormItem((int)FormEnum.TOOL_STATUS.OPEN);
                    SetKindList();
                    FormTitleDisplay();

                    // A freshly created empty list counts as unchanged, so closing or opening next
                    // asks no question.
                    _chgFlg = false;

                }

                // Clearing the remembered paths stops a later save from writing to files of the
                // previously opened book.
                _addrListFilePath01 = "";
                _addrListFilePath02 = "";
                _addrListFilePath03 = "";
                _addrListFilePath04 = "";
                _addrListFilePath05 = "";
                _addrListFilePath06 = "";
                _addrListFilePath07 = "";
                _addrListFilePath08 = "";
                _addrListFilePath09 = "";
                _addrListFilePath10 = "";
                _addrListFilePathOneTouch = "";

                return;
            } catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、アドレスブック新規作成失敗
                Message.ShowMessageDlg("9999");
                return;
            }finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル → 開く
        /// </summary>
        private void mnuItemOpen_Click(object sender, System.EventArgs e) {
            // Menu, toolbar and double-click entry: isRecentFile false makes the overload show the
            // file dialog.
            mnuItemOpen_Click(sender, e, false, "");
        }

        /// <summary>
        /// ファイル → 開く
        /// <param name="isRecentFile">最近使ったファイル起動有無</param>
        /// <param name="recentFilePath">最近使ったファイルのメニュー設定されたファイルパス</param>
        /// </summary>
        private void mnuItemOpen_Click(object sender, System.EventArgs e, bool isRecentFile, string recentFilePath) {

            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();
                // Stays false for the whole load; the finally block sets it back to true on every
                // exit, including early returns and exceptions.
                _finPageLoad = false;
                string selectFilePath = "";
                // 最近使ったファイル起動の場合
                if (isRecentFile) {
                    selectFilePath = recentFilePath;

                    // 標準起動の場合
                } else {
                    // FilterIndex 1 selects the first filter entry, the ABK pattern, so CSV files
                    // need the second entry.
                    OpenFileDialog ofDialog = new OpenFileDialog();
                    ofDialog.Filter = "ｷﾔﾉﾝﾃﾞｰﾀﾌｧｲﾙ(*.abk)|*.abk|CSVﾌｧｲﾙ(*.csv)|*.csv";
                    ofDialog.FilterIndex = 1;
                    ofDialog.Title = "ファイルを開く";
                    ofDialog.RestoreDirectory = true;

                    if(ofDialog.ShowDialog().Equals(DialogResult.Cancel)) {
                        return;
                    }

                    selectFilePath = ofDialog.FileName;
                }


                // The existence and zero-size checks run before the unsaved-changes question, so a
                // bad path leaves the current content untouched.
                if(!System.IO.File.Exists(selectFilePath)) {
                    // 指定したファイルが存在しない場合
                    Message.ShowMessageDlg("9007");
                    return;
                }

                // 指定ファイルのファイルサイズを取得
                System.IO.FileInfo info = new System.IO.FileInfo(selectFilePath);
                if (info.Length.Equals(0L)) {
                    // 選択したファイルにファイルサイズが0バイトのため、開かずに終了
                    Message.ShowMessageDlg("9008");
                    return;
                }

            // Only a No answer stops the open; any other answer continues and the current content
            // is discarded below.
            if(_chgFlg) {
                    // テーブルが編集されている場合
                    if(Message.ShowMessageDlg("3001").Equals(DialogResult.No)) {
                        // メッセージ3001 テーブルが変更されています。保存しますか？
                        return;
                    }
                }

                // The path enters the recent list before it is read, so it stays there even if the
                // read is cancelled or fails.
                AddRecentFileListMenuItem(selectFilePath);

                // 未編集時と同様にツールバー・メニュー制御を行う
                _addrList.ClearAddress();
                // From here on the old content is gone: list cleared, columns removed, both
                // filters reset, new-row line off.
                dgvMain.Columns.Clear();

                // クリア時にすべてを選択する。
                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;

                // データグリッドビューにStopEditが効かない為に、ここでコントロール設定を行っている
                dgvMain.AllowUserToAddRows = false;

                // 選択したファイルが暗号化されている場合は、ここで終了
                if (InitFileReadChk(selectFilePath)) {
                    // The list was already cleared above, so this branch leaves an empty editor in
                    // the no-file state rather than the previous book.
                    tscAddressNo.Enabled = false;
                    tscKind.Enabled = false;
                    this.Text = TOOL_NAME;
                    _chgFlg = false;
                    SetFormItem((int)FormEnum.TOOL_STATUS.INIT);
                    return;
                }

                // Lower-casing lets ".CSV" match. Any extension other than .csv or .abk skips both
                // branches and goes straight to building an empty grid in the open state.
                string importFileType = System.IO.Path.GetExtension(selectFilePath).ToLower();
                ABKFile af = new ABKFile();

                // CSVファイルの場合
                if (importFileType.Equals(".csv")) {

                    // csvFileType starts at "1" for the first pass. When the data dialog returns
                    // something other than OK or Cancel, it becomes "2" and the loop shows the
                    // model dialog again.
                    bool importCSVReOpenCheck = false;
                    string csvFileType = "1";

                    //ファイル選択 → Import形式選択 → 対象データ選択と戻る可能性がある為、ループ処理
                    // Import形式選択ダイアログで「キャンセル」が押された場合は、残りの処理を飛ばす
                    while (!importCSVReOpenCheck) {

                        // The model dialog receives the shared _addrList and _sInfo, so the model
                        // chosen there is stored in the list before the data dialog reads the CSV.
                        SelectModelDlg modelDlg = new SelectModelDlg(_addrList, _sInfo, (int)FormEnum.FILE_STATUS.CSV, selectFilePath, csvFileType);
                        if (modelDlg.ShowDialog().Equals(DialogResult.OK)) {
                            // 選択対象が選択された場合
                            SelectCsvDataDlg csvDataDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, selectFilePath);

                            DialogResult retDialog = csvDataDlg.ShowDialog();
                            // 対象データ選択ダイアログで「OK」が押された場合
                            if (retDialog.Equals(DialogResult.OK)) {
                                importCSVReOpenCheck = true;

                                // The import log window is shown modeless with this form as owner,
                                // so the method goes on to build the grid while it stays open.
                                LogDlg dlg = new LogDlg(this);
                                dlg.ImportResultShow(ImportLog._logFilePath); 
                                dlg.Show(this);

                            } else if (retDialog.Equals(DialogResult.Cancel)) {
                                // 対象データ選択ダイアログで「キャンセル」が押された場合
                                tscAddressNo.SelectedIndex = 0;

                                // データグリッドビューにStopEditが効かない為に、ここでコントロール設定を行っている
                                tscAddressNo.Enabled = false;
                                // The cancel branch returns the editor to the no-file state
                                // without restoring the content cleared above.
                                tscKind.Enabled = false;

                                SetFormItem((int)FormEnum.TOOL_STATUS.INIT);

                                this.Text = TOOL_NAME;
                                _chgFlg = false;

                                // EXE起動時、アドレスブックのパスを渡されている場合
                                if (!string.IsNullOrEmpty(_argFilePath)) {
                                    // When the program was started with a file argument,
                                    // cancelling the import closes the whole form instead of
                                    // leaving an empty editor, once Load has returned (Mono
                                    // cannot close a form inside its Load).
                                    BeginInvoke(new MethodInvoker(Close));
                                }

                                return;
                            }

                            // Only reached when the data dialog gave neither OK nor Cancel; the
                            // next loop pass reopens the model dialog in its second mode.
                            csvFileType = "2";

                        } else {
                            // 選択対象のキャンセルが押された場合

                            tscAddressNo.SelectedIndex = 0;

                            // データグリッドビューにStopEditが効かない為に、ここでコントロール設定を行っている
                            tscAddressNo.Enabled = false;
                            tscKind.Enabled = false;

                            SetFormItem((int)FormEnum.TOOL_STATUS.INIT);

                            this.Text = TOOL_NAME;
                            _chgFlg = false;

                            // EXE起動時、アドレスブックのパスを渡されている場合
                            if (!string.IsNullOrEmpty(_argFilePath)) {
                                // Same deferred close as the cancel branch above, for a cancel in
                                // the model dialog itself.
                                BeginInvoke(new MethodInvoker(Close));
                            }

                            return;
                        }
                    }
                } else if (importFileType.Equals(".abk")) {
                    // ABK files go through the model dialog once, without the retry loop used for
                    // CSV.
                    SelectModelDlg modelDlg = new SelectModelDlg(_addrList, _sInfo, (int)FormEnum.FILE_STATUS.ABK, selectFilePath, "1");
                    if (modelDlg.ShowDialog().Equals(DialogResult.OK)) {
                        // ReadABKFile may set _openAsOneTouch and fill _htOldDn through the refs; both
                        // are reset in finally, so neither state survives past this call.
                        int readResult = af.ReadABKFile(selectFilePath, _addrList, _sInfo ,ref _openAsOneTouch , ref _htOldDn);

                        // These three codes stop the open with their message; any other return
                        // value, including other error codes, continues to the grid build. The
                        // early return skips SetFormItem and the title update.
                        if ((readResult == 9007) ||
                            (readResult == 9008) ||
                            (readResult == 9009)
                            ) {
                            // 指定したファイルが存在しない </br>
                            // 選択したファイルにファイルサイズが0バイトのため、開かずに終了 </br>
                            Message.ShowMessageDlg(readResult.ToString());
                            return;
                        }

                        // Order matters for one-touch lists: SortOneTouch(1) runs first, then
                        // entries are renumbered. When AddressNo is not "0", each Dn becomes its
                        // 1-based position; for example, three entries get Dn "1", "2" and "3".
                        if (_addrList.IsOneTouch) {
                            // 項目番号を再割り当て（ワンタッチ用）
                            _addrList.SortOneTouch(1);

                            // 宛先番号が「0」以外の場合
                            if (!_addrList.AddressNo.Equals("0")) {
                                    for (int i = 0; i < _addrList.GetCountAll(); i++)
                                    {
                                        _addrList.GetAddress(i).Dn = (i + 1).ToString();
                                    }
                            }
                            
                        } else {
                            // 項目番号を再割り当て
                            _addrList.Sort(1);
                        }

                        // Shown for both one-touch and normal lists, after renumbering, so the log
                        // window opens only after a completed read.
                        LogDlg dlg = new LogDlg(this);
                        dlg.ImportResultShow(ImportLog._logFilePath);
                        dlg.Show(this);

                    } else {
                        // A cancelled ABK model dialog gives the same no-file state as a cancelled
                        // CSV import.
                        tscAddressNo.SelectedIndex = 0;

                        // データグリッドビューにStopEditが効かない為に、ここでコントロール設定を行っている
                        tscAddressNo.Enabled = false;
                        tscKind.Enabled = false;

                        SetFormItem((int)FormEnum.TOOL_STATUS.INIT);

                        this.Text = TOOL_NAME;
                        _chgFlg = false;

                        // EXE起動時、アドレスブックのパスを渡されている場合
                        if (!string.IsNullOrEmpty(_argFilePath)) {
                            BeginInvoke(new MethodInvoker(Close));
                        }

                        return;
                    }

                    // 宛先表ファイル保持用(AddressNo別)
                    switch (_addrList.AddressNo) {
                        // "0" maps to the one-touch path and "1" to "10" to the numbered paths;
                        // any other number records no path. CSV opens reach none of these
                        // assignments, so the remembered paths keep their earlier values.
                        case "0":
                            _addrListFilePathOneTouch = selectFilePath;
                            break;
                        case "1":
                            _addrListFilePath01 = selectFilePath;
                            break;
                        case "2":
                            _addrListFilePath02 = selectFilePath;
                            break;
                        case "3":
                            _addrListFilePath03 = selectFilePath;
                            break;
                        case "4":
                            _addrListFilePath04 = selectFilePath;
                            break;
                        case "5":
                            _addrListFilePath05 = selectFilePath;
                            break;
                        case "6":
                            _addrListFilePath06 = selectFilePath;
                            break;
                        case "7":
                            _addrListFilePath07 = selectFilePath;
                            break;
                        case "8":
                            _addrListFilePath08 = selectFilePath;
                            break;
                        case "9":
                            _addrListFilePath09 = selectFilePath;
                            break;
                        case "10":
                            _addrListFilePath10 = selectFilePath;
                            break;
                        default:
                            break;
                    }
                }

                // Shared end of every successful path: headers and columns are built first, then
                // rows are filled from _addrList, then menus, kind list and title are updated.
                dgvMain.ColumnHeadersVisible = true;
                SetDataGridColums();
                SetAddresList();

                SetFormItem((int)FormEnum.TOOL_STATUS.OPEN);
                SetKindList();
                FormTitleDisplay();
                // A freshly loaded book counts as unchanged.
                _chgFlg = false;

                return;
            } catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、開く処理の失敗
                Message.ShowMessageDlg("9999");
                return;
            }finally {
                // Runs after every return in the try as well as after the catch, so no exit leaves
                // the form in loading mode.
                _finPageLoad = true;
                _openAsOneTouch = false;
                // Clearing before dropping the field empties the table for any other holder of the
                // same instance.
                if (_htOldDn != null) _htOldDn.Clear();
                // _htOldDn is set to null, not just cleared, so whatever reads it next must create it
                // again or accept null.
                _htOldDn = null;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル → 閉じる
        /// </summary>
        private void mnuItemClose_Click(object sender, System.EventArgs e) {

            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();

                // Close uses its own message code, 3018; as with New and Open, only No aborts.
                if(_chgFlg) {
                    // テーブルが編集されている場合
                    if(Message.ShowMessageDlg("3018").Equals(DialogResult.No)) {
                        // メッセージ3018 テーブルが変更されています。保存しますか？
                        return;
                    }
                }

                // Unlike New, Close leaves the remembered per-number file paths as they were.
                _addrList.ClearAddress();
                dgvMain.Columns.Clear();
                dgvMain.ColumnHeadersVisible = false;
                SetFormItem((int)FormEnum.TOOL_STATUS.INIT);
                ClearKindList();

                // クリア時にすべてを選択する。
                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;

                // データグリッドビューにStopEditが効かない為に、ここでコントロール設定を行っている
                dgvMain.AllowUserToAddRows = false;
                // With no book open, the title is the bare tool name.
                this.Text = TOOL_NAME;

                _chgFlg = false;
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            } catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、閉じる処理の失敗
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ファイル → インポート
        /// </summary>
        private void mnuItemImport_Click(object sender, System.EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();

                // The finally block restores this flag on every exit, but the success path also
                // sets it back to true before the grid is refreshed.
                _finPageLoad = false;
                // アドレスブック最大数に飽和していないかを確認
                if (!MaxMemberCheck()) {
                    return;
                }

                OpenFileDialog ofDialog = new OpenFileDialog();
                ofDialog.Filter = "ｷﾔﾉﾝﾃﾞｰﾀﾌｧｲﾙ(*.abk)|*.abk|CSVﾌｧｲﾙ(*.csv)|*.csv";
                ofDialog.FilterIndex = 1;
                ofDialog.Title = "ファイルを開く";
                ofDialog.RestoreDirectory = true;

                if(ofDialog.ShowDialog().Equals(DialogResult.Cancel)) {
                    return;
                }

                string selectedFile = ofDialog.FileName;
                // The recent list is updated before the encryption check, so an encrypted file
                // still appears there.
                AddRecentFileListMenuItem(selectedFile);

                //選択したファイルが暗号化されている場合は、ここで終了
                if (InitFileReadChk(selectedFile)) {
                    return;
                }

                string importFileType = System.IO.Path.GetExtension(selectedFile).ToLower();
                ABKFile af = new ABKFile();

                // CSVファイルの場合
                if (importFileType.Equals(".csv")) {
                    // A one-touch book skips address-list selection and goes straight to the data
                    // dialog. A result other than OK or Cancel falls through to the refresh
                    // without showing the log.
                    if (_addrList.IsOneTouch) {
                        SelectCsvDataDlg csvDataDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int)FormEnum.IMPORT_EXTENSION.WAVE_EXT, selectedFile);

                        DialogResult retDialog = csvDataDlg.ShowDialog();
                        // 対象データ選択ダイアログで「OK」が押された場合
                        if (retDialog.Equals(DialogResult.OK)) {
                            LogDlg logDlg = new LogDlg(this);
                            logDlg.ImportResultShow(ImportLog._logFilePath);
                            logDlg.Show(this);
                        }else if(retDialog.Equals(DialogResult.Cancel)){
                            // 対象データ選択ダイアログで「キャンセル」が押された場合
                            return;
                        }
                    } else {
                        // Same retry loop as in Open, but the first dialog is SelectAddressList,
                        // which chooses the target list within the current book.
                        bool importCSVReOpenCheck = false;
                        string csvFileType = "1";

                        //ファイル選択 → Import形式選択 → 対象データ選択と戻る可能性がある為、ループ処理
                        // Import形式選択ダイアログで「キャンセル」が押された場合は、残りの処理を飛ばす
                        while (!importCSVReOpenCheck) {
                            SelectAddressList addressListDlg = new SelectAddressList(_addrList, _sInfo, (int)FormEnum.FILE_STATUS.CSV, selectedFile, csvFileType);
                            if (addressListDlg.ShowDialog().Equals(DialogResult.OK)) {
                                // 選択対象が選択された場合
                                SelectCsvDataDlg csvDataDlg = new SelectCsvDataDlg(_addrList, _sInfo, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, selectedFile);

                                DialogResult retDialog = csvDataDlg.ShowDialog();
                                // 対象データ選択ダイアログで「OK」が押された場合
                                if (retDialog.Equals(DialogResult.OK)) {
                                    importCSVReOpenCheck = true;

                                    LogDlg logDlg = new LogDlg(this);
                                    logDlg.ImportResultShow(ImportLog._logFilePath);
                                    logDlg.Show(this);

                                } else if (retDialog.Equals(DialogResult.Cancel)) {
                                    // 対象データ選択ダイアログで「キャンセル」が押された場合
                                    return;
                                }

                                csvFileType = "2";

                            } else {
                                // 選択対象のキャンセルが押された場合
                                return;
                            }
                        }
                    }

                }

                // This is a separate if, not an else, so a CSV import also reaches it but does not
                // match the extension.
                if (importFileType.Equals(".abk")) {
                    if (_addrList.IsOneTouch) {
                        // One-touch ABK import reads directly with no selection dialog. Only codes
                        // 9007 and 9008 stop it here.
                        int readResult = af.ReadABKFile(selectedFile, _addrList, _sInfo, ref _openAsOneTouch, ref _htOldDn);
                        if ((readResult == 9007) ||
                            (readResult == 9008)
                            ) {
                            // 指定したファイルが存在しない </br>
                            // 選択したファイルにファイルサイズが0バイトのため、開かずに終了 </br>
                            Message.ShowMessageDlg(readResult.ToString());
                            return;
                        }

                        // 項目番号を再割り当て（ワンタッチ用）
                        _addrList.SortOneTouch(1);

                        // The log window appears only after the read and the one-touch renumbering
                        // have finished.
                        LogDlg logDlg = new LogDlg(this);
                        logDlg.ImportResultShow(ImportLog._logFilePath);
                        logDlg.Show(this);
                    } else {
                        // Normal books first choose the target address list; a cancel there
                        // returns before anything is read.
                        SelectAddressList addressListDlg = new SelectAddressList(_addrList, _sInfo, (int)FormEnum.FILE_STATUS.ABK, selectedFile, "1");
                        if (addressListDlg.ShowDialog().Equals(DialogResult.OK)) {
                            int readResult = af.ReadABKFile(selectedFile, _addrList, _sInfo, ref _openAsOneTouch, ref _htOldDn);
                            if ((readResult == 9007) ||
                                (readResult == 9008)
                                ) {
                                // 指定したファイルが存在しない </br>
                                // 選択したファイルにファイルサイズが0バイトのため、開かずに終了 </br>
                                Message.ShowMessageDlg(readResult.ToString());
                                return;
                            }

                            LogDlg logDlg = new LogDlg(this);
                            logDlg.ImportResultShow(ImportLog._logFilePath);
                            logDlg.Show(this);

                        } else {
                            return;
                        }
                    }
                }
                // Set before the combo resets and the row clear, so those run with the flag
                // already true.
                _finPageLoad = true;

                // Both filters go back to "all" and the rows are rebuilt from _addrList so the
                // imported entries show. _chgFlg is not changed by this method.
                tscKind.SelectedIndex = 0;
                tscAddressNo.SelectedIndex = 0;
                dgvMain.Rows.Clear();

                SetAddresList();

                SetFormItem((int)FormEnum.TOOL_STATUS.OPEN);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return;
            } catch(Exception ex) {
                DebugLog.ExceptionWriteLog(ex,
                                       this.GetType().FullName,
                                       System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、アドレスブックのインポート失敗
                Message.ShowMessageDlg("9999");
                return;
            }finally{
                // Same cleanup as Open, reached on every exit, including the early returns after a
                // cancelled dialog.
                _finPageLoad = true;
                _openAsOneTouch = false;
                if (_htOldDn != null) _htOldDn.Clear();
                _htOldDn = null;
            }
        }

        /// <summary>
        /// ファイル → 上書き保存
        /// </summary>
        private void mnuItemSave_Click(object sender, System.EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();

                // 入力チェック
                if(!ErrorCheck()) {
                    return;
                }

                // ワンタッチの場合
                if(_addrList.IsOneTouch) {
                    // A one-touch save writes to the path remembered when the file was opened, or
                    // "" after New; "0" marks overwrite, while Save As passes "1".
                    _addrList.FilePath = _addrListFilePathOneTouch;
                    SaveFile(_addrList.AddressNo, _addrList, "0");

                    // 通常の場合
                } else {
                    // Normal books are written per address list by SaveAddressList, with the same
                    // overwrite flag "0".
                    SaveAddressList("0");
                }
                return;
            } catch(Exception ex){
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、保存失敗
                Message.ShowMessageDlg("9999");
                return;
            } finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル → 保存
        /// </summary>
        private void mnuItemSaveAs_Click(object sender, System.EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();

                // 入力チェック
                if(!ErrorCheck()) {
                    return;
                }

                // ワンタッチの場合
                if(_addrList.IsOneTouch) {
                    // Unlike Save, this does not set _addrList.FilePath first; the "1" flag
                    // selects the save-as behaviour of SaveFile.
                    SaveFile(_addrList.AddressNo, _addrList, "1");

                    // 通常の場合
                } else {
                    SaveAddressList("1");
                }
                return;
            } catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、保存失敗
                Message.ShowMessageDlg("9999");
                return;
            }finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル → CSV出力
        /// </summary>
        private void mnuItemCsvExport_Click(object sender, System.EventArgs e) {
            try {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // データグリッドビューのオートコンプリート機能の為に、編集内容をバインド
                dgvMain.EndEdit();

                // 入力チェック
                if (!ErrorCheck()) {
                    return;
                }

                // A cancelled folder dialog skips the export and returns without a message.
                FolderBrowserDialog ff = new FolderBrowserDialog();
                ff.Description = DESCRIPTION_CSV_EXPORT_FOLDER_DIALOG;
                if (ff.ShowDialog().Equals(DialogResult.OK)) {
                    CSVFile cf = new CSVFile();
                    //フォルダ選択ダイアログで選択したフォルダパスに、アドレスブックの情報をCSV出力する
                    if (!cf.ExportAddressData(ff.SelectedPath, _addrList)) {
                        // CSV出力に失敗した場合
                        return;
                    }

                    if (_addrList.IsOneTouch) {
                        // ワンタッチの場合
                        // メッセージ2007 CSVファイルの出力が完了しました。
                        Message.ShowMessageDlg("2007");
                    } else {
                        // ワンタッチでない場合
                        // メッセージ2006 CSVファイルの出力が完了しました。指定したフォルダへ、番号毎の宛先表CSVファイルが出力されました。
                        Message.ShowMessageDlg("2006");
                    }
                }

                return;
            } catch(Exception ex){
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、CSV出力失敗
                Message.ShowMessageDlg("9999");
            }finally {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// ファイル → 最近使ったファイル１
        /// </summary>
        private void mnuItemFile1_Click(object sender, System.EventArgs e) {
                // mnuItemOpen_Click catches Exception itself, so this outer catch only sees what
                // escapes it, such as an exception raised inside its own catch or finally blocks.
                try {
                    mnuItemOpen_Click(sender, e,true, _recentFile1);
                }catch(Exception ex) {
                    // その他、全ての例外をキャッチして、ログファイル出力
                    DebugLog.ExceptionWriteLog(ex,
                                              this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);

                    // 予期しないエラーの為、開く処理の失敗
                    Message.ShowMessageDlg("9999");
                }
        }

        /// <summary>
        /// ファイル → 最近使ったファイル２
        /// </summary>
        private void mnuItemFile2_Click(object sender, System.EventArgs e) {
                try {
                    // Same as the first entry, using the second remembered path.
                    mnuItemOpen_Click(sender, e,true, _recentFile2);
                }catch(Exception ex) {
                // その他、全ての例外をキャッチして、ログファイル出力
                DebugLog.ExceptionWriteLog(ex,
                                          this.GetType().FullName,
                                          System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 予期しないエラーの為、開く処理の失敗
                Message.ShowMessageDlg("9999");
                }
        }

        /// <summary>
        /// ファイル → 最近使ったファイル３
        /// </summary>
        private void mnuItemFile3_Click(object sender, System.EventArgs e) {
                try {
                    // Same as the first entry, using the third remembered path.
                    mnuItemOpen_Click(sender, e, true ,_recentFile3);
                }catch(Exception ex) {
                    // その他、全ての例外をキャッチして、ログファイル出力
                    DebugLog.ExceptionWriteLog(ex,
                                              this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);

                    // 予期しないエラーの為、開く処理の失敗
                    Message.ShowMessageDlg("9999");
                }
        }

        /// <summary>
        /// ファイル → 最近使ったファイル４
        /// </summary>
        private void mnuItemFile4_Click(object sender, System.EventArgs e) {
                try {
                    // Same as the first entry, using the fourth remembered path.
                    mnuItemOpen_Click(sender, e, true, _recentFile4);
                }catch(Exception ex) {
                    // その他、全ての例外をキャッチして、ログファイル出力
                    DebugLog.ExceptionWriteLog(ex,
                                              this.GetType().FullName,
                                              System.Reflection.MethodBase.GetCurrentMethod().Name);

                    // 予期しないエラーの為、開く処理の失敗
                    Message.ShowMessageDlg("9999");
                }

        }
        #endregion

    }
}
