/*
 * Drives the program's WinForms windows through their event handlers and checks what they show and
 * what they write to Options and to disk. The windows covered are the plugin editor, the
 * upload-parameter dialog, the settings window and the uploaded-links window, including its RSS
 * upload. Each test starts with a fresh Options.Instance whose plugin and template folders sit in
 * a temp directory seeded with two templates. Dispose puts the earlier options back and empties
 * the shared plugin collection. UI calls private handlers by name, finds controls by name and
 * waits for conditions; ModalAnswerer answers the dialogs a handler opens and records their
 * Captions for the tests to check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IIIU.Tests
{
    // The windows as the program opens them: plugin editor, upload parameters, settings, uploaded links.
    public class WindowsTests : IDisposable
    {
        /// <summary>
        /// Read in the field initializer, before the constructor replaces the singleton, so Dispose
        /// can restore the options other tests expect.
        /// </summary>
        private readonly Options savedOptions = Options.Instance;
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own directory.
        /// </summary>
        private readonly string dir = StandInHost.TempDir();

        public WindowsTests()
        {
            // Options is a global singleton, so settings changed by one test would otherwise carry
            // into the next.
            Options.Instance = new Options();
            Options.Instance.PluginsDirectory = Path.Combine(dir, "Plugins");
            Options.Instance.TemplatesDirectory = Path.Combine(dir, "Templates");
            // Both folders must exist before any window lists, saves or deletes plugins or
            // templates.
            Directory.CreateDirectory(Options.Instance.PluginsDirectory);
            Directory.CreateDirectory(Options.Instance.TemplatesDirectory);
            // The templates the main window writes at its first start
            File.WriteAllText(Path.Combine(Options.Instance.TemplatesDirectory, "Forum(default).tpl"), "True" + "\n[IMAGESBLOCK]\n[URL=[IMAGELINK]][IMG][THUMBLINK][/IMG][/URL]\n[/IMAGESBLOCK]");
            // The first line of a template is a flag that the settings test ties to the Forum
            // radio button ("True"); the other lines are the body with its placeholders.
            File.WriteAllText(Path.Combine(Options.Instance.TemplatesDirectory, "HTML.tpl"), "False" + "\n[IMAGESBLOCK]\n<a href=\"[IMAGELINK]\" target=_blank><img src=\"[THUMBLINK]\" border=\"0\"></a>\n[/IMAGESBLOCK]");
        }

        public void Dispose()
        {
            Options.Instance = savedOptions;
            // UploadParametersBecomeControlsAndOkSavesTheirValues adds a plugin to this shared
            // collection, and it has to be gone before the next test.
            PluginControl.Instance.pluginsCollection.Clear();
        }

        [Fact]
        public void PluginEditorTestUploadFillsATabPerStepAndLogsTheLinks()
        {
            using (StandInHost host = new StandInHost())
            {
                host.LoadPlugin();
                // Index 3 of a parameter array holds its current value, so the first parameter now
                // carries the port the host listens on.
                Plugin.Instance.ParametersList[0][3] = host.Port.ToString();
                Plugin.Instance.ParametersList.Add(new string[] { "Login", "Login", "", "me", "Text box" }); // named like a built-in one
                using (EditPlugin editor = new EditPlugin())
                {
                    editor.PluginNameBox.Text = "StandIn";
                    editor.FileToUploadBox.Text = UI.MakeFile(dir, "photo.jpg", 4000);
                    // The test upload runs inside the handler; the tab count and the log are read
                    // afterwards.
                    UI.Call(editor, "UploadButton_Click");

                    Assert.Equal(1, UI.Find<TabControl>(editor, "ResponseTabControl").TabPages.Count);
                    string log = UI.Find<RichTextBox>(editor, "LogBox").Text;
                    // The log names each regex group that produced a link: lnk for the image and
                    // prv for the preview, each under the host's URL.
                    Assert.Contains("Image link (<lnk> group value): " + host.Url + "/img/", log);
                    Assert.Contains("Preview link (<prv> group value): " + host.Url + "/thumb/", log);
                }
            }
        }

        /// <summary>
        /// Plugin.Instance is set before the editor is constructed, so the editor opens on that
        /// plugin.
        /// </summary>
        private EditPlugin EditorOf(Plugin plugin)
        {
            Plugin.Instance = plugin;
            return new EditPlugin();
        }

        [Fact]
        public void PluginEditorOkSavesThePluginAndRefusesBadInput()
        {
            Plugin p = new Plugin();
            PluginControl.LoadPlugin(ref p, Path.Combine(StandInHost.RepoDirectory, "stubs", "StandIn.xml"));
            // A value other than the default, so the check at 79 shows it survived saving and
            // reloading.
            p.FileSizeMin = 10;

            using (EditPlugin editor = EditorOf(p))
            {
                editor.PluginNameBox.Text = "Saved";
                // OK writes the plugin to PluginsDirectory as "<name>.xml", and the file is loaded
                // back at 77.
                UI.Call(editor, "OkButton_Click");
                Assert.Equal(DialogResult.OK, editor.DialogResult);
            }
            // LoadPlugin fills the variable passed by ref, so it can start out null.
            Plugin back = null;
            PluginControl.LoadPlugin(ref back, Path.Combine(Options.Instance.PluginsDirectory, "Saved.xml"));
            Assert.Equal("Saved", back.PluginName);
            Assert.Equal(10, back.FileSizeMin);
            Assert.Equal(p.UploadStepsList[0], back.UploadStepsList[0]);
            Assert.Equal(p.FormValuesList[0], back.FormValuesList[0]);
            Assert.Equal(p.ParametersList[0], back.ParametersList[0]);

            // Each pair is a plugin name and a regex: an empty name, a name containing a slash,
            // and a regex with no named groups.
            foreach (string[] bad in new string[][] { new[] { "", "" }, new[] { "a/b", "" }, new[] { "NoGroups", "\\[URL=(.*?)\\]" } })
            {
                using (ModalAnswerer answerer = new ModalAnswerer())
                using (EditPlugin editor = EditorOf(new Plugin()))
                {
                    editor.PluginNameBox.Text = bad[0];
                    editor.RegExBox.Text = bad[1];
                    UI.Call(editor, "OkButton_Click");
                    // A refused OK leaves DialogResult at None, so the editor stays open, and
                    // exactly one message is shown.
                    Assert.Equal(DialogResult.None, editor.DialogResult);
                    Assert.Single(answerer.Captions);
                }
            }
            // Only Saved.xml exists, so none of the refused cases wrote a file.
            Assert.Single(Directory.GetFiles(Options.Instance.PluginsDirectory));
        }

        [Fact]
        public void UploadParametersBecomeControlsAndOkSavesTheirValues()
        {
            Plugin p = new Plugin();
            p.PluginName = "Host";
            // Each parameter array holds a name, a title, the values joined by "~|~", the current
            // value and the control type; list entries take the form "value=label".
            p.ParametersList.Add(new string[] { "size", "Size", "1=Small~|~2=Big", "2", "List of values" });
            p.ParametersList.Add(new string[] { "adult", "Adult", "yes~|~no", "yes", "Check box" });
            p.ParametersList.Add(new string[] { "tag", "Tag", "", "cats", "Text box" });
            PluginControl.Instance.pluginsCollection.Add(p);

            using (SpecifyUploadParameters dialog = new SpecifyUploadParameters())
            {
                // The dialog finds its plugin by this name in pluginsCollection, which is why the
                // plugin was added at 107.
                dialog.curHosting = "Host";
                dialog.Show();
                // Controls are named after the parameter; a value list appears as a read-only text
                // box showing the label of the current value, so "2" shows as "Big".
                TextBox size = UI.Find<TextBox>(dialog, "size");
                CheckBox adult = UI.Find<CheckBox>(dialog, "adult");
                Assert.True(size.ReadOnly);
                Assert.Equal("Big", size.Text);
                // A check box is ticked when its current value is the first of its two values
                // ("yes").
                Assert.True(adult.Checked);
                Assert.Equal("cats", UI.Find<TextBox>(dialog, "tag").Text);
                // Every title label is at least as tall as its preferred height, so no title is
                // clipped.
                Assert.All(UI.Find<Panel>(dialog, "ParamsPanel").Controls.OfType<Label>(), title => Assert.True(title.Height >= title.PreferredHeight));

                size.Text = "Small";
                adult.Checked = false;
                UI.Call(dialog, "OkButton_Click");
                // Values are saved as name=value in parameter order and joined by "~|~"; the label
                // "Small" maps back to "1" and the cleared box takes its second value, "no".
                Assert.Equal("size=1~|~adult=no~|~tag=cats", dialog.savedParamsString);

                // Enter in the set name box confirms the edited values too
                UI.Find<TextBox>(dialog, "tag").Text = "dogs";
                // The handler is called directly with an Enter key press, as if typed in
                // SetNameBox.
                UI.Call(dialog, "SetNameBox_KeyDown", dialog.SetNameBox, new KeyEventArgs(Keys.Return));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("size=1~|~adult=no~|~tag=dogs", dialog.savedParamsString);
            }
        }

        [Fact]
        public void SettingsOkStoresThePagesAndTemplatesAreKept()
        {
            // the language is read from the program's folder
            Options.Instance.ProgramDirectory = ProgramFolder.Dir;
            Options.Instance.CurrentLanguage = "Test.ulng";
            string languages = Directory.CreateDirectory(Path.Combine(ProgramFolder.Dir, "Languages")).FullName;
            // This language file supplies the Templates page caption that is checked at 145.
            File.WriteAllLines(Path.Combine(languages, "Test.ulng"), new[] { "[Language]Test", "[Author]-", "[Version]1", "[Main Window]", "<Template", ">Templates!" });
            using (SettingsWindow settings = new SettingsWindow())
            {
                settings.Show();
                Assert.Equal("Templates!", UI.Find<TabPage>(settings, "TemplatesPage").Text);
                // a tab click moves the list's highlight, and the next click in the list changes the page
                settings.SettingsTabControl.SelectedIndex = 1;
                // Selecting a tab highlights the matching list item in RoyalBlue.
                Assert.Equal(System.Drawing.Color.RoyalBlue, settings.SettingsList.Items[1].BackColor);
                UI.Call(settings, "SettingsList_ItemClicked", settings.SettingsList, new ToolStripItemClickedEventArgs(settings.SettingsList.Items[2]));
                Assert.Equal(2, settings.SettingsTabControl.SelectedIndex);
                settings.UserAgentBox.Text = "Agent/1.0";
                settings.MaximumGlobalRetriesBox.Value = 3;
                UI.Find<TextBox>(settings, "FtpLoginBox").Text = "ftpuser";
                UI.Find<CheckBox>(settings, "UseBorderBox").Checked = true;
                // OK copies the control values into Options.Instance, as the four asserts below
                // show.
                UI.Call(settings, "OkSettingsButton_Click");
                Assert.Equal("Agent/1.0", Options.Instance.httpUserAgent);
                Assert.Equal(3, Options.Instance.MaximumGlobalRetries);
                Assert.Equal("ftpuser", Options.Instance.FtpLogin);
                Assert.True(Options.Instance.UseBorder);

                // AddButton opens a NewTemplateName dialog; the callback types "Mine" into it and
                // answers OK, which creates the new template.
                using (new ModalAnswerer(f => { if (f is NewTemplateName) ((NewTemplateName)f).NameBox.Text = "Mine"; return DialogResult.OK; }))
                    UI.Call(settings, "AddButton_Click");
                UI.Find<RadioButton>(settings, "HTMLRadioButton").Checked = true;
                settings.FormatBox.Text = "[IMAGELINK]";
                settings.FormatBox.SelectAll();
                // After RightButton_Click, the text that was selected is still "[IMAGELINK]".
                UI.Call(settings, "RightButton_Click");
                Assert.Equal("[IMAGELINK]", settings.FormatBox.SelectedText);
                UI.Find<RadioButton>(settings, "ForumRadioButton").Checked = true;
                settings.FormatBox.Text = "[IMAGESBLOCK][IMAGELINK][/IMAGESBLOCK]";
                UI.Call(settings, "SaveButton_Click");
                // The template is saved as "<name>.tpl" with "True" first because the Forum button
                // was chosen; "\r" is removed so the check holds whatever line endings the file
                // uses.
                Assert.Equal("True\n[IMAGESBLOCK][IMAGELINK][/IMAGESBLOCK]", File.ReadAllText(Path.Combine(Options.Instance.TemplatesDirectory, "Mine.tpl")).Replace("\r", ""));

                DomainUpDown templates = UI.Find<DomainUpDown>(settings, "TemplatesBox");
                templates.SelectedItem = "Forum(default)";
                using (ModalAnswerer answerer = new ModalAnswerer())
                {
                    // For the default template, Edit and Delete each show only an Information
                    // message.
                    UI.Call(settings, "EditButton_Click");
                    UI.Call(settings, "DeleteButton_Click");
                    Assert.Equal(new[] { "Information", "Information" }, answerer.Captions);
                }
                // The default template stays disabled for editing and its file is kept.
                Assert.False(settings.FormatBox.Enabled);
                Assert.True(File.Exists(Path.Combine(Options.Instance.TemplatesDirectory, "Forum(default).tpl")));

                // a deleted template, or a new one cancelled, leaves the box for the first one
                templates.SelectedItem = "Mine";
                using (new ModalAnswerer())
                    UI.Call(settings, "DeleteButton_Click");
                using (new ModalAnswerer(f => { if (f is NewTemplateName) ((NewTemplateName)f).NameBox.Text = "AAA"; return DialogResult.OK; }))
                    UI.Call(settings, "AddButton_Click");
                // A newly added template starts with an empty format box.
                Assert.Equal("", settings.FormatBox.Text);
                using (new ModalAnswerer())
                    UI.Call(settings, "CancelEditButton_Click");
                // Only the two seeded templates remain: "Mine" was deleted and the cancelled "AAA"
                // was not kept.
                Assert.Equal(new[] { "Forum(default)", "HTML" }, templates.Items.Cast<string>());
                UI.Call(settings, "OkSettingsButton_Click");
                // OK stores the selected template, which is the first one again.
                Assert.Equal("Forum(default)", Options.Instance.CurrentTemplate);
            }

            string page = null;
            using (UploadedLinks links = ShowLinks(TwoSets()))
            using (new ModalAnswerer(f => { page = ((SettingsWindow)f).SettingsTabControl.SelectedTab.Name + ((SettingsWindow)f).SettingsList.Items[3].BackColor.Name; return DialogResult.Cancel; }))
                UI.Call(links, "ReformatButton_Click");
            // ReformatButton opens the settings window on the Templates page with list item 3
            // highlighted; the callback records this and then cancels.
            Assert.Equal("TemplatesPageRoyalBlue", page);
            Directory.Delete(languages, true);
        }
    
        private static string Image(string path, string link, string preview, int date)
        {
            return "<file path=\"" + path + "\"><imagelink>" + link + "</imagelink><previewlink>" + preview + "</previewlink><uploaddate>" + date + "</uploaddate></file>";
        }

        // UploadedLinks.xml of two sets, as the main window writes it
        private string TwoSets()
        {
            // Alpha holds b10, a and b9 with dates 2, 1 and 3; Beta holds only c.
            string xml = Path.Combine(dir, "UploadedLinks.xml");
            File.WriteAllText(xml, "<UploadedLinks><set name=\"Alpha\">" + Image("C:\\p\\b10.jpg", "L10", "P10", 2) + Image("C:\\p\\a.jpg", "LA", "PA", 1)
                + Image("C:\\p\\b9.jpg", "L9", "P9", 3) + "</set><set name=\"Beta\">" + Image("C:\\p\\c.jpg", "LC", "PC", 1) + "</set></UploadedLinks>");
            return xml;
        }

        private static UploadedLinks ShowLinks(string xml)
        {
            UploadedLinks links = new UploadedLinks();
            links.XMLFileToLoad = xml;
            links.Show();
            // The tests take an enabled CopyAllLinksButton as the sign that the sets have been
            // formatted into the boxes.
            UI.WaitFor(() => UI.Field<Button>(links, "CopyAllLinksButton").Enabled);
            return links;
        }

        private static string[] Texts(UploadedLinks links, string field)
        {
            // The named private field holds a collection of controls, and their Text values come
            // back in order.
            return UI.Field<System.Collections.IEnumerable>(links, field).Cast<Control>().Select(c => c.Text).ToArray();
        }

        [Fact]
        public void UploadedLinksFormatsEverySetByTheTemplateChosenInItsMenu()
        {
            // This HTML template sets two images per row and heads each set with [SETNAME] and
            // [QUANTITY].
            File.WriteAllText(Path.Combine(Options.Instance.TemplatesDirectory, "HTML.tpl"), "False\n[IMAGESPERROW]2[/IMAGESPERROW][SETNAME]: [QUANTITY]<br>[IMAGESBLOCK]\n<a href=\"[IMAGELINK]\"><img src=\"[THUMBLINK]\"></a>\n[/IMAGESBLOCK]");
            // [#] becomes the set's link count, giving "Alpha (3)" and "Beta (1)".
            Options.Instance.SetnameTemplate = "[SETNAME] ([#])";
            Options.Instance.ReverseSetsOrder = true;
            Options.Instance.SortLinksAlphabetical = true;
            Options.Instance.ReverseLinksOrder = true;

            using (UploadedLinks links = ShowLinks(TwoSets()))
            {
                // ReverseSetsOrder puts Beta first.
                Assert.Equal(new[] { "Beta (1)", "Alpha (3)" }, Texts(links, "NameBoxes"));
                string[] sets = Texts(links, "LinksBoxes");
                Assert.StartsWith("[URL=LC][IMG]PC[/IMG][/URL] \n\n", sets[0]);
                // The sort compares numbers in names by value (a, b9, b10), and the reverse gives
                // b10, b9, a. Each Forum link ends with a space, and the set ends with a blank
                // line.
                Assert.StartsWith("[URL=L10][IMG]P10[/IMG][/URL] [URL=L9][IMG]P9[/IMG][/URL] [URL=LA][IMG]PA[/IMG][/URL] \n\n", sets[1]);

                ContextMenuStrip menu = UI.Field<ContextMenuStrip>(links, "ContextTemplatesList");
                ToolStripItem html = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "HTML");
                // Picking a template in the menu reformats every set and stores the choice as
                // CurrentTemplate, so the test waits again before reading.
                UI.Call(links, "ContextTemplatesListItem_Click", html, EventArgs.Empty);
                UI.WaitFor(() => UI.Field<Button>(links, "CopyAllLinksButton").Enabled);
                Assert.Equal("HTML", Options.Instance.CurrentTemplate);
                // [SETNAME] expands through SetnameTemplate and [QUANTITY] to 3. Links are joined
                // by "&nbsp", with a <br> after every second one and after the last.
                Assert.StartsWith("Alpha (3): 3<br><a href=\"L10\"><img src=\"P10\"></a>&nbsp<a href=\"L9\"><img src=\"P9\"></a>&nbsp<br><a href=\"LA\"><img src=\"PA\"></a>&nbsp<br><br>", Texts(links, "LinksBoxes")[1]);
            }

            Options.Instance.CurrentTemplate = "Forum(default)";
            Options.Instance.ReverseSetsOrder = false;
            Options.Instance.SortLinksAlphabetical = false;
            Options.Instance.ReverseLinksOrder = false;
            // With sorting and reversing off, links follow upload date: a(1), b10(2), b9(3).
            using (UploadedLinks links = ShowLinks(TwoSets()))
                Assert.StartsWith("[URL=LA][IMG]PA[/IMG][/URL] [URL=L10][IMG]P10[/IMG][/URL] [URL=L9][IMG]P9[/IMG][/URL] \n\n", Texts(links, "LinksBoxes")[0]);
        }
    
        [Fact]
        public void RssOfTheChosenFeedIsWrittenAndPutOnTheFtpServer()
        {
            string ftpRoot = StandInHost.TempDir();
            Directory.CreateDirectory(Path.Combine(ftpRoot, "rss"));
            // A local FTP server with a writable root is started on a random port between 30000
            // and 39999, logging in with the credentials set below.
            int port = new Random().Next(30000, 40000);
            System.Diagnostics.Process ftp = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + ftpRoot + " -u rssuser -P secret") { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Waits until a TCP connection to the port succeeds, so the server is listening
                // before the upload starts.
                UI.WaitFor(() => { try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); return true; } catch { return false; } });
                Options.Instance.ProgramDirectory = dir;
                Options.Instance.FtpLogin = "rssuser";
                Options.Instance.FtpPassword = "secret";
                // A feed entry is a name, a thread value and the FTP URL of the feed file.
                Options.Instance.FeedsList.Add(new string[] { "Feed", "42", "ftp://127.0.0.1:" + port + "/rss/feed.xml" });

                using (UploadedLinks links = ShowLinks(TwoSets()))
                using (ModalAnswerer answerer = new ModalAnswerer(f => (f is UploadingToFtp && !((UploadingToFtp)f).CloseButton.Enabled) ? DialogResult.None : DialogResult.OK))
                {
                    UI.Call(links, "UploadToRssButton_Click");
                    Assert.Single(answerer.Captions);
                }
                System.Xml.XmlDocument rss = new System.Xml.XmlDocument();
                rss.Load(Path.Combine(ftpRoot, "rss", "feed.xml"));
                // Each set becomes one item with the feed's thread value and the set name as its
                // title, in file order.
                Assert.Equal(new[] { "42", "42" }, rss.GetElementsByTagName("thread").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());
                Assert.Equal(new[] { "Alpha", "Beta" }, rss.GetElementsByTagName("title").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToArray());
                // The description is the set formatted by the default Forum template, so Alpha
                // starts with LA, the earliest link.
                Assert.StartsWith("[URL=LA]", rss.GetElementsByTagName("description")[0].InnerText);

                // With the feed's URL empty, the upload stops at a single "Warning!" message.
                Options.Instance.FeedsList[0][2] = "";
                using (UploadedLinks links = ShowLinks(TwoSets()))
                using (ModalAnswerer answerer = new ModalAnswerer())
                {
                    UI.Call(links, "UploadToRssButton_Click");
                    Assert.Equal(new[] { "Warning!" }, answerer.Captions);
                }
            }
            finally
            {
                // Runs in finally, so the server process is stopped even when an assert fails.
                ftp.Kill();
            }
        }
    }
}
