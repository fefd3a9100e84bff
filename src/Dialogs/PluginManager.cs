/*
 * Shows the plugin definition files (*.xml) in the plugins folder by name and lets the user
 * create, edit and delete them, or download more from a list of links. Editing goes through the
 * shared Plugin.Instance: New resets it, Edit loads the chosen file into it, and editPlugin then
 * opens the editor dialog. Each successful change sets PluginControl.Instance.NeedReloadPlugins
 * and calls RefreshPluginsList. RefreshPluginsList rebuilds the list from disk, restores the
 * selection and re-enables the Edit and Delete buttons.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IIIU
{
    public class PluginManager : Form
    {
        /// <summary>
        /// Reads the "Main Window" section of the chosen language; a text with no entry comes back
        /// unchanged, so the designer's English captions remain as a fallback.
        /// </summary>
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        private ListBox PluginsList;
        private Button NewButton;
        private Button EditButton;
        private Button DeleteButton;
        private Button UpdateButton;
        private Button CloseButton;

        public PluginManager()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the translated captions overwrite the texts the
            // designer set.
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Plugin manager");
            NewButton.Text = tr.GetTranslation("New");
            EditButton.Text = tr.GetTranslation("Edit");
            DeleteButton.Text = tr.GetTranslation("Delete");
            UpdateButton.Text = tr.GetTranslation("Update plugins");
            CloseButton.Text = tr.GetTranslation("Close");
        }

        private void PluginManager_Load(object sender, EventArgs e)
        {
            RefreshPluginsList();
        }

        private void RefreshPluginsList()
        {
            // Items are plain names without the ".xml" extension, so the old selection is found
            // again by string equality after the rebuild; Clear would otherwise lose it.
            object selected = PluginsList.SelectedItem;
            PluginsList.Items.Clear();
            // A missing folder leaves the list empty, and Edit and Delete end up disabled.
            if (Directory.Exists(Options.Instance.PluginsDirectory))
            {
                foreach (string file in Directory.GetFiles(Options.Instance.PluginsDirectory, "*.xml"))
                    PluginsList.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
            // If the previous name is gone, for example after it was deleted, the first entry of
            // the sorted list is selected; an empty list keeps SelectedIndex at -1.
            if (selected != null && PluginsList.Items.Contains(selected))
                PluginsList.SelectedItem = selected;
            else if (PluginsList.Items.Count > 0)
                PluginsList.SelectedIndex = 0;
            // A direct call syncs the buttons with the final selection whether or not the list
            // raised its own event.
            PluginsList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// The inverse of the name shown in the list: with folder "C:\P", the name "Foo" maps to
        /// "C:\P\Foo.xml".
        /// </summary>
        private string pluginFile(string name)
        {
            return Options.Instance.PluginsDirectory + "\\" + name + ".xml";
        }

        private void PluginsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            EditButton.Enabled = DeleteButton.Enabled = PluginsList.SelectedIndex >= 0;
        }

        /// <summary>
        /// An empty name and a fresh Plugin open the editor blank.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            Plugin.Instance = new Plugin();
            editPlugin("");
        }

        // Plugin.Instance in the editor under the given name; a saved plugin reloads the lists
        private void editPlugin(string name)
        {
            using (EditPlugin ep = new EditPlugin())
            {
                ep.PluginNameBox.Text = name;
                ep.curPluginName = name;
                // Only OK marks the plugins for reloading and rereads the folder; Cancel leaves
                // both untouched.
                if (ep.ShowDialog() == DialogResult.OK)
                {
                    PluginControl.Instance.NeedReloadPlugins = true;
                    RefreshPluginsList();
                }
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Double-clicking the list is also routed here, possibly with nothing selected, so the
            // guard is needed even though the button is disabled then.
            if (PluginsList.SelectedIndex < 0)
                return;
            string name = PluginsList.SelectedItem.ToString();
            try
            {
                // LoadPlugin assigns to Plugin.Instance only after deserialization succeeds, so a
                // missing or malformed file leaves the previous instance in place and the editor
                // is not opened.
                PluginControl.LoadPlugin(ref Plugin.Instance, pluginFile(name));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, tr.GetTranslation("Plugin loading error!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            editPlugin(name);
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (PluginsList.SelectedIndex < 0)
                return;
            string name = PluginsList.SelectedItem.ToString();
            if (MessageBox.Show(tr.GetTranslation("Delete plugin") + " \"" + name + "\"?", tr.GetTranslation("Are you sure?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // The reload flag is set only if the delete did not throw; the list is refreshed
                // either way so it matches the disk.
                File.Delete(pluginFile(name));
                PluginControl.Instance.NeedReloadPlugins = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, tr.GetTranslation("Plugin deleting error!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshPluginsList();
        }

        // Downloads the plugins named by the plugins link (one URL a line) into the plugins folder
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // Collects the names saved so far, so files written before a failure are still
            // reported.
            List<string> got = new List<string>();
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // Trim strips whitespace left on lines, and whitespace-only lines are skipped
                    // below.
                    foreach (string line in wc.DownloadString(Options.Instance.UpdatePluginsLink).Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string link = line.Trim();
                        if (link == "")
                            continue;
                        string name = link.Substring(link.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
                        // The check ignores case: "A.XML" is kept and "readme.txt" is skipped.
                        if (Path.GetExtension(name).ToLower() != ".xml")
                            continue;
                        // A file with the same name is overwritten. Any exception ends the whole
                        // loop, and the remaining links are not tried.
                        wc.DownloadFile(link, Options.Instance.PluginsDirectory + "\\" + name);
                        got.Add(name);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, tr.GetTranslation("Plugins updating error!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Also runs after an error, as long as at least one file arrived.
            if (got.Count > 0)
            {
                PluginControl.Instance.NeedReloadPlugins = true;
                RefreshPluginsList();
                MessageBox.Show(tr.GetTranslation("Plugins downloaded:") + " " + got.Count + "\n" + string.Join("\n", got.ToArray()), tr.GetTranslation("Update plugins"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PluginsList = new System.Windows.Forms.ListBox();
            this.NewButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.UpdateButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PluginsList
            // 
            this.PluginsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PluginsList.FormattingEnabled = true;
            this.PluginsList.IntegralHeight = false;
            this.PluginsList.Location = new System.Drawing.Point(12, 12);
            this.PluginsList.Name = "PluginsList";
            this.PluginsList.Size = new System.Drawing.Size(250, 238);
            this.PluginsList.Sorted = true;
            this.PluginsList.TabIndex = 0;
            this.PluginsList.SelectedIndexChanged += new System.EventHandler(this.PluginsList_SelectedIndexChanged);
            this.PluginsList.DoubleClick += new System.EventHandler(this.EditButton_Click);
            // 
            // NewButton
            // 
            this.NewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewButton.Image = global::IIIU.Properties.Resources.New;
            this.NewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewButton.Location = new System.Drawing.Point(272, 12);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(110, 26);
            this.NewButton.TabIndex = 1;
            this.NewButton.Text = "New";
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EditButton.Image = global::IIIU.Properties.Resources.Edit;
            this.EditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EditButton.Location = new System.Drawing.Point(272, 44);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(110, 26);
            this.EditButton.TabIndex = 2;
            this.EditButton.Text = "Edit";
            this.EditButton.UseVisualStyleBackColor = true;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteButton.Image = global::IIIU.Properties.Resources.Delete;
            this.DeleteButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DeleteButton.Location = new System.Drawing.Point(272, 76);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(110, 26);
            this.DeleteButton.TabIndex = 3;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // UpdateButton
            // 
            this.UpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UpdateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateButton.Image = global::IIIU.Properties.Resources.Download;
            this.UpdateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpdateButton.Location = new System.Drawing.Point(272, 118);
            this.UpdateButton.Name = "UpdateButton";
            this.UpdateButton.Size = new System.Drawing.Size(110, 26);
            this.UpdateButton.TabIndex = 4;
            this.UpdateButton.Text = "Update plugins";
            this.UpdateButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UpdateButton.UseVisualStyleBackColor = true;
            this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Location = new System.Drawing.Point(272, 224);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(110, 26);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // PluginManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(394, 262);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.UpdateButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.PluginsList);
            this.Icon = global::IIIU.Properties.Resources.MainIco;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(410, 300);
            this.Name = "PluginManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plugin manager";
            this.Load += new System.EventHandler(this.PluginManager_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
