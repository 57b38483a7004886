/*
 * Holds the IPファクス-specific items of an address entry on top of Address as eleven string
 * properties. The constructor sets every backing field to an empty string after the base
 * constructor runs, so a getter returns null only if a caller assigned null. Each setter stores
 * the value as given, with no trimming, range or format check.
 */
namespace BelnoTo
{
    /// <summary>
    /// IPファクス宛先。項目はすべて文字列で保持し、初期値は空文字列。
    /// </summary>
    public class IPFaxAddress : Address
    {
        public IPFaxAddress()
            : base()
        {
            _dialdata = "";
            _sub = "";
            _pwd = "";
            _txstartspeed = "";
            _commode = "";
            _lineselect = "";
            _faxprotocol = "";
            _protocol = "";
            _uriflag = "";
            _uri = "";
            _uricommode = "";
        }

        /// <summary>
        /// All later fields are declared after the constructor but are still initialised by it.
        /// </summary>
        string _dialdata;
        public string Dialdata
        {
            set { _dialdata = value; }
            get { return _dialdata; }
        }

        string _sub;
        public string Sub
        {
            set { _sub = value; }
            get { return _sub; }
        }

        /// <summary>
        /// The password is kept as a plain string like every other item.
        /// </summary>
        string _pwd;
        public string Pwd
        {
            set { _pwd = value; }
            get { return _pwd; }
        }

        string _txstartspeed;
        public string Txstartspeed
        {
            set { _txstartspeed = value; }
            get { return _txstartspeed; }
        }

        string _commode;
        public string Commode
        {
            set { _commode = value; }
            get { return _commode; }
        }

        string _lineselect;
        public string Lineselect
        {
            set { _lineselect = value; }
            get { return _lineselect; }
        }

        string _faxprotocol;
        public string Faxprotocol
        {
            set { _faxprotocol = value; }
            get { return _faxprotocol; }
        }

        string _protocol;
        public string Protocol
        {
            set { _protocol = value; }
            get { return _protocol; }
        }

        /// <summary>
        /// The flag is a string, not a bool; nothing in this class limits which values it may take.
        /// </summary>
        string _uriflag;
        public string Uriflag
        {
            set { _uriflag = value; }
            get { return _uriflag; }
        }

        string _uri;
        public string Uri
        {
            set { _uri = value; }
            get { return _uri; }
        }

        string _uricommode;
        public string Uricommode
        {
            set { _uricommode = value; }
            get { return _uricommode; }
        }
    }
}
