using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelnoTo.Tests
{
    /// <summary>
    /// Answers the modal windows (dialogs and message boxes) that a call opens on the test thread.
    /// </summary>
    internal static class Modal
    {
        private static int _pending;
        private static Exception _stepError;

        /// <summary>
        /// Runs the action; each modal window that opens meanwhile goes, in order, to the next
        /// answer. Returns, for each window, its message text (message boxes) or its Text.
        /// A window with no answer left, or whose answer throws, is closed with Cancel and fails the test afterwards.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] answers)
        {
            _pending = 0;
            _stepError = null;
            var seen = new List<string>();
            var known = new HashSet<Form>();
            var opened = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                known.Add(f);
            }
            var timer = new Timer { Interval = 50 };
            bool failed = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal)
                    {
                        continue;
                    }
                    known.Add(f);
                    seen.Add(MessageText(f) ?? f.Text);
                    // Answered after the tick returns, so that a window the answer opens is seen too.
                    opened.Add(f);
                    Action<Form> answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : null;
                    f.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            answer(f);
                        }
                        catch (Exception)
                        {
                            // No answer left, or the answer did not fit this window: cancel it and
                            // every window opened before it, so the call returns and the test fails.
                            failed = true;
                            opened.AsEnumerable().Reverse().ToList().ForEach(o => o.DialogResult = DialogResult.Cancel);
                        }
                    }));
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.False(failed, "window not answered: " + string.Join(" | ", seen));
            Assert.True(_stepError == null, "next step failed: " + _stepError);
            Assert.True(_pending == 0, "window closed before its next step: " + string.Join(" | ", seen));
            return seen;
        }

        /// <summary>
        /// Runs the step on the window as the user's next action: only after the window has
        /// repainted through its own message loop, which is where a closing modal window ends.
        /// A window closed by then gets no step and Run fails; a step that throws closes the
        /// window with Cancel and fails Run.
        /// </summary>
        public static void Next(Form f, Action<Form> step)
        {
            _pending++;
            PaintEventHandler painted = null;
            painted = (s, e) =>
            {
                f.Paint -= painted;
                f.BeginInvoke((Action)(() =>
                {
                    if (!f.Visible)
                    {
                        return;
                    }
                    _pending--;
                    try
                    {
                        step(f);
                    }
                    catch (Exception ex)
                    {
                        _stepError = ex;
                        f.DialogResult = DialogResult.Cancel;
                    }
                }));
            };
            f.Paint += painted;
            f.Invalidate();
        }

        /// <summary>Closes the window with the given result.</summary>
        public static Action<Form> Press(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>Types the path into a file dialog's file-name box and presses its Open/Save button.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>Chooses the folder in a folder browser and presses its OK button.</summary>
        public static Action<Form> Folder(string path)
        {
            return f =>
            {
                FieldInfo fi = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                ((FolderBrowserDialog)fi.GetValue(f)).SelectedPath = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        /// <summary>Finds a control of the form by name.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi == null ? null : (string)fi.GetValue(f);
        }
    }
}
