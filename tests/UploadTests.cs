using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace IIIU.Tests
{
    // Uploads, retries, timers, uploaded links, the tray and exit through the real MainWindow and the image-host stand-in.
    public class UploadTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own program folder and
        /// window.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();
        private readonly MainWindow window;
        /// <summary>
        /// Temp folder for the dropped files; each set gets a subfolder here.
        /// </summary>
        private readonly string files = StandInHost.TempDir();

        public UploadTests()
        {
            // myUploadedLinks is static, so it outlives the test that opened it; an instance that
            // is already disposed is cleared before the window starts.
            if (UploadedLinks.myUploadedLinks != null && UploadedLinks.myUploadedLinks.IsDisposed)
                UploadedLinks.myUploadedLinks = null; // left by a test that disposed it unclosed
            window = folder.Start();
            // Set after the window starts: one retry and no pause, unless a test raises them.
            Options.Instance.MaximumRetries = 1;
            Options.Instance.PauseBetweenRetries = 0;
        }

        public void Dispose()
        {
            // The finally block makes sure the folder is disposed even if closing the links window
            // or cancelling throws.
            try
            {
                if (UploadedLinks.myUploadedLinks != null)
                    UploadedLinks.myUploadedLinks.Close();
                // An upload still running is cancelled and waited for before the folder goes away.
                if (!window.IsDisposed && window.Uploading)
                {
                    UI.Call(window, "CancelUpload");
                    UI.WaitFor(() => !window.Uploading);
                }
                if (Directory.Exists(folder.PathOf("Uploaded Links")))
                    Directory.Delete(folder.PathOf("Uploaded Links"), true);
            }
            finally
            {
                folder.Dispose();
            }
        }

        private ListView List(string name)
        {
            return UI.Find<ListView>(window, name);
        }

        private string[] Column(string list, int column)
        {
            // Column 0 holds the file path and column 3 the status or reason; columns 8 and 9 hold
            // the image and thumbnail links, as the tests below read them.
            return List(list).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        private string Log
        {
            get { return window.LogBox.Text; }
        }

        // Files dropped on the wait list: each takes the name of its folder as set name
        private string[] Drop(params string[] names)
        {
            // Each name is "Set/file"; the set folder is made and a file of 3000 bytes plus the
            // name's length is written, so "Set A/a.jpg" (11 characters) gives 3011 bytes.
            string[] paths = names.Select(n =>
            {
                Directory.CreateDirectory(Path.Combine(files, Path.GetDirectoryName(n)));
                return UI.MakeFile(files, n, 3000 + n.Length);
            }).ToArray();
            // The drop handler gets the window as sender and a shell-style FileDrop of the full
            // paths.
            UI.Call(window, "WaitLinksList_DragDrop", window, UI.Drop(paths));
            return paths;
        }

        // Upload clicked and waited for; the retry dialog is answered No unless the answer says otherwise
        private ModalAnswerer Upload(Func<Form, DialogResult> answer = null)
        {
            // The answerer is returned still running, so the caller can read Captions and then
            // dispose it.
            ModalAnswerer modal = new ModalAnswerer(answer ?? (f => f is ReTryDialog ? DialogResult.No : DialogResult.Yes));
            UI.Call(window, "UploadButton_Click");
            WaitForEnd();
            return modal;
        }

        private void WaitForEnd()
        {
            // Both must hold: the upload flag is off and the Upload button is enabled again.
            UI.WaitFor(() => !window.Uploading && UI.Find<Button>(window, "UploadButton").Enabled);
        }

        // An upload that keeps retrying: the stand-in is gone and the pause is long
        private void StartHangingUpload(params string[] names)
        {
            // With the host gone every attempt fails, and with 100 retries one second apart the
            // files stay in Active. The wait ends once every file's status starts with "Retry #".
            folder.Host.Dispose();
            Options.Instance.MaximumRetries = 100;
            Options.Instance.PauseBetweenRetries = 1000;
            Drop(names);
            UI.Call(window, "UploadButton_Click");
            UI.WaitFor(() => Column("ActiveLinksList", 3).Count(s => s.StartsWith("Retry #")) == names.Length);
        }

        private static string[] SetNames(string xmlFile)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(xmlFile);
            // Sums up a links file as "name:count" for each set; a set "Set A" with two file
            // elements gives "Set A:2".
            return xml.SelectNodes("/sets/set").Cast<XmlElement>().Select(s => s.GetAttribute("name") + ":" + s.SelectNodes("file").Count).ToArray();
        }

        // The timer dialog of the Set timer menu, answered with the given choice
        private void SetTimer(bool start, int minutes, DialogResult answer)
        {
            // The handler casts every modal form to TimerSettings, so this works only while the
            // timer dialog is the one box that opens; all its settings and the answer are given in
            // one tick.
            using (new ModalAnswerer(f =>
            {
                TimerSettings t = (TimerSettings)f;
                (start ? t.StartUploadRB : t.CancelUploadRB).Checked = true;
                t.TimerMinutes.Value = minutes;
                return answer;
            }))
            {
                UI.Call(window, "SetTimerMenuItem_Click");
            }
        }

        [Fact]
        public void UploadOfTwoSetsEndsInCompletedWithLinksGroupedBySetThatCanBeCopiedAndQueuedAgain()
        {
            // Two uploads at a time for three files in two sets.
            UI.Find<NumericUpDown>(window, "ConcurentUploadsBox").Value = 2;
            string[] paths = Drop("Set A/a.jpg", "Set B/b.jpg", "Set A/c.jpg");
            using (ModalAnswerer modal = Upload())
                Assert.Empty(modal.Captions);

            string[] done = Column("CompletedLinksList", 0);
            // Completed holds every dropped path, in whatever order the concurrent uploads
            // finished.
            Assert.Equal(paths.OrderBy(p => p), done.OrderBy(p => p));
            Assert.All(Column("CompletedLinksList", 8), link => Assert.StartsWith(folder.Host.Url + "/img/", link));
            Assert.All(Column("CompletedLinksList", 9), link => Assert.StartsWith(folder.Host.Url + "/thumb/", link));
            // The links file groups the files by the folder each one came from.
            Assert.Equal(new[] { "Set A:2", "Set B:1" }, SetNames(folder.PathOf("UploadedLinks.xml")).OrderBy(n => n));
            Assert.Contains("Uploaded 3 files", Log);

            UI.Call(window, "CompletedCopyAllImageLinkMenuItem_Click");
            // Copy-all puts each image link on its own line, followed by a trailing newline.
            Assert.Equal(string.Join(Environment.NewLine, Column("CompletedLinksList", 8)) + Environment.NewLine, Clipboard.GetText());

            // Tab index 2 is Completed; it is selected before any of its items is selected.
            window.MainTabControl.SelectedIndex = 2;
            List("CompletedLinksList").Items[1].Selected = true;
            UI.Call(window, "CompletedMoveSelectedToWaitMenuItem_Click");
            // done[1] moves first; Move all then adds the other two after it, in their list order.
            Assert.Equal(new[] { done[1] }, Column("WaitLinksList", 0));
            UI.Call(window, "CompletedMoveAllToWaitMenuItem_Click");
            Assert.Equal(new[] { done[1], done[0], done[2] }, Column("WaitLinksList", 0));
            // Moved items come back checked, with the status "Retry".
            Assert.All(List("WaitLinksList").Items.Cast<ListViewItem>(), i => Assert.True(i.Checked && i.SubItems[3].Text == "Retry"));
            // The tab captions show the item counts.
            Assert.Equal(new[] { "Wait - 3", "Completed - 0" }, new[] { window.MainTabControl.TabPages[0].Text, window.MainTabControl.TabPages[2].Text });
        }

        [Fact]
        public void FailingUploadIsRetriedThenEndsInErrorsAndMovesBackToWait()
        {
            // several files at a time with the Active tab never shown (Mono: its list has no window to ask)
            folder.Host.Dispose();
            // Six files, three at a time, against a host that is gone.
            UI.Find<NumericUpDown>(window, "ConcurentUploadsBox").Value = 3;
            string[] paths = Drop("Set A/a.jpg", "Set A/b.jpg", "Set A/c.jpg", "Set A/d.jpg", "Set A/e.jpg", "Set A/f.jpg");
            // A single retry box opens for the whole run and is answered No by Upload's default.
            using (ModalAnswerer modal = Upload())
                Assert.Equal(new[] { "Retry  1/10" }, modal.Captions);

            Assert.Contains("Reason of retry #1", Log);
            // Every file ends in Errors with a refused connection as its reason, and no links file
            // is written.
            Assert.Equal(paths, Column("ErrorLinksList", 0).OrderBy(p => p));
            Assert.All(Column("ErrorLinksList", 3), reason => Assert.Contains("Connection refused", reason));
            Assert.False(File.Exists(folder.PathOf("UploadedLinks.xml")));

            // Tab index 3 is Errors.
            window.MainTabControl.SelectedIndex = 3;
            foreach (ListViewItem item in List("ErrorLinksList").Items)
                item.Selected = true;
            UI.Call(window, "ErrorsMoveToWaitSelectedMenuItem_Click");
            Assert.Equal(paths, Column("WaitLinksList", 0).OrderBy(p => p));
            Assert.All(Column("WaitLinksList", 3), status => Assert.Equal("Retry", status));
            // All six files are back in Wait, and the Errors tab is empty.
            Assert.Equal(new[] { "Wait - 6", "Errors - 0" }, new[] { window.MainTabControl.TabPages[0].Text, window.MainTabControl.TabPages[3].Text });
        }

        [Fact]
        public void GlobalRetriesCountUpToTheMaximumThenWaitForTheUserOrGoToShutdown()
        {
            // Only one global retry is allowed.
            Options.Instance.MaximumGlobalRetries = 1;
            // The dropped files are deleted before the upload starts.
            foreach (string path in Drop("Set A/a.jpg", "Set A/b.jpg"))
                File.Delete(path);
            // within the maximum the user says Yes (the count goes up); past it the dialog waits and gets No
            Func<Form, DialogResult> yesThenNo = f =>
            {
                // Only a box whose caption ends in "1/1" gets Yes, through its own Yes button;
                // every other box gets No.
                if (!f.Text.EndsWith("1/1"))
                    return DialogResult.No;
                UI.Call(f, "YesButton_Click");
                return DialogResult.Yes;
            };
            using (ModalAnswerer modal = Upload(yesThenNo))
                Assert.Equal(new[] { "Retry  1/1", "Retry" }, modal.Captions);
            Assert.Contains("Uploaded 2 files", Log);

            // with "Shutdown PC" the retry answers itself after its countdown, then the shutdown is offered
            UI.Call(window, "ErrorsMoveToWaitAllMenuItem_Click");
            UI.Find<CheckBox>(window, "ShutdownCheckBox").Checked = true;
            // Only the shutdown dialog is answered, with Cancel; any retry box gets None and is
            // left to close itself.
            using (ModalAnswerer modal = Upload(f => f is ShutdownDialog ? DialogResult.Cancel : DialogResult.None))
                Assert.Equal(new[] { "Shutdown..." }, modal.Captions);
            // The log is split on "\n", and exactly one whole line must read "Upload started!".
            Assert.Single(Log.Split('\n'), line => line == "Upload started!");
            // After the shutdown is cancelled, the window keeps its usual title and stays visible.
            Assert.Equal("III Uploader", window.Text);
            Assert.True(window.Visible);
        }

        [Fact]
        public void ExistingUploadedLinksAreKeptAddedToOrLeftByTheChoice()
        {
            string links = folder.PathOf("UploadedLinks.xml");
            // A links file with one old set exists before the upload.
            File.WriteAllText(links, "<sets><set name=\"Old\"><file path=\"x\"><imagelink>i</imagelink><previewlink>p</previewlink><uploaddate>1</uploaddate></file></set></sets>");
            Drop("Set A/a.jpg");

            // Cancel on the "Recently uploaded links" box leaves the links file as it was and the
            // dropped file still waiting.
            using (ModalAnswerer modal = Upload(f => DialogResult.Cancel))
                Assert.Equal(new[] { "Recently uploaded links" }, modal.Captions);
            Assert.Equal(new[] { "Old:1" }, SetNames(links));
            Assert.Single(List("WaitLinksList").Items);

            // Ignore adds the new set to the existing file.
            using (Upload(f => DialogResult.Ignore)) { }
            Assert.Equal(new[] { "Old:1", "Set A:1" }, SetNames(links));

            Drop("Set B/b.jpg");
            // Abort starts the file anew with only the new set; the old content is copied to
            // Uploaded Links as UploadedLinks0001.xml.
            using (Upload(f => DialogResult.Abort)) { }
            Assert.Equal(new[] { "Set B:1" }, SetNames(links));
            string[] copies = Directory.GetFiles(folder.PathOf("Uploaded Links"), "*.xml", SearchOption.AllDirectories);
            Assert.Equal("UploadedLinks0001.xml", Path.GetFileName(copies.Single()));
            Assert.Equal(new[] { "Old:1", "Set A:1" }, SetNames(copies[0]));
        }

        [Fact]
        public void CancelOfSelectedFilesThenOfAllByTheCancelTimerReturnsThemToWait()
        {
            UI.Find<NumericUpDown>(window, "ConcurentUploadsBox").Value = 2;
            // Two files keep retrying, two at a time.
            StartHangingUpload("Set A/a.jpg", "Set A/b.jpg");
            // One tick updates the time label.
            UI.Call(window, "TimeTimer_Tick");
            // elapsed and estimated seconds add up to the 4 Kb queued (at 1 Kb/s before a file is done)
            string[] times = UI.Find<Label>(window, "TimeLabel").Text.Split(new[] { "Elapsed time - ", "      Estimated time - " }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, times.Sum(t => TimeSpan.Parse(t).TotalSeconds));

            // Tab index 1 is Active.
            window.MainTabControl.SelectedIndex = 1;
            List("ActiveLinksList").Items[0].Selected = true;
            // The selected file goes back to Wait as "Cancelled" while the other keeps retrying in
            // Active.
            UI.Call(window, "ActiveCancelSelectedMenuItem_Click");
            UI.WaitFor(() => List("WaitLinksList").Items.Count == 1);
            Assert.Equal("Cancelled", Column("WaitLinksList", 3)[0]);
            Assert.Single(List("ActiveLinksList").Items);

            // A one-minute cancel timer: its interval is checked as 60000 ms, and its tick is then
            // called directly rather than waited for.
            SetTimer(false, 1, DialogResult.OK);
            Timer cancelTimer = UI.Field<Timer>(window, "CancelUploadTimer");
            Assert.True(cancelTimer.Enabled);
            Assert.Equal(60000, cancelTimer.Interval);
            UI.Call(window, "CancelUploadTimer_Tick");
            WaitForEnd();
            // Both files end in Wait as "Cancelled", and none in Errors.
            Assert.Equal(new[] { "Cancelled", "Cancelled" }, Column("WaitLinksList", 3));
            Assert.Contains("Upload canceled by timer!", Log);
            Assert.Contains("Upload cancelled!", Log);
            Assert.Empty(List("ErrorLinksList").Items);
        }

        [Fact]
        public void StartTimerStartsTheUploadAndResetStopsIt()
        {
            Drop("Set A/a.jpg");
            Timer startTimer = UI.Field<Timer>(window, "StartUploadTimer");
            // One minute gives 60000 ms and is logged as 0 hours and 1 minute.
            SetTimer(true, 1, DialogResult.OK);
            Assert.True(startTimer.Enabled);
            Assert.Equal(60000, startTimer.Interval);
            Assert.Contains("Upload will start after 0 hours and 1 minute", Log);

            // Abort on the dialog stops the start timer that is running.
            SetTimer(true, 1, DialogResult.Abort);
            Assert.False(startTimer.Enabled);
            Assert.Contains("Start upload timer canceled by user!", Log);

            SetTimer(true, 2, DialogResult.OK);
            Assert.True(startTimer.Enabled);
            // Calling the tick directly starts the upload; the timer is off once the upload has
            // finished.
            UI.Call(window, "StartUploadTimer_Tick");
            WaitForEnd();
            Assert.False(startTimer.Enabled);
            Assert.Contains("Upload started by timer!", Log);
            Assert.Single(List("CompletedLinksList").Items);
        }

        [Fact]
        public void UploadedLinksShowAfterTheUploadAndOpenFromAnyFileOrTheRecentOne()
        {
            // Makes the links window open by itself after the upload.
            Options.Instance.AutoShowUploadedLinks = true;
            Drop("Set A/a.jpg");
            using (Upload()) { }
            // Waits until the links window is shown and its Copy all button is enabled, then reads
            // the text of its single links box.
            Func<string> shown = () =>
            {
                UploadedLinks links = UploadedLinks.myUploadedLinks;
                UI.WaitFor(() => links.Visible && UI.Field<Button>(links, "CopyAllLinksButton").Enabled);
                return UI.Field<System.Collections.IEnumerable>(links, "LinksBoxes").Cast<Control>().Single().Text;
            };
            string recent = shown();
            Assert.Contains(Column("CompletedLinksList", 8)[0], recent);

            string other = Path.Combine(files, "other.xml");
            // A links file with one set and fixed links, to be opened through the file dialog.
            File.WriteAllText(other, "<sets><set name=\"B\"><file path=\"x\"><imagelink>http://i/x</imagelink><previewlink>http://p/x</previewlink><uploaddate>1</uploaddate></file></set></sets>");
            // The file dialog opened by the button gets the path and is confirmed; None leaves the
            // form to close after the click.
            using (new ModalAnswerer(f => { UI.ChooseFile(f, other); return DialogResult.None; }))
                UI.Call(window, "OpenUploadedLinksButton_Click");
            // The shown text wraps the preview link in the image link as BBCode.
            Assert.Contains("[URL=http://i/x][IMG]http://p/x[/IMG][/URL]", shown());

            // The recent links show the same text as after the upload.
            UI.Call(window, "ShowRecentlyUploadedLinks_Click");
            Assert.Equal(recent, shown());
        }

        [Fact]
        public void TrayIconAnimatesWhileUploadingAndShowsOrHidesTheWindow()
        {
            StartHangingUpload("Set A/a.jpg");
            NotifyIcon tray = UI.Field<NotifyIcon>(window, "TrayIcon");
            // The animation frames the window keeps.
            Icon[] frames = UI.Field<Icon[]>(window, "MyIcons");
            Assert.True(UI.Field<Timer>(window, "TrayTimer").Enabled);
            // Two ticks must show two different icons, the first of them one of MyIcons.
            UI.Call(window, "TrayTimer_Tick");
            Icon frame = tray.Icon;
            UI.Call(window, "TrayTimer_Tick");
            Assert.Contains(frame, frames);
            Assert.NotSame(frame, tray.Icon);
            // A single left click on the tray icon is delivered while the upload runs.
            UI.Call(window, "TrayIcon_MouseClick", tray, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            UI.Call(window, "CancelAllButton_Click");
            WaitForEnd();
            // After cancelling, the animation timer is off and the icon is no longer one of the
            // frames.
            Assert.False(UI.Field<Timer>(window, "TrayTimer").Enabled);
            Assert.DoesNotContain(tray.Icon, frames);

            // A double click hides the visible window, and the tray menu item shows it again.
            UI.Call(window, "TrayIcon_MouseDoubleClick", tray, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.False(window.Visible);
            UI.Call(window, "ShowHideTrayMenuItem_Click");
            Assert.True(window.Visible);
        }

        [Fact]
        public void ExitIsConfirmedAndDuringAnUploadOnlyCancelsIt()
        {
            Options.Instance.ConfirmExit = true;
            // With ConfirmExit on, answering No to the "Exit" box keeps the window open.
            using (ModalAnswerer modal = new ModalAnswerer(f => DialogResult.No))
            {
                window.Close();
                Assert.Equal(new[] { "Exit" }, modal.Captions);
            }
            Assert.True(window.Visible);

            StartHangingUpload("Set A/a.jpg");
            // During an upload, Close only cancels the upload; the default Yes answers any box
            // that opens.
            using (new ModalAnswerer())
            {
                window.Close();
                WaitForEnd();
            }
            Assert.False(window.IsDisposed);
            Assert.Contains("Upload cancelled!", Log);

            // Exit from the menu opens no box this time and disposes the window.
            using (ModalAnswerer modal = new ModalAnswerer())
            {
                UI.Call(window, "ExitMainMenuItem_Click");
                Assert.Empty(modal.Captions);
            }
            Assert.True(window.IsDisposed);
            // Closing leaves Settings.xml and RecentFiles.xml in the program folder.
            Assert.True(File.Exists(folder.PathOf("Settings.xml")));
            RecentFiles recent = null;
            RecentFilesControl.LoadRecentFiles(ref recent, folder.PathOf("RecentFiles.xml"));
            // The single recent entry holds "W" at index 11.
            Assert.Equal("W", recent.RecentFilesList.Single()[11]);
        }
    }
}
