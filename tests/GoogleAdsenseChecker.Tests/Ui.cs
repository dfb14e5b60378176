using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GoogleAdsenseChecker.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived en-US UI thread, pumps its messages while waiting, and
    /// answers the message boxes that the program opens, keeping their texts.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            // The test runner's threads wait on this one; the workers and web requests of the
            // program must not wait for the pool to grow.
            ThreadPool.SetMinThreads(16, 16);
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) => answerMessageBoxes();
                closer.Start();
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            queue.Add(() =>
            {
                try
                {
                    Messages.Clear();
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            });
            if (!done.WaitOne(TimeSpan.FromMinutes(3)))
            {
                throw new TimeoutException("The test body did not end within 3 minutes.");
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds; false after the timeout.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// The text of the newest tray balloon still showing, or null.
        /// </summary>
        public static string Balloon()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").Select(f => f.Text).LastOrDefault();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Answers No to each message box, keeping its text, and closes any other modal dialog,
        /// keeping its caption and the texts of its labels.
        /// </summary>
        private static void answerMessageBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                Messages.Add(form.GetType().Name == "MessageBoxForm" ? Field<string>(form, "msgbox_text")
                    : string.Join("|", new[] { form.Text }.Concat(form.Controls.OfType<Label>().Select(l => l.Text))));
                form.DialogResult = DialogResult.No;
            }
        }
    }
}
