using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RenneNex.Global;
using RenneNex.Revit.Extentions.Structural.Dto;

namespace RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC
{
    /// <summary>
    /// The elements of the table and the table built from them.
    /// </summary>
    public class BidDataHolder
    {
        private readonly DataGridView _grid;

        public BidDataHolder(DataGridView grid)
        {
            _grid = grid;
        }

        public List<ElementInfoCS> AllElements { get; set; } = new List<ElementInfoCS>();

        /// <summary>
        /// The additional columns shown besides the standard ones.
        /// </summary>
        public List<string> AdditionalVisibleColumns { get; set; } = GlobalParametersOpenings.AdditionalHtmlOpeningColumns();

        /// <summary>
        /// Fills the grid with one row an element; the pair guid and additional columns not in
        /// AdditionalVisibleColumns are kept hidden.
        /// </summary>
        public void BuildTable(bool keepSelection, bool resizeColumns)
        {
            var selected = _grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            var table = new DataTable();
            var additional = AllElements.Where(e => e.AdditionalData != null).SelectMany(e => e.AdditionalData.Keys).Distinct().ToList();
            foreach (var column in ElementInfoCS.StandardColumns.Concat(additional)) table.Columns.Add(column);
            foreach (var element in AllElements)
            {
                var row = table.NewRow();
                row[ElementInfoCS.ColumnNameId] = element.Id;
                row[ElementInfoCS.ColumnNameCategory] = element.Category;
                row[ElementInfoCS.ColumnNameFamily] = element.Family;
                row[ElementInfoCS.ColumnNameType] = element.Type;
                row[ElementInfoCS.ColumnNameKind] = element.Kind;
                if (element.AdditionalData != null)
                    foreach (var value in element.AdditionalData) row[value.Key] = value.Value;
                table.Rows.Add(row);
            }
            _grid.DataSource = table;
            foreach (var column in additional)
                if (_grid.Columns.Contains(column)) _grid.Columns[column].Visible = AdditionalVisibleColumns.Contains(column);
            if (keepSelection)
                foreach (var index in selected.Where(i => i < _grid.Rows.Count)) _grid.Rows[index].Selected = true;
            if (resizeColumns) _grid.AutoResizeColumns();
        }
    }
}
