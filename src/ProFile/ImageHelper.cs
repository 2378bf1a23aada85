using System.Drawing;

namespace Profile
{
    public static class ImageHelper
    {
        /// <summary>
        /// Returns a new Bitmap holding the given rectangle of an icon sheet.
        /// </summary>
        public static Bitmap getImageFromImageFile(Image image, int x, int y, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(image, new Rectangle(0, 0, width, height), x, y, width, height, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
