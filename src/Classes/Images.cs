using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// The program's 16x16 icons, one per Png16 value; ImageList16 holds them at index (int)Png16.
    /// The art is not part of the sources, so every icon is a blank placeholder.
    /// </summary>
    public sealed class Images
    {
        private static Images s_instance;
        private readonly Image[] m_images16;
        private readonly ImageList m_imageList16;

        private Images()
        {
            int count = 0;
            foreach (Png16 png in Enum.GetValues(typeof(Png16)))
                count = Math.Max(count, (int)png + 1);

            m_images16 = new Image[count];
            m_imageList16 = new ImageList();
            m_imageList16.ColorDepth = ColorDepth.Depth32Bit;
            m_imageList16.ImageSize = new Size(16, 16);
            for (int i = 0; i < count; i++)
            {
                m_images16[i] = new Bitmap(16, 16);
                m_imageList16.Images.Add(m_images16[i]);
            }
        }

        public static Images Instance
        {
            get
            {
                if (s_instance == null)
                    s_instance = new Images();
                return s_instance;
            }
        }

        public Image this[Png16 image]
        {
            get { return m_images16[(int)image]; }
        }

        public ImageList ImageList16
        {
            get { return m_imageList16; }
        }

        /// <summary>
        /// Index in ImageList16 of an image taken from the indexer; -1 for any other image.
        /// </summary>
        internal int IndexOf(Image image)
        {
            return Array.IndexOf(m_images16, image);
        }
    }
}
