/*
 * Turns an XML list of uploaded image sets into one text block of links per set and shows these
 * blocks as a scrolling list of controls. The text comes from a .tpl template whose first line
 * picks forum-tag or HTML output and whose body sets the header, the per-image block, the footer
 * and the spacing directives. BW_DoWork reads the template settings and the XML, formats each set
 * and builds its controls into parallel lists. BW_RunWorkerCompleted then adds those controls to
 * MainPanel on the UI thread. ReformatLinks clears everything and restarts this pipeline whenever
 * the template or settings change, and UploadToRssButton_Click writes the finished texts into RSS
 * files for FTP upload.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace IIIU
{
    public class UploadedLinks : Form
    {
        /// <summary>
        /// Holds the most recently constructed instance; the constructor sets it and FormClosing
        /// resets it to null.
        /// </summary>
        public static UploadedLinks myUploadedLinks;

        // Start point of output control
        int x = 15, y = 80;
        // Fonts for links
        Font LinksBoxFont = new Font("Microsoft Sans Serif", 10);
        /// <summary>
        /// Bold, larger font for the set-name link label above each output box.
        /// </summary>
        Font NameBoxFont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
        /// <summary>
        /// Shared by the status label and the RSS feed label of each set.
        /// </summary>
        Font StatusBoxFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        // Links lists
        List<RichTextBox> LinksBoxes = new List<RichTextBox>();
        /// <summary>
        /// BW_DoWork fills all seven lists in step, one entry per set, so index i in every list
        /// refers to the same set. Only LinksBoxes, NameBoxes and RssBoxes survive
        /// BW_RunWorkerCompleted, because copying, resizing and RSS upload read them later.
        /// </summary>
        List<LinkLabel> NameBoxes = new List<LinkLabel>();
        List<Label> StatusBoxes = new List<Label>();
        List<Label> RssBoxes = new List<Label>();
        List<PictureBox> RssPicBoxes = new List<PictureBox>();
        List<PictureBox> PreviewBoxes = new List<PictureBox>();
        List<PictureBox> EditSetNamePicBoxes = new List<PictureBox>();
        
        /// <summary>
        /// Path of the XML document that BW_DoWork loads; it must be set before the form is shown,
        /// because Shown starts the worker.
        /// </summary>
        public string XMLFileToLoad;
        public string ULTextToAdd;
        public bool ULAddTextToSetName = true;
        /// <summary>
        /// Set names, one entry per pending image; BW_DoWork counts how often a set's name occurs
        /// in each of these three lists to build its status text.
        /// </summary>
        public List<string> WaitList = new List<string>();
        public List<string> ActiveList = new List<string>();
        public List<string> ErrorList = new List<string>();
        /// <summary>
        /// Everything in the template file after its first line, which holds the directives and the
        /// IMAGESBLOCK section.
        /// </summary>
        string TemplateBody;
        /// <summary>
        /// Read from the template's first line; true selects plain newlines, spaces and a
        /// bracket-tag signature, false selects HTML equivalents.
        /// </summary>
        bool ForumTags = true;
        /// <summary>
        /// Translator for the "Uploaded Links" section, used for captions, hints and messages.
        /// </summary>
        Translator tr;

        private IContainer components;
        private Panel MainPanel;
        private Button CopyAllLinksButton;
        private Button CloseButton;
        private System.Windows.Forms.ProgressBar ProgressBar;
        private BackgroundWorker BW;
        private Button ReformatButton;
        private ContextMenuStrip ContextFeedsList;
        private Button UploadToRssButton;
        private StatusStrip HintStatusStrip;
        private ToolStripStatusLabel HintLabel;
        private PictureBox TemplatesListButton;
        private ContextMenuStrip ContextTemplatesList;

        /// <summary>
        /// Creates the designer controls, publishes the instance through myUploadedLinks and
        /// translates the captions unless the language is "Internal".
        /// </summary>
        public UploadedLinks()
        {
            InitializeComponent();
            UploadedLinks.myUploadedLinks = this;
        
            string CurrentLanguage = Options.Instance.CurrentLanguage;
            tr = new Translator(CurrentLanguage, "Uploaded Links");
            // "Internal" means the built-in English texts are kept, so Translate is skipped.
            if (CurrentLanguage != "Internal")
                Translate(CurrentLanguage);
        }
        
        /// <summary>
        /// Plural suffix for the "set(s) loaded" caption: 1 gives "", any other count (including 0)
        /// gives "s", so 3 yields " sets loaded".
        /// </summary>
        private string getEnding(int cnt)
        {
            if (cnt == 1)
                return "";
            return "s";
        }

        /// <summary>
        /// Fills the template menu, loads the current template and builds the RSS menu. Any
        /// exception is shown in a message box, but the form still opens.
        /// </summary>
        private void UploadedLinks_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshTemplatesList();
                ReadCurrentTemplate();
                RefreshRSSList();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Loading output settings error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        
        /// <summary>
        /// Formatting starts only after the form is visible, so the progress bar can show the
        /// background work.
        /// </summary>
        private void UploadedLinks_Shown(object sender, EventArgs e)
        {
            ReformatLinks();
        }

        /// <summary>
        /// Falls back to "Forum(default).tpl" when the template named in the options does not exist
        /// in the templates directory.
        /// </summary>
        private void ReadCurrentTemplate()
        {
            string TemplateFile = Options.Instance.TemplatesDirectory+"\\Forum(default).tpl";
            if (File.Exists(Options.Instance.TemplatesDirectory + "\\" + Options.Instance.CurrentTemplate + ".tpl"))
                TemplateFile = Options.Instance.TemplatesDirectory + "\\" + Options.Instance.CurrentTemplate + ".tpl";

            using (StreamReader sr = new StreamReader(TemplateFile, Encoding.Default))
            {
                // The first line must be a boolean text such as "True" or "False";
                // Convert.ToBoolean throws on anything else, and the exception reaches the caller.
                ForumTags = Convert.ToBoolean(sr.ReadLine());
                TemplateBody = sr.ReadToEnd();

                sr.Close();
            }
        }
        
        /// <summary>
        /// Rebuilds the template menu from every *.tpl file in the templates directory and checks
        /// the entry that matches the current template name.
        /// </summary>
        private void RefreshTemplatesList()
        {
            ContextTemplatesList.Items.Clear();
            string[] Templates = Directory.GetFiles(Options.Instance.TemplatesDirectory, "*.tpl");
            ToolStripMenuItem item = null;
            foreach (string t in Templates)
            {
                // The menu text is the file name without its directory and with ".tpl" removed,
                // e.g. "templates\Forum(default).tpl" becomes "Forum(default)"; this text is later
                // stored as the current template name.
                item = new ToolStripMenuItem(t.Substring(t.LastIndexOfAny(new char[] { '\\', '/' }) + 1).Replace(".tpl", ""), null, new EventHandler(ContextTemplatesListItem_Click));
                if (item.Text == Options.Instance.CurrentTemplate)
                    item.Checked = true;
                ContextTemplatesList.Items.Add(item);
            }
        }
        
        /// <summary>
        /// Builds the feed menu. It has one item per configured feed, then an "Empty" item, then a
        /// "For all sets" submenu that repeats the same choices for every set at once.
        /// </summary>
        private void RefreshRSSList()
        {
            ContextFeedsList.Items.Clear();
            ToolStripMenuItem current = null, menu = null, subMenu = null;
            {
                foreach (string[] t in Options.Instance.FeedsList)
                {
                    // Each feed entry is a string array: [0] is the display name, and [1] and [2]
                    // are kept in Tag. UploadToRssButton_Click reads them as thread id and full
                    // FTP path.
                    current = new ToolStripMenuItem(t[0], null, new EventHandler(ContextFeedsListItem_Click));
                    current.Tag = new string[] { t[1], t[2] };
                    ContextFeedsList.Items.Add(current);
                }

                current = new ToolStripMenuItem("Empty", IIIU.Properties.Resources.Clear, new EventHandler(ContextFeedsListItem_Click));
                // A null Tag marks "no feed"; UploadToRssButton_Click skips sets whose RSS label
                // carries a null Tag.
                current.Tag = null;
                ContextFeedsList.Items.Add(current);

                menu = new ToolStripMenuItem("For all sets", IIIU.Properties.Resources.All);

                foreach (string[] t in Options.Instance.FeedsList)
                {
                    subMenu = new ToolStripMenuItem(t[0], null, new EventHandler(ContextFeedsListForAllItem_Click));
                    subMenu.Tag = new string[] { t[1], t[2] };
                    menu.DropDownItems.Add(subMenu);
                }
                subMenu = new ToolStripMenuItem("Empty", IIIU.Properties.Resources.Clear, new EventHandler(ContextFeedsListForAllItem_Click));
                subMenu.Tag = null;
                menu.DropDownItems.Add(subMenu);

                ContextFeedsList.Items.Add(menu);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It first extracts the numeric directives and the header,
        /// image block and footer from the template. Then, for each set in the XML, it builds the
        /// formatted text, the status and the preview paths, creates the set's controls at the next
        /// vertical position, and reports progress.
        /// </summary>
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            XmlDocument loadxml = new XmlDocument();
            loadxml.Load(XMLFileToLoad);
            XmlNodeList Sets = loadxml.GetElementsByTagName("set");

            string signature = "\n\n[URL=http://downloads.example/soft/getiiiu.php?ext=rar]Uploaded with IIIUploader[/URL]";
            if (!ForumTags)
                signature = "<br><br><a href=\"http://downloads.example/soft/getiiiu.php?ext=rar\" target=_blank><b>Uploaded with <font color=\"Red\">IIIUploader</font></b></a>";

            // Line break and space units depend on ForumTags: "\n" and " " for forum tags, "<br>"
            // and "&nbsp" for HTML.
            string setname = null, newline = "<br>";
            if (ForumTags)
                newline = "\n";

            string space = "&nbsp";
            if (ForumTags)
                space = " ";

            string status = null;
            int wl_num = 0, al_num = 0, el_num = 0;
            List<string[]> links = null;
            string formatedlinks = TemplateBody;

            // HeaderTag, FooterTag and ImagesBlockTag stay unassigned unless the IMAGESBLOCK check
            // below succeeds; both failing branches return, so the later code only runs with all
            // three set.
            string HeaderTag, FooterTag, ImagesBlockTag, LineBreakTag = null, EachLineTag = null;
            int NumSpacesBetween = 1, ImagesPerRow = 0, LineBreak = 0, EachLineBreak = 0;
            string tmpBuffer = null;
            int cur_imagesinrow = 0;
            string openTag = null;
            string closeTag = null;
            int cur_linebreak = 0, cur_eachline = 0;
            int pos, pos2;
            try
            {
                // The default is one space between images. Int32.TryParse sets the value to 0 when
                // the text is not a number, so a non-numeric directive removes all spaces instead
                // of keeping 1.
                NumSpacesBetween = 1;
                openTag = "[NUMBEROFSPACESBETWEEN]";
                closeTag = "[/NUMBEROFSPACESBETWEEN]";
                // Each directive is cut out of the template so it never appears in the output. The
                // loop repeats while an opening tag comes before the first closing tag, so the
                // last valid occurrence wins. A closing tag that comes first stops the loop and
                // leaves the rest in the text.
                while (formatedlinks.Contains(openTag) && formatedlinks.Contains(closeTag) && formatedlinks.IndexOf(openTag, 0) < formatedlinks.IndexOf(closeTag, 0))
                {
                    pos = formatedlinks.IndexOf(openTag, 0);
                    pos2 = formatedlinks.IndexOf(closeTag, 0) + closeTag.Length;
                    tmpBuffer = formatedlinks.Substring(pos, pos2 - pos);
                    formatedlinks = formatedlinks.Remove(pos, pos2 - pos);
                    tmpBuffer = tmpBuffer.Replace(openTag, "");
                    tmpBuffer = tmpBuffer.Replace(closeTag, "");
                    tmpBuffer = tmpBuffer.Trim();
                    Int32.TryParse(tmpBuffer, out NumSpacesBetween);
                }

                // 0 means no forced line break after a fixed number of images per row.
                ImagesPerRow = 0;
                openTag = "[IMAGESPERROW]";
                closeTag = "[/IMAGESPERROW]";
                while (formatedlinks.Contains(openTag) && formatedlinks.Contains(closeTag) && formatedlinks.IndexOf(openTag, 0) < formatedlinks.IndexOf(closeTag, 0))
                {
                    pos = formatedlinks.IndexOf(openTag, 0);
                    pos2 = formatedlinks.IndexOf(closeTag, 0) + closeTag.Length;
                    tmpBuffer = formatedlinks.Substring(pos, pos2 - pos);
                    formatedlinks = formatedlinks.Remove(pos, pos2 - pos);
                    tmpBuffer = tmpBuffer.Replace(openTag, "");
                    tmpBuffer = tmpBuffer.Replace(closeTag, "");
                    tmpBuffer = tmpBuffer.Trim();
                    Int32.TryParse(tmpBuffer, out ImagesPerRow);
                }

                // Parses "[INSERTAFTER=n]text[/INSERTAFTER]". For
                // "[INSERTAFTER=10]<hr>[/INSERTAFTER]" the buffer becomes "10]<hr>", the "]" is at
                // index 2, LineBreakTag becomes "<hr>" and LineBreak becomes 10.
                LineBreak = 0;
                LineBreakTag = "---------- LINE BREAK ----------";
                openTag = "[INSERTAFTER=";
                closeTag = "[/INSERTAFTER]";
                while (formatedlinks.Contains(openTag) && formatedlinks.Contains(closeTag) && formatedlinks.IndexOf(openTag, 0) < formatedlinks.IndexOf(closeTag, 0))
                {
                    pos = formatedlinks.IndexOf(openTag, 0);
                    pos2 = formatedlinks.IndexOf(closeTag, 0) + closeTag.Length;
                    tmpBuffer = formatedlinks.Substring(pos, pos2 - pos);
                    formatedlinks = formatedlinks.Remove(pos, pos2 - pos);
                    tmpBuffer = tmpBuffer.Replace(openTag, "");
                    tmpBuffer = tmpBuffer.Replace(closeTag, "");
                    tmpBuffer = tmpBuffer.Trim();

                    pos = tmpBuffer.IndexOf("]", 0);
                    pos2 = tmpBuffer.Length - 1;
                    // The text is taken only when "]" exists and is not the last character.
                    // Otherwise the directive is still removed from the template, but LineBreak
                    // stays 0 and the default tag text is kept.
                    if (pos > -1 && pos < pos2)
                    {
                        LineBreakTag = tmpBuffer.Substring(pos + 1);
                        tmpBuffer = tmpBuffer.Remove(pos);
                        tmpBuffer = tmpBuffer.Trim();
                        Int32.TryParse(tmpBuffer, out LineBreak);
                    }
                }
                
                // Same parsing as INSERTAFTER, but the count is used as a repeating interval for
                // EachLineTag.
                EachLineBreak = 0;
                EachLineTag = "---------- EACH LINE BREAK ----------";
                openTag = "[INSERTAFTEREACH=";
                closeTag = "[/INSERTAFTEREACH]";
                while (formatedlinks.Contains(openTag) && formatedlinks.Contains(closeTag) && formatedlinks.IndexOf(openTag, 0) < formatedlinks.IndexOf(closeTag, 0))
                {
                    pos = formatedlinks.IndexOf(openTag, 0);
                    pos2 = formatedlinks.IndexOf(closeTag, 0) + closeTag.Length;
                    tmpBuffer = formatedlinks.Substring(pos, pos2 - pos);
                    formatedlinks = formatedlinks.Remove(pos, pos2 - pos);
                    tmpBuffer = tmpBuffer.Replace(openTag, "");
                    tmpBuffer = tmpBuffer.Replace(closeTag, "");
                    tmpBuffer = tmpBuffer.Trim();

                    pos = tmpBuffer.IndexOf("]", 0);
                    pos2 = tmpBuffer.Length - 1;
                    if (pos > -1 && pos < pos2)
                    {
                        EachLineTag = tmpBuffer.Substring(pos + 1);
                        tmpBuffer = tmpBuffer.Remove(pos);
                        tmpBuffer = tmpBuffer.Trim();
                        Int32.TryParse(tmpBuffer, out EachLineBreak);
                    }
                }

                formatedlinks = formatedlinks.Trim();
                // The template is split into three parts: the text before [IMAGESBLOCK] becomes
                // the header, the text after [/IMAGESBLOCK] becomes the footer, and the text
                // between them is the per-image block. The offsets 13 and 14 are the lengths of
                // these two tags.
                if (formatedlinks.Contains("[IMAGESBLOCK]") && formatedlinks.Contains("[/IMAGESBLOCK]"))
                {
                    HeaderTag = formatedlinks.Remove(formatedlinks.IndexOf("[IMAGESBLOCK]", 0));
                    FooterTag = formatedlinks.Substring(formatedlinks.IndexOf("[/IMAGESBLOCK]", 0) + 14);
                    ImagesBlockTag = formatedlinks.Substring(formatedlinks.IndexOf("[IMAGESBLOCK]", 0) + 13);
                    ImagesBlockTag = ImagesBlockTag.Remove(ImagesBlockTag.IndexOf("[/IMAGESBLOCK]", 0));
                    // Newlines inside the image block are removed so each image adds only its own
                    // one-line text; layout breaks come only from the directives.
                    ImagesBlockTag = ImagesBlockTag.Replace("\n", "");
                    ImagesBlockTag = ImagesBlockTag.Trim();
                    if (!ImagesBlockTag.Contains("[IMAGELINK]") && !ImagesBlockTag.Contains("[THUMBLINK]"))
                    {
                        MessageBox.Show(tr.GetTranslation("Necessary TAGs ([IMAGELINK] or [THUMBLINK]) not found in the current template!"), tr.GetTranslation("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here completes the worker with no sets, so RunWorkerCompleted
                        // reports 0 sets loaded and enables the buttons again.
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(tr.GetTranslation("Necessary TAGs ([IMAGEBLOCK] or [/IMAGEBLOCK]) not found in the current template!"), tr.GetTranslation("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Parsing template error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            
            // Creating Outputs
            int ind;
            // inx counts displayed sets and ind picks the XML set. With ReverseSetsOrder and 3
            // sets, inx 0, 1, 2 read sets 2, 1, 0, while [$] below still numbers them 1, 2, 3 in
            // display order.
            for (int inx = 0; inx < Sets.Count; inx++)
            {
                ind = inx;
                if (Options.Instance.ReverseSetsOrder)
                    ind = Sets.Count - 1 - inx;

                // Five preview paths, each empty until filled; unfilled slots stay "" when a set
                // has fewer than five images.
                string[] prevLinks = new string[] {"", "", "", "", ""};
                status = "Ready";
                Color colr = Color.Green;
                links = new List<string[]>();
                RichTextBox outputBox;
                LinkLabel nameBox;
                Label statusBox, rssBox;
                PictureBox previewBox, rssPicBox, editNamePB;

                foreach (XmlNode img in Sets[ind].ChildNodes)
                {
                    // Each image node gives: its first attribute as the file path, then its first
                    // three children as image link, thumbnail link and position. A missing third
                    // child gets position "1", so such images compare as equal when sorting by
                    // position.
                    if (img.ChildNodes.Count > 2)
                        links.Add(new string[] { img.Attributes[0].Value, img.ChildNodes[0].InnerText, img.ChildNodes[1].InnerText, img.ChildNodes[2].InnerText });
                    else
                        links.Add(new string[] { img.Attributes[0].Value, img.ChildNodes[0].InnerText, img.ChildNodes[1].InnerText, "1" });
                }
                // The set's first attribute is its raw name; it is matched against the wait,
                // active and error lists before the display template is applied.
                setname = Sets[ind].Attributes[0].Value;

                wl_num = 0;
                al_num = 0;
                el_num = 0;
                foreach (string p in WaitList)
                { if (p == setname) wl_num++; }
                foreach (string p in ActiveList)
                { if (p == setname) al_num++; }
                foreach (string p in ErrorList)
                { if (p == setname) el_num++; }

                // Builds for example "In progress: Wait - 2, Errors - 1". The check status.Length
                // > 13 tests whether anything follows the 13-character prefix "In progress: ", so
                // a comma is added only between parts.
                if (wl_num != 0 || al_num != 0 || el_num != 0)
                {
                    status = "In progress: ";
                    if (wl_num != 0)
                        status += "Wait - " + wl_num.ToString();
                    if (al_num != 0)
                    {
                        if (status.Length > 13)
                            status += ", ";
                        status += "Active - " + al_num.ToString();
                    }
                    if (el_num != 0)
                    {
                        if (status.Length > 13)
                            status += ", ";
                        status += "Errors - " + el_num.ToString();
                    }
                    colr = Color.OrangeRed;
                }
                
                try
                {
                    // If the comparer throws (for example a non-numeric position while sorting by
                    // position), the warning is shown and formatting continues with the links in
                    // whatever order the list was left.
                    links.Sort(new LinksComparer());
                }
                catch (Exception ex) { MessageBox.Show("Links sorting failed with message:\n" + ex.Message, "Sorting warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                
                // The display name comes from the options template: [SETNAME] is the raw name, [#]
                // the image count and [$] the 1-based display position.
                setname = Options.Instance.SetnameTemplate.Replace("[SETNAME]", setname);
                setname = setname.Replace("[#]", links.Count.ToString());
                setname = setname.Replace("[$]", (inx + 1).ToString());

                try
                {
                    // [SETNAME] and [QUANTITY] in the header and footer are filled with the
                    // expanded set name and the image count.
                    tmpBuffer = HeaderTag;
                    if (tmpBuffer.Contains("[SETNAME]"))
                        tmpBuffer = tmpBuffer.Replace("[SETNAME]", setname);
                    if (tmpBuffer.Contains("[QUANTITY]"))
                        tmpBuffer = tmpBuffer.Replace("[QUANTITY]", links.Count.ToString());

                    formatedlinks = tmpBuffer;

                    cur_imagesinrow = 0;
                    cur_eachline = 0;
                    cur_linebreak = 0;
                    foreach (string[] img in links)
                    {
                        // [FILENAME] takes the file name without directory or extension, e.g.
                        // "pics\beach 01.jpg" gives "beach 01".
                        tmpBuffer = ImagesBlockTag.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(img[0]));
                        tmpBuffer = tmpBuffer.Replace("[IMAGELINK]", img[1]);
                        tmpBuffer = tmpBuffer.Replace("[THUMBLINK]", img[2]);
                        formatedlinks += tmpBuffer;

                        cur_imagesinrow++;
                        cur_eachline++;
                        cur_linebreak++;

                        // The spacing unit follows every image, including the last one before the
                        // signature.
                        for (int i = 0; i < NumSpacesBetween; i++)
                            formatedlinks += space;

                        // With ImagesPerRow 4, a newline follows images 4, 8, 12 and so on,
                        // because the counter resets after each break.
                        if (ImagesPerRow != 0 && cur_imagesinrow == ImagesPerRow)
                        {
                            formatedlinks += newline;
                            cur_imagesinrow = 0;
                        }

                        // With EachLineBreak 5, EachLineTag surrounded by newlines is inserted
                        // after images 5, 10, 15 and so on.
                        if (EachLineBreak != 0 && cur_eachline == EachLineBreak)
                        {
                            formatedlinks += newline + EachLineTag + newline;
                            cur_eachline = 0;
                        }

                        // cur_linebreak is not reset inside the loop, so unlike the repeating tag
                        // above, LineBreakTag is inserted at most once per set, after image number
                        // LineBreak.
                        if (LineBreak != 0 && cur_linebreak == LineBreak)
                        {
                            formatedlinks += newline + LineBreakTag + newline;
                        }
                        }

                    // The signature always sits between the last image and the footer, in the
                    // markup chosen by ForumTags.
                    formatedlinks += signature;

                    tmpBuffer = FooterTag;
                    if (tmpBuffer.Contains("[SETNAME]"))
                        tmpBuffer = tmpBuffer.Replace("[SETNAME]", setname);
                    if (tmpBuffer.Contains("[QUANTITY]"))
                        tmpBuffer = tmpBuffer.Replace("[QUANTITY]", links.Count.ToString());

                    formatedlinks += tmpBuffer;
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Formatting links error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                try
                {
                    // Copies the file paths of the first five links, or fewer if the set is
                    // smaller; these paths feed the press-and-hold preview.
                    for (int prv = 0, prvCnt = Math.Min(links.Count, 5); prv < prvCnt; prv++)
                        prevLinks[prv] = links[prv][0];
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Extracting paths error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                // Each output box sits 200 pixels below the previous one. The first set uses y =
                // 80, so the second box lands at 280 and its labels at 215, 240 and 260, because
                // the labels are placed 65, 40 and 20 pixels above y.
                if (LinksBoxes.Count != 0)
                    y = LinksBoxes[LinksBoxes.Count - 1].Location.Y + 200;
                
                outputBox = new RichTextBox();
                // The width of 50 less than the form is kept in step by UploadedLinks_SizeChanged.
                outputBox.Size = new Size(this.Width - 50, 120);
                outputBox.BackColor = Color.WhiteSmoke;
                outputBox.BorderStyle = BorderStyle.FixedSingle;
                outputBox.ScrollBars = RichTextBoxScrollBars.Vertical;
                outputBox.ReadOnly = true;
                outputBox.Font = LinksBoxFont;
                outputBox.Text = formatedlinks;
                outputBox.Location = new Point(x, y);
                LinksBoxes.Add(outputBox);

                nameBox = new LinkLabel();
                nameBox.Text = setname;
                // The name label keeps its output box in Tag, so a left click can copy that set's
                // text.
                nameBox.Tag = outputBox;
                nameBox.Font = NameBoxFont;
                nameBox.LinkColor = Color.Navy;
                nameBox.ActiveLinkColor = Color.Red;
                nameBox.LinkBehavior = LinkBehavior.NeverUnderline;
                nameBox.Location = new Point(x + 40, y - 65);
                nameBox.AutoSize = true;
                nameBox.LinkClicked += new LinkLabelLinkClickedEventHandler(NameLabel_LinkClicked);
                nameBox.MouseEnter += new EventHandler(NB_MouseEnter);
                nameBox.MouseLeave += new EventHandler(PB_MouseLeave);
                NameBoxes.Add(nameBox);

                statusBox = new Label();
                statusBox.AutoSize = true;
                statusBox.Text = status;
                statusBox.Font = StatusBoxFont;
                statusBox.ForeColor = colr;
                statusBox.Location = new Point(x, y - 20);
                statusBox.MouseEnter += new EventHandler(SB_MouseEnter);
                statusBox.MouseLeave += new EventHandler(PB_MouseLeave);
                StatusBoxes.Add(statusBox);

                rssBox = new Label();
                // The feed label starts with the first menu item, which is the first configured
                // feed, or "Empty" when no feeds exist. The menu has no items only if
                // RefreshRSSList has not run.
                if (ContextFeedsList.Items.Count != 0)
                {
                    rssBox.Text = ContextFeedsList.Items[0].Text;
                    rssBox.Tag = ContextFeedsList.Items[0].Tag;
                }
                else
                {
                    rssBox.Text = "Empty";
                    rssBox.Tag = null;
                }
                rssBox.Font = StatusBoxFont;
                rssBox.ForeColor = Color.OrangeRed;
                rssBox.Cursor = Cursors.Hand;
                rssBox.MouseClick += new MouseEventHandler(RssLabel_MouseClick);
                rssBox.MouseEnter += new EventHandler(RB_MouseEnter);
                rssBox.MouseLeave += new EventHandler(PB_MouseLeave);
                rssBox.Location = new Point(x + 20, y - 40);
                rssBox.AutoSize = true;
                RssBoxes.Add(rssBox);

                previewBox = new PictureBox();
                previewBox.Size = new Size(16, 16);
                previewBox.Location = new Point(x, y - 65);
                previewBox.Image = IIIU.Properties.Resources.Pictures;
                previewBox.Cursor = Cursors.Hand;
                previewBox.MouseDown += new MouseEventHandler(PB_MouseDown);
                previewBox.MouseUp += new MouseEventHandler(PB_MouseUp);
                previewBox.MouseEnter += new EventHandler(PB_MouseEnter);
                previewBox.MouseLeave += new EventHandler(PB_MouseLeave);
                // The preview icon carries the five paths in Tag for PB_MouseDown.
                previewBox.Tag = prevLinks;
                PreviewBoxes.Add(previewBox);

                rssPicBox = new PictureBox();
                rssPicBox.Size = new Size(16, 16);
                rssPicBox.Location = new Point(x, y - 40);
                rssPicBox.Image = IIIU.Properties.Resources.Rss;
                RssPicBoxes.Add(rssPicBox);

                editNamePB = new PictureBox();
                editNamePB.Size = new Size(16, 16);
                editNamePB.Location = new Point(x + 20, y - 65);
                editNamePB.Image = IIIU.Properties.Resources.Edit;
                editNamePB.Cursor = Cursors.Hand;
                editNamePB.MouseClick += new MouseEventHandler(EditPB_MouseClick);
                editNamePB.MouseEnter += new EventHandler(EditPB_MouseEnter);
                editNamePB.MouseLeave += new EventHandler(PB_MouseLeave);
                // The edit icon carries the name label in Tag so EditPB_MouseClick can rename that
                // set.
                editNamePB.Tag = nameBox;
                EditSetNamePicBoxes.Add(editNamePB);
                
                // Progress is the share of sets done, in percent: with 3 sets the reports are 33,
                // 66 and 100.
                worker.ReportProgress((inx + 1) * 100 / Sets.Count);
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                }
        }

        private void RB_MouseEnter(object sender, EventArgs e)
        {
            HintLabel.Text = "Select RSS feed";
        }

        private void SB_MouseEnter(object sender, EventArgs e)
        {
            HintLabel.Text = "Uploading status";
        }

        private void NB_MouseEnter(object sender, EventArgs e)
        {
            HintLabel.Text = "LMB = copy links to clipboard, RMB = copy set name to clipboard";
        }

        private void EditPB_MouseEnter(object sender, EventArgs e)
        {
            HintLabel.Text = "Edit set name";
        }

        private void PB_MouseEnter(object sender, EventArgs e)
        {
            HintLabel.Text = "Press and hold LMB to preview first five images of set";
        }

        /// <summary>
        /// Restores the default hint, which is kept untranslated in HintLabel.Tag and translated on
        /// each use.
        /// </summary>
        private void PB_MouseLeave(object sender, EventArgs e)
        {
            HintLabel.Text = tr.GetTranslation(HintLabel.Tag.ToString());
        }

        /// <summary>
        /// A left click opens the rename dialog with the current name. An OK with an empty name
        /// leaves the label unchanged.
        /// </summary>
        private void EditPB_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pb = sender as PictureBox;
                LinkLabel nameBox = (LinkLabel)pb.Tag;

                using (EditSetName dialog = new EditSetName())
                {
                    dialog.SetNameBox.Text = nameBox.Text;
                    DialogResult res = dialog.ShowDialog();
                    if (res == DialogResult.OK && dialog.SetNameBox.Text != "")
                    {
                        nameBox.Text = dialog.SetNameBox.Text;
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the clicked template is checked. Its name is stored as the current template, then
        /// the template is reread and all sets are rebuilt.
        /// </summary>
        private void ContextTemplatesListItem_Click(object sender, EventArgs e)
        {
            {
                foreach (ToolStripMenuItem t in ContextTemplatesList.Items)
                {
                    t.Checked = false;
                }
                (sender as ToolStripMenuItem).Checked = true;
                Options.Instance.CurrentTemplate = (sender as ToolStripMenuItem).Text;
            }

            ReadCurrentTemplate();
            ReformatLinks();
        }
        
        /// <summary>
        /// Applies the chosen feed to the single label that RssLabel_MouseClick stored in the
        /// menu's Tag just before opening the menu.
        /// </summary>
        private void ContextFeedsListItem_Click(object sender, EventArgs e)
        {
            Label rssBox = (Label)ContextFeedsList.Tag;
            rssBox.Text = (sender as ToolStripMenuItem).Text;
            rssBox.Tag = (sender as ToolStripMenuItem).Tag;
        }
        
        /// <summary>
        /// The "For all sets" submenu copies the chosen feed name and Tag to every set's label.
        /// </summary>
        private void ContextFeedsListForAllItem_Click(object sender, EventArgs e)
        {
            foreach(Label rssBox in RssBoxes)
            {
                rssBox.Text = (sender as ToolStripMenuItem).Text;
                rssBox.Tag = (sender as ToolStripMenuItem).Tag;
            }
        }

        /// <summary>
        /// The clicked label is stored in the menu's Tag before the menu opens, because
        /// ContextFeedsListItem_Click gets no other reference to it.
        /// </summary>
        private void RssLabel_MouseClick(object sender, MouseEventArgs e)
        {
            Label rssBox = sender as Label;
            if (e.Button == MouseButtons.Left)
            {
                ContextFeedsList.Tag = rssBox;
                ContextFeedsList.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Releasing the left button closes the preview window opened by PB_MouseDown, which is
        /// found by its form name.
        /// </summary>
        private void PB_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Application.OpenForms["FloatingPreviews"].Close();
            }
        }

        /// <summary>
        /// Opens the floating preview at the mouse position with the set's stored paths. Focus then
        /// returns to this form so it still receives the mouse release.
        /// </summary>
        private void PB_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FloatingPreviews form = new FloatingPreviews( (sender as PictureBox).Tag as string[], Control.MousePosition.X, Control.MousePosition.Y );
                form.Show();

                this.Focus();
            }
        }

        /// <summary>
        /// Runs on the UI thread. It adds each set's seven controls to MainPanel, using the
        /// progress bar and the caption as a per-set counter.
        /// </summary>
        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar.Value = 0;
            this.Text = "Uploaded links";

            if (e.Cancelled)
            {
                return;
            }else if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Building controls error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The progress bar is reused here with the set count as its maximum, e.g. 1/3,
                // 2/3, 3/3.
                ProgressBar.Maximum = LinksBoxes.Count;
                for (int i = 0; i < LinksBoxes.Count; i++)
                {
                    ProgressBar.Value = i + 1;
                    this.Text = "Uploaded links - " + String.Format( tr.GetTranslation("Loading sets...{0}/{1}"), i + 1, LinksBoxes.Count );

                    MainPanel.Controls.Add(LinksBoxes[i]);
                    MainPanel.Controls.Add(NameBoxes[i]);
                    MainPanel.Controls.Add(StatusBoxes[i]);
                    MainPanel.Controls.Add(PreviewBoxes[i]);
                    MainPanel.Controls.Add(RssBoxes[i]);
                    MainPanel.Controls.Add(RssPicBoxes[i]);
                    MainPanel.Controls.Add(EditSetNamePicBoxes[i]);
                }
                ProgressBar.Value = 0;
                this.Text = "Uploaded links - " + LinksBoxes.Count.ToString() + tr.GetTranslation(" set" + getEnding(LinksBoxes.Count) + " loaded");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Adding controls error", MessageBoxButtons.OK, MessageBoxIcon.Error); }

            // These four lists are no longer needed once their controls sit in MainPanel.
            // LinksBoxes, NameBoxes and RssBoxes are kept for copying, resizing and RSS upload.
            StatusBoxes.Clear();
            PreviewBoxes.Clear();
            RssPicBoxes.Clear();
            EditSetNamePicBoxes.Clear();

            // These buttons were disabled in ReformatLinks; they are enabled again on success and
            // on a template error.
            CopyAllLinksButton.Enabled = true;
            ReformatButton.Enabled = true;
            TemplatesListButton.Enabled = true;
        }

        /// <summary>
        /// A left click copies the set's formatted text and turns the name green to mark it as
        /// copied; a right click copies only the set name.
        /// </summary>
        private void NameLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel nameBox = sender as LinkLabel;
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetText(  ((RichTextBox)nameBox.Tag).Text  );
                    nameBox.LinkColor = Color.Green;
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Copying links to clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
            else if (e.Button == MouseButtons.Right)
            {
                try
                {
                    Clipboard.Clear();
                    Clipboard.SetText(nameBox.Text);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Copying name to clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            }
        }
        
        /// <summary>
        /// Joins every set's text, each followed by a newline, into a single clipboard entry.
        /// </summary>
        private void CopyAllLinksButton_Click(object sender, EventArgs e)
        {
            try
            {
                string buffer = "";
                for (int i = 0; i < LinksBoxes.Count; i++)
                {
                    buffer += LinksBoxes[i].Text + Environment.NewLine;
                }
                Clipboard.Clear();
                Clipboard.SetText(buffer);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Copying all to clipboard error", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the settings dialog with its fourth list entry preselected. Only an OK result
        /// reloads the template and feed menus, the template and the sets.
        /// </summary>
        private void ReformatButton_Click(object sender, EventArgs e)
        {
            using (SettingsWindow sw = new SettingsWindow())
            {
                sw.SettingsList_ItemClicked(sw.SettingsList, new ToolStripItemClickedEventArgs(sw.SettingsList.Items[3]));
                sw.DoActivation = true;
                if (sw.ShowDialog() == DialogResult.OK)
                {
                    RefreshTemplatesList();
                    RefreshRSSList();
                    ReadCurrentTemplate();
                    ReformatLinks();
                }
            }
        }

        /// <summary>
        /// Disposes all old set controls, resets the lists and the layout start point, disables the
        /// buttons that could restart the work, and starts the worker. Everything is rebuilt from
        /// the XML file and the current template.
        /// </summary>
        public void ReformatLinks()
        {
            // Disposing a control removes it from its parent's Controls collection, so the loop
            // walks from the end to keep the remaining indexes valid.
            for (int i = MainPanel.Controls.Count - 1; i >= 0; i--)
                MainPanel.Controls[i].Dispose();
            MainPanel.Controls.Clear();
            LinksBoxes = new List<RichTextBox>();
            NameBoxes = new List<LinkLabel>();
            StatusBoxes = new List<Label>();
            PreviewBoxes = new List<PictureBox>();
            EditSetNamePicBoxes = new List<PictureBox>();
            RssBoxes = new List<Label>();
            RssPicBoxes = new List<PictureBox>();

            x = 15;
            y = 80;

            CopyAllLinksButton.Enabled = false;
            ReformatButton.Enabled = false;
            TemplatesListButton.Enabled = false;

            ProgressBar.Value = 0;
            ProgressBar.Maximum = 100;
            BW.RunWorkerAsync();
        }

        /// <summary>
        /// Clears the static reference and asks a running worker to stop before the worker is
        /// disposed.
        /// </summary>
        private void UploadedLinks_FormClosing(object sender, FormClosingEventArgs e)
        {
            UploadedLinks.myUploadedLinks = null;
            
            if (BW.IsBusy)
                BW.CancelAsync();

            BW.Dispose();
        }

        private void Translate(string Language)
        {
            this.Text = tr.GetTranslation("Uploaded Links");
            CopyAllLinksButton.Text = tr.GetTranslation("Copy All Links To Clipboard");
            ReformatButton.Text = tr.GetTranslation("Reformat");
            CloseButton.Text = tr.GetTranslation("Close");
            HintLabel.Text = tr.GetTranslation("Click with left mouse button on a set name to copy links to clipboard, click with right mouse button to copy set name to clipboard");
        }
        
        /// <summary>
        /// Keeps every output box 50 pixels narrower than the form, matching the width used when
        /// the boxes were created.
        /// </summary>
        private void UploadedLinks_SizeChanged(object sender, EventArgs e)
        {
            foreach (RichTextBox lb in LinksBoxes)
            {
                lb.Width = this.Width - 50;
            }
        }
        
        /// <summary>
        /// Values at or above the maximum (100) are ignored, so the bar stops short of full until
        /// RunWorkerCompleted resets it.
        /// </summary>
        private void BW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage < ProgressBar.Maximum) ProgressBar.Value = e.ProgressPercentage;
        }
        
        /// <summary>
        /// First empties or creates the Temp folder, so each run builds fresh RSS files. Then, for
        /// every set with a feed chosen, it adds or extends an item in that feed's temporary XML
        /// file. Finally it uploads each distinct file once.
        /// </summary>
        private void UploadToRssButton_Click(object sender, EventArgs e)
        {
            // deleting temp directory
            try
            {
                string dir = Options.Instance.ProgramDirectory+@"\Temp";
                if (Directory.Exists(dir))
                {
                    string[] files = Directory.GetFiles(dir);
                    if (files.Length != 0)
                    {
                        foreach (string f in files)
                            File.Delete(f);
                    }
                }
                else Directory.CreateDirectory(dir);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Deleting temp directory error", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

            // creating rss
            try
            {
                string rssPT = Options.Instance.RssParentTag;
                string rssIT = Options.Instance.RssItemsTag;
                string rssTT = Options.Instance.RssTitleTag;

                List<string> ftpPaths = new List<string>();
                List<string> rssFiles = new List<string>();
                
                string tmpThreadID;
                string tmpFtpPath;
                string tmpFile;
                string tmpSetName;
                string tmpSetLink;

                // NameBoxes and RssBoxes are read by the same index i, relying on the parallel
                // lists built in BW_DoWork.
                for (int i = 0; i < LinksBoxes.Count; i++)
                {
                    if (RssBoxes[i].Tag != null)
                    {
                        // settings of current set
                        tmpThreadID = "";
                        tmpFtpPath = "";

                        string[] tag = (string[])RssBoxes[i].Tag ;
                        // The feed Tag holds the thread id first and the full FTP path second, as
                        // stored by RefreshRSSList.
                        if (tag.Length > 1)
                        {
                            tmpThreadID = tag[0];
                            tmpFtpPath = tag[1];
                        }
                        
                        // checking parameters
                        if (tmpFtpPath == "" || !tmpFtpPath.Contains("/") || tmpFtpPath.EndsWith("/"))
                        {
                            MessageBox.Show("No or wrong 'Full path on ftp' specified in RSS settings!\nSet name: " + NameBoxes[i].Text +  "\nRSS Feed name: " + RssBoxes[i].Text + "\nFull path on ftp: " + tmpFtpPath, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ftpPaths.Clear();
                            return;
                        }
                        
                        // RSS file name
                        tmpFile = tmpFtpPath.Substring(tmpFtpPath.LastIndexOf("/") + 1);
                        tmpFile = Options.Instance.ProgramDirectory + @"\Temp\" + tmpFile;

                        tmpSetName = NameBoxes[i].Text;
                        tmpSetLink = LinksBoxes[i].Text;

                        if (!File.Exists(tmpFile))
                            CreateXMLfile(tmpFile);
                        
                        XmlDocument Doc = new XmlDocument();
                        Doc.Load(tmpFile);
                        // GetElementsByTagName returns live lists, so items appended below show up
                        // at once in RssItemsList and can be reached by index.
                        XmlNodeList RssParentList = Doc.GetElementsByTagName(rssPT);
                        XmlNodeList RssItemsList = Doc.GetElementsByTagName(rssIT);

                        // In a new file, ChildNodes[0] is the XML declaration and ChildNodes[1]
                        // the rss root written by CreateXMLfile. The parent element is created as
                        // the root's first child, and the first item is placed inside it.
                        if (RssParentList.Count == 0)
                        {
                            XmlNode rss_parent = Doc.CreateNode(XmlNodeType.Element, rssPT, "");
                            Doc.ChildNodes[1].AppendChild(rss_parent);

                            XmlNode rss_item = Doc.CreateNode(XmlNodeType.Element, rssIT, "");
                            Doc.ChildNodes[1].ChildNodes[0].AppendChild(rss_item);
                            
                            if(tmpThreadID != "")
                            {
                                XmlNode thread = Doc.CreateNode(XmlNodeType.Element, "thread", "");
                                thread.InnerText = tmpThreadID;
                                // RssItemsList[0] is the item appended just above, visible through
                                // the live list.
                                RssItemsList[0].AppendChild(thread);
                            }

                            XmlNode item_title = Doc.CreateNode(XmlNodeType.Element, rssTT, "");
                            item_title.InnerText = tmpSetName;
                            RssItemsList[0].AppendChild(item_title);
                            
                            XmlNode item_link = Doc.CreateNode(XmlNodeType.Element, "description", "");
                            item_link.InnerText = tmpSetLink;
                            RssItemsList[0].AppendChild(item_link);
                        }
                        else
                        {
                            // searching for set name link
                            int RssItemIndex = -1;
                            // An item whose title equals the set name gets the new text appended
                            // to its description after a space, so the same set sent twice grows
                            // one item instead of adding a second.
                            for (int j = 0; j < RssItemsList.Count; j++)
                            {
                                if (RssItemsList[j][rssTT].InnerText == tmpSetName)
                                {
                                    RssItemIndex = j;
                                    break;
                                }
                            }

                            if (RssItemIndex != -1)
                            {
                                RssItemsList[RssItemIndex]["description"].InnerText += " " + tmpSetLink;
                            }
                            else
                            {
                                // A new item is appended to the root's first child; being the last
                                // matching element, it is then reached as RssItemsList[Count - 1].
                                XmlNode rss_item = Doc.CreateNode(XmlNodeType.Element, rssIT, "");
                                Doc.ChildNodes[1].ChildNodes[0].AppendChild(rss_item);

                                if (tmpThreadID != "")
                                {
                                    XmlNode thread = Doc.CreateNode(XmlNodeType.Element, "thread", "");
                                    thread.InnerText = tmpThreadID;
                                    RssItemsList[RssItemsList.Count - 1].AppendChild(thread);
                                }

                                XmlNode item_title = Doc.CreateNode(XmlNodeType.Element, rssTT, "");
                                item_title.InnerText = tmpSetName;
                                RssItemsList[RssItemsList.Count - 1].AppendChild(item_title);

                                XmlNode item_link = Doc.CreateNode(XmlNodeType.Element, "description", "");
                                item_link.InnerText = tmpSetLink;
                                RssItemsList[RssItemsList.Count - 1].AppendChild(item_link);
                            }
                        }
                        
                        XmlWriterSettings settings = new XmlWriterSettings();
                        // The file is written with the system default encoding, which matches the
                        // encoding name that CreateXMLfile puts in the declaration.
                        settings.Encoding = Encoding.Default;
                        XmlWriter writer = XmlWriter.Create(tmpFile, settings);
                        Doc.Save(writer);


                        writer.Close();

                        // Several sets can share one feed file; it is recorded only once, keeping
                        // ftpPaths and rssFiles index-aligned for the upload dialog.
                        if (!ftpPaths.Contains(tmpFtpPath))
                        {
                            ftpPaths.Add(tmpFtpPath);
                            rssFiles.Add(tmpFile);
                        }
                    }
                }
                    
                if (ftpPaths.Count != 0)
                {
                    //Send Files to ftp
                    UploadingToFtp RssUploadBox = new UploadingToFtp(ftpPaths, rssFiles);
                    RssUploadBox.ShowDialog();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Writing xml files error", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
        
        /// <summary>
        /// Writes a new file containing only the XML declaration and an empty rss root with version
        /// 2.0; UploadToRssButton_Click fills in the rest.
        /// </summary>
        private void CreateXMLfile(string FullFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", Encoding.Default.WebName, "yes"));

            XmlElement root = doc.CreateElement("rss", "");
            root.SetAttribute("version", "2.0");
            doc.AppendChild(root);
            
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.Default;
            XmlWriter writer = XmlWriter.Create(FullFileName, settings);
            doc.Save(writer);


            writer.Close();
        }

        /// <summary>
        /// Opens the template menu just below the Reformat button, converting from the parent's
        /// coordinates to screen coordinates.
        /// </summary>
        private void TemplatesListButton_Click(object sender, EventArgs e)
        {
            Point pnt = new Point(ReformatButton.Location.X, ReformatButton.Location.Y + 24);
            pnt = ReformatButton.Parent.PointToScreen(pnt);
            ContextTemplatesList.Show(pnt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadedLinks));
            this.MainPanel = new System.Windows.Forms.Panel();
            this.CopyAllLinksButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.BW = new System.ComponentModel.BackgroundWorker();
            this.ReformatButton = new System.Windows.Forms.Button();
            this.ContextFeedsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UploadToRssButton = new System.Windows.Forms.Button();
            this.HintStatusStrip = new System.Windows.Forms.StatusStrip();
            this.HintLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TemplatesListButton = new System.Windows.Forms.PictureBox();
            this.ContextTemplatesList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HintStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TemplatesListButton)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.AutoScroll = true;
            this.MainPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainPanel.Location = new System.Drawing.Point(0, 32);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(798, 479);
            this.MainPanel.TabIndex = 0;
            // 
            // CopyAllLinksButton
            // 
            this.CopyAllLinksButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CopyAllLinksButton.Image = global::IIIU.Properties.Resources.Copy;
            this.CopyAllLinksButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CopyAllLinksButton.Location = new System.Drawing.Point(0, 3);
            this.CopyAllLinksButton.Name = "CopyAllLinksButton";
            this.CopyAllLinksButton.Size = new System.Drawing.Size(178, 23);
            this.CopyAllLinksButton.TabIndex = 1;
            this.CopyAllLinksButton.Text = "        Copy all links to clipboard";
            this.CopyAllLinksButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CopyAllLinksButton.UseVisualStyleBackColor = true;
            this.CopyAllLinksButton.Click += new System.EventHandler(this.CopyAllLinksButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CloseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.Location = new System.Drawing.Point(712, 3);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(86, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "          Close  ";
            this.CloseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBar.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ProgressBar.Location = new System.Drawing.Point(382, 3);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(324, 23);
            this.ProgressBar.TabIndex = 3;
            // 
            // BW
            // 
            this.BW.WorkerReportsProgress = true;
            this.BW.WorkerSupportsCancellation = true;
            this.BW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_DoWork);
            this.BW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BW_RunWorkerCompleted);
            this.BW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BW_ProgressChanged);
            // 
            // ReformatButton
            // 
            this.ReformatButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReformatButton.Image = global::IIIU.Properties.Resources.Refresh;
            this.ReformatButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReformatButton.Location = new System.Drawing.Point(275, 3);
            this.ReformatButton.Name = "ReformatButton";
            this.ReformatButton.Size = new System.Drawing.Size(85, 23);
            this.ReformatButton.TabIndex = 4;
            this.ReformatButton.Text = "       Reformat";
            this.ReformatButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReformatButton.UseVisualStyleBackColor = true;
            this.ReformatButton.Click += new System.EventHandler(this.ReformatButton_Click);
            // 
            // ContextFeedsList
            // 
            this.ContextFeedsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ContextFeedsList.Name = "ContextFeedsList";
            this.ContextFeedsList.Size = new System.Drawing.Size(61, 4);
            this.ContextFeedsList.Text = "asdasd";
            // 
            // UploadToRssButton
            // 
            this.UploadToRssButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UploadToRssButton.Image = global::IIIU.Properties.Resources.Rss;
            this.UploadToRssButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UploadToRssButton.Location = new System.Drawing.Point(184, 3);
            this.UploadToRssButton.Name = "UploadToRssButton";
            this.UploadToRssButton.Size = new System.Drawing.Size(85, 23);
            this.UploadToRssButton.TabIndex = 5;
            this.UploadToRssButton.Text = "          RSS";
            this.UploadToRssButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UploadToRssButton.UseVisualStyleBackColor = true;
            this.UploadToRssButton.Click += new System.EventHandler(this.UploadToRssButton_Click);
            // 
            // HintStatusStrip
            // 
            this.HintStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HintLabel});
            this.HintStatusStrip.Location = new System.Drawing.Point(0, 511);
            this.HintStatusStrip.Name = "HintStatusStrip";
            this.HintStatusStrip.Size = new System.Drawing.Size(798, 22);
            this.HintStatusStrip.SizingGrip = false;
            this.HintStatusStrip.TabIndex = 6;
            // 
            // HintLabel
            // 
            this.HintLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.HintLabel.Image = global::IIIU.Properties.Resources.Info;
            this.HintLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.HintLabel.Name = "HintLabel";
            this.HintLabel.Size = new System.Drawing.Size(635, 17);
            this.HintLabel.Tag = "Click with left mouse button on a set name to copy links to clipboard, click with right mouse button to copy set name to clipboard";
            this.HintLabel.Text = "Click with left mouse button on a set name to copy links to clipboard, click with right mouse button to copy set name to clipboard";
            this.HintLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TemplatesListButton
            // 
            this.TemplatesListButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TemplatesListButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TemplatesListButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.TemplatesListButton.Location = new System.Drawing.Point(359, 3);
            this.TemplatesListButton.Name = "TemplatesListButton";
            this.TemplatesListButton.Size = new System.Drawing.Size(17, 23);
            this.TemplatesListButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.TemplatesListButton.TabIndex = 14;
            this.TemplatesListButton.TabStop = false;
            this.TemplatesListButton.Click += new System.EventHandler(this.TemplatesListButton_Click);
            // 
            // ContextTemplatesList
            // 
            this.ContextTemplatesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ContextTemplatesList.Name = "ContextFeedsList";
            this.ContextTemplatesList.ShowCheckMargin = true;
            this.ContextTemplatesList.ShowImageMargin = false;
            this.ContextTemplatesList.Size = new System.Drawing.Size(61, 4);
            // 
            // UploadedLinks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 533);
            this.Controls.Add(this.TemplatesListButton);
            this.Controls.Add(this.HintStatusStrip);
            this.Controls.Add(this.UploadToRssButton);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.ReformatButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.CopyAllLinksButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "UploadedLinks";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uploaded links";
            this.Load += new System.EventHandler(this.UploadedLinks_Load);
            this.SizeChanged += new System.EventHandler(this.UploadedLinks_SizeChanged);
            this.Shown += new System.EventHandler(this.UploadedLinks_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadedLinks_FormClosing);
            this.HintStatusStrip.ResumeLayout(false);
            this.HintStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TemplatesListButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Orders link entries for List.Sort. It sorts either by file path in natural,
        /// case-insensitive order or by the numeric position in element [3], and can reverse either
        /// order.
        /// </summary>
        class LinksComparer : System.Collections.Generic.IComparer<string[]>
        {
            int System.Collections.Generic.IComparer<string[]>.Compare(string[] obj1, string[] obj2)
            {
                int res = 0;
                // Natural comparison: text is compared one character at a time in upper case, but
                // runs of digits are compared as numbers. So "IMG2" sorts before "IMG10", whereas
                // plain string order would put "IMG10" first.
                if (Options.Instance.SortLinksAlphabetical)
                {
                    string item1 = obj1[0];
                    string item2 = obj2[0];
                    item1 = item1.ToUpper();
                    item2 = item2.ToUpper();

                    int len1 = item1.Length;
                    int len2 = item2.Length;
                    int i1 = 0;
                    int i2 = 0;
                    char ch1, ch2;
                    string buff = "";
                    long nmb1 = 0, nmb2 = 0;
                    while (res == 0 && i1 < len1 && i2 < len2)
                    {
                        ch1 = item1[i1];
                        ch2 = item2[i2];
                        if (Char.IsDigit(ch1) && Char.IsDigit(ch2))
                        {
                            buff = ch1.ToString();
                            // Each run of digits is consumed up to its last digit, leaving the
                            // index on the final digit so the shared increment below steps past
                            // the run.
                            while (i1 + 1 < len1 && Char.IsDigit(item1[i1 + 1]))
                            {
                                i1++;
                                buff += item1[i1].ToString();
                            }
                            nmb1 = -1;
                            // A digit run too long for Int64 fails TryParse, which sets the value
                            // to 0 and overwrites the -1 assigned just before.
                            Int64.TryParse(buff, out nmb1);

                            buff = ch2.ToString();
                            while (i2 + 1 < len2 && Char.IsDigit(item2[i2 + 1]))
                            {
                                i2++;
                                buff += item2[i2].ToString();
                            }
                            nmb2 = -1;
                            Int64.TryParse(buff, out nmb2);

                            // Equal numbers with different zero padding, like "01" and "1",
                            // compare as 0 and the scan continues.
                            res = nmb1.CompareTo(nmb2);
                        }
                        else
                        {
                            res = ch1.ToString().CompareTo(ch2.ToString());
                        }
                        i1++;
                        i2++;
                    }
                    // When one string runs out while all compared parts are equal, the shorter
                    // string comes first. So "A1" sorts before "A01", and "A" before "A1".
                    if (res == 0)
                    {
                        res = len1.CompareTo(len2);
                    }
                }
                else
                {
                    // Positions must be numeric text; Int64.Parse throws otherwise, and the
                    // caller's catch around Sort reports it.
                    long nm1 = Int64.Parse(obj1[3]);
                    long nm2 = Int64.Parse(obj2[3]);
                    res = nm1.CompareTo(nm2);
                }

                // Sorting reverse
                res *= (Options.Instance.ReverseLinksOrder ? -1 : 1);
                
                return res;
            }
        }
    }
}
