/*
 * A dialog whose public from, to, subject and body boxes the caller reads.
 */
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMailMessage : Form
    {
        public frmMailMessage()
        {
            InitializeComponent();
        }
    }
}
