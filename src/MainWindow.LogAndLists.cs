/*
 * Keeps the upload lists of the main window and the counters tied to them in step, and records
 * each finished upload in an XML file. Dropped files and folders become rows in WaitLinksList,
 * with their hosting, parameters and size in KB. Checking, deleting and moving rows adjusts
 * WaitItemsCount, WaitCheckedItemsCount, SizeLeft and the progress maximum, and the tab captions
 * are rebuilt from those counters. Log and progress updates are marshalled to the UI thread with
 * Invoke. lockObject guards list additions and the upload settings, TimeObject guards SizeLeft and
 * the timer values, and lockXMLObject serializes writes to UploadedLinks.xml.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Xml;
using System.Security.Cryptography;
using System.Management;
using System.Web;

namespace IIIU
{
    public partial class MainWindow : Form
    {
        #region XML saver
        /// <summary>
        /// Save link to disk
        /// </summary>
        private void SaveLinkToDisk(string setName, string imageLink, string previewLink, string filePath)
        {
            // The file is loaded, changed in memory and saved whole. Without this lock, two
            // callers finishing together could each load the old file, and the second save would
            // drop the first caller's entry.
            lock (lockXMLObject)
            {
                // The file is created first so that Load below has something to read. From here
                // on, the document's first child node is treated as the container of set elements.
                if (!System.IO.File.Exists(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml"))
                {
                    CreateXMLfile(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                }

                XmlDocument XmlDoc = new XmlDocument();
                XmlNode XNode = null;
                XmlAttribute XAttr = null;
                // The upload date is stored as local DateTime ticks, which are 100-nanosecond
                // units counted from the year 1. It is taken once, so every element written in
                // this call shares it.
                string NowDate = DateTime.Now.Ticks.ToString();

                XmlDoc.Load(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                // The resulting shape is set[name] > file[path] > imagelink, previewlink,
                // uploaddate. When the container is empty, the new set and file are the only
                // children, so fixed index 0 reaches them safely.
                if (!XmlDoc.ChildNodes[0].HasChildNodes) // if empty
                {
                    XNode = XmlDoc.CreateNode(System.Xml.XmlNodeType.Element, "set", "");
                    XAttr = XmlDoc.CreateAttribute("name");
                    XAttr.Value = setName;
                    XNode.Attributes.Append(XAttr);
                    XmlDoc.ChildNodes[0].AppendChild(XNode);

                    XNode = XmlDoc.CreateNode(XmlNodeType.Element, "file", "");
                    XAttr = XmlDoc.CreateAttribute("path");
                    XAttr.Value = filePath;
                    XNode.Attributes.Append(XAttr);
                    // ChildNodes[0].ChildNodes[0] is the set that was just appended, and this is
                    // valid only because the container was empty.
                    XmlDoc.ChildNodes[0].ChildNodes[0].AppendChild(XNode);

                    XNode = XmlDoc.CreateNode(XmlNodeType.Element, "imagelink", "");
                    XNode.InnerText = imageLink;
                    XmlDoc.ChildNodes[0].ChildNodes[0].ChildNodes[0].AppendChild(XNode);

                    XNode = XmlDoc.CreateNode(XmlNodeType.Element, "previewlink", "");
                    XNode.InnerText = previewLink;
                    XmlDoc.ChildNodes[0].ChildNodes[0].ChildNodes[0].AppendChild(XNode);

                    XNode = XmlDoc.CreateNode(XmlNodeType.Element, "uploaddate", "");
                    XNode.InnerText = NowDate;
                    XmlDoc.ChildNodes[0].ChildNodes[0].ChildNodes[0].AppendChild(XNode);
                }
                else
                {
                    // trying to find set name
                    int SetIndex = -1;
                    // This is a linear search on each set's first attribute, using a
                    // case-sensitive string comparison. The first match wins, so a later set with
                    // the same name is never extended. Every child of the container must carry at
                    // least one attribute, or Attributes[0] fails.
                    for (int i = 0; i < XmlDoc.ChildNodes[0].ChildNodes.Count; i++)
                    {
                        if (XmlDoc.ChildNodes[0].ChildNodes[i].Attributes[0].Value == setName)
                        {
                            SetIndex = i;
                            break;
                        }
                    }

                    if (SetIndex != -1)
                    {
                        //set found
                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "file", "");
                        XAttr = XmlDoc.CreateAttribute("path");
                        XAttr.Value = filePath;
                        XNode.Attributes.Append(XAttr);
                        // AppendChild adds at the end, so LastChild of the found set is the file
                        // element made here. The three child elements below attach to it.
                        XmlDoc.ChildNodes[0].ChildNodes[SetIndex].AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "imagelink", "");
                        XNode.InnerText = imageLink;
                        XmlDoc.ChildNodes[0].ChildNodes[SetIndex].LastChild.AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "previewlink", "");
                        XNode.InnerText = previewLink;
                        XmlDoc.ChildNodes[0].ChildNodes[SetIndex].LastChild.AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "uploaddate", "");
                        XNode.InnerText = NowDate;
                        XmlDoc.ChildNodes[0].ChildNodes[SetIndex].LastChild.AppendChild(XNode);
                    }
                    else
                    {
                        //no set found
                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "set", "");
                        // No set matched, so a new set is appended. It becomes the container's
                        // LastChild, and its only child, index 0, is the new file element.
                        XAttr = XmlDoc.CreateAttribute("name");
                        XAttr.Value = setName;
                        XNode.Attributes.Append(XAttr);
                        XmlDoc.ChildNodes[0].AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "file", "");
                        XAttr = XmlDoc.CreateAttribute("path");
                        XAttr.Value = filePath;
                        XNode.Attributes.Append(XAttr);
                        XmlDoc.ChildNodes[0].LastChild.AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "imagelink", "");
                        XNode.InnerText = imageLink;
                        XmlDoc.ChildNodes[0].LastChild.ChildNodes[0].AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "previewlink", "");
                        XNode.InnerText = previewLink;
                        XmlDoc.ChildNodes[0].LastChild.ChildNodes[0].AppendChild(XNode);

                        XNode = XmlDoc.CreateNode(XmlNodeType.Element, "uploaddate", "");
                        XNode.InnerText = NowDate;
                        XmlDoc.ChildNodes[0].LastChild.ChildNodes[0].AppendChild(XNode);
                    }
                }
                // Saving rewrites the whole file while the lock is still held.
                XmlDoc.Save(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Formats a count of seconds as hh:mm:ss, adding days only when there is at least one. For
        /// example, 3725 gives "01:02:05" and 90061 gives "1 day 01:01:01". Argument {0} is passed
        /// in both cases but is used only by the day format.
        /// </summary>
        private string ToTime(int numofsec)
        {
            TimeSpan span = TimeSpan.FromSeconds(numofsec);
            return string.Format(span.Days == 0 ? "{1:D2}:{2:D2}:{3:D2}" :
                "{0:D1} day {1:D2}:{2:D2}:{3:D2}", span.Days, span.Hours, span.Minutes, span.Seconds);
        }
        #endregion

        #region Thread safe functions to updating LogBox
        /// <summary>
        /// Matches the signature of the overload below, so the call can be re-posted to the UI
        /// thread through Invoke.
        /// </summary>
        private delegate void delWriteMessageToLog(string message, Color color);
        private void WriteMessageToLog(string message, Color color)
        {
            // Invoke is synchronous, so a worker thread blocks until the UI thread has appended
            // the line. The call then re-enters this same overload.
            if (LogBox.InvokeRequired) //this is a worker thread
            {
                delWriteMessageToLog d = new delWriteMessageToLog(WriteMessageToLog);
                this.Invoke(d, new object[] { message, color });
            }
            else
            {
                // The newline is added before the length is measured, so the selection below
                // covers the text and its line break.
                message = message + "\n";
                this.LogBox.AppendText(message);

                // After AppendText, the new text occupies the last message.Length characters.
                // Selecting that range colours only this line, and the selection is left on it.
                this.LogBox.SelectionStart = LogBox.Text.Length - message.Length;
                this.LogBox.SelectionLength = message.Length;
                this.LogBox.SelectionColor = color;
            }
        }
        private delegate void delWriteMessageToLog1(string message, Color fcolor, Color bcolor);
        /// <summary>
        /// Same as the two-colour-free overload above, but also sets the background of the appended
        /// line.
        /// </summary>
        private void WriteMessageToLog(string message, Color fcolor, Color bcolor)
        {
            if (LogBox.InvokeRequired) //this is a worker thread
            {
                delWriteMessageToLog1 d = new delWriteMessageToLog1(WriteMessageToLog);
                this.Invoke(d, new object[] { message, fcolor, bcolor });
            }
            else
            {
                message = message + "\n";
                this.LogBox.AppendText(message);

                this.LogBox.SelectionStart = LogBox.Text.Length - message.Length;
                this.LogBox.SelectionLength = message.Length;
                this.LogBox.SelectionColor = fcolor;
                this.LogBox.SelectionBackColor = bcolor;
            }
        }
        private delegate void delWriteMessageToLog2(string message);
        /// <summary>
        /// Appends the message without changing any selection or colour.
        /// </summary>
        private void WriteMessageToLog(string message)
        {
            if (LogBox.InvokeRequired) //this is a worker thread
            {
                delWriteMessageToLog2 d = new delWriteMessageToLog2(WriteMessageToLog);
                this.Invoke(d, new object[] { message });
            }
            else
                this.LogBox.AppendText(message + "\n");
        }
        #endregion

        #region Drag and Drop handle
        /// <summary>
        /// Adds dropped image or archive files, and the matching files inside dropped directories,
        /// to WaitLinksList as checked rows. With SetNameDragDropCheckBox on, one set name and one
        /// parameter string come from a dialog and apply to the whole drop. With it off, each file
        /// or folder names its own set.
        /// </summary>
        private void WaitLinksList_DragDrop(object sender, DragEventArgs e)
        {
            /* Allowed sources:
             * - list of jpg, jpeg, gif, png, rar, zip files
             * - list of directories
             * - list from explorer
             */
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // "as" yields null when the payload is not a string array, and the check below
                // then skips the drop.
                string[] file_list = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (file_list != null && file_list.Length > 0)
                {
                    string curHosting = ImageHostingBox.Text;
                    string curParameters = "";
                    // The folder ID is read once for loose files and read again for each dropped
                    // directory below.
                    string curFolderID = getFolderID();
                    string curAlbumID = "0";

                    DirectoryInfo curDir = null;
                    FileInfo curFile = null;

                    if (SetNameDragDropCheckBox.Checked)
                    {
                        // The set name comes from the first dropped path only. A directory gives
                        // its parent's name, so dropping ...\Trip\Day1 gives "Trip"; a drive root
                        // has no parent and gives its own name. A file gives the name of its
                        // containing folder.
                        if (Directory.Exists(file_list[0]))
                        {
                            curDir = new DirectoryInfo(file_list[0]);
                            if (curDir.Parent != null)
                                SetNameBox.Text = curDir.Parent.Name;
                            else
                                SetNameBox.Text = curDir.Name;
                        }
                        else
                        {
                            curFile = new FileInfo(file_list[0]);
                            SetNameBox.Text = curFile.Directory.Name;
                        }

                        using (SpecifyUploadParameters formParameters = new SpecifyUploadParameters())
                        {
                            formParameters.SetNameBox.Text = SetNameBox.Text;
                            formParameters.curHosting = curHosting;

                            // Cancelling the dialog abandons the whole drop, so no rows are added.
                            if (formParameters.ShowDialog() == DialogResult.OK)
                            {
                                SetNameBox.Text = formParameters.SetNameBox.Text.Trim();
                                // An empty name after trimming becomes "Unknown Set", so rows
                                // never carry a blank set column.
                                if (SetNameBox.Text == "")
                                    SetNameBox.Text = "Unknown Set";
                                curHosting = formParameters.HostBox.Text;
                                curParameters = formParameters.savedParamsString;
                                curAlbumID = "0";

                            }
                            else
                                return;

                        }
                    }
                    else
                    {
                        // taking current options
                        curParameters = PluginControl.Instance.GetPluginDefaultParameters(curHosting);
                    }

                    // we need to count all added files, to change caption with actual remaining files count

                    ListViewItem lvi = null;

                    // Files are kept only when their extension, upper-cased, is one of the six
                    // allowed. Other paths are tried as directories, and anything else is skipped
                    // silently.
                    foreach (string droppedPath in file_list)
                    {
                        curFile = new FileInfo(droppedPath);
                        if (curFile.Extension.ToUpper() == ".JPG" || curFile.Extension.ToUpper() == ".JPEG" ||
                            curFile.Extension.ToUpper() == ".PNG" || curFile.Extension.ToUpper() == ".GIF" ||
                            curFile.Extension.ToUpper() == ".RAR" || curFile.Extension.ToUpper() == ".ZIP")
                        {
                            // Without the dialog, each file's own folder name is written into
                            // SetNameBox and then copied into the row. The box is left showing the
                            // last one.
                            if (!SetNameDragDropCheckBox.Checked)
                                SetNameBox.Text = curFile.Directory.Name;

                            // Column layout used by the rest of this class: 0 is the path, 1 the
                            // set name, 2 the size in KB, 3 the status, 4 the hosting, 5 the
                            // parameters, 6 the folder ID and 7 the album ID. Columns 8 and 9
                            // start empty.
                            lvi = new ListViewItem(droppedPath);
                            lvi.SubItems.Add(SetNameBox.Text);
                            // This is integer division, so a 1500-byte file shows "1" and a
                            // 500-byte file shows "0". SizeLeft and CalculateTotalFileSize later
                            // parse this column.
                            lvi.SubItems.Add((curFile.Length / 1024).ToString());
                            lvi.SubItems.Add(t_New);
                            lvi.SubItems.Add(curHosting);
                            lvi.SubItems.Add(curParameters);
                            lvi.SubItems.Add(curFolderID);
                            lvi.SubItems.Add(curAlbumID);
                            lvi.SubItems.Add("");
                            lvi.SubItems.Add("");

                            // Checked is set after the row joins the list, so the list's check
                            // events can run. WaitLinksList_ItemCheck then adds the row to
                            // WaitCheckedItemsCount, the progress maximum and SizeLeft.
                            lock (MainWindow.lockObject)
                            {
                                WaitLinksList.Items.Add(lvi);
                                lvi.Checked = true;
                                WaitItemsCount++;
                            }
                        }
                        else
                            if (Directory.Exists(droppedPath))
                            {
                                // Each dropped directory starts with a freshly read folder ID and
                                // album "0".
                                curFolderID = getFolderID();
                                curAlbumID = "0";

                                if (!SetNameDragDropCheckBox.Checked)
                                {
                                    curDir = new DirectoryInfo(droppedPath);
                                    SetNameBox.Text = curDir.Name;
                                }

                                // curFile still holds the FileInfo made from droppedPath, so
                                // FullName is the dropped directory. GetFiles results pass the
                                // same extension filter as loose files.
                                foreach (string str in GetFiles(curFile.FullName))
                                {
                                    curFile = new FileInfo(str);

                                    if (curFile.Extension.ToUpper() == ".JPG" || curFile.Extension.ToUpper() == ".JPEG" ||
                                        curFile.Extension.ToUpper() == ".PNG" || curFile.Extension.ToUpper() == ".GIF" ||
                                        curFile.Extension.ToUpper() == ".RAR" || curFile.Extension.ToUpper() == ".ZIP")
                                    {
                                        lvi = new ListViewItem(str);
                                        lvi.SubItems.Add(SetNameBox.Text);
                                        lvi.SubItems.Add((curFile.Length / 1024).ToString());
                                        lvi.SubItems.Add(t_New);
                                        lvi.SubItems.Add(curHosting);
                                        lvi.SubItems.Add(curParameters);
                                        lvi.SubItems.Add(curFolderID);
                                        lvi.SubItems.Add(curAlbumID);
                                        lvi.SubItems.Add("");
                                        lvi.SubItems.Add("");

                                        lock (MainWindow.lockObject)
                                        {
                                            WaitLinksList.Items.Add(lvi);
                                            lvi.Checked = true;
                                            WaitItemsCount++;
                                        }
                                    }
                                }
                            }
                    }

                    // editing caption with new available files 
                    MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();

                    // updating recentfiles.xml
                    SaveRecentFiles(Options.Instance.ProgramDirectory + "\\RecentFiles.xml");
                }

            }
        }
        /// <summary>
        /// Raises the progress maximum by one, on the UI thread, and mirrors it to the agent window
        /// when that window is active. WaitLinksList_ItemCheck calls this when a row is checked.
        /// </summary>
        private void AddProgressMaximum()
        {
            if (ProgressBar.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(AddProgressMaximum);
                this.Invoke(d);
            }
            else
            {
                // Adds one slot for a newly checked row; SubstractProgressMaximum takes it back.
                ProgressBar.Maximum++;

                if (AgentActive)
                {
                    Agent.myAgent.AgentProgressBar.Maximum = ProgressBar.Maximum;
                    Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + Agent.myAgent.AgentProgressBar.Maximum;
                }
            }
        }
        /// <summary>
        /// The mirror of AddProgressMaximum. It is called when a checked row is unchecked or
        /// deleted.
        /// </summary>
        private void SubstractProgressMaximum()
        {
            if (ProgressBar.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(SubstractProgressMaximum);
                this.Invoke(d);
            }
            else
            {
                ProgressBar.Maximum--;

                if (AgentActive)
                {
                    Agent.myAgent.AgentProgressBar.Maximum = ProgressBar.Maximum;
                    Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + Agent.myAgent.AgentProgressBar.Maximum;
                }
            }
        }
        /// <summary>
        /// Shows the copy cursor only for file-drop data carrying a string array. Any other data
        /// gets None, so no drop is accepted.
        /// </summary>
        private void WaitLinksList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] file_list = e.Data.GetData(DataFormats.FileDrop) as string[];

                if (file_list != null)
                    e.Effect = DragDropEffects.Copy;
                else
                    e.Effect = DragDropEffects.None;
            }
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion

        #region MultiThread ProgressBar Functions
        private delegate void delProgressBarsSetMax(int Max);
        /// <summary>
        /// Resets both progress bars to block style at zero with a new maximum, and restores the
        /// window title. Value is zeroed before Maximum is set, so the old value never sits above a
        /// smaller new maximum.
        /// </summary>
        private void ProgressBarsSetMax(int Max)
        {
            // This also checks the form itself, because the window title is set here too.
            if (ProgressBar.InvokeRequired || this.InvokeRequired) //this is a worker thread
            {
                delProgressBarsSetMax d = new delProgressBarsSetMax(ProgressBarsSetMax);
                this.Invoke(d, new object[] { Max });
            }
            else
            {
                ProgressBar.Style = ProgressBarStyle.Blocks;
                ProgressBar.Value = 0;
                ProgressBar.Maximum = Max;
                this.Text = "III Uploader";

                if (AgentActive)
                {
                    Agent.myAgent.AgentProgressBar.Style = ProgressBarStyle.Blocks;
                    Agent.myAgent.AgentProgressBar.Value = 0;
                    Agent.myAgent.AgentCurrent.Text = Agent.myAgent.t_Done + "0";
                    Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + Max.ToString();
                    Agent.myAgent.AgentProgressBar.Maximum = Max;
                }
            }
        }
        /// <summary>
        /// This does not marshal itself, so it must be called on the UI thread. Progress has to lie
        /// within the bar's Minimum..Maximum, or the Value setter throws.
        /// </summary>
        private void ProgressBarsReportProgress(int Progress)
        {
            ProgressBar.Value = Progress;

            if (AgentActive)
            {
                Agent.myAgent.AgentProgressBar.Style = ProgressBarStyle.Blocks;
                Agent.myAgent.AgentProgressBar.Value = Progress;
                Agent.myAgent.AgentCurrent.Text = Agent.myAgent.t_Done + Progress.ToString();
            }
        }
        /// <summary>
        /// Switches both bars between marquee and block style. Like ReportProgress, it must run on
        /// the UI thread.
        /// </summary>
        private void ProgressBarsMarquee(bool State)
        {
            if (State)
                ProgressBar.Style = ProgressBarStyle.Marquee;
            else
                ProgressBar.Style = ProgressBarStyle.Blocks;

            if (AgentActive)
            {
                if (State)
                    Agent.myAgent.AgentProgressBar.Style = ProgressBarStyle.Marquee;
                else
                    Agent.myAgent.AgentProgressBar.Style = ProgressBarStyle.Blocks;
            }
        }
        #endregion

        #region Keydown functionality for LinksLists
        // Mono takes Ctrl+Up and Ctrl+Down for focus keys; as input keys they reach the KeyDown handlers that move items
        internal static void LinksList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Ctrl+Up and Ctrl+Down are promoted; every other key keeps its default handling.
            if (e.Control && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                e.IsInputKey = true;
        }

        /// <summary>
        /// This handler serves the wait, completed and error lists, told apart by control Name.
        /// While uploading, Space is swallowed so the keyboard cannot toggle check boxes, and no
        /// delete or move is allowed.
        /// </summary>
        private void WaitLinksList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && Uploading)
                e.Handled = true;

            ListView tempListView = sender as ListView;

            if (tempListView.SelectedItems.Count != 0 && !Uploading)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // removing selected items, taking from first selected item index
                    int listViewSelectedIndex = tempListView.SelectedItems[0].Index;

                    // Each removal updates that list's own counter. A deleted wait row that was
                    // checked also takes back what WaitLinksList_ItemCheck added for it.
                    foreach (ListViewItem lvi in tempListView.SelectedItems)
                    {
                        lvi.Remove();

                        switch (tempListView.Name)
                        {
                            case "WaitLinksList": // we get here if e.KeyCode is Keys.Delete and tempListView.Name is "WaitLinksList"
                                WaitItemsCount--;
                                if (lvi.Checked)
                                {
                                    WaitCheckedItemsCount--;
                                    SubstractProgressMaximum();

                                    lock (TimeObject)
                                    {
                                        try
                                        {
                                            // A size column that is not an integer is ignored, and
                                            // SizeLeft then stays unchanged for that row.
                                            SizeLeft -= int.Parse(lvi.SubItems[2].Text);
                                        }
                                        catch { }
                                    }
                                }
                                break;

                            case "CompletedLinksList": // we get here if e.KeyCode is Keys.Delete and tempListView.Name is "CompletedLinksList"
                                CompletedItemsCount--;
                                break;

                            case "ErrorLinksList": // we get here if e.KeyCode is Keys.Delete and tempListView.Name is "ErrorLinksList"
                                ErrorItemsCount--;
                                break;
                        }
                    }

                    // Selection returns to the first deleted position. If deletion reached the
                    // end, the new last row is selected instead. For example, with 5 rows and rows
                    // 3–4 deleted, 3 rows remain and index 3 equals Count, so row 2 is selected.
                    if (tempListView.Items.Count != 0)
                    {
                        if (listViewSelectedIndex == tempListView.Items.Count)
                        {
                            tempListView.Items[listViewSelectedIndex - 1].Selected = true;
                        }
                        else
                        {
                            tempListView.Items[listViewSelectedIndex].Selected = true;
                        }
                    }

                    // Tab pages 0, 2 and 3 hold the wait, completed and error captions; page 1 is
                    // not touched here.
                    switch (tempListView.Name)
                    {
                        case "WaitLinksList":
                            MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();
                            break;

                        case "CompletedLinksList":
                            MainTabControl.TabPages[2].Text = t_Completed + CompletedItemsCount.ToString();
                            break;

                        case "ErrorLinksList":
                            MainTabControl.TabPages[3].Text = t_Errors + ErrorItemsCount.ToString();
                            break;
                    }
                }
                else
                    if (e.KeyCode == Keys.Up && e.Control) // moving item up
                    {
                        // Moving the row just above the selection to just below it shifts a
                        // contiguous selection up by one. For example, with A B C D and C,D
                        // selected, B is removed and reinserted at 2+1, giving A C D B.
                        int CurIndex = tempListView.SelectedItems[0].Index;
                        if (CurIndex != 0)
                        {
                            ListViewItem tempLVI;
                            tempLVI = tempListView.Items[CurIndex - 1];
                            tempListView.Items.Remove(tempLVI);
                            tempListView.Items.Insert(CurIndex + (tempListView.SelectedItems.Count - 1), tempLVI);
                        }
                    }
                    else
                        if (e.KeyCode == Keys.Down && e.Control) // moving item down
                        {
                            // This is the mirror of the move up. For example, with A B C D and A,B
                            // selected, C is removed and reinserted at 1-1, giving C A B D.
                            int CurIndex = tempListView.SelectedItems[tempListView.SelectedItems.Count - 1].Index;
                            if (CurIndex != tempListView.Items.Count - 1)
                            {
                                ListViewItem tempLVI;
                                tempLVI = tempListView.Items[CurIndex + 1];
                                tempListView.Items.Remove(tempLVI);
                                tempListView.Items.Insert(CurIndex - (tempListView.SelectedItems.Count - 1), tempLVI);
                            }
                        }
                        else
                            if (e.KeyCode == Keys.C && e.Control && tempListView.Name == "CompletedLinksList") // copy file link
                            {
                                // Runs the same code as the completed list's copy-image-link menu
                                // item.
                                CompletedCopyImageLinkMenuItem_Click(null,null);
                            }
            }
        }
        /// <summary>
        /// Serves the lists by sender. For a single selection it shows the file's preview, or the
        /// first NoPreview image. For done or error rows it also scrolls the log to the first
        /// mention of the row's path.
        /// </summary>
        private void WaitLinksList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView tempListView = sender as ListView;

            // showing preview box
            try
            {
                if (tempListView.SelectedItems.Count == 1 && ShowPreviewsCheckBox.Checked)
                {
                    string str = tempListView.SelectedItems[0].Text;
                    if (File.Exists(str))
                    {
                        try
                        {
                            // The old image is disposed before loading, because Image.FromFile
                            // keeps its file open. If disposing or loading throws, the catch falls
                            // back to NoPreview.
                            PreviewBox.Image.Dispose();
                            PreviewBox.Image = Image.FromFile(str);
                        }
                        catch
                        {
                            if (NoPreview.Images.Count > 0)
                                PreviewBox.Image = NoPreview.Images[0];
                        }
                    }
                    else
                    {
                        if (NoPreview.Images.Count > 0)
                            PreviewBox.Image = NoPreview.Images[0];
                    }
                }
                else
                    if (NoPreview.Images.Count > 0)
                        PreviewBox.Image = NoPreview.Images[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Show preview for link error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // selecting text into LogBox
            try
            {
                if (tempListView.SelectedItems.Count == 1)
                {
                    // Only rows coloured as done or failed have log lines to jump to.
                    if (tempListView.SelectedItems[0].BackColor == ErrorListColor ||
                        tempListView.SelectedItems[0].BackColor == DoneListColor)
                    {
                        // If the path is not in the log, IndexOf returns -1 and the SelectionStart
                        // setter throws. The empty catch below then leaves the log as it was.
                        LogBox.SelectionStart = LogBox.Text.IndexOf(tempListView.SelectedItems[0].Text, 0);
                        LogBox.ScrollToCaret();
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// ItemCheck fires before the state changes, so the row is read by e.Index. During an
        /// upload with the wait list visible, the change is cancelled by restoring CurrentValue.
        /// </summary>
        private void WaitLinksList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (Uploading && WaitLinksList.Visible) // is uploading and WaitLinksList is visible
            {
                e.NewValue = e.CurrentValue;
                return;
            }
            // Checking adds the row to the checked count, the progress maximum and SizeLeft, using
            // the KB column. For example, a row showing "250" adds 250 to SizeLeft. Unchecking
            // reverses all three.
            if (e.NewValue == CheckState.Checked)
            {
                this.WaitCheckedItemsCount++;
                AddProgressMaximum();

                lock (TimeObject)
                {
                    try
                    {
                        SizeLeft += int.Parse(WaitLinksList.Items[e.Index].SubItems[2].Text);
                    }
                    catch { }
                }
            }
            else
            {
                this.WaitCheckedItemsCount--;
                SubstractProgressMaximum();

                lock (TimeObject)
                {
                    try
                    {
                        SizeLeft -= int.Parse(WaitLinksList.Items[e.Index].SubItems[2].Text);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Runs after the change and greys out unchecked rows.
        /// </summary>
        private void WaitLinksList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                e.Item.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                e.Item.ForeColor = System.Drawing.Color.DimGray;
            }
        }
        #endregion

        #region Handle MenuItems
        /// <summary>
        /// The row objects themselves move to the wait list, so their sub-items and Tag travel with
        /// them. Each is checked, its error background cleared and its status set to t_Retry.
        /// </summary>
        private void ErrorsMoveToWaitAllMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in new System.Collections.ArrayList(ErrorLinksList.Items)) // Mono enumerates the live list
            {
                ListViewItem tempLVI = lvi;
                tempLVI.Tag = lvi.Tag;
                tempLVI.Checked = true;
                tempLVI.BackColor = System.Drawing.Color.White;
                tempLVI.SubItems[3].Text = t_Retry;

                ErrorLinksList.Items.Remove(lvi);
                ErrorItemsCount--;

                WaitLinksList.Items.Add(tempLVI);
                WaitItemsCount++;
            }

            MainTabControl.TabPages[3].Text = t_Errors + ErrorItemsCount.ToString();
            MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();
        }
        /// <summary>
        /// Same move as above for the selected error rows only. The agent window's total is then
        /// refreshed from WaitItemsCount.
        /// </summary>
        private void ErrorsMoveToWaitSelectedMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in ErrorLinksList.SelectedItems)
            {
                ListViewItem tempLVI = lvi;
                tempLVI.Tag = lvi.Tag;
                tempLVI.Checked = true;
                tempLVI.BackColor = System.Drawing.Color.White;
                tempLVI.SubItems[3].Text = t_Retry;

                ErrorLinksList.Items.Remove(lvi);
                ErrorItemsCount--;
                WaitLinksList.Items.Add(tempLVI);
                WaitItemsCount++;
            }

            MainTabControl.TabPages[3].Text = t_Errors + ErrorItemsCount.ToString();
            MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();

            if (AgentActive)
            {
                Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + WaitItemsCount.ToString();
            }

            ErrorsContextMenu.Hide();
        }
        /// <summary>
        /// Moves every completed row back to the wait list, checked and marked t_Retry, iterating
        /// over a snapshot.
        /// </summary>
        private void CompletedMoveAllToWaitMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in new System.Collections.ArrayList(CompletedLinksList.Items)) // Mono enumerates the live list
            {
                lvi.Checked = true;
                lvi.Checked = true;
                lvi.BackColor = System.Drawing.Color.White;
                lvi.SubItems[3].Text = t_Retry;

                CompletedLinksList.Items.Remove(lvi);
                CompletedItemsCount--;
                WaitLinksList.Items.Add(lvi);
                WaitItemsCount++;
            }

            MainTabControl.TabPages[2].Text = t_Completed + CompletedItemsCount.ToString();
            MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();
        }
        /// <summary>
        /// Selected-rows counterpart of the move above; it also closes the context menu.
        /// </summary>
        private void CompletedMoveSelectedToWaitMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in CompletedLinksList.SelectedItems)
            {
                lvi.Checked = true;
                lvi.BackColor = System.Drawing.Color.White;
                lvi.SubItems[3].Text = t_Retry;

                CompletedLinksList.Items.Remove(lvi);
                CompletedItemsCount--;
                WaitLinksList.Items.Add(lvi);
                WaitItemsCount++;
            }

            MainTabControl.TabPages[2].Text = t_Completed + CompletedItemsCount.ToString();
            MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();

            CompletedContextMenu.Hide();
        }
        /// <summary>
        /// Each active row's Tag is its FileUploader. This only requests cancellation and relabels
        /// the row; the row stays in the active list here.
        /// </summary>
        private void ActiveCancelSelectedMenuItem_Click(object sender, EventArgs e)
        {
            lock (MainWindow.lockObject)
            {
                foreach (ListViewItem lvi in ActiveLinksList.SelectedItems)
                {
                    (lvi.Tag as FileUploader).Cancel();
                    lvi.SubItems[3].Text = t_Cancelling;
                }
            }

            ActiveContextMenu.Hide();
        }
        /// <summary>
        /// Selected rows are reinserted at positions 0, 1, 2…, in the order the selection yields
        /// them.
        /// </summary>
        private void MoveOnTopMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitLinksList.SelectedItems.Count != 0)
            {
                int selItemPos = 0;
                foreach (ListViewItem lvi in WaitLinksList.SelectedItems)
                {
                    WaitLinksList.Items.Remove(lvi);
                    WaitLinksList.Items.Insert(selItemPos, lvi);
                    selItemPos++;
                }
            }
        }
        /// <summary>
        /// After a row is removed, the list has WaitItemsCount-1 rows, so inserting at
        /// WaitItemsCount-1 appends it at the end. This relies on WaitItemsCount matching the
        /// list's row count.
        /// </summary>
        private void MoveToBottomMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitLinksList.SelectedItems.Count != 0)
            {
                int selItemPos = WaitItemsCount - 1;
                foreach (ListViewItem lvi in WaitLinksList.SelectedItems)
                {
                    WaitLinksList.Items.Remove(lvi);
                    WaitLinksList.Items.Insert(selItemPos, lvi);
                }
            }
        }
        private void CalculateTotalFileSizeMenuItem_Click(object sender, EventArgs e)
        {
            CalculateTotalFileSize();
        }
        /// <summary>
        /// Sums the KB column of the first WaitItemsCount rows, checked or not, skipping values
        /// that do not parse. The result is logged in both MB and KB; for example, 3584 KB is
        /// logged as 3.5 Mb. Nothing is logged when the count is zero.
        /// </summary>
        private void CalculateTotalFileSize()
        {
            if (WaitItemsCount != 0)
            {
                double sumSize = 0;
                double tempDouble = 0;
                for (int i = 0; i < WaitItemsCount; i++)
                {
                    try
                    {
                        if (double.TryParse(WaitLinksList.Items[i].SubItems[2].Text, out tempDouble))
                            sumSize += tempDouble;
                    }
                    catch (Exception) { }
                }

                WriteMessageToLog("Calculation completed!", SuccessMsgColor);
                WriteMessageToLog("Total file size = " + Math.Round(sumSize / 1024, 2) + " Mb (" + sumSize + " Kb)");
            }
        }
        /// <summary>
        /// Each change goes through WaitLinksList_ItemCheck, which keeps the counters right and
        /// refuses the change during an upload.
        /// </summary>
        private void MarkAllFilesMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitItemsCount != 0)
            {
                foreach (ListViewItem lvi in WaitLinksList.Items)
                {
                    lvi.Checked = true;
                }
            }
        }
        private void MarkSelectedFilesMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitLinksList.SelectedItems.Count != 0)
            {
                foreach (ListViewItem lvi in WaitLinksList.SelectedItems)
                {
                    lvi.Checked = true;
                }
            }

            WaitContextMenu.Hide();
        }
        /// <summary>
        /// As with marking, the counters follow through WaitLinksList_ItemCheck.
        /// </summary>
        private void UnmarkAllFilesMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitItemsCount != 0)
            {
                foreach (ListViewItem lvi in WaitLinksList.Items)
                {
                    lvi.Checked = false;
                }
            }
        }
        private void UnmarkSelectedFilesMenuItem_Click(object sender, EventArgs e)
        {
            if (WaitLinksList.SelectedItems.Count != 0)
            {
                foreach (ListViewItem lvi in WaitLinksList.SelectedItems)
                {
                    lvi.Checked = false;
                }
            }

            WaitContextMenu.Hide();
        }
        #endregion

        /// <summary>
        /// The option is written under lockObject, the same lock used around list additions and
        /// cancellation.
        /// </summary>
        private void ConcurentUploadsBox_ValueChanged(object sender, EventArgs e)
        {
            lock (MainWindow.lockObject)
            {
                Options.Instance.ConcurrentUploads = (int)ConcurentUploadsBox.Value;
            }

            // During an upload that is not being cancelled, StartNewThread is called at once so a
            // new limit can take effect.
            if (Uploading && !CancelAll)
            {
                StartNewThread();
            }
        }

        /// <summary>
        /// Each tick adds one to TimeTotal and counts TimeLeft down, stopping at zero. ToTime
        /// treats both values as seconds. Both are read under TimeObject, the lock that also guards
        /// SizeLeft.
        /// </summary>
        private void TimeTimer_Tick(object sender, EventArgs e)
        {
            lock (TimeObject)
            {
                TimeTotal++;

                if (TimeLeft > 0)
                    TimeLeft--;
                else
                    TimeLeft = 0;

                // The two label fragments, spaces included, are passed as-is to the translator.
                TimeLabel.Text = tr.GetTranslation("Elapsed time - ") + ToTime(this.TimeTotal) +
                    tr.GetTranslation("      Estimated time - ") + ToTime(this.TimeLeft);
            }
        }

        // forbid hosting box editing by user
        private void HostingBox_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp is marked handled as well as KeyPress, which is where typed characters are
            // stopped.
            e.Handled = true;
        }
        private void HostingBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
