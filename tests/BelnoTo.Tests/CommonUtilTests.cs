/*
 * Covers the CommonUtil helpers for Shift-JIS byte counts and cuts, character-kind masks, Base64
 * in two charsets, INI files and registry values. The INI and registry tests remove their
 * temporary file or key in finally blocks.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace BelnoTo.Tests
{
    public class CommonUtilTests
    {
        // Shift-JIS: "aあい" = 1 + 2 + 2 bytes; a cut at 4 keeps "aあ" rather than half of "い".
        [Fact]
        public void CutStringByte_NeverSplitsDoubleByteChar()
        {
            Assert.Equal(5, CommonUtil.GetBytes("aあい"));
            Assert.Equal(2, CommonUtil.GetBytes("ｱｲ"));
            Assert.Equal("aあ", CommonUtil.CutStringByte("aあい", 4));
            // A cut at 3 bytes also keeps "aあ", since 1 + 2 bytes fit exactly.
            Assert.Equal("aあ", CommonUtil.CutStringByte("aあい", 3));
        }

        /// <summary>
        /// Masks add up: 3 allows ASCII and half-width kana but not "あ", and an empty string passes
        /// mask 1.
        /// </summary>
        [Theory]
        [InlineData(1, "abc 123", true)]
        [InlineData(1, "ｱ", false)]
        [InlineData(2, "ｱｲ", true)]
        [InlineData(2, "a", false)]
        [InlineData(4, "宛先abcｱ", true)]
        [InlineData(4, "한", false)]
        [InlineData(3, "aｱ", true)]
        [InlineData(3, "aあ", false)]
        [InlineData(1, "", true)]
        public void ChkCode_Masks(int mask, string text, bool expected)
        {
            Assert.Equal(expected, CommonUtil.ChkCode(mask, text));
        }

        [Fact]
        public void ReplaceErrorChar_ReplacesWhatChkCode4Rejects()
        {
            // Only the character mask 4 rejects, "한", is replaced; "宛" is kept, and the result
            // passes ChkCode(4).
            string fixedText = CommonUtil.ReplaceErrorChar("a한宛", "?");
            Assert.Equal("a?宛", fixedText);
            Assert.True(CommonUtil.ChkCode(4, fixedText));
        }

        [Fact]
        public void Base64_RoundTripsInBothCharsets()
        {
            // Charset codes "0" and "1" give different encodings of the same text, and each
            // decodes back with its own code; input that is not Base64 decodes to an empty string
            // instead of throwing.
            string sjis = CommonUtil.Base64Encode("宛先", "0");
            string utf8 = CommonUtil.Base64Encode("宛先", "1");
            Assert.NotEqual(sjis, utf8);
            Assert.Equal("宛先", CommonUtil.Base64Decode(sjis, "0"));
            Assert.Equal("宛先", CommonUtil.Base64Decode(utf8, "1"));
            Assert.Equal("", CommonUtil.Base64Decode("not base64!", "0"));
        }

        [Fact]
        public void Ini_MissingKeyIsFalseNull_EmptyKeyIsTrueEmpty_SetKeepsRest()
        {
            string path = Path.GetTempFileName();
            try
            {
                // The file has a commented-out Missing key in [Log] and a real one in [Other], so
                // the lookup must respect both comments and sections; section and key names match
                // without regard to case.
                File.WriteAllText(path, "[Log]\r\nLogTime=7\r\nEmpty=\r\n; Missing=1\r\n[Other]\r\nMissing=1\r\n");
                string value;
                Assert.True(CommonUtil.GetIniFileValue("log", "LOGTIME", path, out value));
                Assert.Equal("7", value);
                Assert.True(CommonUtil.GetIniFileValue("Log", "Empty", path, out value));
                Assert.Equal("", value);
                // A missing key returns false with null, unlike an empty key, which returns true
                // with "".
                Assert.False(CommonUtil.GetIniFileValue("Log", "Missing", path, out value));
                Assert.Null(value);

                // Setting an existing key replaces its value and setting a new one adds it, while
                // the comment line stays in the file.
                Assert.True(CommonUtil.SetIniFileValue("Log", "LogTime", path, "30"));
                Assert.True(CommonUtil.SetIniFileValue("Log", "LogLevel", path, "2"));
                Assert.True(CommonUtil.GetIniFileValue("Log", "LogTime", path, out value));
                Assert.Equal("30", value);
                Assert.True(CommonUtil.GetIniFileValue("Log", "LogLevel", path, out value));
                Assert.Equal("2", value);
                Assert.True(CommonUtil.GetIniFileValue("Other", "Missing", path, out value));
                Assert.Equal("1", value);
                Assert.Contains("; Missing=1", File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Registry_DwordReadsBackAsDecimalText()
        {
            const string key = @"Software\BelnoToTests";
            try
            {
                // A DWord written from the text "83" reads back as the decimal text "83", which
                // ChkCandidateEnumRegDw accepts as a value of RegDwFileProtocol.
                Assert.True(CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.DWord, key, "fileprotocol", "83"));
                string value;
                Assert.True(CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, key, "fileprotocol", out value));
                Assert.Equal("83", value);
                Assert.True(CommonUtil.ChkCandidateEnumRegDw(value, typeof(CommonUtil.RegDwFileProtocol)));
                // A missing value returns false and sets the output to null.
                Assert.False(CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, key, "nothing", out value));
                Assert.Null(value);
            }
            finally
            {
                // Passing false keeps the cleanup from throwing when the key was never created.
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
