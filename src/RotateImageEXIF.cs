/*
 * Turns and mirrors an image so it appears upright, as its EXIF orientation tag asks. The first
 * byte of the tag selects a RotateFlipType from a lookup table, and the image is changed in place.
 * The tag is then reset to 1. Images without the tag, or with a value outside 1 to 8, come back
 * unchanged.
 */
using System.Drawing;
using System.Linq;

namespace ConvertPowerpointToEXE4dots
{
    class RotateImageEXIF
    {
        const int OrientationPropertyId = 0x0112;

        /// <summary>
        /// Turns and flips the image as its EXIF orientation (1 to 8) says, and marks it upright.
        /// </summary>
        public static Image RotateImageBasedOnExif(Image img)
        {
            if (!img.PropertyIdList.Contains(OrientationPropertyId))
                return img;

            System.Drawing.Imaging.PropertyItem item = img.GetPropertyItem(OrientationPropertyId);
            // The table is indexed by the orientation value itself, so slot 0 only pads. For
            // example, value 6 picks Rotate90FlipNone.
            RotateFlipType[] flips = { RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipX, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate180FlipX, RotateFlipType.Rotate90FlipX, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipX, RotateFlipType.Rotate270FlipNone };
            int orientation = item.Value[0];
            if (orientation < 1 || orientation > 8)
                return img;

            img.RotateFlip(flips[orientation]);
            // Resetting the value to 1 means a second call picks RotateNoneFlipNone and leaves the
            // pixels as they are.
            item.Value = new byte[] { 1, 0 };
            img.SetPropertyItem(item);
            return img;
        }
    }
}
