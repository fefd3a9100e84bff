/*
 * Handles the update download and the upload queue of the main window. A BackgroundWorker fetches
 * the updater and update files, then asks whether to restart into the update. The menu handlers
 * build rows in the Wait list and let the user edit their upload parameters. StartUpload resets
 * the counters and calls StartNewThread, which moves checked Wait rows into the Active list and
 * gives each one a FileUploader on its own thread, up to the concurrency limit. Uploader events
 * are marshalled back to the UI thread, where SetStatus files each row under Completed, Errors or
 * back into Wait. Once no uploads remain, EndUpload offers a retry or a shutdown, and lockObject
 * guards the lists and counters shared across threads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;

namespace IIIU
{
	public partial class MainWindow : Form
	{
        /// <summary>
        /// Runs on the BackgroundWorker thread. Cancellation is checked before the updater
        /// download, before each update file and before Info.txt is written. Any exception thrown
        /// here reaches DownloadNewVersionBW_RunWorkerCompleted through e.Error.
        /// </summary>
        private void DownloadNewVersionBW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // The update files and Info.txt are written into this directory, so it has to exist
            // before the loop below.
            if (!Directory.Exists(Options.Instance.UpdateDirectory)) {
                Directory.CreateDirectory(Options.Instance.UpdateDirectory);
            }

            WriteMessageToLog("Downloading updater...", CommentMsgColor);
            WriteMessageToLog(updaterURL);

            if (worker.CancellationPending) {
                e.Cancel = true;
                return;
            }

            // The response is read as ISO-8859-1 (code page 28591), which maps every byte 0-255 to
            // exactly one char. Writing it back with the same encoding reproduces the downloaded
            // bytes unchanged.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(updaterURL);
            string Source;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(28591), false))
                Source = sr.ReadToEnd();


            // The updater goes to its own path, separate from the update directory used for the
            // other files.
            File.WriteAllText(Options.Instance.UpdaterPath, Source, Encoding.GetEncoding(28591));

            WriteMessageToLog("Done!", SuccessMsgColor);

            WriteMessageToLog("Downloading update files...", CommentMsgColor);

            // Files are fetched one at a time, in list order, and the log shows a running "File
            // [n/total]" counter.
            for (int i = 0; i < updateFiles.Count; i++) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }

                WriteMessageToLog("File [" + (i + 1) + "/" + updateFiles.Count + "]");
                WriteMessageToLog(updateFiles[i]);

                request = (HttpWebRequest)WebRequest.Create(updateFiles[i]);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(28591), false))
                    Source = sr.ReadToEnd();

                // The saved name is everything after the last slash of the URL. A URL ending in
                // "/dir/patch.dll" is saved as "patch.dll", and a URL ending in a slash would give
                // an empty name.
                string UpdateFileName = updateFiles[i].Substring(updateFiles[i].LastIndexOf("/") + 1);

                // The same Latin-1 round trip as the updater keeps each file's bytes intact.
                File.WriteAllText(Options.Instance.UpdateDirectory + "\\" + UpdateFileName, Source, Encoding.GetEncoding(28591));

                WriteMessageToLog("Done!", SuccessMsgColor);
            }

            if (worker.CancellationPending) {
                e.Cancel = true;
                return;
            }

            WriteMessageToLog("Saving update info...", CommentMsgColor);
            // The update description is saved with the system default encoding rather than
            // Latin-1.
            File.WriteAllText(Options.Instance.UpdateDirectory + "\\Info.txt", updateInfo, Encoding.Default);
            WriteMessageToLog("Done!", SuccessMsgColor);

        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. The buttons and progress bars are restored
        /// before any branch, so they are released on cancel, error and success alike.
        /// </summary>
        private void DownloadNewVersionBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ButtonsEnable(true);
            ProgressBarsMarquee(false);

            // Check to see if a cancel request was made while the async operation was running.
            if (e.Cancelled) {
                WriteMessageToLog("Downloading cancelled!", ErrorMsgColor);
                return;
            }

            // Check to see if an error occurred in the async operation.
            if (e.Error != null) {
                WriteMessageToLog("Downloading of a new version error!", ErrorMsgColor);
                WriteMessageToLog(e.Error.Message, ErrorMsgColor);
                return;
            }

            WriteMessageToLog("Downloading of a new version (" + newVersion + ") completed!", SuccessMsgColor);

            // Answering Yes sets the auto-update flag and then closes the main window. Answering
            // No clears the flag and leaves the downloaded files in place.
            if (MessageBox.Show(
                "Downloading of a new version (" + newVersion + ") completed!\nBegin automatic update (program will be restarted)?",
                "Download completed!",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                autoUpdate = true;
                Close();
            } else {
                myMainWindow.autoUpdate = false;
                WriteMessageToLog("Update cancelled!", ErrorMsgColor);
            }
        }

		/// <summary>
		/// Adds the supported files under a chosen folder to the Wait list, after the user confirms
		/// the set name, host and parameters.
		/// </summary>
		private void AddFolderMenuItem_Click(object sender, EventArgs e)
		{
			if (FolderBrowserDialog.ShowDialog() == DialogResult.OK) {
				using (SpecifyUploadParameters sup = new SpecifyUploadParameters())
				{
					string SetName = SetNameBox.Text;
					string HostUsed = ImageHostingBox.Text;
					string ParamsSaved;
					string folderID = getFolderID();
					string retCount = null;

					// The set name defaults to the last segment of the chosen path:
					// "C:\Photos\Trip" gives "Trip". A path ending in a separator, such as a drive
					// root, yields an empty segment and falls back to the current set name.
					if (FolderBrowserDialog.SelectedPath.IndexOfAny(new char[] { '\\', '/' }) != -1) {
						SetName = FolderBrowserDialog.SelectedPath.Substring(FolderBrowserDialog.SelectedPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
						if (SetName == "") SetName = SetNameBox.Text;
					}

					sup.SetNameBox.Text = SetName;
					sup.curHosting = HostUsed;

					if (sup.ShowDialog()== DialogResult.OK)
					{
						// A blank or whitespace-only set name from the dialog leaves the main set
						// name unchanged.
						if (sup.SetNameBox.Text.Trim() != "" ) SetNameBox.Text = sup.SetNameBox.Text.Trim();
						HostUsed = sup.HostBox.Text;
						ParamsSaved = sup.savedParamsString;
						// Each new row starts with a retry count of "0". If the dialog is
						// cancelled, nothing is added.
						retCount = "0";

						ListViewItem CurrentFileItem = null;

						foreach (var FileName in GetFiles(FolderBrowserDialog.SelectedPath))
						{
							FileInfo uploadFile = new FileInfo(FileName);

							// The extension test is case-insensitive because it is compared
							// upper-cased. Only these image and archive types are queued, and
							// every other file in the folder is skipped.
							if (uploadFile.Extension.ToUpper() == ".JPG" ||
							    uploadFile.Extension.ToUpper() == ".JPEG" ||
							    uploadFile.Extension.ToUpper() == ".PNG" ||
							    uploadFile.Extension.ToUpper() == ".GIF" ||
							    uploadFile.Extension.ToUpper() == ".RAR" ||
							    uploadFile.Extension.ToUpper() == ".ZIP") {

								// Row layout used throughout this file: text = file path, [1] set
								// name, [2] size in KB, [3] status, [4] host, [5] saved
								// parameters, [6] folder ID, [7] retry count, [8] image link, [9]
								// preview link.
								CurrentFileItem = new ListViewItem(FileName);
								CurrentFileItem.SubItems.Add(SetNameBox.Text);
								// The size is whole kilobytes by integer division: 1536 bytes
								// gives "1", and a file under 1024 bytes gives "0".
								CurrentFileItem.SubItems.Add((uploadFile.Length / 1024).ToString());
								CurrentFileItem.SubItems.Add(t_New);
								CurrentFileItem.SubItems.Add(HostUsed);
								CurrentFileItem.SubItems.Add(ParamsSaved);
								CurrentFileItem.SubItems.Add(folderID);
								CurrentFileItem.SubItems.Add(retCount);
								CurrentFileItem.SubItems.Add("");
								CurrentFileItem.SubItems.Add("");

								// Adding to the list and bumping WaitItemsCount happen together
								// under lockObject, so uploader threads never see the count out of
								// step with the list.
								lock (lockObject) {
									WaitLinksList.Items.Add(CurrentFileItem);
									CurrentFileItem.Checked = true;
									WaitItemsCount++;
								}
							}
						}

						// The Wait tab caption shows the new total, and the recent-files XML is
						// rewritten so the queue can be reloaded later.
						MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount;
						SaveRecentFiles(Options.Instance.ProgramDirectory + "\\RecentFiles.xml");
					}
				}
			}
		}

		/// <summary>
		/// Adds files picked by hand. They are not filtered by extension beyond the dialog's
		/// filter, and any exception is shown in a message box instead of propagating.
		/// </summary>
		private void AddFilesMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog.Multiselect = true;
			OpenFileDialog.Title = tr.GetTranslation("Select file(s) to add...");
			OpenFileDialog.Filter = "Images (.*jpg, *.png, *.gif)|*.jpg;*.png;*.gif|JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*.jpeg|PNG Images (.*png)|*.png|GIF Images (.*gif)|*.gif|Archives (.*rar, *.zip)|*.rar;*.zip|RAR Archives (.*rar)|*.rar|ZIP Archives (*.zip)|*.zip";

			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				try {
					using (SpecifyUploadParameters sup = new SpecifyUploadParameters())
					{
						string HostUsed = ImageHostingBox.Text;
						string ParamsSaved;
						string folderID = getFolderID();
						string retCount = null;
						string SetName = SetNameBox.Text;

						// The default set name comes from the folder of the first selected file,
						// using the same last-segment rule as AddFolderMenuItem_Click.
						FileInfo firstFile = new FileInfo(OpenFileDialog.FileName);

						if (firstFile.DirectoryName.IndexOfAny(new char[] { '\\', '/' }) != -1) {
							SetName = firstFile.DirectoryName.Substring(firstFile.DirectoryName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
							if (SetName == "") SetName = SetNameBox.Text;
						}

						sup.SetNameBox.Text = SetName;
						sup.curHosting = HostUsed;

						if (sup.ShowDialog() == DialogResult.OK)
						{
							if (sup.SetNameBox.Text.Trim() != "") SetNameBox.Text = sup.SetNameBox.Text.Trim();
							HostUsed = sup.HostBox.Text;
							ParamsSaved = sup.savedParamsString;
							retCount = "0";

							ListViewItem CurrentFileItem = null;

							// Each selected file becomes a checked Wait row with the same
							// ten-column layout.
							foreach (var FileName in OpenFileDialog.FileNames)
							{
								FileInfo uploadFile = new FileInfo(FileName);

								CurrentFileItem = new ListViewItem(FileName);
								CurrentFileItem.SubItems.Add(SetNameBox.Text);
								CurrentFileItem.SubItems.Add((uploadFile.Length / 1024).ToString());
								CurrentFileItem.SubItems.Add(t_New);
								CurrentFileItem.SubItems.Add(HostUsed);
								CurrentFileItem.SubItems.Add(ParamsSaved);
								CurrentFileItem.SubItems.Add(folderID);
								CurrentFileItem.SubItems.Add(retCount);
								CurrentFileItem.SubItems.Add("");
								CurrentFileItem.SubItems.Add("");

								lock (lockObject) {
									WaitLinksList.Items.Add(CurrentFileItem);
									CurrentFileItem.Checked = true;
									WaitItemsCount++;
								}
							}
						}

						// Unlike the folder handler, the caption update and recent-files save also
						// run when the parameters dialog is cancelled.
						MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount;
						SaveRecentFiles(Options.Instance.ProgramDirectory + "\\RecentFiles.xml");
					}
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, "Adding files error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Loading a list replaces the whole session: all three lists, their counters and the log
		/// are cleared before LoadRecentFiles runs.
		/// </summary>
		private void OpenFilesListMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog.Multiselect = false;
			OpenFileDialog.Title = tr.GetTranslation("Open files list...");
			OpenFileDialog.Filter = "XML Files (.*xml)|*.xml";

			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				WaitLinksList.Items.Clear();
				WaitItemsCount = 0;
				WaitCheckedItemsCount = 0;
				ProgressBarsSetMax(WaitCheckedItemsCount);
				CompletedLinksList.Items.Clear();
				CompletedItemsCount = 0;
				ErrorLinksList.Items.Clear();
				ErrorItemsCount = 0;
				LogBox.Clear();
				LoadRecentFiles(OpenFileDialog.FileName);
			}
		}

		/// <summary>
		/// The first selected row seeds the dialog. On OK, its set name, host and parameters are
		/// copied to every selected row.
		/// </summary>
		private void EditSelectedFilesMenuItem_Click(object sender, EventArgs e)
		{
			if (WaitLinksList.SelectedItems.Count != 0) {
				using (SpecifyUploadParameters SUP = new SpecifyUploadParameters())
				{
					string HostUsed = WaitLinksList.SelectedItems[0].SubItems[4].Text;
					string SetName = WaitLinksList.SelectedItems[0].SubItems[1].Text;
					string ParamsSaved = WaitLinksList.SelectedItems[0].SubItems[5].Text;

					// A row with no host is edited against the host currently chosen in the main
					// window.
					if (HostUsed == "") HostUsed = ImageHostingBox.Text;

					SUP.curHosting = HostUsed;
					SUP.SetNameBox.Text = SetName;
					SUP.savedParamsString = ParamsSaved;

					if (SUP.ShowDialog() == DialogResult.OK)
					{
						HostUsed = SUP.HostBox.Text;
						// An empty set name from the dialog keeps the one taken from the first
						// selected row.
						if (SUP.SetNameBox.Text.Trim() != "") SetName = SUP.SetNameBox.Text.Trim();
						ParamsSaved = SUP.savedParamsString;

						foreach (ListViewItem i in WaitLinksList.SelectedItems)
						{
							i.SubItems[1].Text = SetName;
							i.SubItems[4].Text = HostUsed;
							i.SubItems[5].Text = ParamsSaved;
						}
					}
				}

				WaitContextMenu.Hide();
			}
		}

		/// <summary>
		/// Same as the selected-rows edit, but seeded from the first Wait row and applied to all
		/// Wait rows. It does nothing when the Wait list is empty.
		/// </summary>
		private void EditAllFilesMenuItem_Click(object sender, EventArgs e)
		{
			if (WaitItemsCount != 0) {
				using (SpecifyUploadParameters SUP = new SpecifyUploadParameters())
				{
					string HostUsed = WaitLinksList.Items[0].SubItems[4].Text;
					string SetName = WaitLinksList.Items[0].SubItems[1].Text;
					string ParamsSaved = WaitLinksList.Items[0].SubItems[5].Text;

					if (HostUsed == "") HostUsed = ImageHostingBox.Text;

					SUP.curHosting = HostUsed;
					SUP.SetNameBox.Text = SetName;
					SUP.savedParamsString = ParamsSaved;

					if (SUP.ShowDialog() == DialogResult.OK)
					{
						HostUsed = SUP.HostBox.Text;
						if (SUP.SetNameBox.Text.Trim() != "") SetName = SUP.SetNameBox.Text.Trim();
						ParamsSaved = SUP.savedParamsString;

						foreach (ListViewItem i in WaitLinksList.Items)
						{
							i.SubItems[1].Text = SetName;
							i.SubItems[4].Text = HostUsed;
							i.SubItems[5].Text = ParamsSaved;
						}
					}
				}
			}
		}

		private void OpenUploadedLinksButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog.Multiselect = false;
			OpenFileDialog.Title = tr.GetTranslation("Open uploaded links...");
			OpenFileDialog.Filter = "XML Files (*.xml)|*.xml";

			if (OpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				ShowUploadedLinks(OpenFileDialog.FileName);
			}
		}

		private void CancelAllButton_Click(object sender, EventArgs e)
		{
			CancelUpload();
		}

		/// <summary>
		/// Stops an upload run. It returns at once if a cancel is already under way, so repeated
		/// clicks are ignored.
		/// </summary>
		private void CancelUpload()
		{
			if (CancelAll == true) return;

			// The flag is set under lockObject, so StartNewThread, which tests it in the same
			// lock, starts no new uploads afterwards.
			lock (lockObject) {
				if (Uploading == true) {
					CancelAll = true;

					Text = "III Uploader - " + tr.GetTranslation("Cancelling upload...");
					WriteMessageToLog("Cancelling upload...", CommentMsgColor);

					if (CancelUploadTimer.Enabled) {
						CancelUploadTimer.Stop();
						CancelUploadTimer.Dispose();
						WriteMessageToLog(DateTime.Now + " - " + "Cancel upload timer canceled by user!\n", ErrorMsgColor);
					}

					// Each active row carries its FileUploader in Tag. Its status stays
					// "cancelling" until SetStatus moves the row back to Wait.
					foreach (ListViewItem i in ActiveLinksList.Items)
					{
						(i.Tag as FileUploader).Cancel();
						i.SubItems[3].Text = t_Cancelling;
					}
				}
			} //lock

			// The update workers are cancelled even when no upload is running, because this part
			// sits outside the Uploading check.
			if (CheckForUpdateBW.IsBusy) {
				CheckForUpdateBW.CancelAsync();
			}

			if (DownloadNewVersionBW.IsBusy) {
				DownloadNewVersionBW.CancelAsync();
			}
		}

        /// <summary>
        /// Begins a run: it counts the checked rows, resets the size, time and error totals, locks
        /// the UI and then fills the upload slots.
        /// </summary>
        private void StartUpload()
        {
            #region Check for lists
            WaitCheckedItemsCount = WaitLinksList.CheckedItems.Count; // Mono raises no ItemCheck for items added checked
            if (WaitCheckedItemsCount == 0) {
                MessageBox.Show(tr.GetTranslation("There are NO links marked to upload!"), tr.GetTranslation("Report"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            #region Preparing variables
            // Sizes that fail to parse, such as empty text, add nothing to SizeLeft.
            SizeLeft = 0; foreach (ListViewItem i in WaitLinksList.CheckedItems) try { SizeLeft += int.Parse(i.SubItems[2].Text); } catch { } // as ItemCheck would have
            // TimeLeft starts at the total size in KB and is refined in SetStatus once upload
            // rates are known.
            SizeLoaded = 0; TimeTotal = 0; TimeLeft = SizeLeft;
            Uploading = true;
            ErrorsCount = 0;
            CancelAll = false;
            #endregion

            #region GUI stuff
            TimeTimer.Start();
            TimeLabel.Visible = true;
            ButtonsEnable(false);
            // The progress maximum also counts rows still in the Active list, so leftover active
            // uploads are included in the run total.
            ProgressBarsSetMax(WaitCheckedItemsCount + ActiveLinksList.Items.Count);
            WriteMessageToLog(tr.GetTranslation("Upload started!") + "\n", SuccessMsgColor);
            Text = "III Uploader - " + tr.GetTranslation("Uploading...");
            LogBox.Focus();
            #endregion

            StartNewThread();
        }

        /// <summary>
        /// Runs once per run on the UI thread, when StartNewThread finds no active uploads left.
        /// </summary>
        private void EndUpload()
        {
            TimeTimer.Stop();
            TimeLabel.Visible = false;
            // The message text is built before the progress bars are reset, so it reports the
            // final count reached in this run.
            string UploadedInfo = string.Format(tr.GetTranslation("Uploaded {0} file" + getEnding(ProgressBar.Value)), ProgressBar.Value);
            ProgressBarsSetMax(WaitCheckedItemsCount);
            ButtonsEnable(true);

            // A cancelled run only logs and stops here, with no retry, links view or shutdown.
            if (CancelAll) {
                WriteMessageToLog("Upload cancelled!\n", ErrorMsgColor);
                return;
            }

            WriteMessageToLog(tr.GetTranslation("Upload completed!"), SuccessMsgColor);
            WriteMessageToLog(UploadedInfo + "\n");

            if (TrayIcon.Visible) {
                TrayIcon.ShowBalloonTip(1000, "Upload completed!", UploadedInfo, ToolTipIcon.Info);
            }

            // With no errors and no shutdown requested, the run simply ends, optionally opening
            // the uploaded-links view.
            if (ErrorItemsCount == 0 && ShutdownCheckBox.Checked == false) {
                if (Options.Instance.AutoShowUploadedLinks) {
                    ShowUploadedLinks(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                }
                return;
            }

            #region Retry dialog
            if (ErrorItemsCount != 0) {
                // The retry dialog is skipped only when shutdown is checked and the retry limit is
                // exceeded. In that case control goes straight to the shutdown section.
                if (RetryAttempt <= Options.Instance.MaximumGlobalRetries || ShutdownCheckBox.Checked == false) {
                    using (ReTryDialog rid = new ReTryDialog()) {
                        if (RetryAttempt <= Options.Instance.MaximumGlobalRetries) {
                            rid.Text += "  " + RetryAttempt + "/" + Options.Instance.MaximumGlobalRetries;
                        }
                        rid.RetryAttempt = RetryAttempt;
                        rid.MessageLabel.Text = "Upload completed with " + ErrorItemsCount + " error" + getEnding(ErrorItemsCount) + "!\nTry to upload error file" + getEnding(ErrorItemsCount) + " again?";
                        if (rid.ShowDialog() == DialogResult.Yes) {
                            // On Yes, the dialog's attempt number is kept, error rows are moved
                            // back to Wait through the menu item, and a new run starts.
                            RetryAttempt = rid.RetryAttempt;
                            ErrorsMoveToWaitAllMenuItem.PerformClick();
                            LogBox.Clear();
                            StartUpload();
                            return;
                        }
                        // Declining a retry resets the attempt counter to 1 for the next run.
                        RetryAttempt = 1;
                        if (Options.Instance.AutoShowUploadedLinks) {
                            ShowUploadedLinks(Options.Instance.ProgramDirectory + "\\UploadedLinks.xml");
                        }
                    }
                }
            }
            #endregion

            #region Shutdown
            if (ShutdownCheckBox.Checked) {
                Text = "III Uploader - " + tr.GetTranslation("Shutdown...");
                using (ShutdownDialog sd = new ShutdownDialog()) {
                    if (sd.ShowDialog() == DialogResult.Cancel) {
                        Text = "III Uploader";
                    } else {
                        // Confirming shutdown marks the close as forced and requests a system
                        // shutdown before closing the window.
                        closeProgramForced = true;
                        shutDown = true;
                        Close();
                    }
                }
            }
            #endregion
        }
		
        /// <summary>
        /// Fills free upload slots. Uploader threads reach it through upload_UploadCompleted, so
        /// the first step re-enters it on the UI thread.
        /// </summary>
        private void StartNewThread()
		{
            if (WaitLinksList.InvokeRequired || ActiveLinksList.InvokeRequired) {
				MethodInvoker method = new MethodInvoker(StartNewThread);
				Invoke(method);
				return;
			}

			lock (lockObject) {
				// The loop stops on cancel, when the concurrency limit is reached, or when no
				// checked Wait rows remain. For example, with a limit of 3 and 2 active uploads,
				// one row is started.
				while (!CancelAll && (ActiveUploads < Options.Instance.ConcurrentUploads) && (WaitCheckedItemsCount > 0))
				{
                    try {
                        // Initializaton and start of upload thread
                        ListViewItem uploadItem = WaitLinksList.CheckedItems[0];

                        // The uploader and its row point at each other: the row's Tag holds the
                        // uploader, and the uploader keeps the row as UploadItem.
                        FileUploader fup = new FileUploader(uploadItem);

                        uploadItem.Tag = fup;


                        // Handlers are attached before the thread starts, so no progress or
                        // completion event can fire unobserved.
                        fup.UploadCompleted += upload_UploadCompleted;
                        fup.ReportRetry += upload_ReportRetry;
                        fup.ProgressChanged += upload_ProgressChanged;

                        Thread fuploaderThread = new Thread(fup.StartUpload);
						
						// "Transfer" item into the proper list
						uploadItem.BackColor = ActiveListColor;
						uploadItem.SubItems[3].Text = t_Uploading;

						// A ListViewItem can belong to only one ListView, so it must leave Wait
						// before it is added to Active.
						WaitLinksList.Items.Remove(uploadItem);
						WaitItemsCount--;
						WaitCheckedItemsCount--;
						MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount;

						ActiveLinksList.Items.Add(uploadItem);
						MainTabControl.TabPages[1].Text = t_Active + ActiveLinksList.Items.Count;
						
						fuploaderThread.Start();
						// ActiveUploads rises only after the thread has started. A failure above
						// leaves the count unchanged.
						ActiveUploads++;
    				} catch (ArgumentOutOfRangeException) {
                        break;
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message, "Building threads error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
				}
			} //lock

			// Clearing Uploading here ensures EndUpload is called only once, even if several
			// completions arrive together.
			if (ActiveUploads == 0 && ActiveLinksList.Items.Count == 0 && Uploading) {
				Uploading = false;
				
				// After last image uploaded
				MethodInvoker method = new MethodInvoker(EndUpload);
				Invoke(method);
			}
		}
		
        void upload_ProgressChanged(FileUploader f, long uploaded, long correctsize)
        {
            SetProgress(f, uploaded, correctsize);
        }

        /// <summary>
        /// Shows the bytes sent so far in the row's status column. For example, 512000 of 1024000
        /// bytes reads "500 Kb (50%)". correctsize must be nonzero for the division.
        /// </summary>
        void SetProgress(FileUploader f, long uploaded, long correctsize)
        {
            if (ActiveLinksList.InvokeRequired || InvokeRequired) {
                delSetProgress method = new delSetProgress(SetProgress);
                Invoke(method, new object[] { f, uploaded, correctsize });
                return;
            }

            string uploadedPercent = (((uploaded * 100) / correctsize)).ToString();
            f.UploadItem.SubItems[3].Text = (uploaded / 1024) + " Kb " + "(" + uploadedPercent + "%)";
        }
		
        /// <summary>
        /// The slot is released under lockObject before the row is filed, so StartNewThread sees
        /// the freed capacity and can start the next file.
        /// </summary>
        void upload_UploadCompleted(FileUploader f)
		{
			// Completed (or error) - start new thread
			lock (lockObject) {
				ActiveUploads--;
			}
			
			SetStatus(f);
			StartNewThread();
		}

        void upload_ReportRetry(FileUploader f)
        {
            ReportRetry(f);
        }
		
        /// <summary>
        /// Shows the attempt number in the status column and logs the file, host, set, URL and the
        /// uploader's reason for the retry.
        /// </summary>
        void ReportRetry(FileUploader f)
        {
            if (ActiveLinksList.InvokeRequired || InvokeRequired) {
                delReportRetry method = new delReportRetry(ReportRetry);
                Invoke(method, new object[] { f });
                return;
            }

            f.UploadItem.SubItems[3].Text = "Retry #" + f.uploadAttempt;

			lock (LogBox) {
				WriteMessageToLog(f.UploadItem.Text + " --> " + f.UploadItem.SubItems[4].Text + "\n" +
					f.UploadItem.SubItems[1].Text + "\nURL: " + f.uploadURL);

				WriteMessageToLog(tr.GetTranslation("Reason of retry #") + f.uploadAttempt + ": " + f.uploadResult + "\n", ErrorMsgColor);
		    }
        }

		/// <summary>
		/// Advances the run's progress bar by one without going past its maximum, updates the title
		/// and mirrors both to the agent window when it is active.
		/// </summary>
		private void SetTotalProgress()
		{
            // Invoke cross thread calls to GUI thread
            if (ProgressBar.InvokeRequired || InvokeRequired) {
                delSetTotalProgress method = new delSetTotalProgress(SetTotalProgress);
                Invoke(method);
                return;
            }

            lock (ProgressBar) {
                // Update progress bar
                if (ProgressBar.Value < ProgressBar.Maximum) ProgressBar.Value++;
                Text = "III Uploader - " + string.Format(tr.GetTranslation("Uploaded {0}/{1} files"), ProgressBar.Value, ProgressBar.Maximum);

                // Update same things in agent
                if (AgentActive) {
                    Agent.myAgent.AgentProgressBar.Value = ProgressBar.Value;
                    Agent.myAgent.AgentCurrent.Text = Agent.myAgent.t_Done + Agent.myAgent.AgentProgressBar.Value;
                }
            }
		}
		
        /// <summary>
        /// Files a finished upload on the UI thread: it updates the time estimate, then moves the
        /// row according to the uploader's final state.
        /// </summary>
        void SetStatus(FileUploader f)
		{
			// Invoke cross thread calls to GUI thread
			if (WaitLinksList.InvokeRequired || LogBox.InvokeRequired) {
				delSetStatus method = new delSetStatus(SetStatus);
				Invoke(method,new object[] {f});
				return;
			}

            #region Time data stuff
            // Rows with no size text are left out of the time estimate.
            if (f.UploadItem.SubItems[2].Text != "") {
                lock (TimeObject) {
                    int curSize = int.Parse(f.UploadItem.SubItems[2].Text);
                    SizeLoaded += curSize;
                    SizeLeft -= curSize;

                    if (TimeTotal > 0 && SizeLoaded > 0) {
                        try {
                            // The average is KB per time unit. For example, 3000 KB over 60 units
                            // gives 50, so 1000 KB left gives a TimeLeft of 20. If SizeLoaded is
                            // below TimeTotal, the average is 0, the division throws, and TimeLeft
                            // keeps its old value.
                            int TimeAverage = SizeLoaded / TimeTotal;
                            TimeLeft = SizeLeft / TimeAverage;
                        } catch { }
                    }
                }
            }
            #endregion

			#region Cleanup
			// Clearing Tag drops the row's reference to its finished uploader.
			f.UploadItem.Tag = null;

			// A cancelled row goes back to the top of Wait, checked, and does not count toward
			// progress or errors.
			if (f.uploadState == "Cancelled") {
				f.UploadItem.BackColor = Color.White;
				f.UploadItem.Checked = true;
				f.UploadItem.SubItems[3].Text = t_Cancelled;
				lock (lockObject) {
					ActiveLinksList.Items.Remove(f.UploadItem);
					MainTabControl.TabPages[1].Text = t_Active + ActiveLinksList.Items.Count;
				}
				WaitLinksList.Items.Insert(0, f.UploadItem);
				WaitItemsCount++;
				MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount;
				return;
			}
			
			// Both completed and failed uploads advance the progress bar.
			SetTotalProgress();
			
			lock (lockObject) {
					ActiveLinksList.Items.Remove(f.UploadItem);
					MainTabControl.TabPages[1].Text = t_Active + ActiveLinksList.Items.Count;
			}
			
			if (f.uploadState == "Completed") {
				f.UploadItem.BackColor = DoneListColor;
				f.UploadItem.SubItems[3].Text = t_Done;
				// Columns 8 and 9 receive the hosted image and preview links returned by the
				// uploader.
				f.UploadItem.SubItems[8].Text = f.imageLink;
				f.UploadItem.SubItems[9].Text = f.previewLink;
				CompletedLinksList.Items.Add(f.UploadItem);
				CompletedItemsCount++;
				MainTabControl.TabPages[2].Text = t_Completed + CompletedItemsCount;

				lock (LogBox) {
					WriteMessageToLog(f.UploadItem.Text + " --> " + f.UploadItem.SubItems[4].Text + "\n" + f.UploadItem.SubItems[1].Text);
					WriteMessageToLog(tr.GetTranslation("Completed!") + "\n", SuccessMsgColor);
				}

				// Invoke cross thread calls to GUI thread
				delSaveLinkToDisk method = new delSaveLinkToDisk(SaveLinkToDisk);
				// The links are saved under the row's set name and file path. This call runs
				// inline, because this code is already on the UI thread.
				Invoke(method, new object[] { f.UploadItem.SubItems[1].Text, f.imageLink, f.previewLink, f.UploadItem.Text });
			} else {
				ErrorsCount ++;
                f.UploadItem.BackColor = ErrorListColor;
                // Line breaks are stripped so the error text fits the single-line status column.
                f.UploadItem.SubItems[3].Text = f.uploadResult.Replace("\n", "");
                ErrorLinksList.Items.Add(f.UploadItem);
				ErrorItemsCount++;
				MainTabControl.TabPages[3].Text = t_Errors + ErrorItemsCount;
				
				lock (LogBox) {
					WriteMessageToLog(f.UploadItem.Text + " --> " + f.UploadItem.SubItems[4].Text + "\n" +
						f.UploadItem.SubItems[1].Text + "\nURL: " + f.uploadURL);

					WriteMessageToLog(f.uploadResult + "\n", Color.Red);
				}
			}
			#endregion
		}
		
        /// <summary>
        /// Creates or overwrites the file with an empty UTF-8 "sets" root element, ready for
        /// entries to be added to it.
        /// </summary>
        private void CreateXMLfile(string FullFileName)
        {
            XmlTextWriter w = new XmlTextWriter(FullFileName, Encoding.UTF8);
            w.WriteStartElement("sets");
            w.WriteEndElement();
            w.Close();
        }//End of CreateXMLfile method
	}
}
