using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelnoTo.Tests
{
    /// <summary>
    /// What the main window's tests share: a temp folder for copies of the sample books, the
    /// recent-file list in the registry (kept and put back), the window started as Program.Main
    /// starts it, and its private members. At the end the window is closed, agreeing to discard changes.
    /// </summary>
    public abstract class MainWindowTests : IDisposable
    {
        protected const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        protected const string RECENT_KEY = @"SOFTWARE\Selnevel Mj\LorvanexAbkEditor\2.0\Recent File List";
        protected readonly string _dir = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
        private readonly string[] _recent = new string[4];
        protected MainForm _form;

        protected MainWindowTests()
        {
            Directory.CreateDirectory(_dir);
            for (int i = 0; i < 4; i++)
            {
                CommonUtil.GetRegValue(CommonUtil.RegType.CurrentUser, RECENT_KEY, "File" + (i + 1), out _recent[i]);
            }
        }

        public void Dispose()
        {
            try
            {
                if (_form != null)
                {
                    if (!_form.IsDisposed)
                    {
                        Modal.Run(() => _form.Close(), Modal.Press(DialogResult.Yes));
                    }
                    _form.Dispose();
                }
            }
            finally
            {
                for (int i = 0; i < 4; i++)
                {
                    CommonUtil.SetRegValue(CommonUtil.RegType.CurrentUser, CommonUtil.RegValueType.String, RECENT_KEY, "File" + (i + 1), _recent[i] ?? "");
                }
                Directory.Delete(_dir, true);
            }
        }

        /// <summary>
        /// The model step answered with standard book 1, or the one-touch book. Any other window
        /// fails the cast, so Modal.Run fails the test.
        /// </summary>
        protected static Action<Form> Model(bool oneTouch = false)
        {
            return f =>
            {
                var dlg = (SelectModelDlg)f;
                if (oneTouch)
                {
                    Modal.Find<RadioButton>(dlg, "rdbOneTouch").Checked = true;
                }
                else
                {
                    Modal.Find<ComboBox>(dlg, "cmbAddressNoList").SelectedIndex = 0;
                }
                Modal.Find<Button>(dlg, "btnOK").PerformClick();
            };
        }

        /// <summary>Starts the window as Program.Main does; with a path, the model step is answered.</summary>
        protected List<string> Start(string path = null, bool oneTouch = false)
        {
            _form = path == null ? new MainForm() : new MainForm(path);
            return Modal.Run(() => _form.Show(), Model(oneTouch));
        }

        /// <summary>Copies a sample book from Data into the temp folder under the given name.</summary>
        protected string Sample(string name = "book.abk", string sample = "sample-standard.abk")
        {
            string path = Path.Combine(_dir, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", sample), path);
            return path;
        }

        protected AddressList Book
        {
            get { return Field<AddressList>("_addrList"); }
        }

        protected T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, Any).GetValue(_form);
        }

        protected List<string> Click(string item, params Action<Form>[] answers)
        {
            return Modal.Run(() => Field<ToolStripItem>(item).PerformClick(), answers);
        }

        /// <summary>Reads a saved book back as the program reads an .abk file.</summary>
        protected static AddressList ReadBack(string path)
        {
            SettingInfo si = StartupSettingsTests.Load();
            AddressList list = AddressModelTests.NewBook(si, false);
            bool oneTouch = false;
            var ht = new Hashtable();
            Assert.Equal(0, new ABKFile().ReadABKFile(path, list, si, ref oneTouch, ref ht));
            return list;
        }
    }
}
