/*
 * Drives ABKFile and CSVFile the way the main form does and checks that entries survive a read,
 * write and reread. Read opens a book into a list built by NewBook. Describe flattens every entry
 * into one sorted line of type, names, access code and kind-specific fields, so two lists compare
 * equal whatever order they hold their entries in. Each test gets its own temporary folder,
 * created in the constructor and deleted with its contents in Dispose.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// Reading and writing .abk books and CSV files, as MainForm's Open, Import, Save and CSV export call them.
    /// </summary>
    public class AddressModelTests : IDisposable
    {
        private readonly SettingInfo _si = StartupSettingsTests.Load();
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "belnoto-" + Guid.NewGuid().ToString("N"));

        public AddressModelTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>A book with every kind enabled, as SelectModelDlg leaves it.</summary>
        internal static AddressList NewBook(SettingInfo si, bool oneTouch)
        {
            // One-touch books use address number "0" and standard books "1"; every kind flag is on
            // so books holding all six kinds can be read.
            return new AddressList(si)
            {
                MachineId = "1", EmailEnable = true, IfaxEnable = true, FaxEnable = 1, IpfaxEnable = 1,
                FileEnable = true, GroupEnable = true, IsOneTouch = oneTouch, AddressNo = oneTouch ? "0" : "1",
            };
        }

        private AddressList Read(string path, bool oneTouch)
        {
            AddressList list = NewBook(_si, oneTouch);
            bool openAsOneTouch = false;
            var ht = new Hashtable();
            // ReadABKFile reports success as 0; the openAsOneTouch flag and the hashtable passed
            // by ref are not checked here.
            Assert.Equal(0, new ABKFile().ReadABKFile(path, list, _si, ref openAsOneTouch, ref ht));
            return list;
        }

        private static T Entry<T>(AddressList list, string cn) where T : Address
        {
            // Single throws when no entry, or more than one entry, of type T has this name, so
            // each lookup also proves the name is unique for that type.
            return Enumerable.Range(0, list.GetCountAll()).Select(list.GetAddress).OfType<T>().Single(a => a.Cn == cn);
        }

        private static string Describe(AddressList list)
        {
            // Sorting the lines makes the text independent of the order in which the list holds
            // its entries.
            return string.Join("\n", Enumerable.Range(0, list.GetCountAll()).Select(list.GetAddress)
                .Select(a => a.GetType().Name + "|" + a.Cn + "|" + a.Cnread + "|" + a.Cnshort + "|" + a.Accesscode + "|" + Fields(a)).OrderBy(s => s));
        }

        private static string Fields(Address a)
        {
            // Picks the fields of the entry's kind; anything that matches none of the five casts
            // is taken as a group, and its member names are listed in sorted order, so "All Staff"
            // compares as one comma-joined string.
            var m = a as EMailAddress; if (m != null) return m.MailAddress + "," + m.Enablepartial;
            // Multi-valued settings such as paper sizes and resolutions are joined with "+" so
            // they stay apart from the comma-separated fields.
            var i = a as IFaxAddress; if (i != null) return string.Join(",", i.MailAddress, i.Transsvcstr1, i.Transsvcstr2, i.Ifaxmode, i.Ifaxdirectmode,
                i.Documenttype, string.Join("+", i.GetBwpapersize()), string.Join("+", i.GetBwcompressiontype()), i.Bwpixeltype, i.Bwbitsperpixel,
                string.Join("+", i.GetBwresolution()), string.Join("+", i.GetClpapersize()), i.Clcompressiontype, i.Clpixeltype, i.Clbitsperpixel,
                string.Join("+", i.GetClresolution()), i.Enablepartial);
            var f = a as FaxAddress; if (f != null) return string.Join(",", f.Dialdata, f.Sub, f.Pwd, f.Txstartspeed, f.Commode, f.Lineselect, f.Faxprotocol);
            var p = a as IPFaxAddress; if (p != null) return string.Join(",", p.Dialdata, p.Sub, p.Pwd, p.Txstartspeed, p.Commode, p.Lineselect,
                p.Uriflag, p.Uri, p.Uricommode, p.Faxprotocol);
            var l = a as FileAddress; if (l != null) return string.Join(",", l.Protocol, l.Url, l.Path, l.Username, l.Pwd, l.Pwdinputflag);
            var g = (GroupAddress)a;
            return string.Join(",", g.GetMember().Cast<Address>().Select(x => x.Cn).OrderBy(x => x));
        }

        [Fact]
        public void StandardBookReadsWritesAndReadsTheSameEntries()
        {
            AddressList list = Read("Data/sample-standard.abk", false);

            Assert.Equal(10, list.GetCountAll());
            Assert.Equal("TestBook1", list.AddressBookName);
            Assert.Equal("alice@example.com", Entry<EMailAddress>(list, "Alice Example").MailAddress);
            Assert.Equal("山田 太郎", Entry<IFaxAddress>(list, "山田 太郎").Cn);
            Assert.Equal("0312345678", Entry<FaxAddress>(list, "Head Office Fax").Dialdata);
            Assert.Equal("192.0.2.10", Entry<IPFaxAddress>(list, "Lab IP Fax").Uri);
            Assert.Equal("addonprotocol0225", Entry<FileAddress>(list, "WebDAV Box").Protocol);
            Assert.Equal("Alice Example,FTP Scans,Head Office Fax,山田 太郎", Fields(Entry<GroupAddress>(list, "All Staff")));

            // Sort(1) orders the entries before WriteABKFile; the final check goes through
            // Describe, so it holds whatever order the sort leaves.
            list.Sort(1);
            string path = Path.Combine(_dir, "book.abk");
            Assert.True(new ABKFile().WriteABKFile(path, list, _si, "1"));

            // Describe of the sorted list must equal Describe of the file just written, so every
            // field of every entry survives the save.
            Assert.Equal(Describe(list), Describe(Read(path, false)));
        }

        [Fact]
        public void SaveKeepsEveryFieldThatOpenReads()
        {
            AddressList list = Read("Data/every-field.abk", false);
            list.Sort(1);
            string path = Path.Combine(_dir, "book.abk"), again = Path.Combine(_dir, "again.abk");
            Assert.True(new ABKFile().WriteABKFile(path, list, _si, "1"));

            AddressList back = Read(path, false);
            // The expected lines follow Describe's layout, type|name|reading|short name|access
            // code|fields; the empty fourth column shows these standard entries have no short
            // name.
            Assert.Equal(string.Join("\n",
                "EMailAddress|Mail Partial|mailpartial||11|mp@example.com,true",
                "FaxAddress|G4 Fax|g4fax||33|0312340000,12,34,9600,international1,line3,g4",
                "FileAddress|SMB Share|smbshare||55|smb,fileserver,\\share\\in,user1,1234,True",
                "GroupAddress|Everyone|everyone||66|G3 IP Fax,G4 Fax,Mail Partial,SMB Share,本社Iファクス",
                "IFaxAddress|本社Iファクス|honsha||22|honsha@example.com,定型文 from 本社,Hello,simple,true,mixed,a4+a3,mr+mmr,mono,1,24+66,b4,jpeg,rgb,8,11+44,false",
                "IPFaxAddress|G3 IP Fax|g3ipfax||44|0311112222,56,78,14400,international2,auto,true,192.0.2.20,ip_gw,g3"), Describe(back));

            back.Sort(1);
            Assert.True(new ABKFile().WriteABKFile(again, back, _si, "1"));
            // Writing the reread list again gives identical file text, so a second save of an
            // opened book changes nothing.
            Assert.Equal(File.ReadAllText(path), File.ReadAllText(again));
        }

        [Fact]
        public void IPFaxWithoutUriModeIsStillThereAfterSave()
        {
            string src = Path.Combine(_dir, "nomode.abk"), path = Path.Combine(_dir, "book.abk");
            // Drops the line that gives the URI mode, so the reader must supply the mode itself,
            // checked below as "ip_g3".
            File.WriteAllText(src, string.Join("\r\n", File.ReadAllLines("Data/sample-standard.abk").Where(l => l != "uricommode: ip_ngn")));
            AddressList list = Read(src, false);
            Assert.Equal("ip_g3", Entry<IPFaxAddress>(list, "Branch IP Fax").Uricommode);

            Assert.True(new ABKFile().WriteABKFile(path, list, _si, "1"));
            // The entry without an explicit mode still writes and reads back with its dial data.
            Assert.Equal("0398765432", Entry<IPFaxAddress>(Read(path, false), "Branch IP Fax").Dialdata);
        }

        [Fact]
        public void OneTouchBookReadsAndWritesTheSameEntries()
        {
            AddressList list = Read("Data/sample-onetouch.abk", true);
            Assert.Equal(10, list.GetCountAll());
            // One-touch entries carry a short name, here "S1".
            Assert.Equal("S1", Entry<EMailAddress>(list, "Alice Example").Cnshort);

            list.SortOneTouch(1);
            string path = Path.Combine(_dir, "onetouch.abk");
            Assert.True(new ABKFile().WriteABKFile(path, list, _si, "1"));

            // A one-touch save is expected to contain this marker text.
            Assert.Contains("# dn: fixed", File.ReadAllText(path));
            Assert.Equal(Describe(list), Describe(Read(path, true)));
        }

        [Fact]
        public void OneTouchBookWithItsGroupFirstOpensWithEveryEntry()
        {
            string[] lines = File.ReadAllLines("Data/sample-onetouch.abk");
            int group = Array.IndexOf(lines, "dn: 10");
            string path = Path.Combine(_dir, "groupfirst.abk");
            File.WriteAllLines(path, lines.Take(5).Concat(lines.Skip(group)).Concat(new[] { "" }).Concat(lines.Skip(5).Take(group - 5)));

            // Reading must not depend on a group coming before the entries it names.
            Assert.Equal(Describe(Read("Data/sample-onetouch.abk", true)), Describe(Read(path, true)));
        }

        [Fact]
        public void ImportedCsvEntryWithNoDnCanBeRemoved()
        {
            AddressList list = ImportEMailCsv(false, "Carol,carol@example.com");

            // The entry came from CSV with no dn value, and removing it must still empty the list.
            Modal.Run(() => list.RemoveAdress(list.GetAddress(0)));

            Assert.Equal(0, list.GetCountAll());
        }

        [Fact]
        public void ListWithNoSettingsAnswersThatADnIsNotOneTouch()
        {
            // A list built without settings answers false even though IsOneTouch is set.
            Assert.False(new AddressList { IsOneTouch = true }.IsOneTouchForDn("1"));
        }

        [Fact]
        public void CsvExportWritesAFilePerKindThatReadsBack()
        {
            AddressList list = Read("Data/sample-standard.abk", false);
            // The export folder and file names carry the kind and book number; Single requires
            // exactly one export folder under the temporary directory.
            Assert.True(new CSVFile().ExportAddressData(_dir, list));

            string folder = Directory.GetDirectories(_dir, "宛先表CSV_*").Single();
            string file = Path.Combine(folder, "Eメール_宛先表01.csv");
            Assert.True(File.Exists(Path.Combine(folder, "ファイル(FTP)_宛先表01.csv")));

            var csv = new CSVFile();
            string[] header;
            csv.ReadCSVFileTop(file, out header);
            Assert.Equal(new[] { "宛先名", "ﾌﾘｶﾞﾅ", "Eメール", "アクセス番号" }, header);
            string[] keys = { "cn:", "cnread:", "mailaddress:", "accesscode:" };
            // Maps each key to its column position in export order, matching the header just read.
            for (int i = 0; i < keys.Length; i++)
            {
                csv.SetCsvReadColums(keys[i], i);
            }
            AddressList back = NewBook(_si, false);
            // The last argument is true here, where the file starts with the header read above;
            // ImportEMailCsv passes false for rows with no header.
            csv.ReadCSVFile(file, back, CSVFile.AddressType.EMail, _si, true);

            // Only the one e-mail entry of the standard book comes back from the e-mail file.
            Assert.Equal(1, back.GetCountAll());
            Assert.Equal("alice@example.com", Entry<EMailAddress>(back, "Alice Example").MailAddress);
        }

        private AddressList ImportEMailCsv(bool oneTouch, params string[] rows)
        {
            string file = Path.Combine(_dir, "in.csv");
            // Rows are written with Encoding.Default, the same encoding these tests use to read
            // the import log.
            File.WriteAllLines(file, rows, Encoding.Default);
            var csv = new CSVFile();
            csv.SetCsvReadColums("cn:", 0);
            csv.SetCsvReadColums("mailaddress:", 1);
            AddressList list = NewBook(_si, oneTouch);
            csv.ReadCSVFile(file, list, CSVFile.AddressType.EMail, _si, false);
            return list;
        }

        [Fact]
        public void CsvNameOverTheModelLengthIsCutAndLogged()
        {
            // A 30-character name is imported cut to 24 characters, the name limit the loaded
            // settings give, and the log carries message 5007 with the cut name and the field
            // label.
            AddressList list = ImportEMailCsv(false, new string('a', 30) + ",a@example.com");

            Assert.Equal(new string('a', 24), list.GetAddress(0).Cn);
            Assert.Contains(Message.GetMessage("5007", new string('a', 24), "[宛先名]"), File.ReadAllText(ImportLog._logFilePath, Encoding.Default));
        }

        [Fact]
        public void CsvIFaxAddressIsCheckedAgainstTheIFaxCharacterKinds()
        {
            // Turning on half-width kana for the I-fax mail address field lets the kana address
            // below pass, which shows the import checks that field's own character kinds.
            _si.GetMachineGroup("1").MailaddressIfax.CharHankakuKana = 1;
            string file = Path.Combine(_dir, "ifax.csv");
            File.WriteAllLines(file, new[] { "Kana,ｱｲｳ@example.com" }, Encoding.Default);
            var csv = new CSVFile();
            csv.SetCsvReadColums("cn:", 0);
            csv.SetCsvReadColums("mailaddress:", 1);
            AddressList list = NewBook(_si, false);

            csv.ReadCSVFile(file, list, CSVFile.AddressType.IFax, _si, false);

            Assert.Equal("ｱｲｳ@example.com", Entry<IFaxAddress>(list, "Kana").MailAddress);
        }

        [Fact]
        public void CsvImportPastTheBookMaximumStopsWith5014()
        {
            // 201 rows go into a one-touch book; 200 are kept and message 5014 is logged with the
            // limit "200".
            string[] rows = Enumerable.Range(1, 201).Select(i => "n" + i + ",m" + i + "@example.com").ToArray();

            AddressList list = ImportEMailCsv(true, rows);

            Assert.Equal(200, list.GetCountAll());
            Assert.Contains(Message.GetMessage("5014", "200"), File.ReadAllText(ImportLog._logFilePath, Encoding.Default));
        }
    }
}
