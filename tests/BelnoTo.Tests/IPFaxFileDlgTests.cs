/*
 * Drives IPFaxDlg and FileDlg through their named controls, each opened modally under Modal.Run on
 * a freshly loaded SettingInfo. Each test checks how the chosen combo labels turn into the stored
 * codes on the address. Add tests start from an empty address. Edit tests read the shown values
 * first and then change one field. The refusal tests answer each warning box with OK and use
 * Modal.Next, nested once per refusal, to go on in the same still-open dialog. They also check
 * that nothing is written back until an OK is accepted.
 */
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    public class IPFaxFileDlgTests
    {
        /// <summary>
        /// Builds a SettingInfo with base settings, machine groups and registry defaults loaded in
        /// that order. Each test gets a separate instance.
        /// </summary>
        private static SettingInfo Settings()
        {
            var si = new SettingInfo();
            si.GetBaseSetting();
            si.GetMachineGroup();
            si.GetDefaultRegValue();
            return si;
        }

        private static void Type(Form f, string name, string text)
        {
            Modal.Find<TextBox>(f, name).Text = text;
        }

        private static void Choose(Form f, string name, string item)
        {
            ComboBox cmb = Modal.Find<ComboBox>(f, name);
            // An item label that is not in the list makes FindStringExact give -1, so the combo is
            // left with no selection.
            cmb.SelectedIndex = cmb.FindStringExact(item);
        }

        private static void PressOK(Form f)
        {
            Modal.Find<Button>(f, "btnOK").PerformClick();
        }

        [Fact]
        public void IPFaxDlg_Add_FillsNewEntryFromTypedFields()
        {
            // MainForm.RecentFilesAndDetails.cs:532 (2回線の機種)
            var addr = new IPFaxAddress();
            // The int argument is 2 here and 1 in the edit tests. The last argument is true for a
            // new entry.
            var dlg = new IPFaxDlg(addr, Settings(), "1", 2, false, true);
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "大阪支店");
                Choose(f, "cmbUriFlag", "ファクス番号");
                Type(f, "txtFaxNo", "0612345678");
                Choose(f, "cmbUriComMode", "NGN");
                Choose(f, "cmbNetSend", "回線2");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("大阪支店", addr.Cn);
            Assert.Equal("0612345678", addr.Dialdata);
            // Choosing "ファクス番号" stores Uriflag "false". "NGN" stores "ip_ngn" and "回線2" stores
            // "line2".
            Assert.Equal("false", addr.Uriflag);
            Assert.Equal("ip_ngn", addr.Uricommode);
            Assert.Equal("line2", addr.Lineselect);
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void IPFaxDlg_Edit_ShowsEntryAndMovesNumberToUri()
        {
            // Starts as a number entry (Uriflag "false") whose Dialdata holds an IP address, and
            // whose mode "ip_lsv" the refusal test below shows as "イントラネット".
            var addr = new IPFaxAddress { Cn = "本社", Uriflag = "false", Dialdata = "192.168.0.5", Uricommode = "ip_lsv" };
            var dlg = new IPFaxDlg(addr, Settings(), "1", 1, false, false);
            string shown = null;
            Modal.Run(() => dlg.ShowDialog(), f =>
            {
                shown = Modal.Find<TextBox>(f, "txtFaxNo").Text;
                Choose(f, "cmbUriFlag", "URI");
                PressOK(f);
            });
            Assert.Equal("192.168.0.5", shown);
            // Switching the kind to "URI" moves the typed text from Dialdata into Uri and leaves
            // Dialdata empty.
            Assert.Equal("true", addr.Uriflag);
            Assert.Equal("192.168.0.5", addr.Uri);
            Assert.Equal("", addr.Dialdata);
            Assert.Equal("本社", addr.Cn);
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void IPFaxDlg_UriOutsideIntranet_IsRefused_DialogStaysOpenUntilCorrected()
        {
            var addr = new IPFaxAddress { Cn = "本社", Uriflag = "true", Uri = "sip:fax@example.jp", Uricommode = "ip_lsv" };
            var dlg = new IPFaxDlg(addr, Settings(), "1", 1, false, false);
            DialogResult result = DialogResult.None;
            // Three handlers: the dialog, the OK answer to the refusal box, and nothing else.
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "支社");
                Choose(f, "cmbUriComMode", "NGN");
                PressOK(f);
                Modal.Next(f, g =>
                {
                    Assert.Equal("支社", Modal.Find<TextBox>(g, "txtName").Text);
                    // The refused OK has written nothing back, so Cn still holds the old name
                    // while the box shows the new one.
                    Assert.Equal("本社", addr.Cn);
                    Choose(g, "cmbUriComMode", "イントラネット");
                    PressOK(g);
                });
            }, Modal.Press(DialogResult.OK));
            // A sip URI with the NGN mode is refused with message 3023 for the number/URI field,
            // while the intranet mode accepts the same URI.
            Assert.Equal(Message.GetMessage("3023", "[ファクス番号/URI]"), seen[1]);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("支社", addr.Cn);
            // "イントラネット" is stored as "ip_lsv".
            Assert.Equal("ip_lsv", addr.Uricommode);
        }

        [Fact]
        public void FileDlg_Add_FillsNewEntryFromTypedFields()
        {
            // MainForm.RecentFilesAndDetails.cs:567
            var addr = new FileAddress();
            var dlg = new FileDlg(addr, Settings(), "1", false, true);
            DialogResult result = DialogResult.None;
            Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtName", "共有フォルダ");
                Choose(f, "cmbProtocol", "FTP");
                Type(f, "txtHost", "ftp.example.jp");
                Type(f, "txtPath", "/scan");
                Type(f, "txtUserName", "scanner");
                PressOK(f);
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("共有フォルダ", addr.Cn);
            // "FTP" is stored as "ftp", and the host box fills Url rather than a separate host
            // field.
            Assert.Equal("ftp", addr.Protocol);
            Assert.Equal("ftp.example.jp", addr.Url);
            Assert.Equal("/scan", addr.Path);
            Assert.Equal("scanner", addr.Username);
        }

        [Fact]
        public void FileDlg_Edit_ShowsEntryAndWritesChange()
        {
            var addr = new FileAddress { Cn = "共有", Protocol = "smb", Url = "server", Path = "share" };
            var dlg = new FileDlg(addr, Settings(), "1", false, false);
            string shown = null;
            Modal.Run(() => dlg.ShowDialog(), f =>
            {
                // The protocol label and path are joined with a space so that a single string
                // shows both loaded values.
                shown = Modal.Find<ComboBox>(f, "cmbProtocol").Text + " " + Modal.Find<TextBox>(f, "txtPath").Text;
                Type(f, "txtPath", "share2");
                PressOK(f);
            });
            // The stored "smb" is shown under the label "Windows(SMB)".
            Assert.Equal("Windows(SMB) share", shown);
            Assert.Equal("share2", addr.Path);
            Assert.Equal("server", addr.Url);
            Assert.Equal("smb", addr.Protocol);
            Assert.True(dlg.IsUpdate);
        }

        [Fact]
        public void FileDlg_DigitHostOrFtpWithoutUserName_IsRefused_DialogStaysOpenUntilCorrected()
        {
            // SMBで数字から始まるホスト名はIPアドレスのみ。ユーザ名はSMBでは任意、FTPでは必須
            var addr = new FileAddress { Cn = "共有", Protocol = "smb", Url = "server" };
            var dlg = new FileDlg(addr, Settings(), "1", false, false);
            DialogResult result = DialogResult.None;
            // Two OK answers are queued because two refusals happen in turn: first the host name,
            // then the missing user name.
            var seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
            {
                Type(f, "txtHost", "1server");
                PressOK(f);
                Modal.Next(f, g =>
                {
                    Assert.Equal("1server", Modal.Find<TextBox>(g, "txtHost").Text);
                    Choose(g, "cmbProtocol", "FTP");
                    Type(g, "txtHost", "ftp.example.jp");
                    PressOK(g);
                    Modal.Next(g, h =>
                    {
                        // The second refusal has still written nothing, so Protocol keeps "smb"
                        // although FTP is chosen in the form.
                        Assert.Equal("smb", addr.Protocol);
                        Type(h, "txtUserName", "scanner");
                        PressOK(h);
                    });
                });
            }, Modal.Press(DialogResult.OK), Modal.Press(DialogResult.OK));
            // Entries 1 and 2 are the two message boxes: 3010 for the host name, then 3008 for the
            // user name once FTP is chosen.
            Assert.Equal(new[] { Message.GetMessage("3010", "[ホスト名]"), Message.GetMessage("3008", "[ユーザ名]") }, seen.GetRange(1, 2));
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("ftp", addr.Protocol);
            Assert.Equal("ftp.example.jp", addr.Url);
            Assert.Equal("scanner", addr.Username);
        }
    }
}
