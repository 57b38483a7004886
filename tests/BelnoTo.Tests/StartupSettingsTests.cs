/*
 * Checks the start-up loading sequence and shares it as Load with the other test classes. Load
 * reads the base settings, creates the debug and import log folders under the configured log
 * folder, then reads the machine groups and registry defaults. The remaining tests pin values from
 * the shipped settings, the 9004 error raised when the settings file has no name section, and
 * argument substitution in message text.
 */
using System;
using System.IO;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The start-up settings, read as MainForm_Load reads them.
    /// </summary>
    public class StartupSettingsTests
    {
        /// <summary>Loads the settings in MainForm_Load's order; shared by the other tests.</summary>
        internal static SettingInfo Load()
        {
            var si = new SettingInfo();
            si.GetBaseSetting();
            // LogLevel and LogTime go through int.Parse, so a non-numeric stored value throws here
            // before any log is set up.
            DebugLog.Initialize(int.Parse(si.LogLevel), int.Parse(si.LogTime), CommonUtil.SetPathSep(si.GetLogFolder()) + "Log");
            // The log folders must exist before later steps write to them, and a failed creation
            // fails the test at this point.
            Assert.True(DebugLog.CreateLogFolder());
            ImportLog.Initialize(int.Parse(si.LogTime), CommonUtil.SetPathSep(si.GetLogFolder()) + "ImportLog");
            Assert.True(ImportLog.CreateLogFolder());
            si.GetMachineGroup();
            si.GetDefaultRegValue();
            return si;
        }

        [Fact]
        public void StartupLoadsShippedGroupAndRegistryDefaults()
        {
            SettingInfo si = Load();

            // The asserted limits are the shipped values for the configured model id "1".
            MachineGroupInfo mg = si.GetMachineGroup(si.ModelId);
            Assert.Equal("1", si.ModelId);
            Assert.Equal("2000", mg.MaxAddressCount);
            Assert.Contains("91", mg.AddressType);
            Assert.Equal(24, mg.Cn.MaxLength);
            Assert.Equal(47, mg.UrlFile[2].MaxLength);
            Assert.Equal("33600", si.TxStartSpeed);
            Assert.Equal("81", si.FileProtocol);
        }

        [Fact]
        public void SettingsFileWithoutNameSectionEndsIn9004()
        {
            // A unique temp folder keeps this ini apart from the installed one and from other
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "belnoto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The file holds only a Log section, so GetMachineGroup finds no name section to
                // read.
                File.WriteAllText(Path.Combine(dir, "PelroZa.ini"), "[Log]\r\nLogTime=7\r\nLogLevel=1\r\n");
                // Pointing AppPath at the temp folder makes SettingInfo read this ini instead of
                // the installed one.
                var si = new SettingInfo { AppPath = CommonUtil.SetPathSep(dir) };

                var ex = Assert.Throws<AddressEditorException>(() => si.GetMachineGroup());
                Assert.Equal("9004", ex.GetErrorCode());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MessageTextTakesItsArguments()
        {
            string text = Message.GetMessage("5001", "12", "10");

            Assert.Contains("12", text);
            Assert.Contains("10", text);
            // A leftover brace would mean a placeholder in message 5001 was not filled.
            Assert.DoesNotContain("{", text);
        }
    }
}
