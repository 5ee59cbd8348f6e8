/*
 * Two enums give three horizontal caption alignments and three vertical line alignments.
 */
using System.Windows.Forms;

namespace ConvertPowerpointToEXE4dots
{
    public enum CaptionOrizontalAlign
    {
        Left,
        Center,
        Right
    }

    public enum LineVerticalAlign
    {
        Top,
        Middle,
        Bottom
    }
}
