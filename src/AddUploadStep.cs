/*
 * Dialog for editing one request step: URL, GET or POST, referer, cookies, headers, POST body, a
 * regular expression with a match index, and templates for saving response parameters. On Load it
 * builds a variables menu from fixed names, the parameters in
 * EditPlugin.myEditPlugin.ParametersList and the names saved by the steps before stepIndex. Each
 * drop-down button opens that menu for the box it belongs to, and picking an item inserts a
 * "{NAME}" token at that box's caret. The caller sets stepIndex before showing the form, then
 * reads the public controls once OK has validated and trimmed them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace IIIU
{
    public class AddUploadStep : Form
    {
        /// <summary>
        /// Target of the variables menu when it is a TextBox; SystemVariablesDDButton_Click sets at
        /// most one of tb and rtb.
        /// </summary>
        private TextBox tb;
        /// <summary>
        /// Target of the variables menu when it is a RichTextBox, such as the boxes docked inside
        /// the panels.
        /// </summary>
        private RichTextBox rtb;
        /// <summary>
        /// Count of earlier rows in UploadStepsList whose saved parameter names go into the
        /// variables menu; it must be set before Load and must not exceed the row count, or Load
        /// reports an error.
        /// </summary>
        public int stepIndex;

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private PictureBox regExDDButton;
        private Button OkButton;
        private Button CancButton;
        private Label label1;
        private ToolStripMenuItem winlocToolStripMenuItem;
        public TextBox RegExBox;
        public ContextMenuStrip regexListMenu;
        private Label label10;
        public NumericUpDown MatchIndexBox;
        private Label label2;
        public CheckBox AnalyseResponseCheckBox;
        private Panel panel1;
        public RichTextBox PostContentBox;
        public TextBox PostContentTypeBox;
        public TextBox UrlBox;
        public RadioButton MethodGetRadioButton;
        private Label label5;
        public RadioButton MethodPostRadioButton;
        private Label label6;
        private Label label4;
        public CheckBox UploadFileCheckBox;
        private Panel panel2;
        public RichTextBox ParametersSavingTemplateBox;
        public CheckBox Expect100CheckBox;
        public TextBox RequestRefererBox;
        private Label label3;
        private PictureBox RequestCookiesDDButton;
        public TextBox RequestCookiesBox;
        private Label label16;
        private ContextMenuStrip SystemVariablesMenu;
        private Panel panel3;
        public RichTextBox RequestHeadersBox;
        private Label label7;
        private PictureBox UrlDDButton;
        private PictureBox RequestHeadersDDButton;
        private PictureBox PostContentDDButton;
        private PictureBox PostContentTypeDDButton;
        private ToolStripMenuItem refreshurlToolStripMenuItem;
        private PictureBox ParametersSavingTemplateDDButton;

        public AddUploadStep()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Button Location is relative to its parent, so the point 24 pixels below it is converted
        /// through the parent to screen coordinates.
        /// </summary>
        void showRegexListMenu(object sender, EventArgs e)
        {
            Point p = new Point(regExDDButton.Location.X, regExDDButton.Location.Y + 24);
            p = regExDDButton.Parent.PointToScreen(p);
            regexListMenu.Show(p);
        }

        /// <summary>
        /// Trimming comes first, so whitespace-only input counts as empty and the caller reads
        /// trimmed text. Each failed check focuses the box and returns without setting
        /// DialogResult, which keeps the dialog open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            UrlBox.Text = UrlBox.Text.Trim();
            PostContentTypeBox.Text = PostContentTypeBox.Text.Trim();
            PostContentBox.Text = PostContentBox.Text.Trim();
            RegExBox.Text = RegExBox.Text.Trim();
            ParametersSavingTemplateBox.Text = ParametersSavingTemplateBox.Text.Trim();

            if (UrlBox.Text == "")
            {
                MessageBox.Show("Fill in the \"URL\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                UrlBox.Focus();
                return;
            }
            // Upload mode fills the content type and body with placeholders itself, so these boxes
            // are required only for a plain POST.
            if (MethodPostRadioButton.Checked && !UploadFileCheckBox.Checked)
            {
                if (PostContentTypeBox.Text == "")
                {
                    MessageBox.Show("Fill in the \"POST Content type\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostContentTypeBox.Focus();
                    return;
                }

                if (PostContentBox.Text == "")
                {
                    MessageBox.Show("Fill in the \"POST Content\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PostContentBox.Focus();
                    return;
                }
            }
            if (RegExBox.Text != "")
            {
                // The pattern is built only to see whether it parses, using IgnoreCase and
                // Singleline; the instance is thrown away and the parser's message is shown on
                // failure.
                try { new Regex(RegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline); }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RegExBox.Focus();
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void winlocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preset pattern; either alternative captures the link in the named group lnk, a
            // quoted value or a run of non-whitespace.
            RegExBox.Text = "window.location\\s*=\\s*(?:\"(?<lnk>[^\"]*?)\"|(?<lnk>\\S+))";
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preset for a META refresh tag; the URL after "URL=" is captured lazily in lnk.
            RegExBox.Text = "<\\s*META\\s+http-equiv\\s*=\\s*\"*refresh\"*.*?URL\\s*=\\s*(?<lnk>\\S*?)\"*\\s*>";
        }


        private void refreshurlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Preset for a Refresh header line, with the same quoted or unquoted lnk capture as
            // the window.location preset.
            RegExBox.Text = "Refresh:.*url\\s*=\\s*(?:\"(?<lnk>[^\"]*?)\"|(?<lnk>\\S+))";
        }


        /// <summary>
        /// The default content type is written only when the box is empty, so a value already
        /// loaded into it survives. Turning POST off clears both boxes; setting
        /// UploadFileCheckBox.Checked to false then fires its handler, which does nothing because
        /// POST is no longer checked.
        /// </summary>
        private void MethodPostRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UploadFileCheckBox.Enabled = MethodPostRadioButton.Checked;
            PostContentTypeBox.Enabled = MethodPostRadioButton.Checked;
            if (MethodPostRadioButton.Checked)
            {
                PostContentBox.Enabled = !UploadFileCheckBox.Checked;
                if (PostContentTypeBox.Text == "")
                {
                    PostContentTypeBox.Text = "application/x-www-form-urlencoded";
                }
            }
            else
            {
                PostContentBox.Enabled = false;
                UploadFileCheckBox.Checked = false;
                PostContentTypeBox.Text = "";
                PostContentBox.Text = "";
            }
        }

        /// <summary>
        /// Toggling always overwrites both boxes, so unchecking upload discards any body typed
        /// earlier and restores the form-urlencoded type.
        /// </summary>
        private void UploadFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (MethodPostRadioButton.Checked)
            {
                PostContentBox.Enabled = !UploadFileCheckBox.Checked;
                if (UploadFileCheckBox.Checked)
                {
                    PostContentTypeBox.Text = "multipart/form-data; boundary={BOUNDARY}";
                    PostContentBox.Text = "{UPLOADFILE}";
                }
                else
                {
                    PostContentTypeBox.Text = "application/x-www-form-urlencoded";
                    PostContentBox.Text = "";
                }
            }
        }

        /// <summary>
        /// Both targets are cleared first so an earlier box cannot receive the next insertion. The
        /// box is found by name, e.g. "PostContentTypeDDButton" becomes "PostContentTypeBox", and
        /// the recursive Find reaches boxes inside panels. A match that is not a TextBox is cast to
        /// RichTextBox; with no match both stay null and menu picks insert nothing.
        /// </summary>
        private void SystemVariablesDDButton_Click(object sender, EventArgs e)
        {
            try
            {
                tb = null;
                rtb = null;
                Control c = sender as Control;
                Point p = new Point(c.Location.X, c.Location.Y + 24);
                p = c.Parent.PointToScreen(p);
                string s = c.Name.Replace("DDButton", "") + "Box";
                Control[] cl = Controls.Find(s, true);
                if (cl.Length != 0)
                {
                    if (cl[0].GetType() == typeof(TextBox)) { tb = (TextBox)cl[0]; }
                    else { rtb = (RichTextBox)cl[0]; }
                }
                SystemVariablesMenu.Show(p);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The menu strip's own Click is also wired here with the strip as sender; the type check
        /// ignores that call. The token is the item text uppercased with spaces removed, e.g. "Hex
        /// random number" gives "{HEXRANDOMNUMBER}", and it replaces the selection or goes in at
        /// the caret. A disabled target, such as the POST body under GET, gets nothing.
        /// </summary>
        private void SystemVariablesMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(ToolStripMenuItem))
                {
                    if (tb != null && tb.Enabled)
                    {
                        tb.SelectedText = "{" + (sender as ToolStripMenuItem).Text.ToUpper().Replace(" ", "") + "}";
                    }
                    else if (rtb != null && rtb.Enabled)
                    {
                        rtb.SelectedText = "{" + (sender as ToolStripMenuItem).Text.ToUpper().Replace(" ", "") + "}";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void AddUploadStep_Load(object sender, EventArgs e)
        {
            try
            {
                string pair = "";
                // The menu is rebuilt from scratch: fixed names first, then plugin parameters,
                // then names saved by earlier steps.
                SystemVariablesMenu.Items.Clear();
                SystemVariablesMenu.Items.Add("File name", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("File path", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Login", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Password", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Folder ID", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("URL index", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Random number", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Hex random number", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Date time ticks", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Hex date time ticks", null, new EventHandler(SystemVariablesMenuItem_Click));
                SystemVariablesMenu.Items.Add("Boundary", null, new EventHandler(SystemVariablesMenuItem_Click));
                foreach (ListViewItem item in EditPlugin.myEditPlugin.ParametersList.Items)
                {
                    SystemVariablesMenu.Items.Add(item.Text, null, new EventHandler(SystemVariablesMenuItem_Click));
                }
                for (int i = 0; i < stepIndex; i++)
                {
                    // Column 9 of each earlier step holds its saved-parameter lines; it is split
                    // on '\n' with empty lines dropped.
                    foreach (string s in EditPlugin.myEditPlugin.UploadStepsList.Items[i].SubItems[9].Text.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Only lines where '=' is neither the first nor the last character count.
                        // "link = {RXG1}" yields "link", and "my name = x" yields "myname". A name
                        // saved by several steps is added once per step.
                        if (s.Contains("=") && s.IndexOf("=", 0) > 0 && s.IndexOf("=", 0) + 1 < s.Length)
                        {
                            pair = s.Remove(s.IndexOf("=", 0)).Replace(" ", "").Trim();
                            SystemVariablesMenu.Items.Add(pair, null, new EventHandler(SystemVariablesMenuItem_Click));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Building variables menu error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two context menus, so disposing it releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUploadStep));
            this.label1 = new System.Windows.Forms.Label();
            this.regexListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.winlocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.regExDDButton = new System.Windows.Forms.PictureBox();
            this.RegExBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.MatchIndexBox = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.AnalyseResponseCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PostContentBox = new System.Windows.Forms.RichTextBox();
            this.PostContentTypeBox = new System.Windows.Forms.TextBox();
            this.UrlBox = new System.Windows.Forms.TextBox();
            this.MethodGetRadioButton = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.MethodPostRadioButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.UploadFileCheckBox = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ParametersSavingTemplateBox = new System.Windows.Forms.RichTextBox();
            this.Expect100CheckBox = new System.Windows.Forms.CheckBox();
            this.RequestRefererBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.RequestCookiesDDButton = new System.Windows.Forms.PictureBox();
            this.RequestCookiesBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.SystemVariablesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.RequestHeadersBox = new System.Windows.Forms.RichTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.UrlDDButton = new System.Windows.Forms.PictureBox();
            this.RequestHeadersDDButton = new System.Windows.Forms.PictureBox();
            this.PostContentDDButton = new System.Windows.Forms.PictureBox();
            this.PostContentTypeDDButton = new System.Windows.Forms.PictureBox();
            this.refreshurlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ParametersSavingTemplateDDButton = new System.Windows.Forms.PictureBox();
            this.regexListMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.regExDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RequestCookiesDDButton)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UrlDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestHeadersDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostContentDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostContentTypeDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersSavingTemplateDDButton)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Use this regular expression to parse web page source code:";
            // 
            // regexListMenu
            // 
            this.regexListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winlocToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.refreshurlToolStripMenuItem});
            this.regexListMenu.Name = "stringList";
            this.regexListMenu.ShowImageMargin = false;
            this.regexListMenu.Size = new System.Drawing.Size(169, 70);
            // 
            // winlocToolStripMenuItem
            // 
            this.winlocToolStripMenuItem.Name = "winlocToolStripMenuItem";
            this.winlocToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.winlocToolStripMenuItem.Text = "window.location=...";
            this.winlocToolStripMenuItem.Click += new System.EventHandler(this.winlocToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.refreshToolStripMenuItem.Text = "http-equiv=\"refresh\"...";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(546, 406);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 11;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancButton
            // 
            this.CancButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(645, 406);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 12;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // regExDDButton
            // 
            this.regExDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.regExDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.regExDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.regExDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.regExDDButton.Location = new System.Drawing.Point(647, 247);
            this.regExDDButton.Name = "regExDDButton";
            this.regExDDButton.Size = new System.Drawing.Size(17, 22);
            this.regExDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.regExDDButton.TabIndex = 4;
            this.regExDDButton.TabStop = false;
            this.regExDDButton.Click += new System.EventHandler(this.showRegexListMenu);
            // 
            // RegExBox
            // 
            this.RegExBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RegExBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RegExBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RegExBox.Location = new System.Drawing.Point(13, 247);
            this.RegExBox.Name = "RegExBox";
            this.RegExBox.Size = new System.Drawing.Size(635, 22);
            this.RegExBox.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(667, 231);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 13);
            this.label10.TabIndex = 14;
            this.label10.Text = "Match index:";
            // 
            // MatchIndexBox
            // 
            this.MatchIndexBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MatchIndexBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MatchIndexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MatchIndexBox.Location = new System.Drawing.Point(670, 247);
            this.MatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MatchIndexBox.Name = "MatchIndexBox";
            this.MatchIndexBox.Size = new System.Drawing.Size(65, 22);
            this.MatchIndexBox.TabIndex = 9;
            this.MatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(574, 26);
            this.label2.TabIndex = 16;
            this.label2.Text = "Save response parameters (name = value) one per line\r\n({RXGn} = regular expression" +
                " group #n, {COOKIE:name} = cookie\'s value, {HEADER:name} = response header\'s valu" +
                "e):";
            // 
            // AnalyseResponseCheckBox
            // 
            this.AnalyseResponseCheckBox.AutoSize = true;
            this.AnalyseResponseCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AnalyseResponseCheckBox.Location = new System.Drawing.Point(13, 409);
            this.AnalyseResponseCheckBox.Name = "AnalyseResponseCheckBox";
            this.AnalyseResponseCheckBox.Size = new System.Drawing.Size(321, 17);
            this.AnalyseResponseCheckBox.TabIndex = 10;
            this.AnalyseResponseCheckBox.Text = "Parse server response from this rule for image and preview links";
            this.AnalyseResponseCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PostContentBox);
            this.panel1.Location = new System.Drawing.Point(339, 154);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(396, 72);
            this.panel1.TabIndex = 30;
            // 
            // PostContentBox
            // 
            this.PostContentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PostContentBox.DetectUrls = false;
            this.PostContentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PostContentBox.Enabled = false;
            this.PostContentBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostContentBox.Location = new System.Drawing.Point(0, 0);
            this.PostContentBox.Name = "PostContentBox";
            this.PostContentBox.Size = new System.Drawing.Size(394, 70);
            this.PostContentBox.TabIndex = 0;
            this.PostContentBox.Text = "";
            this.PostContentBox.WordWrap = false;
            // 
            // PostContentTypeBox
            // 
            this.PostContentTypeBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentTypeBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentTypeBox.Enabled = false;
            this.PostContentTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostContentTypeBox.Location = new System.Drawing.Point(317, 68);
            this.PostContentTypeBox.Name = "PostContentTypeBox";
            this.PostContentTypeBox.Size = new System.Drawing.Size(286, 22);
            this.PostContentTypeBox.TabIndex = 4;
            // 
            // UrlBox
            // 
            this.UrlBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UrlBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UrlBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UrlBox.Location = new System.Drawing.Point(13, 25);
            this.UrlBox.Name = "UrlBox";
            this.UrlBox.Size = new System.Drawing.Size(590, 22);
            this.UrlBox.TabIndex = 0;
            // 
            // MethodGetRadioButton
            // 
            this.MethodGetRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MethodGetRadioButton.AutoSize = true;
            this.MethodGetRadioButton.Checked = true;
            this.MethodGetRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MethodGetRadioButton.Location = new System.Drawing.Point(625, 27);
            this.MethodGetRadioButton.Name = "MethodGetRadioButton";
            this.MethodGetRadioButton.Size = new System.Drawing.Size(46, 17);
            this.MethodGetRadioButton.TabIndex = 1;
            this.MethodGetRadioButton.TabStop = true;
            this.MethodGetRadioButton.Text = "GET";
            this.MethodGetRadioButton.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "POST Content:";
            // 
            // MethodPostRadioButton
            // 
            this.MethodPostRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MethodPostRadioButton.AutoSize = true;
            this.MethodPostRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MethodPostRadioButton.Location = new System.Drawing.Point(677, 27);
            this.MethodPostRadioButton.Name = "MethodPostRadioButton";
            this.MethodPostRadioButton.Size = new System.Drawing.Size(53, 17);
            this.MethodPostRadioButton.TabIndex = 2;
            this.MethodPostRadioButton.Text = "POST";
            this.MethodPostRadioButton.UseVisualStyleBackColor = true;
            this.MethodPostRadioButton.CheckedChanged += new System.EventHandler(this.MethodPostRadioButton_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(157, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "URL (separated by semicolons):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(314, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "POST Content type:";
            // 
            // UploadFileCheckBox
            // 
            this.UploadFileCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UploadFileCheckBox.AutoSize = true;
            this.UploadFileCheckBox.Enabled = false;
            this.UploadFileCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UploadFileCheckBox.Location = new System.Drawing.Point(625, 70);
            this.UploadFileCheckBox.Name = "UploadFileCheckBox";
            this.UploadFileCheckBox.Size = new System.Drawing.Size(73, 17);
            this.UploadFileCheckBox.TabIndex = 5;
            this.UploadFileCheckBox.Text = "Upload file";
            this.UploadFileCheckBox.UseVisualStyleBackColor = true;
            this.UploadFileCheckBox.CheckedChanged += new System.EventHandler(this.UploadFileCheckBox_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ParametersSavingTemplateBox);
            this.panel2.Location = new System.Drawing.Point(13, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(722, 88);
            this.panel2.TabIndex = 31;
            // 
            // ParametersSavingTemplateBox
            // 
            this.ParametersSavingTemplateBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ParametersSavingTemplateBox.DetectUrls = false;
            this.ParametersSavingTemplateBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ParametersSavingTemplateBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ParametersSavingTemplateBox.Location = new System.Drawing.Point(0, 0);
            this.ParametersSavingTemplateBox.Name = "ParametersSavingTemplateBox";
            this.ParametersSavingTemplateBox.Size = new System.Drawing.Size(720, 86);
            this.ParametersSavingTemplateBox.TabIndex = 0;
            this.ParametersSavingTemplateBox.Text = "";
            this.ParametersSavingTemplateBox.WordWrap = false;
            // 
            // Expect100CheckBox
            // 
            this.Expect100CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Expect100CheckBox.AutoSize = true;
            this.Expect100CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Expect100CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Expect100CheckBox.Location = new System.Drawing.Point(625, 113);
            this.Expect100CheckBox.Name = "Expect100CheckBox";
            this.Expect100CheckBox.Size = new System.Drawing.Size(121, 17);
            this.Expect100CheckBox.TabIndex = 7;
            this.Expect100CheckBox.Text = "Expect 100-continue";
            this.Expect100CheckBox.UseVisualStyleBackColor = true;
            // 
            // RequestRefererBox
            // 
            this.RequestRefererBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RequestRefererBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RequestRefererBox.Location = new System.Drawing.Point(13, 68);
            this.RequestRefererBox.Name = "RequestRefererBox";
            this.RequestRefererBox.Size = new System.Drawing.Size(298, 22);
            this.RequestRefererBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Referer:";
            // 
            // RequestCookiesDDButton
            // 
            this.RequestCookiesDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestCookiesDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RequestCookiesDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RequestCookiesDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.RequestCookiesDDButton.Location = new System.Drawing.Point(602, 111);
            this.RequestCookiesDDButton.Name = "RequestCookiesDDButton";
            this.RequestCookiesDDButton.Size = new System.Drawing.Size(17, 22);
            this.RequestCookiesDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.RequestCookiesDDButton.TabIndex = 36;
            this.RequestCookiesDDButton.TabStop = false;
            this.RequestCookiesDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // RequestCookiesBox
            // 
            this.RequestCookiesBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RequestCookiesBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RequestCookiesBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RequestCookiesBox.Location = new System.Drawing.Point(13, 111);
            this.RequestCookiesBox.Name = "RequestCookiesBox";
            this.RequestCookiesBox.Size = new System.Drawing.Size(590, 22);
            this.RequestCookiesBox.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 95);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(287, 13);
            this.label16.TabIndex = 17;
            this.label16.Text = "Cookies string (pairs name=value separated by semicolons):";
            // 
            // SystemVariablesMenu
            // 
            this.SystemVariablesMenu.Name = "stringList";
            this.SystemVariablesMenu.ShowImageMargin = false;
            this.SystemVariablesMenu.Size = new System.Drawing.Size(36, 4);
            this.SystemVariablesMenu.Click += new System.EventHandler(this.SystemVariablesMenuItem_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.RequestHeadersBox);
            this.panel3.Location = new System.Drawing.Point(13, 154);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(321, 72);
            this.panel3.TabIndex = 31;
            // 
            // RequestHeadersBox
            // 
            this.RequestHeadersBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RequestHeadersBox.DetectUrls = false;
            this.RequestHeadersBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RequestHeadersBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RequestHeadersBox.Location = new System.Drawing.Point(0, 0);
            this.RequestHeadersBox.Name = "RequestHeadersBox";
            this.RequestHeadersBox.Size = new System.Drawing.Size(319, 70);
            this.RequestHeadersBox.TabIndex = 0;
            this.RequestHeadersBox.Text = "";
            this.RequestHeadersBox.WordWrap = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(222, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Request headers (name = value) one per line:";
            // 
            // UrlDDButton
            // 
            this.UrlDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UrlDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UrlDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UrlDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.UrlDDButton.Location = new System.Drawing.Point(602, 25);
            this.UrlDDButton.Name = "UrlDDButton";
            this.UrlDDButton.Size = new System.Drawing.Size(17, 22);
            this.UrlDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.UrlDDButton.TabIndex = 36;
            this.UrlDDButton.TabStop = false;
            this.UrlDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // RequestHeadersDDButton
            // 
            this.RequestHeadersDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RequestHeadersDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RequestHeadersDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.RequestHeadersDDButton.Location = new System.Drawing.Point(317, 138);
            this.RequestHeadersDDButton.Name = "RequestHeadersDDButton";
            this.RequestHeadersDDButton.Size = new System.Drawing.Size(17, 17);
            this.RequestHeadersDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.RequestHeadersDDButton.TabIndex = 36;
            this.RequestHeadersDDButton.TabStop = false;
            this.RequestHeadersDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // PostContentDDButton
            // 
            this.PostContentDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PostContentDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.PostContentDDButton.Location = new System.Drawing.Point(718, 138);
            this.PostContentDDButton.Name = "PostContentDDButton";
            this.PostContentDDButton.Size = new System.Drawing.Size(17, 17);
            this.PostContentDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PostContentDDButton.TabIndex = 36;
            this.PostContentDDButton.TabStop = false;
            this.PostContentDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // PostContentTypeDDButton
            // 
            this.PostContentTypeDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PostContentTypeDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PostContentTypeDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PostContentTypeDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.PostContentTypeDDButton.Location = new System.Drawing.Point(602, 68);
            this.PostContentTypeDDButton.Name = "PostContentTypeDDButton";
            this.PostContentTypeDDButton.Size = new System.Drawing.Size(17, 22);
            this.PostContentTypeDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PostContentTypeDDButton.TabIndex = 36;
            this.PostContentTypeDDButton.TabStop = false;
            this.PostContentTypeDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // refreshurlToolStripMenuItem
            // 
            this.refreshurlToolStripMenuItem.Name = "refreshurlToolStripMenuItem";
            this.refreshurlToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.refreshurlToolStripMenuItem.Text = "Refresh: 0;url=...";
            this.refreshurlToolStripMenuItem.Click += new System.EventHandler(this.refreshurlToolStripMenuItem_Click);
            // 
            // ParametersSavingTemplateDDButton
            // 
            this.ParametersSavingTemplateDDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ParametersSavingTemplateDDButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParametersSavingTemplateDDButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ParametersSavingTemplateDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.ParametersSavingTemplateDDButton.Location = new System.Drawing.Point(718, 289);
            this.ParametersSavingTemplateDDButton.Name = "ParametersSavingTemplateDDButton";
            this.ParametersSavingTemplateDDButton.Size = new System.Drawing.Size(17, 17);
            this.ParametersSavingTemplateDDButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ParametersSavingTemplateDDButton.TabIndex = 36;
            this.ParametersSavingTemplateDDButton.TabStop = false;
            this.ParametersSavingTemplateDDButton.Click += new System.EventHandler(this.SystemVariablesDDButton_Click);
            // 
            // AddUploadStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(750, 441);
            this.Controls.Add(this.PostContentDDButton);
            this.Controls.Add(this.RequestHeadersDDButton);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.MatchIndexBox);
            this.Controls.Add(this.Expect100CheckBox);
            this.Controls.Add(this.ParametersSavingTemplateDDButton);
            this.Controls.Add(this.RequestCookiesBox);
            this.Controls.Add(this.RequestRefererBox);
            this.Controls.Add(this.UrlDDButton);
            this.Controls.Add(this.RequestCookiesDDButton);
            this.Controls.Add(this.UrlBox);
            this.Controls.Add(this.PostContentTypeDDButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PostContentTypeBox);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.MethodGetRadioButton);
            this.Controls.Add(this.RegExBox);
            this.Controls.Add(this.MethodPostRadioButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.UploadFileCheckBox);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.AnalyseResponseCheckBox);
            this.Controls.Add(this.regExDDButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddUploadStep";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add upload step";
            this.Load += new System.EventHandler(this.AddUploadStep_Load);
            this.regexListMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.regExDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RequestCookiesDDButton)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UrlDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RequestHeadersDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostContentDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PostContentTypeDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParametersSavingTemplateDDButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
