using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IIIU.Tests
{
    // A fresh program folder (the tests' own base folder) with the stand-in plugin in its Plugins folder.
    public class ProgramFolder : IDisposable
    {
        /// <summary>
        /// Trailing separators are trimmed so that Path.Combine, and the domain setup that adds
        /// exactly one separator back, work from the same root.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        public readonly StandInHost Host = new StandInHost();
        public MainWindow Window;

        /// <summary>
        /// Deletes the files and folders that a run of the program leaves in its folder;
        /// File.Delete is silent when a file is absent, while folders are checked first because
        /// Directory.Delete would throw.
        /// </summary>
        public ProgramFolder()
        {
            foreach (string f in new[] { "Settings.xml", "bad_Settings.xml", "RecentFiles.xml", "UploadedLinks.xml" })
                File.Delete(Path.Combine(Dir, f));
            foreach (string d in new[] { "Templates", "Plugins", "Languages", "Update", "Temp" })
                if (Directory.Exists(Path.Combine(Dir, d)))
                    Directory.Delete(Path.Combine(Dir, d), true);
            // Mono's file dialog opens where it was used last (~/.mono/mwf_config): a folder that is gone stops it,
            // and pictures (as in the temp folder) can hang its preview thread
            Type dialogConfig = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            // The configuration type is looked up by name; where the runtime has no such type
            // GetType returns null and the step is skipped.
            if (dialogConfig != null)
                dialogConfig.GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Dir });
            // Fresh singletons keep state from earlier tests out, and with ConfirmExit off a Close
            // finishes without a confirmation box.
            Options.Instance = new Options();
            Options.Instance.ConfirmExit = false;
            RecentFiles.Instance = new RecentFiles();
            PluginControl.Instance = new PluginControl();
            Directory.CreateDirectory(Path.Combine(Dir, "Plugins"));
            File.WriteAllText(Path.Combine(Dir, "Plugins", "StandIn.xml"),
                File.ReadAllText(Path.Combine(StandInHost.RepoDirectory, "stubs", "StandIn.xml")).Replace("<string>8642</string>", "<string>" + Host.Port + "</string>"));
        }

        public string PathOf(params string[] parts)
        {
            return Path.Combine(new[] { Dir }.Concat(parts).ToArray());
        }

        // The window as Program.Main starts it, on this thread
        public MainWindow Start()
        {
            Window = new MainWindow();
            Window.Show();
            return Window;
        }

        /// <summary>
        /// The window is disposed only if the test has not already closed it; resetting
        /// Options.Instance afterwards hands the next test defaults.
        /// </summary>
        public void Dispose()
        {
            if (Window != null && !Window.IsDisposed)
                Window.Dispose();
            Host.Dispose();
            Options.Instance = new Options();
        }
    }

    // The program in an application domain of its own, whose folder ends with a separator as when it
    // runs alone; Program.Main runs on a thread of that domain and the test reads its window from there.
    public class RunningProgram : MarshalByRefObject
    {
        /// <summary>
        /// The thread that runs the entry point; Close joins it to learn whether Main returned.
        /// </summary>
        private Thread thread;

        public void Start()
        {
            // Invoking the entry point blocks this thread until Main returns, which is why it
            // needs a thread of its own.
            thread = new Thread(() => typeof(MainWindow).Assembly.EntryPoint.Invoke(null, new object[0]));
            thread.Start();
            // Start returns only after the static window exists and has a handle, since every
            // Invoke below needs one.
            UI.WaitFor(() => MainWindow.myMainWindow != null && MainWindow.myMainWindow.IsHandleCreated);
        }

        private object OnWindow(Func<object> f)
        {
            // Control.Invoke runs f on the program's own UI thread and blocks until it returns, so
            // each accessor below returns a value computed on the right thread inside the other
            // domain.
            return MainWindow.myMainWindow.Invoke(f);
        }

        public string Text(string control)
        {
            return (string)OnWindow(() => UI.Find<Control>(MainWindow.myMainWindow, control).Text);
        }

        public string Item(string list, int row, int column)
        {
            return (string)OnWindow(() => UI.Find<ListView>(MainWindow.myMainWindow, list).Items[row].SubItems[column].Text);
        }

        public int Width
        {
            get { return (int)OnWindow(() => MainWindow.myMainWindow.Width); }
        }

        public System.Drawing.Point Location
        {
            get { return (System.Drawing.Point)OnWindow(() => MainWindow.myMainWindow.Location); }
        }

        /// <summary>
        /// The width is set just before Close so the test can check that closing saves the current
        /// size; Join waits up to 20 seconds and reports whether Main returned.
        /// </summary>
        public bool Close(int width)
        {
            OnWindow(() => { MainWindow.myMainWindow.Width = width; MainWindow.myMainWindow.Close(); return null; });
            return thread.Join(20000);
        }
    }

    public class MainWindowTests
    {
        [Fact]
        public void StartBringsBackTheLastRunAndClosingSavesIt()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                // Settings of an earlier run: remember size and position, a test language and a
                // window geometry, all of which a start should apply.
                Options saved = new Options();
                saved.ConfirmExit = false;
                saved.CurrentLanguage = "Test.ulng";
                saved.RememberSizeAndPosition = true;
                saved.Width = 900;
                saved.Height = 700;
                saved.LocX = 37;
                saved.LocY = 41;
                OptionsControl.SaveSettings(saved, folder.PathOf("Settings.xml"));
                Directory.CreateDirectory(folder.PathOf("Languages"));
                // A one-entry language file whose Main Window section renames the Add Files button
                // to "Files, please".
                File.WriteAllLines(folder.PathOf("Languages", "Test.ulng"), new[] { "[Language]Test", "[Author]-", "[Version]1", "[Main Window]", "<Add Files", ">Files, please" });
                RecentFiles recent = new RecentFiles();
                // Field 0 is the path and the last field a list marker; the W row is expected back
                // in the wait list and the C row in the completed list, with its field 7 link in
                // column 7.
                recent.RecentFilesList.Add(new[] { "/tmp/a.jpg", "Set A", "1", "Wait", "StandIn", "", "0", "", "", "", "True", "W" });
                recent.RecentFilesList.Add(new[] { "/tmp/b.jpg", "Set A", "1", "Done", "StandIn", "", "0", "http://i/b", "http://p/b", "", "False", "C" });
                RecentFilesControl.SaveRecentFiles(recent, folder.PathOf("RecentFiles.xml"));

                // CreateInstanceAndUnwrap returns a proxy, so each call on program runs inside the
                // new domain, with its own copies of every static field.
                AppDomain domain = AppDomain.CreateDomain("III Uploader", null, new AppDomainSetup { ApplicationBase = ProgramFolder.Dir + Path.DirectorySeparatorChar });
                RunningProgram program = (RunningProgram)domain.CreateInstanceAndUnwrap(typeof(RunningProgram).Assembly.FullName, typeof(RunningProgram).FullName);
                program.Start();
                // Waits for the plugin to load and for the hosting box to show it, so the checks
                // below do not race the start-up.
                UI.WaitFor(() => program.Text("LogBox").Contains("1 plugins loaded!") && program.Text("ImageHostingBox") == "StandIn");

                Assert.Equal("Files, please", program.Text("AddFilesButton"));
                Assert.Equal(900, program.Width);
                Assert.Equal(new System.Drawing.Point(37, 41), program.Location);
                // Start writes the two default templates into the Templates folder that the
                // fixture deleted.
                Assert.True(File.Exists(folder.PathOf("Templates", "Forum(default).tpl")));
                Assert.True(File.Exists(folder.PathOf("Templates", "HTML.tpl")));
                Assert.Equal("/tmp/a.jpg", program.Item("WaitLinksList", 0, 0));
                Assert.Equal("http://i/b", program.Item("CompletedLinksList", 0, 7));

                // Closing at width 950 must save that width and the recent files, and unloading
                // the domain discards the program's statics before the files are read back here.
                Assert.True(program.Close(950));
                AppDomain.Unload(domain);
                Options back = null;
                OptionsControl.LoadSettings(ref back, folder.PathOf("Settings.xml"));
                Assert.Equal(950, back.Width);
                RecentFiles recentBack = null;
                RecentFilesControl.LoadRecentFiles(ref recentBack, folder.PathOf("RecentFiles.xml"));
                // Rows are compared by path plus list marker, so each file must come back on the
                // same list and in the same order.
                Assert.Equal(recent.RecentFilesList.Select(r => r[0] + r[11]), recentBack.RecentFilesList.Select(r => r[0] + r[11]));

                // A bad Settings.xml, unreadable, then with a value out of range: the box and the close leave the lists of the last run as they were
                File.WriteAllText(folder.PathOf("Settings.xml"), "this is not xml {");
                // These settings, with 99 concurrent uploads, are written after the first pass and
                // read by the second.
                saved.ConcurrentUploads = 99;
                // The first pass meets the unparsable file and the second the out-of-range value;
                // each start must show exactly one box with the expected caption and then dispose
                // the window.
                foreach (string caption in new[] { "Loading settings from XML error!", "Main settings error!" })
                {
                    using (ModalAnswerer answers = new ModalAnswerer())
                    {
                        MainWindow window = folder.Start();
                        // Start runs on this thread, so the window has to close itself once the
                        // error box is answered.
                        UI.WaitFor(() => window.IsDisposed);
                        Assert.Equal(new[] { caption }, answers.Captions);
                    }
                    // Reloading after each failed start shows the recent files were not rewritten
                    // by it.
                    RecentFilesControl.LoadRecentFiles(ref recentBack, folder.PathOf("RecentFiles.xml"));
                    Assert.Equal(recent.RecentFilesList.Select(r => r[0] + r[11]), recentBack.RecentFilesList.Select(r => r[0] + r[11]));
                    OptionsControl.SaveSettings(saved, folder.PathOf("Settings.xml"));
                }
                // A bad settings file is expected to be set aside under the name bad_Settings.xml.
                Assert.True(File.Exists(folder.PathOf("bad_Settings.xml")));
            }
        }
    }
}
