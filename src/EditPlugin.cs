/*
 * Editor dialog for one upload-hosting plugin. The constructor copies the shared Plugin.Instance
 * into the controls, the list sections edit form values, upload steps and parameters, and
 * OkButton_Click validates everything and saves it through prepareCurPlugin as an XML file named
 * after the plugin. The Test tab runs the steps against a real file: UploadButton_Click sends one
 * HTTP request per step, stores values from each response in paramsHT through the step's saving
 * template, and shows every response in its own tab. At the end it pulls the image and preview
 * links out of the chosen response with the main or alternative regular expression, and
 * replaceParametersValues expands brace placeholders from paramsHT throughout.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Web;
using System.Text;

namespace IIIU
{
    /// <summary>
    /// Modal form whose controls mirror one Plugin. Closing with OK means the plugin file was
    /// written; closing with Cancel leaves the file alone, although a test run may already have
    /// copied the controls into Plugin.Instance.
    /// </summary>
    public class EditPlugin : Form
    {
        /// <summary>
        /// Set to the most recently constructed editor so other code can reach it; each new editor
        /// replaces the previous reference.
        /// </summary>
        public static EditPlugin myEditPlugin;

        public EditPlugin()
		{
            // The controls must exist before the copying below can fill them.
            this.InitializeComponent();

            myEditPlugin = this;

            // All values come from the shared Plugin.Instance, so that object must hold the plugin
            // to edit before this form is created. Setting a NumericUpDown value outside its
            // Minimum and Maximum throws, so stored sizes must lie in 0..1024000 and match indexes
            // must be at least 1.
            FileSizeMinBox.Value = Plugin.Instance.FileSizeMin;
            FileSizeMaxBox.Value = Plugin.Instance.FileSizeMax;
            HostingLoginBox.Text = Plugin.Instance.HostingLogin;
            HostingPasswordBox.Text = Plugin.Instance.HostingPassword;
            HostingBaseURLBox.Text = Plugin.Instance.HostingBaseURL;
            RegExBox.Text = Plugin.Instance.RegularExpression;
            MatchIndexBox.Value = Plugin.Instance.MatchIndex;
            AltRegExBox.Text = Plugin.Instance.AltRegularExpression;
            AltMatchIndexBox.Value = Plugin.Instance.AltMatchIndex;
            ResponseEncodingBox.Text = Plugin.Instance.ResponseEncoding;

            // Each stored string array becomes one row: the first element is the item text and the
            // rest become subitems in column order, which is the same order prepareCurPlugin reads
            // back.
            foreach (string[] item in Plugin.Instance.FormValuesList)
            {
                FormValuesList.Items.Add(new ListViewItem(item));
            }

            // Step rows must carry all 12 cells, because prepareCurPlugin and editUploadStep index
            // up to cell 11.
            foreach (string[] item in Plugin.Instance.UploadStepsList)
            {
                UploadStepsList.Items.Add(new ListViewItem(item));
            }

            // Parameter rows carry 5 cells; only the name and the default value (cell 3) are used
            // by the test run.
            foreach (string[] item in Plugin.Instance.ParametersList)
            {
                ParametersList.Items.Add(new ListViewItem(item));
            }
		}

		/// <summary>
		/// Name the plugin was loaded under. OkButton_Click compares it with the edited name to
		/// detect a rename, and when the names differ it deletes the file under this name. While it
		/// is empty, any plugin name typed in is treated as new.
		/// </summary>
		public string curPluginName = "";

		/// <summary>
		/// Text box that a regex menu choice is written into. regExDDButton_Click sets it, and it
		/// stays null when no box matches the clicked button's name.
		/// </summary>
		private Control rightBox;

        /// <summary>
        /// Holds the step pattern currently being checked or applied. It is rebuilt from each
        /// step's text, and nothing carries over between runs because Init resets it to null.
        /// </summary>
        private Regex currentRegEx;

        /// <summary>
        /// Set when Upload is clicked with no file chosen, so that picking a file in
        /// SelectFileButton_Click starts the upload. Nothing resets it, so every later file choice
        /// in this dialog also starts a test run.
        /// </summary>
        private bool uploadClicked;

        /// <summary>
        /// Default main pattern: a BBCode link wrapped around an image, with the link target
        /// captured in lnk and the image address in prv. UploadButton_Click rebuilds it on every
        /// run and replaces it when the plugin supplies its own pattern.
        /// </summary>
        private Regex responseRegEx = new Regex(@"[[]URL=(?<lnk>[^]]*?)[]][[]IMG[]](?<prv>[^[]*?)[[]/IMG[]][[]/URL[]]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Default fallback holding only an [IMG] tag. UploadButton_Click replaces it before any
        /// use with a version that also captures lnk.
        /// </summary>
        private Regex altResponseRegEx = new Regex(@"[[]IMG[]](?<prv>[^[]*?)[[]/IMG[]]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Appends one line and colours only that line. After AppendText the new text is at the
        /// tail, so its start is the total length minus the message length. Example: a log of 10
        /// characters plus "Done" gives "Done\n" of 5 characters, and positions 10 to 14 are
        /// selected and coloured.
        /// </summary>
        private void WriteMessageToLog(string message, Color color)
        {
            message = message + "\n";
            LogBox.AppendText(message);
            LogBox.SelectionStart = LogBox.Text.Length - message.Length;
            LogBox.SelectionLength = message.Length;
            LogBox.SelectionColor = color;
        }

        /// <summary>
        /// Plain variant with no selection or colour change; blank lines written through it act as
        /// separators in the log.
        /// </summary>
        private void WriteMessageToLog(string message)
        {
            message = message + "\n";
            LogBox.AppendText(message);
        }

        /// <summary>
        /// Placeholder values for a test run, keyed by the upper-case, space-free name with its
        /// braces, such as "{FILENAME}". The table is cleared at the start of each upload, seeded
        /// from the parameters list and the built-in values, and extended by each step's saving
        /// template.
        /// </summary>
        Hashtable paramsHT = new Hashtable();

        /// <summary>
        /// Looks up a placeholder whose text already includes its braces. ToUpper and removing
        /// spaces make "{File Name}" and "{FILENAME}" the same key. An unknown name is returned
        /// unchanged, so the caller's Replace leaves the text as it was.
        /// </summary>
        private string getParameterValue(string paramName)
        {
            string ht_key = paramName.ToUpper().Replace(" ", "");

            if (paramsHT.ContainsKey(ht_key))
            {
                return paramsHT[ht_key].ToString();
            }
            else
            {
                return paramName;
            }
        }

        /// <summary>
        /// Expands every {NAME} in sourceStr. foreach keeps walking the original string even after
        /// sourceStr is reassigned, and fld collects the text from the last '{' up to each '}'. A
        /// '#' right after '{' URL-encodes the value, '@' URL-decodes it. The flag is not kept in
        /// fld and is put back before replacing. Example: in "u={#Login}", fld becomes "{Login}"
        /// and its value is read under key "{LOGIN}" and URL-encoded. "{#Login}" is then replaced,
        /// along with every other copy of it.
        /// </summary>
        private string replaceParametersValues(string sourceStr)
        {
            string fld = "";
            string val = "";

            bool urlEncode = false;
            bool urlDecode = false;

            foreach (char symbol in sourceStr)
            {
                // Every '{' starts a new field and clears both flags, so with nested braces only
                // the innermost opening counts.
                if (symbol == '{')
                {
                    fld = "{";
                    urlEncode = false;
                    urlDecode = false;
                }
                else if (fld == "{" && symbol == '@')
                {
                    // A '@' or '#' counts as a flag only immediately after the brace; anywhere
                    // else it is ordinary text.
                    urlDecode = true;
                }
                else if (fld == "{" && symbol == '#')
                {
                    urlEncode = true;
                }
                else
                {
                    // Characters outside braces also accumulate here, so a '}' with no '{' before
                    // it looks up all the text read so far as if it were a field name.
                    fld += symbol;
                }
                if (symbol == '}')
                {
                    // PluginControl gets the first chance to resolve the field. An unchanged
                    // result means it did not recognise the field, and the plugin's own parameters
                    // are tried next.
                    val = PluginControl.Instance.decodeFieldValue(fld);
                    if (val == fld)
                    {
                        val = getParameterValue(fld);
                    }
                    if (urlEncode)
                    {
                        val = HttpUtility.UrlEncode(val);
                        // Inserting at index 1 restores "{#...", so the replacement targets the
                        // placeholder exactly as written in the source.
                        fld = fld.Insert(1, "#");
                    }
                    else if (urlDecode)
                    {
                        val = HttpUtility.UrlDecode(val);
                        fld = fld.Insert(1, "@");
                    }
                    // Replacing in sourceStr while the scan continues over the original characters
                    // keeps the scan positions valid.
                    sourceStr = sourceStr.Replace(fld, val);
                }
            }

            return sourceStr;
        }

        #region FormValues
		/// <summary>
		/// Adds one name/value row. A value that expands to exactly "{FILE}" marks the multipart
		/// part that carries the uploaded file; any other value is sent as a text field after
		/// placeholder expansion.
		/// </summary>
		private void AddFormValueButton_Click(object sender, EventArgs e)
		{
			using (AddFormValue addFormValueDlg = new AddFormValue())
			{
				addFormValueDlg.Text = "Add new form value";
			
				if (addFormValueDlg.ShowDialog() == DialogResult.OK)
				{
					FormValuesList.Items.Add(new ListViewItem(new string[] {addFormValueDlg.FieldNameBox.Text, addFormValueDlg.FieldValueBox.Text}));
				}
			}
		}

		/// <summary>
		/// Edits only the first selected row, even when several are selected.
		/// </summary>
		private void EditFormValueButton_Click(object sender, EventArgs e)
		{
			if (FormValuesList.SelectedItems.Count > 0)
			{
				editFormValue(FormValuesList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Removal acts on every selected row; the index passed only decides which row is selected
		/// afterwards.
		/// </summary>
		private void RemoveFormValueButton_Click(object sender, EventArgs e)
		{
			if (FormValuesList.SelectedItems.Count > 0)
			{
				removeFormValue(FormValuesList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Passes the topmost selected index, because the row above the block is the one that
		/// moves.
		/// </summary>
		private void UpFormValueButton_Click(object sender, EventArgs e)
		{
			if (FormValuesList.SelectedItems.Count > 0)
			{
                moveFormValueUp(FormValuesList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Passes the bottom-most selected index, because the row below the block is the one that
		/// moves.
		/// </summary>
		private void DownFormValueButton_Click(object sender, EventArgs e)
		{
			if (FormValuesList.SelectedItems.Count > 0)
			{
                moveFormValueDown(FormValuesList.SelectedItems[FormValuesList.SelectedItems.Count - 1].Index);
			}
		}

		/// <summary>
		/// Delete removes the selection and Ctrl+Up or Ctrl+Down moves it, the same as the buttons.
		/// </summary>
		private void FormValuesList_KeyDown(object sender, KeyEventArgs e)
		{
			if (FormValuesList.SelectedItems.Count > 0)
			{
				if (e.KeyCode == Keys.Delete)
				{
					removeFormValue(FormValuesList.SelectedItems[0].Index);
				}
				else if (e.KeyCode == Keys.Up && e.Control == true)
				{
                    moveFormValueUp(FormValuesList.SelectedItems[0].Index);
				}
				else if (e.KeyCode == Keys.Down && e.Control == true)
				{
                    moveFormValueDown(FormValuesList.SelectedItems[FormValuesList.SelectedItems.Count - 1].Index);
				}
			}
		}

		/// <summary>
		/// Moves a contiguous selected block up one row by taking the row just above it and
		/// reinserting it below the block. Example: with rows A B C D and C, D selected, idx is 2;
		/// B is removed, leaving A C D, and inserted at 2 + 1 = 3, giving A C D B. An idx of 0
		/// means the block is already at the top.
		/// </summary>
		private void moveFormValueUp(int idx)
		{
			if (idx != 0)
			{
				ListViewItem toMoveDown = FormValuesList.Items[idx - 1];
				FormValuesList.Items.Remove(toMoveDown);
				FormValuesList.Items.Insert(idx + (FormValuesList.SelectedItems.Count - 1), toMoveDown);
			}
		}

		/// <summary>
		/// Mirror of moveFormValueUp: idx is the last selected row, and the row below the block is
		/// reinserted above it. Example: with A B C D and A, B selected, idx is 1; C is removed,
		/// leaving A B D, and inserted at 1 - 1 = 0, giving C A B D.
		/// </summary>
		private void moveFormValueDown(int idx)
		{
			if (idx != FormValuesList.Items.Count - 1)
			{
				ListViewItem toMoveUp = FormValuesList.Items[idx + 1];
				FormValuesList.Items.Remove(toMoveUp);
				FormValuesList.Items.Insert(idx - (FormValuesList.SelectedItems.Count - 1), toMoveUp);
			}
		}

		/// <summary>
		/// After confirmation removes every selected row, then selects the row now at idx, or the
		/// new last row when idx has run off the end. Rows before idx are never removed, so idx
		/// never exceeds the new count. Example: with five rows and the last one selected, four
		/// remain; idx 4 equals the count, so row 3 is selected.
		/// </summary>
		private void removeFormValue(int idx)
		{
			if (MessageBox.Show("Remove selected form values?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (ListViewItem lvi in FormValuesList.SelectedItems)
				{
					FormValuesList.Items.Remove(lvi);
				}

				if (FormValuesList.Items.Count > 0)
				{
					if (idx == FormValuesList.Items.Count)
					{
						FormValuesList.Items[idx - 1].Selected = true;
					}
					else
					{
						FormValuesList.Items[idx].Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Edits the row in place; cancelling the dialog leaves it unchanged.
		/// </summary>
		private void editFormValue(int idx)
		{
			using (AddFormValue addFormValueDlg = new AddFormValue())
			{
				addFormValueDlg.Text = "Edit form value";
				addFormValueDlg.FieldNameBox.Text = FormValuesList.Items[idx].Text;
				addFormValueDlg.FieldValueBox.Text = FormValuesList.Items[idx].SubItems[1].Text;
				
				if (addFormValueDlg.ShowDialog() == DialogResult.OK)
				{
					FormValuesList.Items[idx].Text = addFormValueDlg.FieldNameBox.Text;
					FormValuesList.Items[idx].SubItems[1].Text = addFormValueDlg.FieldValueBox.Text;
				}
			}
		}
        #endregion

        #region ButtonsAndMenus
        /// <summary>
        /// Validates before touching the disk. Each failed check focuses the offending box and
        /// returns without setting DialogResult, so the dialog stays open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            if (PluginNameBox.Text == "")
            {
                MessageBox.Show("Fill in the \"Plugin name\" box!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                PluginNameBox.Focus();
                return;
            }

            // The name becomes a file name, so any character listed by
            // Path.GetInvalidFileNameChars is refused; the message shows the first one found.
            string invPathStr = new String(Path.GetInvalidFileNameChars());
            foreach (char ch in PluginNameBox.Text)
            {
                if (invPathStr.Contains(ch.ToString()))
                {
                    MessageBox.Show("Plugin name contains not allowed character!\n" + ch.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    PluginNameBox.Focus();
                    return;
                }
            }

            // An empty pattern is allowed and means the built-in default is used at run time. The
            // options here match the test run, so a pattern accepted here also compiles there.
            if (RegExBox.Text != "")
            {
                try
                {
                    Regex testRegEx = new Regex(RegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RegExBox.Focus();
                    return;
                }

                // A plain substring test: the groups must be written exactly as "(?<lnk>" and
                // "(?<prv>", so other group syntax such as (?'lnk'...) is refused.
                if (!RegExBox.Text.Contains("(?<lnk>") || !RegExBox.Text.Contains("(?<prv>"))
                {
                    MessageBox.Show("Regular expression must contain (?<lnk>...) and (?<prv>...) groups to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    RegExBox.Focus();
                    return;
                }
            }

            // The same two checks for the alternative pattern, whose lnk and prv groups are read
            // in the same way when it is used.
            if (AltRegExBox.Text != "")
            {
                try
                {
                    Regex testRegEx = new Regex(AltRegExBox.Text, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Regular expression is invalid!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    AltRegExBox.Focus();
                    return;
                }

                if (!AltRegExBox.Text.Contains("(?<lnk>") || !AltRegExBox.Text.Contains("(?<prv>"))
                {
                    MessageBox.Show("Regular expression must contain (?<lnk>...) and (?<prv>...) groups to work properly!", "Regular expression warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    AltRegExBox.Focus();
                    return;
                }
            }

            try
            {
                // Only a changed name can collide with another plugin's file. Saving under the
                // unchanged name overwrites the plugin's own file without asking.
                if (PluginNameBox.Text != curPluginName && File.Exists(Options.Instance.PluginsDirectory + "\\" + PluginNameBox.Text + ".xml"))
                {
                    if (MessageBox.Show("Plugin with such name already exists. Replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }

                // On a rename, the file under the old name is removed before the new one is
                // written, so the plugin does not end up under both names.
                if (PluginNameBox.Text != curPluginName && File.Exists(Options.Instance.PluginsDirectory + "\\" + curPluginName + ".xml"))
                {
                    File.Delete(Options.Instance.PluginsDirectory + "\\" + curPluginName + ".xml");
                }
                
                // prepareCurPlugin copies every control into Plugin.Instance, and that object is
                // written. Any exception here, including one from the delete above, is reported
                // and keeps the dialog open.
                PluginControl.SavePlugin(prepareCurPlugin(), Options.Instance.PluginsDirectory + "\\" + PluginNameBox.Text + ".xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save the plugin!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult closes the modal form with OK; this is reached only after a
            // successful save.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Links in the log are started with the shell's default handler, and a failure to start is
        /// ignored.
        /// </summary>
        private void LogBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(e.LinkText);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The menu item's Tag holds a ready-made pattern, and it replaces the whole text of the
        /// box the menu was opened for.
        /// </summary>
        private void srcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (rightBox != null)
            {
                rightBox.Text = (sender as ToolStripMenuItem).Tag.ToString();
            }
        }

        /// <summary>
        /// Picks the target box from the button's name: "RegExDDButton" becomes "RegExBox" and
        /// "AltRegExDDButton" becomes "AltRegExBox". The menu opens 24 pixels below the button's
        /// top-left corner, converted from the parent's coordinates to screen coordinates. If the
        /// button or box is renamed, rightBox stays null and a menu choice does nothing.
        /// </summary>
        private void regExDDButton_Click(object sender, EventArgs e)
        {
            rightBox = null;

            Control sndr = (sender as Control);
            Point pnt = new Point(sndr.Location.X, sndr.Location.Y + 24);
            pnt = sndr.Parent.PointToScreen(pnt);

            string ctrlstr = sndr.Name.Replace("DDButton", "")+"Box";
            Control[] rb = Controls.Find(ctrlstr, true);
            if (rb.Length > 0)
            {
                rightBox = rb[0];
            }

            regexListMenu.Show(pnt);
        }
        #endregion

        /// <summary>
        /// Writes every control back into the shared Plugin.Instance and returns it. Both saving
        /// and the test run call this, so a test run changes the shared plugin even if the dialog
        /// is later cancelled. Every row must have all its subitems (2 for form values, 12 for
        /// steps, 5 for parameters), or the indexing throws.
        /// </summary>
        private Plugin prepareCurPlugin()
        {
            Plugin.Instance.PluginName = PluginNameBox.Text;
            Plugin.Instance.FileSizeMin = (int)FileSizeMinBox.Value;
            Plugin.Instance.FileSizeMax = (int)FileSizeMaxBox.Value;
            Plugin.Instance.HostingLogin = HostingLoginBox.Text;
            Plugin.Instance.HostingPassword = HostingPasswordBox.Text;
            Plugin.Instance.HostingBaseURL = HostingBaseURLBox.Text;
            Plugin.Instance.RegularExpression = RegExBox.Text;
            Plugin.Instance.MatchIndex = (int)MatchIndexBox.Value;
            Plugin.Instance.AltRegularExpression = AltRegExBox.Text;
            Plugin.Instance.AltMatchIndex = (int)AltMatchIndexBox.Value;
            Plugin.Instance.ResponseEncoding = ResponseEncodingBox.Text;

            // Lists are cleared and refilled, so the row order on screen becomes the stored order
            // and, for steps, the execution order.
            Plugin.Instance.FormValuesList.Clear();
            foreach (ListViewItem lvi in FormValuesList.Items)
            {
                Plugin.Instance.FormValuesList.Add(new string[]{ lvi.Text, lvi.SubItems[1].Text });
            }

            Plugin.Instance.UploadStepsList.Clear();
            foreach (ListViewItem lvi in UploadStepsList.Items)
            {
                // Step cells by index: 0 method, 1 ';'-separated URL list, 2 referer, 3 cookies, 4
                // headers, 5 step regex, 6 match number, 7 POST content type, 8 POST content, 9
                // saving template, 10 expect-100 flag, 11 parse-response flag. UploadButton_Click
                // reads the same positions.
                Plugin.Instance.UploadStepsList.Add(new string[] { lvi.Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[4].Text, lvi.SubItems[5].Text, lvi.SubItems[6].Text, lvi.SubItems[7].Text, lvi.SubItems[8].Text, lvi.SubItems[9].Text, lvi.SubItems[10].Text, lvi.SubItems[11].Text });
            }

            Plugin.Instance.ParametersList.Clear();
            foreach (ListViewItem lvi in ParametersList.Items)
            {
                // Parameter cells: name, description, value list joined with "~|~", default value
                // and type.
                Plugin.Instance.ParametersList.Add(new string[] { lvi.Text, lvi.SubItems[1].Text, lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[4].Text });
            }

            return Plugin.Instance;
        }

        #region Uploading
        /// <summary>
        /// Runs the whole plugin against the chosen file and logs every stage. It resets state,
        /// validates the patterns and the file size, runs each upload step in order, and finally
        /// parses the chosen response for lnk and prv. Any validation error returns early with a
        /// red log line.
        /// </summary>
        private void UploadButton_Click(object sender, EventArgs e)
        {
            // With no file chosen, the click opens the file dialog instead, and
            // SelectFileButton_Click clicks Upload again once a file is picked.
            if (FileToUploadBox.Text == "")
            {
                uploadClicked = true;
                SelectFileButton.PerformClick();
                return;
            }

            #region Init
            // Each run starts with empty tabs, log and parameters and with the default patterns
            // restored, so nothing from a previous run leaks in.
            ResponseTabControl.TabPages.Clear();
            LogBox.Clear();
            paramsHT.Clear();
            responseRegEx = new Regex(@"[[]URL=(?<lnk>[^]]*?)[]][[]IMG[]](?<prv>[^[]*?)[[]/IMG[]][[]/URL[]]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            // Default fallback in which prv is nested inside lnk, so both groups capture the same
            // [IMG] address.
            altResponseRegEx = new Regex(@"[[]IMG[]](?<lnk>(?<prv>[^[]*?))[[]/IMG[]]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
            currentRegEx = null;

            string fileName = FileToUploadBox.Text;
            // Only the path is stored in the box, so the file's existence is checked at run time.
            if (!File.Exists(fileName))
            {
                WriteMessageToLog("File " + fileName + " not found", Color.Red);
                return;
            }

            #region UploadingVariables
            string mimeType = null;
            string img = null;
            string pview = null;
            string responseToParse = null;
            bool keepAlive = false;
            byte[] fileHeader = null;
            // Multipart boundary made unique per run from the clock's tick count in hexadecimal.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            long fileSize = 0;
            // Used both to encode outgoing text and to decode responses. It is replaced below by
            // the plugin's encoding when that name is valid.
            Encoding responseEncoding = Encoding.GetEncoding("UTF-8");
            #region Declarations
            CookieContainer Cookies = new CookieContainer();
            CookieCollection responseCookies = new CookieCollection();
            MatchCollection matches = null;
            int matchIndex = 0;
            int UrlListIndex = 0;
            FileStream imageFileStream = null;
            Stream requestStream = null;
            HttpWebRequest wReq = null;
            HttpWebResponse wResp = null;
            TextReader tr = null;
            Random rnd = new Random();
            string RespStr = "";
            string RespHeadersStr = "";
            // One font object shared by every response tab.
            Font resTBFont = new Font("Microsoft Sans Serif", 10);
            #endregion
            #endregion
            #endregion

            #region Prepare_plugin
            // From here on the run uses the plugin as it currently appears in the controls,
            // unsaved edits included.
            Plugin plugin = prepareCurPlugin();


            // The same checks as OkButton_Click, repeated because a test can start without saving.
            // An empty pattern keeps the default set above.
            if (plugin.RegularExpression != "")
            {
                try
                {
                    responseRegEx = new Regex(plugin.RegularExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch
                {
                    WriteMessageToLog("Regular expression \"" + plugin.RegularExpression + "\" is invalid", Color.Red);
                    return;
                }

                if (!plugin.RegularExpression.Contains("(?<lnk>") || !plugin.RegularExpression.Contains("(?<prv>"))
                {
                    WriteMessageToLog("Regular expression \"" + plugin.RegularExpression + "\" must contain (?<lnk>...) and (?<prv>...) groups to work properly!", Color.Red);
                    return;
                }
            }

            if (plugin.AltRegularExpression != "")
            {
                try
                {
                    altResponseRegEx = new Regex(plugin.AltRegularExpression, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch
                {
                    WriteMessageToLog("Alternative regular expression \"" + plugin.AltRegularExpression + "\" is invalid", Color.Red);
                    return;
                }

                if (!plugin.AltRegularExpression.Contains("(?<lnk>") || !plugin.AltRegularExpression.Contains("(?<prv>"))
                {
                    WriteMessageToLog("Alternative regular expression \"" + plugin.AltRegularExpression + "\" must contain (?<lnk>...) and (?<prv>...) groups to work properly!", Color.Red);
                    return;
                }
            }

            // Compiles every step pattern before any request is sent, so one bad pattern aborts
            // the run. An empty step pattern compiles and later means the step does no parsing.
            foreach (string[] step in plugin.UploadStepsList)
            {
                try
                {
                    currentRegEx = new Regex(step[5], RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                catch (Exception ex)
                {
                    WriteMessageToLog("Redirect regular expression \"" + step[5] + "\" is invalid", Color.Red);
                    WriteMessageToLog(ex.Message, Color.Red);
                    return;
                }
            }

            // Seeds placeholders from each parameter's default value in cell 3. Braces are added
            // here, whereas getParameterValue receives names that already carry them. When two
            // rows share a name, the later row's value wins.
            foreach (ListViewItem lvi in ParametersList.Items)
            {
                string ht_key = "{" + lvi.Text.ToUpper().Replace(" ", "") + "}";
                if (paramsHT.ContainsKey(ht_key))
                {
                    paramsHT[ht_key] = lvi.SubItems[3].Text;
                }
                else
                {
                    paramsHT.Add(ht_key, lvi.SubItems[3].Text);
                }
            }

            // Built-in placeholders are set after the parameter loop, so they override any
            // parameter with the same name. {URLINDEX} holds an int, which getParameterValue turns
            // into text.
            paramsHT["{FILENAME}"] = Path.GetFileName(fileName);
            paramsHT["{FILEPATH}"] = fileName;
            paramsHT["{LOGIN}"] = plugin.HostingLogin;
            paramsHT["{PASSWORD}"] = plugin.HostingPassword;
            paramsHT["{FOLDERID}"] = "folder_id";
            paramsHT["{URLINDEX}"] = UrlListIndex;
            paramsHT["{BOUNDARY}"] = boundary;

            FileInfo fi = new FileInfo(fileName);
            // Integer division gives whole kilobytes, rounding down: 1500 bytes counts as 1 KB,
            // while 1023 bytes counts as 0 KB and fails a 1 KB minimum.
            fileSize = fi.Length / 1024;
            mimeType = MiMe.GetMimeType(fi.Extension);

            // A limit of 0 switches off that side of the size check.
            if (plugin.FileSizeMin > 0 && fileSize < plugin.FileSizeMin)
            {
                WriteMessageToLog("File size exceeds chosen hosting limits (" + fileSize + "<" + plugin.FileSizeMin + "Kb)", Color.Red);
                return;
            }
            if (plugin.FileSizeMax > 0 && fileSize > plugin.FileSizeMax)
            {
                WriteMessageToLog("File size exceeds chosen hosting limits (" + fileSize + ">" + plugin.FileSizeMax + "Kb)", Color.Red);
                return;
            }

            // An unknown encoding name is ignored and UTF-8 stays in effect; the log line below
            // shows which encoding is actually used.
            if (plugin.ResponseEncoding != "")
            {
                try
                {
                    responseEncoding = Encoding.GetEncoding(plugin.ResponseEncoding);
                }
                catch { }
            }

            WriteMessageToLog("Requests encoding:", Color.DimGray);
            WriteMessageToLog(responseEncoding.EncodingName);

            #endregion

            #region Uploading_start
            // previousURL carries over between steps, supplying the next step's default referer
            // and an argument to AddUrlPrefix. The other variables are refilled for every step.
            string requestURL = "";
            string previousURL = "";
            string requestReferer = "";
            // A method is always taken from the step itself; this initial value is never sent.
            string requestMethod = "GET";
            string requestContentType = "";
            string requestContent = "";
            string requestCookies = "";
            string requestHeader = "";
            // Kept as text and parsed only when the step pattern finds matches.
            string stepMatchIndex = "";
            string parsingInstructions = "";
            string parsToSave = "";
            string parseResponse = "";
            bool expect100Continue = false;
            string rqHdrName = "";
            string rqHdrValue = "";
            int currUploadStep = 1;


            // Steps run strictly in list order. A failing step is logged and the loop moves on, so
            // later steps run with whatever parameters have been saved so far.
            foreach (string[] step in plugin.UploadStepsList)
            {
                // Step numbers in the log and in tab titles are 1-based.
                currUploadStep = plugin.UploadStepsList.IndexOf(step)+1;

                WriteMessageToLog("");
                WriteMessageToLog("Processing upload step #" + currUploadStep, Color.Navy);

                try
                {
                    requestMethod = step[0];

                    // Picks one of the ';'-separated URLs at random and publishes its position as
                    // {URLINDEX} before expansion, so the URL and later fields can refer to it.
                    UrlListIndex = rnd.Next(PluginControl.Instance.getStringMassLength(step[1], ";"));
                    paramsHT["{URLINDEX}"] = UrlListIndex;
                    requestURL = PluginControl.Instance.getStringFromMass(step[1], ";", UrlListIndex);
                    requestURL = replaceParametersValues(requestURL);
                    // Expanding twice resolves placeholders whose values themselves contain
                    // placeholders, one level deep.
                    requestURL = replaceParametersValues(requestURL);
                    requestURL = PluginControl.Instance.decodeUrl(requestURL);
                    // The expanded URL is passed to AddUrlPrefix together with the previous step's
                    // URL and the hosting base URL.
                    requestURL = PluginControl.Instance.AddUrlPrefix(requestURL, previousURL, plugin.HostingBaseURL);

                    // The referer is used as written, without placeholder expansion, unlike
                    // cookies, headers, content type and content.
                    requestReferer = step[2];
                    requestCookies = step[3];
                    requestCookies = replaceParametersValues(requestCookies);
                    requestHeader = step[4];
                    requestHeader = replaceParametersValues(requestHeader);
                    parsingInstructions = step[5];
                    stepMatchIndex = step[6];
                    requestContentType = step[7];
                    requestContentType = replaceParametersValues(requestContentType);
                    requestContent = step[8];
                    requestContent = replaceParametersValues(requestContent);
                    parsToSave = step[9];
                    // Any text other than "True" or "False" (in any case) leaves expect100Continue
                    // false.
                    Boolean.TryParse(step[10], out expect100Continue);
                    // Compared later with bool.TrueString, which is the "True" that
                    // Checked.ToString() stores.
                    parseResponse = step[11];

                    // With no explicit referer, the previous step's URL is used; on the first step
                    // that is empty.
                    if (requestReferer == "")
                    {
                        requestReferer = previousURL;
                    }

                    // A fresh container per step, so only the cookies listed in this step's
                    // cookies field are sent. Cookies from earlier responses reach later steps
                    // only by saving them with {COOKIE:...} in a template and naming that
                    // placeholder in the cookies field.
                    Cookies = new CookieContainer();

                    if (requestCookies != "")
                    {
                        // Each ';'-separated piece is parsed as one Set-Cookie value for the
                        // request URL; a malformed piece throws and fails the step.
                        foreach (string cookie in requestCookies.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            Cookies.SetCookies(new Uri(requestURL), cookie);
                        }
                    }

#region Try_to_send_request_and_parse_server_response
                    WriteMessageToLog("Sending request...", Color.Navy);

                    // Create throws for an invalid or relative URL, which fails only this step.
                    wReq = (HttpWebRequest)WebRequest.Create(requestURL);
                    WriteMessageToLog("Target URL:", Color.DimGray);
                    WriteMessageToLog(wReq.RequestUri.ToString());
                    wReq.Method = requestMethod;
                    WriteMessageToLog("Method:", Color.DimGray);
                    WriteMessageToLog(wReq.Method);
                    // The user agent and the timeout come from the global Options, not from the
                    // plugin.
                    wReq.UserAgent = Options.Instance.httpUserAgent;
                    WriteMessageToLog("User-agent:", Color.DimGray);
                    WriteMessageToLog(wReq.UserAgent);
                    wReq.Timeout = Options.Instance.ImageUploadTO;
                    WriteMessageToLog("Timeout:", Color.DimGray);
                    WriteMessageToLog(wReq.Timeout.ToString());
                    wReq.AllowAutoRedirect = true;
                    wReq.KeepAlive = keepAlive;
                    // This is set on the ServicePoint, which requests to the same host share, so
                    // the value stays in effect for later requests there.
                    wReq.ServicePoint.Expect100Continue = expect100Continue;
                    WriteMessageToLog("Expect 100-Continue:", Color.DimGray);
                    WriteMessageToLog(wReq.ServicePoint.Expect100Continue.ToString());
                    wReq.Referer = requestReferer;
                    WriteMessageToLog("Referer:", Color.DimGray);
                    WriteMessageToLog(wReq.Referer);

                    //Request headers
                    foreach (string ln in requestHeader.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Header lines have the form "Name=Value", and a line is skipped when '='
                        // is missing, first or last. Example: "X-Requested-With = XMLHttpRequest"
                        // adds X-Requested-With with the value XMLHttpRequest, and Trim also
                        // strips a trailing '\r'. Headers.Add throws for restricted headers such
                        // as Content-Type, which fails the step.
                        if (ln.Contains("=") && (ln.IndexOf("=", 0) > 0) && (ln.IndexOf("=", 0) + 1 < ln.Length))
                        {
                            rqHdrName = ln.Remove(ln.IndexOf("=", 0)).Trim();
                            rqHdrValue = ln.Substring(ln.IndexOf("=", 0) + 1).Trim();
                            WriteMessageToLog(rqHdrName + ":", Color.DimGray);
                            WriteMessageToLog(rqHdrValue);
                            wReq.Headers.Add(rqHdrName, rqHdrValue);
                        }
                    }

                    //Parsing cookies and setting them to the request
                    wReq.CookieContainer = Cookies;
                    // Logs the cookies the container returns for the request URL.
                    WriteMessageToLog("Request cookies:", Color.DimGray);
                    foreach (Cookie cookie in Cookies.GetCookies(wReq.RequestUri))
                    {
                        WriteMessageToLog(cookie.Name + "=" + cookie.Value);
                    }

                    //Request content
                    if (wReq.Method == "POST")
                    {
                        // Only a method of exactly "POST" sends a body; every other method ignores
                        // the content fields.
                        wReq.ReadWriteTimeout = Options.Instance.ImageUploadTO;
                        wReq.AllowWriteStreamBuffering = true;
                        wReq.ContentType = requestContentType;
                        WriteMessageToLog("Content-type:", Color.DimGray);
                        WriteMessageToLog(wReq.ContentType);

                        // The marker "{UPLOADFILE}" switches to a multipart file upload. The test
                        // is made after placeholder expansion, so it works only when expansion
                        // leaves the marker unchanged.
                        if (requestContent != "{UPLOADFILE}")
                        {
                            WriteMessageToLog("Post content:", Color.DimGray);
                            WriteMessageToLog(requestContent);

                            // The text body is encoded with the plugin's encoding. No
                            // ContentLength is set here, and the write relies on the buffering
                            // enabled above.
                            byte[] tosend = responseEncoding.GetBytes(requestContent);
                            requestStream = wReq.GetRequestStream();
                            requestStream.Write(tosend, 0, tosend.Length);
                            requestStream.Close();
                        }
                        else
                        {
                            WriteMessageToLog("Uploading file...", Color.Navy);

                            #region Prepare_file_headers
                            // Builds the multipart preamble. Ordinary fields go into
                            // formHeaderStrB in list order, and fields whose expanded value is
                            // exactly "{FILE}" go into fileHeaderStrB. The file headers are
                            // appended after all ordinary fields, so the file part always comes
                            // last whatever its position in the list.
                            StringBuilder formHeaderStrB = new StringBuilder();
                            StringBuilder fileHeaderStrB = new StringBuilder();
                            string fieldName = null;
                            string fieldValue = null;

                            foreach (string[] fV in plugin.FormValuesList)
                            {
                                fieldName = fV[0];
                                fieldValue = fV[1];

                                fieldValue = replaceParametersValues(fieldValue);

                                if (fieldValue == "{FILE}")
                                {
                                    fileHeaderStrB.Append("--");
                                    fileHeaderStrB.Append(boundary);
                                    fileHeaderStrB.Append("\r\n");
                                    // The part carries the file's bare name and the MIME type MiMe
                                    // returns for its extension. The blank line after Content-Type
                                    // ends the part headers, and the file bytes follow directly.
                                    fileHeaderStrB.Append("Content-Disposition: form-data; name=\"" + fieldName + "\"; filename=\"" + Path.GetFileName(fileName) + "\"");
                                    fileHeaderStrB.Append("\r\n");
                                    fileHeaderStrB.Append("Content-Type: ");
                                    fileHeaderStrB.Append(mimeType);
                                    fileHeaderStrB.Append("\r\n");
                                    fileHeaderStrB.Append("\r\n");
                                }
                                else
                                {
                                    formHeaderStrB.Append("--");
                                    formHeaderStrB.Append(boundary);
                                    formHeaderStrB.Append("\r\n");
                                    formHeaderStrB.Append("Content-Disposition: form-data; name=\"" + fieldName + "\"");
                                    formHeaderStrB.Append("\r\n");
                                    formHeaderStrB.Append("\r\n");
                                    // Field values are written raw, each followed by CRLF, and are
                                    // turned into bytes with the plugin's encoding.
                                    formHeaderStrB.Append(fieldValue);
                                    formHeaderStrB.Append("\r\n");
                                }
                            }

                            formHeaderStrB.Append(fileHeaderStrB.ToString());
                            fileHeader = responseEncoding.GetBytes(formHeaderStrB.ToString());

                            WriteMessageToLog("Boundary:", Color.DimGray);
                            WriteMessageToLog(boundary);
                            WriteMessageToLog("Request header:", Color.DimGray);
                            WriteMessageToLog(formHeaderStrB.ToString());

                            // Closing delimiter: the CRLF ends the file data, then "--boundary--"
                            // ends the body.
                            byte[] fileTrailer = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                            // FileShare.ReadWrite lets the file be read even while another program
                            // has it open for writing.
                            imageFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            // The body length is preamble bytes plus file bytes plus trailer
                            // bytes, for example 300 + 50000 + 40 = 50340. The bytes written below
                            // must add up to exactly this.
                            long postLength = fileHeader.Length + imageFileStream.Length + fileTrailer.Length;
                            wReq.ContentLength = postLength;
                            WriteMessageToLog("Content length:", Color.DimGray);
                            WriteMessageToLog(postLength.ToString());
                            #endregion

                            requestStream = wReq.GetRequestStream();
                            if (requestStream.CanTimeout)
                            {
                                // WriteTimeout is set only when CanTimeout is true, because
                                // setting it on a stream without timeouts throws.
                                requestStream.WriteTimeout = Options.Instance.ImageUploadTO;
                            }
                            requestStream.Write(fileHeader, 0, fileHeader.Length);

                            // Copies the file in chunks of at most 4096 bytes; a smaller file uses
                            // a buffer of its own size.
                            byte[] readToSend = new byte[Math.Min(4096, (int)imageFileStream.Length)];
                            int bytesSent = 0;

                            while ((bytesSent = imageFileStream.Read(readToSend, 0, readToSend.Length)) != 0)
                            {
                                requestStream.Write(readToSend, 0, bytesSent);
                            }

                            // The trailer follows the file bytes, and closing the stream completes
                            // the request body.
                            requestStream.Write(fileTrailer, 0, fileTrailer.Length);
                            requestStream.Close();
                            imageFileStream.Close();
                        }
                    }

                    //Getting the response
                    wResp = (HttpWebResponse)wReq.GetResponse();
                    // Runs PluginControl's cookie handling on the request and response before
                    // wResp.Cookies is read.
                    PluginControl.Instance.fixCookies(wReq, wResp);
                    // Kept so that {COOKIE:...} placeholders in the saving template can be filled.
                    responseCookies = wResp.Cookies;

                    if (responseCookies.Count > 0)
                    {
                        WriteMessageToLog("Response cookies (" + responseCookies.Count + "):", Color.DimGray);
                        foreach (Cookie cookie in responseCookies)
                        {
                            WriteMessageToLog(cookie.Name + "=" + cookie.Value);
                        }
                    }
                    else
                    {
                        WriteMessageToLog("No response cookies", Color.DimGray);
                    }

                    // This header dump ends up at the top of both the tab text and the parsed
                    // string, so patterns can also match header lines.
                    RespHeadersStr = "HEADERS:\n";
                    for (int i = 0; i < wResp.Headers.Count; i++)
                    {
                        RespHeadersStr += wResp.Headers.Keys[i] + ": " + wResp.Headers[i] + "\n";
                    }
                    RespHeadersStr += "\nRESPONSE:\n";

                    // The body is decoded with the plugin's encoding, whatever charset the server
                    // declares.
                    tr = new StreamReader(wResp.GetResponseStream(), responseEncoding);
                    RespStr = tr.ReadToEnd();
                    wResp.Close();
                    tr.Close();

                    WriteMessageToLog("Request completed", Color.Green);

                    // Normalises the body before matching: HTML entities and percent escapes are
                    // decoded, and single quotes become double quotes. Patterns must be written
                    // against this decoded text using double quotes; for example, href='x' is
                    // matched as href="x".
                    RespStr = HttpUtility.HtmlDecode(RespStr);
                    RespStr = HttpUtility.UrlDecode(RespStr);
                    RespStr = RespStr.Replace("\'", "\"");
                    RespStr = RespStr.Insert(0, RespHeadersStr);

                    // One read-only tab per completed step, titled with the step number.
                    // OpenInBrowserLabel_LinkClicked finds the text box by its name
                    // "ResponseTextBox".
                    TabPage resPage = new TabPage("Step " + currUploadStep);
                    resPage.BackColor = Color.White;
                    resPage.Padding = new Padding(3, 6, 3, 5);
                    RichTextBox resTB = new RichTextBox();
                    resTB.ReadOnly = true;
                    resTB.BackColor = Color.White;
                    resTB.Name = "ResponseTextBox";
                    resTB.BorderStyle = BorderStyle.None;
                    resTB.Dock = DockStyle.Fill;
                    resTB.Multiline = true;
                    resTB.ScrollBars = RichTextBoxScrollBars.Both;
                    resTB.Font = resTBFont;
                    resTB.Text = RespStr;
                    resPage.Controls.Add(resTB);
                    ResponseTabControl.TabPages.Add(resPage);

                    // Fills this response's values into the template first: {COOKIE:NAME} and
                    // {HEADER:NAME}, with names upper-cased and spaces removed, and line breaks
                    // stripped from the values. Placeholders for cookies or headers that are
                    // absent stay as literal text.
                    if (parsToSave != "")
                    {
                        foreach (Cookie cookie in responseCookies)
                        {
                            rqHdrName = "{COOKIE:" + cookie.Name.ToUpper().Replace(" ", "") + "}";
                            parsToSave = parsToSave.Replace(rqHdrName, cookie.Value.Replace("\n", ""));
                        }
                        for (int i = 0; i < wResp.Headers.Count; i++)
                        {
                            rqHdrName = "{HEADER:" + wResp.Headers.Keys[i].ToUpper().Replace(" ", "") + "}";
                            parsToSave = parsToSave.Replace(rqHdrName, wResp.Headers[i].Replace("\n", ""));
                        }
                    }

                    // With a step pattern, the response is matched and the chosen match's numbered
                    // groups replace {RXG1}, {RXG2} and so on in the template. .NET numbers
                    // unnamed groups before named ones, and the numbers here follow that order.
                    if (parsingInstructions != "")
                    {
                        WriteMessageToLog("");
                        WriteMessageToLog("Processing regular expression of step #" + currUploadStep, Color.Navy);

                        // Compiled again from the step text; the earlier loop only checked that it
                        // compiles.
                        currentRegEx = new Regex(parsingInstructions, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        WriteMessageToLog(currentRegEx.ToString(), Color.DimGray);

                        matches = currentRegEx.Matches(RespStr);

                        if (matches.Count > 0)
                        {
                            WriteMessageToLog("Matches:", Color.Navy);

                            foreach (Match m in matches)
                            {
                                WriteMessageToLog(m.Value);
                            }

                            // The match number is 1-based and clamped to the last match: number 3
                            // with 2 matches gives min(2, 1) = 1, the second match. A non-numeric
                            // cell makes int.Parse throw, which fails the step.
                            matchIndex = Math.Min((int.Parse(stepMatchIndex) - 1), matches.Count - 1);

                            // Set here as well as after the template is processed, so previousURL
                            // is already updated when the step matches.
                            previousURL = requestURL;
                            WriteMessageToLog("Proper match (match #" + (matchIndex + 1) + "):", Color.DarkGreen);
                            WriteMessageToLog(matches[matchIndex].Value);

                            if (matches[matchIndex].Groups.Count > 1)
                            {
                                WriteMessageToLog("Groups values:", Color.Navy);
                                // Group 0 is the whole match, so group numbering starts at 1.
                                for (int i = 1; i < matches[matchIndex].Groups.Count; i++)
                                {
                                    WriteMessageToLog("{RXG" + i + "} = " + matches[matchIndex].Groups[i].Value);

                                    if (parsToSave != "")
                                    {
                                        parsToSave = parsToSave.Replace("{RXG" + i + "}", matches[matchIndex].Groups[i].Value);
                                    }
                                }
                                WriteMessageToLog(""); //extra string to space group params and next processing log parts
                            }
                        }
                        else
                        {
                            WriteMessageToLog("Regular expression returned no matches", Color.Red);
                        }
                    }



                    // Each template line "NAME=value" stores a placeholder {NAME}, with spaces
                    // removed and upper-cased, after expanding the value with the current
                    // parameters. Example: "Session = {RXG1}" with group 1 equal to "ab12" saves
                    // {SESSION} = "ab12". Lines where '=' is missing, first or last are skipped. A
                    // key that already exists is overwritten, and later steps see the new value.
                    foreach (string ln in parsToSave.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (ln.Contains("=") && (ln.IndexOf("=", 0) > 0) && (ln.IndexOf("=", 0) + 1 < ln.Length))
                        {
                            rqHdrName = ln.Remove(ln.IndexOf("=", 0)).Replace(" ", "");
                            rqHdrName = "{" + rqHdrName.ToUpper().Trim() + "}";
                            rqHdrValue = ln.Substring(ln.IndexOf("=", 0) + 1).Trim();
                            rqHdrValue = replaceParametersValues(rqHdrValue);
                            WriteMessageToLog("Saving parameter: " + rqHdrName + "=" + rqHdrValue);
                            if (paramsHT.ContainsKey(rqHdrName))
                            {
                                paramsHT[rqHdrName] = rqHdrValue;
                            }
                            else
                            {
                                paramsHT.Add(rqHdrName, rqHdrValue);
                            }
                        }
                    }
#endregion
                    // Recorded only when the step succeeds; a failed step leaves the earlier URL
                    // in place for the next one.
                    previousURL = requestURL;

                    // The last step flagged for parsing wins. With no step flagged, the final
                    // parse uses the last response body that was read.
                    if (parseResponse == bool.TrueString)
                    {
                        responseToParse = RespStr;
                        WriteMessageToLog("Response from this redirection will be parsed for image and preview links");
                    }
                }
                catch (Exception ex)
                {
                    // An error ends only this step; continue still passes through finally first.
                    WriteMessageToLog("Error: " + ex.Message, Color.Red);
                    LogBox.ScrollToCaret();
                    continue;
                }
finally
{
                // Releases whatever this step opened. Only wResp is reset to null; the stream and
                // reader variables keep their closed objects until a later step reassigns them.
                try
                {
                    #region Close_streams_and_request
                    if (requestStream != null)
                    {
                        requestStream.Close();
                        requestStream.Dispose();
                    }

                    if (imageFileStream != null)
                    {
                        imageFileStream.Close();
                        imageFileStream.Dispose();
                    }

                    if (wResp != null)
                    {
                        wResp.Close();
                        wResp = null;
                    }

                    if (tr != null)
                    {
                        tr.Close();
                        tr.Dispose();
                    }
                    #endregion
                }
                catch { }
}
            }
            #endregion

            #region Analyze_response
            // Chooses the text for link extraction: the flagged response, otherwise the last one
            // read, otherwise an empty string if no step returned a response.
            if (responseToParse != null)
            {
                RespStr = responseToParse;
            }

            WriteMessageToLog("");
            WriteMessageToLog("Parsing server response...", Color.Navy);
            WriteMessageToLog("Response encoding:", Color.DimGray);
            WriteMessageToLog(responseEncoding.EncodingName);

            matchIndex = 0;

            WriteMessageToLog("");
            // Only the log wording depends on this; responseRegEx already holds either the
            // plugin's pattern or the default.
            if (plugin.RegularExpression != "")
            {
                WriteMessageToLog("Using user-defined regular expression", Color.Navy);
            }
            else
            {
                WriteMessageToLog("Using default regular expression", Color.Navy);
            }
            WriteMessageToLog(responseRegEx.ToString(), Color.DimGray);

            // The main pattern runs first, and the alternative is tried only when it finds no
            // match.
            matches = responseRegEx.Matches(RespStr);

            WriteMessageToLog("");
            if (matches.Count > 0)
            {
                WriteMessageToLog("Matches:", Color.Navy);

                foreach (Match m in matches)
                {
                    WriteMessageToLog(m.Value);
                }
                // plugin.MatchIndex is 1-based (MatchIndexBox has a minimum of 1) and clamped to
                // the last match; for example, 5 with 3 matches selects the third.
                matchIndex = Math.Min((plugin.MatchIndex - 1), matches.Count - 1);

                WriteMessageToLog("");
                WriteMessageToLog("Proper match (match #" + (matchIndex + 1) + "):", Color.DarkGreen);
                WriteMessageToLog(matches[matchIndex].Value);
                WriteMessageToLog("");

                WriteMessageToLog("Processing (?<lnk>...) and (?<prv>...) groups", Color.Navy);
                WriteMessageToLog("(?<lnk>...) group value: " + matches[matchIndex].Groups["lnk"].Value);
                WriteMessageToLog("(?<prv>...) group value: " + matches[matchIndex].Groups["prv"].Value);

                // A group that took no part in the match gives an empty string, not null, so any
                // match at all counts as found below.
                img = matches[matchIndex].Groups["lnk"].Value;
                pview = matches[matchIndex].Groups["prv"].Value;
            }
            else
            {
                WriteMessageToLog("Regular expression returned no matches", Color.Red);
                WriteMessageToLog("");

                if (plugin.AltRegularExpression != "")
                {
                    WriteMessageToLog("Using user-defined alternative regular expression", Color.Navy);
                }
                else
                {
                    WriteMessageToLog("Using default alternative regular expression", Color.Navy);
                }
                WriteMessageToLog(altResponseRegEx.ToString(), Color.DimGray);

                // Runs against the same text the main pattern saw.
                matches = altResponseRegEx.Matches(RespStr);

                WriteMessageToLog("");
                if (matches.Count > 0)
                {
                    WriteMessageToLog("Matches:", Color.Navy);

                    foreach (Match m in matches)
                    {
                        WriteMessageToLog(m.Value);
                    }
                    // Uses the same 1-based clamp with AltMatchIndex.
                    matchIndex = Math.Min((plugin.AltMatchIndex - 1), matches.Count - 1);

                    WriteMessageToLog("");
                    WriteMessageToLog("Proper match (match #" + (matchIndex + 1) + "):", Color.DarkGreen);
                    WriteMessageToLog(matches[matchIndex].Value);
                    WriteMessageToLog("");

                    WriteMessageToLog("Processing (?<lnk>...) and (?<prv>...) groups", Color.Navy);
                    WriteMessageToLog("(?<lnk>...) group value: " + matches[matchIndex].Groups["lnk"].Value);
                    WriteMessageToLog("(?<prv>...) group value: " + matches[matchIndex].Groups["prv"].Value);

                    img = matches[matchIndex].Groups["lnk"].Value;
                    pview = matches[matchIndex].Groups["prv"].Value;
                }
                else
                {
                    WriteMessageToLog("Alternative regular expression returned no matches", Color.Red);
                }
            }

            // img and pview stay null only when neither pattern matched.
            if (img != null || pview != null)
            {
                // decodeUrl receives the raw group values before they are logged as the final
                // links.
                img = PluginControl.Instance.decodeUrl(img);
                pview = PluginControl.Instance.decodeUrl(pview);

                WriteMessageToLog("");
                WriteMessageToLog("Uploaded image links:", Color.DarkGreen);
                WriteMessageToLog("Image link (<lnk> group value): " + img);
                WriteMessageToLog("Preview link (<prv> group value): " + pview);
            }
            else
            {
                WriteMessageToLog("Uploaded image links not found", Color.Red);
            }

            LogBox.ScrollToCaret();

            // Brings the last step's response tab to the front.
            if (ResponseTabControl.TabPages.Count > 0)
            {
                ResponseTabControl.SelectedIndex = ResponseTabControl.TabPages.Count - 1;
            }
            #endregion
        }

        /// <summary>
        /// Writes the selected tab's response text, headers included, to hResp.htm in the program
        /// directory using Encoding.Default, then opens it with the default handler. Each click
        /// overwrites the same file, and failures are ignored.
        /// </summary>
        private void OpenInBrowserLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string fname;

            if (ResponseTabControl.TabPages.Count > 0)
            {
                try
                {
                    // The lookup by name depends on the name given to each response box in
                    // UploadButton_Click.
                    RichTextBox resRTB = (RichTextBox)ResponseTabControl.SelectedTab.Controls.Find("ResponseTextBox", true)[0];
                    if (resRTB.Text != "")
                    {
                        fname = Options.Instance.ProgramDirectory + "\\hResp.htm";
                        File.WriteAllText(fname, resRTB.Text, Encoding.Default);
                        System.Diagnostics.Process.Start(fname);
                    }
                }
                catch { }
            }
        }
        #endregion

        #region Drag&Drop
        /// <summary>
        /// Only the first dropped file is taken. The box is read-only, so dropping a file or using
        /// the file dialog are the ways to set it.
        /// </summary>
        private void FileToUploadBox_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (fileNames != null && fileNames.GetLength(0) > 0)
                {
                    this.FileToUploadBox.Text = fileNames[0];
                }
            }
        }

        /// <summary>
        /// Allows a copy drop only when the data is a list of file paths.
        /// </summary>
        private void FileToUploadBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (e.Data.GetData(DataFormats.FileDrop) is String[])
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        #endregion

        #region FileSelecting
        /// <summary>
        /// The filter set here replaces the designer's and offers images and archives. After a file
        /// is chosen, an upload starts automatically when uploadClicked has been set.
        /// </summary>
        private void SelectFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog.Multiselect = false;
            OpenFileDialog.Title = "Select file to upload";
            OpenFileDialog.Filter = "Images (.*jpg, *.png, *.gif)|*.jpg;*.png;*.gif|JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*.jpeg|PNG Images (.*png)|*.png|GIF Images (.*gif)|*.gif|Archives (.*rar, *.zip)|*.rar;*.zip|RAR Archives (.*rar)|*.rar|ZIP Archives (*.zip)|*.zip";
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileToUploadBox.Text = OpenFileDialog.FileName;
                if (uploadClicked)
                {
                    UploadButton.PerformClick();
                }
            }
        }
        #endregion

        #region UploadSteps
		/// <summary>
		/// The step dialog receives the next index. Its controls become the 12 cells in the order
		/// UploadButton_Click reads them, and the checkbox flags are stored as "True" or "False".
		/// </summary>
		private void AddUploadStepButton_Click(object sender, EventArgs e)
		{
			using (AddUploadStep addUpStepDlg = new AddUploadStep())
			{
				addUpStepDlg.Text = "Add new upload step";
				addUpStepDlg.stepIndex = UploadStepsList.Items.Count;
			
				if (addUpStepDlg.ShowDialog() == DialogResult.OK)
				{
					UploadStepsList.Items.Add(new ListViewItem(new string[] { (addUpStepDlg.MethodGetRadioButton.Checked ? "GET" : "POST"), addUpStepDlg.UrlBox.Text, addUpStepDlg.RequestRefererBox.Text, addUpStepDlg.RequestCookiesBox.Text, addUpStepDlg.RequestHeadersBox.Text, addUpStepDlg.RegExBox.Text, addUpStepDlg.MatchIndexBox.Value.ToString(), addUpStepDlg.PostContentTypeBox.Text, addUpStepDlg.PostContentBox.Text, addUpStepDlg.ParametersSavingTemplateBox.Text, addUpStepDlg.Expect100CheckBox.Checked.ToString(), addUpStepDlg.AnalyseResponseCheckBox.Checked.ToString() }));
				}
			}
		}

		/// <summary>
		/// Edits only the first selected step.
		/// </summary>
		private void EditUploadStepButton_Click(object sender, EventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
				editUploadStep(UploadStepsList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Removes every selected step after confirmation.
		/// </summary>
		private void RemoveUploadStepButton_Click(object sender, EventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
				removeUploadStep(UploadStepsList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Moves the selected block of steps up; the step order is the execution order.
		/// </summary>
		private void UpUploadStepButton_Click(object sender, EventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
                moveUploadStepUp(UploadStepsList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Passes the bottom-most selected index to move the block down.
		/// </summary>
		private void DownUploadStepButton_Click(object sender, EventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
                moveUploadStepDown(UploadStepsList.SelectedItems[UploadStepsList.SelectedItems.Count - 1].Index);
			}
		}

		/// <summary>
		/// Opens the first selected step for editing.
		/// </summary>
		private void UploadStepsList_DoubleClick(object sender, EventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
				editUploadStep(UploadStepsList.SelectedItems[0].Index);
			}
		}

		/// <summary>
		/// Delete removes the selected steps, and Ctrl+Up or Ctrl+Down moves them.
		/// </summary>
		private void UploadStepsList_KeyDown(object sender, KeyEventArgs e)
		{
			if (UploadStepsList.SelectedItems.Count > 0)
			{
				if (e.KeyCode == Keys.Delete)
				{
					removeUploadStep(UploadStepsList.SelectedItems[0].Index);
				}
				else if (e.KeyCode == Keys.Up && e.Control == true)
				{
                    moveUploadStepUp(UploadStepsList.SelectedItems[0].Index);
				}
				else if (e.KeyCode == Keys.Down && e.Control == true)
				{
                    moveUploadStepDown(UploadStepsList.SelectedItems[UploadStepsList.SelectedItems.Count - 1].Index);
				}
			}
		}

		/// <summary>
		/// Fills the step dialog from the row's cells and writes all 12 cells back on OK. Cell 6
		/// must parse as an integer and cells 10 and 11 as booleans; otherwise the error is shown
		/// and the dialog never opens. UploadFileCheckBox is ticked only when the content is
		/// exactly "{UPLOADFILE}".
		/// </summary>
		private void editUploadStep(int idx)
		{
			using (AddUploadStep addUpStepDlg = new AddUploadStep())
			{
                try
                {
                    addUpStepDlg.Text = "Edit upload step";
                    addUpStepDlg.stepIndex = idx;
                    addUpStepDlg.MethodPostRadioButton.Checked = (UploadStepsList.Items[idx].SubItems[0].Text == "POST");
                    addUpStepDlg.UrlBox.Text = UploadStepsList.Items[idx].SubItems[1].Text;
                    addUpStepDlg.RequestRefererBox.Text = UploadStepsList.Items[idx].SubItems[2].Text;
                    addUpStepDlg.RequestCookiesBox.Text = UploadStepsList.Items[idx].SubItems[3].Text;
                    addUpStepDlg.RequestHeadersBox.Text = UploadStepsList.Items[idx].SubItems[4].Text;
                    addUpStepDlg.RegExBox.Text = UploadStepsList.Items[idx].SubItems[5].Text;
                    addUpStepDlg.MatchIndexBox.Value = int.Parse(UploadStepsList.Items[idx].SubItems[6].Text);
                    addUpStepDlg.PostContentTypeBox.Text = UploadStepsList.Items[idx].SubItems[7].Text;
                    addUpStepDlg.PostContentBox.Text = UploadStepsList.Items[idx].SubItems[8].Text;
                    addUpStepDlg.UploadFileCheckBox.Checked = (UploadStepsList.Items[idx].SubItems[8].Text == "{UPLOADFILE}");
                    addUpStepDlg.ParametersSavingTemplateBox.Text = UploadStepsList.Items[idx].SubItems[9].Text;
                    addUpStepDlg.Expect100CheckBox.Checked = bool.Parse(UploadStepsList.Items[idx].SubItems[10].Text);
                    addUpStepDlg.AnalyseResponseCheckBox.Checked = bool.Parse(UploadStepsList.Items[idx].SubItems[11].Text);

                    if (addUpStepDlg.ShowDialog() == DialogResult.OK)
                    {
                        UploadStepsList.Items[idx].SubItems[0].Text = (addUpStepDlg.MethodGetRadioButton.Checked ? "GET" : "POST");
                        UploadStepsList.Items[idx].SubItems[1].Text = addUpStepDlg.UrlBox.Text;
                        UploadStepsList.Items[idx].SubItems[2].Text = addUpStepDlg.RequestRefererBox.Text;
                        UploadStepsList.Items[idx].SubItems[3].Text = addUpStepDlg.RequestCookiesBox.Text;
                        UploadStepsList.Items[idx].SubItems[4].Text = addUpStepDlg.RequestHeadersBox.Text;
                        UploadStepsList.Items[idx].SubItems[5].Text = addUpStepDlg.RegExBox.Text;
                        UploadStepsList.Items[idx].SubItems[6].Text = addUpStepDlg.MatchIndexBox.Value.ToString();
                        UploadStepsList.Items[idx].SubItems[7].Text = addUpStepDlg.PostContentTypeBox.Text;
                        UploadStepsList.Items[idx].SubItems[8].Text = addUpStepDlg.PostContentBox.Text;
                        UploadStepsList.Items[idx].SubItems[9].Text = addUpStepDlg.ParametersSavingTemplateBox.Text;
                        UploadStepsList.Items[idx].SubItems[10].Text = addUpStepDlg.Expect100CheckBox.Checked.ToString();
                        UploadStepsList.Items[idx].SubItems[11].Text = addUpStepDlg.AnalyseResponseCheckBox.Checked.ToString();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

		/// <summary>
		/// The same block move as moveFormValueUp, applied to upload steps.
		/// </summary>
		private void moveUploadStepUp(int idx)
		{
			if (idx != 0)
			{
				ListViewItem toMoveDown = UploadStepsList.Items[idx - 1];
				UploadStepsList.Items.Remove(toMoveDown);
				UploadStepsList.Items.Insert(idx + (UploadStepsList.SelectedItems.Count - 1), toMoveDown);
			}
		}

		/// <summary>
		/// The same block move as moveFormValueDown, applied to upload steps.
		/// </summary>
		private void moveUploadStepDown(int idx)
		{
			if (idx != UploadStepsList.Items.Count - 1)
			{
				ListViewItem toMoveUp = UploadStepsList.Items[idx + 1];
				UploadStepsList.Items.Remove(toMoveUp);
				UploadStepsList.Items.Insert(idx - (UploadStepsList.SelectedItems.Count - 1), toMoveUp);
			}
		}

		/// <summary>
		/// The same removal and reselection rule as removeFormValue, applied to upload steps.
		/// </summary>
		private void removeUploadStep(int idx)
		{
			if (MessageBox.Show("Remove selected upload steps?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (ListViewItem lvi in UploadStepsList.SelectedItems)
				{
					UploadStepsList.Items.Remove(lvi);
				}

				if (UploadStepsList.Items.Count > 0)
				{
					if (idx == UploadStepsList.Items.Count)
					{
						UploadStepsList.Items[idx - 1].Selected = true;
					}
					else
					{
						UploadStepsList.Items[idx].Selected = true;
					}
				}
			}
		}
        #endregion

        #region Parameters
        /// <summary>
        /// The multi-line value list is stored on one line, with "~|~" in place of each line break;
        /// editParameter reverses this when editing.
        /// </summary>
        private void AddParameterButton_Click(object sender, EventArgs e)
        {
            using (AddParameter addParameterDlg = new AddParameter())
            {
                addParameterDlg.Text = "Add new parameter";

                if (addParameterDlg.ShowDialog() == DialogResult.OK)
                {
                    ParametersList.Items.Add(new ListViewItem(new string[] { addParameterDlg.NameBox.Text, addParameterDlg.DescriptionBox.Text, addParameterDlg.ValuesBox.Text.Replace(Environment.NewLine, "~|~"), addParameterDlg.DefaultValueBox.Text, addParameterDlg.TypeBox.Text }));
                }
            }
        }

        /// <summary>
        /// Edits only the first selected parameter.
        /// </summary>
        private void EditParameterButton_Click(object sender, EventArgs e)
        {
            if (ParametersList.SelectedItems.Count > 0)
            {
                editParameter(ParametersList.SelectedItems[0].Index);
            }
        }

        /// <summary>
        /// Removes every selected parameter after confirmation.
        /// </summary>
        private void RemoveParameterButton_Click(object sender, EventArgs e)
        {
            if (ParametersList.SelectedItems.Count > 0)
            {
                removeParameter(ParametersList.SelectedItems[0].Index);
            }
        }

        private void UpParameterButton_Click(object sender, EventArgs e)
        {
            if (ParametersList.SelectedItems.Count > 0)
            {
                moveParameterUp(ParametersList.SelectedItems[0].Index);
            }
        }

        private void DownParameterButton_Click(object sender, EventArgs e)
        {
            if (ParametersList.SelectedItems.Count > 0)
            {
                moveParameterDown(ParametersList.SelectedItems[ParametersList.SelectedItems.Count - 1].Index);
            }
        }

        /// <summary>
        /// Delete removes the selected parameters, and Ctrl+Up or Ctrl+Down moves them.
        /// </summary>
        private void ParametersList_KeyDown(object sender, KeyEventArgs e)
        {
            if (ParametersList.SelectedItems.Count > 0)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    removeParameter(ParametersList.SelectedItems[0].Index);
                }
                else if (e.KeyCode == Keys.Up && e.Control == true)
                {
                    moveParameterUp(ParametersList.SelectedItems[0].Index);
                }
                else if (e.KeyCode == Keys.Down && e.Control == true)
                {
                    moveParameterDown(ParametersList.SelectedItems[ParametersList.SelectedItems.Count - 1].Index);
                }
            }
        }

        /// <summary>
        /// The same block move as moveFormValueUp, applied to parameters.
        /// </summary>
        private void moveParameterUp(int idx)
        {
            if (idx != 0)
            {
                ListViewItem toMoveDown = ParametersList.Items[idx - 1];
                ParametersList.Items.Remove(toMoveDown);
                ParametersList.Items.Insert(idx + (ParametersList.SelectedItems.Count - 1), toMoveDown);
            }
        }

        /// <summary>
        /// The same block move as moveFormValueDown, applied to parameters.
        /// </summary>
        private void moveParameterDown(int idx)
        {
            if (idx != ParametersList.Items.Count - 1)
            {
                ListViewItem toMoveUp = ParametersList.Items[idx + 1];
                ParametersList.Items.Remove(toMoveUp);
                ParametersList.Items.Insert(idx - (ParametersList.SelectedItems.Count - 1), toMoveUp);
            }
        }

        /// <summary>
        /// The same removal and reselection rule as removeFormValue, applied to parameters.
        /// </summary>
        private void removeParameter(int idx)
        {
            if (MessageBox.Show("Remove selected parameters?", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (ListViewItem lvi in ParametersList.SelectedItems)
                {
                    ParametersList.Items.Remove(lvi);
                }

                if (ParametersList.Items.Count > 0)
                {
                    if (idx == ParametersList.Items.Count)
                    {
                        ParametersList.Items[idx - 1].Selected = true;
                    }
                    else
                    {
                        ParametersList.Items[idx].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The value list round-trips through "~|~", so a value that itself contains "~|~" comes
        /// back split into separate lines.
        /// </summary>
        private void editParameter(int idx)
        {
            using (AddParameter addParameterDlg = new AddParameter())
            {
                addParameterDlg.Text = "Edit parameter";

                addParameterDlg.NameBox.Text = ParametersList.Items[idx].Text;
                addParameterDlg.DescriptionBox.Text = ParametersList.Items[idx].SubItems[1].Text;
                addParameterDlg.ValuesBox.Text = ParametersList.Items[idx].SubItems[2].Text.Replace("~|~", Environment.NewLine);
                addParameterDlg.DefaultValueBox.Text = ParametersList.Items[idx].SubItems[3].Text;
                addParameterDlg.TypeBox.Text = ParametersList.Items[idx].SubItems[4].Text;

                if (addParameterDlg.ShowDialog() == DialogResult.OK)
                {
                    ParametersList.Items[idx].Text = addParameterDlg.NameBox.Text;
                    ParametersList.Items[idx].SubItems[1].Text = addParameterDlg.DescriptionBox.Text;
                    ParametersList.Items[idx].SubItems[2].Text = addParameterDlg.ValuesBox.Text.Replace(Environment.NewLine, "~|~");
                    ParametersList.Items[idx].SubItems[3].Text = addParameterDlg.DefaultValueBox.Text;
                    ParametersList.Items[idx].SubItems[4].Text = addParameterDlg.TypeBox.Text;
                }
            }
        }

        #endregion

        #region Designer
        /// <summary>
        /// Holds the components created with it, namely the image list, the menu and the tooltip,
        /// and it is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events across three tabs: hosting parameters, uploading
        /// (steps, form values and response patterns) and test. Double-clicking a list runs the
        /// matching Edit button handler, and both drop-down pictures share regExDDButton_Click. The
        /// menu item Tags hold the patterns that srcToolStripMenuItem_Click inserts. Match index
        /// boxes have a minimum of 1, and the size boxes allow up to 1024000 KB. Cancel closes
        /// through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPlugin));
            this.PluginNameBox = new TextBox();
            this.LogBox = new RichTextBox();
            this.LogBoxPanel = new Panel();
            this.label1 = new Label();
            this.FileToUploadBox = new TextBox();
            this.OkButton = new Button();
            this.CancButton = new Button();
            this.editPluginTabControl = new TabControl();
            this.parametersTabPage = new TabPage();
            this.groupBox11 = new GroupBox();
            this.ResponseEncodingBox = new TextBox();
            this.label3 = new Label();
            this.groupBox8 = new GroupBox();
            this.HostingBaseURLBox = new TextBox();
            this.label6 = new Label();
            this.groupBox17 = new GroupBox();
            this.ParametersList = new ListView();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.RemoveParameterButton = new Button();
            this.DownParameterButton = new Button();
            this.AddParameterButton = new Button();
            this.UpParameterButton = new Button();
            this.EditParameterButton = new Button();
            this.groupBox12 = new GroupBox();
            this.FileSizeMaxBox = new NumericUpDown();
            this.FileSizeMinBox = new NumericUpDown();
            this.label17 = new Label();
            this.label18 = new Label();
            this.groupBox7 = new GroupBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.HostingPasswordBox = new TextBox();
            this.HostingLoginBox = new TextBox();
            this.uploadingTabPage = new TabPage();
            this.groupBox1 = new GroupBox();
            this.FormValuesList = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.RemoveFormValuesButton = new Button();
            this.DownFormValuesButton = new Button();
            this.AddFormValueButton = new Button();
            this.UpFormValueButton = new Button();
            this.EditFormValueButton = new Button();
            this.groupBox14 = new GroupBox();
            this.UploadStepsList = new ListView();
            this.MethodColumn = new ColumnHeader();
            this.URLColumn = new ColumnHeader();
            this.RefererColumn = new ColumnHeader();
            this.CookiesColumn = new ColumnHeader();
            this.RequestHeadersColumn = new ColumnHeader();
            this.RegExColumn = new ColumnHeader();
            this.MatchColumn = new ColumnHeader();
            this.PostContTypeColumn = new ColumnHeader();
            this.PostContColumn = new ColumnHeader();
            this.ParamsTemplateColumn = new ColumnHeader();
            this.Expect100Column = new ColumnHeader();
            this.ParseColumn = new ColumnHeader();
            this.AddUploadStepButton = new Button();
            this.RemoveUploadStepButton = new Button();
            this.EditUploadStepButton = new Button();
            this.UpUploadStepButton = new Button();
            this.DownUploadStepButton = new Button();
            this.groupBox4 = new GroupBox();
            this.label15 = new Label();
            this.label10 = new Label();
            this.AltMatchIndexBox = new NumericUpDown();
            this.MatchIndexBox = new NumericUpDown();
            this.AltRegExBox = new TextBox();
            this.AltRegExDDButton = new PictureBox();
            this.RegExBox = new TextBox();
            this.label14 = new Label();
            this.RegExDDButton = new PictureBox();
            this.label2 = new Label();
            this.testTabPage = new TabPage();
            this.ResponseTabControl = new TabControl();
            this.OpenInBrowserLabel = new LinkLabel();
            this.SelectFileButton = new Button();
            this.UploadButton = new Button();
            this.label5 = new Label();
            this.label4 = new Label();
            this.editPluginImgList = new ImageList(this.components);
            this.regexListMenu = new ContextMenuStrip(this.components);
            this.URLMenuItem = new ToolStripMenuItem();
            this.IMGMenuItem = new ToolStripMenuItem();
            this.uploadingParamsToolStripMenuItem = new ToolStripMenuItem();
            this.AutoToolTip = new ToolTip(this.components);
            this.OpenFileDialog = new OpenFileDialog();
            this.LogBoxPanel.SuspendLayout();
            this.editPluginTabControl.SuspendLayout();
            this.parametersTabPage.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSizeMaxBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileSizeMinBox)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.uploadingTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AltMatchIndexBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AltRegExDDButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegExDDButton)).BeginInit();
            this.testTabPage.SuspendLayout();
            this.regexListMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PluginNameBox
            // 
            this.PluginNameBox.BorderStyle = BorderStyle.FixedSingle;
            this.PluginNameBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.PluginNameBox.Location = new Point(612, 7);
            this.PluginNameBox.MaxLength = 100;
            this.PluginNameBox.Name = "PluginNameBox";
            this.PluginNameBox.Size = new Size(254, 22);
            this.PluginNameBox.TabIndex = 0;
            // 
            // LogBox
            // 
            this.LogBox.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.LogBox.BackColor = SystemColors.Window;
            this.LogBox.BorderStyle = BorderStyle.None;
            this.LogBox.Location = new Point(0, 0);
            this.LogBox.Name = "LogBox";
            this.LogBox.ReadOnly = true;
            this.LogBox.Size = new Size(832, 211);
            this.LogBox.TabIndex = 0;
            this.LogBox.Text = "";
            this.LogBox.LinkClicked += new LinkClickedEventHandler(this.LogBox_LinkClicked);
            // 
            // LogBoxPanel
            // 
            this.LogBoxPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.LogBoxPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LogBoxPanel.Controls.Add(this.LogBox);
            this.LogBoxPanel.Location = new Point(6, 278);
            this.LogBoxPanel.Name = "LogBoxPanel";
            this.LogBoxPanel.Size = new Size(834, 213);
            this.LogBoxPanel.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(538, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Plugin name:";
            // 
            // FileToUploadBox
            // 
            this.FileToUploadBox.AllowDrop = true;
            this.FileToUploadBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.FileToUploadBox.BackColor = SystemColors.Window;
            this.FileToUploadBox.BorderStyle = BorderStyle.FixedSingle;
            this.FileToUploadBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FileToUploadBox.Location = new Point(7, 25);
            this.FileToUploadBox.Name = "FileToUploadBox";
            this.FileToUploadBox.ReadOnly = true;
            this.FileToUploadBox.Size = new Size(692, 22);
            this.FileToUploadBox.TabIndex = 1;
            this.FileToUploadBox.DragDrop += new DragEventHandler(this.FileToUploadBox_DragDrop);
            this.FileToUploadBox.DragEnter += new DragEventHandler(this.FileToUploadBox_DragEnter);
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.OkButton.FlatStyle = FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkButton.Location = new Point(680, 552);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new Size(90, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // CancButton
            // 
            this.CancButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CancButton.DialogResult = DialogResult.Cancel;
            this.CancButton.FlatStyle = FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.CancButton.Location = new Point(776, 552);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new Size(90, 23);
            this.CancButton.TabIndex = 3;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // editPluginTabControl
            // 
            this.editPluginTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.editPluginTabControl.Controls.Add(this.parametersTabPage);
            this.editPluginTabControl.Controls.Add(this.uploadingTabPage);
            this.editPluginTabControl.Controls.Add(this.testTabPage);
            this.editPluginTabControl.ImageList = this.editPluginImgList;
            this.editPluginTabControl.ItemSize = new Size(135, 22);
            this.editPluginTabControl.Location = new Point(12, 11);
            this.editPluginTabControl.Multiline = true;
            this.editPluginTabControl.Name = "editPluginTabControl";
            this.editPluginTabControl.Padding = new Point(8, 3);
            this.editPluginTabControl.SelectedIndex = 0;
            this.editPluginTabControl.Size = new Size(854, 526);
            this.editPluginTabControl.TabIndex = 0;
            // 
            // parametersTabPage
            // 
            this.parametersTabPage.Controls.Add(this.groupBox11);
            this.parametersTabPage.Controls.Add(this.groupBox8);
            this.parametersTabPage.Controls.Add(this.groupBox17);
            this.parametersTabPage.Controls.Add(this.groupBox12);
            this.parametersTabPage.Controls.Add(this.groupBox7);
            this.parametersTabPage.ImageIndex = 0;
            this.parametersTabPage.Location = new Point(4, 26);
            this.parametersTabPage.Name = "parametersTabPage";
            this.parametersTabPage.Padding = new Padding(3);
            this.parametersTabPage.Size = new Size(846, 496);
            this.parametersTabPage.TabIndex = 0;
            this.parametersTabPage.Text = "Hosting parameters";
            this.parametersTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.ResponseEncodingBox);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Location = new Point(664, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(176, 75);
            this.groupBox11.TabIndex = 21;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Request/response encoding";
            // 
            // ResponseEncodingBox
            // 
            this.ResponseEncodingBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ResponseEncodingBox.BorderStyle = BorderStyle.FixedSingle;
            this.ResponseEncodingBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ResponseEncodingBox.Location = new Point(6, 39);
            this.ResponseEncodingBox.Name = "ResponseEncodingBox";
            this.ResponseEncodingBox.Size = new Size(164, 22);
            this.ResponseEncodingBox.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(55, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Encoding:";
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.HostingBaseURLBox);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Location = new Point(440, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(218, 75);
            this.groupBox8.TabIndex = 20;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Hosting base URL";
            // 
            // HostingBaseURLBox
            // 
            this.HostingBaseURLBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.HostingBaseURLBox.BorderStyle = BorderStyle.FixedSingle;
            this.HostingBaseURLBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.HostingBaseURLBox.Location = new Point(9, 39);
            this.HostingBaseURLBox.Name = "HostingBaseURLBox";
            this.HostingBaseURLBox.Size = new Size(201, 22);
            this.HostingBaseURLBox.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Base URL:";
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.ParametersList);
            this.groupBox17.Controls.Add(this.RemoveParameterButton);
            this.groupBox17.Controls.Add(this.DownParameterButton);
            this.groupBox17.Controls.Add(this.AddParameterButton);
            this.groupBox17.Controls.Add(this.UpParameterButton);
            this.groupBox17.Controls.Add(this.EditParameterButton);
            this.groupBox17.Location = new Point(6, 87);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new Size(834, 404);
            this.groupBox17.TabIndex = 19;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Parameters";
            // 
            // ParametersList
            // 
            this.ParametersList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ParametersList.BorderStyle = BorderStyle.FixedSingle;
            this.ParametersList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.ParametersList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ParametersList.FullRowSelect = true;
            this.ParametersList.GridLines = true;
            this.ParametersList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.ParametersList.HideSelection = false;
            this.ParametersList.Location = new Point(6, 19);
            this.ParametersList.Name = "ParametersList";
            this.ParametersList.Size = new Size(822, 350);
            this.ParametersList.TabIndex = 0;
            this.ParametersList.UseCompatibleStateImageBehavior = false;
            this.ParametersList.View = View.Details;
            this.ParametersList.DoubleClick += new EventHandler(this.EditParameterButton_Click);
            this.ParametersList.KeyDown += new KeyEventHandler(this.ParametersList_KeyDown);
            this.ParametersList.PreviewKeyDown += new PreviewKeyDownEventHandler(MainWindow.LinksList_PreviewKeyDown);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Name";
            this.columnHeader7.Width = 170;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Description";
            this.columnHeader8.Width = 230;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Value";
            this.columnHeader9.Width = 190;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Default value";
            this.columnHeader10.Width = 110;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Type";
            this.columnHeader11.Width = 90;
            // 
            // RemoveParameterButton
            // 
            this.RemoveParameterButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.RemoveParameterButton.FlatStyle = FlatStyle.Flat;
            this.RemoveParameterButton.Image = global::IIIU.Properties.Resources.Delete;
            this.RemoveParameterButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.RemoveParameterButton.Location = new Point(718, 375);
            this.RemoveParameterButton.Name = "RemoveParameterButton";
            this.RemoveParameterButton.Size = new Size(110, 23);
            this.RemoveParameterButton.TabIndex = 5;
            this.RemoveParameterButton.Text = "Remove";
            this.RemoveParameterButton.UseVisualStyleBackColor = true;
            this.RemoveParameterButton.Click += new EventHandler(this.RemoveParameterButton_Click);
            // 
            // DownParameterButton
            // 
            this.DownParameterButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DownParameterButton.FlatStyle = FlatStyle.Flat;
            this.DownParameterButton.Image = global::IIIU.Properties.Resources.Download;
            this.DownParameterButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.DownParameterButton.Location = new Point(40, 375);
            this.DownParameterButton.Name = "DownParameterButton";
            this.DownParameterButton.Size = new Size(28, 23);
            this.DownParameterButton.TabIndex = 4;
            this.DownParameterButton.UseVisualStyleBackColor = true;
            this.DownParameterButton.Click += new EventHandler(this.DownParameterButton_Click);
            // 
            // AddParameterButton
            // 
            this.AddParameterButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AddParameterButton.FlatStyle = FlatStyle.Flat;
            this.AddParameterButton.Image = global::IIIU.Properties.Resources.Add;
            this.AddParameterButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.AddParameterButton.Location = new Point(486, 375);
            this.AddParameterButton.Name = "AddParameterButton";
            this.AddParameterButton.Size = new Size(110, 23);
            this.AddParameterButton.TabIndex = 1;
            this.AddParameterButton.Text = "Add new";
            this.AddParameterButton.UseVisualStyleBackColor = true;
            this.AddParameterButton.Click += new EventHandler(this.AddParameterButton_Click);
            // 
            // UpParameterButton
            // 
            this.UpParameterButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.UpParameterButton.FlatStyle = FlatStyle.Flat;
            this.UpParameterButton.Image = global::IIIU.Properties.Resources.Upload;
            this.UpParameterButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.UpParameterButton.Location = new Point(6, 375);
            this.UpParameterButton.Name = "UpParameterButton";
            this.UpParameterButton.Size = new Size(28, 23);
            this.UpParameterButton.TabIndex = 3;
            this.UpParameterButton.UseVisualStyleBackColor = true;
            this.UpParameterButton.Click += new EventHandler(this.UpParameterButton_Click);
            // 
            // EditParameterButton
            // 
            this.EditParameterButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.EditParameterButton.FlatStyle = FlatStyle.Flat;
            this.EditParameterButton.Image = global::IIIU.Properties.Resources.Edit;
            this.EditParameterButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.EditParameterButton.Location = new Point(602, 375);
            this.EditParameterButton.Name = "EditParameterButton";
            this.EditParameterButton.Size = new Size(110, 23);
            this.EditParameterButton.TabIndex = 2;
            this.EditParameterButton.Text = "Edit";
            this.EditParameterButton.UseVisualStyleBackColor = true;
            this.EditParameterButton.Click += new EventHandler(this.EditParameterButton_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.FileSizeMaxBox);
            this.groupBox12.Controls.Add(this.FileSizeMinBox);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Location = new Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(196, 75);
            this.groupBox12.TabIndex = 6;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "File size limits (Kb)";
            // 
            // FileSizeMaxBox
            // 
            this.FileSizeMaxBox.BorderStyle = BorderStyle.FixedSingle;
            this.FileSizeMaxBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FileSizeMaxBox.Location = new Point(100, 39);
            this.FileSizeMaxBox.Maximum = new decimal(new int[] {
            1024000,
            0,
            0,
            0});
            this.FileSizeMaxBox.Name = "FileSizeMaxBox";
            this.FileSizeMaxBox.Size = new Size(85, 22);
            this.FileSizeMaxBox.TabIndex = 7;
            // 
            // FileSizeMinBox
            // 
            this.FileSizeMinBox.BorderStyle = BorderStyle.FixedSingle;
            this.FileSizeMinBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FileSizeMinBox.Location = new Point(9, 39);
            this.FileSizeMinBox.Maximum = new decimal(new int[] {
            1024000,
            0,
            0,
            0});
            this.FileSizeMinBox.Name = "FileSizeMinBox";
            this.FileSizeMinBox.Size = new Size(85, 22);
            this.FileSizeMinBox.TabIndex = 7;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(97, 22);
            this.label17.Name = "label17";
            this.label17.Size = new Size(54, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Maximum:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(6, 22);
            this.label18.Name = "label18";
            this.label18.Size = new Size(51, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = "Minimum:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.HostingPasswordBox);
            this.groupBox7.Controls.Add(this.HostingLoginBox);
            this.groupBox7.Location = new Point(208, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(226, 75);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Credentials";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(112, 22);
            this.label9.Name = "label9";
            this.label9.Size = new Size(56, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Password:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(6, 22);
            this.label8.Name = "label8";
            this.label8.Size = new Size(36, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Login:";
            // 
            // HostingPasswordBox
            // 
            this.HostingPasswordBox.BorderStyle = BorderStyle.FixedSingle;
            this.HostingPasswordBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.HostingPasswordBox.Location = new Point(115, 39);
            this.HostingPasswordBox.Name = "HostingPasswordBox";
            this.HostingPasswordBox.PasswordChar = '*';
            this.HostingPasswordBox.Size = new Size(100, 22);
            this.HostingPasswordBox.TabIndex = 2;
            // 
            // HostingLoginBox
            // 
            this.HostingLoginBox.BorderStyle = BorderStyle.FixedSingle;
            this.HostingLoginBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.HostingLoginBox.Location = new Point(9, 39);
            this.HostingLoginBox.Name = "HostingLoginBox";
            this.HostingLoginBox.Size = new Size(100, 22);
            this.HostingLoginBox.TabIndex = 2;
            // 
            // uploadingTabPage
            // 
            this.uploadingTabPage.Controls.Add(this.groupBox1);
            this.uploadingTabPage.Controls.Add(this.groupBox14);
            this.uploadingTabPage.Controls.Add(this.groupBox4);
            this.uploadingTabPage.ImageIndex = 1;
            this.uploadingTabPage.Location = new Point(4, 26);
            this.uploadingTabPage.Name = "uploadingTabPage";
            this.uploadingTabPage.Size = new Size(846, 496);
            this.uploadingTabPage.TabIndex = 4;
            this.uploadingTabPage.Text = "Uploading";
            this.uploadingTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.FormValuesList);
            this.groupBox1.Controls.Add(this.RemoveFormValuesButton);
            this.groupBox1.Controls.Add(this.DownFormValuesButton);
            this.groupBox1.Controls.Add(this.AddFormValueButton);
            this.groupBox1.Controls.Add(this.UpFormValueButton);
            this.groupBox1.Controls.Add(this.EditFormValueButton);
            this.groupBox1.Location = new Point(6, 180);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(837, 190);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Upload form values";
            // 
            // FormValuesList
            // 
            this.FormValuesList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.FormValuesList.BorderStyle = BorderStyle.FixedSingle;
            this.FormValuesList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6});
            this.FormValuesList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormValuesList.FullRowSelect = true;
            this.FormValuesList.GridLines = true;
            this.FormValuesList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.FormValuesList.HideSelection = false;
            this.FormValuesList.Location = new Point(9, 21);
            this.FormValuesList.Name = "FormValuesList";
            this.FormValuesList.Size = new Size(681, 161);
            this.FormValuesList.TabIndex = 0;
            this.FormValuesList.UseCompatibleStateImageBehavior = false;
            this.FormValuesList.View = View.Details;
            this.FormValuesList.DoubleClick += new EventHandler(this.EditFormValueButton_Click);
            this.FormValuesList.KeyDown += new KeyEventHandler(this.FormValuesList_KeyDown);
            this.FormValuesList.PreviewKeyDown += new PreviewKeyDownEventHandler(MainWindow.LinksList_PreviewKeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Field name";
            this.columnHeader1.Width = 191;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 214;
            // 
            // RemoveFormValuesButton
            // 
            this.RemoveFormValuesButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.RemoveFormValuesButton.FlatStyle = FlatStyle.Flat;
            this.RemoveFormValuesButton.Image = global::IIIU.Properties.Resources.Delete;
            this.RemoveFormValuesButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.RemoveFormValuesButton.Location = new Point(696, 159);
            this.RemoveFormValuesButton.Name = "RemoveFormValuesButton";
            this.RemoveFormValuesButton.Size = new Size(135, 23);
            this.RemoveFormValuesButton.TabIndex = 5;
            this.RemoveFormValuesButton.Text = "Remove";
            this.RemoveFormValuesButton.UseVisualStyleBackColor = true;
            this.RemoveFormValuesButton.Click += new EventHandler(this.RemoveFormValueButton_Click);
            // 
            // DownFormValuesButton
            // 
            this.DownFormValuesButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.DownFormValuesButton.FlatStyle = FlatStyle.Flat;
            this.DownFormValuesButton.Image = global::IIIU.Properties.Resources.Download;
            this.DownFormValuesButton.Location = new Point(767, 79);
            this.DownFormValuesButton.Name = "DownFormValuesButton";
            this.DownFormValuesButton.Size = new Size(64, 23);
            this.DownFormValuesButton.TabIndex = 4;
            this.DownFormValuesButton.UseVisualStyleBackColor = true;
            this.DownFormValuesButton.Click += new EventHandler(this.DownFormValueButton_Click);
            // 
            // AddFormValueButton
            // 
            this.AddFormValueButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.AddFormValueButton.FlatStyle = FlatStyle.Flat;
            this.AddFormValueButton.Image = global::IIIU.Properties.Resources.Add;
            this.AddFormValueButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.AddFormValueButton.Location = new Point(696, 21);
            this.AddFormValueButton.Name = "AddFormValueButton";
            this.AddFormValueButton.Size = new Size(135, 23);
            this.AddFormValueButton.TabIndex = 1;
            this.AddFormValueButton.Text = "Add new";
            this.AddFormValueButton.UseVisualStyleBackColor = true;
            this.AddFormValueButton.Click += new EventHandler(this.AddFormValueButton_Click);
            // 
            // UpFormValueButton
            // 
            this.UpFormValueButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.UpFormValueButton.FlatStyle = FlatStyle.Flat;
            this.UpFormValueButton.Image = global::IIIU.Properties.Resources.Upload;
            this.UpFormValueButton.Location = new Point(696, 79);
            this.UpFormValueButton.Name = "UpFormValueButton";
            this.UpFormValueButton.Size = new Size(65, 23);
            this.UpFormValueButton.TabIndex = 3;
            this.UpFormValueButton.UseVisualStyleBackColor = true;
            this.UpFormValueButton.Click += new EventHandler(this.UpFormValueButton_Click);
            // 
            // EditFormValueButton
            // 
            this.EditFormValueButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.EditFormValueButton.FlatStyle = FlatStyle.Flat;
            this.EditFormValueButton.Image = global::IIIU.Properties.Resources.Edit;
            this.EditFormValueButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.EditFormValueButton.Location = new Point(696, 50);
            this.EditFormValueButton.Name = "EditFormValueButton";
            this.EditFormValueButton.Size = new Size(135, 23);
            this.EditFormValueButton.TabIndex = 2;
            this.EditFormValueButton.Text = "Edit";
            this.EditFormValueButton.UseVisualStyleBackColor = true;
            this.EditFormValueButton.Click += new EventHandler(this.EditFormValueButton_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.UploadStepsList);
            this.groupBox14.Controls.Add(this.AddUploadStepButton);
            this.groupBox14.Controls.Add(this.RemoveUploadStepButton);
            this.groupBox14.Controls.Add(this.EditUploadStepButton);
            this.groupBox14.Controls.Add(this.UpUploadStepButton);
            this.groupBox14.Controls.Add(this.DownUploadStepButton);
            this.groupBox14.Location = new Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(837, 168);
            this.groupBox14.TabIndex = 8;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Upload steps";
            // 
            // UploadStepsList
            // 
            this.UploadStepsList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.UploadStepsList.BorderStyle = BorderStyle.FixedSingle;
            this.UploadStepsList.Columns.AddRange(new ColumnHeader[] {
            this.MethodColumn,
            this.URLColumn,
            this.RefererColumn,
            this.CookiesColumn,
            this.RequestHeadersColumn,
            this.RegExColumn,
            this.MatchColumn,
            this.PostContTypeColumn,
            this.PostContColumn,
            this.ParamsTemplateColumn,
            this.Expect100Column,
            this.ParseColumn});
            this.UploadStepsList.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.UploadStepsList.FullRowSelect = true;
            this.UploadStepsList.GridLines = true;
            this.UploadStepsList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.UploadStepsList.HideSelection = false;
            this.UploadStepsList.Location = new Point(9, 19);
            this.UploadStepsList.Name = "UploadStepsList";
            this.UploadStepsList.Size = new Size(681, 141);
            this.UploadStepsList.TabIndex = 6;
            this.UploadStepsList.UseCompatibleStateImageBehavior = false;
            this.UploadStepsList.View = View.Details;
            this.UploadStepsList.DoubleClick += new EventHandler(this.EditUploadStepButton_Click);
            this.UploadStepsList.KeyDown += new KeyEventHandler(this.UploadStepsList_KeyDown);
            this.UploadStepsList.PreviewKeyDown += new PreviewKeyDownEventHandler(MainWindow.LinksList_PreviewKeyDown);
            // 
            // MethodColumn
            // 
            this.MethodColumn.Text = "Method";
            // 
            // URLColumn
            // 
            this.URLColumn.Text = "URL";
            this.URLColumn.Width = 250;
            // 
            // RefererColumn
            // 
            this.RefererColumn.Text = "Referer";
            this.RefererColumn.Width = 250;
            // 
            // CookiesColumn
            // 
            this.CookiesColumn.Text = "Cookies";
            this.CookiesColumn.Width = 100;
            // 
            // RequestHeadersColumn
            // 
            this.RequestHeadersColumn.Text = "Request headers";
            this.RequestHeadersColumn.Width = 150;
            // 
            // RegExColumn
            // 
            this.RegExColumn.Text = "Regular expression";
            this.RegExColumn.Width = 250;
            // 
            // MatchColumn
            // 
            this.MatchColumn.Text = "Match #";
            // 
            // PostContTypeColumn
            // 
            this.PostContTypeColumn.Text = "POST Content Type";
            this.PostContTypeColumn.Width = 150;
            // 
            // PostContColumn
            // 
            this.PostContColumn.Text = "POST Content";
            this.PostContColumn.Width = 250;
            // 
            // ParamsTemplateColumn
            // 
            this.ParamsTemplateColumn.Text = "Parameters template";
            this.ParamsTemplateColumn.Width = 150;
            // 
            // Expect100Column
            // 
            this.Expect100Column.Text = "Expect 100 continue";
            // 
            // ParseColumn
            // 
            this.ParseColumn.Text = "Parse";
            // 
            // AddUploadStepButton
            // 
            this.AddUploadStepButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.AddUploadStepButton.FlatStyle = FlatStyle.Flat;
            this.AddUploadStepButton.Image = global::IIIU.Properties.Resources.Add;
            this.AddUploadStepButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.AddUploadStepButton.Location = new Point(696, 19);
            this.AddUploadStepButton.Name = "AddUploadStepButton";
            this.AddUploadStepButton.Size = new Size(135, 23);
            this.AddUploadStepButton.TabIndex = 7;
            this.AddUploadStepButton.Text = "Add new";
            this.AddUploadStepButton.UseVisualStyleBackColor = true;
            this.AddUploadStepButton.Click += new EventHandler(this.AddUploadStepButton_Click);
            // 
            // RemoveUploadStepButton
            // 
            this.RemoveUploadStepButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.RemoveUploadStepButton.FlatStyle = FlatStyle.Flat;
            this.RemoveUploadStepButton.Image = global::IIIU.Properties.Resources.Delete;
            this.RemoveUploadStepButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.RemoveUploadStepButton.Location = new Point(696, 137);
            this.RemoveUploadStepButton.Name = "RemoveUploadStepButton";
            this.RemoveUploadStepButton.Size = new Size(135, 23);
            this.RemoveUploadStepButton.TabIndex = 11;
            this.RemoveUploadStepButton.Text = "Remove";
            this.RemoveUploadStepButton.UseVisualStyleBackColor = true;
            this.RemoveUploadStepButton.Click += new EventHandler(this.RemoveUploadStepButton_Click);
            // 
            // EditUploadStepButton
            // 
            this.EditUploadStepButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.EditUploadStepButton.FlatStyle = FlatStyle.Flat;
            this.EditUploadStepButton.Image = global::IIIU.Properties.Resources.Edit;
            this.EditUploadStepButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.EditUploadStepButton.Location = new Point(696, 48);
            this.EditUploadStepButton.Name = "EditUploadStepButton";
            this.EditUploadStepButton.Size = new Size(135, 23);
            this.EditUploadStepButton.TabIndex = 8;
            this.EditUploadStepButton.Text = "Edit";
            this.EditUploadStepButton.UseVisualStyleBackColor = true;
            this.EditUploadStepButton.Click += new EventHandler(this.EditUploadStepButton_Click);
            // 
            // UpUploadStepButton
            // 
            this.UpUploadStepButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.UpUploadStepButton.FlatStyle = FlatStyle.Flat;
            this.UpUploadStepButton.Image = global::IIIU.Properties.Resources.Upload;
            this.UpUploadStepButton.Location = new Point(696, 77);
            this.UpUploadStepButton.Name = "UpUploadStepButton";
            this.UpUploadStepButton.Size = new Size(65, 23);
            this.UpUploadStepButton.TabIndex = 9;
            this.UpUploadStepButton.UseVisualStyleBackColor = true;
            this.UpUploadStepButton.Click += new EventHandler(this.UpUploadStepButton_Click);
            // 
            // DownUploadStepButton
            // 
            this.DownUploadStepButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.DownUploadStepButton.FlatStyle = FlatStyle.Flat;
            this.DownUploadStepButton.Image = global::IIIU.Properties.Resources.Download;
            this.DownUploadStepButton.Location = new Point(767, 77);
            this.DownUploadStepButton.Name = "DownUploadStepButton";
            this.DownUploadStepButton.Size = new Size(64, 23);
            this.DownUploadStepButton.TabIndex = 10;
            this.DownUploadStepButton.UseVisualStyleBackColor = true;
            this.DownUploadStepButton.Click += new EventHandler(this.DownUploadStepButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.AltMatchIndexBox);
            this.groupBox4.Controls.Add(this.MatchIndexBox);
            this.groupBox4.Controls.Add(this.AltRegExBox);
            this.groupBox4.Controls.Add(this.AltRegExDDButton);
            this.groupBox4.Controls.Add(this.RegExBox);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.RegExDDButton);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new Point(6, 376);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(837, 115);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Parsing hosting response";
            // 
            // label15
            // 
            this.label15.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Location = new Point(763, 64);
            this.label15.Name = "label15";
            this.label15.Size = new Size(68, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Match index:";
            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new Point(763, 19);
            this.label10.Name = "label10";
            this.label10.Size = new Size(68, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Match index:";
            // 
            // AltMatchIndexBox
            // 
            this.AltMatchIndexBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.AltMatchIndexBox.BorderStyle = BorderStyle.FixedSingle;
            this.AltMatchIndexBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.AltMatchIndexBox.Location = new Point(766, 81);
            this.AltMatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AltMatchIndexBox.Name = "AltMatchIndexBox";
            this.AltMatchIndexBox.Size = new Size(65, 22);
            this.AltMatchIndexBox.TabIndex = 14;
            this.AltMatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MatchIndexBox
            // 
            this.MatchIndexBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.MatchIndexBox.BorderStyle = BorderStyle.FixedSingle;
            this.MatchIndexBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.MatchIndexBox.Location = new Point(766, 36);
            this.MatchIndexBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MatchIndexBox.Name = "MatchIndexBox";
            this.MatchIndexBox.Size = new Size(65, 22);
            this.MatchIndexBox.TabIndex = 14;
            this.MatchIndexBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // AltRegExBox
            // 
            this.AltRegExBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.AltRegExBox.BorderStyle = BorderStyle.FixedSingle;
            this.AltRegExBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.AltRegExBox.Location = new Point(9, 81);
            this.AltRegExBox.Name = "AltRegExBox";
            this.AltRegExBox.Size = new Size(728, 22);
            this.AltRegExBox.TabIndex = 1;
            // 
            // AltRegExDDButton
            // 
            this.AltRegExDDButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.AltRegExDDButton.BorderStyle = BorderStyle.FixedSingle;
            this.AltRegExDDButton.Cursor = Cursors.Hand;
            this.AltRegExDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.AltRegExDDButton.Location = new Point(736, 81);
            this.AltRegExDDButton.Name = "AltRegExDDButton";
            this.AltRegExDDButton.Size = new Size(17, 22);
            this.AltRegExDDButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.AltRegExDDButton.TabIndex = 13;
            this.AltRegExDDButton.TabStop = false;
            this.AltRegExDDButton.Click += new EventHandler(this.regExDDButton_Click);
            // 
            // RegExBox
            // 
            this.RegExBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.RegExBox.BorderStyle = BorderStyle.FixedSingle;
            this.RegExBox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.RegExBox.Location = new Point(9, 36);
            this.RegExBox.Name = "RegExBox";
            this.RegExBox.Size = new Size(728, 22);
            this.RegExBox.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(6, 64);
            this.label14.Name = "label14";
            this.label14.Size = new Size(465, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Use this alternative regular expression to parse hosting response if the first one returns no mathes:";
            // 
            // RegExDDButton
            // 
            this.RegExDDButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.RegExDDButton.BorderStyle = BorderStyle.FixedSingle;
            this.RegExDDButton.Cursor = Cursors.Hand;
            this.RegExDDButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.RegExDDButton.Location = new Point(736, 36);
            this.RegExDDButton.Name = "RegExDDButton";
            this.RegExDDButton.Size = new Size(17, 22);
            this.RegExDDButton.SizeMode = PictureBoxSizeMode.CenterImage;
            this.RegExDDButton.TabIndex = 13;
            this.RegExDDButton.TabStop = false;
            this.RegExDDButton.Click += new EventHandler(this.regExDDButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(260, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Use this regular expression to parse hosting response:";
            // 
            // testTabPage
            // 
            this.testTabPage.Controls.Add(this.ResponseTabControl);
            this.testTabPage.Controls.Add(this.OpenInBrowserLabel);
            this.testTabPage.Controls.Add(this.SelectFileButton);
            this.testTabPage.Controls.Add(this.UploadButton);
            this.testTabPage.Controls.Add(this.LogBoxPanel);
            this.testTabPage.Controls.Add(this.FileToUploadBox);
            this.testTabPage.Controls.Add(this.label5);
            this.testTabPage.Controls.Add(this.label4);
            this.testTabPage.ImageIndex = 2;
            this.testTabPage.Location = new Point(4, 26);
            this.testTabPage.Name = "testTabPage";
            this.testTabPage.Padding = new Padding(3);
            this.testTabPage.Size = new Size(846, 496);
            this.testTabPage.TabIndex = 1;
            this.testTabPage.Text = "Test";
            this.testTabPage.UseVisualStyleBackColor = true;
            // 
            // ResponseTabControl
            // 
            this.ResponseTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ResponseTabControl.Location = new Point(7, 72);
            this.ResponseTabControl.Name = "ResponseTabControl";
            this.ResponseTabControl.SelectedIndex = 0;
            this.ResponseTabControl.Size = new Size(833, 200);
            this.ResponseTabControl.TabIndex = 9;
            // 
            // OpenInBrowserLabel
            // 
            this.OpenInBrowserLabel.AutoSize = true;
            this.OpenInBrowserLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.OpenInBrowserLabel.Location = new Point(104, 56);
            this.OpenInBrowserLabel.Name = "OpenInBrowserLabel";
            this.OpenInBrowserLabel.Size = new Size(82, 13);
            this.OpenInBrowserLabel.TabIndex = 8;
            this.OpenInBrowserLabel.TabStop = true;
            this.OpenInBrowserLabel.Text = "open in browser";
            this.OpenInBrowserLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenInBrowserLabel_LinkClicked);
            // 
            // SelectFileButton
            // 
            this.SelectFileButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.SelectFileButton.FlatStyle = FlatStyle.Flat;
            this.SelectFileButton.Image = global::IIIU.Properties.Resources.Folder;
            this.SelectFileButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.SelectFileButton.Location = new Point(698, 25);
            this.SelectFileButton.Name = "SelectFileButton";
            this.SelectFileButton.Size = new Size(26, 22);
            this.SelectFileButton.TabIndex = 2;
            this.SelectFileButton.UseVisualStyleBackColor = true;
            this.SelectFileButton.Click += new EventHandler(this.SelectFileButton_Click);
            // 
            // UploadButton
            // 
            this.UploadButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.UploadButton.FlatStyle = FlatStyle.Flat;
            this.UploadButton.Image = global::IIIU.Properties.Resources.Upload;
            this.UploadButton.ImageAlign = ContentAlignment.MiddleLeft;
            this.UploadButton.Location = new Point(730, 25);
            this.UploadButton.Name = "UploadButton";
            this.UploadButton.Size = new Size(110, 22);
            this.UploadButton.TabIndex = 2;
            this.UploadButton.Text = "Upload";
            this.AutoToolTip.SetToolTip(this.UploadButton, "Get web page source code");
            this.UploadButton.UseVisualStyleBackColor = true;
            this.UploadButton.Click += new EventHandler(this.UploadButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 56);
            this.label5.Name = "label5";
            this.label5.Size = new Size(92, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Hosting response:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(4, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(73, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "File to upload:";
            // 
            // editPluginImgList
            // 
            this.editPluginImgList.ImageStream = ((ImageListStreamer)(resources.GetObject("editPluginImgList.ImageStream")));
            this.editPluginImgList.TransparentColor = Color.Transparent;
            this.editPluginImgList.Images.SetKeyName(0, "Settings.ico");
            this.editPluginImgList.Images.SetKeyName(1, "Upload.ico");
            this.editPluginImgList.Images.SetKeyName(2, "Operation.ico");
            // 
            // regexListMenu
            // 
            this.regexListMenu.Items.AddRange(new ToolStripItem[] {
            this.URLMenuItem,
            this.IMGMenuItem,
            this.uploadingParamsToolStripMenuItem});
            this.regexListMenu.Name = "stringList";
            this.regexListMenu.ShowImageMargin = false;
            this.regexListMenu.Size = new Size(146, 70);
            // 
            // URLMenuItem
            // 
            this.URLMenuItem.Name = "URLMenuItem";
            this.URLMenuItem.Size = new Size(145, 22);
            this.URLMenuItem.Tag = "[[]URL=(?<lnk>[^]]*?)[]][[]IMG[]](?<prv>[^[]*?)[[]/IMG[]][[]/URL[]]";
            this.URLMenuItem.Text = "[URL=...[/URL]";
            this.URLMenuItem.Click += new EventHandler(this.srcToolStripMenuItem_Click);
            // 
            // IMGMenuItem
            // 
            this.IMGMenuItem.Name = "IMGMenuItem";
            this.IMGMenuItem.Size = new Size(145, 22);
            this.IMGMenuItem.Tag = "[[]IMG[]](?<lnk>(?<prv>[^[]*?))[[]/IMG[]]";
            this.IMGMenuItem.Text = "[IMG...[/IMG]";
            this.IMGMenuItem.Click += new EventHandler(this.srcToolStripMenuItem_Click);
            // 
            // uploadingParamsToolStripMenuItem
            // 
            this.uploadingParamsToolStripMenuItem.Name = "uploadingParamsToolStripMenuItem";
            this.uploadingParamsToolStripMenuItem.Size = new Size(145, 22);
            this.uploadingParamsToolStripMenuItem.Tag = "code value=\"(?<par1>[^\"]*)\".*upload_mode value=\"(?<par2>[^\"]*)\".*upload_session value=\"(?<par3>[^\"]*)\"";
            this.uploadingParamsToolStripMenuItem.Text = "uploading params";
            this.uploadingParamsToolStripMenuItem.Click += new EventHandler(this.srcToolStripMenuItem_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*.jpeg";
            this.OpenFileDialog.RestoreDirectory = true;
            // 
            // EditPlugin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(878, 587);
            this.Controls.Add(this.PluginNameBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.editPluginTabControl);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPlugin";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit plugin";
            this.LogBoxPanel.ResumeLayout(false);
            this.editPluginTabControl.ResumeLayout(false);
            this.parametersTabPage.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileSizeMaxBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FileSizeMinBox)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.uploadingTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AltMatchIndexBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchIndexBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AltRegExDDButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegExDDButton)).EndInit();
            this.testTabPage.ResumeLayout(false);
            this.testTabPage.PerformLayout();
            this.regexListMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button CancButton;
        private Button OkButton;
        /// <summary>
        /// Plugin name, also used as the XML file name under the plugins directory.
        /// </summary>
        public TextBox PluginNameBox;
        /// <summary>
        /// Test log; WriteMessageToLog colours lines here, and LogBox_LinkClicked opens the links
        /// it contains.
        /// </summary>
        private RichTextBox LogBox;
        private Panel LogBoxPanel;
        private Label label1;
        /// <summary>
        /// Read-only path of the test file, filled by the file dialog or by drag and drop.
        /// </summary>
        public TextBox FileToUploadBox;
        private TabControl editPluginTabControl;
        private TabPage parametersTabPage;
        private TabPage testTabPage;
        private ImageList editPluginImgList;
        /// <summary>
        /// Menu of ready-made patterns, opened below the clicked drop-down picture.
        /// </summary>
        private ContextMenuStrip regexListMenu;
        private ToolStripMenuItem URLMenuItem;
        private Button UploadButton;
        private Label label4;
        private ToolTip AutoToolTip;
        private Label label5;
        private ToolStripMenuItem IMGMenuItem;
        private GroupBox groupBox7;
        private Label label9;
        private Label label8;
        public TextBox HostingPasswordBox;
        public TextBox HostingLoginBox;
        private GroupBox groupBox12;
        private Label label17;
        private Label label18;
        /// <summary>
        /// File size limits in kilobytes; a value of 0 switches off that side of the check.
        /// </summary>
        public NumericUpDown FileSizeMaxBox;
        public NumericUpDown FileSizeMinBox;
        private Button SelectFileButton;
        private LinkLabel OpenInBrowserLabel;
        /// <summary>
        /// Shared file dialog whose filter SelectFileButton_Click replaces on each use.
        /// </summary>
        private OpenFileDialog OpenFileDialog;
        private TabPage uploadingTabPage;
        private GroupBox groupBox14;
        /// <summary>
        /// Upload steps with 12 cells per row; the row order is the execution order.
        /// </summary>
        public ListView UploadStepsList;
        private ColumnHeader RegExColumn;
        private ColumnHeader MatchColumn;
        private ColumnHeader ParamsTemplateColumn;
        private ColumnHeader ParseColumn;
        private Button AddUploadStepButton;
        private Button RemoveUploadStepButton;
        private Button EditUploadStepButton;
        private Button UpUploadStepButton;
        private Button DownUploadStepButton;
        private GroupBox groupBox4;
        private Label label15;
        private Label label10;
        /// <summary>
        /// The minimum of 1 keeps AltMatchIndex - 1 from going negative.
        /// </summary>
        public NumericUpDown AltMatchIndexBox;
        /// <summary>
        /// The minimum of 1 keeps MatchIndex - 1 from going negative.
        /// </summary>
        public NumericUpDown MatchIndexBox;
        public TextBox AltRegExBox;
        private PictureBox AltRegExDDButton;
        public TextBox RegExBox;
        private Label label14;
        private PictureBox RegExDDButton;
        private Label label2;
        private ToolStripMenuItem uploadingParamsToolStripMenuItem;
        private GroupBox groupBox17;
        /// <summary>
        /// Parameters with 5 cells per row; the default value in cell 3 seeds the test
        /// placeholders.
        /// </summary>
        public ListView ParametersList;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private Button RemoveParameterButton;
        private Button DownParameterButton;
        private Button AddParameterButton;
        private Button UpParameterButton;
        private Button EditParameterButton;
        private ColumnHeader MethodColumn;
        private ColumnHeader PostContTypeColumn;
        private ColumnHeader PostContColumn;
        private ColumnHeader URLColumn;
        private GroupBox groupBox8;
        public TextBox HostingBaseURLBox;
        private Label label6;
        private ColumnHeader RefererColumn;
        private ColumnHeader CookiesColumn;
        private ColumnHeader Expect100Column;
        /// <summary>
        /// One tab per completed step of a test run, cleared when the next run starts.
        /// </summary>
        private TabControl ResponseTabControl;
        private ColumnHeader RequestHeadersColumn;
        private GroupBox groupBox1;
        /// <summary>
        /// Multipart form fields with 2 cells per row; a value of "{FILE}" marks the file part.
        /// </summary>
        public ListView FormValuesList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader6;
        private Button RemoveFormValuesButton;
        private Button DownFormValuesButton;
        private Button AddFormValueButton;
        private Button UpFormValueButton;
        private Button EditFormValueButton;
        private GroupBox groupBox11;
        /// <summary>
        /// Encoding name passed to Encoding.GetEncoding; an empty or unknown name keeps UTF-8.
        /// </summary>
        public TextBox ResponseEncodingBox;
        private Label label3;
        #endregion
    }
}
