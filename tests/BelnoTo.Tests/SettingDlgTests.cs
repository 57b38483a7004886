using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    public class SettingDlgTests
    {
        private static SettingInfo Settings()
        {
            var si = new SettingInfo();
            si.GetBaseSetting();
            si.GetMachineGroup();
            si.GetDefaultRegValue();
            return si;
        }

        [Fact]
        public void OK_SavesDefaultsToRegistryAndLogTimeToIni()
        {
            SettingInfo si = Settings();
            SettingInfo original = Settings();
            string ini = si.GetIniFilePath();
            byte[] iniBytes = File.ReadAllBytes(ini);
            string logTime = si.LogTime == "30" ? "31" : "30";
            try
            {
                var dlg = new SettingDlg(si);
                Modal.Run(() => dlg.ShowDialog(), f =>
                {
                    Modal.Find<TextBox>(f, "txtMailAddress").Text = "setting@example.jp";
                    Modal.Find<CheckedListBox>(f, "clbBwPaperSize").SetItemChecked(1, true);
                    Modal.Find<TextBox>(f, "txtLogTime").Text = logTime;
                    Modal.Find<Button>(f, "btnOK").PerformClick();
                });
                SettingInfo reread = Settings();
                Assert.Equal("setting@example.jp", reread.MailAddress);
                Assert.Equal(new[] { "A4", "B4" }, reread.BwPaperSize);
                Assert.Equal(logTime, reread.LogTime);
            }
            finally
            {
                original.UpdateReg();
                File.WriteAllBytes(ini, iniBytes);
            }
        }

        [Fact]
        public void OK_RefusesNonNumericAccessCode_AndSavesNothing()
        {
            SettingInfo si = Settings();
            string mailBefore = si.MailAddress;
            DialogResult afterClick = DialogResult.OK;
            var dlg = new SettingDlg(si);
            List<string> seen = Modal.Run(() => dlg.ShowDialog(), f =>
            {
                Modal.Find<TextBox>(f, "txtMailAddress").Text = "refused@example.jp";
                Modal.Find<TextBox>(f, "txtAccessCode").Text = "12a";
                Modal.Find<Button>(f, "btnOK").PerformClick();
                afterClick = f.DialogResult;
                f.DialogResult = DialogResult.Cancel;
            }, Modal.Press(DialogResult.OK));
            Assert.Equal(DialogResult.None, afterClick);
            Assert.Contains("[アクセス番号]", seen[1]);
            Assert.Equal(mailBefore, si.MailAddress);
            Assert.Equal(mailBefore, Settings().MailAddress);
        }
    }
}
