namespace BelnoTo
{
    /// <summary>
    /// 画面で使用する列挙体
    /// </summary>
    public static class FormEnum
    {
        /// <summary>メニュー・ツールバーの状態</summary>
        public enum TOOL_STATUS
        {
            /// <summary>宛先表未オープン</summary>
            INIT = 0,
            /// <summary>宛先表オープン</summary>
            OPEN = 1
        }

        /// <summary>機種選択・宛先表選択画面の呼び出し元</summary>
        public enum FILE_STATUS
        {
            /// <summary>新規作成</summary>
            NEW = 0,
            /// <summary>ABKファイル</summary>
            ABK = 1,
            /// <summary>CSVファイル(次の画面へ進む)</summary>
            CSV = 2
        }

        /// <summary>CSV取り込み先</summary>
        public enum IMPORT_EXTENSION
        {
            /// <summary>通常の宛先表</summary>
            NON_EXT = 0,
            /// <summary>ワンタッチ宛先表</summary>
            WAVE_EXT = 1
        }
    }
}
