using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using RenneNex.Revit.Extentions.BIDGUI.Utils;

namespace RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC
{
    /// <summary>
    /// Shows the elements of the table in the project by selecting them there.
    /// </summary>
    public class ElementViewControl
    {
        private readonly UcBidDataCO _bidData;

        public ElementViewControl(UcBidDataCO bidData)
        {
            _bidData = bidData;
        }

        /// <summary>
        /// Selects in the project the elements of the selected rows, or of every row.
        /// </summary>
        public void SelectElementsInProject(bool selectedRowsOnly)
        {
            var uiDocument = _bidData.DocumentHolder?.UiApp?.ActiveUIDocument;
            if (uiDocument == null) return;
            IEnumerable<DataGridViewRow> rows = selectedRowsOnly
                ? _bidData.dataGridView.SelectedRows.Cast<DataGridViewRow>()
                : _bidData.dataGridView.Rows.Cast<DataGridViewRow>();
            var ids = rows.Select(r => BidDataUtils.GetElementInfoFromDataGridRow(r, new List<string>(), false))
                          .Where(i => i != null && uiDocument.Document.GetElement(new ElementId(i.Id)) != null)
                          .Select(i => new ElementId(i.Id))
                          .Distinct()
                          .ToList();
            uiDocument.Selection.SetElementIds(ids);
        }
    }
}
