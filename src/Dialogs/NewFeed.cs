/*
 * Asks for a feed name, a thread ID and a full FTP path, which the caller reads from the public
 * text boxes after ShowDialog. The labels and title are translated from the "Main Window" section
 * when the form is constructed. No input is checked here, so the thread ID reaches the caller as
 * raw text, possibly empty or non-numeric.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class NewFeed : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        public TextBox FeedNameBox;
        public TextBox ThreadIDBox;
        public TextBox FtpPathBox;
        private Button OkButton;
        private Button CancButton;

        public NewFeed()
        {
            InitializeComponent();
            Translator tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            // The texts set by the designer act as translation keys, so translation must follow
            // InitializeComponent.
            this.Text = tr.GetTranslation(this.Text);
            label1.Text = tr.GetTranslation(label1.Text);
            label2.Text = tr.GetTranslation(label2.Text);
            label3.Text = tr.GetTranslation(label3.Text);
            // The leading spaces leave room for the icon aligned at the button's left edge,
            // matching the padding in the designer text.
            OkButton.Text = "   " + tr.GetTranslation("Ok");
            CancButton.Text = "      " + tr.GetTranslation("Cancel");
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.FeedNameBox = new System.Windows.Forms.TextBox();
            this.ThreadIDBox = new System.Windows.Forms.TextBox();
            this.FtpPathBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 99;
            this.label1.Text = "Feed name:";
            // 
            // FeedNameBox
            // 
            this.FeedNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FeedNameBox.Location = new System.Drawing.Point(12, 25);
            this.FeedNameBox.Name = "FeedNameBox";
            this.FeedNameBox.Size = new System.Drawing.Size(360, 20);
            this.FeedNameBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Thread ID:";
            // 
            // ThreadIDBox
            // 
            this.ThreadIDBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ThreadIDBox.Location = new System.Drawing.Point(12, 69);
            this.ThreadIDBox.Name = "ThreadIDBox";
            this.ThreadIDBox.Size = new System.Drawing.Size(360, 20);
            this.ThreadIDBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Full path on ftp:";
            // 
            // FtpPathBox
            // 
            this.FtpPathBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FtpPathBox.Location = new System.Drawing.Point(12, 113);
            this.FtpPathBox.Name = "FtpPathBox";
            this.FtpPathBox.Size = new System.Drawing.Size(360, 20);
            this.FtpPathBox.TabIndex = 2;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(183, 145);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(282, 145);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 4;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // NewFeed
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(384, 180);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.FtpPathBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ThreadIDBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FeedNameBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFeed";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add new feed";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
