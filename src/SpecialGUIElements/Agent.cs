/*
 * A small borderless window, kept on top by its designer settings, that accepts dropped files, can
 * be dragged by the mouse anywhere on its surface, and toggles the main window on double-click.
 * The constructor stores the newest instance in a static field and translates its texts unless the
 * language is "Internal". Dropped files leave through the AddFiles event. The position is restored
 * from Options on load and saved after each left-button drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IIIU {
	public partial class Agent : Form {

		public Agent() {
			InitializeComponent();
			myAgent = this;

			string CurrentLanguage = Options.Instance.CurrentLanguage;
			tr = new Translator(CurrentLanguage, "Agent");
			if (CurrentLanguage != "Internal") {
				Translate(CurrentLanguage);
			}
		}

		Translator tr;

		public static Agent myAgent;

		public int Xofset;
		public int Yofset;
		public bool MouseIsDown = false;

		public string t_Done = "Done: ";
		public string t_Total = "Total: ";

		public delegate void delAddFiles(object sender, DragEventArgs e);
		public event delAddFiles AddFiles;

		private void CloseAgentMenuItem_Click(object sender, EventArgs e) {
			Close();
			MainWindow.myMainWindow.AgentMenuItem.Enabled = true;
			MainWindow.myMainWindow.AgentActive = false;
		}

		private void Agent_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				if (e.Data.GetData(DataFormats.FileDrop) is string[]) {
					// Only a string array of paths gets the copy cursor; any other payload is
					// refused.
					e.Effect = DragDropEffects.Copy;
				} else {
					e.Effect = DragDropEffects.None;
				}
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		private void Agent_DragDrop(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				AddFiles(sender, e);
			}
		}

		private void Agent_MouseMove(object sender, MouseEventArgs e) {
			if (MouseIsDown) {
				Location = new Point(MousePosition.X - Xofset, MousePosition.Y - Yofset);
			}
		}

		private void Agent_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				// Keeps the cursor's offset inside the window: for example, a cursor at X 300 over
				// a window at X 250 gives 50, so MouseMove places the window at cursor minus 50
				// instead of jumping.
				Xofset = MousePosition.X - Location.X;
				Yofset = MousePosition.Y - Location.Y;
				MouseIsDown = true;
			}
		}

		private void Agent_MouseUp(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				MouseIsDown = false;

				// Saving only on release stores one final position per drag for Agent_Load to
				// reuse.
				Options.Instance.AgentX = Location.X;
				Options.Instance.AgentY = Location.Y;
			}
		}

		private void Agent_Load(object sender, EventArgs e) {
			Location = new Point(Options.Instance.AgentX, Options.Instance.AgentY);
		}

		private void Agent_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				// Showing the main window also puts it back in the taskbar.
				if (MainWindow.myMainWindow.Visible == false) {
					MainWindow.myMainWindow.Show();
					MainWindow.myMainWindow.ShowInTaskbar = true;
				} else {
					MainWindow.myMainWindow.Hide();
				}
			}
		}

		private void Translate(string Language) {
			t_Done = tr.GetTranslation("Done: ");
			t_Total = tr.GetTranslation("Total: ");

			CloseAgentMenuItem.Text = tr.GetTranslation("Close Agent");
		}

	}
}
