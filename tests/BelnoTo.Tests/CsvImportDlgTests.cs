/*
 * Runs SelectCsvDataDlg against small CSV files in a temporary folder and checks what it adds to a
 * standard book. The constructor prepares settings and the import log in the main form's load
 * order, so each dialog run writes its log into the test folder. Tests either show the dialog
 * modally through Modal.Run and act on the open form in a callback, or show it modelessly and
 * press its buttons directly.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    public class CsvImportDlgTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "csvimport_" + Guid.NewGuid().ToString("N"));
        private readonly SettingInfo _si;

        public CsvImportDlgTests()
        {
            Directory.CreateDirectory(_dir);
            _si = new SettingInfo();
            _si.GetBaseSetting();
            _si.GetMachineGroup();
            _si.GetDefaultRegValue();
            // MainForm_Load の順序
            ImportLog.Initialize(1, Path.Combine(_dir, "ImportLog"));
            ImportLog.CreateLogFolder();
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        // 標準宛先表1 (SelectModelDlg / SelectAddressList が設定する値)
        private AddressList NewList()
        {
            // Mirrors standard book number 1 with e-mail and fax enabled; the other kinds keep
            // their defaults.
            var list = new AddressList(_si);
            list.MachineId = "1";
            list.EmailEnable = true;
            list.FaxEnable = 1;
            list.IsOneTouch = false;
            list.AddressNo = "1";
            return list;
        }

        private string WriteCsv(string name, params string[] lines)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllLines(path, lines, Encoding.Default);
            return path;
        }

        [Fact]
        public void Import_EMailCsvWithHeader_AddsRowsAndLogDlgShowsLog()
        {
            string csv = WriteCsv("Eメール_宛先表01.csv",
                "宛先名,ﾌﾘｶﾞﾅ,Eメール,アクセス番号",
                "Alice,alice,alice@example.com,",
                "Bob,bob,bob@example.com,12");
            AddressList list = NewList();
            var dlg = new SelectCsvDataDlg(list, _si, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, csv);
            DialogResult result = DialogResult.None;
            bool header = false;
            // The callback runs while the dialog is open: it reads whether the header box is
            // ticked for this file and then presses OK.
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                header = Modal.Find<CheckBox>(f, "chkHeader").Checked;
                Modal.Find<Button>(f, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            // The header row was recognised from the file, so the box starts ticked and only the
            // two data rows become entries.
            Assert.True(header);
            Assert.Equal(2, list.GetCountAll());
            var bob = (EMailAddress)list.GetAddress(1);
            Assert.Equal("Bob", bob.Cn);
            Assert.Equal("bob@example.com", bob.MailAddress);
            // Bob's "12" in the fourth column lands in Accesscode; Subdbid takes the book's
            // AddressNo, "1".
            Assert.Equal("12", bob.Accesscode);
            Assert.Equal("1", bob.Subdbid);

            using (var owner = new Form())
            {
                var log = new LogDlg(owner);
                log.ImportResultShow(ImportLog._logFilePath);
                log.Show(owner);
                // After two rows import, the log text is expected to hold message 5001 with the
                // counts "2" and "2".
                Assert.Contains(Message.GetMessage("5001", "2", "2"), Modal.Find<TextBox>(log, "txtLog").Text);
                log.Close();
            }
        }

        [Fact]
        public void Kind_FromExportFileName_AndNoHeader_MapsExportOrder()
        {
            string csv = WriteCsv("ファクス_宛先表01.csv", "Office,office,0312345678,,,");
            AddressList list = NewList();
            var dlg = new SelectCsvDataDlg(list, _si, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, csv);
            dlg.Show();

            // The kind is taken from the file name's prefix, and a first row that is data leaves
            // the header box unticked, so columns are read in export order.
            Assert.Equal("ファクス", Modal.Find<ComboBox>(dlg, "cmbKind").Text);
            Assert.False(Modal.Find<CheckBox>(dlg, "chkHeader").Checked);
            Modal.Find<Button>(dlg, "btnOK").PerformClick();

            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            var fax = (FaxAddress)list.GetAddress(0);
            Assert.Equal("Office", fax.Cn);
            Assert.Equal("0312345678", fax.Dialdata);
            dlg.Close();
        }

        [Fact]
        public void Ok_FileGone_ShowsErrorAndStaysOpen_UntilFileIsBack()
        {
            string csv = WriteCsv("Eメール_宛先表01.csv", "Alice,alice,alice@example.com,");
            AddressList list = NewList();
            var dlg = new SelectCsvDataDlg(list, _si, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, csv);
            DialogResult result = DialogResult.None;
            // The first callback deletes the file before pressing OK; the error box is dismissed
            // with OK, the dialog stays open, and the nested callback restores the file and
            // presses OK again.
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                File.Delete(csv);
                Modal.Find<Button>(f, "btnOK").PerformClick();
                Modal.Next(f, g =>
                {
                    Assert.Equal(0, list.GetCountAll());
                    WriteCsv("Eメール_宛先表01.csv", "Alice,alice,alice@example.com,");
                    Modal.Find<Button>(g, "btnOK").PerformClick();
                });
            }, Modal.Press(DialogResult.OK));

            // The second window recorded is expected to show message 9007.
            Assert.Equal(Message.GetMessage("9007"), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            // The entry is added only by the second OK, after the file is back; the nested
            // callback checked that the first OK added nothing.
            Assert.Equal("alice@example.com", ((EMailAddress)list.GetAddress(0)).MailAddress);
        }

        [Fact]
        public void Back_ReturnsRetry_AndIsHiddenForOneTouchImport()
        {
            string csv = WriteCsv("a.csv", "Alice,alice,alice@example.com,");
            var dlg = new SelectCsvDataDlg(NewList(), _si, (int)FormEnum.IMPORT_EXTENSION.NON_EXT, csv);
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f => Modal.Find<Button>(f, "btnBack").PerformClick());
            // Back closes the dialog with Retry rather than OK or Cancel.
            Assert.Equal(DialogResult.Retry, result);

            AddressList oneTouch = NewList();
            oneTouch.IsOneTouch = true;
            // For a one-touch book opened with WAVE_EXT the Back button is hidden.
            var wave = new SelectCsvDataDlg(oneTouch, _si, (int)FormEnum.IMPORT_EXTENSION.WAVE_EXT, csv);
            wave.Show();
            Assert.False(Modal.Find<Button>(wave, "btnBack").Visible);
            wave.Close();
        }
    }
}
