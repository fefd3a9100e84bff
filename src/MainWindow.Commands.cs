/*
 * Event handlers for the uploader's main window: starting uploads by button or timer, copying and
 * clearing link lists, finding duplicates in the background, scheduling start and cancel timers,
 * animating the tray icon, saving settings on close and checking for a newer version. Before an
 * upload starts, an existing UploadedLinks.xml in the program directory can be archived and
 * deleted, or kept. The handlers share the counters WaitItemsCount, WaitCheckedItemsCount,
 * CompletedItemsCount and ErrorItemsCount, which must stay equal to the row counts of their lists
 * because several loops stop at the counters rather than at Items.Count. Persistent values go
 * through the Options.Instance and RecentFiles.Instance singletons, and file paths are built from
 * Options.Instance.ProgramDirectory.
 */
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using IIIU;
using IIIU.Properties;
 
namespace IIIU
   {
   // Uploader main window
   public partial class MainWindow : Form
      {
      // Preview button click
      void PreviewBox_Click (object sender, EventArgs e)
         {
         // A preview wider than it is tall gets a narrow, low side area; a taller preview gets a
         // wider, higher one, so the picture fills the space it is given.
         if (PreviewBox.Width > PreviewBox.Height)
            {
            // SplitterDistance is measured from the left edge, so Width - 126 leaves about 126
            // pixels, less the splitter bar, for the right panel; a 900-pixel-wide container puts
            // the splitter at 774.
            SplitLogPreview.SplitterDistance = SplitLogPreview.Width - 126;
            // The same sum works vertically: Height - 166 leaves about 166 pixels at the bottom
            // for the log and preview row.
            MainSplitContainer.SplitterDistance = MainSplitContainer.Height - 166;
            } else
            {
            // In the portrait case the numbers swap, giving the preview 166 pixels of width and
            // 126 of height.
            SplitLogPreview.SplitterDistance = SplitLogPreview.Width - 166;
            MainSplitContainer.SplitterDistance = MainSplitContainer.Height - 126;
            }
         }
      
      // Getting a new folder ID
      string getFolderID ()
         {
         // Guid.ToString() gives 32 hex digits split by four hyphens; removing them leaves a
         // 32-character string that is unique for practical purposes.
         return Guid.NewGuid ().ToString ().Replace ("-", "");
         }
      
      // Start upload button click
      void UploadButton_Click (object sender, EventArgs e)
         {
         // Canceling timer before start
         if (StartUploadTimer.Enabled)
            {
            // A pending start timer is stopped first so that it cannot fire later and start a
            // second upload on top of this one.
            StartUploadTimer.Stop ();
            StartUploadTimer.Dispose ();
            // The trailing newline leaves a blank line in the log after the notice.
            WriteMessageToLog (DateTime.Now.ToString () + tr.GetTranslation (" - Upload timer canceled by user!") + "\n", ErrorMsgColor);
            }
         
         // Let's check that we have something to upload
         if (WaitItemsCount != 0)
            {
            // Check for need of rewriting file with recently uploaded links
            ActiveUploads = 0;
            // Uploads start again from the first retry attempt.
            RetryAttempt = 1;
            // If links from an earlier run are still on disk, the user decides whether to archive
            // and replace them or to keep adding to them.
            if (File.Exists (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml"))
               {
               // The dialog is disposed when the using block ends; only its DialogResult is read
               // before then.
               using (RewriteFileDialog myForm = new RewriteFileDialog ())
                  {
                  // When the main window is hidden, for example in the tray, the dialog is centred
                  // on the screen rather than over an invisible parent.
                  if (Visible == false)
                     myForm.StartPosition = FormStartPosition.CenterScreen;
                  myForm.ShowDialog ();
                  
                  // Abort means start fresh: archive the old file, delete it, then upload. Ignore
                  // keeps the file and uploads. Any other result, such as closing the dialog,
                  // starts nothing.
                  if (myForm.DialogResult == DialogResult.Abort)
                     {
                     // Make copy if file required
                     CopyRecentlyUploadedLinks ();
                     
                     // Deleting file with recently uploaded
                     File.Delete (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                     // The delete must come before StartUpload so the new run writes into an empty
                     // file and not into the archived one.
                     StartUpload ();
                     } else if (myForm.DialogResult == DialogResult.Ignore)
                     {
                     // Upload with the existing links file left in place.
                     StartUpload ();
                     }
                  }
               } else
               {
               // No earlier links file, so the upload starts without asking.
               StartUpload ();
               }
            }
         }
      
      // Copying XML file with recently copyed links to the main folder
      void CopyRecentlyUploadedLinks ()
         {
         // Nothing is archived when the file is missing, so calling this twice in a row is
         // harmless.
         if (File.Exists (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml"))
            {
            // Archives go under "Uploaded Links" in the program directory, one subfolder per day.
            string sourceDir = Options.Instance.ProgramDirectory + "\\Uploaded Links\\";
            // The folder name is the short date for the current culture with any "/" removed, so
            // the slashes do not make nested folders; other separators, such as dots, stay in the
            // name.
            string destDir = sourceDir + DateTime.Now.Date.ToShortDateString ().Replace ("/", "");
            // CreateDirectory also creates the "Uploaded Links" parent if it is not there yet.
            if (Directory.Exists (destDir) == false)
               Directory.CreateDirectory (destDir);
            // Archive names are numbered from 1, padded to four digits by the "0000" format, so
            // the first copy of the day is UploadedLinks0001.xml.
            int fileCount = 1;
            string destFile = "\\UploadedLinks" + fileCount.ToString ("0000") + ".xml";
            // The loop stops at the first number not yet used in today's folder; with 0001 and
            // 0002 already there, the copy becomes UploadedLinks0003.xml.
            while (File.Exists (destDir + destFile))
               {
               fileCount++;
               destFile = "\\UploadedLinks" + fileCount.ToString ("0000") + ".xml";
               }
            // File.Copy is called without overwrite, which the probing loop above makes possible.
            File.Copy (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml", destDir + destFile);
            }
         }
      
      // Copy all links click
      void CopyAllLinksMenuItem_Click (object sender, EventArgs e)
         {
         // With an empty wait list there is nothing to copy, and the clipboard is left as it was.
         if (WaitItemsCount != 0)
            {
            // Clipboard calls can throw when another process holds the clipboard; any exception is
            // caught and ignored, and the clipboard may be left empty after Clear.
            try
               {
               Clipboard.Clear ();
               // Starting from null works because concatenating null with a string in C# gives
               // just the string.
               string myFileList = null;
               foreach (ListViewItem listitem in WaitLinksList.Items)
                  {
                  // Each link is followed by "\n", the last one too, so the text is one link per
                  // line; for links a and b the result is "a\nb\n".
                  myFileList += listitem.Text + "\n";
                  }
               Clipboard.SetText (myFileList);
               }
               catch (Exception)
               {
               }
            }
         }
      
      // Copy selected links click
      void CopySelectedLinksMenuItem_Click (object sender, EventArgs e)
         {
         // Same as copying all links, but only the selected rows are used.
         if (WaitLinksList.SelectedItems.Count != 0)
            {
            try
               {
               Clipboard.Clear ();
               string myFileList = null;
               foreach (ListViewItem listitem in WaitLinksList.SelectedItems)
                  {
                  // Selected rows come in the list view's selection order, one per line.
                  myFileList += listitem.Text + "\n";
                  }
               Clipboard.SetText (myFileList);
               }
               catch (Exception)
               {
               }
            }
         }
      
      // Copy all links for forum click
      void CopyAllForumLinksMenuItem_Click (object sender, EventArgs e)
         {
         // The forum variant joins links with spaces instead of newlines, putting them all on one
         // line.
         if (WaitItemsCount != 0)
            {
            try
               {
               Clipboard.Clear ();
               string myFileList = null;
               foreach (ListViewItem listitem in WaitLinksList.Items)
                  {
                  // Links a and b give "a b ", with a trailing space.
                  myFileList += listitem.Text + " ";
                  }
               Clipboard.SetText (myFileList);
               }
               catch (Exception)
               {
               }
            }
         }
      
      // Copy selected links for forum click
      void CopySelectedForumLinksMenuItem_Click (object sender, EventArgs e)
         {
         // Selected rows only, joined by spaces as in the forum copy of all links.
         if (WaitLinksList.SelectedItems.Count != 0)
            {
            try
               {
               Clipboard.Clear ();
               string myFileList = null;
               foreach (ListViewItem listitem in WaitLinksList.SelectedItems)
                  {
                  myFileList += listitem.Text + " ";
                  }
               Clipboard.SetText (myFileList);
               }
               catch (Exception)
               {
               }
            }
         }
      
      // Clear list click
      void ClearFilesListMenuItem_Click (object sender, EventArgs e)
         {
         // Which list gets cleared depends on the tab showing: the completed and error lists are
         // cleared at once, while the wait list asks for confirmation first.
         if (CompletedLinksList.Visible)
            {
            CompletedLinksList.Items.Clear ();
            CompletedItemsCount = 0;
            // Tab indexes are fixed: 0 is waiting, 2 completed, 3 errors. The captions carry the
            // count after a translated prefix.
            MainTabControl.TabPages [2].Text = t_Completed + "0";
            } else if (ErrorLinksList.Visible)
            {
            ErrorLinksList.Items.Clear ();
            ErrorItemsCount = 0;
            // The error counter and tab caption are reset together with the list so that they stay
            // in step.
            MainTabControl.TabPages [3].Text = t_Errors + "0";
            } else if (WaitItemsCount != 0)
            {
            // The wait list is the only one guarded by a Yes/No prompt; No leaves it untouched.
            if (MessageBox.Show (tr.GetTranslation ("Are you sure?"), tr.GetTranslation ("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
               {
               WaitLinksList.Items.Clear ();
               WaitItemsCount = 0;
               // Both wait counters go to zero because the checked items left with the list.
               WaitCheckedItemsCount = 0;
               // Resetting window title
               Text = "III Uploader";
               // The progress bars take the checked-item count as their maximum, so clearing sets
               // it to zero.
               ProgressBarsSetMax (WaitCheckedItemsCount);
               MainTabControl.TabPages [0].Text = t_Wait + "0";
               // The agent window shows its own totals and is updated only while it is open.
               if (AgentActive)
                  {
                  Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + "0";
                  Agent.myAgent.AgentCurrent.Text = Agent.myAgent.t_Done + "0";
                  }
               }
            }
         }
               
      // Save links-XML-file-list click
      void SaveFilesListMenuItem_Click (object sender, EventArgs e)
         {
         // The same SaveFileDialog is shared with the log saver, so the title and filter are set
         // again on each use.
         SaveFileDialog.Title = tr.GetTranslation ("Save files list...");
         // The displayed text reads "(.*xml)" but the working pattern after the bar is *.xml.
         SaveFileDialog.Filter = "XML Files (.*xml)|*.xml";
         if (SaveFileDialog.ShowDialog () == DialogResult.OK)
            {
            try
               {
               // Writes the wait, completed and error lists to the chosen file in the same format
               // as the RecentFiles.xml written on close.
               SaveRecentFiles (SaveFileDialog.FileName);
               } catch (Exception myException)
               {
               MessageBox.Show (myException.Message, "Saving to file error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
            }
         }
      
      // Find duplicate files click
      void FindDuplicateFilesMenuItem_Click (object sender, EventArgs e)
         {
         // The search runs only when the wait list has rows; buttons stay enabled otherwise.
         if (WaitItemsCount != 0)
            {
            // The rows are copied into an array on the UI thread, so the worker gets a fixed
            // snapshot and does not read the live ListView collection.
            ListViewItem[] listitems = new ListViewItem[WaitItemsCount];
            WaitLinksList.Items.CopyTo (listitems, 0);
            // The progress maximum is the row count because the worker reports one step per row.
            ProgressBarsSetMax (WaitItemsCount);
            Text = "III Uploader - " + tr.GetTranslation ("Searching duplicate files...");
            // Buttons stay disabled until RunWorkerCompleted turns them back on, which keeps the
            // list from being edited while it is searched.
            ButtonsEnable (false);
            FindDuplicateBW.RunWorkerAsync (listitems);
            }
         }
      
      // BackgroundWorker - find duplicate files
      void FindDuplicateBW_DoWork (object sender, DoWorkEventArgs e)
         {
         // Rows are compared by their Text. For each row the inner loop flags only the next later
         // row with the same text and then breaks, so every later copy is flagged exactly once by
         // the copy before it and the first one is kept.
         BackgroundWorker myFindDuplicateBW = sender as BackgroundWorker;
         List<ListViewItem> itemsForRemove = new List<ListViewItem> ();
         ListViewItem[] listitems = (ListViewItem[])e.Argument;
         // Example: texts a, b, a, a give row 2 flagged by row 0 and row 3 flagged by row 2, so
         // two rows are flagged. The pairwise scan does on the order of n squared comparisons.
         for (int currentListViewItem = 0; currentListViewItem < listitems.Length; currentListViewItem++)
            {
            for (int findEnd = currentListViewItem + 1; findEnd < listitems.Length; findEnd++)
               {
               if (listitems [currentListViewItem].Text == listitems [findEnd].Text)
                  {
                  itemsForRemove.Add (listitems [findEnd]);
                  break;
                  }
               }
            // The row index is passed in the percentage field; ProgressChanged hands it to the
            // progress bars, whose maximum was set to the row count.
            myFindDuplicateBW.ReportProgress (currentListViewItem);
            }
         // The flagged rows themselves are returned, not their indexes, so the completion handler
         // can remove them directly.
         e.Result = itemsForRemove;
         }
      
      // BackgroundWorker - finding duplicated files completed
      void FindDuplicateBW_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
         {
         // The progress maximum goes back to the checked-item count, as it stands outside this
         // search.
         ProgressBarsSetMax (WaitCheckedItemsCount);
         // An exception thrown in DoWork shows up here as e.Error; the list is left unchanged and
         // the buttons are turned back on.
         if (e.Error != null)
            {
            MessageBox.Show (e.Error.Message, "Find duplicate files error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ButtonsEnable (true);
            } else
            {
            List<ListViewItem> itemsForRemove = (List<ListViewItem>)e.Result;
            int duplicates_count = itemsForRemove.Count;
            // The count is shown both in the log and in the removal prompt.
            string messageToShow = duplicates_count + " duplicate files found (highlighted items)!";
            if (duplicates_count > 0)
               {
               foreach (ListViewItem item in itemsForRemove)
                  item.BackColor = Color.Orange;
               WriteMessageToLog (messageToShow, Color.Black, Color.Orange);
               if (MessageBox.Show (messageToShow + "\nRemove these files from list?", "Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                  // During removal the progress bars count from 0 up to the number of duplicates.
                  ProgressBarsSetMax (duplicates_count);
                  duplicates_count = 0;
                  Text = "IIIUploader - Removing duplicate files...";
                  foreach (ListViewItem item in itemsForRemove)
                     {
                     WaitLinksList.Items.Remove (item);
                     // The wait counters drop together with each row removed so that they keep
                     // matching the list.
                     WaitItemsCount--;
                     // The checked counter drops only when the removed row was checked.
                     if (item.Checked)
                        WaitCheckedItemsCount--;
                     duplicates_count++;
                     ProgressBarsReportProgress (duplicates_count);
                     }
                  ProgressBarsSetMax (WaitCheckedItemsCount);
                  // These captions are written without the translation prefixes used in
                  // ClearFilesListMenuItem_Click.
                  MainTabControl.TabPages [0].Text = "Wait - " + WaitItemsCount.ToString ();
                  if (AgentActive)
                     Agent.myAgent.AgentTotal.Text = "T: " + WaitItemsCount.ToString ();
                  }
               } else
               {
               MessageBox.Show ("No duplicate files found!", "Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
               }
            // This runs after both the removal and the No answer, but not on the error path, which
            // turns the buttons on earlier.
            ButtonsEnable (true);
            }
         }
      
      // BackgroundWorker - update progress bar
      void FindDuplicateBW_ProgressChanged (object sender, ProgressChangedEventArgs e)
         {
         // ProgressPercentage carries the row index sent from DoWork, not a percentage.
         ProgressBarsReportProgress (e.ProgressPercentage);
         }
      
      // Copy log messages to clipboard
      void copytoclipboardLogMenuItem_Click (object sender, EventArgs e)
         {
         // An empty log leaves the clipboard as it is; clipboard exceptions are swallowed, as in
         // the link copy handlers.
         if (LogBox.Text != "")
            {
            try
               {
               Clipboard.Clear ();
               Clipboard.SetText (LogBox.Text);
               }
               catch (Exception)
               {
               }
            }
         }
      
      // Clear log messages
      void clearLogMenuItem_Click (object sender, EventArgs e)
         {
         LogBox.Clear ();
         }
      
      // Save log messages to file
      void savetofileLogMenuItem_Click (object sender, EventArgs e)
         {
         // The dialog keeps whatever title and filter it was last given, for example by
         // SaveFilesListMenuItem_Click.
         if (SaveFileDialog.ShowDialog () == DialogResult.OK)
            {
            try
               {
               // The log's plain text is written as UTF-8, replacing any existing file.
               File.WriteAllText (SaveFileDialog.FileName, LogBox.Text, Encoding.UTF8);
               } catch (Exception myException)
               {
               MessageBox.Show (myException.Message, "Saving to file error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
            }
         }
      
      // Open timer settings
      void SetTimerMenuItem_Click (object sender, EventArgs e)
         {
         // The settings dialog decides between two timers: one that starts the upload and one that
         // cancels it. OK arms the chosen timer, and Abort disarms it.
         using (TimerSettings setTimer = new TimerSettings ())
            {
            // If timer settings confirmed
            if (setTimer.ShowDialog () == DialogResult.OK)
               {
               // The radio button in the dialog selects which timer gets the delay.
               if (setTimer.StartUploadRB.Checked)
                  {
                  StartUploadTimer.Dispose ();
                  // Hours and minutes are turned into milliseconds: 1 hour 30 minutes gives
                  // 3,600,000 + 1,800,000 = 5,400,000 ms.
                  StartUploadTimer.Interval = ((int)setTimer.TimerHour.Value * 3600000) + ((int)setTimer.TimerMinutes.Value * 60000);
                  StartUploadTimer.Start ();
                  WriteMessageToLog (DateTime.Now.ToString () + " - Start upload timer set!", SuccessMsgColor);
                  // getEnding is passed each amount so the unit word can take a plural ending.
                  WriteMessageToLog ("Upload will start after " + setTimer.TimerHour.Value.ToString () + " hour" + getEnding ((int)setTimer.TimerHour.Value) + " and " + setTimer.TimerMinutes.Value.ToString () + " minute" + getEnding ((int)setTimer.TimerMinutes.Value) + "\n");
                  }
               else
                  {
                  CancelUploadTimer.Dispose ();
                  // Same millisecond sum as for the start timer; on its tick the cancel timer
                  // calls CancelUpload.
                  CancelUploadTimer.Interval = ((int)setTimer.TimerHour.Value * 3600000) + ((int)setTimer.TimerMinutes.Value * 60000);
                  CancelUploadTimer.Start ();
                  WriteMessageToLog (DateTime.Now.ToString () + " - Cancel upload timer set!", SuccessMsgColor);
                  WriteMessageToLog ("Upload will be canceled after " + setTimer.TimerHour.Value.ToString () + " hour" + getEnding ((int)setTimer.TimerHour.Value) + " and " + setTimer.TimerMinutes.Value.ToString () + " minute" + getEnding ((int)setTimer.TimerMinutes.Value) + "\n");
                  }
               }
            // If timer reset
            else if (setTimer.DialogResult == DialogResult.Abort)
               {
               // A reset only acts when the selected timer is actually running; otherwise nothing
               // is logged.
               if (setTimer.StartUploadRB.Checked && StartUploadTimer.Enabled)
                  {
                  StartUploadTimer.Stop ();
                  StartUploadTimer.Dispose ();
                  WriteMessageToLog (DateTime.Now.ToString () + " - Start upload timer canceled by user!\n", ErrorMsgColor);
                  }
               else if (setTimer.CancelUploadRB.Checked && CancelUploadTimer.Enabled)
                  {
                  CancelUploadTimer.Stop ();
                  CancelUploadTimer.Dispose ();
                  WriteMessageToLog (DateTime.Now.ToString () + " - Cancel upload timer canceled by user!\n", ErrorMsgColor);
                  }	
               }
            }
         }
      
      // Start upload timer tick
      void StartUploadTimer_Tick (object sender, EventArgs e)
         {
         // If the wait list is empty when the timer fires, nothing happens and the timer keeps
         // running.
         if (WaitItemsCount != 0)
            {
            WriteMessageToLog (DateTime.Now.ToString () + tr.GetTranslation (" - Upload started by timer!") + "\n", SuccessMsgColor);
            // The timer is stopped so that it fires only once.
            StartUploadTimer.Stop ();
            StartUploadTimer.Dispose ();
            // From here the steps are the same as in UploadButton_Click, including the prompt
            // about the links file, so an unattended start still waits for the user when
            // UploadedLinks.xml exists.
            RetryAttempt = 1;
            if (File.Exists (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml"))
               {
               using (RewriteFileDialog myForm = new RewriteFileDialog ())
                  {
                  if (Visible == false)
                     myForm.StartPosition = FormStartPosition.CenterScreen;
                  myForm.ShowDialog ();
                  // Abort archives and deletes the old links file before uploading, Ignore uploads
                  // straight away, and any other result starts nothing.
                  if (myForm.DialogResult == DialogResult.Abort)
                     {
                     // Copy if required
                     CopyRecentlyUploadedLinks ();
                     
                     // Deleting file with recently uploaded
                     File.Delete (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                     StartUpload ();
                     } else if (myForm.DialogResult == DialogResult.Ignore)
                     {
                     StartUpload ();
                     }
                  }
               } else
               {
               StartUpload ();
               }
            }
         }

      // Cancel upload timer tick
      void CancelUploadTimer_Tick (object sender, EventArgs e)
         {
         // The cancel timer is stopped before CancelUpload so that it acts only once.
         WriteMessageToLog (DateTime.Now.ToString () + " - Upload canceled by timer!\n", SuccessMsgColor);
         CancelUploadTimer.Stop ();
         CancelUploadTimer.Dispose ();
         CancelUpload ();
         }
      
      // Open About dialog
      void AboutMenuItem_Click (object sender, EventArgs e)
         {
         // The About dialog is modal and is disposed once it closes.
         using (About myForm = new About ())
            myForm.ShowDialog ();
         }
      
      // Open Russian Help in HTML reader
      void RussianHelpMenuItem_Click (object sender, EventArgs e)
         {
         // Process.Start opens the .chm file through the shell, so it uses whatever program is
         // registered for the extension.
         if (File.Exists (Options.Instance.ProgramDirectory + "\\RussianHelp.chm"))
            System.Diagnostics.Process.Start (Options.Instance.ProgramDirectory + "\\RussianHelp.chm");
         else
            MessageBox.Show (Options.Instance.ProgramDirectory + "\\RussianHelp.chm", tr.GetTranslation ("File not found!"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      
      // Open English Help in HTML reader
      void EnglishHelpMenuItem_Click (object sender, EventArgs e)
         {
         // Same as the Russian help, but for the English file.
         if (File.Exists (Options.Instance.ProgramDirectory + "\\EnglishHelp.chm"))
            System.Diagnostics.Process.Start (Options.Instance.ProgramDirectory + "\\EnglishHelp.chm");
         else
            MessageBox.Show (Options.Instance.ProgramDirectory + "\\EnglishHelp.chm", tr.GetTranslation ("File not found!"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
         }
      
      // Open agent window
      void AgentMenuItem_Click (object sender, EventArgs e)
         {
         // Only one agent window is expected at a time: the menu item is disabled below and
         // AgentActive is set so that other handlers keep the agent's labels up to date.
         Agent AgentForm = new Agent ();
         
         // Registration eventhandler
         AgentForm.AddFiles += this.WaitLinksList_DragDrop;
         
         // The agent starts with the main progress bar's current value and maximum so both windows
         // agree from the first moment.
         AgentForm.AgentCurrent.Text = Agent.myAgent.t_Done + ProgressBar.Value.ToString ();
         AgentForm.AgentTotal.Text = Agent.myAgent.t_Total + ProgressBar.Maximum.ToString ();
         
         AgentForm.AgentProgressBar.Maximum = ProgressBar.Maximum;
         AgentForm.AgentProgressBar.Value = ProgressBar.Value;
         
         AgentForm.Show ();
         AgentMenuItem.Enabled = false;
         AgentActive = true;
         }
      
      // Show UploadedLinks.xml
      void ShowRecentlyUploadedLinks_Click (object sender, EventArgs e)
         {
         // Opens the viewer on the current links file of the running session.
         ShowUploadedLinks (Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
         }
   
      // Show uploadedlinks.xml
      void ShowUploadedLinks (string FilePath)
         {
         // A missing file gives no message and opens no window.
         if (File.Exists (FilePath))
            {
            try
               {
                // If UploadedLinks already opened - load file in
               if (UploadedLinks.myUploadedLinks != null)
                  {
                  UploadedLinks.myUploadedLinks.XMLFileToLoad = FilePath;
                  // Lists from the last load are emptied before they are refilled, so no entries
                  // are carried over twice.
                  UploadedLinks.myUploadedLinks.WaitList.Clear ();
                  UploadedLinks.myUploadedLinks.ActiveList.Clear ();
                  UploadedLinks.myUploadedLinks.ErrorList.Clear ();
                  // The lists are read under lockObject, the same lock used when rows are read
                  // elsewhere during uploads, so rows do not change while they are copied.
                  lock (lockObject)
                     {
                     foreach (ListViewItem item in WaitLinksList.Items)
                        {
                        // Column 1 of each row is what the viewer receives, for waiting, active
                        // and failed rows.
                        UploadedLinks.myUploadedLinks.WaitList.Add (item.SubItems [1].Text);
                        }
                     
                     foreach (ListViewItem item in ActiveLinksList.Items)
                        {
                        UploadedLinks.myUploadedLinks.ActiveList.Add (item.SubItems [1].Text);
                        }
                     
                     foreach (ListViewItem item in ErrorLinksList.Items)
                        {
                        UploadedLinks.myUploadedLinks.ErrorList.Add (item.SubItems [1].Text);
                        }
                     }
                  // The open viewer is asked to rebuild its output from the new file and lists; a
                  // new viewer is only shown.
                  UploadedLinks.myUploadedLinks.ReformatLinks ();
                  UploadedLinks.myUploadedLinks.Focus ();
                  } else
                  {
                  // A new viewer gets the file path and the three lists before Show so that they
                  // are ready when it loads.
                  UploadedLinks myUploadedLinks = new UploadedLinks ();
                  myUploadedLinks.XMLFileToLoad = FilePath;
                  lock (lockObject)
                     {
                     foreach (ListViewItem item in WaitLinksList.Items)
                        {
                        myUploadedLinks.WaitList.Add (item.SubItems [1].Text);
                        }
                     
                     foreach (ListViewItem item in ActiveLinksList.Items)
                        {
                        myUploadedLinks.ActiveList.Add (item.SubItems [1].Text);
                        }
                     
                     foreach (ListViewItem item in ErrorLinksList.Items)
                        {
                        myUploadedLinks.ErrorList.Add (item.SubItems [1].Text);
                        }
                     }
                  myUploadedLinks.Show ();
                  }
               }
               catch (Exception myException)
               {
               // Any exception while filling or opening the viewer is shown in a message box
               // instead of being thrown on.
               MessageBox.Show (myException.Message, "Opening uploaded links error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }
            }
         }
      
      // Quit program menu item click
      void ExitMainMenuItem_Click (object sender, EventArgs e)
         {
         // Setting the flag skips the exit confirmation in MainWindow_FormClosing.
         closeProgramForced = true;
         Close ();
         }
      
      // Closing main window
      void MainWindow_FormClosing (object sender, FormClosingEventArgs e)
         {
         // The quit dialog is only shown when confirmation is on and the close was not forced;
         // thanks to short-circuit evaluation it is never shown in the other cases.
         using (QuitDialog myQuitDialog = new QuitDialog ())
            {
            // Closing goes ahead when confirmation is off, the close was forced, or the user
            // answers Yes; any other answer cancels the close at the end of this method.
            if ((Options.Instance.ConfirmExit == false) || (closeProgramForced) || (myQuitDialog.ShowDialog () == DialogResult.Yes))
               {
               // Making field closeProgramForced = false
               closeProgramForced = false;
               
               // Check for uploading
               if (Uploading)
                  {
                  // While an upload runs, the close is cancelled and the upload is cancelled
                  // instead, so the window stays open and a further close is needed.
                  e.Cancel = true;
                  CancelUpload ();
                  }
               else
                  {
                  // Saving window settings
                  try
                     {
                     // Remembering in not maximized positions
                     if (WindowState != FormWindowState.Maximized)
                        {
                        Options.Instance.LocX = Location.X;
                        Options.Instance.LocY = Location.Y;
                        Options.Instance.Width = Width;
                        Options.Instance.Height = Height;
                        }
                     
                     // Saving columns width for lists
                     Options.Instance.WaitColumnWidthMass.Clear ();
                     for (int i = 0; i < WaitLinksList.Columns.Count; i++)
                        {
                        Options.Instance.WaitColumnWidthMass.Add (WaitLinksList.Columns [i].Width);
                        }
                     Options.Instance.ActiveColumnWidthMass.Clear ();
                     for (int i = 0; i < ActiveLinksList.Columns.Count; i++)
                        {
                        Options.Instance.ActiveColumnWidthMass.Add (ActiveLinksList.Columns [i].Width);
                        }
                     Options.Instance.CompletedColumnWidthMass.Clear ();
                     for (int i = 0; i < CompletedLinksList.Columns.Count; i++)
                        {
                        Options.Instance.CompletedColumnWidthMass.Add (CompletedLinksList.Columns [i].Width);
                        }
                     Options.Instance.ErrorColumnWidthMass.Clear ();
                     for (int i = 0; i < ErrorLinksList.Columns.Count; i++)
                        {
                        Options.Instance.ErrorColumnWidthMass.Add (ErrorLinksList.Columns [i].Width);
                        }
                     
                     // Remember positions of splitters
                     Options.Instance.HSplitter = MainSplitContainer.SplitterDistance;
                     Options.Instance.VSplitter = SplitLogPreview.SplitterDistance;
                     
                     // Save state and call a Save-method
                     Settings.Default.WinState = WindowState;
                     // Whether the window was hidden in the tray is recorded too, as is whether
                     // the agent was open.
                     Options.Instance.IsHidden = !Visible;
                     Settings.Default.Save ();
                     Options.Instance.Shutdown = ShutdownCheckBox.Checked;
                     Options.Instance.ShowPreviews = ShowPreviewsCheckBox.Checked;
                     Options.Instance.SetNameDragDrop = SetNameDragDropCheckBox.Checked;
                     Options.Instance.DefaultSetName = SetNameBox.Text;
                     Options.Instance.StartAgent = AgentActive;
                     OptionsControl.SaveSettings (Options.Instance, Options.Instance.ProgramDirectory + "\\Settings.xml");
                     }
                     catch (Exception myException)
                     {
                     // A failure here is reported but does not stop the close; the links are still
                     // saved after it.
                     MessageBox.Show (myException.Message, "Wrighting settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     }
                     
                  // Saving recentfiles
                  SaveRecentFiles (Options.Instance.ProgramDirectory + "\\RecentFiles.xml");
                  
                  // Stoping timers
                  StartUploadTimer.Stop ();
                  // Timers and the tray icon are disposed before the form goes away, and the tray
                  // icon then leaves the notification area.
                  StartUploadTimer.Dispose ();
                  CancelUploadTimer.Stop ();
                  CancelUploadTimer.Dispose ();
                  TimeTimer.Stop ();
                  TimeTimer.Dispose ();
                  TrayIcon.Dispose ();
                  
                  // Close после ожидания скачки
                  if (shutDown)
                     {
                     // Both flags are cleared before shutdown is called, so a failed or cancelled
                     // close does not leave them set.
                     closeProgramForced = false;	// if problem with shutdown
                     shutDown = false;
                     try
                        {
                        // shutdown.exe -s -f -t 20 shuts Windows down, forcing other programs to
                        // close, after 20 seconds; the hidden window style keeps a console window
                        // from flashing up.
                        System.Diagnostics.Process.Start (new System.Diagnostics.ProcessStartInfo (Environment.SystemDirectory + "\\shutdown.exe", "-s -f -t 20") { WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden });
                        }
                        catch (Exception myException)
                        {
                        // If shutdown.exe cannot be started, the title is reset, the error is
                        // logged and the close is cancelled so the user can see what happened.
                        Text = "III Uploader";
                        WriteMessageToLog ("Failed to shutdown!\n" + myException.Message + "\n", ErrorMsgColor);
                        e.Cancel = true;
                        }
                     }
                  }
               }
            else
               {
               // The user said no in the quit dialog, so the window stays open.
               e.Cancel = true;
               }
            }
         }
      
      // Save links to XML
      void SaveRecentFiles (string Path)
         {
         try
            {
            // Clear recentfileslist in options
            RecentFiles.Instance.RecentFilesList.Clear ();
            
            // The long balloon, ten minutes written as 10 * 60 * 1000 ms, stays up while saving
            // and is then replaced by the short "done" tip.
            TrayIcon.ShowBalloonTip (10 * 60 * 1000, "Please wait", "Saving links...", ToolTipIcon.Warning);
            // The loops stop at the counters, not at Items.Count, so each counter must equal its
            // list's row count or rows will be left out or an index will go out of range.
            for (int i = 0; i < WaitItemsCount; i++)
               {
               ListViewItem myItem = WaitLinksList.Items [i];
               // Each row is saved as 12 strings: the item text, sub-items 1 to 9, the checked
               // state and a state letter, W for waiting, C for completed, E for error. Rows need
               // at least 10 sub-items.
               RecentFiles.Instance.RecentFilesList.Add (new string[] { myItem.Text, myItem.SubItems [1].Text, myItem.SubItems [2].Text, myItem.SubItems [3].Text, myItem.SubItems [4].Text, myItem.SubItems [5].Text, myItem.SubItems [6].Text, myItem.SubItems [7].Text, myItem.SubItems [8].Text, myItem.SubItems [9].Text, myItem.Checked.ToString (), "W" });
               }
            for (int i = 0; i < CompletedItemsCount; i++)
               {
               ListViewItem myItem = CompletedLinksList.Items [i];
               RecentFiles.Instance.RecentFilesList.Add (new string[] { myItem.Text, myItem.SubItems [1].Text, myItem.SubItems [2].Text, myItem.SubItems [3].Text, myItem.SubItems [4].Text, myItem.SubItems [5].Text, myItem.SubItems [6].Text, myItem.SubItems [7].Text, myItem.SubItems [8].Text, myItem.SubItems [9].Text, myItem.Checked.ToString (), "C" });
               }
            for (int i = 0; i < ErrorItemsCount; i++)
               {
               ListViewItem myItem = ErrorLinksList.Items [i];
               RecentFiles.Instance.RecentFilesList.Add (new string[] { myItem.Text, myItem.SubItems [1].Text, myItem.SubItems [2].Text, myItem.SubItems [3].Text, myItem.SubItems [4].Text, myItem.SubItems [5].Text, myItem.SubItems [6].Text, myItem.SubItems [7].Text, myItem.SubItems [8].Text, myItem.SubItems [9].Text, myItem.Checked.ToString (), "E" });
               }
            
            // Writing the file happens once, after all three lists are gathered; any failure is
            // shown in a message box and not thrown on.
            RecentFilesControl.SaveRecentFiles (RecentFiles.Instance, Path);
            TrayIcon.ShowBalloonTip (100, "Report", "Saving files - done!", ToolTipIcon.Info);
            }
         catch (Exception myException)
            {
            MessageBox.Show (myException.Message, "Saving recent files error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }
      
      // Loading Icons in array
      Icon[] DrawMyIcons ()
         {
         // Загрузка спрайта
         using (Bitmap myBitmap = new Bitmap (Resources.UMovingIcon))
            {
            // White pixels become transparent so the frames have no white box around them in the
            // tray.
            myBitmap.MakeTransparent (Color.White);
            // The sprite is a row of 16x16 frames; integer division gives the frame count, so a
            // 128-pixel-wide strip gives 8 icons and extra pixels at the right are ignored.
            Icon[] myIcons = new Icon[myBitmap.Width / 16];
            for (int i = 0; i < myIcons.Length; i++)
               {
               // Frame i is the 16x16 square starting at x = i * 16 on the top row.
               System.Drawing.Rectangle myIconRectangle = new Rectangle (i * 16, 0, 16, 16);
               using (Bitmap myIconBitmap = myBitmap.Clone (myIconRectangle, myBitmap.PixelFormat))
                  {
                  // Each frame is made into an icon handle; the bitmap copy is disposed right
                  // away, while the icon stays in the returned array.
                  myIcons [i] = Icon.FromHandle (myIconBitmap.GetHicon ());
                  }
               }
            return myIcons;
            } // using (myBitmap)
         }
      
      // Drawing programm icon
      void TrayTimer_Tick (object sender, EventArgs e)
         {
         // The index wraps before it is used, so with 8 icons the tray shows frames 0 to 7 and
         // then starts over at 0.
         if (TrayIndex == MyIcons.Length)
            TrayIndex = 0;
         TrayIcon.Icon = MyIcons[TrayIndex];
         TrayIndex++;
         }

      // Show/Hide window if clicked on TrayIcon
      void TrayIcon_MouseDoubleClick (object sender, MouseEventArgs e)
         {
         if (e.Button == MouseButtons.Left)
            {
            if (Visible == false)
               {
               // ShowInTaskbar is set again when the window is shown, as hiding to the tray may
               // have turned it off.
               ShowInTaskbar = true;
               Show();
               }
            else
               {
               Hide ();
               }
            }
         }

      // Show current progress on click TrayIcon
      void TrayIcon_MouseClick (object sender, MouseEventArgs e)
         {
         if (e.Button == MouseButtons.Left)
            {
            // The balloon shows the main progress bar as value/maximum, for example "3/10".
            TrayIcon.ShowBalloonTip (1000, tr.GetTranslation ("Progress:"), "" + ProgressBar.Value + "/" + ProgressBar.Maximum, ToolTipIcon.Info);
            }
         }

      // Check for update
      void CheckForUpdatesMenuItem_Click (object sender, EventArgs e)
         {
         // The update URL is logged so the user can see where the check goes.
         WriteMessageToLog ("Checking for update...", HeaderMsgColor);
         WriteMessageToLog (Options.Instance.UpdateURL);
         ButtonsEnable (false);
         // Buttons are disabled and the bar scrolls until RunWorkerCompleted undoes it.
         ProgressBarsMarquee (true);
         CheckForUpdateBW.RunWorkerAsync ();
         }
      
      // Check for update
      void CheckForUpdateBW_DoWork (object sender, DoWorkEventArgs e)
         {
         BackgroundWorker myCheckForUpdate = sender as BackgroundWorker;
         
         // Get other info about new version
         string[] updateLines;
         // The response is read with the system's default ANSI code page.
         using (HttpWebResponse myResp = (HttpWebResponse)WebRequest.Create (Options.Instance.UpdateURL).GetResponse ())
         using (StreamReader mySR = new StreamReader (myResp.GetResponseStream (), Encoding.Default))
            updateLines = mySR.ReadToEnd ().Split (new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
         
         // Splitting on "\n" and "\r\n" drops blank lines, so at least four non-empty lines are
         // needed; fewer throws, and the exception reaches RunWorkerCompleted as e.Error.
         if (updateLines.Length < 4)
            throw (new Exception ("Not enough info for update!"));
         
         // Get first three lines 
         newVersion = updateLines[0].Trim ();
         updateInfoURL = updateLines[1].Trim ();
         updaterURL = updateLines[2].Trim ();
         
         // Files for update
         updateFiles = new List<string> ();
         // Each line from the fourth on is a file to update, trimmed of spaces and any stray "\r".
         for (int line = 3; line < updateLines.Length; line++)
            {
            updateFiles.Add (updateLines[line].Trim ());
            }
         
         // Get information about new version and save to variable
         using (HttpWebResponse myResp = (HttpWebResponse)WebRequest.Create (updateInfoURL).GetResponse ())
         using (StreamReader mySR = new StreamReader (myResp.GetResponseStream (), Encoding.Default))
            updateInfo = mySR.ReadToEnd ();
   
         // The release notes are cut to at most 7000 characters because they are shown whole in a
         // message box.
         updateInfo = updateInfo.Substring (0, Math.Min (updateInfo.Length, 7000));

         // Check for cancel
         if (myCheckForUpdate.CancellationPending)
            e.Cancel = true;
         }
      
      // Check for update finished
      void CheckForUpdateBW_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
         {
         // While an upload is running, its own code controls the buttons and progress bars, so
         // they are only restored when idle.
         if (Uploading == false)
            {
            ButtonsEnable (true);
            ProgressBarsMarquee (false);
            }
         // Cancellation is checked before the error, so a cancelled check is reported as
         // cancelled.
         if (e.Cancelled)
            {
            WriteMessageToLog ("Check for update cancelled!", ErrorMsgColor);
            }
         else if (e.Error != null)
            {
            WriteMessageToLog ("Check for update error!", ErrorMsgColor);
            // Print error message to log
            WriteMessageToLog (e.Error.Message, ErrorMsgColor);
            }
         else
            {
            // Define version of current program
            string currentVersion = Assembly.GetExecutingAssembly ().GetName ().Version.ToString ();
            currentVersion = currentVersion.Remove (currentVersion.LastIndexOf ("."));
            
            // Compare both versions
            Version newVer;
            Version oldVer;
            // Both strings must parse as versions and the new one must be strictly greater; a
            // version that cannot be parsed falls through to "up-to-date". For example, published
            // "1.3.0" against current "1.2.5" counts as newer.
            if ((Version.TryParse (newVersion, out newVer)) && (Version.TryParse (currentVersion, out oldVer)) && (newVer > oldVer))
               {
               // Print message of success
               WriteMessageToLog ("A new version (" + newVersion + ") is available!", SuccessMsgColor);
       
               // During an upload the new version is only logged; the download prompt is not
               // shown.
               if (Uploading == false)
                  {
                  // Ask users about downloading new version
                  if (MessageBox.Show (updateInfo + "\n\nDownload a new version?", "A new version (" + newVersion + ") is available!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                     {
                     // Downloading new version
                     ButtonsEnable (false);
                     ProgressBarsMarquee (true);
                     WriteMessageToLog ("Downloading a new version...", HeaderMsgColor);
                     // DownloadNewVersionBW takes over the disabled buttons and the scrolling
                     // progress bar from here.
                     DownloadNewVersionBW.RunWorkerAsync ();
                     }
                  else
                     WriteMessageToLog ("Update cancelled!", ErrorMsgColor);
                  }
               }
            else
               WriteMessageToLog ("Program is up-to-date!\nCurrent version (" + currentVersion + ") is recent!", SuccessMsgColor);
            }
         }
      }
   }
