/*
 * A plain dialog whose label and read-only text box are public so they can be filled before it is
 * shown.
 */
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMessage : Form
    {
        public frmMessage()
        {
            InitializeComponent();
        }
    }
}
