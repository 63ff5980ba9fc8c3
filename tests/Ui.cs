using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Reducer.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: reads and sets their private members, pumps
    /// the message loop, and answers the dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, Any).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        /// <summary>Runs one of Module1's writers (Config_Xml, Config_WR8_Temp) as the start does.</summary>
        public static void Module1(string name) =>
            typeof(Win8Reducer.Form1).Assembly.GetType("Module1").GetMethod(name, Any).Invoke(null, null);

        /// <summary>Closes every window a test left open.</summary>
        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>Pumps the message loop until done() holds; fails after the timeout.</summary>
        public static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("the window did not get there in time");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Once a form that matches opens (a file dialog or a message box, which run their own
        /// loops), act on it from the message loop.
        /// </summary>
        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            waiting.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        static readonly System.Collections.Generic.List<Timer> waiting = new System.Collections.Generic.List<Timer>();

        /// <summary>Stops waiting for dialogs that did not come, so they cannot answer a later test's.</summary>
        public static void Forget()
        {
            foreach (Timer timer in waiting) timer.Dispose();
            waiting.Clear();
        }

        /// <summary>Answers the next file dialog with path, as a user types it and presses Open.</summary>
        public static void AnswerFileDialog(string path) => When(f => f.GetType().Name == "DialogForm", dialog =>
        {
            Control[] all = Flatten(dialog);
            all.OfType<ComboBox>().First(c => c.Text == "" && c.GetType() == typeof(ComboBox)).Text = path;
            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "OK" || b.Text == "Save").PerformClick();
        });

        /// <summary>Presses the button captioned button on the next message box.</summary>
        public static void AnswerMessageBox(string button) =>
            When(f => f.GetType().Name == "MessageBoxForm", box => Flatten(box).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());

        public static Control[] Flatten(Control c) =>
            c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Flatten(k))).ToArray();
    }
}
