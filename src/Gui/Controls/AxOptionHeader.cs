/*
 * Provides a WinForms user control that reserves a 48-pixel band at its top for a header made of
 * an optional image and a description. When ShowHeader is true, DisplayRectangle is shifted down
 * and shortened by that band so laid-out children sit below it, and OnPaintBackground draws the
 * image and text inside it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Gui.Controls
{
    public class AxOptionHeader : UserControl
    {
        #region Constants

        /// <summary>
        /// Pixel height of the header band used by DisplayRectangle.
        /// </summary>
        private const int HEADER_HEIGHT = 48;
        #endregion

        #region Fields

        private Image m_image;
        private string m_description;
        private IContainer components;
        /// <summary>
        /// The header band is reserved and painted by default.
        /// </summary>
        private bool m_showHeader = true;
        #endregion

        public AxOptionHeader()
        {
            InitializeComponent();
        }

        #region Properties

        public bool ShowHeader
        {
            get { return m_showHeader; }
            set { m_showHeader = value; }
        }

        public Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                if (ShowHeader)
                {
                    Rectangle displayRectangle = base.DisplayRectangle;
                    // With the default 498x330 size, the base rectangle 0,0,498,330 becomes
                    // 0,48,498,282.
                    displayRectangle.Offset(0, HEADER_HEIGHT);
                    displayRectangle.Height -= HEADER_HEIGHT;

                    return displayRectangle;
                }

                return base.DisplayRectangle;
            }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
        #endregion

        #region Methods

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // The image is drawn at 4,4; the text starts 8 pixels past the image's width, or at x
            // 0 without an image, using a temporary font 1.2 times larger.
            if (ShowHeader)
            {
                //draw the image
                if (Image != null)
                    e.Graphics.DrawImageUnscaled(Image, 4, 4);

                //draw description
                if (!string.IsNullOrEmpty(this.Description))
                    using (Font font = new Font(Font.FontFamily, 1.2f * Font.Size))
                        TextRenderer.DrawText(e.Graphics, this.Description,
                            font,
                            new Point(Image != null ? Image.Width + 8 : 0, 8),
                            MetroColorScheme.Fore);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.Transparent;
            this.Name = "axOptionHeader";
            this.Size = new Size(498, 330);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
