/*
 * Checks small Revit helpers against fixed inputs: the failure preprocessor's choice between
 * continuing and rolling back, sorting and translating list view fields, tolerant line equality,
 * and string lookup fallbacks for two resource sets. Tests that switch the desired language set it
 * back to English at the end, so later tests see the usual language.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using NUnit.Framework;
using RenneNex.CutOpening.Mui;
using RenneNex.Geometry;
using RenneNex.Revit.Extentions.Common.Controls;
using RenneNex.Revit.Extentions.Forms;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Tests
{
    [TestFixture]
    public class CantReplaceWarningSwallowerTests
    {
        /// <summary>
        /// Each message maps to a list of Default resolution types whose length is its attempts
        /// count, and the swallower then runs once over them.
        /// </summary>
        private static FailureProcessingResult Run(params (FailureDefinitionId id, int attempts)[] messages)
        {
            var map = messages.ToDictionary(m => new FailureMessageAccessor(m.id),
                m => (IList<FailureResolutionType>)Enumerable.Repeat(FailureResolutionType.Default, m.attempts).ToList());
            return new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(map));
        }

        [Test]
        public void ThreeOutcomes()
        {
            var other = new FailureDefinitionId(System.Guid.NewGuid());
            // No messages, or an unrelated message with two entries, lets processing continue. A
            // third entry turns the result into rollback, and CannotMakeTypeCB causes rollback
            // even with no entries.
            Assert.That(Run(), Is.EqualTo(FailureProcessingResult.Continue));
            Assert.That(Run((other, 2)), Is.EqualTo(FailureProcessingResult.Continue));
            Assert.That(Run((other, 3)), Is.EqualTo(FailureProcessingResult.ProceedWithRollBack));
            Assert.That(Run((other, 0), (BuiltInFailures.FamilyFailures.CannotMakeTypeCB, 0)), Is.EqualTo(FailureProcessingResult.ProceedWithRollBack));
        }
    }

    [TestFixture, NonParallelizable]
    public class ListViewFieldsTests
    {
        [Test]
        public void FieldsSortByDefaultIndex()
        {
            var fields = new List<ListViewFieldsOrderListClass>
            {
                new ListViewFieldsOrderListClass(new ListViewItem("c"), 0, 2, true),
                new ListViewFieldsOrderListClass(new ListViewItem("a"), 1, 0, false),
                new ListViewFieldsOrderListClass(new ListViewItem("b"), 2, 1, true),
            };
            // Sorting goes by the third constructor argument, which gives a, b, c; the second
            // argument would give c, a, b.
            fields.Sort(new ListViewItemSorterForDefaultIndexes());
            Assert.That(fields.Select(f => f.clone.Text), Is.EqualTo(new[] { "a", "b", "c" }));
        }

        [Test]
        public void GroupHeadingsTranslateOutsideEnglish()
        {
            ConfigAppDomain.SetDesiredLanguage("en");
            Assert.That(ListViewFieldsTranslation.TranslateGroupField("Other"), Is.EqualTo("Other"));

            // Under German, some group names are expected to gain a trailing period, but
            // Dimensions is not.
            ConfigAppDomain.SetDesiredLanguage("de");
            Assert.That(ListViewFieldsTranslation.TranslateGroupField("Identity Data"), Is.EqualTo("Identity Data."));
            Assert.That(ListViewFieldsTranslation.TranslateGroupField("Graphics"), Is.EqualTo("Graphics."));
            Assert.That(ListViewFieldsTranslation.TranslateGroupField("Dimensions"), Is.EqualTo("Dimensions"));
            ConfigAppDomain.SetDesiredLanguage("en");
        }
    }

    [TestFixture]
    public class LineComparerTests
    {
        [Test]
        public void EqualLinesMatchStartWithStartWithinTolerance()
        {
            var comparer = new LineComparer();
            var a = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            // A start point offset by 1e-12 along Z lies within tolerance, so a and b must be
            // equal and must hash alike.
            var b = Line.CreateBound(new XYZ(0, 0, 1e-12), new XYZ(10, 0, 0));
            // Swapped ends make a different line, because a start is compared only with a start.
            var reversed = Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0));

            Assert.That(comparer.Equals(a, b), Is.True);
            Assert.That(comparer.GetHashCode(a), Is.EqualTo(comparer.GetHashCode(b)));
            Assert.That(comparer.Equals(a, reversed), Is.False);
            Assert.That(new HashSet<Line>(new[] { a, b, reversed }, comparer).Count, Is.EqualTo(2));
        }
    }

    [TestFixture]
    public class MuiTests
    {
        [Test]
        public void GetStringEnFallsBackToCodeOrDefault()
        {
            // An unknown code with a blank default returns the code itself, and a non-blank
            // default is returned as given.
            Assert.That(CutOpeningMui.GetStringEn("unknownCode", " "), Is.EqualTo("unknownCode"));
            Assert.That(CutOpeningMui.GetStringEn("unknownCode", "Given"), Is.EqualTo("Given"));
            Assert.That(CutOpeningMui.GetStringEn("unknownCode", "", false), Is.EqualTo(""));
            Assert.That(CutOpeningMui.GetString("unknownCode", "Given"), Is.EqualTo("Given"));
        }

        [Test, NonParallelizable]
        public void StringsComeFromTheAssemblysResourcesInAnyLanguage()
        {
            ConfigAppDomain.SetDesiredLanguage("de");
            // Even with German set, these codes are expected to give English text.
            Assert.That(string.Format(CutOpeningMui.GetString("messageSaveSuccessful"), "a.xml"), Is.EqualTo("The pairs were saved to a.xml."));
            Assert.That(CutOpeningMui.GetStringEn("messageProcessingFormTitle"), Is.EqualTo("Processing..."));
            ConfigAppDomain.SetDesiredLanguage("en");

            var form = new Form { Name = "unknownForm", Text = "Kept" };
            form.Controls.Add(new Button { Name = "unknownButton", Text = "Button" });
            // Controls whose names have no resource entry keep their current text.
            RenneNex.SmartBrowser.Mui.SmartBrowserMui.SetControlsText(form);
            Assert.That(new[] { form.Text, form.Controls[0].Text }, Is.EqualTo(new[] { "Kept", "Button" }));
            Assert.That(RenneNex.SmartBrowser.Mui.SmartBrowserMui.GetString("unknownCode", "Given"), Is.EqualTo("Given"));
        }
    }
}
