/*
 * Shows a dialog that uploads local files over FTP in order and lists one result line per file.
 * When the window is first shown, it starts the BackgroundWorker. DoWork then runs on a worker
 * thread and uses Invoke to hand each result line and progress step to the UI thread. Closing the
 * window sets the cancel flag, which is checked only before each file starts, so a file already
 * being sent finishes first. The FTP login and password come from the shared Options instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace IIIU
{
    // Uploads the RSS files UploadedLinks wrote: files[i] goes to the ftp:// path ftpPaths[i].
    public class UploadingToFtp : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Translator tr;
        private List<string> ftpPaths;
        private List<string> files;
        public ListBox ResultsBox;
        private ProgressBar ProgressBar;
        public Button CloseButton;
        private BackgroundWorker BW;

        public UploadingToFtp(List<string> ftpPaths, List<string> files)
        {
            InitializeComponent();
            this.ftpPaths = ftpPaths;
            this.files = files;
            // With no paths the maximum stays 1 and the bar stays empty. With 3 paths, each
            // finished file adds one step until it reads 3 of 3.
            ProgressBar.Maximum = Math.Max(1, ftpPaths.Count);

            // Strings are looked up in the "Uploaded Links" section of the language file, and any
            // text without an entry keeps its English wording.
            tr = new Translator(Options.Instance.CurrentLanguage, "Uploaded Links");
            // This must run after InitializeComponent, because that is where the designer sets the
            // English Text values being translated.
            this.Text = tr.GetTranslation(this.Text);
            CloseButton.Text = tr.GetTranslation(CloseButton.Text);
        }

        private void UploadingToFtp_Shown(object sender, EventArgs e)
        {
            // Starting here rather than in the constructor means the window handle already exists
            // when DoWork calls Invoke.
            BW.RunWorkerAsync();
        }

        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < ftpPaths.Count; i++)
            {
                // Returning here also skips the final block that enables the Close button.
                if (BW.CancellationPending)
                    return;

                string result;
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpPaths[i]);
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(Options.Instance.FtpLogin, Options.Instance.FtpPassword);
                    // A null proxy makes the request connect directly instead of through the
                    // default system proxy.
                    request.Proxy = null;
                    // Binary mode sends the bytes unchanged, with no line-ending conversion.
                    request.UseBinary = true;

                    byte[] data = File.ReadAllBytes(files[i]);
                    request.ContentLength = data.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    // The response is requested only after the request stream is disposed, so the
                    // server has received the whole file before its status is read.
                    using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                    {
                        result = tr.GetTranslation("Uploaded") + ": " + ftpPaths[i] + " (" + response.StatusDescription.Trim() + ")";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing file or a server refusal, becomes one error
                    // line, and the loop goes on to the next file. Line breaks in the message are
                    // flattened so it fits one list row.
                    result = tr.GetTranslation("Error") + ": " + ftpPaths[i] + " - " + ex.Message.Replace("\r", "").Replace("\n", " ").Trim();
                }

                int done = i + 1;
                // Invoke blocks until the UI thread has run the delegate, so lines appear in
                // upload order.
                this.Invoke((MethodInvoker)delegate
                {
                    ResultsBox.Items.Add(result);
                    ProgressBar.Value = done;
                });
            }

            this.Invoke((MethodInvoker)delegate
            {
                // The designer leaves Close disabled, so the button becomes usable only after
                // every file has been attempted.
                CloseButton.Enabled = true;
                CloseButton.Focus();
            });
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UploadingToFtp_FormClosing(object sender, FormClosingEventArgs e)
        {
            BW.CancelAsync();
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
            this.ResultsBox = new System.Windows.Forms.ListBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.CloseButton = new System.Windows.Forms.Button();
            this.BW = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // ResultsBox
            // 
            this.ResultsBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsBox.FormattingEnabled = true;
            this.ResultsBox.HorizontalScrollbar = true;
            this.ResultsBox.IntegralHeight = false;
            this.ResultsBox.Location = new System.Drawing.Point(12, 12);
            this.ResultsBox.Name = "ResultsBox";
            this.ResultsBox.Size = new System.Drawing.Size(460, 150);
            this.ResultsBox.TabIndex = 0;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBar.Location = new System.Drawing.Point(12, 172);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(364, 23);
            this.ProgressBar.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Enabled = false;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Location = new System.Drawing.Point(382, 172);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(90, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // BW
            // 
            this.BW.WorkerSupportsCancellation = true;
            this.BW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BW_DoWork);
            // 
            // UploadingToFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 207);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.ResultsBox);
            this.MinimizeBox = false;
            this.Name = "UploadingToFtp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uploading RSS to ftp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadingToFtp_FormClosing);
            this.Shown += new System.EventHandler(this.UploadingToFtp_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
