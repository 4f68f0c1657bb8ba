using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.CutOpening.Structural.Services;

namespace RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.HtmlInterferenceReader
{
    /// <summary>
    /// Reads Revit's interference check report (HTML). Each table row names two elements, each as
    /// "Category : Family : Type : id n (either case)" (a linked file's name may come first); a row with one MEP
    /// element gives a pair with that element as the cutting one.
    /// </summary>
    public class MepHtmlParser
    {
        private static readonly Regex RowPattern = new Regex(@"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex CellPattern = new Regex(@"<td[^>]*>(.*?)</td>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        private static readonly Regex TagPattern = new Regex(@"<[^>]+>");

        /// <summary>
        /// Categories whose elements cut openings.
        /// </summary>
        public static readonly HashSet<string> MepCategories = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Ducts", "Flex Ducts", "Duct Fittings", "Pipes", "Flex Pipes", "Pipe Fittings",
            "Cable Trays", "Cable Tray Fittings", "Conduits", "Conduit Fittings"
        };

        /// <param name="core">The report alone gives the pairs; the new pairs parser looks them up in the project.</param>
        public MepHtmlParser(CoBimCoreManager core)
        {
        }

        public List<ElementPair> Parse(string htmlFilePath)
        {
            var pairs = new List<ElementPair>();
            foreach (Match row in RowPattern.Matches(File.ReadAllText(htmlFilePath)))
            {
                var elements = CellPattern.Matches(row.Groups[1].Value).Cast<Match>()
                                          .Select(cell => ParseElement(WebUtility.HtmlDecode(TagPattern.Replace(cell.Groups[1].Value, "")).Trim()))
                                          .Where(e => e != null)
                                          .ToList();
                if (elements.Count != 2) continue;
                int cutting = elements.FindIndex(e => MepCategories.Contains(e.Category));
                if (cutting < 0) continue;
                var mep = elements[cutting];
                pairs.Add(new ElementPair
                {
                    HostElement = elements[1 - cutting],
                    CuttingElement = new CuttingElement { Id = mep.Id, Category = mep.Category, Family = mep.Family, Type = mep.Type }
                });
            }
            return pairs;
        }

        private static PairElement ParseElement(string text)
        {
            var parts = text.Split(new[] { " : " }, StringSplitOptions.None);
            int n = parts.Length;
            if (n < 4 || !parts[n - 1].StartsWith("ID ", StringComparison.OrdinalIgnoreCase) || !int.TryParse(parts[n - 1].Substring(3).Trim(), out int id)) return null;
            return new PairElement { Category = parts[n - 4].Trim(), Family = parts[n - 3].Trim(), Type = parts[n - 2].Trim(), Id = id };
        }
    }
}
