/*
 * A dialog listing documents and folders one per line; the constructor fills the box and can make
 * it read-only.
 */
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public partial class frmMultipleFiles : Form
    {
        public frmMultipleFiles(bool readOnly, string files)
        {
            InitializeComponent();
            txtFiles.ReadOnly = readOnly;
            txtFiles.Text = files;
        }
    }
}
