/*
 * Drives the main window's option controls through their private names and handlers, and checks
 * the previews, stored Settings and control states they produce. Each test opens its own window
 * and closes it at the end; the first test resets settings so that earlier tests cannot alter the
 * previews.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;
using Xunit;
using static ConvertPowerpointToEXE4dots.Tests.Helpers;

namespace ConvertPowerpointToEXE4dots.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void LogoTextAndWatermarkPreviewsDrawAndFollowTheirSizes()
        {
            ResetSettings();
            string image = Path.Combine(NewFolder(), "mark.png");
            new Bitmap(40, 20).Save(image);
            frmMain form = OpenMainWindow();

            Get<TextBox>(form, "txtLogoText").Text = "Logo";
            Bitmap logo = (Bitmap)Get<PictureBox>(form, "picLogo").Image;
            // Passes when at least one of three sample points in the logo preview is not fully
            // transparent.
            Assert.Contains(true, new[] { logo.GetPixel(5, 10).A, logo.GetPixel(15, 15).A, logo.GetPixel(25, 20).A }.Select(a => a > 0));

            Get<TextBox>(form, "txtWatermarkImage").Text = image;
            Get<NumericUpDown>(form, "nudWatermarkSize").Value = 50;
            // The 40×20 image at size 50 previews as 20×10; setting the height box to 30 then
            // changes only the height, giving 20×30.
            Assert.Equal(new Size(20, 10), Get<PictureBox>(form, "picWatermark").Image.Size);
            Get<NumericUpDown>(form, "nudWatermarkHeight").Value = 30;
            Assert.Equal(new Size(20, 30), Get<PictureBox>(form, "picWatermark").Image.Size);

            Call(form, "btnWatermarkImageClear_Click", null, EventArgs.Empty);
            Assert.Null(Get<PictureBox>(form, "picWatermark").Image);
            form.Close();
        }

        [Fact]
        public void PositionButtonsMenusAndSizeBoxesKeepTheirRules()
        {
            frmMain form = OpenMainWindow();
            // Each handler gets the button passed as its sender; the asserted values show that
            // radioButton3 stores logo position 3 and radioButton14 stores watermark position 5.
            Call(form, "rd1_Click", Get<RadioButton>(form, "radioButton3"), EventArgs.Empty);
            Call(form, "radioButton17_Click", Get<RadioButton>(form, "radioButton14"), EventArgs.Empty);
            Assert.Equal(3, Settings.Default.LogoPosition);
            Assert.Equal(5, Settings.Default.WatermarkLogoPosition);

            Call(form, "useFFMPEG32bitToolStripMenuItem_Click", null, EventArgs.Empty);
            // Choosing 32-bit stores 2 and unchecks the 64-bit item; the 64-bit handler runs again
            // at the end so later tests start from that choice.
            Assert.Equal(2, Settings.Default.FFMPEG64Bit);
            Assert.False(Get<ToolStripMenuItem>(form, "useFFMPEG64bitToolStripMenuItem").Checked);

            // Keeping the original size and fixing a height exclude each other: checking either
            // one clears the other.
            Get<CheckBox>(form, "chkImageSizeAsIs").Checked = true;
            Get<CheckBox>(form, "chkHeight").Checked = true;
            Assert.False(Get<CheckBox>(form, "chkImageSizeAsIs").Checked);
            Get<CheckBox>(form, "chkImageSizeAsIs").Checked = true;
            Assert.False(Get<CheckBox>(form, "chkHeight").Checked);

            Get<CheckBox>(form, "chkShowPassword").Checked = true;
            // Setting Checked in code raises no Click, so the handler is called directly to show
            // the password in clear text.
            Call(form, "chkShowPassword_Click", null, EventArgs.Empty);
            Assert.False(Get<TextBox>(form, "txtAskForPassword").UseSystemPasswordChar);
            Call(form, "useFFMPEG64bitToolStripMenuItem_Click", null, EventArgs.Empty);
            form.Close();
        }

        [Fact]
        public void ClearOptionsResetsTheForm()
        {
            frmMain form = OpenMainWindow();
            form.AddFile("/docs/a.pptx");
            form.txtEXEFilename.Text = "x";
            Get<CheckBox>(form, "chkAllowPrint").Checked = false;
            Get<TextBox>(form, "txtViewUsernames").Text = "me";

            Call(form, "tsbClearOptions_Click", null, EventArgs.Empty);

            Assert.Equal(0, form.dt.Rows.Count);
            Assert.Equal("[FILENAME]", form.txtEXEFilename.Text);
            Assert.True(Get<CheckBox>(form, "chkAllowPrint").Checked);
            Assert.Equal("", Get<TextBox>(form, "txtViewUsernames").Text);
            Assert.True(Get<RadioButton>(form, "radioButton9").Checked);
            form.Close();
        }

        [Fact]
        public void SavedOutputFolderGoesFirstOnceKeepsTheSelectionAndTheListKeepsTen()
        {
            frmMain form = OpenMainWindow();
            // Twelve distinct folders are saved, more than the ten kept, and then an existing one
            // is saved again. The selection must stay on /out/11 even though its index moves, and
            // /out/5 must be stored only once.
            for (int i = 0; i < 12; i++)
                OutputFolderHelper.SaveOutputFolder("/out/" + i);
            form.cmbOutputDir.SelectedIndex = 4;
            OutputFolderHelper.SaveOutputFolder("/out/5");

            Assert.Equal("/out/5", form.cmbOutputDir.Items[4]);
            Assert.Equal("/out/11", form.cmbOutputDir.SelectedItem);
            Assert.Equal("/out/11", form.cmbOutputDir.Items[5]);
            string[] saved = Settings.Default.OutputFolders.Split(new[] { "|||" }, StringSplitOptions.None);
            Assert.Equal(10, saved.Length);
            Assert.Equal(1, Array.FindAll(saved, f => f == "/out/5").Length);
            form.Close();
        }
    }
}
