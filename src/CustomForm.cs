using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// The base of the program's main window.
    /// </summary>
    public class CustomForm : Form
    {
    }
}
