using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Timelapse.Tests
{
    // Reaches the designer's private controls and handlers, pumps messages and answers message boxes, as a user would.
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);

        public static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        public static bool PumpUntil(Func<bool> done, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        // Runs the action and, when it opens a dialog of type T, answers it as a user would.
        public static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        // Runs the action and answers the file dialog it opens with a path, typed in and confirmed as a user would.
        public static void AnswerFile(FileDialog dialog, string path, Action action)
        {
            // Mono's dialog opens in the folder it last showed, which an earlier test may have deleted; it then never closes
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = (Form)typeof(FileDialog).GetField("form", Any).GetValue(dialog);
                if (form != null && form.Visible)
                {
                    timer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        // Runs the action and closes every message box it shows; returns "caption: text" of each.
        public static List<string> MessageBoxes(Action action)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    seen.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", Any)?.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }
    }
}
