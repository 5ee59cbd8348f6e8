/*
 * An enum with two values separates an expired license from remaining days.
 */
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public enum DisplayMessageType1
    {
        License_Expired,
        License_N_Days_Remaining
    }
}
