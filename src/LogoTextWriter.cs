using System.Drawing;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    class LogoTextWriter
    {
        /// <summary>
        /// Draws the text in the LogoFont and LogoFontColor settings. Positions 0 to 8 run left to
        /// right, top to bottom, as WatermarkHelper places its image; the offsets are added after.
        /// </summary>
        public static Image AddLogoText(Image img, string text, int position, int offsetX, int offsetY)
        {
            Bitmap bmp = new Bitmap(img);
            using (Graphics g = Graphics.FromImage(bmp))
            using (SolidBrush brush = new SolidBrush(Settings.Default.LogoFontColor))
            {
                SizeF size = g.MeasureString(text, Settings.Default.LogoFont);
                float x = (position % 3) * (bmp.Width - size.Width) / 2 + offsetX;
                float y = (position / 3) * (bmp.Height - size.Height) / 2 + offsetY;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.DrawString(text, Settings.Default.LogoFont, brush, x, y);
            }
            img.Dispose();
            return bmp;
        }
    }
}
