/*
 * Collects one field name and one field value, which the caller reads from the public FieldNameBox
 * and FieldValueBox after ShowDialog. Enter maps to Ok and Escape to Cancel through AcceptButton
 * and CancelButton. The form does no checking, so empty text is passed on as it is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class AddFormValue : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        public TextBox FieldNameBox;
        public TextBox FieldValueBox;
        private Button OkButton;
        private Button CancButton;

        public AddFormValue()
        {
            InitializeComponent();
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
            this.FieldNameBox = new System.Windows.Forms.TextBox();
            this.FieldValueBox = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "Field name:";
            // 
            // FieldNameBox
            // 
            this.FieldNameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FieldNameBox.Location = new System.Drawing.Point(12, 25);
            this.FieldNameBox.Name = "FieldNameBox";
            this.FieldNameBox.Size = new System.Drawing.Size(360, 20);
            this.FieldNameBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Field value:";
            // 
            // FieldValueBox
            // 
            this.FieldValueBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FieldValueBox.Location = new System.Drawing.Point(12, 69);
            this.FieldValueBox.Name = "FieldValueBox";
            this.FieldValueBox.Size = new System.Drawing.Size(360, 20);
            this.FieldValueBox.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(183, 101);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(282, 101);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 3;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // AddFormValue
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(384, 136);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.FieldValueBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FieldNameBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddFormValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add new form value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
