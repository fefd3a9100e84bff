/*
 * Asks whether to retry. While RetryAttempt has not passed Options.Instance.MaximumGlobalRetries,
 * it answers Yes by itself after five seconds and counts down on the Yes button. Load starts the
 * timer and each tick lowers the count. At zero the tick calls the same handler as a click on Yes,
 * which stops the timer, raises RetryAttempt and closes with Yes. No closes with No and leaves the
 * counter alone. The caller fills MessageLabel and reads RetryAttempt back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class ReTryDialog : Form
    {
        /// <summary>
        /// With MaximumGlobalRetries at 2, attempts 1 and 2 count down and answer Yes by
        /// themselves. At attempt 3 the dialog waits for the user.
        /// </summary>
        public int RetryAttempt = 1;

        private const int CountdownSeconds = 5;
        private int secondsLeft;
        private string yesText;
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        public Label MessageLabel;
        private Button YesButton;
        private Button NoButton;
        private Timer CountdownTimer;

        public ReTryDialog()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Retry");
            yesText = tr.GetTranslation("Yes");
            YesButton.Text = yesText;
            NoButton.Text = tr.GetTranslation("No");
        }

        // Within the global retries it answers Yes by itself after a visible countdown
        private void ReTryDialog_Load(object sender, EventArgs e)
        {
            if (RetryAttempt <= Options.Instance.MaximumGlobalRetries)
            {
                secondsLeft = CountdownSeconds;
                YesButton.Text = yesText + " (" + secondsLeft + ")";
                CountdownTimer.Start();
            }
        }

        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            secondsLeft--;
            YesButton.Text = yesText + " (" + secondsLeft + ")";
            // The button shows (5) on load, then (4) down to (0) one second apart, so Yes comes
            // about five seconds after the dialog appears.
            if (secondsLeft <= 0)
                YesButton_Click(YesButton, EventArgs.Empty);
        }

        private void YesButton_Click(object sender, EventArgs e)
        {
            CountdownTimer.Stop();
            RetryAttempt++;
            this.DialogResult = DialogResult.Yes;
        }

        private void ReTryDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer when No or Esc closes the dialog, so no further tick runs after
            // closing.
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
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.CountdownTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(286, 44);
            this.MessageLabel.TabIndex = 2;
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YesButton
            // 
            this.YesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YesButton.Location = new System.Drawing.Point(52, 66);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(100, 26);
            this.YesButton.TabIndex = 0;
            this.YesButton.Text = "Yes";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.NoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoButton.Location = new System.Drawing.Point(158, 66);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(100, 26);
            this.NoButton.TabIndex = 1;
            this.NoButton.Text = "No";
            this.NoButton.UseVisualStyleBackColor = true;
            // 
            // CountdownTimer
            // 
            this.CountdownTimer.Interval = 1000;
            this.CountdownTimer.Tick += new System.EventHandler(this.CountdownTimer_Tick);
            // 
            // ReTryDialog
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NoButton;
            this.ClientSize = new System.Drawing.Size(310, 104);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReTryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Retry";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReTryDialog_FormClosed);
            this.Load += new System.EventHandler(this.ReTryDialog_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
