/*
 * Tests the image, checksum and encryption helpers one at a time: each test builds small bitmaps
 * or files in a fresh temp folder, runs one helper and checks pixels, sizes, formats or bytes.
 * Settings.Default is shared by every test in the process, so the checksum test sets
 * PreventModification back to false when it is done.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using ConvertPowerpointToEXE4dots.Properties;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class HelperTests
    {
        static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(color);
            return bmp;
        }

        [Fact]
        public void ConvolutionAveragesInsideAndKeepsTheBorder()
        {
            Bitmap b = Filled(3, 3, Color.FromArgb(90, 0, 0));
            b.SetPixel(0, 0, Color.FromArgb(0, 0, 0));
            // All nine weights are 1 and Factor is 9, so the centre becomes the plain mean of its
            // neighbourhood: eight pixels of red 90 and the zero corner give (8 × 90 + 0) / 9 =
            // 80.
            ConvolutionMatrix m = new ConvolutionMatrix(3) { Factor = 9, Offset = 0 };
            m.SetAll(1);

            Bitmap result = ConvolutionHelper.Convolution3x3(b, m);

            Assert.Equal(80, result.GetPixel(1, 1).R);
            // The corner lacks a full 3×3 neighbourhood and keeps its 0, so border pixels keep
            // their value.
            Assert.Equal(0, result.GetPixel(0, 0).R);
        }

        [Fact]
        public void WatermarksLandAtTheirPositionWithTheirOpacity()
        {
            string mark = Path.Combine(NewFolder(), "mark.png");
            Filled(10, 10, Color.Red).Save(mark);
            Bitmap slide = Filled(40, 30, Color.White);

            // The 10×10 red mark on the 40×30 slide covers (38,28) but not (34,24), so it sits in
            // the lower right corner, and its exact red shows it is drawn at full opacity.
            Bitmap bySize = WatermarkHelper.AddWatermark(slide, 8, 50, 100, 0, 0, mark);
            Assert.Equal(Color.Red.ToArgb(), bySize.GetPixel(38, 28).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bySize.GetPixel(34, 24).ToArgb());

            Bitmap bySides = WatermarkHelper.AddWatermark(slide, 4, 10, 6, 0, 0, 0, mark);
            Assert.Equal(Color.White.ToArgb(), bySides.GetPixel(20, 15).ToArgb());
            // A mark file that does not exist gives back the same Bitmap instance, not a copy.
            Assert.Same(slide, WatermarkHelper.AddWatermark(slide, 0, 10, 6, 100, 0, 0, mark + ".missing"));
        }

        [Fact]
        public void LogoTextLandsAtItsPosition()
        {
            Settings.Default.LogoFont = new Font(FontFamily.GenericSansSerif, 10);
            Settings.Default.LogoFontColor = Color.Black;
            Bitmap result = (Bitmap)LogoTextWriter.AddLogoText(Filled(200, 100, Color.White), "WWW", 8, 0, 0);

            // True when any pixel of the 100×50 block starting at (x0, y0) has red below 128; the
            // two calls probe the lower right and upper left quarters.
            Func<int, int, bool> inked = (x0, y0) => Enumerable.Range(x0, 100).Any(x => Enumerable.Range(y0, 50).Any(y => result.GetPixel(x, y).R < 128));
            Assert.True(inked(100, 50));
            Assert.False(inked(0, 0));
        }

        [Fact]
        public void ExifOrientationTurnsTheImage()
        {
            MemoryStream jpeg = new MemoryStream();
            Filled(4, 2, Color.White).Save(jpeg, ImageFormat.Jpeg);
            // An APP1 segment whose one IFD entry says: orientation 6, turned 90 degrees.
            byte[] exif = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0, 0 };
            byte[] bytes = jpeg.ToArray();
            string path = Path.Combine(NewFolder(), "photo.jpg");
            // The APP1 segment is spliced in right after the JPEG's two-byte start-of-image
            // marker.
            File.WriteAllBytes(path, bytes.Take(2).Concat(exif).Concat(bytes.Skip(2)).ToArray());
            Image img = Image.FromFile(path);

            Image turned = RotateImageEXIF.RotateImageBasedOnExif(img);

            Assert.Equal(new Size(2, 4), turned.Size);
        }

        [Fact]
        public void ImagesAreSavedInTheFormatOfTheirExtension()
        {
            string path = Path.Combine(NewFolder(), "slide.tmp.jpg");
            // Only the last extension, .jpg, decides the format, not the .tmp before it.
            frmOptions.SaveImageForRotateEXIF(path, Filled(4, 4, Color.Blue));
            using (Image saved = Image.FromFile(path))
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
        }

        [Fact]
        public void ChecksumIsAppendedEncryptedAfterTheMarkerOnlyWhenAsked()
        {
            string folder = NewFolder(), plain = Path.Combine(folder, "plain.exe"), guarded = Path.Combine(folder, "guarded.exe");
            byte[] content = { 1, 2, 3, 4, 5 };
            File.WriteAllBytes(plain, content);
            File.WriteAllBytes(guarded, content);

            Settings.Default.PreventModification = false;
            CRCChecker.WriteCRC(plain);
            Settings.Default.PreventModification = true;
            CRCChecker.WriteCRC(guarded);
            Settings.Default.PreventModification = false;

            // Without the flag, the only thing added after the content is three bytes of 124, the
            // character '|'.
            Assert.Equal(content.Concat(new byte[] { 124, 124, 124 }), File.ReadAllBytes(plain));
            // Skipping 5 content bytes and 3 marker bytes leaves the encrypted checksum, which
            // must decrypt to the CRC-32 of the content.
            byte[] tail = File.ReadAllBytes(guarded).Skip(8).ToArray();
            Assert.Equal(new FileCRC32().ComputeHash(content), EncryptHelper.DecryptBytes(tail, "ENCRYPTION_KEY_PLACEHOLDER"));
        }

        [Fact]
        public void Crc32AndEncryptionKeepTheirContracts()
        {
            // The standard CRC-32 check value for "123456789", 0xCBF43926, comes back most
            // significant byte first.
            Assert.Equal(new byte[] { 0xCB, 0xF4, 0x39, 0x26 }, new FileCRC32().ComputeHash(System.Text.Encoding.ASCII.GetBytes("123456789")));

            string secret = EncryptHelper.EncryptString("pass word", "key one");
            // The same text and key encrypt differently each time, yet still decrypt back; a wrong
            // key must throw rather than give other text.
            Assert.NotEqual(secret, EncryptHelper.EncryptString("pass word", "key one"));
            Assert.Equal("pass word", EncryptHelper.DecryptString(secret, "key one"));
            Assert.ThrowsAny<Exception>(() => EncryptHelper.DecryptString(secret, "key two"));
        }
    }
}
