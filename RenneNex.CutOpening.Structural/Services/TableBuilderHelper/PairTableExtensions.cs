using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.Global;
using RenneNex.Revit.Extentions.Structural.Dto;

namespace RenneNex.CutOpening.Structural.Services.TableBuilderHelper
{
    /// <summary>
    /// The pair table: each pair gives a host-element row and a cutting-element row, joined by
    /// the pair guid column.
    /// </summary>
    public static class PairTableExtensions
    {
        public static List<string> GetDistinctPairGuids(this DataGridView grid)
        {
            if (!grid.Columns.Contains(GlobalParametersOpenings.ColumnNamePairGuid)) return null;
            return grid.Rows.Cast<DataGridViewRow>()
                       .Select(r => r.Cells[GlobalParametersOpenings.ColumnNamePairGuid].Value?.ToString())
                       .Where(g => !string.IsNullOrEmpty(g))
                       .Distinct()
                       .ToList();
        }

        public static List<DataGridViewRow> FindRowsByColumnsAndValue(this DataGridView grid, string columnName, string value)
        {
            if (!grid.Columns.Contains(columnName)) return new List<DataGridViewRow>();
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[columnName].Value?.ToString() == value).ToList();
        }

        /// <summary>
        /// The first row whose element is of one of the given kinds, or null.
        /// </summary>
        public static DataGridViewRow GetInterferenceElementRow(this List<DataGridViewRow> rows, List<Type> kinds)
        {
            return rows.FirstOrDefault(r => r.DataGridView.Columns.Contains(ElementInfoCS.ColumnNameKind)
                                            && kinds.Any(k => k.Name == r.Cells[ElementInfoCS.ColumnNameKind].Value?.ToString()));
        }

        public static List<ElementInfoCS> ConvertElementPairsToElementInfoCSList(this List<ElementPair> pairs, Document document)
        {
            var result = new List<ElementInfoCS>();
            foreach (var pair in pairs)
            {
                result.Add(ToInfo(pair, pair.HostElement, document));
                result.Add(ToInfo(pair, pair.CuttingElement, document));
            }
            return result;
        }

        private static ElementInfoCS ToInfo(ElementPair pair, PairElement element, Document document)
        {
            return new ElementInfoCS
            {
                Id = element.Id,
                Category = element.Category,
                Family = element.Family,
                Type = element.Type,
                Kind = element.GetType().Name,
                FoundInProject = document?.GetElement(new ElementId(element.Id)) != null,
                AdditionalData = new Dictionary<string, string>
                {
                    { GlobalParametersOpenings.ColumnNamePairGuid, pair.PairGuid },
                    { GlobalParametersOpenings.ColumnNameOffset, pair.Offset.ToString(CultureInfo.InvariantCulture) },
                    { GlobalParametersOpenings.ColumnNameWidth, pair.Width.ToString(CultureInfo.InvariantCulture) },
                    { GlobalParametersOpenings.ColumnNameHeight, pair.Height.ToString(CultureInfo.InvariantCulture) }
                }
            };
        }
    }
}
