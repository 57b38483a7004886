/*
 * Holds one machine group's limits as plain properties. Identifiers and counts are stored as
 * strings, and each address field gets a MachineGroupFormat that gives its enable flag, maximum
 * bytes and allowed character kinds. Dialogs read these to enable controls and check input; for
 * example, IPFaxDlg uses Cn, Cnread, Cnshort and the _ip formats. Only the five color reception
 * formats get instances in the constructor. Every other format property and array stays null until
 * it is assigned, so code that reads a field a group's data never set must allow for null.
 */
namespace BelnoTo
{
    /// <summary>
    /// 機種グループ情報(設定ファイルとフォーマットファイルから SettingInfo が設定する)
    /// </summary>
    public class MachineGroupInfo
    {
        /// <summary>
        /// A new MachineGroupFormat has Enable 0 and MaxLength 0 from the int defaults, and 0 is
        /// the disabled value.
        /// </summary>
        public MachineGroupInfo()
        {
            // カラー受信が無効な機種ではフォーマットファイルから読まれないため、無効の値で初期化する
            Clpapersize = new MachineGroupFormat();
            Clcompressiontype = new MachineGroupFormat();
            Clpixeltype = new MachineGroupFormat();
            Clbitsperpixel = new MachineGroupFormat();
            Clresolution = new MachineGroupFormat();
        }

        /// <summary>機種グループ名</summary>
        public string MachineGroupName { get; set; }

        public string MachineGroupId { get; set; }
        /// <summary>
        /// Counts are kept as strings, so readers must parse them before doing arithmetic.
        /// </summary>
        public string MaxAddressCount { get; set; }
        public string MaxAddressCountOneTouch { get; set; }
        public string AddressCountOneTouch { get; set; }
        public string AddressCountFavorite { get; set; }
        public string AddressCountShort { get; set; }
        public string FilePath { get; set; }
        public string DBVersion { get; set; }

        /// <summary>対応する機能型の一覧</summary>
        public string[] AddressType { get; set; }
        public string[] DefaultAddressType { get; set; }

        public MachineGroupFormat CharSetSJIS { get; set; }
        public MachineGroupFormat CharSetUTF8 { get; set; }
        public MachineGroupFormat SubAddressBookName { get; set; }
        /// <summary>
        /// IPFaxDlg checks the name, reading and one-touch name against these three formats, using
        /// the format itself rather than a bare MaxLength.
        /// </summary>
        public MachineGroupFormat Cn { get; set; }
        public MachineGroupFormat Cnread { get; set; }
        public MachineGroupFormat Cnshort { get; set; }
        public MachineGroupFormat Accesscode { get; set; }
        public MachineGroupFormat Mailaddress { get; set; }
        public MachineGroupFormat Enablepartial { get; set; }
        public MachineGroupFormat MailaddressIfax { get; set; }
        public MachineGroupFormat Transsvcstr1 { get; set; }
        public MachineGroupFormat Transsvcstr2 { get; set; }
        public MachineGroupFormat Ifaxmode { get; set; }
        public MachineGroupFormat Ifaxdirectmode { get; set; }
        public MachineGroupFormat Documenttype { get; set; }
        public MachineGroupFormat Bwpapersize { get; set; }
        public MachineGroupFormat Bwcompressiontype { get; set; }
        public MachineGroupFormat Bwpixeltype { get; set; }
        public MachineGroupFormat Bwbitsperpixel { get; set; }
        public MachineGroupFormat Bwresolution { get; set; }
        public MachineGroupFormat Ifaxclreception { get; set; }
        /// <summary>
        /// The loader may replace these default instances with values read from the format data.
        /// </summary>
        public MachineGroupFormat Clpapersize { get; set; }
        public MachineGroupFormat Clcompressiontype { get; set; }
        public MachineGroupFormat Clpixeltype { get; set; }
        public MachineGroupFormat Clbitsperpixel { get; set; }
        public MachineGroupFormat Clresolution { get; set; }
        public MachineGroupFormat EnablepartialIfax { get; set; }
        /// <summary>
        /// These fax formats have parallel _ip versions below. IPFaxDlg reads only the _ip ones and
        /// uses the MaxLength of Dialdata_ip, Uri_ip, Sub_ip and Pwd_ip as validation limits.
        /// </summary>
        public MachineGroupFormat Dialdata { get; set; }
        public MachineGroupFormat Sub { get; set; }
        public MachineGroupFormat Pwd { get; set; }
        public MachineGroupFormat Txstartspeed { get; set; }
        public MachineGroupFormat Commode { get; set; }
        public MachineGroupFormat Lineselect { get; set; }
        public MachineGroupFormat Faxprotocol { get; set; }
        public MachineGroupFormat Protocol { get; set; }
        public MachineGroupFormat UriFlag { get; set; }
        public MachineGroupFormat Uri { get; set; }
        public MachineGroupFormat UriComMode { get; set; }
        public MachineGroupFormat PwdInputFlag { get; set; }
        /// <summary>
        /// For the member-count entries, MaxLength holds a number of members rather than bytes.
        /// </summary>
        public MachineGroupFormat MaxMember { get; set; }
        public MachineGroupFormat EmailMaxMember { get; set; }
        public MachineGroupFormat IFaxMaxMember { get; set; }
        public MachineGroupFormat Box { get; set; }
        public MachineGroupFormat Localprinter { get; set; }
        public MachineGroupFormat OtherTypeFlag { get; set; }
        /// <summary>
        /// IPFaxDlg passes these _ip formats to SetControlPropByMGVal for its controls, so changing
        /// them changes which IP fax fields are enabled and written.
        /// </summary>
        public MachineGroupFormat Dialdata_ip { get; set; }
        public MachineGroupFormat Sub_ip { get; set; }
        public MachineGroupFormat Pwd_ip { get; set; }
        public MachineGroupFormat Txstartspeed_ip { get; set; }
        public MachineGroupFormat Commode_ip { get; set; }
        public MachineGroupFormat Lineselect_ip { get; set; }
        public MachineGroupFormat Faxprotocol_ip { get; set; }
        public MachineGroupFormat Protocol_ip { get; set; }
        public MachineGroupFormat UriFlag_ip { get; set; }
        public MachineGroupFormat Uri_ip { get; set; }
        public MachineGroupFormat UriComMode_ip { get; set; }

        /// <summary>ファイル宛先の項目(添字 0:FTP 1:SMB 2:IPX 3:WebDAV)</summary>
        public MachineGroupFormat[] UrlFile { get; set; }
        public MachineGroupFormat[] PathFile { get; set; }
        public MachineGroupFormat[] UsernameFile { get; set; }
        public MachineGroupFormat[] PwdFile { get; set; }
    }
}
