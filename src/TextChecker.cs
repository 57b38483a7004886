/*
 * Validates the text of one TextBox in three steps (empty, Shift-JIS byte length, allowed
 * characters) and reports the first failing step as a Result. One constructor takes a byte limit
 * and a CheckType. The other takes both the limit and the character kinds from a
 * MachineGroupFormat, and a non-null format then overrides the CheckType in CheckChar. The checker
 * keeps only the control and reads its Text on every Check call, so it can be built once and rerun
 * after each edit.
 */
using System.Windows.Forms;

namespace BelnoTo
{
    /// <summary>
    /// テキストボックス1つの入力チェック(必須・バイト数・文字種)
    /// </summary>
    public class TextChecker
    {
        /// <summary>チェック結果</summary>
        public enum Result
        {
            /// <summary>正常</summary>
            OK,
            /// <summary>未入力</summary>
            NullOrEmptyError,
            /// <summary>バイト数超過</summary>
            LengthError,
            /// <summary>文字種不正</summary>
            CharTypeError
        }

        /// <summary>文字種チェックの種類</summary>
        public enum CheckType
        {
            /// <summary>半角英数記号</summary>
            Ascii,
            /// <summary>ダイヤルデータ</summary>
            DialData,
            /// <summary>ファクス番号</summary>
            FaxNo,
            /// <summary>Fコード・パスワード</summary>
            FaxPass,
            /// <summary>ホスト名</summary>
            HostName,
            /// <summary>数字</summary>
            Numeric
        }

        private readonly TextBox _target;
        private readonly int _maxBytes;
        private readonly CheckType _type;
        /// <summary>
        /// Stays null with the first constructor; when set, CheckChar uses its character flags
        /// instead of _type.
        /// </summary>
        private readonly MachineGroupFormat _mgVal;
        private readonly bool _acceptNullOrEmpty;

        /// <summary>
        /// 最大バイト数とチェック種類を指定する
        /// </summary>
        public TextChecker(TextBox target, int maxBytes, CheckType type, bool acceptNullOrEmpty)
        {
            _target = target;
            _maxBytes = maxBytes;
            _type = type;
            _acceptNullOrEmpty = acceptNullOrEmpty;
        }

        /// <summary>
        /// 機種グループの項目(最大バイト数・文字種)でチェックする
        /// </summary>
        public TextChecker(TextBox target, MachineGroupFormat mgVal, bool acceptNullOrEmpty)
        {
            _target = target;
            _mgVal = mgVal;
            // mgVal must not be null, since MaxLength is read here; _type keeps its default,
            // Ascii, but is never consulted because _mgVal is set.
            _maxBytes = mgVal.MaxLength;
            _acceptNullOrEmpty = acceptNullOrEmpty;
        }

        /// <summary>チェック対象のテキストボックス</summary>
        public TextBox TargetControl
        {
            get { return _target; }
        }

        /// <summary>
        /// チェック実行(未入力→バイト数→文字種の順)
        /// </summary>
        public Result Check()
        {
            string text = _target.Text;
            if (string.IsNullOrEmpty(text))
            {
                // Empty text skips the length and character checks, so a blank optional box
                // passes.
                return _acceptNullOrEmpty ? Result.OK : Result.NullOrEmptyError;
            }
            // GetBytes counts Shift-JIS bytes, so with _maxBytes 4 the text "aあい" (1+2+2 = 5
            // bytes) fails here although it is only three characters.
            if (CommonUtil.GetBytes(text) > _maxBytes)
            {
                return Result.LengthError;
            }
            return CheckChar(text) ? Result.OK : Result.CharTypeError;
        }

        /// <summary>
        /// 文字種チェック
        /// </summary>
        private bool CheckChar(string text)
        {
            if (_mgVal != null)
            {
                // Builds a ChkCode mask from the group's flags: 1 allows ASCII, 2 half-width kana
                // and 4 Shift-JIS characters, as the ChkCode tests show; with CharAscii 1,
                // CharHankakuKana 1 and CharSJIS 0 the mask is 3, which accepts "aｱ" but not "aあ".
                return CommonUtil.ChkCode(_mgVal.CharAscii + _mgVal.CharHankakuKana * 2 + _mgVal.CharSJIS * 4, text);
            }
            switch (_type)
            {
                case CheckType.Ascii:
                    return CommonUtil.ChkCode(1, text);
                case CheckType.HostName:
                    // Mask 1 accepts spaces (ChkCode(1, "abc 123") is true), so host names need
                    // this extra test to reject them.
                    return CommonUtil.ChkCode(1, text) && !text.Contains(" ");
                case CheckType.FaxPass:
                    return CommonUtil.ChkPass(text);
                case CheckType.Numeric:
                    return CommonUtil.ChkNumeric(text);
                // Both DialData and FaxNo fall through to the fax number check.
                default:
                    return CommonUtil.ChkFaxNo(text);
            }
        }
    }
}
