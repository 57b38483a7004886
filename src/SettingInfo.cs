/*
 * Loads and saves the address book editor's settings from three places: a settings INI file in the
 * application folder, one format file per address book group that the INI names, and a registry
 * default key. The registry key path depends on whether Windows is 64-bit. GetBaseSetting should
 * run first: it sets _appPath, which every file path here is built from, and reads the log
 * settings. GetMachineGroup then fills the shared group dictionary, GetDefaultRegValue loads
 * per-user defaults, and UpdateReg and UpdateFile write values back. Public methods log, then
 * throw AddressEditorException codes; private helpers report failure by returning false or null.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BelnoTo
{
	/// <summary>
	/// Holds every setting as a string or string array, including values that the registry stores
	/// as DWORDs. Most property setters are private, so the fields change only through the loaders,
	/// the constructor and SetDefaultValuesWithoutValidation.
	/// </summary>
	public class SettingInfo
	{
		/// <summary>
		///     拡張操作情報管理情報(32bit)
		/// </summary>
		private readonly string REG_KEY_32BIT = @"SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0";

		/// <summary>
		///     拡張操作情報管理情報(64bit)
		/// </summary>
		private readonly string REG_KEY_64BIT = @"SOFTWARE\Wow6432Node\Selnevel Mj\LorvanexAbkEditor\2.0";

		/// <summary>
		///     初期値管理情報(32bit)
		/// </summary>
		private readonly string REG_DEFAULT_KEY_32BIT = @"SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Default";

		/// <summary>
		///     初期値管理情報(64bit)
		/// </summary>
		private readonly string REG_DEFAULT_KEY_64BIT = @"SOFTWARE\Wow6432Node\Selnevel Mj\LorvanexAbkEditor\2.0\Default";

		/// <summary>
		///     拡張操作情報管理情報(32bit):ファイルパス表示履歴
		/// </summary>
		private readonly string REG_KEY_RECENTFILELIST_32BIT = @"SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Recent File List";

		/// <summary>
		///     拡張操作情報管理情報(64bit):ファイルパス表示履歴
		/// </summary>
		private readonly string REG_KEY_RECENTFILELIST_64BIT =
			@"SOFTWARE\Wow6432Node\Selnevel Mj\LorvanexAbkEditor\2.0\Recent File List";

		/// <summary>
		///     ログ格納フォルダパス
		/// </summary>
		private readonly string LOG_OUTPUT_PATH = "Selnevel MJ\\\\LorvanexAbkEditor";

		/// <summary>
		///     実行ファイルパス
		/// </summary>
		private string _appPath;

		/// <summary>
		///     iFax通信方式
		/// </summary>
		private string _comMode_ip;

		/// <summary>
		///     iFax速度
		/// </summary>
		private string _txStartSpeed_ip;

		/// <summary>
		///     拡張操作情報管理情報
		/// </summary>
		private readonly string REG_KEY;

		/// <summary>
		///     初期値管理情報
		/// </summary>
		private readonly string REG_DEFAULT_KEY;

		/// <summary>
		///     カラーファイル用紙サイズ
		/// </summary>
		private string[] _clPaperSize;

		/// <summary>
		///     カラーファイル解像度
		/// </summary>
		private string[] _clResolution;

		/// <summary>
		///     アクセスコード
		/// </summary>
		private string _accessCode;

		/// <summary>
		///     ダイアルデータ(iFax)
		/// </summary>
		private string _dialData_ip;

		/// <summary>
		///     ファクス部サブアドレス
		/// </summary>
		private string _faxSub_ip;

		/// <summary>
		///     ファクス部パスワード
		/// </summary>
		private string _faxPwd_ip;

		/// <summary>
		///     通信プロトコル
		/// </summary>
		private string _faxProtocol_ip;

		/// <summary>
		///     回線選択
		/// </summary>
		private string _lineSelect_ip;

		/// <summary>
		///     高速通信基本モード
		/// </summary>
		private string _comProtocol_ip;

		/// <summary>
		///     端末番号利用区分フラグ(iFax)
		/// </summary>
		private string _uriFlag_ip;

		/// <summary>
		///     端末番号(iFax)
		/// </summary>
		private string _uri_ip;

		/// <summary>
		///     指定時の通信方式(iFax)
		/// </summary>
		private string _uriComMode_ip;

		/// <summary>
		///     アドレス帳管理グループマスタ
		/// </summary>
		private Dictionary<string, MachineGroupInfo> _machineGroupSetting;

		/// <summary>
		///     ログ出力設定[保存期間(日単位) ]
		/// </summary>
		private string _logTime;

		/// <summary>
		///     ログ出力設定[出力レベル]
		/// </summary>
		private string _logLevel;

		/// <summary>
		///     モデルID
		/// </summary>
		private string _modelId;

		/// <summary>
		///     デフォルト両面片面設定
		/// </summary>
		public string[] _modelDefaultType;

		/// <summary>
		///     Eメールアドレス
		/// </summary>
		private string _mailAddress;

		/// <summary>
		///     iFaxアドレス
		/// </summary>
		private string _iFaxAddress;

		/// <summary>
		///     転送サーバ#1
		/// </summary>
		private string _transSvcStr1;

		/// <summary>
		///     転送サーバ#2
		/// </summary>
		private string _transSvcStr2;

		/// <summary>
		///     iFax送信設定
		/// </summary>
		private string _iFaxMode;

		/// <summary>
		///     iFax直接送信設定
		/// </summary>
		private string _iFaxDirectMode;

		/// <summary>
		///     白黒ファイル用紙サイズ
		/// </summary>
		private string[] _bwPaperSize;

		/// <summary>
		///     白黒ファイル圧縮形式
		/// </summary>
		private string[] _bwCompressionType;

		/// <summary>
		///     白黒ファイル解像度
		/// </summary>
		private string[] _bwResolution;

		/// <summary>
		///     ダイアルデータ
		/// </summary>
		private string _dialData;

		/// <summary>
		///     ファクス部サブアドレス
		/// </summary>
		private string _faxSub;

		/// <summary>
		///     ファクス部パスワード
		/// </summary>
		private string _faxPwd;

		/// <summary>
		///     通信速度
		/// </summary>
		private string _txStartSpeed;

		/// <summary>
		///     高速通信基本モード
		/// </summary>
		private string _comMode;

		/// <summary>
		///     通信プロトコル
		/// </summary>
		private string _faxProtocol;

		/// <summary>
		///     回線選択
		/// </summary>
		private string _lineSelect;

		/// <summary>
		///     高速通信応用モード
		/// </summary>
		private string _comProtocol;

		/// <summary>
		///     端末番号利用区分フラグ(FAX)
		/// </summary>
		private string _uriFlag;

		/// <summary>
		///     端末番号(FAX)
		/// </summary>
		private string _uri;

		/// <summary>
		///     指定時の通信方式(FAX)
		/// </summary>
		private string _uriComMode;

		/// <summary>
		///     保存時ホスト名
		/// </summary>
		private string _fileHost;

		/// <summary>
		///     保存時パス
		/// </summary>
		private string _filePath;

		/// <summary>
		///     保存時パスワード入力区分
		/// </summary>
		private string _pwdInputFlag;

		/// <summary>
		///     保存時プロトコル
		/// </summary>
		private string _fileProtocol;

		/// <summary>
		///     保存時ユーザー名
		/// </summary>
		private string _fileUser;

		/// <summary>
		///     保存時パスワード
		/// </summary>
		private string _filePwd;

		/// <summary>
		///     Eメール一部登録
		/// </summary>
		private string _eMailPartial;

		/// <summary>
		///     iFax一部登録
		/// </summary>
		private string _iFaxPartial;

		/// <summary>
		///     カラーファイル受信
		/// </summary>
		private string _iFaxClReception;

		/// <summary>
		///     コンストラクタ
		/// </summary>
		public SettingInfo()
		{
			// Windows sets PROCESSOR_ARCHITECTURE to x86 for any 32-bit process, including one
			// running under WOW64 on 64-bit Windows. That variable alone therefore cannot tell
			// whether the OS is 64-bit.
			var processorArchitecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
			// A missing variable is treated the same as x86, so the code falls through to the
			// WOW64 check instead of assuming 64-bit.
			if (processorArchitecture == null || processorArchitecture.ToUpper() == "X86")
			{
				// PROCESSOR_ARCHITEW6432 is set only for a 32-bit process on 64-bit Windows.
				// Example: ARCHITECTURE=x86 with ARCHITEW6432=AMD64 selects the Wow6432Node paths.
				var processorArchitectureWow = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432");
				// Both variables are missing or x86 only on a 32-bit OS, and only that case uses
				// the plain SOFTWARE paths.
				if (processorArchitectureWow == null || processorArchitectureWow.ToUpper() == "X86")
				{
					// The three readonly keys can be assigned only here in the constructor, and
					// they stay fixed for the object's lifetime.
					REG_KEY = REG_KEY_32BIT;
					REG_DEFAULT_KEY = REG_DEFAULT_KEY_32BIT;
					REG_KEY_RECENTFILELIST = REG_KEY_RECENTFILELIST_32BIT;
				}
				else
				{
					// A 32-bit process on a 64-bit OS is pointed at the Wow6432Node paths
					// explicitly.
					REG_KEY = REG_KEY_64BIT;
					REG_DEFAULT_KEY = REG_DEFAULT_KEY_64BIT;
					REG_KEY_RECENTFILELIST = REG_KEY_RECENTFILELIST_64BIT;
				}
			}
			else
			{
				// A native 64-bit process (for example ARCHITECTURE=AMD64) also uses the
				// Wow6432Node paths, so both process bitnesses on a 64-bit OS read and write the
				// same key.
				REG_KEY = REG_KEY_64BIT;
				REG_DEFAULT_KEY = REG_DEFAULT_KEY_64BIT;
				REG_KEY_RECENTFILELIST = REG_KEY_RECENTFILELIST_64BIT;
			}
			// Starts text settings as empty strings and list settings as null until a loader runs.
			// _accessCode starts as null rather than empty. _uriFlag, _uri and _uriComMode are not
			// set here, so they hold null until GetDefaultRegValue or a registry read assigns
			// them.
			_appPath = "";
			_logTime = "";
			_logLevel = "";
			_modelId = "";
			_modelDefaultType = null;
			_mailAddress = "";
			_iFaxAddress = "";
			_transSvcStr1 = "";
			_transSvcStr2 = "";
			_iFaxMode = "";
			_iFaxDirectMode = "";
			_bwPaperSize = null;
			_bwCompressionType = null;
			_bwResolution = null;
			_dialData = "";
			_faxSub = "";
			_faxPwd = "";
			_txStartSpeed = "";
			_comMode = "";
			_faxProtocol = "";
			_lineSelect = "";
			_comProtocol = "";
			_fileHost = "";
			_filePath = "";
			_fileProtocol = "";
			_fileUser = "";
			_filePwd = "";
			_pwdInputFlag = "";
			_eMailPartial = "";
			_iFaxPartial = "";
			_iFaxClReception = "";
			_clPaperSize = null;
			_clResolution = null;
			_accessCode = null;
			_dialData_ip = "";
			_faxSub_ip = "";
			_faxPwd_ip = "";
			_txStartSpeed_ip = "";
			_comMode_ip = "";
			_faxProtocol_ip = "";
			_lineSelect_ip = "";
			_comProtocol_ip = "";
			_uriFlag_ip = "";
			_uriComMode_ip = "";
			_uri_ip = "";
			// The dictionary is created empty here, so GetMachineGroupList and
			// GetMachineGroup(string) return an empty list or null before any load, instead of
			// throwing.
			_machineGroupSetting = new Dictionary<string, MachineGroupInfo>();
		}

		/// <summary>
		///     注意表示ファイル設定からアドレスを取得
		/// </summary>
		public void GetMachineGroup()
		{
			// For every entry in the INI's Name section, builds a MachineGroupInfo from the Type,
			// DefaultType, MaxAddressCount and File sections keyed by the group id, then parses
			// that group's format file. The first bad entry throws, and groups already added stay
			// in the dictionary.
			try
			{
				// This is plain string concatenation, so _appPath must already end with a path
				// separator for the file to resolve inside the application folder.
				var datPath = _appPath + SETTING_FILENAME;
				if (!File.Exists(datPath))
				{
					// 9004 is the one code for a missing or malformed settings INI, whichever
					// entry is at fault.
					throw new AddressEditorException(9004);
				}
				string[] nameList;
				// Each element of nameList is expected to be a raw "name=id" line from the Name
				// section. The section's absence or a failed read is treated the same way as a
				// missing file.
				if (!CommonUtil.GetIniFileValueSection("Name", datPath, out nameList))
				{
					throw new AddressEditorException(9004);
				}
				foreach (var name in nameList)
				{
					// Splits at the first '='. Example: "Office=G01" gives cutPos 6, name "Office"
					// and id "G01". A value containing further '=' characters keeps them in the
					// id.
					var cutPos = name.IndexOf('=');
					// A result of -1 (no '=') and a result of 0 (empty name, as in "=G01") are
					// both rejected.
					if (cutPos < 1)
					{
						throw new AddressEditorException(9004);
					}
					var machineGroupName = name.Substring(0, cutPos);
					var machineGroupId = name.Substring(cutPos + 1);
					// An entry such as "Office=" has a name but no id, and it is rejected because
					// the id keys every later lookup and the dictionary.
					if (string.IsNullOrEmpty(machineGroupId))
					{
						throw new AddressEditorException(9004);
					}
					var mgInfo = new MachineGroupInfo();
					mgInfo.MachineGroupName = machineGroupName;
					mgInfo.MachineGroupId = machineGroupId;

					// GetSettingList returns the comma-separated parts of the Type section's value
					// for this id, or null when the value could not be read.
					mgInfo.AddressType = GetSettingList("Type", machineGroupId, datPath);
					if (mgInfo.AddressType == null || mgInfo.AddressType.Length < 1)
					{
						throw new AddressEditorException(9004);
					}
					mgInfo.DefaultAddressType = GetSettingList("DefaultType", machineGroupId, datPath);
					if (mgInfo.DefaultAddressType == null || mgInfo.DefaultAddressType.Length < 1)
					{
						throw new AddressEditorException(9004);
					}
					// Requires exactly five numeric parts, in the order: max total, max one-touch,
					// one-touch count, favorite count and short count. Example:
					// "2000,100,100,20,1000" stores "2000" as MaxAddressCount and "1000" as
					// AddressCountShort, both kept as strings.
					var maxAddressCount = GetSettingList("MaxAddressCount", machineGroupId, datPath);
					if (maxAddressCount == null
					    || maxAddressCount.Length != 5
					    || !CommonUtil.ChkNumeric(maxAddressCount[0])
					    || !CommonUtil.ChkNumeric(maxAddressCount[1])
					    || !CommonUtil.ChkNumeric(maxAddressCount[2])
					    || !CommonUtil.ChkNumeric(maxAddressCount[3])
					    || !CommonUtil.ChkNumeric(maxAddressCount[4]))
					{
						throw new AddressEditorException(9004);
					}
					mgInfo.MaxAddressCount = maxAddressCount[0];
					mgInfo.MaxAddressCountOneTouch = maxAddressCount[1];
					mgInfo.AddressCountOneTouch = maxAddressCount[2];
					mgInfo.AddressCountFavorite = maxAddressCount[3];
					mgInfo.AddressCountShort = maxAddressCount[4];
					string sFile = null;
					// The lookup's bool result is ignored. An unread value is caught by the empty
					// check that follows, because sFile starts as null.
					CommonUtil.GetIniFileValue("File", machineGroupId, datPath, out sFile);
					if (string.IsNullOrEmpty(sFile))
					{
						throw new AddressEditorException(9004);
					}
					// FilePath is kept relative, and GetMachineGroupFormat later prefixes it with
					// _appPath.
					mgInfo.FilePath = sFile;
					// A bad format file, or a duplicate group id, raises 9005. This keeps it
					// distinct from 9004, which means the settings INI itself is wrong.
					if (!LoadMachineGroupFormat(mgInfo))
					{
						throw new AddressEditorException(9005);
					}
				}
			}
			catch (Exception ex)
			{
				// Logs with the class and method names, then rethrows with the plain throw so the
				// original exception and stack reach the caller.
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				throw;
			}
		}

		/// <summary>
		///     注意表示ファイル設定からアドレスを取得
		/// </summary>
		/// <param name="mgInfo">注意表示ファイルパス</param>
		/// <returns>true:成功 / false:失敗</returns>
		private bool LoadMachineGroupFormat(MachineGroupInfo mgInfo)
		{
			// Adds the group to the shared dictionary only after its format file has parsed fully,
			// so a half-filled MachineGroupInfo is never stored.
			try
			{
				if (!GetMachineGroupFormat(mgInfo))
				{
					return false;
				}
				// Dictionary.Add throws on a key that is already present. A group id listed twice,
				// or a second GetMachineGroup call on the same instance, therefore lands in the
				// catch and returns false.
				_machineGroupSetting.Add(mgInfo.MachineGroupId, mgInfo);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return false;
			}
			return true;
		}

		/// <summary>
		///     取得情報リスト設定ファイルからアドレスを取得
		/// </summary>
		/// <param name="section">取得するセクション名</param>
		/// <param name="groupId">アドレス帳管理グループID</param>
		/// <param name="iniPath">取得元ファイル(フルパス)</param>
		/// <returns>設定値</returns>
		private string[] GetSettingList(string section, string groupId, string iniPath)
		{
			// Splits the INI value on commas without trimming, and empty parts are kept. Example:
			// "a,,b" yields three items, the second one "".
			try
			{
				string value = null;
				char[] delimiterRange = { ',' };
				CommonUtil.GetIniFileValue(section, groupId, iniPath, out value);
				// When the read leaves value null, Split throws NullReferenceException, and the
				// catch turns that into a null result. This is how callers learn the entry is
				// missing.
				return value.Split(delimiterRange);
			}
			catch (Exception)
			{
				// Any failure is reported only as null, with nothing logged, and callers turn null
				// into 9004.
				return null;
			}
		}

		/// <summary>
		///     アドレス値取得
		/// </summary>
		/// <param name="mgInfo">アドレス帳管理グループ情報</param>
		/// <returns>true::成功 / false::失敗</returns>
		private bool GetMachineGroupFormat(MachineGroupInfo mgInfo)
		{
			// Reads one group's format file, section by section, into mgInfo. It returns false at
			// the first required entry that is missing or invalid, so mgInfo can be left partly
			// filled; LoadMachineGroupFormat then discards it. The three bool arguments to
			// GetMachineGroupFormatValue are defFlag, charTypeFlag and lengthFlag, in that order.
			try
			{
				// This path is built from _appPath in the same way as the settings INI path, so
				// the File entry must be relative to the application folder.
				var datPath = _appPath + mgInfo.FilePath;

				//注釈表示ファイル存在チェック
				if (!File.Exists(datPath))
				{
					// A missing file yields false, which the caller turns into 9005.
					return false;
				}

				//文字コード取得（SJIS）
				mgInfo.CharSetSJIS = GetMachineGroupFormatValue("Common", "CharSet:SJIS", datPath, false, false, false);

				//文字コード取得（UTF8）
				if (mgInfo.CharSetSJIS == null)
				{
					// UTF8 is read only when no valid SJIS entry exists. A file needs at least one
					// of the two, and when both are present CharSetUTF8 is left unset.
					mgInfo.CharSetUTF8 = GetMachineGroupFormatValue("Common", "CharSet:UTF8", datPath, false, false, false);
					if (mgInfo.CharSetUTF8 == null)
					{
						return false;
					}
				}

				//帳票パーツ名取得
				mgInfo.SubAddressBookName =
					GetMachineGroupFormatValue("Common", "SubAddressBookName", datPath, false, false, false);
				if (mgInfo.SubAddressBookName == null)
				{
					return false;
				}

				//DBバージョン
				string sWork;
				// The DBVersion read result is ignored. An unreadable value or one rejected by
				// ChkHexValue (minimum DBVERSION_MIN) becomes an empty string instead of failing
				// the load.
				CommonUtil.GetIniFileValue("Common", "DBVersion", datPath, out sWork);
				if (!CommonUtil.ChkHexValue(sWork, 1, CommonUtil.DBVERSION_MIN, int.MaxValue))
				{
					sWork = string.Empty;
				}

				mgInfo.DBVersion = sWork;

				//略称
				mgInfo.Cn = GetMachineGroupFormatValue("Common", "cn", datPath, false, true, true);
				if (mgInfo.Cn == null)
				{
					return false;
				}

				//略称(読み)
				mgInfo.Cnread = GetMachineGroupFormatValue("Common", "cnread", datPath, false, true, true);
				if (mgInfo.Cnread == null)
				{
					return false;
				}

				//略称（ショート）
				mgInfo.Cnshort = GetMachineGroupFormatValue("Common", "cnshort", datPath, false, true, true);
				if (mgInfo.Cnshort == null)
				{
					return false;
				}

				//アクセスコード
				mgInfo.Accesscode = GetMachineGroupFormatValue("Common", "accesscode", datPath, false, true, true);
				if (mgInfo.Accesscode == null)
				{
					return false;
				}

				//Eメールアドレス
				mgInfo.Mailaddress = GetMachineGroupFormatValue("email", "mailaddress", datPath, false, true, true);
				if (mgInfo.Mailaddress == null)
				{
					return false;
				}

				//Eメール一部登録
				mgInfo.Enablepartial = GetMachineGroupFormatValue("email", "enablepartial", datPath, true, false, false);
				if (mgInfo.Enablepartial == null)
				{
					return false;
				}

				//iFaxアドレス
				mgInfo.MailaddressIfax = GetMachineGroupFormatValue("ifax", "mailaddress", datPath, false, true, true);
				if (mgInfo.MailaddressIfax == null)
				{
					return false;
				}

				//転送サーバー１
				mgInfo.Transsvcstr1 = GetMachineGroupFormatValue("ifax", "transsvcstr1", datPath, false, true, true);
				if (mgInfo.Transsvcstr1 == null)
				{
					return false;
				}

				//転送サーバー２
				mgInfo.Transsvcstr2 = GetMachineGroupFormatValue("ifax", "transsvcstr2", datPath, false, true, true);
				if (mgInfo.Transsvcstr2 == null)
				{
					return false;
				}

				//iFax送信モード
				mgInfo.Ifaxmode = GetMachineGroupFormatValue("ifax", "ifaxmode", datPath, false, false, false);
				// Plain flag entries use all three flags false, so the value must be exactly "-1"
				// or "1". An empty value fails because defFlag is off.
				if (mgInfo.Ifaxmode == null)
				{
					return false;
				}

				//iFaxダイレクト送信モード
				mgInfo.Ifaxdirectmode =
					GetMachineGroupFormatValue("ifax", "ifaxdirectmode", datPath, false, false, false);
				if (mgInfo.Ifaxdirectmode == null)
				{
					return false;
				}

				//ドキュメントタイプ
				mgInfo.Documenttype = GetMachineGroupFormatValue("ifax", "documenttype", datPath, false, false, false);
				if (mgInfo.Documenttype == null)
				{
					return false;
				}

				//白黒ファイル用紙サイズ
				mgInfo.Bwpapersize = GetMachineGroupFormatValue("ifax", "bwpapersize", datPath, false, false, false);
				if (mgInfo.Bwpapersize == null)
				{
					return false;
				}

				//白黒ファイル圧縮形式
				mgInfo.Bwcompressiontype =
					GetMachineGroupFormatValue("ifax", "bwcompressiontype", datPath, false, false, false);
				if (mgInfo.Bwcompressiontype == null)
				{
					return false;
				}

				//白黒ファイルpixcel型
				mgInfo.Bwpixeltype = GetMachineGroupFormatValue("ifax", "bwpixeltype", datPath, false, false, false);
				if (mgInfo.Bwpixeltype == null)
				{
					return false;
				}

				//白黒ファイルビット/pixcel
				mgInfo.Bwbitsperpixel =
					GetMachineGroupFormatValue("ifax", "bwbitsperpixel", datPath, false, false, false);
				if (mgInfo.Bwbitsperpixel == null)
				{
					return false;
				}

				//白黒ファイル解像度
				mgInfo.Bwresolution = GetMachineGroupFormatValue("ifax", "bwresolution", datPath, false, false, false);
				if (mgInfo.Bwresolution == null)
				{
					return false;
				}

				//カラーファイル受信 
				mgInfo.Ifaxclreception =
					GetMachineGroupFormatValue("ifax", "ifaxclreception", datPath, true, false, false);
				if (mgInfo.Ifaxclreception == null)
				{
					return false;
				}

				// Enable is 1 only when the value was a positive number, here "1". The five color
				// entries are read and required only in that case; otherwise their properties stay
				// unset.
				if (mgInfo.Ifaxclreception.Enable == 1)
				{
					//カラーファイル用紙サイズ
					mgInfo.Clpapersize =
						GetMachineGroupFormatValue("ifax", "clpapersize", datPath, false, false, false);
					if (mgInfo.Clpapersize == null)
					{
						return false;
					}

					//カラーファイル圧縮形式
					mgInfo.Clcompressiontype =
						GetMachineGroupFormatValue("ifax", "clcompressiontype", datPath, false, false, false);
					if (mgInfo.Clcompressiontype == null)
					{
						return false;
					}

					//カラーファイルpixcel型
					mgInfo.Clpixeltype =
						GetMachineGroupFormatValue("ifax", "clpixeltype", datPath, false, false, false);
					if (mgInfo.Clpixeltype == null)
					{
						return false;
					}

					//カラーファイルビット/pixcel
					mgInfo.Clbitsperpixel =
						GetMachineGroupFormatValue("ifax", "clbitsperpixel", datPath, false, false, false);
					if (mgInfo.Clbitsperpixel == null)
					{
						return false;
					}

					//カラーファイル解像度
					mgInfo.Clresolution =
						GetMachineGroupFormatValue("ifax", "clresolution", datPath, false, false, false);
					if (mgInfo.Clresolution == null)
					{
						return false;
					}
				}

				//iFax一部登録
				mgInfo.EnablepartialIfax =
					GetMachineGroupFormatValue("ifax", "enablepartial", datPath, true, false, false);
				if (mgInfo.EnablepartialIfax == null)
				{
					return false;
				}

				//ダイヤルデータ（ 相手先個別宛先）
				mgInfo.Dialdata = GetMachineGroupFormatValue("fax", "dialdata", datPath, false, false, true);
				if (mgInfo.Dialdata == null)
				{
					return false;
				}

				//ファクス部サブアドレス（ 相手先個別宛先）
				mgInfo.Sub = GetMachineGroupFormatValue("fax", "sub", datPath, false, false, true);
				if (mgInfo.Sub == null)
				{
					return false;
				}

				//ファクス部パスワード（ 相手先個別宛先）
				mgInfo.Pwd = GetMachineGroupFormatValue("fax", "pwd", datPath, false, false, true);
				if (mgInfo.Pwd == null)
				{
					return false;
				}

				//通信速度（ 相手先個別宛先）
				mgInfo.Txstartspeed =
					GetMachineGroupFormatValue("fax", "txstartspeed", datPath, false, false, false);
				if (mgInfo.Txstartspeed == null)
				{
					return false;
				}

				//高速通信モード（ 相手先個別宛先）
				mgInfo.Commode = GetMachineGroupFormatValue("fax", "commode", datPath, false, false, false);
				if (mgInfo.Commode == null)
				{
					return false;
				}

				//回線選択（ 相手先個別宛先）
				mgInfo.Lineselect = GetMachineGroupFormatValue("fax", "lineselect", datPath, false, false, false);
				if (mgInfo.Lineselect == null)
				{
					return false;
				}

				//通信プロトコル
				mgInfo.Faxprotocol =
					GetMachineGroupFormatValue("fax", "faxprotocol", datPath, false, false, false);
				if (mgInfo.Faxprotocol == null)
				{
					return false;
				}

				//高速通信プロトコル
				mgInfo.Protocol = GetMachineGroupFormatValue("fax", "protocol", datPath, false, false, false);
				if (mgInfo.Protocol == null)
				{
					return false;
				}

				//端末番号利用区分フラグ
				mgInfo.UriFlag = GetMachineGroupFormatValue("fax", "uriflag", datPath, true, false, false);
				if (mgInfo.UriFlag == null)
				{
					return false;
				}

				//端末番号（ 相手先個別宛先）
				mgInfo.Uri = GetMachineGroupFormatValue("fax", "uri", datPath, true, true, true);
				if (mgInfo.Uri == null)
				{
					return false;
				}

				//指定時通信方式（ 相手先個別宛先）
				mgInfo.UriComMode = GetMachineGroupFormatValue("fax", "uricommode", datPath, true, false, false);
				if (mgInfo.UriComMode == null)
				{
					return false;
				}

				//保存時URL
				mgInfo.UrlFile = GetMachineGroupFormatValueFile("remotefilesystem", "url", datPath);
				if (mgInfo.UrlFile == null)
				{
					return false;
				}

				//保存時パス
				mgInfo.PathFile = GetMachineGroupFormatValueFile("remotefilesystem", "path", datPath);
				if (mgInfo.PathFile == null)
				{
					return false;
				}

				//保存時ユーザー名
				mgInfo.UsernameFile = GetMachineGroupFormatValueFile("remotefilesystem", "username", datPath);
				if (mgInfo.UsernameFile == null)
				{
					return false;
				}

				//保存時パスワード
				mgInfo.PwdFile = GetMachineGroupFormatValueFile("remotefilesystem", "pwd", datPath);
				if (mgInfo.PwdFile == null)
				{
					return false;
				}

				//保存時パスワード入力区分
				mgInfo.PwdInputFlag = GetMachineGroupFormatValue("remotefilesystem", "pwdinputflag", datPath,
					false, false, false);
				if (mgInfo.PwdInputFlag == null)
				{
					return false;
				}

				//グループ宛先登録数
				mgInfo.MaxMember = GetMachineGroupFormatValue("groupofids", "MaxMember", datPath, false, false, true);
				if (mgInfo.MaxMember == null)
				{
					return false;
				}

				//グループ宛先登録数（ メールのみ）
				mgInfo.EmailMaxMember = GetMachineGroupFormatValue("groupofids", "emailMaxMember", datPath, true, false,
					true);
				mgInfo.IFaxMaxMember = GetMachineGroupFormatValue("groupofids", "ifaxMaxMember", datPath, true, false,
					true);
				//グループ宛先:ボックス連携有無
				mgInfo.Box = GetMachineGroupFormatValue("groupofids", "box", datPath, false, false, false);
				if (mgInfo.Box == null)
				{
					return false;
				}

				//グループ宛先:ローカルプリンタ連携有無
				mgInfo.Localprinter =
					GetMachineGroupFormatValue("groupofids", "localprinter", datPath, false, false, false);
				if (mgInfo.Localprinter == null)
				{
					return false;
				}

				// othertypeflag follows the same strict "-1" or "1" rule as box and localprinter.
				mgInfo.OtherTypeFlag =
					GetMachineGroupFormatValue("groupofids", "othertypeflag", datPath, false, false, false);
				if (mgInfo.OtherTypeFlag == null)
				{
					return false;
				}

				//ダイヤルデータ（ 相手先個別宛先IP）
				mgInfo.Dialdata_ip = GetMachineGroupFormatValue("ipfax", "dialdata", datPath, false, false, true);
				if (mgInfo.Dialdata_ip == null)
				{
					return false;
				}

				//ファクス部サブアドレス（ 相手先個別宛先IP）
				mgInfo.Sub_ip = GetMachineGroupFormatValue("ipfax", "sub", datPath, false, false, true);
				if (mgInfo.Sub_ip == null)
				{
					return false;
				}

				//ファクス部パスワード（ 相手先個別宛先IP）
				mgInfo.Pwd_ip = GetMachineGroupFormatValue("ipfax", "pwd", datPath, false, false, true);
				if (mgInfo.Pwd_ip == null)
				{
					return false;
				}

				//通信速度（ 相手先個別宛先IP）
				mgInfo.Txstartspeed_ip = GetMachineGroupFormatValue("ipfax", "txstartspeed", datPath, false, false, false);
				if (mgInfo.Txstartspeed_ip == null)
				{
					return false;
				}

				//高速通信モード（ 相手先個別宛先IP）
				mgInfo.Commode_ip = GetMachineGroupFormatValue("ipfax", "commode", datPath, false, false, false);
				if (mgInfo.Commode_ip == null)
				{
					return false;
				}

				//回線選択（ 相手先個別宛先IP）
				mgInfo.Lineselect_ip = GetMachineGroupFormatValue("ipfax", "lineselect", datPath, false, false, false);
				if (mgInfo.Lineselect_ip == null)
				{
					return false;
				}

				//通信プロトコル
				mgInfo.Faxprotocol_ip =
					GetMachineGroupFormatValue("ipfax", "faxprotocol", datPath, false, false, false);
				if (mgInfo.Faxprotocol_ip == null)
				{
					return false;
				}

				//高速通信プロトコル
				mgInfo.Protocol_ip = GetMachineGroupFormatValue("ipfax", "protocol", datPath, false, false, false);
				if (mgInfo.Protocol_ip == null)
				{
					return false;
				}

				//端末番号利用区分フラグ
				mgInfo.UriFlag_ip = GetMachineGroupFormatValue("ipfax", "uriflag", datPath, true, false, false);
				if (mgInfo.UriFlag_ip == null)
				{
					return false;
				}

				//端末番号（ 相手先個別宛先IP）
				mgInfo.Uri_ip = GetMachineGroupFormatValue("ipfax", "uri", datPath, true, true, true);
				if (mgInfo.Uri_ip == null)
				{
					return false;
				}

				//指定時通信方式（ 相手先個別宛先IP）
				mgInfo.UriComMode_ip = GetMachineGroupFormatValue("ipfax", "uricommode", datPath, true, false, false);
				if (mgInfo.UriComMode_ip == null)
				{
					return false;
				}
				// Reaching here means every required entry parsed, so LoadMachineGroupFormat may
				// store the group.
				return true;
			}
			catch (Exception ex)
			{
				// Exceptions, for example from int.Parse inside the value helpers, are logged and
				// reported as false.
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return false;
			}
		}

		/// <summary>
		///     注意表示ファイル設定から機種依存情報を取得
		/// </summary>
		/// <param name="section">取得するセクション名</param>
		/// <param name="keyVal">取得するキー値</param>
		/// <param name="datPath">注意表示ファイルパス</param>
		/// <param name="defFlag">-1の場合、空文字に変換してからチェックするか</param>
		/// <param name="charTypeFlag">文字種フラグがあるか</param>
		/// <param name="lengthFlag">文字長チェック（1チェック無し）を行わないか</param>
		/// <returns>機種依存情報</returns>
		private MachineGroupFormat GetMachineGroupFormatValue(string section, string keyVal, string datPath,
			bool defFlag, bool charTypeFlag, bool lengthFlag)
		{
			// Parses one INI value into a MachineGroupFormat. "-1" means disabled, and a positive
			// number means enabled with that MaxLength. Traces: value "" with defFlag gives "-1"
			// and Enable=0. Value "40" with lengthFlag gives Enable=1 and MaxLength=40. Value "40"
			// without lengthFlag returns null. Value "0" fails SetAttrLen. Value "abc" throws in
			// int.Parse and is caught as null.
			try
			{
				string strWork;
				if (!CommonUtil.GetIniFileValue(section, keyVal, datPath, out strWork))
				{
					// A key that cannot be read fails even when defFlag is set. defFlag only
					// rewrites a value that was read and is empty.
					return null;
				}
				if (defFlag && strWork.Equals(""))
				{
					strWork = "-1";
				}
				var mgFormatWork = new MachineGroupFormat();
				//有効フラグが+1でない場合はエラー
				if (!lengthFlag && !strWork.Equals("-1") && !strWork.Equals("1"))
				{
					return null;
				}
				// int.Parse throws on text that is not a number. That exception is caught and
				// becomes null, the same as an invalid value.
				if (!SetAttrLen(mgFormatWork, int.Parse(strWork)))
				{
					return null;
				}

				// The type bits are read only for an enabled entry. The companion key is the entry
				// key plus "-2", for example "cn-2" for "cn".
				if (!strWork.Equals("-1") & charTypeFlag)
				{
					var key = keyVal + "-2";
					string strWork2;
					if (!CommonUtil.GetIniFileValue(section, key, datPath, out strWork2))
					{
						return null;
					}

					// The type value is checked against the bounds 0 and 7, which covers every
					// combination of the three bits that SetAttrType reads.
					if (!CommonUtil.ChkNumericValue(strWork2, 1, 0, 7))
					{
						return null;
					}
					if (!SetAttrType(mgFormatWork, int.Parse(strWork2)))
					{
						return null;
					}
				}
				return mgFormatWork;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return null;
			}
		}

		/// <summary>
		///     注意表示ファイル設定からファイルパス情報を取得
		/// </summary>
		/// <param name="section">取得するセクション名</param>
		/// <param name="keyVal">取得するキー値</param>
		/// <param name="datPath">注意表示ファイルパス</param>
		/// <returns>機種依存情報</returns>
		private MachineGroupFormat[] GetMachineGroupFormatValueFile(string section, string keyVal, string datPath)
		{
			// Builds exactly four MachineGroupFormat entries. Both "key" and "key-2" must hold at
			// least four comma-separated parts, and any parts past the fourth are ignored.
			// Example: "url" = "-1,64,32,16" with "url-2" = "0,1,5,7" gives element 0 disabled and
			// element 2 with MaxLength 32 plus the ASCII and SJIS flags.
			try
			{
				char[] delimiterRange = { ',' };
				var mgFormatWork = new MachineGroupFormat[4];

				string sWork;
				if (!CommonUtil.GetIniFileValue(section, keyVal, datPath, out sWork))
				{
					return null;
				}
				var arrayDataWork = sWork.Split(delimiterRange);
				// Fewer than four parts means the entry cannot describe all four fields, so the
				// whole array is rejected.
				if (arrayDataWork.Length < 4)
				{
					return null;
				}

				var key = keyVal + "-2";
				string sWork2;
				if (!CommonUtil.GetIniFileValue(section, key, datPath, out sWork2))
				{
					return null;
				}
				var arrayDataWork2 = sWork2.Split(delimiterRange);
				if (arrayDataWork2.Length < 4)
				{
					return null;
				}

				// Unlike the single-value reader, there is no defFlag here. An empty part makes
				// int.Parse throw, and a disabled part ("-1") still needs a valid type value.
				for (var i = 0; i < 4; i++)
				{
					var dataWork = new MachineGroupFormat();
					if (!SetAttrLen(dataWork, int.Parse(arrayDataWork[i])))
					{
						return null;
					}
					if (!CommonUtil.ChkNumericValue(arrayDataWork2[i], 1, 0, 7))
					{
						return null;
					}
					if (!SetAttrType(dataWork, int.Parse(arrayDataWork2[i])))
					{
						return null;
					}
					// The array is returned only when all four elements passed, so callers never
					// see null slots.
					mgFormatWork[i] = dataWork;
				}
				return mgFormatWork;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return null;
			}
		}

		/// <summary>
		///     有効可否/文字長取得
		/// </summary>
		/// <param name="mgFormat">機種依存情報</param>
		/// <param name="lenVal">文字長</param>
		/// <returns>true:成功 / false:失敗</returns>
		private bool SetAttrLen(MachineGroupFormat mgFormat, int lenVal)
		{
			// Maps a length value to the enable state. -1 disables the entry and leaves MaxLength
			// untouched, any positive value enables it with that MaxLength, and 0 or any other
			// negative value is rejected.
			try
			{
				if (lenVal == -1)
				{
					mgFormat.Enable = 0;
				}
				else if (lenVal > 0)
				{
					mgFormat.Enable = 1;
					mgFormat.MaxLength = lenVal;
				}
				else
				{
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return false;
			}
		}

		/// <summary>
		///     文字種フラグ取得
		/// </summary>
		/// <param name="mgFormat">機種依存情報</param>
		/// <param name="typeVal">文字種</param>
		/// <returns>true:成功 / false:失敗</returns>
		private bool SetAttrType(MachineGroupFormat mgFormat, int typeVal)
		{
			// Each bit only sets its flag to 1 and never clears it, so this expects a fresh
			// MachineGroupFormat. Example: typeVal 5 (bits 1 and 4) sets CharAscii and CharSJIS, 0
			// sets nothing, and bits above 4 are ignored.
			try
			{
				if ((typeVal & 0x1) == 0x1)
				{
					mgFormat.CharAscii = 1;
				}
				if ((typeVal & 0x2) == 0x2)
				{
					mgFormat.CharHankakuKana = 1;
				}
				if ((typeVal & 0x4) == 0x4)
				{
					mgFormat.CharSJIS = 1;
				}
				return true;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return false;
			}
		}

		/// <summary>
		///     アドレス帳管理グループ情報を返す
		/// </summary>
		/// <param name="gropuId">グループID</param>
		/// <returns>アドレス帳管理グループ情報</returns>
		public MachineGroupInfo GetMachineGroup(string gropuId)
		{
			// Returns the stored MachineGroupInfo itself, so changes made by the caller are
			// visible through the dictionary. An unknown id returns null. A null id makes
			// ContainsKey throw, and the catch turns that into null as well.
			try
			{
				if (!_machineGroupSetting.ContainsKey(gropuId))
				{
					return null;
				}
				return _machineGroupSetting[gropuId];
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return null;
			}
		}

		/// <summary>
		///     アドレス帳管理グループ情報を返す
		/// </summary>
		/// <returns>アドレス帳管理グループ情報</returns>
		public List<MachineGroupInfo> GetMachineGroupList()
		{
			// Copies the dictionary's values into a new list in enumeration order. Adding or
			// removing list items does not touch the dictionary, although the MachineGroupInfo
			// objects are shared.
			try
			{
				var machineGroupListWork = new List<MachineGroupInfo>();
				foreach (var kvp in _machineGroupSetting)
				{
					machineGroupListWork.Add(kvp.Value);
				}
				return machineGroupListWork;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return null;
			}
		}

		/// <summary>
		///     デフォルト値取得
		/// </summary>
		public void GetDefaultRegValue()
		{
			// Ensures a per-user copy of the defaults exists, then loads it into this instance.
			// When CheckRegKey does not find the per-user key, a separate SettingInfo reads the
			// machine-wide key and writes it to the per-user key. This instance then always reads
			// from the per-user key.
			try
			{
				if (!CommonUtil.CheckRegKey(CommonUtil.RegType.CurrentUser, REG_DEFAULT_KEY))
				{
					// A separate instance is used so that the machine-wide values pass through
					// validation and are written out without touching this object's fields; this
					// object receives them only by reading them back.
					var globalSettingInfo = new SettingInfo();
					if (!globalSettingInfo.GetDefaultRegValue(CommonUtil.RegType.LocalMachine))
					{
						// 9001 means the defaults could not be read or failed validation, whether
						// the source was the machine-wide or the per-user key.
						throw new AddressEditorException(9001);
					}
					if (!globalSettingInfo.SetDefaultRegValue(CommonUtil.RegType.CurrentUser))
					{
						// 9006 means creating the per-user copy failed. SetDefaultRegValue stops
						// at the first failing value, so part of the copy may already have been
						// written.
						throw new AddressEditorException(9006);
					}
				}
				// A per-user key that already exists but holds an invalid value also ends in 9001.
				// It is not replaced from the machine-wide key.
				if (!GetDefaultRegValue(CommonUtil.RegType.CurrentUser))
				{
					throw new AddressEditorException(9001);
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				throw;
			}
		}

		/// <summary>
		///     初期値管理レジストリから「アドレス帳管理グループID別設定情報」の初期値を取得
		/// </summary>
		/// <param name="type">HKLMかHKCUの選択</param>
		/// <returns>true:成功 / false:失敗</returns>
		private bool GetDefaultRegValue(CommonUtil.RegType type)
		{
			// Reads and validates each default in a fixed order and returns false at the first
			// failure. Fields read before that point keep their new values, and the rest keep
			// their old ones. Values read with out go straight into the fields, so even a value
			// that then fails its check is left stored.
			try
			{
				//モデルID
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ModelId", out _modelId))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_modelId, false, false))
				{
					return false;
				}
				//デフォルト両面片面設定
				string strWork;
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ModelDefaultType", out strWork))
				{
					return false;
				}
				if (!CommonUtil.ChkString(strWork, true, false))
				{
					return false;
				}
				// ModelDefaultType is stored as one comma-joined string. SetDefaultRegValue
				// rebuilds that string with CreateCommaString.
				_modelDefaultType = CommonUtil.SplitComma(strWork);
				//Eメールアドレス
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "mailaddress", out _mailAddress))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_mailAddress, true, true))
				{
					return false;
				}
				// Text values such as the addresses and transfer servers are checked with
				// ChkString first, then checked with ChkStringBytes against their own maximum byte
				// count from CommonUtil.
				if (!CommonUtil.ChkStringBytes(_mailAddress, 0, CommonUtil.REG_DEFAULT_MAILADDRESS_MAXBYTES))
				{
					return false;
				}
				//iFaxアドレス
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxaddress", out _iFaxAddress))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_iFaxAddress, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_iFaxAddress, 0, CommonUtil.REG_DEFAULT_IFAXADDRESS_MAXBYTES))
				{
					return false;
				}
				//転送サーバー１
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "transsvcstr1", out _transSvcStr1))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_transSvcStr1, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_transSvcStr1, 0, CommonUtil.REG_DEFAULT_TRANSSVCSTR1_MAXBYTES))
				{
					return false;
				}
				//転送サーバー２
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "transsvcstr2", out _transSvcStr2))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_transSvcStr2, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_transSvcStr2, 0, CommonUtil.REG_DEFAULT_TRANSSVCSTR2_MAXBYTES))
				{
					return false;
				}
				//iFax送信設定
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxmode", out _iFaxMode))
				{
					return false;
				}
				// DWORD settings are checked by ChkCandidateEnumRegDw against the enum type given
				// for them. iFax mode and iFax direct mode share the same enum.
				if (!CommonUtil.ChkCandidateEnumRegDw(_iFaxMode, typeof (CommonUtil.RegDwIFaxMode)))
				{
					return false;
				}
				//iFax直接送信設定
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxdirectmode", out _iFaxDirectMode))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_iFaxDirectMode, typeof (CommonUtil.RegDwIFaxMode)))
				{
					return false;
				}
				//白黒ファイル用紙サイズ
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwpapersize", out strWork))
				{
					return false;
				}
				// The black-and-white paper size string must begin with "A4" before it is split
				// with SplitPlus. SetDefaultRegValue joins it back with CreatePlusString.
				if (!strWork.StartsWith("A4"))
				{
					return false;
				}
				_bwPaperSize = CommonUtil.SplitPlus(strWork);
				//白黒ファイル圧縮形式
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwcompressiontype", out strWork))
				{
					return false;
				}
				// The compression type list must begin with "MH", and resolution must begin with
				// "21+22". A list that starts with anything else fails the whole load.
				if (!strWork.StartsWith("MH"))
				{
					return false;
				}
				_bwCompressionType = CommonUtil.SplitPlus(strWork);
				//白黒ファイル解像度
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "bwresolution", out strWork))
				{
					return false;
				}
				if (!strWork.StartsWith("21+22"))
				{
					return false;
				}
				_bwResolution = CommonUtil.SplitPlus(strWork);
				//ダイアルデータ
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "dialdata", out _dialData))
				{
					return false;
				}
				// Dial data uses its own validator, ValidateRegSzDialdata. The iFax dial data
				// below uses the same one.
				if (!CommonUtil.ValidateRegSzDialdata(_dialData))
				{
					return false;
				}
				//ファクス部サブアドレス
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxsub", out _faxSub))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_faxSub, 0, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES))
				{
					return false;
				}
				// The sub-address and password values are checked for byte length, then checked
				// with ChkPass.
				if (!CommonUtil.ChkPass(_faxSub))
				{
					return false;
				}
				//ファクス部パスワード
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxpwd", out _faxPwd))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_faxPwd, 0, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES))
				{
					return false;
				}
				if (!CommonUtil.ChkPass(_faxPwd))
				{
					return false;
				}
				//通信速度
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "txstartspeed", out _txStartSpeed))
				{
					return false;
				}
				// The transmit start speed is a string value checked against the RegSzTxStartSpeed
				// candidates rather than an enum.
				if (!CommonUtil.ChkCandidateString(_txStartSpeed, CommonUtil.RegSzTxStartSpeed))
				{
					return false;
				}
				//高速通信モード
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "commode", out _comMode))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_comMode, typeof (CommonUtil.RegDwComMode)))
				{
					return false;
				}
				//通信プロトコル
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxprotocol", out _faxProtocol))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_faxProtocol, typeof (CommonUtil.RegDwFaxProtocol)))
				{
					return false;
				}
				//回線選択
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "lineselect", out _lineSelect))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_lineSelect, typeof (CommonUtil.RegDwLineSelect)))
				{
					return false;
				}
				// 高速通信プロトコル
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "comprotocol", out _comProtocol))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_comProtocol, typeof (CommonUtil.RegDwComProtocol)))
				{
					return false;
				}
				//端末番号利用区分
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uriflag", out _uriFlag))
				{
					// A missing uriflag falls back to "0", and that fallback still has to pass the
					// enum check. pwdInputFlag, emailpartial, ifaxpartial, ifaxclreception and
					// uriflag_ip use the same fallback, so a default key without them still loads.
					_uriFlag = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_uriFlag, typeof (CommonUtil.RegDwUriFlag)))
				{
					return false;
				}
				//端末番号
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uri", out _uri))
				{
					// Unlike uriflag, a missing uri value fails the load. The same holds for
					// uricommode.
					return false;
				}
				if (!CommonUtil.ChkString(_uri, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_uri, 0, CommonUtil.REG_DEFAULT_URI_MAXBYTES))
				{
					return false;
				}
				//指定時通信方式
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uricommode", out _uriComMode))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_uriComMode, typeof (CommonUtil.RegDwUriComMode)))
				{
					return false;
				}
				//保存時パス
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filepath", out _filePath))
				{
					return false;
				}
				// The file path, host and user are checked only for byte length. The file password
				// also goes through ChkString.
				if (!CommonUtil.ChkStringBytes(_filePath, 0, CommonUtil.REG_DEFAULT_FILEPATH_MAXBYTES))
				{
					return false;
				}
				//保存時プロトコル
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "fileprotocol", out _fileProtocol))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_fileProtocol, typeof (CommonUtil.RegDwFileProtocol)))
				{
					return false;
				}
				//保存時ホスト名
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filehost", out _fileHost))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_fileHost, 0, CommonUtil.REG_DEFAULT_FILEHOST_MAXBYTES))
				{
					return false;
				}
				//保存時ユーザー名
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "fileuser", out _fileUser))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_fileUser, 0, CommonUtil.REG_DEFAULT_FILEUSER_MAXBYTES))
				{
					return false;
				}
				//保存時パスワード
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "filepwd", out _filePwd))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_filePwd, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_filePwd, 0, CommonUtil.REG_DEFAULT_FILEPWD_MAXBYTES))
				{
					return false;
				}
				//保存時パスワード入力区分
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "pwdInputFlag", out _pwdInputFlag))
				{
					_pwdInputFlag = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_pwdInputFlag, typeof (CommonUtil.RegDwPwdInputFlag)))
				{
					return false;
				}
				//Eメール一部登録
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "emailpartial", out _eMailPartial))
				{
					_eMailPartial = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_eMailPartial, typeof (CommonUtil.RegDwEmailPartial)))
				{
					return false;
				}
				//iFax一部登録
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxpartial", out _iFaxPartial))
				{
					_iFaxPartial = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_iFaxPartial, typeof (CommonUtil.RegDwIFaxPartial)))
				{
					return false;
				}
				//カラーファイル受信
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "ifaxclreception", out _iFaxClReception))
				{
					_iFaxClReception = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_iFaxClReception, typeof (CommonUtil.RegDwIFaxClReception)))
				{
					return false;
				}
				//カラーファイル用紙サイズ
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "clpapersize", out strWork) || string.IsNullOrEmpty(strWork))
				{
					strWork = "A4";
				}
				if (!strWork.StartsWith("A4"))
				{
					return false;
				}
				_clPaperSize = CommonUtil.SplitPlus(strWork);
				//カラーファイル解像度
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "clresolution", out strWork) || string.IsNullOrEmpty(strWork))
				{
					strWork = "11";
				}
				if (!strWork.StartsWith("11"))
				{
					return false;
				}
				_clResolution = CommonUtil.SplitPlus(strWork);
				//アクセスコード
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "accesscode", out _accessCode))
				{
					// A missing accesscode value fails, but an empty one is allowed. A non-empty
					// value must be numeric and within REG_DEFAULT_ACCESSCODE_MAXBYTES.
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_accessCode, 0, CommonUtil.REG_DEFAULT_ACCESSCODE_MAXBYTES))
				{
					return false;
				}
				if (!string.IsNullOrEmpty(_accessCode) && !CommonUtil.ChkNumeric(_accessCode))
				{
					return false;
				}
				//ダイアルデータ(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "dialdata_ip", out _dialData_ip))
				{
					// The iFax values repeat the fax checks above, using the same validators and
					// byte limits with the "_ip" value names.
					return false;
				}
				if (!CommonUtil.ValidateRegSzDialdata(_dialData_ip))
				{
					return false;
				}
				//ファクス部サブアドレス(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxsub_ip", out _faxSub_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_faxSub_ip, 0, CommonUtil.REG_DEFAULT_FAXSUB_MAXBYTES))
				{
					return false;
				}
				if (!CommonUtil.ChkPass(_faxSub_ip))
				{
					return false;
				}
				//ファクス部パスワード(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxpwd_ip", out _faxPwd_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_faxPwd_ip, 0, CommonUtil.REG_DEFAULT_FAXPWD_MAXBYTES))
				{
					return false;
				}
				if (!CommonUtil.ChkPass(_faxPwd_ip))
				{
					return false;
				}
				//通信速度(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "txstartspeed_ip", out _txStartSpeed_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateString(_txStartSpeed_ip, CommonUtil.RegSzTxStartSpeed))
				{
					return false;
				}
				//高速通信モード(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "commode_ip", out _comMode_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_comMode_ip, typeof (CommonUtil.RegDwComMode)))
				{
					return false;
				}
				//通信プロトコル(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "faxprotocol_ip", out _faxProtocol_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_faxProtocol_ip, typeof (CommonUtil.RegDwFaxProtocol)))
				{
					return false;
				}
				//回線選択(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "lineselect_ip", out _lineSelect_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_lineSelect_ip, typeof (CommonUtil.RegDwLineSelect)))
				{
					return false;
				}
				// 高速通信プロトコル(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "comprotocol_ip", out _comProtocol_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_comProtocol_ip, typeof (CommonUtil.RegDwComProtocol)))
				{
					return false;
				}
				//端末番号利用区分(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uriflag_ip", out _uriFlag_ip))
				{
					_uriFlag_ip = "0";
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_uriFlag_ip, typeof (CommonUtil.RegDwUriFlag)))
				{
					return false;
				}
				//端末番号(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uri_ip", out _uri_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkString(_uri_ip, true, true))
				{
					return false;
				}
				if (!CommonUtil.ChkStringBytes(_uri_ip, 0, CommonUtil.REG_DEFAULT_URI_MAXBYTES))
				{
					return false;
				}
				//指定時通信方式(iFax)
				if (!CommonUtil.GetRegValue(type, REG_DEFAULT_KEY, "uricommode_ip", out _uriComMode_ip))
				{
					return false;
				}
				if (!CommonUtil.ChkCandidateEnumRegDw(_uriComMode_ip, typeof (CommonUtil.RegDwUriComMode)))
				{
					return false;
				}
				// All values passed, and every field listed above now holds the registry's value.
				return true;
			}
			catch (Exception ex)
			{
				//例外処理
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				// Exceptions are logged and reported as false. The public overload turns that
				// false into 9001.
				return false;
			}
		}

		/// <summary>
		///     初期値管理レジストリを更新
		/// </summary>
		public void UpdateReg()
		{
			// Writes the current field values to the per-user default key, and any failed value
			// becomes 9011. There is no check here, so values set through
			// SetDefaultValuesWithoutValidation are written as they are.
			try
			{
				if (!SetDefaultRegValue(CommonUtil.RegType.CurrentUser))
				{
					throw new AddressEditorException(9011);
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, "UpdateRegAndFile");
				throw;
			}
		}

		/// <summary>
		///     アクセスコードを取得する
		/// </summary>
		public string AccessCode
		{
			// Returns null until defaults are loaded, because the constructor sets the field to
			// null.
			get { return _accessCode; }
			private set { _accessCode = value; }
		}

		/// <summary>
		///     実行ファイルパスを取得する
		/// </summary>
		public string AppPath
		{
			// Public setter; every settings and format file path is built by concatenating this
			// value with a file name, so it must end with a separator.
			get { return _appPath; }
			set { _appPath = value; }
		}

		/// <summary>
		///     ダイアルデータ(iFax)
		/// </summary>
		public string DialData_ip
		{
			get { return _dialData_ip; }
			private set { _dialData_ip = value; }
		}

		/// <summary>
		///     ファクス部サブアドレス(iFax)
		/// </summary>
		public string FaxSub_ip
		{
			get { return _faxSub_ip; }
			private set { _faxSub_ip = value; }
		}

		/// <summary>
		///     ファクス部パスワード(iFax)
		/// </summary>
		public string FaxPwd_ip
		{
			get { return _faxPwd_ip; }
			private set { _faxPwd_ip = value; }
		}

		/// <summary>
		///     通信速度(iFax)
		/// </summary>
		public string TxStartSpeed_ip
		{
			get { return _txStartSpeed_ip; }
			private set { _txStartSpeed_ip = value; }
		}

		/// <summary>
		///     高速通信モード(iFax)
		/// </summary>
		public string ComMode_ip
		{
			get { return _comMode_ip; }
			private set { _comMode_ip = value; }
		}

		/// <summary>
		///     通信プロトコル(iFax)
		/// </summary>
		public string FaxProtocol_ip
		{
			get { return _faxProtocol_ip; }
			private set { _faxProtocol_ip = value; }
		}

		/// <summary>
		///     回線選択(iFax)
		/// </summary>
		public string LineSelect_ip
		{
			get { return _lineSelect_ip; }
			private set { _lineSelect_ip = value; }
		}

		/// <summary>
		///     高速通信プロトコル(iFax)
		/// </summary>
		public string ComProtocol_ip
		{
			get { return _comProtocol_ip; }
			private set { _comProtocol_ip = value; }
		}

		/// <summary>
		///     端末番号利用区分フラグ(iFax)
		/// </summary>
		public string UriFlag_ip
		{
			get { return _uriFlag_ip; }
			private set { _uriFlag_ip = value; }
		}

		/// <summary>
		///     端末番号(iFax)
		/// </summary>
		public string Uri_ip
		{
			get { return _uri_ip; }
			private set { _uri_ip = value; }
		}

		/// <summary>
		/// 指定時の通信方式(iFax)
		/// </summary>
		public string UriComMode_ip
		{
			get { return _uriComMode_ip; }
			private set { _uriComMode_ip = value; }
		}

		/// <summary>
		///     モデルIDを取得する
		/// </summary>
		public string ModelId
		{
			get { return _modelId; }
			private set { _modelId = value; }
		}

		/// <summary>
		///     デフォルト両面片面設定を取得する
		/// </summary>
		public string[] ModelDefaultType
		{
			// The public field _modelDefaultType exposes the same array, so it can also be
			// replaced directly from outside.
			get { return _modelDefaultType; }
			private set { _modelDefaultType = value; }
		}

		/// <summary>
		///     Eメールアドレスを取得する
		/// </summary>
		public string MailAddress
		{
			get { return _mailAddress; }
			private set { _mailAddress = value; }
		}

		/// <summary>
		///     iFaxアドレスを取得する
		/// </summary>
		public string IFaxAddress
		{
			get { return _iFaxAddress; }
			private set { _iFaxAddress = value; }
		}

		/// <summary>
		///     転送サーバー#1を取得する
		/// </summary>
		public string TransSvcStr1
		{
			get { return _transSvcStr1; }
			private set { _transSvcStr1 = value; }
		}

		/// <summary>
		///     転送サーバー#2を取得する
		/// </summary>
		public string TransSvcStr2
		{
			get { return _transSvcStr2; }
			private set { _transSvcStr2 = value; }
		}

		/// <summary>
		///     iFax送信設定を取得する
		/// </summary>
		public string IFaxMode
		{
			get { return _iFaxMode; }
			private set { _iFaxMode = value; }
		}

		/// <summary>
		///     iFax直接送信設定を取得する
		/// </summary>
		public string IFaxDirectMode
		{
			get { return _iFaxDirectMode; }
			private set { _iFaxDirectMode = value; }
		}

		/// <summary>
		///     白黒ファイル用紙サイズを取得する
		/// </summary>
		public string[] BwPaperSize
		{
			get { return _bwPaperSize; }
			private set { _bwPaperSize = value; }
		}

		/// <summary>
		///     白黒ファイル圧縮形式を取得する
		/// </summary>
		public string[] BwCompressionType
		{
			get { return _bwCompressionType; }
			private set { _bwCompressionType = value; }
		}

		/// <summary>
		///     白黒ファイル解像度を取得する
		/// </summary>
		public string[] BwResolution
		{
			get { return _bwResolution; }
			private set { _bwResolution = value; }
		}

		/// <summary>
		///     ダイアルデータを取得する
		/// </summary>
		public string DialData
		{
			get { return _dialData; }
			private set { _dialData = value; }
		}

		/// <summary>
		///     ファクス部サブアドレスを取得する
		/// </summary>
		public string FaxSub
		{
			get { return _faxSub; }
			private set { _faxSub = value; }
		}

		/// <summary>
		///     ファクス部パスワードを取得する
		/// </summary>
		public string FaxPwd
		{
			get { return _faxPwd; }
			private set { _faxPwd = value; }
		}

		/// <summary>
		///     通信速度を取得する
		/// </summary>
		public string TxStartSpeed
		{
			get { return _txStartSpeed; }
			private set { _txStartSpeed = value; }
		}

		/// <summary>
		///     高速通信モードを取得する
		/// </summary>
		public string ComMode
		{
			get { return _comMode; }
			private set { _comMode = value; }
		}

		/// <summary>
		///     通信プロトコルを取得する
		/// </summary>
		public string FaxProtocol
		{
			get { return _faxProtocol; }
			private set { _faxProtocol = value; }
		}

		/// <summary>
		///     回線選択を取得する
		/// </summary>
		public string LineSelect
		{
			get { return _lineSelect; }
			private set { _lineSelect = value; }
		}

		/// <summary>
		///     高速通信プロトコルを取得する
		/// </summary>
		public string ComProtocol
		{
			get { return _comProtocol; }
			private set { _comProtocol = value; }
		}

		/// <summary>
		///     端末番号利用区分フラグを取得する
		/// </summary>
		public string UriFlag
		{
			get { return _uriFlag; }
			private set { _uriFlag = value; }
		}

		/// <summary>
		///     端末番号を取得する(FAX)
		/// </summary>
		public string Uri
		{
			get { return _uri; }
			private set { _uri = value; }
		}

		/// <summary>
		///     指定時の通信方式を取得する(FAX)
		/// </summary>
		public string UriComMode
		{
			get { return _uriComMode; }
			private set { _uriComMode = value; }
		}

		/// <summary>
		///     保存時ホスト名を取得する
		/// </summary>
		public string FileHost
		{
			get { return _fileHost; }
			private set { _fileHost = value; }
		}

		/// <summary>
		///     保存時パスを取得する
		/// </summary>
		public string FilePath
		{
			get { return _filePath; }
			private set { _filePath = value; }
		}

		/// <summary>
		///     保存時プロトコルを取得する
		/// </summary>
		public string FileProtocol
		{
			get { return _fileProtocol; }
			private set { _fileProtocol = value; }
		}

		/// <summary>
		///     保存時ユーザー名を取得する
		/// </summary>
		public string FileUser
		{
			get { return _fileUser; }
			private set { _fileUser = value; }
		}

		/// <summary>
		///     保存時パスワードを取得する
		/// </summary>
		public string FilePwd
		{
			get { return _filePwd; }
			private set { _filePwd = value; }
		}

		/// <summary>
		///     保存時パスワード入力区分を取得する
		/// </summary>
		public string PwdInputFlag
		{
			get { return _pwdInputFlag; }
			private set { _pwdInputFlag = value; }
		}

		/// <summary>
		///     Eメール一部登録を取得する
		/// </summary>
		public string EMailPartial
		{
			get { return _eMailPartial; }
			private set { _eMailPartial = value; }
		}

		/// <summary>
		///     iFax一部登録を取得する
		/// </summary>
		public string IFaxPartial
		{
			get { return _iFaxPartial; }
			private set { _iFaxPartial = value; }
		}

		/// <summary>
		///     カラーファイル受信を取得する
		/// </summary>
		public string IFaxClReception
		{
			get { return _iFaxClReception; }
			private set { _iFaxClReception = value; }
		}

		/// <summary>
		///     カラーファイル用紙サイズを取得する
		/// </summary>
		public string[] ClPaperSize
		{
			get { return _clPaperSize; }
			private set { _clPaperSize = value; }
		}

		/// <summary>
		///     カラーファイル解像度を取得する
		/// </summary>
		public string[] ClResolution
		{
			get { return _clResolution; }
			private set { _clResolution = value; }
		}

		/// <summary>
		///     ログ出力設定[保存期間(日単位) ]を取得する
		/// </summary>
		public string LogTime
		{
			// Set by GetBaseSetting from the settings INI or by SetDefaultValuesWithoutValidation.
			// UpdateFile writes this value back.
			get { return _logTime; }
			private set { _logTime = value; }
		}

		/// <summary>
		///     ログ出力設定[出力レベル]を取得する
		/// </summary>
		public string LogLevel
		{
			// Set only by GetBaseSetting. SetDefaultValuesWithoutValidation and UpdateFile do not
			// touch it.
			get { return _logLevel; }
			private set { _logLevel = value; }
		}

		/// <summary>
		///     設定ファイルのファイル名
		/// </summary>
		private readonly string SETTING_FILENAME = "PelroZa.ini";

		/// <summary>
		///     拡張操作情報管理情報：ファイルパス表示履歴を取得する
		/// </summary>
		public readonly string REG_KEY_RECENTFILELIST;

		/// <summary>
		///     アドレス帳管理グループマスタを取得する
		/// </summary>
		public Dictionary<string, MachineGroupInfo> MachineGroupSetting
		{
			// Returns the live dictionary that GetMachineGroup fills. Callers that modify it
			// change what GetMachineGroup(string) and GetMachineGroupList return.
			get { return _machineGroupSetting; }
			private set { _machineGroupSetting = value; }
		}

		/// <summary>
		///     設定ファイルを更新
		/// </summary>
		public void UpdateFile()
		{
			// Writes only LogTime to the Log section of the settings INI. LogLevel and the group
			// sections are left untouched, and a failed write raises 3022.
			try
			{
				var iniFile = _appPath + SETTING_FILENAME;
				if (!CommonUtil.SetIniFileValue("Log", "LogTime", iniFile, LogTime))
				{
					throw new AddressEditorException(3022);
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, "UpdateRegAndFile");
				throw;
			}
		}

		/// <summary>
		///     初期値管理情報へ初期設定リストの値を設定
		/// </summary>
		/// <param name="type">HKLMかHKCUの選択</param>
		/// <returns>true:成功 / false:失敗</returns>
		private bool SetDefaultRegValue(CommonUtil.RegType type)
		{
			// Writes every default to the given key in the same order GetDefaultRegValue reads
			// them, using DWord for enum-like values and String for text. Arrays are rejoined with
			// CreateCommaString or CreatePlusString, the inverses of the splits done on read. The
			// method stops at the first failed write, logs that value's name and returns false,
			// leaving earlier values already written.
			try
			{
				//モデルID
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ModelId", _modelId))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ModelId'");
					return false;
				}
				//デフォルト両面片面設定
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "ModelDefaultType",
						CommonUtil.CreateCommaString(_modelDefaultType)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ModelDefaultType'");
					return false;
				}
				//Eメールアドレス
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "mailaddress",
					_mailAddress))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'mailaddress'");
					return false;
				}
				//iFaxアドレス
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "ifaxaddress",
					_iFaxAddress))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ifaxaddress'");
					return false;
				}
				//転送サーバー#1
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "transsvcstr1",
					_transSvcStr1))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'transsvcstr1'");
					return false;
				}
				//転送サーバー#2
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "transsvcstr2",
					_transSvcStr2))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'transsvcstr2'");
					return false;
				}
				//iFax送信設定
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxmode",
					_iFaxMode))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ifaxmode'");
					return false;
				}
				//iFax直接送信設定
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxdirectmode",
					_iFaxDirectMode))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ifaxdirectmode'");
					return false;
				}
				//白黒ファイル用紙サイズ
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwpapersize",
						CommonUtil.CreatePlusString(_bwPaperSize)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'bwpapersize'");
					return false;
				}
				//白黒ファイル圧縮形式
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwcompressiontype",
						CommonUtil.CreatePlusString(_bwCompressionType)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'bwcompressiontype'");
					return false;
				}
				//白黒ファイル解像度
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "bwresolution",
						CommonUtil.CreatePlusString(_bwResolution)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'bwresolution'");
					return false;
				}
				//ダイアルデータ
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "dialdata", _dialData))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'dialdata'");
					return false;
				}
				//ファクス部サブアドレス
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxsub", _faxSub))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxsub'");
					return false;
				}
				//ファクス部パスワード
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxpwd", _faxPwd))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxpwd'");
					return false;
				}
				//通信速度
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "txstartspeed",
					_txStartSpeed))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'txstartspeed'");
					return false;
				}
				//高速通信モード
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "commode", _comMode))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'commode'");
					return false;
				}
				//通信プロトコル
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "faxprotocol",
					_faxProtocol))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxprotocol'");
					return false;
				}
				//回線選択
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "lineselect",
					_lineSelect))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'lineselect'");
					return false;
				}
				//高速通信プロトコル
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "comprotocol",
					_comProtocol))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'comprotocol'");
					return false;
				}
				//端末番号利用区分
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uriflag", _uriFlag))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uriflag'");
					return false;
				}
				//端末番号
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "uri", _uri))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uri'");
					return false;
				}
				//指定時通信方式
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uricommode",
					_uriComMode))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uricommode'");
					return false;
				}
				//保存時パス
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filepath", _filePath))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'filepath'");
					return false;
				}
				//保存時プロトコル
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "fileprotocol",
					_fileProtocol))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'fileprotocol'");
					return false;
				}
				//保存時ホスト名
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filehost", _fileHost))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'filehost'");
					return false;
				}
				//保存時ユーザー名
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "fileuser", _fileUser))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'fileuser'");
					return false;
				}
				//保存時パスワード
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "filepwd", _filePwd))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'filepwd'");
					return false;
				}
				//保存時パスワード入力区分
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "pwdInputFlag",
						_pwdInputFlag))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'pwdInputFlag'");
					return false;
				}
				//Eメール一部登録
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "emailpartial",
					_eMailPartial))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'emailpartial'");
					return false;
				}
				//iFax一部登録
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxpartial",
					_iFaxPartial))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ifaxpartial'");
					return false;
				}
				//カラーファイル受信
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "ifaxclreception",
					_iFaxClReception))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'ifaxclreception'");
					return false;
				}
				//カラーファイル用紙サイズ
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "clpapersize",
						CommonUtil.CreatePlusString(_clPaperSize)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'clpapersize'");
					return false;
				}
				//カラーファイル解像度
				if (
					!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "clresolution",
						CommonUtil.CreatePlusString(_clResolution)))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'clresolution'");
					return false;
				}
				//アクセスコード
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "accesscode", _accessCode))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'accesscode'");
					return false;
				}
				//ダイアルデータ(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "dialdata_ip", _dialData_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'dialdata_ip'");
					return false;
				}
				//ファクス部サブアドレス(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxsub_ip", _faxSub_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxsub_ip'");
					return false;
				}
				//ファクス部パスワード(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "faxpwd_ip", _faxPwd_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxpwd_ip'");
					return false;
				}
				//通信速度(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "txstartspeed_ip", _txStartSpeed_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'txstartspeed_ip'");
					return false;
				}
				//高速通信モード(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "commode_ip", _comMode_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'commode_ip'");
					return false;
				}
				//通信プロトコル(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "faxprotocol_ip", _faxProtocol_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'faxprotocol_ip'");
					return false;
				}
				//回線選択(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "lineselect_ip", _lineSelect_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'lineselect_ip'");
					return false;
				}
				//高速通信プロトコル(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "comprotocol_ip", _comProtocol_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'comprotocol_ip'");
					return false;
				}
				//端末番号利用区分(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uriflag_ip", _uriFlag_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uriflag_ip'");
					return false;
				}
				//端末番号(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.String, REG_DEFAULT_KEY, "uri_ip", _uri_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uri_ip'");
					return false;
				}
				//指定時通信方式(iFax)
				if (!CommonUtil.SetRegValue(type, CommonUtil.RegValueType.DWord, REG_DEFAULT_KEY, "uricommode_ip", _uriComMode_ip))
				{
					DebugLog.WriteLog("9006", 0,
						"SetDefaultRegValue : failed update registry value 'uricommode_ip'");
					return false;
				}
				// Every value was written, so a later GetDefaultRegValue on this key reads back
				// exactly these fields.
				return true;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				return false;
			}
		}

		/// <summary>
		///     環境依存情報を取得する
		/// </summary>
		public void GetBaseSetting()
		{
			// Must run before any method that builds a path from _appPath. It takes the
			// application base folder and passes it through SetPathSep before storing it.
			try
			{
				AppPath = CommonUtil.SetPathSep(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
				// The fields are passed as out arguments, so they receive the INI values directly,
				// even when the log check then throws.
				GetLogSettingFromIni(out _logTime, out _logLevel);
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				throw;
			}
		}

		/// <summary>
		///     ログ設定取得情報
		/// </summary>
		/// <param name="logTime">ログ保存期間[日単位]</param>
		/// <param name="logLevel">ログ出力レベル</param>
		private void GetLogSettingFromIni(out string logTime, out string logLevel)
		{
			// Both log values must be readable and must pass ChkNumericValue with the bounds 0 and
			// LOGTIME_MAX or LOGLEVEL_MAX. Either failure throws 9004, and the exception is logged
			// and rethrown.
			try
			{
				var datPath = _appPath + SETTING_FILENAME;

				//ログ保存期間(日単位)
				if (!CommonUtil.GetIniFileValue("Log", "LogTime", datPath, out logTime) ||
				    !CommonUtil.ChkNumericValue(logTime, 1, 0, CommonUtil.LOGTIME_MAX))
				{
					throw new AddressEditorException(9004);
				}
				//出力レベル
				if (!CommonUtil.GetIniFileValue("Log", "LogLevel", datPath, out logLevel) ||
				    !CommonUtil.ChkNumericValue(logLevel, 1, 0, CommonUtil.LOGLEVEL_MAX))
				{
					throw new AddressEditorException(9004);
				}
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				throw;
			}
		}

		/// <summary>
		///     SettingInfoクラスに初期値を設定する
		/// </summary>
		/// <param name="vSrv">初期値の提供元</param>
		public void SetDefaultValuesWithoutValidation(ISettingInfoDefaultValuesServer vSrv)
		{
			// Copies the defaults from vSrv into this object with no validation. LogLevel,
			// UriFlag, Uri and UriComMode are not in the interface and keep their current values.
			// A getter that throws, or a null vSrv, stops the copy partway, logs and rethrows,
			// leaving earlier fields updated.
			try
			{
				ModelId = vSrv.ModelId;
				ModelDefaultType = vSrv.ModelDefaultType;
				MailAddress = vSrv.MailAddress;
				IFaxAddress = vSrv.IFaxAddress;
				TransSvcStr1 = vSrv.TransSvcStr1;
				TransSvcStr2 = vSrv.TransSvcStr2;
				IFaxMode = vSrv.IFaxMode;
				IFaxDirectMode = vSrv.IFaxDirectMode;
				BwPaperSize = vSrv.BwPaperSize;
				BwCompressionType = vSrv.BwCompressionType;
				BwResolution = vSrv.BwResolution;
				DialData = vSrv.DialData;
				FaxSub = vSrv.FaxSub;
				FaxPwd = vSrv.FaxPwd;
				TxStartSpeed = vSrv.TxStartSpeed;
				ComMode = vSrv.ComMode;
				FaxProtocol = vSrv.FaxProtocol;
				LineSelect = vSrv.LineSelect;
				ComProtocol = vSrv.ComProtocol;
				FileHost = vSrv.FileHost;
				FilePath = vSrv.FilePath;
				FileProtocol = vSrv.FileProtocol;
				FileUser = vSrv.FileUser;
				FilePwd = vSrv.FilePwd;
				PwdInputFlag = vSrv.PwdInputFlag;
				EMailPartial = vSrv.EMailPartial;
				IFaxPartial = vSrv.IFaxPartial;
				IFaxClReception = vSrv.IFaxClReception;
				ClPaperSize = vSrv.ClPaperSize;
				ClResolution = vSrv.ClResolution;
				AccessCode = vSrv.AccessCode;
				LogTime = vSrv.LogTime;
				DialData_ip = vSrv.DialData_ip;
				Uri_ip = vSrv.Uri_ip;
				FaxSub_ip = vSrv.FaxSub_ip;
				FaxPwd_ip = vSrv.FaxPwd_ip;
				TxStartSpeed_ip = vSrv.TxStartSpeed_ip;
				ComMode_ip = vSrv.ComMode_ip;
				FaxProtocol_ip = vSrv.FaxProtocol_ip;
				LineSelect_ip = vSrv.LineSelect_ip;
				ComProtocol_ip = vSrv.ComProtocol_ip;
				UriComMode_ip = vSrv.UriComMode_ip;
				UriFlag_ip = vSrv.UriFlag_ip;
			}
			catch (Exception ex)
			{
				DebugLog.ExceptionWriteLog(ex, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				throw;
			}
		}

		/// <summary>
		///     設定ファイル格納パスを取得する
		/// </summary>
		public string GetIniFilePath()
		{
			// Uses the same plain concatenation as the loaders, so the result matches the file
			// that GetMachineGroup and UpdateFile use.
			return _appPath + SETTING_FILENAME;
		}

		/// <summary>
		///     ログ格納フォルダパスを取得する
		/// </summary>
		public string GetLogFolder()
		{
			// GetDirectoryRoot returns the root of _appPath's drive, so logs go under the drive
			// root rather than the application folder. Example: an application path on drive C:
			// gives "C:\" followed by LOG_OUTPUT_PATH.
			var drive = Directory.GetDirectoryRoot(_appPath);
			return drive + LOG_OUTPUT_PATH;
		}

		/// <summary>
		/// Supplies default values to SetDefaultValuesWithoutValidation. Each property matches a
		/// SettingInfo property of the same name and type, apart from the four that the copy leaves
		/// out.
		/// </summary>
		public interface ISettingInfoDefaultValuesServer
		{
			string ModelId { get; }
			string[] ModelDefaultType { get; }
			string MailAddress { get; }
			string IFaxAddress { get; }
			string TransSvcStr1 { get; }
			string TransSvcStr2 { get; }
			string IFaxMode { get; }
			string IFaxDirectMode { get; }
			string[] BwPaperSize { get; }
			string[] BwCompressionType { get; }
			string[] BwResolution { get; }
			string DialData { get; }
			string FaxSub { get; }
			string FaxPwd { get; }
			string TxStartSpeed { get; }
			string ComMode { get; }
			string FaxProtocol { get; }
			string LineSelect { get; }
			string ComProtocol { get; }
			string FileHost { get; }
			string FilePath { get; }
			string FileProtocol { get; }
			string FileUser { get; }
			string FilePwd { get; }
			string PwdInputFlag { get; }
			string EMailPartial { get; }
			string IFaxPartial { get; }
			string IFaxClReception { get; }
			string[] ClPaperSize { get; }
			string[] ClResolution { get; }
			string AccessCode { get; }
			string LogTime { get; }
			string DialData_ip { get; }
			string Uri_ip { get; }
			string FaxSub_ip { get; }
			string FaxPwd_ip { get; }
			string TxStartSpeed_ip { get; }
			string ComMode_ip { get; }
			string FaxProtocol_ip { get; }
			string LineSelect_ip { get; }
			string ComProtocol_ip { get; }
			string UriComMode_ip { get; }
			string UriFlag_ip { get; }
		}
	}
}
