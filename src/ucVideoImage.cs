using System.Windows.Forms;

namespace com.tortetro
{
    public class ucVideoImage : UserControl
    {
        /// <summary>
        /// True while images are being picked with the Shift key held.
        /// </summary>
        public static bool SelectingShiftImages = false;
    }
}
