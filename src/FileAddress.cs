/*
 * Holds a folder-send destination as six string properties added to Address, each a plain get/set
 * over its own field.
 */
namespace BelnoTo
{
    /// <summary>
    /// ファイル(フォルダ送信)宛先。項目はすべて文字列で保持し、初期値は空文字列。
    /// </summary>
    public class FileAddress : Address
    {
        /// <summary>
        /// Every field starts as an empty string rather than null, so any property can be read or
        /// concatenated before it is set; base() runs the initialisation of Address first.
        /// </summary>
        public FileAddress()
            : base()
        {
            _url = "";
            _path = "";
            _username = "";
            _pwd = "";
            _pwdinputflag = "";
            _protocol = "";
        }

        string _url;
        public string Url
        {
            set { _url = value; }
            get { return _url; }
        }

        string _path;
        public string Path
        {
            set { _path = value; }
            get { return _path; }
        }

        string _username;
        public string Username
        {
            set { _username = value; }
            get { return _username; }
        }

        string _pwd;
        public string Pwd
        {
            set { _pwd = value; }
            get { return _pwd; }
        }

        string _pwdinputflag;
        public string Pwdinputflag
        {
            set { _pwdinputflag = value; }
            get { return _pwdinputflag; }
        }

        string _protocol;
        public string Protocol
        {
            set { _protocol = value; }
            get { return _protocol; }
        }
    }
}
