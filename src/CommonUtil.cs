/*
 * Static helpers shared across the program: Shift-JIS byte counting, trimming and character
 * checks, Base64 with a UTF-8/Shift-JIS switch, input validators for fax numbers, codes, IP
 * addresses and numeric ranges, and access to registry values and INI files. The validators build
 * on each other: ChkString, ChkIpAddress and the byte-limit checks call ChkCode, ChkNumeric and
 * GetBytes. The registry and INI methods log entry and exit through DebugLog, catch every
 * exception, log it and return false, clearing any out value. INI writes go through WriteLineFile
 * with Encoding.Default, the same encoding ReadIniLines uses, so a read-modify-write keeps the
 * file's encoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.Win32;

namespace BelnoTo
{
    /// <summary>
    /// 共通処理(レジストリ・INIファイル・Shift-JIS文字列・入力値チェック・ファイル出力)
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>レジストリのルートキー</summary>
        public enum RegType { CurrentUser, LocalMachine }

        /// <summary>レジストリ値の種類(String=REG_SZ、DWord=REG_DWORD)</summary>
        public enum RegValueType { String, DWord }

        /// <summary>Iファクスモード・ダイレクトモードの既定値(0/1)</summary>
        public enum RegDwIFaxMode { Simple = 0, Full = 1 }

        /// <summary>国際送信の既定値(0:国内、1～3:国際送信1～3)</summary>
        public enum RegDwComMode { Domestic = 0, International1 = 1, International2 = 2, International3 = 3 }

        /// <summary>ファクスプロトコルの既定値(0:ECM、1:G3)</summary>
        public enum RegDwFaxProtocol { Ecm = 0, G3 = 1 }

        /// <summary>回線選択の既定値(1～8:回線1～8、9:自動)</summary>
        public enum RegDwLineSelect { Line1 = 1, Line2, Line3, Line4, Line5, Line6, Line7, Line8, Auto }

        /// <summary>通信プロトコルの既定値(0:G3、1:G3+G4)</summary>
        public enum RegDwComProtocol { G3 = 0, G3G4 = 1 }

        /// <summary>URIフラグの既定値(0:ダイアルデータ、1:URI)</summary>
        public enum RegDwUriFlag { DialData = 0, Uri = 1 }

        /// <summary>URI通信モードの既定値(0:自動、1:IP-G3、2:NGN、3:イントラネット、4:VoIPゲートウェイ、5:NGNマイナンバー)</summary>
        public enum RegDwUriComMode { Auto = 0, IpG3, Ngn, Intranet, VoipGateway, NgnMyNumber }

        /// <summary>ファイル転送プロトコルの既定値(80:SMB、81:FTP、82:IPX、83:WebDAV)</summary>
        public enum RegDwFileProtocol { Smb = 80, Ftp, Ipx, WebDav }

        /// <summary>パスワード入力フラグの既定値(0/1)</summary>
        public enum RegDwPwdInputFlag { Off = 0, On = 1 }

        /// <summary>Eメール分割送信の既定値(0/1)</summary>
        public enum RegDwEmailPartial { Off = 0, On = 1 }

        /// <summary>Iファクス分割送信の既定値(0/1)</summary>
        public enum RegDwIFaxPartial { Off = 0, On = 1 }

        /// <summary>Iファクスカラー受信の既定値(0/1)</summary>
        public enum RegDwIFaxClReception { Off = 0, On = 1 }

        /// <summary>送信スタートスピードの既定値の候補</summary>
        public static readonly string[] RegSzTxStartSpeed = { "4800", "9600", "14400", "33600" };

        /// <summary>既定値 メールアドレスの最大バイト数</summary>
        public const int REG_DEFAULT_MAILADDRESS_MAXBYTES = 128;
        /// <summary>既定値 Iファクスアドレスの最大バイト数</summary>
        public const int REG_DEFAULT_IFAXADDRESS_MAXBYTES = 128;
        /// <summary>既定値 転送サービス文字列1の最大バイト数</summary>
        public const int REG_DEFAULT_TRANSSVCSTR1_MAXBYTES = 40;
        /// <summary>既定値 転送サービス文字列2の最大バイト数</summary>
        public const int REG_DEFAULT_TRANSSVCSTR2_MAXBYTES = 16;
        /// <summary>既定値 Fコード(サブアドレス)の最大バイト数</summary>
        public const int REG_DEFAULT_FAXSUB_MAXBYTES = 20;
        /// <summary>既定値 Fコードパスワードの最大バイト数</summary>
        public const int REG_DEFAULT_FAXPWD_MAXBYTES = 20;
        /// <summary>既定値 URIの最大バイト数</summary>
        public const int REG_DEFAULT_URI_MAXBYTES = 120;
        /// <summary>既定値 ファイルパスの最大バイト数</summary>
        public const int REG_DEFAULT_FILEPATH_MAXBYTES = 255;
        /// <summary>既定値 ホスト名の最大バイト数</summary>
        public const int REG_DEFAULT_FILEHOST_MAXBYTES = 128;
        /// <summary>既定値 ユーザー名の最大バイト数</summary>
        public const int REG_DEFAULT_FILEUSER_MAXBYTES = 128;
        /// <summary>既定値 ファイル転送パスワードの最大バイト数</summary>
        public const int REG_DEFAULT_FILEPWD_MAXBYTES = 24;
        /// <summary>既定値 アクセス番号の最大バイト数(0～9999999)</summary>
        public const int REG_DEFAULT_ACCESSCODE_MAXBYTES = 7;
        /// <summary>DBバージョンの最小値</summary>
        public const int DBVERSION_MIN = 1;
        /// <summary>ログ保存期間(日)の最大値</summary>
        public const int LOGTIME_MAX = 365;
        /// <summary>ログ出力レベルの最大値</summary>
        public const int LOGLEVEL_MAX = 2;

        /// <summary>Shift-JIS(コードページ932)</summary>
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);

        #region 文字列・Shift-JIS

        /// <summary>
        /// 文字列を含むか(大文字小文字を区別、srcがnull・空ならfalse)
        /// </summary>
        public static bool HasString(string src, string find)
        {
            // Ordinal comparison matches exact UTF-16 code units, so the full-width and half-width
            // forms of the same letter do not match.
            return !string.IsNullOrEmpty(src) && src.IndexOf(find, StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// 文字列で始まるか(srcがnullならfalse)
        /// </summary>
        public static bool StartsWithString(string src, string find)
        {
            // Unlike HasString, an empty src is not rejected, so an empty src with an empty find
            // returns true.
            return src != null && src.StartsWith(find, StringComparison.Ordinal);
        }

        /// <summary>
        /// Shift-JISでのバイト数(nullは0)
        /// </summary>
        public static int GetBytes(string s)
        {
            // Counts bytes as encoded in code page 932: ASCII and half-width katakana take one
            // byte each, and full-width characters take two.
            return s == null ? 0 : SJIS.GetByteCount(s);
        }

        /// <summary>
        /// Shift-JISで指定バイト数以内に切り詰める(全角文字の途中では切らない)
        /// </summary>
        public static string CutStringByte(string s, int maxBytes)
        {
            if (s == null) return "";
            // bytes is the running total of the characters accepted so far, and i is the UTF-16
            // index just past the last accepted character.
            int bytes = 0;
            int i = 0;
            while (i < s.Length)
            {
                // A surrogate pair is measured as one unit, so the cut never separates its halves.
                int len = char.IsSurrogatePair(s, i) ? 2 : 1;
                bytes += SJIS.GetByteCount(s.Substring(i, len));
                // Stops before the character that would overflow. For example, "アイ" with maxBytes
                // 3: ア brings the total to 2 and イ to 4, so i stays 1 and the result is "ア".
                if (bytes > maxBytes) break;
                i += len;
            }
            // A maxBytes of zero or less yields "", and a string that already fits comes back
            // whole.
            return s.Substring(0, i);
        }

        /// <summary>
        /// 全文字が許可された文字種か
        /// (mask 1:半角英数記号、2:半角カナ、4:Shift-JISで表せる文字。null・空はtrue)
        /// </summary>
        public static bool ChkCode(int charKindMask, string s)
        {
            // Only null is handled here; an empty string also passes because the loop body never
            // runs.
            if (s == null) return true;
            // Steps by one code point: two UTF-16 units for a surrogate pair and one otherwise.
            for (int i = 0; i < s.Length; i += char.IsSurrogatePair(s, i) ? 2 : 1)
            {
                string c = s.Substring(i, char.IsSurrogatePair(s, i) ? 2 : 1);
                // The mask bits are alternatives, so mask 3 accepts printable ASCII or half-width
                // katakana. The range tests look only at c[0], so a surrogate pair can pass only
                // through bit 4.
                bool ok = ((charKindMask & 1) != 0 && c[0] >= '\x20' && c[0] <= '\x7E')
                    || ((charKindMask & 2) != 0 && c[0] >= '\uFF61' && c[0] <= '\uFF9F')
                    || ((charKindMask & 4) != 0 && IsSjisChar(c));
                if (!ok) return false;
            }
            return true;
        }

        /// <summary>
        /// Shift-JISで表せない文字を置換文字に置き換える(サロゲートペアは1文字扱い)
        /// </summary>
        public static string ReplaceErrorChar(string s, string replacement)
        {
            // Null stays null here, unlike CutStringByte, which turns null into "".
            if (s == null) return null;
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i += char.IsSurrogatePair(s, i) ? 2 : 1)
            {
                string c = s.Substring(i, char.IsSurrogatePair(s, i) ? 2 : 1);
                // Each character that fails the round-trip test is replaced whole, so a surrogate
                // pair yields one replacement, not two.
                sb.Append(IsSjisChar(c) ? c : replacement);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Shift-JISで往復変換できる文字か
        /// </summary>
        private static bool IsSjisChar(string c)
        {
            // A character is accepted when encoding it to code page 932 and decoding it back gives
            // the same text.
            return SJIS.GetString(SJIS.GetBytes(c)) == c;
        }

        /// <summary>
        /// Base64エンコード(文字コードフラグ "1":UTF-8、それ以外:Shift-JIS、改行なし)
        /// </summary>
        public static string Base64Encode(string s, string charSetFlag)
        {
            // Null or empty input gives "" without touching the encoder, and the output is a
            // single Base64 line.
            if (string.IsNullOrEmpty(s)) return "";
            return Convert.ToBase64String(GetCharSet(charSetFlag).GetBytes(s));
        }

        /// <summary>
        /// Base64デコード(文字コードフラグ "1":UTF-8、それ以外:Shift-JIS、不正な値は空文字)
        /// </summary>
        public static string Base64Decode(string base64, string charSetFlag)
        {
            if (string.IsNullOrEmpty(base64)) return "";
            try
            {
                // Surrounding whitespace is trimmed first. Malformed Base64 raises
                // FormatException, which is mapped to "" below, so callers cannot tell bad input
                // from empty input.
                return GetCharSet(charSetFlag).GetString(Convert.FromBase64String(base64.Trim()));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>
        /// 文字コードフラグに対応するエンコーディング
        /// </summary>
        private static Encoding GetCharSet(string charSetFlag)
        {
            // Only the exact string "1" selects UTF-8; null, "0" or any other value falls back to
            // Shift-JIS.
            return charSetFlag == "1" ? Encoding.UTF8 : SJIS;
        }

        #endregion

        #region 入力値チェック

        /// <summary>
        /// ファクス番号チェック(半角数字・半角記号・空白のみ。null・空はtrue)
        /// </summary>
        public static bool ChkFaxNo(string s)
        {
            if (s == null) return true;
            foreach (char c in s)
            {
                // Accepts printable ASCII except letters, so digits, space and symbols such as -,
                // (, ), # and * pass. Within this range char.IsLetter rejects exactly A–Z and a–z.
                // An empty string passes.
                if (c < '\x20' || c > '\x7E' || char.IsLetter(c)) return false;
            }
            return true;
        }

        /// <summary>
        /// Fコード・パスワードチェック(半角数字、#、*のみ。null・空はtrue)
        /// </summary>
        public static bool ChkPass(string s)
        {
            if (s == null) return true;
            foreach (char c in s)
            {
                // For example, "12#*" passes, while "12a" and "1 2" fail; an empty string passes.
                if ((c < '0' || c > '9') && c != '#' && c != '*') return false;
            }
            return true;
        }

        /// <summary>
        /// 半角数字以外を含まないか(null・空はtrue)
        /// </summary>
        public static bool ChkNumeric(string s)
        {
            if (s == null) return true;
            foreach (char c in s)
            {
                // Only ASCII 0–9 count, so full-width digits, signs and spaces fail, while an
                // empty string passes.
                if (c < '0' || c > '9') return false;
            }
            return true;
        }

        /// <summary>
        /// IPv4アドレス(0～255の10進数4つをピリオド区切り)か
        /// </summary>
        public static bool ChkIpAddress(string s)
        {
            if (s == null) return false;
            // Split keeps empty parts, so "1..2.3" yields an empty part that fails the length test
            // below.
            string[] parts = s.Split('.');
            if (parts.Length != 4) return false;
            foreach (string p in parts)
            {
                // ChkNumeric and the 1–3 length cap run before int.Parse, so the parse cannot fail
                // or overflow. Leading zeros as in "010" are accepted, and "256" fails on the
                // range.
                if (p.Length < 1 || p.Length > 3 || !ChkNumeric(p) || int.Parse(p) > 255) return false;
            }
            return true;
        }

        /// <summary>
        /// 10進数値チェック(最小桁数以上の半角数字で、最小値～最大値の範囲内)
        /// </summary>
        public static bool ChkNumericValue(string s, int minLength, int minValue, int maxValue)
        {
            int v;
            // ChkNumeric lets "" through, but TryParse with NumberStyles.None then fails, so empty
            // input is false even when minLength is 0. Text beyond the int range also fails the
            // parse. For example, ("007", 3, 0, 100) passes with value 7, and ("7", 3, 0, 100)
            // fails on length.
            return s != null && s.Length >= minLength && ChkNumeric(s)
                && int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out v)
                && v >= minValue && v <= maxValue;
        }

        /// <summary>
        /// 16進数値チェック(先頭の0xは省略可。最小桁数以上で、最小値～最大値の範囲内)
        /// </summary>
        public static bool ChkHexValue(string s, int minLength, int minValue, int maxValue)
        {
            if (s == null) return false;
            // The prefix is stripped before the length test, so minLength counts hex digits only:
            // "0x1F" has length 2.
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            int v;
            // AllowHexSpecifier reads the digits as a 32-bit pattern, so "FFFFFFFF" parses to -1
            // and then fails a non-negative minValue. The empty string left by a bare "0x" fails
            // the parse.
            return s.Length >= minLength
                && int.TryParse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v)
                && v >= minValue && v <= maxValue;
        }

        /// <summary>
        /// 文字列チェック(nullはfalse、空はallowEmpty、checkCharsなら制御文字・Shift-JIS外の文字を不可)
        /// </summary>
        public static bool ChkString(string s, bool allowEmpty, bool checkChars)
        {
            if (s == null) return false;
            // Empty text skips the character checks and is decided by allowEmpty alone.
            if (s.Length == 0) return allowEmpty;
            if (!checkChars) return true;
            // Control characters and DEL are rejected explicitly before the character-kind check.
            foreach (char c in s)
            {
                if (c < '\x20' || c == '\x7F') return false;
            }
            // Mask 7 allows all three kinds, so outside printable ASCII and half-width katakana
            // this reduces to the Shift-JIS round-trip test.
            return ChkCode(7, s);
        }

        /// <summary>
        /// Shift-JISのバイト数が範囲内か(nullはfalse)
        /// </summary>
        public static bool ChkStringBytes(string s, int minBytes, int maxBytes)
        {
            if (s == null) return false;
            // For example, full-width "ａｂ" is 4 bytes, so (s, 1, 3) fails, while "ab" at 2 bytes
            // passes.
            int bytes = GetBytes(s);
            return bytes >= minBytes && bytes <= maxBytes;
        }

        /// <summary>
        /// 候補のいずれかに一致するか
        /// </summary>
        public static bool ChkCandidateString(string s, string[] candidates)
        {
            // The match is exact and case-sensitive, so "9600" is found in RegSzTxStartSpeed but "
            // 9600" is not.
            return s != null && Array.IndexOf(candidates, s) >= 0;
        }

        /// <summary>
        /// DWORD値(10進文字列)が列挙型に定義された値か
        /// </summary>
        public static bool ChkCandidateEnumRegDw(string s, Type enumType)
        {
            int v;
            // Parses a signed decimal, then asks whether any member of enumType has that value.
            // With RegDwLineSelect, "9" (Auto) passes and "0" fails, and null or non-numeric text
            // fails at the parse. Enum.IsDefined with an int requires the enum's underlying type
            // to be int, which holds for the enums declared here.
            return int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out v)
                && Enum.IsDefined(enumType, v);
        }

        /// <summary>
        /// ダイアルデータ既定値チェック(120バイト以内のファクス番号。空は可)
        /// </summary>
        public static bool ValidateRegSzDialdata(string s)
        {
            // Null fails, but "" passes because it is 0 bytes and ChkFaxNo accepts empty text.
            return s != null && GetBytes(s) <= 120 && ChkFaxNo(s);
        }

        /// <summary>
        /// "true"(大文字小文字を区別しない)ならtrue
        /// </summary>
        public static bool IsTrueString(string s)
        {
            // Null returns false, and " TRUE " with spaces fails because nothing is trimmed.
            return string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 設定値(DWORD文字列)が"1"ならtrue
        /// </summary>
        public static bool IsTrueSIVal(string siVal)
        {
            // Exact match only, so "01" and " 1" are false.
            return siVal == "1";
        }

        /// <summary>
        /// 機種グループのフォーマット項目が有効(Enable=1)か
        /// </summary>
        public static bool IsEnabledMGVal(MachineGroupFormat mgVal)
        {
            // A null entry counts as disabled.
            return mgVal != null && mgVal.Enable == 1;
        }

        #endregion

        #region レジストリ

        /// <summary>
        /// ルートキー取得
        /// </summary>
        private static RegistryKey GetRootKey(RegType type)
        {
            // Any value other than LocalMachine maps to CurrentUser.
            return type == RegType.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// レジストリキーが存在するか
        /// </summary>
        public static bool CheckRegKey(RegType type, string subKey)
        {
            try
            {
                // Trace lines are written only when the DebugLog level is at least 2. The Out line
                // in finally is written on every return path, including the exception path.
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // Opens the key read-only. A missing key yields null rather than an exception, and
                // the using block releases the handle before returning.
                using (RegistryKey key = GetRootKey(type).OpenSubKey(subKey))
                {
                    return key != null;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// レジストリ値取得(REG_DWORDは10進文字列。取得できない場合falseでvalueはnull)
        /// </summary>
        public static bool GetRegValue(RegType type, string subKey, string valueName, out string value)
        {
            value = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // Opens read-only; a missing key and a missing value both end as false with value
                // null.
                using (RegistryKey key = GetRootKey(type).OpenSubKey(subKey, false))
                {
                    object obj = key == null ? null : key.GetValue(valueName);
                    if (obj == null) return false;
                    // REG_DWORD comes back as a boxed int, so invariant formatting gives decimal
                    // text such as "9"; REG_SZ is returned as stored.
                    value = Convert.ToString(obj, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                value = null;
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// レジストリ値設定(キーがなければ作成。DWordは数値に変換できない場合false)
        /// </summary>
        public static bool SetRegValue(RegType type, RegValueType valueType, string subKey, string valueName, string value)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // The DWord text is parsed before the key is opened, so bad input such as "abc"
                // returns false without creating the subkey. Negative text such as "-1" parses and
                // is stored as the same 32-bit pattern.
                int dw = 0;
                if (valueType == RegValueType.DWord
                    && !int.TryParse(value, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out dw))
                {
                    return false;
                }
                // CreateSubKey opens the key writable, creating it and any missing parent keys
                // first.
                using (RegistryKey key = GetRootKey(type).CreateSubKey(subKey))
                {
                    if (valueType == RegValueType.DWord)
                    {
                        key.SetValue(valueName, dw, RegistryValueKind.DWord);
                    }
                    else
                    {
                        // A null string value is stored as an empty REG_SZ.
                        key.SetValue(valueName, value ?? "", RegistryValueKind.String);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region INIファイル

        /// <summary>
        /// INIファイル読込(Encoding.Default)。ファイルがなければnull
        /// </summary>
        private static List<string> ReadIniLines(string iniPath)
        {
            // Returning null rather than an empty list lets callers tell a missing file from an
            // empty one. The encoding matches the one WriteLineFile writes with.
            return File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath, Encoding.Default)) : null;
        }

        /// <summary>
        /// セクションの範囲を探す(start:見出し行、end:次の見出し行または行数。なければstart=-1)
        /// </summary>
        private static void FindIniSection(List<string> lines, string section, out int start, out int end)
        {
            // start stays -1 when the section is absent, and end defaults to the line count so the
            // last section runs to the end of the file.
            start = -1;
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                // A header is any trimmed line enclosed in brackets; other lines matter only for
                // where a section ends.
                if (!t.StartsWith("[") || !t.EndsWith("]")) continue;
                // Once the section is found, the next header closes it. For example, with lines
                // "[A]", "x=1", "[B]", "y=2" and section "b", start becomes 2 and end stays 4.
                if (start >= 0)
                {
                    end = i;
                    return;
                }
                // The name comparison trims inner spaces and ignores case, so "[ Net ]" matches
                // "net". If the name repeats, only the first occurrence is used.
                if (string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase)) start = i;
            }
        }

        /// <summary>
        /// 行がキーの行ならその値(前後の空白を除く)、そうでなければnull(;で始まる行はコメント)
        /// </summary>
        private static string GetIniLineValue(string line, string key)
        {
            string t = line.Trim();
            int eq = t.IndexOf('=');
            // Key and value split at the first '=', so "Path = a=b" with key "path" returns "a=b".
            // Lines starting with ';' and lines without '=' give null.
            if (t.StartsWith(";") || eq < 0 || !string.Equals(t.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            // An empty value returns "" rather than null, which lets callers tell a present but
            // empty key from an absent one.
            return t.Substring(eq + 1).Trim();
        }

        /// <summary>
        /// INIファイルの値取得(ファイル・セクション・キーがなければfalseでvalueはnull、値が空ならtrueで"")
        /// </summary>
        public static bool GetIniFileValue(string section, string key, string iniPath, out string value)
        {
            value = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                List<string> lines = ReadIniLines(iniPath);
                if (lines == null) return false;
                int start, end;
                FindIniSection(lines, section, out start, out end);
                // The start >= 0 test in the loop condition covers a missing section. The first
                // matching key line in the section wins, and later duplicates are ignored.
                for (int i = start + 1; start >= 0 && i < end; i++)
                {
                    value = GetIniLineValue(lines[i], key);
                    if (value != null) return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                value = null;
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// INIファイルのセクション内の行を取得(空行・コメント行は除く。ファイル・セクションがなければfalse)
        /// </summary>
        public static bool GetIniFileValueSection(string section, string iniPath, out string[] entries)
        {
            entries = null;
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                List<string> lines = ReadIniLines(iniPath);
                if (lines == null) return false;
                int start, end;
                FindIniSection(lines, section, out start, out end);
                if (start < 0) return false;
                var list = new List<string>();
                for (int i = start + 1; i < end; i++)
                {
                    string t = lines[i].Trim();
                    // Entries are returned trimmed and unparsed, so key=value lines and bare lines
                    // both appear. A section with no content lines gives an empty array and true.
                    if (t.Length > 0 && !t.StartsWith(";")) list.Add(t);
                }
                entries = list.ToArray();
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                entries = null;
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// INIファイルの値設定(キーがあれば置換、なければセクション末尾に追加。他の行はそのまま)
        /// </summary>
        public static bool SetIniFileValue(string section, string key, string iniPath, string value)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // A missing file starts as an empty list, so the file is created holding just this
                // section.
                List<string> lines = ReadIniLines(iniPath) ?? new List<string>();
                // The new line has no spaces around '=', whatever spacing the existing line used.
                string newLine = key + "=" + value;
                int start, end;
                FindIniSection(lines, section, out start, out end);
                // A missing section is appended at the end of the file together with its one key.
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(newLine);
                }
                else
                {
                    // insertAt trails the last non-blank line seen, so a new key lands after
                    // existing entries and comments but before blank lines that precede the next
                    // section. For example, "[A]", "x=1", "", "[B]" with key y gives insertAt 2,
                    // and the new line goes between "x=1" and the blank line.
                    int insertAt = start + 1;
                    int found = -1;
                    // The loop stops at the first line whose key matches.
                    for (int i = start + 1; i < end && found < 0; i++)
                    {
                        if (GetIniLineValue(lines[i], key) != null) found = i;
                        else if (lines[i].Trim().Length > 0) insertAt = i + 1;
                    }
                    // An existing key line is replaced whole, including its original key spelling.
                    if (found >= 0) lines[found] = newLine;
                    else lines.Insert(insertAt, newLine);
                }
                // WriteLineFile rethrows write errors, which the catch below turns into false.
                WriteLineFile(iniPath, new ArrayList(lines));
                return true;
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                return false;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region 分割・結合・その他

        /// <summary>
        /// カンマで分割(nullは空配列)
        /// </summary>
        public static string[] SplitComma(string s)
        {
            // Split keeps empty items: "" gives one empty element and "a,,b" gives three.
            return s == null ? new string[0] : s.Split(',');
        }

        /// <summary>
        /// +で分割(nullは空配列)
        /// </summary>
        public static string[] SplitPlus(string s)
        {
            // Follows the same rules as SplitComma, so "1+" gives "1" and one empty element.
            return s == null ? new string[0] : s.Split('+');
        }

        /// <summary>
        /// カンマで結合(nullは空文字)
        /// </summary>
        public static string CreateCommaString(string[] values)
        {
            // An empty array gives "", and SplitComma of that returns one empty element, not zero.
            return values == null ? "" : string.Join(",", values);
        }

        /// <summary>
        /// +で結合(nullは空文字)
        /// </summary>
        public static string CreatePlusString(string[] values)
        {
            // For non-null input this is the inverse of SplitPlus.
            return values == null ? "" : string.Join("+", values);
        }

        /// <summary>
        /// 末尾にパス区切り文字を1つ付ける(nullは空文字)
        /// </summary>
        public static string SetPathSep(string path)
        {
            if (path == null) return "";
            // Either slash counts as already terminated; otherwise the platform separator is
            // appended, so "C:\data" becomes "C:\data\" on Windows. An empty path becomes just the
            // separator.
            return path.EndsWith("\\") || path.EndsWith("/") ? path : path + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 宛先共通項目(宛先名・読み方・短縮名・アクセス番号)を、有効な項目だけ宛先に設定する
        /// </summary>
        public static void OutputAddressCommonData(Address addr, bool cnEnabled, string cn,
            bool cnreadEnabled, string cnread, bool cnshortEnabled, string cnshort,
            bool accesscodeEnabled, string accesscode)
        {
            // Each value is copied only when its flag is set, so a disabled field keeps whatever
            // addr already held. addr must be non-null whenever any flag is true.
            if (cnEnabled) addr.Cn = cn;
            if (cnreadEnabled) addr.Cnread = cnread;
            if (cnshortEnabled) addr.Cnshort = cnshort;
            if (accesscodeEnabled) addr.Accesscode = accesscode;
        }

        /// <summary>
        /// 各要素を1行(CRLF)としてファイルに上書き出力する(Encoding.Default。読込側と同じ)
        /// </summary>
        public static void WriteLineFile(string filePath, ArrayList lines)
        {
            try
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.In, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // Every element, including the last, is followed by CRLF, and a null element
                // writes an empty line. The text is built in memory and written in one call,
                // replacing any existing file.
                var sb = new StringBuilder();
                foreach (object line in lines)
                {
                    sb.Append(Convert.ToString(line)).Append("\r\n");
                }
                File.WriteAllBytes(filePath, Encoding.Default.GetBytes(sb.ToString()));
            }
            catch (Exception ex)
            {
                DebugLog.ExceptionWriteLog(ex, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
                // The exception is rethrown after logging, so callers such as SetIniFileValue see
                // the failure.
                throw;
            }
            finally
            {
                DebugLog.WriteTraceLog(DebugLog.TraceLogMode.Out, typeof(CommonUtil).FullName, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion
    }
}
