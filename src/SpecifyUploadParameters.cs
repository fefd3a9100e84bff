/*
 * A dialog that collects a set name, a hosting plugin and that plugin's parameters, and saves the
 * parameter values in savedParamsString. The caller sets curHosting and savedParamsString before
 * showing it. Load builds the hosting menu and copies curHosting into HostBox, and a change of
 * HostBox text rebuilds the parameter controls in ParamsPanel from the plugin's ParametersList,
 * with saved values overriding defaults. OkButton_Click walks those controls and writes name=value
 * pairs joined by "~|~". The fields L, TB, CB and PB are scratch controls reused across rebuilds.
 * TB also records which list box the LOVMenu writes into.
 */
#pragma warning disable 0168
#pragma warning disable 0219

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using IIIU.Properties;

namespace IIIU
{
	public class SpecifyUploadParameters : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OkButton;
		public  System.Windows.Forms.TextBox SetNameBox;
        /// <summary>
        /// OkButton_Click writes this as name=value pairs joined by "~|~", and HostBox_TextChanged
        /// reads it back to prefill the parameter controls.
        /// </summary>
        public  string savedParamsString = "";
        /// <summary>
        /// Plugin name copied into HostBox on Load, which selects the plugin whose parameters are
        /// shown.
        /// </summary>
        public  string curHosting = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private OpenFileDialog OpenFileDialog;
        private PictureBox DropDownButton;
        private Label label2;
		private ContextMenuStrip HostingCM;
        private Plugin curPlugin;
        private Translator tr;
        private Label label3;
        private Panel ParamsPanel;
        private ContextMenuStrip LOVMenu;
        private Font controlsFont = new Font("Microsoft Sans Serif", 10.0f);
        /// <summary>
        /// Form height without any parameter rows. Load overwrites it with the real height, and
        /// each rebuild adds the rows' total height to it.
        /// </summary>
        private int startingHeight=173;
        public TextBox HostBox;
        /// <summary>
        /// Layout cursor inside ParamsPanel, reset to the origin on every rebuild and advanced
        /// downward per row.
        /// </summary>
        private int Xc;
        private int Yc;
        /// <summary>
        /// Scratch controls reused while building rows. TB is also reassigned by the list-box
        /// handlers so that LOVMenuItem_Click knows its target.
        /// </summary>
        private Label L;
        private TextBox TB;
        private CheckBox CB;
        private PictureBox PB;

		public SpecifyUploadParameters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The "Internal" language skips translation and keeps the designer texts.
            string Language = Options.Instance.CurrentLanguage;
            tr = new Translator(Language, "Set Name Dialog");
            if (Language != "Internal")
                Translate(Language);
		}

		private void SetNameBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Runs the same save logic as the button, then setting DialogResult closes the modal
			// dialog with OK.
			if (e.KeyCode == Keys.Return)
			{
				OkButton_Click(sender, e);
				DialogResult = DialogResult.OK;
			}
		}

		private void SetNameBox_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only text drops are accepted; any other drag shows the no-drop effect.
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}


		private void SetNameBox_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			SetNameBox.Text = e.Data.GetData(DataFormats.Text).ToString();
		}

		private void SpecifySetNameDialog_Load(object sender, System.EventArgs e)
        {
            // Taken before any parameter rows enlarge the form, so later rebuilds size from this
            // base.
            startingHeight = this.Height;
            this.HostingCM.Items.Clear();
            if (PluginControl.Instance.pluginsCollection.Count>0)
            {
                String pluginFirstLetter;
                // Groups plugins into submenus by uppercase first letter, e.g. "alpha" and "Atlas"
                // both go under "A...". The submenu's Name is the bare letter, so Items[letter]
                // finds it on the next pass.
                foreach (Plugin curPlugin in PluginControl.Instance.pluginsCollection)
                {
                    pluginFirstLetter = curPlugin.PluginName.Substring(0, 1).ToUpper();
                    if (HostingCM.Items[pluginFirstLetter] == null)
                    {
                        ToolStripMenuItem t = new ToolStripMenuItem(pluginFirstLetter + "...");
                        t.Name = pluginFirstLetter;
                        HostingCM.Items.Add(t);
                    }
                    (HostingCM.Items[pluginFirstLetter] as ToolStripMenuItem).DropDownItems.Add(curPlugin.PluginName, null, HostingCMToolStripMenuItem_Click);
                }
            }
            // If this differs from the current text, it raises HostBox_TextChanged, which builds
            // the parameter rows for that plugin.
            HostBox.Text = curHosting;
            // Wheel up (positive Delta) picks the previous plugin; wheel down picks the next.
            HostBox.MouseWheel += new MouseEventHandler(HostBox_MouseWheel);
			SetNameBox.Focus();
		}

        private void HostBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
                HostBox.Text = PluginControl.Instance.GetPreviousPluginName(HostBox.Text);
            else
                HostBox.Text = PluginControl.Instance.GetNextPluginName(HostBox.Text);
        }

        private void HostBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Down opens the hosting menu, Ctrl+Down and Ctrl+Up step through plugins, and
            // plain Up does nothing.
            if (e.KeyCode == Keys.Down)
            {
                if (e.Modifiers == Keys.Control)
                    HostBox.Text = PluginControl.Instance.GetNextPluginName(HostBox.Text);
                else
                    DropDownButton_Click(null, null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (e.Modifiers == Keys.Control)
                    HostBox.Text = PluginControl.Instance.GetPreviousPluginName(HostBox.Text);
            }
        }

        private void TextAddBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keeps control keys, whitespace, letters and digits. Any other character, such as '.'
            // or '-', is swallowed by marking the key handled.
            if (!Char.IsControl(e.KeyChar) && !Char.IsWhiteSpace(e.KeyChar) && !Char.IsDigit(e.KeyChar) && !Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        private void Translate(string Language)
		{
            this.Text = tr.GetTranslation("Enter set name:");
            OkButton.Text = tr.GetTranslation("Ok");
        }

        private void HostingCMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HostBox.Text = (sender as ToolStripMenuItem).Text;
        }

        private void DropDownButton_Click(object sender, EventArgs e)
        {
            // 24 pixels below the top of the 23-pixel-high box places the menu just under it. The
            // point is relative to the parent, so the parent converts it to screen coordinates.
            Point l =new Point(HostBox.Location.X,HostBox.Location.Y+24);
            l = HostBox.Parent.PointToScreen(l);
            HostingCM.Show(l);
        }

        private void HostBox_TextChanged(object sender, EventArgs e)
        {
            // Saved values are parsed afresh on each rebuild, so switching plugins and back
            // restores the values in savedParamsString, not unsaved edits.
            Hashtable savedParams = new Hashtable();
            PluginControl.Instance.populateParamsHashTable(savedParams, savedParamsString);
            Hashtable LOVData = new Hashtable();
            int Padding = 4;
            Xc = 0;
            Yc = 0;
            // Iterates backwards because disposing a child removes it from Controls, and a forward
            // loop would skip every other control.
            for (int c = ParamsPanel.Controls.Count - 1; c >= 0; c--)
                ParamsPanel.Controls[c].Dispose();
            ParamsPanel.Controls.Clear();
            curPlugin = PluginControl.Instance.GetPluginByName(HostBox.Text);
            // Parameter tab order starts at 10, after SetNameBox (0) and HostBox (1) and before
            // OkButton (999).
            int i = 10;
            foreach (String[] CurParams in curPlugin.ParametersList)
            {
                // Each parameter is an array of name, title, option string, default and control
                // type, in that order.
                String name = CurParams[0];
                String pTitle = CurParams[1];
                String value = CurParams[2];
                String defValue = CurParams[3];
                String CtrlType = CurParams[4];
                if (savedParams.ContainsKey(name))
                    defValue = savedParams[name].ToString();
                // Only text and list rows get a separate label above them; a check box carries its
                // title as its own text.
                if (CtrlType == "Text box" || CtrlType == "List of values")
                {
                    L = new Label();
                    L.Width = ParamsPanel.Width - Xc;
                    L.Text = pTitle + ":";
                    L.Location = new Point(Xc, Yc);
                    L.Name = "";
                    ParamsPanel.Controls.Add(L);
                    L.Height = L.PreferredHeight;
                    Yc = Yc + L.Height + Padding;
                }
                if (CtrlType == "Text box")
                {
                    TB = new TextBox();
                    TB.BorderStyle = BorderStyle.FixedSingle;
                    TB.Font = controlsFont;
                    TB.Height = 23;
                    TB.Width = ParamsPanel.Width - Xc;
                    TB.Location = new Point(Xc, Yc);
                    TB.Text = defValue;
                    TB.Name = name;
                    TB.Tag = value;
                    TB.TabIndex = i;
                    ParamsPanel.Controls.Add(TB);
                    Yc = Yc + TB.Height + Padding;
                }
                else if (CtrlType == "Check box")
                {
                    Yc += Padding;
                    CB = new CheckBox();
                    // The box starts checked when the default equals the first "~|~" option, e.g.
                    // value "yes~|~no" with default "yes" gives checked.
                    CB.Checked = defValue == value.Split(new String[] { "~|~" }, StringSplitOptions.RemoveEmptyEntries)[0].Trim();
                    CB.FlatStyle = FlatStyle.Flat;
                    CB.Font = controlsFont;
                    CB.Height = 20;
                    CB.Location = new Point(Xc, Yc);
                    CB.Text = pTitle;
                    CB.Name = name;
                    CB.Tag = value;
                    CB.TabIndex = i;
                    ParamsPanel.Controls.Add(CB);
                    Yc = Yc + CB.Height + Padding;
                }
                else if (CtrlType == "List of values")
                {
                    // LOVData is not cleared between parameters, so keys from earlier lists stay
                    // in it. A default found as a key is swapped for its mapped entry before
                    // display.
                    PluginControl.Instance.populateParamsHashTable(LOVData, value);
                    if (LOVData.ContainsKey(defValue))
                        defValue = LOVData[defValue].ToString();
                        TB = new TextBox();
                        TB.BorderStyle = BorderStyle.FixedSingle;
                        TB.Font = controlsFont;
                        TB.Height = 23;
                        // 17 pixels are left for the arrow box. The arrow starts at TB.Width - 1,
                        // so the two one-pixel borders overlap.
                        TB.Width = ParamsPanel.Width - Xc-17;
                        TB.Location = new Point(Xc, Yc);
                        TB.ReadOnly = true;
                        TB.BackColor = SystemColors.Window;
                        TB.Enter += new EventHandler(DefaultTextBox_Enter);
                        TB.KeyDown += new KeyEventHandler(DefaultTextBox_KeyDown);
                        TB.MouseWheel += new MouseEventHandler(DefaultTextBox_MouseWheel);
                        TB.Text = defValue;
                        TB.Name = name;
                        TB.Tag = value;
                        ParamsPanel.Controls.Add(TB);
                        PB = new PictureBox();
                        PB.Width =17;
                        PB.Height = 23;
                        PB.Image = Resources.DropDown;
                        PB.SizeMode = PictureBoxSizeMode.CenterImage;
                        PB.BorderStyle = BorderStyle.FixedSingle;
                        PB.Cursor = Cursors.Hand;
                        PB.Click += new EventHandler(ShowLOVMenu);
                        PB.Location = new Point((Xc + TB.Width -1), Yc);
                        // The "_PB" suffix links the arrow to its text box: ShowLOVMenu strips it
                        // and DefaultTextBox_KeyDown appends it.
                        PB.Name = name + "_PB";
                        PB.Tag = value;
                        ParamsPanel.Controls.Add(PB);
                        Yc = Yc + TB.Height + Padding;
                }
                i++;
            }
            // Height is capped at 400. Beyond that, the anchored, auto-scrolling panel scrolls
            // instead of the form growing.
            this.Height = Math.Min(400, startingHeight + Yc);
            // With a scrollbar shown, text boxes and labels shrink by 20 and arrows shift left by
            // 20 so they clear it. Check boxes keep their width.
            if (ParamsPanel.VerticalScroll.Visible)
            {
                int w = 20;
                foreach (Control c in ParamsPanel.Controls)
                {
                    switch (c.GetType().Name)
                    {
                        case "TextBox":
                            c.Width = c.Width - w;
                            break;
                        case "Label":
                            c.Width = c.Width - w;
                            break;
                        case "PictureBox":
                            c.Location = new Point(c.Location.X - w, c.Location.Y);
                            break;
                    }
                }
            }
        }

        private void ShowLOVMenu(object sender, EventArgs e)
        {
            Control Ctl = sender as Control;
            LOVMenu.Items.Clear();
            String CurControlValue = Ctl.Tag.ToString();
            // Each "~|~" part becomes a menu item. A part "s=Small" shows "Small" with Tag "s". A
            // part with no '=', or with '=' at its start or end such as "=x", uses the whole part
            // for both.
            String[] EachPart = CurControlValue.Split(new String[] {"~|~"}, StringSplitOptions.RemoveEmptyEntries);
            if (EachPart.Length > 0)
            {
                String text;
                String val;
                int i;
               ToolStripMenuItem TSMI;
                foreach (string part in EachPart)
                {
                    CurControlValue = part.Trim();
                    i = CurControlValue.IndexOf("=", 0);
                    if (i > -1 && i != 0 && i < CurControlValue.Length - 1)
                    {
                        text = CurControlValue.Substring(i + 1).Trim();
                        val = CurControlValue.Remove(i).Trim();
                    }
                    else
                    {
                        text = CurControlValue;
                        val = CurControlValue;
                    }
                    TSMI = new ToolStripMenuItem(text);
                    TSMI.Tag = val;
                    TSMI.Click += new EventHandler(LOVMenuItem_Click);
                    LOVMenu.Items.Add(TSMI);
                }
                // Find searches recursively, reaching the box inside ParamsPanel. If nothing
                // matches, TB keeps its previous value.
                String TBName = Ctl.Name.Replace("_PB", "");
                Control[] found = this.Controls.Find(TBName, true);
                if (found.Length > 0)
                    TB = found[0] as TextBox;
                Point p = new Point(TB.Location.X, TB.Location.Y + 24);
                p = TB.Parent.PointToScreen(p);
                LOVMenu.Show(p);
            }
        }

        private void LOVMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the item's display text, not its Tag; OkButton_Click maps the text back when
            // saving.
            if (TB != null)
                TB.Text = (sender as ToolStripMenuItem).Text;
        }



        private void OkButton_Click(object sender, EventArgs e)
        {
            // The string is rebuilt from scratch, so controls no longer present drop out of it.
            savedParamsString = "";
            string val;
            string[] values;
            Hashtable valuesByText = new Hashtable();
            foreach (Control c in ParamsPanel.Controls)
            {
                // Labels have an empty Name and are skipped. Arrow boxes are PictureBoxes, so the
                // switch ignores them.
                if (c.Name != null && c.Name != "")
                {
                    switch (c.GetType().Name)
                    {
                        case "TextBox":
                            // The option string is loaded into valuesByText with the extra flag
                            // set. If the shown text is a key there, its mapped entry is saved
                            // instead. The table accumulates across boxes.
                            PluginControl.Instance.populateParamsHashTable(valuesByText, c.Tag.ToString(),true);
                            val = c.Text;
                            if (valuesByText.ContainsKey(val))
                                val = valuesByText[val].ToString();
                            savedParamsString += c.Name + "=" + val + "~|~";
                            break;
                        case "CheckBox":
                            // Saves the first option when checked and the second when not, e.g.
                            // "yes~|~no" unchecked saves "name=no". With fewer than two options,
                            // nothing is saved.
                            values = c.Tag.ToString().Split(new String[] { "~|~" }, StringSplitOptions.RemoveEmptyEntries);
                            if (values.Length > 1)
                                savedParamsString = savedParamsString + c.Name + "=" + (((c as CheckBox).Checked == true)?  values[0] : values[1])+ "~|~";
                            break;
                    }
                }
            }
            // Drops the trailing separator, e.g. "a=1~|~b=2~|~" becomes "a=1~|~b=2".
            if (savedParamsString.EndsWith("~|~"))
                savedParamsString = savedParamsString.Remove(savedParamsString.Length - 3);
        }

        /// <summary>
        /// Puts the caret at the end with nothing selected when a read-only box gains focus.
        /// </summary>
        private void DefaultTextBox_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
            (sender as TextBox).SelectionLength = 0;
        }

        private void DefaultTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Records this box so a later menu pick from LOVMenu writes into it.
            TB = sender as TextBox;
            if (e.KeyCode == Keys.Down)
            {
                if (e.Modifiers == Keys.Control)
                    TB.Text = PluginControl.Instance.GetNextPluginParameterValue(HostBox.Text, TB.Name, TB.Text);
                else
                {
                    // The arrow box is found by name and passed as the sender, so ShowLOVMenu
                    // reads its Tag and position.
                    String ctlname = TB.Name + "_PB";
                    Control[] found = this.Controls.Find(ctlname, true);
                    if (found.Length > 0)
                        ShowLOVMenu(found[0], null);
                }
            }
            else if (e.KeyCode == Keys.Up && e.Modifiers == Keys.Control)
                TB.Text = PluginControl.Instance.GetPreviousPluginParameterValue(HostBox.Text, TB.Name, TB.Text);
        }

        private void DefaultTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            TB = sender as TextBox;
            // Same direction as the HostBox wheel: up gives the previous value, down the next.
            if (e.Delta > 0)
                TB.Text = PluginControl.Instance.GetPreviousPluginParameterValue(HostBox.Text, TB.Name, TB.Text);
            else
                TB.Text = PluginControl.Instance.GetNextPluginParameterValue(HostBox.Text, TB.Name, TB.Text);
        }


		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the two context menus created in InitializeComponent, so disposing
			// it releases them with the form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.OkButton = new System.Windows.Forms.Button();
            this.SetNameBox = new System.Windows.Forms.TextBox();
            this.ParamsPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DropDownButton = new System.Windows.Forms.PictureBox();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.HostingCM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LOVMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.HostBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DropDownButton)).BeginInit();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(12, 115);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(328, 23);
            this.OkButton.TabIndex = 999;
            this.OkButton.Text = "Ok";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // SetNameBox
            // 
            this.SetNameBox.AllowDrop = true;
            this.SetNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SetNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SetNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SetNameBox.Location = new System.Drawing.Point(12, 26);
            this.SetNameBox.Name = "SetNameBox";
            this.SetNameBox.Size = new System.Drawing.Size(328, 23);
            this.SetNameBox.TabIndex = 0;
            this.SetNameBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.SetNameBox_DragDrop);
            this.SetNameBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.SetNameBox_DragEnter);
            this.SetNameBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetNameBox_KeyDown);
            // 
            // ParamsPanel
            // 
            this.ParamsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ParamsPanel.AutoScroll = true;
            this.ParamsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ParamsPanel.Location = new System.Drawing.Point(12, 96);
            this.ParamsPanel.Name = "ParamsPanel";
            this.ParamsPanel.Size = new System.Drawing.Size(328, 13);
            this.ParamsPanel.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Set name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Imagehosting:";
            // 
            // DropDownButton
            // 
            this.DropDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DropDownButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DropDownButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DropDownButton.Image = global::IIIU.Properties.Resources.DropDown;
            this.DropDownButton.Location = new System.Drawing.Point(323, 70);
            this.DropDownButton.Name = "DropDownButton";
            this.DropDownButton.Size = new System.Drawing.Size(17, 23);
            this.DropDownButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.DropDownButton.TabIndex = 909;
            this.DropDownButton.TabStop = false;
            this.DropDownButton.Click += new System.EventHandler(this.DropDownButton_Click);
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.Filter = "Images (.*jpg, *.png)|*.jpg;*.png|JPG Images (.*jpg)|*.jpg|JPEG Images (.*jpeg)|*" +
    ".jpeg|PNG Images (.*png)|*.png";
            this.OpenFileDialog.RestoreDirectory = true;
            this.OpenFileDialog.Title = "Select a file...";
            // 
            // HostingCM
            // 
            this.HostingCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.HostingCM.Name = "HostingContextMenu";
            this.HostingCM.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.HostingCM.Size = new System.Drawing.Size(61, 4);
            // 
            // LOVMenu
            // 
            this.LOVMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.LOVMenu.Name = "HostingContextMenu";
            this.LOVMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.LOVMenu.ShowImageMargin = false;
            this.LOVMenu.Size = new System.Drawing.Size(36, 4);
            // 
            // HostBox
            // 
            this.HostBox.AllowDrop = true;
            this.HostBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HostBox.BackColor = System.Drawing.SystemColors.Window;
            this.HostBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HostBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.HostBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.HostBox.Location = new System.Drawing.Point(12, 70);
            this.HostBox.Name = "HostBox";
            this.HostBox.ReadOnly = true;
            this.HostBox.Size = new System.Drawing.Size(312, 23);
            this.HostBox.TabIndex = 1;
            this.HostBox.Text = "Test";
            this.HostBox.TextChanged += new System.EventHandler(this.HostBox_TextChanged);
            this.HostBox.Enter += new System.EventHandler(this.DefaultTextBox_Enter);
            this.HostBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HostBox_KeyDown);
            // 
            // SpecifyUploadParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 148);
            this.Controls.Add(this.HostBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ParamsPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SetNameBox);
            this.Controls.Add(this.DropDownButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecifyUploadParameters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Specify upload parameters";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SpecifySetNameDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DropDownButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
