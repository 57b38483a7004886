/*
 * Adds eight string settings to what Address provides, each kept in a private field behind a
 * get/set property that stores and returns the value without checks.
 */
namespace BelnoTo
{
    public class FaxAddress : Address
    {
        /// <summary>
        /// Runs the Address parameterless constructor first, then sets every field to an empty
        /// string, so each getter returns "" rather than null until a value is assigned.
        /// </summary>
        public FaxAddress()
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
        } 

        string _dialdata;
        public string Dialdata
        {
            // Stores the value as given, so null or any text is accepted and a null here replaces
            // the empty default.
            set { _dialdata = value; }
            get { return _dialdata; }
        }

        string _sub;
        public string Sub
        {
            set { _sub = value; }
            get { return _sub; }
        }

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

        /// <summary>
        /// Separate from _faxprotocol, so setting one leaves the other unchanged.
        /// </summary>
        string _protocol;
        public string Protocol
        {
            set { _protocol = value; }
            get { return _protocol; }
        }
    }
}
