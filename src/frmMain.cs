/*
 * Handles form closing, row selection in the file grid, and the build of a standalone slideshow
 * executable from a list of images. CreateEXESlideshow creates a fresh temporary folder and stores
 * it in the shared Module.TempFolder. It then extracts the project template into that folder and
 * writes project.xml. CreateCsProj prepares each image and the optional music, then writes
 * myProject.csproj. MSBuild compiles that project, and the result gets an optional admin manifest
 * and a CRC before it is copied out as an .exe or a .zip. CreateCsProj reads its options from
 * Settings.Default, which frmMain_FormClosing fills from the controls and saves, after first
 * deleting the folders listed in Module.GeneratedTemporaryFiles.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ConvertPowerpointToEXE4dots.Properties;
using Ionic.Zip;
using System.Timers;
using System.Globalization;
using System.Drawing;
using com._belbenex_software.license;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Runs when the form closes. It first removes leftover temporary folders, then copies
        /// every option control back into Settings.Default and persists them with a single Save at
        /// the end.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each folder is removed by deleting only its top-level files and then the folder
            // itself. Every delete sits in its own empty catch, so one locked file neither stops
            // the remaining entries nor blocks the form from closing.
            for (int i = 0; i < Module.GeneratedTemporaryFiles.Count; i++)
            {
                try
                {
                    if (Directory.Exists(Module.GeneratedTemporaryFiles[i]))
                    {
                        string[] files = Directory.GetFiles(Module.GeneratedTemporaryFiles[i]);
                        for (int j = 0; j < files.Length; j++)
                        {
                            try
                            {
                                Module.DeleteFileInfo(files[j]);
                            }
                            catch { }
                        }
                        try
                        {
                            Module.DeleteDirectoryInfo(Module.GeneratedTemporaryFiles[i]);
                        }
                        catch { }
                    }
                }
                catch { }
            }
            Settings.Default.ZIPPackage = chkZIPSlideshow.Checked;
            Settings.Default.ExploreDocumentOnFinish = exploreFirstOutputDocumentToolStripMenuItem.Checked;
            Settings.Default.StayDuration = nudStayDuration.Value;
            Settings.Default.ImageTransition = cmbImageTransition.SelectedIndex;
            Settings.Default.LoopBackgroundMusic = chkLookBackgroundMusic.Checked;
            Settings.Default.BackgroundMusic = cmbBackgroundMusic.Text;
            Settings.Default.ImageAlign = cmbImageAlign.SelectedIndex;
            Settings.Default.SizeMode = cmbSizeMode.SelectedIndex;

            // Builds the background-music history so the current choice comes first. Any existing
            // copy of the current text is removed before it is reinserted at index 0. Example:
            // items [a, b, c] with b chosen become [b, a, c].
            int idx = -1;
            for (int i = 0; i < cmbBackgroundMusic.Items.Count; i++)
            {
                if (Settings.Default.BackgroundMusic == cmbBackgroundMusic.Items[i].ToString())
                {
                    idx = i;
                    break;
                }
            }
            if (idx != -1)
                cmbBackgroundMusic.Items.RemoveAt(idx);
            // The current text is inserted even when it is empty, so an empty entry can take the
            // first history slot.
            cmbBackgroundMusic.Items.Insert(0, Settings.Default.BackgroundMusic);

            string LastBackgroundMusic = "";
            // At most the first 10 items are kept, joined by "|||". The example above is stored as
            // "b|||a|||c".
            for (int i = 0; i < cmbBackgroundMusic.Items.Count && i < 10; i++)
            {
                if (i != 0)
                    LastBackgroundMusic += "|||";
                LastBackgroundMusic += cmbBackgroundMusic.Items[i].ToString();
            }
            Settings.Default.LastBackgroundMusic = LastBackgroundMusic;
            Settings.Default.EffectDuration = nudEffectDuration.Value;
            Settings.Default.ExtendVideoAudio = chkExtendVideoAudio.Checked;
            Settings.Default.BackgroundMusicVolume = cmbVolume.Text;
            Settings.Default.EmailSlideshow = chkEmailSlideshow.Checked;
            Settings.Default.LoopSlideshow = chkLoopSlideshow.Checked;
            Settings.Default.ShowFullScreen = chkShowFullScreen.Checked;
            Settings.Default.ShowAskForPassword = !txtAskForPassword.UseSystemPasswordChar;
            Settings.Default.AskForPassword = chkAskForPassword.Checked;
            string askForPasswordValue = txtAskForPassword.Text;
            // A non-empty password is stored only in encrypted form; an empty box stores an empty
            // string instead of encrypting nothing.
            if (askForPasswordValue != string.Empty)
            {
                string encr = EncryptHelper.EncryptString(askForPasswordValue, "YOUR_PASSWORD_ENCRYPTION_KEY");
                Settings.Default.AskForPasswordValue = encr;
            }
            else
            {
                Settings.Default.AskForPasswordValue = "";
            }
            Settings.Default.EncryptImages = chkEncryptImages.Checked;
            Settings.Default.AllowCopyScreen = !chkAllowCopyScreen.Checked;
            Settings.Default.LogoText = txtLogoText.Text;
            Settings.Default.LogoOffsetX = (int)nudLogoOffsetX.Value;
            Settings.Default.LogoOffsetY = (int)nudLogoOffsetY.Value;
            Settings.Default.WatermarkLogoHeight = (int)nudWatermarkHeight.Value;
            Settings.Default.WatermarkLogoOffsetX = (int)nudWatermarkOffsetX.Value;
            Settings.Default.WatermarkLogoOffsetY = (int)nudWatermarkOffsetY.Value;
            Settings.Default.WatermarkLogoOpacity = (int)nudWatermarkOpacity.Value;
            Settings.Default.WatermarkLogoSize = (int)nudWatermarkSize.Value;
            Settings.Default.WatermarkLogoWidth = (int)nudWatermarkWidth.Value;
            Settings.Default.MaxPrintTimesValue = (int)nudMaximumPrintTimes.Value;
            Settings.Default.MaxViewTimesValue = (int)nudMaximumViewTimes.Value;
            Settings.Default.MaxReadingHours = (int)nudMaxReadingHours.Value;
            Settings.Default.MaxReadingMinutes = (int)nudMaxReadingMinutes.Value;
            Settings.Default.MaxReadingSeconds = (int)nudMaxReadingSeconds.Value;
            Settings.Default.MaxPrintTimes = chkMaximumPrintTimes.Checked;
            Settings.Default.MaxViewTimes = chkMaximumViewTimes.Checked;
            Settings.Default.MaxReading = chkMaximumReadingTime.Checked;
            Settings.Default.ExpireAfterTime = chkExpireAfter.Checked;
            Settings.Default.ExpireAfterTimeDays = (int)nudExpireAfterDays.Value;
            Settings.Default.ExpireAfterTimeHours = (int)nudExpireAfterHours.Value;
            Settings.Default.ExpireAfterTimeMinutes = (int)nudExpireAfterMinutes.Value;
            Settings.Default.ExpireAfterTimeSeconds = (int)nudExpireAfterSeconds.Value;
            Settings.Default.ViewDateFrom = dpViewFromDate.Checked;
            Settings.Default.ViewComputerNamesValue = txtViewComputerNames.Text;
            Settings.Default.ViewUserNamesValue = txtViewUsernames.Text;
            Settings.Default.ViewDomainNamesValue = txtViewDomainNames.Text;
            Settings.Default.ViewDomainNames = chkViewDomainNames.Checked;
            Settings.Default.ViewUserNames = chkViewUsernames.Checked;
            Settings.Default.ViewComputerNames = chkViewComputerNames.Checked;
            Settings.Default.AboutBoxText = txtAboutBox.Text;
            Settings.Default.WindowTitle = txtWindowTitle.Text;
            Settings.Default.MessageOnExit = txtMessageExit.Text;
            Settings.Default.MessageOnStart = txtMessageStart.Text;
            // The from/to date values are written only while their pickers are checked, so
            // unchecking a picker keeps the previously stored date. The time values further down
            // are written whether or not their pickers are checked.
            if (dpViewFromDate.Checked)
            {
                Settings.Default.ViewDateFromValue = dpViewFromDate.Value;
            }
            Settings.Default.ViewDateTo = dpViewToDate.Checked;
            if (dpViewToDate.Checked)
            {
                Settings.Default.ViewDateToValue = dpViewToDate.Value;
            }
            Settings.Default.ShowSplashScreen = chkShowSplashScreen.Checked;
            Settings.Default.SplashScreenText = txtSplashScreenText.Text;
            Settings.Default.SplashScreenBackColor = btnSplashScreenBackColor.BackColor;
            Settings.Default.SplashScreenTextColor = btnSplashScreenFontColor.BackColor;
            Settings.Default.UACAdmin = chkUACAdmin.Checked;
            Settings.Default.PreventModification = chkPreventModification.Checked;
            Settings.Default.ViewMachineSignatures = chkViewMachineSignature.Checked;
            Settings.Default.ViewMachineSignaturesValue = txtViewMachineSignatures.Text;
            Settings.Default.AllowDrawing = chkAllowDrawing.Checked;
            Settings.Default.AllowExportImages = chkAllowExportImages.Checked;
            Settings.Default.AllowPrinting = chkAllowPrint.Checked;
            Settings.Default.AllowSaveImage = chkAllowSaveImage.Checked;
            Settings.Default.AllowViewDocumentProperties = chkAllowViewDocumentProperties.Checked;
            Settings.Default.AllowFullscreen = chkAllowViewFullscreen.Checked;
            Settings.Default.ViewTimeFrom = dpViewFromTime.Checked;
            Settings.Default.ViewTimeTo = dpViewToTime.Checked;
            Settings.Default.ViewTimeFromValue = dpViewFromTime.Value;
            Settings.Default.ViewTimeToValue = dpViewToTime.Value;
            Settings.Default.EXEFilename = txtEXEFilename.Text;
            Settings.Default.OutputFolderIndex = cmbOutputDir.SelectedIndex;
            Settings.Default.ImageWidth = chkWidth.Checked;
            Settings.Default.ImageHeight = chkHeight.Checked;
            Settings.Default.ImageWidthValue = (int)nudWidth.Value;
            Settings.Default.ImageHeightValue = (int)nudHeight.Value;
            Settings.Default.HideMouseCursor = chkHideCursor.Checked;
            Settings.Default.ExitMouse = chkExitMouse.Checked;
            Settings.Default.CheckWeek = checkForNewVersionEachWeekToolStripMenuItem.Checked;
            Settings.Default.KeepCreationDate = chkKeepCreationDate.Checked;
            Settings.Default.KeepLastModificationDate = chkKeepLastModificationDate.Checked;
            Settings.Default.ShowMessageOnSucess = showMessageOnSucessToolStripMenuItem.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Marks every row of the file grid as selected.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgFiles.Rows.Count; i++)
            {
                dgFiles.Rows[i].Selected = true;
            }
        }

        /// <summary>
        /// Clears the selection on every row of the file grid.
        /// </summary>
        private void seelctNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgFiles.Rows.Count; i++)
            {
                dgFiles.Rows[i].Selected = false;
            }
        }

        /// <summary>
        /// Flips the selected state of each row individually, so selected rows become unselected
        /// and the rest become selected.
        /// </summary>
        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgFiles.Rows.Count; i++)
            {
                dgFiles.Rows[i].Selected = !dgFiles.Rows[i].Selected;
            }
        }

        /// <summary>
        /// Prepares the build project and returns the path of the generated myProject.csproj. It
        /// returns null when the icon is invalid, and the caller then stops. Images, project.xml
        /// and the optional converted music are each copied or written into the project folder.
        /// Each of them is added as its own EmbeddedResource ItemGroup in a copy of the template;
        /// the template file itself is never rewritten.
        /// </summary>
        private string CreateCsProj(string projFilepath, List<string> imgFilepaths)
        {
            // Constructing an Icon from the file serves only as a validity check and is disposed
            // at once. Any failure here, including the delete or copy that follows, shows the icon
            // message and aborts with null.
            if (txtEXEIcon.Text.Trim() != string.Empty)
            {
                try
                {
                    Icon tempicon = new Icon(txtEXEIcon.Text);
                    tempicon.Dispose();
                    tempicon = null;

                    System.IO.FileInfo fi = new System.IO.FileInfo(System.IO.Path.Combine(Module.TempFolder, "document.ico"));
                    // Attributes are reset to Normal before deleting, so a read-only existing
                    // document.ico can still be removed before the new icon is copied over it.
                    fi.Attributes = System.IO.FileAttributes.Normal;
                    fi.Delete();
                    System.IO.File.Copy(txtEXEIcon.Text, System.IO.Path.Combine(Module.TempFolder, "document.ico"));
                }
                catch
                {
                    Module.ShowMessage("Please specify a valid Icon Filename !");
                    return null;
                }
            }

            // When admin elevation is requested, app-admin.manifest from the application folder
            // replaces app.manifest in the temporary folder. CreateEXESlideshow later embeds it
            // with mt.exe.
            if (Settings.Default.UACAdmin)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(System.IO.Path.Combine(Module.TempFolder, "app.manifest"));
                fi.Attributes = System.IO.FileAttributes.Normal;
                fi.Delete();
                System.IO.File.Copy(System.IO.Path.Combine(Application.StartupPath, "app-admin.manifest"), System.IO.Path.Combine(Module.TempFolder, "app.manifest"));
            }

            string csproj = System.IO.File.ReadAllText(projFilepath);

            // Insertion point just past the first closing ItemGroup of the template, found once on
            // the unmodified text. Every generated ItemGroup is spliced in there as one block.
            int idx = csproj.IndexOf("</ItemGroup>") + "</ItemGroup>".Length;
            string addtext = "";
            // Each image passes through up to four optional steps in a fixed order: EXIF rotation,
            // logo text, watermark, then encryption. Each step reads the file left by the previous
            // one and points imagefilepath at its own new temporary file.
            for (int i = 0; i < imgFilepaths.Count; i++)
            {
                string imagefilepath = imgFilepaths[i];
                //Check if we should rotate image
                if (Settings.Default.RotateImageEXIF)
                {
                    Image img = Image.FromFile(imagefilepath);
                    img = RotateImageEXIF.RotateImageBasedOnExif(img);
                    // GetTempFileName creates an empty .tmp file; appending the source extension
                    // gives a different name for the real output. For example, tmp1A2B.tmp becomes
                    // tmp1A2B.tmp.jpg, so the saved image keeps the input's extension.
                    string tempOutputFilename = System.IO.Path.GetTempFileName() + System.IO.Path.GetExtension(imagefilepath);
                    frmOptions.SaveImageForRotateEXIF(tempOutputFilename, img);
                    img.Dispose();
                    imagefilepath = tempOutputFilename;
                }
                if (Settings.Default.LogoText.Trim() != string.Empty)
                {
                    Image img = Image.FromFile(imagefilepath);
                    img = LogoTextWriter.AddLogoText(img, Settings.Default.LogoText, Settings.Default.LogoPosition, Settings.Default.LogoOffsetX, Settings.Default.LogoOffsetY);
                    string tempOutputFilename = System.IO.Path.GetTempFileName() + System.IO.Path.GetExtension(imagefilepath);
                    frmOptions.SaveImageForRotateEXIF(tempOutputFilename, img);
                    img.Dispose();
                    imagefilepath = tempOutputFilename;
                }
                if (Settings.Default.WatermarkLogoFilepath.Trim() != string.Empty)
                {
                    Image img = Image.FromFile(imagefilepath);
                    // The original bitmap is kept in source so that both it and the watermarked
                    // result are disposed after saving.
                    Image source = img;
                    img = WatermarkHelper.AddWatermark((Bitmap)img, Settings.Default.WatermarkLogoPosition, Settings.Default.WatermarkLogoWidth, Settings.Default.WatermarkLogoHeight, Settings.Default.WatermarkLogoOpacity, Settings.Default.WatermarkLogoOffsetX, Settings.Default.WatermarkLogoOffsetY, Settings.Default.WatermarkLogoFilepath);
                    string tempOutputFilename = System.IO.Path.GetTempFileName() + System.IO.Path.GetExtension(imagefilepath);
                    frmOptions.SaveImageForRotateEXIF(tempOutputFilename, img);
                    img.Dispose();
                    source.Dispose();
                    imagefilepath = tempOutputFilename;
                }
                //Check if we should encrypt image
                if (Settings.Default.EncryptImages)
                {
                    // Encryption works on a GUID-named copy of the current image. The bytes are
                    // read into memory, encrypted as one buffer, and written to a second
                    // GUID-named file that becomes the image to embed.
                    string tempInputFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + System.IO.Path.GetExtension(imagefilepath));
                    System.IO.File.Copy(imagefilepath, tempInputFilename);
                    string tempOutputFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + System.IO.Path.GetExtension(imagefilepath));
                    using (BinaryReader reader = new BinaryReader(new FileStream(tempInputFilename, FileMode.Open)))
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            while (true)
                            {
                                long NumByteRead = 32768;
                                byte[] bytes = new byte[NumByteRead];
                                // Reads up to 32768 bytes per pass; a return of 0 means end of
                                // file and ends the loop.
                                long sizeMemory = reader.Read(bytes, 0, (int)NumByteRead);
                                if (sizeMemory > 0)
                                {
                                    ms.Write(bytes, 0, (int)sizeMemory);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            byte[] bufferEncrypted = EncryptHelper.EncryptBytes(ms.ToArray(), "YOUR_IMAGE_ENCRYPTION_KEY");
                            System.IO.File.WriteAllBytes(tempOutputFilename, bufferEncrypted);
                            imagefilepath = tempOutputFilename;
                        }
                    }
                }

                // Only the file name is kept, both for the copy into the project folder
                // (overwriting) and for the Include attribute, so the resource name is the bare
                // file name.
                System.IO.File.Copy(imagefilepath, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projFilepath), System.IO.Path.GetFileName(imagefilepath)), true);
                addtext += "<ItemGroup>\r\n" +
                    "<EmbeddedResource Include=\"" + System.IO.Path.GetFileName(imagefilepath) + "\" />\r\n" +
                    "</ItemGroup>\r\n";
            }

            // project.xml is always embedded; the caller writes it before calling this method.
            addtext +=
                "<ItemGroup>\r\n" +
                "<EmbeddedResource Include=\"project.xml\" />\r\n" +
                "</ItemGroup>\r\n";

            //Check if we should add background music
            if (ConvertPowerpointToEXE4dots.Properties.Settings.Default.BackgroundMusic != string.Empty)
            {
                // Builds the ffmpeg volume filter from the volume text. "80%" loses its percent
                // sign and is divided by 100, giving volume=0.8. A comma is treated as a decimal
                // point, so "12,5%" gives 0.125. Text without a percent sign after its first
                // character is passed through as is, minus any double quotes.
                string bgvolumeTxt = Settings.Default.BackgroundMusicVolume;
                string arguments ="";
                if (bgvolumeTxt != string.Empty)
                {
                    if (bgvolumeTxt.IndexOf("%") > 0)
                    {
                        bgvolumeTxt = bgvolumeTxt.Replace("%", "");
                        decimal bgvolume = decimal.Parse(bgvolumeTxt.Replace (",","."), new System.Globalization.CultureInfo("en-US"));
                        decimal num = bgvolume / 100;
                        // The result is printed with the current culture and any comma is turned
                        // back into a dot, so the ffmpeg argument always uses a dot.
                        arguments += "volume=" + num.ToString().Replace(",", ".");

                    }
                    else
                    {
                        arguments += "volume=" + bgvolumeTxt.Replace("\"", "");
                    }
                }
                else
                {
                    // An empty volume text means unchanged loudness.
                    arguments += "volume=1";
                }
                
                // psFFMpeg is set up by CreateFFMpegProcess before its arguments are filled in
                // here.
                CreateFFMpegProcess();

                string bgmusicFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projFilepath), "belbenexAudioBackgroundMusic.wav");
                // -y overwrites an existing output. The filter applies the volume to the first
                // input's audio, and the .wav extension picks the output format. Example: -i
                // "song.mp3" -filter_complex "[0:a]volume=0.8[a]" -map "[a]"
                // "...\belbenexAudioBackgroundMusic.wav".
                psFFMpeg.StartInfo.Arguments = " -y -i " + "\"" + ConvertPowerpointToEXE4dots.Properties.Settings.Default.BackgroundMusic + "\" -filter_complex \"[0:a]" + arguments + "[a]\" -map \"[a]\" " + "\"" + bgmusicFilename + "\"";
                psFFMpeg.Start();
                // The asynchronous reads need the start info to redirect both output streams.
                // Draining them also keeps ffmpeg from stalling on a full pipe while WaitForExit
                // blocks.
                psFFMpeg.BeginErrorReadLine();
                psFFMpeg.BeginOutputReadLine();
                // Blocking until ffmpeg exits guarantees the .wav file is complete before it is
                // listed as an embedded resource.
                psFFMpeg.WaitForExit();
                psFFMpeg.Close();


                addtext +=
                "<ItemGroup>\r\n" +
                "<EmbeddedResource Include=\"belbenexAudioBackgroundMusic.wav\" />\r\n" +
                "</ItemGroup>\r\n";
            }

            // All generated ItemGroups are spliced in as one block at the position found earlier.
            csproj = csproj.Substring(0, idx) + addtext + csproj.Substring(idx);
            // Every MSBuildToolsPath reference in the template is rewritten to MSBuildBinPath
            // before the project is saved.
            csproj = csproj.Replace("MSBuildToolsPath", "MSBuildBinPath");
            // The result goes to a new myProject.csproj beside the template; that path is what the
            // method returns and what MSBuild is given.
            System.IO.File.WriteAllText(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projFilepath), "myProject.csproj"), csproj);
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projFilepath), "myProject.csproj");
        }

        /// <summary>
        /// Extracts the password-protected pk.dat from the application folder into
        /// Module.TempFolder. It must run after that folder has been set and created.
        /// </summary>
        private void DecompressZIPPackage()
        {
            ZipFile zip = new ZipFile(System.IO.Path.Combine(Application.StartupPath, "pk.dat"));
            zip.Password = "YOUR_PACKAGE_PASSWORD";
            zip.ExtractAll(Module.TempFolder);
            zip.Dispose();
        }

        /// <summary>
        /// Builds pk.dat from the slideshow project sources, with its top-level files at the
        /// archive root and its Properties and Resources folders under matching names. Any error is
        /// reported through Module.ShowError instead of being thrown.
        /// </summary>
        private void CompressZIPPackage()
        {
            try
            {
                if (System.IO.File.Exists(@"c:\1\pk.dat"))
                    System.IO.File.Delete(@"c:\1\pk.dat");
                ZipFile zip = new ZipFile(@"c:\1\pk.dat");
                zip.Password = "YOUR_PACKAGE_PASSWORD";
                string[] files = System.IO.Directory.GetFiles(@"c:\code\Office Utilities\ConvertPowerpointToEXE4dots\EXESlideshow\");
                for (int i = 0; i < files.Length; i++)
                {
                    zip.AddFile(files[i], ".");
                }
                zip.AddDirectory(@"C:\code\Office Utilities\ConvertPowerpointToEXE4dots\EXESlideshow\Properties", "Properties");
                zip.AddDirectory(@"C:\code\Office Utilities\ConvertPowerpointToEXE4dots\EXESlideshow\Resources", "Resources");
                zip.Save();
            }
            catch (Exception ex)
            {
                Module.ShowError(ex);
            }

        }

        /// <summary>
        /// Produces one output file for the given image list. A new temporary folder is created,
        /// the template is extracted, project.xml is written, and the project is prepared and
        /// compiled. The executable is then copied to the requested name, or zipped, and the
        /// temporary folder is removed. The first output path is recorded in FirstOutputDocument.
        /// </summary>
        private void CreateEXESlideshow(string exefilename, List<string> imgFilepaths)
        {
            try
            {

            // A GUID folder under the system temp path gives each build its own workspace. It is
            // stored in Module.TempFolder, which the extraction and CreateCsProj both read.
            Module.TempFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            if (!System.IO.Directory.Exists(Module.TempFolder))
                System.IO.Directory.CreateDirectory(Module.TempFolder);
            Module.TempFolderGUID = "";

            // Extraction has to come after the folder is set, and before the project file paths
            // below are used.
            DecompressZIPPackage();

            string projFilepath = System.IO.Path.Combine(Module.TempFolder, "EXESlideshow.csproj");


            string projXMLFilepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(projFilepath), "project.xml");
            // project.xml is written first because CreateCsProj lists it as an embedded resource.
            WriteProjectFile(projXMLFilepath);

            string mycsprojfilepath = CreateCsProj(projFilepath, imgFilepaths);
            // A null result means the icon was rejected and the message was already shown, so the
            // build stops.
            if (mycsprojfilepath == null)
                return;

            Process p = new Process();
            // The Windows folder comes from windir, e.g. C:\Windows gives
            // C:\Windows\Microsoft.NET\Framework\.
            string net20Path = System.Environment.GetEnvironmentVariable("windir");
            net20Path = net20Path + @"\Microsoft.NET\Framework\";
            string msbuildpath = net20Path + @"v2.0.50727\MSBuild.exe";
            // If the .NET 2.0 MSBuild is missing, the framework folders are scanned in the order
            // GetDirectories returns them. The first one whose name starts with v3 through v9,
            // contains a dot and holds MSBuild.exe is used.
            if (System.IO.File.Exists(msbuildpath) == false)
            {
                string[] dirs = System.IO.Directory.GetDirectories(net20Path);
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v") == false)
                        continue;
                    if (System.IO.Path.GetFileName(dirs[i]).IndexOf(".") < 0)
                        continue;
                    if (!(System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v3") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v4") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v5") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v6") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v7") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v8") || System.IO.Path.GetFileName(dirs[i]).ToLower().StartsWith("v9")))
                        continue;
                    msbuildpath = System.IO.Path.Combine(dirs[i], "MSBuild.exe");
                    if (System.IO.File.Exists(msbuildpath))
                        break;
                }
            }
            p.StartInfo = new ProcessStartInfo(msbuildpath);
            p.StartInfo.Arguments = "\"" + mycsprojfilepath + "\"";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
            // Polling with DoEvents keeps the form responsive while the build runs hidden.
            while (!p.HasExited)
            {
                Application.DoEvents();
            }
            
            string zipfilename = "";
            string exepath = System.IO.Path.GetDirectoryName(exefilename);
            string zipOutputFilename = System.IO.Path.GetFileName(exefilename);
            string exoutputOutputFilename = zipOutputFilename;

            //bin/debug/EXESlideshow.exe
            string tempEXEResultFilename = System.IO.Path.Combine(Module.TempFolder, @"bin\debug\EXESlideshow.exe");
            // With admin elevation on, mt.exe writes app.manifest into the built executable as a
            // resource.
            if (Settings.Default.UACAdmin)
            {
                //Create the manifest for the application.
                Process p2 = new Process();
                p2.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, @"mt.exe");
                p2.StartInfo.Arguments = "-manifest \"" + System.IO.Path.Combine(Module.TempFolder, "app.manifest") + "\" -outputresource:\"" + tempEXEResultFilename + "\"";
                p2.StartInfo.CreateNoWindow = true;
                p2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p2.Start();
                while (!p2.HasExited)
                {
                    Application.DoEvents();
                }
            }
            // The CRC is written after the optional manifest step, so it is applied to the
            // executable in its final form.
            CRCChecker.WriteCRC(tempEXEResultFilename);
            // For ZIP output, the archive name always ends in .zip and the executable inside
            // always ends in .exe. For example, "show.exe" gives show.zip containing show.exe, and
            // "show" also gives show.zip with show.exe.
            if (chkZIPSlideshow.Checked == true)
            {
                string tempZipExeOutputFilename = zipOutputFilename;
                if (tempZipExeOutputFilename.ToLower().EndsWith(".exe"))
                {
                    // Works because ".exe" and ".zip" have the same length: "show.exe" minus four
                    // characters is "show", which becomes "show.zip".
                    tempZipExeOutputFilename = tempZipExeOutputFilename.Substring(0, tempZipExeOutputFilename.Length - ".zip".Length) + ".zip";
                }
                if (tempZipExeOutputFilename.ToLower().EndsWith(".zip") == false)
                {
                    tempZipExeOutputFilename = tempZipExeOutputFilename + ".zip";
                }

                if (zipOutputFilename.ToLower().EndsWith(".exe") == false)
                {
                    if (zipOutputFilename.ToLower().EndsWith(".zip"))
                    {
                        exoutputOutputFilename = zipOutputFilename.Substring(0, zipOutputFilename.Length - ".zip".Length) + ".exe";
                    }
                    else
                    {
                        exoutputOutputFilename = zipOutputFilename + ".exe";
                    }
                }
                // The executable is first copied into the temporary folder under its final name,
                // so the entry added at the archive root carries that name.
                string exeoutputfilename = System.IO.Path.Combine(Module.TempFolder, exoutputOutputFilename);
                if (System.IO.File.Exists(exeoutputfilename))
                {
                    Module.DeleteFileInfo(exeoutputfilename);
                }
                System.IO.File.Copy(tempEXEResultFilename, exeoutputfilename, true);

                zipfilename = System.IO.Path.Combine(exepath, tempZipExeOutputFilename);
                if (System.IO.File.Exists(zipfilename))
                {
                    Module.DeleteFileInfo(zipfilename);
                }
                ZipFile zip = new ZipFile(zipfilename);
                zip.AddFile(exeoutputfilename, ".");
                zip.Save();
                zip.Dispose();
            }
            else
            {
                // For plain executable output the name is forced to end in .exe, for example
                // "show.zip" becomes show.exe and "show" becomes show.exe. Any existing file of
                // that name is removed first.
                if (zipOutputFilename.ToLower().EndsWith(".exe") == false)
                {
                    if (zipOutputFilename.ToLower().EndsWith(".zip"))
                    {
                        exoutputOutputFilename = zipOutputFilename.Substring(0, zipOutputFilename.Length - ".zip".Length) + ".exe";
                    }
                    else
                    {
                        exoutputOutputFilename = zipOutputFilename + ".exe";
                    }
                }
                zipfilename = System.IO.Path.Combine(exepath, exoutputOutputFilename);
                if (System.IO.File.Exists(zipfilename))
                {
                    Module.DeleteFileInfo(zipfilename);
                }
                System.IO.File.Copy(tempEXEResultFilename, zipfilename, true);
            }

            //Delete temporary directory
            try
            {
                // Cleanup failures are ignored, so a locked leftover file does not fail a build
                // that has already produced its output.
                DeleteDirectory(Module.TempFolder);
            }
            catch { }

            // Only the first file produced after FirstOutputDocument was cleared is recorded;
            // later builds leave it unchanged.
            if (FirstOutputDocument == string.Empty)
                FirstOutputDocument = zipfilename;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Removes a folder tree bottom-up: subfolders recursively, then this folder's files, then
        /// the folder itself. A missing folder returns at once.
        /// </summary>
        private void DeleteDirectory(string dir)
        {
            if (!System.IO.Directory.Exists(dir))
                return;

            string[] dirs = System.IO.Directory.GetDirectories(dir);
            string[] files = System.IO.Directory.GetFiles(dir);
            // Each subfolder, and each file below, is deleted inside its own empty catch, so one
            // failure does not stop the rest. The final folder delete can then only succeed if
            // everything inside was removed.
            for (int i = 0; i < dirs.Length; i++)
            {
                try
                {
                    DeleteDirectory(dirs[i]);
                }
                catch { }

            }

            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        Module.DeleteFileInfo(files[i]);
                    }
                    catch { }
                }
                
            }
            catch { }
            try
            {
                Module.DeleteDirectoryInfo(dir);
            }
            catch { }
        }
    }
}
