/*
 * Holds an e-mail destination's mail address, partial-send flag and protocol as plain strings on
 * top of Address. The constructor sets each to "", so they read as "" rather than null until a
 * caller assigns null.
 */
namespace BelnoTo
{
    /// <summary>
    /// Eメール宛先。項目はすべて文字列で保持し、初期値は空文字列。
    /// </summary>
    public class EMailAddress : Address
    {
        public EMailAddress()
            : base()
        {
            _mailAddress = "";
            _enablepartial = "";
            _protocol = "";
        }

        string _mailAddress;
        public string MailAddress
        {
            set { _mailAddress = value; }
            get { return _mailAddress; }
        }

        string _enablepartial;
        public string Enablepartial
        {
            set { _enablepartial = value; }
            get { return _enablepartial; }
        }

        string _protocol;
        public string Protocol
        {
            set { _protocol = value; }
            get { return _protocol; }
        }
    }
}
