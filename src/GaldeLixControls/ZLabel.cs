using System.Windows.Forms;

namespace GaldeLixControls
{
    /// <summary>
    /// Label the dialogs place for their texts; the forms set its layout and colours themselves.
    /// </summary>
    public class ZLabel : Label
    {
    }
}
