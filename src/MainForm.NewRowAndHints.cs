/*
 * Fills in a row the user adds to the main address grid, loads the four recent-file entries from
 * the registry, and writes hint text into tssLabel as the pointer passes over toolbar buttons,
 * combos and menu items. When a row is added, the handler stamps it with the kind chosen in
 * tscKind. It then picks its address-list number by one of three paths: one-touch numbering, the
 * selected list number, or copying from a row of the same kind. Last, it fills the kind-specific
 * columns from the settings held in _sInfo. Several cell writes first raise the shared _noChange
 * flag. Each event handler catches its own exceptions, logs them through DebugLog and shows
 * message "9999", while GetRecentFileList rethrows to its caller.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// メニュー画面クラス
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region メソッド

        /// <summary>
        /// RowsAddedイベント
        /// 
        /// 行追加時(データのみ)の処理を行う。
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">DataGridViewRowsAddedEventArg</param>
        private void dgvMain_RowsAdded(
            object sender,                  // イベント生成元
            DataGridViewRowsAddedEventArgs e)    // イベント引数
        {
            // The handler does nothing unless the grid allows user-added rows and holds at least
            // one row. It writes every default into the row at RowCount - 1, the bottom row. The
            // In and Out trace entries pair up through the finally block, so every exit path logs
            // the Out entry, including the early return and a caught exception.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);

                // 最後の行はInsertedではなくAddedなので
                // 新規行追加時のみイベントを処理する
                if (dgvMain.AllowUserToAddRows && 0 < dgvMain.Rows.Count)
                {

                    // 新規行にデフォルト値を設定する
                    int accessCodeNum = 0;

                    // 宛先種類
                    if (1 >= dgvMain.ColumnCount)
                    {
                        // A grid with one column or fewer has no column layout to fill, so the
                        // handler leaves here before touching any cell. The finally block still
                        // writes the Out trace.
                        return;
                    }

                    // The new row takes whatever kind is currently selected in tscKind, and every
                    // later branch keys off that same selection. accessCodeNum is declared as 0
                    // above, so each "n + accessCodeNum" index below is simply column n.
                    dgvMain[(int)GridColumIndexNameAll.Type, dgvMain.RowCount - 1].Value
                        = tscKind.SelectedItem;

                    // OneTouch、宛先表単位で、処理が異なる
                    if (_addrList.IsOneTouch)
                    {
                        // OneTouch
                        // 最大宛先数を取得
                        int maxCount =  int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch);

                        // The candidate starts as "1" but reaches the grid only through one of the
                        // writes below. maxCount is the machine group's one-touch limit text
                        // parsed as an integer, so a non-numeric limit makes int.Parse throw into
                        // the catch block.
                        string addCandidateDn = "1";
                        // 同種類の宛先の一番下の行の番号を基に新規DNを決める。
                        for (int i = dgvMain.Rows.Count - 2; 0 <= i; i--)
                        {
                            // The scan starts at Rows.Count - 2 so that it skips the new bottom
                            // row, and it walks upward so the nearest row of the same kind is
                            // found first. With no current cell the loop ends without choosing a
                            // number, and the fallback after the loop takes over.
                            if (dgvMain.CurrentCell == null)
                            {
                                // カレントセルがない場合は番号を決めない
                                break;
                            }
                            // The Type cell's text is compared with the selected kind as a string.
                            // A row whose Type cell holds null makes ToString throw, and that
                            // exception ends up in the catch block.
                            if (dgvMain[(int)GridColumIndexNameAll.Type, i].Value.ToString().Equals(tscKind.SelectedItem.ToString()))
                            {
                                // unusable is set when the candidate number is above maxCount,
                                // already registered in the address list, or already shown in
                                // another grid row.
                                bool unusable = false;
                                // From here only the nearest same-kind row matters, because the
                                // break at the end of this block stops the upward scan even when
                                // no number is found.
                                string baseNumber;

                                // 一番下の行の番号に１を足した物を候補番号にする。
                                addCandidateDn = (
                                        int.Parse(getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, i].Value.ToString())) + 1).ToString();
                                // Worked example: if the base row's number parses as 5, the
                                // candidate becomes "6". With maxCount 5, the value 6 exceeds the
                                // limit and the candidate is marked unusable. The registration
                                // check below still runs but cannot undo that.
                                if (maxCount < int.Parse(addCandidateDn))
                                {
                                    // OverFlow対策
                                    unusable = true;
                                }
                                // baseNumber keeps the base row's number as a plain integer string
                                // so the search below can compare it with x.ToString() without
                                // padding.
                                baseNumber = int.Parse(getDnNumber(dgvMain[(int)GridColumIndexNameAll.AddressListNo, i].Value.ToString())).ToString(); // 基にした行の番号
                                // 候補番号が登録済みかチェック
                                if (_addrList.GetAddressFromDn(addCandidateDn) != null)
                                {
                                    // A non-null result from GetAddressFromDn means the candidate
                                    // number is already taken in the address list.
                                    unusable = true;
                                }
                                // The grid scan runs only while the candidate is still usable, so
                                // one failed check already sends control to the ascending search
                                // below.
                                if (!unusable)
                                {
                                    // 表示中行以外の全ての行のDN番号と候補番号が一致するかチェック(文字列比較)
                                    for (int y = 0; y < dgvMain.RowCount; y++)
                                    {
                                        // Each row's AddressListNo text is compared with the
                                        // getDnName form of the candidate. The row that holds the
                                        // current cell and any row whose cell is null are skipped,
                                        // so an empty cell never counts as a clash.
                                        if (!y.Equals(dgvMain.CurrentCell.RowIndex)
                                            && dgvMain[(int)GridColumIndexNameAll.AddressListNo, y].Value != null
                                            && getDnName(int.Parse(addCandidateDn)).Equals(dgvMain[(int)GridColumIndexNameAll.AddressListNo, y].Value.ToString()))
                                        {
                                            // A single matching row is enough to reject the
                                            // candidate, so the loop stops at the first one.
                                            unusable = true;
                                            break;
                                        }
                                    }
                                }
                                // Reached only when the candidate is within maxCount, not
                                // registered and not shown in another row. It is then written in
                                // getDnName form and the upward scan ends.
                                if (!unusable)
                                {
                                    // The flag is raised before the cell write, and this path does
                                    // not lower it again.
                                    _noChange = true;
                                    dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value = getDnName(int.Parse(addCandidateDn));
                                    // This break leaves the upward row scan, not just this block.
                                    break;
                                }
                                // 候補番号が使用できないので、1から最大数までで使用できる番号を探す
                                for (int x = 1; x <= maxCount; x++)
                                {
                                    // The ascending search takes the first number from 1 to
                                    // maxCount that is neither registered nor equal to baseNumber;
                                    // unlike the candidate path, it does not look at other grid
                                    // rows. Example: base 5, maxCount 5 and numbers 1 and 2
                                    // registered gives candidate 6 (over the limit), then 1 and 2
                                    // (taken), then 3, which is written.
                                    addCandidateDn = x.ToString();
                                    // 割り当てる番号が、登録されているかどうかしらべる
                                    bool isFree = true;
                                    // baseNumber is a plain integer string, so it compares
                                    // directly with x.ToString(). For example, "5" equals "5" and
                                    // skips the base row's own number.
                                    if ((_addrList.GetAddressFromDn(addCandidateDn) != null)
                                         || baseNumber.Equals(addCandidateDn))
                                    {
                                        isFree = false;
                                    }
                                    // The first free number ends the search. If every number up to
                                    // maxCount is taken or equals baseNumber, nothing is written
                                    // here and the fallback below runs.
                                    if (isFree)
                                    {
                                        // 割り当てられていなかったので新しい番号で追加する
                                        _noChange = true;
                                        // The number is written in getDnName form, the same form
                                        // the grid scan above compares against.
                                        dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value = getDnName(x);
                                        break;
                                    }
                                }
                                // Processing stops after the nearest same-kind row whether or not
                                // a number was assigned; rows further up are never considered.
                                break;  // 一番近い同種類の行の処理が終われば終了する
                            }
                        }

                        // The fallback runs when the new row still has no number. That happens
                        // when no same-kind row exists above it, when there was no current cell,
                        // or when every number was excluded. It checks only the address list, not
                        // the grid or baseNumber, so for example with 1 registered and 2 free it
                        // assigns 2.
                        if (dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value == null)
                        {
                            // 番号が決まらなかったので
                            // 空いている一番小さい番号を割り当てる
                            for (int tempCount = 1; tempCount <= maxCount; tempCount++)
                            {
                                // When every number from 1 to maxCount is registered, the loop
                                // runs out and the new row's number cell stays null.
                                addCandidateDn = tempCount.ToString();
                                // A null lookup result marks the number as unregistered and
                                // therefore usable.
                                if (_addrList.GetAddressFromDn(addCandidateDn) == null)
                                {
                                    _noChange = true;
                                    // The smallest unregistered number is written in getDnName
                                    // form, and the loop stops.
                                    dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value = getDnName(tempCount);
                                    break;
                                }
                            }
                        }
                    }
                    else if (0 != tscAddressNo.SelectedIndex)
                    {
                        // 宛先表単位
                        // ０番以外なので選択中の宛先表番号を設定する。
                        dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value
                            = tscAddressNo.SelectedItem;
                    }
                    else
                    {
                        // 宛先表単位で、０番

                        // 同じ種類がある場合は同じ番号を持つ宛先を追加し、
                        // ない場合は宛先表の番号にする。
                        for (int i = dgvMain.Rows.Count - 2; 0 <= i; i--)
                        {
                            // With list number 0 selected, the nearest row above of the same kind
                            // gives its AddressListNo text to the new row. The first match from
                            // the bottom wins.
                            if (dgvMain[(int)GridColumIndexNameAll.Type, i].Value.ToString().Equals
                                    (tscKind.SelectedItem.ToString()))
                            {
                                // Here _noChange is raised only for this one write and is lowered
                                // straight after it.
                                _noChange = true;
                                dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value
                                    = dgvMain[(int)GridColumIndexNameAll.AddressListNo, i].Value.ToString();
                                _noChange = false;
                                // Only the nearest same-kind row is copied; the scan stops at the
                                // first match.
                                break;
                            }
                        }
                        // No same-kind row was found, so the new row falls back to the current
                        // list's own label. Example: AddressNo 3 gives "宛先表3".
                        if (dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value == null)
                        {
                            // 行追加中なので表示ノードは更新しない
                            _noChange = true;
                            // The label is the fixed text followed by _addrList.AddressNo
                            // converted to a string by concatenation.
                            dgvMain[(int)GridColumIndexNameAll.AddressListNo, dgvMain.RowCount - 1].Value
                                    = "宛先表" + (_addrList.AddressNo);
                            // The flag is lowered again so that later edits are not treated as
                            // part of the row add.
                            _noChange = false;
                        }
                    }
                    // 宛先種類に対応するデフォルト値の設定
                    if (tscKind.SelectedItem.ToString().Equals(this.KIND_EMAIL))
                    {
                        // Email rows start with empty name and kana cells. Each kind branch below
                        // clears these same two columns first.
                        dgvMain[(int)GridColumIndexNameAll.AddressName, dgvMain.RowCount - 1].Value = "";
                        dgvMain[(int)GridColumIndexNameAll.AddressKana, dgvMain.RowCount - 1].Value = "";
                        // Column 4 is blanked only for one-touch lists; list-unit grids leave it
                        // untouched.
                        if (_addrList.IsOneTouch)
                            dgvMain[4 + accessCodeNum, dgvMain.RowCount - 1].Value = "";
                        // Column 5 takes the default mail address from _sInfo.
                        dgvMain[5 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.MailAddress;
                        // The access-code column is filled only for list-unit grids whose address
                        // list has access codes enabled; one-touch grids never get one.
                        if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                        {
                            // アクセスコードの有無チェック
                            dgvMain[6 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.AccessCode;
                        }
                    }
                    else if (tscKind.SelectedItem.ToString().Equals(KIND_IFAX))
                    {
                        // IFAX rows follow the same column layout as email rows, with different
                        // sources for the values.
                        dgvMain[(int)GridColumIndexNameAll.AddressName, dgvMain.RowCount - 1].Value = "";
                        dgvMain[(int)GridColumIndexNameAll.AddressKana, dgvMain.RowCount - 1].Value = "";
                        // As with email, column 4 is cleared only in one-touch mode.
                        if (_addrList.IsOneTouch)
                            dgvMain[4 + accessCodeNum, dgvMain.RowCount - 1].Value = "";
                        // Column 5 takes the default IFAX address from _sInfo.
                        dgvMain[5 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.IFaxAddress;
                        if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                        {
                            // アクセスコードの有無チェック
                            dgvMain[6 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.AccessCode;
                        }
                    }
                    else if (tscKind.SelectedItem.ToString().Equals(KIND_FAX)
                         && 7 + accessCodeNum < dgvMain.ColumnCount)
                    {
                        // The FAX branch is taken only when the grid has more than 7 +
                        // accessCodeNum columns, so column 7 exists; otherwise the row keeps only
                        // its kind and number.
                        dgvMain[(int)GridColumIndexNameAll.AddressName, dgvMain.RowCount - 1].Value = "";
                        dgvMain[(int)GridColumIndexNameAll.AddressKana, dgvMain.RowCount - 1].Value = "";
                        // Only one-touch grids clear column 4.
                        if (_addrList.IsOneTouch)
                            dgvMain[4 + accessCodeNum, dgvMain.RowCount - 1].Value = "";
                        // Column 5 holds the default dial data.
                        dgvMain[5 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.DialData;
                        // The start speed gets a "bps" suffix by string concatenation; for
                        // example, a setting of "33600" is shown as "33600bps".
                        dgvMain[6 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.TxStartSpeed + "bps";
                        // The mode label stays empty unless the setting matches one of the cases
                        // below.
                        string comMode = "";
                        // Settings "0" to "3" map to the four transmission-mode labels. Any other
                        // value leaves the cell empty.
                        switch (_sInfo.ComMode)
                        {
                            case "0":
                                comMode = "国内送信";
                                break;
                            case "1":
                                comMode = "国際送信1";
                                break;
                            case "2":
                                comMode = "国際送信2";
                                break;
                            case "3":
                                comMode = "国際送信3";
                                break;
                        }
                        // The flag is raised before the mode cell is written.
                        _noChange = true;
                        dgvMain[7 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = comMode;
                        // As in the other kinds, the access code appears only in list-unit grids
                        // with access codes enabled. For FAX it sits in column 8.
                        if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                        {
                            // アクセスコードの有無チェック
                            dgvMain[8 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.AccessCode;
                        }
                    }
                    else if (tscKind.SelectedItem.ToString().Equals(KIND_IPFAX)
                         && 11 + accessCodeNum < dgvMain.ColumnCount)
                    {
                        // The IP-FAX branch is taken only when the grid has more than 11 +
                        // accessCodeNum columns, enough to hold column 11.
                        dgvMain[(int)GridColumIndexNameAll.AddressName, dgvMain.RowCount - 1].Value = "";
                        dgvMain[(int)GridColumIndexNameAll.AddressKana, dgvMain.RowCount - 1].Value = "";
                        // Only one-touch grids clear column 4.
                        if (_addrList.IsOneTouch)
                            dgvMain[4 + accessCodeNum, dgvMain.RowCount - 1].Value = "";
                        // Column 5 shows the URI when CommonUtil.IsTrueSIVal reports the IP URI
                        // flag as true, and shows the IP dial data otherwise.
                        dgvMain[5 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = (CommonUtil.IsTrueSIVal(_sInfo.UriFlag_ip) ? _sInfo.Uri_ip : _sInfo.DialData_ip);
                        // The label stays empty when the setting matches none of the cases.
                        string uriComMode = "";
                        // Codes "0", "2", "3", "4" and "5" have labels. "1" and any other value
                        // leave the cell empty.
                        switch (_sInfo.UriComMode_ip)
                        {
                            case "0":
                                uriComMode = "自動";
                                break;
                            case "2":
                                uriComMode = "NGN";
                                break;
                            case "3":
                                uriComMode = "イントラネット";
                                break;
                            case "4":
                                uriComMode = "VoIPゲートウェイ";
                                break;
                            case "5":
                                uriComMode = "NGNマイナンバー";
                                break;
                        }
                        // The flag is raised again before each mode-style cell write in this
                        // branch.
                        _noChange = true;
                        // Column 6 holds the connection-mode label.
                        dgvMain[6 + accessCodeNum, dgvMain.RowCount - 1].Value = uriComMode;
                        // The label stays empty when the flag matches neither case.
                        string uriCommFlag = "";
                        // UriFlag_ip "0" and "1" map to the two address-type labels for column 7,
                        // and any other value leaves it empty. The same flag chooses the column 5
                        // value above.
                        switch (_sInfo.UriFlag_ip)
                        {
                            case "0":
                                uriCommFlag = "ファクス番号";
                                break;
                            case "1":
                                uriCommFlag = "URI";
                                break;
                        }
                        _noChange = true;
                        // Column 7 holds the address-type label.
                        dgvMain[7 + accessCodeNum, dgvMain.RowCount - 1].Value = uriCommFlag;
                        // Columns 8 and 9 hold the IP sub-address and password defaults as they
                        // are stored in _sInfo.
                        dgvMain[8 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.FaxSub_ip;
                        // Column 9 holds the password default.
                        dgvMain[9 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.FaxPwd_ip;
                        // Column 10 holds the IP start speed with the same "bps" suffix used for
                        // FAX.
                        dgvMain[10 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.TxStartSpeed_ip + "bps";
                        // The label stays empty unless the IP mode setting matches one of the
                        // cases below.
                        string comMode = "";
                        // This is the same "0" to "3" mapping used for FAX, applied to the
                        // IP-specific setting.
                        switch (_sInfo.ComMode_ip)
                        {
                            case "0":
                                comMode = "国内送信";
                                break;
                            case "1":
                                comMode = "国際送信1";
                                break;
                            case "2":
                                comMode = "国際送信2";
                                break;
                            case "3":
                                comMode = "国際送信3";
                                break;
                        }
                        // The flag is raised before the mode label is written.
                        _noChange = true;
                        // Column 11 holds the IP transmission-mode label.
                        dgvMain[11 + accessCodeNum, dgvMain.RowCount - 1].Value = comMode;
                        // For IP-FAX the access code goes into column 12, after all eleven kind
                        // columns.
                        if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                        {
                            // アクセスコードの有無チェック
                            dgvMain[12 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.AccessCode;
                        }
                    }
                    else if (tscKind.SelectedItem.ToString().Equals(KIND_FILE)
                         && 9 + accessCodeNum < dgvMain.ColumnCount)
                    {
                        // The file branch is taken only when the grid has more than 9 +
                        // accessCodeNum columns.
                        dgvMain[(int)GridColumIndexNameAll.AddressName, dgvMain.RowCount - 1].Value = "";
                        dgvMain[(int)GridColumIndexNameAll.AddressKana, dgvMain.RowCount - 1].Value = "";
                        // Only one-touch grids clear column 4.
                        if (_addrList.IsOneTouch)
                            dgvMain[4 + accessCodeNum, dgvMain.RowCount - 1].Value = "";
                        // Host, path, user and password go into columns 5, 6, 8 and 9. Column 7 is
                        // left for the protocol label, which is known only once the checks below
                        // are done.
                        dgvMain[5 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.FileHost;
                        dgvMain[6 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.FilePath;
                        dgvMain[8 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = _sInfo.FileUser;
                        // Column 9 takes the password default.
                        dgvMain[9 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.FilePwd;

                        // アドレス種別文字列取得
                        bool ftpBool = false, smbBool = false, ipxBool = false,
                            webDavBool = false;
                        // The machine group for this address list supplies both the supported
                        // address types and the per-protocol length limits used below.
                        MachineGroupInfo info =
                            _sInfo.GetMachineGroup(_addrList.MachineId);
                        // Each supported type code sets its flag. Codes other than "80" to "83"
                        // are ignored, and a repeated code only sets the same flag again.
                        foreach (string addressType in info.AddressType)
                        {
                            // Code "80" marks SMB as supported.
                            if (addressType.Equals("80"))
                            {
                                smbBool = true;
                            }
                            else if (addressType.Equals("81"))
                            {
                                // Code "81" marks FTP as supported.
                                ftpBool = true;
                            }
                            else if (addressType.Equals("82"))
                            {
                                // Code "82" marks IPX as supported.
                                ipxBool = true;
                            }
                            else if (addressType.Equals("83"))
                            {
                                // Code "83" marks WebDAV as supported.
                                webDavBool = true;
                            }
                        }

                        // When the machine group supports none of the four types, the protocol
                        // stays empty.
                        string sendingProtocol = "";

                        // The default goes to the first supported protocol in the order FTP, SMB,
                        // IPX, WebDAV.
                        if (ftpBool)
                        {
                            // 送信プロトコルの自動設定
                            sendingProtocol = KIND_FTP;         // FTP
                        }
                        else if (smbBool)
                        {
                            sendingProtocol = KIND_SMB; // Windows(SMB)
                        }
                        else if (ipxBool)
                        {
                            sendingProtocol = KIND_IPX; // NetWare(IPX)
                        }
                        else if (webDavBool)
                        {
                            sendingProtocol = KIND_WEBDAV; // WebDAV
                        }

                        // The saved protocol replaces the default only if the machine supports it.
                        // Example: with "80" and "81" supported and FileProtocol "80", the default
                        // FTP gives way to Windows(SMB). With FileProtocol "82" on that machine,
                        // FTP stays.
                        switch (_sInfo.FileProtocol)
                        {
                            // "80" takes effect only when SMB is supported.
                            case "80":
                                if (smbBool)
                                    sendingProtocol = KIND_SMB; // Windows(SMB)
                                break;
                            // "81" takes effect only when FTP is supported.
                            case "81":
                                if (ftpBool)
                                    sendingProtocol = KIND_FTP;     // FTP
                                break;
                            // "82" takes effect only when IPX is supported.
                            case "82":
                                if (ipxBool)
                                    sendingProtocol = KIND_IPX; // NetWare(IPX)
                                break;
                            // "83" takes effect only when WebDAV is supported.
                            case "83":
                                if (webDavBool)
                                    sendingProtocol = KIND_WEBDAV; // WebDAV
                                break;
                        }

                        // methodIndex chooses the entry in info.UrlFile, PathFile, UsernameFile
                        // and PwdFile whose MaxLength caps the host, path, user and password
                        // cells. Those cells are reached through sender at e.RowIndex, cast to
                        // DataGridViewEx and DataGridViewTextBoxCell, and a failed cast goes to
                        // the catch block.
                        int methodIndex = 0;
                        // sendingProtocol must equal one of these literal labels to get index 1, 2
                        // or 3. An empty or unmatched value keeps index 0.
                        switch (sendingProtocol)
                        {
                            // "FTP" selects index 0.
                            case "FTP":
                                methodIndex = 0;
                                break;
                            // "Windows(SMB)" selects index 1.
                            case "Windows(SMB)":
                                methodIndex = 1;
                                break;
                            // "NetWare(IPX)" selects index 2.
                            case "NetWare(IPX)":
                                methodIndex = 2;
                                break;
                            // "WebDAV" selects index 3.
                            case "WebDAV":
                                methodIndex = 3;
                                break;
                        }

                        // 最大文字数
                        ((DataGridViewTextBoxCell)((DataGridViewEx)sender)[(5 + accessCodeNum), e.RowIndex]).MaxInputLength = info.UrlFile[methodIndex].MaxLength;
                        ((DataGridViewTextBoxCell)((DataGridViewEx)sender)[(6 + accessCodeNum), e.RowIndex]).MaxInputLength = info.PathFile[methodIndex].MaxLength;
                        ((DataGridViewTextBoxCell)((DataGridViewEx)sender)[(8 + accessCodeNum), e.RowIndex]).MaxInputLength = info.UsernameFile[methodIndex].MaxLength;
                        ((DataGridViewTextBoxCell)((DataGridViewEx)sender)[(9 + accessCodeNum), e.RowIndex]).MaxInputLength = info.PwdFile[methodIndex].MaxLength;

                        // The flag is raised before column 7 gets the protocol label chosen above.
                        _noChange = true;
                        dgvMain[7 + accessCodeNum, dgvMain.RowCount - 1].Value
                            = sendingProtocol;
                        // In the file layout the access code sits in column 10.
                        if (!_addrList.IsOneTouch && _addrList.AccesscodeEnable)
                        {
                            // アクセスコードの有無チェック
                            dgvMain[10 + accessCodeNum, dgvMain.RowCount - 1].Value = _sInfo.AccessCode;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure in the handler is logged with the class and method name, then
                // message "9999" is shown. Cells written before the failure keep their values.
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                // The Out trace pairs with the In trace at the top of the handler.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        /// <summary>
        /// 最近使用したファイルのリストを取得
        /// </summary>
        private void GetRecentFileList()
        {
            // Reads File1 to File4 in that order into _recentFile1 to _recentFile4 from the
            // current-user registry key. A value that cannot be read sets its field to an empty
            // string and is written back as an empty string. A failed write throws
            // AddressEditorException(9006), and any later entries are then not read.
            try
            {
                // The Out trace in the finally block matches this entry even when an exception is
                // thrown.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);

                // FILE1
                if (!CommonUtil.GetRegValue(
                    CommonUtil.RegType.CurrentUser,
                    this._sInfo.REG_KEY_RECENTFILELIST,
                    "File1",
                    out this._recentFile1))
                {
                    // The field gets a known empty value before the registry value is recreated.
                    this._recentFile1 = "";

                    // The missing File1 value is created as an empty string, so the next read can
                    // find it.
                    if (!CommonUtil.SetRegValue(
                        CommonUtil.RegType.CurrentUser,
                        CommonUtil.RegValueType.String,
                        this._sInfo.REG_KEY_RECENTFILELIST,
                        "File1",
                        ""))
                    {
                        // If File1 cannot be created, the method stops before File2 to File4 are
                        // read.
                        throw new AddressEditorException(9006);
                    }
                }

                // FILE2
                if (!CommonUtil.GetRegValue(
                    CommonUtil.RegType.CurrentUser,
                    this._sInfo.REG_KEY_RECENTFILELIST,
                    "File2",
                    out this._recentFile2))
                {
                    // File2 follows the same read, reset and create steps as File1.
                    this._recentFile2 = "";

                    // The missing File2 value is written back as an empty string.
                    if (!CommonUtil.SetRegValue(
                        CommonUtil.RegType.CurrentUser,
                        CommonUtil.RegValueType.String,
                        this._sInfo.REG_KEY_RECENTFILELIST,
                        "File2",
                        ""))
                    {
                        // A failed File2 write stops the method before File3 and File4 are read.
                        throw new AddressEditorException(9006);
                    }
                }

                // FILE3
                if (!CommonUtil.GetRegValue(
                    CommonUtil.RegType.CurrentUser,
                    this._sInfo.REG_KEY_RECENTFILELIST,
                    "File3",
                    out this._recentFile3))
                {
                    // File3 follows the same pattern.
                    this._recentFile3 = "";

                    // The missing File3 value is created empty.
                    if (!CommonUtil.SetRegValue(
                        CommonUtil.RegType.CurrentUser,
                        CommonUtil.RegValueType.String,
                        this._sInfo.REG_KEY_RECENTFILELIST,
                        "File3",
                        ""))
                    {
                        // A failed File3 write leaves File4 unread.
                        throw new AddressEditorException(9006);
                    }
                }

                // FILE4
                if (!CommonUtil.GetRegValue(
                    CommonUtil.RegType.CurrentUser,
                    this._sInfo.REG_KEY_RECENTFILELIST,
                    "File4",
                    out this._recentFile4))
                {
                    // File4 is the last of the four entries.
                    this._recentFile4 = "";

                    // The missing File4 value is created empty.
                    if (!CommonUtil.SetRegValue(
                        CommonUtil.RegType.CurrentUser,
                        CommonUtil.RegValueType.String,
                        this._sInfo.REG_KEY_RECENTFILELIST,
                        "File4",
                        ""))
                    {
                        // The same error code is used for a failed write of any of the four
                        // entries.
                        throw new AddressEditorException(9006);
                    }
                }
            }
            catch
            {
                // The bare throw rethrows with the original stack trace, so the caller handles the
                // error; unlike the event handlers, this method shows no dialog itself.
                throw;
            }
            finally
            {
                // This runs on both success and failure paths.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
            }
        }

        #region イベント Mouse

        /// <summary>
        /// MouseLeaveイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void label_MouseLeave(
            object sender,      // イベント生成元
            EventArgs e)        // イベント引数
        {
            // On mouse leave, the hint left by an enter or paint handler is replaced with the
            // general notice that some limits depend on the machine model.
            try
            {
                // This text stays until another handler writes to tssLabel.
                tssLabel.Text = "機種による制限があります。詳細はヘルプをご覧ください。";
            }
            catch (Exception exp)
            {
                // Each hint handler logs a failure with the class and method name, then shows
                // message "9999".
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbNewFile_MouseEnter(
            object sender,              // イベント生成元
            EventArgs e)                 // イベント引数
        {
            // The toolbar button writes the same text as the matching menu item's Paint handler,
            // so both places show one hint for one action.
            try
            {
                // The hint for creating a new file.
                tssLabel.Text = "新規にﾌｧｲﾙを作成";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemNew_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            // Paint runs on every repaint, and the Selected check limits the write to when the
            // menu item is highlighted. This gives a menu item a hint without a MouseEnter
            // handler.
            try
            {
                // The sender must be a ToolStripMenuItem; any other sender type makes the cast
                // throw, which the catch logs and reports.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "新規にﾌｧｲﾙを作成";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbOpen_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for opening an existing file, paired with mnuItemOpen_Paint.
            try
            {
                tssLabel.Text = "既存のﾌｧｲﾙを開く";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemOpen_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The open-file hint is written only while this menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "既存のﾌｧｲﾙを開く";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbImport_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for importing an existing file, paired with mnuItemImport_Paint.
            try
            {
                tssLabel.Text = "既存のﾌｧｲﾙを追加ｲﾝﾎﾟｰﾄする";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemImport_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The import hint is written only while the import menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "既存のﾌｧｲﾙを追加ｲﾝﾎﾟｰﾄする";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbSave_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for overwriting the current file, paired with mnuItemSave_Paint.
            try
            {
                tssLabel.Text = "作業中のﾌｧｲﾙを上書きして保存";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemSave_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The save hint is written only while the save menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "作業中のﾌｧｲﾙを上書きして保存";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbGroup_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for creating a new group, paired with mnuItemGroup_Paint.
            try
            {
                tssLabel.Text = "新規ｸﾞﾙｰﾌﾟを作成";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemGroup_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The new-group hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "新規ｸﾞﾙｰﾌﾟを作成";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbNewAddress_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for creating a new address, paired with mnuItemAddress_Paint.
            try
            {
                tssLabel.Text = "新規宛先を作成";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemAddress_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The new-address hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "新規宛先を作成";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbDelete_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for deleting the selected address, paired with
            // tsAddressDel_Paint.
            try
            {
                tssLabel.Text = "選択中の宛先を削除";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsAddressDel_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The delete hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "選択中の宛先を削除";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// ツールボタンMouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsbDetail_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The toolbar button for showing the selected address's details, paired with
            // tsDetails_Paint.
            try
            {
                tssLabel.Text = "選択中の宛先の詳細を表示";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tsDetails_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The details hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "選択中の宛先の詳細を表示";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tscAddressNo_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for changing which address-list number the grid shows.
            try
            {
                tssLabel.Text = "表示する宛先表番号を変更";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void tscKind_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for changing which address kind the grid shows. That same tscKind selection
            // is the kind that new rows take in dgvMain_RowsAdded.
            try
            {
                tssLabel.Text = "表示する宛先の種類を変更";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemClose_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The menu item for closing the current file uses both MouseEnter and Paint, so either
            // event sets this hint.
            try
            {
                tssLabel.Text = "作業中のﾌｧｲﾙを閉じる";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemClose_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The close-file hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "作業中のﾌｧｲﾙを閉じる";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemSaveAs_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for saving the current file under a new name.
            try
            {
                tssLabel.Text = "作業中のﾌｧｲﾙを新しい名前で保存";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemSaveAs_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The Save As hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "作業中のﾌｧｲﾙを新しい名前で保存";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCsvExport_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for exporting the file in CSV format.
            try
            {
                tssLabel.Text = "CSV形式でﾌｧｲﾙをｴｸｽﾎﾟｰﾄする";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCsvExport_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The CSV export hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "CSV形式でﾌｧｲﾙをｴｸｽﾎﾟｰﾄする";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemFile1_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for opening a specific file from the recent-file entries.
            try
            {
                tssLabel.Text = "指定のﾌｧｲﾙを開く";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemFile1_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The recent-file hint is written only while the File1 menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "指定のﾌｧｲﾙを開く";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemExit_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for quitting the application and choosing whether to save.
            try
            {
                tssLabel.Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了し、ﾌｧｲﾙの保存を指示";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemExit_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The exit hint is written only while the exit menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了し、ﾌｧｲﾙの保存を指示";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemBack_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for undoing the last action.
            try
            {
                tssLabel.Text = "直前に行った動作を元に戻す";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemBack_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The undo hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "直前に行った動作を元に戻す";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCut_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for cutting the selection to the clipboard.
            try
            {
                tssLabel.Text = "選択範囲を切り取ってｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCut_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The cut hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "選択範囲を切り取ってｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCopy_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for copying the selection to the clipboard.
            try
            {
                tssLabel.Text = "選択範囲をｺﾋﾟｰしてｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// メニューアイテムPaintイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemCopy_Paint(
            object sender,        // イベント生成元
            PaintEventArgs e)   // イベント引数
        {
            try
            {
                // The copy hint is written only while that menu item is highlighted.
                if (((ToolStripMenuItem)sender).Selected)
                {
                    tssLabel.Text = "選択範囲をｺﾋﾟｰしてｸﾘｯﾌﾟﾎﾞｰﾄﾞに保存";
                }
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// MouseEnterイベント
        /// ツールチップメッセージを表示する
        /// </summary>
        /// <param name="sender">イベント生成元</param>
        /// <param name="e">EventArg</param>
        private void mnuItemPaste_MouseEnter(
            object sender,    // イベント生成元
            EventArgs e)        // イベント引数
        {
            // The hint for pasting the clipboard contents, written on mouse enter.
            try
            {
                tssLabel.Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞの内容を貼り付け";
            }
            catch (Exception exp)
            {
                DebugLog.ExceptionWriteLog(exp,
                    this.GetType().FullName,
                    MethodBase.GetCurrentMethod().Name);
                Message.ShowMessageDlg("9999");
            }
        }

        #endregion
    }
}
