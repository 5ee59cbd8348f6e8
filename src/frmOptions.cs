/*
 * Lets the user edit the output filename pattern. On load the dialog copies the main window's EXE
 * filename box into its own text box. OK writes the edited text back to that box and to the saved
 * EXEFilename setting. A static helper also saves an image in the format its path's extension
 * names.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            txtPattern.Text = frmMain.Instance.txtEXEFilename.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmMain.Instance.txtEXEFilename.Text = txtPattern.Text;
            Settings.Default.EXEFilename = txtPattern.Text;
        }

        /// <summary>
        /// Saves the image in the format that the path's extension names, PNG by default.
        /// </summary>
        public static void SaveImageForRotateEXIF(string filepath, Image img)
        {
            // PNG stays the format for any extension not listed below, including none. For
            // example, "Slide.JPG" lowercases to ".jpg" and saves as JPEG, while ".png" and
            // ".webp" both fall through to PNG.
            ImageFormat format = ImageFormat.Png;
            switch (Path.GetExtension(filepath).ToLower())
            {
                case ".jpg":
                case ".jpeg":
                    format = ImageFormat.Jpeg;
                    break;
                case ".bmp":
                    format = ImageFormat.Bmp;
                    break;
                case ".gif":
                    format = ImageFormat.Gif;
                    break;
                case ".tif":
                case ".tiff":
                    format = ImageFormat.Tiff;
                    break;
            }
            img.Save(filepath, format);
        }
    }
}
