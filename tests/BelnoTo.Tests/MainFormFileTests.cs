/*
 * Drives the main window's File-menu jobs (start, new, open, import, save, save as, CSV export,
 * close, recent file, exit) and the kind and book filter combos through the handlers their items
 * call. Each test starts a window, usually on a temp copy of a sample book. Modal.Run returns the
 * text of every modal window a call opens, in order, so a test checks which dialogs and messages
 * appeared by that list's count and contents. The answers passed to Start or Click close those
 * windows in the same order. Change and Select pass no answers, so any window they open fails the
 * test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The main window's File-menu jobs, each through the handler its menu item calls.
    /// </summary>
    public class MainFormFileTests : MainWindowTests
    {
        /// <summary>Edits the first entry's name in the grid.</summary>
        private void Change()
        {
            // Setting the cell in column 3, row 0 marks the book changed, which the Save and Close
            // tests rely on: the title gains "*" and Close asks message 3018.
            Assert.Empty(Modal.Run(() => _form.dgvMain[3, 0].Value = "Changed"));
        }

        /// <summary>
        /// Setting SelectedIndex runs the combo's handler as a user's choice would; the empty list
        /// proves no message box opened.
        /// </summary>
        private void Select(string combo, int index)
        {
            Assert.Empty(Modal.Run(() => Field<ToolStripComboBox>(combo).SelectedIndex = index));
        }

        private int Rows
        {
            // Skips the grid's new-row placeholder, so an empty book counts 0 even though the grid
            // can add rows.
            get { return _form.dgvMain.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow); }
        }

        [Fact]
        public void Start_NoArgument_ShowsMenusToolbarsCombosAndNoBook()
        {
            // Without a path no model step is asked, so Start's answer goes unused and no window
            // opens.
            Assert.Empty(Start());

            Assert.True(_form.Visible);
            Assert.True(Field<ToolStripItem>("mnuItemOpen").Enabled);
            Assert.False(Field<ToolStripItem>("mnuItemSave").Enabled);
            Assert.True(Field<ToolStrip>("toolMain").Visible);
            // Both combos are filled at start, before any book exists.
            Assert.Equal(11, Field<ToolStripComboBox>("tscAddressNo").Items.Count);
            Assert.Equal(7, Field<ToolStripComboBox>("tscKind").Items.Count);
            Assert.Equal(0, Rows);
        }

        [Fact]
        public void Start_WithAbkPath_AsksModelShowsBookAndImportLog()
        {
            // Only the model step is returned; the import log is owned by the form but is not
            // among the modal windows Run reports.
            Assert.Single(Start(Sample()));

            Assert.Equal(10, Rows);
            Assert.Contains("標準宛先表", _form.Text);
            LogDlg log = _form.OwnedForms.OfType<LogDlg>().Single();
            // Message 5001 filled with 10 and 10 matches the ten rows the sample book yields.
            Assert.Contains(Message.GetMessage("5001", "10", "10"), Modal.Find<TextBox>(log, "txtLog").Text);
        }

        [Fact]
        public void Start_WithAbkPath_CancelInModelStepEndsTheProgram()
        {
            // Built by hand instead of through Start, because Start answers the model step with OK
            // and this test needs Cancel.
            _form = new MainForm(Sample());
            Assert.Single(Modal.Run(() => _form.Show(), Modal.Press(DialogResult.Cancel)));
            // Lets the window handle its pending messages before IsDisposed is checked.
            Application.DoEvents();

            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void Start_WithAbkPath_ThenOpenCancelledInModelStep_KeepsEmptyEditor()
        {
            Start(Sample());

            // Two windows: the file dialog, answered with other.abk, then the model step, answered
            // with Cancel.
            Assert.Equal(2, Click("mnuItemOpen", Modal.File(Sample("other.abk")), Modal.Press(DialogResult.Cancel)).Count);
            Application.DoEvents();

            Assert.False(_form.IsDisposed);
            // Cancelling the model step with a book already open leaves an empty editor and a live
            // window, unlike cancelling it at start.
            Assert.Equal(0, Rows);
        }

        [Fact]
        public void New_AsksModelAndShowsEmptyBook()
        {
            Start();
            // New asks for no file, so the model step is the only window.
            Assert.Single(Click("mnuItemNew", Model()));

            Assert.Contains("標準宛先表", _form.Text);
            // Columns exist even though no rows do.
            Assert.NotEqual(0, _form.dgvMain.ColumnCount);
            Assert.Equal(0, Rows);
            Assert.True(Field<ToolStripItem>("mnuItemImport").Enabled);
        }

        [Fact]
        public void Open_Abk_ChosenInFileDialog_ShowsBook()
        {
            Start();
            // File dialog, then model step; the opened book then heads the recent-file list with
            // its "&1" accelerator.
            Assert.Equal(2, Click("mnuItemOpen", Modal.File(Sample()), Model()).Count);

            Assert.Equal(10, Rows);
            Assert.Equal("&1 book.abk", Field<ToolStripItem>("mnuItemFile1").Text);
        }

        [Fact]
        public void Open_Csv_AsksModelAndData_ShowsImportedEntries()
        {
            string csv = Path.Combine(_dir, "mail.csv");
            // Two lines of four comma-separated fields each, which the test expects to become two
            // entries.
            File.WriteAllLines(csv, new[] { "Alice,alice,alice@example.com,", "Bob,bob,bob@example.com," });
            Start();

            // Three windows in turn: file dialog, model step, then a data dialog confirmed with
            // OK.
            Click("mnuItemOpen", Modal.File(csv), Model(), f => Modal.Find<Button>(f, "btnOK").PerformClick());

            Assert.Equal(2, Rows);
            Assert.Single(_form.OwnedForms.OfType<LogDlg>());
        }

        [Fact]
        public void Import_Abk_IntoBook2_AddsToOpenBook()
        {
            Start(Sample());

            Click("mnuItemImport", Modal.File(Sample("more.abk")), f =>
            {
                // Index 1 chooses the book's second list; all ten imported entries land there, so
                // 10 of the 20 rows show that list's name in column 2.
                Modal.Find<ComboBox>(f, "cmbAddressList").SelectedIndex = 1;
                Modal.Find<Button>(f, "btnOK").PerformClick();
            });

            Assert.Equal(20, Rows);
            Assert.Equal(10, _form.dgvMain.Rows.Cast<DataGridViewRow>().Count(r => "宛先表2".Equals(r.Cells[2].Value)));
        }

        [Fact]
        public void Save_WritesOpenedPathWithoutDialog_AndClearsChangeMark()
        {
            string path = Sample();
            Start(path);
            Change();
            // Deleting the file first shows that Save writes it anew rather than leaving the old
            // copy to be read back.
            File.Delete(path);

            // No file dialog opens; the only window is message 2003 with "1", closed with OK.
            Assert.Equal(new[] { Message.GetMessage("2003", "1") }, Click("mnuItemSave", Modal.Press(DialogResult.OK)));

            AddressList saved = ReadBack(path);
            Assert.Equal(10, saved.GetCountAll());
            Assert.Equal("Changed", saved.GetAddress(0).Cn);
            Assert.DoesNotContain("*", _form.Text);
        }

        [Fact]
        public void Save_FileEntryMovedToProtocolWithoutUserNameAndPasswordLimits_ChecksDefaultLengths()
        {
            // The SMB share has no user name or password, so only the model's SMB limits apply.
            string path = Sample();
            // Removes the user name and password lines, so the entry moved to SMB below carries
            // neither.
            File.WriteAllText(path, File.ReadAllText(path).Replace("username: scanuser\r\npwd: 1234\r\n", ""));
            Start(path);
            // As a format file giving -1 for SMB's user name and password: disabled, no length.
            MachineGroupInfo mg = Field<SettingInfo>("_sInfo").GetMachineGroup(Book.MachineId);
            // Edits the settings object held by the form, so the save check below sees these
            // limits.
            mg.UsernameFile[1].Enable = mg.PwdFile[1].Enable = 0;
            mg.UsernameFile[1].MaxLength = mg.PwdFile[1].MaxLength = 0;
            // Filters the grid to the file kind, so the row with host ftp.example.com is shown.
            Select("tscKind", Field<ToolStripComboBox>("tscKind").Items.IndexOf("ファイル"));
            DataGridViewRow ftp = _form.dgvMain.Rows.Cast<DataGridViewRow>().Single(r => "ftp.example.com".Equals(r.Cells["HOST_NAME"].Value));
            // Changing the protocol cell must open no message.
            Assert.Empty(Modal.Run(() => ftp.Cells["PROTOCOL"].Value = "Windows(SMB)"));
            File.Delete(path);

            Assert.Equal(new[] { Message.GetMessage("2003", "1") }, Click("mnuItemSave", Modal.Press(DialogResult.OK)));

            // All ten entries are written, so the empty user name and password passed the length
            // check.
            Assert.Equal(10, ReadBack(path).GetCountAll());
        }

        [Fact]
        public void SaveAs_WritesChosenPath()
        {
            Start(Sample());
            string copy = Path.Combine(_dir, "copy.abk");

            // The save dialog gets the new path, then one message box is closed with OK.
            Click("mnuItemSaveAs", Modal.File(copy), Modal.Press(DialogResult.OK));

            Assert.Equal(10, ReadBack(copy).GetCountAll());
            // The saved-as path becomes the first recent file.
            Assert.Equal("&1 copy.abk", Field<ToolStripItem>("mnuItemFile1").Text);
        }

        [Fact]
        public void CsvExport_WritesOneCsvPerKindIntoChosenFolder()
        {
            Start(Sample());

            // The folder browser is pointed at the temp folder; the second window is message 2006.
            List<string> seen = Click("mnuItemCsvExport", Modal.Folder(_dir), Modal.Press(DialogResult.OK));

            Assert.Equal(Message.GetMessage("2006"), seen[1]);
            // The export makes exactly one subfolder with this prefix, holding one file per kind.
            string folder = Directory.GetDirectories(_dir, "宛先表CSV_*").Single();
            string mail = Directory.GetFiles(folder, "Eメール_*.csv").Single();
            // Code page 932 is Shift-JIS; the e-mail file is read in that encoding.
            Assert.Contains("alice@example.com", File.ReadAllText(mail, Encoding.GetEncoding(932)));
        }

        [Fact]
        public void Close_Unchanged_ClosesBookWithoutAsking()
        {
            Start(Sample());

            // With nothing changed, Close asks nothing.
            Assert.Empty(Click("mnuItemClose"));

            Assert.Equal(0, Rows);
            Assert.False(_form.dgvMain.ColumnHeadersVisible);
            // The title goes back to the form's TOOL_NAME constant.
            Assert.Equal(Field<string>("TOOL_NAME"), _form.Text);
            Assert.False(Field<ToolStripItem>("mnuItemClose").Enabled);
        }

        [Fact]
        public void Close_Changed_Asks3018_NoKeepsBook_YesCloses()
        {
            Start(Sample());
            Change();

            // Answering No keeps the book, its rows and the change mark.
            Assert.Equal(new[] { Message.GetMessage("3018") }, Click("mnuItemClose", Modal.Press(DialogResult.No)));
            Assert.Equal(10, Rows);
            Assert.Contains("*", _form.Text);

            // The second Close asks again, and Yes discards the change.
            Click("mnuItemClose", Modal.Press(DialogResult.Yes));
            Assert.Equal(0, Rows);
        }

        [Fact]
        public void RecentFile1_ReopensLastBook()
        {
            Start(Sample());
            Click("mnuItemClose");

            // Closing kept the book in the recent list, so File1 reopens it after only the model
            // step.
            Assert.Single(Click("mnuItemFile1", Model()));

            Assert.Equal(10, Rows);
        }

        [Fact]
        public void Exit_KeepsRecentFilesInRegistry_ForNextStart()
        {
            string path = Sample();
            Start(path);

            // Nothing was changed, so Exit closes the window without a question.
            Click("mnuItemExit");

            Assert.True(_form.IsDisposed);
            string file1;
            // File1 holds the full path; the base class puts the old value back after the test.
            CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, RECENT_KEY, "File1", out file1);
            Assert.Equal(path, file1);
            // A fresh window reads the list back from the registry.
            Start();
            Assert.Equal("&1 book.abk", Field<ToolStripItem>("mnuItemFile1").Text);
        }

        [Fact]
        public void KindAndBookCombos_FilterGrid()
        {
            Start(Sample());

            // The sample holds exactly one entry of this kind.
            Select("tscKind", Field<ToolStripComboBox>("tscKind").Items.IndexOf("ファクス"));
            Assert.Equal(1, Rows);
            // Back and forth between kinds: no empty rows are left over, and no change fails.
            Select("tscKind", Field<ToolStripComboBox>("tscKind").Items.IndexOf("Eメール"));
            Select("tscKind", Field<ToolStripComboBox>("tscKind").Items.IndexOf("Iファクス"));
            // Only the entry of the chosen kind is left, with no rows carried over from earlier
            // kinds.
            Assert.Equal(new object[] { "Iファクス" }, _form.dgvMain.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value));
            Select("tscKind", Field<ToolStripComboBox>("tscKind").Items.IndexOf("Eメール"));
            // Index 0 of the kind combo brings back all kinds, as the final count of 10 shows.
            Select("tscKind", 0);
            // Index 2 of the book combo is a list with no entries in the sample; index 1 holds all
            // ten.
            Select("tscAddressNo", 2);
            Assert.Equal(0, Rows);
            Select("tscAddressNo", 1);
            Assert.Equal(10, Rows);
        }

        [Fact]
        public void Open_WrongHeader_Refused9008_NoBook()
        {
            string bad = Path.Combine(_dir, "bad.abk");
            // The first header line is not the one the reader accepts, so the open is refused with
            // message 9008 before any model step.
            File.WriteAllLines(bad, new[] { "# Other AddressBook version: 1", "# CharSet: SJIS", "", "dn: 1" });
            Start();

            List<string> seen = Click("mnuItemOpen", Modal.File(bad), Modal.Press(DialogResult.OK));

            // The file dialog's own title comes first, then the refusal message.
            Assert.Equal(new[] { "ファイルを開く", Message.GetMessage("9008") }, seen);
            Assert.Equal(0, Rows);
            Assert.Equal(Field<string>("TOOL_NAME"), _form.Text);
        }
    }
}
