/*
 * Collects a timer setting: whether to start or cancel the upload, and after how many hours (0 to
 * 99) and minutes (0 to 59). The choice comes back as the DialogResult: OK to apply, Abort to
 * reset the timer and Cancel to leave it unchanged. The caller reads the public radio buttons and
 * number boxes. The dialog opens set to Start upload after 30 minutes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class TimerSettings : Form
    {
        private Translator tr;

        private System.ComponentModel.IContainer components = null;
        public RadioButton StartUploadRB;
        public RadioButton CancelUploadRB;
        public NumericUpDown TimerHour;
        public NumericUpDown TimerMinutes;
        private Label HoursLabel;
        private Label MinutesLabel;
        private Button OkButton;
        private Button ResetButton;
        private Button CancButton;

        public TimerSettings()
        {
            InitializeComponent();
            tr = new Translator(Options.Instance.CurrentLanguage, "Main Window");
            this.Text = tr.GetTranslation("Timer");
            StartUploadRB.Text = tr.GetTranslation("Start upload after");
            CancelUploadRB.Text = tr.GetTranslation("Cancel upload after");
            HoursLabel.Text = tr.GetTranslation("hours");
            MinutesLabel.Text = tr.GetTranslation("minutes");
            OkButton.Text = tr.GetTranslation("Ok");
            ResetButton.Text = tr.GetTranslation("Reset timer");
            CancButton.Text = tr.GetTranslation("Cancel");
        }

        // A timer needs a time above zero
        private void Time_ValueChanged(object sender, EventArgs e)
        {
            // Neither box sets a minimum, so both stay at 0 or above and the sum is zero only when
            // both are. 0 h 0 min disables OK, and 0 h 1 min enables it.
            OkButton.Enabled = TimerHour.Value + TimerMinutes.Value > 0;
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
            this.StartUploadRB = new System.Windows.Forms.RadioButton();
            this.CancelUploadRB = new System.Windows.Forms.RadioButton();
            this.TimerHour = new System.Windows.Forms.NumericUpDown();
            this.TimerMinutes = new System.Windows.Forms.NumericUpDown();
            this.HoursLabel = new System.Windows.Forms.Label();
            this.MinutesLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.TimerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // StartUploadRB
            // 
            this.StartUploadRB.Checked = true;
            this.StartUploadRB.Location = new System.Drawing.Point(12, 12);
            this.StartUploadRB.Name = "StartUploadRB";
            this.StartUploadRB.Size = new System.Drawing.Size(280, 20);
            this.StartUploadRB.TabIndex = 0;
            this.StartUploadRB.TabStop = true;
            this.StartUploadRB.Text = "Start upload after";
            this.StartUploadRB.UseVisualStyleBackColor = true;
            // 
            // CancelUploadRB
            // 
            this.CancelUploadRB.Location = new System.Drawing.Point(12, 36);
            this.CancelUploadRB.Name = "CancelUploadRB";
            this.CancelUploadRB.Size = new System.Drawing.Size(280, 20);
            this.CancelUploadRB.TabIndex = 1;
            this.CancelUploadRB.Text = "Cancel upload after";
            this.CancelUploadRB.UseVisualStyleBackColor = true;
            // 
            // TimerHour
            // 
            this.TimerHour.Location = new System.Drawing.Point(12, 66);
            this.TimerHour.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.TimerHour.Name = "TimerHour";
            this.TimerHour.Size = new System.Drawing.Size(50, 20);
            this.TimerHour.TabIndex = 2;
            this.TimerHour.ValueChanged += new System.EventHandler(this.Time_ValueChanged);
            // 
            // HoursLabel
            // 
            this.HoursLabel.Location = new System.Drawing.Point(66, 68);
            this.HoursLabel.Name = "HoursLabel";
            this.HoursLabel.Size = new System.Drawing.Size(76, 18);
            this.HoursLabel.TabIndex = 7;
            this.HoursLabel.Text = "hours";
            // 
            // TimerMinutes
            // 
            this.TimerMinutes.Location = new System.Drawing.Point(152, 66);
            this.TimerMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.TimerMinutes.Name = "TimerMinutes";
            this.TimerMinutes.Size = new System.Drawing.Size(50, 20);
            this.TimerMinutes.TabIndex = 3;
            this.TimerMinutes.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.TimerMinutes.ValueChanged += new System.EventHandler(this.Time_ValueChanged);
            // 
            // MinutesLabel
            // 
            this.MinutesLabel.Location = new System.Drawing.Point(206, 68);
            this.MinutesLabel.Name = "MinutesLabel";
            this.MinutesLabel.Size = new System.Drawing.Size(86, 18);
            this.MinutesLabel.TabIndex = 8;
            this.MinutesLabel.Text = "minutes";
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Location = new System.Drawing.Point(12, 100);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(90, 26);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // ResetButton
            // 
            this.ResetButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.ResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResetButton.Location = new System.Drawing.Point(107, 100);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(90, 26);
            this.ResetButton.TabIndex = 5;
            this.ResetButton.Text = "Reset timer";
            this.ResetButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Location = new System.Drawing.Point(202, 100);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 26);
            this.CancButton.TabIndex = 6;
            this.CancButton.Text = "Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // TimerSettings
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(304, 138);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.MinutesLabel);
            this.Controls.Add(this.TimerMinutes);
            this.Controls.Add(this.HoursLabel);
            this.Controls.Add(this.TimerHour);
            this.Controls.Add(this.CancelUploadRB);
            this.Controls.Add(this.StartUploadRB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::IIIU.Properties.Resources.MainIco;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timer";
            ((System.ComponentModel.ISupportInitialize)(this.TimerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimerMinutes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
