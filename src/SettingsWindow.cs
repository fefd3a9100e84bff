/*
 * Settings dialog that copies values from the Options singleton into its controls on Load and
 * writes them back only when Ok is clicked. Some actions take effect at once instead: the per-user
 * startup registry entry, and creating, saving or deleting .tpl template files on disk. A
 * left-hand ToolStrip and the tab control mirror each other's selection by index, guarded by the
 * DoActivation flag. The Templates page edits template bodies with buttons that wrap the selection
 * in forum or HTML tags. The Text-on-images page previews overlay text in a panel and can stamp it
 * onto a chosen image saved as TEST.jpg. Languages and RSS feeds live in list views whose rows are
 * read back on Ok.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Management;
using Microsoft.Win32;

namespace IIIU
{
	/// <summary>
	/// Dialog form: OkSettingsButton closes it with DialogResult.OK after OkSettingsButton_Click
	/// has written Options, while CancelSettingsButton closes it with DialogResult.Abort and has no
	/// click handler, so Options stay untouched.
	/// </summary>
	public class SettingsWindow : System.Windows.Forms.Form
	{
        /// <summary>
        /// True from the moment AddButton_Click creates a file until SaveButton_Click or
        /// CancelEditButton_Click ends the edit; it makes Cancel offer to delete the fresh file
        /// instead of reverting it.
        /// </summary>
        private bool ItsNewTemplate;
        /// <summary>
        /// Set by edits to FormatBox or by switching the Forum/HTML choice while editing. Cleared
        /// on entering edit mode and on a successful save. Cancel only asks to revert when it is
        /// true.
        /// </summary>
        private bool ChangesMade;
        /// <summary>
        /// Overlay text used by the preview and the test image; after loading it follows SampleBox
        /// as a trimmed copy set in SampleBox_TextChanged.
        /// </summary>
        private string mText;
        /// <summary>
        /// Translator for the active language, created in the constructor and used by Translate and
        /// by the template prompts.
        /// </summary>
        private Translator tr;
        #region Форма
        /// <summary>
        /// Holds designer components such as FeedsContextMenu so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabPage ConnectionPage;
		private System.Windows.Forms.TabPage LanguagePage;
		private System.Windows.Forms.TabPage MiscPage;
		private System.Windows.Forms.TabPage TemplatesPage;
		private System.Windows.Forms.ToolStripLabel ConnectionButton;
		private System.Windows.Forms.ToolStripLabel LanguageButton;
		private System.Windows.Forms.ToolStripLabel MiscButton;
		private System.Windows.Forms.ToolStripLabel RSSButton;
		private System.Windows.Forms.TabPage UploadingPage;
		private System.Windows.Forms.ToolStripLabel UploadingButton;
		private System.Windows.Forms.GroupBox UploadingGroupBox;
		private System.Windows.Forms.GroupBox AuthenticationGroupBox;
		private System.Windows.Forms.Label PasswordLabel;
		private System.Windows.Forms.Label LoginLabel;
		private System.Windows.Forms.GroupBox ProxyGroupBox;
		private System.Windows.Forms.Label ProxyPortLabel;
		private System.Windows.Forms.Label ProxyHostLabel;
		private System.Windows.Forms.Label ProxyPasswordLabel;
		private System.Windows.Forms.Label ProxyLoginLabel;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox StartupGroupBox;
		private System.Windows.Forms.GroupBox MiscellaneousGroupBox;
		private System.Windows.Forms.ToolStripLabel TemplatesButton;
		/// <summary>
		/// Public so other code can pick the starting page; its page order must match
		/// SettingsList's item order because the two are kept in sync by index.
		/// </summary>
		public System.Windows.Forms.TabControl SettingsTabControl;
		private System.Windows.Forms.TabPage RSSPage;
		private System.Windows.Forms.TabPage TextOnImagesPage;
		private System.Windows.Forms.ToolStripLabel TextOnImagesButton;
		private System.Windows.Forms.Button CancelSettingsButton;
		private System.Windows.Forms.Button OkSettingsButton;
		/// <summary>
		/// Each item's index is the tab index it selects; the highlighted item is the one with a
		/// RoyalBlue background.
		/// </summary>
		public System.Windows.Forms.ToolStrip SettingsList;
		private System.Windows.Forms.GroupBox AddonGroupBox;
		private System.Windows.Forms.Label QuantityLabel;
		private System.Windows.Forms.GroupBox FormattingGroupBox;
		private System.Windows.Forms.ToolStrip EditToolStrip;
		private System.Windows.Forms.ToolStripButton IMAGEBLOCKStartButton;
		private System.Windows.Forms.ToolStripButton IMAGEBLOCKEndButton;
		private System.Windows.Forms.ToolStripButton IMAGELINKButton;
		private System.Windows.Forms.ToolStripButton THUMBLINKButton;
		private System.Windows.Forms.ToolStripButton SetNameButton;
		private System.Windows.Forms.ToolStripButton QuantityButton;
		private System.Windows.Forms.ToolStripButton BoldButton;
		private System.Windows.Forms.ToolStripButton ItalicButton;
		private System.Windows.Forms.ToolStripButton UnderlineButton;
		private System.Windows.Forms.ToolStripButton LeftButton;
		private System.Windows.Forms.ToolStripButton CenterButton;
		private System.Windows.Forms.ToolStripButton RightButton;
		private System.Windows.Forms.ToolStripDropDownButton FontSizeButton;
		private System.Windows.Forms.ToolStripMenuItem Size1Button;
		private System.Windows.Forms.ToolStripMenuItem Size2Button;
        private System.Windows.Forms.ToolStripMenuItem Size3Button;
        private System.Windows.Forms.ToolStripMenuItem Size4Button;
        private System.Windows.Forms.ToolStripMenuItem Size5Button;
        private System.Windows.Forms.ToolStripMenuItem Size6Button;
        private System.Windows.Forms.ToolStripMenuItem Size7Button;
        private System.Windows.Forms.ToolStripDropDownButton TextColorButton;
        private System.Windows.Forms.ToolStripMenuItem ColorItem1;
        private System.Windows.Forms.ToolStripMenuItem ColorItem2;
        private System.Windows.Forms.ToolStripMenuItem ColorItem3;
        private System.Windows.Forms.ToolStripMenuItem ColorItem4;
        private System.Windows.Forms.ToolStripMenuItem ColorItem5;
        private System.Windows.Forms.ToolStripMenuItem ColorItem6;
        private System.Windows.Forms.ToolStripMenuItem ColorItem7;
        private System.Windows.Forms.ToolStripMenuItem ColorItem8;
        private System.Windows.Forms.ToolStripMenuItem ColorItem9;
        private System.Windows.Forms.ToolStripMenuItem ColorItem10;
        private System.Windows.Forms.ToolStripMenuItem ColorItem11;
        private System.Windows.Forms.ToolStripMenuItem ColorItem12;
        private System.Windows.Forms.ToolStripMenuItem ColorItem13;
        private System.Windows.Forms.ToolStripMenuItem ColorItem14;
        private System.Windows.Forms.ToolStripButton URLButton;
        private System.Windows.Forms.ToolStripButton IMGButton;
        private System.Windows.Forms.RadioButton HTMLRadioButton;
        public System.Windows.Forms.RadioButton ForumRadioButton;
        /// <summary>
        /// Shows template names without the .tpl extension; its text is joined directly with
        /// TemplatesDirectory to build the file path for load, save and delete.
        /// </summary>
        private System.Windows.Forms.DomainUpDown TemplatesBox;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button CancelEditButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox WriteTextGroupBox;
        private System.Windows.Forms.Button BorderColorButton;
        private System.Windows.Forms.Button TestButton;
        private System.Windows.Forms.CheckBox UseAntiAliasBox;
        private System.Windows.Forms.CheckBox UseBorderBox;
        private System.Windows.Forms.Label TextWidthLabel;
        private System.Windows.Forms.GroupBox OffsetsGroupBox;
        private System.Windows.Forms.Label PixelsLabel;
        private System.Windows.Forms.Label TopLabel;
        private System.Windows.Forms.Label RightLabel;
        private System.Windows.Forms.Label LeftLabel;
        private System.Windows.Forms.Label BottomLabel;
        private System.Windows.Forms.Panel SampleBoxPanel;
        private System.Windows.Forms.RichTextBox SampleBox;
        private System.Windows.Forms.Panel SamplePreviewPanel;
        /// <summary>
        /// Tiny label moved to the bottom-right corner of the drawn preview text, so that
        /// SamplePreviewPanel's AutoScroll extends its scroll range to cover the text.
        /// </summary>
        private System.Windows.Forms.Label PanelResizeLabel;
        private System.Windows.Forms.Button ColorSelectButton;
        private System.Windows.Forms.Button FontSelectButton;
        private System.Windows.Forms.Label TextHeightLabel;
        private System.Windows.Forms.GroupBox RSSTagsGroupBox;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label ItemsLabel;
        private System.Windows.Forms.Label ParentLabel;
        private System.Windows.Forms.GroupBox FtpGroupBox;
        private System.Windows.Forms.Label FtpPasswordLabel;
        private System.Windows.Forms.Label FtpLoginLabel;
        private System.Windows.Forms.GroupBox FeedsGroupBox;
        private System.Windows.Forms.ColumnHeader FeedNameColumn;
        private System.Windows.Forms.ColumnHeader ThreadIdColumn;
        private System.Windows.Forms.ColumnHeader PathColumn;
        private System.Windows.Forms.ColumnHeader FileColumn;
        private System.Windows.Forms.ColumnHeader LanguageColumn;
        private System.Windows.Forms.ColumnHeader AuthorColumn;
        private System.Windows.Forms.ColumnHeader VersionColumn;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.Label ConcurrentUploadsLabel;
        private System.Windows.Forms.Label PauseRetryLabel;
        private System.Windows.Forms.Label MaximumRetryLabel;
        private System.Windows.Forms.GroupBox TimeOutGroupBox;
        private System.Windows.Forms.Label ImageUploadTOLabel;
        private System.Windows.Forms.TextBox SetnameTemplateTextBox;
        private System.Windows.Forms.CheckBox UseAuthenticationCheckBox;
        private System.Windows.Forms.TextBox PasswordBox;
        private System.Windows.Forms.TextBox LoginBox;
        private System.Windows.Forms.CheckBox UseProxyCheckBox;
        private System.Windows.Forms.TextBox ProxyHostBox;
        private System.Windows.Forms.TextBox ProxyPortBox;
        private System.Windows.Forms.TextBox ProxyLoginBox;
        private System.Windows.Forms.TextBox ProxyPasswordBox;
        private System.Windows.Forms.CheckBox StartWithWindowsCheckBox;
        private System.Windows.Forms.CheckBox ConfirmExitCheckBox;
        private System.Windows.Forms.CheckBox ResumeUploadCheckBox;
        private System.Windows.Forms.CheckBox StartMinimizedCheckBox;
        private System.Windows.Forms.CheckBox RememberSizeAndPosCheckBox;
        private System.Windows.Forms.CheckBox CheckForUpdateCheckBox;
        private System.Windows.Forms.TextBox TopOffsetBox;
        private System.Windows.Forms.TextBox RightOffsetBox;
        private System.Windows.Forms.TextBox BottomOffsetBox;
        private System.Windows.Forms.TextBox LeftOffsetBox;
        private System.Windows.Forms.TextBox TitleBox;
        private System.Windows.Forms.TextBox ItemsBox;
        private System.Windows.Forms.TextBox ParentBox;
        private System.Windows.Forms.TextBox FtpPasswordBox;
        private System.Windows.Forms.TextBox FtpLoginBox;
        private System.Windows.Forms.ListView FeedsList;
        private System.Windows.Forms.ListView LanguagesList;
        private System.Windows.Forms.NumericUpDown PauseBetweenRetriesBox;
        private System.Windows.Forms.NumericUpDown MaximumRetriesBox;
        private System.Windows.Forms.NumericUpDown ConcurentUploadsBox;
        private System.Windows.Forms.NumericUpDown ImageUploadTOBox;
        private System.Windows.Forms.ContextMenuStrip FeedsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddNewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddLikeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClearMenuItem;
        private System.Windows.Forms.FontDialog FontSelectDialog;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.ColorDialog FontColorDialog;
		#endregion
        /// <summary>
        /// Template body editor. It is enabled only in edit mode, and that is how
        /// FormatBox_TextChanged tells user edits apart from loads.
        /// </summary>
        public RichTextBox FormatBox;
        //----------------------------
        private Color CurLangColor = Color.FromArgb(192, 255, 192);
        /// <summary>
        /// Overlay font, fill color and brush, and border color and brush. They are replaced from
        /// settings on Load and by the dialogs, and stored back on Ok. CurLangColor is the row
        /// background that marks the chosen language.
        /// </summary>
        private Font mFont = new Font("Times New Roman", 10F);
        private Brush mBrush = Brushes.Red;
        private Color mColor = Color.Red;
        private Brush bBrush = Brushes.Black;
        private Color bColor = Color.Black;
        /// <summary>
        /// Public retry limit for a whole upload task; the designer gives it a range of 0 to 30.
        /// </summary>
        public NumericUpDown MaximumGlobalRetriesBox;
        //----------------------------
        private Label label21;
        private Label label4;
        private TextBox textBox1;
        private Label label26;
        public TextBox UpdatePluginsLinkBox;
        private ToolStripButton FileNameButton;
        private Label label2;
        private Label label1;
        private CheckBox AutoShowUploadedLinksBox;
        /// <summary>
        /// Format strings for the size labels, replaced by translations in Translate;
        /// DrawSampleText puts the rounded pixel count into {0}.
        /// </summary>
        private string t_TextWidth = "Estimated text width = {0} pixels";
        private string t_TextHeight = "Estimated text height = {0} pixels";
        /// <summary>
        /// Reentrancy guard between SettingsList_ItemClicked and SettingsTabControl_Selected. The
        /// handler that starts a sync clears it. The handler it triggers sees false, skips calling
        /// back and sets it true again.
        /// </summary>
        public bool DoActivation = true;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem numberOfSpacesBetweenImagesToolStripMenuItem;
        private ToolStripMenuItem imagesPerRowToolStripMenuItem;
        private ToolStripMenuItem insertTextAfterXImagesToolStripMenuItem;
        private ToolStripMenuItem insertTextAfterEachXImagesToolStripMenuItem;
        private CheckBox ReverseSetsOrderBox;
        private CheckBox SortLinksAlphabeticalBox;
        private CheckBox ReverseLinksOrderBox;
        private GroupBox groupBox1;
        private Label label3;
        public TextBox UserAgentBox;
        //Primary-----------------------------------------------------------
        public SettingsWindow()
		{
			// Controls must exist before Translate assigns their texts.
			InitializeComponent();


            //Translate here
            string Language = Options.Instance.CurrentLanguage;
            // CurrentLanguage holds either a language file name including its extension or the
            // built-in value Internal.
            if (Language != "Internal")
            {
                // A missing language file falls back to Internal, and that fallback is written
                // into Options at once.
                if (!File.Exists(Options.Instance.ProgramDirectory + "\\Languages\\" + Language))
                {
                    MessageBox.Show("File " + Options.Instance.ProgramDirectory + "Languages\\" + Language + " not found!\n" +
                        "Program language set to Internal.", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    Language = "Internal";
                    Options.Instance.CurrentLanguage = Language;
                }
            }

            // Created even for Internal, because the template prompts call tr.GetTranslation
            // whatever the language.
            tr = new Translator(Language, "Main Window");

            if(Language != "Internal")
            {
                Translate(Language);
            }
        }
        //-------------------------------------------------------------------
		private void SettingsWindow_Load(object sender, System.EventArgs e)
		{

            // Copies Options into the controls. Enabled states are set here explicitly because
            // assigning the same Checked value that a box already has raises no CheckedChanged.
            UseAuthenticationCheckBox.Checked = Options.Instance.UseAuthentication;
            LoginBox.Enabled = UseAuthenticationCheckBox.Checked;
            PasswordBox.Enabled = UseAuthenticationCheckBox.Checked;
            LoginBox.Text = Options.Instance.Login;
            PasswordBox.Text = Options.Instance.Password;
            
            // Proxy fields are editable only while the proxy box is checked; their values are
            // still loaded and saved either way.
            UseProxyCheckBox.Checked = Options.Instance.UseProxy;
            ProxyHostBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPortBox.Enabled = UseProxyCheckBox.Checked;
            ProxyLoginBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPasswordBox.Enabled = UseProxyCheckBox.Checked;
            ProxyHostBox.Text = Options.Instance.ProxyHost;
            ProxyPortBox.Text = Options.Instance.ProxyPort;
            ProxyLoginBox.Text = Options.Instance.ProxyLogin;
            ProxyPasswordBox.Text = Options.Instance.ProxyPassword;

            UserAgentBox.Text = Options.Instance.httpUserAgent;

            // Options keeps the timeout and the retry pause in milliseconds while the boxes show
            // seconds, e.g. 30000 shows as 30. A value outside a box's Minimum–Maximum (timeout
            // 10–9999, pause 5–60) makes the Value setter throw ArgumentOutOfRangeException.
            ImageUploadTOBox.Value = Options.Instance.ImageUploadTO / 1000;
            ConcurentUploadsBox.Value = Options.Instance.ConcurrentUploads;
            MaximumRetriesBox.Value = Options.Instance.MaximumRetries;
            PauseBetweenRetriesBox.Value = Options.Instance.PauseBetweenRetries / 1000;

            // Setting Checked to true here raises StartWithWindowsCheckBox_CheckedChanged, which
            // rewrites the Run registry value as soon as the dialog loads.
            StartWithWindowsCheckBox.Checked = Options.Instance.StartWithWindows;
            StartMinimizedCheckBox.Checked = Options.Instance.StartMinimized;
            ResumeUploadCheckBox.Checked = Options.Instance.ResumeUpload;
            CheckForUpdateCheckBox.Checked = Options.Instance.CheckForUpdate;
            MaximumGlobalRetriesBox.Value = Options.Instance.MaximumGlobalRetries;
            RememberSizeAndPosCheckBox.Checked = Options.Instance.RememberSizeAndPosition;
            ConfirmExitCheckBox.Checked = Options.Instance.ConfirmExit;
            UpdatePluginsLinkBox.Text = Options.Instance.UpdatePluginsLink;
            AutoShowUploadedLinksBox.Checked = Options.Instance.AutoShowUploadedLinks;
            ReverseSetsOrderBox.Checked = Options.Instance.ReverseSetsOrder;
            SortLinksAlphabeticalBox.Checked = Options.Instance.SortLinksAlphabetical;
            ReverseLinksOrderBox.Checked = Options.Instance.ReverseLinksOrder;
            //----------------------------------
            DirectoryInfo TemplatesDirectory = new DirectoryInfo(Options.Instance.TemplatesDirectory);
            // Every *.tpl file becomes an entry. TemplatesBox is Sorted, so entries appear in
            // alphabetical order.
            foreach (FileInfo template in TemplatesDirectory.GetFiles("*.tpl"))
            {
                string templateName = template.Name;
                // Replace removes every occurrence of .tpl in the name, e.g. Forum.tpl gives
                // Forum.
                templateName = templateName.Replace(".tpl", "");

                TemplatesBox.Items.Add(templateName);
            }
            //----------------------------------
            TemplatesBox.SelectedItem = Options.Instance.CurrentTemplate;
            // Assigning SelectedItem raises SelectedItemChanged, which loads the template into
            // FormatBox. If the stored name is not in the list, the selection stays null and the
            // default template is selected instead.
            if (TemplatesBox.SelectedItem == null)
                TemplatesBox.SelectedItem = "Forum(default)";
            SetnameTemplateTextBox.Text = Options.Instance.SetnameTemplate;
            //----------------------------------
            mFont = Properties.Settings.Default.TextAddFont;
            mColor = Color.FromArgb(Options.Instance.TextAddColor);
            mBrush = new SolidBrush(mColor);
            // Assigning SampleBox.Text below raises SampleBox_TextChanged when the text differs,
            // which trims mText and redraws the preview.
            mText = Options.Instance.TextAdd;
            //----------------------------------
            UseBorderBox.Checked = Options.Instance.UseBorder;
            bColor = Color.FromArgb(Options.Instance.BorderColor);
            bBrush = new SolidBrush(bColor);
            //Options
            UseAntiAliasBox.Checked = Options.Instance.UseAntialias;
            //----------------------------------
            SampleBox.Text = mText;
            //----------------------------------
            TopOffsetBox.Text = Options.Instance.TopOffset;
            BottomOffsetBox.Text = Options.Instance.BottomOffset;
            LeftOffsetBox.Text = Options.Instance.LeftOffset;
            RightOffsetBox.Text = Options.Instance.RightOffset;
            //----------------------------------
            //Languages
            string path = Options.Instance.ProgramDirectory + "\\Languages";
            // Each .ulng file adds a row of file name, language, author and version. Only the
            // first three lines are read, and each must begin with its tag in the order
            // [Language], [Author], [Version]. A line in the wrong place leaves that column at its
            // default: the file name without extension, or ---.
            if (Directory.Exists(path))
            {
                foreach (string sLang in Directory.GetFiles(path, "*.ulng"))
                {
                    StreamReader fs = new StreamReader(sLang, Encoding.Default);
                    try
                    {
                        FileInfo language = new FileInfo(sLang);
                        string fileName = language.Name;
                        // Strips the last extension, e.g. German.ulng gives German. A file called
                        // Internal.ulng is skipped because the designer already adds the built-in
                        // Internal row.
                        fileName = fileName.Remove(fileName.LastIndexOf("."));
                        if (fileName != "Internal")
                        {
                            string Lang = fileName;
                            if (!fs.EndOfStream)
                            {
                                string line = fs.ReadLine();
                                if (line.StartsWith("[Language]"))
                                {
                                    Lang = line.Replace("[Language]", "");
                                }
                            }
                            string Author = "---";
                            if (!fs.EndOfStream)
                            {
                                string line = fs.ReadLine();
                                if (line.StartsWith("[Author]"))
                                {
                                    Author = line.Replace("[Author]", "");
                                }
                            }
                            string Version = "---";
                            if (!fs.EndOfStream)
                            {
                                string line = fs.ReadLine();
                                if (line.StartsWith("[Version]"))
                                {
                                    Version = line.Replace("[Version]", "");
                                }
                            }
                            // The first column is the full file name, which is what
                            // CurrentLanguage stores and what the constructor looks for on disk.
                            LanguagesList.Items.Add(new ListViewItem(new string[] { language.Name, Lang, Author, Version }));
                        }
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }
            }
            //Выбор языка
            string currentLanguage = Options.Instance.CurrentLanguage;
            // Marks the active language by its background color; OkSettingsButton_Click later
            // reads the choice back from that same color.
            foreach (ListViewItem lvi in LanguagesList.Items)
            {
                if (lvi.Text == currentLanguage)
                {
                    lvi.BackColor = CurLangColor;
                }
            }
            //----------------------------------
            //Список лент
            foreach (string[] Feed in Options.Instance.FeedsList)
            {
                // Each feed is a string array of name, thread ID and FTP path, matching the three
                // columns.
                FeedsList.Items.Add(new ListViewItem(Feed));
            }
            //
            ParentBox.Text = Options.Instance.RssParentTag;
            ItemsBox.Text = Options.Instance.RssItemsTag;
            TitleBox.Text = Options.Instance.RssTitleTag;
            //
            FtpLoginBox.Text = Options.Instance.FtpLogin;
            FtpPasswordBox.Text = Options.Instance.FtpPassword;
		}

        #region SettingsList
        /// <summary>
        /// Highlights the clicked item and resets the others. Then, unless this call came from the
        /// tab control, it selects the tab with the same index. Clicking the item that is already
        /// highlighted does nothing.
        /// </summary>
        internal void SettingsList_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			if(e.ClickedItem.BackColor != Color.RoyalBlue)
			{
				foreach (ToolStripItem Item in SettingsList.Items)
				{
					if(Item != e.ClickedItem)
					{
						Item.BackColor = Color.White;
						Item.ForeColor = Color.Black;
                        // A new Font is built from the item's current font so that only the style
                        // changes.
                        Item.Font = new System.Drawing.Font(Item.Font, FontStyle.Regular);
					}
					else
					{
						Item.BackColor = Color.RoyalBlue;
						Item.ForeColor = Color.White;
                        Item.Font = new System.Drawing.Font(Item.Font, FontStyle.Bold);
					} // if
				} // foreach
                if (DoActivation)
                {
                    // The bound keeps an item index that has no matching page from being assigned
                    // to SelectedIndex.
                    if (SettingsList.Items.IndexOf(e.ClickedItem) < SettingsTabControl.TabPages.Count)
                    {
                        // Cleared before SelectedIndex changes so that the Selected event this
                        // raises does not call back into this method.
                        DoActivation = false;
                        SettingsTabControl.SelectedIndex = SettingsList.Items.IndexOf(e.ClickedItem);
                    }
                }
                else
                {
                    DoActivation = true;
                }
			} // if
		}

        /// <summary>
        /// Mirrors a tab change onto the list by passing a synthetic click on the item at the same
        /// index to SettingsList_ItemClicked.
        /// </summary>
        private void SettingsTabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (DoActivation)
            {
                if (e.TabPageIndex < SettingsList.Items.Count)
                {
                    DoActivation = false;
                    SettingsList_ItemClicked(SettingsList, new ToolStripItemClickedEventArgs(SettingsList.Items[e.TabPageIndex]));
                }
            }
            else
            {
                DoActivation = true;
            }
        }
        #endregion SettingsList

        /// <summary>
        /// Writes every control back into Options just before the dialog closes with
        /// DialogResult.OK. This method does not itself persist Options or Properties.Settings.
        /// </summary>
        private void OkSettingsButton_Click(object sender, System.EventArgs e)
        {

            Options.Instance.UseAuthentication = UseAuthenticationCheckBox.Checked;
            Options.Instance.UseProxy = UseProxyCheckBox.Checked;
            Options.Instance.Login = LoginBox.Text;
            Options.Instance.Password = PasswordBox.Text;
            Options.Instance.ProxyHost = ProxyHostBox.Text;
            Options.Instance.ProxyPort = ProxyPortBox.Text;
            Options.Instance.ProxyLogin = ProxyLoginBox.Text;
            Options.Instance.ProxyPassword = ProxyPasswordBox.Text;
            Options.Instance.httpUserAgent = UserAgentBox.Text;
            Options.Instance.ConcurrentUploads = (int)ConcurentUploadsBox.Value;
            Options.Instance.MaximumRetries = (int)MaximumRetriesBox.Value;
            // Seconds back to milliseconds, e.g. 10 becomes 10000.
            Options.Instance.PauseBetweenRetries = (int)PauseBetweenRetriesBox.Value * 1000;
            Options.Instance.ImageUploadTO = (int)ImageUploadTOBox.Value * 1000;
            
            Options.Instance.StartWithWindows = StartWithWindowsCheckBox.Checked;
            Options.Instance.StartMinimized = StartMinimizedCheckBox.Checked;
            Options.Instance.ResumeUpload = ResumeUploadCheckBox.Checked;
            Options.Instance.CheckForUpdate = CheckForUpdateCheckBox.Checked;
            Options.Instance.MaximumGlobalRetries = (int)MaximumGlobalRetriesBox.Value;
            Options.Instance.RememberSizeAndPosition = RememberSizeAndPosCheckBox.Checked;
            Options.Instance.ConfirmExit = ConfirmExitCheckBox.Checked;
            Options.Instance.UpdatePluginsLink = UpdatePluginsLinkBox.Text;
            Options.Instance.AutoShowUploadedLinks = AutoShowUploadedLinksBox.Checked;
            Options.Instance.ReverseSetsOrder = ReverseSetsOrderBox.Checked;
            Options.Instance.SortLinksAlphabetical = SortLinksAlphabeticalBox.Checked;
            Options.Instance.ReverseLinksOrder = ReverseLinksOrderBox.Checked;
            //---------------------------------
            Options.Instance.CurrentTemplate = TemplatesBox.Text;
            Options.Instance.SetnameTemplate = SetnameTemplateTextBox.Text;
            //---------------------------------
            Properties.Settings.Default.TextAddFont = mFont;
            Options.Instance.TextAddColor = mColor.ToArgb();
            Options.Instance.BorderColor = bColor.ToArgb();
            //Options
            Options.Instance.UseBorder = UseBorderBox.Checked;
            Options.Instance.UseAntialias = UseAntiAliasBox.Checked;
            //---------------------------------
            Options.Instance.TopOffset = TopOffsetBox.Text;
            Options.Instance.BottomOffset = BottomOffsetBox.Text;
            Options.Instance.LeftOffset = LeftOffsetBox.Text;
            Options.Instance.RightOffset = RightOffsetBox.Text;
            //---------------------------------
            Options.Instance.TextAdd = SampleBox.Text;
            //---------------------------------
            //Language
            foreach (ListViewItem lvi in LanguagesList.Items)
            {
                // Only the row painted with CurLangColor is taken; if no row is painted,
                // CurrentLanguage keeps its previous value.
                if (lvi.BackColor == CurLangColor)
                {
                    Options.Instance.CurrentLanguage = lvi.Text;
                    break;
                }
            }
            //---------------------------------
            //RSS
            Options.Instance.FeedsList.Clear();
            // The list is rebuilt from the ListView, so adds, edits, deletions and reordering all
            // take effect in row order.
            foreach (ListViewItem lvi in FeedsList.Items)
            {
                Options.Instance.FeedsList.Add(
                    new string[] { lvi.Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text }
                    );
            }
            //
            Options.Instance.RssParentTag = ParentBox.Text.Trim();
            Options.Instance.RssItemsTag = ItemsBox.Text.Trim();
            Options.Instance.RssTitleTag = TitleBox.Text.Trim();
            //
            Options.Instance.FtpLogin = FtpLoginBox.Text.Trim();
            Options.Instance.FtpPassword = FtpPasswordBox.Text.Trim();
        }

        /// <summary>
        /// Adds or removes the per-user Run registry value named IIIUploader right away, without
        /// waiting for Ok; Cancel does not undo it. Registry errors are reported in a message box
        /// and the checkbox keeps its new state.
        /// </summary>
        private void StartWithWindowsCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (StartWithWindowsCheckBox.Checked)
            {
                try
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                    {
                        string path = AppDomain.CurrentDomain.BaseDirectory;
                        // BaseDirectory may lack a trailing backslash, so one is added before the
                        // executable name, which is the assembly name plus .exe.
                        if (!path.EndsWith("\\"))
                        {
                            path += "\\";
                        }
                        path += Assembly.GetExecutingAssembly().GetName().Name + ".exe";
                        key.SetValue("IIIUploader", path);
                    }
                }
                catch (Exception exception)
                {
                   MessageBox.Show(exception.Message, "Writing to registry error!", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
            else
            {
                try
                {
                    // CreateSubKey also opens an existing key, and DeleteValue with false does not
                    // throw when the value is already absent.
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run"))
                        key.DeleteValue("IIIUploader", false);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Deleting from registry error!", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
        }

        /// <summary>
        /// Moves the CurLangColor marker to the double-clicked row. MultiSelect is off, so at most
        /// one item is selected.
        /// </summary>
        private void LanguagesList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (LanguagesList.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lvi in LanguagesList.Items)
                {
                    lvi.BackColor = SystemColors.Window;
                }
                LanguagesList.SelectedItems[0].BackColor = CurLangColor;
            }
        }

        /// <summary>
        /// Login fields are editable only with authentication on; their text is kept and saved
        /// either way.
        /// </summary>
        private void UseAuthenticationCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            LoginBox.Enabled = UseAuthenticationCheckBox.Checked;
            PasswordBox.Enabled = UseAuthenticationCheckBox.Checked;
        }

        private void UseProxyCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            ProxyHostBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPortBox.Enabled = UseProxyCheckBox.Checked;
            ProxyLoginBox.Enabled = UseProxyCheckBox.Checked;
            ProxyPasswordBox.Enabled = UseProxyCheckBox.Checked;
        }

        /// <summary>
        /// Lets through digits and control characters such as Backspace; any other key is swallowed
        /// by marking it handled.
        /// </summary>
        private void ProxyPortBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if(!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Loads the selected template, falling back to Forum(default).tpl when its file is
        /// missing. The first line is parsed by Convert.ToBoolean as the forum flag (True for forum
        /// tags, False for HTML) and the rest becomes the body. A first line that is not a boolean
        /// raises FormatException, which is shown in a message box. Because FormatBox is disabled
        /// outside edit mode, loading does not count as a change.
        /// </summary>
        private void TemplatesBox_SelectedItemChanged(object sender, System.EventArgs e)
        {
            string TemplatePath = Options.Instance.TemplatesDirectory + "\\Forum(default).tpl";
            if (File.Exists(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl"))
            {
                TemplatePath = Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl";
            }
            try
            {
                using (StreamReader fs = new StreamReader(TemplatePath, Encoding.Default))
                {
                    ForumRadioButton.Checked = Convert.ToBoolean(fs.ReadLine());
                    // Set explicitly so the pair shows the right state even when ForumRadioButton
                    // keeps its previous value.
                    HTMLRadioButton.Checked = !ForumRadioButton.Checked;
                    FormatBox.Text = fs.ReadToEnd();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Reading template error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ClearButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.Clear();
        }

        /// <summary>
        /// Switches the Templates page between browsing (State false) and editing. While editing,
        /// the template selector, template buttons and the dialog's Ok and Cancel are locked, and
        /// the editor, toolbar and format choice are unlocked. Save always starts disabled and is
        /// enabled only by a later change.
        /// </summary>
        private void Editting(bool State)
        {
            TemplatesBox.Enabled = !State;
            EditButton.Enabled = !State;
            AddButton.Enabled = !State;
            DeleteButton.Enabled = !State;
            OkSettingsButton.Enabled = !State;
            CancelSettingsButton.Enabled = !State;

            FormatBox.Enabled = State;
            EditToolStrip.Enabled = State;
            ForumRadioButton.Enabled = State;
            HTMLRadioButton.Enabled = State;

            SaveButton.Enabled = false;
            CancelEditButton.Enabled = State;
            ClearButton.Enabled = State;

            FormatBox.Focus();
        }

        /// <summary>
        /// Forum(default) is read-only; it is also the fallback that
        /// TemplatesBox_SelectedItemChanged loads.
        /// </summary>
        private void EditButton_Click(object sender, System.EventArgs e)
        {
            if (TemplatesBox.SelectedItem.ToString() != "Forum(default)")
            {
                Editting(true);
                // Reset after entering edit mode so that Cancel knows nothing has changed yet.
                ChangesMade = false;
            }
            else
            {
                MessageBox.Show(tr.GetTranslation("You are not allowed to edit this template"), tr.GetTranslation("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Handles three cases. A just-created template can be deleted, edits to an existing one
        /// can be reverted by reloading its file, and with no changes edit mode simply ends.
        /// Declining either prompt keeps edit mode on.
        /// </summary>
        private void CancelEditButton_Click(object sender, System.EventArgs e)
        {
            if (ItsNewTemplate)
            {
                if (MessageBox.Show(String.Format(tr.GetTranslation("Are you sure you want to delete this template ({0})?"), TemplatesBox.Text), tr.GetTranslation("Question"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        if (File.Exists(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl"))
                        {
                            File.Delete(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl");
                            string deleted = TemplatesBox.Text;
                            // Selection moves to the first entry, which loads that template,
                            // before the deleted name is removed from the list.
                            TemplatesBox.SelectedIndex = 0;
                            TemplatesBox.Items.Remove(deleted);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Deleting template error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Edit mode ends whether or not the deletion succeeded.
                        Editting(false);
                    }
                    ItsNewTemplate = false;
                }
            }
            else if (ChangesMade)
            {
                if (MessageBox.Show(tr.GetTranslation("Are you sure you want to cancell all changes?"), tr.GetTranslation("Question"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    try
                    {
                        // The reload runs while FormatBox is still enabled, so its TextChanged
                        // re-enables Save; Editting(false) in the finally block runs afterwards
                        // and disables it again.
                        using (StreamReader fs = new StreamReader(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl", Encoding.Default))
                        {
                            ForumRadioButton.Checked = Convert.ToBoolean(fs.ReadLine());
                            HTMLRadioButton.Checked = !ForumRadioButton.Checked;
                            FormatBox.Text = fs.ReadToEnd();
                            fs.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Reading template error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Editting(false);
                    }
                }
            }
            else
            {
                Editting(false);
            }
        }

        /// <summary>
        /// Overwrites the file named by the selector: first line True or False for forum or HTML
        /// tags, then the body exactly as typed. Edit mode ends even when writing fails, and in
        /// that case both flags stay set.
        /// </summary>
        private void SaveButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                using (StreamWriter fs = new StreamWriter(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl", false, Encoding.Default))
                {
                    // This layout is what TemplatesBox_SelectedItemChanged and the revert path in
                    // CancelEditButton_Click read back.
                    fs.WriteLine(ForumRadioButton.Checked.ToString());
                    fs.Write(FormatBox.Text);
                    fs.Close();
                }
                ItsNewTemplate = false;
                ChangesMade = false; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Saving template error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            Editting(false);
        }

        /// <summary>
        /// Deletes the template file at once after confirmation, with the default template
        /// protected. If the file is already gone nothing changes, and the name stays in the list.
        /// </summary>
        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            if (TemplatesBox.SelectedItem.ToString() != "Forum(default)")
            {
                if (MessageBox.Show(String.Format(tr.GetTranslation("Are you sure you want to delete this template ({0})?"), TemplatesBox.Text), tr.GetTranslation("Question"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        if (File.Exists(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl"))
                        {
                            File.Delete(Options.Instance.TemplatesDirectory + "\\" + TemplatesBox.Text + ".tpl");
                            string deleted = TemplatesBox.Text;
                            TemplatesBox.SelectedIndex = 0;
                            TemplatesBox.Items.Remove(deleted);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Deleting template error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(tr.GetTranslation("You are not allowed to delete this template"), tr.GetTranslation("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Asks for a name, creates name.tpl containing only the forum flag line True, then selects
        /// it and loads it. It then enters edit mode with ItsNewTemplate set, so that Cancel offers
        /// to delete the file. A blank name or a cancelled dialog does nothing.
        /// </summary>
        private void AddButton_Click(object sender, System.EventArgs e)
        {
            using (NewTemplateName frm = new NewTemplateName())
            {
                frm.TemplatesDirectory = Options.Instance.TemplatesDirectory;
                if (frm.ShowDialog() == DialogResult.OK && frm.NameBox.Text.Trim() != "")
                {
                    string nName = frm.NameBox.Text.Trim();
                    try
                    {
                        File.WriteAllText(Options.Instance.TemplatesDirectory + "\\" + nName + ".tpl", "True\n");

                        TemplatesBox.Items.Add(nName);
                        TemplatesBox.SelectedItem = nName;
                        // Loads the new template into the editor: Forum mode, empty body.
                        TemplatesBox_SelectedItemChanged(TemplatesBox, EventArgs.Empty);

                        Editting(true);
                        ItsNewTemplate = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Creating file error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Counts only changes made while editing, since programmatic loads happen while FormatBox
        /// is disabled.
        /// </summary>
        private void FormatBox_TextChanged(object sender, System.EventArgs e)
        {
            if (FormatBox.Enabled)
            {
                ChangesMade = true;
                SaveButton.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all fourteen color items. It wraps the selection in a color tag named by the
        /// item's text and reselects the original text inside the tags. The offset is the opening
        /// tag's length: forum [COLOR="Red"] is 10 + 3 = 13 characters, HTML &lt;font
        /// color="Red"&gt; is 15 + 3 = 18.
        /// </summary>
        private void ColorMenuItem1_Click(object sender, System.EventArgs e)
        {
            // Position and length are read before SelectedText is replaced, because the
            // replacement moves the caret to the end of the inserted text.
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 0;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[COLOR=\"" + (sender as ToolStripMenuItem).Text + "\"]" +
                    FormatBox.SelectedText + "[/COLOR]";
                OffSet = 10 + (sender as ToolStripMenuItem).Text.Length;
            }
            else
            {
                FormatBox.SelectedText = "<font color=\"" + (sender as ToolStripMenuItem).Text + "\">" +
                    FormatBox.SelectedText + "</font>";
                OffSet = 15 + (sender as ToolStripMenuItem).Text.Length;
            }

            // With nothing selected the caret lands between the tags, e.g. start 5 in forum mode
            // with Red gives a caret at 18.
            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// Shared by the seven size items, with the size taken from Tag. The offsets assume a
        /// one-character Tag: [SIZE="3"] is 10 characters and &lt;font size=3&gt; is 13.
        /// </summary>
        private void Size1MenuItem_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 10;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[SIZE=\"" + (sender as ToolStripMenuItem).Tag.ToString() + "\"]" +
                    FormatBox.SelectedText + "[/SIZE]";
            }
            else
            {
                FormatBox.SelectedText = "<font size=" + (sender as ToolStripMenuItem).Tag.ToString() + ">" +
                    FormatBox.SelectedText + "</font>";
                OffSet = 13;
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// Inserts a placeholder tag at the caret, replacing any selection; unlike the formatting
        /// buttons, these neither wrap text nor restore the selection.
        /// </summary>
        private void IMAGESBLOCKStartButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[IMAGESBLOCK]";
        }

        private void IMAGESBLOCKEndButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[/IMAGESBLOCK]";
        }

        private void IMAGELINKButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[IMAGELINK]";
        }

        private void THUMBLINKButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[THUMBLINK]";
        }

        /// <summary>
        /// The offset is the opening tag's length: [LEFT] is 6 characters and &lt;div
        /// align="left"&gt; is 18, written as 6 + 12.
        /// </summary>
        private void LeftButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 6;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[LEFT]" + FormatBox.SelectedText + "[/LEFT]";
            }
            else
            {
                FormatBox.SelectedText = "<div align=\"left\">" + FormatBox.SelectedText + "</div>";
                OffSet = 6 + 12;
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// [RIGHT] is 7 characters and &lt;div align="right"&gt; is 19, hence 7 + 12.
        /// </summary>
        private void RightButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 7;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[RIGHT]" + FormatBox.SelectedText + "[/RIGHT]";
            }
            else
            {
                FormatBox.SelectedText = "<div align=\"right\">" + FormatBox.SelectedText + "</div>";
                OffSet = 7 + 12;
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// [CENTER] and &lt;center&gt; are both 8 characters, so one offset serves both modes.
        /// </summary>
        private void CenterButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 8;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[CENTER]" + FormatBox.SelectedText + "[/CENTER]";
            }
            else
            {
                FormatBox.SelectedText = "<center>" + FormatBox.SelectedText + "</center>";
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// [B] and &lt;b&gt; are both 3 characters long, so the offset is the same in either mode;
        /// italic and underline below follow the same rule.
        /// </summary>
        private void BoldButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 3;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[B]" + FormatBox.SelectedText + "[/B]";
            }
            else
            {
                FormatBox.SelectedText = "<b>" + FormatBox.SelectedText + "</b>";
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        private void ItalicButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 3;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[I]" + FormatBox.SelectedText + "[/I]";
            }
            else
            {
                FormatBox.SelectedText = "<i>" + FormatBox.SelectedText + "</i>";
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        private void UnderlineButton_Click(object sender, System.EventArgs e)
        {
            int CurSelStart = FormatBox.SelectionStart;
            int CurSelLength = FormatBox.SelectionLength;
            int OffSet = 3;

            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[U]" + FormatBox.SelectedText + "[/U]";
            }
            else
            {
                FormatBox.SelectedText = "<u>" + FormatBox.SelectedText + "</u>";
            }

            FormatBox.Select(CurSelStart + OffSet, CurSelLength);
        }

        /// <summary>
        /// Uses the selection as the link target and leaves the link text empty; the selection is
        /// not restored, so the caret ends after the closing tag.
        /// </summary>
        private void URLButton_Click(object sender, System.EventArgs e)
        {
            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[URL=" + FormatBox.SelectedText + "][/URL]";
            }
            else
            {
                FormatBox.SelectedText = "<a href=\"" + FormatBox.SelectedText + "\" target=_blank></a>";
            }
        }

        /// <summary>
        /// Uses the selection as the image address; the HTML form has no closing tag.
        /// </summary>
        private void IMGButton_Click(object sender, System.EventArgs e)
        {
            if (ForumRadioButton.Checked)
            {
                FormatBox.SelectedText = "[IMG]" + FormatBox.SelectedText + "[/IMG]";
            }
            else
            {
                FormatBox.SelectedText = "<img src=\"" + FormatBox.SelectedText + "\" border=\"0\">";
            }
        }

        private void SetNameButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[SETNAME]";
        }

        private void FileNameButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[FILENAME]";
        }

        private void QuantityButton_Click(object sender, System.EventArgs e)
        {
            FormatBox.SelectedText = "[QUANTITY]";
        }

        /// <summary>
        /// Redraws on every paint, since the preview is drawn through CreateGraphics and nothing of
        /// it is kept between paints.
        /// </summary>
        private void SamplePreviewPanel_Paint(object sender, PaintEventArgs e)
        {
            DrawSampleText();
        }

        /// <summary>
        /// The trimmed copy feeds the preview and the test image, while OkSettingsButton_Click
        /// saves SampleBox's untrimmed text.
        /// </summary>
        private void SampleBox_TextChanged(object sender, System.EventArgs e)
        {
            mText = SampleBox.Text.Trim();
            DrawSampleText();
        }

        /// <summary>
        /// Makes two measurements. The labels report the text size on a 300 dpi bitmap, the same
        /// resolution TestButton_Click gives the test image. The preview draws straight onto
        /// SamplePreviewPanel with the font scaled three times and shifted by the scroll position.
        /// Any drawing error is shown in a message box.
        /// </summary>
        private void DrawSampleText()
        {
            try
            {

                 // Drawing goes straight onto the panel's surface, so the old picture has to be
                 // cleared before the new one is drawn.
                 Graphics DrawingArea = SamplePreviewPanel.CreateGraphics();
                //Format
                DrawingArea.PageUnit = GraphicsUnit.Pixel;
                if (UseAntiAliasBox.Checked)
                {
                    DrawingArea.TextRenderingHint = TextRenderingHint.AntiAlias;
                }
                DrawingArea.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Used only as a measuring surface; at 300 dpi a 12 pt font is 50 pixels per em
                // (12 × 300 / 72).
                Bitmap bmp = new Bitmap(10, 10, DrawingArea);
                bmp.SetResolution(300, 300);

                Graphics Test = Graphics.FromImage(bmp);
                Test.PageUnit = GraphicsUnit.Pixel;

                // MeasureString runs once per dimension, and both results are rounded to whole
                // pixels for the labels.
                double Width = Math.Round(Test.MeasureString(mText, mFont).Width);
                double Height = Math.Round(Test.MeasureString(mText, mFont).Height);
                TextWidthLabel.Text = String.Format(t_TextWidth, Width);
                TextHeightLabel.Text = String.Format(t_TextHeight, Height);

                //-------------------------------
                DrawingArea.Clear(SystemColors.Control);
                // Three times the point size stands in for the 300 dpi scale on screen; on a 96
                // dpi display that gives 288 dpi, close to it.
                Font newFont = new Font(mFont.FontFamily, mFont.Size * 3, mFont.Style);

                Width = Math.Round(DrawingArea.MeasureString(mText, newFont).Width);
                Height = Math.Round(DrawingArea.MeasureString(mText, newFont).Height);

                // The label's location plus the scroll offset is its position in the scrolled
                // content. It is moved only when that position differs from the text size, and it
                // is placed in client coordinates, e.g. width 400 with horizontal scroll 100 puts
                // it at x 300.
                if (PanelResizeLabel.Location.X + SamplePreviewPanel.HorizontalScroll.Value != Width ||
                    PanelResizeLabel.Location.Y + SamplePreviewPanel.VerticalScroll.Value != Height)
                {
                    PanelResizeLabel.Location = new Point(Convert.ToInt32(Width - SamplePreviewPanel.HorizontalScroll.Value), Convert.ToInt32(Height - SamplePreviewPanel.VerticalScroll.Value));
                }
               
                // Negative scroll offsets make the drawn text move with the panel's scrollbars.
                float LeftOffset = 0 - SamplePreviewPanel.HorizontalScroll.Value;
                float TopOffset = 0 - SamplePreviewPanel.VerticalScroll.Value;
                //------Draw Border-------------
                if (UseBorderBox.Checked)
                {
                    // Four copies shifted one pixel diagonally in the border color form the
                    // outline; the main text has to be drawn after them to sit on top.
                    DrawingArea.DrawString(mText, newFont, bBrush, LeftOffset + 1, TopOffset - 1);
                    DrawingArea.DrawString(mText, newFont, bBrush, LeftOffset + 1, TopOffset + 1);
                    DrawingArea.DrawString(mText, newFont, bBrush, LeftOffset - 1, TopOffset + 1);
                    DrawingArea.DrawString(mText, newFont, bBrush, LeftOffset - 1, TopOffset - 1);
                }
                //------Draw Text------------
                DrawingArea.DrawString(mText, newFont, mBrush, LeftOffset, TopOffset);

                bmp.Dispose();
                Test.Dispose();
                DrawingArea.Dispose();
                newFont.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Drawing sample text error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         }

        /// <summary>
        /// Redraws even when the dialog is cancelled; the chosen font reaches settings only on Ok.
        /// </summary>
        private void FontSelectButton_Click(object sender, System.EventArgs e)
        {
            FontSelectDialog.Font = mFont;
            if (FontSelectDialog.ShowDialog() == DialogResult.OK)
            {
                mFont = FontSelectDialog.Font;
            }
            DrawSampleText();
        }

        private void FontColorSelectButton_Click(object sender, System.EventArgs e)
        {
            FontColorDialog.Color = mColor;
            if (FontColorDialog.ShowDialog() == DialogResult.OK)
            {
                // A new brush is built from the chosen color because drawing uses mBrush, not
                // mColor; the border color dialog below does the same for bBrush.
                mColor = FontColorDialog.Color;
                mBrush = new SolidBrush(mColor);
            }
            DrawSampleText();
        }
       
        //Только цифры
		private void TopMarginBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Shared by all four offset boxes, which also have MaxLength 4, so offsets typed in
			// are at most 9999.
			if(!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
				e.Handled = true;
		}

        //Тест размещения текста на картинке
        private void TestButton_Click(object sender, System.EventArgs e)
        {
            // Draws the overlay onto the chosen image in memory, saves the result as TEST.jpg in
            // the program directory and opens it. The source file on disk is not changed.
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap img = new Bitmap(OpenFileDialog.FileName);
                // 300 dpi matches DrawSampleText's measuring bitmap, so pixel measurements here
                // agree with the estimate labels.
                img.SetResolution(300, 300);
                Graphics DrawingArea = Graphics.FromImage(img);
                try
                {
                    //Format
                    DrawingArea.PageUnit = GraphicsUnit.Pixel;
                    if (UseAntiAliasBox.Checked)
                    {
                        DrawingArea.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    }
                    DrawingArea.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    float width = DrawingArea.MeasureString(mText, mFont).Width;
                    float height = DrawingArea.MeasureString(mText, mFont).Height;

                    // Both coordinates default to 0 when their boxes are empty.
                    float sngX = 0;
                    float sngY = 0;
                    //измерения в пикселах
                    if (TopOffsetBox.Text != "")
                    {
                        // Top wins over Bottom and Left over Right. A bottom or right offset is
                        // measured from the far edge to the text's top-left corner, e.g. Bottom 50
                        // on a 600-pixel-high image puts the text's top at y 550, so the text
                        // extends below that point.
                        sngY = Int32.Parse(TopOffsetBox.Text);
                    }
                    else if (BottomOffsetBox.Text != "")
                    {
                        sngY = img.Height - Int32.Parse(BottomOffsetBox.Text);
                    }
                    if (LeftOffsetBox.Text != "")
                    {
                        sngX = Int32.Parse(LeftOffsetBox.Text);
                    }
                    else if (RightOffsetBox.Text != "")
                    {
                        sngX = img.Width - Int32.Parse(RightOffsetBox.Text);
                    }
                    //------Draw Border-------------
                    if (UseBorderBox.Checked)
                    {
                        DrawingArea.DrawString(mText, mFont, bBrush, sngX + 1, sngY - 1);
                        DrawingArea.DrawString(mText, mFont, bBrush, sngX + 1, sngY + 1);
                        DrawingArea.DrawString(mText, mFont, bBrush, sngX - 1, sngY + 1);
                        DrawingArea.DrawString(mText, mFont, bBrush, sngX - 1, sngY - 1);
                    }
                    //------Draw Text------------
                    DrawingArea.DrawString(mText, mFont, mBrush, sngX, sngY);

                    ImageCodecInfo myImageCodecInfo;
                    EncoderParameters myEncoderParameters;
                    EncoderParameter myEncoderParameter;

                    // Get an ImageCodecInfo object that represents the JPEG codec.
                    myImageCodecInfo = GetEncoderInfo("image/jpeg");

                    // Create an Encoder object based on the GUID 
                    // for the Quality parameter category.
                    System.Drawing.Imaging.Encoder myEncoder =
                        System.Drawing.Imaging.Encoder.Quality;

                    // Create an EncoderParameters object. 
                    // An EncoderParameters object has an array of EncoderParameter 
                    // objects. In this case, there is only one 
                    // EncoderParameter object in the array.
                    myEncoderParameters = new EncoderParameters(1);

                    // Save the image as a JPEG file with quality level 90.
                    myEncoderParameter = new EncoderParameter(myEncoder, 90L);
                    myEncoderParameters.Param[0] = myEncoderParameter;
                    // Overwrites any earlier TEST.jpg.
                    img.Save(Path.Combine(Options.Instance.ProgramDirectory, "TEST.jpg"), myImageCodecInfo, myEncoderParameters);

                    // Process.Start with a file path opens it in the program associated with .jpg
                    // files.
                    Process.Start(Path.Combine(Options.Instance.ProgramDirectory, "TEST.jpg"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Test error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The Graphics and the bitmap are released even after an error, which also
                    // frees the source file that new Bitmap keeps open.
                    DrawingArea.Dispose();
                    img.Dispose();
                }


            }
        }

        /// <summary>
        /// Linear search of the installed GDI+ encoders by MIME type; it returns null when none
        /// matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Top and Bottom, and likewise Left and Right, exclude each other: typing in one clears
        /// the other. The Focused check stops the cleared box's own TextChanged from clearing the
        /// box the user is typing in.
        /// </summary>
        private void TopOffsetBox_TextChanged(object sender, System.EventArgs e)
        {
            if (BottomOffsetBox.Text != "")
                if (!BottomOffsetBox.Focused)
                    BottomOffsetBox.Clear();
        }

        /// <summary>
        /// Same exclusion as above, from the Bottom side.
        /// </summary>
        private void BottomOffsetBox_TextChanged(object sender, System.EventArgs e)
        {
            if (TopOffsetBox.Text != "")
                if (!TopOffsetBox.Focused)
                    TopOffsetBox.Clear();
        }

        /// <summary>
        /// Same exclusion for the horizontal pair.
        /// </summary>
        private void LeftOffsetBox_TextChanged(object sender, System.EventArgs e)
        {
            if (RightOffsetBox.Text != "")
                if (!RightOffsetBox.Focused)
                    RightOffsetBox.Clear();
        }

        private void RightOffsetBox_TextChanged(object sender, System.EventArgs e)
        {
            if (LeftOffsetBox.Text != "")
                if (!LeftOffsetBox.Focused)
                    LeftOffsetBox.Clear();
        }

        private void BorderColorButton_Click(object sender, System.EventArgs e)
        {
            FontColorDialog.Color = bColor;
            if (FontColorDialog.ShowDialog() == DialogResult.OK)
            {
                bColor = FontColorDialog.Color;
                // Only the border brush changes here; it is used only when UseBorderBox is
                // checked.
                bBrush = new SolidBrush(bColor);
            }
            DrawSampleText();
        }

        private void UseBorderBox_CheckedChanged(object sender, System.EventArgs e)
        {
            DrawSampleText();
        }

        private void UseAntiAliasBox_CheckedChanged(object sender, System.EventArgs e)
        {
            DrawSampleText();
        }
        #region RSS
        /// <summary>
        /// Adds a row from the NewFeed dialog in the column order name, thread ID, FTP path, which
        /// is the order OkSettingsButton_Click reads back.
        /// </summary>
        private void AddNewMenuItem_Click(object sender, System.EventArgs e)
        {
            using (NewFeed NF = new NewFeed())
            {
                if (NF.ShowDialog() == DialogResult.OK)
                {
                    FeedsList.Items.Add(new ListViewItem(new string[3] { NF.FeedNameBox.Text, NF.ThreadIDBox.Text, NF.FtpPathBox.Text }));
                }
            }
        }

        /// <summary>
        /// Edits in place, and only when exactly one row is selected.
        /// </summary>
        private void EditMenuItem_Click(object sender, System.EventArgs e)
        {
            if (FeedsList.SelectedItems.Count == 1)
            {
                using (NewFeed NF = new NewFeed())
                {
                    NF.Text = "Edit selected feed";
                    NF.FeedNameBox.Text = FeedsList.SelectedItems[0].Text;
                    NF.ThreadIDBox.Text = FeedsList.SelectedItems[0].SubItems[1].Text;
                    NF.FtpPathBox.Text = FeedsList.SelectedItems[0].SubItems[2].Text;
                    if (NF.ShowDialog() == DialogResult.OK)
                    {
                        FeedsList.SelectedItems[0].Text = NF.FeedNameBox.Text;
                        FeedsList.SelectedItems[0].SubItems[1].Text = NF.ThreadIDBox.Text;
                        FeedsList.SelectedItems[0].SubItems[2].Text = NF.FtpPathBox.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Removes all selected rows, then selects the row now at the first removed index, or the
        /// last row if that index is past the end. E.g. five rows with 2 and 3 selected leave three
        /// rows and select index 2, and deleting the last of five rows selects index 3.
        /// </summary>
        private void DeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            if (FeedsList.SelectedItems.Count == 0)
            {
                return;
            }
            // Read before removal, while the item still belongs to the list.
            int SelectedIndex = FeedsList.SelectedItems[0].Index;
            foreach (ListViewItem lvi in FeedsList.SelectedItems)
            {
                FeedsList.Items.Remove(lvi);
            }
            if (FeedsList.Items.Count != 0)
            {
                if (SelectedIndex == FeedsList.Items.Count)
                {
                    FeedsList.Items[SelectedIndex - 1].Selected = true;
                }
                else
                {
                    FeedsList.Items[SelectedIndex].Selected = true;
                }

            }
        }

        /// <summary>
        /// Clears only the ListView; Options change only on Ok.
        /// </summary>
        private void ClearMenuItem_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FeedsList.Items.Clear();
            }
        }

        /// <summary>
        /// Opens NewFeed with the selected row's values and adds the result as a new row, leaving
        /// the original row as it is.
        /// </summary>
        private void AddLikeMenuItem_Click(object sender, System.EventArgs e)
        {
            if (FeedsList.SelectedItems.Count == 1)
            {
                using (NewFeed NF = new NewFeed())
                {
                    NF.FeedNameBox.Text = FeedsList.SelectedItems[0].Text;
                    NF.ThreadIDBox.Text = FeedsList.SelectedItems[0].SubItems[1].Text;
                    NF.FtpPathBox.Text = FeedsList.SelectedItems[0].SubItems[2].Text;
                    if (NF.ShowDialog() == DialogResult.OK)
                    {
                        FeedsList.Items.Add(new ListViewItem(new string[3] { NF.FeedNameBox.Text, NF.ThreadIDBox.Text, NF.FtpPathBox.Text }));
                    }
                }
            }
        }

        /// <summary>
        /// Delete removes the selection the same way DeleteMenuItem_Click does. Ctrl+Up and
        /// Ctrl+Down shift the selection by moving the single neighbouring row to the other side of
        /// it.
        /// </summary>
        private void FeedsList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (FeedsList.SelectedItems.Count != 0)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    int SelectedIndex = FeedsList.SelectedItems[0].Index;
                    foreach (ListViewItem lvi in FeedsList.SelectedItems)
                    {
                        FeedsList.Items.Remove(lvi);
                    }
                    if (FeedsList.Items.Count != 0)
                    {
                        //Возможно выбрано несколько строк, поэтому выбираем строку после первой в выборке, или пред. если первая в конце.
                        if (SelectedIndex == FeedsList.Items.Count)
                        {
                            FeedsList.Items[SelectedIndex - 1].Selected = true;
                        }
                        else
                        {
                            FeedsList.Items[SelectedIndex].Selected = true;
                        }

                    }
                }
                else if (e.KeyCode == Keys.Up && e.Control)
                {
                    // E.g. with rows 2 and 3 selected, row 1 is removed and reinserted at 2 + 1 =
                    // 3, so the selection now sits at 1 and 2. Nothing happens when the selection
                    // starts at row 0.
                    int CurSelIndex = FeedsList.SelectedItems[0].Index;
                    if (CurSelIndex != 0)
                    {
                        ListViewItem lvi = FeedsList.Items[CurSelIndex - 1];
                        FeedsList.Items.Remove(lvi);
                        FeedsList.Items.Insert(CurSelIndex + (FeedsList.SelectedItems.Count - 1), lvi);
                    }
                }
                else if (e.KeyCode == Keys.Down && e.Control)
                {
                    // E.g. with rows 2 and 3 selected, row 4 is removed and reinserted at 3 − 1 =
                    // 2, so the selection moves to 3 and 4. Nothing happens when it ends at the
                    // last row.
                    int CurSelIndex = FeedsList.SelectedItems[FeedsList.SelectedItems.Count - 1].Index;
                    if (CurSelIndex != FeedsList.Items.Count - 1)
                    {
                        ListViewItem lvi = FeedsList.Items[CurSelIndex + 1];
                        FeedsList.Items.Remove(lvi);
                        FeedsList.Items.Insert(CurSelIndex - (FeedsList.SelectedItems.Count - 1), lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Same editing as EditMenuItem_Click, started by a left-button double-click.
        /// </summary>
        private void FeedsList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && FeedsList.SelectedItems.Count == 1)
            {
                using (NewFeed NF = new NewFeed())
                {
                    NF.Text = "Edit selected feed";
                    NF.FeedNameBox.Text = FeedsList.SelectedItems[0].Text;
                    NF.ThreadIDBox.Text = FeedsList.SelectedItems[0].SubItems[1].Text;
                    NF.FtpPathBox.Text = FeedsList.SelectedItems[0].SubItems[2].Text;
                    if (NF.ShowDialog() == DialogResult.OK)
                    {
                        FeedsList.SelectedItems[0].Text = NF.FeedNameBox.Text;
                        FeedsList.SelectedItems[0].SubItems[1].Text = NF.ThreadIDBox.Text;
                        FeedsList.SelectedItems[0].SubItems[2].Text = NF.FtpPathBox.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Blank tag names fall back to channel, item and title when a box is validated;
        /// OkSettingsButton_Click also trims surrounding spaces.
        /// </summary>
        private void ParentBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ParentBox.Text.Trim() == "")
            {
                ParentBox.Text = "channel";
            }
        }

        private void ItemsBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ItemsBox.Text.Trim() == "")
            {
                ItemsBox.Text = "item";
            }
        }

        private void TitleBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (TitleBox.Text.Trim() == "")
            {
                TitleBox.Text = "title";
            }
        }
        #endregion RSS

        /// <summary>
        /// Replaces designer texts with translations from tr; the constructor calls it only for a
        /// language other than Internal. The size-label format strings are translated too, and
        /// DrawSampleText fills {0} in them, so a translation without {0} shows no number.
        /// </summary>
        private void Translate(string Language)
        {
            Text = tr.GetTranslation("Output Settings");

            //Template page
            TemplatesPage.Text = tr.GetTranslation("Template");
            AddonGroupBox.Text = tr.GetTranslation("Addon");
            QuantityLabel.Text = tr.GetTranslation("# - The quantity of links in a set");
            FormattingGroupBox.Text = tr.GetTranslation("Formatting");

            //Upload page
            UploadingPage.Text = tr.GetTranslation("Hosting default settings");

            //Text on images
            TextOnImagesPage.Text = tr.GetTranslation("Text on images settings");
            WriteTextGroupBox.Text = tr.GetTranslation("Write the following text on each uploaded image:");
            FontSelectButton.Text = tr.GetTranslation("Select Font");
            ColorSelectButton.Text = tr.GetTranslation("Font Color");
            BorderColorButton.Text = tr.GetTranslation("Border Color");
            TestButton.Text = tr.GetTranslation("Test");
            UseBorderBox.Text = tr.GetTranslation("Draw border");
            UseAntiAliasBox.Text = tr.GetTranslation("Use antialias");
            OffsetsGroupBox.Text = tr.GetTranslation("Offsets to the top left corner of your text:");
            PixelsLabel.Text = tr.GetTranslation("(in pixels)");
            TopLabel.Text = tr.GetTranslation("Top");
            BottomLabel.Text = tr.GetTranslation("Bottom");
            LeftLabel.Text = tr.GetTranslation("Left");
            RightLabel.Text = tr.GetTranslation("Right");
            t_TextWidth = tr.GetTranslation("Estimated text width = {0} pixels");
            t_TextHeight = tr.GetTranslation("Estimated text height = {0} pixels");

            //Group buttons
            OkSettingsButton.Text = tr.GetTranslation("Ok");
            CancelSettingsButton.Text = tr.GetTranslation("Cancel");
        }

        /// <summary>
        /// Inserts the arrangement tag with a sample count of 1 for the user to edit.
        /// </summary>
        private void numberOfSpacesBetweenImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormatBox.SelectedText = "[NUMBEROFSPACESBETWEEN]1[/NUMBEROFSPACESBETWEEN]";
        }

        private void imagesPerRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 0 is the value the menu text describes as unlimited images per row.
            FormatBox.SelectedText = "[IMAGESPERROW]0[/IMAGESPERROW]";
        }

        private void insertTextAfterXImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sample threshold of 10 images and placeholder text, both meant to be edited in the
            // template.
            FormatBox.SelectedText = "[INSERTAFTER=10]Your text here[/INSERTAFTER]";
        }

        private void insertTextAfterEachXImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormatBox.SelectedText = "[INSERTAFTEREACH=10]Your text here[/INSERTAFTEREACH]";
        }

        /// <summary>
        /// ForumRadioButton has no handler of its own; switching between the pair always changes
        /// HTMLRadioButton, so this one handler sees every switch while editing.
        /// </summary>
        private void HTMLRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (FormatBox.Enabled)
            {
                ChangesMade = true;
                SaveButton.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. The tab pages and SettingsList items are
        /// added in the same order (Connection, Uploading, Miscellaneous, Templates, Text on
        /// images, Language, RSS), and ConnectionButton starts highlighted to match tab 0, which
        /// the index sync relies on. The built-in Internal language row, the numeric ranges, the
        /// offset MaxLength and the Ok and Cancel DialogResults are also set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListViewItem listViewItem1 = new ListViewItem(new string[] { "Internal", "English", "---", "Current" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsWindow));
            SettingsTabControl = new TabControl();
            ConnectionPage = new TabPage();
            AuthenticationGroupBox = new GroupBox();
            UseAuthenticationCheckBox = new CheckBox();
            PasswordLabel = new Label();
            LoginLabel = new Label();
            PasswordBox = new TextBox();
            LoginBox = new TextBox();
            ProxyGroupBox = new GroupBox();
            UseProxyCheckBox = new CheckBox();
            ProxyPortLabel = new Label();
            ProxyHostBox = new TextBox();
            ProxyHostLabel = new Label();
            ProxyPortBox = new TextBox();
            ProxyPasswordLabel = new Label();
            ProxyLoginBox = new TextBox();
            ProxyLoginLabel = new Label();
            ProxyPasswordBox = new TextBox();
            UploadingPage = new TabPage();
            UploadingGroupBox = new GroupBox();
            TimeOutGroupBox = new GroupBox();
            ImageUploadTOBox = new NumericUpDown();
            ImageUploadTOLabel = new Label();
            PauseBetweenRetriesBox = new NumericUpDown();
            ConcurrentUploadsLabel = new Label();
            MaximumRetriesBox = new NumericUpDown();
            MaximumRetryLabel = new Label();
            ConcurentUploadsBox = new NumericUpDown();
            PauseRetryLabel = new Label();
            MiscPage = new TabPage();
            MiscellaneousGroupBox = new GroupBox();
            SortLinksAlphabeticalBox = new CheckBox();
            ReverseLinksOrderBox = new CheckBox();
            ReverseSetsOrderBox = new CheckBox();
            AutoShowUploadedLinksBox = new CheckBox();
            label26 = new Label();
            UpdatePluginsLinkBox = new TextBox();
            MaximumGlobalRetriesBox = new NumericUpDown();
            label21 = new Label();
            RememberSizeAndPosCheckBox = new CheckBox();
            ConfirmExitCheckBox = new CheckBox();
            StartupGroupBox = new GroupBox();
            CheckForUpdateCheckBox = new CheckBox();
            ResumeUploadCheckBox = new CheckBox();
            StartMinimizedCheckBox = new CheckBox();
            StartWithWindowsCheckBox = new CheckBox();
            TemplatesPage = new TabPage();
            AddonGroupBox = new GroupBox();
            SetnameTemplateTextBox = new TextBox();
            label2 = new Label();
            label1 = new Label();
            QuantityLabel = new Label();
            FormattingGroupBox = new GroupBox();
            EditToolStrip = new ToolStrip();
            IMAGEBLOCKStartButton = new ToolStripButton();
            IMAGEBLOCKEndButton = new ToolStripButton();
            IMAGELINKButton = new ToolStripButton();
            THUMBLINKButton = new ToolStripButton();
            SetNameButton = new ToolStripButton();
            FileNameButton = new ToolStripButton();
            QuantityButton = new ToolStripButton();
            BoldButton = new ToolStripButton();
            ItalicButton = new ToolStripButton();
            UnderlineButton = new ToolStripButton();
            LeftButton = new ToolStripButton();
            CenterButton = new ToolStripButton();
            RightButton = new ToolStripButton();
            FontSizeButton = new ToolStripDropDownButton();
            Size1Button = new ToolStripMenuItem();
            Size2Button = new ToolStripMenuItem();
            Size3Button = new ToolStripMenuItem();
            Size4Button = new ToolStripMenuItem();
            Size5Button = new ToolStripMenuItem();
            Size6Button = new ToolStripMenuItem();
            Size7Button = new ToolStripMenuItem();
            TextColorButton = new ToolStripDropDownButton();
            ColorItem1 = new ToolStripMenuItem();
            ColorItem2 = new ToolStripMenuItem();
            ColorItem3 = new ToolStripMenuItem();
            ColorItem4 = new ToolStripMenuItem();
            ColorItem5 = new ToolStripMenuItem();
            ColorItem6 = new ToolStripMenuItem();
            ColorItem7 = new ToolStripMenuItem();
            ColorItem8 = new ToolStripMenuItem();
            ColorItem9 = new ToolStripMenuItem();
            ColorItem10 = new ToolStripMenuItem();
            ColorItem11 = new ToolStripMenuItem();
            ColorItem12 = new ToolStripMenuItem();
            ColorItem13 = new ToolStripMenuItem();
            ColorItem14 = new ToolStripMenuItem();
            toolStripDropDownButton1 = new ToolStripDropDownButton();
            numberOfSpacesBetweenImagesToolStripMenuItem = new ToolStripMenuItem();
            imagesPerRowToolStripMenuItem = new ToolStripMenuItem();
            insertTextAfterXImagesToolStripMenuItem = new ToolStripMenuItem();
            insertTextAfterEachXImagesToolStripMenuItem = new ToolStripMenuItem();
            URLButton = new ToolStripButton();
            IMGButton = new ToolStripButton();
            HTMLRadioButton = new RadioButton();
            ForumRadioButton = new RadioButton();
            TemplatesBox = new DomainUpDown();
            ClearButton = new Button();
            CancelEditButton = new Button();
            SaveButton = new Button();
            DeleteButton = new Button();
            AddButton = new Button();
            EditButton = new Button();
            panel1 = new Panel();
            FormatBox = new RichTextBox();
            TextOnImagesPage = new TabPage();
            WriteTextGroupBox = new GroupBox();
            BorderColorButton = new Button();
            TestButton = new Button();
            UseAntiAliasBox = new CheckBox();
            UseBorderBox = new CheckBox();
            TextWidthLabel = new Label();
            OffsetsGroupBox = new GroupBox();
            TopOffsetBox = new TextBox();
            RightOffsetBox = new TextBox();
            BottomOffsetBox = new TextBox();
            LeftOffsetBox = new TextBox();
            PixelsLabel = new Label();
            TopLabel = new Label();
            RightLabel = new Label();
            LeftLabel = new Label();
            BottomLabel = new Label();
            SampleBoxPanel = new Panel();
            SampleBox = new RichTextBox();
            SamplePreviewPanel = new Panel();
            PanelResizeLabel = new Label();
            ColorSelectButton = new Button();
            FontSelectButton = new Button();
            TextHeightLabel = new Label();
            LanguagePage = new TabPage();
            LanguagesList = new ListView();
            FileColumn = new ColumnHeader();
            LanguageColumn = new ColumnHeader();
            AuthorColumn = new ColumnHeader();
            VersionColumn = new ColumnHeader();
            RSSPage = new TabPage();
            RSSTagsGroupBox = new GroupBox();
            TitleBox = new TextBox();
            ItemsBox = new TextBox();
            ParentBox = new TextBox();
            TitleLabel = new Label();
            ItemsLabel = new Label();
            ParentLabel = new Label();
            FtpGroupBox = new GroupBox();
            FtpPasswordLabel = new Label();
            FtpPasswordBox = new TextBox();
            FtpLoginLabel = new Label();
            FtpLoginBox = new TextBox();
            FeedsGroupBox = new GroupBox();
            FeedsList = new ListView();
            FeedNameColumn = new ColumnHeader();
            ThreadIdColumn = new ColumnHeader();
            PathColumn = new ColumnHeader();
            FeedsContextMenu = new ContextMenuStrip(components);
            AddNewMenuItem = new ToolStripMenuItem();
            AddLikeMenuItem = new ToolStripMenuItem();
            EditMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            DeleteMenuItem = new ToolStripMenuItem();
            ClearMenuItem = new ToolStripMenuItem();
            SettingsList = new ToolStrip();
            ConnectionButton = new ToolStripLabel();
            UploadingButton = new ToolStripLabel();
            MiscButton = new ToolStripLabel();
            TemplatesButton = new ToolStripLabel();
            TextOnImagesButton = new ToolStripLabel();
            LanguageButton = new ToolStripLabel();
            RSSButton = new ToolStripLabel();
            panel2 = new Panel();
            CancelSettingsButton = new Button();
            OkSettingsButton = new Button();
            toolStripButton1 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            toolStripButton5 = new ToolStripButton();
            FontSelectDialog = new FontDialog();
            OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            FontColorDialog = new ColorDialog();
            label4 = new Label();
            textBox1 = new TextBox();
            groupBox1 = new GroupBox();
            label3 = new Label();
            UserAgentBox = new TextBox();
            SettingsTabControl.SuspendLayout();
            ConnectionPage.SuspendLayout();
            AuthenticationGroupBox.SuspendLayout();
            ProxyGroupBox.SuspendLayout();
            UploadingPage.SuspendLayout();
            UploadingGroupBox.SuspendLayout();
            TimeOutGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ImageUploadTOBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PauseBetweenRetriesBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MaximumRetriesBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ConcurentUploadsBox)).BeginInit();
            MiscPage.SuspendLayout();
            MiscellaneousGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MaximumGlobalRetriesBox)).BeginInit();
            StartupGroupBox.SuspendLayout();
            TemplatesPage.SuspendLayout();
            AddonGroupBox.SuspendLayout();
            FormattingGroupBox.SuspendLayout();
            EditToolStrip.SuspendLayout();
            panel1.SuspendLayout();
            TextOnImagesPage.SuspendLayout();
            WriteTextGroupBox.SuspendLayout();
            OffsetsGroupBox.SuspendLayout();
            SampleBoxPanel.SuspendLayout();
            SamplePreviewPanel.SuspendLayout();
            LanguagePage.SuspendLayout();
            RSSPage.SuspendLayout();
            RSSTagsGroupBox.SuspendLayout();
            FtpGroupBox.SuspendLayout();
            FeedsGroupBox.SuspendLayout();
            FeedsContextMenu.SuspendLayout();
            SettingsList.SuspendLayout();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // SettingsTabControl
            //
            SettingsTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SettingsTabControl.Controls.Add(ConnectionPage);
            SettingsTabControl.Controls.Add(UploadingPage);
            SettingsTabControl.Controls.Add(MiscPage);
            SettingsTabControl.Controls.Add(TemplatesPage);
            SettingsTabControl.Controls.Add(TextOnImagesPage);
            SettingsTabControl.Controls.Add(LanguagePage);
            SettingsTabControl.Controls.Add(RSSPage);
            SettingsTabControl.ItemSize = new Size(10, 20);
            SettingsTabControl.Location = new Point(135, 0);
            SettingsTabControl.Margin = new Padding(0);
            SettingsTabControl.Name = "SettingsTabControl";
            SettingsTabControl.Padding = new Point(10, 3);
            SettingsTabControl.RightToLeft = RightToLeft.No;
            SettingsTabControl.SelectedIndex = 0;
            SettingsTabControl.Size = new Size(584, 425);
            SettingsTabControl.TabIndex = 0;
            SettingsTabControl.Selected += new TabControlEventHandler(SettingsTabControl_Selected);
            //
            // ConnectionPage
            //
            ConnectionPage.Controls.Add(groupBox1);
            ConnectionPage.Controls.Add(AuthenticationGroupBox);
            ConnectionPage.Controls.Add(ProxyGroupBox);
            ConnectionPage.Location = new Point(4, 24);
            ConnectionPage.Name = "ConnectionPage";
            ConnectionPage.Padding = new Padding(3);
            ConnectionPage.Size = new Size(576, 397);
            ConnectionPage.TabIndex = 0;
            ConnectionPage.Text = "Connection";
            ConnectionPage.UseVisualStyleBackColor = true;
            //
            // AuthenticationGroupBox
            //
            AuthenticationGroupBox.Controls.Add(UseAuthenticationCheckBox);
            AuthenticationGroupBox.Controls.Add(PasswordLabel);
            AuthenticationGroupBox.Controls.Add(LoginLabel);
            AuthenticationGroupBox.Controls.Add(PasswordBox);
            AuthenticationGroupBox.Controls.Add(LoginBox);
            AuthenticationGroupBox.Location = new Point(6, 122);
            AuthenticationGroupBox.Name = "AuthenticationGroupBox";
            AuthenticationGroupBox.Size = new Size(565, 82);
            AuthenticationGroupBox.TabIndex = 8;
            AuthenticationGroupBox.TabStop = false;
            AuthenticationGroupBox.Text = "Authentication:";
            //
            // UseAuthenticationCheckBox
            //
            UseAuthenticationCheckBox.AutoSize = true;
            UseAuthenticationCheckBox.FlatStyle = FlatStyle.Flat;
            UseAuthenticationCheckBox.Location = new Point(9, 17);
            UseAuthenticationCheckBox.Name = "UseAuthenticationCheckBox";
            UseAuthenticationCheckBox.Size = new Size(187, 17);
            UseAuthenticationCheckBox.TabIndex = 0;
            UseAuthenticationCheckBox.Text = "Use login/password authentication";
            UseAuthenticationCheckBox.UseVisualStyleBackColor = true;
            UseAuthenticationCheckBox.CheckedChanged += new EventHandler(UseAuthenticationCheckBox_CheckedChanged);
            //
            // PasswordLabel
            //
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new Point(306, 45);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Size = new Size(56, 13);
            PasswordLabel.TabIndex = 14;
            PasswordLabel.Text = "Password:";
            //
            // LoginLabel
            //
            LoginLabel.AutoSize = true;
            LoginLabel.Location = new Point(6, 45);
            LoginLabel.Name = "LoginLabel";
            LoginLabel.Size = new Size(36, 13);
            LoginLabel.TabIndex = 13;
            LoginLabel.Text = "Login:";
            //
            // PasswordBox
            //
            PasswordBox.BorderStyle = BorderStyle.FixedSingle;
            PasswordBox.Location = new Point(370, 43);
            PasswordBox.Name = "PasswordBox";
            PasswordBox.PasswordChar = '*';
            PasswordBox.Size = new Size(157, 20);
            PasswordBox.TabIndex = 2;
            //
            // LoginBox
            //
            LoginBox.BorderStyle = BorderStyle.FixedSingle;
            LoginBox.Location = new Point(48, 43);
            LoginBox.Name = "LoginBox";
            LoginBox.Size = new Size(156, 20);
            LoginBox.TabIndex = 1;
            //
            // ProxyGroupBox
            //
            ProxyGroupBox.Controls.Add(UseProxyCheckBox);
            ProxyGroupBox.Controls.Add(ProxyPortLabel);
            ProxyGroupBox.Controls.Add(ProxyHostBox);
            ProxyGroupBox.Controls.Add(ProxyHostLabel);
            ProxyGroupBox.Controls.Add(ProxyPortBox);
            ProxyGroupBox.Controls.Add(ProxyPasswordLabel);
            ProxyGroupBox.Controls.Add(ProxyLoginBox);
            ProxyGroupBox.Controls.Add(ProxyLoginLabel);
            ProxyGroupBox.Controls.Add(ProxyPasswordBox);
            ProxyGroupBox.Location = new Point(6, 6);
            ProxyGroupBox.Name = "ProxyGroupBox";
            ProxyGroupBox.Size = new Size(565, 110);
            ProxyGroupBox.TabIndex = 7;
            ProxyGroupBox.TabStop = false;
            ProxyGroupBox.Text = "Proxy server:";
            //
            // UseProxyCheckBox
            //
            UseProxyCheckBox.AutoSize = true;
            UseProxyCheckBox.FlatStyle = FlatStyle.Flat;
            UseProxyCheckBox.Location = new Point(9, 17);
            UseProxyCheckBox.Name = "UseProxyCheckBox";
            UseProxyCheckBox.Size = new Size(102, 17);
            UseProxyCheckBox.TabIndex = 6;
            UseProxyCheckBox.Text = "Use proxy server";
            UseProxyCheckBox.UseVisualStyleBackColor = true;
            UseProxyCheckBox.CheckedChanged += new EventHandler(UseProxyCheckBox_CheckedChanged);
            //
            // ProxyPortLabel
            //
            ProxyPortLabel.AutoSize = true;
            ProxyPortLabel.Location = new Point(6, 74);
            ProxyPortLabel.Name = "ProxyPortLabel";
            ProxyPortLabel.Size = new Size(29, 13);
            ProxyPortLabel.TabIndex = 18;
            ProxyPortLabel.Text = "Port:";
            //
            // ProxyHostBox
            //
            ProxyHostBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyHostBox.Location = new Point(47, 45);
            ProxyHostBox.Name = "ProxyHostBox";
            ProxyHostBox.Size = new Size(157, 20);
            ProxyHostBox.TabIndex = 7;
            //
            // ProxyHostLabel
            //
            ProxyHostLabel.AutoSize = true;
            ProxyHostLabel.Location = new Point(6, 47);
            ProxyHostLabel.Name = "ProxyHostLabel";
            ProxyHostLabel.Size = new Size(32, 13);
            ProxyHostLabel.TabIndex = 17;
            ProxyHostLabel.Text = "Host:";
            //
            // ProxyPortBox
            //
            ProxyPortBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyPortBox.Location = new Point(47, 72);
            ProxyPortBox.Name = "ProxyPortBox";
            ProxyPortBox.Size = new Size(157, 20);
            ProxyPortBox.TabIndex = 8;
            ProxyPortBox.KeyPress += new KeyPressEventHandler(ProxyPortBox_KeyPress);
            //
            // ProxyPasswordLabel
            //
            ProxyPasswordLabel.AutoSize = true;
            ProxyPasswordLabel.Location = new Point(306, 74);
            ProxyPasswordLabel.Name = "ProxyPasswordLabel";
            ProxyPasswordLabel.Size = new Size(56, 13);
            ProxyPasswordLabel.TabIndex = 14;
            ProxyPasswordLabel.Text = "Password:";
            //
            // ProxyLoginBox
            //
            ProxyLoginBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyLoginBox.Location = new Point(370, 45);
            ProxyLoginBox.Name = "ProxyLoginBox";
            ProxyLoginBox.Size = new Size(157, 20);
            ProxyLoginBox.TabIndex = 0;
            //
            // ProxyLoginLabel
            //
            ProxyLoginLabel.AutoSize = true;
            ProxyLoginLabel.Location = new Point(306, 47);
            ProxyLoginLabel.Name = "ProxyLoginLabel";
            ProxyLoginLabel.Size = new Size(36, 13);
            ProxyLoginLabel.TabIndex = 13;
            ProxyLoginLabel.Text = "Login:";
            //
            // ProxyPasswordBox
            //
            ProxyPasswordBox.BorderStyle = BorderStyle.FixedSingle;
            ProxyPasswordBox.Location = new Point(370, 72);
            ProxyPasswordBox.Name = "ProxyPasswordBox";
            ProxyPasswordBox.PasswordChar = '*';
            ProxyPasswordBox.Size = new Size(157, 20);
            ProxyPasswordBox.TabIndex = 1;
            //
            // UploadingPage
            //
            UploadingPage.Controls.Add(UploadingGroupBox);
            UploadingPage.Location = new Point(4, 24);
            UploadingPage.Name = "UploadingPage";
            UploadingPage.Size = new Size(576, 397);
            UploadingPage.TabIndex = 5;
            UploadingPage.Text = "Uploading";
            UploadingPage.UseVisualStyleBackColor = true;
            //
            // UploadingGroupBox
            //
            UploadingGroupBox.Controls.Add(TimeOutGroupBox);
            UploadingGroupBox.Controls.Add(PauseBetweenRetriesBox);
            UploadingGroupBox.Controls.Add(ConcurrentUploadsLabel);
            UploadingGroupBox.Controls.Add(MaximumRetriesBox);
            UploadingGroupBox.Controls.Add(MaximumRetryLabel);
            UploadingGroupBox.Controls.Add(ConcurentUploadsBox);
            UploadingGroupBox.Controls.Add(PauseRetryLabel);
            UploadingGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            UploadingGroupBox.ForeColor = SystemColors.ControlText;
            UploadingGroupBox.Location = new Point(6, 6);
            UploadingGroupBox.Name = "UploadingGroupBox";
            UploadingGroupBox.Size = new Size(565, 123);
            UploadingGroupBox.TabIndex = 21;
            UploadingGroupBox.TabStop = false;
            UploadingGroupBox.Text = "Image uploading:";
            //
            // TimeOutGroupBox
            //
            TimeOutGroupBox.Controls.Add(ImageUploadTOBox);
            TimeOutGroupBox.Controls.Add(ImageUploadTOLabel);
            TimeOutGroupBox.Location = new Point(302, 24);
            TimeOutGroupBox.Name = "TimeOutGroupBox";
            TimeOutGroupBox.Size = new Size(249, 75);
            TimeOutGroupBox.TabIndex = 23;
            TimeOutGroupBox.TabStop = false;
            TimeOutGroupBox.Text = "Timeout interval (in seconds):";
            //
            // ImageUploadTOBox
            //
            ImageUploadTOBox.BorderStyle = BorderStyle.FixedSingle;
            ImageUploadTOBox.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            ImageUploadTOBox.Location = new Point(183, 29);
            ImageUploadTOBox.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            ImageUploadTOBox.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            ImageUploadTOBox.Name = "ImageUploadTOBox";
            ImageUploadTOBox.Size = new Size(50, 20);
            ImageUploadTOBox.TabIndex = 15;
            ImageUploadTOBox.Value = new decimal(new int[] { 500, 0, 0, 0 });
            //
            // ImageUploadTOLabel
            //
            ImageUploadTOLabel.AutoSize = true;
            ImageUploadTOLabel.Location = new Point(6, 31);
            ImageUploadTOLabel.Name = "ImageUploadTOLabel";
            ImageUploadTOLabel.Size = new Size(111, 13);
            ImageUploadTOLabel.TabIndex = 13;
            ImageUploadTOLabel.Text = "Image upload timeout:";
            //
            // PauseBetweenRetriesBox
            //
            PauseBetweenRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            PauseBetweenRetriesBox.Location = new Point(187, 84);
            PauseBetweenRetriesBox.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            PauseBetweenRetriesBox.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            PauseBetweenRetriesBox.Name = "PauseBetweenRetriesBox";
            PauseBetweenRetriesBox.Size = new Size(50, 20);
            PauseBetweenRetriesBox.TabIndex = 26;
            PauseBetweenRetriesBox.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // ConcurrentUploadsLabel
            //
            ConcurrentUploadsLabel.AutoSize = true;
            ConcurrentUploadsLabel.Location = new Point(6, 24);
            ConcurrentUploadsLabel.Name = "ConcurrentUploadsLabel";
            ConcurrentUploadsLabel.Size = new Size(133, 13);
            ConcurrentUploadsLabel.TabIndex = 27;
            ConcurrentUploadsLabel.Text = "Concurrent image uploads:";
            //
            // MaximumRetriesBox
            //
            MaximumRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            MaximumRetriesBox.Location = new Point(187, 53);
            MaximumRetriesBox.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            MaximumRetriesBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            MaximumRetriesBox.Name = "MaximumRetriesBox";
            MaximumRetriesBox.Size = new Size(50, 20);
            MaximumRetriesBox.TabIndex = 25;
            MaximumRetriesBox.Value = new decimal(new int[] { 20, 0, 0, 0 });
            //
            // MaximumRetryLabel
            //
            MaximumRetryLabel.AutoSize = true;
            MaximumRetryLabel.Location = new Point(6, 55);
            MaximumRetryLabel.Name = "MaximumRetryLabel";
            MaximumRetryLabel.Size = new Size(120, 13);
            MaximumRetryLabel.TabIndex = 23;
            MaximumRetryLabel.Text = "Maximum retry attempts:";
            //
            // ConcurentUploadsBox
            //
            ConcurentUploadsBox.BorderStyle = BorderStyle.FixedSingle;
            ConcurentUploadsBox.Location = new Point(187, 22);
            ConcurentUploadsBox.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            ConcurentUploadsBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            ConcurentUploadsBox.Name = "ConcurentUploadsBox";
            ConcurentUploadsBox.Size = new Size(50, 20);
            ConcurentUploadsBox.TabIndex = 22;
            ConcurentUploadsBox.Value = new decimal(new int[] { 5, 0, 0, 0 });
            //
            // PauseRetryLabel
            //
            PauseRetryLabel.AutoSize = true;
            PauseRetryLabel.Location = new Point(6, 86);
            PauseRetryLabel.Name = "PauseRetryLabel";
            PauseRetryLabel.Size = new Size(144, 13);
            PauseRetryLabel.TabIndex = 24;
            PauseRetryLabel.Text = "Pause between retries (sec.):";
            //
            // MiscPage
            //
            MiscPage.Controls.Add(MiscellaneousGroupBox);
            MiscPage.Controls.Add(StartupGroupBox);
            MiscPage.Location = new Point(4, 24);
            MiscPage.Name = "MiscPage";
            MiscPage.Padding = new Padding(3);
            MiscPage.Size = new Size(576, 397);
            MiscPage.TabIndex = 2;
            MiscPage.Text = "Miscellaneous";
            MiscPage.UseVisualStyleBackColor = true;
            //
            // MiscellaneousGroupBox
            //
            MiscellaneousGroupBox.Controls.Add(SortLinksAlphabeticalBox);
            MiscellaneousGroupBox.Controls.Add(ReverseLinksOrderBox);
            MiscellaneousGroupBox.Controls.Add(ReverseSetsOrderBox);
            MiscellaneousGroupBox.Controls.Add(AutoShowUploadedLinksBox);
            MiscellaneousGroupBox.Controls.Add(label26);
            MiscellaneousGroupBox.Controls.Add(UpdatePluginsLinkBox);
            MiscellaneousGroupBox.Controls.Add(MaximumGlobalRetriesBox);
            MiscellaneousGroupBox.Controls.Add(label21);
            MiscellaneousGroupBox.Controls.Add(RememberSizeAndPosCheckBox);
            MiscellaneousGroupBox.Controls.Add(ConfirmExitCheckBox);
            MiscellaneousGroupBox.Location = new Point(6, 107);
            MiscellaneousGroupBox.Name = "MiscellaneousGroupBox";
            MiscellaneousGroupBox.Size = new Size(565, 149);
            MiscellaneousGroupBox.TabIndex = 9;
            MiscellaneousGroupBox.TabStop = false;
            MiscellaneousGroupBox.Text = "Miscellaneous:";
            //
            // SortLinksAlphabeticalBox
            //
            SortLinksAlphabeticalBox.AutoSize = true;
            SortLinksAlphabeticalBox.FlatStyle = FlatStyle.Flat;
            SortLinksAlphabeticalBox.Location = new Point(10, 119);
            SortLinksAlphabeticalBox.Name = "SortLinksAlphabeticalBox";
            SortLinksAlphabeticalBox.Size = new Size(173, 17);
            SortLinksAlphabeticalBox.TabIndex = 916;
            SortLinksAlphabeticalBox.Text = "Sort uploaded links alphabetical";
            SortLinksAlphabeticalBox.UseVisualStyleBackColor = true;
            //
            // ReverseLinksOrderBox
            //
            ReverseLinksOrderBox.AutoSize = true;
            ReverseLinksOrderBox.FlatStyle = FlatStyle.Flat;
            ReverseLinksOrderBox.Location = new Point(283, 119);
            ReverseLinksOrderBox.Name = "ReverseLinksOrderBox";
            ReverseLinksOrderBox.Size = new Size(161, 17);
            ReverseLinksOrderBox.TabIndex = 916;
            ReverseLinksOrderBox.Text = "Reverse uploaded links order";
            ReverseLinksOrderBox.UseVisualStyleBackColor = true;
            //
            // ReverseSetsOrderBox
            //
            ReverseSetsOrderBox.AutoSize = true;
            ReverseSetsOrderBox.FlatStyle = FlatStyle.Flat;
            ReverseSetsOrderBox.Location = new Point(283, 96);
            ReverseSetsOrderBox.Name = "ReverseSetsOrderBox";
            ReverseSetsOrderBox.Size = new Size(248, 17);
            ReverseSetsOrderBox.TabIndex = 916;
            ReverseSetsOrderBox.Text = "Reverse sets order (show last uploaded set first)";
            ReverseSetsOrderBox.UseVisualStyleBackColor = true;
            //
            // AutoShowUploadedLinksBox
            //
            AutoShowUploadedLinksBox.AutoSize = true;
            AutoShowUploadedLinksBox.FlatStyle = FlatStyle.Flat;
            AutoShowUploadedLinksBox.Location = new Point(283, 73);
            AutoShowUploadedLinksBox.Name = "AutoShowUploadedLinksBox";
            AutoShowUploadedLinksBox.Size = new Size(241, 17);
            AutoShowUploadedLinksBox.TabIndex = 916;
            AutoShowUploadedLinksBox.Text = "Show uploaded links when upload is complete";
            AutoShowUploadedLinksBox.UseVisualStyleBackColor = true;
            //
            // label26
            //
            label26.AutoSize = true;
            label26.Location = new Point(6, 49);
            label26.Name = "label26";
            label26.Size = new Size(100, 13);
            label26.TabIndex = 915;
            label26.Text = "Update plugins link:";
            //
            // UpdatePluginsLinkBox
            //
            UpdatePluginsLinkBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UpdatePluginsLinkBox.BorderStyle = BorderStyle.FixedSingle;
            UpdatePluginsLinkBox.Location = new Point(113, 47);
            UpdatePluginsLinkBox.Name = "UpdatePluginsLinkBox";
            UpdatePluginsLinkBox.Size = new Size(421, 20);
            UpdatePluginsLinkBox.TabIndex = 914;
            //
            // MaximumGlobalRetriesBox
            //
            MaximumGlobalRetriesBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            MaximumGlobalRetriesBox.BorderStyle = BorderStyle.FixedSingle;
            MaximumGlobalRetriesBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            MaximumGlobalRetriesBox.Location = new Point(484, 21);
            MaximumGlobalRetriesBox.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            MaximumGlobalRetriesBox.Name = "MaximumGlobalRetriesBox";
            MaximumGlobalRetriesBox.Size = new Size(50, 20);
            MaximumGlobalRetriesBox.TabIndex = 15;
            MaximumGlobalRetriesBox.Value = new decimal(new int[] { 10, 0, 0, 0 });
            //
            // label21
            //
            label21.AutoSize = true;
            label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            label21.Location = new Point(7, 23);
            label21.Name = "label21";
            label21.Size = new Size(298, 13);
            label21.TabIndex = 16;
            label21.Text = "Maximum number of retry attempts (for the whole upload task):";
            //
            // RememberSizeAndPosCheckBox
            //
            RememberSizeAndPosCheckBox.AutoSize = true;
            RememberSizeAndPosCheckBox.FlatStyle = FlatStyle.Flat;
            RememberSizeAndPosCheckBox.Location = new Point(10, 73);
            RememberSizeAndPosCheckBox.Name = "RememberSizeAndPosCheckBox";
            RememberSizeAndPosCheckBox.Size = new Size(143, 17);
            RememberSizeAndPosCheckBox.TabIndex = 0;
            RememberSizeAndPosCheckBox.Text = "Remember size && position";
            RememberSizeAndPosCheckBox.UseVisualStyleBackColor = true;
            //
            // ConfirmExitCheckBox
            //
            ConfirmExitCheckBox.AutoSize = true;
            ConfirmExitCheckBox.FlatStyle = FlatStyle.Flat;
            ConfirmExitCheckBox.Location = new Point(10, 96);
            ConfirmExitCheckBox.Name = "ConfirmExitCheckBox";
            ConfirmExitCheckBox.Size = new Size(77, 17);
            ConfirmExitCheckBox.TabIndex = 0;
            ConfirmExitCheckBox.Text = "Confirm exit";
            ConfirmExitCheckBox.UseVisualStyleBackColor = true;
            //
            // StartupGroupBox
            //
            StartupGroupBox.Controls.Add(CheckForUpdateCheckBox);
            StartupGroupBox.Controls.Add(ResumeUploadCheckBox);
            StartupGroupBox.Controls.Add(StartMinimizedCheckBox);
            StartupGroupBox.Controls.Add(StartWithWindowsCheckBox);
            StartupGroupBox.Location = new Point(6, 6);
            StartupGroupBox.Name = "StartupGroupBox";
            StartupGroupBox.Size = new Size(565, 94);
            StartupGroupBox.TabIndex = 8;
            StartupGroupBox.TabStop = false;
            StartupGroupBox.Text = "Startup:";
            //
            // CheckForUpdateCheckBox
            //
            CheckForUpdateCheckBox.AutoSize = true;
            CheckForUpdateCheckBox.FlatStyle = FlatStyle.Flat;
            CheckForUpdateCheckBox.Location = new Point(283, 20);
            CheckForUpdateCheckBox.Name = "CheckForUpdateCheckBox";
            CheckForUpdateCheckBox.Size = new Size(160, 17);
            CheckForUpdateCheckBox.TabIndex = 4;
            CheckForUpdateCheckBox.Text = "Check for updates on startup";
            CheckForUpdateCheckBox.UseVisualStyleBackColor = true;
            //
            // ResumeUploadCheckBox
            //
            ResumeUploadCheckBox.AutoSize = true;
            ResumeUploadCheckBox.FlatStyle = FlatStyle.Flat;
            ResumeUploadCheckBox.Location = new Point(10, 66);
            ResumeUploadCheckBox.Name = "ResumeUploadCheckBox";
            ResumeUploadCheckBox.Size = new Size(152, 17);
            ResumeUploadCheckBox.TabIndex = 2;
            ResumeUploadCheckBox.Text = "Resume uploads on startup";
            ResumeUploadCheckBox.UseVisualStyleBackColor = true;
            //
            // StartMinimizedCheckBox
            //
            StartMinimizedCheckBox.AutoSize = true;
            StartMinimizedCheckBox.FlatStyle = FlatStyle.Flat;
            StartMinimizedCheckBox.Location = new Point(10, 43);
            StartMinimizedCheckBox.Name = "StartMinimizedCheckBox";
            StartMinimizedCheckBox.Size = new Size(134, 17);
            StartMinimizedCheckBox.TabIndex = 1;
            StartMinimizedCheckBox.Text = "Start program minimized";
            StartMinimizedCheckBox.UseVisualStyleBackColor = true;
            //
            // StartWithWindowsCheckBox
            //
            StartWithWindowsCheckBox.AutoSize = true;
            StartWithWindowsCheckBox.FlatStyle = FlatStyle.Flat;
            StartWithWindowsCheckBox.Location = new Point(10, 20);
            StartWithWindowsCheckBox.Name = "StartWithWindowsCheckBox";
            StartWithWindowsCheckBox.Size = new Size(183, 17);
            StartWithWindowsCheckBox.TabIndex = 0;
            StartWithWindowsCheckBox.Text = "Start program on Windows startup";
            StartWithWindowsCheckBox.UseVisualStyleBackColor = true;
            StartWithWindowsCheckBox.CheckedChanged += new EventHandler(StartWithWindowsCheckBox_CheckedChanged);
            //
            // TemplatesPage
            //
            TemplatesPage.Controls.Add(AddonGroupBox);
            TemplatesPage.Controls.Add(FormattingGroupBox);
            TemplatesPage.Location = new Point(4, 24);
            TemplatesPage.Name = "TemplatesPage";
            TemplatesPage.Padding = new Padding(3);
            TemplatesPage.Size = new Size(576, 397);
            TemplatesPage.TabIndex = 3;
            TemplatesPage.Text = "Templates";
            TemplatesPage.UseVisualStyleBackColor = true;
            //
            // AddonGroupBox
            //
            AddonGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AddonGroupBox.Controls.Add(SetnameTemplateTextBox);
            AddonGroupBox.Controls.Add(label2);
            AddonGroupBox.Controls.Add(label1);
            AddonGroupBox.Controls.Add(QuantityLabel);
            AddonGroupBox.Location = new Point(6, 6);
            AddonGroupBox.Name = "AddonGroupBox";
            AddonGroupBox.Size = new Size(565, 66);
            AddonGroupBox.TabIndex = 23;
            AddonGroupBox.TabStop = false;
            AddonGroupBox.Text = "Set name template";
            //
            // SetnameTemplateTextBox
            //
            SetnameTemplateTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SetnameTemplateTextBox.BorderStyle = BorderStyle.FixedSingle;
            SetnameTemplateTextBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            SetnameTemplateTextBox.Location = new Point(6, 38);
            SetnameTemplateTextBox.Name = "SetnameTemplateTextBox";
            SetnameTemplateTextBox.Size = new Size(553, 22);
            SetnameTemplateTextBox.TabIndex = 6;
            SetnameTemplateTextBox.Text = "[SETNAME] (x[#])";
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(4, 20);
            label2.Name = "label2";
            label2.Size = new Size(140, 13);
            label2.TabIndex = 4;
            label2.Text = "[SETNAME] - Name of a set";
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(150, 20);
            label1.Name = "label1";
            label1.Size = new Size(137, 13);
            label1.TabIndex = 4;
            label1.Text = "[$] - Ordinal number of a set";
            //
            // QuantityLabel
            //
            QuantityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            QuantityLabel.AutoSize = true;
            QuantityLabel.Location = new Point(293, 20);
            QuantityLabel.Name = "QuantityLabel";
            QuantityLabel.Size = new Size(141, 13);
            QuantityLabel.TabIndex = 4;
            QuantityLabel.Text = "[#] - Quantity of links in a set";
            //
            // FormattingGroupBox
            //
            FormattingGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FormattingGroupBox.Controls.Add(EditToolStrip);
            FormattingGroupBox.Controls.Add(HTMLRadioButton);
            FormattingGroupBox.Controls.Add(ForumRadioButton);
            FormattingGroupBox.Controls.Add(TemplatesBox);
            FormattingGroupBox.Controls.Add(ClearButton);
            FormattingGroupBox.Controls.Add(CancelEditButton);
            FormattingGroupBox.Controls.Add(SaveButton);
            FormattingGroupBox.Controls.Add(DeleteButton);
            FormattingGroupBox.Controls.Add(AddButton);
            FormattingGroupBox.Controls.Add(EditButton);
            FormattingGroupBox.Controls.Add(panel1);
            FormattingGroupBox.Location = new Point(6, 78);
            FormattingGroupBox.Name = "FormattingGroupBox";
            FormattingGroupBox.Size = new Size(565, 313);
            FormattingGroupBox.TabIndex = 24;
            FormattingGroupBox.TabStop = false;
            FormattingGroupBox.Text = "Uploaded links templates";
            //
            // EditToolStrip
            //
            EditToolStrip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            EditToolStrip.AutoSize = false;
            EditToolStrip.Dock = DockStyle.None;
            EditToolStrip.Enabled = false;
            EditToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            EditToolStrip.Items.AddRange(new ToolStripItem[] {
                IMAGEBLOCKStartButton, IMAGEBLOCKEndButton, IMAGELINKButton, THUMBLINKButton, SetNameButton, FileNameButton,
                QuantityButton, BoldButton, ItalicButton, UnderlineButton, LeftButton, CenterButton, RightButton,
                FontSizeButton, TextColorButton, toolStripDropDownButton1, URLButton, IMGButton });
            EditToolStrip.Location = new Point(6, 47);
            EditToolStrip.Name = "EditToolStrip";
            EditToolStrip.RenderMode = ToolStripRenderMode.Professional;
            EditToolStrip.Size = new Size(553, 25);
            EditToolStrip.TabIndex = 34;
            //
            // IMAGEBLOCKStartButton
            //
            IMAGEBLOCKStartButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            IMAGEBLOCKStartButton.Image = Properties.Resources.LinksStart;
            IMAGEBLOCKStartButton.ImageTransparentColor = Color.Magenta;
            IMAGEBLOCKStartButton.Name = "IMAGEBLOCKStartButton";
            IMAGEBLOCKStartButton.Size = new Size(23, 22);
            IMAGEBLOCKStartButton.ToolTipText = "Insert [IMAGESBLOCK] TAG (begining of images)";
            IMAGEBLOCKStartButton.Click += new EventHandler(IMAGESBLOCKStartButton_Click);
            //
            // IMAGEBLOCKEndButton
            //
            IMAGEBLOCKEndButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            IMAGEBLOCKEndButton.Image = Properties.Resources.LinksEnd;
            IMAGEBLOCKEndButton.ImageTransparentColor = Color.Magenta;
            IMAGEBLOCKEndButton.Name = "IMAGEBLOCKEndButton";
            IMAGEBLOCKEndButton.Size = new Size(23, 22);
            IMAGEBLOCKEndButton.ToolTipText = "Insert [/IMAGESBLOCK] TAG (end of images)";
            IMAGEBLOCKEndButton.Click += new EventHandler(IMAGESBLOCKEndButton_Click);
            //
            // IMAGELINKButton
            //
            IMAGELINKButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            IMAGELINKButton.Image = Properties.Resources.Picture;
            IMAGELINKButton.ImageTransparentColor = Color.Magenta;
            IMAGELINKButton.Name = "IMAGELINKButton";
            IMAGELINKButton.Size = new Size(23, 22);
            IMAGELINKButton.ToolTipText = "Insert [IMAGELINK] TAG (link to image)";
            IMAGELINKButton.Click += new EventHandler(IMAGELINKButton_Click);
            //
            // THUMBLINKButton
            //
            THUMBLINKButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            THUMBLINKButton.Image = Properties.Resources.Pictures;
            THUMBLINKButton.ImageTransparentColor = Color.Magenta;
            THUMBLINKButton.Name = "THUMBLINKButton";
            THUMBLINKButton.Size = new Size(23, 22);
            THUMBLINKButton.ToolTipText = "Insert [THUMBLINK] TAG (link to thumbnail)";
            THUMBLINKButton.Click += new EventHandler(THUMBLINKButton_Click);
            //
            // SetNameButton
            //
            SetNameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SetNameButton.Image = Properties.Resources.SetName;
            SetNameButton.ImageTransparentColor = Color.Magenta;
            SetNameButton.Name = "SetNameButton";
            SetNameButton.Size = new Size(23, 22);
            SetNameButton.ToolTipText = "Insert [SETNAME] TAG (name of current set)";
            SetNameButton.Click += new EventHandler(SetNameButton_Click);
            //
            // FileNameButton
            //
            FileNameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FileNameButton.Image = Properties.Resources.FileName;
            FileNameButton.ImageTransparentColor = Color.Magenta;
            FileNameButton.Name = "FileNameButton";
            FileNameButton.Size = new Size(23, 22);
            FileNameButton.ToolTipText = "Insert [FILENAME] TAG (name of current file)";
            FileNameButton.Click += new EventHandler(FileNameButton_Click);
            //
            // QuantityButton
            //
            QuantityButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            QuantityButton.Image = Properties.Resources.Quantity;
            QuantityButton.ImageTransparentColor = Color.Magenta;
            QuantityButton.Name = "QuantityButton";
            QuantityButton.Size = new Size(23, 22);
            QuantityButton.ToolTipText = "Insert Quantity of links TAG";
            QuantityButton.Click += new EventHandler(QuantityButton_Click);
            //
            // BoldButton
            //
            BoldButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BoldButton.Image = Properties.Resources.Bold;
            BoldButton.ImageTransparentColor = Color.Magenta;
            BoldButton.Name = "BoldButton";
            BoldButton.Size = new Size(23, 22);
            BoldButton.ToolTipText = "Make selected text Bold";
            BoldButton.Click += new EventHandler(BoldButton_Click);
            //
            // ItalicButton
            //
            ItalicButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ItalicButton.Image = Properties.Resources.Italic;
            ItalicButton.ImageTransparentColor = Color.Magenta;
            ItalicButton.Name = "ItalicButton";
            ItalicButton.Size = new Size(23, 22);
            ItalicButton.ToolTipText = "Make selected text Italic";
            ItalicButton.Click += new EventHandler(ItalicButton_Click);
            //
            // UnderlineButton
            //
            UnderlineButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            UnderlineButton.Image = Properties.Resources.Underline;
            UnderlineButton.ImageTransparentColor = Color.Magenta;
            UnderlineButton.Name = "UnderlineButton";
            UnderlineButton.Size = new Size(23, 22);
            UnderlineButton.ToolTipText = "Make selected text Underlined";
            UnderlineButton.Click += new EventHandler(UnderlineButton_Click);
            //
            // LeftButton
            //
            LeftButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            LeftButton.Image = Properties.Resources.Left;
            LeftButton.ImageTransparentColor = Color.Magenta;
            LeftButton.Name = "LeftButton";
            LeftButton.Size = new Size(23, 22);
            LeftButton.ToolTipText = "Align selected text Left";
            LeftButton.Click += new EventHandler(LeftButton_Click);
            //
            // CenterButton
            //
            CenterButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            CenterButton.Image = Properties.Resources.Center;
            CenterButton.ImageTransparentColor = Color.Magenta;
            CenterButton.Name = "CenterButton";
            CenterButton.Size = new Size(23, 22);
            CenterButton.ToolTipText = "Align selected text Center";
            CenterButton.Click += new EventHandler(CenterButton_Click);
            //
            // RightButton
            //
            RightButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            RightButton.Image = Properties.Resources.Right;
            RightButton.ImageTransparentColor = Color.Magenta;
            RightButton.Name = "RightButton";
            RightButton.Size = new Size(23, 22);
            RightButton.ToolTipText = "Align selected text Right";
            RightButton.Click += new EventHandler(RightButton_Click);
            //
            // FontSizeButton
            //
            FontSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            FontSizeButton.DropDownItems.AddRange(new ToolStripItem[] {
                Size1Button, Size2Button, Size3Button, Size4Button, Size5Button, Size6Button, Size7Button });
            FontSizeButton.Image = Properties.Resources.FontSize;
            FontSizeButton.ImageTransparentColor = Color.Magenta;
            FontSizeButton.Name = "FontSizeButton";
            FontSizeButton.Size = new Size(29, 22);
            FontSizeButton.ToolTipText = "Selected text Size";
            //
            // Size1Button
            //
            Size1Button.Name = "Size1Button";
            Size1Button.Size = new Size(80, 22);
            Size1Button.Tag = "1";
            Size1Button.Text = "1";
            Size1Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size2Button
            //
            Size2Button.Name = "Size2Button";
            Size2Button.Size = new Size(80, 22);
            Size2Button.Tag = "2";
            Size2Button.Text = "2";
            Size2Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size3Button
            //
            Size3Button.Name = "Size3Button";
            Size3Button.Size = new Size(80, 22);
            Size3Button.Tag = "3";
            Size3Button.Text = "3";
            Size3Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size4Button
            //
            Size4Button.Name = "Size4Button";
            Size4Button.Size = new Size(80, 22);
            Size4Button.Tag = "4";
            Size4Button.Text = "4";
            Size4Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size5Button
            //
            Size5Button.Name = "Size5Button";
            Size5Button.Size = new Size(80, 22);
            Size5Button.Tag = "5";
            Size5Button.Text = "5";
            Size5Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size6Button
            //
            Size6Button.Name = "Size6Button";
            Size6Button.Size = new Size(80, 22);
            Size6Button.Tag = "6";
            Size6Button.Text = "6";
            Size6Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // Size7Button
            //
            Size7Button.Name = "Size7Button";
            Size7Button.Size = new Size(80, 22);
            Size7Button.Tag = "7";
            Size7Button.Text = "7";
            Size7Button.Click += new EventHandler(Size1MenuItem_Click);
            //
            // TextColorButton
            //
            TextColorButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TextColorButton.DropDownItems.AddRange(new ToolStripItem[] {
                ColorItem1, ColorItem2, ColorItem3, ColorItem4, ColorItem5, ColorItem6, ColorItem7,
                ColorItem8, ColorItem9, ColorItem10, ColorItem11, ColorItem12, ColorItem13, ColorItem14 });
            TextColorButton.Image = Properties.Resources.FontColor;
            TextColorButton.ImageTransparentColor = Color.Magenta;
            TextColorButton.Name = "TextColorButton";
            TextColorButton.Size = new Size(29, 22);
            TextColorButton.ToolTipText = "Selected text Color";
            //
            // ColorItem1
            //
            ColorItem1.BackColor = Color.Black;
            ColorItem1.ForeColor = Color.White;
            ColorItem1.Name = "ColorItem1";
            ColorItem1.Size = new Size(137, 22);
            ColorItem1.Text = "Black";
            ColorItem1.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem2
            //
            ColorItem2.BackColor = Color.Gray;
            ColorItem2.ForeColor = Color.White;
            ColorItem2.Name = "ColorItem2";
            ColorItem2.Size = new Size(137, 22);
            ColorItem2.Text = "Gray";
            ColorItem2.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem3
            //
            ColorItem3.BackColor = Color.DarkRed;
            ColorItem3.ForeColor = Color.Black;
            ColorItem3.Name = "ColorItem3";
            ColorItem3.Size = new Size(137, 22);
            ColorItem3.Text = "DarkRed";
            ColorItem3.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem4
            //
            ColorItem4.BackColor = Color.Red;
            ColorItem4.ForeColor = Color.Black;
            ColorItem4.Name = "ColorItem4";
            ColorItem4.Size = new Size(137, 22);
            ColorItem4.Text = "Red";
            ColorItem4.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem5
            //
            ColorItem5.BackColor = Color.DarkOrange;
            ColorItem5.ForeColor = Color.Black;
            ColorItem5.Name = "ColorItem5";
            ColorItem5.Size = new Size(137, 22);
            ColorItem5.Text = "DarkOrange";
            ColorItem5.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem6
            //
            ColorItem6.BackColor = Color.Yellow;
            ColorItem6.ForeColor = Color.Black;
            ColorItem6.Name = "ColorItem6";
            ColorItem6.Size = new Size(137, 22);
            ColorItem6.Text = "Yellow";
            ColorItem6.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem7
            //
            ColorItem7.BackColor = Color.Green;
            ColorItem7.ForeColor = Color.Black;
            ColorItem7.Name = "ColorItem7";
            ColorItem7.Size = new Size(137, 22);
            ColorItem7.Text = "Green";
            ColorItem7.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem8
            //
            ColorItem8.BackColor = Color.Lime;
            ColorItem8.Name = "ColorItem8";
            ColorItem8.Size = new Size(137, 22);
            ColorItem8.Text = "Lime";
            ColorItem8.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem9
            //
            ColorItem9.BackColor = Color.Navy;
            ColorItem9.ForeColor = Color.Black;
            ColorItem9.Name = "ColorItem9";
            ColorItem9.Size = new Size(137, 22);
            ColorItem9.Text = "Navy";
            ColorItem9.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem10
            //
            ColorItem10.BackColor = Color.Blue;
            ColorItem10.ForeColor = Color.Black;
            ColorItem10.Name = "ColorItem10";
            ColorItem10.Size = new Size(137, 22);
            ColorItem10.Text = "Blue";
            ColorItem10.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem11
            //
            ColorItem11.BackColor = Color.Cyan;
            ColorItem11.ForeColor = Color.Black;
            ColorItem11.Name = "ColorItem11";
            ColorItem11.Size = new Size(137, 22);
            ColorItem11.Text = "Cyan";
            ColorItem11.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem12
            //
            ColorItem12.BackColor = Color.Purple;
            ColorItem12.ForeColor = Color.Black;
            ColorItem12.Name = "ColorItem12";
            ColorItem12.Size = new Size(137, 22);
            ColorItem12.Text = "Purple";
            ColorItem12.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem13
            //
            ColorItem13.BackColor = Color.Magenta;
            ColorItem13.ForeColor = Color.Black;
            ColorItem13.Name = "ColorItem13";
            ColorItem13.Size = new Size(137, 22);
            ColorItem13.Text = "Magenta";
            ColorItem13.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // ColorItem14
            //
            ColorItem14.BackColor = Color.White;
            ColorItem14.Name = "ColorItem14";
            ColorItem14.Size = new Size(137, 22);
            ColorItem14.Text = "White";
            ColorItem14.Click += new EventHandler(ColorMenuItem1_Click);
            //
            // toolStripDropDownButton1
            //
            toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
                numberOfSpacesBetweenImagesToolStripMenuItem, imagesPerRowToolStripMenuItem,
                insertTextAfterXImagesToolStripMenuItem, insertTextAfterEachXImagesToolStripMenuItem });
            toolStripDropDownButton1.Image = Properties.Resources.ImagesPerRow;
            toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new Size(29, 22);
            toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            toolStripDropDownButton1.ToolTipText = "Arrangement";
            //
            // numberOfSpacesBetweenImagesToolStripMenuItem
            //
            numberOfSpacesBetweenImagesToolStripMenuItem.Image = Properties.Resources.SpacesBetween;
            numberOfSpacesBetweenImagesToolStripMenuItem.Name = "numberOfSpacesBetweenImagesToolStripMenuItem";
            numberOfSpacesBetweenImagesToolStripMenuItem.Size = new Size(259, 22);
            numberOfSpacesBetweenImagesToolStripMenuItem.Text = "Number of spaces between images";
            numberOfSpacesBetweenImagesToolStripMenuItem.Click += new EventHandler(numberOfSpacesBetweenImagesToolStripMenuItem_Click);
            //
            // imagesPerRowToolStripMenuItem
            //
            imagesPerRowToolStripMenuItem.Image = Properties.Resources.ImagesPerRow;
            imagesPerRowToolStripMenuItem.Name = "imagesPerRowToolStripMenuItem";
            imagesPerRowToolStripMenuItem.Size = new Size(259, 22);
            imagesPerRowToolStripMenuItem.Text = "Images per row (0 - unlimited)";
            imagesPerRowToolStripMenuItem.Click += new EventHandler(imagesPerRowToolStripMenuItem_Click);
            //
            // insertTextAfterXImagesToolStripMenuItem
            //
            insertTextAfterXImagesToolStripMenuItem.Image = Properties.Resources.BreakAfter;
            insertTextAfterXImagesToolStripMenuItem.Name = "insertTextAfterXImagesToolStripMenuItem";
            insertTextAfterXImagesToolStripMenuItem.Size = new Size(259, 22);
            insertTextAfterXImagesToolStripMenuItem.Text = "Insert text after X images";
            insertTextAfterXImagesToolStripMenuItem.Click += new EventHandler(insertTextAfterXImagesToolStripMenuItem_Click);
            //
            // insertTextAfterEachXImagesToolStripMenuItem
            //
            insertTextAfterEachXImagesToolStripMenuItem.Image = Properties.Resources.BreakAfterEach;
            insertTextAfterEachXImagesToolStripMenuItem.Name = "insertTextAfterEachXImagesToolStripMenuItem";
            insertTextAfterEachXImagesToolStripMenuItem.Size = new Size(259, 22);
            insertTextAfterEachXImagesToolStripMenuItem.Text = "Insert text after each X images";
            insertTextAfterEachXImagesToolStripMenuItem.Click += new EventHandler(insertTextAfterEachXImagesToolStripMenuItem_Click);
            //
            // URLButton
            //
            URLButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            URLButton.Image = Properties.Resources.URL;
            URLButton.ImageTransparentColor = Color.Magenta;
            URLButton.Name = "URLButton";
            URLButton.Size = new Size(23, 22);
            URLButton.TextImageRelation = TextImageRelation.ImageAboveText;
            URLButton.ToolTipText = "Insert URL TAGs";
            URLButton.Click += new EventHandler(URLButton_Click);
            //
            // IMGButton
            //
            IMGButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            IMGButton.Image = Properties.Resources.IMG;
            IMGButton.ImageTransparentColor = Color.Magenta;
            IMGButton.Name = "IMGButton";
            IMGButton.Size = new Size(23, 22);
            IMGButton.ToolTipText = "Insert IMG TAGs";
            IMGButton.Click += new EventHandler(IMGButton_Click);
            //
            // HTMLRadioButton
            //
            HTMLRadioButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            HTMLRadioButton.AutoSize = true;
            HTMLRadioButton.Enabled = false;
            HTMLRadioButton.FlatStyle = FlatStyle.Flat;
            HTMLRadioButton.Image = Properties.Resources.TagsHTML;
            HTMLRadioButton.ImageAlign = ContentAlignment.MiddleLeft;
            HTMLRadioButton.Location = new Point(438, 23);
            HTMLRadioButton.Name = "HTMLRadioButton";
            HTMLRadioButton.Size = new Size(75, 17);
            HTMLRadioButton.TabIndex = 32;
            HTMLRadioButton.Text = "       HTML";
            HTMLRadioButton.TextAlign = ContentAlignment.MiddleRight;
            HTMLRadioButton.UseVisualStyleBackColor = true;
            HTMLRadioButton.CheckedChanged += new EventHandler(HTMLRadioButton_CheckedChanged);
            //
            // ForumRadioButton
            //
            ForumRadioButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ForumRadioButton.AutoSize = true;
            ForumRadioButton.Checked = true;
            ForumRadioButton.Enabled = false;
            ForumRadioButton.FlatStyle = FlatStyle.Flat;
            ForumRadioButton.Image = Properties.Resources.TagsForum;
            ForumRadioButton.ImageAlign = ContentAlignment.MiddleLeft;
            ForumRadioButton.Location = new Point(358, 23);
            ForumRadioButton.Name = "ForumRadioButton";
            ForumRadioButton.Size = new Size(74, 17);
            ForumRadioButton.TabIndex = 31;
            ForumRadioButton.TabStop = true;
            ForumRadioButton.Text = "       Forum";
            ForumRadioButton.TextAlign = ContentAlignment.MiddleRight;
            ForumRadioButton.UseVisualStyleBackColor = true;
            //
            // TemplatesBox
            //
            TemplatesBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            TemplatesBox.BackColor = Color.White;
            TemplatesBox.BorderStyle = BorderStyle.FixedSingle;
            TemplatesBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            TemplatesBox.Location = new Point(6, 19);
            TemplatesBox.Name = "TemplatesBox";
            TemplatesBox.ReadOnly = true;
            TemplatesBox.Size = new Size(148, 23);
            TemplatesBox.Sorted = true;
            TemplatesBox.TabIndex = 30;
            TemplatesBox.SelectedItemChanged += new EventHandler(TemplatesBox_SelectedItemChanged);
            //
            // ClearButton
            //
            ClearButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ClearButton.Enabled = false;
            ClearButton.FlatStyle = FlatStyle.Flat;
            ClearButton.Image = Properties.Resources.New;
            ClearButton.Location = new Point(536, 21);
            ClearButton.Name = "ClearButton";
            ClearButton.Size = new Size(23, 23);
            ClearButton.TabIndex = 28;
            ClearButton.UseVisualStyleBackColor = true;
            ClearButton.Click += new EventHandler(ClearButton_Click);
            //
            // CancelEditButton
            //
            CancelEditButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CancelEditButton.Enabled = false;
            CancelEditButton.FlatStyle = FlatStyle.Flat;
            CancelEditButton.Image = Properties.Resources.Delete;
            CancelEditButton.Location = new Point(308, 19);
            CancelEditButton.Name = "CancelEditButton";
            CancelEditButton.Size = new Size(31, 23);
            CancelEditButton.TabIndex = 27;
            CancelEditButton.UseVisualStyleBackColor = true;
            CancelEditButton.Click += new EventHandler(CancelEditButton_Click);
            //
            // SaveButton
            //
            SaveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            SaveButton.Enabled = false;
            SaveButton.FlatStyle = FlatStyle.Flat;
            SaveButton.Image = Properties.Resources.Save;
            SaveButton.Location = new Point(271, 19);
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new Size(31, 23);
            SaveButton.TabIndex = 26;
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += new EventHandler(SaveButton_Click);
            //
            // DeleteButton
            //
            DeleteButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DeleteButton.FlatStyle = FlatStyle.Flat;
            DeleteButton.Image = Properties.Resources.Delete;
            DeleteButton.Location = new Point(234, 19);
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new Size(31, 23);
            DeleteButton.TabIndex = 25;
            DeleteButton.UseVisualStyleBackColor = true;
            DeleteButton.Click += new EventHandler(DeleteButton_Click);
            //
            // AddButton
            //
            AddButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AddButton.FlatStyle = FlatStyle.Flat;
            AddButton.Image = Properties.Resources.Add;
            AddButton.Location = new Point(197, 19);
            AddButton.Name = "AddButton";
            AddButton.Size = new Size(31, 23);
            AddButton.TabIndex = 24;
            AddButton.UseVisualStyleBackColor = true;
            AddButton.Click += new EventHandler(AddButton_Click);
            //
            // EditButton
            //
            EditButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            EditButton.FlatStyle = FlatStyle.Flat;
            EditButton.Image = Properties.Resources.Edit;
            EditButton.Location = new Point(160, 19);
            EditButton.Name = "EditButton";
            EditButton.Size = new Size(31, 23);
            EditButton.TabIndex = 23;
            EditButton.UseVisualStyleBackColor = true;
            EditButton.Click += new EventHandler(EditButton_Click);
            //
            // panel1
            //
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(FormatBox);
            panel1.Location = new Point(6, 73);
            panel1.Name = "panel1";
            panel1.Size = new Size(553, 234);
            panel1.TabIndex = 20;
            //
            // FormatBox
            //
            FormatBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FormatBox.BorderStyle = BorderStyle.None;
            FormatBox.Enabled = false;
            FormatBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            FormatBox.ForeColor = Color.Black;
            FormatBox.Location = new Point(0, 0);
            FormatBox.Name = "FormatBox";
            FormatBox.Size = new Size(551, 232);
            FormatBox.TabIndex = 19;
            FormatBox.Text = "";
            FormatBox.TextChanged += new EventHandler(FormatBox_TextChanged);
            //
            // TextOnImagesPage
            //
            TextOnImagesPage.Controls.Add(WriteTextGroupBox);
            TextOnImagesPage.Location = new Point(4, 24);
            TextOnImagesPage.Name = "TextOnImagesPage";
            TextOnImagesPage.Padding = new Padding(3);
            TextOnImagesPage.Size = new Size(576, 397);
            TextOnImagesPage.TabIndex = 7;
            TextOnImagesPage.Text = "Text on images";
            TextOnImagesPage.UseVisualStyleBackColor = true;
            //
            // WriteTextGroupBox
            //
            WriteTextGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            WriteTextGroupBox.Controls.Add(BorderColorButton);
            WriteTextGroupBox.Controls.Add(TestButton);
            WriteTextGroupBox.Controls.Add(UseAntiAliasBox);
            WriteTextGroupBox.Controls.Add(UseBorderBox);
            WriteTextGroupBox.Controls.Add(TextWidthLabel);
            WriteTextGroupBox.Controls.Add(OffsetsGroupBox);
            WriteTextGroupBox.Controls.Add(SampleBoxPanel);
            WriteTextGroupBox.Controls.Add(SamplePreviewPanel);
            WriteTextGroupBox.Controls.Add(ColorSelectButton);
            WriteTextGroupBox.Controls.Add(FontSelectButton);
            WriteTextGroupBox.Controls.Add(TextHeightLabel);
            WriteTextGroupBox.Location = new Point(6, 6);
            WriteTextGroupBox.Name = "WriteTextGroupBox";
            WriteTextGroupBox.Size = new Size(565, 385);
            WriteTextGroupBox.TabIndex = 23;
            WriteTextGroupBox.TabStop = false;
            WriteTextGroupBox.Text = "Write the following text on each uploaded image:";
            //
            // BorderColorButton
            //
            BorderColorButton.AutoEllipsis = true;
            BorderColorButton.FlatStyle = FlatStyle.Flat;
            BorderColorButton.Image = Properties.Resources.BorderColor;
            BorderColorButton.ImageAlign = ContentAlignment.MiddleLeft;
            BorderColorButton.Location = new Point(209, 137);
            BorderColorButton.Name = "BorderColorButton";
            BorderColorButton.Size = new Size(101, 23);
            BorderColorButton.TabIndex = 26;
            BorderColorButton.Text = "       Border color";
            BorderColorButton.TextAlign = ContentAlignment.MiddleLeft;
            BorderColorButton.UseVisualStyleBackColor = true;
            BorderColorButton.Click += new EventHandler(BorderColorButton_Click);
            //
            // TestButton
            //
            TestButton.AutoEllipsis = true;
            TestButton.FlatStyle = FlatStyle.Flat;
            TestButton.Image = Properties.Resources.Picture;
            TestButton.ImageAlign = ContentAlignment.MiddleLeft;
            TestButton.Location = new Point(209, 166);
            TestButton.Name = "TestButton";
            TestButton.Size = new Size(101, 23);
            TestButton.TabIndex = 25;
            TestButton.Text = "           Test";
            TestButton.TextAlign = ContentAlignment.MiddleLeft;
            TestButton.UseVisualStyleBackColor = true;
            TestButton.Click += new EventHandler(TestButton_Click);
            //
            // UseAntiAliasBox
            //
            UseAntiAliasBox.AutoSize = true;
            UseAntiAliasBox.FlatStyle = FlatStyle.Flat;
            UseAntiAliasBox.Location = new Point(118, 169);
            UseAntiAliasBox.Name = "UseAntiAliasBox";
            UseAntiAliasBox.Size = new Size(83, 17);
            UseAntiAliasBox.TabIndex = 28;
            UseAntiAliasBox.Text = "Use antialias";
            UseAntiAliasBox.UseVisualStyleBackColor = true;
            UseAntiAliasBox.CheckedChanged += new EventHandler(UseAntiAliasBox_CheckedChanged);
            //
            // UseBorderBox
            //
            UseBorderBox.AutoSize = true;
            UseBorderBox.FlatStyle = FlatStyle.Flat;
            UseBorderBox.Location = new Point(118, 140);
            UseBorderBox.Name = "UseBorderBox";
            UseBorderBox.Size = new Size(81, 17);
            UseBorderBox.TabIndex = 27;
            UseBorderBox.Text = "Draw border";
            UseBorderBox.UseVisualStyleBackColor = true;
            UseBorderBox.CheckedChanged += new EventHandler(UseBorderBox_CheckedChanged);
            //
            // TextWidthLabel
            //
            TextWidthLabel.AutoSize = true;
            TextWidthLabel.Location = new Point(3, 195);
            TextWidthLabel.Name = "TextWidthLabel";
            TextWidthLabel.Size = new Size(35, 13);
            TextWidthLabel.TabIndex = 17;
            TextWidthLabel.Text = "Width";
            //
            // OffsetsGroupBox
            //
            OffsetsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            OffsetsGroupBox.Controls.Add(TopOffsetBox);
            OffsetsGroupBox.Controls.Add(RightOffsetBox);
            OffsetsGroupBox.Controls.Add(BottomOffsetBox);
            OffsetsGroupBox.Controls.Add(LeftOffsetBox);
            OffsetsGroupBox.Controls.Add(PixelsLabel);
            OffsetsGroupBox.Controls.Add(TopLabel);
            OffsetsGroupBox.Controls.Add(RightLabel);
            OffsetsGroupBox.Controls.Add(LeftLabel);
            OffsetsGroupBox.Controls.Add(BottomLabel);
            OffsetsGroupBox.Location = new Point(316, 132);
            OffsetsGroupBox.Name = "OffsetsGroupBox";
            OffsetsGroupBox.Size = new Size(243, 89);
            OffsetsGroupBox.TabIndex = 24;
            OffsetsGroupBox.TabStop = false;
            OffsetsGroupBox.Text = "Offsets to the top left corner of your text:";
            //
            // TopOffsetBox
            //
            TopOffsetBox.BorderStyle = BorderStyle.FixedSingle;
            TopOffsetBox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            TopOffsetBox.Location = new Point(64, 34);
            TopOffsetBox.MaxLength = 4;
            TopOffsetBox.Name = "TopOffsetBox";
            TopOffsetBox.Size = new Size(42, 20);
            TopOffsetBox.TabIndex = 20;
            TopOffsetBox.TextAlign = HorizontalAlignment.Center;
            TopOffsetBox.TextChanged += new EventHandler(TopOffsetBox_TextChanged);
            TopOffsetBox.KeyPress += new KeyPressEventHandler(TopMarginBox_KeyPress);
            //
            // RightOffsetBox
            //
            RightOffsetBox.BorderStyle = BorderStyle.FixedSingle;
            RightOffsetBox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            RightOffsetBox.Location = new Point(190, 58);
            RightOffsetBox.MaxLength = 4;
            RightOffsetBox.Name = "RightOffsetBox";
            RightOffsetBox.Size = new Size(42, 20);
            RightOffsetBox.TabIndex = 22;
            RightOffsetBox.TextAlign = HorizontalAlignment.Center;
            RightOffsetBox.TextChanged += new EventHandler(RightOffsetBox_TextChanged);
            RightOffsetBox.KeyPress += new KeyPressEventHandler(TopMarginBox_KeyPress);
            //
            // BottomOffsetBox
            //
            BottomOffsetBox.BorderStyle = BorderStyle.FixedSingle;
            BottomOffsetBox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            BottomOffsetBox.Location = new Point(190, 34);
            BottomOffsetBox.MaxLength = 4;
            BottomOffsetBox.Name = "BottomOffsetBox";
            BottomOffsetBox.Size = new Size(42, 20);
            BottomOffsetBox.TabIndex = 21;
            BottomOffsetBox.TextAlign = HorizontalAlignment.Center;
            BottomOffsetBox.TextChanged += new EventHandler(BottomOffsetBox_TextChanged);
            BottomOffsetBox.KeyPress += new KeyPressEventHandler(TopMarginBox_KeyPress);
            //
            // LeftOffsetBox
            //
            LeftOffsetBox.BorderStyle = BorderStyle.FixedSingle;
            LeftOffsetBox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            LeftOffsetBox.Location = new Point(64, 58);
            LeftOffsetBox.MaxLength = 4;
            LeftOffsetBox.Name = "LeftOffsetBox";
            LeftOffsetBox.Size = new Size(42, 20);
            LeftOffsetBox.TabIndex = 23;
            LeftOffsetBox.TextAlign = HorizontalAlignment.Center;
            LeftOffsetBox.TextChanged += new EventHandler(LeftOffsetBox_TextChanged);
            LeftOffsetBox.KeyPress += new KeyPressEventHandler(TopMarginBox_KeyPress);
            //
            // PixelsLabel
            //
            PixelsLabel.AutoSize = true;
            PixelsLabel.Location = new Point(8, 15);
            PixelsLabel.Name = "PixelsLabel";
            PixelsLabel.Size = new Size(50, 13);
            PixelsLabel.TabIndex = 28;
            PixelsLabel.Text = "(in pixels)";
            //
            // TopLabel
            //
            TopLabel.AutoSize = true;
            TopLabel.Location = new Point(8, 38);
            TopLabel.Name = "TopLabel";
            TopLabel.Size = new Size(26, 13);
            TopLabel.TabIndex = 27;
            TopLabel.Text = "Top";
            //
            // RightLabel
            //
            RightLabel.AutoSize = true;
            RightLabel.Location = new Point(125, 62);
            RightLabel.Name = "RightLabel";
            RightLabel.Size = new Size(32, 13);
            RightLabel.TabIndex = 26;
            RightLabel.Text = "Right";
            //
            // LeftLabel
            //
            LeftLabel.AutoSize = true;
            LeftLabel.Location = new Point(8, 62);
            LeftLabel.Name = "LeftLabel";
            LeftLabel.Size = new Size(25, 13);
            LeftLabel.TabIndex = 24;
            LeftLabel.Text = "Left";
            //
            // BottomLabel
            //
            BottomLabel.AutoSize = true;
            BottomLabel.Location = new Point(125, 38);
            BottomLabel.Name = "BottomLabel";
            BottomLabel.Size = new Size(40, 13);
            BottomLabel.TabIndex = 25;
            BottomLabel.Text = "Bottom";
            //
            // SampleBoxPanel
            //
            SampleBoxPanel.BorderStyle = BorderStyle.FixedSingle;
            SampleBoxPanel.Controls.Add(SampleBox);
            SampleBoxPanel.Location = new Point(6, 24);
            SampleBoxPanel.Name = "SampleBoxPanel";
            SampleBoxPanel.Size = new Size(553, 99);
            SampleBoxPanel.TabIndex = 14;
            //
            // SampleBox
            //
            SampleBox.BorderStyle = BorderStyle.None;
            SampleBox.Dock = DockStyle.Fill;
            SampleBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            SampleBox.Location = new Point(0, 0);
            SampleBox.Name = "SampleBox";
            SampleBox.Size = new Size(551, 97);
            SampleBox.TabIndex = 10;
            SampleBox.Text = "";
            SampleBox.WordWrap = false;
            SampleBox.TextChanged += new EventHandler(SampleBox_TextChanged);
            //
            // SamplePreviewPanel
            //
            SamplePreviewPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SamplePreviewPanel.AutoScroll = true;
            SamplePreviewPanel.BorderStyle = BorderStyle.FixedSingle;
            SamplePreviewPanel.Controls.Add(PanelResizeLabel);
            SamplePreviewPanel.Location = new Point(6, 227);
            SamplePreviewPanel.Name = "SamplePreviewPanel";
            SamplePreviewPanel.Size = new Size(553, 152);
            SamplePreviewPanel.TabIndex = 13;
            SamplePreviewPanel.Paint += new PaintEventHandler(SamplePreviewPanel_Paint);
            //
            // PanelResizeLabel
            //
            PanelResizeLabel.Location = new Point(0, 0);
            PanelResizeLabel.Name = "PanelResizeLabel";
            PanelResizeLabel.Size = new Size(5, 5);
            PanelResizeLabel.TabIndex = 0;
            //
            // ColorSelectButton
            //
            ColorSelectButton.AutoEllipsis = true;
            ColorSelectButton.FlatStyle = FlatStyle.Flat;
            ColorSelectButton.Image = Properties.Resources.FontColor;
            ColorSelectButton.ImageAlign = ContentAlignment.MiddleLeft;
            ColorSelectButton.Location = new Point(6, 166);
            ColorSelectButton.Name = "ColorSelectButton";
            ColorSelectButton.Size = new Size(100, 23);
            ColorSelectButton.TabIndex = 15;
            ColorSelectButton.Text = "         Font color";
            ColorSelectButton.TextAlign = ContentAlignment.MiddleLeft;
            ColorSelectButton.UseVisualStyleBackColor = true;
            ColorSelectButton.Click += new EventHandler(FontColorSelectButton_Click);
            //
            // FontSelectButton
            //
            FontSelectButton.AutoEllipsis = true;
            FontSelectButton.FlatStyle = FlatStyle.Flat;
            FontSelectButton.Image = Properties.Resources.Font;
            FontSelectButton.ImageAlign = ContentAlignment.MiddleLeft;
            FontSelectButton.Location = new Point(6, 137);
            FontSelectButton.Name = "FontSelectButton";
            FontSelectButton.Size = new Size(100, 23);
            FontSelectButton.TabIndex = 19;
            FontSelectButton.Text = "        Select font";
            FontSelectButton.TextAlign = ContentAlignment.MiddleLeft;
            FontSelectButton.UseVisualStyleBackColor = true;
            FontSelectButton.Click += new EventHandler(FontSelectButton_Click);
            //
            // TextHeightLabel
            //
            TextHeightLabel.AutoSize = true;
            TextHeightLabel.Location = new Point(3, 211);
            TextHeightLabel.Name = "TextHeightLabel";
            TextHeightLabel.Size = new Size(38, 13);
            TextHeightLabel.TabIndex = 18;
            TextHeightLabel.Text = "Height";
            //
            // LanguagePage
            //
            LanguagePage.Controls.Add(LanguagesList);
            LanguagePage.Location = new Point(4, 24);
            LanguagePage.Name = "LanguagePage";
            LanguagePage.Padding = new Padding(3);
            LanguagePage.Size = new Size(576, 397);
            LanguagePage.TabIndex = 1;
            LanguagePage.Text = "Language";
            LanguagePage.UseVisualStyleBackColor = true;
            //
            // LanguagesList
            //
            LanguagesList.AllowDrop = true;
            LanguagesList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            LanguagesList.BackColor = SystemColors.Window;
            LanguagesList.BorderStyle = BorderStyle.FixedSingle;
            LanguagesList.Columns.AddRange(new ColumnHeader[] { FileColumn, LanguageColumn, AuthorColumn, VersionColumn });
            LanguagesList.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            LanguagesList.FullRowSelect = true;
            LanguagesList.GridLines = true;
            LanguagesList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            LanguagesList.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            LanguagesList.Items.AddRange(new ListViewItem[] { listViewItem1 });
            LanguagesList.Location = new Point(6, 6);
            LanguagesList.MultiSelect = false;
            LanguagesList.Name = "LanguagesList";
            LanguagesList.ShowItemToolTips = true;
            LanguagesList.Size = new Size(564, 385);
            LanguagesList.Sorting = SortOrder.Ascending;
            LanguagesList.TabIndex = 895;
            LanguagesList.UseCompatibleStateImageBehavior = false;
            LanguagesList.View = View.Details;
            LanguagesList.MouseDoubleClick += new MouseEventHandler(LanguagesList_MouseDoubleClick);
            //
            // FileColumn
            //
            FileColumn.Text = "File name";
            FileColumn.Width = 131;
            //
            // LanguageColumn
            //
            LanguageColumn.Text = "Language";
            LanguageColumn.Width = 111;
            //
            // AuthorColumn
            //
            AuthorColumn.Text = "Author";
            AuthorColumn.Width = 234;
            //
            // VersionColumn
            //
            VersionColumn.Text = "Version";
            //
            // RSSPage
            //
            RSSPage.Controls.Add(RSSTagsGroupBox);
            RSSPage.Controls.Add(FtpGroupBox);
            RSSPage.Controls.Add(FeedsGroupBox);
            RSSPage.Location = new Point(4, 24);
            RSSPage.Name = "RSSPage";
            RSSPage.Padding = new Padding(3);
            RSSPage.Size = new Size(576, 397);
            RSSPage.TabIndex = 6;
            RSSPage.Text = "RSS";
            RSSPage.UseVisualStyleBackColor = true;
            //
            // RSSTagsGroupBox
            //
            RSSTagsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            RSSTagsGroupBox.Controls.Add(TitleBox);
            RSSTagsGroupBox.Controls.Add(ItemsBox);
            RSSTagsGroupBox.Controls.Add(ParentBox);
            RSSTagsGroupBox.Controls.Add(TitleLabel);
            RSSTagsGroupBox.Controls.Add(ItemsLabel);
            RSSTagsGroupBox.Controls.Add(ParentLabel);
            RSSTagsGroupBox.Location = new Point(6, 277);
            RSSTagsGroupBox.Name = "RSSTagsGroupBox";
            RSSTagsGroupBox.Size = new Size(280, 114);
            RSSTagsGroupBox.TabIndex = 28;
            RSSTagsGroupBox.TabStop = false;
            RSSTagsGroupBox.Text = "RSS tags";
            //
            // TitleBox
            //
            TitleBox.BorderStyle = BorderStyle.FixedSingle;
            TitleBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            TitleBox.Location = new Point(143, 78);
            TitleBox.MaxLength = 20;
            TitleBox.Name = "TitleBox";
            TitleBox.Size = new Size(131, 23);
            TitleBox.TabIndex = 10;
            TitleBox.Validating += new System.ComponentModel.CancelEventHandler(TitleBox_Validating);
            //
            // ItemsBox
            //
            ItemsBox.BorderStyle = BorderStyle.FixedSingle;
            ItemsBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ItemsBox.Location = new Point(143, 49);
            ItemsBox.MaxLength = 20;
            ItemsBox.Name = "ItemsBox";
            ItemsBox.Size = new Size(131, 23);
            ItemsBox.TabIndex = 8;
            ItemsBox.Validating += new System.ComponentModel.CancelEventHandler(ItemsBox_Validating);
            //
            // ParentBox
            //
            ParentBox.BorderStyle = BorderStyle.FixedSingle;
            ParentBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ParentBox.Location = new Point(143, 20);
            ParentBox.MaxLength = 20;
            ParentBox.Name = "ParentBox";
            ParentBox.Size = new Size(131, 23);
            ParentBox.TabIndex = 6;
            ParentBox.Validating += new System.ComponentModel.CancelEventHandler(ParentBox_Validating);
            //
            // TitleLabel
            //
            TitleLabel.AutoSize = true;
            TitleLabel.Location = new Point(3, 82);
            TitleLabel.Name = "TitleLabel";
            TitleLabel.Size = new Size(135, 13);
            TitleLabel.TabIndex = 7;
            TitleLabel.Text = "Thread title RSS tag name:";
            //
            // ItemsLabel
            //
            ItemsLabel.AutoSize = true;
            ItemsLabel.Location = new Point(3, 53);
            ItemsLabel.Name = "ItemsLabel";
            ItemsLabel.Size = new Size(107, 13);
            ItemsLabel.TabIndex = 9;
            ItemsLabel.Text = "Items RSS tag name:";
            //
            // ParentLabel
            //
            ParentLabel.AutoSize = true;
            ParentLabel.Location = new Point(3, 24);
            ParentLabel.Name = "ParentLabel";
            ParentLabel.Size = new Size(113, 13);
            ParentLabel.TabIndex = 3;
            ParentLabel.Text = "Parent RSS tag name:";
            //
            // FtpGroupBox
            //
            FtpGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FtpGroupBox.Controls.Add(FtpPasswordLabel);
            FtpGroupBox.Controls.Add(FtpPasswordBox);
            FtpGroupBox.Controls.Add(FtpLoginLabel);
            FtpGroupBox.Controls.Add(FtpLoginBox);
            FtpGroupBox.Location = new Point(291, 277);
            FtpGroupBox.Name = "FtpGroupBox";
            FtpGroupBox.Size = new Size(280, 114);
            FtpGroupBox.TabIndex = 27;
            FtpGroupBox.TabStop = false;
            FtpGroupBox.Text = "FTP settings";
            //
            // FtpPasswordLabel
            //
            FtpPasswordLabel.AutoSize = true;
            FtpPasswordLabel.Location = new Point(11, 53);
            FtpPasswordLabel.Name = "FtpPasswordLabel";
            FtpPasswordLabel.Size = new Size(56, 13);
            FtpPasswordLabel.TabIndex = 7;
            FtpPasswordLabel.Text = "Password:";
            //
            // FtpPasswordBox
            //
            FtpPasswordBox.BorderStyle = BorderStyle.FixedSingle;
            FtpPasswordBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            FtpPasswordBox.Location = new Point(100, 49);
            FtpPasswordBox.MaxLength = 20;
            FtpPasswordBox.Name = "FtpPasswordBox";
            FtpPasswordBox.PasswordChar = '*';
            FtpPasswordBox.Size = new Size(174, 23);
            FtpPasswordBox.TabIndex = 8;
            //
            // FtpLoginLabel
            //
            FtpLoginLabel.AutoSize = true;
            FtpLoginLabel.Location = new Point(11, 24);
            FtpLoginLabel.Name = "FtpLoginLabel";
            FtpLoginLabel.Size = new Size(36, 13);
            FtpLoginLabel.TabIndex = 3;
            FtpLoginLabel.Text = "Login:";
            //
            // FtpLoginBox
            //
            FtpLoginBox.BorderStyle = BorderStyle.FixedSingle;
            FtpLoginBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            FtpLoginBox.Location = new Point(100, 20);
            FtpLoginBox.MaxLength = 20;
            FtpLoginBox.Name = "FtpLoginBox";
            FtpLoginBox.Size = new Size(174, 23);
            FtpLoginBox.TabIndex = 6;
            //
            // FeedsGroupBox
            //
            FeedsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            FeedsGroupBox.Controls.Add(FeedsList);
            FeedsGroupBox.Location = new Point(6, 6);
            FeedsGroupBox.Name = "FeedsGroupBox";
            FeedsGroupBox.Size = new Size(565, 265);
            FeedsGroupBox.TabIndex = 26;
            FeedsGroupBox.TabStop = false;
            FeedsGroupBox.Text = "Feeds settings:";
            //
            // FeedsList
            //
            FeedsList.AllowDrop = true;
            FeedsList.BackColor = SystemColors.Window;
            FeedsList.BorderStyle = BorderStyle.FixedSingle;
            FeedsList.Columns.AddRange(new ColumnHeader[] { FeedNameColumn, ThreadIdColumn, PathColumn });
            FeedsList.ContextMenuStrip = FeedsContextMenu;
            FeedsList.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            FeedsList.FullRowSelect = true;
            FeedsList.GridLines = true;
            FeedsList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            FeedsList.HideSelection = false;
            FeedsList.Location = new Point(6, 22);
            FeedsList.Name = "FeedsList";
            FeedsList.ShowItemToolTips = true;
            FeedsList.Size = new Size(553, 237);
            FeedsList.TabIndex = 895;
            FeedsList.UseCompatibleStateImageBehavior = false;
            FeedsList.View = View.Details;
            FeedsList.KeyDown += new KeyEventHandler(FeedsList_KeyDown);
            FeedsList.PreviewKeyDown += new PreviewKeyDownEventHandler(MainWindow.LinksList_PreviewKeyDown);
            FeedsList.MouseDoubleClick += new MouseEventHandler(FeedsList_MouseDoubleClick);
            //
            // FeedNameColumn
            //
            FeedNameColumn.Text = "Feed name";
            FeedNameColumn.Width = 200;
            //
            // ThreadIdColumn
            //
            ThreadIdColumn.Text = "Thread ID";
            ThreadIdColumn.Width = 80;
            //
            // PathColumn
            //
            PathColumn.Text = "Full path on ftp";
            PathColumn.Width = 245;
            //
            // FeedsContextMenu
            //
            FeedsContextMenu.Items.AddRange(new ToolStripItem[] {
                AddNewMenuItem, AddLikeMenuItem, EditMenuItem, toolStripSeparator1, DeleteMenuItem, ClearMenuItem });
            FeedsContextMenu.Name = "FeedsContextMenu";
            FeedsContextMenu.Size = new Size(127, 120);
            //
            // AddNewMenuItem
            //
            AddNewMenuItem.Image = Properties.Resources.Add;
            AddNewMenuItem.Name = "AddNewMenuItem";
            AddNewMenuItem.Size = new Size(126, 22);
            AddNewMenuItem.Text = "Add new";
            AddNewMenuItem.Click += new EventHandler(AddNewMenuItem_Click);
            //
            // AddLikeMenuItem
            //
            AddLikeMenuItem.Image = Properties.Resources.Copy;
            AddLikeMenuItem.Name = "AddLikeMenuItem";
            AddLikeMenuItem.Size = new Size(126, 22);
            AddLikeMenuItem.Text = "Add like...";
            AddLikeMenuItem.Click += new EventHandler(AddLikeMenuItem_Click);
            //
            // EditMenuItem
            //
            EditMenuItem.Image = Properties.Resources.Edit;
            EditMenuItem.Name = "EditMenuItem";
            EditMenuItem.Size = new Size(126, 22);
            EditMenuItem.Text = "Edit";
            EditMenuItem.Click += new EventHandler(EditMenuItem_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(123, 6);
            //
            // DeleteMenuItem
            //
            DeleteMenuItem.Image = Properties.Resources.Delete;
            DeleteMenuItem.Name = "DeleteMenuItem";
            DeleteMenuItem.Size = new Size(126, 22);
            DeleteMenuItem.Text = "Delete";
            DeleteMenuItem.Click += new EventHandler(DeleteMenuItem_Click);
            //
            // ClearMenuItem
            //
            ClearMenuItem.Image = Properties.Resources.New;
            ClearMenuItem.Name = "ClearMenuItem";
            ClearMenuItem.Size = new Size(126, 22);
            ClearMenuItem.Text = "Clear";
            ClearMenuItem.Click += new EventHandler(ClearMenuItem_Click);
            //
            // SettingsList
            //
            SettingsList.AllowMerge = false;
            SettingsList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            SettingsList.AutoSize = false;
            SettingsList.BackColor = Color.White;
            SettingsList.CanOverflow = false;
            SettingsList.Dock = DockStyle.None;
            SettingsList.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            SettingsList.GripStyle = ToolStripGripStyle.Hidden;
            SettingsList.Items.AddRange(new ToolStripItem[] {
                ConnectionButton, UploadingButton, MiscButton, TemplatesButton, TextOnImagesButton, LanguageButton, RSSButton });
            SettingsList.LayoutStyle = ToolStripLayoutStyle.Table;
            SettingsList.Location = new Point(0, 0);
            SettingsList.Name = "SettingsList";
            SettingsList.RenderMode = ToolStripRenderMode.System;
            SettingsList.ShowItemToolTips = false;
            SettingsList.Size = new Size(133, 430);
            SettingsList.TabIndex = 1;
            SettingsList.ItemClicked += new ToolStripItemClickedEventHandler(SettingsList_ItemClicked);
            //
            // ConnectionButton
            //
            ConnectionButton.AutoSize = false;
            ConnectionButton.BackColor = Color.RoyalBlue;
            ConnectionButton.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            ConnectionButton.ForeColor = Color.White;
            ConnectionButton.Image = Properties.Resources.Connection_wide;
            ConnectionButton.ImageAlign = ContentAlignment.MiddleLeft;
            ConnectionButton.ImageScaling = ToolStripItemImageScaling.None;
            ConnectionButton.ImageTransparentColor = Color.Magenta;
            ConnectionButton.LinkBehavior = LinkBehavior.NeverUnderline;
            ConnectionButton.Name = "ConnectionButton";
            ConnectionButton.Size = new Size(130, 30);
            ConnectionButton.Text = "Connection";
            ConnectionButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // UploadingButton
            //
            UploadingButton.AutoSize = false;
            UploadingButton.BackgroundImageLayout = ImageLayout.Center;
            UploadingButton.Image = Properties.Resources.Upload_wide;
            UploadingButton.ImageAlign = ContentAlignment.MiddleLeft;
            UploadingButton.ImageScaling = ToolStripItemImageScaling.None;
            UploadingButton.LinkBehavior = LinkBehavior.NeverUnderline;
            UploadingButton.Name = "UploadingButton";
            UploadingButton.Size = new Size(130, 30);
            UploadingButton.Text = " Uploading";
            UploadingButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // MiscButton
            //
            MiscButton.AutoSize = false;
            MiscButton.Image = Properties.Resources.Settings_wide;
            MiscButton.ImageAlign = ContentAlignment.MiddleLeft;
            MiscButton.ImageScaling = ToolStripItemImageScaling.None;
            MiscButton.ImageTransparentColor = Color.Magenta;
            MiscButton.LinkBehavior = LinkBehavior.NeverUnderline;
            MiscButton.Name = "MiscButton";
            MiscButton.Overflow = ToolStripItemOverflow.Never;
            MiscButton.Size = new Size(130, 30);
            MiscButton.Text = " Miscellaneous";
            MiscButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // TemplatesButton
            //
            TemplatesButton.AutoSize = false;
            TemplatesButton.Image = Properties.Resources.New_wide;
            TemplatesButton.ImageAlign = ContentAlignment.MiddleLeft;
            TemplatesButton.ImageScaling = ToolStripItemImageScaling.None;
            TemplatesButton.LinkBehavior = LinkBehavior.NeverUnderline;
            TemplatesButton.Name = "TemplatesButton";
            TemplatesButton.Size = new Size(130, 30);
            TemplatesButton.Text = " Templates";
            TemplatesButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // TextOnImagesButton
            //
            TextOnImagesButton.AutoSize = false;
            TextOnImagesButton.Image = Properties.Resources.Paint_wide;
            TextOnImagesButton.ImageAlign = ContentAlignment.MiddleLeft;
            TextOnImagesButton.ImageScaling = ToolStripItemImageScaling.None;
            TextOnImagesButton.ImageTransparentColor = Color.Magenta;
            TextOnImagesButton.LinkBehavior = LinkBehavior.NeverUnderline;
            TextOnImagesButton.Name = "TextOnImagesButton";
            TextOnImagesButton.Size = new Size(130, 30);
            TextOnImagesButton.Text = " Text on images";
            TextOnImagesButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LanguageButton
            //
            LanguageButton.AutoSize = false;
            LanguageButton.BackColor = Color.White;
            LanguageButton.Image = Properties.Resources.Language_wide;
            LanguageButton.ImageAlign = ContentAlignment.MiddleLeft;
            LanguageButton.ImageScaling = ToolStripItemImageScaling.None;
            LanguageButton.ImageTransparentColor = Color.Magenta;
            LanguageButton.LinkBehavior = LinkBehavior.NeverUnderline;
            LanguageButton.Name = "LanguageButton";
            LanguageButton.Size = new Size(130, 30);
            LanguageButton.Text = " Language";
            LanguageButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // RSSButton
            //
            RSSButton.AutoSize = false;
            RSSButton.Image = Properties.Resources.Rss_wide;
            RSSButton.ImageAlign = ContentAlignment.MiddleLeft;
            RSSButton.ImageScaling = ToolStripItemImageScaling.None;
            RSSButton.ImageTransparentColor = Color.Magenta;
            RSSButton.LinkBehavior = LinkBehavior.NeverUnderline;
            RSSButton.Name = "RSSButton";
            RSSButton.Size = new Size(130, 30);
            RSSButton.Text = " RSS";
            RSSButton.TextAlign = ContentAlignment.MiddleLeft;
            //
            // panel2
            //
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(SettingsList);
            panel2.Location = new Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(135, 422);
            panel2.TabIndex = 3;
            //
            // CancelSettingsButton
            //
            CancelSettingsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelSettingsButton.AutoEllipsis = true;
            CancelSettingsButton.DialogResult = DialogResult.Abort;
            CancelSettingsButton.FlatStyle = FlatStyle.Flat;
            CancelSettingsButton.Image = Properties.Resources.Delete;
            CancelSettingsButton.ImageAlign = ContentAlignment.MiddleLeft;
            CancelSettingsButton.Location = new Point(615, 434);
            CancelSettingsButton.Name = "CancelSettingsButton";
            CancelSettingsButton.Size = new Size(102, 23);
            CancelSettingsButton.TabIndex = 6;
            CancelSettingsButton.Text = "          Cancel";
            CancelSettingsButton.TextAlign = ContentAlignment.MiddleLeft;
            CancelSettingsButton.UseVisualStyleBackColor = true;
            //
            // OkSettingsButton
            //
            OkSettingsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkSettingsButton.AutoEllipsis = true;
            OkSettingsButton.DialogResult = DialogResult.OK;
            OkSettingsButton.FlatStyle = FlatStyle.Flat;
            OkSettingsButton.Image = Properties.Resources.ok;
            OkSettingsButton.ImageAlign = ContentAlignment.MiddleLeft;
            OkSettingsButton.Location = new Point(512, 434);
            OkSettingsButton.Name = "OkSettingsButton";
            OkSettingsButton.Size = new Size(99, 23);
            OkSettingsButton.TabIndex = 5;
            OkSettingsButton.Text = "             Ok";
            OkSettingsButton.TextAlign = ContentAlignment.MiddleLeft;
            OkSettingsButton.UseVisualStyleBackColor = true;
            OkSettingsButton.Click += new EventHandler(OkSettingsButton_Click);
            //
            // toolStripButton1
            //
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(23, 20);
            toolStripButton1.Text = "toolStripButton1";
            //
            // toolStripButton2
            //
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = ((Image)(resources.GetObject("toolStripButton2.Image")));
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(23, 20);
            toolStripButton2.Text = "toolStripButton2";
            //
            // toolStripButton3
            //
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = ((Image)(resources.GetObject("toolStripButton3.Image")));
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(23, 20);
            toolStripButton3.Text = "toolStripButton3";
            //
            // toolStripButton4
            //
            toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton4.Image = Properties.Resources.Agent;
            toolStripButton4.ImageTransparentColor = Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new Size(23, 20);
            toolStripButton4.Text = "toolStripButton4";
            //
            // toolStripButton5
            //
            toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton5.Image = ((Image)(resources.GetObject("toolStripButton5.Image")));
            toolStripButton5.ImageTransparentColor = Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new Size(23, 20);
            toolStripButton5.Text = "toolStripButton5";
            //
            // OpenFileDialog
            //
            OpenFileDialog.Filter = "Images (.*jpg, *.png)|*.jpg;*.png|JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*.jpeg|PNG Images (.*png)|*.png";
            OpenFileDialog.Title = "Select an image";
            //
            // FontColorDialog
            //
            FontColorDialog.FullOpen = true;
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(6, 26);
            label4.Name = "label4";
            label4.Size = new Size(56, 13);
            label4.TabIndex = 18;
            label4.Text = "Password:";
            //
            // textBox1
            //
            textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBox1.BorderStyle = BorderStyle.FixedSingle;
            textBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            textBox1.Location = new Point(68, 22);
            textBox1.Name = "textBox1";
            textBox1.PasswordChar = '*';
            textBox1.Size = new Size(157, 22);
            textBox1.TabIndex = 16;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(UserAgentBox);
            groupBox1.Location = new Point(6, 210);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(565, 61);
            groupBox1.TabIndex = 10;
            groupBox1.TabStop = false;
            groupBox1.Text = "User-Agent header value:";
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(6, 27);
            label3.Name = "label3";
            label3.Size = new Size(62, 13);
            label3.TabIndex = 915;
            label3.Text = "User agent:";
            //
            // UserAgentBox
            //
            UserAgentBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UserAgentBox.BorderStyle = BorderStyle.FixedSingle;
            UserAgentBox.Location = new Point(74, 25);
            UserAgentBox.Name = "UserAgentBox";
            UserAgentBox.Size = new Size(453, 20);
            UserAgentBox.TabIndex = 914;
            //
            // SettingsWindow
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(722, 464);
            Controls.Add(CancelSettingsButton);
            Controls.Add(panel2);
            Controls.Add(OkSettingsButton);
            Controls.Add(SettingsTabControl);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsWindow";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            Load += new EventHandler(SettingsWindow_Load);
            SettingsTabControl.ResumeLayout(false);
            ConnectionPage.ResumeLayout(false);
            AuthenticationGroupBox.ResumeLayout(false);
            AuthenticationGroupBox.PerformLayout();
            ProxyGroupBox.ResumeLayout(false);
            ProxyGroupBox.PerformLayout();
            UploadingPage.ResumeLayout(false);
            UploadingGroupBox.ResumeLayout(false);
            UploadingGroupBox.PerformLayout();
            TimeOutGroupBox.ResumeLayout(false);
            TimeOutGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(ImageUploadTOBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PauseBetweenRetriesBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MaximumRetriesBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ConcurentUploadsBox)).EndInit();
            MiscPage.ResumeLayout(false);
            MiscellaneousGroupBox.ResumeLayout(false);
            MiscellaneousGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(MaximumGlobalRetriesBox)).EndInit();
            StartupGroupBox.ResumeLayout(false);
            StartupGroupBox.PerformLayout();
            TemplatesPage.ResumeLayout(false);
            AddonGroupBox.ResumeLayout(false);
            AddonGroupBox.PerformLayout();
            FormattingGroupBox.ResumeLayout(false);
            FormattingGroupBox.PerformLayout();
            EditToolStrip.ResumeLayout(false);
            EditToolStrip.PerformLayout();
            panel1.ResumeLayout(false);
            TextOnImagesPage.ResumeLayout(false);
            WriteTextGroupBox.ResumeLayout(false);
            WriteTextGroupBox.PerformLayout();
            OffsetsGroupBox.ResumeLayout(false);
            OffsetsGroupBox.PerformLayout();
            SampleBoxPanel.ResumeLayout(false);
            SamplePreviewPanel.ResumeLayout(false);
            LanguagePage.ResumeLayout(false);
            RSSPage.ResumeLayout(false);
            RSSTagsGroupBox.ResumeLayout(false);
            RSSTagsGroupBox.PerformLayout();
            FtpGroupBox.ResumeLayout(false);
            FtpGroupBox.PerformLayout();
            FeedsGroupBox.ResumeLayout(false);
            FeedsContextMenu.ResumeLayout(false);
            SettingsList.ResumeLayout(false);
            SettingsList.PerformLayout();
            panel2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
