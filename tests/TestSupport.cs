/*
 * Helpers shared by the UI tests. StandInHost runs a python3 image-host script on a free loopback
 * port and waits until it accepts connections. UI reaches controls, private handlers and fields of
 * the windows by reflection, and pumps messages while a test waits. ModalAnswerer polls the open
 * forms on a WinForms timer and answers modal windows. Tests run one at a time, so the static
 * state these helpers touch, such as Plugin.Instance and the open-forms list, is never used by two
 * tests at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IIIU.Tests
{
    // Starts the image-host stand-in (stubs/imagehost.py) on a free port of 127.0.0.1.
    public class StandInHost : IDisposable
    {
        /// <summary>
        /// Worked out once, when the type is first used, by FindRepo walking up from the test
        /// binaries' folder.
        /// </summary>
        public static readonly string RepoDirectory = FindRepo();
        public readonly int Port;
        private readonly Process process;

        /// <summary>
        /// Starts the script with the port and a new temp folder as arguments. It then polls for up
        /// to about ten seconds (100 tries, 100 ms apart) until a TCP connect succeeds. If no
        /// connect ever succeeds, the constructor still returns without an error.
        /// </summary>
        public StandInHost()
        {
            Port = FreePort();
            // The script path and the folder are quoted so a path with spaces stays one argument;
            // with UseShellExecute off, python3 runs as a direct child process that Dispose can
            // kill.
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(RepoDirectory, "stubs", "imagehost.py") + "\" " + Port + " \"" + TempDir() + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                // A connect that succeeds shows the server is listening; the client is closed at
                // once and the constructor returns.
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public string Url { get { return "http://127.0.0.1:" + Port; } }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port, which is read back and then released
        /// for the caller to use.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // The stand-in plugin, loaded as the main window loads plugins
        public Plugin LoadPlugin()
        {
            // Loads StandIn.xml from the repository's stubs folder into the shared Plugin.Instance
            // and returns whatever PluginControl left there.
            PluginControl.LoadPlugin(ref Plugin.Instance, Path.Combine(RepoDirectory, "stubs", "StandIn.xml"));
            return Plugin.Instance;
        }

        public static string TempDir()
        {
            // Each call makes a new folder named with a GUID in "N" form (32 hex digits, no
            // dashes); nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "iiiu-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Trailing separators are trimmed before each step up because GetDirectoryName of a path
        /// ending in a separator gives back that same path. If no ancestor has a stubs folder,
        /// GetDirectoryName ends at null and Path.Combine throws.
        /// </summary>
        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
            return dir;
        }

        public void Dispose()
        {
            // Any exception from Kill, such as a process that already exited, is swallowed so
            // disposal does not throw.
            try { process.Kill(); } catch { }
        }
    }

    // Reaches the windows as a user would: controls by name, their handlers, and modal boxes answered.
    public static class UI
    {
        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches the whole tree below root and takes the first match; a missing name throws
            // IndexOutOfRangeException and a wrong type throws InvalidCastException.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Finds a public or private instance method by name, usually an event handler. If no
            // arguments are given and the method takes two, it passes (null, EventArgs.Empty), so
            // Call(window, "X_Click") works. Exceptions from the method arrive wrapped in
            // TargetInvocationException.
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            return m.Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            Type t = target.GetType();
            // Walks up the base types because GetField does not return private fields declared on
            // a base class; if no type has the field, t becomes null and the loop throws.
            while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        // Mono's file dialog window: the names typed into its file-name box, then Open/Save; the folder dialog its OK
        public static void ChooseFile(Form dialogWindow, string names)
        {
            // The dialog window's owner field points back to the CommonDialog that opened it; a
            // folder dialog is only confirmed.
            CommonDialog dialog = Field<CommonDialog>(dialogWindow, "owner");
            if (dialog is FolderBrowserDialog)
                Field<Button>(dialog, "okButton").PerformClick();
            else
            {
                // Setting the combo box text stands in for typing.
                Field<ComboBox>(dialog, "fileNameComboBox").Text = names;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            }
        }

        // Files and folders dropped as the shell drops them
        public static DragEventArgs Drop(params string[] paths)
        {
            // FileDrop data holds the paths as a string array, the way a shell drag does; key
            // state and position are zero, and Copy is both allowed and chosen.
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        public static void WaitFor(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Pumps the message queue with DoEvents about every 20 ms, so timers, BeginInvoke
            // callbacks and handlers run on this thread while it waits. After the deadline the
            // condition is checked once more, and the test fails with "timed out" if it is still
            // false.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        public static string MakeFile(string dir, string name, int size)
        {
            string path = Path.Combine(dir, name);
            byte[] data = new byte[size];
            // The generator is seeded with the size, so equal sizes give equal bytes; two
            // 3011-byte files have the same content.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(path, data);
            return path;
        }
    }

    // Answers each modal window that opens while it lives: the handler gets the window and says what
    // to answer, None for not yet (message boxes are answered Yes unless it says otherwise); the captions are kept.
    public class ModalAnswerer : IDisposable
    {
        /// <summary>
        /// Titles of the answered windows, in answer order; a window whose handler returned None is
        /// not recorded.
        /// </summary>
        public readonly List<string> Captions = new List<string>();
        private readonly Func<Form, DialogResult> answer;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Forms already answered, so a form that is still open after its answer is not answered
        /// again.
        /// </summary>
        private readonly List<Form> seen = new List<Form>();

        public ModalAnswerer(Func<Form, DialogResult> answer = null)
        {
            // Without a handler, every modal window is answered Yes. The WinForms timer ticks on
            // the UI thread, and only while a message loop runs: inside a ShowDialog, or while
            // WaitFor calls DoEvents.
            this.answer = answer ?? (f => DialogResult.Yes);
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            // OpenForms is copied first because the handler may open or close forms during the
            // loop.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (f.Modal && f.Visible && !seen.Contains(f))
                {
                    DialogResult result = answer(f);
                    // None leaves the form for a later tick, where the handler is asked again.
                    if (result == DialogResult.None)
                        continue;
                    seen.Add(f);
                    Captions.Add(f.Text);
                    // Setting DialogResult on a modal form ends its ShowDialog with that result.
                    f.DialogResult = result;
                }
            }
        }

        public void Dispose()
        {
            // Disposing the timer stops the answering; forms that are still open stay open.
            timer.Dispose();
        }
    }
}
