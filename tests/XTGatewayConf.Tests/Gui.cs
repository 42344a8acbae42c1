using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using XTGatewayConf;
using Xunit;

// All tests run one at a time, on the one STA thread that holds the program's mutex
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XTGatewayConf.Tests
{
    /// <summary>
    /// Runs a test's body on the UI thread, in a working folder of its own laid out as stubs/run
    /// lays it out, with TEMP pointing at it and stubs/ first on PATH. Message boxes are answered
    /// with Answer and their caption and text kept in Messages. Forms started are closed after.
    /// </summary>
    static class Gui
    {
        public const string LogDir = @"c:\TorbetorLogs\XTGateway\";

        private static BlockingCollection<Action> s_work = new BlockingCollection<Action>();
        private static List<Main> s_started = new List<Main>();

        public static List<string> Messages = new List<string>();
        public static DialogResult Answer;
        public static string Folder;

        static Gui()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));

            Thread ui = new Thread(() =>
            {
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
                answer.Interval = 100;
                answer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Messages.Add(box.Text + ": " + Field<string>(box, "msgbox_text"));
                        box.DialogResult = Answer;
                    }
                };
                answer.Start();
                foreach (Action work in s_work.GetConsumingEnumerable())
                {
                    work();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            s_work.Add(() =>
            {
                try
                {
                    Folder = Path.Combine(Path.GetTempPath(), "XTGatewayConf.Tests", Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(Path.Combine(Folder, LogDir));
                    foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.xml"))
                    {
                        File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
                    }
                    Environment.CurrentDirectory = Folder;
                    File.WriteAllText(Path.Combine(LogDir, "users.log"), "");
                    Process.Start("ln", "-s '" + LogDir + "/users.log' '" + LogDir + "users.log'").WaitForExit();
                    Environment.SetEnvironmentVariable("TEMP", Folder);
                    Messages.Clear();
                    Answer = DialogResult.Yes;
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    Answer = DialogResult.Yes;
                    foreach (Main main in s_started)
                    {
                        Stop(main);
                    }
                    s_started.Clear();
                    Directory.Delete(Folder, true);
                    done.Set();
                }
            });
            done.WaitOne();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Starts the program's form as Program.Main does and waits until it is shown
        public static Main Start(bool minimized = false)
        {
            Main main = new Main(minimized);
            s_started.Add(main);
            main.Show();
            Pump(500);
            return main;
        }

        // Closes the form through its own Close, answering Yes, and waits for its status thread
        public static void Stop(Main main)
        {
            if (!main.IsDisposed)
            {
                main.Close();
            }
            Assert.True(Field<Thread>(main, "statusThread").Join(5000), "status thread still running");
        }

        public static void Pump(int milliseconds)
        {
            Until(() => false, milliseconds, false);
        }

        // Handles the UI thread's messages until the condition holds, for at most milliseconds
        public static void Until(Func<bool> condition, int milliseconds = 3000, bool mustHold = true)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    Assert.False(mustHold, "condition not reached in " + milliseconds + " ms");
                    return;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // Raises a control event as the control itself does, through its protected On method
        public static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }
    }
}
