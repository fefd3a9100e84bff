/*
 * Counts down 30 seconds before a shutdown, showing the seconds left in a label and a progress
 * bar, and closes with OK when the count reaches zero. Shutdown now also closes with OK, so the
 * caller gets the same result from both. Cancel or Esc closes with Cancel. Load starts a
 * one-second timer, each tick lowers secondsLeft and redraws, and FormClosed stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class ShutdownDialog : Form
    {
        private const int CountdownSeconds = 30;
        private int secondsLeft = CountdownSeconds;
        private string messageText;
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        private Label MessageLabel;
        private ProgressBar CountdownBar;
        private Button OkButton;
        private Button CancButton;
        private Timer CountdownTimer;

        public ShutdownDialog()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Shutdown...");
            // The translated text has to keep the {0} placeholder, which string.Format fills with
            // the seconds left.
            messageText = tr.GetTranslation("The computer will be shut down in {0} s.");
            OkButton.Text = tr.GetTranslation("Shutdown now");
            CancButton.Text = tr.GetTranslation("Cancel");
            // Drawn once here so the dialog opens showing 30 s and a full bar before the first
            // tick.
            ShowSecondsLeft();
        }

        private void ShowSecondsLeft()
        {
            MessageLabel.Text = string.Format(messageText, secondsLeft);
            // The bar's Maximum is CountdownSeconds and the count stops at 0, so the value stays
            // between 0 and 30. At 15 the bar is half full.
            CountdownBar.Value = secondsLeft;
        }

        private void ShutdownDialog_Load(object sender, EventArgs e)
        {
            CountdownTimer.Start();
        }

        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            secondsLeft--;
            ShowSecondsLeft();
            if (secondsLeft <= 0)
            {
                CountdownTimer.Stop();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void ShutdownDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            CountdownTimer.Stop();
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
            this.components = new System.ComponentModel.Container();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.CountdownBar = new System.Windows.Forms.ProgressBar();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.CountdownTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(286, 20);
            this.MessageLabel.TabIndex = 3;
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CountdownBar
            // 
            this.CountdownBar.Location = new System.Drawing.Point(12, 38);
            this.CountdownBar.Maximum = CountdownSeconds;
            this.CountdownBar.Name = "CountdownBar";
            this.CountdownBar.Size = new System.Drawing.Size(286, 16);
            this.CountdownBar.TabIndex = 2;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Location = new System.Drawing.Point(52, 66);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(100, 26);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "Shutdown now";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Location = new System.Drawing.Point(158, 66);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(100, 26);
            this.CancButton.TabIndex = 0;
            this.CancButton.Text = "Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // CountdownTimer
            // 
            this.CountdownTimer.Interval = 1000;
            this.CountdownTimer.Tick += new System.EventHandler(this.CountdownTimer_Tick);
            // 
            // ShutdownDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(310, 104);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CountdownBar);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShutdownDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shutdown...";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShutdownDialog_FormClosed);
            this.Load += new System.EventHandler(this.ShutdownDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
