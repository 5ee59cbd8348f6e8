/*
 * Shows a conversion's progress. The constructor publishes the newest form through the static
 * Instance, so other code can reach its public labels, bar and timer. Stop only raises the main
 * window's OperationStopped flag.
 */
using System;
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmProgress : Form
    {
        public static frmProgress Instance = null;

        private DateTime StartTime = DateTime.Now;

        public frmProgress()
        {
            InitializeComponent();
            Instance = this;
        }

        private void timTime_Tick(object sender, EventArgs e)
        {
            // StartTime is fixed when the form is built, so 75 seconds later this reads 00:01:15.
            // The hh part wraps past 24 hours, since days are left out.
            lblTime.Text = (DateTime.Now - StartTime).ToString(@"hh\:mm\:ss");
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            frmMain.Instance.OperationStopped = true;
        }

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
