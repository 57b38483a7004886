/*
 * Reads and writes address-book files made of "key: value" lines, converting between their records
 * and an AddressList for one machine group. ReadABKFile scans the file twice. The first pass reads
 * the header lines and every non-group record; the second pass, after seeking back to the start,
 * reads only group records, so their member DNs can be found among addresses already added. Each
 * record is gathered until its third objectclass line and passed by type to a setter, which runs
 * the shared checks in SetAddr and then checks its own keys against _MgInfo limits, logging
 * through ImportLog. WriteABKFile builds the header, each address's common and type-specific lines
 * and a fixed objectclass trailer, then replaces the target file; counters, charset flags and the
 * old-to-new DN map live in instance fields the helpers share during one call.
 */
using System;
using System.Collections;

namespace BelnoTo {
  /// <summary>
  /// ABKFileクラス<br/>
  /// 機能：外部ファイル操作<br/>
  /// 備考：
  /// </summary>
  public class ABKFile {
    #region -メンバ変数宣言-

    /// <summary>
    /// Machine-group entry looked up by machine id for the current read or write. Its per-field
    /// Enable, MaxLength and character-class values drive every length and character check. The
    /// checks write a default MaxLength into it when a field is not enabled.
    /// </summary>
    MachineGroupInfo _MgInfo;

    /// <summary>
    /// Settings passed into the last ReadABKFile or WriteABKFile call; used here only to look up
    /// _MgInfo.
    /// </summary>
    SettingInfo _SInfo;

    /// <summary>
    /// FTP許可
    /// </summary>
    bool _enableFTP = false;
    /// <summary>
    /// SMB許可
    /// </summary>
    bool _enableSMB = false;
    /// <summary>
    /// IPX許可
    /// </summary>
    bool _enableIPX = false;
    /// <summary>
    /// WebDAV許可
    /// </summary>
    bool _enableWEBDAV = false;

    /// <summary>
    /// Set to true when a "dn: fixed" line is seen during the first pass. From then on SetAddr
    /// keeps each record's DN and only range-checks it, and the setters log the new slot when a
    /// duplicate DN is moved. Nothing in ReadABKFile resets it.
    /// </summary>
    bool _saveAsOneTouch = false;

    /// <summary>
    /// Upper bound on the number of addresses in the list, parsed from the machine group (the
    /// one-touch count when the list is one-touch). A setter stops the whole read once GetCountAll
    /// reaches it.
    /// </summary>
    int _maxCount = 0;

    /// <summary>
    /// Total of records tried, successes plus failures, recomputed just before each 5001 summary
    /// message is logged.
    /// </summary>
    int _sum = 0;

    /// <summary>
    /// Number of records added to the list in the current read; each setter increments it right
    /// after AddAdress.
    /// </summary>
    int _dnCount = 0;

    /// <summary>
    /// Number of records rejected with result 1. Once it exceeds MAX_IMPORT_ERROR_COUNT the read
    /// stops, so with the limit of 100 the 101st failure ends the import.
    /// </summary>
    int _dnErrCount = 0;

    /// <summary>
    /// Set by SetAddr when it renumbers a DN into book "0" from a file without the fixed marker. It
    /// is copied to the caller's openAsOneTouch when ReadABKFile ends.
    /// </summary>
    bool _openAsOneTouch = false;

        /// <summary>
        /// ABKファイルのアドレス帳名称Max Byte
        /// </summary>
        readonly int MAX_ABKTITLE_SIZE = 16;

    /// <summary>
    /// ABKファイルのエラー出力最大件数
    /// </summary>
    readonly int MAX_IMPORT_ERROR_COUNT = 100;

    /// <summary>
    /// １行当たり最大バイト数(改行コード(CRLF)を除く)
    /// </summary>
    readonly int MAX_ROW_BYTE = 77;

    /// <summary>
    /// 先頭行コメント
    /// </summary>
    readonly string FIRST_ROW_COMMENT = "# Selnevel AddressBook version: 1";
    /// <summary>
    /// 先頭二行目(文字コード設定)(SJIS)
    /// </summary>
    readonly string SECOND_ROW_COMMENT = "# CharSet: SJIS";
    /// <summary>
    /// 先頭二行目(文字コード設定)(UTF8)
    /// </summary>
    readonly string SECOND_ROW_COMMENT_UTF8 = "# CharSet: UTF8";
    /// <summary>
    /// 先頭三行目(ワンタッチフラグ)
    /// </summary>
    readonly string THIRD_ROW_COMMENT_ONETOUCH = "# dn: fixed";
    /// <summary>
    /// 先頭三行目(アドレス帳名称)
    /// </summary>
    readonly string THIRD_ROW_COMMENT_NORMAL = "# SubAddressBookName: ";

    /// <summary>
    /// 末尾四行目(プロトコル設定)(E-mail)
    /// </summary>
    readonly string BOTTOM_FOURTH_ROW_COMMENT_EMAIL = "protocol: smtp";
    /// <summary>
    /// 末尾三行目(オブジェクトクラス設定)(共通)
    /// </summary>
    readonly string BOTTOM_THIRD_ROW_COMMENT = "objectclass: top";
    /// <summary>
    /// 末尾二行目(オブジェクトクラス設定)(共通)
    /// </summary>
    readonly string BOTTOM_SECOND_ROW_COMMENT = "objectclass: extensibleobject";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(E-mail)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_EMAIL = "objectclass: email";
    /// <summary>
    /// 末尾四行目(プロトコル設定)(I-Fax)
    /// </summary>
    readonly string BOTTOM_FOURTH_ROW_COMMENT_IFAX = "protocol: t34";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(I-Fax)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_IFAX = "objectclass: ifax";
    /// <summary>
    /// 末尾四行目(プロトコル設定)(Fax)
    /// </summary>
    readonly string BOTTOM_FOURTH_ROW_COMMENT_FAX = "protocol: t30";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(Fax)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_FAX = "objectclass: g3fax";
    /// <summary>
    /// 末尾四行目(プロトコル設定)(IP-FAX)
    /// </summary>
    readonly string BOTTOM_FOURTH_ROW_COMMENT_IPFAX = "protocol: t30";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(IP-FAX)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_IPFAX = "objectclass: ipfax";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(File)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_FILE = "objectclass: remotefilesystem";
    /// <summary>
    /// 末尾一行目(オブジェクトクラス設定)(Group)
    /// </summary>
    readonly string BOTTOM_FIRST_ROW_COMMENT_GROUP = "objectclass: groupofids";
    /// <summary>
    /// I-FAXプロトコル設定(URIフラグ)(デフォルト値:false)
    /// </summary>
    readonly string DEFAULT_URI_FLAG = "false";
    /// <summary>
    /// I-FAXプロトコル設定(URI通信モード)(デフォルト値:ip_g3)
    /// </summary>
    readonly string DEFAULT_URI_COM_MODE = "ip_g3";
    #endregion

    /// <summary>
    /// 文字コードが変更したの場合、
    /// 変更の前のDN
    /// </summary>
    System.Collections.Hashtable _ht = new System.Collections.Hashtable();

		/// <summary>
		/// ABKファイルの文字コード
		/// </summary>
		private string _rdCharSetFlag = string.Empty;

		/// <summary>
		/// 読み込んだABKで、再度書込みする時のファイルの文字コード
		/// </summary>
		private string _wtCharSetFlag = string.Empty;

		/// <summary>
		/// 一時的に古いDNとワンタッチDNのマッピング
		/// </summary>
		private System.Collections.Hashtable _htOldDn = new System.Collections.Hashtable();
	#region " -メンバ関数公開- "

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public ABKFile (){
	}

	/// <summary>
	/// ABKファイル読込処理
	/// </summary>
	/// <param name="filePath">ファイルパス</param>
	/// <param name="addrList">宛先一覧情報</param>
	/// <returns>結果 0:正常終了、1:エラー発生、-1:処理中止</returns>
	public int ReadABKFile(string filePath, AddressList addrList, SettingInfo sInfo)
	{
		// The short overload has no use for the one-touch flag and DN table that the full overload
		// reports, so these locals exist only to fill its ref parameters.
		bool openAsOneTouch= false;
		System.Collections.Hashtable ht= new System.Collections.Hashtable();

		// Passes the full overload's result through unchanged, including 9007 when the file or the
		// import log cannot be opened.
		return ReadABKFile(filePath, addrList, sInfo, ref openAsOneTouch, ref ht);
	}
	#endregion

	#region " -メンバ関数非公開- "

	/// <summary>
	/// ABKファイル読込処理
	/// </summary>
	/// <param name="filePath">ファイルパス</param>
	/// <param name="addrList">宛先一覧情報</param>
	/// <returns>結果 0:正常終了、1:エラー発生、-1:処理中止</returns>
	public int ReadABKFile(string filePath, AddressList addrList, SettingInfo sInfo, ref bool openAsOneTouch, ref System.Collections.Hashtable ht) {
	  // The outer try exists so the trace-out entry in its finally is always written; the
	  // rethrowing catch adds no handling of its own.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

		// Holds each line as it is read; both passes reuse it.
		string fleVal = "";
		// The counters are reset on every call, so the 5001 summary covers only this file.
		this._dnCount = 0;
		this._dnErrCount = 0;
		// 設定データ情報オブジェクト
                this._SInfo = sInfo;
                                     //読込み機種によって、書込み時のファイルの文字コードが変わってくるので、
                                     //機種識別情報により、該当機種情報を取得する。
                this._MgInfo = this._SInfo.GetMachineGroup(addrList.MachineId);

		// ABKファイル開く
		System.IO.StreamReader srFile;
		// The stream is kept apart from the reader so the second pass can seek it back to the
		// start.
		System.IO.FileStream fsFile;
		try {
		  // Any exception from opening the file or creating the reader becomes return code 9007
		  // instead of propagating. At that point nothing has been logged and addrList is
		  // unchanged.
		  fsFile = System.IO.File.OpenRead(filePath);
		  // Default = SJISで読む
		  srFile = new System.IO.StreamReader(fsFile, System.Text.Encoding.Default);
		} catch {
		  // ファイルアクセス権限不可
		  return 9007;
		}
		// The DN map must start empty. Group members in the second pass are translated through it,
		// so entries left from an earlier read would redirect them.
		this._htOldDn.Clear();
		try {
		  this._maxCount = 0;

                  // mGroup and _MgInfo are both fetched for addrList.MachineId. _MgInfo supplies
                  // the field limits used by the setters; mGroup supplies the counts and address
                  // types read here.
                  MachineGroupInfo mGroup = sInfo.GetMachineGroup(addrList.MachineId);
		  // ソート表設定ファイルから数量を取得する
		  this._maxCount = int.Parse(_MgInfo.MaxAddressCount);
		  // One-touch lists take their capacity from MaxAddressCountOneTouch, all other lists from
		  // MaxAddressCount.
		  if (addrList.IsOneTouch) {
                    // ソート表設定ファイルから数量を取得する
			this._maxCount = int.Parse(mGroup.MaxAddressCountOneTouch);
		  }else{
                    this._maxCount = int.Parse(mGroup.MaxAddressCount);
		  }

		  // Each address-type code listed for the machine enables one file protocol. The flags are
		  // only ever set to true here, and SetFileAddr rejects a file record whose protocol has
		  // no flag.
		  foreach (string addrType in mGroup.AddressType) {
			if (addrType.Equals("80")){
			  this._enableSMB = true;
			}else if (addrType.Equals("81")){
			  this._enableFTP = true;
			}else if (addrType.Equals("82")){
			  this._enableIPX = true;
			}else if (addrType.Equals("83")){
			  this._enableWEBDAV = true;
			}
		  }

		  // ファイルの文字コード格納用
		  fleVal = srFile.ReadLine();

		  // ログファイル作成
		  if (!ImportLog.CreateLogFile()) {
			// If the import log cannot be created, the read stops with 9007 before any record is
			// looked at.
			return 9007;
		  }

		  this._sum = 0;
		  #region 1行ずつデータをチェック
		  // The line read just above is the first header line and is discarded, so this loop
		  // starts at the charset line.
		  do {
			fleVal = srFile.ReadLine();
			// A trailing empty line at the end of the file ends the pass. An empty line in the
			// middle is still processed; it matches no branch and is skipped.
			if (srFile.EndOfStream && string.IsNullOrEmpty(fleVal)) {
			  break;
			}
			// SubAddressBookNameから文字列を再編する
			if (CommonUtil.HasString(fleVal, "SubAddressBookName:")) {
			  // Takes the text after the first space found from index 2, which skips the space
			  // right after "#". For "# SubAddressBookName: Sales" the search finds the space
			  // after the colon and yields "Sales". The CharSet line is parsed the same way.
			  string strABKTitle = fleVal.Substring(fleVal.IndexOf(" ", 2) + 1);
			  // A name longer than MAX_ABKTITLE_SIZE (16 bytes) is cut to 16 bytes and logged with
			  // 5002, unless the character check also fails; then only 5003 is logged and the name
			  // is dropped. The check passes mask 7, the sum of the ASCII, half-width kana and
			  // SJIS weights 1, 2 and 4 used elsewhere, so all three classes are allowed.
			  bool isCut = false;
			  // 文字列の切り取り処理を行う
			  if (MAX_ABKTITLE_SIZE < CommonUtil.GetBytes(strABKTitle)) {
				// 文字列をMAX_ABKTITLE_SIZEで切る
				strABKTitle = CommonUtil.CutStringByte(strABKTitle, MAX_ABKTITLE_SIZE);
				// 文字列の切り取りのフラグをＯＮにする
				isCut = true;
			  }
			  // アドレス帳名称の文字コードが正しいかチェックする
			  if (!CommonUtil.ChkCode(7, strABKTitle)) {
				// アドレス帳名称を破棄する
				strABKTitle = "";
				// エラーログ出力
				ImportLog.WriteLog(Message.GetMessage("5003"));
			  }
			  else if (isCut) {
				// エラーログ出力(アドレス帳名称)
				ImportLog.WriteLog(Message.GetMessage("5002"));
			  }
			  // The name is stored even when it was truncated. When its characters failed the
			  // check it has already been replaced by an empty string.
			  addrList.AddressBookName = strABKTitle;
			}
			// ダミー行をチェック
			else if (CommonUtil.HasString(fleVal, "dn: fixed")) {
			  // This test must come before the general "dn:" test, because "dn: fixed" also
			  // contains "dn:". The marker is a header line, not a record, and it switches SetAddr
			  // to keeping the file's DNs.
			  this._saveAsOneTouch= true;
			}
			// dnでデータを再編する
			else if (CommonUtil.HasString(fleVal, "dn:")) {
			  // GetABKAddress reads further lines from srFile itself, up to the record's third
			  // objectclass line, so when it returns this loop resumes after that record. With
			  // isGroup false, group records are skipped here and left for the second pass.
			  int chk = GetABKAddress(srFile, fleVal, addrList, sInfo, false);
			  // -1 means an unknown object class or a full list. The read stops with 0 and keeps
			  // the addresses already added.
			  if (chk == -1) {
				// 処理中止
                                return 0;
			  }
			  else if (chk == 0) {
                // Result 0 covers a stored record, a skipped group record and a record cut off by
                // the end of the file.
                continue;
			  }
			  else {
				// Any other result (1) counts as one rejected record.
				this._dnErrCount++;
				// The comparison is strict, so up to 100 failures are tolerated and the 101st
				// stops the read after logging 5017 and the summary.
				if (MAX_IMPORT_ERROR_COUNT < this._dnErrCount) {
				  ImportLog.WriteLog(Message.GetMessage("5017"));
				  this._sum = this._dnCount + this._dnErrCount;
				  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
				  return 0;
				}
			  }
			}
			else if (CommonUtil.HasString(fleVal, "CharSet:"))
			{
			  // "# CharSet: UTF8" yields "UTF8" and sets flag 1; any other value, SJIS included,
			  // sets 0. Every Base64Decode uses this flag, so this header must come before the
			  // records, which is where the writer puts it.
			  if (fleVal.Substring(fleVal.IndexOf(" ", 2) + 1).Trim().Equals("UTF8"))
			  {
				this._rdCharSetFlag = "1";
			  }
			  else
			  {
				this._rdCharSetFlag = "0";
			  }
			}
		  } while (!srFile.EndOfStream);
		  #endregion

		  #region グループをデータ処理
		  // Moves the underlying stream back to the start for the group pass. Groups are read last
		  // so every member DN can be looked up among the addresses the first pass added.
		  fsFile.Seek(0, System.IO.SeekOrigin.Begin);
		  do {
			fleVal = srFile.ReadLine();
			// dnでデータを再編する
			if (CommonUtil.HasString(fleVal, "dn:") && !CommonUtil.HasString(fleVal, "dn: fixed")) {
			  // With isGroup true, GetABKAddress skips every non-group record, since the first
			  // pass already stored them.
			  int chk = GetABKAddress(srFile, fleVal, addrList, sInfo, true);
			  if (chk == -1) {
				// 処理中止
				return 0;
			  }
			  else if (chk != 0) {
				// Rejected groups add to the same error count, so the limit of 100 covers both
				// passes together.
				this._dnErrCount++;
				if (MAX_IMPORT_ERROR_COUNT < this._dnErrCount) {
				  ImportLog.WriteLog(Message.GetMessage("5017"));
				  this._sum = this._dnCount + this._dnErrCount;
				  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
				  return 0;
				}
			  }
			}
		  } while (!srFile.EndOfStream);
		  #endregion
		  // ログに結果出力
		  this._sum = this._dnCount + this._dnErrCount;
		  // Reached only when both passes finish. Early stops log the summary themselves, except
		  // the stop for an unknown object class, which logs only 5004.
		  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		}
		catch {
		  // ファイルアクセスエラー
		  throw;
		}
		finally {
		  // The DN map is cleared on every exit, so it links group members to renumbered DNs only
		  // within one call.
		  _htOldDn.Clear();

		  // The ref outputs are assigned in finally, so the caller gets them on early returns too.
		  // When an exception is thrown they are still set, but the exception keeps propagating.
		  openAsOneTouch = this._openAsOneTouch;
		  // Hashtable is a reference type, so the caller receives this instance's table itself.
		  ht = this._ht;
		  // ファイルクローズ
		  srFile.Close();
		}
	  }
	  catch {
		throw;
	  }
	  finally {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  // A full read and an early stop both return 0. The counts in the import log tell them apart.
	  return 0;
	}

	/// <summary>
	/// ABKデータから本体登録データを抽出する
	/// </summary>
	/// <param name="srFile">ファイルオブジェクト</param>
	/// <param name="fleVal">dn行から取得したデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <param name="sInfo">アドレス情報</param>
	/// <returns></returns>
	private int GetABKAddress(System.IO.StreamReader srFile, string fleVal, AddressList addrList, SettingInfo sInfo, bool isGroup) {
	  // Collects one record's lines into addrVal, starting with its dn line, and decides the
	  // record's type from its third objectclass line. Returns 0 for skipped or cut-off records,
	  // -1 to stop the whole read, and otherwise the setter's result.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

		// Lines are kept exactly as read, including continuation lines that start with a space;
		// GetLongData joins those later.
		System.Collections.Generic.List<string> addrVal = new System.Collections.Generic.List<string>();
		string readVal = fleVal;
		// ObjectClass出現回数
		int ocCount = 0;

		do {
		  addrVal.Add(readVal);
		  if (CommonUtil.HasString(readVal, "objectclass:")) {
			// ObjectClass出現回数加算
			// 起因：日本語にするとき、データ格納順が変わったため、
			//       検索数を3にする
			ocCount++;
			// The writer emits objectclass lines in the order top, extensibleobject, then the
			// type-specific one, so the third occurrence carries the type. Lines after it are not
			// read here and stay in srFile for the caller's loop.
			if (ocCount >= 3) {
			  // addrType values 1 to 6 are local to this class and pick the setter in
			  // SetAddressData. The tests run in order; neither "g3fax" nor "ipfax" contains
			  // "ifax", so each is matched by its own text.
			  int addrType = 0;
                // ObjectClass設定データからアドレス種別の判定を行う
			  if (CommonUtil.HasString(readVal, "email")) {
				// E-mail宛先
				addrType = 1;
			  }
			  else if (CommonUtil.HasString(readVal, "ifax")) {
				// I-FAX宛先
				addrType = 2;
			  }
			  else if (CommonUtil.HasString(readVal, "g3fax")) {
				// Fax宛先
				addrType = 3;
			  }
			  else if (CommonUtil.HasString(readVal, "remotefilesystem")) {
				// File宛先
				addrType = 4;
			  }
			  else if (CommonUtil.HasString(readVal, "groupofids")) {
				// Group宛先
				addrType = 5;
			  }else if (CommonUtil.HasString(readVal, "ipfax")) {
				// IP-FAX宛先
				addrType = 6;
			  }
			  else {
				// エラーログ出力
				ImportLog.WriteLog(Message.GetMessage("5004"));
				// 処理中止
				return -1;
			  }

			  // Each pass takes only its own kind of record. The first skips groups and the second
			  // skips everything else, both returning 0, so a skipped record never counts as an
			  // error.
			  if(isGroup){
                  if (addrType!=5){
					return 0;
				  }
				}else{
                  if (addrType==5){
					return 0;
				  }
				}
			  // The gathered lines, from dn through the third objectclass, go to the type's
			  // setter.
			  return SetAddressData(addrVal, addrList, addrType, sInfo);
			}
		  }
		  // Reading here advances the caller's reader. A record that reaches the end of the file
		  // before its third objectclass line is dropped with 0 and no log entry.
		  readVal = srFile.ReadLine();
		  if (srFile.EndOfStream && string.IsNullOrEmpty(readVal)) {
			return 0;
		  }
		} while (ocCount < 3);

		return 0;
	  }
	  catch {
		throw;
	  }
	  finally {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	}

	/// <summary>
	/// アドレス種別毎の本体登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <param name="addrType">アドレス種別情報</param>
	/// <returns></returns>
	private int SetAddressData(System.Collections.Generic.List<string> addrVal, AddressList addrList, int addrType, SettingInfo sInfo) {
	  // Dispatches on the addrType chosen by GetABKAddress. Every known type goes to a setter that
	  // returns 0, 1 or -1; an unknown type logs 5004 and returns -1 to stop the read.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		int ret = 0;

		if (addrType == 1) {
		  ret = SetEMailAddr(addrVal, addrList, sInfo);
		}
		else if (addrType == 2) {
		  ret = SetIFaxAddr(addrVal, addrList, sInfo);
		}
		else if (addrType == 3) {
		  ret = SetFaxAddr(addrVal, addrList, sInfo);
		}
		else if (addrType == 4) {
		  ret = SetFileAddr(addrVal, addrList, sInfo);
		}
		else if (addrType == 5) {
		  ret = SetGroupAddr(addrVal, addrList, sInfo);
		}else if (addrType == 6) {
		  ret = SetIPFaxAddr(addrVal, addrList, sInfo);
		}
		else {
		  ImportLog.WriteLog(Message.GetMessage("5004"));
		  return -1;
		}
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return ret;
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	/// E-mail宛先登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetEMailAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo) {
	  // Creates an empty EMailAddress and fills it through emailSeting, which also adds it to
	  // addrList when every check passes.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// Ｅメールアドレスクラス設定
		EMailAddress mailAddr = new EMailAddress();

		return emailSeting(addrVal, addrList, sInfo, ref mailAddr);
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	/// E-mailデータ設定
	/// </summary>
	/// <param name="addrVal"></param>
	/// <param name="addrList"></param>
	/// <param name="sInfo"></param>
	/// <param name="mailAddr">Ｅメールアドレスクラス</param>
	/// <returns></returns>
	private int emailSeting(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo, ref EMailAddress mailAddr) {
	  // The shared fields (dn, uuid, names, access code, object classes) are filled first. Their
	  // result is acted on only after the permission check below.
	  int chk = SetAddr(addrVal, mailAddr, addrList, sInfo);

	  // アクセスコードを反映する
	  mailAddr.AccesscodeEnable = addrList.AccesscodeEnable;
	  // When the list does not allow e-mail destinations, the record is rejected with 1 and 5005
	  // is logged, whatever SetAddr returned.
	  if (!addrList.EmailEnable) {
		// Ｅメール宛先禁止
		ImportLog.WriteLog(Message.GetMessage("5005", "[" + mailAddr.Cn + "]"));
		return 1;
	  }

	  // A failed shared field rejects the record before any type-specific line is examined.
	  if (chk != 0) {
		return chk;
	  }
	  // Ｅメールアドレス以外のデータの確認(アドレス種別固有の項目)
	  foreach (string readVal in addrVal) {

		// errCode, errName and errValue start empty for each line. A non-empty errCode after the
		// branches causes a log entry; if chk is 1 at that point, the record is rejected.
		string errCode = "";
		string errName = "";
		string errValue = "";
		bool stop = false;
		#region ＥEメールアドレス
		if (CommonUtil.HasString(readVal, "mailaddress:")) {
		  // メールアドレスの格納元情報を取得する
		  errValue = GetLongData(addrVal, readVal);
		  // GetLongData joins the continuation lines. The value is the text after the first space,
		  // so "mailaddress:: abc" gives "abc"; it is decoded below only when the key has the
		  // double colon.
		  errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

		  // 文字コードをデコードする
		  if (CommonUtil.HasString(readVal, "mailaddress::")) {
		  // Decoded with the charset flag taken from the CharSet header.
		  errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
		  }

		  // 宛先登録データが存在しない場合、エラー
		  if (string.IsNullOrEmpty(errValue)) {
			// An empty address is an error. A later check in this block may replace the message
			// code, but nothing resets chk, so the record is rejected either way.
			errCode = "5006";
			errName = "Eメールアドレス";
			chk = 1;
		  }
		  // bool型が大文字小文字が区別されないため、わざと落とす
		  bool isCut = false;
		  // ソート表設定ファイルから宛先文字数最大値を取得する
		  if (_MgInfo.Mailaddress.Enable != 1){
			// When the machine group does not enable this field, MaxLength is set to the library
			// default, so the comparison below always has a limit.
			_MgInfo.Mailaddress.MaxLength = CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES;
		  }
		  // Lengths are compared in bytes from CommonUtil.GetBytes. With a limit of 64, a 70-byte
		  // value is cut to the limit by CutStringByte and only warned about with 5007; the record
		  // is still added.
		  if (_MgInfo.Mailaddress.MaxLength < CommonUtil.GetBytes(errValue)) {
			// 文字列をソート表設定ファイルから取得した最大値で切る
			errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Mailaddress.MaxLength);
			// 文字列の切り取りのフラグをＯＮにする
			isCut = true;
		  }
		  // 宛先登録情報にASCIIの設定がされていない場合、エラー
		  if (!CommonUtil.ChkCode(_MgInfo.Mailaddress.CharAscii + _MgInfo.Mailaddress.CharHankakuKana * 2 + _MgInfo.Mailaddress.CharSJIS * 4, errValue)) {
			// E-mailアドレスを破棄する
			errValue = "";
			// エラーログ出力(宛先情報)
			errCode = "5008";
			// Reached when ChkCode rejects the value under the mask CharAscii + 2 ×
			// CharHankakuKana + 4 × CharSJIS, for example 1 for ASCII only or 7 for all three
			// classes. The value is discarded and the record is rejected.
			errName = "Eメールアドレス";
			chk = 1;
		  }
		  // 文字列切り取りの場合、エラー
		  else if (isCut) {
			// エラーログ出力
			errCode = "5007";
			// Truncation on its own logs 5007 but leaves chk unchanged, so it is only a warning.
			errName = "Eメールアドレス";
		  }

		  mailAddr.MailAddress = errValue;
		}
		#endregion
		#region データ分割
		else if (CommonUtil.HasString(readVal, "enablepartial:")) {
			// データ分割の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			// A missing value leaves Enablepartial unset. Only the exact lowercase strings true
			// and false are accepted; anything else rejects the record with 5009.
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("true") == 0 || errValue.CompareTo("false") == 0) {
				mailAddr.Enablepartial = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5009";
				errName = "データ分割";
				chk = 1;
			  }
			}
		}
		#endregion
		#region プロトコル（編集は出来ない）で格納して
		else if (CommonUtil.HasString(readVal, "protocol:")) {
			// プロトコルの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			// The protocol is stored as written, with no check.
			mailAddr.Protocol = errValue;
		}
		#endregion
		// エラーログ出力
		if (!string.IsNullOrEmpty(errCode)) {
		  // Messages name the record by the Cn that SetAddr stored and name the field by errName.
		  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + mailAddr.Cn + "]", "[" + errName + "]"));
		  if (chk == 1) {
			// 処理中止
			return 1;
		  }
		}
		if (stop) {
		  // 処理中止
		  return -1;
		}
	  }
	  // ワンタッチは空いてるDNを取得
	  if (addrList.IsOneTouch && addrList.GetAddressFromDn(mailAddr.Dn) != null) {
		// In a one-touch list, a DN already in use is moved to a free slot from GetFreeDnOntouch.
		// The old DN is mapped to the new one in _htOldDn, so group members that refer to the old
		// DN still resolve in the second pass.
		string newDn = addrList.GetFreeDnOntouch();
		if (this._saveAsOneTouch) {
		  // Logged only for files with the fixed marker. The slot is shown zero-padded to three
		  // digits, so DN "7" appears as ﾜﾝﾀｯﾁ007; int.Parse expects the free DN to be numeric.
		  ImportLog.WriteLog(Message.GetMessage("5015", "[" + mailAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
		}
		this._htOldDn[mailAddr.Dn]= newDn;
		mailAddr.Dn= newDn;
	  }

	  // 数量の確認
	  if (this._maxCount <= addrList.GetCountAll()) {
		// エラーログ出力
		ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
		// Capacity is checked before adding. With a limit of 500 and 500 addresses already
		// present, the record is refused and the whole read stops with -1 after the limit message
		// and the summary.
		this._sum = this._dnCount + this._dnErrCount;
		ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		// 処理中止
		return -1;
	  }

	  // 情報格納
	  addrList.AddAdress(mailAddr);
	  // Only records actually added are counted; a record that only had truncation warnings counts
	  // as added.
	  this._dnCount++;
	  DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, "SetEMailAddr");
	  return chk;
	}

	/// <summary>
	/// I-FAX宛先登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetIFaxAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo) {
	  // Same flow as the e-mail setter: shared fields, permission check, type-specific keys, DN
	  // reassignment, capacity check, then add. I-FAX has more keys, several of them limited to
	  // fixed values.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// I-FAXアドレスクラス設定
		IFaxAddress ifaxAddr = new IFaxAddress();

		int chk = SetAddr(addrVal, ifaxAddr, addrList, sInfo);

		// アクセスコードを反映する
		ifaxAddr.AccesscodeEnable = addrList.AccesscodeEnable;
		// IfaxEnable false rejects every I-FAX record with 5005.
		if (!addrList.IfaxEnable) {
		  // I-FAX宛先禁止
		  ImportLog.WriteLog(Message.GetMessage("5005", "[" + ifaxAddr.Cn + "]"));
		  return 1;
		}

		if (chk != 0) {
		  return chk;
		}
		// I-FAXアドレス以外のデータの確認(アドレス種別固有の項目)
		foreach (string readVal in addrVal) {
		  string errCode = "";
		  string errName = "";
		  string errValue = "";
		  bool stop = false;
		  #region I-FAXアドレス
		  if (CommonUtil.HasString(readVal, "mailaddress:")) {
			// メールアドレスの格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "mailaddress::")) {
			errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// 宛先登録データが存在しない場合、エラー
			if (string.IsNullOrEmpty(errValue)) {
			  errCode = "5006";
			  errName = "Iファクスアドレス";
			  chk = 1;
			}
			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			// 機種識別情報の宛先情報にアカウントが無効されたときには文字数のMaxは128を設定
			if (_MgInfo.MailaddressIfax.Enable != 1) {
			  _MgInfo.MailaddressIfax.MaxLength = CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES;
			}

			if (_MgInfo.MailaddressIfax.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.MailaddressIfax.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.MailaddressIfax.CharAscii + _MgInfo.MailaddressIfax.CharHankakuKana * 2 + _MgInfo.MailaddressIfax.CharSJIS * 4, errValue)) {
			  // E-mailアドレスを破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "Iファクスアドレス";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "Iファクスアドレス";
			}
			ifaxAddr.MailAddress = errValue;
		  }
		  #endregion
		  #region 宛先（件名）
		  else if (CommonUtil.HasString(readVal, "transsvcstr1:")) {
			// 宛先情報の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			// The two template texts go through the same decode, truncate and character-check
			// steps as the address, but an empty value is allowed and stored as empty.
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "transsvcstr1::")) {
			errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先件名文字数最大値を取得する
			if (_MgInfo.Transsvcstr1.Enable != 1) {
			  _MgInfo.Transsvcstr1.MaxLength = CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES;
			}
			if (_MgInfo.Transsvcstr1.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Transsvcstr1.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報に文字列の設定がされていない場合、エラー（ＡＳＣＩＩ、半角カナ、全角）
			if (!CommonUtil.ChkCode(_MgInfo.Transsvcstr1.CharAscii + _MgInfo.Transsvcstr1.CharHankakuKana * 2 + _MgInfo.Transsvcstr1.CharSJIS * 4, errValue)) {
			  // 宛先件名を破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "定型文１";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "定型文１";
			}
			ifaxAddr.Transsvcstr1 = errValue;
		  }
		  #endregion
		  #region 宛先（メッセージ）
		  else if (CommonUtil.HasString(readVal, "transsvcstr2:")) {
			// 宛先情報の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "transsvcstr2::")) {
			errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先件名文字数最大値を取得する
			if (_MgInfo.Transsvcstr2.Enable != 1) {
			  _MgInfo.Transsvcstr2.MaxLength = CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES;
			}
			if (_MgInfo.Transsvcstr2.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Transsvcstr2.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報に文字列の設定がされていない場合、エラー（ＡＳＣＩＩ、半角カナ、全角）
			if (!CommonUtil.ChkCode(_MgInfo.Transsvcstr2.CharAscii + _MgInfo.Transsvcstr2.CharHankakuKana * 2 + _MgInfo.Transsvcstr2.CharSJIS * 4, errValue)) {
			  // 宛先件名を破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "定型文２";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "定型文２";
			}
			ifaxAddr.Transsvcstr2 = errValue;
		  }
		  #endregion
		  #region モード選択
		  else if (CommonUtil.HasString(readVal, "ifaxmode:")) {
			// I-FAXモード選択の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			// Empty values are ignored. ifaxmode must be exactly simple or full; any other value
			// rejects the record with 5010.
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("simple") == 0 || errValue.CompareTo("full") == 0) {
				ifaxAddr.Ifaxmode = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "モード選択";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region サーバー経由送信
		  else if (CommonUtil.HasString(readVal, "ifaxdirectmode:")) {
			// I-FAX通信方法の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("true") == 0 || errValue.CompareTo("false") == 0) {
				ifaxAddr.Ifaxdirectmode = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "サーバを経由する";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region カラー受信
		  else if (CommonUtil.HasString(readVal, "documenttype:")) {
			// I-FAX速度の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			// The value is lower-cased first, so "BW" or "Mixed" are accepted and stored in lower
			// case.
			errValue = errValue.ToLower();
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("bw") == 0 || errValue.CompareTo("mixed") == 0) {
				ifaxAddr.Documenttype = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "カラー受信";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 用紙サイズ
		  else if (CommonUtil.HasString(readVal, "bwpapersize:")) {
			// 用紙サイズの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			errValue = errValue.ToLower();
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("a4") == 0 || errValue.CompareTo("b4") == 0 || errValue.CompareTo("a3") == 0) {
				// Stored through SetBwpapersize rather than a property. The writer reads the
				// values back as a list with GetBwpapersize and writes one line per entry.
				ifaxAddr.SetBwpapersize(errValue);
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "用紙サイズ";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 圧縮方式
		  else if (CommonUtil.HasString(readVal, "bwcompressiontype:")) {
			// 圧縮方式の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			errValue = errValue.ToLower();
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("mh") == 0 || errValue.CompareTo("mr") == 0 || errValue.CompareTo("mmr") == 0) {
				ifaxAddr.SetBwcompressiontype(errValue);
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "圧縮方式";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 表面設定（白黒領域）
		  else if (CommonUtil.HasString(readVal, "bwpixeltype:")) {
			// 表面設定の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			// Stored without any check, like the other pixel-type and bits-per-pixel keys.
			ifaxAddr.Bwpixeltype = errValue;
		  }
		  #endregion
		  #region 面密度設定（白黒領域）
		  else if (CommonUtil.HasString(readVal, "bwbitsperpixel:")) {
			// 面密度設定の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			ifaxAddr.Bwbitsperpixel = errValue;
		  }
		  #endregion
		  #region 解像度
		  else if (CommonUtil.HasString(readVal, "bwresolution:")) {
			// 解像度の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("200x100") == 0 || errValue.CompareTo("200x200") == 0 || errValue.CompareTo("200x400") == 0 || errValue.CompareTo("300x300") == 0 || errValue.CompareTo("400x400") == 0 || errValue.CompareTo("600x600") == 0) {
				// Keeps the first digit of each side: "200x100" becomes "21" and "600x600" becomes
				// "66". These values are not lower-cased, so the match is case-sensitive.
				errValue = errValue.Substring(0, 1) + errValue.Substring(4, 1);
				ifaxAddr.SetBwresolution(errValue);
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "解像度";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 用紙サイズ
		  else if (CommonUtil.HasString(readVal, "clpapersize:")) {
			// 用紙サイズの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			errValue = errValue.ToLower();
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("a4") == 0 || errValue.CompareTo("b4") == 0 || errValue.CompareTo("a3") == 0) {
				ifaxAddr.SetClpapersize(errValue);
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "用紙サイズ（カラー）";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 圧縮方式
		  else if (CommonUtil.HasString(readVal, "clcompressiontype:")) {
			// 圧縮方式の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			// Unlike the black-and-white compression type, the colour compression type is stored
			// without a check.
			ifaxAddr.Clcompressiontype = errValue;
		  }
		  #endregion
		  #region 表面設定（カラー領域）
		  else if (CommonUtil.HasString(readVal, "clpixeltype:")) {
			// 表面設定の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			ifaxAddr.Clpixeltype = errValue;
		  }
		  #endregion
		  #region 面密度設定（カラー領域）
		  else if (CommonUtil.HasString(readVal, "clbitsperpixel:")) {
			// 面密度設定の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			ifaxAddr.Clbitsperpixel = errValue;
		  }
		  #endregion
		  #region 解像度
		  else if (CommonUtil.HasString(readVal, "clresolution:")) {
			// 解像度の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("100x100") == 0 || errValue.CompareTo("200x200") == 0 || errValue.CompareTo("300x300") == 0 || errValue.CompareTo("400x400") == 0 || errValue.CompareTo("600x600") == 0) {
				// Colour resolutions accept 100x100 but not 200x100. They are stored in the same
				// two-digit form, so "100x100" becomes "11".
				errValue = errValue.Substring(0, 1) + errValue.Substring(4, 1);
				ifaxAddr.SetClresolution(errValue);
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "解像度（カラー）";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region データ分割
		  else if (CommonUtil.HasString(readVal, "enablepartial:")) {
			// データ分割の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("true") == 0 || errValue.CompareTo("false") == 0) {
				ifaxAddr.Enablepartial = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "データ分割";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region プロトコル（編集は出来ない）で格納して
		  else if (CommonUtil.HasString(readVal, "protocol:")) {
			// プロトコルの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			ifaxAddr.Protocol = errValue;
		  }
		  #endregion
		  // エラーログ出力
		  if (!string.IsNullOrEmpty(errCode)) {
			ImportLog.WriteLog(Message.GetMessage(errCode, "[" + ifaxAddr.Cn + "]", "[" + errName + "]"));
			if (chk == 1) {
			  // 処理中止
			  return 1;
			}
		  }
		  if (stop) {
			// 処理中止
			return -1;
		  }
		}

		// ワンタッチは空いてるDNを取得
		if (addrList.IsOneTouch && addrList.GetAddressFromDn(ifaxAddr.Dn) != null) {
		  string newDn = addrList.GetFreeDnOntouch();
		  if (this._saveAsOneTouch) {
			ImportLog.WriteLog(Message.GetMessage("5015", "[" + ifaxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
		  }
		  this._htOldDn[ifaxAddr.Dn]= newDn;
		  ifaxAddr.Dn= newDn;
		}
		
		// 数量の確認
		if (this._maxCount <= addrList.GetCountAll()) {
		  // エラーログ出力
		  ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
		  this._sum = this._dnCount + this._dnErrCount;
		  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		  // 処理中止
		  return -1;
		}

		// 情報格納
		addrList.AddAdress(ifaxAddr);
		this._dnCount++;
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return chk;
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	/// Fax宛先登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetFaxAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo) {
	  // Builds a FaxAddress. The number is checked by ChkFaxNo and the F-code and password by
	  // ChkPass, and these fields are never Base64-decoded.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// FAXアドレスクラス設定
		FaxAddress faxAddr = new FaxAddress();

		int chk = SetAddr(addrVal, faxAddr, addrList, sInfo);

		// アクセスコードを反映する
		faxAddr.AccesscodeEnable = addrList.AccesscodeEnable;
		// FaxEnable is compared as a number; 0 means fax destinations are not allowed in this
		// list.
		if (addrList.FaxEnable==0){
		  // Fax宛先禁止
		  ImportLog.WriteLog(Message.GetMessage("5005", "[" + faxAddr.Cn + "]"));
		  return 1;
		}

		if (chk != 0) {
		  return chk;
		}
		// Faxアドレス以外のデータの確認(アドレス種別固有の項目)
		foreach (string readVal in addrVal) {
		  string errCode = "";
		  string errName = "";
		  string errValue = "";
		  bool stop = false;
		  #region ファクス番号
		  if (CommonUtil.HasString(readVal, "dialdata:")) {
			// ファクス番号の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 宛先登録データが存在しない場合、エラー
			if (string.IsNullOrEmpty(errValue)) {
			  errCode = "5006";
			  errName = "ファクス番号";
			  chk = 1;
			}
			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.Dialdata.Enable != 1) {
			  // When the field is not enabled, the fax number may be up to 120 bytes.
			  _MgInfo.Dialdata.MaxLength = 120;
			}
			if (_MgInfo.Dialdata.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Dialdata.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 半角数字・記号以外が入っている場合、エラー
			if (!CommonUtil.ChkFaxNo(errValue)) {
			  // ファクス番号を破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  // ChkFaxNo runs after truncation, so a value that was cut is checked in its cut
			  // form. A failure discards the number and rejects the record.
			  errName = "ファクス番号";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "ファクス番号";
			}
			faxAddr.Dialdata = errValue;
		  }
		  #endregion
		  #region Fコード
		  else if (CommonUtil.HasString(readVal, "sub:")) {
			// Fコードの格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.Sub.Enable != 1) {
			  _MgInfo.Sub.MaxLength = CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES;
			}
			if (_MgInfo.Sub.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Sub.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// パスワードの設定が半角数字しか設定していない場合、エラー
			if (!CommonUtil.ChkPass(errValue)) {
			  // Fコードを破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "Fコード";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "Fコード";
			}
			faxAddr.Sub = errValue;
		  }
		  #endregion
		  #region ｻﾌﾞｱﾄﾞﾚｽ通信暗証番号
		  else if (CommonUtil.HasString(readVal, "pwd:")) {
			// ｻﾌﾞｱﾄﾞﾚｽ通信暗証番号の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.Pwd.Enable != 1) {
			  _MgInfo.Pwd.MaxLength = CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES;
			}
			if (_MgInfo.Pwd.MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Pwd.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// パスワードの設定が半角数字しか設定していない場合、エラー
			if (!CommonUtil.ChkPass(errValue)) {
			  // パスワードを破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "パスワード";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "パスワード";
			}
			faxAddr.Pwd = errValue;
		  }
		  #endregion
		  #region スピード
		  else if (CommonUtil.HasString(readVal, "txstartspeed:")) {
			// スピードの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			if (!string.IsNullOrEmpty(errValue)) {
			  // Only the four listed speeds are accepted. A bad speed uses message 5009, while the
			  // other enumerated fax keys use 5010.
			  if (errValue.CompareTo("4800") == 0 || errValue.CompareTo("9600") == 0 || errValue.CompareTo("14400") == 0 || errValue.CompareTo("33600") == 0) {
				faxAddr.Txstartspeed = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5009";
				errName = "スピード";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 国際送信
		  else if (CommonUtil.StartsWithString(readVal, "commode:")) {
			// 国際送信の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			// commode is matched with StartsWithString because the IP-FAX key "uricommode:" also
			// contains "commode:". Accepted values are domestic and international1 to
			// international3.
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("domestic") == 0 || errValue.CompareTo("international1") == 0 || errValue.CompareTo("international2") == 0 || errValue.CompareTo("international3") == 0) {
				faxAddr.Commode = errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "国際送信";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region 回線選択  line1-8, auto
		  else if (CommonUtil.HasString(readVal, "lineselect:")) {
			// 回線選択の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			// Any lineselect line first resets the value to line1. An empty or unknown value then
			// keeps line1 without a log entry, unlike the other enumerated keys.
			faxAddr.Lineselect = "line1";

			if (!string.IsNullOrEmpty(errValue)) {
			  // 仕様に定められている値だけセットし、定められていない値の場合line1とする。
			  if (errValue.CompareTo("line1") == 0 || errValue.CompareTo("line2") == 0 || errValue.CompareTo("line3") == 0 || errValue.CompareTo("line4") == 0
						 || errValue.CompareTo("line5") == 0 || errValue.CompareTo("line6") == 0 || errValue.CompareTo("line7") == 0 || errValue.CompareTo("line8") == 0
						 || errValue.CompareTo("auto") == 0) {
				faxAddr.Lineselect = errValue;
			  }
			}
		  }
		  #endregion
		  #region ECM送信
		  else if (CommonUtil.HasString(readVal, "faxprotocol:")) {
			// ECM送信の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			// This branch must come before the generic protocol branch, because "faxprotocol:"
			// contains "protocol:" and the else-if chain takes the first match.
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("ecm") == 0 || errValue.CompareTo("g3") == 0 || errValue.CompareTo("g4") == 0) {
				faxAddr.Faxprotocol= errValue;
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "ECM送信";
				chk = 1;
			  }
			}
		  }
		  else if (CommonUtil.HasString(readVal, "ecm:")) {
			// 国際送信の格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			if (!string.IsNullOrEmpty(errValue)) {
			  if (errValue.CompareTo("true") == 0 || errValue.CompareTo("false") == 0) {
				// The boolean ecm key maps true to "ecm" and false to "g3", values that
				// faxprotocol also accepts. If both keys are present, the later line wins.
				if (errValue.CompareTo("true") == 0) {
				  faxAddr.Faxprotocol = "ecm";
				} else {
				  faxAddr.Faxprotocol = "g3";
				}
			  }
			  else {
				// 宛先情報をleft(右の場合right)でセットする
				errCode = "5010";
				errName = "ECM送信";
				chk = 1;
			  }
			}
		  }
		  #endregion
		  #region プロトコル（編集は出来ない）で格納して
		  else if (CommonUtil.HasString(readVal, "protocol:")) {
			// プロトコルの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			faxAddr.Protocol = errValue;
		  }
		  #endregion
		  // エラーログ出力
		  if (!string.IsNullOrEmpty(errCode)) {
			ImportLog.WriteLog(Message.GetMessage(errCode, "[" + faxAddr.Cn + "]", "[" + errName + "]"));
			if (chk == 1) {
			  // 処理中止
			  return 1;
			}
		  }
		  if (stop) {
			// 処理中止
			return -1;
		  }
		}

		// ワンタッチは空いてるDNを取得
		if (addrList.IsOneTouch && addrList.GetAddressFromDn(faxAddr.Dn) != null) {
		  string newDn = addrList.GetFreeDnOntouch();
		  if (this._saveAsOneTouch) {
			ImportLog.WriteLog(Message.GetMessage("5015", "[" + faxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
		  }
			this._htOldDn[faxAddr.Dn]= newDn;
		  faxAddr.Dn= newDn;
		}

		// 数量の確認
		if (this._maxCount <= addrList.GetCountAll()) {
		  // エラーログ出力
		  ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
		  this._sum = this._dnCount + this._dnErrCount;
		  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		  // 処理中止
		  return -1;
		}

		// 情報格納
		addrList.AddAdress(faxAddr);
		this._dnCount++;
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return chk;
	  }
	  catch {
		throw;
	  }
	}

        /// <summary>
        /// IP-FAX宛先登録データを格納する
        /// </summary>
        /// <param name="addrVal">アドレス種別毎のデータ</param>
        /// <param name="addrList">アドレス情報</param>
        /// <returns></returns>
    private int SetIPFaxAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo)
    {
        // Builds an IPFaxAddress. Fax fields are checked against the _ip variants of the limits,
        // and URI settings are added. There is no ecm key here, only faxprotocol.
        try
        {
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // IP-FAXアドレスクラス設定
            IPFaxAddress ipfaxAddr = new IPFaxAddress();

            int chk = SetAddr(addrVal, ipfaxAddr, addrList, sInfo);

            // アクセスコードを反映する
            ipfaxAddr.AccesscodeEnable = addrList.AccesscodeEnable;

            // IpfaxEnable 0 rejects the record with 5005 before the shared result is looked at.
            if (addrList.IpfaxEnable == 0)
            {
                // Fax宛先禁止
                ImportLog.WriteLog(Message.GetMessage("5005", "[" + ipfaxAddr.Cn + "]"));
                return 1;
            }

            if (chk != 0) {
              return chk;
            }else{
			  // These defaults are set only for records whose shared fields passed; uriflag and
			  // uricommode lines overwrite them when present.
			  ipfaxAddr.Uriflag = this.DEFAULT_URI_FLAG;
			  ipfaxAddr.Uricommode = this.DEFAULT_URI_COM_MODE;
			}
            // Faxアドレス以外のデータの確認(アドレス種別固有の項目)
            foreach (string readVal in addrVal)
            {
                string errCode = "";
                string errName = "";
                string errValue = "";
                bool stop = false;
                #region ファクス番号
                if (CommonUtil.HasString(readVal, "dialdata:"))
                {
                    // ファクス番号の格納元情報を取得する
                    errValue = GetLongData(addrVal, readVal);
                    errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

                    // 宛先登録データが存在しない場合、エラー
                    if (string.IsNullOrEmpty(errValue))
                    {
                        errCode = "5006";
                        errName = "ファクス番号";
                        chk = 1;
                    }
                    // bool型が大文字小文字が区別されないため、わざと落とす
                    bool isCut = false;
                    // ソート表設定ファイルから宛先文字数最大値を取得する
                    if (_MgInfo.Dialdata_ip.Enable != 1) {
                      // Same 120-byte fallback as the fax number.
                      _MgInfo.Dialdata_ip.MaxLength = 120;
                    }
                    if (_MgInfo.Dialdata_ip.MaxLength < CommonUtil.GetBytes(errValue))
                    {
                        // 文字列をソート表設定ファイルから取得した最大値で切る
                        errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Dialdata_ip.MaxLength);
                        // 文字列の切り取りのフラグをＯＮにする
                        isCut = true;
                    }
                    // 半角数字・記号以外が入っている場合、エラー
                    if (!CommonUtil.ChkFaxNo(errValue))
                    {
                        // ファクス番号を破棄する
                        errValue = "";
                        // エラーログ出力(宛先情報)
                        errCode = "5008";
                        errName = "ファクス番号";
                        chk = 1;
                    }
                    // 文字列切り取りの場合、エラー
                    else if (isCut)
                    {
                        // エラーログ出力
                        errCode = "5007";
                        errName = "ファクス番号";
                    }
                    ipfaxAddr.Dialdata = errValue;
                }
                #endregion
                #region Fコード
                else if (CommonUtil.HasString(readVal, "sub:")) {
                  // Fコードの格納元情報を取得する
                  errValue = GetLongData(addrVal, readVal);
                  errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

                  // bool型が大文字小文字が区別されないため、わざと落とす
                  bool isCut = false;
                  // ソート表設定ファイルから宛先文字数最大値を取得する
                  if (_MgInfo.Sub_ip.Enable != 1) {
                    _MgInfo.Sub_ip.MaxLength = CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES;
                  }
                  if (_MgInfo.Sub_ip.MaxLength < CommonUtil.GetBytes(errValue)) {
                    // 文字列をソート表設定ファイルから取得した最大値で切る
                    errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Sub_ip.MaxLength);
                    // 文字列の切り取りのフラグをＯＮにする
                    isCut = true;
                  }
                  // パスワードの設定が半角数字しか設定していない場合、エラー
                  if (!CommonUtil.ChkPass(errValue)) {
                    // Fコードを破棄する
                    errValue = "";
                    // エラーログ出力(宛先情報)
                    errCode = "5008";
                    errName = "Fコード";
                    chk = 1;
                  }
                  // 文字列切り取りの場合、エラー
                  else if (isCut) {
                    // エラーログ出力
                    errCode = "5007";
                    errName = "Fコード";
                  }
                  ipfaxAddr.Sub = errValue;
                }
                #endregion
                #region ｻﾌﾞｱﾄﾞﾚｽ通信暗証番号
                else if (CommonUtil.HasString(readVal, "pwd:"))
                {
                    // ｻﾌﾞｱﾄﾞﾚｽ通信暗証番号の格納元情報を取得する
                    errValue = GetLongData(addrVal, readVal);
                    errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

                    // bool型が大文字小文字が区別されないため、わざと落とす
                    bool isCut = false;
                    // ソート表設定ファイルから宛先文字数最大値を取得する
                    if (_MgInfo.Pwd_ip.Enable != 1)
                    {
                        _MgInfo.Pwd_ip.MaxLength = CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES;
                    }
                    if (_MgInfo.Pwd_ip.MaxLength < CommonUtil.GetBytes(errValue))
                    {
                        // 文字列をソート表設定ファイルから取得した最大値で切る
                        errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Pwd_ip.MaxLength);
                        // 文字列の切り取りのフラグをＯＮにする
                        isCut = true;
                    }
                    // パスワードの設定が半角数字しか設定していない場合、エラー
                    if (!CommonUtil.ChkPass(errValue))
                    {
                        // パスワードを破棄する
                        errValue = "";
                        // エラーログ出力(宛先情報)
                        errCode = "5008";
                        errName = "パスワード";
                        chk = 1;
                    }
                    // 文字列切り取りの場合、エラー
                    else if (isCut)
                    {
                        // エラーログ出力
                        errCode = "5007";
                        errName = "パスワード";
                    }
                    ipfaxAddr.Pwd = errValue;
                }
                #endregion
                #region スピード
                else if (CommonUtil.HasString(readVal, "txstartspeed:"))
                {
                    // スピードの格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

                    if (!string.IsNullOrEmpty(errValue))
                    {
                        if (errValue.CompareTo("4800") == 0 || errValue.CompareTo("9600") == 0 || errValue.CompareTo("14400") == 0 || errValue.CompareTo("33600") == 0)
                        {
                            ipfaxAddr.Txstartspeed = errValue;
                        }
                        else
                        {
                            // 宛先情報をleft(右の場合right)でセットする
                            errCode = "5009";
                            errName = "スピード";
                            chk = 1;
                        }
                    }
                }
                #endregion
                #region 国際送信
                else if (CommonUtil.StartsWithString(readVal, "commode:"))
                {
                    // 国際送信の格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

                    if (!string.IsNullOrEmpty(errValue))
                    {
                        if (errValue.CompareTo("domestic") == 0 || errValue.CompareTo("international1") == 0 || errValue.CompareTo("international2") == 0 || errValue.CompareTo("international3") == 0)
                        {
                            ipfaxAddr.Commode = errValue;
                        }
                        else
                        {
                            // 宛先情報をleft(右の場合right)でセットする
                            errCode = "5010";
                            errName = "国際送信";
                            chk = 1;
                        }
                    }
                }
                #endregion
                #region 回線選択  line1-8, auto
                else if (CommonUtil.HasString(readVal, "lineselect:"))
                {
                    // 回線選択の格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
                    ipfaxAddr.Lineselect = "line1";

                    if (!string.IsNullOrEmpty(errValue))
                    {
                        // 仕様に定められている値だけセットし、定められていない値の場合line1とする。
                        if (errValue.CompareTo("line1") == 0 || errValue.CompareTo("line2") == 0 || errValue.CompareTo("line3") == 0 || errValue.CompareTo("line4") == 0
                            || errValue.CompareTo("line5") == 0 || errValue.CompareTo("line6") == 0 || errValue.CompareTo("line7") == 0 || errValue.CompareTo("line8") == 0
                            || errValue.CompareTo("auto") == 0)
                        {
                            ipfaxAddr.Lineselect = errValue;
                        }
                    }
                }
                #endregion
                #region URIフラグ
                else if (CommonUtil.StartsWithString(readVal, "uriflag:"))
                {
                    // URIフラグの格納元情報を取得する
                    errValue = GetLongData(addrVal, readVal);
                    // uriflag is taken as written, with no check that it is true or false.
                    errValue = errValue.Substring(errValue.IndexOf(" ") + 1);
                    ipfaxAddr.Uriflag = errValue;
                }
                #endregion
                #region URI
                else if (CommonUtil.StartsWithString(readVal, "uri:"))
                {
                    // URIの格納元情報を取得する
                    errValue = GetLongData(addrVal, readVal);
                    errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

                    // 宛先登録データが存在しない場合、エラー
                    if (string.IsNullOrEmpty(errValue))
                    {
                        errCode = "5006";
                        errName = "URI";
                        chk = 1;
                    }
                    // bool型が大文字小文字が区別されないため、わざと落とす
                    bool isCut = false;
                    // ソート表設定ファイルから宛先文字数最大値を取得する
                    if (_MgInfo.Uri_ip.Enable != 1) {
                    _MgInfo.Uri_ip.MaxLength = CommonUtil.REG_DEFAULT_URI_MAXBYTES;
                    }
                    if (_MgInfo.Uri_ip.MaxLength < CommonUtil.GetBytes(errValue))
                    {
                        // 文字列をソート表設定ファイルから取得した最大値で切る
                        errValue = CommonUtil.CutStringByte(errValue, _MgInfo.Uri_ip.MaxLength);
                        // 文字列の切り取りのフラグをＯＮにする
                        isCut = true;
                    }
                    // 半角数字・記号以外が入っている場合、エラー
                    if (!CommonUtil.ChkCode(1, errValue))
                    {
                        // URIを破棄する
                        errValue = "";
                        // エラーログ出力(宛先情報)
                        errCode = "5008";
                        // The URI must pass ChkCode with mask 1 (ASCII only), whatever the machine
                        // group's character settings are.
                        errName = "URI";
                        chk = 1;
                    }
                    // 文字列切り取りの場合、エラー
                    else if (isCut)
                    {
                        // エラーログ出力
                        errCode = "5007";
                        errName = "URI";
                    }
                    ipfaxAddr.Uri = errValue;
                }
                #endregion
                #region URI通信モード
                else if (CommonUtil.StartsWithString(readVal, "uricommode:"))
                {
                    // URI通信モードの格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

                    if (!string.IsNullOrEmpty(errValue))
                    {
                        // The accepted modes do not include the default ip_g3, so a record gets
                        // that value only from the default set after SetAddr; GetIPFaxABK leaves
                        // the line out for it.
                        if (errValue.CompareTo("ip_ngn") == 0 || errValue.CompareTo("ip_lsv") == 0
                            || errValue.CompareTo("ip_gw") == 0 || errValue.CompareTo("ip_ngnmnum") == 0)
                        {
                            ipfaxAddr.Uricommode = errValue;
                        }
                        else
                        {
                            // 宛先情報をleft(右の場合right)でセットする
                            errCode = "5010";
                            errName = "URI通信モード";
                            chk = 1;
                        }
                    }
                }
                #endregion
                #region ECM送信
                else if (CommonUtil.HasString(readVal, "faxprotocol:"))
                {
                    // ECM送信の格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

                    if (!string.IsNullOrEmpty(errValue))
                    {
                        if (errValue.CompareTo("ecm") == 0 || errValue.CompareTo("g3") == 0 || errValue.CompareTo("g4") == 0 )
                        {
                            ipfaxAddr.Faxprotocol = errValue;
                        }
						else
						{
						  errCode = "5010";
						  errName = "ECM送信";
						  chk = 1;
						}
                    }
                }
                #endregion
                #region プロトコル（編集は出来ない）で格納して
                else if (CommonUtil.HasString(readVal, "protocol:"))
                {
                    // プロトコルの格納元情報を取得する
                    errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
                    ipfaxAddr.Protocol = errValue;
                }
                #endregion
                // エラーログ出力
                if (!string.IsNullOrEmpty(errCode))
                {
                    ImportLog.WriteLog(Message.GetMessage(errCode, "[" + ipfaxAddr.Cn + "]", "[" + errName + "]"));
                    if (chk == 1)
                    {
                        // 処理中止
                        return 1;
                    }
                }
                if (stop)
                {
                    // 処理中止
                    return -1;
                }
            }

            // ワンタッチは空いてるDNを取得
            if (addrList.IsOneTouch && addrList.GetAddressFromDn(ipfaxAddr.Dn) != null)
            {
                string newDn = addrList.GetFreeDnOntouch();
                if (this._saveAsOneTouch) {
                  ImportLog.WriteLog(Message.GetMessage("5015", "[" + ipfaxAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
                }
                this._htOldDn[ipfaxAddr.Dn]= newDn;
                ipfaxAddr.Dn= newDn;
            }

            // 数量の確認
            if (this._maxCount <= addrList.GetCountAll())
            {
                // エラーログ出力
                ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
                this._sum = this._dnCount + this._dnErrCount;
                ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
                // 処理中止
                return -1;
            }

            // 情報格納
            addrList.AddAdress(ipfaxAddr);
            this._dnCount++;
            DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            return chk;
        }
        catch
        {
            throw;
        }
    }

	/// <summary>
	/// File宛先登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetFileAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo) {
	  // Builds a FileAddress in two loops. The first finds the protocol and maps it to an index
	  // from 0 to 3, which selects the per-protocol limits in _MgInfo and the machine support
	  // flag. The second reads host, path, user name, password and mask flag.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// FILEアドレスクラス設定
		FileAddress fileAddr = new FileAddress();

		int chk = SetAddr(addrVal, fileAddr, addrList, sInfo);

		// アクセスコードを反映する
		fileAddr.AccesscodeEnable = addrList.AccesscodeEnable;
		// FileEnable false rejects every file record with 5005.
		if (!addrList.FileEnable) {
		  // File宛先禁止
		  ImportLog.WriteLog(Message.GetMessage("5005", "[" + fileAddr.Cn + "]"));
		  return 1;
		}

		if (chk != 0) {
		  return chk;
		}
		// Stays 0 when the record has no protocol line, so such a record is checked with the FTP
		// limits and flag, and fileAddr.Protocol is not set here.
		int protocol = 0;
		#region プロトコル

		foreach (string readVal in addrVal) {
		  string errValue = "";
		  bool stop = false;
		  if (CommonUtil.HasString(readVal, "protocol:")) {
			// プロトコルの格納元情報を取得する
			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);

			// プロトコル不正時にエラー出力、プロトコル不存在時はエラーを出力しない
			if (!string.IsNullOrEmpty(errValue)) {
			  // Accepted protocols are ftp, smb, ipx and addonprotocol0225. Any other value logs
			  // 5010 and rejects the record at once.
			  if (errValue.CompareTo("ftp") == 0 || errValue.CompareTo("smb") == 0 || errValue.CompareTo("ipx") == 0 || errValue.CompareTo("addonprotocol0225") == 0)
			  {
				fileAddr.Protocol = errValue;
			  }
			  else {
				chk = 1;
				// 宛先情報をleft(右の場合right)でセットする
				ImportLog.WriteLog(Message.GetMessage("5010", "[" + fileAddr.Cn + "]", "[プロトコル]"));
				if (chk == 1) {
				  // 処理中止
				  return 1;
				}
			  }

			  // Index order is ftp 0, smb 1, ipx 2, addonprotocol0225 3. When there are several
			  // protocol lines, the last valid one decides.
			  switch (errValue){
				case "ftp":
				  protocol = 0;
				  break;
				case "smb":
				  protocol = 1;
				  break;
				case "ipx":
				  protocol = 2;
				  break;
				case "addonprotocol0225":
				  protocol = 3;
				  break;
				default:
				  break;
			  }
			}

		  }
		  if (stop) {
			// 処理中止
			return -1;
		  }
		}
		#endregion
		#region 機種別対応外の場合はエラーとしてはじく
		// && binds tighter than ||, so each protocol index is paired with its own flag; index 3
		// depends on _enableWEBDAV. The flags come from the machine's address types read in
		// ReadABKFile.
		if(protocol == 0 && !this._enableFTP||protocol == 1 && !this._enableSMB||protocol == 2 && !this._enableIPX||protocol == 3 && !this._enableWEBDAV){
		  // File宛先禁止
		  ImportLog.WriteLog(Message.GetMessage("5005", "[" + fileAddr.Cn + "]"));
		  return 1;
		}
		#endregion

		// fileAddrEX以外のデータの確認(アドレス種別固有の項目)
		foreach (string readVal in addrVal) {
		  string errCode = "";
		  string errName = "";
		  string errValue = "";
		  bool stop = false;
		  #region ホスト名
		  if (CommonUtil.HasString(readVal, "url:")) {
			// ホスト名の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "url::")) {
			errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// 宛先登録データが存在しない場合、エラー
			if (string.IsNullOrEmpty(errValue)) {
			  errCode = "5006";
			  errName = "ホスト名";
			  chk = 1;
			}
			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.UrlFile[protocol].Enable != 1) {
			  // Limits are indexed by the protocol found above, so each protocol can have its own
			  // host length and character set.
			  _MgInfo.UrlFile[protocol].MaxLength = CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES;
			}
			if (_MgInfo.UrlFile[protocol].MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.UrlFile[protocol].MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.UrlFile[protocol].CharAscii + _MgInfo.UrlFile[protocol].CharHankakuKana * 2 + _MgInfo.UrlFile[protocol].CharSJIS * 4, errValue)) {
			  // ホスト名を破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "ホスト名";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "ホスト名";
			}

			fileAddr.Url = errValue;
		  }
		  #endregion
		  #region パス
		  else if (CommonUtil.HasString(readVal, "path:")) {
			// パスの格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "path::")) {
				errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.PathFile[protocol].Enable != 1) {
			  _MgInfo.PathFile[protocol].MaxLength = CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES;
			}
			if (_MgInfo.PathFile[protocol].MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.PathFile[protocol].MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.PathFile[protocol].CharAscii + _MgInfo.PathFile[protocol].CharHankakuKana * 2 + _MgInfo.PathFile[protocol].CharSJIS * 4, errValue)) {
			  // パスを破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "パス";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "パス";
			}
			fileAddr.Path = errValue;
		  }
		  #endregion
		  #region ユーザ名
		  else if (CommonUtil.HasString(readVal, "username:")) {
			// ユーザ名の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "username::")) {
				errValue = CommonUtil.Base64Decode(errValue, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.UsernameFile[protocol].Enable != 1) {
			  // プロトコルがIPXまたは、FTPの場合
			  if (fileAddr.Protocol.CompareTo("ipx")==0 || fileAddr.Protocol.CompareTo("ftp")==0)
			  {
				// When the user name limit is not enabled, IPX and FTP fall back to 24 bytes and
				// other protocols to the library default. The test reads fileAddr.Protocol, the
				// string taken from the protocol line.
				_MgInfo.UsernameFile[protocol].MaxLength = 24;
			  }
			  else {
				_MgInfo.UsernameFile[protocol].MaxLength = CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES;
			  }
			}
			if (_MgInfo.UsernameFile[protocol].MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.UsernameFile[protocol].MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.UsernameFile[protocol].CharAscii + _MgInfo.UsernameFile[protocol].CharHankakuKana * 2 + _MgInfo.UsernameFile[protocol].CharSJIS * 4, errValue)) {
			  // ユーザ名を破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "ユーザ名";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "ユーザ名";
			}
			fileAddr.Username = errValue;
		  }
		  #endregion
		  #region パスワード
		  else if (CommonUtil.HasString(readVal, "pwd:")) {
			// パスワードの格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			// A bare "pwd:" line has no space; IndexOf(" ") + 1 would be 0 and return the whole
			// line. Lines no longer than "pwd:" are therefore treated as an empty password.
			if (errValue.Length <= "pwd:".Length) {
			  errValue = "";
			} else {
			  errValue = errValue.Substring(errValue.IndexOf(" ") + 1);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先文字数最大値を取得する
			if (_MgInfo.PwdFile[protocol].Enable != 1) {
			  // プロトコルがSMBの場合
			  if (fileAddr.Protocol.CompareTo("smb")==0)
			  {
				// For SMB the fallback password limit is 14 bytes.
				_MgInfo.PwdFile[protocol].MaxLength = 14;
			  }
			  else {
				_MgInfo.PwdFile[protocol].MaxLength = CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES;
			  }
			}
			if (_MgInfo.PwdFile[protocol].MaxLength < CommonUtil.GetBytes(errValue)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  errValue = CommonUtil.CutStringByte(errValue, _MgInfo.PwdFile[protocol].MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.PwdFile[protocol].CharAscii + _MgInfo.PwdFile[protocol].CharHankakuKana * 2 + _MgInfo.PwdFile[protocol].CharSJIS * 4, errValue)) {
			  // パスワードを破棄する
			  errValue = "";
			  // エラーログ出力(宛先情報)
			  errCode = "5008";
			  errName = "パスワード";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "パスワード";
			}
			fileAddr.Pwd = errValue;
		  }
		  #endregion
		  #region  マスク解除
		  else if (CommonUtil.HasString(readVal, "pwdinputflag:")) {
			// マスク解除の格納元情報を取得する
			errValue = GetLongData(addrVal, readVal);
			errValue = errValue.Substring(errValue.IndexOf(" ") + 1);

			// The mask-release flag is stored as written.
			fileAddr.Pwdinputflag = errValue;
		  }
		  #endregion
		  // エラーログ出力
		  if (!string.IsNullOrEmpty(errCode)) {
			ImportLog.WriteLog(Message.GetMessage(errCode, "[" + fileAddr.Cn + "]", "[" + errName + "]"));
			if (chk == 1) {
			  // 処理中止
			  return 1;
			}
		  }
		  if (stop) {
			// 処理中止
			return -1;
		  }
		}

		// ワンタッチは空いてるDNを取得
		if (addrList.IsOneTouch && addrList.GetAddressFromDn(fileAddr.Dn) != null) {
		  string newDn = addrList.GetFreeDnOntouch();
		  if (this._saveAsOneTouch) {
			ImportLog.WriteLog(Message.GetMessage("5015", "[" + fileAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
		  }
		  this._htOldDn[fileAddr.Dn]= newDn;
		  fileAddr.Dn= newDn;
		}

		// 数量の確認
		if (this._maxCount <= addrList.GetCountAll()) {
		  // エラーログ出力
		  ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
		  this._sum = this._dnCount + this._dnErrCount;
		  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		  // 処理中止
		  return -1;
		}

		// 情報格納
		addrList.AddAdress(fileAddr);
		this._dnCount++;
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return chk;
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	/// Group宛先登録データを格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetGroupAddr(System.Collections.Generic.List<string> addrVal, AddressList addrList, SettingInfo sInfo) {
	  // Runs only in the second pass, so member DNs refer to addresses already in addrList. Each
	  // member line is a local box, the local printer or a positive numeric DN. Members are added
	  // only once each, translated through _htOldDn in one-touch lists, and counted up to
	  // MaxMember.MaxLength.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// Groupアドレスクラス設定
		GroupAddress groupAddr = new GroupAddress();

		int chk = SetAddr(addrVal, groupAddr, addrList, sInfo);

		// アクセスコードを反映する
		groupAddr.AccesscodeEnable = addrList.AccesscodeEnable;
		if (!addrList.GroupEnable) {
		  // Group宛先禁止
		  ImportLog.WriteLog(Message.GetMessage("5005", "[" + groupAddr.Cn + "]"));
		  return 1;
		}

		if (chk != 0) {
		  return chk;
		}
		// Groupアドレス以外のデータの確認(アドレス種別固有の項目)
		int cntMember = 0;
		#region メンバ
		foreach (string readVal in addrVal) {
		  string errCode = "";
		  string errName = "";
		  string errValue = "";
		  if (CommonUtil.HasString(readVal, "member:")) {
			// メンバの格納元情報を取得する
			if (_MgInfo.MaxMember.MaxLength <= cntMember) {
			  // Once cntMember reaches the machine's member limit, 5011 is logged and the
			  // remaining member lines are ignored; the group itself can still be added.
			  ImportLog.WriteLog(Message.GetMessage("5011", "[" + groupAddr.Cn + "]", "[" + errValue + "]"));
			  break;
			}

			errValue = readVal.Substring(readVal.IndexOf(" ") + 1);
			if (!string.IsNullOrEmpty(errValue)) {
			  // A localbox member gives a box number after the 8-character prefix, so "localbox12"
			  // yields 12. It is skipped without a message when boxes are disabled for the list or
			  // the machine.
			  if (errValue.StartsWith("localbox")){
				if (!addrList.BoxEnable || _MgInfo.Box.Enable==0)
				{
				  continue;
				}
				int localbox= 0;
				if (int.TryParse(errValue.Substring(8), out localbox)){
				  // Box numbers 0 to 99 are stored in Localbox and counted as a member. An
				  // out-of-range or non-numeric number logs 5009 and rejects the group.
				  if (0 <= localbox && localbox <= 99)
				  {
					groupAddr.Localbox= errValue;
					cntMember++;
					continue;
				  }else{
					errCode = "5009";
					errName = "メンバ";
					chk = 1;
				  }
				}else{
				  errCode = "5009";
				  errName = "メンバ";
				  chk = 1;
				}
			  }
			  else if (errValue.CompareTo("localprinter") == 0){
				// The local printer member is skipped and not counted.
				continue;
			  }
			  // Reached for DN members. An errCode already set by a bad localbox skips this part
			  // and is logged below.
			  if (string.IsNullOrEmpty(errCode)) {
				int checkMemberDn= 0;
				if (!int.TryParse(errValue, out checkMemberDn)){
				  errCode = "5009";
				  errName = "メンバ";
				  chk = 1;
				}else{
				  // Zero and negative DNs are rejected with 5009, like non-numeric ones.
				  if (checkMemberDn<=0)
				  {
					errCode = "5009";
					errName = "メンバ";
					chk = 1;
				  }
				}

				if (string.IsNullOrEmpty(errCode))
				{
				  bool isNewMember= true;
				  // Compares against existing members so each DN is added once. In a one-touch
				  // list the candidate is first translated through _htOldDn, so a member written
				  // under its old DN matches the renumbered address.
				  for (int i= 0; i< groupAddr.GetMember().Count; i++){
					Address adr= (Address)groupAddr.GetMember()[i];
					if (addrList.IsOneTouch){
						// ワンタッチは文字コード再変換するとき、DNの値を変更されたとき、変更した後のDNで確認する
					  string memberDn= "";
					  if (!string.IsNullOrEmpty(errValue) && _htOldDn.ContainsKey(errValue))
					  {
						memberDn=(string)_htOldDn[errValue];
					  }else{
						memberDn= errValue;
					  }
					  if (adr.Dn.Equals(memberDn))
					  {
						isNewMember= false;
						break;
					  }
					}else{
					  if (adr.Dn.Equals(errValue))
					  {
						isNewMember= false;
						break;
					  }
					}
				  }
				  if (isNewMember){
					if (addrList.IsOneTouch)
					{
					  // ワンタッチは文字コード再変換するとき、DNの値を変更されたとき、変更した後のDNを格納する
					  if (!string.IsNullOrEmpty(errValue) && _htOldDn.ContainsKey(errValue))
					  {
						errValue=(string)_htOldDn[errValue];
					  }
					}
					// In a one-touch list, errValue has been replaced by the new DN when one was
					// assigned, so the lookup finds the moved address.
					Address memberAddr = addrList.GetAddressFromDn(errValue);
					if (memberAddr == null) {
					  errCode = "5012";
					  // A DN that matches no stored address logs 5012 as a warning; the group goes
					  // on without that member.
					  chk= 0;
					} else {
					  groupAddr.SetMember(memberAddr);
					  cntMember++;
					}
				  }
				}
			  }
			}
		  }
		  // エラーログ出力
		  if (!string.IsNullOrEmpty(errCode)) {
			ImportLog.WriteLog(Message.GetMessage(errCode, "[" + groupAddr.Cn + "]", "[" + errName + "]"));
			if (chk == 1) {
			  // 処理中止
			  return 1;
			}
		  }
		}

		// A group needs at least one resolved member or a local box; otherwise 5013 rejects it.
		if (groupAddr.GetMember().Count < 1 && string.IsNullOrEmpty(groupAddr.Localbox)){
		  // 設定可能なメンバが存在しない場合、エラー
		  ImportLog.WriteLog(Message.GetMessage("5013", "[" + groupAddr.Cn + "]"));
		  return 1;
		}
		#endregion

		// ワンタッチは空いてるDNを取得
		if (addrList.IsOneTouch && addrList.GetAddressFromDn(groupAddr.Dn) != null) {
		  string newDn = addrList.GetFreeDnOntouch();
		  if (this._saveAsOneTouch) {
			ImportLog.WriteLog(Message.GetMessage("5015", "[" + groupAddr.Cn + "]", "[" + string.Format("ﾜﾝﾀｯﾁ{0:000}", int.Parse(newDn)) + "]"));
		  }
		  this._htOldDn[groupAddr.Dn]= newDn;
		  groupAddr.Dn= newDn;
		}

		// 数量の確認
		if (this._maxCount <= addrList.GetCountAll()) {
		  // エラーログ出力
		  ImportLog.WriteLog(Message.GetMessage("5014", this._maxCount.ToString()));
		  this._sum = this._dnCount + this._dnErrCount;
		  ImportLog.WriteLog(Message.GetMessage("5001", this._sum.ToString(), this._dnCount.ToString()));
		  // 処理中止
		  return -1;
		}

		// 情報格納
		addrList.AddAdress(groupAddr);
		this._dnCount++;
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return chk;
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	/// DN共通情報を格納する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="addr">設定情報</param>
	/// <param name="addrList">アドレス情報</param>
	/// <returns></returns>
	private int SetAddr(System.Collections.Generic.List<string> addrVal, Address addr, AddressList addrList, SettingInfo sInfo) {
	  // Fills the fields that every record type shares. Returns 0 when all checks pass and 1 when
	  // any shared check failed. It keeps going after an error, so every problem in the record is
	  // logged, and it runs before each type setter's own checks.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

		// Subdbid holds the address-book number; "0" is the one-touch book and turns on the DN
		// handling below.
		addr.Subdbid = addrList.AddressNo;

		#region 初期処理
		string errName = "";
		int chk = 0;
		// uuidErr and dnErr are logged once after the loop, after any per-line messages.
		bool uuidErr = false;
		bool dnErr= false;
		// 登録データのチェック
		foreach (string readVal in addrVal) {
		  // 読込データの処理中に発生したエラーコードを格納
		  string errCode = "";
		  // 読込データの処理を格納
		  string chkVal = "";
		  bool stop = false;

		  // ＤＮの確認（必須項目）
		  if (CommonUtil.HasString(readVal, "dn:")) {
			// DNの格納元情報を取得する
			chkVal = readVal.Substring(readVal.IndexOf(" ") + 1);
			// アドレス帳番号が0の場合、ワンタッチのDNを確認・採番する
			if (addr.Subdbid == "0"){
			  // With the fixed marker, the file's DN is kept and must not exceed
			  // MaxAddressCountOneTouch. With a capacity of 100, DN 150 sets dnErr and rejects the
			  // record with 5019. int.Parse throws on a non-numeric DN.
			  if(this._saveAsOneTouch)
			  {
				if (int.Parse(_MgInfo.MaxAddressCountOneTouch) < int.Parse(chkVal)){
				  dnErr= true;
				}
			  }else{
				// Without the marker, the DN is renumbered to the smaller of the first free
				// one-touch slot and count + 1. With 4 addresses stored and slot 3 free the record
				// gets 3; with slot 7 free it gets 5. The old DN is mapped to the new one so group
				// members follow it.
				string oldDn= chkVal;
				int freeDn= int.Parse(addrList.GetFreeDnOntouch());
				int nextDn= addrList.GetCountAll()+1;
				if (nextDn>freeDn) {
				  chkVal= freeDn.ToString();
				}else{
				  chkVal= nextDn.ToString();
				}
				this._htOldDn[oldDn]= chkVal;
				// Reported to the caller through ReadABKFile's openAsOneTouch output.
				this._openAsOneTouch= true;
			  }
			}

			// Every record gets a DN here. Outside book "0" it is the file's value, unchanged.
			addr.Dn = chkVal;

			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // Uuidの確認（必須項目）
		  else if (CommonUtil.HasString(readVal, "uuid:")) {
			// Uuidの格納元情報を取得する
			chkVal = readVal.Substring(readVal.IndexOf(" ") + 1);
			// Uuidの値が無い場合、エラー
			if (string.IsNullOrEmpty(chkVal)) {
			  // A uuid line with no value fails the record. A record with no uuid line at all
			  // passes this check.
			  uuidErr = true;
			}
			addr.Uuid = chkVal;
			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // 宛先名の確認
		  else if (CommonUtil.HasString(readVal, "cn:")) {
			// 宛先名の格納元情報を取得する
			chkVal = GetLongData(addrVal, readVal);
			chkVal = chkVal.Substring(chkVal.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "cn::")) {
				chkVal = CommonUtil.Base64Decode(chkVal, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先名文字数最大値を取得する
			if (_MgInfo.Cn.Enable != 1) {
				  // Fallback limits when a field is not enabled: 24 bytes for the name and for its
				  // reading, 12 bytes for the one-touch name.
				  _MgInfo.Cn.MaxLength = 24;
			}
			if (_MgInfo.Cn.MaxLength < CommonUtil.GetBytes(chkVal)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  chkVal = CommonUtil.CutStringByte(chkVal, _MgInfo.Cn.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.Cn.CharAscii + _MgInfo.Cn.CharHankakuKana * 2 + _MgInfo.Cn.CharSJIS * 4, chkVal)) {
			  errCode = "5008";
			  errName = "宛先名";
			  // A name with disallowed characters is still stored in addr.Cn, which later messages
			  // for this record print, but the record is rejected.
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "宛先名";
			}

			addr.Cn = chkVal;

			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // 宛先名:フリガナの確認
		  else if (CommonUtil.HasString(readVal, "cnread:")) {
			// 宛先名:フリガナの格納元情報を取得する
			chkVal = GetLongData(addrVal, readVal);
			chkVal = chkVal.Substring(chkVal.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "cnread::")) {
				chkVal = CommonUtil.Base64Decode(chkVal, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先名文字数最大値を取得する
			if (_MgInfo.Cnread.Enable != 1) {
				  _MgInfo.Cnread.MaxLength = 24;
			}
			if (_MgInfo.Cnread.MaxLength < CommonUtil.GetBytes(chkVal)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  chkVal = CommonUtil.CutStringByte(chkVal, _MgInfo.Cnread.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.Cnread.CharAscii + _MgInfo.Cnread.CharHankakuKana * 2 + _MgInfo.Cnread.CharSJIS * 4, chkVal)) {
			  // 宛先名:フリガナを破棄する
			  chkVal = "";
			  // Unlike the name, a reading with disallowed characters is cleared.
			  errCode = "5008";
			  errName = "フリガナ";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "フリガナ";
			}

			addr.Cnread = chkVal;

			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // ワンタッチ名称の確認
		  else if (CommonUtil.HasString(readVal, "cnshort:")) {
			// ワンタッチ名称の格納元情報を取得する
			chkVal = GetLongData(addrVal, readVal);
			chkVal = chkVal.Substring(chkVal.IndexOf(" ") + 1);

			// 文字コードをデコードする
			if (CommonUtil.HasString(readVal, "cnshort::")) {
				chkVal = CommonUtil.Base64Decode(chkVal, this._rdCharSetFlag);
			}

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isCut = false;
			// ソート表設定ファイルから宛先名文字数最大値を取得する
			if (_MgInfo.Cnshort.Enable != 1) {
				  _MgInfo.Cnshort.MaxLength = 12;
			}
			if (_MgInfo.Cnshort.MaxLength < CommonUtil.GetBytes(chkVal)) {
			  // 文字列をソート表設定ファイルから取得した最大値で切る
			  chkVal = CommonUtil.CutStringByte(chkVal, _MgInfo.Cnshort.MaxLength);
			  // 文字列の切り取りのフラグをＯＮにする
			  isCut = true;
			}
			// 宛先登録情報にASCIIの設定がされていない場合、エラー
			if (!CommonUtil.ChkCode(_MgInfo.Cnshort.CharAscii + _MgInfo.Cnshort.CharHankakuKana * 2 + _MgInfo.Cnshort.CharSJIS * 4, chkVal)) {
			  // ワンタッチ名称を破棄する
			  chkVal = "";
			  errCode = "5008";
			  errName = "ワンタッチ名称";
			  chk = 1;
			}
			// 文字列切り取りの場合、エラー
			else if (isCut) {
			  // エラーログ出力
			  errCode = "5007";
			  errName = "ワンタッチ名称";
			}

			addr.Cnshort = chkVal;

			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // アクセスコードの確認
		  else if (CommonUtil.HasString(readVal, "accesscode:")) {
			// ソート表設定ファイルからアクセスコード文字列を格納する
			addr.Accesscode = sInfo.AccessCode;

			// アクセスコードの格納元情報を取得する
			chkVal = GetLongData(addrVal, readVal);
			// The setting's access code was stored first and remains when this line has no value.
			chkVal = chkVal.Substring(chkVal.IndexOf(" ") + 1);

			// bool型が大文字小文字が区別されないため、わざと落とす
			bool isOver = false;
			bool isErr = false;
			int accessCode = 0;
			// Accepted values are integers from 0 to 9999999. "-5" or "abc" log 5008 and
			// "12345678" logs 5009; either one rejects the record. Numbers beyond the int range
			// fail TryParse and count as invalid.
			if (!string.IsNullOrEmpty(chkVal)) {
			  // 格納元情報が０～９９９９９９９のいずれか以外の場合エラーにする
			  if (!int.TryParse(chkVal, out accessCode)) {
				isErr= true;
			  }else{
				if (accessCode<0) {
				  isErr= true;
				}
				if (9999999 < accessCode) {
				  isOver = true;
				}
			  }

			  if (isErr) {
				// アクセスコードを破棄する
				errCode = "5008";
				errName = "アクセスコード";
				chk = 1;
			  }
			  // 格納元情報が９９９９９９９超えの場合、警告
			  else if (isOver) {
				// エラーログ出力
				errCode = "5009";
				errName = "アクセスコード";
				chk = 1;
			  }
			  // The raw text is stored even when it failed a check; in that case the record is
			  // rejected.
			  addr.Accesscode = chkVal;
			}
			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			}
		  }

		  // ObjectClassの確認
		  else if (CommonUtil.HasString(readVal, "objectclass:")) {
			// ObjectClassの格納元情報を取得する
			chkVal = readVal.Substring(readVal.IndexOf(" ") + 1);
			// Each objectclass line is passed to SetObjectClass, and continue skips the stop test
			// below.
			addr.SetObjectClass(chkVal);

			// エラーログ出力
			if (!string.IsNullOrEmpty(errCode)) {
			  ImportLog.WriteLog(Message.GetMessage(errCode, "[" + addr.Cn + "]", "[" + errName + "]"));
			  if (chk == 1) {
				// 処理中止
				return 1;
			  }
			}
			continue;
		  }
		  if (stop) {
			// 処理中止
			return -1;
		  }
		}
		#endregion
		if (uuidErr) {
		  // A missing uuid value is reported once, with 5006, after all lines have been seen.
		  chk = 1;
		  ImportLog.WriteLog(Message.GetMessage("5006", "[" + addr.Cn + "]", "[" + "Uuid" + "]"));
		}
		if (dnErr) {
		  chk = 1;
		  ImportLog.WriteLog(Message.GetMessage("5019", "[" + addr.Cn + "]"));
		}
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return chk;
	  }
	  catch {
		throw;
	  }
	}

	/// <summary>
	///  継続行を連結した値を取得する
	/// </summary>
	/// <param name="addrVal">アドレス種別毎のデータ</param>
	/// <param name="targetData">抽出行の文字列</param>
	/// <returns></returns>
	private string GetLongData(System.Collections.Generic.List<string> addrVal, string targetData) {
	  // Rebuilds a folded value. Lines after targetData in addrVal that start with a space are
	  // appended without that space, so "cn:: abc" followed by " def" and " gh" gives "cn::
	  // abcdefgh". The search uses the first equal line, so a repeated line always continues from
	  // its first position.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

		// 抽出行の次から処理を行う
		int startRow = addrVal.IndexOf(targetData) + 1;
		if (startRow <= addrVal.Count) {
		  for (int i = startRow; i < addrVal.Count; i++) {
			// 格納値を取得(先頭にスペースが追加されているので、追加分を抜く)
			string data = addrVal[i];

			// スペースが存在しない場合、抜ける
			if (!data.StartsWith(" ")) {
			  // The first line without a leading space ends the value.
			  break;
			}
			// スペース１つ分を抜いて、値を格納する
			targetData += data.Substring(1);
		  }
		}
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		return targetData;
	  }
	  catch {
		throw;
	  }
	}
	#endregion

	/// <summary>
	/// ABKファイル書込処理
	/// </summary>
	/// <param name="filePath">ファイルパス</param>
	/// <param name="addrList">宛先一覧情報</param>
	/// <returns>結果 true:正常終了、false:エラー発生</returns>
	public bool WriteABKFile(string filePath, AddressList addrList, SettingInfo sInfo, string machineId) {
	  // Builds the whole file as a list of lines in memory and writes it only at the end, so an
	  // exception while building leaves the existing file in place.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                this._SInfo = sInfo;
                // The target machine group decides the output charset.
                this._MgInfo = this._SInfo.GetMachineGroup(machineId);
                System.Collections.ArrayList abkList = new System.Collections.ArrayList();

		// 先頭に追加する行
		abkList.Add(this.FIRST_ROW_COMMENT);
        // UTF8 output is chosen only when the machine group has an enabled CharSetUTF8 entry.
        // Every Base64Encode in the Get*ABK methods uses the flag set here, so it must be set
        // before any address is converted.
        if (this._MgInfo.CharSetUTF8 != null && this._MgInfo.CharSetUTF8.Enable == 1)
        {
          abkList.Add(this.SECOND_ROW_COMMENT_UTF8);
          
          this._wtCharSetFlag = "1";
        }
        else
        {
          abkList.Add(this.SECOND_ROW_COMMENT);
          
          this._wtCharSetFlag = "0";
        }

		// One-touch lists get the fixed marker, which makes ReadABKFile keep their DNs. Other
		// lists carry their name, which the reader cuts to 16 bytes.
		if (addrList.IsOneTouch) {
		  abkList.Add(this.THIRD_ROW_COMMENT_ONETOUCH);
		}
		else {
		  abkList.Add(this.THIRD_ROW_COMMENT_NORMAL + addrList.AddressBookName);
		}
		// A version header with no value and a blank line separate the header from the first
		// record.
		abkList.Add("# DB Version: ");
		abkList.Add("");

		// Records are written in the order left by SortOneTouch or Sort.
		if (addrList.IsOneTouch) {
		  addrList.SortOneTouch();
		}
		else {
		  addrList.Sort();
		}

		// 各宛先名称データを判定し、書込データを作成する
		for (int i = 0; i < addrList.GetCountAll(); i++) {
		  // E-mailアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.EMailAddress))) {
			// GetType().Equals compares exact runtime types, so each address matches only the
			// branch for its own class, even if one of these classes derives from another.
			BelnoTo.EMailAddress mail = ((BelnoTo.EMailAddress)(addrList.GetAddress(i)));
			// ワンタッチ(ABKから読込んだ場合のみアクセスコードが空となる)　共通アクセスコードへの対応も使用する場所のため、IsOneTouchも条件の１つに追加。(2008/04/28)
			if (addrList.IsOneTouch && string.IsNullOrEmpty(mail.Accesscode)) {
			  // In one-touch lists an empty access code is written as "0"; the value is assigned
			  // to the address object before it is converted.
			  mail.Accesscode = "0";
			}
			System.Collections.ArrayList email = new System.Collections.ArrayList();
			// Each record's lines are collected in their own list and appended only when the
			// conversion returns true.
			if (GetEmailABK(mail, addrList.AddressNo, ref email)) {
			  for (int j = 0; j < email.Count; j++) {
				abkList.Add(email[j].ToString());
			  }
			}
		  }
		  // I-FAXアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.IFaxAddress))) {
			BelnoTo.IFaxAddress ifax = ((BelnoTo.IFaxAddress)(addrList.GetAddress(i)));
			if (addrList.IsOneTouch && string.IsNullOrEmpty(ifax.Accesscode)) {
			  ifax.Accesscode = "0";
			}
			System.Collections.ArrayList ifaxlist = new System.Collections.ArrayList();
			if (GetIFaxABK(ifax, addrList.AddressNo, ref ifaxlist)) {
			  for (int j = 0; j < ifaxlist.Count; j++) {
				abkList.Add(ifaxlist[j].ToString());
			  }
			}
		  }
		  // Faxアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.FaxAddress))) {
			BelnoTo.FaxAddress fax = ((BelnoTo.FaxAddress)(addrList.GetAddress(i)));
			if (addrList.IsOneTouch && string.IsNullOrEmpty(fax.Accesscode)) {
			  fax.Accesscode = "0";
			}
			System.Collections.ArrayList faxlist = new System.Collections.ArrayList();
			if (GetFaxABK(fax, addrList.AddressNo, ref faxlist)) {
			  for (int j = 0; j < faxlist.Count; j++) {
				abkList.Add(faxlist[j].ToString());
			  }
			}
		  }

		  // IP-FAXアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.IPFaxAddress))) {
			BelnoTo.IPFaxAddress ipfax = ((BelnoTo.IPFaxAddress)(addrList.GetAddress(i)));
			if (addrList.IsOneTouch && string.IsNullOrEmpty(ipfax.Accesscode)) {
			  ipfax.Accesscode = "0";
			}
			System.Collections.ArrayList ipfaxlist = new System.Collections.ArrayList();
			if (GetIPFaxABK(ipfax, addrList.AddressNo, ref ipfaxlist)) {
			  for (int j = 0; j < ipfaxlist.Count; j++) {
				abkList.Add(ipfaxlist[j].ToString());
			  }
			}
		  }

		  // Fileアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.FileAddress))) {
			BelnoTo.FileAddress file = ((BelnoTo.FileAddress)(addrList.GetAddress(i)));
			if (addrList.IsOneTouch && string.IsNullOrEmpty(file.Accesscode)) {
			  file.Accesscode = "0";
			}
			System.Collections.ArrayList filelist = new System.Collections.ArrayList();
			if (GetFileABK(file, addrList.AddressNo, ref filelist)) {
			  for (int j = 0; j < filelist.Count; j++) {
				abkList.Add(filelist[j].ToString());
			  }
			}
		  }

		  // Groupアドレスの場合
		  if (addrList.GetAddress(i).GetType().Equals(typeof(BelnoTo.GroupAddress))) {
			BelnoTo.GroupAddress group = ((BelnoTo.GroupAddress)(addrList.GetAddress(i)));
			if (addrList.IsOneTouch && string.IsNullOrEmpty(group.Accesscode)) {
			  group.Accesscode = "0";
			}
			System.Collections.ArrayList groupList = new System.Collections.ArrayList();
			if (GetGroupABK(group, addrList.AddressNo, ref groupList)) {
			  for (int j = 0; j < groupList.Count; j++) {
				abkList.Add(groupList[j].ToString());
			  }
			}
		  }
		}

		// 既にファイル存在している場合、上書きするため、ファイルを削除する
		if (System.IO.File.Exists(filePath)) {
		  // The existing file is deleted so the write starts with no file at the path.
		  System.IO.File.Delete(filePath);
		}

		// ファイル出力
		CommonUtil.WriteLineFile(filePath, abkList);
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// Success returns true; failures come out as exceptions rather than false.
		return true;
	  }
	  catch {
		throw;
	  }
	}

	#region GetABKの異常

	/// <summary>
	/// Ｅメール宛先登録データを作成する
	/// </summary>
	/// <param name="email">Ｅメール構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetEmailABK(BelnoTo.EMailAddress email, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes one e-mail record: the shared lines from GetCommonABK, the address, an optional
	  // enablepartial line, then the protocol line and the three objectclass lines in the order
	  // GetABKAddress relies on, ending with a blank separator line.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// DN共通データを元に処理を行う
		if (!GetCommonABK(email, addrNo, ref abkList)) {
		  return false;
		}

		// Ｅメールアドレス
		if (!string.IsNullOrEmpty(email.MailAddress)) {
		  string work = email.MailAddress;
		  string line = "";
		  // Values that pass ChkCode with mask 1 (ASCII only) are written as "mailaddress: value".
		  // Anything else is Base64-encoded in the output charset under the double-colon key,
		  // which the reader decodes.
		  if (CommonUtil.ChkCode(1, work)) {
			line = "mailaddress: " + work;
		  }
		  else {
			line = "mailaddress:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		  }
		  SetLongData(line, ref abkList);
		}
		// データ分割
		SetValueData("enablepartial", email.Enablepartial, ref abkList);

		// プロトコル
		abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_EMAIL);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
		// オブジェクトクラス(Ｅメール)
		abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_EMAIL);
		// 区切り文字
		abkList.Add("");
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

	/// <summary>
	/// ＩＦＡＸ宛先登録データを作成する
	/// </summary>
	/// <param name="ifax">ＩＦＡＸ構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetIFaxABK(BelnoTo.IFaxAddress ifax, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes an I-FAX record. Unlike the e-mail writer, it writes the mailaddress line even when
	  // the address is empty.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// DN共通データを元に処理を行う
		if (!GetCommonABK(ifax, addrNo, ref abkList)) {
		  return false;
		}
		// Ｅメールアドレス
		string work = ifax.MailAddress;
		string line = "";
		if (CommonUtil.ChkCode(1, work)) {
		  line = "mailaddress: " + work;
		}
		else {
		  line = "mailaddress:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		}
		SetLongData(line, ref abkList);
		// 定型文１・２
		SetTextData("transsvcstr1", ifax.Transsvcstr1, ref abkList);
		SetTextData("transsvcstr2", ifax.Transsvcstr2, ref abkList);
		// モード選択、サーバー経由送信、カラー受信
		SetValueData("ifaxmode", ifax.Ifaxmode, ref abkList);
		SetValueData("ifaxdirectmode", ifax.Ifaxdirectmode, ref abkList);
		SetValueData("documenttype", ifax.Documenttype, ref abkList);
		// 白黒領域(用紙サイズ、圧縮方式、表面設定、面密度設定、解像度)
		SetListData("bwpapersize", ifax.GetBwpapersize(), false, ref abkList);
		SetListData("bwcompressiontype", ifax.GetBwcompressiontype(), false, ref abkList);
		SetValueData("bwpixeltype", ifax.Bwpixeltype, ref abkList);
		SetValueData("bwbitsperpixel", ifax.Bwbitsperpixel, ref abkList);
		SetListData("bwresolution", ifax.GetBwresolution(), true, ref abkList);
		// カラー領域(用紙サイズ、圧縮方式、表面設定、面密度設定、解像度)
		SetListData("clpapersize", ifax.GetClpapersize(), false, ref abkList);
		SetValueData("clcompressiontype", ifax.Clcompressiontype, ref abkList);
		SetValueData("clpixeltype", ifax.Clpixeltype, ref abkList);
		SetValueData("clbitsperpixel", ifax.Clbitsperpixel, ref abkList);
		SetListData("clresolution", ifax.GetClresolution(), true, ref abkList);
		// データ分割
		SetValueData("enablepartial", ifax.Enablepartial, ref abkList);

		// プロトコル
		abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_IFAX);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
		// オブジェクトクラス(I-FAX)
		abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_IFAX);
		// 区切り文字
		abkList.Add("");
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

	/// <summary>
	///  Fax宛先登録データを作成する
	/// </summary>
	/// <param name="fax">Fax構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetFaxABK(BelnoTo.FaxAddress fax, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes a fax record. The number line is always written; F-code and password go through
	  // SetTextData.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// DN共通データを元に処理を行う
		if (!GetCommonABK(fax, addrNo, ref abkList)) {
		  return false;
		}
		// ファクス番号
		string work = fax.Dialdata;
		string line = "";
		// ChkCode with mask 1 decides between the plain "dialdata: " form and the Base64
		// "dialdata:: " form.
		if (CommonUtil.ChkCode(1, work))
		{
		  line = "dialdata: " + work;
		}
		else {
		  line = "dialdata:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		}
		SetLongData(line, ref abkList);
		// Fコード、パスワード
		SetTextData("sub", fax.Sub, ref abkList);
		SetTextData("pwd", fax.Pwd, ref abkList);

		// スピード
		if (!string.IsNullOrEmpty(fax.Txstartspeed))	{
		  // Speed and international mode are written only when set, in the forms SetFaxAddr
		  // accepts.
		  abkList.Add("txstartspeed: " + fax.Txstartspeed);
		}
		// 国際送信
		if (!string.IsNullOrEmpty(fax.Commode)) {
		  abkList.Add("commode: " + fax.Commode);
		}
		// 回線選択
		SetValueData("lineselect", fax.Lineselect, ref abkList);

		// ECM送信
		if (!string.IsNullOrEmpty(fax.Faxprotocol)) {
		  // Written back in the boolean form: "ecm" gives true and "g3" false. "g4", which the
		  // boolean cannot hold, is written as the faxprotocol the reader also takes.
		  if (fax.Faxprotocol.Equals("ecm")) {
			abkList.Add("ecm: true");
		  }
		  else if (fax.Faxprotocol.Equals("g4")) {
			abkList.Add("faxprotocol: " + fax.Faxprotocol);
		  }
		  else {
			abkList.Add("ecm: false");
		  }
		}

		// プロトコル
		abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_FAX);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
		// オブジェクトクラス(Fax)
		abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_FAX);
		// 区切り文字
		abkList.Add("");
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

        /// <summary>
        /// IP-FAX宛先登録データを作成する
        /// </summary>
        /// <param name="ipfax">IP-FAX構造体</param>
        /// <param name="addrNo">アドレス帳番号</param>
        /// <param name="abkList">書込データ</param>
        /// <returns></returns>
        private bool GetIPFaxABK(BelnoTo.IPFaxAddress ipfax, string addrNo, ref System.Collections.ArrayList abkList)
        {
            // Writes an IP-FAX record, with each optional field written only when it is non-empty.
            // Text fields use the same plain-or-Base64 choice as the other writers.
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
                // DN共通データを元に処理を行う
                if (!GetCommonABK(ipfax, addrNo, ref abkList))
                {
                    return false;
                }

                // ファクス番号
                if (!string.IsNullOrEmpty(ipfax.Dialdata))
                {
                    string work = ipfax.Dialdata;
                    string line = "";
                    if (CommonUtil.ChkCode(1, work))
                    {
                        line = "dialdata: " + work;
                    }
                    else
                    {
                        line = "dialdata:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
                    }
                    SetLongData(line, ref abkList);
                }

                // サブアドレス
                if (!string.IsNullOrEmpty(ipfax.Sub))
                {
                    string work = ipfax.Sub;
                    string line = "";
                    if (CommonUtil.ChkCode(1, work))
                    {
                        line = "sub: " + work;
                    }
                    else
                    {
                        line = "sub:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
                    }
                    SetLongData(line, ref abkList);
                }

                // パスワード
                if (!string.IsNullOrEmpty(ipfax.Pwd))
                {
                    string work = ipfax.Pwd;
                    string line = "";
                    if (CommonUtil.ChkCode(1, work))
                    {
                        line = "pwd: " + work;
                    }
                    else
                    {
                        line = "pwd:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
                    }
                    SetLongData(line, ref abkList);
                }

                // スピード
                if (!string.IsNullOrEmpty(ipfax.Txstartspeed))
                {
                    abkList.Add("txstartspeed: " + ipfax.Txstartspeed);
                }
                // 国際送信
                if (!string.IsNullOrEmpty(ipfax.Commode))
                {
                    abkList.Add("commode: " + ipfax.Commode);
                }
                // 回線選択
                if (!string.IsNullOrEmpty(ipfax.Lineselect))
                {
                    abkList.Add("lineselect: " + ipfax.Lineselect);
                }
                // URIフラグ
                if (!string.IsNullOrEmpty(ipfax.Uriflag))
                {
                    // Records read by SetIPFaxAddr always have at least the default "false" here,
                    // so this line is normally present.
                    abkList.Add("uriflag: " + ipfax.Uriflag);
                }

                // URI
                if (!string.IsNullOrEmpty(ipfax.Uri))
                {
                    string work = ipfax.Uri;
                    string line = "";
                    if (CommonUtil.ChkCode(1, work))
                    {
                        line = "uri: " + work;
                    }
                    else
                    {
                        line = "uri:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
                    }
                    SetLongData(line, ref abkList);
                }

                // URI通信方法 (the default ip_g3 is written as no line, as Open reads it)
                if (!string.IsNullOrEmpty(ipfax.Uriflag) && ipfax.Uricommode != this.DEFAULT_URI_COM_MODE)
                {
                    abkList.Add("uricommode: " + ipfax.Uricommode);
                }

                // ECM送信
                if (!string.IsNullOrEmpty(ipfax.Faxprotocol))
                {
                    abkList.Add("faxprotocol: " + ipfax.Faxprotocol);
                }

                // プロトコル
                abkList.Add(this.BOTTOM_FOURTH_ROW_COMMENT_IPFAX);
                // オブジェクトクラス
                abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
                // オブジェクトクラス
                abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
                // オブジェクトクラス(IP-FAX)
                abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_IPFAX);
                // 区切り文字
                abkList.Add("");
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch
            {
                throw;
            }
            return true;
        }
	/// <summary>
	///  File宛先登録データを作成する
	/// </summary>
	/// <param name="file">File構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetFileABK(BelnoTo.FileAddress file, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes a file record. The host line is always written; path, user name and password only
	  // when set. Files have no fixed protocol line, so the record's own protocol is written.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// DN共通データを元に処理を行う
		if (!GetCommonABK(file, addrNo, ref abkList)) {
		  return false;
		}

		// ホスト名
		string work = file.Url;
		string line = "";
		if (CommonUtil.ChkCode(1, work)) {
		  line = "url: " + work;
		}
		else {
		  line = "url:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		}
		SetLongData(line, ref abkList);

		// パス
		if (!string.IsNullOrEmpty(file.Path)) {
		  work = file.Path;
		  line = "";
		  if (CommonUtil.ChkCode(1, work)) {
			line = "path: " + work;
		  }
		  else {
			line = "path:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		  }
		  SetLongData(line, ref abkList);
		}

		// ユーザ名
		if (!string.IsNullOrEmpty(file.Username)) {
		  work = file.Username;
		  line = "";
		  if (CommonUtil.ChkCode(1, work)) {
			line = "username: " + work;
		  }
		  else {
			line = "username:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		  }
		  SetLongData(line, ref abkList);
		}

		// パスワード
		if (!string.IsNullOrEmpty(file.Pwd)) {
		  work = file.Pwd;
		  line = "";
		  if (CommonUtil.ChkCode(1, work)) {
			line = "pwd: " + work;
		  }
		  else {
			line = "pwd:: " + CommonUtil.Base64Encode(work, this._wtCharSetFlag);
		  }
		  SetLongData(line, ref abkList);
		}
		// マスク解除
		SetValueData("pwdinputflag", file.Pwdinputflag, ref abkList);

                // プロトコル
		if (!string.IsNullOrEmpty(file.Protocol)) {
			// A record read without a protocol line gets no protocol line here either.
			abkList.Add("protocol: " + file.Protocol);
		}

		// オブジェクトクラス
		abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
		// オブジェクトクラス(File)
		abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_FILE);
		// 区切り文字
		abkList.Add("");
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

	/// <summary>
	///  Group宛先登録データを作成する
	/// </summary>
	/// <param name="group">Group構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetGroupABK(BelnoTo.GroupAddress group, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes one member line per resolved member, using DnWrite when it is set and Dn otherwise,
	  // followed by the group objectclass lines.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// DN共通データを元に処理を行う
		if (!GetCommonABK(group, addrNo, ref abkList)) {
		  return false;
		}

		// グループメンバ
		System.Collections.Generic.List<object> member = group.GetMember();
		for (int i = 0; i < member.Count; i++) {
		  BelnoTo.Address destAddr = (BelnoTo.Address)member[i];
		  if (!string.IsNullOrEmpty(destAddr.DnWrite)){
			abkList.Add("member: " + destAddr.DnWrite);
		  }else{
			abkList.Add("member: " + destAddr.Dn);
		  }
		}
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_THIRD_ROW_COMMENT);
		// オブジェクトクラス
		abkList.Add(this.BOTTOM_SECOND_ROW_COMMENT);
		// オブジェクトクラス(Group)
		abkList.Add(this.BOTTOM_FIRST_ROW_COMMENT_GROUP);
		// 区切り文字
		abkList.Add("");
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

	/// <summary>
	///  DN共通情報を格納する
	/// </summary>
	/// <param name="address">共通構造体</param>
	/// <param name="addrNo">アドレス帳番号</param>
	/// <param name="abkList">書込データ</param>
	/// <returns></returns>
	private bool GetCommonABK(BelnoTo.Address address, string addrNo, ref System.Collections.ArrayList abkList) {
	  // Writes the lines every record shares: DN, uuid, names and access code.
	  try {
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
		// ＤＮ
		if (addrNo.Equals("0")) {
		  abkList.Add("dn: " + address.Dn);
		}
		else {
		  abkList.Add("dn: " + address.DnWrite);
		}
		// Ｕｕｉｄ
		if (!string.IsNullOrEmpty(address.Uuid)) {
		  abkList.Add("uuid: " + address.Uuid);
		}

		// 宛先名
		if (!string.IsNullOrEmpty(address.Cn)) {
		  // Names are always Base64-encoded under "cn::", even when they are ASCII, so the reader
		  // always decodes them with the file's charset flag.
		  SetLongData("cn:: " + CommonUtil.Base64Encode(address.Cn, this._wtCharSetFlag), ref abkList);
		}

		// 宛先名:フリガナ
		if (!string.IsNullOrEmpty(address.Cnread)) {
		  SetLongData("cnread:: " + CommonUtil.Base64Encode(address.Cnread, this._wtCharSetFlag), ref abkList);
		}
		
		// ワンタッチ名称(アドレス帳番号が０の場合のみ)
		if (addrNo.Equals("0")){
		  // cnshort is written only for book "0"; for other books it is not written.
		  if (!string.IsNullOrEmpty(address.Cnshort)) {
			SetLongData("cnshort:: " + CommonUtil.Base64Encode(address.Cnshort, this._wtCharSetFlag), ref abkList);
		  }
		}
		// アクセスコード
		SetValueData("accesscode", address.Accesscode, ref abkList);
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
	  }
	  catch {
		throw;
	  }
	  return true;
	}

	/// <summary>
	///  抽出行を格納する
	/// </summary>
	/// <param name="val">書込データ</param>
	/// <returns></returns>
	private void SetLongData(string val, ref System.Collections.ArrayList abkList) {
	  try {
		// Appends the line as a single entry. No folding into continuation lines happens here, so
		// long values are written on one line.
		DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);

                // 格納値を取得する

                // 格納値を取得
                abkList.Add(val);
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, this.GetType().FullName, System.Reflection.MethodBase.GetCurrentMethod().Name);
        }
        catch {
		throw;
	  }
	}

	/// <summary>
	///  値が設定されている場合のみ「key: 値」の行を格納する
	/// </summary>
	/// <param name="key">項目名</param>
	/// <param name="val">値</param>
	/// <param name="abkList">書込データ</param>
	private void SetValueData(string key, string val, ref System.Collections.ArrayList abkList) {
	  // Null and empty values produce no line, so this helper never writes "key: " with nothing
	  // after it.
	  if (!string.IsNullOrEmpty(val)) {
		SetLongData(key + ": " + val, ref abkList);
	  }
	}

	/// <summary>
	///  値が設定されている場合のみ、ASCIIのみは「key: 値」、それ以外はファイルの文字コードでBase64にした「key:: 値」の行を格納する
	/// </summary>
	/// <param name="key">項目名</param>
	/// <param name="val">値</param>
	/// <param name="abkList">書込データ</param>
	private void SetTextData(string key, string val, ref System.Collections.ArrayList abkList) {
	  // Mask 1 means ASCII only. Such values go through SetValueData; all others are
	  // Base64-encoded with the output charset flag.
	  if (CommonUtil.ChkCode(1, val)) {
		SetValueData(key, val, ref abkList);
	  }
	  else {
		SetLongData(key + ":: " + CommonUtil.Base64Encode(val, this._wtCharSetFlag), ref abkList);
	  }
	}

	/// <summary>
	///  複数値の項目を1値1行で格納する
	/// </summary>
	/// <param name="key">項目名</param>
	/// <param name="vals">値の一覧</param>
	/// <param name="isResolution">解像度の場合true(各辺の先頭桁で保持している値を読込む形に戻す。例:"21"→"200x100")</param>
	/// <param name="abkList">書込データ</param>
	private void SetListData(string key, System.Collections.Generic.List<string> vals, bool isResolution, ref System.Collections.ArrayList abkList) {
	  // Each entry becomes its own line. For resolutions the two digits are expanded, so "66"
	  // becomes "600x600".
	  foreach (string val in vals) {
		if (isResolution) {
		  SetValueData(key, val.Substring(0, 1) + "00x" + val.Substring(1, 1) + "00", ref abkList);
		}
		else {
		  SetValueData(key, val, ref abkList);
		}
	  }
	}
	#endregion
  }
}
