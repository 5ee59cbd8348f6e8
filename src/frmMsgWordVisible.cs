/*
 * A notice that PowerPoint will be used; clicking OK with the "don't show" box ticked sets the
 * MsgWordVisible setting to false in memory.
 */
using System;
using System.Windows.Forms;
using ConvertPowerpointToEXE4dots.Properties;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMsgWordVisible : Form
    {
        public frmMsgWordVisible()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chkDontShow.Checked)
                Settings.Default.MsgWordVisible = false;
        }
    }
}
