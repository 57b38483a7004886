/*
 * Runs editing jobs on the main window through its own handlers: grid typing, new rows, details
 * dialogs, delete, undo, clipboard and file drop. Each test copies a ten-entry sample book and
 * starts the window on it through the base class. It then locates rows by the entry number in the
 * first grid cell and checks both the grid and the in-memory book. Where a job opens modal
 * windows, Modal.Run or Click gets one answer per window in order, and the returned list of
 * recorded windows is compared with the expected message texts. Save tests reload the file with
 * ReadBack to show the change reached disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The main window's editing jobs (grid cells, new rows, details, delete, undo, clipboard,
    /// drop), run through MainForm's own handlers as their controls call them, on a book opened
    /// from a file as the program opens its start argument.
    /// </summary>
    public class MainFormEditTests : MainWindowTests
    {
        /// <summary>
        /// Path of the copied book file, kept so save tests can read it back after the window
        /// writes it.
        /// </summary>
        private string _path;

        /// <summary>Starts the window with a copy of a sample book, as Program.Main does with a file argument.</summary>
        private void Open(string sample = "sample-standard.abk", bool oneTouch = false)
        {
            _path = Sample("book.abk", sample);
            Start(_path, oneTouch);
            // Guards that the whole sample loaded, since the tests below refer to entries 1 to 10
            // by number.
            Assert.Equal(10, Book.GetCountAll());
        }

        private DataGridView Grid
        {
            get { return _form.dgvMain; }
        }

        /// <summary>The cell in the given column of the row showing the entry with this number.</summary>
        private DataGridViewCell Cell(string dn, string column)
        {
            // Compares with dn.Equals on the cell value, which is true only for a string cell
            // value with the same characters. Single throws if no row or more than one row shows
            // that number.
            DataGridViewRow row = Grid.Rows.Cast<DataGridViewRow>().Single(r => dn.Equals(r.Cells[0].Value));
            return row.Cells[column];
        }

        /// <summary>Clicks a cell: the grid makes it current.</summary>
        private void Pick(DataGridViewCell cell)
        {
            Grid.CurrentCell = cell;
        }

        /// <summary>Types into a cell as the user does: click, edit, commit, and the window goes on.</summary>
        private void Type(DataGridViewCell cell, string text)
        {
            Pick(cell);
            // BeginEdit(true) opens the editor with its text selected. For a cell that cannot be
            // edited, EditingControl is null and the next line throws.
            Grid.BeginEdit(true);
            Grid.EditingControl.Text = text;
            Grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// Drops a file on the grid through Mono's X drag and drop: the grid starts a drag holding
        /// the file (as a file manager would), the X pointer moves onto its first row (clear of the
        /// import log), and once the grid has accepted the drag the source answers
        /// QueryContinueDrag with Drop, as for a released button (no X test extension here to
        /// release a real one). Mono then raises the grid's DragEnter and DragDrop itself.
        /// </summary>
        private List<string> Drop(string path, params Action<Form>[] answers)
        {
            // Targets four pixels inside the cell at column 1 of row 0, in screen coordinates as
            // Cursor.Position needs.
            Rectangle cell = Grid.GetCellDisplayRectangle(1, 0, false);
            Point at = Grid.PointToScreen(new Point(cell.X + 4, cell.Y + 4));
            Cursor.Position = at;
            bool released = false;
            QueryContinueDragEventHandler release = (s, e) =>
            {
                // Only the first QueryContinueDrag is answered with Drop; later calls leave the
                // default action in place.
                if (!released)
                {
                    released = true;
                    e.Action = DragAction.Drop;
                }
            };
            var move = new Timer { Interval = 100 };
            // One tick only: the timer stops itself and then shifts the pointer by four pixels, so
            // there is motion over the grid after the drag has begun.
            move.Tick += (s, e) => { move.Stop(); Cursor.Position = at + new Size(4, 4); };
            Grid.QueryContinueDrag += release;
            move.Start();
            try
            {
                // DoDragDrop blocks until the drop is finished, so any windows the drop opens are
                // answered by the handlers passed in.
                return Modal.Run(() => Grid.DoDragDrop(new DataObject(DataFormats.FileDrop, new[] { path }), DragDropEffects.Copy), answers);
            }
            finally
            {
                // The handler is removed and the timer disposed even if the drop throws, so later
                // drags in the same window are not answered by this one.
                Grid.QueryContinueDrag -= release;
                move.Dispose();
            }
        }

        private static Action<Form> Rename(string name)
        {
            return f =>
            {
                Modal.Find<TextBox>(f, "txtName").Text = name;
                Modal.Find<Button>(f, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void EditCell_ChangesEntryMarksTitleAndSaveWritesIt()
        {
            Open();
            Type(Cell("1", "ADDRESS_NAME"), "Alice Smith");

            Assert.Equal("Alice Smith", Book.GetAddressFromDn("1").Cn);
            // A title ending in " *]" is how the window marks unsaved changes.
            Assert.EndsWith(" *]", _form.Text);

            // Saving shows message 2003 formatted with "1" and answered OK. Reading the file back
            // shows that the edit was written.
            Assert.Equal(new[] { Message.GetMessage("2003", "1") }, Click("tsbSave", Modal.Press(DialogResult.OK)));
            Assert.Equal("Alice Smith", ReadBack(_path).GetAddressFromDn("1").Cn);
        }

        [Fact]
        public void NewRow_OfChosenKind_MakesNewEntryThatSaveWrites()
        {
            Open();
            Field<ToolStripComboBox>("tscKind").SelectedItem = "Eメール";
            // NewRowIndex is captured before typing because committing the row moves the grid's
            // new-row line down.
            int row = Grid.NewRowIndex;
            Type(Grid.Rows[row].Cells["ADDRESS_NAME"], "Bob");

            Assert.Equal(11, Book.GetCountAll());
            // The new entry takes number 11, one past the ten sample entries, and the kind and
            // list columns are filled in as soon as the name is committed.
            Assert.Equal("Bob", Book.GetAddressFromDn("11").Cn);
            Assert.Equal(new object[] { "Eメール", "宛先表1" }, new[] { Grid[1, row].Value, Grid[2, row].Value });

            Type(Grid.Rows[row].Cells["ADDRESS_KANA"], "bob");
            Type(Grid.Rows[row].Cells["EMAIL_ADDRESS"], "bob@example.jp");
            Click("tsbSave", Modal.Press(DialogResult.OK));
            AddressList saved = ReadBack(_path);
            var bob = (EMailAddress)Enumerable.Range(0, saved.GetCountAll()).Select(saved.GetAddress).Single(a => a.Cn == "Bob");
            // Kana and address are typed into the same row after it became an entry, and all of
            // them are saved along with Subdbid "1".
            Assert.Equal(new[] { "Bob", "bob", "bob@example.jp", "1" }, new[] { bob.Cn, bob.Cnread, bob.MailAddress, bob.Subdbid });
        }

        [Fact]
        public void NewRow_IFaxAndIPFax_TakeTheirOwnSettings()
        {
            // E-mail partial sending on, I-fax off; IP-fax line 1 on a model with four line units.
            SettingInfo original = StartupSettingsTests.Load();
            string key = (string)typeof(SettingInfo).GetField("REG_DEFAULT_KEY", Any).GetValue(original);
            try
            {
                // E-mail partial sending on and I-fax partial sending off show that the I-fax row
                // takes its own setting rather than the e-mail one.
                CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.DWord, key, "emailpartial", "1");
                CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.DWord, key, "ifaxpartial", "0");
                CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.DWord, key, "lineselect_ip", "1");
                // The window is opened inside try so it reads the changed registry values. finally
                // then restores the original settings for later tests.
                Open();
                // IpfaxEnable is set to 4 after the load so that the IP-fax kind can be chosen on
                // this model.
                Book.IpfaxEnable = 4;
                Field<ToolStripComboBox>("tscKind").SelectedItem = "Iファクス";
                Type(Grid.Rows[Grid.NewRowIndex].Cells["ADDRESS_NAME"], "New I-Fax");
                Field<ToolStripComboBox>("tscKind").SelectedItem = "IPファクス";
                Type(Grid.Rows[Grid.NewRowIndex].Cells["ADDRESS_NAME"], "New IP Fax");
            }
            finally
            {
                original.UpdateReg();
            }

            var entries = Enumerable.Range(0, Book.GetCountAll()).Select(Book.GetAddress).ToList();
            Assert.Equal("false", ((IFaxAddress)entries.Single(a => a.Cn == "New I-Fax")).Enablepartial);
            Assert.Equal("line1", ((IPFaxAddress)entries.Single(a => a.Cn == "New IP Fax")).Lineselect);
        }

        [Theory]
        [InlineData("tsbDetail")]
        [InlineData("tsDetails")]
        public void Details_OpenEntryDialog_ChangeShowsInGrid(string item)
        {
            Open();
            Pick(Cell("1", "TYPE"));

            // The details dialog is the only window recorded, and Rename answers it.
            Assert.Single(Click(item, Rename("Alice Smith")));

            Assert.Equal("Alice Smith", Book.GetAddressFromDn("1").Cn);
            Assert.Equal("Alice Smith", Cell("1", "ADDRESS_NAME").Value);
            Assert.EndsWith(" *]", _form.Text);
            // Nothing but the name changed: the entry stays in its book and its group.
            Assert.Equal("宛先表1", Cell("1", "ADDRESS_LIST_NO").Value);
            // Entry 10 is a group with four members, and the rename leaves that count as it was.
            Assert.Equal(4, ((GroupAddress)Book.GetAddressFromDn("10")).GetMember().Count);
        }

        [Fact]
        public void Details_OfGroup_KeepsItsMembersAndSaveWritesIt()
        {
            Open();
            Pick(Cell("10", "TYPE"));

            Assert.Single(Modal.Run(() => Field<ToolStripItem>("tsbDetail").PerformClick(), Rename("Everyone")));
            Assert.Single(Click("tsbSave", Modal.Press(DialogResult.OK)));

            var group = (GroupAddress)ReadBack(_path).GetAddressFromDn("10");
            Assert.Equal("Everyone", group.Cn);
            Assert.Equal(4, group.GetMember().Count);
        }

        [Fact]
        public void AllKinds_IFaxAndFaxAccessCode_ShowInAccessNumberColumn()
        {
            // The sample's I-fax (2) and fax (3) get access codes; the book opens in the すべて view.
            _path = Sample();
            // Adds an accesscode line after the I-fax's "protocol: t34" line (22) and after the
            // fax's "ecm: true" line (33) before the window opens the file.
            File.WriteAllText(_path, File.ReadAllText(_path).Replace("protocol: t34", "accesscode: 22\r\nprotocol: t34").Replace("ecm: true", "ecm: true\r\naccesscode: 33"));
            Start(_path);

            // Pairs of kana then access number for entries 2 and 3, read from the grid in that
            // order.
            Assert.Equal(new object[] { "ﾔﾏﾀﾞ ﾀﾛｳ", "22", "headoffice", "33" }, new[] { "2", "3" }
                .SelectMany(dn => new[] { Cell(dn, "ADDRESS_KANA").Value, Cell(dn, "ACCESS_NO").Value }));
        }

        [Theory]
        [InlineData("tsbDelete")]
        [InlineData("tsAddressDel")]
        public void Delete_RemovesEntryAfterConfirm(string item)
        {
            Open();
            Pick(Cell("4", "TYPE"));

            // A single confirmation, message 1001, is answered Yes.
            Assert.Equal(new[] { Message.GetMessage("1001") }, Click(item, Modal.Press(DialogResult.Yes)));

            Assert.Null(Book.GetAddressFromDn("4"));
            Assert.DoesNotContain(Grid.Rows.Cast<DataGridViewRow>(), row => "4".Equals(row.Cells[0].Value));
        }

        [Fact]
        public void Delete_GroupMember_Warns3016ThenLeavesItsGroup()
        {
            Open();
            Pick(Cell("1", "TYPE"));

            // Three answers in order: Yes to the first confirmation, OK to warning 3016 naming the
            // entry and its group, then Yes to a second 1001 confirmation.
            List<string> seen = Click("tsbDelete", Modal.Press(DialogResult.Yes), Modal.Press(DialogResult.OK), Modal.Press(DialogResult.Yes));

            Assert.Equal(new[] { Message.GetMessage("1001"), Message.GetMessage("3016", "[Alice Example]", "[All Staff]"), Message.GetMessage("1001") }, seen);
            Assert.Null(Book.GetAddressFromDn("1"));
            Assert.Equal(3, ((GroupAddress)Book.GetAddressFromDn("10")).GetMember().Count);
            // The group row's ADDRESS column shows the member count, which drops from 4 to 3.
            Assert.Equal("3", Cell("10", "ADDRESS").Value.ToString());
        }

        [Fact]
        public void Delete_GroupMember_NoAfterWarningKeepsIt()
        {
            Open();
            Pick(Cell("1", "TYPE"));

            // Answering No to the second confirmation, after the group warning, cancels the
            // delete.
            Click("tsbDelete", Modal.Press(DialogResult.Yes), Modal.Press(DialogResult.OK), Modal.Press(DialogResult.No));

            Assert.NotNull(Book.GetAddressFromDn("1"));
            Assert.Equal(4, ((GroupAddress)Book.GetAddressFromDn("10")).GetMember().Count);
        }

        [Fact]
        public void Undo_RestoresEditedCellAndEntry()
        {
            Open();
            Type(Cell("1", "ADDRESS_KANA"), "arisu");

            Click("mnuItemBack");

            // Undo puts back both the grid cell and the book entry's Cnread, here the sample's
            // "alice".
            Assert.Equal("alice", Cell("1", "ADDRESS_KANA").Value);
            Assert.Equal("alice", Book.GetAddressFromDn("1").Cnread);
        }

        [Fact]
        public void EditAccessNumber_StoresItWithoutLeadingZeros()
        {
            Open();
            Type(Cell("1", "ACCESS_NO"), "0012");

            // "0012" is stored and shown as "12": leading zeros are dropped.
            Assert.Equal("12", Book.GetAddressFromDn("1").Accesscode);
            Assert.Equal("12", Cell("1", "ACCESS_NO").Value);
        }

        [Fact]
        public void UndoAfterPaste_RestoresThePastedCellsOwnValue()
        {
            Open();
            Clipboard.SetText("Pasted");
            Pick(Cell("6", "ADDRESS_NAME"));
            // Entry 6 is picked before entry 5, so the paste goes into entry 5's cell while entry
            // 6 was touched just before it.
            Pick(Cell("5", "ADDRESS_NAME"));
            Click("mnuItemPaste");
            Assert.Equal("Pasted", Book.GetAddressFromDn("5").Cn);

            Click("mnuItemBack");

            // Undo restores entry 5's own earlier name, and entry 6 stays as it was.
            Assert.Equal("Lab IP Fax", Cell("5", "ADDRESS_NAME").Value);
            Assert.Equal("Lab IP Fax", Book.GetAddressFromDn("5").Cn);
            Assert.Equal("FTP Scans", Book.GetAddressFromDn("6").Cn);
        }

        [Fact]
        public void CopyPaste_CellIntoAnotherEntry()
        {
            Open();
            Pick(Cell("1", "ADDRESS"));
            Click("mnuItemCopy");
            Pick(Cell("2", "ADDRESS"));

            Click("mnuItemPaste");

            Assert.Equal("alice@example.com", Cell("2", "ADDRESS").Value);
            // The e-mail address copied from entry 1 lands in the I-fax entry's MailAddress.
            Assert.Equal("alice@example.com", ((IFaxAddress)Book.GetAddressFromDn("2")).MailAddress);
        }

        [Fact]
        public void Cut_EmptiesCellAndEntry()
        {
            Open();
            Pick(Cell("1", "ADDRESS_KANA"));

            Click("mnuItemCut");

            // The clipboard text is compared after Trim, so surrounding whitespace or line breaks
            // in the cut text do not matter.
            Assert.Equal("alice", Clipboard.GetText().Trim());
            Assert.Equal("", Cell("1", "ADDRESS_KANA").Value);
            Assert.Equal("", Book.GetAddressFromDn("1").Cnread);
        }

        [Fact]
        public void OneTouchNumber_Duplicate_Refused3017()
        {
            Open("sample-onetouch.abk", true);
            DataGridViewCell cell = Cell("1", "ONE_TOUCH_NO");

            // Type runs inside Modal.Run because the duplicate number raises message 3017 as a
            // modal box, answered OK.
            List<string> seen = Modal.Run(() => Type(cell, "ﾜﾝﾀｯﾁ002"), Modal.Press(DialogResult.OK));

            Assert.Equal(new[] { Message.GetMessage("3017") }, seen);
            // The refused value is not kept: the cell shows "ﾜﾝﾀｯﾁ001" again and the entry's name
            // is unchanged.
            Assert.Equal("ﾜﾝﾀｯﾁ001", cell.Value);
            Assert.Equal("Alice Example", Book.GetAddressFromDn("1").Cn);
        }

        [Theory]
        [InlineData("other.abk")]
        [InlineData("other.ABK")]
        public void DropAbk_OpensIt(string name)
        {
            Open();
            string other = Sample(name, "sample-onetouch.abk");

            // Exactly one window opens during the drop, and Model(true) answers it.
            Assert.Single(Drop(other, Model(true)));

            // The dropped file replaced the open book, which is now the one-touch sample.
            Assert.True(Book.IsOneTouch);
            Assert.Equal("ﾜﾝﾀｯﾁ001", Cell("1", "ONE_TOUCH_NO").Value);
        }
    }
}
