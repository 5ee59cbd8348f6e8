/*
 * Watermarks a bitmap with an image loaded from a file. Each of the two overloads scales the
 * watermark, places it at one of nine anchor points on the main image, shifts it by pixel offsets
 * and draws it with its alpha scaled by an opacity percentage. The first overload sizes by a
 * percentage of the watermark's own width and keeps its aspect ratio; the second takes an exact
 * width and height. On success a new clone is returned and the caller's bitmap is not drawn on. An
 * empty or missing path, a size under 2 pixels, or any exception returns the input bitmap
 * unchanged.
 */
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace ConvertPowerpointToEXE4dots
{
    class WatermarkHelper
    {
        /// <summary>
        /// isize is a percentage of the watermark file's own width, and the height is derived from
        /// that width through the aspect ratio.
        /// </summary>
        public static Bitmap AddWatermark(Bitmap main_img, int position, int isize, int opacity, int xoffset, int yoffset, string filepath)
        {
            try
            {
                // The path checks come before the null check, so a null main_img with a bad path
                // is returned as-is, which is still null.
                if (filepath == string.Empty) return main_img;
                if (File.Exists(filepath) == false) return main_img;

                if (main_img == null) return null;

                System.Drawing.Image i2 = System.Drawing.Image.FromFile(filepath);

                // The width-to-height ratio of the watermark file is used below to derive the
                // scaled height from the scaled width.
                float ilratio = (float)i2.Width / i2.Height;

                int width = i2.Width;
                int height = i2.Height;

                // Example: a 400x200 watermark with isize 50 gives ratio 0.5 and width 200, and
                // since ilratio is 2, height becomes 100.
                float ratio = isize / 100.0f;
                width = (int)(ratio * width);
                height = (int)(width / ilratio);

                // A tiny main image, or a watermark scaled below 2 pixels (isize 0, for instance),
                // is skipped, and the loaded image is released before returning.
                if (main_img.Width < 2 || main_img.Height < 2 || width < 2 || height < 2)
                {
                    i2.Dispose();
                    return main_img;
                }
                // The Bitmap constructor resamples i2 to the target size, so the source can be
                // disposed right after, which releases the file that Image.FromFile holds open.
                Bitmap img2 = new Bitmap(i2, width, height);

                i2.Dispose();

                // A position outside 0..8 matches no case, so the watermark is anchored at (-1,-1)
                // before offsets.
                int x = -1;
                int y = -1;

                // Positions form a 3x3 grid read row by row: 0-2 top, 3-5 middle, 6-8 bottom, each
                // row left, center, right. Example for center: a 1000 wide image and a 200 wide
                // mark give x = 500 - 100 = 400.
                switch (position)
                {
                    case 0:
                        x = 0;
                        y = 0;
                        break;
                    case 1:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = 0;
                        break;
                    case 2:
                        x = main_img.Width - img2.Width;
                        y = 0;
                        break;
                    case 3:
                        x = 0;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 4:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 5:
                        x = main_img.Width - img2.Width;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 6:
                        x = 0;
                        y = main_img.Height - img2.Height;
                        break;
                    case 7:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = main_img.Height - img2.Height;
                        break;
                    case 8:
                        x = main_img.Width - img2.Width;
                        y = main_img.Height - img2.Height;
                        break;
                }

                // Offsets are applied after anchoring and can move the mark partly off the canvas,
                // where the drawing is clipped.
                x += xoffset;
                y += yoffset;

                // Example: opacity 50 gives 0.5, so every watermark pixel keeps half its alpha.
                float transparency = opacity / 100.0f;

                // The identity matrix leaves red, green and blue untouched, and only the alpha
                // diagonal entry is replaced by transparency.
                float[][] matrixItems ={ 
                                           new float[] {1, 0, 0, 0, 0},
                                           new float[] {0, 1, 0, 0, 0},
                                           new float[] {0, 0, 1, 0, 0},
                                           new float[] {0, 0, 0, transparency, 0},
                                           new float[] {0, 0, 0, 0, 1}};
                ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

                ImageAttributes imageAtt = new ImageAttributes();
                imageAtt.SetColorMatrix(colorMatrix,
              ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // DrawImage reads these three points as upper-left, upper-right and lower-left
                // corners, which here make an unrotated rectangle the watermark's size.
                Point[] destinationPoints = { 
                                        new Point(x,y),
                                        new Point(x + img2.Width,y),
                                        new Point(x,y + img2.Height)
                                      };

                // Drawing goes onto a clone, so the caller's bitmap stays unmodified and the
                // caller gets a separate image to own.
                Bitmap img3 = (Bitmap)(main_img).Clone();
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(img3);
                graphics.DrawImage(img2, destinationPoints, new System.Drawing.Rectangle(0, 0, img2.Width, img2.Height),
               GraphicsUnit.Pixel, imageAtt);
                graphics.Dispose();
                imageAtt.Dispose();

                img2.Dispose();
                return img3;
            }
            catch
            {
                // Every failure, whether a bad image file or a GDI+ error, falls back to the
                // unmodified input.
                return main_img;
            }
        }

        /// <summary>
        /// Same as the other overload, except the watermark is stretched to exactly width by height
        /// with no aspect ratio kept.
        /// </summary>
        public static Bitmap AddWatermark(Bitmap main_img, int position, int width, int height, int opacity, int xoffset, int yoffset, string filepath)
        {
            try
            {
                if (filepath == string.Empty) return main_img;
                if (File.Exists(filepath) == false) return main_img;

                if (main_img == null) return null;

                System.Drawing.Image i2 = System.Drawing.Image.FromFile(filepath);

                // Here width and height come straight from the caller, so values below 2 skip the
                // watermark.
                if (main_img.Width < 2 || main_img.Height < 2 || width < 2 || height < 2)
                {
                    i2.Dispose();
                    return main_img;
                }

                // Resampling to the exact size can distort the watermark when the requested
                // proportions differ from the file's.
                Bitmap img2 = new Bitmap(i2, width, height);

                i2.Dispose();

                int x = -1;
                int y = -1;

                // Same 3x3 anchor grid as the other overload, and an unknown position again leaves
                // (-1,-1).
                switch (position)
                {
                    case 0:
                        x = 0;
                        y = 0;
                        break;
                    case 1:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = 0;
                        break;
                    case 2:
                        x = main_img.Width - img2.Width;
                        y = 0;
                        break;
                    case 3:
                        x = 0;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 4:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 5:
                        x = main_img.Width - img2.Width;
                        y = main_img.Height / 2 - img2.Height / 2;
                        break;
                    case 6:
                        x = 0;
                        y = main_img.Height - img2.Height;
                        break;
                    case 7:
                        x = main_img.Width / 2 - img2.Width / 2;
                        y = main_img.Height - img2.Height;
                        break;
                    case 8:
                        x = main_img.Width - img2.Width;
                        y = main_img.Height - img2.Height;
                        break;
                }

                x += xoffset;
                y += yoffset;

                // Opacity is a percentage, so 100 keeps full alpha and 0 makes the mark invisible.
                float transparency = opacity / 100.0f;

                float[][] matrixItems ={ 
                                           new float[] {1, 0, 0, 0, 0},
                                           new float[] {0, 1, 0, 0, 0},
                                           new float[] {0, 0, 1, 0, 0},
                                           new float[] {0, 0, 0, transparency, 0},
                                           new float[] {0, 0, 0, 0, 1}};
                ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

                ImageAttributes imageAtt = new ImageAttributes();
                imageAtt.SetColorMatrix(colorMatrix,
              ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                Point[] destinationPoints = { 
                                        new Point(x,y),
                                        new Point(x + img2.Width,y),
                                        new Point(x,y + img2.Height)
                                      };

                // Cloning keeps the caller's bitmap untouched, as in the other overload.
                Bitmap img3 = (Bitmap)(main_img).Clone();
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(img3);
                graphics.DrawImage(img2, destinationPoints, new System.Drawing.Rectangle(0, 0, img2.Width, img2.Height),
               GraphicsUnit.Pixel, imageAtt);
                graphics.Dispose();
                imageAtt.Dispose();

                img2.Dispose();
                return img3;
            }
            catch
            {
                // Any exception returns the original bitmap unchanged.
                return main_img;
            }
        }
    }
}
