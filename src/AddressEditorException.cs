/*
 * Exception carrying a numeric error code: GetErrorCode returns it as decimal text, and
 * GetErrorMessage looks up its text with Message.GetMessage, using code "9999" if that lookup
 * throws.
 */
using System;

namespace BelnoTo
{
    public class AddressEditorException : Exception
    {
        private int _code;

        public AddressEditorException(int code)
        {
            _code = code;
        }

        #region GetErrorCode
        /// <summary>
        /// 返り値はエラーコード（X00000Wでいうとこの００００部分）
        /// </summary>
        /// <returns></returns>
        public string GetErrorCode()
        {
            return _code.ToString();
        }
        #endregion

        public string GetErrorMessage()
        {
            try
            {
                return BelnoTo.Message.GetMessage(_code.ToString());
            }
            catch
            {
                return BelnoTo.Message.GetMessage("9999");
            }
        }
    }
}
