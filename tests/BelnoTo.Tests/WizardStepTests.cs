/*
 * Exercises the first wizard step of creating and importing an address book. Each test sets the
 * dialog's own controls, clicks OK or Cancel, and checks what the dialog wrote into the
 * AddressList it was given. Each test builds a new AddressList over settings loaded through
 * StartupSettingsTests.Load. Refusal cases use Modal.Next to keep acting on the still-open dialog
 * after a message. They compare the recorded messages with the Message.GetMessage texts.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The first wizard steps of New and Import, driven through their own controls as MainForm opens them.
    /// </summary>
    public class WizardStepTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this initializer reloads the settings and
        /// re-creates the log folders before every test.
        /// </summary>
        private readonly SettingInfo _si = StartupSettingsTests.Load();

        [Fact]
        public void New_StandardBook_SetsGroupKindsAndBookNumber()
        {
            var list = new AddressList(_si);
            var dlg = new SelectModelDlg(list, _si, (int)FormEnum.FILE_STATUS.NEW, "", "1");
            DialogResult result = DialogResult.None;
            Modal.Run(() => result = dlg.ShowDialog(), f =>
            {
                Modal.Find<ComboBox>(f, "cmbModel").SelectedValue = "1";
                Modal.Find<CheckBox>(f, "chbEmail").Checked = false;
                Modal.Find<CheckBox>(f, "chbFax").Checked = true;
                Modal.Find<ComboBox>(f, "cmbFax").SelectedValue = "50";
                Modal.Find<RadioButton>(f, "rdbNormal").Checked = true;
                // Index 2 is the third entry in the book list, which is why AddressNo is expected
                // as "3".
                Modal.Find<ComboBox>(f, "cmbAddressNoList").SelectedIndex = 2;
                Modal.Find<Button>(f, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("1", list.MachineId);
            Assert.False(list.EmailEnable);
            Assert.True(list.IfaxEnable);
            // The fax and IP fax flags are ints, not bools. IP fax reads 1 here even though this
            // test never touches its box.
            Assert.Equal(1, list.FaxEnable);
            Assert.Equal(1, list.IpfaxEnable);
            Assert.True(list.FileEnable);
            Assert.True(list.GroupEnable);
            Assert.True(list.BoxEnable);
            // Choosing rdbNormal makes this a standard book, so IsOneTouch is false.
            Assert.False(list.IsOneTouch);
            Assert.Equal("3", list.AddressNo);
        }

        [Fact]
        public void New_OneTouchBook_StoresNumberZeroAndUncheckedFaxAsZero()
        {
            var list = new AddressList(_si);
            var dlg = new SelectModelDlg(list, _si, (int)FormEnum.FILE_STATUS.NEW, "", "1");
            DialogResult result = DialogResult.None;
            Modal.Run(() => result = dlg.ShowDialog(), f =>
            {
                Modal.Find<CheckBox>(f, "chbFax").Checked = false;
                Modal.Find<CheckBox>(f, "chbIpfax").Checked = true;
                Modal.Find<ComboBox>(f, "cmbIpfax").SelectedValue = "60";
                // A one-touch book takes no number from the book list, so AddressNo is stored as
                // "0".
                Modal.Find<RadioButton>(f, "rdbOneTouch").Checked = true;
                Modal.Find<Button>(f, "btnOK").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            // An unchecked fax box is stored as 0 rather than false.
            Assert.Equal(0, list.FaxEnable);
            Assert.Equal(1, list.IpfaxEnable);
            Assert.True(list.IsOneTouch);
            Assert.Equal("0", list.AddressNo);
        }

        [Fact]
        public void New_Cancelled_LeavesTheBoxSettingAsItWas()
        {
            // Group1 lists the box type (93).
            var list = new AddressList(_si);
            var dlg = new SelectModelDlg(list, _si, (int)FormEnum.FILE_STATUS.NEW, "", "1");
            DialogResult result = DialogResult.None;
            // Cancelling before any change must leave BoxEnable at false, whereas OK turns it on,
            // as the standard-book test shows.
            Modal.Run(() => result = dlg.ShowDialog(), f => Modal.Find<Button>(f, "bntCancel").PerformClick());

            Assert.Equal(DialogResult.Cancel, result);
            Assert.False(list.BoxEnable);
        }

        [Fact]
        public void New_GroupAloneOrNoBookNumberIsRefused_DialogStaysOpenUntilCorrected()
        {
            var list = new AddressList(_si);
            var dlg = new SelectModelDlg(list, _si, (int)FormEnum.FILE_STATUS.NEW, "", "1");
            DialogResult result = DialogResult.None;
            List<string> seen = Modal.Run(() => result = dlg.ShowDialog(), f =>
            {
                // Clearing every address kind except group makes the selection group-only, which
                // is the first condition refused.
                foreach (string name in new[] { "chbEmail", "chbIfax", "chbFax", "chbIpfax", "chbFile" })
                {
                    Modal.Find<CheckBox>(f, name).Checked = false;
                }
                Modal.Find<CheckBox>(f, "chbGroup").Checked = true;
                Modal.Find<RadioButton>(f, "rdbNormal").Checked = true;
                // Index -1 leaves no book number chosen, which is refused only after the
                // group-only selection has been fixed.
                Modal.Find<ComboBox>(f, "cmbAddressNoList").SelectedIndex = -1;
                Modal.Find<Button>(f, "btnOK").PerformClick();
                Modal.Next(f, g =>
                {
                    // After the refusal nothing has been written to the list yet, so MachineId is
                    // still empty.
                    Assert.Equal("", list.MachineId);
                    Modal.Find<CheckBox>(g, "chbEmail").Checked = true;
                    Modal.Find<Button>(g, "btnOK").PerformClick();
                    Modal.Next(g, h =>
                    {
                        // The group tick survives both refused clicks, so the corrected OK keeps
                        // it.
                        Assert.True(Modal.Find<CheckBox>(h, "chbGroup").Checked);
                        Modal.Find<ComboBox>(h, "cmbAddressNoList").SelectedIndex = 1;
                        Modal.Find<Button>(h, "btnOK").PerformClick();
                    });
                });
            }, Modal.Press(DialogResult.OK), Modal.Press(DialogResult.OK));

            // Entries 1 and 2 must be messages 3002 and 3003 in that order, one for each refused
            // click.
            Assert.Equal(new[] { Message.GetMessage("3002"), Message.GetMessage("3003") }, seen.GetRange(1, 2));
            Assert.Equal(DialogResult.OK, result);
            Assert.True(list.EmailEnable);
            Assert.True(list.GroupEnable);
            // Index 1 became AddressNo "2", so the stored number is the list position plus one.
            Assert.Equal("2", list.AddressNo);
        }

        [Fact]
        public void ImportIntoStandardBook_NoBookIsRefused_ChosenBookBecomesAddressNo()
        {
            var list = new AddressList(_si);
            // A CSV status with a file name opens the import step, which uses SelectAddressList
            // instead of SelectModelDlg.
            var dlg = new SelectAddressList(list, _si, (int)FormEnum.FILE_STATUS.CSV, "in.csv", "1");
            DialogResult result = DialogResult.None;
            List<string> seen = Modal.Run(() => result = dlg.ShowDialog(), f =>
            {
                // OK with no book chosen is refused with message 3003.
                Modal.Find<Button>(f, "btnOK").PerformClick();
                Modal.Next(f, g =>
                {
                    // Index 4 gives AddressNo "5", again the position plus one.
                    Modal.Find<ComboBox>(g, "cmbAddressList").SelectedIndex = 4;
                    Modal.Find<Button>(g, "btnOK").PerformClick();
                });
            }, Modal.Press(DialogResult.OK));

            Assert.Equal(Message.GetMessage("3003"), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("5", list.AddressNo);
        }
    }
}
