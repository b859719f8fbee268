using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace solsaLia.Tests
{
    /// <summary>
    /// Runs the screens' tests on one UI thread (Xvfb gives the display), answers the dialogs they
    /// open, and finds controls by name.
    /// </summary>
    public class ui_fixture : feed_fixture
    {
        private Control m_invoker;
        private Exception m_handler_error;

        public ui_fixture()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                // An exception in an event handler would otherwise open Mono's error dialog and
                // wait on it; the test that caused it fails instead.
                Application.ThreadException += (s, e) => m_handler_error = e.Exception;
                m_invoker = new Control();
                m_invoker.CreateControl();
                ready.Set();
                Application.Run();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ready.WaitOne();
        }

        public void run(Action body)
        {
            Exception error = null;
            m_handler_error = null;
            m_invoker.Invoke((MethodInvoker)delegate
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        f.Dispose();
                }
            });
            error = error ?? m_handler_error;
            if (error != null)
                throw new Exception(error.Message, error);
        }
    }

    [CollectionDefinition("ui")]
    public class ui_collection : ICollectionFixture<ui_fixture>
    {
    }

    public static class ui
    {
        /// <summary>
        /// Answers the next modal dialogs, one step each, in the order they open; a step returns
        /// the DialogResult that closes its dialog.
        /// </summary>
        public static void answer(params Func<Form, DialogResult>[] steps)
        {
            Queue<Func<Form, DialogResult>> queue = new Queue<Func<Form, DialogResult>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 30;
            timer.Tick += delegate
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (dlg == null)
                    return;
                seen.Add(dlg);
                Func<Form, DialogResult> step = queue.Dequeue();
                if (queue.Count == 0)
                    timer.Stop();
                DialogResult res = step(dlg);
                if (res != DialogResult.None)
                    dlg.DialogResult = res;
            };
            timer.Start();
        }

        /// <summary>
        /// An InputBox answer: the texts typed, then OK.
        /// </summary>
        public static Func<Form, DialogResult> type(params string[] texts)
        {
            return f =>
            {
                for (int i = 0; i < texts.Length; i++)
                    find<TextBox>(f, "valueTxt" + i).Text = texts[i];
                return DialogResult.OK;
            };
        }

        public static Func<Form, DialogResult> close(DialogResult res)
        {
            return f => res;
        }

        public static T find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// A folder laid as the program's output folder: bin/Debug beside a copy of the seeds in xml/.
        /// The current directory moves there, as the program is started from it.
        /// </summary>
        public static string seed_folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(dir, "bin", "Debug"));
            Directory.CreateDirectory(Path.Combine(dir, "xml"));
            foreach (string f in Directory.GetFiles(Path.Combine(feed_fixture.root, "solsaLia", "xml")))
                File.Copy(f, Path.Combine(dir, "xml", Path.GetFileName(f)));
            Environment.CurrentDirectory = Path.Combine(dir, "bin", "Debug");
            return dir;
        }
    }
}
