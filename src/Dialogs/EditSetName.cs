/*
 * Prompts for a set name, which the caller reads from the public SetNameBox after ShowDialog.
 * Enter and Escape map to Ok and Cancel. The title, label and button texts are translated from the
 * "Uploaded Links" section of the current language.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class EditSetName : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public TextBox SetNameBox;
        private Button OkButton;
        private Button CancButton;

        public EditSetName()
        {
            InitializeComponent();
            Translator tr = new Translator(Options.Instance.CurrentLanguage, "Uploaded Links");
            // The texts set by the designer serve as translation keys, so this must run after
            // InitializeComponent. Renaming a designer text changes the key that is looked up.
            this.Text = tr.GetTranslation(this.Text);
            label1.Text = tr.GetTranslation(label1.Text);
            // The leading spaces keep the translated text clear of the icon aligned at the
            // button's left edge, matching the designer's padding.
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
            this.SetNameBox = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 99;
            this.label1.Text = "Set name:";
            // 
            // SetNameBox
            // 
            this.SetNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SetNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SetNameBox.Location = new System.Drawing.Point(12, 26);
            this.SetNameBox.Name = "SetNameBox";
            this.SetNameBox.Size = new System.Drawing.Size(360, 23);
            this.SetNameBox.TabIndex = 0;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(183, 61);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(282, 61);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 2;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // EditSetName
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(384, 96);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SetNameBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSetName";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit set name";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
