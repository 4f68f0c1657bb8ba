/*
 * Runs the interference report reader against the stubbed Revit API. Application builds a document
 * of two walls, a duct and a pipe, which the stub numbers in order of adding. MepHtmlParser reads
 * the HTML report in the test data folder into pairs of ids, and NewPairsParser binds those pairs
 * to the document's elements. Window tests run ReadInterferenceCheckDataCommand, find the one open
 * FormHtmlReader, load pairs into its grid and tree, and close it in finally. The tests run one at
 * a time on an STA thread, as Windows Forms needs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using NUnit.Framework;
using RenneNex.CutOpening.Domain.Enums;
using RenneNex.CutOpening.Structural.Commands;
using RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.HtmlInterferenceReader;
using RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.PairsParsing;
using RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.OpeningInterferenceReader;
using RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.UC;
using RenneNex.CutOpening.Structural.MepOpenings.UI.WPF;
using RenneNex.CutOpening.Structural.Models.Collections;
using RenneNex.CutOpening.Structural.Models.CuttingElements;
using RenneNex.CutOpening.Structural.Models.Pair;
using RenneNex.CutOpening.Structural.Services;
using RenneNex.CutOpening.Structural.Services.TableBuilderHelper;
using RenneNex.Global;
using RenneNex.Revit.Extentions.BIDGUI.Utils;
using RenneNex.Revit.Extentions.Common;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Tests
{
    [TestFixture, NonParallelizable, Apartment(System.Threading.ApartmentState.STA)]
    public class InterferenceReaderTests
    {
        /// <summary>
        /// Resolved against the test directory, so the report must sit in a data folder there.
        /// </summary>
        private static readonly string Report = Path.Combine(TestContext.CurrentContext.TestDirectory, "data", "interference-report.html");

        /// <summary>Walls 1000 and 1001, a duct 1002 and a pipe 1003.</summary>
        private static UIApplication Application()
        {
            var document = new Document();
            // Ids follow the order of this array, and each element gets a Category object of its
            // own.
            foreach (var category in new[] { "Walls", "Walls", "Ducts", "Pipes" })
                document.Add(new Element { Category = new Category(category) });
            // The stub UIApplication constructor also makes this instance the current one, which
            // the stub ExternalEvent passes to handlers when raised.
            return new UIApplication(document);
        }

        private static FormHtmlReader Open(UIApplication app)
        {
            string message = null;
            // The command must report success, and it returns no form, so the window is looked up
            // among the open forms; Single fails if an earlier test left a reader open.
            Assert.That(new ReadInterferenceCheckDataCommand().Execute(new ExternalCommandData(app), ref message, new ElementSet()), Is.EqualTo(Result.Succeeded));
            var form = System.Windows.Forms.Application.OpenForms.OfType<FormHtmlReader>().Single();
            // Processes pending window messages before the form is inspected.
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Chains both parsing stages and keeps only the pairs bound to elements.
        /// </summary>
        private static List<ElementPair> ReadReport(CoBimCoreManager core) =>
            new NewPairsParser(core).Parse(new MepHtmlParser(core).Parse(Report)).ReadPairs;

        [Test]
        public void WindowOpensWithBrowseRowAndLegend()
        {
            // Stored before opening so that the browse box starts with this folder.
            ConfigAppDomain.SetValue(BrowseInterferenceFileWithDetailedReportExec.LastReportFolderKey, "/reports/last");
            var form = Open(Application());
            try
            {
                // The true argument searches child controls at every depth.
                Assert.That(form.Controls.Find("tableLayoutBrowseAndLegend", true), Has.Length.EqualTo(1));
                var browse = form.Controls.Find("tableLayoutBrowseAndLegend", true)[0].Controls.OfType<UCSelectedFile>().Single();
                Assert.That(browse.textBoxFilePath.Text, Is.EqualTo("/reports/last"));
                var legend = form.Controls.Find("tableLayoutBrowseAndLegend", true)[0].Controls.OfType<ColorsLegendBase>().Single();
                // The legend lists element not found, by offset and defined size, in that order.
                Assert.That(legend.flowLayoutPanelColorValues.Controls.Cast<Control>().Select(c => c.Text),
                    Is.EqualTo(new[] { ColorsLegendBase.ElementNotFound, GlobalParametersOpenings.LegendByOffset, GlobalParametersOpenings.LegendDefinedSize }));
            }
            finally
            {
                // Closing in finally keeps later Open calls finding exactly one form.
                form.Close();
            }
            Assert.That(AppDomain.CurrentDomain.GetData(ReaderShowManger.ModelessDomainName), Is.Null, "closing drops the window's external event");
        }

        [Test]
        public void ReportRowsBecomePairsOfTheDocumentsElements()
        {
            var core = new CoBimCoreManager(Application());
            var reportPairs = new MepHtmlParser(core).Parse(Report);

            // The report yields three id pairs, and the third names 9999, which the document
            // lacks.
            Assert.That(reportPairs.Select(p => (p.HostElement.Id, p.CuttingElement.Id)), Is.EqualTo(new[] { (1000, 1002), (1001, 1003), (1000, 9999) }),
                "the row without an MEP element gives no pair");
            Assert.That(reportPairs[1].CuttingElement.Type, Is.EqualTo("Standard & Co"));
            Assert.That(reportPairs[1].HostElement.Category, Is.EqualTo("Walls"), "a linked file's name is not the category");

            var pairs = new NewPairsParser(core).Parse(reportPairs).ReadPairs;
            Assert.That(pairs.Select(p => p.CuttingElement.Id), Is.EqualTo(new[] { 1002, 1003 }), "the pair naming an element the project lacks is left out");
            // Every remaining pair has a host element and a cutting element that is not a wall,
            // and the two pairs carry distinct PairGuid values.
            Assert.That(pairs.All(p => p.HostElement.Element != null && p.CuttingElement.Element.Category.Name != "Walls"));
            Assert.That(pairs.Select(p => p.PairGuid).Distinct().Count(), Is.EqualTo(2));
        }

        [Test]
        public void TableRowsRebuildThePairsThatSaveWrites()
        {
            var app = Application();
            var form = Open(app);
            try
            {
                var bidData = form.bidData;
                var pairs = ReadReport(new CoBimCoreManager(app));
                // Only the second pair switches to a defined size, which decides the colours
                // checked below.
                pairs[1].OpeningDimensionsType = OpeningSizeType.DefinedSize;
                pairs[1].Width = 0.5;
                bidData.COData = new CutOpeningModelData { ReadPairs = pairs };
                // AllElements is built from the pairs before BuildTable, and UpdateTree then fills
                // the category tree.
                bidData.BidDataHolder.AllElements = pairs.ConvertElementPairsToElementInfoCSList(app.ActiveUIDocument.Document);
                bidData.BidDataHolder.BuildTable(false, false);
                bidData.UpdateTree();

                var guids = bidData.dataGridView.GetDistinctPairGuids();
                // The two pairs give four rows, of which one per pair is a cutting-element row.
                Assert.That(bidData.dataGridView.Rows.Count, Is.EqualTo(4));
                // A pair's rows are found through its PairGuid column, and the cutting row is the
                // one whose element is a CuttingElement or a CombinedCuttingElement.
                var cuttingRows = guids.Select(g => bidData.dataGridView.FindRowsByColumnsAndValue(GlobalParametersOpenings.ColumnNamePairGuid, g)
                                                          .GetInterferenceElementRow(new List<Type> { typeof(CuttingElement), typeof(CombinedCuttingElement) })).ToList();
                Assert.That(cuttingRows.Select(r => r.Cells["Id"].Value.ToString()), Is.EqualTo(new[] { "1002", "1003" }), "one cutting-element row a pair");
                // The cutting rows' colours must equal the values of LegendColorValues in that
                // order; only the second pair was set to DefinedSize.
                Assert.That(cuttingRows.Select(r => r.DefaultCellStyle.BackColor), Is.EqualTo(GlobalParametersOpenings.LegendColorValues().Values));
                // The two walls share one Walls node.
                Assert.That(bidData.treeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text), Is.EquivalentTo(new[] { "Walls", "Ducts", "Pipes" }));

                // The offset is edited as text in the grid, and rebuilding from the rows must turn
                // it into 0.125.
                cuttingRows[0].Cells[GlobalParametersOpenings.ColumnNameOffset].Value = "0.125";
                var rebuilt = cuttingRows.Select(r => bidData.RefillElementPairValuesByDataGridRow(r, BidDataUtils.GetElementInfoFromDataGridRow(r, null, false))).ToList();
                // Round-trips the rebuilt pairs through XML in pairs.xml, then compares guid, ids,
                // cutting type, size type, offset and width with the pairs read from the report.
                ApplicationData.SerializeXml(new ElementPairCollection(rebuilt), "pairs.xml");
                var read = ((ElementPairCollection)ApplicationData.DeserializeXml(typeof(ElementPairCollection), "pairs.xml")).Pairs;

                Assert.That(read.Select(p => (p.PairGuid, p.HostElement.Id, p.CuttingElement.Id, p.CuttingElement.GetType(), p.OpeningDimensionsType, p.Offset, p.Width)),
                    Is.EqualTo(pairs.Select(p => (p.PairGuid, p.HostElement.Id, p.CuttingElement.Id, typeof(CuttingElement), p.OpeningDimensionsType, p.Offset, p.Width))));
                // The previous check matches read offsets to the original pairs, so together the
                // two checks require the original first pair to carry the edited 0.125 as well.
                Assert.That(read[0].Offset, Is.EqualTo(0.125));
            }
            finally
            {
                form.Close();
            }
        }

        [Test]
        public void InsertedPairWithAMissingElementStaysAndIsMarked()
        {
            var app = Application();
            var core = new CoBimCoreManager(app);
            // Cutting id 4242 is missing from the document.
            var pair = new ElementPair { PairGuid = "p", HostElement = new PairElement { Id = 1000 }, CuttingElement = new CuttingElement { Id = 4242 } };
            var inserted = new List<ElementPair> { pair };
            // Collection keeps the pair and leaves its cutting element unset instead of dropping
            // it.
            core.BimParser.CollectElementsForElementPairs(inserted, false);
            Assert.That(inserted, Has.Count.EqualTo(1));
            Assert.That(pair.CuttingElement.Element, Is.Null);

            var form = Open(app);
            try
            {
                form.bidData.COData = new CutOpeningModelData { InsertedPairs = inserted };
                form.bidData.BidDataHolder.AllElements = inserted.ConvertElementPairsToElementInfoCSList(app.ActiveUIDocument.Document);
                form.bidData.BidDataHolder.BuildTable(false, false);
                // The host row keeps the grid's default colour, and the cutting row takes the
                // element-not-found legend colour.
                Assert.That(form.bidData.dataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor),
                    Is.EqualTo(new[] { form.bidData.dataGridView.DefaultCellStyle.BackColor, ColorsLegendBase.DefaultColors[ColorsLegendBase.ElementNotFound] }));
            }
            finally
            {
                form.Close();
            }
        }

        [Test]
        public void PlaceAndSizeComeBackOnTheNextOpening()
        {
            var app = Application();
            var form = Open(app);
            // The form is moved and resized, then closed; reopening on the same application must
            // restore both.
            form.Location = new Point(140, 120);
            form.Size = new Size(820, 480);
            form.Close();

            form = Open(app);
            try
            {
                Assert.That(form.Location, Is.EqualTo(new Point(140, 120)));
                Assert.That(form.Size, Is.EqualTo(new Size(820, 480)));
            }
            finally
            {
                form.Close();
            }
        }
    }
}
