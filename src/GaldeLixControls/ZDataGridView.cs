using System;
using System.Linq;
using System.Windows.Forms;

namespace GaldeLixControls
{
    /// <summary>
    /// Grid the recipient list binds its rows to; the form sets its columns, styles and events.
    /// </summary>
    public class ZDataGridView : DataGridView
    {
        /// <summary>
        /// Mono's grid binds its data source again when its handle is created and makes the bound
        /// columns anew; the settings the form gave the earlier ones are carried over by name, and
        /// the fill widths are laid out again for the visible ones.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            var boundColumns = Columns.Cast<DataGridViewColumn>().Where(c => c.IsDataBound).ToList();
            base.OnHandleCreated(e);
            foreach (var old in boundColumns)
            {
                var column = Columns[old.Name];
                if (column == null || column == old) continue;
                column.HeaderText = old.HeaderText;
                column.Visible = old.Visible;
                column.ReadOnly = old.ReadOnly;
                column.HeaderCell.Style = old.HeaderCell.Style;
            }
            PerformLayout();
        }

        /// <summary>
        /// An image cell without a value shows its column's image, as Windows Forms does; Mono
        /// would show its error image.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn column)
            {
                e.Value = column.Image;
            }
            base.OnCellFormatting(e);
        }
    }
}
