/*
 * Asks for the name of a new template and accepts it only when the trimmed name is not empty and
 * no file with that name and a .tpl extension exists in TemplatesDirectory. The constructor
 * translates the designer texts. The OK handler checks the name and closes the modal dialog with
 * OK, while Cancel or Esc closes it with Cancel through that button's DialogResult. The caller
 * sets TemplatesDirectory before showing the dialog and reads NameBox afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IIIU
{
    public class NewTemplateName : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Translator tr;
        private Label label1;
        public TextBox NameBox;
        private Button OkButton;
        private Button CancButton;
        /// <summary>
        /// Folder checked for an existing template. It has to be set before OK is pressed, because
        /// the file path is built from it.
        /// </summary>
        public string TemplatesDirectory = "";

        public NewTemplateName()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation(this.Text);
            label1.Text = tr.GetTranslation(label1.Text);
            // The leading spaces keep the text clear of the icon, which is aligned to the left of
            // the button.
            OkButton.Text = "   " + tr.GetTranslation("Ok");
            CancButton.Text = "      " + tr.GetTranslation("Cancel");
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only this local copy is trimmed, and NameBox.Text keeps any surrounding spaces. For
            // "  notes " the check looks for TemplatesDirectory + "\notes.tpl".
            string name = NameBox.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(tr.GetTranslation("Enter the template name!"), tr.GetTranslation("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NameBox.Focus();
                return;
            }
            if (File.Exists(TemplatesDirectory + "\\" + name + ".tpl"))
            {
                MessageBox.Show(tr.GetTranslation("A template with this name already exists!"), tr.GetTranslation("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NameBox.Focus();
                return;
            }
            // OkButton has no DialogResult of its own, so only reaching this line closes the
            // dialog. Each return above keeps the dialog open for another try.
            DialogResult = DialogResult.OK;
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
            this.label1 = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 99;
            this.label1.Text = "Template name:";
            // 
            // NameBox
            // 
            this.NameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameBox.Location = new System.Drawing.Point(12, 25);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new System.Drawing.Size(300, 20);
            this.NameBox.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(123, 57);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(222, 57);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 2;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // NewTemplateName
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(324, 92);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.NameBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewTemplateName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New template";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
