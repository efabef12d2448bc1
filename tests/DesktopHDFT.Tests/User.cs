/*
 * Test helper that operates a shown MainForm and answers the dialogs it opens. Each dialog step
 * first arranges a 50 ms timer and only then clicks the button that opens the dialog. The click
 * blocks inside the dialog's modal loop, and the timer's ticks run there, find the form and act on
 * it. Files live in a per-instance temp directory that Dispose removes, and Application.OpenForms
 * is shared by the whole process, so tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DesktopHDFT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopHDFT.Tests
{
    /// <summary>
    /// Drives the shown main window as a user would: each dialog is answered from a timer that
    /// ticks inside the dialog's own modal loop.
    /// </summary>
    internal sealed class User : IDisposable
    {
        public readonly MainForm Form = new MainForm();
        /// <summary>
        /// A new Guid per instance keeps each test's files apart, and the folder is deleted
        /// recursively on Dispose.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "hdft-" + Guid.NewGuid().ToString("N"));

        static User()
        {
            // A failure inside a dialog's handler then ends the test instead of waiting on an
            // error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public User()
        {
            Directory.CreateDirectory(_dir);
            Form.Show();
        }

        public DataGridView Grid { get { return Get<DataGridView>(Form, "dgv1"); } }

        public string Status(int box)
        {
            // The status box is found by key; for example, box 2 reads the item named
            // "toolStripTextBox2".
            return Get<ToolStrip>(Form, "toolStrip1").Items["toolStripTextBox" + box].Text;
        }

        public bool Enabled(string button) { return Get<Button>(Form, button).Enabled; }

        public string[] Columns()
        {
            return Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        /// <summary>
        /// A cell whose Value is null throws here instead of returning text.
        /// </summary>
        public string Cell(int row, int col) { return Grid.Rows[row].Cells[col].Value.ToString(); }

        public string Write(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        public void Import(string path)
        {
            // The file chooser is armed before the click, because the click returns only after the
            // dialog has closed.
            ChooseFile("Open", "Open", path);
            Click(Form, "btnImport");
        }

        public void Headers(int delete)
        {
            When<frmHeaders>(f =>
            {
                DataGridView g = Get<DataGridView>(f, "dgv1");
                g.ClearSelection();
                // The first delete rows are selected; a count above the row count throws.
                for (int i = 0; i < delete; i++) g.Rows[i].Selected = true;
                Click(f, "btnDelete");
                Click(f, "btnDone");
            });
            // The click comes last and returns once btnDone has closed the headers dialog.
            Click(Form, "btnHeaders");
        }

        /// <summary>layout is the name of the radio button: rbDateOnly, rbDateTime or rbSeparate.</summary>
        public void Identify(string layout, int date, int time, int value, string type, string units, bool cancel = false)
        {
            When<frmIdentify>(f =>
            {
                Get<RadioButton>(f, layout).Checked = true;
                Get<ComboBox>(f, "cboDate").SelectedIndex = date;
                Get<ComboBox>(f, "cboTime").SelectedIndex = time;
                Get<ComboBox>(f, "cboValue").SelectedIndex = value;
                Get<ComboBox>(f, "cboVarType").SelectedItem = type;
                Get<ComboBox>(f, "cboUnits").SelectedItem = units;
                Click(f, cancel ? "btnCancel" : "btnOK");
            });
            Click(Form, "btnIdentify");
        }

        public void Convert(Action<frmConvert> choose)
        {
            When<frmConvert>(f =>
            {
                choose(f);
                Click(f, "btnDone");
            });
            Click(Form, "btnConvert");
        }

        public string[] Export()
        {
            string path = Path.Combine(_dir, "out.txt");
            // The handler arms the Save As chooser and then presses btnGO, so the save dialog is
            // answered in a modal loop nested inside frmExport's.
            When<frmExport>(f =>
            {
                ChooseFile("Save As", "Save", path);
                Click(f, "btnGO");
            });
            Click(Form, "btnExport");
            // The file is read only after the export dialog has closed and the click has returned.
            return File.ReadAllLines(path);
        }

        public void Dispose()
        {
            // The form is closed and disposed before the folder is removed.
            Form.Close();
            Form.Dispose();
            Directory.Delete(_dir, true);
        }

        public static T Get<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants; the first match wins, and a missing name throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string name)
        {
            Get<Button>(parent, name).PerformClick();
        }

        /// <summary>Answers the next visible form that matches, once it is shown.</summary>
        public static Timer When(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Open forms are copied to an array before the search; with no visible match the
                // tick returns, and the timer keeps trying with no time limit.
                Form form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                // The timer stops before act runs, because act may block in a nested modal loop
                // where further ticks would answer the same form again.
                timer.Stop();
                timer.Dispose();
                act(form);
            };
            timer.Start();
            return timer;
        }

        public static void When<T>(Action<T> act) where T : Form
        {
            // Matching uses the is operator, so forms derived from T are answered too.
            When(f => f is T, f => act((T)f));
        }

        /// <summary>Closes the next message box with this caption; the result, once asked, stops waiting
        /// and tells whether it came.</summary>
        public static Func<bool> CloseMessage(string caption)
        {
            bool seen = false;
            Timer timer = When(f => f.Text == caption, f => { seen = true; f.Close(); });
            // Calling the result stops the timer, so a box that never came is no longer awaited,
            // and then reports whether it was closed.
            return () => { timer.Stop(); return seen; };
        }

        /// <summary>Fills the file dialog with this title with the path, if any, and presses its button.</summary>
        public static void ChooseFile(string title, string button, string path)
        {
            When(f => f.Text == title, f =>
            {
                // With a null path the name field is left untouched; the field is the first combo
                // box whose style is DropDown.
                if (path != null) All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => b.Text == button).PerformClick();
            });
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Controls are yielded depth-first, each parent before its children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
