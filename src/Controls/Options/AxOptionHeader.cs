/*
 * Draws an optional header band with an image and description at the top of an options panel, and
 * reserves that band's height. It does this by shrinking DisplayRectangle, which the layout engine
 * uses to place docked and anchored child controls below it. The property setters only store
 * values; new values appear on the next paint or layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelsaRen.Common.Metro;

namespace SelsaRen.Clean.Controls.Options
{
    public partial class AxOptionHeader : UserControl
    {
        //private constants

        private const int HEADER_HEIGHT = 48;

        //private

        private Image m_image;
        private string m_description;
        private bool m_showHeader = true;

        //public

        public AxOptionHeader()
        {
            InitializeComponent();
        }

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

        public string Description    
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// With the header shown, the client area loses its top 48 pixels. For example, a 498×330
        /// control reports a 498×282 area starting at y = 48.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                if (ShowHeader)
                {
                    Rectangle rect = base.DisplayRectangle;
                    rect.Offset(0, HEADER_HEIGHT);
                    rect.Height -= HEADER_HEIGHT;
                    return rect;
                }
                else
                    return base.DisplayRectangle;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Runs first so the header is drawn over the normal background rather than being
            // erased by it.
            base.OnPaintBackground(e);

            if (ShowHeader)
            {
                if (Image != null)
                {
                    e.Graphics.DrawImageUnscaled(Image, 4, 4);
                }

                if (!string.IsNullOrEmpty(Description))
                {
                    // The font keeps the control's family at 1.2 times its size and regular style;
                    // for example, 8.25 pt becomes 9.9 pt.
                    using (Font boldFont = new Font(Font.FontFamily, 1.2f * Font.Size))
                    {
                        // Text starts 4 pixels to the right of the image (a 32-pixel-wide image
                        // puts it at x = 40), or at x = 4 when there is no image.
                        TextRenderer.DrawText(e.Graphics, Description, boldFont, new Point(Image != null ? Image.Width + 8 : 4, 8), MetroColorScheme.Fore);
                    }
                } 
            }
        }
    }
}
