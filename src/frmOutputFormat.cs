/*
 * Chooses between a bare EXE slideshow and a ZIP holding it. The radio buttons start from the main
 * window's ZIP check box, and OK copies the choice back there and into the ZIPPackage setting.
 */
using System;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmOutputFormat : Form
    {
        public frmOutputFormat()
        {
            InitializeComponent();
        }

        private void frmOutputFormat_Load(object sender, EventArgs e)
        {
            rdZIP.Checked = frmMain.Instance.chkZIPSlideshow.Checked;
            rdEXE.Checked = !rdZIP.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            frmMain.Instance.chkZIPSlideshow.Checked = rdZIP.Checked;
            Settings.Default.ZIPPackage = rdZIP.Checked;
        }
    }
}
