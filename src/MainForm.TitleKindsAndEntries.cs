/*
 * Builds the main window caption, rebuilds the kind drop-down from the current address list's
 * enable flags, confirms form closing when there are unsaved changes, and copies one edited grid
 * cell into an e-mail, I-fax or fax address object. ClearKindList always refills all seven kinds
 * before SetKindList removes the kinds that _addrList disables, so every rebuild starts from the
 * same list. SetEmail, SetIFax and SetFax follow one pattern. When type is 0 they first fill
 * defaults from _sInfo and from the machine group for _addrList.MachineId. They then call SetAddr,
 * and finally map the cell dgvMain[col, row] onto the field chosen by the column's Name. The list
 * builders and the three setters rethrow errors to their caller, while the title and closing
 * handlers log them and show message "9999".
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using BelnoTo.Properties;

namespace BelnoTo
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// フォーム表記情報取得
        /// </summary>
        private void FormTitleDisplay()
        {
            // The caption is built in one expression, so if GetMachineGroup or MachineGroupName
            // throws, Text keeps its previous value and the catch logs and reports the error; the
            // finally writes the Out trace in both cases.
            try
            {
                //トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 1タッチ以外時表示
                string bookTypeName = NORMAL_NAME;
                // Only a one-touch list switches the book-type label; every other list keeps
                // NORMAL_NAME.
                if (this._addrList.IsOneTouch == true)
                {
                    // The label chosen here is the last part of the caption, after the machine
                    // group name.
                    bookTypeName = ONETOUCH_NAME;
                }
                // Caption shape is TOOL_NAME, " - [", the machine group name, " : ", the book-type
                // label and "]"; for example a tool name T, group G and a one-touch list give "T -
                // [G : " followed by ONETOUCH_NAME and "]".
                this.Text = TOOL_NAME + " - " + "[" + 
                    this._sInfo.GetMachineGroup(_addrList.MachineId).MachineGroupName + " : " +
                    bookTypeName + "]";
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The failure is not rethrown here, so the form keeps running after the dialog and
                // its caption is unchanged.
                Message.ShowMessageDlg("9999");
            }
            finally
            {
                //トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                     System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 種別リスト表示
        /// </summary>
        private void SetKindList()
        {
            // The list must be refilled before anything is removed; without ClearKindList, a kind
            // removed for one address list would still be missing after a switch to a list that
            // enables it.
            try
            {
                // トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // すべてを削除
                ClearKindList();

                // Eメール種別制御
                if (this._addrList.EmailEnable == false)
                {
                    // EmailEnable, IfaxEnable, FileEnable and GroupEnable are tested as booleans,
                    // while FaxEnable and IpfaxEnable are tested against 0 further down.
                    this.tscKind.Items.Remove(this.KIND_EMAIL);
                }

                // Iファクス種別制御
                if (this._addrList.IfaxEnable == false)
                {
                    // Each removal matches the item equal to the KIND_ constant that ClearKindList
                    // added, so these constants must be the same values that were added.
                    this.tscKind.Items.Remove(this.KIND_IFAX);
                }

                // ファクス種別制御
                if (this._addrList.FaxEnable.Equals(0))
                {
                    // FaxEnable is numeric: SetFax reads it as a line count from 1 to 5, so only
                    // exactly 0 hides the fax kind and any other value keeps it.
                    this.tscKind.Items.Remove(this.KIND_FAX);
                }

                // IPファクス種別制御
                if (this._addrList.IpfaxEnable.Equals(0))
                {
                    // The same zero test applies to IP fax, so any non-zero value keeps the entry.
                    this.tscKind.Items.Remove(this.KIND_IPFAX);
                }

                // ファイル種別制御
                if (this._addrList.FileEnable == false)
                {
                    // The order of the removals does not matter, because each one targets a
                    // distinct item and the rest keep their relative order.
                    this.tscKind.Items.Remove(this.KIND_FILE);
                }

                // グループ種別制御
                if(this._addrList.GroupEnable == false)
                {
                    // KIND_ALL is never removed, so at least one item always remains and setting
                    // SelectedIndex to 0 below selects the all-kinds entry.
                    this.tscKind.Items.Remove(this.KIND_GROUP);
                }

                // 種別リストの先頭を選択状態にする
                this.tscKind.SelectedIndex = 0;
            }
            catch
            {
                // Errors reach the caller unchanged; this method only adds the Out trace in
                // finally.
                throw;
            }
            finally
            {
                // トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 種別リスト全削除
        /// </summary>
        private void ClearKindList()
        {
            // Called at the start of SetKindList. It empties the drop-down and adds all seven
            // kinds in a fixed order, with KIND_ALL first.
            try
            {
                //トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // すべて削除
                this.tscKind.Items.Clear();

                // すべてを再表示
                this.tscKind.Items.Add(this.KIND_ALL);
                // These Add calls set the order the user sees after filtering, because SetKindList
                // only removes items and never reorders them.
                this.tscKind.Items.Add(this.KIND_EMAIL);
                this.tscKind.Items.Add(this.KIND_IFAX);
                this.tscKind.Items.Add(this.KIND_FAX);
                this.tscKind.Items.Add(this.KIND_IPFAX);
                this.tscKind.Items.Add(this.KIND_FILE);
                this.tscKind.Items.Add(this.KIND_GROUP);
            }
            catch
            {
                // Any failure while filling the list is passed on to SetKindList, which rethrows
                // it as well.
                throw;
            }
            finally
            {
                //トレースログ出力
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName,
                     System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// フォーム終了時の変更確認
        /// </summary>
        /// <param name="sender">MainForm</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is questioned only while _chgFlg is true; an unchanged document closes
            // without a prompt.
            try
            {
                // 変更の確認
                if (this._chgFlg.Equals(true))
                {
                    // Only a No answer cancels the close; any other result from the dialog lets
                    // the form close.
                    DialogResult res = Message.ShowMessageDlg("3018");
                    if (res.Equals(DialogResult.No))
                    {
                        // キャンセル
                        e.Cancel = true;
                    }
                }

                // ログを閉じ、最近使ったファイル一覧を保管する
                DebugLog.FileClose();
                // These two calls run whether or not e.Cancel was set above, so a cancelled close
                // still closes the debug log and stores the recent-file list.
                SaveRecentFileListMenuItem();
            }
            catch (Exception ex)
            {
                // デバッグログ出力
                DebugLog.ExceptionWriteLog(ex, this.GetType().FullName,
                    System.Reflection.MethodBase.GetCurrentMethod().Name);

                // A failure here is logged and reported but does not set e.Cancel, so the close
                // goes ahead unless the prompt already cancelled it.
                Message.ShowMessageDlg("9999");
            }
        }

        /// <summary>
        /// Eメールアドレスを登録
        /// </summary>
        /// <param name="row">対象の行番号</param>
        /// <param name="col">対象の列番号</param>
        /// <param name="email">Eメール情報</param>
        /// <param name="type">処理時種別 0:新規、1:リロード、2:マージ</param>
        private void SetEmail(int row, int col, EMailAddress email, int type)
        {
            // Only type 0 loads defaults. For types 1 and 2 the object keeps the option values it
            // already has, and only the cell mapping below runs.
            try
            {
                // 処理時種別が0の時
                if (type.Equals(0))
                {
                    // Eメール部分通知が有効の時だけ値を反映する
                    if (this._sInfo.GetMachineGroup(_addrList.MachineId).Enablepartial.Enable != 0)
                    {
                        // The partial-notification value is copied only when the machine group
                        // supports it (Enablepartial.Enable is non-zero). EMailPartial "0" gives
                        // "false" and any other value gives "true".
                        if (this._sInfo.EMailPartial.Equals("0"))
                        {
                            email.Enablepartial = "false";
                        }
                        else
                        {
                            email.Enablepartial = "true";
                        }
                    }
                }

                // SetAddr runs for every type and before the column switch, so the address
                // assignment for this kind below comes after it.
                SetAddr(row, col, email);

                // The column Name selects the target field, and both EMAIL_ADDRESS and ADDRESS map
                // to MailAddress.
                switch (this.dgvMain.Columns[col].Name)
                {
                     // Eメールアドレス
                    case "EMAIL_ADDRESS":
                    case "ADDRESS":
                        {
                            // MailAddress is reset first so that a null cell leaves "" instead of
                            // an old address. Otherwise the cell text is stored and written back,
                            // so the cell then holds a string.
                            email.MailAddress = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                email.MailAddress = this.dgvMain[col, row].Value.ToString();
                                this.dgvMain[col, row].Value = email.MailAddress;
                            }
                            break;
                        }
  
                    // Other columns have no e-mail field of their own; whatever SetAddr set is all
                    // that changes.
                    default:
                        {
                            break;
                        }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Iファクスアドレスを登録
        /// </summary>
        /// <param name="row">対象の行番号</param>
        /// <param name="col">対象の列番号</param>
        /// <param name="ifax">Iファクス情報</param>
        /// <param name="type">処理時種別 0:新規、1:リロード、2:マージ</param>
        private void SetIFax(int row, int col, IFaxAddress ifax, int type)
        {
            // As in SetEmail, only type 0 loads defaults from settings; other types go straight to
            // SetAddr and the cell mapping.
            try
            {
                // 処理時種別が0の時
                if (type.Equals(0))
                {
                    // The machine group is fetched once here and then answers each capability
                    // check below: color reception, color paper size, color resolution and partial
                    // notification.
                    MachineGroupInfo info = _sInfo.GetMachineGroup(_addrList.MachineId);

                    // Iファクス変換方式の値を反映する
                    if (this._sInfo.IFaxMode.Equals("0"))
                    {
                        // IFaxMode "0" gives "simple" and any other value gives "full".
                        ifax.Ifaxmode = "simple";
                    }
                    else
                    {
                        ifax.Ifaxmode = "full";
                    }

                    // Iファクスダイレクトモード送信の値を反映する
                    if (this._sInfo.IFaxDirectMode.Equals("0"))
                    {
                        // IFaxDirectMode "0" gives "true" and any other value gives "false".
                        ifax.Ifaxdirectmode = "true";
                    }
                    else
                    {
                        ifax.Ifaxdirectmode = "false";
                    }

                    // Iファクスカラー文書受信の値を反映する
                    if (info.Ifaxclreception.Enable != 0)
                    {
                        // Documenttype is set only when the group supports color reception.
                        // Otherwise it keeps its earlier value, and that value still decides the
                        // color branch below.
                        if (this._sInfo.IFaxClReception.Equals("0"))
                        {
                            ifax.Documenttype = "bw";
                        }
                        else
                        {
                            ifax.Documenttype = "mixed";
                        }
                    }

                    // Iファクス白黒用紙サイズの値を反映する
                    string[] bwpapersize = this._sInfo.BwPaperSize;
                    // Each configured value is passed in array order through its own Set call; an
                    // empty array makes no call. The same holds for the compression and resolution
                    // loops.
                    for (int i = 0; i < bwpapersize.Length; i++)
                    {
                        ifax.SetBwpapersize(bwpapersize[i]);
                    }

                    // Iファクス白黒圧縮方式の値を反映する
                    string[] bwcompressiontype = this._sInfo.BwCompressionType;
                    for (int i = 0; i < bwcompressiontype.Length; i++)
                    {
                        ifax.SetBwcompressiontype(bwcompressiontype[i]);
                    }

                    // Iファクス白黒解像度の値を反映する
                    string[] bwresolution = this._sInfo.BwResolution;
                    for (int i = 0; i < bwresolution.Length; i++)
                    {
                        ifax.SetBwresolution(bwresolution[i]);
                    }

                    // Color paper size and resolution are considered only for "mixed"; "bw" skips
                    // both.
                    if (ifax.Documenttype.Equals("mixed"))
                    {
                        // Iファクスカラー用紙サイズの値を反映する
                        if (info.Clpapersize.Enable != 0)
                        {
                            // Each color setting is also gated by its own machine-group flag, so a
                            // group can take color paper sizes without color resolutions.
                            string[] clpapersize = this._sInfo.ClPaperSize;
                            for (int i = 0; i < clpapersize.Length; i++)
                            {
                                ifax.SetClpapersize(clpapersize[i]);
                            }
                        }

                        // Iファクスカラー解像度の値を反映する
                        if (info.Clresolution.Enable != 0)
                        {
                            string[] clresolution = this._sInfo.ClResolution;
                            for (int i = 0; i < clresolution.Length; i++)
                            {
                                ifax.SetClresolution(clresolution[i]);
                            }
                        }
                    }

                    // Iファクス部分通知の値を反映する
                    if (info.Enablepartial.Enable != 0)
                    {
                        // IFaxPartial "0" gives "false" and any other value gives "true", the same
                        // mapping as the e-mail partial setting.
                        if (this._sInfo.IFaxPartial.Equals("0"))
                        {
                            ifax.Enablepartial = "false";
                        }
                        else
                        {
                            ifax.Enablepartial = "true";
                        }
                    }
                }

                // SetAddr runs for all types before the column-specific field below is taken from
                // the cell.
                SetAddr(row, col, ifax);

                switch (this.dgvMain.Columns[col].Name)
                {
                    // Iファクスアドレス
                    case "IFAX_ADDRESS":
                    case "ADDRESS":
                        {
                            // As for e-mail, a null cell leaves MailAddress as "", and a non-null
                            // value is stored and written back to the cell as a string.
                            ifax.MailAddress = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                ifax.MailAddress = this.dgvMain[col, row].Value.ToString();
                                this.dgvMain[col, row].Value = ifax.MailAddress;
                            }
                            break;
                        }
                        // 中継局情報1
                    case "TRANS_STR1":
                        {
                            // The relay strings are taken from the cell but, unlike the address,
                            // are not written back to it.
                            ifax.Transsvcstr1 = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                ifax.Transsvcstr1 = this.dgvMain[col, row].Value.ToString();
                            }
                            break;
                        }
                    // 中継局情報2
                    case "TRANS_STR2":
                        {
                            ifax.Transsvcstr2 = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                ifax.Transsvcstr2 = this.dgvMain[col, row].Value.ToString();
                            }
                            break;
                        }
                    // Any other column changes no I-fax field beyond what SetAddr set.
                    default:
                        {
                            break;
                        }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// FaxAddress情報を登録
        /// </summary>
        /// <param name="row">対象の行番号</param>
        /// <param name="col">対象の列番号</param>
        /// <param name="fax">fax情報</param>
        /// <param name="type">処理時種別 0:新規、1:リロード、2:マージ</param>
        private void SetFax(int row, int col, FaxAddress fax, int type)
        {
            // Only type 0 loads fax defaults: start speed, communication mode, protocol and line
            // selection.
            try
            {
                // 処理時種別が0の時のみ
                if (type.Equals(0))
                {
                    // 送信開始速度を設定する
                    fax.Txstartspeed = this._sInfo.TxStartSpeed;

                    // 通信モードを設定する
                    string mode = "";

                    // ComMode "0" gives "domestic". "1", "2" and "3" are appended to
                    // "international", so "2" gives "international2". Any other value leaves mode
                    // as "", and that empty string is still assigned to Commode.
                    switch (_sInfo.ComMode)
                    {
                        case "0":
                            mode = "domestic";
                            break;
                        case "1":
                        case "2":
                        case "3":
                            mode = "international" + _sInfo.ComMode;
                            break;
                        default:
                            break;
                    }

                    fax.Commode = mode;

                    // プロトコルを設定する
                    // ファクス回線数が1以上だったら設定する
                    if (this._addrList.FaxEnable >= 1)
                    {
                        // Faxprotocol is set for any FaxEnable of 1 or more, including values
                        // above 5 that match no case below. FaxProtocol "0" gives "ecm" and any
                        // other value gives "g3".
                        if (this._sInfo.FaxProtocol.Equals("0"))
                        {
                            fax.Faxprotocol = "ecm";
                        }
                        else
                        {
                            fax.Faxprotocol = "g3";
                        }
                    }

                    // ファクス回線数により判別する
                    switch (this._addrList.FaxEnable)
                    {
                        // 1の場合、ライン１、プロトコルを設定
                        case 1:
                            {
                                // With one line, the line is always line1 and LineSelect is
                                // ignored.
                                fax.Lineselect = "line1";
                                if (this._sInfo.FaxProtocol.Equals("0"))
                                {
                                    fax.Protocol = "ecm";
                                }
                                else
                                {
                                    fax.Protocol = "g3";
                                }
                                break;
                            }
                        // 2 の場合 
                        case 2:
                            {
                                // With two lines, LineSelect "2" gives line2, "9" gives auto, and
                                // every other value, including "1", stays line1.
                                fax.Lineselect = "line1";
                                if (_sInfo.LineSelect.Equals("2"))
                                {
                                    fax.Lineselect = "line2";
                                }
                                else if (_sInfo.LineSelect.Equals("9"))
                                {
                                    fax.Lineselect = "auto";
                                }
                                if (this._sInfo.FaxProtocol.Equals("0"))
                                {
                                    fax.Protocol = "ecm";
                                }
                                else
                                {
                                    fax.Protocol = "g3";
                                }
                                break;
                            }
                        // 3 の場合 
                        case 3:
                            {
                                fax.Lineselect = "line1";
                                // With three lines, values "2" to "6" are used as they stand, so
                                // "5" gives "line5". "9" gives auto, and "7" or "8" stay line1.
                                if (_sInfo.LineSelect.Equals("2") ||
                                    _sInfo.LineSelect.Equals("3") ||
                                    _sInfo.LineSelect.Equals("4") ||
                                    _sInfo.LineSelect.Equals("5") ||
                                    _sInfo.LineSelect.Equals("6"))
                                {
                                    fax.Lineselect = "line" + this._sInfo.LineSelect;
                                }
                                else if (_sInfo.LineSelect.Equals("9"))
                                {
                                    fax.Lineselect = "auto";
                                }
                                if (this._sInfo.FaxProtocol.Equals("0"))
                                {
                                    fax.Protocol = "ecm";
                                }
                                else
                                {
                                    fax.Protocol = "g3";
                                }
                                break;
                            }
                        // 4 の場合 
                        case 4:
                            {
                                fax.Lineselect = "line1";
                                // With four lines, the accepted range extends to "8", so "8" gives
                                // "line8".
                                if (_sInfo.LineSelect.Equals("2") ||
                                    _sInfo.LineSelect.Equals("3") ||
                                    _sInfo.LineSelect.Equals("4") ||
                                    _sInfo.LineSelect.Equals("5") ||
                                    _sInfo.LineSelect.Equals("6") ||
                                    _sInfo.LineSelect.Equals("7") ||
                                    _sInfo.LineSelect.Equals("8"))
                                {
                                    fax.Lineselect = "line" + this._sInfo.LineSelect;
                                }
                                else if (_sInfo.LineSelect.Equals("9"))
                                {
                                    fax.Lineselect = "auto";
                                }
                                if (this._sInfo.FaxProtocol.Equals("0"))
                                {
                                    fax.Protocol = "ecm";
                                }
                                else
                                {
                                    fax.Protocol = "g3";
                                }
                                break;
                            }
                        // 5 の場合 
                        case 5:
                            {
                                fax.Lineselect = "line1";
                                // Case 5 takes Protocol from ComProtocol instead of FaxProtocol:
                                // "0" gives "g3" and any other value gives "g4". Faxprotocol, set
                                // above from FaxProtocol, is still kept.
                                if (this._sInfo.ComProtocol.Equals("0"))
                                {
                                    fax.Protocol = "g3";
                                }
                                else
                                {
                                    fax.Protocol = "g4";
                                }
                                break;
                            }
                        // FaxEnable 0 or any value above 5 leaves Lineselect and Protocol
                        // unchanged.
                        default:
                            {
                                break;
                            }
                    }
                }

                // SetAddr runs for all types before the fax field for this column is taken from
                // the cell.
                SetAddr(row, col, fax);

                // 列名で処理を分ける
                switch (this.dgvMain.Columns[col].Name)
                {
                    // ファクス番号
                    case "FAX_NO":
                    case "ADDRESS":
                        {
                            // A null cell leaves Dialdata as ""; otherwise the number is stored
                            // and written back to the cell as a string.
                            fax.Dialdata = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                fax.Dialdata = this.dgvMain[col, row].Value.ToString();
                                this.dgvMain[col, row].Value = fax.Dialdata;
                            }
                            break;
                        }
                    // サブアドレス
                    case "F_CODE":
                        {
                            // F_CODE fills Sub and PASS_WORD fills Pwd, with the same
                            // null-to-empty rule and no write-back.
                            fax.Sub = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                fax.Sub = this.dgvMain[col, row].Value.ToString();
                            }
                            break;
                        }
                    // パスワード
                    case "PASS_WORD":
                        {
                            fax.Pwd = "";
                            if (this.dgvMain[col, row].Value != null)
                            {
                                fax.Pwd = this.dgvMain[col, row].Value.ToString();
                            }
                            break;
                        }
                    // 送信開始速度
                    case "SPEED":
                        {
                            // Every "bps" is removed from the cell text, so "14400bps" becomes
                            // "14400"; this overrides the default speed set from settings above.
                            fax.Txstartspeed = dgvMain[col, row].Value.ToString().Replace("bps", "");
                            break;
                        }
                    // 送信モード
                    case "COM_MODE":
                        {
                            // 表示名から通信モードへの変換
                            string model_mode = "";
                            // The four display labels map to the same mode strings that the
                            // ComMode switch builds. Text that matches none of them leaves
                            // model_mode as "", and that value is assigned to Commode.
                            switch (this.dgvMain[col, row].Value.ToString())
                            {
                                case "国内送信":
                                    {
                                        model_mode = "domestic";
                                        break;
                                    }
                                case "国際送信1":
                                    {
                                        model_mode = "international1";
                                        break;
                                    }
                                case "国際送信2":
                                    {
                                        model_mode = "international2";
                                        break;
                                    }
                                case "国際送信3":
                                    {
                                        model_mode = "international3";
                                        break;
                                    }
                            }

                            fax.Commode = model_mode;

                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

            }
            catch
            {
                throw;
            }
        }

    }
}
