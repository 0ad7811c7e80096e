using System;
using System.IO;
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
        readonly string folder = Path.Combine(Path.GetTempPath(), "syrevia-" + Guid.NewGuid().ToString("N"));
        protected readonly MainForm Form;

        protected FormTest()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Load Cells", "Coefficient Files"));
            WriteCell("cellA", "N\n1,0.5\n0,2\n0,0\n0,0\n0,0\n0,0\n");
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
            var field = typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic);
            return (T)field.GetValue(Form);
        }

        protected void Raise(object component, string onEvent, EventArgs e)
        {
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
            bar.Value = value;
            Raise(bar, "OnScroll", EventArgs.Empty);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(folder, true);
        }
    }
}
