/*
 * Converts every presentation listed in the grid into a slideshow executable, or a ZIP. The
 * toolbar click handler checks the output folder and copies the form's choices into the
 * application settings through SaveVariables. It then shows a progress form, starts the background
 * worker and pumps messages until the worker finishes. The worker resolves each document's output
 * path, extracts its slide images and metadata and builds the output. A failure for one file is
 * appended to the shared Err text and the loop goes on. Progress codes -1 and -2 drive the
 * progress form, and the finally block reports the result, optionally e-mails the first output and
 * reveals it in Explorer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using ExcelDataReader;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMain : CustomForm
    {
        #region Write Project file
        /// <summary>
        /// Builds the project XML as a single string and writes it to filepath. It holds one Misc
        /// element whose attributes carry playback, restriction and branding options, one
        /// DocProperty per dictMetadata entry and an empty Exceptions element. Most values come
        /// from the settings. LoopSlideshow, ShowFullScreen, EncryptImages, AskForPassword,
        /// ExtendSlideshow, HideMouseCursor and ExitMouse are read straight from their checkboxes
        /// instead.
        /// </summary>
        private string WriteProjectFile(string filepath)
        {
            string projectText = "";
            string BackgroundMusic = "";
            // When any background music is chosen, only this fixed file name goes into the
            // project; the chosen path itself is not written here.
            if (Properties.Settings.Default.BackgroundMusic != string.Empty)
                BackgroundMusic = "belbenexAudioBackgroundMusic.wav";

            
            // Effect Delay must take into account that effects need also additional frames
            decimal EffectDelay = Properties.Settings.Default.EffectDuration;
            // For example, an EffectDuration setting of 1.50 is written as EffectDuration="0.75".
            EffectDelay = EffectDelay / 2;

            // A new GUID is made for every project. It is written as the GUID attribute and also
            // prefixed, with ||| separators, to each encrypted limit below; five allowed views
            // encrypt "guid|||5".
            string guid = Guid.NewGuid().ToString();

            // An empty string means the limit is off; its attribute is still written, only with an
            // empty value.
            string MaxViewTimes = "";
            string MaxPrintTimes = "";
            string MaxReadingTime = "";
            if (Properties.Settings.Default.MaxViewTimes)
            {
                MaxViewTimes = EncryptHelper.EncryptString(guid + "|||" + Properties.Settings.Default.MaxViewTimesValue.ToString(), "PROJECT_ENCRYPTION_KEY");
            }
            if (Properties.Settings.Default.MaxPrintTimes)
            {
                MaxPrintTimes = EncryptHelper.EncryptString(guid + "|||" + Properties.Settings.Default.MaxPrintTimesValue.ToString(), "PROJECT_ENCRYPTION_KEY");
            }
            if (Properties.Settings.Default.MaxReading)
            {
                // Hours, minutes and seconds are folded into total seconds. For example, 1 h 2 min
                // 3 s encrypts "guid|||3723".
                TimeSpan t = new TimeSpan(Properties.Settings.Default.MaxReadingHours, Properties.Settings.Default.MaxReadingMinutes, Properties.Settings.Default.MaxReadingSeconds);
                MaxReadingTime = EncryptHelper.EncryptString(guid + "|||" + t.TotalSeconds.ToString(), "PROJECT_ENCRYPTION_KEY");
            }
            
            string ExpireAfter = "";
            if (Properties.Settings.Default.ExpireAfterTime)
            {
                TimeSpan t = new TimeSpan(Properties.Settings.Default.ExpireAfterTimeHours, Properties.Settings.Default.ExpireAfterTimeMinutes, Properties.Settings.Default.ExpireAfterTimeSeconds);
                // Days stay a separate field before the seconds, so 2 days and 0:30:00 encrypt
                // "guid|||2|||1800".
                ExpireAfter = EncryptHelper.EncryptString(guid + "|||" + Properties.Settings.Default.ExpireAfterTimeDays.ToString() + "|||" + t.TotalSeconds.ToString(), "PROJECT_ENCRYPTION_KEY");
            }

            // date view
            string ViewDateFrom = Properties.Settings.Default.ViewDateFrom ? Properties.Settings.Default.ViewDateFromValue.ToFileTimeUtc().ToString() : "";
            // Each enabled date or time bound is written as Windows file-time ticks in decimal; a
            // disabled bound is an empty string.
            string ViewDateTo = Properties.Settings.Default.ViewDateTo ? Properties.Settings.Default.ViewDateToValue.ToFileTimeUtc().ToString() : "";
            // time view
            string ViewTimeFrom = Properties.Settings.Default.ViewTimeFrom ? Properties.Settings.Default.ViewTimeFromValue.ToFileTimeUtc().ToString() : "";
            string ViewTimeTo = Properties.Settings.Default.ViewTimeTo ? Properties.Settings.Default.ViewTimeToValue.ToFileTimeUtc().ToString() : "";
            // users
            string ViewUserNames = Properties.Settings.Default.ViewUserNames ? EncryptHelper.EncryptString(Properties.Settings.Default.ViewUserNamesValue, "SETTINGS_ENCRYPTION_KEY") : "";
            string ViewDomainNames = Properties.Settings.Default.ViewDomainNames ? EncryptHelper.EncryptString(Properties.Settings.Default.ViewDomainNamesValue, "SETTINGS_ENCRYPTION_KEY") : "";
            string ViewComputerNames = Properties.Settings.Default.ViewComputerNames ? EncryptHelper.EncryptString(Properties.Settings.Default.ViewComputerNamesValue, "SETTINGS_ENCRYPTION_KEY") : "";
            string ViewMachineSignatures = Properties.Settings.Default.ViewMachineSignatures ? Properties.Settings.Default.ViewMachineSignaturesValue : "";
            
            projectText = @"<Project>";
            // Decimals get two places and any comma becomes a dot, so a culture with a decimal
            // comma still yields 2.50. Booleans come out as True or False, and combo indexes as
            // integers. Free text passes through Module.XmlEncode. BackgroundColor is a Win32
            // color integer; splash colors are zero-padded R-G-B, e.g. 255-000-128.
            // ProhibitCopyScreen takes the AllowCopyScreen setting, and MaxViewTime carries the
            // reading-time limit.
            projectText += @"<Misc StayOnSlide=""" + Properties.Settings.Default.StayDuration.ToString("#0.00").Replace(",", ".") + @""" EffectDuration=""" + EffectDelay.ToString("#0.00").Replace(",", ".") + @""" ImageTransition=""" + Properties.Settings.Default.ImageTransition.ToString() + @""" BackgroundMusic=""" + Module.XmlEncode(BackgroundMusic) + @""" BackgroundMusicVolume=""" + Properties.Settings.Default.BackgroundMusicVolume.ToString() + @""" BackgroundMusicLoop=""" + Properties.Settings.Default.LoopBackgroundMusic.ToString() + @""" SizeMode=""" + Properties.Settings.Default.SizeMode.ToString() + @""" ImageAlign=""" + Properties.Settings.Default.ImageAlign.ToString() + @""" BackgroundColor=""" + ColorTranslator.ToWin32(Properties.Settings.Default.BackgroundColor) + @""" RotateEXIF=""" + Properties.Settings.Default.RotateImageEXIF.ToString() + @""" LoopSlideshow=""" + chkLoopSlideshow.Checked.ToString() + @""" ShowFullScreen=""" + chkShowFullScreen.Checked.ToString() + @""" EncryptImages=""" + chkEncryptImages.Checked.ToString() + @""" AskForPassword=""" + chkAskForPassword.Checked.ToString() + @""" AskForPasswordValue=""" + Module.XmlEncode(Properties.Settings.Default.AskForPasswordValue) + @""" ProhibitCopyScreen=""" + Properties.Settings.Default.AllowCopyScreen.ToString() + @""" ExtendSlideshow=""" + chkExtendVideoAudio.Checked.ToString() + @""" GUID=""" + guid + @""" MaxViewTimes=""" + Module.XmlEncode(MaxViewTimes) + @""" MaxPrintTimes=""" + Module.XmlEncode(MaxPrintTimes) + @""" MaxViewTime=""" + Module.XmlEncode(MaxReadingTime) + @""" ExpireAfter=""" + Module.XmlEncode(ExpireAfter) + @""" ViewDateFrom=""" + Module.XmlEncode(ViewDateFrom) + @""" ViewDateTo=""" + Module.XmlEncode(ViewDateTo) + @""" ViewTimeFrom=""" + Module.XmlEncode(ViewTimeFrom) + @""" ViewTimeTo=""" + Module.XmlEncode(ViewTimeTo) + @""" ViewUserNames=""" + Module.XmlEncode(ViewUserNames) + @""" ViewDomainNames=""" + Module.XmlEncode(ViewDomainNames) + @""" ViewComputerNames=""" + Module.XmlEncode(ViewComputerNames) + @""" ViewMachineSignatures=""" + Module.XmlEncode(ViewMachineSignatures) + @""" MessageOnStart=""" + Module.XmlEncode(Properties.Settings.Default.MessageOnStart) + @""" MessageOnExit=""" + Module.XmlEncode(Properties.Settings.Default.MessageOnExit) + @""" AboutBoxText=""" + Module.XmlEncode(Properties.Settings.Default.AboutBoxText) + @""" WindowTitle=""" + Module.XmlEncode(Properties.Settings.Default.WindowTitle) + @""" HasSplashScreen=""" + Properties.Settings.Default.ShowSplashScreen.ToString() + @""" SplashScreenText=""" + Module.XmlEncode(Properties.Settings.Default.SplashScreenText) + @""" SplashScreenTextColor=""" + Properties.Settings.Default.SplashScreenTextColor.R.ToString("D3") + @"-" + Properties.Settings.Default.SplashScreenTextColor.G.ToString("D3") + @"-" + Properties.Settings.Default.SplashScreenTextColor.B.ToString("D3") + @""" SplashScreenBackColor=""" + Properties.Settings.Default.SplashScreenBackColor.R.ToString("D3") + @"-" + Properties.Settings.Default.SplashScreenBackColor.G.ToString("D3") + @"-" + Properties.Settings.Default.SplashScreenBackColor.B.ToString("D3") + @"""" +
                                    " AllowDrawing=\"" + Properties.Settings.Default.AllowDrawing.ToString() + "\" AllowExportImages=\"" + Properties.Settings.Default.AllowExportImages.ToString()
                                    + "\" AllowPrinting=\"" + Properties.Settings.Default.AllowPrinting.ToString()
                                    + "\" AllowSaveImage=\"" + Properties.Settings.Default.AllowSaveImage.ToString()
                                    + "\" AllowViewDocumentProperties=\"" + Properties.Settings.Default.AllowViewDocumentProperties.ToString()
                                    + "\" AllowFullscreen=\"" + Properties.Settings.Default.AllowFullscreen.ToString()
                                    + "\" HideMouseCursor=\"" + chkHideCursor.Checked.ToString()
                                    + "\" ExitMouse=\"" + chkExitMouse.Checked.ToString() + "\""
                                    + @" />";
            projectText += @"<DocProperties>";
            // dictMetadata is replaced by the worker for each document, so these entries belong to
            // the presentation extracted most recently.
            foreach (KeyValuePair<string, string> kp in dictMetadata)
            {

                projectText += @"<DocProperty name=""" + Module.XmlEncode(kp.Key) + @""" value=""" + Module.XmlEncode(kp.Value) + @""" />";
            }
            projectText += @"</DocProperties>";
            projectText += @"<Exceptions>";
            projectText += @"</Exceptions>";
            projectText += @"</Project>";
            
            // WriteAllText overwrites any existing file. The settings are saved only after the
            // file is written, so the values just used persist.
            File.WriteAllText(filepath, projectText);
            Properties.Settings.Default.Save();
            return projectText;
        }
        #endregion
        #region Save Variables

        /// <summary>
        /// Copies the form's controls into Properties.Settings.Default without calling Save. The
        /// values persist only when Save runs, as it does at the end of WriteProjectFile.
        /// </summary>
        private void SaveVariables()
        {
            // The worker reads these cached strings, not the combo box and text box themselves.
            cmbOutputDirText = cmbOutputDir.Text;
            txtEXEFilenameText = txtEXEFilename.Text;

            Properties.Settings.Default.StayDuration = nudStayDuration.Value;
            Properties.Settings.Default.ImageTransition = cmbImageTransition.SelectedIndex;
            Properties.Settings.Default.LoopBackgroundMusic = chkLookBackgroundMusic.Checked;
            Properties.Settings.Default.BackgroundMusic = cmbBackgroundMusic.Text;
            Properties.Settings.Default.ImageAlign = cmbImageAlign.SelectedIndex;
            Properties.Settings.Default.SizeMode = cmbSizeMode.SelectedIndex;

            Properties.Settings.Default.EffectDuration = nudEffectDuration.Value;
            Properties.Settings.Default.ExtendVideoAudio = chkExtendVideoAudio.Checked;

            Properties.Settings.Default.BackgroundMusicVolume = cmbVolume.Text;
            Properties.Settings.Default.RotateImageEXIF = chkRotateEXIF.Checked;
            Properties.Settings.Default.ShowFullScreen = chkShowFullScreen.Checked;
            Properties.Settings.Default.AskForPassword = chkAskForPassword.Checked;
            Properties.Settings.Default.EncryptImages = chkEncryptImages.Checked;
            // This setting is stored inverted: a checked chkAllowCopyScreen saves false, and
            // WriteProjectFile writes that value as ProhibitCopyScreen.
            Properties.Settings.Default.AllowCopyScreen = !chkAllowCopyScreen.Checked;
            // NumericUpDown values are decimals, and the int casts drop any fraction, so 2.7
            // becomes 2.
            Properties.Settings.Default.MaxPrintTimesValue = (int)nudMaximumPrintTimes.Value;
            Properties.Settings.Default.MaxViewTimesValue = (int)nudMaximumViewTimes.Value;
            Properties.Settings.Default.MaxReadingHours = (int)nudMaxReadingHours.Value;
            Properties.Settings.Default.MaxReadingMinutes = (int)nudMaxReadingMinutes.Value;
            Properties.Settings.Default.MaxReadingSeconds = (int)nudMaxReadingSeconds.Value;
            Properties.Settings.Default.MaxPrintTimes = chkMaximumPrintTimes.Checked;
            Properties.Settings.Default.MaxViewTimes = chkMaximumViewTimes.Checked;
            Properties.Settings.Default.MaxReading = chkMaximumReadingTime.Checked;
            Properties.Settings.Default.ExpireAfterTime = chkExpireAfter.Checked;
            Properties.Settings.Default.ExpireAfterTimeDays = (int)nudExpireAfterDays.Value;
            Properties.Settings.Default.ExpireAfterTimeHours = (int)nudExpireAfterHours.Value;
            Properties.Settings.Default.ExpireAfterTimeMinutes = (int)nudExpireAfterMinutes.Value;
            Properties.Settings.Default.ExpireAfterTimeSeconds = (int)nudExpireAfterSeconds.Value;

            Properties.Settings.Default.ViewComputerNamesValue = txtViewComputerNames.Text;
            Properties.Settings.Default.ViewUserNamesValue = txtViewUsernames.Text;
            Properties.Settings.Default.ViewDomainNamesValue = txtViewDomainNames.Text;

            Properties.Settings.Default.ViewDomainNames = chkViewDomainNames.Checked;
            Properties.Settings.Default.ViewUserNames = chkViewUsernames.Checked;
            Properties.Settings.Default.ViewComputerNames = chkViewComputerNames.Checked;

            Properties.Settings.Default.AboutBoxText = txtAboutBox.Text;
            Properties.Settings.Default.WindowTitle = txtWindowTitle.Text;
            Properties.Settings.Default.MessageOnExit = txtMessageExit.Text;
            Properties.Settings.Default.MessageOnStart = txtMessageStart.Text;
            

            Properties.Settings.Default.ShowSplashScreen = chkShowSplashScreen.Checked;
            Properties.Settings.Default.SplashScreenText = txtSplashScreenText.Text;
            Properties.Settings.Default.SplashScreenBackColor = btnSplashScreenBackColor.BackColor;
            Properties.Settings.Default.SplashScreenTextColor = btnSplashScreenFontColor.BackColor;

            // Each flag is always stored, but its date is updated only while the picker is
            // checked; an unchecked picker keeps the date saved before.
            Properties.Settings.Default.ViewDateFrom = dpViewFromDate.Checked;
            Properties.Settings.Default.ViewMachineSignatures = chkViewMachineSignature.Checked;
            Properties.Settings.Default.ViewMachineSignaturesValue = txtViewMachineSignatures.Text;

            if (dpViewFromDate.Checked)
            {
                // The time of day is cleared here and the To date is pushed to 23:59:59, so a
                // range from day A to day B covers all of both days.
                Properties.Settings.Default.ViewDateFromValue = new DateTime(dpViewFromDate.Value.Year, dpViewFromDate.Value.Month, dpViewFromDate.Value.Day, 0, 0, 0);
            }
            if (dpViewToDate.Checked)
            {
                Properties.Settings.Default.ViewDateToValue = new DateTime(dpViewToDate.Value.Year, dpViewToDate.Value.Month, dpViewToDate.Value.Day, 23, 59, 59);
            }
            Properties.Settings.Default.ViewDateTo = dpViewToDate.Checked;

            Properties.Settings.Default.AllowDrawing = chkAllowDrawing.Checked;
            Properties.Settings.Default.AllowExportImages = chkAllowExportImages.Checked;
            Properties.Settings.Default.AllowPrinting = chkAllowPrint.Checked;
            Properties.Settings.Default.AllowSaveImage = chkAllowSaveImage.Checked;
            Properties.Settings.Default.AllowViewDocumentProperties = chkAllowViewDocumentProperties.Checked;
            Properties.Settings.Default.AllowFullscreen = chkAllowViewFullscreen.Checked;

            Properties.Settings.Default.ViewTimeFrom = dpViewFromTime.Checked; 
            Properties.Settings.Default.ViewTimeTo = dpViewToTime.Checked;
            // The time pickers' values are stored whole, date part included, unlike the date
            // pickers above.
            Properties.Settings.Default.ViewTimeFromValue = dpViewFromTime.Value;
            Properties.Settings.Default.ViewTimeToValue = dpViewToTime.Value;
            Properties.Settings.Default.EXEFilename = txtEXEFilename.Text;

            // A non-empty password is stored encrypted with the settings key, and WriteProjectFile
            // later XML-encodes that cipher text. An empty box clears the stored value.
            string pass = txtAskForPassword.Text;
            if (pass != string.Empty)
            {
                string enPass = EncryptHelper.EncryptString(pass, "SETTINGS_ENCRYPTION_KEY");
                Properties.Settings.Default.AskForPasswordValue = enPass;
            }
            else
            {
                Properties.Settings.Default.AskForPasswordValue = "";
            }

            Properties.Settings.Default.WatermarkLogoFilepath = txtWatermarkImage.Text;
            Properties.Settings.Default.WatermarkLogoWidth = (int)nudWatermarkWidth.Value;
            Properties.Settings.Default.WatermarkLogoHeight = (int)nudWatermarkHeight.Value;
            Properties.Settings.Default.WatermarkLogoOffsetX = (int)nudWatermarkOffsetX.Value;
            Properties.Settings.Default.WatermarkLogoOffsetY = (int)nudWatermarkOffsetY.Value;
            Properties.Settings.Default.WatermarkLogoOpacity = (int)nudWatermarkOpacity.Value;

            Properties.Settings.Default.LogoOffsetX = (int)nudLogoOffsetX.Value;
            Properties.Settings.Default.LogoOffsetY = (int)nudLogoOffsetY.Value;
            Properties.Settings.Default.LogoText = txtLogoText.Text;

            Properties.Settings.Default.UACAdmin = chkUACAdmin.Checked;
            Properties.Settings.Default.PreventModification = chkPreventModification.Checked;

            Properties.Settings.Default.ImageWidth = chkWidth.Checked;
            Properties.Settings.Default.ImageHeight = chkHeight.Checked;
            Properties.Settings.Default.ImageWidthValue = (int)nudWidth.Value;
            Properties.Settings.Default.ImageHeightValue = (int)nudHeight.Value;
        }

        #endregion
        #region Convert to EXE
        /// <summary>
        /// Runs the whole batch inside this click handler. Every return, including the early
        /// validation returns, passes through the finally block, and Started keeps that block from
        /// reporting results or e-mailing when no run began.
        /// </summary>
        private void tsbConvertToEXE_Click(object sender, EventArgs e)
        {
            // Save File MetaData
            Properties.Settings.Default.KeepCreationDate = chkKeepCreationDate.Checked;
            Properties.Settings.Default.KeepLastModificationDate = chkKeepLastModificationDate.Checked;
            Properties.Settings.Default.ShowMessageOnSucess = showMessageOnSucessToolStripMenuItem.Checked;

            bool Started = false;
            try
            {
                if (dgFiles.Rows.Count == 0)
                {

                    Module.ShowMessage(@"Please add a Document first !");
                    return;
                }

                // Only a literal folder path needs checking here, because the two special choices
                // are resolved per document inside the worker. A missing folder is created, and if
                // that fails the run is aborted with a message.
                if (cmbOutputDir.Text.Trim() != TranslateHelper.Translate("Same Folder of Document") && !cmbOutputDir.Text.StartsWith(TranslateHelper.Translate("Subfolder") + " : "))
                {
                    // needs an output directory
                    if (!Directory.Exists(cmbOutputDir.Text))
                    {
                        try
                        {
                            Directory.CreateDirectory(cmbOutputDir.Text);
                        }
                        catch
                        {
                            Module.ShowMessage(@"Please specify a valid Output Folder !");
                            return;
                        }
                    }

                }

                if (cmbOutputDir.Text.Trim() == string.Empty)
                {
                    Module.ShowMessage(@"Please specify a valid Output Folder !");
                    return;
                }
                // Cleared for each run, so a path left from an earlier run is never e-mailed or
                // revealed.
                FirstOutputDocument = "";
                Started = true;

                // The worker checks both flags before it starts processing.
                OperationStopped = false;
                OperationPaused = false;

                // Save Variables to settings

                SaveVariables();

                #region Conversion process
                // This optional notice is modal, so the run waits until it is closed.
                if (Properties.Settings.Default.MsgWordVisible)
                {
                    frmMsgWordVisible f = new frmMsgWordVisible();
                    f.ShowDialog();
                }

                // The maximum equals the number of rows, and each file advances the bar by one
                // through a -2 report.
                frmProgress frmP = new frmProgress();
                // Progress Details

                frmP.progressBar1.Maximum = dgFiles.Rows.Count;
                frmP.progressBar1.Value = 0;
                frmP.timTime.Enabled = true;
                Err = "";
                this.Cursor = Cursors.WaitCursor;
                EnableDisableForm(false);
                // The progress form is shown non-modally so that the pump loop below can run.
                frmP.Show(this);

                // RunWorkerAsync returns at once. The DoEvents loop keeps this UI thread handling
                // messages, so the worker's ProgressChanged events, which arrive on this thread,
                // can update the form while the handler waits.
                bwConvertToEXE.RunWorkerAsync();

                while (bwConvertToEXE.IsBusy)
                {
                    Application.DoEvents();
                }
                #endregion
            }
            finally
            {
                #region End Operation

                // Finished !
                if (frmProgress.Instance != null && !frmProgress.Instance.IsDisposed)
                    frmProgress.Instance.Close();
                EnableDisableForm(true);
                this.Cursor = null;
                // A stop takes precedence over the error list and the success message.
                if (Started && OperationStopped)
                {
                    Module.ShowMessage("Operation Stopped !");
                }
                else if (Started)
                {
                    #region end message
                    // Errors are shown together with their full exception text. The success
                    // message appears only if showMessageOnSucess was checked.
                    if (Err != string.Empty)
                    {
                        frmMessage frm = new frmMessage();
                        frm.lblMsg.Text = TranslateHelper.Translate("Operation completed with Errors !");
                        frm.txtMsg.Text = Err;
                        frm.ShowDialog(this);
                    }
                    else
                        if (Properties.Settings.Default.ShowMessageOnSucess)
                            Module.ShowMessage("Operation completed successfully !");
                    #endregion
                }

                #region Email Slideshow
                // The e-mail dialog can appear after errors or a stop too. Mail is sent only on
                // OK, and the argument order is from, to, body, subject.
                if (Started && chkEmailSlideshow.Checked)
                {
                    frmMailMessage f2 = new frmMailMessage();
                    if (f2.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        MailMessage.SendEmailMessage(FirstOutputDocument, f2.txtFrom.Text, f2.txtTo.Text, f2.txtBody.Text, f2.txtSubject.Text);
                    }
                }
                #endregion
                // Explorer is opened only when the first output file really exists.
                if (Started && exploreFirstOutputDocumentToolStripMenuItem.Checked)
                    if (File.Exists(FirstOutputDocument))
                        ExploreOnFinish();

                #endregion
            }
        }

        /// <summary>
        /// Opens Explorer with "/e, /select" on the first output file, so its folder opens with the
        /// file highlighted. The quotes keep paths that contain spaces intact.
        /// </summary>
        private void ExploreOnFinish()
        {
            var path = FirstOutputDocument;
            string argument = string.Format("/e, /select, \"{0}\"", path);

            var info = new ProcessStartInfo();
            info.FileName = "explorer";
            info.UseShellExecute = true;
            info.Arguments = argument;

            Process.Start(info);
        }
        #endregion

        #region BackgroundWorker event handlers
        /// <summary>
        /// Runs on the worker thread and handles the rows in grid order. The stop, cancel and pause
        /// checks happen once, before the first file.
        /// </summary>
        private void bwConvertToEXE_DoWork(object sender, DoWorkEventArgs e)
        {
            if (OperationStopped || bwConvertToEXE.CancellationPending)
                return;

            while (OperationPaused)
            {
                Application.DoEvents();
            }

            // Convert Files
            for (int i = 0; i < dgFiles.Rows.Count; i++)
            {
                // The path comes from the grid's colFullFilePath cell, while the context-menu
                // handlers below read the bound row's fullfilepath column.
                string fullfilepath = dgFiles.Rows[i].Cells["colFullFilePath"].Value.ToString();

                try
                {
                    // A -1 report announces the file name, and the progress form shows a counter
                    // of Value + 1 over Maximum, e.g. 3 / 10 after two files.
                    bwConvertToEXE.ReportProgress(-1, Path.GetFileName(fullfilepath));

                    // Check Output Directory

                    string OutputDocument = "";
                    string ocd  = "";
                    string oc = cmbOutputDirText;
                    // The output folder is resolved per document. "Same Folder of Document" uses
                    // the document's own folder. "Subfolder : out" turns docs\a.pptx into
                    // docs\out, created if needed. Any other text is used as a folder path as it
                    // stands.
                    if (oc.Trim() == TranslateHelper.Translate("Same Folder of Document"))
                    {
                        // Same of Document
                        ocd = Path.GetDirectoryName(fullfilepath);
                    }
                    else
                        if (oc.StartsWith(TranslateHelper.Translate("Subfolder") + " : "))
                        {
                            // Subfolder
                            int len = (TranslateHelper.Translate("Subfolder") + " : ").Length;
                            string subfolder = oc.Substring(len);
                            ocd = Path.GetDirectoryName(fullfilepath) + @"\" + subfolder;
                            Directory.CreateDirectory(ocd);
                        }
                        else
                        {
                            // Directory
                            ocd = oc;
                        }

                    // Filepath in output document
                    string fnameonly = txtEXEFilenameText.Replace("[FILENAME]",Path.GetFileNameWithoutExtension(fullfilepath)) + @".exe";

                    // Convert to ZIP if enabled
                    if (chkZIPSlideshow.Checked)
                        fnameonly = txtEXEFilenameText.Replace("[FILENAME]", Path.GetFileNameWithoutExtension(fullfilepath)) + @".zip";
                    

                    // Get it full
                    OutputDocument = Path.Combine(ocd, fnameonly);

                    // InputFilepath is a shared form field that holds the document currently being
                    // processed.
                    InputFilepath = fullfilepath;

                    // Running Word, PowerPoint and Excel instances are quit before every
                    // document's extraction, not just once per batch.
                    OfficeHelper.QuitWordApplication();
                    OfficeHelper.QuitPowerPointApplication();
                    OfficeHelper.QuitExcelApplication();
                    OfficeHelper.QuitOfficeApplications();

                    // Images are extracted first. Their file paths and the metadata then feed the
                    // output, and dictMetadata is overwritten for each document.
                    PowerpointImageExtractor pie = new PowerpointImageExtractor();
                    pie.ExtractImages(fullfilepath, "");
                    dictMetadata = pie.dictMetadata;
                    CreateEXESlideshow(OutputDocument, pie.ExtractedFilepaths);

                        // Preserve Creation/Modification date
                        if (File.Exists(OutputDocument))
                        {
                            FileInfo file_original = new FileInfo(fullfilepath);
                            FileInfo file_new = new FileInfo(OutputDocument);
                            if (Properties.Settings.Default.KeepCreationDate)
                                file_new.CreationTime = file_original.CreationTime;
                            if (Properties.Settings.Default.KeepLastModificationDate)
                                file_new.LastWriteTime = file_original.LastWriteTime;
                        }

                }
                catch (Exception ex)
                {
                    // Any exception for one file is recorded with its path and full text, and the
                    // loop moves on to the next row.
                    Err += TranslateHelper.Translate("Error could not Convert to EXE Document") + " - " + fullfilepath + System.Environment.NewLine;
                    Err += ex.ToString() + System.Environment.NewLine;
                    Err += System.Environment.NewLine;
                }

                // Move progress bar a bit more.
                bwConvertToEXE.ReportProgress(-2, "");
            }
            // Move progress bar at the end.
            bwConvertToEXE.ReportProgress(-2, "");

        }
        private void bwExtractImages2_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread. Code -1 updates the file label and counter, -2 advances the bar,
        /// and any other value is ignored.
        /// </summary>
        private void bwConvertToEXE_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == -1)
            {
                // This is for next files
                frmProgress.Instance.lblOutputFile.Text = Path.GetFileName((string)e.UserState);
                frmProgress.Instance.lblJoinNumber.Text = ((frmProgress.Instance.progressBar1.Value + 1)).ToString() + " / " + frmProgress.Instance.progressBar1.Maximum.ToString();
            }
            else
                if (e.ProgressPercentage == -2)
                {
                    // move progress bar one step further
                    try
                    {
                        // Setting Value above Maximum throws ArgumentOutOfRangeException, which
                        // happens on the worker's final extra step; the empty catch swallows it.
                        frmProgress.Instance.progressBar1.Value = frmProgress.Instance.progressBar1.Value + 1;
                    }
                    catch
                    {
                    }
                }
                else
                {
                }
        }


        #region compare files
        /// <summary>
        /// Returns true only when existingfp exists, both files have the same length and a 1 KB
        /// chunk-by-chunk comparison finds no differing byte. Any read error counts as a
        /// difference.
        /// </summary>
        private bool IsFileTheSame(string filepath,string existingfp)
        {
            if (!File.Exists(existingfp))
                return false;
        
            System.IO.FileInfo file1 = new System.IO.FileInfo(filepath);
            System.IO.FileInfo file2 = new System.IO.FileInfo(existingfp);

            //Compare the num bytes of both files
            if (file1.Length != file2.Length)
            {
                //If the files are not the same length they are not equal
                return false;
            }

            using (FileStream fs1 = File.OpenRead(filepath))
            using (FileStream fs2 = File.OpenRead(existingfp))
            {
                try
                {
                    // 1KB buffer
                    byte[] buffer1 = new byte[1024];
                    byte[] buffer2 = new byte[1024];

                    // The chunks of both streams are read in step, and the second stream running
                    // out first means the files differ.
                    while (fs1.Read(buffer1, 0, buffer1.Length) > 0)
                    {
                        if (fs2.Read(buffer2, 0, buffer2.Length) > 0)
                        {
                            // Check buffers
                            for (int i = 0; i < buffer1.Length; i++)
                            {
                                if (buffer1[i] != buffer2[i])
                                {
                                    return false;
                                }
                            }

                        }
                        else
                        {
                            return false;
                        }
                    }

                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
        private void bwConvertToEXE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region GridView vents
        /// <summary>
        /// The path is read from the bound DataRow, so the grid must be bound to a table with a
        /// fullfilepath column. The file is opened with its associated program.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgFiles.CurrentRow == null)
                return;

            var rowView = (DataRowView)dgFiles.CurrentRow.DataBoundItem;
            var row = rowView.Row;
            string path = row["fullfilepath"].ToString();

            System.Diagnostics.Process.Start(path);
        }

        private void exploreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgFiles.CurrentRow == null)
                return;

            var rowView = (DataRowView)dgFiles.CurrentRow.DataBoundItem;
            var row = rowView.Row;
            string path = row["fullfilepath"].ToString();
            // This uses the same "/e, /select" call as ExploreOnFinish, but for the grid row that
            // is currently selected.
            string argument = string.Format("/e, /select, \"{0}\"", path);

            var info = new ProcessStartInfo();
            info.FileName = "explorer";
            info.UseShellExecute = true;
            info.Arguments = argument;

            Process.Start(info);
        }

        private void copyFullFilePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgFiles.CurrentRow == null)
                return;

            var rowView = (DataRowView)dgFiles.CurrentRow.DataBoundItem;
            var row = rowView.Row;
            string path = row["fullfilepath"].ToString();
            // The clipboard is cleared first, so only the path text remains on it afterwards.
            Clipboard.Clear();
            Clipboard.SetText(path);
        }
        #endregion

    }
}
