/*
 * Imports and exports address-book entries as CSV. On import, a caller reads the header with
 * ReadCSVFileTop, maps column indexes to field keys with SetCsvReadColums, and then calls
 * ReadCSVFile. ReadCSVFile parses each row into a typed Address, validates and truncates it
 * through the CheckColum* methods, fills unset values from SettingInfo, adds it to the caller's
 * AddressList and logs the outcome to ImportLog. On export, ExportAddressData sorts every address
 * into per-type arrays indexed by sub-address database number, then writes one CSV per filled list
 * into a new timestamped directory. The column mapping and those arrays are instance state shared
 * across calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace BelnoTo
{
    /// <summary>
    /// CSVファイルの入出力を行う機能を提供するクラスです。
    /// </summary>
    public class CSVFile
    {

        // **********
        // 定数
        // **********

        #region 定数

        // ヘッダー文字列

        // 宛先名称
        private class _HeaderTexts
        {
            // 共通
            public class Address
            {
                /// <summary>
                /// 宛先名
                /// </summary>
                public const string Cn = "宛先名";

                /// <summary>
                /// ﾌﾘｶﾞﾅ
                /// </summary>
                public const string Cnread = "ﾌﾘｶﾞﾅ";

                /// <summary>
                /// ﾜﾝﾀｯﾁ名称
                /// </summary>
                public const string Cnshort = "ﾜﾝﾀｯﾁ名称";

                /// <summary>
                /// アクセス番号
                /// </summary>
                public const string Accesscode = "アクセス番号";
            }
            // Eメール
            public class EMail : CSVFile._HeaderTexts.Address
            {
                /// <summary>
                /// Eメールアドレス
                /// </summary>
                public const string Mailaddress = "Eメール";
            }
            // Iファクス
            public class IFax : CSVFile._HeaderTexts.Address
            {
                /// <summary>
                /// Iファクスアドレス
                /// </summary>
                public const string Mailaddress = "Iﾌｧｸｽｱﾄﾞﾚｽ";

                /// <summary>
                /// 定型文1
                /// </summary>
                public const string Transsvcstr1 = "定型文1";

                /// <summary>
                /// 定型文2
                /// </summary>
                public const string Transsvcstr2 = "定型文2";
            }
            // ファクス
            public class Fax : CSVFile._HeaderTexts.Address
            {
                /// <summary>
                /// ダイヤルデータ
                /// </summary>
                public const string Dialdata = "ﾌｧｸｽ番号";

                /// <summary>
                /// サブアドレス
                /// </summary>
                public const string Sub = "Fコード";

                /// <summary>
                /// パスワード
                /// </summary>
                public const string Pwd = "パスワード";
            }
            // IPファクス
            public class IPFax : CSVFile._HeaderTexts.Address
            {
                /// <summary>
                /// ダイヤルデータ
                /// </summary>
                public const string Dialdata = "ﾌｧｸｽ番号";

                /// <summary>
                /// URI
                /// </summary>
                public const string Uri = "URI";

                /// <summary>
                /// サブアドレス
                /// </summary>
                public const string Sub = "Fコード";

                /// <summary>
                /// パスワード
                /// </summary>
                public const string Pwd = "パスワード";
            }
            // ファイル
            public class File : CSVFile._HeaderTexts.Address
            {
                /// <summary>
                /// URL
                /// </summary>
                public const string Url = "ホスト名";

                /// <summary>
                /// パス
                /// </summary>
                public const string Path = "パス名";

                /// <summary>
                /// ユーザー名
                /// </summary>
                public const string Username = "ユーザ名";

                /// <summary>
                /// パスワード
                /// </summary>
                public const string Pwd = "パスワード";
            }
            // ファイル(Windows(SMB))
            public class FileSMB : CSVFile._HeaderTexts.File
            {
                // なし：ファイルのみ
            }
            // ファイル(FTP))
            public class FileFTP : CSVFile._HeaderTexts.File
            {
                // なし：ファイルのみ
            }
            // ファイル(NetWare(IPX))
            public class FileIPX : CSVFile._HeaderTexts.File
            {
                // なし：ファイルのみ
            }
            // ファイル(WebDAV)
            public class FileWebDAV : CSVFile._HeaderTexts.File
            {
                // なし：ファイルのみ
            }
        }

        // 宛先種別名称
        private class _AddressTypeNames
        {
            /// <summary>
            /// These are file-name prefixes for exported CSVs, chosen per AddressType by
            /// GetAddressTypeName. CreateCSVFilePathString joins a prefix, "_" and the list's
            /// display name, so the Fax list of sub-address database 2 is written as
            /// ファクス_宛先表02.csv.
            /// </summary>
            public const string EMail = "Eメール";
            public const string IFax = "Iファクス";
            public const string Fax = "ファクス";
            public const string IPFaxIntranetDialdata = "IPファクス(イントラネット(ファクス番号))";
            public const string IPFaxIntranetUri = "IPファクス(イントラネット(URI))";
            public const string IPFaxNGN = "IPファクス(NGN)";
            public const string IPFaxNGNMyNumber = "IPファクス(NGNマイナンバー)";
            public const string IPFaxVoIPGateway = "IPファクス(VoIPゲートウェイ)";
            public const string FileSMB = "ファイル(Windows(SMB))";
            public const string FileFTP = "ファイル(FTP)";
            public const string FileIPX = "ファイル(NetWare(IPX))";
            public const string FileWebDAV = "ファイル(WebDAV)";
        }

        // 宛先種別
        public enum AddressType
        {
            // Eメール
            EMail = 1,

            // Iファクス
            IFax = 2,

            // ファクス
            Fax = 3,

            // ファイル(Windows(SMB))
            FileSMB = 4,

            // ファイル(FTP)
            FileFTP = 5,

            // ファイル(NetWare(IPX))
            FileIPX = 6,

            // ファイル(WebDAV)
            FileWebDAV = 7,

            // IPファクス(イントラネット(ファクス番号))
            IPFaxIntranetDialdata = 9,

            // IPファクス(イントラネット(URI))
            IPFaxIntranetUri = 10,

            // IPファクス(NGN)
            IPFaxNGN = 11,

            // IPファクス(NGNマイナンバー)
            IPFaxNGNMyNumber = 12,

            // IPファクス(VoIPゲートウェイ)
            IPFaxVoIPGateway = 13,
        }


        // サブアドレスデータベース番号の最小値
        private const int _subdbidNumberMin = 1;

        /// <summary>
        /// サブアドレスデータベース番号の最大値
        /// </summary>
        private const int _subdbidNumberMax = 10;

        // ワンタッチ宛先リスト配列のインデックス値
        private const int _oneTouchAddrListArrayIndex = 0;


        // CSVデータの項目区切り
        private readonly string _CSVFieldSeparator = ",";

        // CSVデータの項目囲み
        private readonly string _CSVFieldEnclosure = "\"";

        // ワンタッチ宛先表のダミーサブアドレスデータベース番号
        private readonly string _oneTouchDummySubdbid = 1.ToString();

        // ワンタッチ宛先表のサブアドレスデータベース番号表示名
        private readonly string _oneTouchSubdbidDisplayName = "宛先表";


        // ファイルプロトコル種別
        public enum FileProtocol
        {
            /// <summary>
            /// The numeric values act as indexes, not just labels. CheckColumFile casts the
            /// protocol to int to pick the per-protocol entry in mgInfo.UrlFile, PathFile,
            /// UsernameFile and PwdFile, so FTP reads slot 0 and SMB slot 1. Renumbering or
            /// reordering these members changes which machine limits apply to each protocol.
            /// </summary>
            FTP = 0,
            SMB = 1,
            IPX = 2,
            WebDAV = 3
        }

        // URIセッション方式種別
        public enum UriComMode
        {
            /// <summary>
            /// Selects the string CheckColumIPFax writes into IPFaxAddress.Uricommode. Intranet is
            /// the only mode ever paired with a URI flag of true, and only by CheckColum for
            /// AddressType.IPFaxIntranetUri.
            /// </summary>
            Intranet = 0,
            NGN = 1,
            NGNMyNumber = 2,
            VoIPGateway = 3
        }



        // ファイル宛先用設定値
        // URIセッション方式
        private class _UriComModeFileAddressValue
        {
            /// <summary>
            /// These strings are stored in IPFaxAddress.Uricommode on import and matched again by
            /// GetAddressType on export. An IP fax address whose mode holds any other value gets no
            /// type, so StoreAddress skips it and it appears in no exported file.
            /// </summary>
            public const string Intranet = "ip_lsv";
            public const string NGN = "ip_ngn";
            public const string NGNMyNumber = "ip_ngnmnum";
            public const string VoIPGateway = "ip_gw";
        }

        // ファイルプロトコル
        private class _FileProtocolFileAddressValue
        {
            /// <summary>
            /// These strings are stored in FileAddress.Protocol and switched on by GetAddressType
            /// to pick the export list. An address whose Protocol holds anything else is not
            /// exported.
            /// </summary>
            public const string SMB = "smb";
            public const string FTP = "ftp";
            public const string IPX = "ipx";
            public const string WebDAV = "addonprotocol0225";
        }

        #endregion


        // **********
        // フィールド
        // **********


        // インポート一時データ用リスト配列

        // Eメール
        private AddressList[] _addrListArrayEMail = new AddressList[_subdbidNumberMax];

        // Iファクス
        private AddressList[] _addrListArrayIFax = new AddressList[_subdbidNumberMax];

        // ファクス
        private AddressList[] _addrListArrayFax = new AddressList[_subdbidNumberMax];

        // IPファクス(イントラネット(ファクス番号))
        private AddressList[] _addrListArrayIPFaxIntranetDialdata = new AddressList[_subdbidNumberMax];

        // IPファクス(イントラネット(URI))
        private AddressList[] _addrListArrayIPFaxIntranetUri = new AddressList[_subdbidNumberMax];

        // IPファクス(NGN)
        private AddressList[] _addrListArrayIPFaxNGN = new AddressList[_subdbidNumberMax];

        // IPファクス(NGNマイナンバー)
        private AddressList[] _addrListArrayIPFaxNGNMyNumber = new AddressList[_subdbidNumberMax];

        // IPファクス(VoIPゲートウェイ)
        private AddressList[] _addrListArrayIPFaxVoIPGateway = new AddressList[_subdbidNumberMax];

        // ファイル(Windows(SMB))
        private AddressList[] _addrListArrayFileSMB = new AddressList[_subdbidNumberMax];

        // ファイル(FTP)
        private AddressList[] _addrListArrayFileFTP = new AddressList[_subdbidNumberMax];

        // ファイル(NetWare(IPX))
        private AddressList[] _addrListArrayFileIPX = new AddressList[_subdbidNumberMax];

        // ファイル(WebDAV)
        private AddressList[] _addrListArrayFileWebDAV = new AddressList[_subdbidNumberMax];


        /// <summary>
        /// CSVファイルインポートで読み込む列名と列番号の対応関係
        /// </summary>
        /// <remarks>列番号は0始まり</remarks>
        private Dictionary<int, string> _readCsvCol;


        // **********
        // パブリック メソッド
        // **********


        /// <summary>
        /// <see cref="CSVFile"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CSVFile()
        {
            // The mapping starts empty. Until SetCsvReadColums is called, every CSV cell is
            // ignored, each imported address gets only defaults, and CheckColumAddress then
            // rejects it because the name is empty.
            _readCsvCol = new Dictionary<int, string>();
        }


        /// <summary>
        /// CSVファイルの１行目(headder行)を読み出します。
        /// </summary>
		/// <param name="filePath">CSVファイルのパス</param>
		/// <param name="arrColum">CSVファイルの１行目(headder行)</param>
		public void ReadCSVFileTop(string filePath, out string[] arrColum)
        {
            // Assigned first so the out parameter has a value on every path, including the
            // exceptions thrown below.
            arrColum = null;

            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                string top = "";
                // GetFileTop returns false for any failure opening or reading the file, reported
                // here as code 9007. A readable but empty file succeeds with top set to null,
                // which ReadLine returns at end of stream, and falls through to the empty-file
                // check.
                if (!GetFileTop(filePath, ref top))
                {
                    // CSVファイル読み込み処理失敗
                    throw new AddressEditorException(9007);
                }

                // Only the first physical line is parsed. A header whose quoted field contains a
                // line break therefore reaches the parser unterminated, is treated as malformed,
                // and ends as the empty-file error 9008.
                if (!string.IsNullOrEmpty(top))
                {
                    // A StringReader over that single line lets the same TextFieldParser rules
                    // used by ReadCSVFile split the header. For example, 宛先名,"A,B" gives two
                    // fields: 宛先名 and A,B.
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser
                    = new Microsoft.VisualBasic.FileIO.TextFieldParser(new System.IO.StringReader(top)))
                    {
                        // Delimited mode with the comma from _CSVFieldSeparator. The parser
                        // honours double-quoted fields, so separators inside quotes do not split a
                        // column.
                        parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                        parser.SetDelimiters(new string[] { _CSVFieldSeparator });
                        try
                        {
                            // 通常通りフィールドを読み取る
                            arrColum = parser.ReadFields();
                        }
                        catch (Microsoft.VisualBasic.FileIO.MalformedLineException)
                        {
                            // 行が正しいフォーマットに違反したらnullを返す
                            arrColum = null;
                        }
                    }
                }
                // ファイルが空か[空行(nullが返っている)or改行のみ(nullが返っている)or改行以外の文字がある・・・改行区切りなので文字列区切りであるダブルクォーテーション行が返る]
                if (arrColum == null || (arrColum.Length == 1 && string.IsNullOrEmpty(arrColum[0])))
                {
                    // ファイルが空です
                    throw new AddressEditorException(9008);
                }

                // This trace-out sits inside the try and is skipped whenever an exception is
                // thrown, unlike the methods that log it in a finally block.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

            }
            catch (AddressEditorException)
            {
                // Errors that already carry an application code pass through without a debug-log
                // entry. Only unexpected exceptions are written to the debug log below before
                // being rethrown.
                throw;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// ユーザーデータアドレスをCSVファイルにエクスポートします
        /// </summary>
		/// <param name="dirPath">パス</param>
		/// <param name="addrList">アドレスリスト</param>
		public bool ExportAddressData(string dirPath, AddressList addrList)
        {
            try
            {
                // The addresses are added to the per-type arrays before the directory is created,
                // so they stay there even when creation fails and false is returned. These arrays
                // are only appended to in this class, so later exports with the same instance
                // include them again.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アドレスリストを保持
                StoreAddressList(addrList);


                // Each export gets its own directory named 宛先表CSV_ followed by fourteen digits of
                // local time (year, month, day, hour, minute, second). Two exports within the same
                // second therefore target the same directory, and the second writes over equally
                // named files.
                string createPath = CommonUtil.SetPathSep(dirPath) + "宛先表CSV_" + System.DateTime.Now.ToString("yyyyMMddHHmmss");

                try
                {
                    // Any failure here, such as an unreachable path or denied access, shows
                    // message 9010 and returns false instead of throwing.
                    System.IO.Directory.CreateDirectory(createPath);
                }
                catch
                {
                    //'アクセスができません。:9010
                    Message.ShowMessageDlg("9010");
                    // When false comes back, the user has already seen message 9010, and no CSV
                    // file was written.
                    return false;
                }

                // 保持しているアドレスリストをCSVファイルへ書き出す
                WriteStoredAddressListToCSVFile(createPath, addrList.IsOneTouch);


                // True means the directory exists and every list holding at least one address was
                // written. Empty lists produce no file (see WriteAddressListToCSVFile).
                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // Failures after the directory exists are logged and rethrown. These include
                // errors writing an individual CSV, and files written before the failure stay in
                // the directory.
                throw;
            }
            finally
            {
                // This runs in finally, so the trace-out entry is written on success, on the false
                // return and on exceptions alike.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVファイルインポートで読み込む列名と列番号の対応関係を指定します。
        /// </summary>
        /// <param name="keyName">読み込む列名</param>
        /// <param name="colIndex">読み込む対象の列の列番号（１列目は０を指定）</param>
        public void SetCsvReadColums(string keyName, int colIndex)
        {
            // Keys are the colon-terminated names the Set*Addr methods switch on, such as "cn:" or
            // "mailaddress:". A key none of them knows is stored but fills no property. The
            // mapping lives as long as the instance and applies to every later ReadCSVFile call.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // A column index holds exactly one key, so mapping column 2 to "cn:" and later to
                // "cnread:" leaves only "cnread:". Several indexes may share one key; the later
                // column then wins within a row, because GetCSVAddress visits columns in ascending
                // order.
                if (_readCsvCol.ContainsKey(colIndex))
                {
                    // 既にこの列番号が指定されていたらキー名を上書きする
                    _readCsvCol[colIndex] = keyName;
                }
                else
                {
                    // まだ指定されていない列番号なら、新しい列番号／キー名の指定を行う
                    _readCsvCol.Add(colIndex, keyName);
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// CSVファイルを読み込み
        /// </summary>
		/// <param name="filePath">CSVファイルパス</param>
		/// <param name="addrList">アドレスリスト</param>
		/// <param name="addrType">アドレス種別</param>
		/// <param name="sInfo">登録情報</param>
		/// <param name="topLineSkipFlag">入力情報 １行目をスキップするか</param>
		public void ReadCSVFile(string filePath, AddressList addrList, CSVFile.AddressType addrType, SettingInfo sInfo, bool topLineSkipFlag)
        {
            // Trace-in is written before the try, so it is logged even when the file cannot be
            // opened.
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Reader
            System.IO.StreamReader reader;
            try
            {
                // The same encoding as GetFileTop is used, so the header shown to the user and the
                // rows imported are decoded alike. Any failure opening the file becomes code 9007.
                reader = new System.IO.StreamReader(filePath, System.Text.Encoding.Default);
            }
            catch
            {
                // CSVファイル読み込み処理失敗
                throw new AddressEditorException(9007);
            }

            try
            {
                using (reader)
                {
                    using (Microsoft.VisualBasic.FileIO.TextFieldParser parser
                        = new Microsoft.VisualBasic.FileIO.TextFieldParser(reader))
                    {
                        // 区切り文字，,
                        parser.TextFieldType
                            = Microsoft.VisualBasic.FileIO.FieldType.Delimited;

                        // 区切り文字
                        parser.SetDelimiters(new string[] { _CSVFieldSeparator });

                        // 最大アドレス数
                        int maxAddressCount = 0;
                        // Capacity comes from the machine group of the target list. One-touch
                        // lists and sub-address lists have separate limits, both held as strings
                        // and parsed here, so a non-numeric limit throws FormatException before
                        // any row is read.
                        MachineGroupInfo mgInfo = sInfo.GetMachineGroup(addrList.MachineId);
                        if (addrList.IsOneTouch)
                        {
                            maxAddressCount = int.Parse(mgInfo.MaxAddressCountOneTouch);
                        }
                        else
                        {
                            maxAddressCount = int.Parse(mgInfo.MaxAddressCount);
                        }

                        // The import log must exist before any row is processed, because every
                        // rejection and the final summary are written to it.
                        if (!ImportLog.CreateLogFile())
                        {
                            // インポートログファイルが作成できませんでした。 
                            throw new AddressEditorException(9007);
                        }

                        // 登録件数
                        int entryCount = 0;

                        // エラー件数
                        int errorCount = 0;

                        // Marks whether the next record is the first one. It matters only when
                        // topLineSkipFlag asks to drop the header row.
                        bool topLine = true;

                        // 列の読み込み
                        do
                        {
                            string[] values;
                            // TextFieldParser skips blank lines, so they never reach GetCSVAddress
                            // and are not counted.
                            try
                            {
                                // 通常通りフィールドを読み取る
                                values = parser.ReadFields();

                            }
                            catch (Microsoft.VisualBasic.FileIO.MalformedLineException)
                            {
                                // 行が正しいフォーマットに違反する場合は異常終了
                                ImportLog.WriteLog(Message.GetMessage("5020"));
                                // A malformed line ends the whole import rather than skipping the
                                // row. Rows already added stay in addrList and are still included
                                // in the summary written after the loop.
                                break;
                            }

                            // A final record with no fields stops the loop instead of being passed
                            // on as an empty address.
                            if (parser.EndOfData && values.Length < 1)
                            {
                                // EOFならば終了
                                break;
                            }


                            // With topLineSkipFlag set, the first record is consumed here, before
                            // the capacity check. The header is therefore neither validated nor
                            // counted in the summary.
                            if (topLineSkipFlag && topLine)
                            {
                                topLine = false;
                                continue;
                            }


                            // アドレス数が保持できる数を超えた場合は処理終了
                            if (addrList.GetCountAll() >= maxAddressCount)
                            {
                                // The limit is checked before each row against the list's own
                                // count, so addresses already in the list count too. With a limit
                                // of 500 and 498 present, two rows are added and the third logs
                                // message 5014 and stops the import.
                                ImportLog.WriteLog(Message.GetMessage("5014", maxAddressCount.ToString()));
                                break;
                            }

                            // GetCSVAddress returns 0 when the address was added, 1 when the row
                            // was rejected with its reason logged, and -1 when a field setter
                            // failed. -1 stops the import with no summary line of its own.
                            int result = GetCSVAddress(values, addrList, addrType, sInfo);
                            if (result == -1)
                            {
                                // パース失敗
                                break;
                            }

                            if (result == 1)
                            {
                                ++errorCount;
                            }
                            else
                            {
                                ++entryCount;
                            }

                            // The import continues past errors and stops only once more than 100
                            // rows have been rejected. The 101st rejection logs 5017 and ends the
                            // loop; rows not yet read are neither imported nor counted.
                            if (errorCount > 100)
                            {
                                // エラー件数が100件超えの場合は処理終了
                                ImportLog.WriteLog(Message.GetMessage("5017"));
                                break;
                            }

                        } while (!parser.EndOfData);

                        // ログファイルに処理件数と登録件数を記述
                        int totalCount = entryCount + errorCount;
                        // The total covers only rows that reached GetCSVAddress and returned 0 or
                        // 1. A skipped header, the row that hit the capacity limit and a row
                        // ending in -1 are left out; for example, 40 added and 3 rejected log a
                        // total of 43.
                        ImportLog.WriteLog(Message.GetMessage("5001", totalCount.ToString(), entryCount.ToString()));
                    }
                }

            }
            catch
            {
                // Exceptions, including AddressEditorException from the setup steps, go to the
                // caller unchanged after the finally block below closes the reader.
                throw;
            }
            finally
            {
                // Reader
                reader.Close();
            }

            // Reached only when no exception escapes, so a failed import leaves a trace-in without
            // a matching trace-out.
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// CSVファイルの上から１行目を取得
        /// </summary>
        /// <param name="filePath">CSVファイルのパス</param>
		/// <param name="topLineValue">１行目</param>
		private bool GetFileTop(string filePath, ref string topLineValue)
        {
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Reader
                using (System.IO.StreamReader reader = new System.IO.StreamReader(filePath, System.Text.Encoding.Default))
                {
                    // Only one line is read. ReadLine gives null for an empty file, which
                    // ReadCSVFileTop then reports as an empty file rather than a read failure.
                    topLineValue = reader.ReadLine();

                }
            }
            catch
            {
                // Every exception, from a bad path to a locked file, collapses into false. The
                // caller turns that into code 9007, and the trace-out below is skipped.
                return false;
            }

            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return true;
        }


        /// <summary>
        /// CSVファイルから、宛先情報を取得、リストを保持する。
        /// </summary>
		/// <param name="values">リストデータ</param>
        /// <param name="addrList">宛先リスト</param>
        /// <param name="addrType">宛先種別</param>
		/// <param name="sInfo">登録情報</param>
		/// <returns>0:正常 1:登録不可 -1:エラー</returns>
		private int GetCSVAddress(string[] values, AddressList addrList, CSVFile.AddressType addrType, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 1000バイト文字以上はエラー

                int cntAll = 0;
                // The limit applies to the byte total of the whole row, unmapped columns included,
                // not to each field. Three 400-byte fields total 1200 and the row is rejected;
                // fields totalling exactly 1000 pass.
                foreach (string value in values)
                {
                    cntAll += CommonUtil.GetBytes(value);
                }
                if (cntAll > 1000)
                {
                    //マシンで取り込み可能なデータ量[1000バイト]以上なので処理を中止します。
                    ImportLog.WriteLog(Message.GetMessage("5016"));
                    // Returning 1 makes ReadCSVFile count the row as an error, so an oversized row
                    // never reaches the setters or validation.
                    return 1;
                }

                if (values == null)
                {
                    throw new AddressEditorException(9008);
                }


                // 機種情報
                MachineGroupInfo mgInfo = sInfo.GetMachineGroup(addrList.MachineId);


                // アドレスオブジェクト
                Address addr = CreateAddressObject(addrType);


                // アドレスのプロパティに値をセット
                for (int i = 0; i < values.Length; i++)
                {
                    // 既存のアドレスであり、この列番号が取り込むように指定されていたら処理する
                    if (_readCsvCol.ContainsKey(i))
                    {
                        // Only mapped columns are read, and i never exceeds the row length. A
                        // column mapped beyond the end of a short row leaves its property empty,
                        // and because its key is still mapped, SetDefaultValue* does not fill it
                        // either.
                        string value = values[i];
                        string key = _readCsvCol[i];

                        int result = 0;
                        // Each case casts addr to the class CreateAddressObject made for the same
                        // addrType, so both switches must list the same types. All five IP fax
                        // types share SetIPFaxAddr, and the four file types share SetFileAddr.
                        switch (addrType)
                        {
                            case AddressType.EMail:           // Eメール
                                result = SetEMailAddr(key, value, (EMailAddress)addr);
                                break;
                            case AddressType.IFax:            // Iファクス
                                result = SetIFaxAddr(key, value, (IFaxAddress)addr);
                                break;
                            case AddressType.Fax:             // ファクス
                                result = SetFaxAddr(key, value, (FaxAddress)addr);
                                break;
                            case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                            case AddressType.IPFaxNGN: // IPファクス(NGN)
                            case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                            case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                                result = SetIPFaxAddr(key, value, (IPFaxAddress)addr);
                                break;
                            case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                                result = SetIPFaxAddr(key, value, (IPFaxAddress)addr);
                                break;
                            case AddressType.FileSMB:         // ファイル(Windows(SMB))
                            case AddressType.FileFTP:         // ファイル(FTP)
                            case AddressType.FileIPX:         // ファイル(NetWare(IPX))
                            case AddressType.FileWebDAV:      // ファイル(WebDAV)
                                result = SetFileAddr(key, value, (FileAddress)addr);
                                break;

                            default:
                                // Any addrType not listed gives -1, which is returned after the
                                // assignments below and makes ReadCSVFile stop the import.
                                result = -1;
                                break;
                        }

                        // サブアドレスデータベース番号とアクセス番号制限の設定を行っておく
                        addr.Subdbid = addrList.AddressNo;                  // サブアドレスデータベースの番
                        // Both assignments repeat for every mapped column and happen only if at
                        // least one column of the row is mapped. They tie the address to the
                        // list's sub-address database number, which StoreAddress later parses to
                        // choose an export file.
                        addr.AccesscodeEnable = addrList.AccesscodeEnable;  // アクセス番号制限の値

                        // 異常発生時は終了
                        if (result == -1) { return result; }
                    }
                }


                // 項目の内容チェック
                if (!CheckColum(addr, addrType, sInfo, mgInfo))
                {
                    // CheckColum* has already written the reason to ImportLog. The row counts as
                    // an error and nothing is added to addrList.
                    return 1;
                }

                // アドレスを保持
                addrList.AddAdress(addr);


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 0 is returned only after validation passed and the address was added to
                // addrList.
                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレスオブジェクトのインスタンスを作成
        /// </summary>
        /// <param name="addrType">宛先種別</param>
		/// <returns>生成したアドレスオブジェクトのインスタンス</returns>
		private Address CreateAddressObject(CSVFile.AddressType addrType)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                Address addr = null;
                // An addrType outside these cases leaves addr null.
                switch (addrType)
                {
                    case AddressType.EMail:           // Eメール
                        addr = new EMailAddress();
                        break;
                    case AddressType.IFax:            // Iファクス
                        addr = new IFaxAddress();
                        break;
                    case AddressType.Fax:             // ファクス
                        addr = new FaxAddress();
                        break;
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                    case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                    case AddressType.IPFaxNGN: // IPファクス(NGN)
                    case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                    case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                        addr = new IPFaxAddress();
                        break;
                    case AddressType.FileSMB:         // ファイル(Windows(SMB))
                    case AddressType.FileFTP:         // ファイル(FTP)
                    case AddressType.FileIPX:         // ファイル(NetWare(IPX))
                    case AddressType.FileWebDAV:      // ファイル(WebDAV)
                        addr = new FileAddress();
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return addr;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// Eメールアドレスのプロパティに値をセットする
        /// </summary>
        /// <param name="key">格納するキー</param>
		/// <param name="value">格納する値</param>
		/// <param name="mail">E-Mailアドレスオブジェクト</param>
		/// <returns>0:正常 -1:エラー</returns>
		private int SetEMailAddr(string key, string value, EMailAddress mail)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Keys must match exactly, including case and the trailing colon. An unknown key
                // falls through, its value is dropped without a log entry, and the method still
                // returns 0.
                switch (key)
                {
                    case "cn:":
                        mail.Cn = value;
                        break;
                    case "cnread:":
                        mail.Cnread = value;
                        break;
                    case "cnshort:":
                        mail.Cnshort = value;
                        break;
                    case "accesscode:":
                        mail.Accesscode = value;
                        break;
                    case "mailaddress:":
                        mail.MailAddress = value;
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // -1 arises only when a property setter throws. The exception is logged and
                // swallowed here, unlike the CheckColum* methods, which rethrow.
                return -1;
            }
        }


        /// <summary>
        /// Iファクスアドレスのプロパティに値をセットする
        /// </summary>
        /// <param name="key">格納するキー</param>
		/// <param name="value">格納する値</param>
		/// <param name="ifax">Iファクスアドレスオブジェクト</param>
		/// <returns>0:正常 -1:エラー</returns>
		private int SetIFaxAddr(string key, string value, IFaxAddress ifax)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Besides the keys E-mail accepts, this setter takes transsvcstr1: and
                // transsvcstr2: for the two fixed texts. Other keys are ignored.
                switch (key)
                {
                    case "cn:":
                        ifax.Cn = value;
                        break;
                    case "cnread:":
                        ifax.Cnread = value;
                        break;
                    case "cnshort:":
                        ifax.Cnshort = value;
                        break;
                    case "accesscode:":
                        ifax.Accesscode = value;
                        break;
                    case "mailaddress:":
                        ifax.MailAddress = value;
                        break;
                    case "transsvcstr1:":
                        ifax.Transsvcstr1 = value;
                        break;
                    case "transsvcstr2:":
                        ifax.Transsvcstr2 = value;
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return -1;
            }
        }


        /// <summary>
        /// ファクスアドレスのプロパティに値をセットする
        /// </summary>
        /// <param name="key">格納するキー</param>
		/// <param name="value">格納する値</param>
		/// <param name="fax">ファクスアドレスオブジェクト</param>
		/// <returns>0:正常 -1:エラー</returns>
		private int SetFaxAddr(string key, string value, FaxAddress fax)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Fax uses dialdata:, sub: and pwd: in place of a mail address. A mailaddress:
                // mapping is silently ignored for this type.
                switch (key)
                {
                    case "cn:":
                        fax.Cn = value;
                        break;
                    case "cnread:":
                        fax.Cnread = value;
                        break;
                    case "cnshort:":
                        fax.Cnshort = value;
                        break;
                    case "accesscode:":
                        fax.Accesscode = value;
                        break;
                    case "dialdata:":
                        fax.Dialdata = value;
                        break;
                    case "sub:":
                        fax.Sub = value;
                        break;
                    case "pwd:":
                        fax.Pwd = value;
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return -1;
            }
        }


        /// <summary>
        /// IPファクスアドレスのプロパティに値をセットする
        /// </summary>
        /// <param name="key">格納するキー</param>
		/// <param name="value">格納する値</param>
		/// <param name="ipfax">IPファクスアドレスオブジェクト</param>
		/// <returns>0:正常 -1:エラー</returns>
		private int SetIPFaxAddr(string key, string value, IPFaxAddress ipfax)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // One setter serves every IP fax type, so both dialdata: and uri: are accepted
                // whatever the type. CheckColumIPFax later decides which of the two is required
                // and checked.
                switch (key)
                {
                    case "cn:":
                        ipfax.Cn = value;
                        break;
                    case "cnread:":
                        ipfax.Cnread = value;
                        break;
                    case "cnshort:":
                        ipfax.Cnshort = value;
                        break;
                    case "accesscode:":
                        ipfax.Accesscode = value;
                        break;
                    case "dialdata:":
                        ipfax.Dialdata = value;
                        break;
                    case "sub:":
                        ipfax.Sub = value;
                        break;
                    case "pwd:":
                        ipfax.Pwd = value;
                        break;
                    case "uri:":
                        ipfax.Uri = value;
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return -1;
            }
        }


        /// <summary>
        /// ファイルアドレスのプロパティに値をセットする
        /// </summary>
        /// <param name="key">格納するキー</param>
		/// <param name="value">格納する値</param>
		/// <param name="file">ファイルアドレスオブジェクト</param>
		/// <returns>0:正常 -1:エラー</returns>
		private int SetFileAddr(string key, string value, FileAddress file)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The host is stored in Url under the key url:. The protocol is not a CSV column;
                // CheckColumFile sets it from the import type.
                switch (key)
                {
                    case "cn:":
                        file.Cn = value;
                        break;
                    case "cnread:":
                        file.Cnread = value;
                        break;
                    case "cnshort:":
                        file.Cnshort = value;
                        break;
                    case "accesscode:":
                        file.Accesscode = value;
                        break;
                    case "url:":
                        file.Url = value;
                        break;
                    case "path:":
                        file.Path = value;
                        break;
                    case "username:":
                        file.Username = value;
                        break;
                    case "pwd:":
                        file.Pwd = value;
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return 0;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return -1;
            }
        }


        /// <summary>
        /// アドレスの項目をチェックする
        /// </summary>
        /// <param name="addr">アドレスオブジェクト</param>
        /// <param name="addrType">宛先種別</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColum(Address addr, CSVFile.AddressType addrType, SettingInfo sInfo, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                bool result = true;

                // Each address type maps to its validator. The IP fax types differ only in the
                // communication mode and URI flag they pass, and the file types only in the
                // protocol. A type not listed leaves result true.
                switch (addrType)
                {
                    case AddressType.EMail:           // Eメール
                        result = CheckColumEmail((EMailAddress)addr, sInfo, mgInfo);
                        break;
                    case AddressType.IFax:            // Iファクス
                        result = CheckColumIfax((IFaxAddress)addr, sInfo, mgInfo);
                        break;
                    case AddressType.Fax:             // ファクス
                        result = CheckColumFax((FaxAddress)addr, sInfo, mgInfo);
                        break;
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                        result = CheckColumIPFax((IPFaxAddress)addr, sInfo, mgInfo, UriComMode.Intranet, false);
                        break;
                    case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                        result = CheckColumIPFax((IPFaxAddress)addr, sInfo, mgInfo, UriComMode.Intranet, true);
                        break;
                    case AddressType.IPFaxNGN: // IPファクス(NGN)
                        result = CheckColumIPFax((IPFaxAddress)addr, sInfo, mgInfo, UriComMode.NGN, false);
                        break;
                    case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                        result = CheckColumIPFax((IPFaxAddress)addr, sInfo, mgInfo, UriComMode.NGNMyNumber, false);
                        break;
                    case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                        result = CheckColumIPFax((IPFaxAddress)addr, sInfo, mgInfo, UriComMode.VoIPGateway, false);
                        break;
                    case AddressType.FileSMB:         // ファイル(Windows(SMB))
                        result = CheckColumFile((FileAddress)addr, sInfo, mgInfo, FileProtocol.SMB);
                        break;
                    case AddressType.FileFTP:         // ファイル(FTP)
                        result = CheckColumFile((FileAddress)addr, sInfo, mgInfo, FileProtocol.FTP);
                        break;
                    case AddressType.FileIPX:         // ファイル(NetWare(IPX))
                        result = CheckColumFile((FileAddress)addr, sInfo, mgInfo, FileProtocol.IPX);
                        break;
                    case AddressType.FileWebDAV:      // ファイル(WebDAV)
                        result = CheckColumFile((FileAddress)addr, sInfo, mgInfo, FileProtocol.WebDAV);
                        break;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return result;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// E-Mailアドレスの項目をチェックする
        /// </summary>
        /// <param name="email">E-Mailアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColumEmail(EMailAddress email, SettingInfo sInfo, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 共通
                if (!CheckColumAddress(email, mgInfo))
                {
                    return false;
                }


                // One flag records whether the field just checked was truncated. It is reset after
                // each notice, so the next field starts clean.
                bool result = false;


                // Eメールアドレス
                // 必須チェック
                if (string.IsNullOrEmpty(email.MailAddress))
                {
                    // 「Eメール」が未入力のため登録できません
                    ImportLog.WriteLog(Message.GetMessage("5006", email.Cn, "[Eメール]"));
                    return false;
                }

                // 桁数チェック
                if (mgInfo.Mailaddress.MaxLength < CommonUtil.GetBytes(email.MailAddress))
                {
                    // Truncation to the machine's byte limit runs before the character check, so
                    // the shortened value is what gets validated and stored. With a limit of 64, a
                    // 70-byte address is passed to CutStringByte with 64.
                    email.MailAddress = CommonUtil.CutStringByte(email.MailAddress, mgInfo.Mailaddress.MaxLength);
                    result = true;
                }

                // 文字種チェック
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Mailaddress.CharAscii, mgInfo.Mailaddress.CharHankakuKana, mgInfo.Mailaddress.CharSJIS), email.MailAddress))
                {
                    // 「Eメール」の項目に登録できない文字列が入力されています
                    ImportLog.WriteLog(Message.GetMessage("5010", email.Cn, "[Eメール]"));
                    // A character failure rejects the address without the truncation notice, even
                    // if the value was cut just above.
                    return false;
                }
                // 文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「Eメール」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", email.Cn, "[Eメール]"));
                    result = false;
                }

                // Defaults are filled only after every check has passed, so values taken from
                // SettingInfo are not length- or character-checked here.
                SetDefaultValueEmail(email, sInfo);

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレス宛先Eメール用の値が入っていない物にデフォルト値を入れる
        /// </summary>
        /// <param name="email">Eメールアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <returns></returns>
        private bool SetDefaultValueEmail(EMailAddress email, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アクセス番号が空かつアクセス番号列が存在しない場合デフォルト値を取得
                if (string.IsNullOrEmpty(email.Accesscode) && IsNotReadCol("accesscode:"))
                {
                    // IsNotReadCol keeps a deliberately empty mapped cell empty. The default
                    // access number applies only when no column at all is mapped to accesscode:.
                    email.Accesscode = sInfo.AccessCode;
                }
                // 文字数部分一致処理が空の場合
                if (string.IsNullOrEmpty(email.Enablepartial))
                {
                    // SetEMailAddr has no key for Enablepartial, so an empty value is decided
                    // here: setting "1" gives "true", and any other value gives "false".
                    if (sInfo.EMailPartial.Equals("1"))
                    {
                        email.Enablepartial = "true";
                    }
                    else
                    {
                        email.Enablepartial = "false";
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// Iファクスアドレスの項目をチェックする
        /// </summary>
        /// <param name="ifax">Iファクスアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColumIfax(IFaxAddress ifax, SettingInfo sInfo, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 共通
                if (!CheckColumAddress(ifax, mgInfo))
                {
                    return false;
                }


                bool result = false;


                // Iファクスアドレス
                if (string.IsNullOrEmpty(ifax.MailAddress))
                {
                    // 「Iﾌｧｸｽアドレス」が未入力のため登録できません
                    ImportLog.WriteLog(Message.GetMessage("5006", ifax.Cn, "[Iﾌｧｸｽアドレス]"));
                    return false;
                }
                // Same pattern as the E-mail check, but against the separate MailaddressIfax
                // limits of the machine group.
                if (mgInfo.MailaddressIfax.MaxLength < CommonUtil.GetBytes(ifax.MailAddress))
                {
                    ifax.MailAddress = CommonUtil.CutStringByte(ifax.MailAddress, mgInfo.MailaddressIfax.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.MailaddressIfax.CharAscii, mgInfo.MailaddressIfax.CharHankakuKana, mgInfo.MailaddressIfax.CharSJIS), ifax.MailAddress))
                {
                    // 「Iﾌｧｸｽアドレス」の項目に登録できない文字列が入力されています
                    ImportLog.WriteLog(Message.GetMessage("5010", ifax.Cn, "[Iﾌｧｸｽアドレス]"));
                    return false;
                }
                if (result)
                {
                    // 「Iﾌｧｸｽアドレス」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", ifax.Cn, "[Iﾌｧｸｽアドレス]"));
                    result = false;
                }

                // ワンタッチ定型文１
                if (mgInfo.Transsvcstr1.MaxLength < CommonUtil.GetBytes(ifax.Transsvcstr1))
                {
                    ifax.Transsvcstr1 = CommonUtil.CutStringByte(ifax.Transsvcstr1, mgInfo.Transsvcstr1.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Transsvcstr1.CharAscii, mgInfo.Transsvcstr1.CharHankakuKana, mgInfo.Transsvcstr1.CharSJIS), ifax.Transsvcstr1))
                {
                    // 「定型文１」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", ifax.Cn, "[定型文1]"));
                    return false;
                }
                if (result)
                {
                    // 「定型文１」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", ifax.Cn, "[定型文1]"));
                    result = false;
                }


                // ワンタッチ定型文２
                if (mgInfo.Transsvcstr2.MaxLength < CommonUtil.GetBytes(ifax.Transsvcstr2))
                {
                    ifax.Transsvcstr2 = CommonUtil.CutStringByte(ifax.Transsvcstr2, mgInfo.Transsvcstr2.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Transsvcstr2.CharAscii, mgInfo.Transsvcstr2.CharHankakuKana, mgInfo.Transsvcstr2.CharSJIS), ifax.Transsvcstr2))
                {
                    // 「定型文２」の項目に登録できない文字列が入力されています
                    ImportLog.WriteLog(Message.GetMessage("5010", ifax.Cn, "[定型文2]"));
                    return false;
                }
                if (result)
                {
                    // 「定型文２」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", ifax.Cn, "[定型文2]"));
                    result = false;
                }


                // IFAX独特のデフォルト値を入れていく
                SetDefaultValueIfax(ifax, sInfo);


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレス宛先I-FAX用の技値が入っていない物に値を入れる。
        /// </summary>
        /// <param name="ifax">iFaxアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <remarks></remarks>
        private bool SetDefaultValueIfax(IFaxAddress ifax, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アクセス番号が空かつアクセス番号列が存在しない場合デフォルト値を取得
                if (string.IsNullOrEmpty(ifax.Accesscode) && IsNotReadCol("accesscode:"))
                {
                    ifax.Accesscode = sInfo.AccessCode;
                }

                // ワンタッチ定型文１
                if (string.IsNullOrEmpty(ifax.Transsvcstr1) && IsNotReadCol("transsvcstr1:"))
                {
                    // Same rule as the access number: an empty fixed text stays empty if a column
                    // is mapped to transsvcstr1:, and takes TransSvcStr1 otherwise.
                    ifax.Transsvcstr1 = sInfo.TransSvcStr1;
                }

                // ワンタッチ定型文２
                if (string.IsNullOrEmpty(ifax.Transsvcstr2) && IsNotReadCol("transsvcstr2:"))
                {
                    ifax.Transsvcstr2 = sInfo.TransSvcStr2;
                }

                // iFAX送信時に宛先を確認する
                if (string.IsNullOrEmpty(ifax.Ifaxmode))
                {
                    // SetIFaxAddr has no key for these properties, so they come from SettingInfo.
                    // IFaxMode "1" selects "full", and any other value selects "simple".
                    if (sInfo.IFaxMode.Equals("1"))
                    {
                        ifax.Ifaxmode = "full"; //全部表示
                    }
                    else
                    {
                        ifax.Ifaxmode = "simple"; //簡易表示
                    }
                }

                // 即時ジョブによるダイレクト送信指定
                if (string.IsNullOrEmpty(ifax.Ifaxdirectmode))
                {
                    // For the direct-mode flag, any setting other than "1" stores "true", and "1"
                    // stores "false".
                    if (!sInfo.IFaxDirectMode.Equals("1"))
                    {
                        ifax.Ifaxdirectmode = "true";
                    }
                    else
                    {
                        ifax.Ifaxdirectmode = "false";
                    }
                }

                // 白黒の用紙サイズ
                if (ifax.GetBwpapersize().Count == 0)
                {
                    // List settings are appended one by one, and only when the address's list is
                    // still empty. A list that already has entries is left untouched, not merged.
                    foreach (string val in sInfo.BwPaperSize)
                    {
                        ifax.SetBwpapersize(val);
                    }
                }

                // 白黒の圧縮タイプ
                if (ifax.GetBwcompressiontype().Count == 0)
                {
                    foreach (string val in sInfo.BwCompressionType)
                    {
                        ifax.SetBwcompressiontype(val);
                    }
                }

                // 白黒の解像度
                if (ifax.GetBwresolution().Count == 0)
                {
                    foreach (string val in sInfo.BwResolution)
                    {
                        ifax.SetBwresolution(val);
                    }
                }

                // 分割送信の指定
                if (string.IsNullOrEmpty(ifax.Enablepartial))
                {
                    if (sInfo.IFaxPartial.Equals("1"))
                    {
                        ifax.Enablepartial = "true";
                    }
                    else
                    {
                        ifax.Enablepartial = "false";
                    }
                }

                // 文書タイプ
                if (string.IsNullOrEmpty(ifax.Documenttype))
                {
                    // IFaxClReception "1" makes the document type mixed, and only then are the
                    // colour paper-size and resolution lists filled below. A "bw" document gets no
                    // colour settings.
                    if (sInfo.IFaxClReception.Equals("1"))
                    {
                        ifax.Documenttype = "mixed";
                    }
                    else
                    {
                        ifax.Documenttype = "bw";
                    }
                }

                // 文書タイプがMIXED場合は・・・
                if (ifax.Documenttype.Equals("mixed"))
                {
                    // カラーの用紙サイズ
                    if (ifax.GetClpapersize().Count == 0)
                    {
                        // Colour lists follow the same rule as the black-and-white ones: copied
                        // only into an empty list.
                        foreach (string val in sInfo.ClPaperSize)
                        {
                            ifax.SetClpapersize(val);
                        }
                    }

                    // カラーの解像度
                    if (ifax.GetClresolution().Count == 0)
                    {
                        foreach (string val in sInfo.ClResolution)
                        {
                            ifax.SetClresolution(val);
                        }
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }

        }


        /// <summary>
        /// ファクスアドレスの項目をチェックする
        /// </summary>
        /// <param name="fax">ファックスアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColumFax(FaxAddress fax, SettingInfo sInfo, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 共通
                if (!CheckColumAddress(fax, mgInfo))
                {
                    return false;
                }


                bool result = false;


                // ダイヤルデータ
                // 必須チェック
                if (string.IsNullOrEmpty(fax.Dialdata))
                {
                    // 「ﾌｧｸｽ番号」が未入力のため登録できません。
                    ImportLog.WriteLog(Message.GetMessage("5006", fax.Cn, "[ﾌｧｸｽ番号]"));
                    return false;
                }

                // 桁数チェック
                if (mgInfo.Dialdata.MaxLength < CommonUtil.GetBytes(fax.Dialdata))
                {
                    // The dial number is required, cut to mgInfo.Dialdata, and then validated with
                    // ChkFaxNo instead of the machine's character flags.
                    fax.Dialdata = CommonUtil.CutStringByte(fax.Dialdata, mgInfo.Dialdata.MaxLength);
                    result = true;
                }

                // 文字数チェック
                if (!CommonUtil.ChkFaxNo(fax.Dialdata))
                {
                    // 「ﾌｧｸｽ番号」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", fax.Cn, "[ﾌｧｸｽ番号]"));
                    return false;
                }
                // 文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「ダイヤルデータ」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", fax.Cn, "[ﾌｧｸｽ番号]"));
                    // The flag is cleared here because the sub-address check below reuses it.
                    result = false;
                }


                // サブアドレス
                if (mgInfo.Sub.MaxLength < CommonUtil.GetBytes(fax.Sub))
                {
                    fax.Sub = CommonUtil.CutStringByte(fax.Sub, mgInfo.Sub.MaxLength);
                    result = true;
                }
                // Sub-address and password are checked with ChkPass rather than the character-kind
                // flags, and neither is required.
                if (!CommonUtil.ChkPass(fax.Sub))
                {
                    // 「サブアドレス」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", fax.Cn, "[Fコード]"));
                    return false;
                }
                if (result)
                {
                    // 「サブアドレス」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", fax.Cn, "[Fコード]"));
                    result = false;
                }


                // パスワード
                if (mgInfo.Pwd.MaxLength < CommonUtil.GetBytes(fax.Pwd))
                {
                    // The password has its own limit, mgInfo.Pwd, separate from the sub-address
                    // limit.
                    fax.Pwd = CommonUtil.CutStringByte(fax.Pwd, mgInfo.Pwd.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkPass(fax.Pwd))
                {
                    // 「パスワード」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", fax.Cn, "[パスワード]"));
                    return false;
                }
                if (result)
                {
                    // 「パスワード」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", fax.Cn, "[パスワード]"));
                    result = false;
                }


                // ファクスアドレス独特のデフォルト値を入れていく
                SetDefaultValueFax(fax, sInfo);


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレス宛先ﾌｧｸｽ用の技値が入っていない物に値を入れる。
        /// </summary>
        /// <param name="fax">ファクスアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <remarks></remarks>
        private bool SetDefaultValueFax(FaxAddress fax, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アクセス番号
                if (string.IsNullOrEmpty(fax.Accesscode) && IsNotReadCol("accesscode:"))
                {
                    fax.Accesscode = sInfo.AccessCode;
                }

                // サブアドレス
                if (string.IsNullOrEmpty(fax.Sub) && IsNotReadCol("sub:"))
                {
                    // FaxSub and FaxPwd fill empty values only when no column is mapped to sub: or
                    // pwd:.
                    fax.Sub = sInfo.FaxSub;
                }

                // パスワード
                if (string.IsNullOrEmpty(fax.Pwd) && IsNotReadCol("pwd:"))
                {
                    fax.Pwd = sInfo.FaxPwd;
                }

                // 開始通信速度
                if (string.IsNullOrEmpty(fax.Txstartspeed))
                {
                    // Case "0"は初期値なので何もしない。
                    if (sInfo.TxStartSpeed.Equals("4800"))
                    {
                        // Only the four listed speeds are copied. Any other setting, "0" included,
                        // leaves Txstartspeed empty.
                        fax.Txstartspeed = "4800";
                    }
                    else if (sInfo.TxStartSpeed.Equals("9600"))
                    {
                        fax.Txstartspeed = "9600";
                    }
                    else if (sInfo.TxStartSpeed.Equals("14400"))
                    {
                        fax.Txstartspeed = "14400";
                    }
                    else if (sInfo.TxStartSpeed.Equals("33600"))
                    {
                        fax.Txstartspeed = "33600";
                    }
                }

                // 通信モード
                if (string.IsNullOrEmpty(fax.Commode))
                {
                    if (sInfo.ComMode.Equals("0"))
                    {
                        // Settings "0" to "3" map to domestic and the three international modes.
                        // Any other value leaves Commode empty.
                        fax.Commode = "domestic";
                    }
                    else if (sInfo.ComMode.Equals("1"))
                    {
                        fax.Commode = "international1";
                    }
                    else if (sInfo.ComMode.Equals("2"))
                    {
                        fax.Commode = "international2";
                    }
                    else if (sInfo.ComMode.Equals("3"))
                    {
                        fax.Commode = "international3";
                    }
                }

                // 通信プロトコル
                if (string.IsNullOrEmpty(fax.Faxprotocol))
                {
                    if (sInfo.ComProtocol.Equals("0"))
                    {
                        // The protocol depends on two settings. ComProtocol "0" defers to
                        // FaxProtocol ("0" gives ecm, "1" gives g3). ComProtocol "1" gives g4
                        // without reading FaxProtocol. Any other combination leaves the protocol
                        // empty.
                        if (sInfo.FaxProtocol.Equals("0"))
                        {
                            fax.Faxprotocol = "ecm";
                        }
                        else if (sInfo.FaxProtocol.Equals("1"))
                        {
                            fax.Faxprotocol = "g3";
                        }
                    }
                    else if (sInfo.ComProtocol.Equals("1"))
                    {
                        fax.Faxprotocol = "g4";
                    }
                }


                // 回線選択
                if (string.IsNullOrEmpty(fax.Lineselect))
                {
                    if (sInfo.LineSelect.Equals("1"))
                    {
                        // Settings "1" to "8" select line1 to line8, and "9" selects auto. For
                        // example, "3" becomes line3, while "0" or "10" leaves Lineselect empty.
                        fax.Lineselect = "line1";
                    }
                    else if (sInfo.LineSelect.Equals("2"))
                    {
                        fax.Lineselect = "line2";
                    }
                    else if (sInfo.LineSelect.Equals("3"))
                    {
                        fax.Lineselect = "line3";
                    }
                    else if (sInfo.LineSelect.Equals("4"))
                    {
                        fax.Lineselect = "line4";
                    }
                    else if (sInfo.LineSelect.Equals("5"))
                    {
                        fax.Lineselect = "line5";
                    }
                    else if (sInfo.LineSelect.Equals("6"))
                    {
                        fax.Lineselect = "line6";
                    }
                    else if (sInfo.LineSelect.Equals("7"))
                    {
                        fax.Lineselect = "line7";
                    }
                    else if (sInfo.LineSelect.Equals("8"))
                    {
                        fax.Lineselect = "line8";
                    }
                    else if (sInfo.LineSelect.Equals("9"))
                    {
                        fax.Lineselect = "auto";
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }

        }


        /// <summary>
        /// IPファクスアドレスの項目をチェックする
        /// </summary>
        /// <param name="ipfax">IPﾌｧｸｽアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
        /// <param name="uriComMode">uriの通信方式</param>
        /// <param name="uriFlag">URIオン</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColumIPFax(IPFaxAddress ipfax, SettingInfo sInfo, MachineGroupInfo mgInfo, UriComMode uriComMode, bool uriFlag)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 共通
                if (!CheckColumAddress(ipfax, mgInfo))
                {
                    return false;
                }


                // uriFlag decides which identifier is mandatory. In URI mode only Uri is required
                // and checked against Uri_ip; in dial mode only Dialdata is, against Dialdata_ip.
                // The other one keeps whatever the CSV held and is not checked.
                bool result = false;



                // URI・ダイヤルデータ
                if (uriFlag)
                {
                    //URIモードをONにして、URIデータが無いのは登録ができません
                    if (string.IsNullOrEmpty(ipfax.Uri))
                    {
                        // 「URI」が未入力のため登録できません。
                        ImportLog.WriteLog(Message.GetMessage("5006", ipfax.Cn, "[URI]"));
                        return false;
                    }
                    if (mgInfo.Uri_ip.MaxLength < CommonUtil.GetBytes(ipfax.Uri))
                    {
                        ipfax.Uri = CommonUtil.CutStringByte(ipfax.Uri, mgInfo.Uri_ip.MaxLength);
                        result = true;
                    }
                    // The character kind is fixed at 1, the value GetInputCharKind(1, 0, 0) would
                    // give with only the ASCII flag set, rather than coming from the machine
                    // group.
                    if (!CommonUtil.ChkCode(1, ipfax.Uri)) //1は固定
                    {
                        // 「URI」の項目に登録できない文字列が入力されています
                        ImportLog.WriteLog(Message.GetMessage("5010", ipfax.Cn, "[URI]"));
                        return false;
                    }
                    if (result)
                    {
                        // 「URI」の入力文字数が多いため、一部を切り捨てて登録をしました。
                        ImportLog.WriteLog(Message.GetMessage("5007", ipfax.Cn, "[URI]"));
                        result = false;
                    }
                }
                else
                {
                    // 必須チェック
                    if (string.IsNullOrEmpty(ipfax.Dialdata))
                    {
                        // 「ﾌｧｸｽ番号」が未入力のため登録できません。
                        ImportLog.WriteLog(Message.GetMessage("5006", ipfax.Cn, "[ﾌｧｸｽ番号]"));
                        return false;
                    }

                    // 桁数チェック
                    if (mgInfo.Dialdata_ip.MaxLength < CommonUtil.GetBytes(ipfax.Dialdata))
                    {
                        // Same handling as plain fax, but the limit comes from the IP-specific
                        // Dialdata_ip.
                        ipfax.Dialdata = CommonUtil.CutStringByte(ipfax.Dialdata, mgInfo.Dialdata_ip.MaxLength);
                        result = true;
                    }

                    // 文字数チェック
                    if (!CommonUtil.ChkFaxNo(ipfax.Dialdata))
                    {
                        // 「ﾌｧｸｽ番号」の項目に登録できない文字列が入力されています。
                        ImportLog.WriteLog(Message.GetMessage("5010", ipfax.Cn, "[ﾌｧｸｽ番号]"));
                        return false;
                    }

                    // 文字列カット行っていたらその旨を表示
                    if (result)
                    {
                        // 「ダイヤルデータ」の入力文字数が多いため、一部を切り捨てて登録をしました。
                        ImportLog.WriteLog(Message.GetMessage("5007", ipfax.Cn, "[ﾌｧｸｽ番号]"));
                        result = false;
                    }
                }

                // サブアドレス
                if (mgInfo.Sub_ip.MaxLength < CommonUtil.GetBytes(ipfax.Sub))
                {
                    // IP fax uses its own _ip limits (Sub_ip, Pwd_ip) rather than the plain fax
                    // ones, while the character rule is the same ChkPass.
                    ipfax.Sub = CommonUtil.CutStringByte(ipfax.Sub, mgInfo.Sub_ip.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkPass(ipfax.Sub))
                {
                    // 「サブアドレス」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", ipfax.Cn, "[Fコード]"));
                    return false;
                }
                ////文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「サブアドレス」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", ipfax.Cn, "[Fコード]"));
                    result = false;
                }

                // パスワード
                if (mgInfo.Pwd_ip.MaxLength < CommonUtil.GetBytes(ipfax.Pwd))
                {
                    ipfax.Pwd = CommonUtil.CutStringByte(ipfax.Pwd, mgInfo.Pwd_ip.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkPass(ipfax.Pwd))
                {
                    // 「パスワード」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", ipfax.Cn, "[パスワード]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「パスワード」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", ipfax.Cn, "[パスワード]"));
                    result = false;
                }


                // IPファクスアドレス独特のデフォルト値を入れていく
                SetDefaultValueIPFax(ipfax, sInfo);

                // URI通信方式を設定
                switch (uriComMode)
                {
                    case UriComMode.Intranet:
                        // The mode is written after the defaults, so it reflects the import type
                        // chosen by CheckColum. GetAddressType reads it back on export to choose
                        // the output list.
                        ipfax.Uricommode = _UriComModeFileAddressValue.Intranet;
                        break;
                    case UriComMode.NGN:
                        ipfax.Uricommode = _UriComModeFileAddressValue.NGN;
                        break;
                    case UriComMode.NGNMyNumber:
                        ipfax.Uricommode = _UriComModeFileAddressValue.NGNMyNumber;
                        break;
                    case UriComMode.VoIPGateway:
                        ipfax.Uricommode = _UriComModeFileAddressValue.VoIPGateway;
                        break;
                }

                // URIフラグ
                ipfax.Uriflag = uriFlag.ToString().ToLower();


                // Uriflag was just stored as lower-case "true" or "false", since bool.ToString
                // gives "True" or "False". GetAddressType and GetCSVLineIPFax test it through
                // CommonUtil.IsTrueString.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレス宛先IP用の技値が入っていない物に値を入れる
        /// </summary>
        /// <param name="ipfax">アドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <remarks></remarks>
        private bool SetDefaultValueIPFax(IPFaxAddress ipfax, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アクセス番号
                if (string.IsNullOrEmpty(ipfax.Accesscode) && IsNotReadCol("accesscode:"))
                {
                    ipfax.Accesscode = sInfo.AccessCode;
                }

                // サブアドレス
                if (string.IsNullOrEmpty(ipfax.Sub) && IsNotReadCol("sub:"))
                {
                    // Same defaulting as SetDefaultValueFax, except every setting read is the _ip
                    // variant, so fax and IP fax defaults are configured independently.
                    ipfax.Sub = sInfo.FaxSub_ip;
                }

                // パスワード
                if (string.IsNullOrEmpty(ipfax.Pwd) && IsNotReadCol("pwd:"))
                {
                    ipfax.Pwd = sInfo.FaxPwd_ip;
                }

                // 開始通信速度
                if (string.IsNullOrEmpty(ipfax.Txstartspeed))
                {
                    // case "0"は初期値なので何もしない。
                    if (sInfo.TxStartSpeed_ip.Equals("4800"))
                    {
                        ipfax.Txstartspeed = "4800";
                    }
                    else if (sInfo.TxStartSpeed_ip.Equals("9600"))
                    {
                        ipfax.Txstartspeed = "9600";
                    }
                    else if (sInfo.TxStartSpeed_ip.Equals("14400"))
                    {
                        ipfax.Txstartspeed = "14400";
                    }
                    else if (sInfo.TxStartSpeed_ip.Equals("33600"))
                    {
                        ipfax.Txstartspeed = "33600";
                    }
                }

                // 通信モード
                if (string.IsNullOrEmpty(ipfax.Commode))
                {
                    if (sInfo.ComMode_ip.Equals("0"))
                    {
                        ipfax.Commode = "domestic";
                    }
                    else if (sInfo.ComMode_ip.Equals("1"))
                    {
                        ipfax.Commode = "international1";
                    }
                    else if (sInfo.ComMode_ip.Equals("2"))
                    {
                        ipfax.Commode = "international2";
                    }
                    else if (sInfo.ComMode_ip.Equals("3"))
                    {
                        ipfax.Commode = "international3";
                    }
                }

                // 通信プロトコル
                if (string.IsNullOrEmpty(ipfax.Faxprotocol))
                {
                    if (sInfo.ComProtocol_ip.Equals("0"))
                    {
                        if (sInfo.FaxProtocol_ip.Equals("0"))
                        {
                            ipfax.Faxprotocol = "ecm";
                        }
                        else if (sInfo.FaxProtocol_ip.Equals("1"))
                        {
                            ipfax.Faxprotocol = "g3";
                        }
                    }
                    else if (sInfo.ComProtocol_ip.Equals("1"))
                    {
                        ipfax.Faxprotocol = "g4";
                    }
                }

                // 回線選択
                if (string.IsNullOrEmpty(ipfax.Lineselect))
                {
                    if (sInfo.LineSelect_ip.Equals("1"))
                    {
                        ipfax.Lineselect = "line1";
                    }
                    else if (sInfo.LineSelect_ip.Equals("2"))
                    {
                        ipfax.Lineselect = "line2";
                    }
                    else if (sInfo.LineSelect_ip.Equals("3"))
                    {
                        ipfax.Lineselect = "line3";
                    }
                    else if (sInfo.LineSelect_ip.Equals("4"))
                    {
                        ipfax.Lineselect = "line4";
                    }
                    else if (sInfo.LineSelect_ip.Equals("5"))
                    {
                        ipfax.Lineselect = "line5";
                    }
                    else if (sInfo.LineSelect_ip.Equals("6"))
                    {
                        ipfax.Lineselect = "line6";
                    }
                    else if (sInfo.LineSelect_ip.Equals("7"))
                    {
                        ipfax.Lineselect = "line7";
                    }
                    else if (sInfo.LineSelect_ip.Equals("8"))
                    {
                        ipfax.Lineselect = "line8";
                    }
                    else if (sInfo.LineSelect_ip.Equals("9"))
                    {
                        ipfax.Lineselect = "auto";
                    }
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }

        }


        /// <summary>
        /// ファイルアドレスの項目をチェックする
        /// </summary>
        /// <param name="file">ファイルアドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <param name="mgInfo">機種情報</param>
        /// <param name="protocol">ファイルプロトコル</param>
		/// <returns>0:true 1:false</returns>
		private bool CheckColumFile(FileAddress file, SettingInfo sInfo, MachineGroupInfo mgInfo, FileProtocol protocol)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // プロトコル
                if (protocol == FileProtocol.SMB)
                {
                    // Protocol is set before any check, so the stored value matches the import
                    // type. SetDefaultValueFile fills Protocol only when it is empty, so its
                    // setting-based choice does not override this.
                    file.Protocol = _FileProtocolFileAddressValue.SMB;
                }
                else if (protocol == FileProtocol.FTP)
                {
                    file.Protocol = _FileProtocolFileAddressValue.FTP;
                }
                else if (protocol == FileProtocol.IPX)
                {
                    file.Protocol = _FileProtocolFileAddressValue.IPX;
                }
                else if (protocol == FileProtocol.WebDAV)
                {
                    file.Protocol = _FileProtocolFileAddressValue.WebDAV;
                }

                // 共通
                if (!CheckColumAddress(file, mgInfo))
                {
                    return false;
                }


                // The enum's numeric value selects the per-protocol limits: FTP 0, SMB 1, IPX 2,
                // WebDAV 3. An SMB address is therefore checked against mgInfo.UrlFile[1],
                // PathFile[1], UsernameFile[1] and PwdFile[1].
                int protocolIndex = (int)protocol;

                bool result = false;


                // URL
                if (string.IsNullOrEmpty(file.Url))
                {
                    // 「ホスト名」が未入力のため登録できません。
                    ImportLog.WriteLog(Message.GetMessage("5006", file.Cn, "[ホスト名]"));
                    return false;
                }
                if (mgInfo.UrlFile[protocolIndex].MaxLength < CommonUtil.GetBytes(file.Url))
                {
                    // The host is cut to that protocol's limit before its character kind is
                    // checked, as for every other field.
                    file.Url = CommonUtil.CutStringByte(file.Url, mgInfo.UrlFile[protocolIndex].MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.UrlFile[protocolIndex].CharAscii, mgInfo.UrlFile[protocolIndex].CharHankakuKana, mgInfo.UrlFile[protocolIndex].CharSJIS), file.Url))
                {
                    // 「ホスト名」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", file.Cn, "[ホスト名]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「ホスト名」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", file.Cn, "[ホスト名]"));
                    result = false;
                }

                // SMBは数字始まりならIPアドレスチェックを行う
                if (protocol == FileProtocol.SMB)
                {
                    if (CommonUtil.ChkNumeric(file.Url.Substring(0, 1)))
                    {
                        if (!CommonUtil.ChkIpAddress(file.Url))
                        {
                            // 「ホスト名」の項目に登録できない文字列が入力されています。
                            ImportLog.WriteLog(Message.GetMessage("5010", file.Cn, "[ホスト名]"));
                            return false;
                        }
                    }
                }

                // Path
                // NetWare(IPX)と、WebDAVプロトコルは必須チェック
                if (protocol == FileProtocol.IPX || protocol == FileProtocol.WebDAV)
                {
                    // Path is required only for IPX and WebDAV. For SMB and FTP an empty path
                    // passes, and SetDefaultValueFile may later fill it.
                    if (string.IsNullOrEmpty(file.Path))
                    {
                        // 「パス名」が未入力のため登録できません。
                        ImportLog.WriteLog(Message.GetMessage("5006", file.Cn, "[パス名]"));
                        return false;
                    }
                }
                // 桁数チェック
                if (mgInfo.PathFile[protocolIndex].MaxLength < CommonUtil.GetBytes(file.Path))
                {
                    // The length and character checks apply to every protocol, even when the path
                    // is optional.
                    file.Path = CommonUtil.CutStringByte(file.Path, mgInfo.PathFile[protocolIndex].MaxLength);
                    result = true;
                }
                // 文字種チェック
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.PathFile[protocolIndex].CharAscii, mgInfo.PathFile[protocolIndex].CharHankakuKana, mgInfo.PathFile[protocolIndex].CharSJIS), file.Path))
                {
                    // 「パス名」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", file.Cn, "[パス名]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「パス名」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", file.Cn, "[パス名]"));
                    result = false;
                }


                // ユーザー名
                // FTPと、NetWare(IPX)と、WebDAVプロトコルは必須チェック
                if (protocol == FileProtocol.FTP || protocol == FileProtocol.IPX || protocol == FileProtocol.WebDAV)
                {
                    // 必須チェック
                    if (string.IsNullOrEmpty(file.Username))
                    {
                        // 「ユーザ名」が未入力のため登録できません。
                        ImportLog.WriteLog(Message.GetMessage("5006", file.Cn, "[ユーザ名]"));
                        return false;
                    }
                }
                // 桁数チェック
                if (mgInfo.UsernameFile[protocolIndex].MaxLength < CommonUtil.GetBytes(file.Username))
                {
                    file.Username = CommonUtil.CutStringByte(file.Username, mgInfo.UsernameFile[protocolIndex].MaxLength);
                    result = true;
                }
                // 文字種チェック
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.UsernameFile[protocolIndex].CharAscii, mgInfo.UsernameFile[protocolIndex].CharHankakuKana, mgInfo.UsernameFile[protocolIndex].CharSJIS), file.Username))
                {
                    // 「ユーザ名」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", file.Cn, "[ユーザ名]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「ユーザ名」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", file.Cn, "[ユーザ名]"));
                    result = false;
                }


                // Pwd
                // 桁数チェック
                if (mgInfo.PwdFile[protocolIndex].MaxLength < CommonUtil.GetBytes(file.Pwd))
                {
                    // The password is never required, for any protocol; only its length and
                    // characters are checked.
                    file.Pwd = CommonUtil.CutStringByte(file.Pwd, mgInfo.PwdFile[protocolIndex].MaxLength);
                    result = true;
                }
                // 文字種チェック
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.PwdFile[protocolIndex].CharAscii, mgInfo.PwdFile[protocolIndex].CharHankakuKana, mgInfo.PwdFile[protocolIndex].CharSJIS), file.Pwd))
                {
                    // 「パスワード」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", file.Cn, "[パスワード]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「パスワード」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", file.Cn, "[パスワード]"));
                    result = false;
                }


                // ファイルアドレス独特のデフォルト値を入れていく
                SetDefaultValueFile(file, sInfo);


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// アドレス宛先ファイル用の技値が入っていない物に値を入れる。
        /// </summary>
        /// <param name="file">アドレスオブジェクト</param>
        /// <param name="sInfo">登録情報</param>
        /// <remarks></remarks>
        private bool SetDefaultValueFile(FileAddress file, SettingInfo sInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // アクセス番号
                if (string.IsNullOrEmpty(file.Accesscode) && IsNotReadCol("accesscode:"))
                {
                    file.Accesscode = sInfo.AccessCode;
                }

                // Path
                if (string.IsNullOrEmpty(file.Path) && IsNotReadCol("path:"))
                {
                    // This runs after CheckColumFile's required checks, so IPX and WebDAV paths
                    // are already non-empty. The default can only fill an SMB or FTP address with
                    // no path column mapped.
                    file.Path = sInfo.FilePath;
                }

                // プロトコル
                if (string.IsNullOrEmpty(file.Protocol))
                {
                    // Only the four setting values "80" to "83" map to a protocol string; any
                    // other value leaves Protocol empty.
                    if (sInfo.FileProtocol.Equals("80"))
                    {
                        file.Protocol = _FileProtocolFileAddressValue.SMB;
                    }
                    else if (sInfo.FileProtocol.Equals("81"))
                    {
                        file.Protocol = _FileProtocolFileAddressValue.FTP;
                    }
                    else if (sInfo.FileProtocol.Equals("82"))
                    {
                        file.Protocol = _FileProtocolFileAddressValue.IPX;
                    }
                    else if (sInfo.FileProtocol.Equals("83"))
                    {
                        file.Protocol = _FileProtocolFileAddressValue.WebDAV;
                    }
                }

                // ユーザー名
                if (string.IsNullOrEmpty(file.Username) && IsNotReadCol("username:"))
                {
                    // FTP, IPX and WebDAV already require a username, so this default can only
                    // fill an SMB address whose username column is not mapped.
                    file.Username = sInfo.FileUser;
                }

                // pwd
                if (string.IsNullOrEmpty(file.Pwd) && IsNotReadCol("pwd:"))
                {
                    file.Pwd = sInfo.FilePwd;
                }

                // パスワード入力
                if (string.IsNullOrEmpty(file.Pwdinputflag))
                {
                    // bool.ToString yields "True" or "False" with a capital letter here, unlike
                    // Uriflag on IP fax addresses, which is lower-cased.
                    file.Pwdinputflag = CommonUtil.IsTrueSIVal(sInfo.PwdInputFlag).ToString();
                }


                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                return true;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }

        }


        /// <summary>
        /// アドレスの共通項目をチェックする
        /// </summary>
        /// <param name="addr">アドレスオブジェクト</param>
        /// <param name="mgInfo">機種情報</param>
        /// <returns>0:true 1:false</returns>
        /// <remarks></remarks>
        private bool CheckColumAddress(Address addr, MachineGroupInfo mgInfo)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Every type-specific validator calls this first, so a failure on a shared field
                // stops before any type field is examined.
                bool result = false;

                // 宛先名
                if (string.IsNullOrEmpty(addr.Cn))
                {
                    // 「{0}」が未入力のため登録できません。
                    ImportLog.WriteLog(Message.GetMessage("5018", "[宛先名]"));
                    // Message 5018 takes only the field label, because there is no name to
                    // identify the row. Later messages pass addr.Cn for that purpose.
                    return false;
                }
                // 桁数チェック
                if (mgInfo.Cn.MaxLength < CommonUtil.GetBytes(addr.Cn))
                {
                    // Cn is shortened before the later messages use it, so log lines for this
                    // address show the truncated name.
                    addr.Cn = CommonUtil.CutStringByte(addr.Cn, mgInfo.Cn.MaxLength);
                    result = true;
                }
                // 文字種チェック
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Cn.CharAscii, mgInfo.Cn.CharHankakuKana, mgInfo.Cn.CharSJIS), addr.Cn))
                {
                    // 「宛先名」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", addr.Cn, "[宛先名]"));
                    return false;
                }
                // 文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「宛先名」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", addr.Cn, "[宛先名]"));
                    result = false;
                }


                // フリガナ
                if (mgInfo.Cnread.MaxLength < CommonUtil.GetBytes(addr.Cnread))
                {
                    // The reading and one-touch name have no required check, only length and
                    // character checks.
                    addr.Cnread = CommonUtil.CutStringByte(addr.Cnread, mgInfo.Cnread.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Cnread.CharAscii, mgInfo.Cnread.CharHankakuKana, mgInfo.Cnread.CharSJIS), addr.Cnread))
                {
                    // 「フリガナ」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", addr.Cn, "[フリガナ]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「フリガナ」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", addr.Cn, "[フリガナ]"));
                    result = false;
                }


                // ワンタッチ名称（ソート可能）
                if (mgInfo.Cnshort.MaxLength < CommonUtil.GetBytes(addr.Cnshort))
                {
                    // The one-touch name is always validated on import, although only one-touch
                    // exports write it as a column.
                    addr.Cnshort = CommonUtil.CutStringByte(addr.Cnshort, mgInfo.Cnshort.MaxLength);
                    result = true;
                }
                if (!CommonUtil.ChkCode(GetInputCharKind(mgInfo.Cnshort.CharAscii, mgInfo.Cnshort.CharHankakuKana, mgInfo.Cnshort.CharSJIS), addr.Cnshort))
                {
                    // 「ワンタッチ名称」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", addr.Cn, "[ワンタッチ名称]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「ワンタッチ名称」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", addr.Cn, "[ワンタッチ名称]"));
                    result = false;
                }


                // アクセス番号
                if (mgInfo.Accesscode.MaxLength < CommonUtil.GetBytes(addr.Accesscode))
                {
                    addr.Accesscode = CommonUtil.CutStringByte(addr.Accesscode, mgInfo.Accesscode.MaxLength);
                    result = true;
                }
                // The access number is checked with ChkNumeric rather than the machine's character
                // flags. Any SettingInfo default is applied later by SetDefaultValue*, after this
                // check.
                if (!CommonUtil.ChkNumeric(addr.Accesscode))
                {
                    // 「アクセス番号」の項目に登録できない文字列が入力されています。
                    ImportLog.WriteLog(Message.GetMessage("5010", addr.Cn, "[アクセス番号]"));
                    return false;
                }
                //文字列カット行っていたらその旨を表示
                if (result)
                {
                    // 「アクセス番号」の入力文字数が多いため、一部を切り捨てて登録をしました。
                    ImportLog.WriteLog(Message.GetMessage("5007", addr.Cn, "[アクセス番号]"));
                    result = false;
                }

                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                return true;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
        }


        /// <summary>
        /// 入力文字種類を取得する
        /// </summary>
        /// <param name="charAscii"></param>
        /// <param name="charHankaku"></param>
        /// <param name="charSJis"></param>
        /// <returns></returns>
        private int GetInputCharKind(int charAscii, int charHankaku, int charSJis)
        {
            try
            {
                // Packs three flags into bits: charAscii counts 1, charHankaku 2 and charSJis 4.
                // For example, (1, 0, 1) gives 5 and all three set gives 7; this assumes each
                // argument is 0 or 1.
                return charAscii + (charHankaku * 2) + (charSJis * 4);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// アドレスリスト内のアドレスを一時的に保持
        /// </summary>
        /// <param name="addrList"></param>
        /// <remarks></remarks>
        private void StoreAddressList(AddressList addrList)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Each address is taken by index and appended to the per-type arrays held on this
                // instance. Nothing here resets those arrays.
                int num = addrList.GetCountAll();
                for (int i = 0; i < num; i++)
                {
                    StoreAddress(addrList.GetAddress(i), addrList.IsOneTouch);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// アドレスを一時的に保持
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="isOT">ワンタッチ宛先表か サブアド宛先表なら false 基本ワンタッチ宛先専用のメソッド</param>
        private void StoreAddress(Address addr, bool isOT)
        {
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                // 宛先種別とサブアドレスデータベース番号を取得
                AddressType? addrType = GetAddressType(addr);
                // One-touch lists ignore each address's Subdbid and use the dummy "1".
                // GetAddressList maps that to index 0, the slot WriteAddressListToCSVFiles reads
                // through _oneTouchAddrListArrayIndex. Sub-address lists use the address's own
                // number, so "3" lands in index 2.
                String subdbid = isOT ? _oneTouchDummySubdbid : addr.Subdbid;

                // Addresses whose type cannot be determined, or that carry no database number, are
                // skipped with no log entry or error.
                if (addrType != null && !string.IsNullOrEmpty(subdbid))
                {
                    // 宛先種別に対応するリスト配列から、サブアドレスデータベース番号に対応するリストを取得。
                    AddressList list = GetAddressList(addrType.Value, int.Parse(subdbid));

                    // リストにアドレスを追加
                    list.AddAdress(addr);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 一時的に保持していたアドレスをCSVファイルへ書き出す。
        /// </summary>
        /// <param name="dirPath">CSVファイルを出力するディレクトリの絶対パス。</param>
        private void WriteStoredAddressListToCSVFile(string dirPath, bool isOT)
        {
            try
            {
                // Every address type is written in a fixed order, one call per array. Arrays
                // without addresses produce no file.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 各リスト
                WriteAddressListToCSVFiles(_addrListArrayEMail, dirPath, AddressType.EMail, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIFax, dirPath, AddressType.IFax, isOT);
                WriteAddressListToCSVFiles(_addrListArrayFax, dirPath, AddressType.Fax, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIPFaxIntranetDialdata, dirPath, AddressType.IPFaxIntranetDialdata, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIPFaxIntranetUri, dirPath, AddressType.IPFaxIntranetUri, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIPFaxNGN, dirPath, AddressType.IPFaxNGN, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIPFaxNGNMyNumber, dirPath, AddressType.IPFaxNGNMyNumber, isOT);
                WriteAddressListToCSVFiles(_addrListArrayIPFaxVoIPGateway, dirPath, AddressType.IPFaxVoIPGateway, isOT);
                WriteAddressListToCSVFiles(_addrListArrayFileSMB, dirPath, AddressType.FileSMB, isOT);
                WriteAddressListToCSVFiles(_addrListArrayFileFTP, dirPath, AddressType.FileFTP, isOT);
                WriteAddressListToCSVFiles(_addrListArrayFileIPX, dirPath, AddressType.FileIPX, isOT);
                WriteAddressListToCSVFiles(_addrListArrayFileWebDAV, dirPath, AddressType.FileWebDAV, isOT);
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// リスト配列からリストを取り出して、それぞれをCSVファイルに書き出す。
        /// </summary>
        /// <param name="addrListArray">書き出すアドレスリストの入ったリスト配列。</param>
        /// <param name="dirPath">CSVファイルを出力するディレクトリの絶対パス。</param>
        /// <param name="addrType">アドレス種別。</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue サブアドレスならfalse</param>
        private void WriteAddressListToCSVFiles(AddressList[] addrListArray, string dirPath, AddressType addrType, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // ワンタッチ宛先表ならワンタッチ宛先リスト配列から、
                // サブアドレス宛先表ならサブアドレス宛先リスト配列から
                // リストを取り出して、CSVファイルに書き出す。
                if (isOT)
                {
                    // In one-touch mode only slot 0 is written, to a file named with the plain
                    // display name 宛先表. The other nine slots are not visited.
                    AddressList list = addrListArray[_oneTouchAddrListArrayIndex];
                    string csvFilePath = CreateCSVFilePathString(dirPath, addrType, _oneTouchSubdbidDisplayName);
                    WriteAddressListToCSVFile(list, csvFilePath, addrType, true);
                }
                else
                {
                    for (int i = 0; i < addrListArray.Length; ++i)
                    {
                        AddressList subadbkList = addrListArray[i];
                        // Slots are numbered from 1 in file names, so slot 0 becomes 宛先表01 and
                        // slot 9 becomes 宛先表10. All ten are visited, including those never filled.
                        int subdbid = i + 1;
                        string csvFilePath = CreateCSVFilePathString(dirPath, addrType, GetSubdbidDisplayName(subdbid));
                        WriteAddressListToCSVFile(subadbkList, csvFilePath, addrType, false);
                    }
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// リストのアドレスをCSVファイルへ書き出す。
        /// </summary>
        /// <param name="addrList">アドレスリスト。</param>
        /// <param name="filePath">CSVファイルのパス。</param>
        /// <param name="addrType">アドレス種別。</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue サブアドレスならfalse</param>
        private void WriteAddressListToCSVFile(AddressList addrList, string filePath, AddressType addrType, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 情報を保持するリスト
                ArrayList wkList = new ArrayList();

                // ヘッダー行をリストへ格納
                wkList.Add(GetCSVHeaderLine(addrType, isOT));
                // アドレスの件数
                int countAll;
                //バグ防止で主アドレスなしが出ないように（主アドレスがないのは基本システムエラー）
                if (addrList != null)
                {
                    // A null list comes from a slot that never received an address and is treated
                    // like an empty one.
                    countAll = addrList.GetCountAll();
                }
                else
                {
                    countAll = 0;
                }

                // アドレスの件数分回す
                if (countAll < 1)
                {
                    // Returns before writing, so an empty list creates no file, not even a
                    // header-only one; the header built above is dropped.
                    return;
                }

                // SortCSVExport is called on the list before its addresses are read by index, so
                // the lines follow the order it leaves.
                addrList.SortCSVExport(); // 常時ソートしない場合退避用

                // The work list holds the header first, then one line per address, and is handed
                // whole to CommonUtil.WriteLineFile.
                for (int i = 0; i < countAll; i++)
                {
                    // CSVデータの作成と、リストへの格納
                    wkList.Add(GetCSVLine(addrList.GetAddress(i), addrType, isOT));
                }


                // CSVファイルへ書き出し
                CommonUtil.WriteLineFile(filePath, wkList);

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 宛先csv書き出しパス文字列を作成
        /// </summary>
        /// <param name="dirPath">保存場所</param>
		/// <param name="addrType">アドレス種別</param>
		/// <param name="subdbidDisplayName">サブアドレスデータベースの場所</param>
		/// <returns>宛先csv書き出しパス文字列</returns>
		private string CreateCSVFilePathString(string dirPath, AddressType addrType, string subdbidDisplayName)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // ダイアログで選択したCSVディレクトリパスへパス区切り文字+機種が無ければ作成
                StringBuilder builder = new StringBuilder(CommonUtil.SetPathSep(dirPath));
                // The builder starts with the directory from CommonUtil.SetPathSep, then appends
                // e.g. Iファクス, "_" and 宛先表 for a one-touch list, giving Iファクス_宛先表.csv in that
                // directory.
                builder.Append(GetAddressTypeName(addrType));
                builder.Append("_");
                builder.Append(subdbidDisplayName);
                builder.Append(".csv");

                return builder.ToString();
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 宛先名を取得
        /// </summary>
        /// <param name="addrType">アドレス種別</param>
        /// <returns>宛先名</returns>
        private string GetAddressTypeName(AddressType addrType)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                switch (addrType)
                {
                    case AddressType.EMail:// Eメール
                        return _AddressTypeNames.EMail;
                    case AddressType.IFax:// Iファクス
                        return _AddressTypeNames.IFax;
                    case AddressType.Fax:// ファクス
                        return _AddressTypeNames.Fax;
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                        return _AddressTypeNames.IPFaxIntranetDialdata;
                    case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                        return _AddressTypeNames.IPFaxIntranetUri;
                    case AddressType.IPFaxNGN: // IPファクス(NGN)
                        return _AddressTypeNames.IPFaxNGN;
                    case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                        return _AddressTypeNames.IPFaxNGNMyNumber;
                    case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                        return _AddressTypeNames.IPFaxVoIPGateway;
                    case AddressType.FileSMB:         // ファイル(Windows(SMB))
                        return _AddressTypeNames.FileSMB;
                    case AddressType.FileFTP:         // ファイル(FTP)
                        return _AddressTypeNames.FileFTP;
                    case AddressType.FileIPX:         // ファイル(NetWare(IPX))
                        return _AddressTypeNames.FileIPX;
                    case AddressType.FileWebDAV:      // ファイル(WebDAV)
                        return _AddressTypeNames.FileWebDAV;
                    default:
                        // An unknown type yields an empty prefix, so the resulting file name would
                        // begin with "_".
                        return "";
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// サブアド宛先表の名前を取得
        /// </summary>
        /// <param name="subdbid"></param>
        /// <returns></returns>
        private string GetSubdbidDisplayName(int subdbid)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                StringBuilder builder = new StringBuilder("宛先表");

                // The number is zero-padded to at least two digits: 1 gives 宛先表01, and 10 gives
                // 宛先表10.
                builder.Append(string.Format("{0:00}", subdbid));

                return builder.ToString();
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するデータ行を取得
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="addrType">アドレス種別</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するデータ行</returns>
        private string GetCSVLine(Address addr, AddressType addrType, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Each type goes to the line builder whose column order matches the header
                // GetCSVHeaderLine writes for the same type and mode.
                switch (addrType)
                {
                    case AddressType.EMail:         // Eメール
                        return GetCSVLineEMail(addr as EMailAddress, isOT);
                    case AddressType.IFax:          // Iファクス
                        return GetCSVLineIFax(addr as IFaxAddress, isOT);
                    case AddressType.Fax:           // ファクス
                        return GetCSVLineFax(addr as FaxAddress, isOT);
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                    case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                    case AddressType.IPFaxNGN: // IPファクス(NGN)
                    case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                    case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                        // All IP fax types share one row layout; only the header label of the
                        // number column differs between them.
                        return GetCSVLineIPFax(addr as IPFaxAddress, isOT);
                    case AddressType.FileSMB:       // ファイル(Windows(SMB))
                    case AddressType.FileFTP:       // ファイル(FTP)
                    case AddressType.FileIPX:       // ファイル(NetWare(IPX))
                    case AddressType.FileWebDAV:    // ファイル(WebDAV)
                        return GetCSVLineFile(addr as FileAddress, isOT);
                    default:
                        return "";
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するEメールデータ行を取得
        /// </summary>
        /// <param name="addr">eメール</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するEメールデータ行</returns>
        private string GetCSVLineEMail(EMailAddress addr, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // One-touch rows carry the one-touch name and no access number. Sub-address rows
                // drop the one-touch name and end with the access number. This order must match
                // GetCSVHeaderLineEMail.
                if (isOT)
                {
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Cnshort,
                        addr.MailAddress);
                }
                else
                {
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.MailAddress,
                        addr.Accesscode);
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するIFaxデータ行を取得
        /// </summary>
        /// <param name="addr">iFax</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するiFaxデータ行</returns>
        private string GetCSVLineIFax(IFaxAddress addr, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Cnshort,
                        addr.MailAddress);
                }
                else
                {
                    // The fixed texts appear only in sub-address rows, between the mail address
                    // and the access number.
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.MailAddress,
                        addr.Transsvcstr1,
                        addr.Transsvcstr2,
                        addr.Accesscode);
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するfaxデータ行を取得
        /// </summary>
        /// <param name="addr">Fax</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するfaxデータ行</returns>
        private string GetCSVLineFax(FaxAddress addr, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Cnshort,
                        addr.Dialdata);
                }
                else
                {
                    // For plain fax, sub-address and password appear only in sub-address rows. IP
                    // fax writes them in both modes.
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Dialdata,
                        addr.Sub,
                        addr.Pwd,
                        addr.Accesscode);
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するIPファクスデータ行を取得
        /// </summary>
        /// <param name="addr">IPファクス</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するIPファクスデータ行</returns>
        private string GetCSVLineIPFax(IPFaxAddress addr, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // URIモードは、URIとダイヤルデータ切り替え
                string tel = CommonUtil.IsTrueString(addr.Uriflag) ? addr.Uri : addr.Dialdata;

                // tel, chosen above from Uriflag, fills the single number-or-URI column in both
                // modes. An intranet URI address writes its Uri there under the URI header.
                if (isOT)
                {
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Cnshort,
                        tel,
                        addr.Sub,
                        addr.Pwd);
                }
                else
                {
                    // The sub-address layout ends with the access number, matching the header of
                    // GetCSVHeaderLineIPFax.
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        tel,
                        addr.Sub,
                        addr.Pwd,
                        addr.Accesscode);
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVに出力するfileデータ行を取得
        /// </summary>
        /// <param name="addr">ファイル</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVに出力するfileデータ行</returns>
        private string GetCSVLineFile(FileAddress addr, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // The protocol is not written; the file a row lands in already implies it.
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Cnshort,
                        addr.Url,
                        addr.Path,
                        addr.Username,
                        addr.Pwd);
                }
                else
                {
                    // Sub-address file rows drop the one-touch name and end with the access
                    // number.
                    return CreateCSVLine(
                        addr.Cn,
                        addr.Cnread,
                        addr.Url,
                        addr.Path,
                        addr.Username,
                        addr.Pwd,
                        addr.Accesscode);
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVデータ行を作成
        /// CSVファイル上で項目の区切りとして使われる文字をデータ中に含む値を指定した場合、
        /// 項目を囲む文字を使ってエスケープして出力されます。
        /// </summary>
        /// <param name="values">CSV形式のデータ行を構成する項目の値のリスト</param>
        /// <returns>CSVデータ行</returns>
        private string CreateCSVLine(params string[] values)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // An empty argument list returns "" before the trailing-separator removal, which
                // would otherwise run on an empty builder.
                if (values.Length < 1)
                {
                    return "";
                }

                StringBuilder builder = new StringBuilder();

                // 区切り文字を追加しながら項目を追加
                foreach (string s in values)
                {
                    // Each value is escaped and followed by the separator; the last separator is
                    // removed below. For example, ("a", "b,c") builds a,"b,c", and is trimmed to
                    // a,"b,c".
                    builder.Append(CreateCSVFieldString(s));
                    builder.Append(_CSVFieldSeparator);
                }

                // 最後に追加した区切り文字を削除
                int length = _CSVFieldSeparator.Length;
                builder.Remove(builder.Length - length, length);

                // The returned line has no line terminator; CommonUtil.WriteLineFile writes each
                // list entry as its own line.
                return builder.ToString();

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVファイルに書き出す値の文字列を作る
        /// </summary>
        /// <remarks>
        /// CSVファイル上で項目の区切りとして使われる文字をデータ中に含む値を指定した場合、
        /// 項目を囲む文字を使ってエスケープして出力されます。
        /// </remarks>
        /// <param name="value">項目の値</param>
        /// <returns>CSVデータ行を構成する項目</returns>
        private string CreateCSVFieldString(string value)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // A null value is written as an empty field.
                string s = (value == null) ? "" : value;

                // 囲み文字を2回連続表記でエスケープ
                s = s.Replace(_CSVFieldEnclosure, _CSVFieldEnclosure + _CSVFieldEnclosure);

                // 区切り文字が含まれてる場合は囲む
                // (a quote or a line break in the value is enclosed too, so that it reads back as one field)
                if (s.Contains(_CSVFieldSeparator) || s.Contains(_CSVFieldEnclosure) || s.Contains("\r") || s.Contains("\n"))
                {
                    // Example: the value He said "hi" becomes He said ""hi"" by the doubling
                    // above, then is enclosed because it contains a quote, giving "He said
                    // ""hi""". A plain value like abc is written unquoted.
                    s = _CSVFieldEnclosure + s + _CSVFieldEnclosure;
                }

                return s;

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成
        /// </summary>
        /// <param name="addrType">概ね宛先の場所。IfAXかFaxかEメールか</param>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLine(AddressType addrType, bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The URI label is chosen only for IPFaxIntranetUri; the other IP fax types always
                // label that column ﾌｧｸｽ番号.
                switch (addrType)
                {
                    case AddressType.EMail:         // Eメール
                        return GetCSVHeaderLineEMail(isOT);
                    case AddressType.IFax:          // Iファクス
                        return GetCSVHeaderLineIFax(isOT);
                    case AddressType.Fax:           // ファクス
                        return GetCSVHeaderLineFax(isOT);
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                    case AddressType.IPFaxNGN: // IPファクス(NGN)
                    case AddressType.IPFaxNGNMyNumber: // IPファクス(NGNマイナンバー)
                    case AddressType.IPFaxVoIPGateway: // IPファクス(VoIPゲートウェイ)
                        return GetCSVHeaderLineIPFax(isOT, false);
                    case AddressType.IPFaxIntranetUri: // IPファクス(イントラネット(URI))
                        return GetCSVHeaderLineIPFax(isOT, true);
                    case AddressType.FileSMB:       // ファイル(Windows(SMB))
                    case AddressType.FileFTP:       // ファイル(FTP)
                    case AddressType.FileIPX:       // ファイル(NetWare(IPX))
                    case AddressType.FileWebDAV:    // ファイル(WebDAV)
                        return GetCSVHeaderLineFile(isOT);
                    default:
                        return "";
                }

            }
            catch (Exception e)
            {
                // Header builders also show message 9999 before rethrowing, so a failure here
                // produces a dialog as well as the exception passed up.
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成（E-Mail用）
        /// </summary>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLineEMail(bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // EMail.Cn and the other name constants are inherited from
                    // _HeaderTexts.Address, so every type shares the labels for name, reading,
                    // one-touch name and access number.
                    return CreateCSVLine(
                        _HeaderTexts.EMail.Cn,
                        _HeaderTexts.EMail.Cnread,
                        _HeaderTexts.EMail.Cnshort,
                        _HeaderTexts.EMail.Mailaddress);
                }
                else
                {
                    return CreateCSVLine(
                        _HeaderTexts.EMail.Cn,
                        _HeaderTexts.EMail.Cnread,
                        _HeaderTexts.EMail.Mailaddress,
                        _HeaderTexts.EMail.Accesscode);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成（I-Fax用）
        /// </summary>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLineIFax(bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // Same column order as GetCSVLineIFax; the two must change together.
                    return CreateCSVLine(
                        _HeaderTexts.IFax.Cn,
                        _HeaderTexts.IFax.Cnread,
                        _HeaderTexts.IFax.Cnshort,
                        _HeaderTexts.IFax.Mailaddress);
                }
                else
                {
                    return CreateCSVLine(
                        _HeaderTexts.IFax.Cn,
                        _HeaderTexts.IFax.Cnread,
                        _HeaderTexts.IFax.Mailaddress,
                        _HeaderTexts.IFax.Transsvcstr1,
                        _HeaderTexts.IFax.Transsvcstr2,
                        _HeaderTexts.IFax.Accesscode);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成（Fax用）
        /// </summary>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLineFax(bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // Same column order as GetCSVLineFax: the one-touch layout has four columns
                    // and the sub-address layout six.
                    return CreateCSVLine(
                        _HeaderTexts.Fax.Cn,
                        _HeaderTexts.Fax.Cnread,
                        _HeaderTexts.Fax.Cnshort,
                        _HeaderTexts.Fax.Dialdata);
                }
                else
                {
                    return CreateCSVLine(
                        _HeaderTexts.Fax.Cn,
                        _HeaderTexts.Fax.Cnread,
                        _HeaderTexts.Fax.Dialdata,
                        _HeaderTexts.Fax.Sub,
                        _HeaderTexts.Fax.Pwd,
                        _HeaderTexts.Fax.Accesscode);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成（IPFAX用）
        /// </summary>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <param name="uriFlag">URIを出力するならtrue/ファクス番号ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLineIPFax(bool isOT, bool uriFlag)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // uriFlag switches only the label of the number column, the fourth in the
                    // one-touch layout and the third in the sub-address layout, between URI and
                    // ﾌｧｸｽ番号.
                    return CreateCSVLine(
                        _HeaderTexts.IPFax.Cn,
                        _HeaderTexts.IPFax.Cnread,
                        _HeaderTexts.IPFax.Cnshort,
                        uriFlag ? _HeaderTexts.IPFax.Uri : _HeaderTexts.IPFax.Dialdata,
                        _HeaderTexts.IPFax.Sub,
                        _HeaderTexts.IPFax.Pwd);
                }
                else
                {
                    return CreateCSVLine(
                        _HeaderTexts.IPFax.Cn,
                        _HeaderTexts.IPFax.Cnread,
                        uriFlag ? _HeaderTexts.IPFax.Uri : _HeaderTexts.IPFax.Dialdata,
                        _HeaderTexts.IPFax.Sub,
                        _HeaderTexts.IPFax.Pwd,
                        _HeaderTexts.IPFax.Accesscode);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// CSVヘッダー行を作成（File用）
        /// </summary>
        /// <param name="isOT">ワンタッチ宛先ならtrue/サブアド宛先ならfalse</param>
        /// <returns>CSVヘッダー行</returns>
        private string GetCSVHeaderLineFile(bool isOT)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                if (isOT)
                {
                    // One header serves all four file protocols, since the File* subclasses of
                    // _HeaderTexts add no labels.
                    return CreateCSVLine(
                        _HeaderTexts.File.Cn,
                        _HeaderTexts.File.Cnread,
                        _HeaderTexts.File.Cnshort,
                        _HeaderTexts.File.Url,
                        _HeaderTexts.File.Path,
                        _HeaderTexts.File.Username,
                        _HeaderTexts.File.Pwd);
                }
                else
                {
                    return CreateCSVLine(
                        _HeaderTexts.File.Cn,
                        _HeaderTexts.File.Cnread,
                        _HeaderTexts.File.Url,
                        _HeaderTexts.File.Path,
                        _HeaderTexts.File.Username,
                        _HeaderTexts.File.Pwd,
                        _HeaderTexts.File.Accesscode);
                }
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                //'予期せぬエラーが発生したため、処理を中断しました。 エラー内部コード：9999
                Message.ShowMessageDlg("9999");
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 宛先種別とサブアドレスデータベース番号に対応するリストを取得。
        /// </summary>
        /// <param name="addrType">宛先種別。</param>
        /// <param name="subdbid">サブアドレスデータベース番号。</param>
        /// <remarks>宛先種別とサブアドレスデータベース番号に対応するリストがnullであれば、空のリストを生成し提供します。</remarks>
        /// <returns>宛先種別とサブアドレスデータベース番号に対応するリスト。範囲外のサブアドレスデータベース番号を指定した場合はnullが返ります。</returns>
        private AddressList GetAddressList(AddressType addrType, int subdbid)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // Valid numbers run from _subdbidNumberMin to _subdbidNumberMax, 1 to 10, which is
                // the length of every array. For example, 0 or 11 returns null.
                if (subdbid < _subdbidNumberMin || _subdbidNumberMax < subdbid)
                {
                    return null;
                }

                AddressList[] list = GetAddressListArray(addrType);

                // Slots start as null, and a list is created on first use. Slots never used stay
                // null, and WriteAddressListToCSVFile treats them as empty.
                if (list[subdbid - 1] == null)
                {
                    list[subdbid - 1] = new AddressList();
                }

                // Database number n is kept at index n - 1, so 1 maps to index 0 and 10 to index
                // 9.
                return list[subdbid - 1];
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 宛先種別に対応するリスト配列を取得。
        /// </summary>
        /// <param name="addrType">宛先種別。</param>
        /// <returns>宛先種別に対応するリスト配列。存在しない宛先種別ならnullが返ります。</returns>
        private AddressList[] GetAddressListArray(AddressType addrType)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                switch (addrType)
                {
                    // Returns the instance arrays themselves, so the list GetAddressList creates
                    // is stored directly in these fields and persists between calls.
                    case AddressType.EMail:             // Eメール
                        return _addrListArrayEMail;
                    case AddressType.IFax:              // Iファクス
                        return _addrListArrayIFax;
                    case AddressType.Fax:               // ファクス
                        return _addrListArrayFax;
                    case AddressType.IPFaxIntranetDialdata: // IPファクス(イントラネット(ファクス番号))
                        return _addrListArrayIPFaxIntranetDialdata;
                    case AddressType.IPFaxIntranetUri:  // IPファクス(イントラネット(URI))
                        return _addrListArrayIPFaxIntranetUri;
                    case AddressType.IPFaxNGN:          // IPファクス(NGN)
                        return _addrListArrayIPFaxNGN;
                    case AddressType.IPFaxNGNMyNumber:  // IPファクス(NGNマイナンバー)
                        return _addrListArrayIPFaxNGNMyNumber;
                    case AddressType.IPFaxVoIPGateway:  // IPファクス(VoIPゲートウェイ)
                        return _addrListArrayIPFaxVoIPGateway;
                    case AddressType.FileSMB:           // ファイル(Windows(SMB))
                        return _addrListArrayFileSMB;
                    case AddressType.FileFTP:           // ファイル(FTP)
                        return _addrListArrayFileFTP;
                    case AddressType.FileIPX:           // ファイル(NetWare(IPX))
                        return _addrListArrayFileIPX;
                    case AddressType.FileWebDAV:        // ファイル(WebDAV)
                        return _addrListArrayFileWebDAV;
                    default:
                        return null;
                }

            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// アドレスオブジェクトの宛先種別を返す。
        /// </summary>
        /// <param name="addr">アドレスオブジェクト。</param>
        /// <returns>アドレスの宛先種別。不明ならnullが返ります。</returns>
        private AddressType? GetAddressType(Address addr)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // The is tests run in this order. An address matching none of the classes, or an
                // IP fax or file address with an unrecognised mode or protocol string, falls
                // through to null.
                if (addr is EMailAddress)
                {
                    return AddressType.EMail;
                }
                else if (addr is IFaxAddress)
                {
                    return AddressType.IFax;
                }
                else if (addr is FaxAddress)
                {
                    return AddressType.Fax;
                }
                else if (addr is IPFaxAddress)
                {
                    // URI通信方式でURIデータを使うか、別に分けておく
                    IPFaxAddress ipFaxAddr = (IPFaxAddress)addr;

                    switch (ipFaxAddr.Uricommode)
                    {
                        // イントラネット
                        case _UriComModeFileAddressValue.Intranet:
                            // Intranet is the only mode split in two. A Uriflag that reads as true
                            // sends the address to the URI list, and otherwise it goes to the
                            // dial-number list, matching the two intranet import types.
                            return CommonUtil.IsTrueString(ipFaxAddr.Uriflag) ? AddressType.IPFaxIntranetUri : AddressType.IPFaxIntranetDialdata;
                        // NGN
                        case _UriComModeFileAddressValue.NGN:
                            return AddressType.IPFaxNGN;
                        // NGNマイナンバー
                        case _UriComModeFileAddressValue.NGNMyNumber:
                            return AddressType.IPFaxNGNMyNumber;
                        // VoIPゲートウェイ
                        case _UriComModeFileAddressValue.VoIPGateway:
                            return AddressType.IPFaxVoIPGateway;
                        default:
                            break;
                    }
                }
                else if (addr is FileAddress)
                {
                    FileAddress fileAddr = addr as FileAddress;

                    // Matches the strings CheckColumFile stores from FileProtocol; for example,
                    // "ftp" selects FileFTP.
                    switch (fileAddr.Protocol)
                    {
                        // Windows(SMB)
                        case _FileProtocolFileAddressValue.SMB:
                            return AddressType.FileSMB;
                        // FTP
                        case _FileProtocolFileAddressValue.FTP:
                            return AddressType.FileFTP;
                        // NetWare(IPX)
                        case _FileProtocolFileAddressValue.IPX:
                            return AddressType.FileIPX;
                        // WebDAV
                        case _FileProtocolFileAddressValue.WebDAV:
                            return AddressType.FileWebDAV;
                        default:
                            break;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                DebugLog.ExceptionWriteLog(e, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }


        /// <summary>
        /// 指定した値の列名がCSVから読み込み対象になっていないかどうか調べる
        /// </summary>
        /// <param name="valueName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool IsNotReadCol(string valueName)
        {
            // True when no column is mapped to the key at all. With the mapping {0: "cn:", 2:
            // "sub:"}, asking for "sub:" gives false, so the sub-address default is not applied
            // even when that cell is empty.
            return !_readCsvCol.ContainsValue(valueName);
        }
    }
}
