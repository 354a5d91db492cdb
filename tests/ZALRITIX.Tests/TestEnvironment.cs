using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZALRITIX.Tests
{
    /// <summary>
    /// Points the per-user data folder at a fresh temporary folder, so tests never touch the
    /// user's own settings, and gives each test a scratch folder.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "zalritix-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "local"));
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string LocalAppData()
        {
            return Path.Combine(Root, "local");
        }
    }

    /// <summary>
    /// Answers the program's modal windows from Application.Idle, once they are up.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>Answers the newest visible form of type T that passes which.</summary>
        public static void WhenShown<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
        {
            EventHandler idle = null;
            idle = (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null) return;
                Application.Idle -= idle;
                answer(form);
            };
            Application.Idle += idle;
        }

        /// <summary>Presses a button of a window (Mono's common dialogs are forms), first typing a file name if given.</summary>
        public static void Press(Form form, string button, string fileName = null)
        {
            var all = new List<Control>();
            for (var queue = new Queue<Control>(new Control[] { form }); queue.Count > 0;)
            {
                Control c = queue.Dequeue();
                all.Add(c);
                foreach (Control child in c.Controls) queue.Enqueue(child);
            }
            if (fileName != null) all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            all.OfType<Button>().First(b => b.Text.Contains(button)).PerformClick();
        }
    }
}
