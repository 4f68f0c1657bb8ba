using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RenneNex.Revit.Extentions.Structural.Dto;

namespace RenneNex.Revit.Extentions.BIDGUI.Utils
{
    public static class BidDataUtils
    {
        /// <summary>
        /// Reads an element row; AdditionalData gets the given columns, or with null every column
        /// besides the standard ones (visible ones only when asked). A row without an id gives null.
        /// </summary>
        public static ElementInfoCS GetElementInfoFromDataGridRow(DataGridViewRow row, IList<string> additionalColumns, bool visibleColumnsOnly)
        {
            if (row?.DataGridView == null || !row.DataGridView.Columns.Contains(ElementInfoCS.ColumnNameId)
                || !int.TryParse(row.Cells[ElementInfoCS.ColumnNameId].Value?.ToString(), out int id))
                return null;

            string Cell(string column) => row.DataGridView.Columns.Contains(column) ? row.Cells[column].Value?.ToString() : null;
            var columns = row.DataGridView.Columns.Cast<DataGridViewColumn>()
                             .Where(c => additionalColumns?.Contains(c.Name) ?? !ElementInfoCS.StandardColumns.Contains(c.Name))
                             .Where(c => !visibleColumnsOnly || c.Visible);
            return new ElementInfoCS
            {
                Id = id,
                Category = Cell(ElementInfoCS.ColumnNameCategory),
                Family = Cell(ElementInfoCS.ColumnNameFamily),
                Type = Cell(ElementInfoCS.ColumnNameType),
                Kind = Cell(ElementInfoCS.ColumnNameKind),
                AdditionalData = columns.ToDictionary(c => c.Name, c => row.Cells[c.Index].Value?.ToString())
            };
        }
    }
}
