/*
 * Builds a borderless, topmost window that shows up to five images from the given file paths side
 * by side near a screen point. Each readable file is copied into an in-memory bitmap and laid out
 * left to right, shrunk to fit within 150 pixels on each side. The window is sized to the strip
 * and kept inside the working area of the screen that holds the point. If no image loads, a "No
 * images" label fills the default 100 by 30 client area. The form owns the copied bitmaps and
 * disposes them together with itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IIIU
{
    // Shown while the mouse button is held on a set's preview icon in UploadedLinks,
    // which closes it through Application.OpenForms["FloatingPreviews"].
    public class FloatingPreviews : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label NoImagesLabel;
        private List<Image> images = new List<Image>();
        private const int PreviewSize = 150;
        private const int Gap = 4;

        public FloatingPreviews(string[] paths, int x, int y)
        {
            InitializeComponent();

            if (paths != null)
            {
                foreach (string path in paths)
                {
                    // Caps the strip at five images; any paths after that are ignored.
                    if (images.Count == 5)
                        break;
                    // Blank and missing paths are skipped without notice.
                    if (String.IsNullOrEmpty(path) || !File.Exists(path))
                        continue;
                    try
                    {
                        // read the bytes first so the file is not locked while the preview is shown
                        using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
                        using (Image img = Image.FromStream(ms))
                        {
                            // Copying into a new Bitmap makes the image independent of the stream
                            // that the using blocks close. A file that is not a valid image
                            // throws, and the empty catch skips it.
                            images.Add(new Bitmap(img));
                        }
                    }
                    catch
                    { }
                }
            }

            int left = Gap, height = 0;
            foreach (Image img in images)
            {
                // Only shrinks and never enlarges. A 600x300 image gets min(1, 0.25, 0.5) = 0.25
                // and shows at 150x75, while a 100x80 image keeps a scale of 1.
                double scale = Math.Min(1.0, Math.Min((double)PreviewSize / img.Width, (double)PreviewSize / img.Height));
                PictureBox pb = new PictureBox();
                pb.Location = new Point(left, Gap);
                // Max(1, …) stops a very thin image from truncating to zero width or height.
                pb.Size = new Size(Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)));
                pb.SizeMode = PictureBoxSizeMode.Zoom;
                pb.Image = img;
                this.Controls.Add(pb);
                left += pb.Width + Gap;
                height = Math.Max(height, pb.Height);
            }

            if (images.Count != 0)
            {
                NoImagesLabel.Visible = false;
                // left already includes the trailing gap. For two 150x75 images, left goes 4 → 158
                // → 312, so the client area becomes 312 by 83.
                this.ClientSize = new Size(left, height + 2 * Gap);
            }

            Rectangle area = Screen.FromPoint(new Point(x, y)).WorkingArea;
            // Puts the window 16 pixels right of and below the point. It is shifted left or up if
            // it would overflow the working area, but never past the area's left or top edge.
            int fx = Math.Max(area.Left, Math.Min(x + 16, area.Right - this.Width));
            int fy = Math.Max(area.Top, Math.Min(y + 16, area.Bottom - this.Height));
            this.Location = new Point(fx, fy);
        }

        /// <summary>
        /// The window appears without being activated, so the form that opened it stays active.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // The bitmaps were created by this form, so they are released here along with it.
                foreach (Image img in images)
                    img.Dispose();
                images.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NoImagesLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NoImagesLabel
            // 
            this.NoImagesLabel.BackColor = System.Drawing.SystemColors.Window;
            this.NoImagesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NoImagesLabel.Name = "NoImagesLabel";
            this.NoImagesLabel.TabIndex = 0;
            this.NoImagesLabel.Text = "No images";
            this.NoImagesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FloatingPreviews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(100, 30);
            this.Controls.Add(this.NoImagesLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FloatingPreviews";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Text = "FloatingPreviews";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
