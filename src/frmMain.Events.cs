/*
 * Event handlers of the main form let the user add documents to the file grid by drag-and-drop, a
 * typed list or an Excel import. They also choose output folders, locate the produced .exe in
 * Explorer, and edit options for music, logo text, the watermark image, the EXE icon, the splash
 * screen and viewing restrictions. Many handlers write the chosen value straight into
 * Properties.Settings.Default as well as into the control. The logo and watermark previews are
 * rebuilt by UpdateLogoText and UpdateLogoWatermark, which skip drawing while InSetupOnLoad is
 * set. Paired trackbar and numeric controls for watermark opacity and size copy values into each
 * other before each redraw.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using com.tortetro;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMain : CustomForm
    {        
        /// <summary>
        /// Before the grid's context menu opens, the cell under the mouse becomes current, so the
        /// menu acts on the right-clicked row rather than on the previously selected one.
        /// </summary>
        private void cmsFiles_Opening(object sender, CancelEventArgs e)
        { 
            // MousePosition is in screen coordinates, and HitTest needs coordinates relative to
            // the grid, so the point is converted first.
            Point p = dgFiles.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            DataGridView.HitTestInfo hit = dgFiles.HitTest(p.X, p.Y);

            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                dgFiles.CurrentCell = dgFiles.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            }

            // With no current row (for example an empty grid), the menu is not shown at all.
            if (dgFiles.CurrentRow == null) e.Cancel = true;
        }

        private void outputFilenamePatternToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOptions frm = new frmOptions();
            frm.ShowDialog();
        }

        /// <summary>
        /// Only file-drop data, such as files or folders dragged from Explorer, is accepted; any
        /// other data shows the no-drop cursor.
        /// </summary>
        private void dgFiles_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }

        private void dgFiles_DragOver(object sender, DragEventArgs e)
        {
        // When the drag source allows copying, the effect is narrowed to Copy; otherwise the
        // effect chosen in DragEnter stays.
        if((e.AllowedEffect & DragDropEffects.Copy)==DragDropEffects.Copy)
        e.Effect= DragDropEffects.Copy;
        }

        /// <summary>
        /// Each dropped path is added as a file if one exists there, or as a folder if a directory
        /// exists there; paths that are neither are skipped.
        /// </summary>
        void dgFiles_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] sFiles = (string[])(e.Data.GetData(DataFormats.FileDrop));

                for (int i = 0; i < sFiles.Length; i++)
                {
                    try
                    {
                        // The wait cursor is set for each item and reset in the finally block, so
                        // an exception from AddFile or AddFolder does not leave it showing.
                        this.Cursor = Cursors.WaitCursor;

                        if(File.Exists(sFiles[i]))
                        {
                            AddFile(sFiles[i]);
                        }
                        else if (Directory.Exists(sFiles[i]))
                        {
                            AddFolder(sFiles[i]);
                        }
                    }
                    finally
                    {
                        this.Cursor = null;
                    }
                }
            }
        }       

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void nudStayDuration_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cmbBackgroundMusic_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void chkLookBackgroundMusic_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void cmbImageTransition_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void nudStayDurationException_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void useFFMPEG64bitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two FFMPEG menu items act as a pair, with exactly one checked. The 64-bit item
            // stores 1 in the setting.
            useFFMPEG64bitToolStripMenuItem.Checked = true;
            useFFMPEG32bitToolStripMenuItem.Checked = false;

            Properties.Settings.Default.FFMPEG64Bit = 1;
        }

        private void useFFMPEG32bitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 32-bit item stores 2 in the same setting that the 64-bit item sets to 1.
            useFFMPEG64bitToolStripMenuItem.Checked = false;
            useFFMPEG32bitToolStripMenuItem.Checked = true;

            Properties.Settings.Default.FFMPEG64Bit = 2;
        }

        private void pbGetSlides_Click(object sender, EventArgs e)
        {
            
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnBrowseBackgroundMusic_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder of the currently entered music file, but only when
            // that file exists.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = Module.AudioFilesFilter;

            if (File.Exists(cmbBackgroundMusic.Text))
                openFileDialog1.InitialDirectory = Path.GetDirectoryName(cmbBackgroundMusic.Text);

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                cmbBackgroundMusic.Text = openFileDialog1.FileName;
            }
        }

        private void outputFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmOutputFormat frm = new frmOutputFormat();
            frm.ShowDialog(this);
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Shift ends the shift-selection mode of ucVideoImage.
            if (e.KeyCode == Keys.ShiftKey)
            {
                ucVideoImage.SelectingShiftImages = false;
            }
        }

        private void tsbMoveUp_Click(object sender, EventArgs e)
        {

        }

        private void tsbMoveDown_Click(object sender, EventArgs e)
        {

        }

        private void UpdateSlideNumbers()
        {
            
        }      

        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            // The button's BackColor doubles as the preview of the chosen background color and as
            // the dialog's starting color.
            ColorDialog cd = new ColorDialog();
            cd.FullOpen = true;
            cd.Color = btnBackgroundColor.BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnBackgroundColor.BackColor = cd.Color;
                Properties.Settings.Default.BackgroundColor = cd.Color;
            }
        }

        private void chkRotateEXIF_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.RotateImageEXIF = chkRotateEXIF.Checked;
        }

        private void tsbNarrate_Click(object sender, EventArgs e)
        {
            // Both numeric values are copied into settings as they stand when the button is
            // clicked.
            Properties.Settings.Default.EffectDuration = nudEffectDuration.Value;            
            Properties.Settings.Default.StayDuration = nudStayDuration.Value;
        }

        private void btnBrowseBackgroundMusic_Click_1(object sender, EventArgs e)
        {
            // Unlike the other browse handler, this one preselects the current music file itself
            // instead of only its folder.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = Module.AudioFilesFilter;

            if (cmbBackgroundMusic.Text != string.Empty && File.Exists(cmbBackgroundMusic.Text))
                openFileDialog1.FileName = cmbBackgroundMusic.Text;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                cmbBackgroundMusic.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// The MCI notification message is checked here. Every message, including this one, then
        /// goes on to base.WndProc so the form's default handling still runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int MM_MCINOTIFY = 0x3B9;
            switch (m.Msg)
            {
                case MM_MCINOTIFY:
                    // A wParam of 1 is the successful-completion notification named in the
                    // trailing comment.
                    if (m.WParam.ToInt32() == 1) // MCI_NOTIFY_SUCCESSFUL 
                    {
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        private void chkZIPSlideshow_CheckedChanged(object sender, EventArgs e)
        {
            // The output name's extension follows the ZIP option. For example, "show.exe" becomes
            // "show.zip" when the box is checked and goes back when it is unchecked. The match is
            // case-sensitive, so "SHOW.EXE" or any other extension is left untouched.
            if (chkZIPSlideshow.Checked)
            {
                if (txtFilename.EndsWith(".exe"))
                    txtFilename = txtFilename.Substring(0, txtFilename.Length - ".exe".Length) + ".zip";
            }
            else
            {
                if (txtFilename.EndsWith(".zip"))
                    txtFilename = txtFilename.Substring(0, txtFilename.Length - ".zip".Length) + ".exe";
            }
        }

        private void chkShowPassword_Click(object sender, EventArgs e)
        {
            // The password text is masked unless "show password" is checked.
            txtAskForPassword.UseSystemPasswordChar = !chkShowPassword.Checked;
        }

        /// <summary>
        /// This handler is shared by the logo position radio buttons. Each button's Tag holds its
        /// position number as text, and int.Parse throws if a Tag is not an integer.
        /// </summary>
        private void rd1_Click(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            Properties.Settings.Default.LogoPosition = int.Parse(btn.Tag.ToString());
            btn.Checked = true;
        }

        private void btnLogoFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            // The dialog starts from the stored logo font, and a new choice is saved before the
            // preview is redrawn.
            fd.Font = Properties.Settings.Default.LogoFont;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                Properties.Settings.Default.LogoFont = fd.Font;
                UpdateLogoText();
            }
        }

        private void btnLogoFontColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = Properties.Settings.Default.LogoFontColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnLogoFontColor.BackColor = cd.Color;
                Properties.Settings.Default.LogoFontColor = cd.Color;
                UpdateLogoText();
            }
        }

        /// <summary>
        /// Renders the logo text into a new bitmap the size of picLogo, anti-aliased and anchored
        /// at the top-left, using the stored font and color. The draw rectangle is the measured
        /// text size, so text wider than the picture box is cut off at the bitmap edge. It does
        /// nothing while the form is still loading its settings.
        /// </summary>
        private void UpdateLogoText()
        {
            if (InSetupOnLoad) return;

            Bitmap bmp = new Bitmap(picLogo.Width, picLogo.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                SizeF size = g.MeasureString(txtLogoText.Text, Properties.Settings.Default.LogoFont);
                SolidBrush brush = new SolidBrush(Properties.Settings.Default.LogoFontColor);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.DrawString(txtLogoText.Text, Properties.Settings.Default.LogoFont, brush, new RectangleF(0, 0, size.Width, size.Height));

                brush.Dispose(); brush = null;
            }
            // The previous preview bitmap is disposed before being replaced, so repeated redraws,
            // such as one per keystroke in txtLogoText, do not pile up GDI+ images.
            if (picLogo.Image != null)
            {
                picLogo.Image.Dispose();
                picLogo.Image = null;
            }
            picLogo.Image = bmp;
        }

        private void btnWatermarkImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PNG Files (*.png)|*.png|JPG Files (*jpeg;*.jpg)|*.jpeg;*.jpg|GIF Files (*.gif)|*.gif|Bitmap Files (*.bmp)|*.bmp|TIFF Files (*.tiff)|*.tiff|All Files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // While this flag is set, UpdateLogoWatermark returns without drawing. This
                    // covers the redraws raised by the value-changed events when size, width and
                    // height are assigned below.
                    InSelectedWatermarkImage = true;

                    Image img = Image.FromFile(ofd.FileName);
                    picWatermark.Image = img;

                    txtWatermarkImage.Text = ofd.FileName;
                    // The size resets to 100 percent, and width and height take the image's own
                    // pixel dimensions.
                    nudWatermarkSize.Value = 100;
                    nudWatermarkWidth.Value = img.Width;
                    nudWatermarkHeight.Value = img.Height;
                    Properties.Settings.Default.WatermarkLogoFilepath = ofd.FileName;

                    UpdateLogoWatermark();
                }
                catch
                {
                    Module.ShowMessage("Please specify a valid Image !");
                    return;
                }
                finally
                {
                    InSelectedWatermarkImage = false;
                }
            }
        }

        /// <summary>
        /// Draws the watermark file stretched to the width and height boxes, with its alpha scaled
        /// by the opacity box. An empty path or a missing file clears the preview instead. Drawing
        /// is skipped while an image is being selected or settings are loading.
        /// </summary>
        private void UpdateLogoWatermark()
        {
            if (txtWatermarkImage.Text.Trim() == string.Empty || !File.Exists(txtWatermarkImage.Text))
            {
                picWatermark.Image = null;
                return;
            }
            if (InSelectedWatermarkImage || InSetupOnLoad) return;

            Bitmap bmp = new Bitmap((int)nudWatermarkWidth.Value, (int)nudWatermarkHeight.Value);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                //draw the watermark
                Image img = Image.FromFile(txtWatermarkImage.Text);

                //create a color matrix object 
                float opacity = (float)nudWatermarkOpacity.Value / 100;
                // This is an identity color matrix except for the alpha diagonal, which multiplies
                // each pixel's alpha by opacity. For example, an opacity box of 40 gives 0.4, so a
                // fully opaque pixel is drawn at 40 percent.
                ColorMatrix matrix = new ColorMatrix(new float[][] 
                { 
                    new float[] {1, 0, 0, 0, 0}, 
                    new float[] {0, 1, 0, 0, 0},
                    new float[] {0, 0, 1, 0, 0},
                    new float[] {0, 0, 0, opacity, 0}, 
                    new float[] {0, 0, 0, 0, 1} 
                });


                //create image attributes 
                ImageAttributes attributes = new ImageAttributes();

                //set the color(opacity) of the image 
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // Three points map the source's upper-left, upper-right and lower-left corners
                // onto the bitmap's corners, stretching the whole image to fill it. For example, a
                // 400x200 file drawn with width 200 and height 100 appears at half size.
                Point[] destinationPoints ={
                 new Point(0, 0),  // destination for upper-left point of original
                 new Point(bmp.Width, 0),  // destination for upper-right point of original
                 new Point(0, bmp.Height
             )};

                //draw the watermark image 
                g.DrawImage(img, destinationPoints, new Rectangle(0, 0, img.Width, img.Height), GraphicsUnit.Pixel, attributes);

                g.Dispose();
                img.Dispose();
            }
            // The old preview is disposed before the newly rendered bitmap takes its place.
            if (picWatermark.Image != null)
            {
                picWatermark.Image.Dispose();
                picWatermark.Image = null;
            }
            picWatermark.Image = bmp;
        }

        /// <summary>
        /// This handler is shared by the watermark position radio buttons: the Tag is parsed as the
        /// position number and the preview is redrawn.
        /// </summary>
        private void radioButton17_Click(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;
            Properties.Settings.Default.WatermarkLogoPosition = int.Parse(btn.Tag.ToString());
            btn.Checked = true;
            UpdateLogoWatermark();
        }

        /// <summary>
        /// The trackbar and the numeric box mirror each other. Setting the box raises its
        /// ValueChanged, which writes the same value back to the trackbar. Because Scroll fires
        /// only on user interaction, this does not loop back here.
        /// </summary>
        private void tbWatermarkOpacity_Scroll(object sender, EventArgs e)
        {
            nudWatermarkOpacity.Value = tbWatermarkOpacity.Value;
            Properties.Settings.Default.WatermarkLogoOpacity = tbWatermarkOpacity.Value;
            UpdateLogoWatermark();
        }

        private void nudWatermarkOpacity_ValueChanged(object sender, EventArgs e)
        {
            tbWatermarkOpacity.Value = (int)nudWatermarkOpacity.Value;
            Properties.Settings.Default.WatermarkLogoOpacity = tbWatermarkOpacity.Value;
            UpdateLogoWatermark();
        }

        /// <summary>
        /// Scales the watermark's original pixel size by the trackbar percentage. For example, 50
        /// percent of 640x480 gives 320x240. The cast truncates, so 33 percent of 100 gives 33.
        /// </summary>
        private void tbWatermarkSize_Scroll(object sender, EventArgs e)
        {
            // Without an existing watermark file, nothing is synced or resized.
            if (txtWatermarkImage.Text.Trim() == string.Empty || !File.Exists(txtWatermarkImage.Text))
            {
                return;
            }

            nudWatermarkSize.Value = tbWatermarkSize.Value;
            Properties.Settings.Default.WatermarkLogoSize = tbWatermarkSize.Value;


            decimal Percentage = tbWatermarkSize.Value;

            decimal HundredPercent = 100;
            decimal Width = 0;
            decimal Height = 0;
            // If the file cannot be loaded, Width and Height stay 0, and the Math.Max calls below
            // turn the size into 1x1.
            try
            {
                Image img = Image.FromFile(txtWatermarkImage.Text);
                Width = img.Width;
                Height = img.Height;
                img.Dispose();
            }
            catch
            {

            }

            decimal NewWidth = Percentage / HundredPercent * Width;
            decimal NewHeight = Percentage / HundredPercent * Height;

            // Math.Max keeps each dimension at least 1 pixel. For example, 1 percent of a 50x30
            // image gives 0.5 and 0.3, which become 1 and 1.
            nudWatermarkWidth.Value = (int)(Math.Max(1, NewWidth));
            nudWatermarkHeight.Value = (int)(Math.Max(1, NewHeight));


            UpdateLogoWatermark();
        }

        private void nudWatermarkSize_ValueChanged(object sender, EventArgs e)
        {
            if (txtWatermarkImage.Text.Trim() == string.Empty || !File.Exists(txtWatermarkImage.Text))
            {
                return;
            }

            // The numeric box may hold a value above the trackbar's Maximum. Math.Min clamps it so
            // the assignment does not throw, and the size below is computed from the clamped
            // percentage, not from the typed one.
            tbWatermarkSize.Value = Math.Min(tbWatermarkSize.Maximum, (int)nudWatermarkSize.Value);
            Properties.Settings.Default.WatermarkLogoSize = tbWatermarkSize.Value;


            decimal Percentage = tbWatermarkSize.Value;

            decimal HundredPercent = 100;
            decimal Width = 0;
            decimal Height = 0;
            try
            {
                Image img = Image.FromFile(txtWatermarkImage.Text);
                Width = img.Width;
                Height = img.Height;
                img.Dispose();
            }
            catch
            {

            }

            decimal NewWidth = Percentage / HundredPercent *Width;
            decimal NewHeight = Percentage / HundredPercent* Height;

            nudWatermarkWidth.Value = (int)(Math.Max(1,NewWidth));
            nudWatermarkHeight.Value = (int)(Math.Max(1, NewHeight));

            
            UpdateLogoWatermark();
        }

        private void txtLogoText_TextChanged(object sender, EventArgs e)
        {
            UpdateLogoText();
        }

        private void nudWatermarkWidth_ValueChanged(object sender, EventArgs e)
        {
            UpdateLogoWatermark();
        }

        private void btnWatermarkImageClear_Click(object sender, EventArgs e)
        {
            // An empty path makes UpdateLogoWatermark clear the preview.
            txtWatermarkImage.Text = "";
            UpdateLogoWatermark();
        }

        private void btnClearEXEIcon_Click(object sender, EventArgs e)
        {
            txtEXEIcon.Text = "";
            picEXEIcon.Image = null;
        }

        /// <summary>
        /// Shows the chosen icon in picEXEIcon. An .ico file is loaded as an Icon directly. Any
        /// other image is turned into an icon through GetHicon and back into a bitmap, so the
        /// preview shows it in icon form.
        /// </summary>
        private void btnBrowseEXEIcon_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Icon Files (*.ico)|*.ico|PNG Files (*.png)|*.png|JPG Files (*jpeg;*.jpg)|*.jpeg;*.jpg|GIF Files (*.gif)|*.gif|Bitmap Files (*.bmp)|*.bmp|TIFF Files (*.tiff)|*.tiff|All Files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The path is stored before loading, so it remains in the box even when
                    // loading fails and the message is shown.
                    txtEXEIcon.Text = ofd.FileName;

                    if (ofd.FileName.ToLower().EndsWith(".ico"))
                    {                        
                        Icon icon = new Icon(ofd.FileName);
                        Bitmap p = icon.ToBitmap();
                        picEXEIcon.Image = p;
                    }
                    else
                    {
                        Image img = Image.FromFile(ofd.FileName);

                        // The cast to Bitmap throws for images that are not bitmaps, and the catch
                        // below turns that into the error message.
                        Bitmap bit = (Bitmap)img;
                        Icon ico = Icon.FromHandle(bit.GetHicon());

                        Bitmap p = ico.ToBitmap();
                        img.Dispose();
                        picEXEIcon.Image = p;
                    }
                }
                catch
                {
                    Module.ShowMessage("Please specify a valid Icon Image !");
                    return;
                }
            }
        }

        private void btnSplashScreenFontColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            // Both splash color buttons follow the same pattern: the dialog starts from the stored
            // color, and on OK the button's BackColor and the setting are updated together.
            cd.Color = Properties.Settings.Default.SplashScreenTextColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnSplashScreenFontColor.BackColor = cd.Color;
                Properties.Settings.Default.SplashScreenTextColor = cd.Color;
            }
        }

        private void btnSplashScreenBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = Properties.Settings.Default.SplashScreenBackColor;
            cd.FullOpen = true;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnSplashScreenBackColor.BackColor = cd.Color;
                Properties.Settings.Default.SplashScreenBackColor = cd.Color;
            }
        }

        private void btnViewMachineSignatures_Click(object sender, EventArgs e)
        {
            // GetMachineSignature.exe is expected next to the application's executable. A message
            // is shown instead of launching when it is absent.
            string GetMachineSignaturePath = Path.Combine(Application.StartupPath, "GetMachineSignature.exe");
            if (!File.Exists(GetMachineSignaturePath))
            {
                Module.ShowMessage("Error could not find File :" + GetMachineSignaturePath);
                return;
            }
            System.Diagnostics.Process.Start(GetMachineSignaturePath);
        }

        /// <summary>
        /// Saves the chosen folder through OutputFolderHelper. It then selects the combo entry at
        /// FirstSavedIndex, so that saved folder becomes the active output target.
        /// </summary>
        private void btnChangeFolder_Click(object sender, EventArgs e)
        {            
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                OutputFolderHelper.SaveOutputFolder(fbd.SelectedPath);
                
                //enable "The following folder"
                cmbOutputDir.SelectedIndex = OutputFolderHelper.FirstSavedIndex;
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            if (cmbOutputDir.Text.Trim() != string.Empty && Directory.Exists(cmbOutputDir.Text))
            {
                // An existing folder path is opened through the shell, which shows it in Explorer.
                System.Diagnostics.Process.Start(cmbOutputDir.Text);
            }
        }
        /// <summary>
        /// This variant starts the dialog at the current output folder when that folder exists, and
        /// saves the choice without changing the combo's selection.
        /// </summary>
        private void btnChangeFolder_Click_1(object sender, EventArgs e)
        {            
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();

            if (cmbOutputDir.Text != string.Empty && Directory.Exists(cmbOutputDir.Text))
            {
                fbd.SelectedPath = cmbOutputDir.Text;
            }

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                OutputFolderHelper.SaveOutputFolder(fbd.SelectedPath);
            }
        }

        /// <summary>
        /// Works out the output .exe path for the current row by the same three output-folder modes
        /// shown in the combo, then opens Explorer with that path selected.
        /// </summary>
        private void btnOpenFolder_Click_1(object sender, EventArgs e)
        {
            if (dgFiles.Rows.Count == 0)
            {
                Module.ShowMessage("Please add a Document first !");
                return;
            }

            string OutputFolder = "";
            string Filepath = "";
            string FullFilename = "";

            {
                // The current row's full-path cell must hold a value, since ToString is called on
                // it.
                Filepath = dgFiles.CurrentRow.Cells["colFullFilePath"].Value.ToString();

                // The combo text is compared with the translated label. In this mode the .exe goes
                // beside the document, and [FILENAME] in the name pattern becomes the document
                // name without its extension.
                if (Instance.cmbOutputDir.Text.Trim() == TranslateHelper.Translate("Same Folder of Document"))
                {
                    OutputFolder = Path.GetDirectoryName(Filepath);

                    FullFilename = Path.Combine(OutputFolder, txtEXEFilename.Text.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(Filepath)) + ".exe");
                }
                else if (Instance.cmbOutputDir.Text.StartsWith(TranslateHelper.Translate("Subfolder") + " : "))
                {
                    // A "Subfolder : name" entry places the output in that subfolder of the
                    // document's folder. For example, document C:\a\talk.pptx, pattern
                    // "[FILENAME]_v" and entry "Subfolder : out" give C:\a\out\talk_v.exe.
                    int SubfolderStrLen = (TranslateHelper.Translate("Subfolder") + " : ").Length;
                    string Sub = Instance.cmbOutputDir.Text.Substring(SubfolderStrLen);
                    FullFilename = Path.Combine(
                        Path.GetDirectoryName(Filepath) + "\\" + Sub,
                        txtEXEFilename.Text.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(Filepath)) + ".exe"
                    );
                }
                else
                {                    
                    // Any other combo text is taken as the output folder path itself.
                    FullFilename = Path.Combine(Instance.cmbOutputDir.Text,
                        txtEXEFilename.Text.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(Filepath)) + ".exe"
                    );
                }

                // When neither a file nor a folder exists at the computed path, its parent folder
                // is used instead, so Explorer still opens near the expected location.
                if (!System.IO.File.Exists(FullFilename))
                {
                    if (!System.IO.Directory.Exists(FullFilename))
                    {
                        FullFilename = Path.GetDirectoryName(FullFilename);
                    }
                }

                // "/select" makes Explorer open the containing folder with the item highlighted.
                string arguments = string.Format("/e, /select, \"{0}\"", FullFilename);
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = "explorer";
                psi.UseShellExecute = true;
                psi.Arguments = arguments;
                System.Diagnostics.Process.Start(psi);
            }
        }

        private void importFileListFromExcelFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = "";
            ofd.Filter = "Excel Files (*.xls;*.xlsx;*.xlt)|*.xls;*.xlsx;*.xlt";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The whole import is handed to ExcelImporter with the chosen workbook path.
                ExcelImporter excelImporter = new ExcelImporter();
                excelImporter.ImportListExcel(ofd.FileName);
            }
        }

        /// <summary>
        /// Shows the current document list as editable text, one path per line, and rebuilds the
        /// list from the edited text on OK.
        /// </summary>
        private void enterFileListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Filepath = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Filepath = Filepath + dt.Rows[i]["fullfilepath"].ToString() + "\r\n";
            }

            frmMultipleFiles frm = new frmMultipleFiles(false, Filepath);            
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The table is cleared before re-adding, so lines removed in the dialog drop out
                // of the list. Each trimmed line is added as a file or folder; blank lines and
                // paths that do not exist are skipped.
                dt.Rows.Clear();
                for (int i = 0; i < frm.txtFiles.Lines.Length; i++)
                {
                    if (System.IO.File.Exists(frm.txtFiles.Lines[i].Trim()))
                    {
                        AddFile(frm.txtFiles.Lines[i].Trim());
                    }
                    else if (Directory.Exists(frm.txtFiles.Lines[i].Trim()))
                    {
                        AddFolder(frm.txtFiles.Lines[i].Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Clears the document table and resets the options controls to their default values.
        /// </summary>
        private void tsbClearOptions_Click(object sender, EventArgs e)
        {
            dt.Rows.Clear();

            cmbOutputDir.SelectedIndex = 0;

            chkUACAdmin.Checked = false;
            chkPreventModification.Checked = false;

            chkMaximumViewTimes.Checked = false;
            chkExpireAfter.Checked = false;
            nudExpireAfterDays.Value = 1;
            nudExpireAfterHours.Value = 1;
            nudExpireAfterMinutes.Value = 1;
            nudExpireAfterSeconds.Value = 1;

            // Each picker's Checked is cleared again after Value is assigned, so it ends unchecked
            // whatever the assignment did to it.
            dpViewFromDate.Checked = false;
            dpViewFromDate.Value = DateTime.Now;
            dpViewFromDate.Checked = false;
            dpViewToDate.Checked = false;
            dpViewToDate.Value = DateTime.Now;
            dpViewToDate.Checked = false;
            dpViewFromTime.Checked = false;
            dpViewFromTime.Value = DateTime.Now;
            dpViewFromTime.Checked = false;
            dpViewToTime.Checked = false;
            dpViewToTime.Value = DateTime.Now;
            dpViewToTime.Checked = false;

            chkViewUsernames.Checked = false;
            txtViewUsernames.Text = "";
            chkViewDomainNames.Checked = false;
            txtViewDomainNames.Text = "";
            chkViewComputerNames.Checked = false;
            txtViewComputerNames.Text = "";
            chkViewMachineSignature.Checked = false;
            txtViewMachineSignatures.Text = "";

            txtEXEIcon.Text = "";
            picEXEIcon.Image = null;
            txtMessageStart.Text = "";
            txtMessageExit.Text = "";
            txtAboutBox.Text = "";
            txtWindowTitle.Text = "";

            chkShowSplashScreen.Checked = false;
            txtSplashScreenText.Text = "";
            chkAskForPassword.Checked = false;
            txtAskForPassword.Text = "";
            chkShowPassword.Checked = false;

            chkAllowViewFullscreen.Checked = true;
            chkAllowCopyScreen.Checked = true;
            chkAllowSaveImage.Checked = true;
            chkAllowViewDocumentProperties.Checked = true;
            chkAllowPrint.Checked = true;
            chkAllowExportImages.Checked = true;
            chkAllowDrawing.Checked = true;
            chkEncryptImages.Checked = false;
            chkMaximumViewTimes.Checked = false;
            nudMaximumViewTimes.Value = 1;
            nudMaximumPrintTimes.Value = 1;
            chkMaximumReadingTime.Checked = false;
            nudMaxReadingHours.Value = 1;
            nudMaxReadingMinutes.Value = 1;
            nudMaxReadingSeconds.Value = 1;
            chkMaximumViewTimes.Checked = false;
            nudMaximumViewTimes.Value = 1;
            nudMaximumPrintTimes.Value = 1;
            chkMaximumPrintTimes.Checked = false;

            txtLogoText.Text = "";
            nudLogoOffsetX.Value = 0;
            nudLogoOffsetY.Value = 0;
            picLogo.Image = null;
            rd1.Checked = false;
            radioButton1.Checked = false;
            radioButton2.Checked = false;
            radioButton3.Checked = false;
            radioButton4.Checked = false;
            radioButton5.Checked = false;
            radioButton6.Checked = false;
            radioButton7.Checked = false;
            // radioButton8 is the default logo position once the others are unchecked.
            radioButton8.Checked = true;

            nudWatermarkOffsetX.Value = 0;
            nudWatermarkOffsetY.Value = 0;
            nudWatermarkOpacity.Value = 100;
            // The handlers are called directly because they do not use their arguments. This keeps
            // the trackbar, the setting and the preview in step even when the box value was
            // already 100 and no event fired.
            nudWatermarkOpacity_ValueChanged(null, null);

            nudWatermarkSize.Value = 100;
            // At this point txtWatermarkImage still holds the old path, which is cleared below.
            // With an existing file, width and height are recomputed at 100 percent and then
            // overwritten with 1. Without a file, the handler returns at once.
            nudWatermarkSize_ValueChanged(null, null);

            nudWatermarkWidth.Value = 1;
            nudWatermarkHeight.Value = 1;
            txtWatermarkImage.Text = "";
            // radioButton9 is the default watermark position.
            radioButton9.Checked = true;
            radioButton10.Checked = false;
            radioButton11.Checked = false;
            radioButton12.Checked = false;
            radioButton13.Checked = false;
            radioButton14.Checked = false;
            radioButton15.Checked = false;
            radioButton16.Checked = false;
            radioButton17.Checked = false;

            // The default pattern names each .exe after its document.
            txtEXEFilename.Text = "[FILENAME]";

            cmbBackgroundMusic.Text = "";
            cmbVolume.Text = "";
            chkShowFullScreen.Checked = false;
            chkZIPSlideshow.Checked = false;
            chkEmailSlideshow.Checked = false;
            btnBackgroundColor.BackColor = Color.Black;
            chkLookBackgroundMusic.Checked = true;
            chkLoopSlideshow.Checked = false;
        }

        private void chkImageSizeAsIs_CheckedChanged(object sender, EventArgs e)
        {
            // "Size as is" and the width/height options exclude each other: checking "as is"
            // unchecks both.
            if (chkImageSizeAsIs.Checked)
            {
                chkWidth.Checked = false;
                chkHeight.Checked = false;

            }
        }

        private void chkWidth_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is shared by the width and height boxes, so the sender is used.
            // Checking either one unchecks "as is".
            CheckBox c = (CheckBox)sender;
            if (c.Checked)
            {
                chkImageSizeAsIs.Checked = false;

            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
