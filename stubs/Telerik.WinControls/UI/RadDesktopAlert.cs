// Stand-in for the controls library (Telerik.WinControls.UI): the desktop alert. Plain WinForms
// underneath: a small borderless window at the bottom right of the screen with its caption and content.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDesktopAlert : Component
    {
        private Form popup;
        private Label captionLabel;
        private Label contentLabel;

        public string CaptionText { get; set; }
        public string ContentText { get; set; }

        /// <summary>The alert's window.</summary>
        public Form Popup
        {
            get
            {
                if (this.popup == null)
                {
                    this.popup = new Form();
                    this.popup.FormBorderStyle = FormBorderStyle.None;
                    this.popup.ShowInTaskbar = false;
                    this.popup.TopMost = true;
                    this.popup.StartPosition = FormStartPosition.Manual;
                    this.popup.Size = new Size(320, 90);
                    this.popup.BackColor = Color.LightSteelBlue;
                    Rectangle area = Screen.PrimaryScreen.WorkingArea;
                    this.popup.Location = new Point(area.Right - this.popup.Width - 8, area.Bottom - this.popup.Height - 8);
                    this.contentLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };
                    this.captionLabel = new Label { Dock = DockStyle.Top, Height = 24, Padding = new Padding(6, 6, 6, 0) };
                    this.captionLabel.Font = new Font(this.captionLabel.Font, FontStyle.Bold);
                    this.popup.Controls.Add(this.contentLabel);
                    this.popup.Controls.Add(this.captionLabel);
                }

                return this.popup;
            }
        }

        public void Show()
        {
            Form window = this.Popup;
            this.captionLabel.Text = this.CaptionText;
            this.contentLabel.Text = this.ContentText;
            window.Text = this.CaptionText;
            window.Show();
        }

        public void Hide()
        {
            if (this.popup != null)
            {
                this.popup.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.popup != null)
            {
                this.popup.Dispose();
                this.popup = null;
            }

            base.Dispose(disposing);
        }
    }
}
