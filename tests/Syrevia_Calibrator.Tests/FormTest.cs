/*
 * Base class for xUnit form tests: each test gets a fresh temp folder made the current directory,
 * holding a Load Cells\Coefficient Files folder with one coefficient file, and a shown MainForm.
 * Its helpers reach MainForm's non-public fields and methods and the controls' protected On*
 * methods by reflection, so tests can drive the form as a user would. Answering runs an action
 * while a UI timer dismisses message boxes and fills a file dialog. Because the current directory
 * is process-wide, test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MeterProgram.Tests
{
    /// <summary>
    /// Starts MainForm as Program does, in a working folder of its own that holds
    /// one coefficient file, so that no dialog opens. Needs MONO_IOMAP=all.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        readonly string previousDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test instance gets its own
        /// folder.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "syrevia-" + Guid.NewGuid().ToString("N"));
        protected readonly MainForm Form;

        protected FormTest()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Load Cells", "Coefficient Files"));
            WriteCell("cellA", "N\n1,0.5\n0,2\n0,0\n0,0\n0,0\n0,0\n");
            // The directory is switched before MainForm is built, so relative paths the
            // constructor uses resolve inside the new folder.
            Directory.SetCurrentDirectory(folder);
            Form = new MainForm();
            Form.Show();
        }

        protected void WriteCell(string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, "Load Cells", "Coefficient Files", name + ".mhcoeff"), text);
        }

        protected T Get<T>(string name)
        {
            // Static fields are included because many of MainForm's settings are static; GetValue
            // ignores the instance for them. A wrong name leaves field null and throws here.
            var field = typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
            return (T)field.GetValue(Form);
        }

        protected void Raise(object component, string onEvent, EventArgs e)
        {
            // Calling the protected On* method raises the control's event, so the form's handlers
            // run as on user input.
            component.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(component, new object[] { e });
        }

        protected object Call(string method, params object[] args)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
        }

        protected void Click(string button)
        {
            Raise(Get<Control>(button), "OnClick", EventArgs.Empty);
        }

        protected void Scroll(string trackBar, int value)
        {
            var bar = Get<TrackBar>(trackBar);
            // Setting Value alone does not raise Scroll, so OnScroll is raised after the value is
            // in place for the handler to read.
            bar.Value = value;
            Raise(bar, "OnScroll", EventArgs.Empty);
        }

        static object Field(object owner, Type type, string name)
        {
            return type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Runs the action while a timer answers each message box that it shows with the answer given,
        /// and saves the file dialog given, once it shows, as the file given; returns the messages shown.
        /// Reads the fields of Mono's own dialogs.
        /// </summary>
        protected List<string> Answering(DialogResult answer, Action action, FileDialog dialog = null, string file = null)
        {
            var shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop of a message box or dialog opened by action.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // ToList copies the matches first, since setting DialogResult closes the box
                    // and changes OpenForms; boxes already answered are skipped, so each message
                    // is recorded once.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                    {
                        shown.Add((string)Field(box, box.GetType(), "msgbox_text"));
                        box.DialogResult = answer;
                    }
                    if (dialog != null && ((Form)Field(dialog, typeof(FileDialog), "form")).Visible)
                    {
                        ((ComboBox)Field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = file;
                        ((Button)Field(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public void Dispose()
        {
            // The form is closed and disposed before the directory is restored and the folder
            // removed recursively, so nothing still holds the folder.
            Form.Close();
            Form.Dispose();
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(folder, true);
        }
    }
}
