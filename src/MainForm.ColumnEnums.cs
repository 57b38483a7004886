using System.IO;
using System.Windows.Forms;
using System;

namespace BelnoTo
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 宛先一覧のグリッドカラムNo
        /// </summary>
        #region "列挙体"
        /// <summary>
        /// 全アドレス
        /// </summary>
        public enum GridColumIndexNameAll
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// 宛先
            /// </summary>
            Address = 5,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 6
        }

        /// <summary>
        /// Email
        /// </summary>
        public enum GridColumIndexNameEmail
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// メールアドレス
            /// </summary>
            EmailAddress = 5,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 6,
        }

        /// <summary>
        /// 宛先一覧グリッドカラムインデックス名称FAX番号
        /// </summary>
        public enum GridColumIndexNameFax
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// FAX番号
            /// </summary>
            FaxNo = 5,
            /// <summary>
            /// ボーレート
            /// </summary>
            Speed = 6,
            /// <summary>
            /// 通信モード
            /// </summary>
            ComMode = 7,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 8,
        }

        /// <summary>
        /// 宛先一覧グリッドカラムインデックス名称ファイル
        /// </summary>
        public enum GridColumIndexNameFile
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// ホスト名
            /// </summary>
            HostName = 5,
            /// <summary>
            /// フォルダパス
            /// </summary>
            Path = 6,
            /// <summary>
            /// 通信プロトコル
            /// </summary>
            Protocol = 7,
            /// <summary>
            /// ユーザー名
            /// </summary>
            UserName = 8,
            /// <summary>
            /// パスワード
            /// </summary>
            UserPass = 9,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 10,

        }

        /// <summary>
        /// 宛先一覧グリッドカラムインデックス名称グループ
        /// </summary>
        public enum GridColumIndexNameGroup
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// グループメンバー
            /// </summary>
            Member = 5,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 6
        }

        /// <summary>
        /// 宛先一覧グリッドカラムインデックス名称Iファックス
        /// </summary>
        public enum GridColumIndexNameIfax
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// iFAXアドレス
            /// </summary>
            IfaxAddress = 5,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 6
        }

        /// <summary>
        /// 宛先一覧グリッドカラムインデックス名称IP-FAX
        /// </summary>
        public enum GridColumIndexNameIpfax
        {
            /// <summary>
            /// シーケンスNo
            /// </summary>
            SeqNo = 0,
            /// <summary>
            /// 宛先種別
            /// </summary>
            Type = 1,
            /// <summary>
            /// 宛先番号
            /// </summary>
            AddressListNo = 2,
            /// <summary>
            /// 宛先名
            /// </summary>
            AddressName = 3,
            /// <summary>
            /// 宛先名ふりがな
            /// </summary>
            AddressKana = 4,
            /// <summary>
            /// FAX番号・URI
            /// </summary>
            FaxNoUri = 5,
            /// <summary>
            /// URI通信モード
            /// </summary>
            UriComMode = 6,
            /// <summary>
            /// URIフラグ
            /// </summary>
            UriFlag = 7,
            /// <summary>
            /// Fコード
            /// </summary>
            FCode = 8,
            /// <summary>
            /// パスワード
            /// </summary>
            PassWord = 9,
            /// <summary>
            /// ボーレート
            /// </summary>
            Speed = 10,
            /// <summary>
            /// 通信モード
            /// </summary>
            ComMode = 11,
            /// <summary>
            /// アクセス権
            /// </summary>
            AccessNo = 12
        }
        #endregion
    }
}
