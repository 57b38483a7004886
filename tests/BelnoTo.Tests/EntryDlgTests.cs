/*
 * Each test makes a fresh book with AddressModelTests.NewBook over this instance's SettingInfo,
 * seeds entries through InBook where it needs them, and runs the dialog under Modal.Run. Modal.Run
 * takes one handler per window, in the order the windows open: the dialog, then any message box,
 * then any child window such as the kind picker's entry dialog or the member picker. Assertions
 * check both the list of recorded windows and what landed in the address objects and in the book.
 * The refusal cases show that a rejected OK leaves the dialog open with its typed values kept.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// FaxDlg, SelectAddressDlg and GroupDlg, opened as MainForm opens them and driven through their controls.
    /// </summary>
    public class EntryDlgTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// freshly loaded SettingInfo, and changes such as OtherTypeFlag below stay within that
        /// test.
        /// </summary>
        private readonly SettingInfo _si = StartupSettingsTests.Load();

        private static void Type(Form f, string name, string text)
        {
            Modal.Find<TextBox>(f, name).Text = text;
        }

        private static void Choose(Form f, string name, string item)
        {
            ComboBox cmb = Modal.Find<ComboBox>(f, name);
            // FindStringExact returns -1 when no item matches, which leaves the combo with no
            // selection instead of failing, so the labels passed in must match an item exactly.
            cmb.SelectedIndex = cmb.FindStringExact(item);
        }

        private static void PressOK(Form f)
        {
            Modal.Find<Button>(f, "btnOK").PerformClick();
        }

        /// <summary>An entry already in the book, numbered as MainForm numbers it.</summary>
        private static T InBook<T>(AddressList book, T addr, string dn) where T : Address
        {
            // Gives the entry its number and the book's AddressNo as Subdbid before adding it, so
            // that lookups by Dn and grouping by list work as for loaded entries.
            addr.Dn = dn;
            addr.Subdbid = book.AddressNo;
            book.AddAdress(addr);
            return addr;
        }

        [Fact]
        public void FaxDlg_Add_RefusesBadNumberUntilCorrected_ThenFillsNewEntry()
        {
            // MainForm.SelectorsAndHelpers.cs tsAddress_Click
            AddressList book = AddressModelTests.NewBook(_si, false);
            var addr = new FaxAddress();
            // The last argument true opens the dialog for a new entry, and the one-touch flag is
            // worked out for the empty Dn of the new address.
            var dlg = new FaxDlg(addr, _si, book.MachineId, book.FaxEnable, book.IsOneTouchForDn(addr.Dn), true);
            DialogResult result = DialogResult.None;
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "本社");
                Type(f, "txtFaxNo", "06-ABC");
                PressOK(f);
                Modal.Next(f, g =>
                {
                    // The invalid number is still in its box after the refusal, so the user can
                    // correct it.
                    Assert.Equal("06-ABC", Modal.Find<TextBox>(g, "txtFaxNo").Text);
                    Type(g, "txtFaxNo", "0312345678");
                    Choose(g, "cmbSendSpeed", "14,400bps");
                    Choose(g, "cmbInternational", "国際送信(1)");
                    Modal.Find<RadioButton>(g, "rdbEcmFalse").Checked = true;
                    PressOK(g);
                });
            }, Modal.Press(DialogResult.OK));
            // Entry 1 is the message box raised by the first OK: message 3010 for the fax-number
            // field label.
            Assert.Equal(Message.GetMessage("3010", "[ファクス番号]"), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("本社", addr.Cn);
            Assert.Equal("0312345678", addr.Dialdata);
            // The combo labels map to stored codes. For example "14,400bps" becomes "14400",
            // "国際送信(1)" becomes "international1", and the ECM-off radio button gives Faxprotocol
            // "g3".
            Assert.Equal("14400", addr.Txstartspeed);
            Assert.Equal("international1", addr.Commode);
            Assert.Equal("g3", addr.Faxprotocol);
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void FaxDlg_Add_InternationalSettingOutsideTheList_StartsAtDomesticAndAddsEntry()
        {
            // "01" passes the settings check as international code 1 but is not a code of the list.
            string key = (string)typeof(SettingInfo).GetField("REG_DEFAULT_KEY", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_si);
            SettingInfo si;
            try
            {
                // Writes commode "01" to the current user's registry before loading a second
                // SettingInfo, so only si carries that value.
                CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, key, "commode", "01");
                si = StartupSettingsTests.Load();
            }
            finally
            {
                // UpdateReg writes this test's unchanged settings back. Because it sits in
                // finally, later tests read the original defaults even if the load throws.
                _si.UpdateReg();
            }
            AddressList book = AddressModelTests.NewBook(si, false);
            var addr = new FaxAddress();
            var dlg = new FaxDlg(addr, si, book.MachineId, book.FaxEnable, book.IsOneTouchForDn(addr.Dn), true);
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "本社");
                Type(f, "txtFaxNo", "0312345678");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            // The dialog saved "domestic" because it started at that item, since "01" is not one
            // of its list codes.
            Assert.Equal("domestic", addr.Commode);
        }

        [Fact]
        public void FaxDlg_Edit_ShowsEntryAndWritesChange()
        {
            // MainForm.RecentFilesAndDetails.cs GetShowDlg, existing row
            AddressList book = AddressModelTests.NewBook(_si, false);
            FaxAddress addr = InBook(book, new FaxAddress
            {
                Cn = "本社", Dialdata = "0312345678", Txstartspeed = "9600", Commode = "domestic", Faxprotocol = "ecm",
            }, "3");
            var dlg = new FaxDlg(addr, _si, book.MachineId, book.FaxEnable, book.IsOneTouchForDn(addr.Dn), false);
            string shownNo = null, shownSpeed = null;
            Modal.Run(() => dlg.ShowDialog(), f =>
            {
                shownNo = Modal.Find<TextBox>(f, "txtFaxNo").Text;
                // The speed combo shows the stored "9600" as "9,600bps", the reverse of the
                // mapping used when saving.
                shownSpeed = Modal.Find<ComboBox>(f, "cmbSendSpeed").Text;
                Type(f, "txtFaxNo", "0698765432");
                Choose(f, "cmbInternational", "国際送信(2)");
                PressOK(f);
            });
            Assert.Equal("0312345678", shownNo);
            Assert.Equal("9,600bps", shownSpeed);
            Assert.Equal("0698765432", addr.Dialdata);
            Assert.Equal("international2", addr.Commode);
            // Speed and protocol were not touched in the form and keep their stored values. Only
            // the number and the international mode change.
            Assert.Equal("9600", addr.Txstartspeed);
            Assert.Equal("ecm", addr.Faxprotocol);
            Assert.Equal("本社", addr.Cn);
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void SelectAddressDlg_OpensChosenKindAndAddsItsEntry()
        {
            // MainForm.MenuHandlers.cs mnuItemAddress_Click; on an empty grid GetOneTouchDn gives "1"
            AddressList book = AddressModelTests.NewBook(_si, false);
            var dlg = new SelectAddressDlg(book, _si, book.IsOneTouchForDn("1"));
            DialogResult result = DialogResult.None;
            // Two handlers: the first picks the kind in SelectAddressDlg and presses OK, and the
            // second fills the fax dialog that this opens.
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Choose(f, "cmbAddressKind", "ファクス");
                PressOK(f);
            }, f =>
            {
                Type(f, "txtName", "大阪支店");
                Type(f, "txtFaxNo", "0612345678");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            // The second recorded window is the one opened for the chosen kind, recorded as
            // "ファクス".
            Assert.Equal("ファクス", seen[1]);
            // Walks every index up to GetCountAll through GetAddress. Assert.Single and
            // Assert.IsType together require exactly one new entry, and that it be a FaxAddress.
            FaxAddress added = Assert.IsType<FaxAddress>(Assert.Single(Enumerable.Range(0, book.GetCountAll()).Select(book.GetAddress)));
            Assert.Equal("大阪支店", added.Cn);
            Assert.Equal("0612345678", added.Dialdata);
        }

        [Fact]
        public void SelectAddressDlg_CancelledEntry_AddsNothing()
        {
            AddressList book = AddressModelTests.NewBook(_si, false);
            var dlg = new SelectAddressDlg(book, _si, book.IsOneTouchForDn("1"));
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Choose(f, "cmbAddressKind", "ファクス");
                PressOK(f);
            }, f =>
            {
                Type(f, "txtName", "大阪支店");
                // The cancel button is named "bntCancel" in the dialog and is used by that name.
                Modal.Find<Button>(f, "bntCancel").PerformClick();
            });
            Assert.Equal(DialogResult.Cancel, result);
            // Cancelling the child dialog leaves the book empty, so nothing is added before the
            // entry dialog returns OK.
            Assert.Equal(0, book.GetCountAll());
        }

        [Fact]
        public void GroupDlg_Add_RefusesNoMembers_ThenMakesGroupOfPickedEntries()
        {
            // MainForm.MenuHandlers.cs mnuItemGroup_Click
            AddressList book = AddressModelTests.NewBook(_si, false);
            EMailAddress mail = InBook(book, new EMailAddress { Cn = "山田", MailAddress = "yamada@example.jp" }, "1");
            InBook(book, new EMailAddress { Cn = "佐藤", MailAddress = "sato@example.jp" }, "2");
            FaxAddress fax = InBook(book, new FaxAddress { Cn = "本社", Dialdata = "0312345678" }, "3");
            var group = new GroupAddress();
            // The group is given Dn "4" for the one-touch check because the three seeded entries
            // hold 1 to 3.
            var dlg = new GroupDlg(book, group, _si, book.MachineId, book.IsOneTouchForDn("4"), true);
            DialogResult result = DialogResult.None;
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "営業部");
                PressOK(f);
                Modal.Next(f, g =>
                {
                    Assert.Equal("営業部", Modal.Find<TextBox>(g, "txtName").Text);
                    // btnAdd opens the member picker. It is the third window, handled by the last
                    // handler after the message box.
                    Modal.Find<Button>(g, "btnAdd").PerformClick();
                    PressOK(g);
                });
            }, Modal.Press(DialogResult.OK), f =>
            {
                foreach (ListViewItem item in Modal.Find<ListView>(f, "lsvMember").Items)
                {
                    // Selects every listed entry except number 2, so the picked members are
                    // entries 1 and 3: an e-mail and a fax entry.
                    item.Selected = item.Text != "2";
                }
                PressOK(f);
            });
            // Entry 1 is the answer to the first OK with no members: message 3013.
            Assert.Equal(Message.GetMessage("3013"), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(4, book.GetCountAll());
            // The new group is the fourth entry at index 3, after the three seeded ones.
            Assert.Same(group, book.GetAddress(3));
            Assert.Equal("営業部", group.Cn);
            Assert.Equal("1", group.Subdbid);
            // Members are compared after sorting by Dn, so the test does not depend on the order
            // in which the dialog stores them.
            Assert.Equal(new Address[] { mail, fax }, group.GetMember().Cast<Address>().OrderBy(a => a.Dn));
        }

        [Fact]
        public void GroupDlg_Edit_RefusedMixedKindThenCancel_LeavesGroupAsItWas()
        {
            // MainForm.RecentFilesAndDetails.cs: Details of a group, on a model whose groups hold one kind only
            AddressList book = AddressModelTests.NewBook(_si, false);
            EMailAddress mail = InBook(book, new EMailAddress { Cn = "山田", MailAddress = "yamada@example.jp" }, "1");
            InBook(book, new FaxAddress { Cn = "本社", Dialdata = "0312345678" }, "2");
            GroupAddress group = InBook(book, new GroupAddress { Cn = "営業部", Localbox = "localbox001" }, "3");
            group.SetMember(mail);
            // Turning OtherTypeFlag off for this machine group makes a member of another kind than
            // the existing ones refused. It changes only this test's SettingInfo.
            _si.GetMachineGroup(book.MachineId).OtherTypeFlag.Enable = 0;
            var dlg = new GroupDlg(book, group, _si, book.MachineId, false, false);

            var seen = Modal.Run(() => dlg.ShowDialog(), f =>
            {
                // btnAdd opens the picker, whose handler picks the fax entry. The OK and cancel
                // clicks on the group dialog follow once that window and its message box are done.
                Modal.Find<Button>(f, "btnAdd").PerformClick();
                PressOK(f);
                Modal.Find<Button>(f, "bntCancel").PerformClick();
            }, f =>
            {
                // Only entry 2, the fax, is picked, so the group would mix an e-mail and a fax
                // member.
                Modal.Find<ListView>(f, "lsvMember").Items.Cast<ListViewItem>().Single(item => item.Text == "2").Selected = true;
                PressOK(f);
            }, Modal.Press(DialogResult.OK));

            // The third recorded window is message 3024, answered OK by the last handler.
            Assert.Equal(Message.GetMessage("3024"), seen[2]);
            Assert.Equal(new Address[] { mail }, group.GetMember().Cast<Address>());
            // Localbox is checked along with the members to show that the cancel left the whole
            // group unchanged.
            Assert.Equal("localbox001", group.Localbox);
        }

        [Fact]
        public void GroupDlg_Edit_ListNumberChangeAnsweredNo_KeepsListNumberWithItsMembers()
        {
            AddressList book = AddressModelTests.NewBook(_si, false);
            EMailAddress mail = InBook(book, new EMailAddress { Cn = "山田", MailAddress = "yamada@example.jp" }, "1");
            GroupAddress group = InBook(book, new GroupAddress { Cn = "営業部" }, "2");
            group.SetMember(mail);
            var dlg = new GroupDlg(book, group, _si, book.MachineId, false, false);
            int shown = -1;

            var seen = Modal.Run(() => dlg.ShowDialog(), f =>
            {
                ComboBox listNo = Modal.Find<ComboBox>(f, "cmbAddressListNo");
                // Changing the list number raises question 3011 at once, answered No by the second
                // handler while this assignment is still running.
                listNo.SelectedIndex = 1;
                // Read straight after the assignment: answering No has already put the combo back
                // to index 0.
                shown = listNo.SelectedIndex;
                PressOK(f);
            }, Modal.Press(DialogResult.No));

            Assert.Equal(Message.GetMessage("3011"), seen[1]);
            Assert.Equal(0, shown);
            // The list number and the members are both kept, since the change was declined.
            Assert.Equal("1", group.Subdbid);
            Assert.Equal(new Address[] { mail }, group.GetMember().Cast<Address>());
        }
    }
}
