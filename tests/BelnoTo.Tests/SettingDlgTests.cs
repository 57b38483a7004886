/*
 * Drives the settings dialog end to end through its own controls on a SettingInfo loaded the way
 * the application loads it. It types an access code containing a letter and expects the first OK
 * to be refused. After the code is corrected, it reads the values back from a newly loaded
 * SettingInfo. Saving writes to the registry and the ini file, so the test keeps both beforehand
 * and restores them in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    public class SettingDlgTests
    {
        /// <summary>
        /// Each call runs the three loaders in the same order and returns a separate object, so
        /// comparing two loads shows what was actually persisted.
        /// </summary>
        private static SettingInfo Settings()
        {
            var si = new SettingInfo();
            si.GetBaseSetting();
            si.GetMachineGroup();
            si.GetDefaultRegValue();
            return si;
        }

        [Fact]
        public void OK_RefusesNonNumericAccessCode_ThenSavesDefaultsToRegistryAndLogTimeToIni()
        {
            SettingInfo si = Settings();
            // This separate load, taken before any edit, is the snapshot that finally writes back
            // to the registry.
            SettingInfo original = Settings();
            string ini = si.GetIniFilePath();
            // The raw bytes are kept so the ini can be restored exactly, not rebuilt from parsed
            // values.
            byte[] iniBytes = File.ReadAllBytes(ini);
            // The chosen log time always differs from the stored one, so the assertion proves a
            // write: stored "30" gives "31", and any other value gives "30".
            string logTime = si.LogTime == "30" ? "31" : "30";
            try
            {
                var dlg = new SettingDlg(si);
                DialogResult result = DialogResult.None;
                List<string> seen = Modal.Run(() => { result = dlg.ShowDialog(); }, f =>
                {
                    Modal.Find<TextBox>(f, "txtMailAddress").Text = "setting@example.jp";
                    Modal.Find<CheckedListBox>(f, "clbBwPaperSize").SetItemChecked(1, true);
                    Modal.Find<TextBox>(f, "txtLogTime").Text = logTime;
                    Modal.Find<TextBox>(f, "txtAccessCode").Text = "12a";
                    Modal.Find<Button>(f, "btnOK").PerformClick();
                    Modal.Next(f, g =>
                    {
                        Assert.Equal("setting@example.jp", Modal.Find<TextBox>(g, "txtMailAddress").Text);
                        // While the dialog is still open after the refusal, a fresh load must
                        // still show the old mail address, so the rejected click saved nothing.
                        Assert.Equal(original.MailAddress, Settings().MailAddress);
                        Modal.Find<TextBox>(g, "txtAccessCode").Text = "12";
                        Modal.Find<Button>(g, "btnOK").PerformClick();
                    });
                }, Modal.Press(DialogResult.OK));
                // The second recorded entry must be the refusal that names the access-code field.
                Assert.Contains("[アクセス番号]", seen[1]);
                Assert.Equal(DialogResult.OK, result);
                SettingInfo reread = Settings();
                Assert.Equal("setting@example.jp", reread.MailAddress);
                // Only item 1 was checked here, so A4 must come from the loaded defaults.
                Assert.Equal(new[] { "A4", "B4" }, reread.BwPaperSize);
                Assert.Equal("12", reread.AccessCode);
                Assert.Equal(logTime, reread.LogTime);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving edited values for
                // later tests.
                original.UpdateReg();
                File.WriteAllBytes(ini, iniBytes);
            }
        }
    }
}
