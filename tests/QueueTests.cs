/*
 * Drives MainWindow through its event handlers, called by name with UI.Call, each test on a fresh
 * ProgramFolder and a window shown on the test thread. Modal forms opened by a handler are
 * answered by a ModalAnswerer, mostly built by Answer, which fills and confirms the
 * upload-parameters dialog, types names into file dialogs and answers message boxes. Files are
 * generated in temp folders and queued by the add commands or simulated drops. The tests then read
 * back rows, check marks, colours, the Wait tab caption, the progress bar maximum and the files
 * the window writes. A wait list row holds path, set name, size in Kb, status, hosting and
 * parameters in that order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IIIU.Tests
{
    // Queueing, editing and tidying the wait list, files lists, the agent and the log, through the main window.
    public class QueueTests
    {
        // Answers as a user would: a file dialog gets the names typed and Open/Save clicked, the folder dialog its
        // OK; the upload parameters are edited by 'edit' and confirmed; message boxes are answered 'box'.
        private static ModalAnswerer Answer(string names, Action<SpecifyUploadParameters> edit = null, DialogResult box = DialogResult.Yes)
        {
            // The lambda decides per form: the parameters dialog, a file or folder dialog, whose
            // class is named DialogForm, or any other box.
            return new ModalAnswerer(f =>
            {
                if (f is SpecifyUploadParameters)
                {
                    if (edit != null)
                        edit((SpecifyUploadParameters)f);
                    // OkButton_Click is called so the dialog's own OK handler runs over the edited
                    // boxes before OK is returned as its result.
                    UI.Call(f, "OkButton_Click");
                    return DialogResult.OK;
                }
                // Any form other than a file dialog, such as a message box, gets the result given
                // as box, Yes unless a test asks otherwise.
                if (f.GetType().Name != "DialogForm")
                    return box;
                UI.ChooseFile(f, names);
                return DialogResult.OK;
            });
        }

        /// <summary>
        /// All subitem texts of one row, which the tests compare in full or by a prefix with Take.
        /// </summary>
        private static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// Set name, hosting and parameters, columns 1, 4 and 5, joined with '|' so one string
        /// compares all three.
        /// </summary>
        private static string Edited(ListViewItem item)
        {
            return item.SubItems[1].Text + "|" + item.SubItems[4].Text + "|" + item.SubItems[5].Text;
        }

        /// <summary>
        /// File names only, since the full paths change with each temp folder.
        /// </summary>
        private static string[] Names(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text)).ToArray();
        }

        private static string NewDir(string name)
        {
            return Directory.CreateDirectory(Path.Combine(StandInHost.TempDir(), name)).FullName;
        }

        // Files dropped on the wait list with "Specify set name when drag&drop" off: no dialog
        private static string[] DropFiles(MainWindow w, params int[] sizes)
        {
            string dir = NewDir("Dropped");
            // Files are named a.jpg, b.jpg and so on in the order of the sizes, each size in
            // bytes.
            string[] files = sizes.Select((s, i) => UI.MakeFile(dir, (char)('a' + i) + ".jpg", s)).ToArray();
            // The handler gets the list as its sender; another test passes CompletedLinksList
            // instead and the files still land on the wait list.
            UI.Call(w, "WaitLinksList_DragDrop", w.WaitLinksList, UI.Drop(files));
            return files;
        }

        /// <summary>
        /// Selects exactly the given indexes and deselects every other row, so each call sets a new
        /// selection.
        /// </summary>
        private static void Select(ListView list, params int[] rows)
        {
            foreach (ListViewItem i in list.Items)
                i.Selected = rows.Contains(i.Index);
        }

        // A key pressed on the wait list as Mono hands it on: Ctrl+arrows are focus keys unless PreviewKeyDown makes them input keys
        private static void Press(MainWindow w, Keys keys)
        {
            // IsInputKey starts false, and only when the list's OnPreviewKeyDown sets it does the
            // key reach the window's KeyDown handler.
            PreviewKeyDownEventArgs preview = new PreviewKeyDownEventArgs(keys);
            UI.Call(w.WaitLinksList, "OnPreviewKeyDown", preview);
            if (preview.IsInputKey)
                UI.Call(w, "WaitLinksList_KeyDown", w.WaitLinksList, new KeyEventArgs(keys));
        }

        [Fact]
        public void AddFilesAndAddFolderQueueWithTheSetNameHostingAndParametersGiven()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                string dir = NewDir("Holiday");
                string a = UI.MakeFile(dir, "a.jpg", 3072), b = UI.MakeFile(dir, "b.png", 5120);
                string offered = null;
                // The two paths are quoted and separated by a space, as typed into a multi-select
                // file dialog; the parameters dialog offers the files' folder name as set name,
                // and the Port box is set to 1234.
                using (Answer("\"" + a + "\" \"" + b + "\"", p => { offered = p.SetNameBox.Text; UI.Find<TextBox>(p, "Port").Text = "1234"; }))
                    UI.Call(w, "AddFilesMenuItem_Click");
                Assert.Equal("Holiday", offered);
                // 3072 bytes show as 3 Kb, the status starts as New and the parameter is written
                // as name=value.
                Assert.Equal(new[] { a, "Holiday", "3", "New", "StandIn", "Port=1234" }, Row(w.WaitLinksList.Items[0]).Take(6));
                Assert.Equal(new[] { b, "Holiday", "5" }, Row(w.WaitLinksList.Items[1]).Take(3));

                // A folder is read with its subfolders, and only images and archives are taken
                string trip = NewDir("Trip");
                foreach (string name in new[] { "1.JPG", "2.jpeg", "3.txt", "4.bmp" })
                    UI.MakeFile(trip, name, 1024);
                string inner = Directory.CreateDirectory(Path.Combine(trip, "inner")).FullName;
                foreach (string name in new[] { "5.png", "6.gif", "7.rar", "8.zip", "9.tif" })
                    UI.MakeFile(inner, name, 2048);
                // SelectedPath is set on the window's own dialog beforehand, so Answer gets no
                // names to type.
                UI.Field<FolderBrowserDialog>(w, "FolderBrowserDialog").SelectedPath = trip;
                // The set name is typed with spaces around it and must be stored trimmed.
                using (Answer(null, p => { offered = p.SetNameBox.Text; p.SetNameBox.Text = " Trip 2019 "; }))
                    UI.Call(w, "AddFolderMenuItem_Click");
                Assert.Equal("Trip", offered);
                // Of the nine files, 3.txt, 4.bmp and 9.tif are left out while extension case is
                // ignored, leaving six; Skip(2) drops the rows from Holiday and OrderBy removes
                // any dependence on the order the folders were read.
                Assert.Equal(new[] { "1.JPG", "2.jpeg", "5.png", "6.gif", "7.rar", "8.zip" }, Names(w.WaitLinksList).Skip(2).OrderBy(n => n));
                Assert.All(w.WaitLinksList.Items.Cast<ListViewItem>().Skip(2), i => Assert.Equal("Trip 2019", i.SubItems[1].Text));
                // The 2 + 6 = 8 rows show in the tab caption and as the progress maximum, and
                // RecentFiles.xml already holds all eight before any close.
                Assert.Equal("Wait - 8", w.MainTabControl.TabPages[0].Text);
                Assert.Equal(8, w.ProgressBar.Maximum);
                RecentFiles saved = null;
                RecentFilesControl.LoadRecentFiles(ref saved, folder.PathOf("RecentFiles.xml"));
                Assert.Equal(8, saved.RecentFilesList.Count);
            }
        }

        [Fact]
        public void DroppedFilesAndFoldersTakeTheirSetNamesWithOrWithoutTheDialog()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                string album = NewDir("Album");
                string a = UI.MakeFile(album, "a.gif", 1024);
                UI.MakeFile(album, "notes.txt", 1024);
                string sub = Directory.CreateDirectory(Path.Combine(album, "Beach")).FullName;
                string c = UI.MakeFile(sub, "c.zip", 2048);

                // Without the dialog: each file takes its folder's name, a folder its own, the hosting's default parameters
                UI.Call(w, "WaitLinksList_DragDrop", w.CompletedLinksList, UI.Drop(a, Path.Combine(album, "notes.txt"), sub));
                Assert.Equal(new[] { a, "Album", "1", "New", "StandIn", "Port=" + folder.Host.Port }, Row(w.WaitLinksList.Items[0]).Take(6));
                Assert.Equal(new[] { c, "Beach", "2" }, Row(w.WaitLinksList.Items[1]).Take(3));
                Assert.Equal(2, w.WaitLinksList.Items.Count);
                Assert.Equal(2, w.ProgressBar.Maximum);

                // With it: the name and parameters given there go to all
                w.SetNameDragDropCheckBox.Checked = true;
                string offered = null;
                // The dialog offers the folder name of the first dropped path, c.zip's Beach, and
                // the typed name and port go to both files.
                using (Answer(null, p => { offered = p.SetNameBox.Text; p.SetNameBox.Text = "Mine"; UI.Find<TextBox>(p, "Port").Text = "99"; }))
                    UI.Call(w, "WaitLinksList_DragDrop", w.WaitLinksList, UI.Drop(c, a));
                Assert.Equal("Beach", offered);
                // Only the two new rows are checked; the same files dropped again are queued
                // again, so the list grows to 4.
                Assert.All(w.WaitLinksList.Items.Cast<ListViewItem>().Skip(2), i => Assert.Equal(new[] { "Mine", "Port=99" }, new[] { i.SubItems[1].Text, i.SubItems[5].Text }));
                Assert.Equal("Wait - 4", w.MainTabControl.TabPages[0].Text);
            }
        }

        [Fact]
        public void EditSelectedAndAllFilesSetNameHostingAndParameters()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                File.WriteAllText(folder.PathOf("Plugins", "Other.xml"), File.ReadAllText(folder.PathOf("Plugins", "StandIn.xml")).Replace("<PluginName>StandIn<", "<PluginName>Other<"));
                // Dropped rows are expected under StandIn, the hosting set here, while two plugins
                // are loaded.
                Options.Instance.RecentHosting = "StandIn";
                MainWindow w = folder.Start();
                DropFiles(w, 1024, 2048, 3072);
                Select(w.WaitLinksList, 0, 2);
                // Only the selected rows 0 and 2 take the new set name, hosting and port; row 1
                // keeps its values from the drop.
                using (Answer(null, p => { p.SetNameBox.Text = "One"; p.HostBox.Text = "Other"; UI.Find<TextBox>(p, "Port").Text = "77"; }))
                    UI.Call(w, "EditSelectedFilesMenuItem_Click");
                Assert.Equal(new[] { "One|Other|Port=77", "Dropped|StandIn|Port=" + folder.Host.Port, "One|Other|Port=77" }, w.WaitLinksList.Items.Cast<ListViewItem>().Select(Edited));

                // All files: the dialog starts from the first file's values
                string[] offered = null;
                using (Answer(null, p => { offered = new[] { p.SetNameBox.Text, p.HostBox.Text, UI.Find<TextBox>(p, "Port").Text }; p.SetNameBox.Text = "All"; }))
                    UI.Call(w, "EditAllFilesMenuItem_Click");
                // The dialog opens with the first row's values, its Port box showing the number
                // alone, 77.
                Assert.Equal(new[] { "One", "Other", "77" }, offered);
                Assert.All(w.WaitLinksList.Items.Cast<ListViewItem>(), i => Assert.Equal("All|Other|Port=77", Edited(i)));
            }
        }

        [Fact]
        public void MarkDeleteTotalSizeAndClearTheWaitList()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                // Sizes in bytes: 512 Kb, 1 Mb, 2047 bytes and 1023 bytes.
                DropFiles(w, 512 * 1024, 1024 * 1024, 2047, 1023);
                ListView list = w.WaitLinksList;
                // Marking works through the rows' check boxes, and the progress maximum counts
                // checked rows only.
                UI.Call(w, "UnmarkAllFilesMenuItem_Click");
                Select(list, 0, 2);
                UI.Call(w, "MarkSelectedFilesMenuItem_Click");
                Assert.Equal(new[] { true, false, true, false }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));
                Assert.Equal(2, w.ProgressBar.Maximum);
                UI.Call(w, "MarkAllFilesMenuItem_Click");
                Select(list, 3);
                UI.Call(w, "UnmarkSelectedFilesMenuItem_Click");
                Assert.Equal(new[] { true, true, true, false }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));
                Assert.Equal(3, w.ProgressBar.Maximum);

                // Sizes are whole Kb, summed as shown
                UI.Call(w, "CalculateTotalFileSizeMenuItem_Click");
                // Only checked rows count and each size is cut to whole Kb: 512 + 1024 + 1 (2047
                // bytes) = 1537 Kb, shown as 1.5 Mb, while the unchecked 1023-byte row is left
                // out; the number is concatenated so its decimal separator follows the current
                // culture.
                Assert.Contains("Total file size = " + 1.5 + " Mb (1537 Kb)", w.LogBox.Text);

                Select(list, 1, 2);
                // Delete removes b and c and selects the row that followed them, d, now at index
                // 1; the maximum falls to 1 because d is unchecked.
                UI.Call(w, "WaitLinksList_KeyDown", list, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "a.jpg", "d.jpg" }, Names(list));
                Assert.True(list.Items[1].Selected);
                Assert.Equal("Wait - 2", w.MainTabControl.TabPages[0].Text);
                Assert.Equal(1, w.ProgressBar.Maximum);

                // Answering No to the confirmation keeps both rows; the second answerer, built
                // without a function, lets the clear go through.
                using (ModalAnswerer answers = new ModalAnswerer(f => DialogResult.No))
                    UI.Call(w, "ClearFilesListMenuItem_Click");
                Assert.Equal(2, list.Items.Count);
                using (ModalAnswerer answers = new ModalAnswerer())
                    UI.Call(w, "ClearFilesListMenuItem_Click");
                Assert.Empty(list.Items);
                Assert.Equal("Wait - 0", w.MainTabControl.TabPages[0].Text);
            }
        }

        [Fact]
        public void MovesKeepTheOrderOfTheSelectedFiles()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                DropFiles(w, 1, 2, 3, 4, 5);
                ListView list = w.WaitLinksList;
                Select(list, 1, 3);
                // Moving to the top keeps the selected rows in their order: b then d, ahead of a,
                // c and e.
                UI.Call(w, "MoveOnTopMenuItem_Click");
                Assert.Equal(new[] { "b.jpg", "d.jpg", "a.jpg", "c.jpg", "e.jpg" }, Names(list));
                Select(list, 0, 2);
                // Rows 0 and 2, b and a, go to the bottom in that order.
                UI.Call(w, "MoveToBottomMenuItem_Click");
                Assert.Equal(new[] { "d.jpg", "c.jpg", "e.jpg", "b.jpg", "a.jpg" }, Names(list));

                Select(list, 1, 2);
                // Ctrl+Up on rows 1 and 2, c and e, moves each up one place, past d.
                Press(w, Keys.Control | Keys.Up);
                Assert.Equal(new[] { "c.jpg", "e.jpg", "d.jpg", "b.jpg", "a.jpg" }, Names(list));
                Select(list, 3, 4);
                // Ctrl+Down on the last two rows changes nothing, since the block is already at
                // the bottom.
                Press(w, Keys.Control | Keys.Down);
                Assert.Equal(new[] { "c.jpg", "e.jpg", "d.jpg", "b.jpg", "a.jpg" }, Names(list));
                Select(list, 0, 1);
                // Ctrl+Down on rows 0 and 1 moves the pair one place down, below d.
                Press(w, Keys.Control | Keys.Down);
                Assert.Equal(new[] { "d.jpg", "c.jpg", "e.jpg", "b.jpg", "a.jpg" }, Names(list));
            }
        }

        [Fact]
        public void DuplicatesAreTheSamePathQueuedAgain()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                SynchronizationContext before = SynchronizationContext.Current;
                // Work posted by the search's worker comes back to this thread through this
                // context, as it would under Application.Run; the earlier context is put back at
                // the end.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext()); // as Application.Run
                string[] f = DropFiles(w, 100, 200);
                string copy = Path.Combine(Path.GetDirectoryName(f[0]), "copy.jpg");
                File.Copy(f[0], copy);
                // The list becomes a, b, a, copy, a, b; later repeats of a path, rows 2, 4 and 5,
                // are the duplicates, while copy.jpg is not, because only the path counts.
                UI.Call(w, "WaitLinksList_DragDrop", w.WaitLinksList, UI.Drop(f[0], copy, f[0], f[1]));
                ListView list = w.WaitLinksList;

                Control.CheckForIllegalCrossThreadCalls = true; // the search runs on a worker: only the window's thread may touch the list
                // The search ends in one box captioned Report; answering No keeps all six rows and
                // only colours the repeats orange.
                using (ModalAnswerer answers = Answer(null, null, DialogResult.No))
                {
                    UI.Call(w, "FindDuplicateFilesMenuItem_Click");
                    // The search finishes on a worker, so the test waits for the box and for the
                    // button to be enabled again.
                    UI.WaitFor(() => answers.Captions.Count == 1 && UI.Field<Button>(w, "FindDuplicatesButton").Enabled);
                    Assert.Equal(new[] { "Report" }, answers.Captions);
                }
                Control.CheckForIllegalCrossThreadCalls = false;
                Assert.Equal(6, list.Items.Count);
                Assert.Equal(new[] { 2, 4, 5 }, list.Items.Cast<ListViewItem>().Where(i => i.BackColor == Color.Orange).Select(i => i.Index));

                // Answering Yes removes the three repeats, leaving a, b and copy.
                using (ModalAnswerer answers = Answer(null))
                {
                    UI.Call(w, "FindDuplicateFilesMenuItem_Click");
                    UI.WaitFor(() => answers.Captions.Count == 1 && list.Items.Count == 3);
                }
                Assert.Equal(new[] { "a.jpg", "b.jpg", "copy.jpg" }, Names(list));
                Assert.Equal("Wait - 3", w.MainTabControl.TabPages[0].Text);
                Assert.Equal(3, w.ProgressBar.Maximum);
                Assert.Contains("3 duplicate files found", w.LogBox.Text);
                SynchronizationContext.SetSynchronizationContext(before);
            }
        }

        [Fact]
        public void SavedFilesListOpensBackInPlaceOfTheLists()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                DropFiles(w, 1024, 2048);
                // Row 1 is unchecked before saving, so its check state has to come back too.
                w.WaitLinksList.Items[1].Checked = false;
                string[][] before = w.WaitLinksList.Items.Cast<ListViewItem>().Select(Row).ToArray();
                string list = Path.Combine(StandInHost.TempDir(), "list.xml");
                using (Answer(list))
                    UI.Call(w, "SaveFilesListMenuItem_Click");
                Assert.True(File.Exists(list));

                // A third file added after saving must vanish on opening, because the opened list
                // replaces the wait list instead of adding to it.
                DropFiles(w, 3072);
                using (Answer(list))
                    UI.Call(w, "OpenFilesListMenuItem_Click");
                Assert.Equal(before, w.WaitLinksList.Items.Cast<ListViewItem>().Select(Row).ToArray());
                Assert.Equal(new[] { true, false }, w.WaitLinksList.Items.Cast<ListViewItem>().Select(i => i.Checked));
                // Checked rows show black text and unchecked rows dim grey, and only the checked
                // one counts toward the progress maximum.
                Assert.Equal(new[] { Color.Black, Color.DimGray }, w.WaitLinksList.Items.Cast<ListViewItem>().Select(i => i.ForeColor));
                Assert.Equal(1, w.ProgressBar.Maximum);
                Assert.Equal("Wait - 2", w.MainTabControl.TabPages[0].Text);
            }
        }

        [Fact]
        public void AgentShowsProgressTakesFilesTogglesTheWindowAndKeepsItsPlace()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                DropFiles(w, 1024);
                // The agent is a separate form reached through the static Agent.myAgent, and while
                // it is open its menu item in the main window is disabled.
                UI.Call(w, "AgentMenuItem_Click");
                Agent agent = Agent.myAgent;
                try
                {
                    Assert.True(agent.Visible);
                    Assert.Equal("Total: 1", agent.AgentTotal.Text);
                    Assert.False(w.AgentMenuItem.Enabled);

                    string dir = NewDir("ToAgent");
                    // Files dropped on the agent are queued in the main window's wait list, and
                    // the agent's total and progress maximum follow the new count of 3.
                    UI.Call(agent, "Agent_DragDrop", agent, UI.Drop(UI.MakeFile(dir, "x.png", 10), UI.MakeFile(dir, "y.png", 10)));
                    Assert.Equal(new[] { "a.jpg", "x.png", "y.png" }, Names(w.WaitLinksList));
                    Assert.Equal("Total: 3", agent.AgentTotal.Text);
                    Assert.Equal(3, agent.AgentProgressBar.Maximum);

                    MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0);
                    // Each double click toggles the main window: the first hides it and the second
                    // shows it again.
                    UI.Call(agent, "Agent_MouseDoubleClick", agent, doubleClick);
                    Assert.False(w.Visible);
                    UI.Call(agent, "Agent_MouseDoubleClick", agent, doubleClick);
                    Assert.True(w.Visible);

                    agent.Location = new Point(321, 123);
                    // The position is taken on mouse-up; after closing and reopening, the new
                    // agent must appear at that stored place.
                    UI.Call(agent, "Agent_MouseUp", agent, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    UI.Call(agent, "CloseAgentMenuItem_Click");
                    Assert.True(w.AgentMenuItem.Enabled);
                    UI.Call(w, "AgentMenuItem_Click");
                    agent = Agent.myAgent;
                    Assert.Equal(new Point(321, 123), agent.Location);

                    // Closing the main window writes the agent's position and StartAgent to
                    // Settings.xml, the agent being open at that point.
                    w.Close();
                    Options saved = null;
                    OptionsControl.LoadSettings(ref saved, folder.PathOf("Settings.xml"));
                    Assert.Equal(new[] { 321, 123 }, new[] { saved.AgentX, saved.AgentY });
                    Assert.True(saved.StartAgent);
                }
                finally
                {
                    // Disposed in finally because the agent is a separate form that ProgramFolder
                    // does not dispose.
                    Agent.myAgent.Dispose();
                }
            }
        }

        [Fact]
        public void LogIsCopiedSavedAndClearedAndAboutShowsTheVersion()
        {
            using (ProgramFolder folder = new ProgramFolder())
            {
                MainWindow w = folder.Start();
                // The plugin loading message guarantees the log is not empty before it is copied
                // and saved.
                Assert.Contains("1 plugins loaded!", w.LogBox.Text);
                UI.Call(w, "copytoclipboardLogMenuItem_Click");
                Assert.Equal(w.LogBox.Text, Clipboard.GetText());

                string file = Path.Combine(StandInHost.TempDir(), "log.txt");
                using (Answer(file))
                    UI.Call(w, "savetofileLogMenuItem_Click");
                Assert.Equal(w.LogBox.Text, File.ReadAllText(file));

                UI.Call(w, "clearLogMenuItem_Click");
                Assert.Equal("", w.LogBox.Text);

                string version = null;
                // The About box is read while it is open, and its VersionLabel must show the
                // assembly's version.
                using (new ModalAnswerer(f => { version = UI.Find<Label>(f, "VersionLabel").Text; return DialogResult.OK; }))
                    UI.Call(w, "AboutMenuItem_Click");
                Assert.Equal("Version " + typeof(MainWindow).Assembly.GetName().Version, version);
            }
        }
    }
}
