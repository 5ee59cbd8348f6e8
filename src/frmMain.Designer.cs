using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.enterFileListToolStripMenuItem = new ToolStripMenuItem();
            this.importFileListFromExcelFileToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.outputFormatToolStripMenuItem = new ToolStripMenuItem();
            this.outputFilenamePatternToolStripMenuItem = new ToolStripMenuItem();
            this.exploreFirstOutputDocumentToolStripMenuItem = new ToolStripMenuItem();
            this.showMessageOnSucessToolStripMenuItem = new ToolStripMenuItem();
            this.checkForNewVersionEachWeekToolStripMenuItem = new ToolStripMenuItem();
            this.useFFMPEG64bitToolStripMenuItem = new ToolStripMenuItem();
            this.useFFMPEG32bitToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStrip();
            this.tsbConvertToEXE = new ToolStripButton();
            this.tsbClearOptions = new ToolStripButton();
            this.tsbNarrate = new ToolStripButton();
            this.cmsFiles = new ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.exploreToolStripMenuItem = new ToolStripMenuItem();
            this.copyFullFilePathToolStripMenuItem = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.seelctNoneToolStripMenuItem = new ToolStripMenuItem();
            this.invertSelectionToolStripMenuItem = new ToolStripMenuItem();
            this.dgFiles = new DataGridView();
            this.colFilename = new DataGridViewTextBoxColumn();
            this.colFullFilePath = new DataGridViewTextBoxColumn();
            this.tabControl1 = new TabControl();
            this.tabOutput = new TabPage();
            this.label1 = new Label();
            this.cmbOutputDir = new ComboBox();
            this.btnChangeFolder = new Button();
            this.btnOpenFolder = new Button();
            this.btnChangeFolder1 = new Button();
            this.btnOpenFolder1 = new Button();
            this.label2 = new Label();
            this.txtEXEFilename = new TextBox();
            this.chkZIPSlideshow = new CheckBox();
            this.chkEmailSlideshow = new CheckBox();
            this.chkKeepCreationDate = new CheckBox();
            this.chkKeepLastModificationDate = new CheckBox();
            this.chkUACAdmin = new CheckBox();
            this.chkPreventModification = new CheckBox();
            this.tabSlideshow = new TabPage();
            this.label3 = new Label();
            this.nudStayDuration = new NumericUpDown();
            this.label4 = new Label();
            this.nudEffectDuration = new NumericUpDown();
            this.label5 = new Label();
            this.cmbImageTransition = new ComboBox();
            this.label6 = new Label();
            this.cmbImageAlign = new ComboBox();
            this.label7 = new Label();
            this.cmbSizeMode = new ComboBox();
            this.label8 = new Label();
            this.txtWindowTitle = new TextBox();
            this.btnBackgroundColor = new Button();
            this.label9 = new Label();
            this.chkLoopSlideshow = new CheckBox();
            this.chkShowFullScreen = new CheckBox();
            this.chkRotateEXIF = new CheckBox();
            this.chkHideCursor = new CheckBox();
            this.chkExitMouse = new CheckBox();
            this.chkImageSizeAsIs = new CheckBox();
            this.chkWidth = new CheckBox();
            this.nudWidth = new NumericUpDown();
            this.chkHeight = new CheckBox();
            this.nudHeight = new NumericUpDown();
            this.tabMusic = new TabPage();
            this.label10 = new Label();
            this.cmbBackgroundMusic = new ComboBox();
            this.btnBrowseBackgroundMusic = new Button();
            this.btnBrowseBackgroundMusic1 = new Button();
            this.label11 = new Label();
            this.cmbVolume = new ComboBox();
            this.chkLookBackgroundMusic = new CheckBox();
            this.chkExtendVideoAudio = new CheckBox();
            this.tabProtection = new TabPage();
            this.chkAskForPassword = new CheckBox();
            this.txtAskForPassword = new TextBox();
            this.chkShowPassword = new CheckBox();
            this.chkEncryptImages = new CheckBox();
            this.chkMaximumViewTimes = new CheckBox();
            this.nudMaximumViewTimes = new NumericUpDown();
            this.chkMaximumPrintTimes = new CheckBox();
            this.nudMaximumPrintTimes = new NumericUpDown();
            this.chkMaximumReadingTime = new CheckBox();
            this.nudMaxReadingHours = new NumericUpDown();
            this.nudMaxReadingMinutes = new NumericUpDown();
            this.nudMaxReadingSeconds = new NumericUpDown();
            this.chkExpireAfter = new CheckBox();
            this.nudExpireAfterDays = new NumericUpDown();
            this.nudExpireAfterHours = new NumericUpDown();
            this.nudExpireAfterMinutes = new NumericUpDown();
            this.nudExpireAfterSeconds = new NumericUpDown();
            this.chkAllowViewFullscreen = new CheckBox();
            this.chkAllowCopyScreen = new CheckBox();
            this.chkAllowSaveImage = new CheckBox();
            this.chkAllowViewDocumentProperties = new CheckBox();
            this.chkAllowPrint = new CheckBox();
            this.chkAllowExportImages = new CheckBox();
            this.chkAllowDrawing = new CheckBox();
            this.tabRestrictions = new TabPage();
            this.label12 = new Label();
            this.dpViewFromDate = new DateTimePicker();
            this.label13 = new Label();
            this.dpViewToDate = new DateTimePicker();
            this.label14 = new Label();
            this.dpViewFromTime = new DateTimePicker();
            this.label15 = new Label();
            this.dpViewToTime = new DateTimePicker();
            this.chkViewUsernames = new CheckBox();
            this.txtViewUsernames = new TextBox();
            this.chkViewDomainNames = new CheckBox();
            this.txtViewDomainNames = new TextBox();
            this.chkViewComputerNames = new CheckBox();
            this.txtViewComputerNames = new TextBox();
            this.chkViewMachineSignature = new CheckBox();
            this.txtViewMachineSignatures = new TextBox();
            this.btnViewMachineSignatures = new Button();
            this.tabLogo = new TabPage();
            this.label16 = new Label();
            this.txtLogoText = new TextBox();
            this.btnLogoFont = new Button();
            this.btnLogoFontColor = new Button();
            this.label17 = new Label();
            this.panelLogoPosition = new Panel();
            this.rd1 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.radioButton7 = new RadioButton();
            this.radioButton8 = new RadioButton();
            this.label18 = new Label();
            this.nudLogoOffsetX = new NumericUpDown();
            this.label19 = new Label();
            this.nudLogoOffsetY = new NumericUpDown();
            this.picLogo = new PictureBox();
            this.tabWatermark = new TabPage();
            this.label20 = new Label();
            this.txtWatermarkImage = new TextBox();
            this.btnWatermarkImage = new Button();
            this.btnWatermarkImageClear = new Button();
            this.label21 = new Label();
            this.nudWatermarkSize = new NumericUpDown();
            this.tbWatermarkSize = new TrackBar();
            this.label22 = new Label();
            this.nudWatermarkWidth = new NumericUpDown();
            this.label23 = new Label();
            this.nudWatermarkHeight = new NumericUpDown();
            this.label24 = new Label();
            this.nudWatermarkOpacity = new NumericUpDown();
            this.tbWatermarkOpacity = new TrackBar();
            this.label25 = new Label();
            this.panelWatermarkPosition = new Panel();
            this.radioButton9 = new RadioButton();
            this.radioButton10 = new RadioButton();
            this.radioButton11 = new RadioButton();
            this.radioButton12 = new RadioButton();
            this.radioButton13 = new RadioButton();
            this.radioButton14 = new RadioButton();
            this.radioButton15 = new RadioButton();
            this.radioButton16 = new RadioButton();
            this.radioButton17 = new RadioButton();
            this.label26 = new Label();
            this.nudWatermarkOffsetX = new NumericUpDown();
            this.label27 = new Label();
            this.nudWatermarkOffsetY = new NumericUpDown();
            this.picWatermark = new PictureBox();
            this.tabBranding = new TabPage();
            this.label28 = new Label();
            this.txtEXEIcon = new TextBox();
            this.btnBrowseEXEIcon = new Button();
            this.btnClearEXEIcon = new Button();
            this.picEXEIcon = new PictureBox();
            this.chkShowSplashScreen = new CheckBox();
            this.txtSplashScreenText = new TextBox();
            this.btnSplashScreenFontColor = new Button();
            this.btnSplashScreenBackColor = new Button();
            this.label29 = new Label();
            this.txtMessageStart = new TextBox();
            this.label30 = new Label();
            this.txtMessageExit = new TextBox();
            this.label31 = new Label();
            this.txtAboutBox = new TextBox();
            this.bwConvertToEXE = new BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.cmsFiles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabOutput.SuspendLayout();
            this.tabSlideshow.SuspendLayout();
            this.tabMusic.SuspendLayout();
            this.tabProtection.SuspendLayout();
            this.tabRestrictions.SuspendLayout();
            this.tabLogo.SuspendLayout();
            this.panelLogoPosition.SuspendLayout();
            this.tabWatermark.SuspendLayout();
            this.panelWatermarkPosition.SuspendLayout();
            this.tabBranding.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Size = new Size(820, 24);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.enterFileListToolStripMenuItem,
            this.importFileListFromExcelFileToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.enterFileListToolStripMenuItem.Text = "Enter File List";
            this.enterFileListToolStripMenuItem.Click += new System.EventHandler(this.enterFileListToolStripMenuItem_Click);
            this.importFileListFromExcelFileToolStripMenuItem.Text = "Import File List from Excel File";
            this.importFileListFromExcelFileToolStripMenuItem.Click += new System.EventHandler(this.importFileListFromExcelFileToolStripMenuItem_Click);
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.outputFormatToolStripMenuItem,
            this.outputFilenamePatternToolStripMenuItem,
            this.exploreFirstOutputDocumentToolStripMenuItem,
            this.showMessageOnSucessToolStripMenuItem,
            this.checkForNewVersionEachWeekToolStripMenuItem,
            this.useFFMPEG64bitToolStripMenuItem,
            this.useFFMPEG32bitToolStripMenuItem});
            this.optionsToolStripMenuItem.Text = "&Options";
            this.outputFormatToolStripMenuItem.Text = "Output Format";
            this.outputFormatToolStripMenuItem.Click += new System.EventHandler(this.outputFormatToolStripMenuItem_Click);
            this.outputFilenamePatternToolStripMenuItem.Text = "Output Filename Pattern";
            this.outputFilenamePatternToolStripMenuItem.Click += new System.EventHandler(this.outputFilenamePatternToolStripMenuItem_Click);
            this.exploreFirstOutputDocumentToolStripMenuItem.CheckOnClick = true;
            this.exploreFirstOutputDocumentToolStripMenuItem.Text = "Explore Output on Finish";
            this.showMessageOnSucessToolStripMenuItem.CheckOnClick = true;
            this.showMessageOnSucessToolStripMenuItem.Text = "Show Message on Success";
            this.checkForNewVersionEachWeekToolStripMenuItem.CheckOnClick = true;
            this.checkForNewVersionEachWeekToolStripMenuItem.Text = "Check for New Version each Week";
            this.useFFMPEG64bitToolStripMenuItem.Text = "Use FFMPEG 64-bit";
            this.useFFMPEG64bitToolStripMenuItem.Click += new System.EventHandler(this.useFFMPEG64bitToolStripMenuItem_Click);
            this.useFFMPEG32bitToolStripMenuItem.Text = "Use FFMPEG 32-bit";
            this.useFFMPEG32bitToolStripMenuItem.Click += new System.EventHandler(this.useFFMPEG32bitToolStripMenuItem_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbConvertToEXE,
            this.tsbClearOptions,
            this.tsbNarrate});
            this.toolStrip1.Location = new Point(0, 24);
            this.toolStrip1.Size = new Size(820, 25);
            this.tsbConvertToEXE.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbConvertToEXE.Text = "Convert to EXE";
            this.tsbConvertToEXE.Click += new System.EventHandler(this.tsbConvertToEXE_Click);
            this.tsbClearOptions.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbClearOptions.Text = "Clear Options";
            this.tsbClearOptions.Click += new System.EventHandler(this.tsbClearOptions_Click);
            this.tsbNarrate.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbNarrate.Text = "Narrate";
            this.tsbNarrate.Click += new System.EventHandler(this.tsbNarrate_Click);
            this.cmsFiles.Items.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exploreToolStripMenuItem,
            this.copyFullFilePathToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.seelctNoneToolStripMenuItem,
            this.invertSelectionToolStripMenuItem});
            this.cmsFiles.Size = new Size(160, 136);
            this.cmsFiles.Opening += new CancelEventHandler(this.cmsFiles_Opening);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.exploreToolStripMenuItem.Text = "Explore";
            this.exploreToolStripMenuItem.Click += new System.EventHandler(this.exploreToolStripMenuItem_Click);
            this.copyFullFilePathToolStripMenuItem.Text = "Copy Full Path";
            this.copyFullFilePathToolStripMenuItem.Click += new System.EventHandler(this.copyFullFilePathToolStripMenuItem_Click);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            this.seelctNoneToolStripMenuItem.Text = "Select None";
            this.seelctNoneToolStripMenuItem.Click += new System.EventHandler(this.seelctNoneToolStripMenuItem_Click);
            this.invertSelectionToolStripMenuItem.Text = "Invert Selection";
            this.invertSelectionToolStripMenuItem.Click += new System.EventHandler(this.invertSelectionToolStripMenuItem_Click);
            this.dgFiles.Columns.AddRange(new DataGridViewColumn[] {
            this.colFilename,
            this.colFullFilePath});
            this.dgFiles.AllowDrop = true;
            this.dgFiles.AllowUserToAddRows = false;
            this.dgFiles.AutoGenerateColumns = false;
            this.dgFiles.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgFiles.ContextMenuStrip = this.cmsFiles;
            this.dgFiles.Location = new Point(8, 56);
            this.dgFiles.ReadOnly = true;
            this.dgFiles.RowHeadersVisible = false;
            this.dgFiles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgFiles.Size = new Size(804, 180);
            this.dgFiles.DragDrop += new DragEventHandler(this.dgFiles_DragDrop);
            this.dgFiles.DragEnter += new DragEventHandler(this.dgFiles_DragEnter);
            this.dgFiles.DragOver += new DragEventHandler(this.dgFiles_DragOver);
            this.colFilename.DataPropertyName = "filename";
            this.colFilename.HeaderText = "Document";
            this.colFilename.Name = "colFilename";
            this.colFilename.Width = 250;
            this.colFullFilePath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colFullFilePath.DataPropertyName = "fullfilepath";
            this.colFullFilePath.HeaderText = "Full Path";
            this.colFullFilePath.Name = "colFullFilePath";
            this.tabControl1.Controls.AddRange(new Control[] {
            this.tabOutput,
            this.tabSlideshow,
            this.tabMusic,
            this.tabProtection,
            this.tabRestrictions,
            this.tabLogo,
            this.tabWatermark,
            this.tabBranding});
            this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControl1.Location = new Point(8, 244);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(804, 368);
            this.tabOutput.Controls.AddRange(new Control[] {
            this.label1,
            this.cmbOutputDir,
            this.btnChangeFolder,
            this.btnOpenFolder,
            this.btnChangeFolder1,
            this.btnOpenFolder1,
            this.label2,
            this.txtEXEFilename,
            this.chkZIPSlideshow,
            this.chkEmailSlideshow,
            this.chkKeepCreationDate,
            this.chkKeepLastModificationDate,
            this.chkUACAdmin,
            this.chkPreventModification});
            this.tabOutput.Padding = new Padding(3);
            this.tabOutput.Text = "Output";
            this.tabOutput.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 15);
            this.label1.Text = "Output Folder :";
            this.cmbOutputDir.Location = new Point(130, 12);
            this.cmbOutputDir.Size = new Size(420, 21);
            this.btnChangeFolder.Location = new Point(560, 10);
            this.btnChangeFolder.Size = new Size(110, 23);
            this.btnChangeFolder.Text = "Change Folder...";
            this.btnChangeFolder.Click += new System.EventHandler(this.btnChangeFolder_Click);
            this.btnOpenFolder.Location = new Point(680, 10);
            this.btnOpenFolder.Size = new Size(110, 23);
            this.btnOpenFolder.Text = "Open Folder";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            this.btnChangeFolder1.Location = new Point(560, 40);
            this.btnChangeFolder1.Size = new Size(110, 23);
            this.btnChangeFolder1.Text = "Add Folder...";
            this.btnChangeFolder1.Click += new System.EventHandler(this.btnChangeFolder_Click_1);
            this.btnOpenFolder1.Location = new Point(680, 40);
            this.btnOpenFolder1.Size = new Size(110, 23);
            this.btnOpenFolder1.Text = "Explore Output";
            this.btnOpenFolder1.Click += new System.EventHandler(this.btnOpenFolder_Click_1);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 75);
            this.label2.Text = "Output Filename :";
            this.txtEXEFilename.Location = new Point(130, 72);
            this.txtEXEFilename.Size = new Size(420, 20);
            this.chkZIPSlideshow.AutoSize = true;
            this.chkZIPSlideshow.Location = new Point(10, 110);
            this.chkZIPSlideshow.Text = "ZIP Slideshow";
            this.chkZIPSlideshow.CheckedChanged += new System.EventHandler(this.chkZIPSlideshow_CheckedChanged);
            this.chkEmailSlideshow.AutoSize = true;
            this.chkEmailSlideshow.Location = new Point(10, 135);
            this.chkEmailSlideshow.Text = "E-mail Slideshow";
            this.chkKeepCreationDate.AutoSize = true;
            this.chkKeepCreationDate.Location = new Point(10, 160);
            this.chkKeepCreationDate.Text = "Keep Creation Date";
            this.chkKeepLastModificationDate.AutoSize = true;
            this.chkKeepLastModificationDate.Location = new Point(10, 185);
            this.chkKeepLastModificationDate.Text = "Keep Last Modification Date";
            this.chkUACAdmin.AutoSize = true;
            this.chkUACAdmin.Location = new Point(10, 210);
            this.chkUACAdmin.Text = "Run as Administrator (UAC)";
            this.chkPreventModification.AutoSize = true;
            this.chkPreventModification.Location = new Point(10, 235);
            this.chkPreventModification.Text = "Prevent Modification";
            this.tabSlideshow.Controls.AddRange(new Control[] {
            this.label3,
            this.nudStayDuration,
            this.label4,
            this.nudEffectDuration,
            this.label5,
            this.cmbImageTransition,
            this.label6,
            this.cmbImageAlign,
            this.label7,
            this.cmbSizeMode,
            this.label8,
            this.txtWindowTitle,
            this.btnBackgroundColor,
            this.label9,
            this.chkLoopSlideshow,
            this.chkShowFullScreen,
            this.chkRotateEXIF,
            this.chkHideCursor,
            this.chkExitMouse,
            this.chkImageSizeAsIs,
            this.chkWidth,
            this.nudWidth,
            this.chkHeight,
            this.nudHeight});
            this.tabSlideshow.Padding = new Padding(3);
            this.tabSlideshow.Text = "Slideshow";
            this.tabSlideshow.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 15);
            this.label3.Text = "Stay on Slide (sec.) :";
            this.nudStayDuration.Location = new Point(170, 12);
            this.nudStayDuration.Size = new Size(80, 20);
            this.nudStayDuration.DecimalPlaces = 2;
            this.nudStayDuration.Maximum = 3600;
            this.nudStayDuration.Minimum = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 45);
            this.label4.Text = "Effect Duration (sec.) :";
            this.nudEffectDuration.Location = new Point(170, 42);
            this.nudEffectDuration.Size = new Size(80, 20);
            this.nudEffectDuration.DecimalPlaces = 2;
            this.nudEffectDuration.Maximum = 60;
            this.nudEffectDuration.Minimum = 0;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 75);
            this.label5.Text = "Transition :";
            this.cmbImageTransition.Items.AddRange(new object[] {
            "None",
            "Fade"});
            this.cmbImageTransition.Location = new Point(170, 72);
            this.cmbImageTransition.Size = new Size(180, 21);
            this.cmbImageTransition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 105);
            this.label6.Text = "Image Align :";
            this.cmbImageAlign.Items.AddRange(new object[] {
            "Center",
            "Top Left",
            "Top",
            "Top Right",
            "Left",
            "Right",
            "Bottom Left",
            "Bottom",
            "Bottom Right"});
            this.cmbImageAlign.Location = new Point(170, 102);
            this.cmbImageAlign.Size = new Size(180, 21);
            this.cmbImageAlign.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 135);
            this.label7.Text = "Size Mode :";
            this.cmbSizeMode.Items.AddRange(new object[] {
            "Zoom",
            "Stretch",
            "Normal",
            "Center"});
            this.cmbSizeMode.Location = new Point(170, 132);
            this.cmbSizeMode.Size = new Size(180, 21);
            this.cmbSizeMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 165);
            this.label8.Text = "Window Title :";
            this.txtWindowTitle.Location = new Point(170, 162);
            this.txtWindowTitle.Size = new Size(200, 20);
            this.btnBackgroundColor.BackColor = Color.Black;
            this.btnBackgroundColor.Location = new Point(170, 192);
            this.btnBackgroundColor.Size = new Size(80, 23);
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(10, 197);
            this.label9.Text = "Background Color :";
            this.chkLoopSlideshow.AutoSize = true;
            this.chkLoopSlideshow.Location = new Point(420, 12);
            this.chkLoopSlideshow.Text = "Loop Slideshow";
            this.chkShowFullScreen.AutoSize = true;
            this.chkShowFullScreen.Location = new Point(420, 37);
            this.chkShowFullScreen.Text = "Show Full Screen";
            this.chkRotateEXIF.AutoSize = true;
            this.chkRotateEXIF.Location = new Point(420, 62);
            this.chkRotateEXIF.Text = "Rotate Images by EXIF";
            this.chkRotateEXIF.CheckedChanged += new System.EventHandler(this.chkRotateEXIF_CheckedChanged);
            this.chkHideCursor.AutoSize = true;
            this.chkHideCursor.Location = new Point(420, 87);
            this.chkHideCursor.Text = "Hide Mouse Cursor";
            this.chkExitMouse.AutoSize = true;
            this.chkExitMouse.Location = new Point(420, 112);
            this.chkExitMouse.Text = "Exit on Mouse Click";
            this.chkImageSizeAsIs.AutoSize = true;
            this.chkImageSizeAsIs.Location = new Point(420, 150);
            this.chkImageSizeAsIs.Text = "Image Size As Is";
            this.chkImageSizeAsIs.CheckedChanged += new System.EventHandler(this.chkImageSizeAsIs_CheckedChanged);
            this.chkWidth.AutoSize = true;
            this.chkWidth.Location = new Point(420, 177);
            this.chkWidth.Text = "Width :";
            this.chkWidth.CheckedChanged += new System.EventHandler(this.chkWidth_CheckedChanged);
            this.nudWidth.Location = new Point(510, 176);
            this.nudWidth.Size = new Size(80, 20);
            this.nudWidth.Maximum = 10000;
            this.nudWidth.Minimum = 1;
            this.chkHeight.AutoSize = true;
            this.chkHeight.Location = new Point(420, 204);
            this.chkHeight.Text = "Height :";
            this.chkHeight.CheckedChanged += new System.EventHandler(this.chkWidth_CheckedChanged);
            this.nudHeight.Location = new Point(510, 203);
            this.nudHeight.Size = new Size(80, 20);
            this.nudHeight.Maximum = 10000;
            this.nudHeight.Minimum = 1;
            this.tabMusic.Controls.AddRange(new Control[] {
            this.label10,
            this.cmbBackgroundMusic,
            this.btnBrowseBackgroundMusic,
            this.btnBrowseBackgroundMusic1,
            this.label11,
            this.cmbVolume,
            this.chkLookBackgroundMusic,
            this.chkExtendVideoAudio});
            this.tabMusic.Padding = new Padding(3);
            this.tabMusic.Text = "Background Music";
            this.tabMusic.UseVisualStyleBackColor = true;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(10, 15);
            this.label10.Text = "Music :";
            this.cmbBackgroundMusic.Location = new Point(100, 12);
            this.cmbBackgroundMusic.Size = new Size(440, 21);
            this.btnBrowseBackgroundMusic.Location = new Point(550, 10);
            this.btnBrowseBackgroundMusic.Size = new Size(110, 23);
            this.btnBrowseBackgroundMusic.Text = "Browse...";
            this.btnBrowseBackgroundMusic.Click += new System.EventHandler(this.btnBrowseBackgroundMusic_Click);
            this.btnBrowseBackgroundMusic1.Location = new Point(670, 10);
            this.btnBrowseBackgroundMusic1.Size = new Size(110, 23);
            this.btnBrowseBackgroundMusic1.Text = "Select File...";
            this.btnBrowseBackgroundMusic1.Click += new System.EventHandler(this.btnBrowseBackgroundMusic_Click_1);
            this.label11.AutoSize = true;
            this.label11.Location = new Point(10, 45);
            this.label11.Text = "Volume :";
            this.cmbVolume.Items.AddRange(new object[] {
            "100%",
            "80%",
            "60%",
            "40%",
            "20%"});
            this.cmbVolume.Location = new Point(100, 42);
            this.cmbVolume.Size = new Size(100, 21);
            this.chkLookBackgroundMusic.AutoSize = true;
            this.chkLookBackgroundMusic.Location = new Point(10, 75);
            this.chkLookBackgroundMusic.Text = "Loop Background Music";
            this.chkExtendVideoAudio.AutoSize = true;
            this.chkExtendVideoAudio.Location = new Point(10, 100);
            this.chkExtendVideoAudio.Text = "Extend Slideshow to Music Length";
            this.tabProtection.Controls.AddRange(new Control[] {
            this.chkAskForPassword,
            this.txtAskForPassword,
            this.chkShowPassword,
            this.chkEncryptImages,
            this.chkMaximumViewTimes,
            this.nudMaximumViewTimes,
            this.chkMaximumPrintTimes,
            this.nudMaximumPrintTimes,
            this.chkMaximumReadingTime,
            this.nudMaxReadingHours,
            this.nudMaxReadingMinutes,
            this.nudMaxReadingSeconds,
            this.chkExpireAfter,
            this.nudExpireAfterDays,
            this.nudExpireAfterHours,
            this.nudExpireAfterMinutes,
            this.nudExpireAfterSeconds,
            this.chkAllowViewFullscreen,
            this.chkAllowCopyScreen,
            this.chkAllowSaveImage,
            this.chkAllowViewDocumentProperties,
            this.chkAllowPrint,
            this.chkAllowExportImages,
            this.chkAllowDrawing});
            this.tabProtection.Padding = new Padding(3);
            this.tabProtection.Text = "Protection";
            this.tabProtection.UseVisualStyleBackColor = true;
            this.chkAskForPassword.AutoSize = true;
            this.chkAskForPassword.Location = new Point(10, 12);
            this.chkAskForPassword.Text = "Ask for Password :";
            this.txtAskForPassword.Location = new Point(220, 10);
            this.txtAskForPassword.Size = new Size(180, 20);
            this.txtAskForPassword.UseSystemPasswordChar = true;
            this.chkShowPassword.AutoSize = true;
            this.chkShowPassword.Location = new Point(410, 12);
            this.chkShowPassword.Text = "Show";
            this.chkShowPassword.Click += new System.EventHandler(this.chkShowPassword_Click);
            this.chkEncryptImages.AutoSize = true;
            this.chkEncryptImages.Location = new Point(10, 40);
            this.chkEncryptImages.Text = "Encrypt Images";
            this.chkMaximumViewTimes.AutoSize = true;
            this.chkMaximumViewTimes.Location = new Point(10, 70);
            this.chkMaximumViewTimes.Text = "Maximum View Times :";
            this.nudMaximumViewTimes.Location = new Point(220, 68);
            this.nudMaximumViewTimes.Size = new Size(60, 20);
            this.nudMaximumViewTimes.Maximum = 100000;
            this.nudMaximumViewTimes.Minimum = 1;
            this.chkMaximumPrintTimes.AutoSize = true;
            this.chkMaximumPrintTimes.Location = new Point(10, 100);
            this.chkMaximumPrintTimes.Text = "Maximum Print Times :";
            this.nudMaximumPrintTimes.Location = new Point(220, 98);
            this.nudMaximumPrintTimes.Size = new Size(60, 20);
            this.nudMaximumPrintTimes.Maximum = 100000;
            this.nudMaximumPrintTimes.Minimum = 1;
            this.chkMaximumReadingTime.AutoSize = true;
            this.chkMaximumReadingTime.Location = new Point(10, 130);
            this.chkMaximumReadingTime.Text = "Maximum Reading Time (h m s) :";
            this.nudMaxReadingHours.Location = new Point(220, 128);
            this.nudMaxReadingHours.Size = new Size(50, 20);
            this.nudMaxReadingHours.Maximum = 1000;
            this.nudMaxReadingHours.Minimum = 0;
            this.nudMaxReadingMinutes.Location = new Point(275, 128);
            this.nudMaxReadingMinutes.Size = new Size(50, 20);
            this.nudMaxReadingMinutes.Maximum = 59;
            this.nudMaxReadingMinutes.Minimum = 0;
            this.nudMaxReadingSeconds.Location = new Point(330, 128);
            this.nudMaxReadingSeconds.Size = new Size(50, 20);
            this.nudMaxReadingSeconds.Maximum = 59;
            this.nudMaxReadingSeconds.Minimum = 0;
            this.chkExpireAfter.AutoSize = true;
            this.chkExpireAfter.Location = new Point(10, 160);
            this.chkExpireAfter.Text = "Expire After (d h m s) :";
            this.nudExpireAfterDays.Location = new Point(220, 158);
            this.nudExpireAfterDays.Size = new Size(50, 20);
            this.nudExpireAfterDays.Maximum = 36500;
            this.nudExpireAfterDays.Minimum = 0;
            this.nudExpireAfterHours.Location = new Point(275, 158);
            this.nudExpireAfterHours.Size = new Size(50, 20);
            this.nudExpireAfterHours.Maximum = 23;
            this.nudExpireAfterHours.Minimum = 0;
            this.nudExpireAfterMinutes.Location = new Point(330, 158);
            this.nudExpireAfterMinutes.Size = new Size(50, 20);
            this.nudExpireAfterMinutes.Maximum = 59;
            this.nudExpireAfterMinutes.Minimum = 0;
            this.nudExpireAfterSeconds.Location = new Point(385, 158);
            this.nudExpireAfterSeconds.Size = new Size(50, 20);
            this.nudExpireAfterSeconds.Maximum = 59;
            this.nudExpireAfterSeconds.Minimum = 0;
            this.chkAllowViewFullscreen.AutoSize = true;
            this.chkAllowViewFullscreen.Location = new Point(500, 12);
            this.chkAllowViewFullscreen.Text = "Allow Full Screen";
            this.chkAllowCopyScreen.AutoSize = true;
            this.chkAllowCopyScreen.Location = new Point(500, 37);
            this.chkAllowCopyScreen.Text = "Allow Copy Screen";
            this.chkAllowSaveImage.AutoSize = true;
            this.chkAllowSaveImage.Location = new Point(500, 62);
            this.chkAllowSaveImage.Text = "Allow Save Image";
            this.chkAllowViewDocumentProperties.AutoSize = true;
            this.chkAllowViewDocumentProperties.Location = new Point(500, 87);
            this.chkAllowViewDocumentProperties.Text = "Allow View Document Properties";
            this.chkAllowPrint.AutoSize = true;
            this.chkAllowPrint.Location = new Point(500, 112);
            this.chkAllowPrint.Text = "Allow Printing";
            this.chkAllowExportImages.AutoSize = true;
            this.chkAllowExportImages.Location = new Point(500, 137);
            this.chkAllowExportImages.Text = "Allow Export Images";
            this.chkAllowDrawing.AutoSize = true;
            this.chkAllowDrawing.Location = new Point(500, 162);
            this.chkAllowDrawing.Text = "Allow Drawing";
            this.tabRestrictions.Controls.AddRange(new Control[] {
            this.label12,
            this.dpViewFromDate,
            this.label13,
            this.dpViewToDate,
            this.label14,
            this.dpViewFromTime,
            this.label15,
            this.dpViewToTime,
            this.chkViewUsernames,
            this.txtViewUsernames,
            this.chkViewDomainNames,
            this.txtViewDomainNames,
            this.chkViewComputerNames,
            this.txtViewComputerNames,
            this.chkViewMachineSignature,
            this.txtViewMachineSignatures,
            this.btnViewMachineSignatures});
            this.tabRestrictions.Padding = new Padding(3);
            this.tabRestrictions.Text = "View Restrictions";
            this.tabRestrictions.UseVisualStyleBackColor = true;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(10, 15);
            this.label12.Text = "From Date :";
            this.dpViewFromDate.Checked = false;
            this.dpViewFromDate.Format = DateTimePickerFormat.Short;
            this.dpViewFromDate.Location = new Point(100, 12);
            this.dpViewFromDate.ShowCheckBox = true;
            this.dpViewFromDate.Size = new Size(160, 20);
            this.label13.AutoSize = true;
            this.label13.Location = new Point(10, 45);
            this.label13.Text = "To Date :";
            this.dpViewToDate.Checked = false;
            this.dpViewToDate.Format = DateTimePickerFormat.Short;
            this.dpViewToDate.Location = new Point(100, 42);
            this.dpViewToDate.ShowCheckBox = true;
            this.dpViewToDate.Size = new Size(160, 20);
            this.label14.AutoSize = true;
            this.label14.Location = new Point(300, 15);
            this.label14.Text = "From Time :";
            this.dpViewFromTime.Checked = false;
            this.dpViewFromTime.Format = DateTimePickerFormat.Time;
            this.dpViewFromTime.Location = new Point(390, 12);
            this.dpViewFromTime.ShowCheckBox = true;
            this.dpViewFromTime.ShowUpDown = true;
            this.dpViewFromTime.Size = new Size(160, 20);
            this.label15.AutoSize = true;
            this.label15.Location = new Point(300, 45);
            this.label15.Text = "To Time :";
            this.dpViewToTime.Checked = false;
            this.dpViewToTime.Format = DateTimePickerFormat.Time;
            this.dpViewToTime.Location = new Point(390, 42);
            this.dpViewToTime.ShowCheckBox = true;
            this.dpViewToTime.ShowUpDown = true;
            this.dpViewToTime.Size = new Size(160, 20);
            this.chkViewUsernames.AutoSize = true;
            this.chkViewUsernames.Location = new Point(10, 80);
            this.chkViewUsernames.Text = "User Names :";
            this.txtViewUsernames.Location = new Point(10, 105);
            this.txtViewUsernames.Multiline = true;
            this.txtViewUsernames.ScrollBars = ScrollBars.Vertical;
            this.txtViewUsernames.Size = new Size(185, 120);
            this.chkViewDomainNames.AutoSize = true;
            this.chkViewDomainNames.Location = new Point(205, 80);
            this.chkViewDomainNames.Text = "Domain Names :";
            this.txtViewDomainNames.Location = new Point(205, 105);
            this.txtViewDomainNames.Multiline = true;
            this.txtViewDomainNames.ScrollBars = ScrollBars.Vertical;
            this.txtViewDomainNames.Size = new Size(185, 120);
            this.chkViewComputerNames.AutoSize = true;
            this.chkViewComputerNames.Location = new Point(400, 80);
            this.chkViewComputerNames.Text = "Computer Names :";
            this.txtViewComputerNames.Location = new Point(400, 105);
            this.txtViewComputerNames.Multiline = true;
            this.txtViewComputerNames.ScrollBars = ScrollBars.Vertical;
            this.txtViewComputerNames.Size = new Size(185, 120);
            this.chkViewMachineSignature.AutoSize = true;
            this.chkViewMachineSignature.Location = new Point(595, 80);
            this.chkViewMachineSignature.Text = "Machine Signatures :";
            this.txtViewMachineSignatures.Location = new Point(595, 105);
            this.txtViewMachineSignatures.Multiline = true;
            this.txtViewMachineSignatures.ScrollBars = ScrollBars.Vertical;
            this.txtViewMachineSignatures.Size = new Size(185, 120);
            this.btnViewMachineSignatures.Location = new Point(595, 232);
            this.btnViewMachineSignatures.Size = new Size(185, 23);
            this.btnViewMachineSignatures.Text = "Get Machine Signature";
            this.btnViewMachineSignatures.Click += new System.EventHandler(this.btnViewMachineSignatures_Click);
            this.tabLogo.Controls.AddRange(new Control[] {
            this.label16,
            this.txtLogoText,
            this.btnLogoFont,
            this.btnLogoFontColor,
            this.label17,
            this.panelLogoPosition,
            this.label18,
            this.nudLogoOffsetX,
            this.label19,
            this.nudLogoOffsetY,
            this.picLogo});
            this.tabLogo.Padding = new Padding(3);
            this.tabLogo.Text = "Logo Text";
            this.tabLogo.UseVisualStyleBackColor = true;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(10, 15);
            this.label16.Text = "Text :";
            this.txtLogoText.Location = new Point(100, 12);
            this.txtLogoText.Size = new Size(300, 20);
            this.txtLogoText.TextChanged += new System.EventHandler(this.txtLogoText_TextChanged);
            this.btnLogoFont.Location = new Point(410, 10);
            this.btnLogoFont.Size = new Size(80, 23);
            this.btnLogoFont.Text = "Font...";
            this.btnLogoFont.Click += new System.EventHandler(this.btnLogoFont_Click);
            this.btnLogoFontColor.Location = new Point(500, 10);
            this.btnLogoFontColor.Size = new Size(80, 23);
            this.btnLogoFontColor.Text = "Color";
            this.btnLogoFontColor.Click += new System.EventHandler(this.btnLogoFontColor_Click);
            this.label17.AutoSize = true;
            this.label17.Location = new Point(10, 53);
            this.label17.Text = "Position :";
            this.panelLogoPosition.Controls.AddRange(new Control[] {
            this.rd1,
            this.radioButton1,
            this.radioButton2,
            this.radioButton3,
            this.radioButton4,
            this.radioButton5,
            this.radioButton6,
            this.radioButton7,
            this.radioButton8});
            this.panelLogoPosition.Location = new Point(100, 45);
            this.panelLogoPosition.Size = new Size(96, 96);
            this.rd1.Location = new Point(6, 6);
            this.rd1.Size = new Size(20, 20);
            this.rd1.Tag = "0";
            this.rd1.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton1.Location = new Point(36, 6);
            this.radioButton1.Size = new Size(20, 20);
            this.radioButton1.Tag = "1";
            this.radioButton1.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton2.Location = new Point(66, 6);
            this.radioButton2.Size = new Size(20, 20);
            this.radioButton2.Tag = "2";
            this.radioButton2.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton3.Location = new Point(6, 36);
            this.radioButton3.Size = new Size(20, 20);
            this.radioButton3.Tag = "3";
            this.radioButton3.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton4.Location = new Point(36, 36);
            this.radioButton4.Size = new Size(20, 20);
            this.radioButton4.Tag = "4";
            this.radioButton4.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton5.Location = new Point(66, 36);
            this.radioButton5.Size = new Size(20, 20);
            this.radioButton5.Tag = "5";
            this.radioButton5.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton6.Location = new Point(6, 66);
            this.radioButton6.Size = new Size(20, 20);
            this.radioButton6.Tag = "6";
            this.radioButton6.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton7.Location = new Point(36, 66);
            this.radioButton7.Size = new Size(20, 20);
            this.radioButton7.Tag = "7";
            this.radioButton7.Click += new System.EventHandler(this.rd1_Click);
            this.radioButton8.Location = new Point(66, 66);
            this.radioButton8.Size = new Size(20, 20);
            this.radioButton8.Tag = "8";
            this.radioButton8.Click += new System.EventHandler(this.rd1_Click);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(10, 155);
            this.label18.Text = "Offset X :";
            this.nudLogoOffsetX.Location = new Point(100, 152);
            this.nudLogoOffsetX.Size = new Size(70, 20);
            this.nudLogoOffsetX.Maximum = 10000;
            this.nudLogoOffsetX.Minimum = -10000;
            this.label19.AutoSize = true;
            this.label19.Location = new Point(10, 185);
            this.label19.Text = "Offset Y :";
            this.nudLogoOffsetY.Location = new Point(100, 182);
            this.nudLogoOffsetY.Size = new Size(70, 20);
            this.nudLogoOffsetY.Maximum = 10000;
            this.nudLogoOffsetY.Minimum = -10000;
            this.picLogo.BorderStyle = BorderStyle.FixedSingle;
            this.picLogo.Location = new Point(300, 45);
            this.picLogo.Size = new Size(480, 260);
            this.picLogo.SizeMode = PictureBoxSizeMode.Normal;
            this.tabWatermark.Controls.AddRange(new Control[] {
            this.label20,
            this.txtWatermarkImage,
            this.btnWatermarkImage,
            this.btnWatermarkImageClear,
            this.label21,
            this.nudWatermarkSize,
            this.tbWatermarkSize,
            this.label22,
            this.nudWatermarkWidth,
            this.label23,
            this.nudWatermarkHeight,
            this.label24,
            this.nudWatermarkOpacity,
            this.tbWatermarkOpacity,
            this.label25,
            this.panelWatermarkPosition,
            this.label26,
            this.nudWatermarkOffsetX,
            this.label27,
            this.nudWatermarkOffsetY,
            this.picWatermark});
            this.tabWatermark.Padding = new Padding(3);
            this.tabWatermark.Text = "Watermark";
            this.tabWatermark.UseVisualStyleBackColor = true;
            this.label20.AutoSize = true;
            this.label20.Location = new Point(10, 15);
            this.label20.Text = "Image :";
            this.txtWatermarkImage.Location = new Point(100, 12);
            this.txtWatermarkImage.Size = new Size(440, 20);
            this.txtWatermarkImage.ReadOnly = true;
            this.btnWatermarkImage.Location = new Point(550, 10);
            this.btnWatermarkImage.Size = new Size(110, 23);
            this.btnWatermarkImage.Text = "Browse...";
            this.btnWatermarkImage.Click += new System.EventHandler(this.btnWatermarkImage_Click);
            this.btnWatermarkImageClear.Location = new Point(670, 10);
            this.btnWatermarkImageClear.Size = new Size(110, 23);
            this.btnWatermarkImageClear.Text = "Clear";
            this.btnWatermarkImageClear.Click += new System.EventHandler(this.btnWatermarkImageClear_Click);
            this.label21.AutoSize = true;
            this.label21.Location = new Point(10, 48);
            this.label21.Text = "Size % :";
            this.nudWatermarkSize.Location = new Point(100, 45);
            this.nudWatermarkSize.Size = new Size(60, 20);
            this.nudWatermarkSize.Maximum = 1000;
            this.nudWatermarkSize.Minimum = 1;
            this.nudWatermarkSize.ValueChanged += new System.EventHandler(this.nudWatermarkSize_ValueChanged);
            this.tbWatermarkSize.Location = new Point(165, 42);
            this.tbWatermarkSize.Maximum = 300;
            this.tbWatermarkSize.Minimum = 1;
            this.tbWatermarkSize.Size = new Size(200, 45);
            this.tbWatermarkSize.TickFrequency = 10;
            this.tbWatermarkSize.Scroll += new System.EventHandler(this.tbWatermarkSize_Scroll);
            this.label22.AutoSize = true;
            this.label22.Location = new Point(10, 93);
            this.label22.Text = "Width :";
            this.nudWatermarkWidth.Location = new Point(100, 90);
            this.nudWatermarkWidth.Size = new Size(60, 20);
            this.nudWatermarkWidth.Maximum = 10000;
            this.nudWatermarkWidth.Minimum = 1;
            this.nudWatermarkWidth.ValueChanged += new System.EventHandler(this.nudWatermarkWidth_ValueChanged);
            this.label23.AutoSize = true;
            this.label23.Location = new Point(180, 93);
            this.label23.Text = "Height :";
            this.nudWatermarkHeight.Location = new Point(240, 90);
            this.nudWatermarkHeight.Size = new Size(60, 20);
            this.nudWatermarkHeight.Maximum = 10000;
            this.nudWatermarkHeight.Minimum = 1;
            this.nudWatermarkHeight.ValueChanged += new System.EventHandler(this.nudWatermarkWidth_ValueChanged);
            this.label24.AutoSize = true;
            this.label24.Location = new Point(10, 128);
            this.label24.Text = "Opacity % :";
            this.nudWatermarkOpacity.Location = new Point(100, 125);
            this.nudWatermarkOpacity.Size = new Size(60, 20);
            this.nudWatermarkOpacity.Maximum = 100;
            this.nudWatermarkOpacity.Minimum = 0;
            this.nudWatermarkOpacity.ValueChanged += new System.EventHandler(this.nudWatermarkOpacity_ValueChanged);
            this.tbWatermarkOpacity.Location = new Point(165, 122);
            this.tbWatermarkOpacity.Maximum = 100;
            this.tbWatermarkOpacity.Minimum = 0;
            this.tbWatermarkOpacity.Size = new Size(200, 45);
            this.tbWatermarkOpacity.TickFrequency = 10;
            this.tbWatermarkOpacity.Scroll += new System.EventHandler(this.tbWatermarkOpacity_Scroll);
            this.label25.AutoSize = true;
            this.label25.Location = new Point(10, 173);
            this.label25.Text = "Position :";
            this.panelWatermarkPosition.Controls.AddRange(new Control[] {
            this.radioButton9,
            this.radioButton10,
            this.radioButton11,
            this.radioButton12,
            this.radioButton13,
            this.radioButton14,
            this.radioButton15,
            this.radioButton16,
            this.radioButton17});
            this.panelWatermarkPosition.Location = new Point(100, 165);
            this.panelWatermarkPosition.Size = new Size(96, 96);
            this.radioButton9.Location = new Point(6, 6);
            this.radioButton9.Size = new Size(20, 20);
            this.radioButton9.Tag = "0";
            this.radioButton9.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton10.Location = new Point(36, 6);
            this.radioButton10.Size = new Size(20, 20);
            this.radioButton10.Tag = "1";
            this.radioButton10.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton11.Location = new Point(66, 6);
            this.radioButton11.Size = new Size(20, 20);
            this.radioButton11.Tag = "2";
            this.radioButton11.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton12.Location = new Point(6, 36);
            this.radioButton12.Size = new Size(20, 20);
            this.radioButton12.Tag = "3";
            this.radioButton12.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton13.Location = new Point(36, 36);
            this.radioButton13.Size = new Size(20, 20);
            this.radioButton13.Tag = "4";
            this.radioButton13.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton14.Location = new Point(66, 36);
            this.radioButton14.Size = new Size(20, 20);
            this.radioButton14.Tag = "5";
            this.radioButton14.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton15.Location = new Point(6, 66);
            this.radioButton15.Size = new Size(20, 20);
            this.radioButton15.Tag = "6";
            this.radioButton15.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton16.Location = new Point(36, 66);
            this.radioButton16.Size = new Size(20, 20);
            this.radioButton16.Tag = "7";
            this.radioButton16.Click += new System.EventHandler(this.radioButton17_Click);
            this.radioButton17.Location = new Point(66, 66);
            this.radioButton17.Size = new Size(20, 20);
            this.radioButton17.Tag = "8";
            this.radioButton17.Click += new System.EventHandler(this.radioButton17_Click);
            this.label26.AutoSize = true;
            this.label26.Location = new Point(10, 275);
            this.label26.Text = "Offset X :";
            this.nudWatermarkOffsetX.Location = new Point(100, 272);
            this.nudWatermarkOffsetX.Size = new Size(70, 20);
            this.nudWatermarkOffsetX.Maximum = 10000;
            this.nudWatermarkOffsetX.Minimum = -10000;
            this.label27.AutoSize = true;
            this.label27.Location = new Point(180, 275);
            this.label27.Text = "Offset Y :";
            this.nudWatermarkOffsetY.Location = new Point(240, 272);
            this.nudWatermarkOffsetY.Size = new Size(70, 20);
            this.nudWatermarkOffsetY.Maximum = 10000;
            this.nudWatermarkOffsetY.Minimum = -10000;
            this.picWatermark.BorderStyle = BorderStyle.FixedSingle;
            this.picWatermark.Location = new Point(420, 45);
            this.picWatermark.Size = new Size(360, 260);
            this.picWatermark.SizeMode = PictureBoxSizeMode.Zoom;
            this.tabBranding.Controls.AddRange(new Control[] {
            this.label28,
            this.txtEXEIcon,
            this.btnBrowseEXEIcon,
            this.btnClearEXEIcon,
            this.picEXEIcon,
            this.chkShowSplashScreen,
            this.txtSplashScreenText,
            this.btnSplashScreenFontColor,
            this.btnSplashScreenBackColor,
            this.label29,
            this.txtMessageStart,
            this.label30,
            this.txtMessageExit,
            this.label31,
            this.txtAboutBox});
            this.tabBranding.Padding = new Padding(3);
            this.tabBranding.Text = "Branding";
            this.tabBranding.UseVisualStyleBackColor = true;
            this.label28.AutoSize = true;
            this.label28.Location = new Point(10, 15);
            this.label28.Text = "EXE Icon :";
            this.txtEXEIcon.Location = new Point(150, 12);
            this.txtEXEIcon.Size = new Size(390, 20);
            this.txtEXEIcon.ReadOnly = true;
            this.btnBrowseEXEIcon.Location = new Point(550, 10);
            this.btnBrowseEXEIcon.Size = new Size(110, 23);
            this.btnBrowseEXEIcon.Text = "Browse...";
            this.btnBrowseEXEIcon.Click += new System.EventHandler(this.btnBrowseEXEIcon_Click);
            this.btnClearEXEIcon.Location = new Point(670, 10);
            this.btnClearEXEIcon.Size = new Size(110, 23);
            this.btnClearEXEIcon.Text = "Clear";
            this.btnClearEXEIcon.Click += new System.EventHandler(this.btnClearEXEIcon_Click);
            this.picEXEIcon.BorderStyle = BorderStyle.FixedSingle;
            this.picEXEIcon.Location = new Point(150, 40);
            this.picEXEIcon.Size = new Size(48, 48);
            this.picEXEIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.chkShowSplashScreen.AutoSize = true;
            this.chkShowSplashScreen.Location = new Point(10, 102);
            this.chkShowSplashScreen.Text = "Show Splash Screen :";
            this.txtSplashScreenText.Location = new Point(150, 100);
            this.txtSplashScreenText.Size = new Size(390, 20);
            this.btnSplashScreenFontColor.ForeColor = Color.Gray;
            this.btnSplashScreenFontColor.Location = new Point(550, 98);
            this.btnSplashScreenFontColor.Size = new Size(110, 23);
            this.btnSplashScreenFontColor.Text = "Text Color";
            this.btnSplashScreenFontColor.Click += new System.EventHandler(this.btnSplashScreenFontColor_Click);
            this.btnSplashScreenBackColor.ForeColor = Color.Gray;
            this.btnSplashScreenBackColor.Location = new Point(670, 98);
            this.btnSplashScreenBackColor.Size = new Size(110, 23);
            this.btnSplashScreenBackColor.Text = "Back Color";
            this.btnSplashScreenBackColor.Click += new System.EventHandler(this.btnSplashScreenBackColor_Click);
            this.label29.AutoSize = true;
            this.label29.Location = new Point(10, 138);
            this.label29.Text = "Message on Start :";
            this.txtMessageStart.Location = new Point(150, 135);
            this.txtMessageStart.Size = new Size(630, 20);
            this.label30.AutoSize = true;
            this.label30.Location = new Point(10, 168);
            this.label30.Text = "Message on Exit :";
            this.txtMessageExit.Location = new Point(150, 165);
            this.txtMessageExit.Size = new Size(630, 20);
            this.label31.AutoSize = true;
            this.label31.Location = new Point(10, 198);
            this.label31.Text = "About Box Text :";
            this.txtAboutBox.Location = new Point(150, 195);
            this.txtAboutBox.Size = new Size(630, 20);
            this.bwConvertToEXE.WorkerReportsProgress = true;
            this.bwConvertToEXE.DoWork += new DoWorkEventHandler(this.bwConvertToEXE_DoWork);
            this.bwConvertToEXE.ProgressChanged += new ProgressChangedEventHandler(this.bwConvertToEXE_ProgressChanged);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(820, 620);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.dgFiles);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "frmMain";
            this.Text = "Convert Powerpoint to EXE";
            this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyUp += new KeyEventHandler(this.frmMain_KeyUp);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.cmsFiles.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabOutput.ResumeLayout(false);
            this.tabOutput.PerformLayout();
            this.tabSlideshow.ResumeLayout(false);
            this.tabSlideshow.PerformLayout();
            this.tabMusic.ResumeLayout(false);
            this.tabMusic.PerformLayout();
            this.tabProtection.ResumeLayout(false);
            this.tabProtection.PerformLayout();
            this.tabRestrictions.ResumeLayout(false);
            this.tabRestrictions.PerformLayout();
            this.tabLogo.ResumeLayout(false);
            this.tabLogo.PerformLayout();
            this.panelLogoPosition.ResumeLayout(false);
            this.panelLogoPosition.PerformLayout();
            this.tabWatermark.ResumeLayout(false);
            this.tabWatermark.PerformLayout();
            this.panelWatermarkPosition.ResumeLayout(false);
            this.panelWatermarkPosition.PerformLayout();
            this.tabBranding.ResumeLayout(false);
            this.tabBranding.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem enterFileListToolStripMenuItem;
        private ToolStripMenuItem importFileListFromExcelFileToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem outputFormatToolStripMenuItem;
        private ToolStripMenuItem outputFilenamePatternToolStripMenuItem;
        private ToolStripMenuItem exploreFirstOutputDocumentToolStripMenuItem;
        private ToolStripMenuItem showMessageOnSucessToolStripMenuItem;
        private ToolStripMenuItem checkForNewVersionEachWeekToolStripMenuItem;
        private ToolStripMenuItem useFFMPEG64bitToolStripMenuItem;
        private ToolStripMenuItem useFFMPEG32bitToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbConvertToEXE;
        private ToolStripButton tsbClearOptions;
        private ToolStripButton tsbNarrate;
        private ContextMenuStrip cmsFiles;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem exploreToolStripMenuItem;
        private ToolStripMenuItem copyFullFilePathToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem seelctNoneToolStripMenuItem;
        private ToolStripMenuItem invertSelectionToolStripMenuItem;
        private DataGridView dgFiles;
        private DataGridViewTextBoxColumn colFilename;
        private DataGridViewTextBoxColumn colFullFilePath;
        private TabControl tabControl1;
        private TabPage tabOutput;
        private Label label1;
        public ComboBox cmbOutputDir;
        private Button btnChangeFolder;
        private Button btnOpenFolder;
        private Button btnChangeFolder1;
        private Button btnOpenFolder1;
        private Label label2;
        public TextBox txtEXEFilename;
        public CheckBox chkZIPSlideshow;
        private CheckBox chkEmailSlideshow;
        private CheckBox chkKeepCreationDate;
        private CheckBox chkKeepLastModificationDate;
        private CheckBox chkUACAdmin;
        private CheckBox chkPreventModification;
        private TabPage tabSlideshow;
        private Label label3;
        private NumericUpDown nudStayDuration;
        private Label label4;
        private NumericUpDown nudEffectDuration;
        private Label label5;
        private ComboBox cmbImageTransition;
        private Label label6;
        private ComboBox cmbImageAlign;
        private Label label7;
        private ComboBox cmbSizeMode;
        private Label label8;
        private TextBox txtWindowTitle;
        private Button btnBackgroundColor;
        private Label label9;
        private CheckBox chkLoopSlideshow;
        private CheckBox chkShowFullScreen;
        private CheckBox chkRotateEXIF;
        private CheckBox chkHideCursor;
        private CheckBox chkExitMouse;
        private CheckBox chkImageSizeAsIs;
        private CheckBox chkWidth;
        private NumericUpDown nudWidth;
        private CheckBox chkHeight;
        private NumericUpDown nudHeight;
        private TabPage tabMusic;
        private Label label10;
        private ComboBox cmbBackgroundMusic;
        private Button btnBrowseBackgroundMusic;
        private Button btnBrowseBackgroundMusic1;
        private Label label11;
        private ComboBox cmbVolume;
        private CheckBox chkLookBackgroundMusic;
        private CheckBox chkExtendVideoAudio;
        private TabPage tabProtection;
        private CheckBox chkAskForPassword;
        private TextBox txtAskForPassword;
        private CheckBox chkShowPassword;
        private CheckBox chkEncryptImages;
        private CheckBox chkMaximumViewTimes;
        private NumericUpDown nudMaximumViewTimes;
        private CheckBox chkMaximumPrintTimes;
        private NumericUpDown nudMaximumPrintTimes;
        private CheckBox chkMaximumReadingTime;
        private NumericUpDown nudMaxReadingHours;
        private NumericUpDown nudMaxReadingMinutes;
        private NumericUpDown nudMaxReadingSeconds;
        private CheckBox chkExpireAfter;
        private NumericUpDown nudExpireAfterDays;
        private NumericUpDown nudExpireAfterHours;
        private NumericUpDown nudExpireAfterMinutes;
        private NumericUpDown nudExpireAfterSeconds;
        private CheckBox chkAllowViewFullscreen;
        private CheckBox chkAllowCopyScreen;
        private CheckBox chkAllowSaveImage;
        private CheckBox chkAllowViewDocumentProperties;
        private CheckBox chkAllowPrint;
        private CheckBox chkAllowExportImages;
        private CheckBox chkAllowDrawing;
        private TabPage tabRestrictions;
        private Label label12;
        private DateTimePicker dpViewFromDate;
        private Label label13;
        private DateTimePicker dpViewToDate;
        private Label label14;
        private DateTimePicker dpViewFromTime;
        private Label label15;
        private DateTimePicker dpViewToTime;
        private CheckBox chkViewUsernames;
        private TextBox txtViewUsernames;
        private CheckBox chkViewDomainNames;
        private TextBox txtViewDomainNames;
        private CheckBox chkViewComputerNames;
        private TextBox txtViewComputerNames;
        private CheckBox chkViewMachineSignature;
        private TextBox txtViewMachineSignatures;
        private Button btnViewMachineSignatures;
        private TabPage tabLogo;
        private Label label16;
        private TextBox txtLogoText;
        private Button btnLogoFont;
        private Button btnLogoFontColor;
        private Label label17;
        private Panel panelLogoPosition;
        private RadioButton rd1;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private Label label18;
        private NumericUpDown nudLogoOffsetX;
        private Label label19;
        private NumericUpDown nudLogoOffsetY;
        private PictureBox picLogo;
        private TabPage tabWatermark;
        private Label label20;
        private TextBox txtWatermarkImage;
        private Button btnWatermarkImage;
        private Button btnWatermarkImageClear;
        private Label label21;
        private NumericUpDown nudWatermarkSize;
        private TrackBar tbWatermarkSize;
        private Label label22;
        private NumericUpDown nudWatermarkWidth;
        private Label label23;
        private NumericUpDown nudWatermarkHeight;
        private Label label24;
        private NumericUpDown nudWatermarkOpacity;
        private TrackBar tbWatermarkOpacity;
        private Label label25;
        private Panel panelWatermarkPosition;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private RadioButton radioButton15;
        private RadioButton radioButton16;
        private RadioButton radioButton17;
        private Label label26;
        private NumericUpDown nudWatermarkOffsetX;
        private Label label27;
        private NumericUpDown nudWatermarkOffsetY;
        private PictureBox picWatermark;
        private TabPage tabBranding;
        private Label label28;
        private TextBox txtEXEIcon;
        private Button btnBrowseEXEIcon;
        private Button btnClearEXEIcon;
        private PictureBox picEXEIcon;
        private CheckBox chkShowSplashScreen;
        private TextBox txtSplashScreenText;
        private Button btnSplashScreenFontColor;
        private Button btnSplashScreenBackColor;
        private Label label29;
        private TextBox txtMessageStart;
        private Label label30;
        private TextBox txtMessageExit;
        private Label label31;
        private TextBox txtAboutBox;
        private BackgroundWorker bwConvertToEXE;
    }
}
