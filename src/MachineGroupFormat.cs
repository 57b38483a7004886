namespace BelnoTo
{
    /// <summary>
    /// 機種グループのフォーマットファイルの1項目(有効/無効・最大バイト数・入力可能文字種)
    /// </summary>
    public class MachineGroupFormat
    {
        /// <summary>有効(1)/無効(0)</summary>
        public int Enable { get; set; }

        /// <summary>最大バイト数(グループでは最大メンバ数)</summary>
        public int MaxLength { get; set; }

        /// <summary>半角英数記号可(1)</summary>
        public int CharAscii { get; set; }

        /// <summary>半角カナ可(1)</summary>
        public int CharHankakuKana { get; set; }

        /// <summary>全角(Shift-JIS)可(1)</summary>
        public int CharSJIS { get; set; }
    }
}
