using System.Windows.Forms;

namespace GaldeLixControls
{
    /// <summary>
    /// Grid the recipient list binds its rows to; the form sets its columns, styles and events.
    /// </summary>
    public class ZDataGridView : DataGridView
    {
    }
}
