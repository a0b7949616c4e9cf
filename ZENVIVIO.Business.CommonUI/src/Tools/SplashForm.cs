using System.Drawing;
using System.Windows.Forms;
using Enterprise;

namespace ZENVIVIO.Business.CommonUI.Tools
{
    /// <summary>
    /// The borderless window shown while a program loads: the product banner and a line telling
    /// what is being loaded (Label).
    /// </summary>
    public class SplashForm : DevExpress.XtraEditors.XtraForm
    {
        private PictureBox pbBanner;
        private Label lblStatus;

        public SplashForm()
        {
            InitializeComponent();
        }

        public string Label
        {
            get { return lblStatus.Text; }
            set
            {
                lblStatus.Text = value;
                // Refresh repaints the label at once, so the new text shows even while loading
                // work keeps the message loop from running.
                lblStatus.Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.pbBanner = new PictureBox();
            this.lblStatus = new Label();
            this.SuspendLayout();

            this.pbBanner.Dock = DockStyle.Fill;
            this.pbBanner.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbBanner.Image = Brand.BrandedBanner;

            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 24;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            this.ClientSize = new Size(420, 160);
            this.Controls.Add(this.pbBanner);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Brand.ProductName;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
