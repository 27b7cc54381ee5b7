/*
 * Runs every UI call of the tests on one background STA thread with its own message loop, started
 * once by the static constructor, and blocks the test thread until each call returns. A hidden
 * form made on that thread is the Invoke target. A 100 ms timer on the same thread closes any form
 * of type MessageBoxForm and records its string fields in Messages, so tests can wait for a text.
 * Parallel tests are disabled for the assembly, so only one test drives the shared forms at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace 三电极熔接系统.Tests
{
    /// <summary>
    /// One UI thread for all tests: forms are created and clicked there, while the test thread
    /// waits. Message boxes are closed as they appear and their texts kept in Messages.
    /// </summary>
    public static class TestUi
    {
        /// <summary>
        /// Both the timer on the UI thread and the test thread use this list, so every access locks
        /// it.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        private static readonly Form pump;

        static TestUi()
        {
            var ready = new ManualResetEvent(false);
            Form created = null;
            var thread = new Thread(() =>
            {
                created = new Form { ShowInTaskbar = false };
                // Reading Handle creates the window handle, which Invoke needs, without the form
                // ever being shown.
                IntPtr handle = created.Handle;
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
                // Invokes sent after this point wait in the queue until Application.Run starts
                // pumping.
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            pump = created;
        }

        public static T Run<T>(Func<T> func)
        {
            // Invoke blocks until func has run on the UI thread, and exceptions it throws surface
            // on the test thread.
            return (T)pump.Invoke(func);
        }

        public static void Run(Action action)
        {
            pump.Invoke(action);
        }

        /// <summary>Clicks without waiting, for handlers that may open a modal box.</summary>
        public static void Click(Control form, string name)
        {
            // BeginInvoke returns at once, so the test thread can keep polling while a modal box
            // blocks the handler. The timer still ticks inside the modal loop and closes the box.
            pump.BeginInvoke(new Action(() => ((Button)Find(form, name)).PerformClick()));
        }

        public static Control Find(Control form, string name)
        {
            // Single throws if the name is missing or appears twice anywhere under the form.
            return form.Controls.Find(name, true).Single();
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                // The condition runs on the UI thread about every 50 ms. WaitFor returns true at
                // the first success and false after the timeout.
                if (Run(condition))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        public static int MessageCount()
        {
            lock (Messages)
            {
                return Messages.Count;
            }
        }

        /// <summary>Waits for a message holding text among those after the first since.</summary>
        public static bool WaitForMessage(string text, int timeoutMs = 20000, int since = 0)
        {
            // Passing since as MessageCount() taken before an action ignores older messages.
            return WaitFor(() => { lock (Messages) { return Messages.Skip(since).Any(m => m.Contains(text)); } }, timeoutMs);
        }

        private static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only forms of the type named MessageBoxForm are closed; every other form is left
                // open.
                if (f.GetType().Name != "MessageBoxForm")
                {
                    continue;
                }
                // All private instance string fields are joined with spaces, so a text matches if
                // any of them contains it.
                string text = string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(f)));
                lock (Messages)
                {
                    Messages.Add(text);
                }
                f.Close();
            }
        }
    }
}
