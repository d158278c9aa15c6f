using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cet2010.Tests
{
    /// <summary>
    /// Drives the forms as a user would: shows them under an owner like the main window, clicks their
    /// controls, answers their message boxes, and closes every form after each test.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        protected readonly Form Main = new Form();

        protected Ui()
        {
            Main.Show();
        }

        protected T Open<T>(T form) where T : Form
        {
            form.Owner = Main;
            form.ShowInTaskbar = false;
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Form form, string name)
        {
            Control c = form.Controls.Find(name, true).Single();
            c.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        protected static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Runs act and answers each dialog that it shows with answer, returning what read finds in each.
        /// </summary>
        protected static List<string> Dialogs(Action act, Func<Form, string> read, DialogResult answer = DialogResult.OK)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    seen.Add(read(dialog));
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            act();
            timer.Dispose();
            return seen;
        }

        /// <summary>
        /// The message boxes that act shows, as "caption: text".
        /// </summary>
        protected static List<string> Messages(Action act, DialogResult answer = DialogResult.OK)
        {
            return Dialogs(act, box => box.Text + ": " + Field(box, "msgbox_text"), answer);
        }

        protected IEnumerable<T> Screens<T>() where T : Form
        {
            return Main.OwnedForms.OfType<T>().Where(f => f.Visible);
        }

        protected static void WaitFor(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Application.DoEvents();
        }
    }
}
