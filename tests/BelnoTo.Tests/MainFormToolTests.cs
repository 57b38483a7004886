using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// The main window's tool jobs (new entries, search and replace, toolbars, check, dialogs,
    /// hints), run through the handlers its menu items and toolbar buttons call, on a book opened
    /// from a file as the program opens its start argument.
    /// </summary>
    public class MainFormToolTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        [Theory]
        [InlineData("mnuItemAddress")]
        [InlineData("tsbNewAddress")]
        [InlineData("tsAddressAdd")]
        public void NewAddress_ChosenKindIsAddedToListAndGrid(string item)
        {
            Run(form =>
            {
                int count = List(form).GetCountAll();
                Modal.Run(() => Click(form, item),
                    f => { Modal.Find<ComboBox>(f, "cmbAddressKind").SelectedItem = "Eメール"; Ok(f); },
                    FillEMail);

                Assert.Equal(count + 1, List(form).GetCountAll());
                Assert.Equal("bob@example.jp", ((EMailAddress)List(form).GetAddress(count)).MailAddress);
                Assert.Contains("bob@example.jp", Cells(form));
            });
        }

        [Fact]
        public void NewAddress_ContextKindItemOpensItsDialogAndAddsEntry()
        {
            Run(form =>
            {
                int count = List(form).GetCountAll();
                List<string> seen = Modal.Run(() => Click(form, "tsEmail"), FillEMail);

                Assert.Single(seen);
                Assert.Equal(count + 1, List(form).GetCountAll());
                Assert.Contains("bob@example.jp", Cells(form));
            });
        }

        [Theory]
        [InlineData("mnuItemGroup")]
        [InlineData("tsbGroup")]
        [InlineData("tsNewGroup")]
        public void NewGroup_PickedMembersFormANewGroup(string item)
        {
            Run(form =>
            {
                int count = List(form).GetCountAll();
                Modal.Run(() => Click(form, item), f =>
                {
                    Modal.Find<TextBox>(f, "txtName").Text = "Team";
                    Modal.Find<Button>(f, "btnAdd").PerformClick();
                    Ok(f);
                }, f =>
                {
                    Modal.Find<ListView>(f, "lsvMember").Items[0].Selected = true;
                    Ok(f);
                });

                var group = (GroupAddress)List(form).GetAddress(count);
                Assert.Equal("Team", group.Cn);
                Assert.Single(group.GetMember());
                Assert.Contains("Team", Cells(form));
            });
        }

        [Fact]
        public void Search_FindNextMovesToTheMatchingCell()
        {
            Run(form =>
            {
                Click(form, "mnuItemSearch");
                FindDlg dlg = form.OwnedForms.OfType<FindDlg>().Single();
                Modal.Find<TextBox>(dlg, "txtFindValue").Text = "IFAX@";
                Modal.Find<Button>(dlg, "btnNext").PerformClick();

                Assert.Equal("ifax@example.com", form.dgvMain.CurrentCell.Value);
                dlg.Close();
            });
        }

        [Fact]
        public void Replace_ChangesTheFoundCellAndItsEntryThenMovesToTheNextMatch()
        {
            Run(form =>
            {
                ReplaceDlg dlg = OpenReplace(form, "example.com", "example.jp");
                Modal.Find<Button>(dlg, "btnNext").PerformClick();
                DataGridViewCell cell = form.dgvMain.CurrentCell;
                Modal.Find<Button>(dlg, "btnReplace").PerformClick();

                Assert.Equal("alice@example.jp", cell.Value);
                Assert.Equal("alice@example.jp", ((EMailAddress)List(form).GetAddressFromDn(Dn(form, cell.RowIndex))).MailAddress);
                Assert.Contains("example.com", form.dgvMain.CurrentCell.Value.ToString());
                dlg.Close();
            });
        }

        [Fact]
        public void ReplaceAll_ChangesEveryMatchAndReportsTheCount()
        {
            Run(form =>
            {
                int matches = Cells(form).Count(v => v.Contains("example.com"));
                ReplaceDlg dlg = OpenReplace(form, "example.com", "example.jp");
                List<string> seen = Modal.Run(() => Modal.Find<Button>(dlg, "btnAllReplace").PerformClick(),
                    Modal.Press(DialogResult.Yes), Modal.Press(DialogResult.OK));

                Assert.True(matches > 1);
                Assert.Equal(Message.GetMessage("2002", matches.ToString(), ""), seen[1]);
                Assert.DoesNotContain(Cells(form), v => v.Contains("example.com"));
                Assert.Equal("alice@example.jp", ((EMailAddress)List(form).GetAddressFromDn(Dn(form, 0))).MailAddress);
                dlg.Close();
            });
        }

        [Theory]
        [InlineData("mnuItemMainToolBar", "toolMain")]
        [InlineData("mnuItemAddressToolBar", "toolAddress")]
        public void ToolbarItem_HidesThenShowsItsToolbar(string item, string toolbar)
        {
            Run(form =>
            {
                Click(form, item);
                Assert.False(Field<ToolStrip>(form, toolbar).Visible);
                Click(form, item);
                Assert.True(Field<ToolStrip>(form, toolbar).Visible);
            });
        }

        [Fact]
        public void Check_ValidBookReports2005()
        {
            Run(form =>
            {
                List<string> seen = Modal.Run(() => Click(form, "mnuItemCheck"), Modal.Press(DialogResult.OK));
                Assert.Equal(new[] { Message.GetMessage("2005", "", "") }, seen);
            });
        }

        [Fact]
        public void Check_TooLongNameReportsTheFaultAndMovesToIt()
        {
            Run(form =>
            {
                DataGridViewColumn name = form.dgvMain.Columns["ADDRESS_NAME"];
                form.dgvMain[name.Index, 0].Value = new string('a', 100);
                List<string> seen = Modal.Run(() => Click(form, "mnuItemCheck"), Modal.Press(DialogResult.OK));

                Assert.Equal(new[] { Message.GetMessage("3009", "[" + name.HeaderText + "]", "") }, seen);
                Assert.Equal(name.Index, form.dgvMain.CurrentCell.ColumnIndex);
                Assert.Equal(0, form.dgvMain.CurrentCell.RowIndex);
            });
        }

        [Theory]
        [InlineData("mnuItemSetting", typeof(SettingDlg))]
        [InlineData("mnuItemHelp2", typeof(HelpDlg))]
        [InlineData("mnuItemVersion", typeof(VersionDlg))]
        public void MenuItem_OpensItsDialog(string item, Type dialog)
        {
            Run(form =>
            {
                Type shown = null;
                Modal.Run(() => Click(form, item), f => { shown = f.GetType(); f.DialogResult = DialogResult.Cancel; });
                Assert.Equal(dialog, shown);
            });
        }

        [Theory]
        [InlineData("tsbGroup", "新規ｸﾞﾙｰﾌﾟを作成")]
        [InlineData("mnuItemCheck", "宛先のｴﾗｰﾁｪｯｸを行う")]
        [InlineData("tsEmail", "Eメールを作成")]
        public void PointingAtItem_ShowsItsHintAndLeavingRestoresTheNotice(string item, string hint)
        {
            Run(form =>
            {
                ToolStripStatusLabel label = Field<ToolStripStatusLabel>(form, "tssLabel");
                Raise(form, item, "OnMouseEnter");
                Assert.Equal(hint, label.Text);
                Raise(form, item, "OnMouseLeave");
                Assert.Equal("機種による制限があります。詳細はヘルプをご覧ください。", label.Text);
            });
        }

        /// <summary>
        /// Opens a copy of the sample book as the program does with a start argument (book 1 in
        /// the model step), runs the test on it, then closes the window, agreeing to discard
        /// changes. Under Mono clearing the grid's columns raises RowsRemoved on the empty grid
        /// before a model is chosen, which shows 9999 first; that box is just closed.
        /// </summary>
        private static void Run(Action<MainForm> test)
        {
            string dir = Path.Combine(Path.GetTempPath(), "tooltests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "sample-standard.abk");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "sample-standard.abk"), path);
            var form = new MainForm(path);
            Action<Form> answer = f =>
            {
                if (f is SelectModelDlg)
                {
                    Modal.Find<ComboBox>(f, "cmbAddressNoList").SelectedIndex = 0;
                    Ok(f);
                }
                else
                {
                    f.DialogResult = DialogResult.OK;
                }
            };
            Modal.Run(() => form.Show(), answer, answer);
            try
            {
                test(form);
            }
            finally
            {
                Modal.Run(() => form.Close(), Modal.Press(DialogResult.Yes));
                form.Dispose();
                Directory.Delete(dir, true);
            }
        }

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

        private static ReplaceDlg OpenReplace(MainForm form, string find, string replace)
        {
            Click(form, "mnuItemReplace");
            ReplaceDlg dlg = form.OwnedForms.OfType<ReplaceDlg>().Single();
            Modal.Find<TextBox>(dlg, "txtFindValue").Text = find;
            Modal.Find<TextBox>(dlg, "txtReplaceValue").Text = replace;
            return dlg;
        }

        private static T Field<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, Any).GetValue(form);
        }

        private static void Click(MainForm form, string item)
        {
            Field<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>Raises a mouse event of the item as the item itself does.</summary>
        private static void Raise(MainForm form, string item, string method)
        {
            typeof(ToolStripItem).GetMethod(method, Any).Invoke(Field<ToolStripItem>(form, item), new object[] { EventArgs.Empty });
        }

        private static AddressList List(MainForm form)
        {
            return Field<AddressList>(form, "_addrList");
        }

        /// <summary>The entry number held in the grid row's first (hidden) column.</summary>
        private static string Dn(MainForm form, int row)
        {
            return form.dgvMain[0, row].Value.ToString();
        }

        private static List<string> Cells(MainForm form)
        {
            return form.dgvMain.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>())
                .Where(c => c.Value != null).Select(c => c.Value.ToString()).ToList();
        }
    }
}
