/*
 * Turns edits in the dgvMain grid into field values on IP-fax, file and group address objects,
 * then checks and saves the whole address list. The Set methods handle one edited cell at a time:
 * when type is 0 they first seed defaults from _sInfo, then call SetAddr, then map the column's
 * display text to the stored value. SaveAddressList splits _addrList into ten lists by Subdbid and
 * passes each to SaveFile, which picks a path by dialog or reuses the remembered one, writes the
 * .abk file and records the path in the _addrListFilePath fields. ErrorCheck validates grid cells
 * before saving, MaxMemberCheck enforces the entry limit, and GroupMemberChk finds the groups that
 * contain an address.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelnoTo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// IPFAX判定処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="ipfax"></param>
        /// <param name="type"></param>
        private void SetIPFax(int row, int col, IPFaxAddress ipfax, int type)
        {
            // Fills an IP-fax address from one grid cell. With type 0 the defaults from _sInfo are
            // written first: start speed, com mode, line and protocol. Any other type skips them,
            // so only the edited column is applied. SetAddr always runs next with the same row and
            // column. Then the column name picks the single field that is updated from the cell.
            try
            {
                if (type.Equals(0))
                {
                    // TxStartSpeed_ip is copied as it is, while the SPEED column below strips a
                    // bps suffix before storing its value.
                    ipfax.Txstartspeed = _sInfo.TxStartSpeed_ip;
                    string com_mode = "";
                    // ComMode_ip 0 gives domestic, and 1 to 3 are appended to international, so 2
                    // becomes international2. Any other value leaves Commode as an empty string.
                    switch (_sInfo.ComMode_ip)
                    {
                        case "0":
                            com_mode = "domestic";
                            break;
                        case "1":
                        case "2":
                        case "3":
                            com_mode = "international" + _sInfo.ComMode_ip;
                            break;
                    }
                    ipfax.Commode = com_mode;
                    // An IpfaxEnable value outside 1 to 5 matches no case and leaves Lineselect
                    // and Protocol as they were.
                    switch (_addrList.IpfaxEnable)
                    {
                        case 1:         //lineNone
                            ipfax.Lineselect = "auto";
                            // FaxProtocol_ip 0 means ecm, and every other value falls to g3. The
                            // same rule repeats for the dual, triple and quadruple layouts.
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Protocol = "ecm";
                            }
                            else
                            {
                                ipfax.Protocol = "g3";
                            }
                            break;
                        case 2:         //lineDual
                            // Lineselect starts as auto and is replaced only for line numbers 1 or
                            // 2. For example, LineSelect_ip 5 matches neither branch here and
                            // stays auto, the same result as the explicit 9 branch.
                            ipfax.Lineselect = "auto";
                            if (_sInfo.LineSelect_ip.Equals("1") || _sInfo.LineSelect_ip.Equals("2"))
                            {
                                ipfax.Lineselect = "line"+ _sInfo.LineSelect_ip;
                            }
                            else if(_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";
                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Protocol = "ecm";
                            }
                            else
                            {
                                ipfax.Protocol = "g3";
                            }
                            break;
                        case 3:         //lineTriple
                            ipfax.Lineselect = "auto";
                            // Triple-line machines accept line1 to line6. A value such as 7 or 8
                            // keeps the auto that was set just above.
                            if (_sInfo.LineSelect_ip.Equals("1") || _sInfo.LineSelect_ip.Equals("2") || _sInfo.LineSelect_ip.Equals("3") || _sInfo.LineSelect_ip.Equals("4") || _sInfo.LineSelect_ip.Equals("5") || _sInfo.LineSelect_ip.Equals("6"))
                            {
                                ipfax.Lineselect = "line" + _sInfo.LineSelect_ip;
                            }
                            else if(_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";
                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Protocol = "ecm";
                            }
                            else
                            {
                                ipfax.Protocol = "g3";
                            }
                            break;
                        case 4://lineQuadruple
                            ipfax.Lineselect = "auto";
                            if (_sInfo.LineSelect_ip.Equals("1") || _sInfo.LineSelect_ip.Equals("2") || _sInfo.LineSelect_ip.Equals("3") || _sInfo.LineSelect_ip.Equals("4") || _sInfo.LineSelect_ip.Equals("5") || _sInfo.LineSelect_ip.Equals("6") || _sInfo.LineSelect_ip.Equals("7") || _sInfo.LineSelect_ip.Equals("8"))
                            {
                                // With four line units the accepted line numbers run from 1 to 8.
                                ipfax.Lineselect = "line" + _sInfo.LineSelect_ip;
                            }
                            else if (_sInfo.LineSelect_ip.Equals("9"))
                            {
                                ipfax.Lineselect = "auto";
                            }
                            if (_sInfo.FaxProtocol_ip.Equals("0"))
                            {
                                ipfax.Protocol = "ecm";
                            }
                            else
                            {
                                ipfax.Protocol = "g3";
                            }
                            break;
                        case 5://lineSip
                            ipfax.Lineselect = "auto";
                            // SIP lines ignore LineSelect_ip and FaxProtocol_ip. Lineselect is
                            // always auto, ComProtocol_ip 0 gives g3, and any other value gives
                            // g4.
                            if (_sInfo.ComProtocol_ip.Equals("0"))
                            {
                                ipfax.Protocol = "g3";
                            }
                            else
                            {
                                ipfax.Protocol = "g4";
                            }
                            break;
                    }
                }

                // SetAddr receives the address before the column switch below, so the
                // type-specific field for this cell is applied after whatever SetAddr sets.
                SetAddr(row, col, ipfax);

                // is_uri reflects Uriflag as it stood before this edit. The URI_FLAG case compares
                // it with the new state to decide whether to move the entered number between
                // Dialdata and Uri.
                bool is_uri = CommonUtil.IsTrueString(ipfax.Uriflag);

                switch (dgvMain.Columns[col].Name)
                {
                    // The number column feeds either Uri or Dialdata, depending on the current
                    // address kind. Only that target field is cleared first, so a null cell leaves
                    // it empty while the other field is kept.
                    case "FAX_NO_URI":
                    case "ADDRESS":
                        if (is_uri)
                        { ipfax.Uri = ""; }
                        else
                        {                           
                            ipfax.Dialdata = "";
                        }
                        if (dgvMain[col, row].Value ==null){
                            //空値の場合は、ipfax.Dialdata＝空文字
                        }
                        else
                        {
                            if (is_uri)
                            {
                                //URIの場合は、ipfax.Uri＝URI
                                ipfax.Uri = dgvMain[col, row].Value.ToString();
                                // Writing the string back replaces the cell's object value with
                                // its text form, so the grid and the address object hold the same
                                // text.
                                dgvMain[col, row].Value = ipfax.Uri;
                            }
                            else
                            {
                                //FAXの場合は、ipfax.Dialdata＝FAX
                                ipfax.Dialdata = dgvMain[col, row].Value.ToString();
                                dgvMain[col, row].Value = ipfax.Dialdata;
                            }
                        }                        
                        break;
                    // Display names of the network type map to stored codes, and unknown text
                    // stores an empty Uricommode. ErrorCheck later reads this field and allows a
                    // URI address only when it is ip_lsv.
                    case "URI_COM_MODE":
                        string uricommode = "";         // ネットワーク種別
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "イントラネット":
                                uricommode = "ip_lsv";
                                break;
                            case "NGN":
                                uricommode = "ip_ngn";
                                break;
                            case "NGNマイナンバー":
                                uricommode = "ip_ngnmnum";
                                break;
                            case "VoIPゲートウェイ":
                                uricommode = "ip_gw";
                                break;
                            default:
                                break;
                        }
                        ipfax.Uricommode = uricommode;
                        break;
                    // Text other than the two known labels stores an empty Uriflag and counts as
                    // the fax-number state (false).
                    case "URI_FLAG":
                        string uriflag = "";             // アドレス種別
                        bool after_uri_flag_state = false;
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "ファクス番号":
                                uriflag = "false";
                                after_uri_flag_state = false;
                                break;
                            case "URI":
                                uriflag = "true";
                                after_uri_flag_state = true;
                                break;
                        }
                        ipfax.Uriflag = uriflag;
                        //ファクス番号かURIの状態に変化があった場合、データを引き継ぎ
                        if (is_uri != after_uri_flag_state)
                        {
                            // Switching from fax number to URI moves the text from Dialdata into
                            // Uri and clears Dialdata; switching back does the reverse. This keeps
                            // the entered value in only one of the two fields. Choosing the same
                            // state again moves nothing.
                            if (after_uri_flag_state)
                            {
                                ipfax.Uri = ipfax.Dialdata;
                                ipfax.Dialdata = "";
                            }
                            else
                            {
                                ipfax.Dialdata = ipfax.Uri;
                                ipfax.Uri = "";
                            }
                        }
                        break;
                    case "F_CODE":
                        // The Fコード and password columns follow the same pattern: clear the field,
                        // then copy the cell text if there is any, so an emptied cell stores an
                        // empty string.
                        ipfax.Sub = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、ipfax.Sub＝空文字
                        }
                        else
                        {
                            ipfax.Sub = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "PASS_WORD":
                        ipfax.Pwd = "";
                        if (dgvMain[col, row].Value == null)
                        {
                             //空値の場合は、ipfax.Pwd＝空文字
                        }
                        else
                        {
                            ipfax.Pwd = dgvMain[col, row].Value.ToString();
                        }                    
                        break;
                    case "SPEED":
                        // Every occurrence of bps is removed, not only a trailing one. For
                        // example, 33600bps is stored as 33600.
                        ipfax.Txstartspeed = dgvMain[col, row].Value.ToString().Replace("bps", "");
                        break;
                    case "COM_MODE":
                        string commode = "";
                        // Only the four listed labels map to a mode. Any other text stores an
                        // empty Commode. The codes match the ones the type 0 defaults build from
                        // ComMode_ip.
                        switch (dgvMain[col, row].Value.ToString())
                        {
                            case "国内送信":
                                commode = "domestic";
                                break;
                            case "国際送信1":
                                commode = "international1";
                                break;
                            case "国際送信2":
                                commode = "international2";
                                break;
                            case "国際送信3":
                                commode = "international3";
                                break;
                            default:
                                break;
                        }
                        ipfax.Commode = commode;
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// FILE判定処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="file"></param>
        /// <param name="type"></param>
        private void SetFile(int row, int col, FileAddress file, int type)
        {
            // Fills a file destination from one grid cell in the same order as SetIPFax. With type
            // 0 the protocol default from _sInfo.FileProtocol comes first, then SetAddr runs, then
            // the field for the edited column is set.
            try
            {
                if (type.Equals(0))
                {
                    string protocol = "";
                    // FileProtocol codes 80 to 83 map to smb, ftp, ipx and the WebDAV value. Any
                    // other code stores an empty Protocol.
                    switch (_sInfo.FileProtocol)
                    {
                        //SMB
                        case "80":
                            protocol = "smb";
                            break;
                        //FTP
                        case "81":
                            protocol = "ftp";
                            break;
                        //NetWare
                        case "82":
                            protocol = "ipx";
                            break;
                        //WebDAV
                        case "83":
                            protocol = "addonprotocol0225";
                            break;
                        default:
                            break;
                    }
                    file.Protocol = protocol;
                }

                SetAddr(row, col, file);

                switch (dgvMain.Columns[col].Name)
                {
                    // The host name and address columns share the Url field. The cell is rewritten
                    // with its string form, as in SetIPFax.
                    case "HOST_NAME":
                    case "ADDRESS":
                        file.Url = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、file.Url＝空文字
                        }
                        else
                        {
                            file.Url = dgvMain[col, row].Value.ToString();
                            dgvMain[col, row].Value = file.Url;
                        }
                        break;
                    case "PATH":
                        file.Path = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、file.Path＝空文字
                        }
                        else
                        {
                            file.Path = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    // Unlike the other columns, a null protocol cell keeps the existing Protocol
                    // instead of clearing it. A non-null but unknown label does store an empty
                    // string. The labels map to the same codes as the type 0 defaults, and
                    // ErrorCheck turns those codes into indexes 0 to 3.
                    case "PROTOCOL":
                        string protocol = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、file.Protocolを変更しない
                        }
                        else
                        {
                            switch (dgvMain[col, row].Value.ToString())
                            {
                                case "Windows(SMB)":
                                    protocol = "smb";
                                    break;
                                case "FTP":
                                    protocol = "ftp";
                                    break;
                                case "NetWare(IPX)":
                                    protocol = "ipx";
                                    break;
                                case "WebDAV":
                                    protocol = "addonprotocol0225";
                                    break;
                                default:
                                    break;
                            }
                            file.Protocol = protocol;
                        }
                        break;
                    case "USER_NAME":
                        // User name and password are cleared and refilled in the same way, so an
                        // emptied cell stores an empty string.
                        file.Username = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、file.Username＝空文字
                        }
                        else
                        {
                            file.Username = dgvMain[col, row].Value.ToString();
                        }
                        break;
                    case "USER_PASS":
                        file.Pwd = "";
                        if (dgvMain[col, row].Value == null)
                        {
                            //空値の場合は、file.Pwd＝空文字
                        }
                        else
                        {
                            file.Pwd = dgvMain[col, row].Value.ToString();
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// グループ判定処理
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="group"></param>
        private void SetGroup(int row, int col, GroupAddress group)
        {
            // Group rows have no type-specific columns here; only SetAddr is applied. Any
            // exception is rethrown to the caller.
            try
            {
                SetAddr(row, col, group);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// アドレス帳保存処理
        /// </summary>
        private void SaveAddressList(string saveType)
        {
            // Saves the whole address list as up to ten .abk files, one per sub-list number. Each
            // sub-list is a new AddressList built from _sInfo. It is pre-set with the path
            // remembered for its number, so SaveFile can reuse that path on an overwrite save.
            try
            {
                AddressList addrList01 = new AddressList(_sInfo);
                AddressList addrList02 = new AddressList(_sInfo);
                AddressList addrList03 = new AddressList(_sInfo);
                AddressList addrList04 = new AddressList(_sInfo);
                AddressList addrList05 = new AddressList(_sInfo);
                AddressList addrList06 = new AddressList(_sInfo);
                AddressList addrList07 = new AddressList(_sInfo);
                AddressList addrList08 = new AddressList(_sInfo);
                AddressList addrList09 = new AddressList(_sInfo);
                AddressList addrList10 = new AddressList(_sInfo);

                addrList01.FilePath = _addrListFilePath01;
                addrList02.FilePath = _addrListFilePath02;
                addrList03.FilePath = _addrListFilePath03;
                addrList04.FilePath = _addrListFilePath04;
                addrList05.FilePath = _addrListFilePath05;
                addrList06.FilePath = _addrListFilePath06;
                addrList07.FilePath = _addrListFilePath07;
                addrList08.FilePath = _addrListFilePath08;
                addrList09.FilePath = _addrListFilePath09;
                addrList10.FilePath = _addrListFilePath10;

                //宛先表番号ごとに振り分け
                for (int i = 0; i < _addrList.GetCountAll(); i++)
                {
                    Address addr = _addrList.GetAddress(i);
                    switch (addr.Subdbid)
                    {
                        //宛先表1
                        case "1":
                            addrList01.AddAdress(addr);
                            break;
                        //宛先表2
                        case "2":
                            addrList02.AddAdress(addr);
                            break;
                        //宛先表3
                        case "3":
                            addrList03.AddAdress(addr);
                            break;
                        //宛先表4
                        case "4":
                            addrList04.AddAdress(addr);
                            break;
                        //宛先表5
                        case "5":
                            addrList05.AddAdress(addr);
                            break;
                        //宛先表6
                        case "6":
                            addrList06.AddAdress(addr);
                            break;
                        //宛先表7
                        case "7":
                            addrList07.AddAdress(addr);
                            break;
                        //宛先表8
                        case "8":
                            addrList08.AddAdress(addr);
                            break;
                        //宛先表9
                        case "9":
                            addrList09.AddAdress(addr);
                            break;
                        //宛先表10
                        case "10":
                            addrList10.AddAdress(addr);
                            break;
                        default:
                            break;
                    }
                }

                // Every SaveFile call runs even after an earlier one fails, so a cancelled dialog
                // for one list still lets the others be saved. Lists with no addresses return true
                // from SaveFile without showing anything.
                bool result = true;
                //宛先表1
                if (!SaveFile("1", addrList01, saveType))
                {
                    result = false;
                }
                //宛先表2
                if (!SaveFile("2", addrList02, saveType))
                {
                    result = false;
                }
                //宛先表3
                if (!SaveFile("3", addrList03, saveType))
                {
                    result = false;
                }
                //宛先表4
                if (!SaveFile("4", addrList04, saveType))
                {
                    result = false;
                }
                //宛先表5
                if (!SaveFile("5", addrList05, saveType))
                {
                    result = false;
                }
                //宛先表6
                if (!SaveFile("6", addrList06, saveType))
                {
                    result = false;
                }
                //宛先表7
                if (!SaveFile("7", addrList07, saveType))
                {
                    result = false;
                }
                //宛先表8
                if (!SaveFile("8", addrList08, saveType))
                {
                    result = false;
                }
                //宛先表9
                if (!SaveFile("9", addrList09, saveType))
                {
                    result = false;
                }
                //宛先表10
                if (!SaveFile("10", addrList10, saveType))
                {
                    result = false;
                }
                // The changed flag is cleared and the title refreshed only if all ten saves
                // succeeded. One cancelled or failed write keeps the form marked as changed.
                if (result)
                {
                    _chgFlg = false;
                    FormTitleDisplay();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <param name="addrNo"></param>
        /// <param name="addrList"></param>
        /// <param name="saveType"></param>
        /// <returns></returns>
        private bool SaveFile(string addrNo, AddressList addrList, string saveType)
        {
            // Writes one sub-list to an .abk file and returns whether the write succeeded. On an
            // overwrite save (saveType 0) the path comes from addrList.FilePath; otherwise it
            // comes from a dialog, and a cancelled dialog returns false without writing. A chosen
            // path is stored back in the matching field, so later overwrite saves reuse it. The
            // finally block writes the trace log on every exit.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // An empty list is reported as success, so SaveAddressList neither prompts for it
                // nor counts it as a failure.
                if (addrList.GetCountAll() < 1)
                {
                    return true;
                }

                // The label and text box are passed into the custom dialog for editing the address
                // book title. The text box starts with the current book name and is also the
                // source of the name saved at the end, so the existing name is kept when no dialog
                // is shown.
                Label lblTitleAddressBook = new Label();
                lblTitleAddressBook.Text = "宛先表タイトル(&A):";

                TextBox txtTitleAddressBook = new TextBox();
                txtTitleAddressBook.BorderStyle = BorderStyle.Fixed3D; // 枠を立体的に
                txtTitleAddressBook.Text = _addrList.AddressBookName;
                txtTitleAddressBook.MaxLength = 16;

                string title = "";
                string defaultFileName = "";
                string file = "";
                bool hasKnownPath = false;
                // Overwrite save with a known path writes straight to it with no dialog;
                // hasKnownPath then also skips the overwrite question below.
                if (!string.IsNullOrEmpty(addrList.FilePath) && saveType.Equals("0"))
                {
                    file = addrList.FilePath;
                    hasKnownPath = true;
                }
                else
                {
                    // One-touch books default to adrs_book.abk, while numbered lists default to
                    // abook_N.abk (abook_3.abk for list 3). A remembered path replaces either
                    // default with its file name only.
                    if (_addrList.IsOneTouch)
                    {
                        title = "ワンタッチ宛先表の保存";
                        defaultFileName = "adrs_book.abk";
                        if (!string.IsNullOrEmpty(_addrListFilePathOneTouch))
                        {
                            defaultFileName = System.IO.Path.GetFileName(_addrListFilePathOneTouch);
                        }
                    }
                    else
                    {
                        title = "宛先表" + addrNo + "の保存";
                        defaultFileName = "abook_" + addrNo + ".abk";
                        string path = GetFilePath(addrNo);
                        if (!string.IsNullOrEmpty(path))
                        {
                            defaultFileName = System.IO.Path.GetFileName(path);
                        }
                    }
                    if (!_addrList.IsOneTouch)
                    {
                        // The title field in the dialog is offered only when the machine group
                        // enables the sub address book name. Otherwise a plain SaveFileDialog is
                        // used, and the title text box keeps its preset value.
                        int subaddrEnable = _sInfo.GetMachineGroup(_addrList.MachineId).SubAddressBookName.Enable;
                        if (subaddrEnable.Equals(1))
                        {
                            OpenFileDialogCustom openFileDlg = new OpenFileDialogCustom(".abk", 
                                defaultFileName, 
                                "アドレス帳データファイル (*.abk)\0*.abk\0", 
                                title, 
                                lblTitleAddressBook, 
                                txtTitleAddressBook);
                            DialogResult result;
                            // The dialog reopens until the user cancels (return false) or a path
                            // is accepted. A title that fails CommonUtil.ChkStringBytes for 0 to
                            // 16 shows message 3009, the number ErrorCheck uses for length errors,
                            // and reopens the dialog. An existing file prompts for overwrite, and
                            // any answer but Yes reopens the dialog instead of cancelling.
                            while (true)
                            {
                                if (!openFileDlg.Show())
                                {
                                    return false;
                                }

                                if (CommonUtil.ChkStringBytes(txtTitleAddressBook.Text, 0, 16))
                                {
                                    if (System.IO.File.Exists(openFileDlg.SelectedPath) && !hasKnownPath)
                                    {
                                        result = MessageBox.Show(
                                            openFileDlg.SelectedPath + "は既に存在します。\r\n上書きしますか？",
                                            "宛先表" + addrNo + "の保存",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (!result.Equals(DialogResult.Yes))
                                        {
                                            continue;
                                        }
                                    }
                                    break;
                                }
                                Message.ShowMessageDlg("3009", "宛先表タイトル");
                            }

                            file = openFileDlg.SelectedPath;
                        }
                        else
                        {
                            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                            sfd.Title = title;
                            sfd.FileName = defaultFileName;
                            sfd.DefaultExt = ".abk";
                            sfd.Filter = "アドレス帳データファイル (*.abk)|*.abk;";
                            DialogResult result;
                            result = sfd.ShowDialog();
                            // Only Cancel aborts; any other result uses sfd.FileName as the
                            // target.
                            if (result.Equals(DialogResult.Cancel))
                            {
                                return false;
                            }
                            file = sfd.FileName;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                        sfd.Title = title;
                        sfd.FileName = defaultFileName;
                        sfd.DefaultExt = ".abk";
                        sfd.Filter = "アドレス帳データファイル (*.abk)|*.abk;";
                        DialogResult result;
                        result = sfd.ShowDialog();
                        if (result.Equals(DialogResult.Cancel))
                        {
                            return false;
                        }
                        file = sfd.FileName;
                    }
                    // The chosen path is remembered per list number, or in the one-touch field, so
                    // SaveAddressList can pre-set it next time. An addrNo outside 1 to 10 is not
                    // remembered.
                    if (!_addrList.IsOneTouch)
                    {
                        switch (addrNo)
                        {
                            case "1":
                                _addrListFilePath01 = file;
                                break;
                            case "2":
                                _addrListFilePath02 = file;
                                break;
                            case "3":
                                _addrListFilePath03 = file;
                                break;
                            case "4":
                                _addrListFilePath04 = file;
                                break;
                            case "5":
                                _addrListFilePath05 = file;
                                break;
                            case "6":
                                _addrListFilePath06 = file;
                                break;
                            case "7":
                                _addrListFilePath07 = file;
                                break;
                            case "8":
                                _addrListFilePath08 = file;
                                break;
                            case "9":
                                _addrListFilePath09 = file;
                                break;
                            case "10":
                                _addrListFilePath10 = file;
                                break;
                        }
                    }
                    else
                    {
                        _addrListFilePathOneTouch = file;
                    }
                }

                // Path and title are copied to the list just before writing, on both the dialog
                // path and the overwrite path.
                addrList.FilePath = file;
                addrList.AddressBookName = txtTitleAddressBook.Text;

                ABKFile abkFile = new ABKFile();
                
                // The completion message is shown only when writing succeeds; the file is still
                // added to the recent list, and the result of the write is returned.
                bool written = abkFile.WriteABKFile(file, addrList, _sInfo, _addrList.MachineId);
                if (written)
                {
                    // One-touch saves clear the changed flag themselves, while numbered lists
                    // leave that to SaveAddressList after all ten are done. Message 2003 receives
                    // the list number.
                    if (_addrList.IsOneTouch)
                    {
                        Message.ShowMessageDlg("2004");
                        _chgFlg = false;
                        FormTitleDisplay();
                    }
                    else
                    {
                        Message.ShowMessageDlg("2003", addrNo);
                    }
                }
                AddRecentFileListMenuItem(file);
                return written;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool ErrorCheck()
        {
            // Validates visible cells of every data row before saving. At the first problem it
            // moves the current cell there, shows a message and returns false. It returns true
            // when all rows pass, or at once when the one-shot _noCheck flag is set. The trace log
            // is written on every exit through finally.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
                // 保存チェック抑止フラグが立っていた場合は何もしない
                if (_noCheck)
                {
                    // _noCheck suppresses only the next call. It is reset here, so the call after
                    // that checks again.
                    _noCheck = false;
                    return true;
                }

                DialogResult result;
                TextChecker tchk;
                string errMsg;
                TextChecker.Result checkResult;

                // mgInfo holds the machine group's field limits. Where a field is disabled (Enable
                // 0), the checks below write a default MaxLength into this shared object before
                // using it, so the value stays there for later reads of the group.
                MachineGroupInfo mgInfo = _sInfo.GetMachineGroup(_addrList.MachineId);
                for (int row = 0; row < dgvMain.RowCount; row++)
                {
                    // The new-row placeholder is the last row of a DataGridView, so stopping at it
                    // ends the row scan.
                    if (dgvMain.Rows[row].IsNewRow)
                    {
                        break;
                    }

                    // Columns before index 3 are never checked.
                    for (int col = 3; col < dgvMain.ColumnCount; col++)
                    {
                        bool is_uri = false;
                        string uricommode = "";
                        // IPFAXの場合のみuriflagを取得
                        if (dgvMain[(int)GridColumIndexNameAll.Type,row].Value.ToString().Equals(KIND_IPFAX))
                        {
                            // For IP-fax rows, the address is looked up by the sequence-number
                            // cell to read Uriflag and Uricommode. If no address matches, is_uri
                            // stays false and uricommode stays empty. The lookup repeats for every
                            // column of the row.
                            IPFaxAddress ipfaxAdr = (IPFaxAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,row].Value.ToString());
                            if (ipfaxAdr != null)
                            {
                                uricommode = ipfaxAdr.Uricommode;
                                is_uri =CommonUtil.IsTrueString( ipfaxAdr.Uriflag);
                            }
                        }

                        // Cells are told apart by the base type name of their editing control.
                        // Visible text-box cells go to TextChecker, a visible URI_FLAG combo box
                        // has its own rule in the else branch, and hidden or other cells are
                        // skipped.
                        if (dgvMain[col, row].Visible && dgvMain[col, row].EditType.BaseType.Name.Equals("TextBox"))
                        {
                            TextBox localBox = new TextBox();
                            localBox.Text = "";

                            // 日本語文字列→UNICODE文字置換
                            if (dgvMain[col, row].Value != null)
                            {
                                // localBox is a throwaway TextBox that carries the cell text into
                                // TextChecker. A null cell is checked as an empty string.
                                localBox.Text = dgvMain[col, row].Value.ToString();
                                if (!CommonUtil.ChkCode(4, localBox.Text))
                                {
                                    if (dgvMain.CurrentCell == null)
                                    {
                                        dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                                    }
                                    dgvMain.CurrentCell = dgvMain[col, row];
                                    // When CommonUtil.ChkCode(4, ...) rejects the text, message
                                    // 3021 asks the user what to do. Yes replaces the rejected
                                    // characters with ? in both the check text and the cell and
                                    // carries on. Any other answer stops the check with false.
                                    result = Message.ShowMessageDlg("3021");
                                    if (result.Equals(DialogResult.Yes))
                                    {
                                        localBox.Text = CommonUtil.ReplaceErrorChar(localBox.Text, "?");
                                        dgvMain[col, row].Value = localBox.Text;
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }

                            // FILEの場合のみにつかう
                            int fileProtocol = 0;
                            // fileProtocol indexes the per-protocol arrays UrlFile, PathFile,
                            // UsernameFile and PwdFile: ftp is 0, smb 1, ipx 2 and WebDAV 3.
                            // Non-file rows, file rows whose address is not found and unknown
                            // protocols keep index 0.
                            if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_FILE))
                            {
                                FileAddress file = (FileAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo,row].Value.ToString());
                                if (file != null)
                                {
                                    if (file.Protocol.Equals("ftp"))
                                    {
                                        fileProtocol = 0;
                                    }
                                    else if (file.Protocol.Equals("smb"))
                                    {
                                        fileProtocol = 1;
                                    }
                                    else if (file.Protocol.Equals("ipx"))
                                    {
                                        fileProtocol = 2;
                                    }
                                    else if (file.Protocol.Equals("addonprotocol0225"))
                                    {
                                        fileProtocol = 3;
                                    }
                                }
                            }

                            // tchk stays null for columns with no rule and for group rows in the
                            // address columns, and those cells are skipped. errMsg names the field
                            // for the message of the shared ADDRESS column.
                            tchk = null;
                            errMsg = "";
                            switch (dgvMain.Columns[col].Name)
                            {
                                case "ADDRESS_NAME":
                                    // When the name field is disabled for the machine group, a
                                    // limit of 24 is used. The reading and one-touch name below
                                    // get 24 and 12 in the same way.
                                    if (mgInfo.Cn.Enable.Equals(0))
                                    {
                                        mgInfo.Cn.MaxLength = 24;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Cn, false);
                                    break;
                                case "ADDRESS_KANA":
                                    if (mgInfo.Cnread.Enable.Equals(0))
                                    {
                                        mgInfo.Cnread.MaxLength = 24;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Cnread, true);
                                    break;
                                case "ONE_TOUCH_NAME":
                                    if (mgInfo.Cnshort.Enable.Equals(0))
                                    {
                                        mgInfo.Cnshort.MaxLength = 12;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Cnshort, true);
                                    break;
                                case "ADDRESS":
                                case "EMAIL_ADDRESS":
                                case "IFAX_ADDRESS":
                                case "FAX_NO":
                                case "FAX_NO_URI":
                                case "HOST_NAME":
                                case "MEMBER":
                                    // The shared address columns are checked by row kind. E-mail
                                    // and I-fax rows use their group settings, and fax numbers use
                                    // the DialData check with a default limit of 120. IP-fax rows
                                    // use an Ascii check for URIs or the DialData check for
                                    // numbers, and file rows check the host.
                                    if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_EMAIL))
                                    {
                                        if (mgInfo.Mailaddress.Enable.Equals(0))
                                        {
                                            mgInfo.Mailaddress.MaxLength = CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES;
                                        }
                                        tchk = new TextChecker(localBox, mgInfo.Mailaddress, false);
                                        errMsg = "Eメールアドレス";
                                    }
                                    else if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_IFAX))
                                    {
                                        if (mgInfo.MailaddressIfax.Enable.Equals(0))
                                        {
                                            mgInfo.MailaddressIfax.MaxLength = CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES;
                                        }
                                        tchk = new TextChecker(localBox, mgInfo.MailaddressIfax, false);
                                        errMsg = "Iファクスアドレス";
                                    }
                                    else if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_FAX))
                                    {
                                        if (mgInfo.Dialdata.Enable.Equals(0))
                                        {
                                            mgInfo.Dialdata.MaxLength = 120;
                                        }
                                        tchk = new TextChecker(localBox, mgInfo.Dialdata.MaxLength, TextChecker.CheckType.DialData, false);
                                        errMsg = "ファクス番号";
                                    }
                                    else if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_IPFAX))
                                    {
                                        if (is_uri)
                                        {
                                            if (mgInfo.Uri_ip.Enable.Equals(0))
                                            {
                                                mgInfo.Uri_ip.MaxLength = CommonUtil.REG_DEFAULT_URI_MAXBYTES;
                                            }
                                            tchk = new TextChecker(localBox, mgInfo.Uri_ip.MaxLength, TextChecker.CheckType.Ascii, false);
                                            errMsg = "URI";
                                        }
                                        else
                                        {
                                            if (mgInfo.Dialdata_ip.Enable.Equals(0))
                                            {
                                                mgInfo.Dialdata_ip.MaxLength = 120;
                                            }
                                            tchk = new TextChecker(localBox, mgInfo.Dialdata_ip.MaxLength, TextChecker.CheckType.DialData, false);
                                            errMsg = "ファクス番号";
                                        }
                                    }
                                    else if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_FILE))
                                    {
                                        if (mgInfo.UrlFile[fileProtocol].Enable.Equals(0))
                                        {
                                            mgInfo.UrlFile[fileProtocol].MaxLength = CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES;
                                        }
                                        // For smb (index 1) the host is checked by the HostName
                                        // rule with that protocol's limit. The other protocols
                                        // pass the whole limit object instead.
                                        if (fileProtocol.Equals(1))
                                        {
                                            tchk = new TextChecker(localBox, mgInfo.UrlFile[fileProtocol].MaxLength,
                                                TextChecker.CheckType.HostName, false);
                                        }
                                        else
                                        {
                                            tchk = new TextChecker(localBox, mgInfo.UrlFile[fileProtocol], false);
                                        }
                                        errMsg = "ホスト名";
                                    }
                                    else if (dgvMain[(int)GridColumIndexNameAll.Type, row].Value.ToString().Equals(KIND_GROUP))
                                    {
                                        // A group whose cell text is exactly 0 is rejected with
                                        // message 3013, and focus moves to the type column. Any
                                        // other group value gets no text check.
                                        if (localBox.Text.Equals("0"))
                                        {
                                            Message.ShowMessageDlg("3013");
                                            if (dgvMain.CurrentCell == null)
                                            {
                                                dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                                            }
                                            dgvMain.CurrentCell = dgvMain[(int)GridColumIndexNameAll.Type, row];
                                            return false;
                                        }
                                    }
                                    break;
                                case "TRANS_STR1":
                                    if (mgInfo.Transsvcstr1.Enable.Equals(0))
                                    {
                                        mgInfo.Transsvcstr1.MaxLength = CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Transsvcstr1, true);
                                    errMsg = "定型文１";
                                    break;
                                case "TRANS_STR2":
                                    if (mgInfo.Transsvcstr2.Enable.Equals(0))
                                    {
                                        mgInfo.Transsvcstr2.MaxLength = CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Transsvcstr2, true);
                                    errMsg = "定型文２";
                                    break;
                                case "F_CODE":
                                    if (mgInfo.Sub.Enable.Equals(0))
                                    {
                                        mgInfo.Sub.MaxLength = CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Sub.MaxLength, TextChecker.CheckType.FaxPass, true);
                                    errMsg = "Fコード";
                                    break;
                                case "PATH":
                                    if (mgInfo.PathFile[fileProtocol].Enable.Equals(0))
                                    {
                                        mgInfo.PathFile[fileProtocol].MaxLength = CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES;
                                    }
                                    // Paths for ipx (index 2) pass false as the third TextChecker
                                    // argument; every other protocol passes true.
                                    if (fileProtocol.Equals(2))
                                    {
                                        tchk = new TextChecker(localBox, mgInfo.PathFile[fileProtocol], false);
                                    }
                                    else
                                    {
                                        tchk = new TextChecker(localBox, mgInfo.PathFile[fileProtocol], true);
                                    }
                                    errMsg = "パス";
                                    break;
                                case "PASS_WORD":
                                    if (mgInfo.Pwd.Enable.Equals(0))
                                    {
                                        mgInfo.Pwd.MaxLength = CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES;
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.Pwd.MaxLength, TextChecker.CheckType.FaxPass, true);
                                    errMsg = "パスワード";
                                    break;
                                case "USER_NAME":
                                    if (mgInfo.UsernameFile[fileProtocol].Enable.Equals(0))
                                    {
                                        // Disabled user-name limits default to the common
                                        // file-user limit for smb and WebDAV, and to 24 for ftp
                                        // and ipx. Only smb passes true to TextChecker.
                                        if (fileProtocol.Equals(1) || fileProtocol.Equals(3))
                                        {
                                            mgInfo.UsernameFile[fileProtocol].MaxLength = CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES;
                                        }
                                        else
                                        {
                                            mgInfo.UsernameFile[fileProtocol].MaxLength = 24;
                                        }
                                    }
                                    if (fileProtocol.Equals(1))
                                    {
                                        tchk = new TextChecker(localBox, mgInfo.UsernameFile[fileProtocol], true);
                                    }
                                    else
                                    {
                                        tchk = new TextChecker(localBox, mgInfo.UsernameFile[fileProtocol], false);
                                    }
                                    errMsg = "ユーザ名";
                                    break;
                                case "USER_PASS":
                                    if (mgInfo.PwdFile[fileProtocol].Enable.Equals(0))
                                    {
                                        // A disabled password limit becomes 14 for smb and the
                                        // common default for the other protocols.
                                        if (fileProtocol.Equals(1))
                                        {
                                            mgInfo.PwdFile[fileProtocol].MaxLength = 14;
                                        }
                                        else
                                        {
                                            mgInfo.PwdFile[fileProtocol].MaxLength = CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES;
                                        }
                                    }
                                    tchk = new TextChecker(localBox, mgInfo.PwdFile[fileProtocol], true);
                                    errMsg = "パスワード";
                                    break;
                                case "ACCESS_NO":
                                    // The access number is checked as numeric against
                                    // ACCESSNO_MAX, whatever the machine group settings are.
                                    tchk = new TextChecker(localBox, ACCESSNO_MAX, TextChecker.CheckType.Numeric, true);
                                    errMsg = "アクセス番号";
                                    break;
                            }
                            if (tchk == null)
                            {
                                continue;
                            }

                            checkResult = TextChecker.Result.OK;
                            checkResult = tchk.Check();
                            if (checkResult != TextChecker.Result.OK)
                            {
                                string msgNo = "9999";
                                // TextChecker results map to message numbers: empty gives 3008,
                                // length 3009, character type 3010 and anything else 9999.
                                switch (checkResult)
                                {
                                    case TextChecker.Result.NullOrEmptyError:
                                        msgNo = "3008";
                                        break;
                                    case TextChecker.Result.LengthError:
                                        msgNo = "3009";
                                        break;
                                    case TextChecker.Result.CharTypeError:
                                        msgNo = "3010";
                                        break;
                                    default:
                                        msgNo = "9999";
                                        break;
                                }

                                if (dgvMain.CurrentCell == null)
                                {
                                    dgvMain.CurrentCell = dgvMain.FirstDisplayedCell;
                                }
                                dgvMain.CurrentCell = dgvMain[col, row];
                                // ADDRESS holds a different kind of value per row, so its message
                                // names the field from errMsg, such as URI or ホスト名, instead of
                                // using the header text.
                                if (dgvMain.Columns[col].Name.Equals("ADDRESS"))
                                {
                                    Message.ShowMessageDlg(msgNo, "[" + errMsg + "]");
                                }
                                else
                                {
                                    Message.ShowMessageDlg(msgNo, "[" + dgvMain.Columns[col].HeaderText + "]");
                                }

                                return false;
                            }
                        }
                        else if (dgvMain[col, row].Visible && dgvMain[col, row].EditType.BaseType.Name.Equals("ComboBox") && dgvMain.Columns[col].Name == "URI_FLAG"
                          && !uricommode.Equals("ip_lsv"))
                        {
                            // Reached only for the URI_FLAG combo box when the network type is not
                            // ip_lsv. A URI there fails with message 3023, while a fax number
                            // passes. With ip_lsv both are allowed.
                            if (is_uri)
                            {
                                dgvMain.CurrentCell = dgvMain[col, row];
                                Message.ShowMessageDlg("3023", "[" + dgvMain.Columns[col].HeaderText + "]");
                                return false;
                            }
                        }
                    }

                    // ファイル＋ipxプロトコルはパス必須
                    if (dgvMain[(int)GridColumIndexNameAll.Type,row].Value.ToString().Equals(KIND_FILE))
                    {
                        // After the cell loop, file rows get cross-field checks from the stored
                        // address. ipx needs a path, and smb rejects a host that starts with a
                        // digit unless CommonUtil.ChkIpAddress accepts it. Every other case,
                        // including ipx with a path, needs a user name. Failures move focus to the
                        // type column.
                        FileAddress file = (FileAddress)_addrList.GetAddressFromDn(dgvMain[(int)GridColumIndexNameAll.SeqNo, row].Value.ToString());
                        if (file !=null)
                        {
                            if (file.Protocol.Equals("ipx") && string.IsNullOrEmpty(file.Path))
                            {
                                Message.ShowMessageDlg("3008", "[パス]");
                                dgvMain.CurrentCell = dgvMain[(int)GridColumIndexNameAll.Type, row];
                                return false;
                            }
                            else if (file.Protocol.Equals("smb") )
                            {
                                // For example, a host of 1server fails this test. A dotted address
                                // passes only if ChkIpAddress accepts it.
                                if (CommonUtil.ChkNumeric(file.Url.Substring(0, 1)) && !CommonUtil.ChkIpAddress(file.Url))    //数字入力された場合は不正
                                {
                                    Message.ShowMessageDlg("3010", "[ホスト名]");
                                    dgvMain.CurrentCell = dgvMain[(int)GridColumIndexNameAll.Type, row];
                                    return false;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(file.Username))
                                {
                                    Message.ShowMessageDlg("3008", "[ユーザ名]");
                                    dgvMain.CurrentCell = dgvMain[(int)GridColumIndexNameAll.Type, row];
                                    return false;
                                }
                            }
                        }

                    }
                }
                // Passing every row disables the check menu item. The _noCheck shortcut above
                // returns without touching it.
                mnuItemCheck.Enabled = false;
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 最大登録件数
        /// </summary>
        /// <returns></returns>
        private bool MaxMemberCheck()
        {
            // Returns false with message 3007 when the list already holds at least the machine
            // group's maximum, so true means there is room for one more entry. One-touch books use
            // MaxAddressCountOneTouch and others use MaxAddressCount. Both are strings read with
            // int.Parse, and a parse exception is rethrown. For example, with a maximum of 100,
            // 100 entries fail and 99 pass.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (_addrList.IsOneTouch)
                {
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCountOneTouch) <= _addrList.GetCountAll())
                    {
                        Message.ShowMessageDlg("3007");
                        return false;
                    }
                }
                else
                {
                    if (int.Parse(_sInfo.GetMachineGroup(_addrList.MachineId).MaxAddressCount) <= _addrList.GetCountAll())
                    {
                        Message.ShowMessageDlg("3007");
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// グループメンバーチェック
        /// </summary>
        /// <param name="addrList"></param>
        /// <param name="addr"></param>
        /// <param name="groupNameList"></param>
        /// <returns></returns>
        private bool GroupMemberChk(AddressList addrList, Address addr, ref List<GroupAddress> groupNameList)
        {
            // Scans every group in addrList for addr among its members, compared with Equals, and
            // appends each matching group to groupNameList. The inner break stops at the first
            // match, so a group holding addr twice is added once. The list is appended to, not
            // cleared. Returns true if any group matched.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                bool found = false;
                for (int i = 0; i < addrList.GetCountAll(); i++)
                {
                    // Only objects whose runtime type is exactly GroupAddress are scanned, because
                    // the comparison is against typeof, not a cast.
                    if (addrList.GetAddress(i).GetType().Equals(typeof(GroupAddress)))
                    {
                        GroupAddress group = (GroupAddress)addrList.GetAddress(i);
                        List<object> member = group.GetMember();
                        for (int j = 0; j < group.GetMember().Count; j++)
                        {
                            if (member[j].Equals(addr))
                            {
                                groupNameList.Add(group);
                                found = true;
                                break;
                            }
                        }
                    }
                }
                return found;
            }
            catch
            {
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}
