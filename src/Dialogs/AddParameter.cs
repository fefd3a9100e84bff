/*
 * Collects a parameter's name, description, value list, default value and control type through
 * public controls that the caller reads after ShowDialog. No AcceptButton is set, so Enter adds
 * new lines in the multiline ValuesBox and does not close the dialog. Only the Ok button confirms;
 * Escape cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU
{
    public class AddParameter : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public TextBox NameBox;
        public TextBox DescriptionBox;
        public TextBox ValuesBox;
        public TextBox DefaultValueBox;
        public ComboBox TypeBox;
        private Button OkButton;
        private Button CancButton;

        public AddParameter()
        {
            InitializeComponent();
            // Starts TypeBox on its first item, "Text box", rather than with no selection (index
            // -1). The DropDownList style then lets the user change the choice but not clear it.
            TypeBox.SelectedIndex = 0;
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
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.DescriptionBox = new System.Windows.Forms.TextBox();
            this.ValuesBox = new System.Windows.Forms.TextBox();
            this.DefaultValueBox = new System.Windows.Forms.TextBox();
            this.TypeBox = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 99;
            this.label1.Text = "Name:";
            // 
            // NameBox
            // 
            this.NameBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NameBox.Location = new System.Drawing.Point(12, 25);
            this.NameBox.Name = "NameBox";
            this.NameBox.Size = new System.Drawing.Size(360, 20);
            this.NameBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Description:";
            // 
            // DescriptionBox
            // 
            this.DescriptionBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DescriptionBox.Location = new System.Drawing.Point(12, 69);
            this.DescriptionBox.Name = "DescriptionBox";
            this.DescriptionBox.Size = new System.Drawing.Size(360, 20);
            this.DescriptionBox.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "Values (one a line):";
            // 
            // ValuesBox
            // 
            this.ValuesBox.AcceptsReturn = true;
            this.ValuesBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ValuesBox.Location = new System.Drawing.Point(12, 113);
            this.ValuesBox.Multiline = true;
            this.ValuesBox.Name = "ValuesBox";
            this.ValuesBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ValuesBox.Size = new System.Drawing.Size(360, 100);
            this.ValuesBox.TabIndex = 2;
            this.ValuesBox.WordWrap = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 99;
            this.label4.Text = "Default value:";
            // 
            // DefaultValueBox
            // 
            this.DefaultValueBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DefaultValueBox.Location = new System.Drawing.Point(12, 237);
            this.DefaultValueBox.Name = "DefaultValueBox";
            this.DefaultValueBox.Size = new System.Drawing.Size(360, 20);
            this.DefaultValueBox.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 99;
            this.label5.Text = "Type:";
            // 
            // TypeBox
            // 
            this.TypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TypeBox.FormattingEnabled = true;
            this.TypeBox.Items.AddRange(new object[] {
            "Text box",
            "Check box",
            "List of values"});
            this.TypeBox.Location = new System.Drawing.Point(12, 281);
            this.TypeBox.Name = "TypeBox";
            this.TypeBox.Size = new System.Drawing.Size(360, 21);
            this.TypeBox.TabIndex = 4;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OkButton.Image = global::IIIU.Properties.Resources.ok;
            this.OkButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OkButton.Location = new System.Drawing.Point(183, 314);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(93, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "   Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CancButton
            // 
            this.CancButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancButton.Image = global::IIIU.Properties.Resources.Delete;
            this.CancButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancButton.Location = new System.Drawing.Point(282, 314);
            this.CancButton.Name = "CancButton";
            this.CancButton.Size = new System.Drawing.Size(90, 23);
            this.CancButton.TabIndex = 6;
            this.CancButton.Text = "      Cancel";
            this.CancButton.UseVisualStyleBackColor = true;
            // 
            // AddParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancButton;
            this.ClientSize = new System.Drawing.Size(384, 349);
            this.Controls.Add(this.CancButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.TypeBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.DefaultValueBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ValuesBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DescriptionBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddParameter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add new parameter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
