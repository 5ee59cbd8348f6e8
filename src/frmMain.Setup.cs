/*
 * Prepares the main window for use. The constructor stores the form in the static Instance and
 * binds a two-column DataTable of file names and paths to the file grid. On load, saved user
 * settings are copied into the controls, the stored password is decrypted with a second key as
 * fallback, and files or folders passed from Windows Explorer are queued through AddFile and
 * AddFolder. AddFolder walks a folder tree for PowerPoint extensions and hands each match to
 * AddFile. CreateFFMpegProcess prepares, but does not start, a hidden ffmpeg process with
 * redirected output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Points at the most recently constructed main form; the constructor sets it, and it stays
        /// null until then.
        /// </summary>
        public static frmMain Instance = null;

        /// <summary>
        /// Backs the file grid; each row holds the bare name in "filename" and the full path in
        /// "fullfilepath".
        /// </summary>
        public DataTable dt = new DataTable("table");

        /// <summary>
        /// Lower-case extensions that AddFolder accepts; the compared extension is lower-cased
        /// first, so the list needs no upper-case forms.
        /// </summary>
        private static readonly string[] PowerpointExtensions = { ".ppt", ".pptx", ".pps", ".ppsx", ".pot", ".potx" };

        private bool InSetupOnLoad = false;
        private bool InSelectedWatermarkImage = false;
        public bool OperationStopped = false;
        public bool OperationPaused = false;
        private string FirstOutputDocument = "";
        private string Err = "";
        private string InputFilepath = "";
        private string cmbOutputDirText = "";
        private string txtEXEFilenameText = "";
        private string txtFilename = "";
        private Dictionary<string, string> dictMetadata = new Dictionary<string, string>();
        /// <summary>
        /// Built by CreateFFMpegProcess; nothing in this file starts it.
        /// </summary>
        private Process psFFMpeg = null;

        public frmMain()
        {
            InitializeComponent();
            Instance = this;

            // Column order matches the arguments of AddFile's Rows.Add call: name first, then
            // path.
            dt.Columns.Add("filename");
            dt.Columns.Add("fullfilepath");
            dgFiles.DataSource = dt;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Raised while saved values are pushed into the controls, and lowered before the logo
            // text and watermark are refreshed once at the end.
            InSetupOnLoad = true;
            Settings s = Settings.Default;

            chkZIPSlideshow.Checked = s.ZIPPackage;
            exploreFirstOutputDocumentToolStripMenuItem.Checked = s.ExploreDocumentOnFinish;
            checkForNewVersionEachWeekToolStripMenuItem.Checked = s.CheckWeek;
            showMessageOnSucessToolStripMenuItem.Checked = s.ShowMessageOnSucess;
            // Only the value 2 selects the 32-bit build; any other value, such as 0 or 1, leaves
            // the 64-bit item checked, the same choice CreateFFMpegProcess makes.
            useFFMPEG64bitToolStripMenuItem.Checked = s.FFMPEG64Bit != 2;
            useFFMPEG32bitToolStripMenuItem.Checked = s.FFMPEG64Bit == 2;

            nudStayDuration.Value = s.StayDuration;
            nudEffectDuration.Value = s.EffectDuration;
            cmbImageTransition.SelectedIndex = s.ImageTransition;
            cmbImageAlign.SelectedIndex = s.ImageAlign;
            cmbSizeMode.SelectedIndex = s.SizeMode;
            btnBackgroundColor.BackColor = s.BackgroundColor;
            chkRotateEXIF.Checked = s.RotateImageEXIF;
            chkLoopSlideshow.Checked = s.LoopSlideshow;
            chkShowFullScreen.Checked = s.ShowFullScreen;
            chkHideCursor.Checked = s.HideMouseCursor;
            chkExitMouse.Checked = s.ExitMouse;
            chkWidth.Checked = s.ImageWidth;
            chkHeight.Checked = s.ImageHeight;
            // The as-is option is checked only when neither a width nor a height limit is set.
            chkImageSizeAsIs.Checked = !s.ImageWidth && !s.ImageHeight;
            nudWidth.Value = s.ImageWidthValue;
            nudHeight.Value = s.ImageHeightValue;

            // The recent list is stored as one string joined by "|||"; RemoveEmptyEntries turns an
            // empty setting into no items and "a.mp3|||b.mp3" into two.
            cmbBackgroundMusic.Items.AddRange(s.LastBackgroundMusic.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries));
            cmbBackgroundMusic.Text = s.BackgroundMusic;
            cmbVolume.Text = s.BackgroundMusicVolume;
            chkLookBackgroundMusic.Checked = s.LoopBackgroundMusic;
            chkExtendVideoAudio.Checked = s.ExtendVideoAudio;
            chkEmailSlideshow.Checked = s.EmailSlideshow;

            chkAskForPassword.Checked = s.AskForPassword;
            string password = s.AskForPasswordValue;
            // An empty stored password is shown as it is and never handed to the decryptor.
            if (password != string.Empty)
            {
                try
                {
                    password = EncryptHelper.DecryptString(password, "YOUR_PASSWORD_ENCRYPTION_KEY");
                }
                catch (CryptographicException)
                {
                    // A conversion saves the settings with the password under SaveVariables' key;
                    // a run that ended without closing the window leaves it so.
                    password = EncryptHelper.DecryptString(password, "SETTINGS_ENCRYPTION_KEY");
                }
            }
            txtAskForPassword.Text = password;
            // Masked unless the show-password setting is on; the checkbox below mirrors the same
            // setting.
            txtAskForPassword.UseSystemPasswordChar = !s.ShowAskForPassword;
            chkShowPassword.Checked = s.ShowAskForPassword;
            chkEncryptImages.Checked = s.EncryptImages;
            // Inverted: the box is checked when AllowCopyScreen is false.
            chkAllowCopyScreen.Checked = !s.AllowCopyScreen;
            chkAllowDrawing.Checked = s.AllowDrawing;
            chkAllowExportImages.Checked = s.AllowExportImages;
            chkAllowPrint.Checked = s.AllowPrinting;
            chkAllowSaveImage.Checked = s.AllowSaveImage;
            chkAllowViewDocumentProperties.Checked = s.AllowViewDocumentProperties;
            chkAllowViewFullscreen.Checked = s.AllowFullscreen;
            chkMaximumViewTimes.Checked = s.MaxViewTimes;
            nudMaximumViewTimes.Value = s.MaxViewTimesValue;
            chkMaximumPrintTimes.Checked = s.MaxPrintTimes;
            nudMaximumPrintTimes.Value = s.MaxPrintTimesValue;
            chkMaximumReadingTime.Checked = s.MaxReading;
            nudMaxReadingHours.Value = s.MaxReadingHours;
            nudMaxReadingMinutes.Value = s.MaxReadingMinutes;
            nudMaxReadingSeconds.Value = s.MaxReadingSeconds;
            chkExpireAfter.Checked = s.ExpireAfterTime;
            nudExpireAfterDays.Value = s.ExpireAfterTimeDays;
            nudExpireAfterHours.Value = s.ExpireAfterTimeHours;
            nudExpireAfterMinutes.Value = s.ExpireAfterTimeMinutes;
            nudExpireAfterSeconds.Value = s.ExpireAfterTimeSeconds;
            chkUACAdmin.Checked = s.UACAdmin;
            chkPreventModification.Checked = s.PreventModification;

            dpViewFromDate.Value = s.ViewDateFromValue;
            dpViewFromDate.Checked = s.ViewDateFrom;
            dpViewToDate.Value = s.ViewDateToValue;
            dpViewToDate.Checked = s.ViewDateTo;
            dpViewFromTime.Value = s.ViewTimeFromValue;
            dpViewFromTime.Checked = s.ViewTimeFrom;
            dpViewToTime.Value = s.ViewTimeToValue;
            dpViewToTime.Checked = s.ViewTimeTo;
            chkViewUsernames.Checked = s.ViewUserNames;
            txtViewUsernames.Text = s.ViewUserNamesValue;
            chkViewDomainNames.Checked = s.ViewDomainNames;
            txtViewDomainNames.Text = s.ViewDomainNamesValue;
            chkViewComputerNames.Checked = s.ViewComputerNames;
            txtViewComputerNames.Text = s.ViewComputerNamesValue;
            chkViewMachineSignature.Checked = s.ViewMachineSignatures;
            txtViewMachineSignatures.Text = s.ViewMachineSignaturesValue;

            txtWindowTitle.Text = s.WindowTitle;
            txtMessageStart.Text = s.MessageOnStart;
            txtMessageExit.Text = s.MessageOnExit;
            txtAboutBox.Text = s.AboutBoxText;
            chkShowSplashScreen.Checked = s.ShowSplashScreen;
            txtSplashScreenText.Text = s.SplashScreenText;
            btnSplashScreenFontColor.BackColor = s.SplashScreenTextColor;
            btnSplashScreenBackColor.BackColor = s.SplashScreenBackColor;

            txtLogoText.Text = s.LogoText;
            btnLogoFontColor.BackColor = s.LogoFontColor;
            nudLogoOffsetX.Value = s.LogoOffsetX;
            nudLogoOffsetY.Value = s.LogoOffsetY;
            // LogoPosition indexes these nine radio buttons, so it must be 0 to 8, with rd1 as 0;
            // a value outside that range throws IndexOutOfRangeException.
            new RadioButton[] { rd1, radioButton1, radioButton2, radioButton3, radioButton4, radioButton5, radioButton6, radioButton7, radioButton8 }[s.LogoPosition].Checked = true;

            // The size goes in first: its handler scales the width and height from the image.
            txtWatermarkImage.Text = s.WatermarkLogoFilepath;
            nudWatermarkSize.Value = s.WatermarkLogoSize;
            nudWatermarkWidth.Value = s.WatermarkLogoWidth;
            nudWatermarkHeight.Value = s.WatermarkLogoHeight;
            nudWatermarkOpacity.Value = s.WatermarkLogoOpacity;
            nudWatermarkOffsetX.Value = s.WatermarkLogoOffsetX;
            nudWatermarkOffsetY.Value = s.WatermarkLogoOffsetY;
            // Same scheme for the watermark position: radioButton9 is 0 and radioButton17 is 8.
            new RadioButton[] { radioButton9, radioButton10, radioButton11, radioButton12, radioButton13, radioButton14, radioButton15, radioButton16, radioButton17 }[s.WatermarkLogoPosition].Checked = true;

            txtEXEFilename.Text = s.EXEFilename;
            chkKeepCreationDate.Checked = s.KeepCreationDate;
            chkKeepLastModificationDate.Checked = s.KeepLastModificationDate;
            OutputFolderHelper.LoadOutputFolders();
            // The saved index is used only when it lies inside the loaded list; otherwise the
            // first entry is selected, e.g. index 5 with three items gives 0.
            cmbOutputDir.SelectedIndex = s.OutputFolderIndex >= 0 && s.OutputFolderIndex < cmbOutputDir.Items.Count ? s.OutputFolderIndex : 0;

            if (ArgsHelper.IsFromWindowsExplorer)
            {
                // Each argument is either an existing file, added without any extension check, or
                // an existing folder, searched for PowerPoint documents; anything else is skipped.
                for (int i = 0; i < Module.args.Length; i++)
                {
                    if (File.Exists(Module.args[i]))
                        AddFile(Module.args[i]);
                    else if (Directory.Exists(Module.args[i]))
                        AddFolder(Module.args[i]);
                }
            }

            InSetupOnLoad = false;
            UpdateLogoText();
            UpdateLogoWatermark();
        }

        public void AddFile(string filepath)
        {
            // No duplicate check: adding the same path twice gives two rows.
            dt.Rows.Add(Path.GetFileName(filepath), filepath);
            // Mono leaves a grid that is filled once shown with no current row, as Windows does not.
            if (dgFiles.CurrentRow == null)
                dgFiles.CurrentCell = dgFiles.Rows[0].Cells[0];
        }

        /// <summary>
        /// Adds every PowerPoint document of the folder and its subfolders.
        /// </summary>
        public void AddFolder(string folderpath)
        {
            // Searches every subfolder too; sorting puts the rows in path order rather than the
            // order the file system returns.
            string[] files = Directory.GetFiles(folderpath, "*.*", SearchOption.AllDirectories);
            Array.Sort(files);
            for (int i = 0; i < files.Length; i++)
            {
                // Lower-casing makes "Deck.PPTX" match ".pptx"; files with another extension or
                // none are skipped.
                if (Array.IndexOf(PowerpointExtensions, Path.GetExtension(files[i]).ToLower()) >= 0)
                    AddFile(files[i]);
            }
        }

        /// <summary>
        /// Switches the menu, toolbar, file grid and tabs together; other controls keep their
        /// state.
        /// </summary>
        private void EnableDisableForm(bool enabled)
        {
            menuStrip1.Enabled = enabled;
            toolStrip1.Enabled = enabled;
            dgFiles.Enabled = enabled;
            tabControl1.Enabled = enabled;
        }

        /// <summary>
        /// ffmpeg beside the program, the 64-bit build or the 32-bit one (FFMPEG64Bit 1 or 2).
        /// </summary>
        private void CreateFFMpegProcess()
        {
            psFFMpeg = new Process();
            // Any FFMPEG64Bit value other than 2 picks ffmpeg64.exe, so 0 and 1 both give the
            // 64-bit build.
            psFFMpeg.StartInfo.FileName = Path.Combine(Application.StartupPath, Settings.Default.FFMPEG64Bit == 2 ? "ffmpeg32.exe" : "ffmpeg64.exe");
            // Shell execution is off because redirecting standard output and error requires it;
            // the process also runs without a window.
            psFFMpeg.StartInfo.UseShellExecute = false;
            psFFMpeg.StartInfo.RedirectStandardOutput = true;
            psFFMpeg.StartInfo.RedirectStandardError = true;
            psFFMpeg.StartInfo.CreateNoWindow = true;
            psFFMpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        }
    }
}
