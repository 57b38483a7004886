/*
 * Drives EMailDlg and IFaxDlg as modal windows through their named controls and checks what each
 * writes back into the address object it was handed. Every test builds its own SettingInfo, runs
 * ShowDialog inside Modal.Run, and a handler fills text boxes and clicks btnOK on the live form.
 * Add tests start from an empty address and pass true as the last constructor argument. Edit tests
 * pass false and first read what the form shows. The refusal test uses Modal.Next to keep acting
 * on the same dialog once the warning box has been answered.
 */
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    public class EMailIFaxDlgTests
    {
        /// <summary>
        /// Builds a SettingInfo with base settings, machine groups and registry defaults loaded in
        /// that order, so each call yields a separately filled instance for one dialog.
        /// </summary>
        private static SettingInfo Settings()
        {
            var si = new SettingInfo();
            si.GetBaseSetting();
            si.GetMachineGroup();
            si.GetDefaultRegValue();
            return si;
        }

        /// <summary>
        /// Sets Text directly rather than sending keystrokes, so only handlers bound to text
        /// changes react to it.
        /// </summary>
        private static void Type(Form f, string name, string text)
        {
            Modal.Find<TextBox>(f, name).Text = text;
        }

        private static void PressOK(Form f)
        {
            Modal.Find<Button>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void EMailDlg_Add_FillsNewEntryFromTypedFields()
        {
            var addr = new EMailAddress();
            var dlg = new EMailDlg(addr, Settings(), "1", false, true);
            DialogResult result = DialogResult.None;
            // The result is captured inside the lambda because ShowDialog returns only after the
            // handler's OK click has closed the form.
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "山田");
                Type(f, "txtMailAddress", "yamada@example.jp");
                Type(f, "txtAccessNo", "12");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("山田", addr.Cn);
            Assert.Equal("yamada@example.jp", addr.MailAddress);
            Assert.Equal("12", addr.Accesscode);
            // IsUpdate is expected to be true after an OK that the dialog accepted.
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void EMailDlg_Edit_ShowsEntryAndWritesChange()
        {
            var addr = new EMailAddress { Cn = "山田", MailAddress = "old@example.jp" };
            var dlg = new EMailDlg(addr, Settings(), "1", false, false);
            string shown = null;
            Modal.Run(() => dlg.ShowDialog(), f =>
            {
                // The box is read before anything is typed, which shows that the edit dialog
                // loaded the existing address.
                shown = Modal.Find<TextBox>(f, "txtMailAddress").Text;
                Type(f, "txtMailAddress", "new@example.jp");
                PressOK(f);
            });
            Assert.Equal("old@example.jp", shown);
            Assert.Equal("new@example.jp", addr.MailAddress);
            Assert.Equal("山田", addr.Cn);
            Assert.True(dlg.IsUpdate);
        }

        [Theory]
        [InlineData(false, "[Eメールアドレス]")]
        [InlineData(true, "[Iファクスアドレス]")]
        public void EmptyMailAddress_IsRefused_DialogStaysOpenUntilCorrected(bool ifax, string field)
        {
            var mail = new EMailAddress { Cn = "山田", MailAddress = "old@example.jp" };
            var fax = new IFaxAddress { Cn = "山田", MailAddress = "old@example.jp" };
            // The cast on one branch gives the conditional expression the common type Form,
            // because IFaxDlg and EMailDlg do not convert to each other.
            Form dlg = ifax ? (Form)new IFaxDlg(fax, Settings(), "1", false, false) : new EMailDlg(mail, Settings(), "1", false, false);
            DialogResult result = DialogResult.None;
            // Three handlers in window order: the dialog itself, the message box raised by the
            // empty address (answered OK), and nothing more.
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "山本");
                Type(f, "txtMailAddress", "");
                PressOK(f);
                Modal.Next(f, g =>
                {
                    // After the refusal the dialog is still open and the newly typed name is still
                    // in its box.
                    Assert.Equal("山本", Modal.Find<TextBox>(g, "txtName").Text);
                    // The refused OK has written nothing yet, so the address object still holds
                    // the old mail address.
                    Assert.Equal("old@example.jp", ifax ? fax.MailAddress : mail.MailAddress);
                    Type(g, "txtMailAddress", "new@example.jp");
                    PressOK(g);
                });
            }, Modal.Press(DialogResult.OK));
            // The dialog is the first window recorded, so entry 1 is the message box. It is
            // message 3008 formatted with the field label chosen by the theory row.
            Assert.Equal(Message.GetMessage("3008", field), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("山本", ifax ? fax.Cn : mail.Cn);
            Assert.Equal("new@example.jp", ifax ? fax.MailAddress : mail.MailAddress);
        }

        [Fact]
        public void IFaxDlg_Add_FillsNewEntryFromTypedFields()
        {
            var addr = new IFaxAddress();
            var dlg = new IFaxDlg(addr, Settings(), "1", false, true);
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "本社");
                Type(f, "txtMailAddress", "fax@example.jp");
                Type(f, "txtTransStr1", "T1");
                Type(f, "txtTransStr2", "T2");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("本社", addr.Cn);
            Assert.Equal("fax@example.jp", addr.MailAddress);
            // txtTransStr1 and txtTransStr2 fill Transsvcstr1 and Transsvcstr2 one for one.
            Assert.Equal("T1", addr.Transsvcstr1);
            Assert.Equal("T2", addr.Transsvcstr2);
        }

        [Fact]
        public void IFaxDlg_Edit_ShowsEntryAndWritesChange()
        {
            var addr = new IFaxAddress { Cn = "本社", MailAddress = "fax@example.jp", Transsvcstr1 = "T1" };
            var dlg = new IFaxDlg(addr, Settings(), "1", false, false);
            string shown = null;
            Modal.Run(() => dlg.ShowDialog(), f =>
            {
                // txtTransStr1 is read before it is overwritten, which shows the stored "T1" was
                // loaded into the form.
                shown = Modal.Find<TextBox>(f, "txtTransStr1").Text;
                Type(f, "txtTransStr1", "T9");
                PressOK(f);
            });
            Assert.Equal("T1", shown);
            Assert.Equal("T9", addr.Transsvcstr1);
            Assert.Equal("fax@example.jp", addr.MailAddress);
            Assert.True(dlg.IsUpdate);
        }
    }
}
