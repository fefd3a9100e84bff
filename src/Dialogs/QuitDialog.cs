/*
 * Asks whether to exit and closes with Yes or No, taken from each button's DialogResult, so the
 * caller only checks the value returned by the modal dialog. Enter picks Yes and Esc picks No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class QuitDialog : Form
    {
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        private Label MessageLabel;
        private Button YesButton;
        private Button NoButton;

        public QuitDialog()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Exit");
            // The label's designer text is the translation key, so changing that text in the
            // designer also changes which key is looked up.
            MessageLabel.Text = tr.GetTranslation(MessageLabel.Text);
            YesButton.Text = tr.GetTranslation("Yes");
            NoButton.Text = tr.GetTranslation("No");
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
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(226, 30);
            this.MessageLabel.TabIndex = 2;
            this.MessageLabel.Text = "Exit III Uploader?";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YesButton
            // 
            this.YesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.YesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YesButton.Location = new System.Drawing.Point(24, 52);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(95, 26);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "Yes";
            this.YesButton.UseVisualStyleBackColor = true;
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.NoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoButton.Location = new System.Drawing.Point(131, 52);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(95, 26);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "No";
            this.NoButton.UseVisualStyleBackColor = true;
            // 
            // QuitDialog
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NoButton;
            this.ClientSize = new System.Drawing.Size(250, 90);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuitDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exit";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
