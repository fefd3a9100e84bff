/*
 * Runs the main upload window: it restores saved settings, window layout and the per-status file
 * lists, then loads hosting plugins and prepares proxy, tray and update handling. The constructor
 * runs first. It records the form in the static myMainWindow field and picks the interface
 * language. MainWindow_Load comes next and does the setup. It reads Settings.xml into the shared
 * Options.Instance, creates the Templates and Plugins folders, fills the Wait, Completed and Error
 * lists from RecentFiles.xml, and builds the hosting menu from PluginControl.Instance.
 * MainWindow_Shown runs last and may hide the form, start the update check and raise
 * ResumeUploadOnStart, which Load wired to UploadButton_Click.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Net;
using System.Threading;
using System.ComponentModel;
using IIIU.Properties;
using System.Reflection;

#endregion

namespace IIIU
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Static handle to the form, assigned in the constructor right after InitializeComponent,
        /// so other classes can reach this window's public lists and controls.
        /// </summary>
        public static MainWindow myMainWindow;
        private System.Windows.Forms.ListView JustUploadedLinks = new System.Windows.Forms.ListView();
        private List<ListViewItem> ErrorLinkList = new List<ListViewItem>();

        /// <summary>
        /// Row background colours: LoadRecentFiles paints restored completed rows with
        /// DoneListColor and failed rows with ErrorListColor.
        /// </summary>
        private System.Drawing.Color DoneListColor = System.Drawing.Color.FromArgb(192, 255, 192);
        private System.Drawing.Color ErrorListColor = System.Drawing.Color.FromArgb(255, 164, 164);
        private System.Drawing.Color ActiveListColor = System.Drawing.Color.FromArgb(192, 192, 255);

        /// <summary>
        /// Text colours passed to WriteMessageToLog: green for success, red for errors, navy for
        /// section headers such as "Loading plugins...".
        /// </summary>
        private System.Drawing.Color SuccessMsgColor = System.Drawing.Color.DarkGreen;
        private System.Drawing.Color ErrorMsgColor = System.Drawing.Color.Red;
        private System.Drawing.Color HeaderMsgColor = System.Drawing.Color.Navy;
        private System.Drawing.Color CommentMsgColor = System.Drawing.Color.DimGray;

        /// <summary>
        /// Filled once near the end of MainWindow_Load by DrawMyIcons.
        /// </summary>
        private Icon[] MyIcons;
        private int TrayIndex = 0;
        /// <summary>
        /// Set to true just before Load closes the form because the settings could not be read or
        /// applied.
        /// </summary>
        private bool closeProgramForced = false;

        private int ActiveUploads = 0;
        public bool Uploading = false;
        /// <summary>
        /// Read by LoadRecentFiles to decide whether the agent window's total label must be
        /// refreshed as well.
        /// </summary>
        public bool AgentActive = false;
        private bool CancelAll = false;
        private int RetryAttempt = 1;
        private int ErrorsCount = 0;
        private int SizeLoaded = 0;
        private int SizeLeft = 0;
        private int TimeTotal = 0;		
		private int TimeLeft = 0;

        // Translation
        private Translator tr;
        /// <summary>
        /// Built-in captions used when the language is "Internal". LoadRecentFiles puts the tab
        /// captions in front of the item counts, so 3 waiting items give tab 0 the text "Wait - 3".
        /// </summary>
        private string t_Wait = "Wait - ";
        private string t_Active = "Active - ";
        private string t_Completed = "Completed - ";
        private string t_Errors = "Errors - ";
        private string t_Cancelled = "Cancelled";
        private string t_Cancelling = "Cancelling";
        private string t_Retry = "Retry";
        private string t_Done = "Done";
        private string t_New = "New";
        private string t_Uploading = "Uploading";
        //----

        private bool autoUpdate = false;
        private string newVersion = "";
        private string updateInfo = "";
        private string updaterURL = "";
        private string updateInfoURL = "";
        private List<string> updateFiles;

        /// <summary>
        /// Per-list item counts shown on the tabs. LoadRecentFiles adds one for each restored row
        /// and sets all three back to zero if loading fails.
        /// </summary>
        private int WaitItemsCount = 0;
        private int WaitCheckedItemsCount = 0;
        private int CompletedItemsCount = 0;
        private int ErrorItemsCount = 0;
        private bool shutDown;
        private object lockXMLObject = new object();
        public static object lockObject = new object();
        private object TimeObject = new object();

        private delegate void delSetProgress(FileUploader f, long uploaded, long correctsize);
        private delegate void delReportRetry(FileUploader f);
        private delegate void delSetTotalProgress();
        private delegate void delSetStatus(FileUploader f);
        private delegate void delSaveLinkToDisk(string setName, string imageLink, string previewLink, string filePath);

        // Controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control fields that InitializeComponent creates; the constructor calls it before any of
        /// them is read.
        /// </summary>
        private System.Windows.Forms.Button UploadButton;
        private System.Windows.Forms.Button AddFolderButton;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem ExitMainMenuItem;
        private System.Windows.Forms.ContextMenuStrip WaitContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ClearLinksContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copytoclipboardLinksContextMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem SaveFilesListContextMenuItem;
        private System.Windows.Forms.ContextMenuStrip LogContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ClearLogContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyLogContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToFileLogContextMenuItem;
        public System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.ToolStripMenuItem AddFilesMainMenuItem;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        public System.Windows.Forms.ToolStripMenuItem FileMainMenuItem;
        private System.Windows.Forms.Label SetNameLabel;
        private System.Windows.Forms.ToolStripMenuItem HelpMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SettingsMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddFilesContextMenuItem;
        private System.Windows.Forms.SplitContainer SplitLogPreview;
        private System.Windows.Forms.PictureBox PreviewBox;
        private System.Windows.Forms.CheckBox ShutdownCheckBox;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.ToolStripMenuItem SaveFilesListMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShowRecentlyLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetTimerMainMenuItem;
        private System.Windows.Forms.Timer StartUploadTimer;
        public System.Windows.Forms.ToolStripMenuItem AgentMenuItem;
        public System.Windows.Forms.Button ClearFilesButton;
        public System.Windows.Forms.ProgressBar ProgressBar;
        private System.Windows.Forms.Timer TrayTimer;
        private System.Windows.Forms.ContextMenuStrip TrayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FindDuplicateFilesContextMenuItem;
        private System.ComponentModel.BackgroundWorker FindDuplicateBW;
        private System.Windows.Forms.ToolStripMenuItem RussianHelpMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnglishHelpMainMenuItem;
        public System.Windows.Forms.TextBox SetNameBox;
        private System.Windows.Forms.Button AddFilesButton;
        private System.Windows.Forms.GroupBox SettingsGroupBox;
        private System.Windows.Forms.ToolStripMenuItem AddFolderMainMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddFolderContextMenuItem;
        private System.Windows.Forms.CheckBox ShowPreviewsCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem OpenFilesListContextMenuItem;
        private System.Windows.Forms.Button OpenUploadedLinksButton;
        private System.Windows.Forms.Button FindDuplicatesButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem OpenFilesListMainMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.CheckBox SetNameDragDropCheckBox;
        private System.Windows.Forms.ToolStripMenuItem EditContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditSelectedFilesContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditAllFilesContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.MenuStrip MenuStrip;
        private System.Windows.Forms.TabPage WaitPage;
        /// <summary>
        /// Tab 0 holds this list. LoadRecentFiles fills it from rows with status "W" and greys the
        /// unchecked ones.
        /// </summary>
        public System.Windows.Forms.ListView WaitLinksList;
        private System.Windows.Forms.ColumnHeader WFilePathColumn;
        private System.Windows.Forms.ColumnHeader WSetNameColumn;
        private System.Windows.Forms.ColumnHeader WSizeColumn;
        private System.Windows.Forms.ColumnHeader WStatusColumn;
        private System.Windows.Forms.TabPage ActivePage;
        public System.Windows.Forms.ListView ActiveLinksList;
        private System.Windows.Forms.ColumnHeader AFilePathColumn;
        private System.Windows.Forms.ColumnHeader ASetNameColumn;
        private System.Windows.Forms.ColumnHeader ASizeColumn;
        private System.Windows.Forms.ColumnHeader AStatusColumn;
        private System.Windows.Forms.TabPage CompletedPage;
        public System.Windows.Forms.ListView CompletedLinksList;
        private System.Windows.Forms.ColumnHeader CFilePathColumn;
        private System.Windows.Forms.ColumnHeader CSetNameColumn;
        private System.Windows.Forms.ColumnHeader CSizeColumn;
        private System.Windows.Forms.ColumnHeader CSTatusColumn;
        private System.Windows.Forms.TabPage ErrorPage;
        public System.Windows.Forms.ListView ErrorLinksList;
        private System.Windows.Forms.ColumnHeader EFilePathColumn;
        private System.Windows.Forms.ColumnHeader ESetNameColumn;
        private System.Windows.Forms.ColumnHeader ESizeColumn;
        private System.Windows.Forms.ColumnHeader EStatusColumn;
        public System.Windows.Forms.ImageList TabsImageList;
        public System.Windows.Forms.ImageList NoPreview;
        private System.Windows.Forms.Button CancelAllButton;
        private System.Windows.Forms.ContextMenuStrip CompletedContextMenu;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveAllToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedMoveSelectedToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedClearMenuItem;
        private System.Windows.Forms.ContextMenuStrip ActiveContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ActiveCancelSelectedMenuItem;
        private System.Windows.Forms.ContextMenuStrip ErrorsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsMoveToWaitSelectedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ErrorsClearMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        public System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.ToolStripMenuItem MarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MarkAllLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MarkSelectedLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkAllLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnmarkSelectedLinksMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MoveOnTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CalculateTotalFileSizeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Button CalculateButton;
        private System.Windows.Forms.ColumnHeader WParamsColumn;
        /// <summary>
        /// Set from Options.Instance.ConcurrentUploads in Load. A stored value outside the box's
        /// Minimum..Maximum range throws there and closes the program.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ConcurentUploadsBox;
        private System.Windows.Forms.Label ConcurrentUploadsLabel;
        private System.Windows.Forms.Timer TimeTimer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.GroupBox ImageHostingGroupBox;
        private System.Windows.Forms.ToolStripMenuItem MoveToBottomMenuItem;
        private System.Windows.Forms.PictureBox DropDownButton;
        /// <summary>
        /// Shows the selected hosting plugin's name. The mouse wheel steps through the plugins, and
        /// updateHostingsListMenu turns it red when no plugins are loaded.
        /// </summary>
        private System.Windows.Forms.Label ImageHostingBox;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CheckForUpdatesMenuItem;
        private System.Windows.Forms.ColumnHeader WHostingColumn;
        private System.Windows.Forms.ColumnHeader CHostingColumn;
        private System.Windows.Forms.ColumnHeader AHostingColumn;
        private System.Windows.Forms.ColumnHeader EHostingColumn;
        private System.Windows.Forms.ColumnHeader AParamsColumn;
        private System.Windows.Forms.ColumnHeader CParamsColumn;
        private System.Windows.Forms.ColumnHeader EParamsColumn;
        private System.Windows.Forms.ToolStripMenuItem ShowHideTrayMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ColumnHeader WFolderIdColumn;
        private System.Windows.Forms.ColumnHeader AFolderIdColumn;
        private System.Windows.Forms.ColumnHeader CFolderIdColumn;
        private System.Windows.Forms.ColumnHeader EFolderIdColumn;
        private System.Windows.Forms.Timer CancelUploadTimer;
        private System.Windows.Forms.ColumnHeader WHostingUrlIdxColumn;
        private System.Windows.Forms.ColumnHeader AHostingUrlIdxColumn;
        private System.Windows.Forms.ColumnHeader CHostingUrlIdxColumn;
        private System.Windows.Forms.ColumnHeader EHostingUrlIdxColumn;
        private System.Windows.Forms.ToolStripMenuItem DonateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PluginManagerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SupportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HomeForumMenuItem;
        private System.ComponentModel.BackgroundWorker CheckForUpdateBW;
        private System.ComponentModel.BackgroundWorker DownloadNewVersionBW;
        private System.Windows.Forms.Label TimeLabel;
        private System.Windows.Forms.ImageList stateImgList;
        private System.Windows.Forms.ToolStripMenuItem GetIIIDownloaderMenuItem;
        /// <summary>
        /// Rebuilt by updateHostingsListMenu: one submenu per upper-cased first letter of a plugin
        /// name, each holding the plugins that start with that letter.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip HostingsListMenu;
        private System.Windows.Forms.ColumnHeader WImageLinkColumn;
        private System.Windows.Forms.ColumnHeader WPreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader AImageLinkColumn;
        private System.Windows.Forms.ColumnHeader APreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader CImageLinkColumn;
        private System.Windows.Forms.ColumnHeader CPreviewLinkColumn;
        private System.Windows.Forms.ColumnHeader EImageLinkColumn;
        private System.Windows.Forms.ColumnHeader EPreviewLinkColumn;
        private System.Windows.Forms.ToolStripMenuItem CompletedCopyImageLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedCopyAllImageLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CompletedCopySelectedImageLinkMenuItem;
        //----

        private static IEnumerable<string> GetFiles(string path)
        {

            // Lazy recursive walk. The directory's own files come first, then each subdirectory
            // depth-first, so folder A holding a.jpg and subfolder B\b.jpg yields A\a.jpg and then
            // A\B\b.jpg. Because this is an iterator, no directory is read until the caller starts
            // enumerating. Any exception from a missing or unreadable folder therefore appears
            // during the foreach, not at the call.
            foreach (string file in Directory.GetFiles(path))
                yield return file;

            foreach (string subdir in Directory.GetDirectories(path))
                foreach (string file in GetFiles(subdir))
                    yield return file;
        }

        /// <summary>
        /// Runs before MainWindow_Load, so Options.Instance here still holds its pre-Settings.xml
        /// values when the language is chosen.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            myMainWindow = this;


            // BaseDirectory usually ends with a backslash, which is why "Languages" is appended
            // with no separator here. MainWindow_Load strips that backslash before building its
            // own paths.
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;

            // Makes resource and format lookups for the interface follow the thread's regional
            // culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            //Application Languages start
            string currentLanguage = Options.Instance.CurrentLanguage;
            // A named language needs a file of that name in the Languages folder under the program
            // directory. If the file is missing, the code warns, falls back to "Internal" and
            // writes the fallback into Options.Instance so the rest of the program sees the same
            // choice.
            if (currentLanguage != "Internal" && File.Exists(currentPath + "Languages" + "\\" + currentLanguage) != true)
            {
                MessageBox.Show("File " + currentPath + "Languages" + "\\" + currentLanguage + " not found!" + "\n" + "Program language set to Internal.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                currentLanguage = "Internal";
                Options.Instance.CurrentLanguage = currentLanguage;
            }
            // A Translator for the "Main Window" section is created for every language. Translate
            // runs only for a non-internal language, so "Internal" keeps the built-in captions.
            tr = new Translator(currentLanguage, "Main Window");
            if (currentLanguage != "Internal") { Translate(currentLanguage); }
        }

        /// <summary>
        /// Event that Load subscribes to UploadButton_Click and Shown raises when ResumeUpload is
        /// set, so a resumed upload starts only after the window has appeared.
        /// </summary>
        private delegate void delResumeUploadOnStart(object sender, EventArgs e);
        private event delResumeUploadOnStart ResumeUploadOnStart;
        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Loading settings
            string currentPath = AppDomain.CurrentDomain.BaseDirectory;
            // Drops the trailing backslash so each later path adds its own, e.g. "...\App\"
            // becomes "...\App" and settings are read from "...\App\Settings.xml".
            if (currentPath.EndsWith("\\")) { currentPath = currentPath.Remove(currentPath.Length - 1, 1); }

            // Without Settings.xml nothing is loaded and Options.Instance keeps whatever it
            // already holds.
            if (File.Exists(currentPath + "\\Settings.xml") == true)
            {
                try
                {
                    // The instance is passed by ref, so the loader may replace the shared Options
                    // object outright.
                    OptionsControl.LoadSettings(ref Options.Instance, currentPath + "\\Settings.xml");
                }
                catch (Exception ex)
                {
                    // A settings file that fails to load is renamed to bad_Settings.xml, so the
                    // next start runs without it. The rename's own failure is swallowed; File.Move
                    // throws, for example, when bad_Settings.xml already exists. The return then
                    // skips the rest of Load.
                    MessageBox.Show(ex.Message, "Loading settings from XML error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try 
                    {
                        File.Move(currentPath + "\\Settings.xml", currentPath + "\\bad_Settings.xml");
                    }
                    catch
                    {
                    }

                    closeProgramForced = true;
                    this.FormClosing -= MainWindow_FormClosing; // nothing is loaded yet, so nothing is saved
                    this.Close();
                    return;
                }
            }
            //---

            Options.Instance.ProgramDirectory = currentPath;
            // Both folders sit under the program directory, e.g. "...\App\Templates" and
            // "...\App\Plugins".
            Options.Instance.TemplatesDirectory = currentPath + "\\" + "Templates";
            Options.Instance.PluginsDirectory = currentPath + "\\" + "Plugins";

            // Creating deafult templates
            if (Directory.Exists(Options.Instance.TemplatesDirectory) == false) { Directory.CreateDirectory(Options.Instance.TemplatesDirectory); }
            // Both default templates are written only when Forum(default).tpl is missing, and
            // WriteAllText overwrites any existing HTML.tpl at that point. Each file has a "True"
            // or "False" first line followed by an [IMAGESBLOCK] section with [IMAGELINK] and
            // [THUMBLINK] placeholders.
            if (File.Exists(Options.Instance.TemplatesDirectory + "\\Forum(default).tpl") == false)
            {
                File.WriteAllText(Options.Instance.TemplatesDirectory + "\\Forum(default).tpl", "True" + "\n[IMAGESBLOCK]\n[URL=[IMAGELINK]][IMG][THUMBLINK][/IMG][/URL]\n[/IMAGESBLOCK]", Encoding.Default);
                File.WriteAllText(Options.Instance.TemplatesDirectory + "\\HTML.tpl", "False" + "\n[IMAGESBLOCK]\n<a href=\"[IMAGELINK]\" target=_blank><img src=\"[THUMBLINK]\" border=\"0\"></a>\n[/IMAGESBLOCK]", Encoding.Default);
            }
            //-

            // Creating deafult plugins folder
            if (Directory.Exists(Options.Instance.PluginsDirectory) == false) { Directory.CreateDirectory(Options.Instance.PluginsDirectory); }
            //---

            // Applying settings to Main Window
            try
            {
                // Any failure while copying settings into controls closes the form without saving.
                // The FormClosing handler is detached so the half-applied state is not written
                // back.
                this.ShutdownCheckBox.Checked = Options.Instance.Shutdown;
                this.ShowPreviewsCheckBox.Checked = Options.Instance.ShowPreviews;
                this.SetNameDragDropCheckBox.Checked = Options.Instance.SetNameDragDrop;

                this.SetNameBox.Text = Options.Instance.DefaultSetName;
                this.ConcurentUploadsBox.Value = Options.Instance.ConcurrentUploads;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Main settings error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                closeProgramForced = true;
                this.FormClosing -= MainWindow_FormClosing; // the lists are not loaded yet, so nothing is saved
                this.Close();
                return;
            }
            //---

            // Applying size and position of window
            if (Options.Instance.RememberSizeAndPosition == true)
            {
                // Manual start position is required, or the form ignores the Location set next.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(Options.Instance.LocX, Options.Instance.LocY);
                this.Size = new Size(Options.Instance.Width, Options.Instance.Height);
                // The window state comes from the application Settings, not from Options like the
                // other layout values.
                this.WindowState = Settings.Default.WinState;
                // Widths are applied by column index. Each stored list must be no longer than its
                // ListView's column count, or the Columns indexer throws; Load has no try block
                // around this.
                for (int index = 0; index < Options.Instance.WaitColumnWidthMass.Count; index++) { this.WaitLinksList.Columns[index].Width = Options.Instance.WaitColumnWidthMass[index]; }
                for (int index = 0; index < Options.Instance.ActiveColumnWidthMass.Count; index++) { this.ActiveLinksList.Columns[index].Width = Options.Instance.ActiveColumnWidthMass[index]; }
                for (int index = 0; index < Options.Instance.CompletedColumnWidthMass.Count; index++) { this.CompletedLinksList.Columns[index].Width = Options.Instance.CompletedColumnWidthMass[index]; }
                for (int index = 0; index < Options.Instance.ErrorColumnWidthMass.Count; index++) { this.ErrorLinksList.Columns[index].Width = Options.Instance.ErrorColumnWidthMass[index]; }
                // Restores both splitter positions. A distance the current window size cannot hold
                // makes the SplitContainer throw.
                MainSplitContainer.SplitterDistance = Options.Instance.HSplitter;
                SplitLogPreview.SplitterDistance = Options.Instance.VSplitter;
            }
            //---

            // Load recent files
            LoadRecentFiles(Options.Instance.ProgramDirectory + "\\RecentFiles.xml");
            //---

            // Start agent
            if (Options.Instance.StartAgent == true) { AgentMenuItem.PerformClick(); }

            // The first NoPreview image is the placeholder preview, used only if the image list is
            // not empty.
            if (NoPreview.Images.Count > 0) { PreviewBox.Image = NoPreview.Images[0]; }
            MyIcons = DrawMyIcons();
            // The tray icon must be visible before any balloon tip can appear; LoadRecentFiles,
            // which runs earlier in Load, already calls ShowBalloonTip.
            TrayIcon.Visible = true;

            //Setting proxy
            SettingProxy();

            //Auto continue upload at load
            ResumeUploadOnStart += UploadButton_Click;

            //Checking Update Folder and log file
            if (Directory.Exists(Options.Instance.UpdateDirectory) == true)
            {
                // Leftovers of an update: the log decides the message. A log containing
                // "successfully" reports success and the running assembly version. Any other text,
                // or an empty string when the read fails, is reported as an update with errors and
                // copied into the log box.
                if (File.Exists(Options.Instance.UpdateDirectory + "\\" + "Update.log") == true)
                {
                    string UpdateLog = "";
                    try
                    {
                        UpdateLog = File.ReadAllText(Options.Instance.UpdateDirectory + "\\" + "Update.log", Encoding.Default);
                    }
                    catch { }

                    if (UpdateLog.Contains("successfully") == true)
                    {
                        WriteMessageToLog("Update successfully completed!", this.SuccessMsgColor);
                        WriteMessageToLog("Current version is: " + Assembly.GetExecutingAssembly().GetName().Version.ToString(), this.SuccessMsgColor);
                    }
                    else
                    {
                        WriteMessageToLog("Update completed with errors!" + "\n" + "See log for details:", this.ErrorMsgColor);
                        LogBox.AppendText(UpdateLog);
                    }
                    LogBox.AppendText("\n");
                }

                // Blocks the UI thread for two seconds, then deletes the update folder
                // recursively; a failed delete is ignored and is tried again on the next start.
                Thread.Sleep(2000);
                try { Directory.Delete(Options.Instance.UpdateDirectory, true); }
                catch { }
            }
            //--
            loadPluginsToMemory();

            // The wheel only reaches a focused control. Entering the label gives it focus, and
            // leaving returns focus to the control that had it.
            ImageHostingBox.MouseEnter += ImageHostingBox_MouseEnter;
            ImageHostingBox.MouseLeave += ImageHostingBox_MouseLeave;

            ImageHostingBox.MouseWheel += ImageHostingBox_MouseWheel;
        }

        /// <summary>
        /// Wheel up (positive Delta) selects the previous plugin. Zero or negative Delta selects
        /// the next one.
        /// </summary>
        void ImageHostingBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
                ImageHostingBox.Text = PluginControl.Instance.GetPreviousPluginName(ImageHostingBox.Text);
            else
                ImageHostingBox.Text = PluginControl.Instance.GetNextPluginName(ImageHostingBox.Text);
        }

        /// <summary>
        /// Control that held focus before the pointer entered ImageHostingBox; MouseLeave hands
        /// focus back to it.
        /// </summary>
        Control lastActiveControl;
        void ImageHostingBox_MouseLeave(object sender, EventArgs e)
        {
                lastActiveControl.Focus();
        }

        void ImageHostingBox_MouseEnter(object sender, EventArgs e)
        {
            lastActiveControl = this.ActiveControl;
            ImageHostingBox.Focus();
        }

        #region Main Window Events
        //Main Window
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            //Start Hidden
            if (Options.Instance.StartMinimized == true || (Options.Instance.RememberSizeAndPosition == true && Options.Instance.IsHidden == true))
            { this.Hide(); }

            // The update check runs on a background worker so the window stays responsive while it
            // runs.
            if (Options.Instance.CheckForUpdate == true)
            {
                CheckForUpdateBW.RunWorkerAsync();
            }
            // Raises the event Load wired to UploadButton_Click, so waiting files upload as if the
            // button had been pressed.
            if (Options.Instance.ResumeUpload == true)
            {
                ResumeUploadOnStart(sender, e);
            }
        }

        /// <summary>
        /// Plural suffix for counts: only 1 gives ""; 0, 2 and negative counts give "s", so 0 items
        /// read "0 files".
        /// </summary>
        private string getEnding(int cnt)
        {
            if (cnt == 1)
            {
                return "";
            }
            return "s";
        }
        #endregion

        #region Loading Recent Files 
        /// <summary>
        /// Restores the three status lists from the recent-files XML. Rows are first sorted into
        /// temporary lists and then added to the ListViews, so a failure while reading leaves the
        /// lists empty. Tab captions are refreshed in every case.
        /// </summary>
        private void LoadRecentFiles(string Path)
        {
            if (File.Exists(Path) == true)
            {
                ListViewItem[] itemCollection;
                List<ListViewItem> WList = new List<ListViewItem>();
                List<ListViewItem> CList = new List<ListViewItem>();
                List<ListViewItem> EList = new List<ListViewItem>();

                string finalStatus = "";
                try
                {
                    // Ten-minute "Reading files..." balloon; the short report balloon in finally
                    // replaces it when loading ends.
                    this.TrayIcon.ShowBalloonTip(10*60*1000, "Please wait", "Reading files...", ToolTipIcon.Warning);
                    // Each entry is a string array of at least 12 values. Indexes 0-9 are the
                    // column texts, 10 is the checked flag, and 11 is the status letter.
                    // Convert.ToBoolean throws on any flag other than "True"/"False", which sends
                    // the whole load to the catch block.
                    RecentFilesControl.LoadRecentFiles(ref RecentFiles.Instance, Path);
                    foreach (string[] LI in RecentFiles.Instance.RecentFilesList)
                    {
                        ListViewItem LVI = new ListViewItem(new string[] { LI[0], LI[1], LI[2], LI[3], LI[4], LI[5], LI[6], LI[7], LI[8], LI[9] });
                        LVI.Checked = Convert.ToBoolean(LI[10]);

                        finalStatus = LI[11];
                        // Only "W", "C" and "E" are handled; a row with any other status letter is
                        // dropped without notice.
                        if (finalStatus == "W")
                        {
                            LVI.BackColor = System.Drawing.Color.White;
                            WList.Add(LVI);
                            WaitItemsCount++;
                        }

                        else if (finalStatus == "C")
                        {
                            LVI.BackColor = this.DoneListColor;
                            CList.Add(LVI);
                            CompletedItemsCount++;
                        }

                        else if (finalStatus == "E")
                        {
                            LVI.BackColor = this.ErrorListColor;
                            EList.Add(LVI);
                            ErrorItemsCount++;
                        }
                    }
                    // The loaded entries are no longer needed once copied into ListViewItems.
                    RecentFiles.Instance.RecentFilesList.Clear();

                    itemCollection = new ListViewItem[WList.Count];
                    WList.CopyTo(itemCollection);
                    foreach (ListViewItem LVI in itemCollection)
                    {
                        // Each waiting item goes into the list unchecked and gets its saved check
                        // state back afterwards, so the change is applied to an item already in
                        // WaitLinksList. Unchecked rows are drawn grey.
                        bool isChecked = LVI.Checked;
                        LVI.Checked = false;
                        this.WaitLinksList.Items.Add(LVI);
                        LVI.Checked = isChecked;
                        if (!isChecked) LVI.ForeColor = System.Drawing.Color.DimGray;
                    }

                    // Completed and error rows skip the check-state handling and are added in one
                    // AddRange call each.
                    itemCollection = new ListViewItem[CList.Count];
                    CList.CopyTo(itemCollection);
                    this.CompletedLinksList.Items.AddRange(itemCollection);

                    itemCollection = new ListViewItem[EList.Count];
                    EList.CopyTo(itemCollection);
                    this.ErrorLinksList.Items.AddRange(itemCollection);

                    finalStatus = "done";
                }
                catch (Exception ex)
                {
                    // On failure all three counters drop to zero. The file is renamed with a
                    // "bad_" prefix, e.g. RecentFiles.xml becomes bad_RecentFiles.xml, so the next
                    // start does not hit it again.
                    finalStatus = "error";
                    WaitItemsCount = 0;
                    CompletedItemsCount = 0;
                    ErrorItemsCount = 0;
                    try
                    {
                        FileInfo fileInfo = new FileInfo(Path);
                        string deadFile = "bad_" + fileInfo.Name;
                        File.Move(Path, Path.Replace(fileInfo.Name, deadFile));
                    }
                    catch { }

                    MessageBox.Show(ex.Message, "Loading recent files error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs on success and failure alike. The balloon reports "done" or "error",
                    // and the tab captions show the counts, which are all zero after an error.
                    itemCollection = null;
                    WList = null;
                    CList = null;
                    EList = null;
                    this.TrayIcon.ShowBalloonTip(1000, "Report", "Reading files - " + finalStatus + "!", ToolTipIcon.Info);
                    // Only tabs 0, 2 and 3 get counts here; tab 1 is not touched.
                    MainTabControl.TabPages[0].Text = t_Wait + WaitItemsCount.ToString();
                    MainTabControl.TabPages[2].Text = t_Completed + CompletedItemsCount.ToString();
                    MainTabControl.TabPages[3].Text = t_Errors + ErrorItemsCount.ToString();

                    if (AgentActive == true)
                    {
                        Agent.myAgent.AgentTotal.Text = Agent.myAgent.t_Total + WaitItemsCount.ToString();
                    }
                }
            }
        }
        #endregion

        #region Plugins

        /// <summary>
        /// Rebuilds the plugin collection from every *.xml file directly inside the Plugins folder,
        /// without subfolders. Each file is loaded into Plugin.Instance, and that object is added
        /// to the collection. A file that fails to load is logged with its error and skipped, and
        /// the rest still load. The log ends with the number loaded or a warning, and the hosting
        /// menu is rebuilt last.
        /// </summary>
        private void loadPluginsToMemory()
        {
            PluginControl.Instance.pluginsCollection.Clear();

            WriteMessageToLog("Loading plugins...", HeaderMsgColor);
            foreach (string file in Directory.GetFiles(Options.Instance.PluginsDirectory, "*.xml"))
            {
                try
                {
                    PluginControl.LoadPlugin(ref Plugin.Instance, file);
                    PluginControl.Instance.pluginsCollection.Add(Plugin.Instance);
                    WriteMessageToLog(Path.GetFileNameWithoutExtension(file), SuccessMsgColor);
                }
                catch (Exception ex)
                {
                    WriteMessageToLog(Path.GetFileNameWithoutExtension(file) + "\n" + "Error: "+ex.Message, ErrorMsgColor);
                }

            }
            if (PluginControl.Instance.pluginsCollection.Count > 0) { WriteMessageToLog(PluginControl.Instance.pluginsCollection.Count + " plugins loaded!" + "\n", HeaderMsgColor); }
            else { WriteMessageToLog("Warning! No plugins loaded!" + "\n" + "To update plugins go Settings --> Plugin manager --> Update pluguns", ErrorMsgColor); }

            updateHostingsListMenu();
		}
        /// <summary>
        /// Clears and refills HostingsListMenu from the loaded plugins. A plugin named "alpha" goes
        /// under the "A..." submenu, whose Name "A" is the key used to find it again. The label
        /// shows Options.Instance.RecentHosting if a plugin has that exact name. Otherwise it shows
        /// the first item of the first group created, which follows the collection's order, not the
        /// alphabet, and that choice is stored as the new RecentHosting.
        /// </summary>
        private void updateHostingsListMenu()
        {
            HostingsListMenu.Items.Clear();
            if (PluginControl.Instance.pluginsCollection.Count > 0)
            {
                ImageHostingBox.Text = "";
                ImageHostingBox.ForeColor = Color.Black;
                foreach (Plugin plugin in PluginControl.Instance.pluginsCollection)
                {
                    string groupName = plugin.PluginName.Substring(0, 1).ToUpper();
                    if (HostingsListMenu.Items[groupName] == null)
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem(groupName + "...");
                        tsmi.Name = groupName;
                        HostingsListMenu.Items.Add(tsmi);
                    }
                    (HostingsListMenu.Items[groupName] as ToolStripMenuItem).DropDownItems.Add(plugin.PluginName, null, hostingsListMenuItem_Click);

                    if (plugin.PluginName == Options.Instance.RecentHosting)
                        ImageHostingBox.Text = Options.Instance.RecentHosting;
                }
                if (ImageHostingBox.Text == "")
                {
                    ImageHostingBox.Text = (HostingsListMenu.Items[0] as ToolStripMenuItem).DropDownItems[0].Text;
                    Options.Instance.RecentHosting = ImageHostingBox.Text;
                }
            }
            else
            {
                // With no plugins the label shows a red notice instead of a plugin name.
                ImageHostingBox.ForeColor = Color.Red;
                ImageHostingBox.Text = "No hostings available";
            }
        }
        #endregion

        /// <summary>
        /// The default proxy for WebRequest is configured in one of three ways. A custom proxy is
        /// used only when UseProxy is set and both host and port are non-empty. Explicit
        /// credentials are used only when both login and password are non-empty; otherwise the
        /// logged-on user's default credentials are used. In every other case the system proxy
        /// applies.
        /// </summary>
        public void SettingProxy()
        {
            if (Options.Instance.UseProxy == true && Options.Instance.ProxyHost != "" && Options.Instance.ProxyPort != "")
            {
                try
                {
                    // int.Parse throws on a non-numeric port, which shows the error and leaves
                    // DefaultWebProxy as it was before the call.
                    WebProxy myProxy = new WebProxy(Options.Instance.ProxyHost, int.Parse(Options.Instance.ProxyPort));
                    if (Options.Instance.ProxyLogin != "" && Options.Instance.ProxyPassword != "")
                    {
                        myProxy.UseDefaultCredentials = false;
                        myProxy.Credentials = new NetworkCredential(Options.Instance.ProxyLogin, Options.Instance.ProxyPassword);
                    }
                    else
                    {
                        myProxy.Credentials = null;
                        myProxy.UseDefaultCredentials = true;
                    }
                    WebRequest.DefaultWebProxy = myProxy;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Setting proxy error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else { WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy(); }

        }

        /// <summary>
        /// Switches the window between its idle and busy states. Passing false starts TrayTimer and
        /// disables, and for the upload button also hides, the controls and menus that must not be
        /// used meanwhile. Passing true stops the timer, restores the main tray icon and enables
        /// them again. The three lists' context menus are switched too, so each list must have one
        /// assigned.
        /// </summary>
        private void ButtonsEnable(bool State)
        {
            if (State == false)
                TrayTimer.Start();
            else{
                TrayTimer.Stop();
                TrayIcon.Icon = Resources.MainIco;
            }
            UploadButton.Enabled = State;
            UploadButton.Visible = State;
            WaitLinksList.ContextMenuStrip.Enabled = State;
            CompletedLinksList.ContextMenuStrip.Enabled = State;

            ErrorLinksList.ContextMenuStrip.Enabled = State;
            OpenUploadedLinksButton.Enabled = State;
            FindDuplicatesButton.Enabled = State;
            ClearFilesButton.Enabled = State;

            FileMainMenuItem.Enabled = State;
            ExitTrayMenuItem.Enabled = State;
            SettingsMenuItem.Enabled = State;
            CheckForUpdatesMenuItem.Enabled = State;
        }
    }
}
