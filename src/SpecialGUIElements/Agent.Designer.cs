using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU {
	partial class Agent {
		/// <summary>
		/// Eine Liste aller verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Agent));
			this.AgentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CloseAgentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AgentProgressBar = new System.Windows.Forms.ProgressBar();
			this.AgentTotal = new System.Windows.Forms.Label();
			this.AgentCurrent = new System.Windows.Forms.Label();
			this.AgentContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// AgentContextMenu
			// 
			this.AgentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CloseAgentMenuItem});
			this.AgentContextMenu.Name = "AgentContextMenu";
			this.AgentContextMenu.Size = new System.Drawing.Size(153, 48);
			// 
			// CloseAgentMenuItem
			// 
			this.CloseAgentMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CloseAgentMenuItem.Image")));
			this.CloseAgentMenuItem.Name = "CloseAgentMenuItem";
			this.CloseAgentMenuItem.Size = new System.Drawing.Size(152, 22);
			this.CloseAgentMenuItem.Text = "Close Agent";
			this.CloseAgentMenuItem.Click += new System.EventHandler(this.CloseAgentMenuItem_Click);
			// 
			// AgentProgressBar
			// 
			this.AgentProgressBar.BackColor = System.Drawing.Color.DodgerBlue;
			this.AgentProgressBar.ForeColor = System.Drawing.Color.AliceBlue;
			this.AgentProgressBar.Location = new System.Drawing.Point(4, 39);
			this.AgentProgressBar.Margin = new System.Windows.Forms.Padding(4);
			this.AgentProgressBar.MarqueeAnimationSpeed = 50;
			this.AgentProgressBar.Name = "AgentProgressBar";
			this.AgentProgressBar.Size = new System.Drawing.Size(105, 12);
			this.AgentProgressBar.TabIndex = 3;
			this.AgentProgressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
			this.AgentProgressBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
			this.AgentProgressBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
			// 
			// AgentTotal
			// 
			this.AgentTotal.AutoSize = true;
			this.AgentTotal.BackColor = System.Drawing.Color.Transparent;
			this.AgentTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.AgentTotal.ForeColor = System.Drawing.Color.Black;
			this.AgentTotal.Location = new System.Drawing.Point(0, 21);
			this.AgentTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AgentTotal.Name = "AgentTotal";
			this.AgentTotal.Size = new System.Drawing.Size(56, 17);
			this.AgentTotal.TabIndex = 4;
			this.AgentTotal.Text = "Total: 0";
			this.AgentTotal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
			this.AgentTotal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
			this.AgentTotal.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
			this.AgentTotal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
			// 
			// AgentCurrent
			// 
			this.AgentCurrent.AutoSize = true;
			this.AgentCurrent.BackColor = System.Drawing.Color.Transparent;
			this.AgentCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.AgentCurrent.ForeColor = System.Drawing.Color.Black;
			this.AgentCurrent.Location = new System.Drawing.Point(0, 4);
			this.AgentCurrent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.AgentCurrent.Name = "AgentCurrent";
			this.AgentCurrent.Size = new System.Drawing.Size(71, 17);
			this.AgentCurrent.TabIndex = 5;
			this.AgentCurrent.Text = "Current: 0";
			this.AgentCurrent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
			this.AgentCurrent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
			this.AgentCurrent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
			this.AgentCurrent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
			// 
			// Agent
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.BackgroundImage = global::IIIU.Properties.Resources.LogoSmall;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(113, 55);
			this.ContextMenuStrip = this.AgentContextMenu;
			this.ControlBox = false;
			this.Controls.Add(this.AgentProgressBar);
			this.Controls.Add(this.AgentTotal);
			this.Controls.Add(this.AgentCurrent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(113, 55);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(113, 55);
			this.Name = "Agent";
			this.Opacity = 0.8D;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Agent";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Agent_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Agent_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Agent_DragEnter);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Agent_MouseUp);
			this.AgentContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ProgressBar AgentProgressBar;
		public System.Windows.Forms.Label AgentTotal;
		public System.Windows.Forms.Label AgentCurrent;
		private ContextMenuStrip AgentContextMenu;
		public ToolStripMenuItem CloseAgentMenuItem;
	}
}
