/*
 * Asks what to do when the file of recently uploaded links already exists, and reports the choice
 * only through the DialogResult. New file gives Abort, Add to file gives Ignore and Cancel gives
 * Cancel. Each button carries its own result, so clicking it closes the modal dialog. Enter picks
 * New file and Esc picks Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class RewriteFileDialog : Form
    {
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        private Label MessageLabel;
        private Button NewFileButton;
        private Button AddButton;
        private Button CancButton;

        public RewriteFileDialog()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Recently uploaded links");
            // The whole three-line designer text, line breaks included, is the translation key.
            MessageLabel.Text = tr.GetTranslation(MessageLabel.Text);
            NewFileButton.Text = tr.GetTranslation("New file");
            AddButton.Text = tr.GetTranslation("Add to file");
            CancButton.Text = tr.GetTranslation("Cancel");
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
            this.MessageLabel = new System.Windows.Forms.Label();
            this.NewFileButton = new System.Windows.Forms.Button();
            this.AddButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(346, 56);
            this.MessageLabel.TabIndex = 3;
            this.MessageLabel.Text = "The file with recently uploaded links already exists.\nNew file: keep a copy of it and start a new one.\nAdd to file: add the new links to it.";
            // 
            // NewFileButton
            // 
            this.NewFileButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.NewFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewFileButton.Location = new System.Drawing.Point(12, 78);
            this.NewFileButton.Name = "NewFileButton";
            this.NewFileButton.Size = new System.Drawing.Size(110, 26);
            this.NewFileButton.TabIndex = 0;
            this.NewFileButton.Text = "New file";
            this.NewFileButton.UseVisualStyleBackColor = true;
            // 
            // AddButton
            // 
            this.AddButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.AddButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddButton.Location = new System.Drawing.Point(130, 78);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(110, 26);
            this.AddButton.TabIndex = 1;
            this.AddButton.Text = "Add to file";
            this.AddButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Location = new System.Drawing.Point(248, 78);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(110, 26);
            this.CancButton.TabIndex = 2;
            this.CancButton.Text = "Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // RewriteFileDialog
            // 
            this.AcceptButton = this.NewFileButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(370, 116);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.NewFileButton);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RewriteFileDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recently uploaded links";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
