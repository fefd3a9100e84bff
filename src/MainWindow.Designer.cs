using IIIU.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace IIIU
{
	public partial class MainWindow : Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.WaitContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AddFilesContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFolderContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveFilesListContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFilesListContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.EditContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAllFilesContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditSelectedFilesContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.MarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MarkAllLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MarkSelectedLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UnmarkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UnmarkAllLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UnmarkSelectedLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.MoveOnTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MoveToBottomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FindDuplicateFilesContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CalculateTotalFileSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ClearLinksContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SetNameLabel = new System.Windows.Forms.Label();
			this.copytoclipboardLinksContextMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ProgressBar = new System.Windows.Forms.ProgressBar();
			this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.UploadButton = new System.Windows.Forms.Button();
			this.ConcurrentUploadsLabel = new System.Windows.Forms.Label();
			this.ConcurentUploadsBox = new System.Windows.Forms.NumericUpDown();
			this.MainTabControl = new System.Windows.Forms.TabControl();
			this.WaitPage = new System.Windows.Forms.TabPage();
			this.WaitLinksList = new System.Windows.Forms.ListView();
			this.WFilePathColumn = new System.Windows.Forms.ColumnHeader();
			this.WSetNameColumn = new System.Windows.Forms.ColumnHeader();
			this.WSizeColumn = new System.Windows.Forms.ColumnHeader();
			this.WStatusColumn = new System.Windows.Forms.ColumnHeader();
			this.WHostingColumn = new System.Windows.Forms.ColumnHeader();
			this.WParamsColumn = new System.Windows.Forms.ColumnHeader();
			this.WFolderIdColumn = new System.Windows.Forms.ColumnHeader();
			this.WHostingUrlIdxColumn = new System.Windows.Forms.ColumnHeader();
			this.WImageLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.WPreviewLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.stateImgList = new System.Windows.Forms.ImageList(this.components);
			this.ActivePage = new System.Windows.Forms.TabPage();
			this.ActiveLinksList = new System.Windows.Forms.ListView();
			this.AFilePathColumn = new System.Windows.Forms.ColumnHeader();
			this.ASetNameColumn = new System.Windows.Forms.ColumnHeader();
			this.ASizeColumn = new System.Windows.Forms.ColumnHeader();
			this.AStatusColumn = new System.Windows.Forms.ColumnHeader();
			this.AHostingColumn = new System.Windows.Forms.ColumnHeader();
			this.AParamsColumn = new System.Windows.Forms.ColumnHeader();
			this.AFolderIdColumn = new System.Windows.Forms.ColumnHeader();
			this.AHostingUrlIdxColumn = new System.Windows.Forms.ColumnHeader();
			this.AImageLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.APreviewLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.ActiveContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ActiveCancelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ActiveCancelAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ActiveCancelSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedPage = new System.Windows.Forms.TabPage();
			this.CompletedLinksList = new System.Windows.Forms.ListView();
			this.CFilePathColumn = new System.Windows.Forms.ColumnHeader();
			this.CSetNameColumn = new System.Windows.Forms.ColumnHeader();
			this.CSizeColumn = new System.Windows.Forms.ColumnHeader();
			this.CSTatusColumn = new System.Windows.Forms.ColumnHeader();
			this.CHostingColumn = new System.Windows.Forms.ColumnHeader();
			this.CParamsColumn = new System.Windows.Forms.ColumnHeader();
			this.CFolderIdColumn = new System.Windows.Forms.ColumnHeader();
			this.CHostingUrlIdxColumn = new System.Windows.Forms.ColumnHeader();
			this.CImageLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.CPreviewLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.CompletedContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CompletedMoveToWaitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedMoveAllToWaitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedMoveSelectedToWaitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedCopyImageLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedCopyAllImageLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedCopySelectedImageLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CompletedClearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorPage = new System.Windows.Forms.TabPage();
			this.ErrorLinksList = new System.Windows.Forms.ListView();
			this.EFilePathColumn = new System.Windows.Forms.ColumnHeader();
			this.ESetNameColumn = new System.Windows.Forms.ColumnHeader();
			this.ESizeColumn = new System.Windows.Forms.ColumnHeader();
			this.EStatusColumn = new System.Windows.Forms.ColumnHeader();
			this.EHostingColumn = new System.Windows.Forms.ColumnHeader();
			this.EParamsColumn = new System.Windows.Forms.ColumnHeader();
			this.EFolderIdColumn = new System.Windows.Forms.ColumnHeader();
			this.EHostingUrlIdxColumn = new System.Windows.Forms.ColumnHeader();
			this.EImageLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.EPreviewLinkColumn = new System.Windows.Forms.ColumnHeader();
			this.ErrorsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ErrorsMoveToWaitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorsMoveToWaitAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorsMoveToWaitSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ErrorsClearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TabsImageList = new System.Windows.Forms.ImageList(this.components);
			this.SetNameBox = new System.Windows.Forms.TextBox();
			this.CancelAllButton = new System.Windows.Forms.Button();
			this.SplitLogPreview = new System.Windows.Forms.SplitContainer();
			this.LogBox = new System.Windows.Forms.RichTextBox();
			this.LogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CopyLogContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveToFileLogContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ClearLogContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PreviewBox = new System.Windows.Forms.PictureBox();
			this.FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.TrayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ShowHideTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StartUploadTimer = new System.Windows.Forms.Timer(this.components);
			this.TrayTimer = new System.Windows.Forms.Timer(this.components);
			this.FindDuplicateBW = new System.ComponentModel.BackgroundWorker();
			this.SettingsGroupBox = new System.Windows.Forms.GroupBox();
			this.ShutdownCheckBox = new System.Windows.Forms.CheckBox();
			this.SetNameDragDropCheckBox = new System.Windows.Forms.CheckBox();
			this.ShowPreviewsCheckBox = new System.Windows.Forms.CheckBox();
			this.MenuStrip = new System.Windows.Forms.MenuStrip();
			this.FileMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFilesMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFolderMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.SaveFilesListMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFilesListMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingsMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PluginManagerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.SetTimerMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.CheckForUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RussianHelpMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EnglishHelpMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SupportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HomeForumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GetIIIDownloaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AboutMainMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShowRecentlyLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DonateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFilesButton = new System.Windows.Forms.Button();
			this.OpenUploadedLinksButton = new System.Windows.Forms.Button();
			this.AddFolderButton = new System.Windows.Forms.Button();
			this.ClearFilesButton = new System.Windows.Forms.Button();
			this.FindDuplicatesButton = new System.Windows.Forms.Button();
			this.NoPreview = new System.Windows.Forms.ImageList(this.components);
			this.CalculateButton = new System.Windows.Forms.Button();
			this.TimeTimer = new System.Windows.Forms.Timer(this.components);
			this.ImageHostingGroupBox = new System.Windows.Forms.GroupBox();
			this.ImageHostingBox = new System.Windows.Forms.Label();
			this.DropDownButton = new System.Windows.Forms.PictureBox();
			this.HostingsListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CancelUploadTimer = new System.Windows.Forms.Timer(this.components);
			this.CheckForUpdateBW = new System.ComponentModel.BackgroundWorker();
			this.DownloadNewVersionBW = new System.ComponentModel.BackgroundWorker();
			this.TimeLabel = new System.Windows.Forms.Label();
			this.WaitContextMenu.SuspendLayout();
			this.MainSplitContainer.Panel1.SuspendLayout();
			this.MainSplitContainer.Panel2.SuspendLayout();
			this.MainSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ConcurentUploadsBox)).BeginInit();
			this.MainTabControl.SuspendLayout();
			this.WaitPage.SuspendLayout();
			this.ActivePage.SuspendLayout();
			this.ActiveContextMenu.SuspendLayout();
			this.CompletedPage.SuspendLayout();
			this.CompletedContextMenu.SuspendLayout();
			this.ErrorPage.SuspendLayout();
			this.ErrorsContextMenu.SuspendLayout();
			this.SplitLogPreview.Panel1.SuspendLayout();
			this.SplitLogPreview.Panel2.SuspendLayout();
			this.SplitLogPreview.SuspendLayout();
			this.LogContextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).BeginInit();
			this.TrayContextMenu.SuspendLayout();
			this.SettingsGroupBox.SuspendLayout();
			this.MenuStrip.SuspendLayout();
			this.ImageHostingGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DropDownButton)).BeginInit();
			this.SuspendLayout();
			// 
			// WaitContextMenu
			// 
			this.WaitContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFilesContextMenuItem,
            this.AddFolderContextMenuItem,
            this.toolStripSeparator1,
            this.SaveFilesListContextMenuItem,
            this.OpenFilesListContextMenuItem,
            this.toolStripSeparator10,
            this.EditContextMenuItem,
            this.toolStripSeparator5,
            this.MarkMenuItem,
            this.UnmarkMenuItem,
            this.toolStripSeparator11,
            this.MoveOnTopMenuItem,
            this.MoveToBottomMenuItem,
            this.FindDuplicateFilesContextMenuItem,
            this.CalculateTotalFileSizeMenuItem,
            this.toolStripSeparator9,
            this.ClearLinksContextMenuItem});
			this.WaitContextMenu.Name = "LinksContextMenuStrip";
			this.WaitContextMenu.Size = new System.Drawing.Size(252, 298);
			// 
			// AddFilesContextMenuItem
			// 
			this.AddFilesContextMenuItem.Image = global::IIIU.Properties.Resources.Pictures;
			this.AddFilesContextMenuItem.Name = "AddFilesContextMenuItem";
			this.AddFilesContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.AddFilesContextMenuItem.Text = "Add files";
			this.AddFilesContextMenuItem.Click += new System.EventHandler(this.AddFilesMenuItem_Click);
			// 
			// AddFolderContextMenuItem
			// 
			this.AddFolderContextMenuItem.Image = global::IIIU.Properties.Resources.Folder;
			this.AddFolderContextMenuItem.Name = "AddFolderContextMenuItem";
			this.AddFolderContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.AddFolderContextMenuItem.Text = "Add folder";
			this.AddFolderContextMenuItem.Click += new System.EventHandler(this.AddFolderMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(248, 6);
			// 
			// SaveFilesListContextMenuItem
			// 
			this.SaveFilesListContextMenuItem.Image = global::IIIU.Properties.Resources.Save;
			this.SaveFilesListContextMenuItem.Name = "SaveFilesListContextMenuItem";
			this.SaveFilesListContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.SaveFilesListContextMenuItem.Text = "Save files list";
			this.SaveFilesListContextMenuItem.Click += new System.EventHandler(this.SaveFilesListMenuItem_Click);
			// 
			// OpenFilesListContextMenuItem
			// 
			this.OpenFilesListContextMenuItem.Image = global::IIIU.Properties.Resources.Open;
			this.OpenFilesListContextMenuItem.Name = "OpenFilesListContextMenuItem";
			this.OpenFilesListContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.OpenFilesListContextMenuItem.Text = "Open files list";
			this.OpenFilesListContextMenuItem.Click += new System.EventHandler(this.OpenFilesListMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(248, 6);
			// 
			// EditContextMenuItem
			// 
			this.EditContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditAllFilesContextMenuItem,
            this.EditSelectedFilesContextMenuItem});
			this.EditContextMenuItem.Image = global::IIIU.Properties.Resources.EditFolder;
			this.EditContextMenuItem.Name = "EditContextMenuItem";
			this.EditContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.EditContextMenuItem.Text = "Edit";
			this.EditContextMenuItem.Click += new System.EventHandler(this.EditSelectedFilesMenuItem_Click);
			// 
			// EditAllFilesContextMenuItem
			// 
			this.EditAllFilesContextMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.EditAllFilesContextMenuItem.Name = "EditAllFilesContextMenuItem";
			this.EditAllFilesContextMenuItem.Size = new System.Drawing.Size(142, 22);
			this.EditAllFilesContextMenuItem.Text = "All files";
			this.EditAllFilesContextMenuItem.Click += new System.EventHandler(this.EditAllFilesMenuItem_Click);
			// 
			// EditSelectedFilesContextMenuItem
			// 
			this.EditSelectedFilesContextMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.EditSelectedFilesContextMenuItem.Name = "EditSelectedFilesContextMenuItem";
			this.EditSelectedFilesContextMenuItem.Size = new System.Drawing.Size(142, 22);
			this.EditSelectedFilesContextMenuItem.Text = "Selected files";
			this.EditSelectedFilesContextMenuItem.Click += new System.EventHandler(this.EditSelectedFilesMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(248, 6);
			// 
			// MarkMenuItem
			// 
			this.MarkMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MarkAllLinksMenuItem,
            this.MarkSelectedLinksMenuItem});
			this.MarkMenuItem.Image = global::IIIU.Properties.Resources.Mark;
			this.MarkMenuItem.Name = "MarkMenuItem";
			this.MarkMenuItem.Size = new System.Drawing.Size(251, 22);
			this.MarkMenuItem.Text = "Mark";
			this.MarkMenuItem.Click += new System.EventHandler(this.MarkSelectedFilesMenuItem_Click);
			// 
			// MarkAllLinksMenuItem
			// 
			this.MarkAllLinksMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.MarkAllLinksMenuItem.Name = "MarkAllLinksMenuItem";
			this.MarkAllLinksMenuItem.Size = new System.Drawing.Size(142, 22);
			this.MarkAllLinksMenuItem.Text = "All files";
			this.MarkAllLinksMenuItem.Click += new System.EventHandler(this.MarkAllFilesMenuItem_Click);
			// 
			// MarkSelectedLinksMenuItem
			// 
			this.MarkSelectedLinksMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.MarkSelectedLinksMenuItem.Name = "MarkSelectedLinksMenuItem";
			this.MarkSelectedLinksMenuItem.Size = new System.Drawing.Size(142, 22);
			this.MarkSelectedLinksMenuItem.Text = "Selected files";
			this.MarkSelectedLinksMenuItem.Click += new System.EventHandler(this.MarkSelectedFilesMenuItem_Click);
			// 
			// UnmarkMenuItem
			// 
			this.UnmarkMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UnmarkAllLinksMenuItem,
            this.UnmarkSelectedLinksMenuItem});
			this.UnmarkMenuItem.Image = global::IIIU.Properties.Resources.Clear;
			this.UnmarkMenuItem.Name = "UnmarkMenuItem";
			this.UnmarkMenuItem.Size = new System.Drawing.Size(251, 22);
			this.UnmarkMenuItem.Text = "Unmark";
			this.UnmarkMenuItem.Click += new System.EventHandler(this.UnmarkSelectedFilesMenuItem_Click);
			// 
			// UnmarkAllLinksMenuItem
			// 
			this.UnmarkAllLinksMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.UnmarkAllLinksMenuItem.Name = "UnmarkAllLinksMenuItem";
			this.UnmarkAllLinksMenuItem.Size = new System.Drawing.Size(142, 22);
			this.UnmarkAllLinksMenuItem.Text = "All files";
			this.UnmarkAllLinksMenuItem.Click += new System.EventHandler(this.UnmarkAllFilesMenuItem_Click);
			// 
			// UnmarkSelectedLinksMenuItem
			// 
			this.UnmarkSelectedLinksMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.UnmarkSelectedLinksMenuItem.Name = "UnmarkSelectedLinksMenuItem";
			this.UnmarkSelectedLinksMenuItem.Size = new System.Drawing.Size(142, 22);
			this.UnmarkSelectedLinksMenuItem.Text = "Selected files";
			this.UnmarkSelectedLinksMenuItem.Click += new System.EventHandler(this.UnmarkSelectedFilesMenuItem_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(248, 6);
			// 
			// MoveOnTopMenuItem
			// 
			this.MoveOnTopMenuItem.Image = global::IIIU.Properties.Resources.Upload;
			this.MoveOnTopMenuItem.Name = "MoveOnTopMenuItem";
			this.MoveOnTopMenuItem.Size = new System.Drawing.Size(251, 22);
			this.MoveOnTopMenuItem.Text = "Move selected files to the top";
			this.MoveOnTopMenuItem.Click += new System.EventHandler(this.MoveOnTopMenuItem_Click);
			// 
			// MoveToBottomMenuItem
			// 
			this.MoveToBottomMenuItem.Image = global::IIIU.Properties.Resources.MoveDown;
			this.MoveToBottomMenuItem.Name = "MoveToBottomMenuItem";
			this.MoveToBottomMenuItem.Size = new System.Drawing.Size(251, 22);
			this.MoveToBottomMenuItem.Text = "Move selected files to the bottom";
			this.MoveToBottomMenuItem.Click += new System.EventHandler(this.MoveToBottomMenuItem_Click);
			// 
			// FindDuplicateFilesContextMenuItem
			// 
			this.FindDuplicateFilesContextMenuItem.Image = global::IIIU.Properties.Resources.Search;
			this.FindDuplicateFilesContextMenuItem.Name = "FindDuplicateFilesContextMenuItem";
			this.FindDuplicateFilesContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.FindDuplicateFilesContextMenuItem.Text = "Find duplicate files";
			this.FindDuplicateFilesContextMenuItem.Click += new System.EventHandler(this.FindDuplicateFilesMenuItem_Click);
			// 
			// CalculateTotalFileSizeMenuItem
			// 
			this.CalculateTotalFileSizeMenuItem.Image = global::IIIU.Properties.Resources.Calculator;
			this.CalculateTotalFileSizeMenuItem.Name = "CalculateTotalFileSizeMenuItem";
			this.CalculateTotalFileSizeMenuItem.Size = new System.Drawing.Size(251, 22);
			this.CalculateTotalFileSizeMenuItem.Text = "Calculate total file size";
			this.CalculateTotalFileSizeMenuItem.Click += new System.EventHandler(this.CalculateTotalFileSizeMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(248, 6);
			// 
			// ClearLinksContextMenuItem
			// 
			this.ClearLinksContextMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.ClearLinksContextMenuItem.Name = "ClearLinksContextMenuItem";
			this.ClearLinksContextMenuItem.Size = new System.Drawing.Size(251, 22);
			this.ClearLinksContextMenuItem.Text = "Clear";
			this.ClearLinksContextMenuItem.Click += new System.EventHandler(this.ClearFilesListMenuItem_Click);
			// 
			// SetNameLabel
			// 
			this.SetNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SetNameLabel.AutoSize = true;
			this.SetNameLabel.Location = new System.Drawing.Point(2, 298);
			this.SetNameLabel.Name = "SetNameLabel";
			this.SetNameLabel.Size = new System.Drawing.Size(55, 13);
			this.SetNameLabel.TabIndex = 17;
			this.SetNameLabel.Text = "Set name:";
			// 
			// copytoclipboardLinksContextMenuItem1
			// 
			this.copytoclipboardLinksContextMenuItem1.Name = "copytoclipboardLinksContextMenuItem1";
			this.copytoclipboardLinksContextMenuItem1.Size = new System.Drawing.Size(32, 19);
			// 
			// ProgressBar
			// 
			this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.ProgressBar.BackColor = System.Drawing.Color.AliceBlue;
			this.ProgressBar.ForeColor = System.Drawing.Color.RoyalBlue;
			this.ProgressBar.Location = new System.Drawing.Point(4, 323);
			this.ProgressBar.MarqueeAnimationSpeed = 10;
			this.ProgressBar.Maximum = 0;
			this.ProgressBar.Name = "ProgressBar";
			this.ProgressBar.Size = new System.Drawing.Size(831, 12);
			this.ProgressBar.TabIndex = 12;
			// 
			// FolderBrowserDialog
			// 
			this.FolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.FolderBrowserDialog.ShowNewFolderButton = false;
			// 
			// MainSplitContainer
			// 
			this.MainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.MainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.MainSplitContainer.Location = new System.Drawing.Point(1, 93);
			this.MainSplitContainer.Name = "MainSplitContainer";
			this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// MainSplitContainer.Panel1
			// 
			this.MainSplitContainer.Panel1.AutoScroll = true;
			this.MainSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.MainSplitContainer.Panel1.Controls.Add(this.UploadButton);
			this.MainSplitContainer.Panel1.Controls.Add(this.ConcurrentUploadsLabel);
			this.MainSplitContainer.Panel1.Controls.Add(this.ConcurentUploadsBox);
			this.MainSplitContainer.Panel1.Controls.Add(this.MainTabControl);
			this.MainSplitContainer.Panel1.Controls.Add(this.SetNameBox);
			this.MainSplitContainer.Panel1.Controls.Add(this.SetNameLabel);
			this.MainSplitContainer.Panel1.Controls.Add(this.ProgressBar);
			this.MainSplitContainer.Panel1.Controls.Add(this.CancelAllButton);
			// 
			// MainSplitContainer.Panel2
			// 
			this.MainSplitContainer.Panel2.Controls.Add(this.SplitLogPreview);
			this.MainSplitContainer.Size = new System.Drawing.Size(842, 508);
			this.MainSplitContainer.SplitterDistance = 340;
			this.MainSplitContainer.TabIndex = 20;
			// 
			// UploadButton
			// 
			this.UploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.UploadButton.AutoEllipsis = true;
			this.UploadButton.BackColor = System.Drawing.SystemColors.Control;
			this.UploadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.UploadButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.UploadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UploadButton.Image = global::IIIU.Properties.Resources.Upload;
			this.UploadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UploadButton.Location = new System.Drawing.Point(720, 294);
			this.UploadButton.Name = "UploadButton";
			this.UploadButton.Size = new System.Drawing.Size(116, 23);
			this.UploadButton.TabIndex = 11;
			this.UploadButton.Text = "          Upload files";
			this.UploadButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UploadButton.UseVisualStyleBackColor = false;
			this.UploadButton.Click += new System.EventHandler(this.UploadButton_Click);
			// 
			// ConcurrentUploadsLabel
			// 
			this.ConcurrentUploadsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ConcurrentUploadsLabel.AutoEllipsis = true;
			this.ConcurrentUploadsLabel.AutoSize = true;
			this.ConcurrentUploadsLabel.Location = new System.Drawing.Point(563, 299);
			this.ConcurrentUploadsLabel.Name = "ConcurrentUploadsLabel";
			this.ConcurrentUploadsLabel.Size = new System.Drawing.Size(102, 13);
			this.ConcurrentUploadsLabel.TabIndex = 907;
			this.ConcurrentUploadsLabel.Text = "Concurrent uploads:";
			// 
			// ConcurentUploadsBox
			// 
			this.ConcurentUploadsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ConcurentUploadsBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ConcurentUploadsBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ConcurentUploadsBox.Location = new System.Drawing.Point(671, 294);
			this.ConcurentUploadsBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.ConcurentUploadsBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ConcurentUploadsBox.Name = "ConcurentUploadsBox";
			this.ConcurentUploadsBox.Size = new System.Drawing.Size(43, 23);
			this.ConcurentUploadsBox.TabIndex = 906;
			this.ConcurentUploadsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ConcurentUploadsBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ConcurentUploadsBox.ValueChanged += new System.EventHandler(this.ConcurentUploadsBox_ValueChanged);
			// 
			// MainTabControl
			// 
			this.MainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.MainTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.MainTabControl.Controls.Add(this.WaitPage);
			this.MainTabControl.Controls.Add(this.ActivePage);
			this.MainTabControl.Controls.Add(this.CompletedPage);
			this.MainTabControl.Controls.Add(this.ErrorPage);
			this.MainTabControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.MainTabControl.ImageList = this.TabsImageList;
			this.MainTabControl.ItemSize = new System.Drawing.Size(200, 22);
			this.MainTabControl.Location = new System.Drawing.Point(0, 1);
			this.MainTabControl.Multiline = true;
			this.MainTabControl.Name = "MainTabControl";
			this.MainTabControl.Padding = new System.Drawing.Point(6, 4);
			this.MainTabControl.SelectedIndex = 0;
			this.MainTabControl.Size = new System.Drawing.Size(840, 290);
			this.MainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.MainTabControl.TabIndex = 895;
			// 
			// WaitPage
			// 
			this.WaitPage.BackColor = System.Drawing.SystemColors.ControlLight;
			this.WaitPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.WaitPage.Controls.Add(this.WaitLinksList);
			this.WaitPage.ImageIndex = 0;
			this.WaitPage.Location = new System.Drawing.Point(4, 26);
			this.WaitPage.Name = "WaitPage";
			this.WaitPage.Size = new System.Drawing.Size(832, 260);
			this.WaitPage.TabIndex = 0;
			this.WaitPage.Text = "Wait - 0";
			this.WaitPage.UseVisualStyleBackColor = true;
			// 
			// WaitLinksList
			// 
			this.WaitLinksList.AllowDrop = true;
			this.WaitLinksList.BackColor = System.Drawing.SystemColors.Window;
			this.WaitLinksList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.WaitLinksList.CheckBoxes = true;
			this.WaitLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.WFilePathColumn,
            this.WSetNameColumn,
            this.WSizeColumn,
            this.WStatusColumn,
            this.WHostingColumn,
            this.WParamsColumn,
            this.WFolderIdColumn,
            this.WHostingUrlIdxColumn,
            this.WImageLinkColumn,
            this.WPreviewLinkColumn});
			this.WaitLinksList.ContextMenuStrip = this.WaitContextMenu;
			this.WaitLinksList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WaitLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.WaitLinksList.FullRowSelect = true;
			this.WaitLinksList.GridLines = true;
			this.WaitLinksList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.WaitLinksList.HideSelection = false;
			this.WaitLinksList.Location = new System.Drawing.Point(0, 0);
			this.WaitLinksList.Name = "WaitLinksList";
			this.WaitLinksList.ShowItemToolTips = true;
			this.WaitLinksList.Size = new System.Drawing.Size(832, 260);
			this.WaitLinksList.StateImageList = this.stateImgList;
			this.WaitLinksList.TabIndex = 893;
			this.WaitLinksList.UseCompatibleStateImageBehavior = false;
			this.WaitLinksList.View = System.Windows.Forms.View.Details;
			this.WaitLinksList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.WaitLinksList_ItemCheck);
			this.WaitLinksList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.WaitLinksList_ItemChecked);
			this.WaitLinksList.SelectedIndexChanged += new System.EventHandler(this.WaitLinksList_SelectedIndexChanged);
			this.WaitLinksList.DragDrop += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragDrop);
			this.WaitLinksList.DragEnter += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragEnter);
			this.WaitLinksList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaitLinksList_KeyDown);
			this.WaitLinksList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(LinksList_PreviewKeyDown);
			// 
			// WFilePathColumn
			// 
			this.WFilePathColumn.Text = "File path";
			this.WFilePathColumn.Width = 290;
			// 
			// WSetNameColumn
			// 
			this.WSetNameColumn.Text = "Set name";
			this.WSetNameColumn.Width = 275;
			// 
			// WSizeColumn
			// 
			this.WSizeColumn.Text = "Size Kb";
			// 
			// WStatusColumn
			// 
			this.WStatusColumn.Text = "Status";
			this.WStatusColumn.Width = 75;
			// 
			// WHostingColumn
			// 
			this.WHostingColumn.Text = "Imagehosting";
			this.WHostingColumn.Width = 104;
			// 
			// WParamsColumn
			// 
			this.WParamsColumn.Text = "Parameters";
			this.WParamsColumn.Width = 0;
			// 
			// WFolderIdColumn
			// 
			this.WFolderIdColumn.Text = "Folder ID";
			this.WFolderIdColumn.Width = 0;
			// 
			// WHostingUrlIdxColumn
			// 
			this.WHostingUrlIdxColumn.Text = "Hosting url index";
			this.WHostingUrlIdxColumn.Width = 0;
			// 
			// WImageLinkColumn
			// 
			this.WImageLinkColumn.Text = "Image link";
			this.WImageLinkColumn.Width = 0;
			// 
			// WPreviewLinkColumn
			// 
			this.WPreviewLinkColumn.Text = "Preview link";
			this.WPreviewLinkColumn.Width = 0;
			// 
			// stateImgList
			// 
			this.stateImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("stateImgList.ImageStream")));
			this.stateImgList.TransparentColor = System.Drawing.Color.Transparent;
			this.stateImgList.Images.SetKeyName(0, "UploadUnchecked.ico");
			this.stateImgList.Images.SetKeyName(1, "UploadChecked.ico");
			// 
			// ActivePage
			// 
			this.ActivePage.Controls.Add(this.ActiveLinksList);
			this.ActivePage.ImageIndex = 1;
			this.ActivePage.Location = new System.Drawing.Point(4, 26);
			this.ActivePage.Name = "ActivePage";
			this.ActivePage.Size = new System.Drawing.Size(832, 260);
			this.ActivePage.TabIndex = 1;
			this.ActivePage.Text = "Active - 0";
			this.ActivePage.UseVisualStyleBackColor = true;
			// 
			// ActiveLinksList
			// 
			this.ActiveLinksList.AllowDrop = true;
			this.ActiveLinksList.BackColor = System.Drawing.SystemColors.Window;
			this.ActiveLinksList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ActiveLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.AFilePathColumn,
            this.ASetNameColumn,
            this.ASizeColumn,
            this.AStatusColumn,
            this.AHostingColumn,
            this.AParamsColumn,
            this.AFolderIdColumn,
            this.AHostingUrlIdxColumn,
            this.AImageLinkColumn,
            this.APreviewLinkColumn});
			this.ActiveLinksList.ContextMenuStrip = this.ActiveContextMenu;
			this.ActiveLinksList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ActiveLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ActiveLinksList.FullRowSelect = true;
			this.ActiveLinksList.GridLines = true;
			this.ActiveLinksList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ActiveLinksList.HideSelection = false;
			this.ActiveLinksList.Location = new System.Drawing.Point(0, 0);
			this.ActiveLinksList.Name = "ActiveLinksList";
			this.ActiveLinksList.ShowItemToolTips = true;
			this.ActiveLinksList.Size = new System.Drawing.Size(832, 260);
			this.ActiveLinksList.TabIndex = 894;
			this.ActiveLinksList.UseCompatibleStateImageBehavior = false;
			this.ActiveLinksList.View = System.Windows.Forms.View.Details;
			this.ActiveLinksList.DragDrop += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragDrop);
			this.ActiveLinksList.DragEnter += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragEnter);
			// 
			// AFilePathColumn
			// 
			this.AFilePathColumn.Text = "File path";
			this.AFilePathColumn.Width = 290;
			// 
			// ASetNameColumn
			// 
			this.ASetNameColumn.Text = "Set name";
			this.ASetNameColumn.Width = 275;
			// 
			// ASizeColumn
			// 
			this.ASizeColumn.Text = "Size Kb";
			// 
			// AStatusColumn
			// 
			this.AStatusColumn.Text = "Status";
			this.AStatusColumn.Width = 75;
			// 
			// AHostingColumn
			// 
			this.AHostingColumn.Text = "Imagehosting";
			this.AHostingColumn.Width = 104;
			// 
			// AParamsColumn
			// 
			this.AParamsColumn.Text = "Parameters";
			this.AParamsColumn.Width = 0;
			// 
			// AFolderIdColumn
			// 
			this.AFolderIdColumn.Text = "Folder ID";
			this.AFolderIdColumn.Width = 0;
			// 
			// AHostingUrlIdxColumn
			// 
			this.AHostingUrlIdxColumn.Text = "Hosting url index";
			this.AHostingUrlIdxColumn.Width = 0;
			// 
			// AImageLinkColumn
			// 
			this.AImageLinkColumn.Text = "Image link";
			this.AImageLinkColumn.Width = 0;
			// 
			// APreviewLinkColumn
			// 
			this.APreviewLinkColumn.Text = "Preview link";
			this.APreviewLinkColumn.Width = 0;
			// 
			// ActiveContextMenu
			// 
			this.ActiveContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActiveCancelMenuItem});
			this.ActiveContextMenu.Name = "CompletedContextMenu";
			this.ActiveContextMenu.Size = new System.Drawing.Size(168, 26);
			// 
			// ActiveCancelMenuItem
			// 
			this.ActiveCancelMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActiveCancelAllMenuItem,
            this.ActiveCancelSelectedMenuItem});
			this.ActiveCancelMenuItem.Image = global::IIIU.Properties.Resources.CancelUpload;
			this.ActiveCancelMenuItem.Name = "ActiveCancelMenuItem";
			this.ActiveCancelMenuItem.Size = new System.Drawing.Size(167, 22);
			this.ActiveCancelMenuItem.Text = "Cancel uploading";
			this.ActiveCancelMenuItem.Click += new System.EventHandler(this.ActiveCancelSelectedMenuItem_Click);
			// 
			// ActiveCancelAllMenuItem
			// 
			this.ActiveCancelAllMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.ActiveCancelAllMenuItem.Name = "ActiveCancelAllMenuItem";
			this.ActiveCancelAllMenuItem.Size = new System.Drawing.Size(161, 22);
			this.ActiveCancelAllMenuItem.Text = "For all files";
			this.ActiveCancelAllMenuItem.Click += new System.EventHandler(this.CancelAllButton_Click);
			// 
			// ActiveCancelSelectedMenuItem
			// 
			this.ActiveCancelSelectedMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.ActiveCancelSelectedMenuItem.Name = "ActiveCancelSelectedMenuItem";
			this.ActiveCancelSelectedMenuItem.Size = new System.Drawing.Size(161, 22);
			this.ActiveCancelSelectedMenuItem.Text = "For selected files";
			this.ActiveCancelSelectedMenuItem.Click += new System.EventHandler(this.ActiveCancelSelectedMenuItem_Click);
			// 
			// CompletedPage
			// 
			this.CompletedPage.Controls.Add(this.CompletedLinksList);
			this.CompletedPage.ImageIndex = 2;
			this.CompletedPage.Location = new System.Drawing.Point(4, 26);
			this.CompletedPage.Name = "CompletedPage";
			this.CompletedPage.Size = new System.Drawing.Size(832, 260);
			this.CompletedPage.TabIndex = 2;
			this.CompletedPage.Text = "Completed - 0";
			this.CompletedPage.UseVisualStyleBackColor = true;
			// 
			// CompletedLinksList
			// 
			this.CompletedLinksList.AllowDrop = true;
			this.CompletedLinksList.BackColor = System.Drawing.SystemColors.Window;
			this.CompletedLinksList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CompletedLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CFilePathColumn,
            this.CSetNameColumn,
            this.CSizeColumn,
            this.CSTatusColumn,
            this.CHostingColumn,
            this.CParamsColumn,
            this.CFolderIdColumn,
            this.CHostingUrlIdxColumn,
            this.CImageLinkColumn,
            this.CPreviewLinkColumn});
			this.CompletedLinksList.ContextMenuStrip = this.CompletedContextMenu;
			this.CompletedLinksList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompletedLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.CompletedLinksList.FullRowSelect = true;
			this.CompletedLinksList.GridLines = true;
			this.CompletedLinksList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.CompletedLinksList.HideSelection = false;
			this.CompletedLinksList.Location = new System.Drawing.Point(0, 0);
			this.CompletedLinksList.Name = "CompletedLinksList";
			this.CompletedLinksList.ShowItemToolTips = true;
			this.CompletedLinksList.Size = new System.Drawing.Size(832, 260);
			this.CompletedLinksList.TabIndex = 895;
			this.CompletedLinksList.UseCompatibleStateImageBehavior = false;
			this.CompletedLinksList.View = System.Windows.Forms.View.Details;
			this.CompletedLinksList.SelectedIndexChanged += new System.EventHandler(this.WaitLinksList_SelectedIndexChanged);
			this.CompletedLinksList.DragDrop += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragDrop);
			this.CompletedLinksList.DragEnter += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragEnter);
			this.CompletedLinksList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaitLinksList_KeyDown);
			this.CompletedLinksList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(LinksList_PreviewKeyDown);
			// 
			// CFilePathColumn
			// 
			this.CFilePathColumn.Text = "File path";
			this.CFilePathColumn.Width = 290;
			// 
			// CSetNameColumn
			// 
			this.CSetNameColumn.Text = "Set name";
			this.CSetNameColumn.Width = 275;
			// 
			// CSizeColumn
			// 
			this.CSizeColumn.Text = "Size Kb";
			// 
			// CSTatusColumn
			// 
			this.CSTatusColumn.Text = "Status";
			this.CSTatusColumn.Width = 75;
			// 
			// CHostingColumn
			// 
			this.CHostingColumn.Text = "Imagehosting";
			this.CHostingColumn.Width = 104;
			// 
			// CParamsColumn
			// 
			this.CParamsColumn.Text = "Parameters";
			this.CParamsColumn.Width = 0;
			// 
			// CFolderIdColumn
			// 
			this.CFolderIdColumn.Text = "Folder ID";
			this.CFolderIdColumn.Width = 0;
			// 
			// CHostingUrlIdxColumn
			// 
			this.CHostingUrlIdxColumn.Text = "Hosting url index";
			this.CHostingUrlIdxColumn.Width = 0;
			// 
			// CImageLinkColumn
			// 
			this.CImageLinkColumn.Text = "Image link";
			this.CImageLinkColumn.Width = 0;
			// 
			// CPreviewLinkColumn
			// 
			this.CPreviewLinkColumn.Text = "Preview link";
			this.CPreviewLinkColumn.Width = 0;
			// 
			// CompletedContextMenu
			// 
			this.CompletedContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompletedMoveToWaitMenuItem,
            this.CompletedCopyImageLinkMenuItem,
            this.CompletedClearMenuItem});
			this.CompletedContextMenu.Name = "CompletedContextMenu";
			this.CompletedContextMenu.Size = new System.Drawing.Size(162, 70);
			// 
			// CompletedMoveToWaitMenuItem
			// 
			this.CompletedMoveToWaitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompletedMoveAllToWaitMenuItem,
            this.CompletedMoveSelectedToWaitMenuItem});
			this.CompletedMoveToWaitMenuItem.Image = global::IIIU.Properties.Resources.Wait;
			this.CompletedMoveToWaitMenuItem.Name = "CompletedMoveToWaitMenuItem";
			this.CompletedMoveToWaitMenuItem.Size = new System.Drawing.Size(161, 22);
			this.CompletedMoveToWaitMenuItem.Text = "Move to wait list";
			this.CompletedMoveToWaitMenuItem.Click += new System.EventHandler(this.CompletedMoveSelectedToWaitMenuItem_Click);
			// 
			// CompletedMoveAllToWaitMenuItem
			// 
			this.CompletedMoveAllToWaitMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.CompletedMoveAllToWaitMenuItem.Name = "CompletedMoveAllToWaitMenuItem";
			this.CompletedMoveAllToWaitMenuItem.Size = new System.Drawing.Size(142, 22);
			this.CompletedMoveAllToWaitMenuItem.Text = "All files";
			this.CompletedMoveAllToWaitMenuItem.Click += new System.EventHandler(this.CompletedMoveAllToWaitMenuItem_Click);
			// 
			// CompletedMoveSelectedToWaitMenuItem
			// 
			this.CompletedMoveSelectedToWaitMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.CompletedMoveSelectedToWaitMenuItem.Name = "CompletedMoveSelectedToWaitMenuItem";
			this.CompletedMoveSelectedToWaitMenuItem.Size = new System.Drawing.Size(142, 22);
			this.CompletedMoveSelectedToWaitMenuItem.Text = "Selected files";
			this.CompletedMoveSelectedToWaitMenuItem.Click += new System.EventHandler(this.CompletedMoveSelectedToWaitMenuItem_Click);
			// 
			// CompletedCopyImageLinkMenuItem
			// 
			this.CompletedCopyImageLinkMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompletedCopyAllImageLinkMenuItem,
            this.CompletedCopySelectedImageLinkMenuItem});
			this.CompletedCopyImageLinkMenuItem.Image = global::IIIU.Properties.Resources.Picture;
			this.CompletedCopyImageLinkMenuItem.Name = "CompletedCopyImageLinkMenuItem";
			this.CompletedCopyImageLinkMenuItem.Size = new System.Drawing.Size(161, 22);
			this.CompletedCopyImageLinkMenuItem.Text = "Copy image link";
			this.CompletedCopyImageLinkMenuItem.Click += new System.EventHandler(this.CompletedCopyImageLinkMenuItem_Click);
			// 
			// CompletedCopyAllImageLinkMenuItem
			// 
			this.CompletedCopyAllImageLinkMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.CompletedCopyAllImageLinkMenuItem.Name = "CompletedCopyAllImageLinkMenuItem";
			this.CompletedCopyAllImageLinkMenuItem.Size = new System.Drawing.Size(142, 22);
			this.CompletedCopyAllImageLinkMenuItem.Text = "All files";
			this.CompletedCopyAllImageLinkMenuItem.Click += new System.EventHandler(this.CompletedCopyAllImageLinkMenuItem_Click);
			// 
			// CompletedCopySelectedImageLinkMenuItem
			// 
			this.CompletedCopySelectedImageLinkMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.CompletedCopySelectedImageLinkMenuItem.Name = "CompletedCopySelectedImageLinkMenuItem";
			this.CompletedCopySelectedImageLinkMenuItem.Size = new System.Drawing.Size(142, 22);
			this.CompletedCopySelectedImageLinkMenuItem.Text = "Selected files";
			this.CompletedCopySelectedImageLinkMenuItem.Click += new System.EventHandler(this.CompletedCopyImageLinkMenuItem_Click);
			// 
			// CompletedClearMenuItem
			// 
			this.CompletedClearMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.CompletedClearMenuItem.Name = "CompletedClearMenuItem";
			this.CompletedClearMenuItem.Size = new System.Drawing.Size(161, 22);
			this.CompletedClearMenuItem.Text = "Clear";
			this.CompletedClearMenuItem.Click += new System.EventHandler(this.ClearFilesListMenuItem_Click);
			// 
			// ErrorPage
			// 
			this.ErrorPage.Controls.Add(this.ErrorLinksList);
			this.ErrorPage.ImageIndex = 3;
			this.ErrorPage.Location = new System.Drawing.Point(4, 26);
			this.ErrorPage.Name = "ErrorPage";
			this.ErrorPage.Size = new System.Drawing.Size(832, 260);
			this.ErrorPage.TabIndex = 3;
			this.ErrorPage.Text = "Errors - 0";
			this.ErrorPage.UseVisualStyleBackColor = true;
			// 
			// ErrorLinksList
			// 
			this.ErrorLinksList.AllowDrop = true;
			this.ErrorLinksList.BackColor = System.Drawing.SystemColors.Window;
			this.ErrorLinksList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ErrorLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.EFilePathColumn,
            this.ESetNameColumn,
            this.ESizeColumn,
            this.EStatusColumn,
            this.EHostingColumn,
            this.EParamsColumn,
            this.EFolderIdColumn,
            this.EHostingUrlIdxColumn,
            this.EImageLinkColumn,
            this.EPreviewLinkColumn});
			this.ErrorLinksList.ContextMenuStrip = this.ErrorsContextMenu;
			this.ErrorLinksList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ErrorLinksList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ErrorLinksList.FullRowSelect = true;
			this.ErrorLinksList.GridLines = true;
			this.ErrorLinksList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ErrorLinksList.HideSelection = false;
			this.ErrorLinksList.Location = new System.Drawing.Point(0, 0);
			this.ErrorLinksList.Name = "ErrorLinksList";
			this.ErrorLinksList.ShowItemToolTips = true;
			this.ErrorLinksList.Size = new System.Drawing.Size(832, 260);
			this.ErrorLinksList.TabIndex = 896;
			this.ErrorLinksList.UseCompatibleStateImageBehavior = false;
			this.ErrorLinksList.View = System.Windows.Forms.View.Details;
			this.ErrorLinksList.SelectedIndexChanged += new System.EventHandler(this.WaitLinksList_SelectedIndexChanged);
			this.ErrorLinksList.DragDrop += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragDrop);
			this.ErrorLinksList.DragEnter += new System.Windows.Forms.DragEventHandler(this.WaitLinksList_DragEnter);
			this.ErrorLinksList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WaitLinksList_KeyDown);
			this.ErrorLinksList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(LinksList_PreviewKeyDown);
			// 
			// EFilePathColumn
			// 
			this.EFilePathColumn.Text = "File path";
			this.EFilePathColumn.Width = 290;
			// 
			// ESetNameColumn
			// 
			this.ESetNameColumn.Text = "Set name";
			this.ESetNameColumn.Width = 210;
			// 
			// ESizeColumn
			// 
			this.ESizeColumn.Text = "Size Kb";
			// 
			// EStatusColumn
			// 
			this.EStatusColumn.Text = "Error";
			this.EStatusColumn.Width = 140;
			// 
			// EHostingColumn
			// 
			this.EHostingColumn.Text = "Imagehosting";
			this.EHostingColumn.Width = 104;
			// 
			// EParamsColumn
			// 
			this.EParamsColumn.Text = "Parameters";
			this.EParamsColumn.Width = 0;
			// 
			// EFolderIdColumn
			// 
			this.EFolderIdColumn.Text = "Folder ID";
			this.EFolderIdColumn.Width = 0;
			// 
			// EHostingUrlIdxColumn
			// 
			this.EHostingUrlIdxColumn.Text = "Hosting url index";
			this.EHostingUrlIdxColumn.Width = 0;
			// 
			// EImageLinkColumn
			// 
			this.EImageLinkColumn.Text = "Image link";
			this.EImageLinkColumn.Width = 0;
			// 
			// EPreviewLinkColumn
			// 
			this.EPreviewLinkColumn.Text = "Preview link";
			this.EPreviewLinkColumn.Width = 0;
			// 
			// ErrorsContextMenu
			// 
			this.ErrorsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorsMoveToWaitMenuItem,
            this.ErrorsClearMenuItem});
			this.ErrorsContextMenu.Name = "CompletedContextMenu";
			this.ErrorsContextMenu.Size = new System.Drawing.Size(162, 48);
			// 
			// ErrorsMoveToWaitMenuItem
			// 
			this.ErrorsMoveToWaitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorsMoveToWaitAllMenuItem,
            this.ErrorsMoveToWaitSelectedMenuItem});
			this.ErrorsMoveToWaitMenuItem.Image = global::IIIU.Properties.Resources.Wait;
			this.ErrorsMoveToWaitMenuItem.Name = "ErrorsMoveToWaitMenuItem";
			this.ErrorsMoveToWaitMenuItem.Size = new System.Drawing.Size(161, 22);
			this.ErrorsMoveToWaitMenuItem.Text = "Move to wait list";
			this.ErrorsMoveToWaitMenuItem.Click += new System.EventHandler(this.ErrorsMoveToWaitSelectedMenuItem_Click);
			// 
			// ErrorsMoveToWaitAllMenuItem
			// 
			this.ErrorsMoveToWaitAllMenuItem.Image = global::IIIU.Properties.Resources.All;
			this.ErrorsMoveToWaitAllMenuItem.Name = "ErrorsMoveToWaitAllMenuItem";
			this.ErrorsMoveToWaitAllMenuItem.Size = new System.Drawing.Size(142, 22);
			this.ErrorsMoveToWaitAllMenuItem.Text = "All files";
			this.ErrorsMoveToWaitAllMenuItem.Click += new System.EventHandler(this.ErrorsMoveToWaitAllMenuItem_Click);
			// 
			// ErrorsMoveToWaitSelectedMenuItem
			// 
			this.ErrorsMoveToWaitSelectedMenuItem.Image = global::IIIU.Properties.Resources.Selected;
			this.ErrorsMoveToWaitSelectedMenuItem.Name = "ErrorsMoveToWaitSelectedMenuItem";
			this.ErrorsMoveToWaitSelectedMenuItem.Size = new System.Drawing.Size(142, 22);
			this.ErrorsMoveToWaitSelectedMenuItem.Text = "Selected files";
			this.ErrorsMoveToWaitSelectedMenuItem.Click += new System.EventHandler(this.ErrorsMoveToWaitSelectedMenuItem_Click);
			// 
			// ErrorsClearMenuItem
			// 
			this.ErrorsClearMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.ErrorsClearMenuItem.Name = "ErrorsClearMenuItem";
			this.ErrorsClearMenuItem.Size = new System.Drawing.Size(161, 22);
			this.ErrorsClearMenuItem.Text = "Clear";
			this.ErrorsClearMenuItem.Click += new System.EventHandler(this.ClearFilesListMenuItem_Click);
			// 
			// TabsImageList
			// 
			this.TabsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabsImageList.ImageStream")));
			this.TabsImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.TabsImageList.Images.SetKeyName(0, "Wait.ico");
			this.TabsImageList.Images.SetKeyName(1, "Active.ico");
			this.TabsImageList.Images.SetKeyName(2, "Completed.ico");
			this.TabsImageList.Images.SetKeyName(3, "Error.ico");
			// 
			// SetNameBox
			// 
			this.SetNameBox.AllowDrop = true;
			this.SetNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.SetNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SetNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.SetNameBox.Location = new System.Drawing.Point(63, 294);
			this.SetNameBox.Name = "SetNameBox";
			this.SetNameBox.Size = new System.Drawing.Size(485, 23);
			this.SetNameBox.TabIndex = 894;
			this.SetNameBox.Text = "Unknown Set";
			this.SetNameBox.Leave += new System.EventHandler(this.SetNameBox_Leave);
			// 
			// CancelAllButton
			// 
			this.CancelAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CancelAllButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelAllButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.CancelAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CancelAllButton.Image = global::IIIU.Properties.Resources.CancelUpload;
			this.CancelAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CancelAllButton.Location = new System.Drawing.Point(720, 294);
			this.CancelAllButton.Name = "CancelAllButton";
			this.CancelAllButton.Size = new System.Drawing.Size(116, 23);
			this.CancelAllButton.TabIndex = 905;
			this.CancelAllButton.Text = "   Cancel all";
			this.CancelAllButton.UseVisualStyleBackColor = false;
			this.CancelAllButton.Click += new System.EventHandler(this.CancelAllButton_Click);
			// 
			// SplitLogPreview
			// 
			this.SplitLogPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SplitLogPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SplitLogPreview.Location = new System.Drawing.Point(0, 0);
			this.SplitLogPreview.Name = "SplitLogPreview";
			// 
			// SplitLogPreview.Panel1
			// 
			this.SplitLogPreview.Panel1.Controls.Add(this.LogBox);
			// 
			// SplitLogPreview.Panel2
			// 
			this.SplitLogPreview.Panel2.Controls.Add(this.PreviewBox);
			this.SplitLogPreview.Size = new System.Drawing.Size(842, 164);
			this.SplitLogPreview.SplitterDistance = 714;
			this.SplitLogPreview.TabIndex = 1;
			// 
			// LogBox
			// 
			this.LogBox.BackColor = System.Drawing.Color.White;
			this.LogBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LogBox.ContextMenuStrip = this.LogContextMenuStrip;
			this.LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LogBox.Location = new System.Drawing.Point(0, 0);
			this.LogBox.Name = "LogBox";
			this.LogBox.ReadOnly = true;
			this.LogBox.Size = new System.Drawing.Size(712, 162);
			this.LogBox.TabIndex = 0;
			this.LogBox.Text = "";
			// 
			// LogContextMenuStrip
			// 
			this.LogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyLogContextMenuItem,
            this.SaveToFileLogContextMenuItem,
            this.ClearLogContextMenuItem});
			this.LogContextMenuStrip.Name = "LogContextMenuStrip";
			this.LogContextMenuStrip.Size = new System.Drawing.Size(170, 70);
			// 
			// CopyLogContextMenuItem
			// 
			this.CopyLogContextMenuItem.Image = global::IIIU.Properties.Resources.Copy;
			this.CopyLogContextMenuItem.Name = "CopyLogContextMenuItem";
			this.CopyLogContextMenuItem.Size = new System.Drawing.Size(169, 22);
			this.CopyLogContextMenuItem.Text = "Copy to clipboard";
			this.CopyLogContextMenuItem.Click += new System.EventHandler(this.copytoclipboardLogMenuItem_Click);
			// 
			// SaveToFileLogContextMenuItem
			// 
			this.SaveToFileLogContextMenuItem.Image = global::IIIU.Properties.Resources.Save;
			this.SaveToFileLogContextMenuItem.Name = "SaveToFileLogContextMenuItem";
			this.SaveToFileLogContextMenuItem.Size = new System.Drawing.Size(169, 22);
			this.SaveToFileLogContextMenuItem.Text = "Save to file";
			this.SaveToFileLogContextMenuItem.Click += new System.EventHandler(this.savetofileLogMenuItem_Click);
			// 
			// ClearLogContextMenuItem
			// 
			this.ClearLogContextMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.ClearLogContextMenuItem.Name = "ClearLogContextMenuItem";
			this.ClearLogContextMenuItem.Size = new System.Drawing.Size(169, 22);
			this.ClearLogContextMenuItem.Text = "Clear";
			this.ClearLogContextMenuItem.Click += new System.EventHandler(this.clearLogMenuItem_Click);
			// 
			// PreviewBox
			// 
			this.PreviewBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PreviewBox.Location = new System.Drawing.Point(0, 0);
			this.PreviewBox.Name = "PreviewBox";
			this.PreviewBox.Size = new System.Drawing.Size(122, 162);
			this.PreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PreviewBox.TabIndex = 0;
			this.PreviewBox.TabStop = false;
			this.PreviewBox.Click += new System.EventHandler(this.PreviewBox_Click);
			// 
			// OpenFileDialog
			// 
			this.OpenFileDialog.Filter = "JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*.jpeg";
			this.OpenFileDialog.RestoreDirectory = true;
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.DefaultExt = "xml";
			this.SaveFileDialog.Filter = "XML Files (.*xml)|*.xml";
			this.SaveFileDialog.RestoreDirectory = true;
			this.SaveFileDialog.Title = "Save files list...";
			// 
			// TrayIcon
			// 
			this.TrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.TrayIcon.BalloonTipText = null;
			this.TrayIcon.BalloonTipTitle = null;
			this.TrayIcon.ContextMenuStrip = this.TrayContextMenu;
			this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("TrayIcon.Icon")));
			this.TrayIcon.Text = "III Uploader";
			this.TrayIcon.Visible = true;
			this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
			this.TrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
			// 
			// TrayContextMenu
			// 
			this.TrayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowHideTrayMenuItem,
            this.toolStripSeparator7,
            this.ExitTrayMenuItem});
			this.TrayContextMenu.Name = "TrayContextMenu";
			this.TrayContextMenu.Size = new System.Drawing.Size(161, 54);
			// 
			// ShowHideTrayMenuItem
			// 
			this.ShowHideTrayMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ShowHideTrayMenuItem.Image = global::IIIU.Properties.Resources.Get;
			this.ShowHideTrayMenuItem.Name = "ShowHideTrayMenuItem";
			this.ShowHideTrayMenuItem.Size = new System.Drawing.Size(160, 22);
			this.ShowHideTrayMenuItem.Text = "Show/hide IIIU";
			this.ShowHideTrayMenuItem.Click += new System.EventHandler(this.ShowHideTrayMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(157, 6);
			// 
			// ExitTrayMenuItem
			// 
			this.ExitTrayMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.ExitTrayMenuItem.Name = "ExitTrayMenuItem";
			this.ExitTrayMenuItem.Size = new System.Drawing.Size(160, 22);
			this.ExitTrayMenuItem.Text = "Exit";
			this.ExitTrayMenuItem.Click += new System.EventHandler(this.ExitMainMenuItem_Click);
			// 
			// StartUploadTimer
			// 
			this.StartUploadTimer.Interval = 10000;
			this.StartUploadTimer.Tick += new System.EventHandler(this.StartUploadTimer_Tick);
			// 
			// TrayTimer
			// 
			this.TrayTimer.Interval = 200;
			this.TrayTimer.Tick += new System.EventHandler(this.TrayTimer_Tick);
			// 
			// FindDuplicateBW
			// 
			this.FindDuplicateBW.WorkerReportsProgress = true;
			this.FindDuplicateBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FindDuplicateBW_DoWork);
			this.FindDuplicateBW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FindDuplicateBW_ProgressChanged);
			this.FindDuplicateBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FindDuplicateBW_RunWorkerCompleted);
			// 
			// SettingsGroupBox
			// 
			this.SettingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.SettingsGroupBox.Controls.Add(this.ShutdownCheckBox);
			this.SettingsGroupBox.Controls.Add(this.SetNameDragDropCheckBox);
			this.SettingsGroupBox.Controls.Add(this.ShowPreviewsCheckBox);
			this.SettingsGroupBox.Location = new System.Drawing.Point(2, 22);
			this.SettingsGroupBox.Name = "SettingsGroupBox";
			this.SettingsGroupBox.Size = new System.Drawing.Size(549, 38);
			this.SettingsGroupBox.TabIndex = 20;
			this.SettingsGroupBox.TabStop = false;
			// 
			// ShutdownCheckBox
			// 
			this.ShutdownCheckBox.AutoSize = true;
			this.ShutdownCheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.ShutdownCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.ShutdownCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShutdownCheckBox.Location = new System.Drawing.Point(443, 14);
			this.ShutdownCheckBox.Name = "ShutdownCheckBox";
			this.ShutdownCheckBox.Size = new System.Drawing.Size(88, 17);
			this.ShutdownCheckBox.TabIndex = 2;
			this.ShutdownCheckBox.Text = "Shutdown PC";
			this.ShutdownCheckBox.UseVisualStyleBackColor = false;
			// 
			// SetNameDragDropCheckBox
			// 
			this.SetNameDragDropCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SetNameDragDropCheckBox.AutoSize = true;
			this.SetNameDragDropCheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.SetNameDragDropCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.SetNameDragDropCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SetNameDragDropCheckBox.Location = new System.Drawing.Point(183, 14);
			this.SetNameDragDropCheckBox.Name = "SetNameDragDropCheckBox";
			this.SetNameDragDropCheckBox.Size = new System.Drawing.Size(187, 17);
			this.SetNameDragDropCheckBox.TabIndex = 895;
			this.SetNameDragDropCheckBox.Text = "Specify set name when drag&&drop ";
			this.SetNameDragDropCheckBox.UseVisualStyleBackColor = false;
			// 
			// ShowPreviewsCheckBox
			// 
			this.ShowPreviewsCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.ShowPreviewsCheckBox.AutoSize = true;
			this.ShowPreviewsCheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.ShowPreviewsCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.ShowPreviewsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShowPreviewsCheckBox.Location = new System.Drawing.Point(10, 14);
			this.ShowPreviewsCheckBox.Name = "ShowPreviewsCheckBox";
			this.ShowPreviewsCheckBox.Size = new System.Drawing.Size(95, 17);
			this.ShowPreviewsCheckBox.TabIndex = 894;
			this.ShowPreviewsCheckBox.Text = "Show previews";
			this.ShowPreviewsCheckBox.UseVisualStyleBackColor = false;
			// 
			// MenuStrip
			// 
			this.MenuStrip.BackColor = System.Drawing.SystemColors.Control;
			this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMainMenuItem,
            this.SettingsMainMenuItem,
            this.HelpMainMenuItem,
            this.ShowRecentlyLinksMenuItem,
            this.AgentMenuItem,
            this.DonateMenuItem});
			this.MenuStrip.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip.Name = "MenuStrip";
			this.MenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.MenuStrip.Size = new System.Drawing.Size(845, 24);
			this.MenuStrip.TabIndex = 896;
			this.MenuStrip.Text = "menuStrip1";
			// 
			// FileMainMenuItem
			// 
			this.FileMainMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFilesMainMenuItem,
            this.AddFolderMainMenuItem,
            this.toolStripSeparator3,
            this.SaveFilesListMainMenuItem,
            this.OpenFilesListMainMenuItem,
            this.toolStripSeparator4,
            this.ExitMainMenuItem});
			this.FileMainMenuItem.Name = "FileMainMenuItem";
			this.FileMainMenuItem.Size = new System.Drawing.Size(37, 20);
			this.FileMainMenuItem.Text = "File";
			// 
			// AddFilesMainMenuItem
			// 
			this.AddFilesMainMenuItem.BackColor = System.Drawing.SystemColors.Control;
			this.AddFilesMainMenuItem.Image = global::IIIU.Properties.Resources.Pictures;
			this.AddFilesMainMenuItem.Name = "AddFilesMainMenuItem";
			this.AddFilesMainMenuItem.Size = new System.Drawing.Size(145, 22);
			this.AddFilesMainMenuItem.Text = "Add files";
			this.AddFilesMainMenuItem.Click += new System.EventHandler(this.AddFilesMenuItem_Click);
			// 
			// AddFolderMainMenuItem
			// 
			this.AddFolderMainMenuItem.Image = global::IIIU.Properties.Resources.Folder;
			this.AddFolderMainMenuItem.Name = "AddFolderMainMenuItem";
			this.AddFolderMainMenuItem.Size = new System.Drawing.Size(145, 22);
			this.AddFolderMainMenuItem.Text = "Add folder";
			this.AddFolderMainMenuItem.Click += new System.EventHandler(this.AddFolderMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(142, 6);
			// 
			// SaveFilesListMainMenuItem
			// 
			this.SaveFilesListMainMenuItem.Image = global::IIIU.Properties.Resources.Save;
			this.SaveFilesListMainMenuItem.Name = "SaveFilesListMainMenuItem";
			this.SaveFilesListMainMenuItem.Size = new System.Drawing.Size(145, 22);
			this.SaveFilesListMainMenuItem.Text = "Save files list";
			this.SaveFilesListMainMenuItem.Click += new System.EventHandler(this.SaveFilesListMenuItem_Click);
			// 
			// OpenFilesListMainMenuItem
			// 
			this.OpenFilesListMainMenuItem.Image = global::IIIU.Properties.Resources.Open;
			this.OpenFilesListMainMenuItem.Name = "OpenFilesListMainMenuItem";
			this.OpenFilesListMainMenuItem.Size = new System.Drawing.Size(145, 22);
			this.OpenFilesListMainMenuItem.Text = "Open files list";
			this.OpenFilesListMainMenuItem.Click += new System.EventHandler(this.OpenFilesListMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(142, 6);
			// 
			// ExitMainMenuItem
			// 
			this.ExitMainMenuItem.Image = global::IIIU.Properties.Resources.Delete;
			this.ExitMainMenuItem.Name = "ExitMainMenuItem";
			this.ExitMainMenuItem.Size = new System.Drawing.Size(145, 22);
			this.ExitMainMenuItem.Text = "Exit";
			this.ExitMainMenuItem.Click += new System.EventHandler(this.ExitMainMenuItem_Click);
			// 
			// SettingsMainMenuItem
			// 
			this.SettingsMainMenuItem.CheckOnClick = true;
			this.SettingsMainMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SettingsMenuItem,
            this.PluginManagerMenuItem,
            this.toolStripSeparator2,
            this.SetTimerMainMenuItem,
            this.toolStripSeparator6,
            this.CheckForUpdatesMenuItem});
			this.SettingsMainMenuItem.Name = "SettingsMainMenuItem";
			this.SettingsMainMenuItem.Size = new System.Drawing.Size(61, 20);
			this.SettingsMainMenuItem.Text = "Settings";
			// 
			// SettingsMenuItem
			// 
			this.SettingsMenuItem.Image = global::IIIU.Properties.Resources.Settings;
			this.SettingsMenuItem.Name = "SettingsMenuItem";
			this.SettingsMenuItem.ShowShortcutKeys = false;
			this.SettingsMenuItem.Size = new System.Drawing.Size(165, 22);
			this.SettingsMenuItem.Text = "Settings";
			this.SettingsMenuItem.Click += new System.EventHandler(this.SettingsMenuItem_Click);
			// 
			// PluginManagerMenuItem
			// 
			this.PluginManagerMenuItem.Image = global::IIIU.Properties.Resources.Plugin;
			this.PluginManagerMenuItem.Name = "PluginManagerMenuItem";
			this.PluginManagerMenuItem.Size = new System.Drawing.Size(165, 22);
			this.PluginManagerMenuItem.Text = "Plugin manager";
			this.PluginManagerMenuItem.Click += new System.EventHandler(this.PluginManagerMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(162, 6);
			// 
			// SetTimerMainMenuItem
			// 
			this.SetTimerMainMenuItem.Image = global::IIIU.Properties.Resources.Timer;
			this.SetTimerMainMenuItem.Name = "SetTimerMainMenuItem";
			this.SetTimerMainMenuItem.Size = new System.Drawing.Size(165, 22);
			this.SetTimerMainMenuItem.Text = "Timers";
			this.SetTimerMainMenuItem.Click += new System.EventHandler(this.SetTimerMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(162, 6);
			// 
			// CheckForUpdatesMenuItem
			// 
			this.CheckForUpdatesMenuItem.Image = global::IIIU.Properties.Resources.Search;
			this.CheckForUpdatesMenuItem.Name = "CheckForUpdatesMenuItem";
			this.CheckForUpdatesMenuItem.Size = new System.Drawing.Size(165, 22);
			this.CheckForUpdatesMenuItem.Text = "Check for update";
			this.CheckForUpdatesMenuItem.Click += new System.EventHandler(this.CheckForUpdatesMenuItem_Click);
			// 
			// HelpMainMenuItem
			// 
			this.HelpMainMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpMenuItem,
            this.SupportMenuItem,
            this.HomeForumMenuItem,
            this.GetIIIDownloaderMenuItem,
            this.AboutMainMenuItem});
			this.HelpMainMenuItem.Name = "HelpMainMenuItem";
			this.HelpMainMenuItem.Size = new System.Drawing.Size(44, 20);
			this.HelpMainMenuItem.Text = "Help";
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RussianHelpMainMenuItem,
            this.EnglishHelpMainMenuItem});
			this.HelpMenuItem.Enabled = false;
			this.HelpMenuItem.Image = global::IIIU.Properties.Resources.Help;
			this.HelpMenuItem.Name = "HelpMenuItem";
			this.HelpMenuItem.Size = new System.Drawing.Size(168, 22);
			this.HelpMenuItem.Text = "Help";
			// 
			// RussianHelpMainMenuItem
			// 
			this.RussianHelpMainMenuItem.Image = global::IIIU.Properties.Resources.Language;
			this.RussianHelpMainMenuItem.Name = "RussianHelpMainMenuItem";
			this.RussianHelpMainMenuItem.Size = new System.Drawing.Size(166, 22);
			this.RussianHelpMainMenuItem.Text = "Russian language";
			this.RussianHelpMainMenuItem.Click += new System.EventHandler(this.RussianHelpMenuItem_Click);
			// 
			// EnglishHelpMainMenuItem
			// 
			this.EnglishHelpMainMenuItem.Image = global::IIIU.Properties.Resources.Language;
			this.EnglishHelpMainMenuItem.Name = "EnglishHelpMainMenuItem";
			this.EnglishHelpMainMenuItem.Size = new System.Drawing.Size(166, 22);
			this.EnglishHelpMainMenuItem.Text = "English language";
			this.EnglishHelpMainMenuItem.Click += new System.EventHandler(this.EnglishHelpMenuItem_Click);
			// 
			// SupportMenuItem
			// 
			this.SupportMenuItem.Image = global::IIIU.Properties.Resources.Support;
			this.SupportMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.SupportMenuItem.Name = "SupportMenuItem";
			this.SupportMenuItem.Size = new System.Drawing.Size(168, 22);
			this.SupportMenuItem.Text = "Support";
			this.SupportMenuItem.Click += new System.EventHandler(this.SupportMenuItem_Click);
			// 
			// HomeForumMenuItem
			// 
			this.HomeForumMenuItem.Image = global::IIIU.Properties.Resources.HomeSmall;
			this.HomeForumMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.HomeForumMenuItem.Name = "HomeForumMenuItem";
			this.HomeForumMenuItem.Size = new System.Drawing.Size(168, 22);
			this.HomeForumMenuItem.Text = "Home forum";
			this.HomeForumMenuItem.Click += new System.EventHandler(this.HomeForumMenuItem_Click);
			// 
			// GetIIIDownloaderMenuItem
			// 
			this.GetIIIDownloaderMenuItem.Image = global::IIIU.Properties.Resources.IIIDIcon;
			this.GetIIIDownloaderMenuItem.Name = "GetIIIDownloaderMenuItem";
			this.GetIIIDownloaderMenuItem.Size = new System.Drawing.Size(168, 22);
			this.GetIIIDownloaderMenuItem.Text = "Get IIIDownloader";
			this.GetIIIDownloaderMenuItem.Click += new System.EventHandler(this.GetIIIDownloaderMenuItem_Click);
			// 
			// AboutMainMenuItem
			// 
			this.AboutMainMenuItem.Image = global::IIIU.Properties.Resources.Info;
			this.AboutMainMenuItem.Name = "AboutMainMenuItem";
			this.AboutMainMenuItem.Size = new System.Drawing.Size(168, 22);
			this.AboutMainMenuItem.Text = "About...";
			this.AboutMainMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
			// 
			// ShowRecentlyLinksMenuItem
			// 
			this.ShowRecentlyLinksMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.ShowRecentlyLinksMenuItem.Image = global::IIIU.Properties.Resources.ok;
			this.ShowRecentlyLinksMenuItem.Name = "ShowRecentlyLinksMenuItem";
			this.ShowRecentlyLinksMenuItem.Size = new System.Drawing.Size(189, 20);
			this.ShowRecentlyLinksMenuItem.Text = "Show recently uploaded links";
			this.ShowRecentlyLinksMenuItem.Click += new System.EventHandler(this.ShowRecentlyUploadedLinks_Click);
			// 
			// AgentMenuItem
			// 
			this.AgentMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.AgentMenuItem.Image = global::IIIU.Properties.Resources.Agent;
			this.AgentMenuItem.Name = "AgentMenuItem";
			this.AgentMenuItem.Size = new System.Drawing.Size(87, 20);
			this.AgentMenuItem.Text = "Use agent";
			this.AgentMenuItem.Click += new System.EventHandler(this.AgentMenuItem_Click);
			// 
			// DonateMenuItem
			// 
			this.DonateMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.DonateMenuItem.Image = global::IIIU.Properties.Resources.Donate;
			this.DonateMenuItem.Name = "DonateMenuItem";
			this.DonateMenuItem.Size = new System.Drawing.Size(73, 20);
			this.DonateMenuItem.Text = "Donate";
			this.DonateMenuItem.Click += new System.EventHandler(this.DonateMenuItem_Click);
			// 
			// AddFilesButton
			// 
			this.AddFilesButton.AutoEllipsis = true;
			this.AddFilesButton.BackColor = System.Drawing.SystemColors.Control;
			this.AddFilesButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.AddFilesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddFilesButton.Image = global::IIIU.Properties.Resources.Pictures;
			this.AddFilesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddFilesButton.Location = new System.Drawing.Point(127, 66);
			this.AddFilesButton.Name = "AddFilesButton";
			this.AddFilesButton.Size = new System.Drawing.Size(120, 23);
			this.AddFilesButton.TabIndex = 893;
			this.AddFilesButton.Text = "           Add  files";
			this.AddFilesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddFilesButton.UseVisualStyleBackColor = false;
			this.AddFilesButton.Click += new System.EventHandler(this.AddFilesMenuItem_Click);
			// 
			// OpenUploadedLinksButton
			// 
			this.OpenUploadedLinksButton.AutoEllipsis = true;
			this.OpenUploadedLinksButton.BackColor = System.Drawing.SystemColors.Control;
			this.OpenUploadedLinksButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.OpenUploadedLinksButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OpenUploadedLinksButton.Image = global::IIIU.Properties.Resources.RemoveGood;
			this.OpenUploadedLinksButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OpenUploadedLinksButton.Location = new System.Drawing.Point(253, 66);
			this.OpenUploadedLinksButton.Name = "OpenUploadedLinksButton";
			this.OpenUploadedLinksButton.Size = new System.Drawing.Size(156, 23);
			this.OpenUploadedLinksButton.TabIndex = 894;
			this.OpenUploadedLinksButton.Text = "        Open uploaded links";
			this.OpenUploadedLinksButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OpenUploadedLinksButton.UseVisualStyleBackColor = false;
			this.OpenUploadedLinksButton.Click += new System.EventHandler(this.OpenUploadedLinksButton_Click);
			// 
			// AddFolderButton
			// 
			this.AddFolderButton.AutoEllipsis = true;
			this.AddFolderButton.BackColor = System.Drawing.SystemColors.Control;
			this.AddFolderButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.AddFolderButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddFolderButton.Image = global::IIIU.Properties.Resources.Folder;
			this.AddFolderButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddFolderButton.Location = new System.Drawing.Point(2, 66);
			this.AddFolderButton.Name = "AddFolderButton";
			this.AddFolderButton.Size = new System.Drawing.Size(119, 23);
			this.AddFolderButton.TabIndex = 16;
			this.AddFolderButton.Text = "          Add  folder";
			this.AddFolderButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AddFolderButton.UseVisualStyleBackColor = false;
			this.AddFolderButton.Click += new System.EventHandler(this.AddFolderMenuItem_Click);
			// 
			// ClearFilesButton
			// 
			this.ClearFilesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ClearFilesButton.AutoEllipsis = true;
			this.ClearFilesButton.BackColor = System.Drawing.SystemColors.Control;
			this.ClearFilesButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.ClearFilesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ClearFilesButton.Image = global::IIIU.Properties.Resources.Delete;
			this.ClearFilesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ClearFilesButton.Location = new System.Drawing.Point(722, 66);
			this.ClearFilesButton.Name = "ClearFilesButton";
			this.ClearFilesButton.Size = new System.Drawing.Size(121, 23);
			this.ClearFilesButton.TabIndex = 892;
			this.ClearFilesButton.TabStop = false;
			this.ClearFilesButton.Text = "         Clear files list";
			this.ClearFilesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ClearFilesButton.UseVisualStyleBackColor = false;
			this.ClearFilesButton.Click += new System.EventHandler(this.ClearFilesListMenuItem_Click);
			// 
			// FindDuplicatesButton
			// 
			this.FindDuplicatesButton.AutoEllipsis = true;
			this.FindDuplicatesButton.BackColor = System.Drawing.SystemColors.Control;
			this.FindDuplicatesButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.FindDuplicatesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.FindDuplicatesButton.Image = global::IIIU.Properties.Resources.Search;
			this.FindDuplicatesButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.FindDuplicatesButton.Location = new System.Drawing.Point(415, 66);
			this.FindDuplicatesButton.Name = "FindDuplicatesButton";
			this.FindDuplicatesButton.Size = new System.Drawing.Size(136, 23);
			this.FindDuplicatesButton.TabIndex = 895;
			this.FindDuplicatesButton.Text = "       Find duplicate files";
			this.FindDuplicatesButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.FindDuplicatesButton.UseVisualStyleBackColor = false;
			this.FindDuplicatesButton.Click += new System.EventHandler(this.FindDuplicateFilesMenuItem_Click);
			// 
			// NoPreview
			// 
			this.NoPreview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("NoPreview.ImageStream")));
			this.NoPreview.TransparentColor = System.Drawing.Color.Transparent;
			this.NoPreview.Images.SetKeyName(0, "NoPreview.jpg");
			// 
			// CalculateButton
			// 
			this.CalculateButton.AutoEllipsis = true;
			this.CalculateButton.BackColor = System.Drawing.SystemColors.Control;
			this.CalculateButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.CalculateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CalculateButton.Image = global::IIIU.Properties.Resources.Calculator;
			this.CalculateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CalculateButton.Location = new System.Drawing.Point(557, 66);
			this.CalculateButton.Name = "CalculateButton";
			this.CalculateButton.Size = new System.Drawing.Size(159, 23);
			this.CalculateButton.TabIndex = 897;
			this.CalculateButton.Text = "       Calculate total file size";
			this.CalculateButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CalculateButton.UseVisualStyleBackColor = false;
			this.CalculateButton.Click += new System.EventHandler(this.CalculateTotalFileSizeMenuItem_Click);
			// 
			// TimeTimer
			// 
			this.TimeTimer.Interval = 1000;
			this.TimeTimer.Tick += new System.EventHandler(this.TimeTimer_Tick);
			// 
			// ImageHostingGroupBox
			// 
			this.ImageHostingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ImageHostingGroupBox.Controls.Add(this.ImageHostingBox);
			this.ImageHostingGroupBox.Controls.Add(this.DropDownButton);
			this.ImageHostingGroupBox.Location = new System.Drawing.Point(557, 22);
			this.ImageHostingGroupBox.Name = "ImageHostingGroupBox";
			this.ImageHostingGroupBox.Size = new System.Drawing.Size(286, 38);
			this.ImageHostingGroupBox.TabIndex = 897;
			this.ImageHostingGroupBox.TabStop = false;
			// 
			// ImageHostingBox
			// 
			this.ImageHostingBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
							| System.Windows.Forms.AnchorStyles.Right)));
			this.ImageHostingBox.BackColor = System.Drawing.SystemColors.Control;
			this.ImageHostingBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ImageHostingBox.Location = new System.Drawing.Point(6, 11);
			this.ImageHostingBox.Name = "ImageHostingBox";
			this.ImageHostingBox.Size = new System.Drawing.Size(249, 23);
			this.ImageHostingBox.TabIndex = 908;
			this.ImageHostingBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ImageHostingBox.TextChanged += new System.EventHandler(this.ImageHostingBox_TextChanged);
			this.ImageHostingBox.Click += new System.EventHandler(this.DropDownButton_Click);
			// 
			// DropDownButton
			// 
			this.DropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.DropDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.DropDownButton.Image = global::IIIU.Properties.Resources.DropDown;
			this.DropDownButton.Location = new System.Drawing.Point(261, 9);
			this.DropDownButton.Name = "DropDownButton";
			this.DropDownButton.Size = new System.Drawing.Size(21, 25);
			this.DropDownButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.DropDownButton.TabIndex = 895;
			this.DropDownButton.TabStop = false;
			this.DropDownButton.Click += new System.EventHandler(this.DropDownButton_Click);
			// 
			// HostingsListMenu
			// 
			this.HostingsListMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.HostingsListMenu.Name = "HostingContextMenu";
			this.HostingsListMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.HostingsListMenu.Size = new System.Drawing.Size(61, 4);
			// 
			// CancelUploadTimer
			// 
			this.CancelUploadTimer.Interval = 10000;
			this.CancelUploadTimer.Tick += new System.EventHandler(this.CancelUploadTimer_Tick);
			// 
			// CheckForUpdateBW
			// 
			this.CheckForUpdateBW.WorkerSupportsCancellation = true;
			this.CheckForUpdateBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckForUpdateBW_DoWork);
			this.CheckForUpdateBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CheckForUpdateBW_RunWorkerCompleted);
			// 
			// DownloadNewVersionBW
			// 
			this.DownloadNewVersionBW.WorkerSupportsCancellation = true;
			this.DownloadNewVersionBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadNewVersionBW_DoWork);
			this.DownloadNewVersionBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DownloadNewVersionBW_RunWorkerCompleted);
			// 
			// TimeLabel
			// 
			this.TimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TimeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TimeLabel.Location = new System.Drawing.Point(146, 5);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Size = new System.Drawing.Size(349, 14);
			this.TimeLabel.TabIndex = 896;
			this.TimeLabel.Text = "Elapsed time - 10:20:40      Estimated time - 12:24:48";
			this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TimeLabel.Visible = false;
			// 
			// MainWindow
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(845, 603);
			this.Controls.Add(this.TimeLabel);
			this.Controls.Add(this.CalculateButton);
			this.Controls.Add(this.MenuStrip);
			this.Controls.Add(this.SettingsGroupBox);
			this.Controls.Add(this.MainSplitContainer);
			this.Controls.Add(this.AddFilesButton);
			this.Controls.Add(this.OpenUploadedLinksButton);
			this.Controls.Add(this.AddFolderButton);
			this.Controls.Add(this.ImageHostingGroupBox);
			this.Controls.Add(this.ClearFilesButton);
			this.Controls.Add(this.FindDuplicatesButton);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(852, 399);
			this.Name = "MainWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "III Uploader";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
			this.Load += new System.EventHandler(this.MainWindow_Load);
			this.Shown += new System.EventHandler(this.MainWindow_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
			this.WaitContextMenu.ResumeLayout(false);
			this.MainSplitContainer.Panel1.ResumeLayout(false);
			this.MainSplitContainer.Panel1.PerformLayout();
			this.MainSplitContainer.Panel2.ResumeLayout(false);
			this.MainSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ConcurentUploadsBox)).EndInit();
			this.MainTabControl.ResumeLayout(false);
			this.WaitPage.ResumeLayout(false);
			this.ActivePage.ResumeLayout(false);
			this.ActiveContextMenu.ResumeLayout(false);
			this.CompletedPage.ResumeLayout(false);
			this.CompletedContextMenu.ResumeLayout(false);
			this.ErrorPage.ResumeLayout(false);
			this.ErrorsContextMenu.ResumeLayout(false);
			this.SplitLogPreview.Panel1.ResumeLayout(false);
			this.SplitLogPreview.Panel2.ResumeLayout(false);
			this.SplitLogPreview.ResumeLayout(false);
			this.LogContextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PreviewBox)).EndInit();
			this.TrayContextMenu.ResumeLayout(false);
			this.SettingsGroupBox.ResumeLayout(false);
			this.SettingsGroupBox.PerformLayout();
			this.MenuStrip.ResumeLayout(false);
			this.MenuStrip.PerformLayout();
			this.ImageHostingGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DropDownButton)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
