/*
 * Tests plugin management and program updates through MainWindow, as a user would, against a
 * python3 http.server that serves files the test writes into a temporary folder. UpdateServer runs
 * that server. Each test points Options.Instance at the server's URLs, starts the window through
 * ProgramFolder, calls menu handlers by reflection and answers the boxes that open with
 * ModalAnswerer. InPluginManager runs steps inside the modal plugin manager. The assertions then
 * check the Plugins and Update folders, the log box and the list of loaded hostings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IIIU.Tests
{
    // The update and plugin servers: python3 -m http.server on 127.0.0.1 serving a folder the test fills.
    public class UpdateServer : IDisposable
    {
        /// <summary>
        /// Each server serves its own new temp folder, so files put by one test are not seen by
        /// another.
        /// </summary>
        public readonly string Dir = StandInHost.TempDir();
        public readonly string Url;
        private readonly Process process;

        public UpdateServer()
        {
            // The port is picked the same way as in StandInHost.FreePort: bound on port 0, read
            // back, released.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Url = "http://127.0.0.1:" + port;
            // http.server writes a line to stderr for each request. Stderr is redirected and read
            // asynchronously into an empty handler, so the output stays out of the test console
            // and the pipe does not fill up and block the server.
            process = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port + " --directory \"" + Dir + "\"") { UseShellExecute = false, RedirectStandardError = true });
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            // Polls for up to about ten seconds until the server accepts a connection.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        // Serves a file and answers its URL
        public string Put(string name, byte[] data)
        {
            // A file with the same name is overwritten; the name goes into the URL as given.
            File.WriteAllBytes(Path.Combine(Dir, name), data);
            return Url + "/" + name;
        }

        public string Put(string name, params string[] lines)
        {
            // Lines are joined with "\n" only, with no trailing newline; a test can still end a
            // line with "\r" itself.
            return Put(name, System.Text.Encoding.UTF8.GetBytes(string.Join("\n", lines)));
        }

        public void Dispose()
        {
            try { process.Kill(); } catch { }
        }
    }

    public class UpdateTests
    {
        /// <summary>
        /// Text of the main window's LogBox, where the tests look for the program's messages.
        /// </summary>
        private static string Log(MainWindow w)
        {
            return UI.Find<RichTextBox>(w, "LogBox").Text;
        }

        /// <summary>
        /// Sorted, so the order the plugins were loaded in does not matter.
        /// </summary>
        private static string[] Hostings()
        {
            return PluginControl.Instance.pluginsCollection.Select(p => p.PluginName).OrderBy(n => n).ToArray();
        }

        // Opens the plugin manager from the main window's menu, runs the steps in it while it is shown
        // (the boxes it opens are answered by `answer`), closes it and gives back the captions answered.
        private static List<string> InPluginManager(MainWindow window, Action<PluginManager> steps, Func<Form, DialogResult> answer)
        {
            // Shared with the answerer's callback: started makes sure the steps are queued once,
            // and done lets a later tick close the manager.
            bool started = false, done = false;
            Exception error = null;
            // The plugin manager itself gets None until the steps finish and Cancel afterwards;
            // every other modal box goes to the caller's answer.
            using (ModalAnswerer answerer = new ModalAnswerer(f =>
            {
                if (!(f is PluginManager))
                    return answer(f);
                if (!started)
                {
                    started = true;
                    // BeginInvoke queues the steps to run on the UI thread inside the manager's
                    // own modal loop, so they run while it is shown, and boxes they open are
                    // answered by later ticks. An exception is kept instead of thrown into the
                    // message loop. done is set either way, so the manager still closes.
                    f.BeginInvoke(new Action(() => { try { steps((PluginManager)f); } catch (Exception ex) { error = ex; } done = true; }));
                }
                return done ? DialogResult.Cancel : DialogResult.None;
            }))
            {
                // Returns only after the manager's ShowDialog has ended, that is after the steps
                // have run and Cancel has been answered.
                UI.Call(window, "PluginManagerMenuItem_Click");
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
                return answerer.Captions;
            }
        }

        /// <summary>
        /// New makes a plugin "Mine", Edit renames it "Yours", and Delete removes StandIn after its
        /// confirmation is answered Yes.
        /// </summary>
        [Fact]
        public void PluginManagerNewEditDeleteReloadTheHostingList()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow window = folder.Start();
                InPluginManager(window, pm =>
                {
                    ListBox list = UI.Find<ListBox>(pm, "PluginsList");
                    UI.Call(pm, "NewButton_Click");
                    list.SelectedItem = "Mine";
                    UI.Call(pm, "EditButton_Click");
                    list.SelectedItem = "StandIn";
                    UI.Call(pm, "DeleteButton_Click");
                    Assert.Equal(new object[] { "Yours" }, list.Items.Cast<object>());
                }, f =>
                {
                    EditPlugin editor = f as EditPlugin;
                    if (editor == null)
                        return DialogResult.Yes;
                    // An empty curPluginName marks the editor opened by New, which gets "Mine";
                    // the editor opened by Edit gets "Yours".
                    editor.PluginNameBox.Text = editor.curPluginName == "" ? "Mine" : "Yours";
                    UI.Call(editor, "OkButton_Click");
                    // Whatever OkButton_Click left in DialogResult becomes the answer; None would
                    // keep the editor open for another tick.
                    return editor.DialogResult;
                });

                // Only Yours.xml remains: the renamed plugin leaves no Mine.xml, and StandIn's
                // file is gone after Delete.
                Assert.Equal(new[] { "Yours.xml" }, Directory.GetFiles(folder.PathOf("Plugins")).Select(Path.GetFileName));
                Assert.Equal(new[] { "Yours" }, Hostings());
                // The main window's hosting box shows the one remaining plugin.
                Assert.Equal("Yours", UI.Find<Control>(window, "ImageHostingBox").Text);
            }
        }

        [Fact]
        public void UpdatePluginsPutsTheServedPluginsIntoThePluginsFolderAndTheyLoad()
        {
            using (ProgramFolder folder = new ProgramFolder())
            using (UpdateServer server = new UpdateServer())
            {
                Plugin p = folder.Host.LoadPlugin();
                string[] links = new[] { "One", "Two" }.Select(n =>
                {
                    p.PluginName = n;
                    PluginControl.SavePlugin(p, Path.Combine(server.Dir, n + ".xml"));
                    return server.Url + "/" + n + ".xml";
                }).ToArray();
                // The list mixes an empty line, a link ending in "\r" and a link to a file that is
                // not a plugin, besides the two plugin links.
                Options.Instance.UpdatePluginsLink = server.Put("plugins.txt", links[0], "", links[1] + "\r", server.Put("Readme.txt", "not a plugin"));
                MainWindow window = folder.Start();
                List<string> captions = InPluginManager(window, pm =>
                {
                    UI.Call(pm, "UpdateButton_Click");
                    // After the first update the manager lists the two served plugins beside
                    // StandIn, and nothing from Readme.txt.
                    Assert.Equal(new object[] { "One", "StandIn", "Two" }, UI.Find<ListBox>(pm, "PluginsList").Items.Cast<object>());
                    // http.server answers a file that does not exist with 404, so this second
                    // update fails.
                    Options.Instance.UpdatePluginsLink = server.Url + "/missing.txt";
                    UI.Call(pm, "UpdateButton_Click");
                }, f => DialogResult.OK);

                // In order: the first update's box, the failed update's error box, and last the
                // plugin manager, recorded when it was answered Cancel.
                Assert.Equal(new[] { "Update plugins", "Plugins updating error!", "Plugin manager" }, captions);
                Assert.True(File.Exists(folder.PathOf("Plugins", "One.xml")));
                // The file that is not a plugin is not copied into the Plugins folder.
                Assert.False(File.Exists(folder.PathOf("Plugins", "Readme.txt")));
                Assert.Equal(new[] { "One", "StandIn", "Two" }, Hostings());
            }
        }

        private static string CurrentVersion()
        {
            Version v = typeof(MainWindow).Assembly.GetName().Version;
            return v.Major + "." + v.Minor + "." + v.Build;
        }

        [Fact]
        public void NewerVersionIsOfferedWithItsInformationAndDownloadedIntoTheUpdateFolder()
        {
            using (ProgramFolder folder = new ProgramFolder())
            using (UpdateServer server = new UpdateServer())
            {
                // Two byte patterns (0 to 255 twice, and that reversed), so the files on disk can
                // be told apart and compared byte for byte.
                byte[] updater = Enumerable.Range(0, 512).Select(i => (byte)i).ToArray();
                byte[] program = updater.Reverse().ToArray();
                // The version file's lines are the version, then the URLs of the info text, the
                // updater, the program and one further file.
                Options.Instance.UpdateURL = server.Put("version.txt", "99.0.0", server.Put("info.txt", "What is new: everything"),
                    server.Put("Updater.exe", updater), server.Put("IIIU.exe", program), server.Put("Readme.txt", "read me"));
                MainWindow window = folder.Start();
                // The new-version box is answered Yes and the "Download completed!" box No; the
                // test then waits for "Update cancelled!" in the log.
                using (ModalAnswerer answerer = new ModalAnswerer(f => f.Text == "Download completed!" ? DialogResult.No : DialogResult.Yes))
                {
                    UI.Call(window, "CheckForUpdatesMenuItem_Click");
                    // Pumps messages until the log shows that the update was declined after the
                    // download.
                    UI.WaitFor(() => Log(window).Contains("Update cancelled!"));
                    Assert.Equal(new[] { "A new version (99.0.0) is available!", "Download completed!" }, answerer.Captions);
                }
                // The updater lands in the program folder itself and the other files in its Update
                // folder, with the info text saved as Info.txt.
                Assert.Equal(updater, File.ReadAllBytes(folder.PathOf("Updater.exe")));
                Assert.Equal(program, File.ReadAllBytes(folder.PathOf("Update", "IIIU.exe")));
                Assert.Equal("read me", File.ReadAllText(folder.PathOf("Update", "Readme.txt")));
                Assert.Equal("What is new: everything", File.ReadAllText(folder.PathOf("Update", "Info.txt")));
                Assert.Contains("Downloading of a new version (99.0.0) completed!", Log(window));
                File.Delete(folder.PathOf("Updater.exe"));
            }
        }

        [Fact]
        public void CheckAtStartFindsTheSameVersionUpToDateAndAShortListIsAnError()
        {
            using (ProgramFolder folder = new ProgramFolder())
            using (UpdateServer server = new UpdateServer())
            {
                string info = server.Put("info.txt", "nothing");
                // The served version equals the running one, and each of the three remaining lines
                // is the same info URL. CheckForUpdate makes the window check as it starts.
                Options.Instance.UpdateURL = server.Put("same.txt", CurrentVersion(), info, info, info);
                Options.Instance.CheckForUpdate = true;
                MainWindow window = folder.Start();
                UI.WaitFor(() => Log(window).Contains("Program is up-to-date!"));

                // a minor number of two digits is a number, not digits to join: 0.12 is older than 1.0.0
                Options.Instance.UpdateURL = server.Put("older.txt", "0.12", info, info, info);
                using (new ModalAnswerer(f => DialogResult.No))
                {
                    UI.Call(window, "CheckForUpdatesMenuItem_Click");
                    // Splitting on the message gives three parts when it appears twice: once from
                    // the check at start and once from this check.
                    UI.WaitFor(() => Log(window).Split(new[] { "Program is up-to-date!" }, StringSplitOptions.None).Length == 3);
                }
                // No new-version message is logged for 0.12.
                Assert.DoesNotContain("A new version (0.12) is available!", Log(window));

                // Only three lines, one fewer than the files above.
                Options.Instance.UpdateURL = server.Put("short.txt", "99.0.0", info, info);
                UI.Call(window, "CheckForUpdatesMenuItem_Click");
                UI.WaitFor(() => Log(window).Contains("Check for update error!\nNot enough info for update!"));
                // The failed check leaves no Update folder behind.
                Assert.False(Directory.Exists(folder.PathOf("Update")));
            }
        }

        [Fact]
        public void UpdateLogIsReportedAtStartAndTheFolderRemoved()
        {
            // Runs once with a log containing "successfully" and once with a log that does not.
            foreach (string log in new[] { "Update finished successfully", "Could not replace IIIU.exe" })
            {
                using (ProgramFolder folder = new ProgramFolder())
                {
                    Directory.CreateDirectory(folder.PathOf("Update"));
                    // An Update folder holding Update.log is present before the window starts.
                    File.WriteAllText(folder.PathOf("Update", "Update.log"), log);
                    string text = Log(folder.Start());
                    // A log containing "successfully" gives the success message; any other log is
                    // quoted in full after the error message.
                    Assert.Contains(log.Contains("successfully") ? "Update successfully completed!" : "Update completed with errors!\nSee log for details:\n" + log, text);
                    // In both cases the Update folder is gone once the window has started.
                    Assert.False(Directory.Exists(folder.PathOf("Update")));
                }
            }
        }
    }
}
