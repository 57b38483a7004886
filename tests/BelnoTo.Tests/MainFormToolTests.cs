/*
 * Exercises the main window's tool jobs on a book opened from a copy of the standard sample: new
 * entries and groups, search and replace, toolbar toggles, the check command, the settings, help
 * and version dialogs, and status-bar hints. Each test clicks a menu item, toolbar button or
 * context item through Click and answers the windows it opens in order. It then inspects both the
 * address list the form holds (Book) and the grid cells, since an edit must reach both. The
 * helpers at the end fill the e-mail dialog, open the replace dialog, raise item mouse events, and
 * read grid values and entry numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The main window's tool jobs (new entries, search and replace, toolbars, check, dialogs,
    /// hints), run through the handlers its menu items and toolbar buttons call, on a book opened
    /// from a file as the program opens its start argument.
    /// </summary>
    public class MainFormToolTests : MainWindowTests
    {
        /// <summary>
        /// The menu, the toolbar and the context menu reach the same job; each must add exactly one
        /// entry.
        /// </summary>
        [Theory]
        [InlineData("mnuItemAddress")]
        [InlineData("tsbNewAddress")]
        [InlineData("tsAddressAdd")]
        public void NewAddress_ChosenKindIsAddedToListAndGrid(string item)
        {
            Start(Sample());
            int count = Book.GetCountAll();
            // The first window chooses the kind, and the second is that kind's own dialog, filled
            // by FillEMail.
            Click(item,
                f => { Modal.Find<ComboBox>(f, "cmbAddressKind").SelectedItem = "Eメール"; Ok(f); },
                FillEMail);

            Assert.Equal(count + 1, Book.GetCountAll());
            // The new entry is appended, so it sits at the index of the old count.
            Assert.Equal("bob@example.jp", ((EMailAddress)Book.GetAddress(count)).MailAddress);
            Assert.Contains("bob@example.jp", Cells());
        }

        [Fact]
        public void NewAddress_ContextKindItemOpensItsDialogAndAddsEntry()
        {
            Start(Sample());
            int count = Book.GetCountAll();
            // A kind-specific item skips the kind choice, so only one window opens.
            List<string> seen = Click("tsEmail", FillEMail);

            Assert.Single(seen);
            Assert.Equal(count + 1, Book.GetCountAll());
            Assert.Contains("bob@example.jp", Cells());
        }

        [Fact]
        public void NewAddressAndDetails_StandardBook_ShowAccessNumberNotOneTouchName()
        {
            Start(Sample());
            var shown = new List<bool>();
            // For each dialog, records whether the one-touch name box and the access-number box
            // are visible.
            Action<Form> look = f => shown.AddRange(new[] { Modal.Find<TextBox>(f, "txtOneTouch").Visible, Modal.Find<TextBox>(f, "txtAccessNo").Visible });
            Click("mnuItemAddress",
                f => { Modal.Find<ComboBox>(f, "cmbAddressKind").SelectedItem = "Eメール"; Ok(f); },
                f => { look(f); Modal.Find<TextBox>(f, "txtAccessNo").Text = "33"; FillEMail(f); });
            // Selects a cell of the first row so Details has an entry to open.
            _form.dgvMain.CurrentCell = _form.dgvMain[1, 0];
            Click("tsbDetail", f => { look(f); Modal.Press(DialogResult.Cancel)(f); });

            // One pair from the new-entry dialog and one from the details dialog: one-touch name
            // hidden and access number shown, as on a standard book.
            Assert.Equal(new[] { false, true, false, true }, shown);
            // The typed access number is stored on the appended entry.
            Assert.Equal("33", Book.GetAddress(Book.GetCountAll() - 1).Accesscode);
        }

        [Fact]
        public void FaxDetailsAndNewFax_StandardBook_ShowAccessNumberAndTakeIt()
        {
            Start(Sample());
            var shown = new List<bool>();
            // Selects the row whose entry number in hidden column 0 is "3".
            _form.dgvMain.CurrentCell = _form.dgvMain.Rows.Cast<DataGridViewRow>().Single(r => "3".Equals(r.Cells[0].Value)).Cells[1];
            Click("tsbDetail", f => { shown.Add(Modal.Find<TextBox>(f, "txtAccessNo").Visible); Modal.Press(DialogResult.Cancel)(f); });
            // The fax item opens its dialog directly; the access number typed there must be kept.
            Click("tsFax", f =>
            {
                shown.Add(Modal.Find<TextBox>(f, "txtAccessNo").Visible);
                Modal.Find<TextBox>(f, "txtName").Text = "Osaka";
                Modal.Find<TextBox>(f, "txtFaxNo").Text = "0612345678";
                Modal.Find<TextBox>(f, "txtAccessNo").Text = "33";
                Ok(f);
            });

            Assert.Equal(new[] { true, true }, shown);
            Assert.Equal("33", ((FaxAddress)Book.GetAddress(Book.GetCountAll() - 1)).Accesscode);
        }

        [Theory]
        [InlineData("mnuItemGroup")]
        [InlineData("tsbGroup")]
        [InlineData("tsNewGroup")]
        public void NewGroup_PickedMembersFormANewGroup(string item)
        {
            Start(Sample());
            int count = Book.GetCountAll();
            // The group dialog's Add button opens a member picker. The second answer selects the
            // first listed entry there and confirms it. The first answer's Ok only runs once the
            // picker has closed.
            Click(item, f =>
            {
                Modal.Find<TextBox>(f, "txtName").Text = "Team";
                Modal.Find<Button>(f, "btnAdd").PerformClick();
                Ok(f);
            }, f =>
            {
                Modal.Find<ListView>(f, "lsvMember").Items[0].Selected = true;
                Ok(f);
            });

            var group = (GroupAddress)Book.GetAddress(count);
            Assert.Equal("Team", group.Cn);
            // Exactly one member was picked.
            Assert.Single(group.GetMember());
            Assert.Contains("Team", Cells());
        }

        [Fact]
        public void Search_FindNextMovesToTheMatchingCell()
        {
            Start(Sample());
            // The find dialog is modeless: Click expects no window, and the dialog is reached
            // through OwnedForms.
            Click("mnuItemSearch");
            FindDlg dlg = _form.OwnedForms.OfType<FindDlg>().Single();
            // The upper-case text still finds the lower-case address.
            Modal.Find<TextBox>(dlg, "txtFindValue").Text = "IFAX@";
            Modal.Find<Button>(dlg, "btnNext").PerformClick();

            Assert.Equal("ifax@example.com", _form.dgvMain.CurrentCell.Value);
            dlg.Close();
        }

        [Fact]
        public void Replace_ChangesTheFoundCellAndItsEntryThenMovesToTheNextMatch()
        {
            Start(Sample());
            ReplaceDlg dlg = OpenReplace("example.com", "example.jp");
            // Next moves to the first match; Replace changes the current cell and then moves on.
            Modal.Find<Button>(dlg, "btnNext").PerformClick();
            DataGridViewCell cell = _form.dgvMain.CurrentCell;
            Modal.Find<Button>(dlg, "btnReplace").PerformClick();

            Assert.Equal("alice@example.jp", cell.Value);
            // The entry is looked up by the row's entry number, so the change reached the address
            // list and not just the grid.
            Assert.Equal("alice@example.jp", ((EMailAddress)Book.GetAddressFromDn(Dn(cell.RowIndex))).MailAddress);
            // The current cell is now another match that still holds the old text.
            Assert.Contains("example.com", _form.dgvMain.CurrentCell.Value.ToString());
            dlg.Close();
        }

        [Fact]
        public void ReplaceAll_ChangesEveryMatchAndReportsTheCount()
        {
            Start(Sample());
            // Counted before replacing, to compare with the count in the report.
            int matches = Cells().Count(v => v.Contains("example.com"));
            ReplaceDlg dlg = OpenReplace("example.com", "example.jp");
            // Replace All first asks a question, answered Yes, then reports in a message closed
            // with OK; the report is the second window.
            List<string> seen = Modal.Run(() => Modal.Find<Button>(dlg, "btnAllReplace").PerformClick(),
                Modal.Press(DialogResult.Yes), Modal.Press(DialogResult.OK));

            // More than one match, so the reported count must cover every match and not just one.
            Assert.True(matches > 1);
            Assert.Equal(Message.GetMessage("2002", matches.ToString(), ""), seen[1]);
            Assert.DoesNotContain(Cells(), v => v.Contains("example.com"));
            Assert.Equal("alice@example.jp", ((EMailAddress)Book.GetAddressFromDn(Dn(0))).MailAddress);
            dlg.Close();
        }

        [Fact]
        public void ReplaceAll_ReplacesAMatchWhateverItsCase()
        {
            Start(Sample());
            // After Replace All, entry 0's name reads "Alice sample", so a match in a different
            // case is replaced with the text as typed.
            ReplaceDlg dlg = OpenReplace("example", "sample");
            Modal.Run(() => Modal.Find<Button>(dlg, "btnAllReplace").PerformClick(),
                Modal.Press(DialogResult.Yes), Modal.Press(DialogResult.OK));

            Assert.Contains("Alice sample", Cells());
            Assert.Equal("Alice sample", Book.GetAddressFromDn(Dn(0)).Cn);
            dlg.Close();
        }

        [Theory]
        [InlineData("mnuItemMainToolBar", "toolMain")]
        [InlineData("mnuItemAddressToolBar", "toolAddress")]
        public void ToolbarItem_HidesThenShowsItsToolbar(string item, string toolbar)
        {
            Start(Sample());
            // Each click toggles the toolbar's visibility.
            Click(item);
            Assert.False(Field<ToolStrip>(toolbar).Visible);
            Click(item);
            Assert.True(Field<ToolStrip>(toolbar).Visible);
        }

        [Fact]
        public void Check_ValidBookReports2005()
        {
            Start(Sample());
            // A valid book gives a single message: 2005 with two empty arguments.
            List<string> seen = Click("mnuItemCheck", Modal.Press(DialogResult.OK));
            Assert.Equal(new[] { Message.GetMessage("2005", "", "") }, seen);
        }

        [Fact]
        public void Check_TooLongNameReportsTheFaultAndMovesToIt()
        {
            Start(Sample());
            DataGridViewColumn name = _form.dgvMain.Columns["ADDRESS_NAME"];
            // 100 characters are too long for the name column, so Check stops at this cell.
            _form.dgvMain[name.Index, 0].Value = new string('a', 100);
            List<string> seen = Click("mnuItemCheck", Modal.Press(DialogResult.OK));

            // The message names the column by its header text in brackets.
            Assert.Equal(new[] { Message.GetMessage("3009", "[" + name.HeaderText + "]", "") }, seen);
            Assert.Equal(name.Index, _form.dgvMain.CurrentCell.ColumnIndex);
            Assert.Equal(0, _form.dgvMain.CurrentCell.RowIndex);
        }

        [Theory]
        [InlineData("mnuItemSetting", typeof(SettingDlg))]
        [InlineData("mnuItemHelp2", typeof(HelpDlg))]
        [InlineData("mnuItemVersion", typeof(VersionDlg))]
        public void MenuItem_OpensItsDialog(string item, Type dialog)
        {
            Start(Sample());
            Type shown = null;
            // Each dialog is cancelled once its type is noted, so the item's job goes no further.
            Click(item, f => { shown = f.GetType(); f.DialogResult = DialogResult.Cancel; });
            Assert.Equal(dialog, shown);
        }

        [Theory]
        [InlineData("tsbGroup", "新規ｸﾞﾙｰﾌﾟを作成")]
        [InlineData("mnuItemCheck", "宛先のｴﾗｰﾁｪｯｸを行う")]
        [InlineData("tsEmail", "Eメールを作成")]
        public void PointingAtItem_ShowsItsHintAndLeavingRestoresTheNotice(string item, string hint)
        {
            Start(Sample());
            ToolStripStatusLabel label = Field<ToolStripStatusLabel>("tssLabel");
            // Calls the item's own mouse handlers, which set the status label.
            RaiseItem(item, "OnMouseEnter");
            Assert.Equal(hint, label.Text);
            RaiseItem(item, "OnMouseLeave");
            // Leaving puts back the standing notice text.
            Assert.Equal("機種による制限があります。詳細はヘルプをご覧ください。", label.Text);
        }

        /// <summary>
        /// Every dialog these tests confirm names its OK button btnOK.
        /// </summary>
        private static void Ok(Form f)
        {
            Modal.Find<Button>(f, "btnOK").PerformClick();
        }

        private static void FillEMail(Form f)
        {
            Modal.Find<TextBox>(f, "txtName").Text = "Bob";
            Modal.Find<TextBox>(f, "txtMailAddress").Text = "bob@example.jp";
            Ok(f);
        }

        /// <summary>
        /// Opens the modeless replace dialog and fills both boxes, leaving the button presses to
        /// the test.
        /// </summary>
        private ReplaceDlg OpenReplace(string find, string replace)
        {
            Click("mnuItemReplace");
            ReplaceDlg dlg = _form.OwnedForms.OfType<ReplaceDlg>().Single();
            Modal.Find<TextBox>(dlg, "txtFindValue").Text = find;
            Modal.Find<TextBox>(dlg, "txtReplaceValue").Text = replace;
            return dlg;
        }

        /// <summary>Raises a mouse event of the item as the item itself does.</summary>
        private void RaiseItem(string item, string method)
        {
            // OnMouseEnter and OnMouseLeave are protected, so they are found by reflection with
            // the non-public flags in Any.
            typeof(ToolStripItem).GetMethod(method, Any).Invoke(Field<ToolStripItem>(item), new object[] { EventArgs.Empty });
        }

        /// <summary>The entry number held in the grid row's first (hidden) column.</summary>
        private string Dn(int row)
        {
            // GetAddressFromDn takes this value as its key.
            return _form.dgvMain[0, row].Value.ToString();
        }

        private List<string> Cells()
        {
            // Collects the text of every non-null cell in every row, the new row included.
            return _form.dgvMain.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Where(c => c.Value != null).Select(c => c.Value.ToString()).ToList();
        }
    }
}
