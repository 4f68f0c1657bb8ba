/*
 * Unit tests of framing helpers. They cover assembly-view presets that vary with the
 * GLOBAL_PARAMETERS.IsTruss flag and with a sub-product value kept in AppDomain data, and matching
 * of a type missing from the project. They also cover copying of top cripple settings, the cut
 * plane and keyed settings of an end lengthening, point matching on custom join items, and the
 * rule for a single top or bottom segment. ResetSession clears both session values after every
 * test, so one preset test cannot change the results of the next.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using NUnit.Framework;
using RenneNex.Revit.FramingExtensions4D;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update;
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;
using RenneNex.Revit.FramingExtensions4D.Forms.VM;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Tests
{
    [TestFixture, NonParallelizable]
    public class FramingTests
    {
        [TearDown]
        public void ResetSession()
        {
            // The presets test turns IsTruss on and stores a sub-product under this key; here both
            // go back to false and null.
            GLOBAL_PARAMETERS.IsTruss = false;
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductF99", null);
        }

        /// <summary>
        /// Flattens a preset into seven values in a fixed order so that a whole preset compares
        /// against one expected array; the expected arrays must follow this order.
        /// </summary>
        private static object[] Flags(AssemblyViewConfigVisibility v) => new object[]
        {
            v.ToolName, v.MultiConfigurationVisible, v.FrameConfigurationVisible, v.OtherTabsVisible, v.ViewScaleVisible, v.ViewTemplateVisible, v.DetailsViewTabVisible
        };

        [Test]
        public void AssemblyViewPresets()
        {
            // The wall/floor preset has an empty tool name; the smart-assemblies preset shows the
            // multi-configuration and view-template parts and hides the frame, other-tabs and
            // view-scale parts.
            Assert.That(Flags(AssemblyViewConfigVisibility.GetWallFloorAssembliesSettings()), Is.EqualTo(new object[] { "", false, true, true, true, false, true }));
            Assert.That(Flags(AssemblyViewConfigVisibility.GetSmartAssembliesSettings()), Is.EqualTo(new object[] { "SmartAssemblies", true, false, false, false, true, true }));

            GLOBAL_PARAMETERS.IsTruss = true;
            // With IsTruss on, only the last value, DetailsViewTabVisible, turns false.
            Assert.That(Flags(AssemblyViewConfigVisibility.GetSmartAssembliesSettings()), Is.EqualTo(new object[] { "SmartAssemblies", true, false, false, false, true, false }));

            // IsTruss is still on here, and with the sub-product CLT or DOCUMENTATION the tool
            // name becomes TrussSmartAssemblies.
            ConfigAppDomain.SetValue("ApplicationData_SubProductF99", "CLT");
            Assert.That(AssemblyViewConfigVisibility.GetSmartAssembliesSettings().ToolName, Is.EqualTo("TrussSmartAssemblies"));
            ConfigAppDomain.SetValue("ApplicationData_SubProductF99", "DOCUMENTATION");
            Assert.That(AssemblyViewConfigVisibility.GetSmartAssembliesSettings().ToolName, Is.EqualTo("TrussSmartAssemblies"));
        }

        [Test]
        public void MissingTypeMatchesOnNameFamilyAndUid()
        {
            var missing = new OriginalTypeInfoNotFoundInCurrentProject("Family", "Type", "uid", 0.1, 0.2);
            CommonTypeInfoBase Common(string family, string type, string uid) =>
                new CommonTypeInfoBase { TypeFamilyName = family, TypeName = type, TypeUID = uid, Width = 9, Depth = 9 };

            Assert.That(missing.IsEqaulTo(Common("Family", "Type", "uid")), Is.True, "width and depth are not compared");
            Assert.That(missing.IsEqaulTo(Common("Other", "Type", "uid")), Is.False);
            Assert.That(missing.IsEqaulTo(Common("Family", "Other", "uid")), Is.False);
            // The uid comparison is case-sensitive: uid and UID do not match.
            Assert.That(missing.IsEqaulTo(Common("Family", "Type", "UID")), Is.False);
            // The casts pick each of the two IsEqaulTo overloads, and a null argument gives false
            // for both.
            Assert.That(missing.IsEqaulTo((CommonTypeInfoBase)null), Is.False);
            Assert.That(missing.IsEqaulTo((SerializedType)null), Is.False);

            var saved = new SerializedType { TypeFamilyName = "Family", TypeName = "Type", TypeUID = "uid", Width = 0.3, Depth = 0.4 };
            // Built from a saved type, the record copies its family name, width and depth.
            var fromSaved = new OriginalTypeInfoNotFoundInCurrentProject(saved);
            Assert.That(fromSaved.IsEqaulTo(saved), Is.True);
            Assert.That(new object[] { fromSaved.TypeFamilyName, fromSaved.Width, fromSaved.Depth }, Is.EqualTo(new object[] { "Family", 0.3, 0.4 }));
        }

        [Test]
        public void JoinedCrippleSettingsTakeTheTopCrippleValues()
        {
            var top = new TopCrippleSettings { PlaceTopCripples = true, Spacing = 1.33, MinimalLength = 0.5 };

            var joined = new JoinedCrippleSettings(top);

            // StartOffset and the virtual-header flag come out as 0 and false, values that
            // TopCrippleSettings was not given here.
            Assert.That(new object[] { joined.PlaceTopCripples, joined.Spacing, joined.MinimalLength, joined.StartOffset, joined.TopCripplesPlacingByVirtualHeader },
                Is.EqualTo(new object[] { true, 1.33, 0.5, 0.0, false }));
            top.Spacing = 2;
            Assert.That(joined.Spacing, Is.EqualTo(1.33), "values are copied, not shared");
        }

        [Test]
        public void EndLengthenMovesTheCutPlaneAndKeepsSettings()
        {
            // Expected numbers: the origin is (1,0,0) + (0,0,2)·3 = (1,0,6), and the normal is
            // (0,0,2) scaled to unit length, (0,0,1).
            var end = EndLengthen.CreateOrSetToPoint(null, new XYZ(1, 0, 0), new XYZ(0, 0, 2), 3);

            // These comparisons use the stub's default tolerance of 1e-9, and on failure the
            // message prints the actual origin.
            Assert.That(end.Plane.Origin.IsAlmostEqualTo(new XYZ(1, 0, 6)), end.Plane.Origin.ToString());
            Assert.That(end.Plane.Normal.IsAlmostEqualTo(new XYZ(0, 0, 1)));
            Assert.That(end.LengthenType, Is.EqualTo(EndLengthenType.ExternallyLengthenedByOtherElements));
            // The two-point constructor gives the profile-calculated type, while
            // CreateOrSetToPoint gives the externally lengthened one.
            Assert.That(new EndLengthen(new XYZ(1, 0, 0), XYZ.Zero).LengthenType, Is.EqualTo(EndLengthenType.AutoCalculatedFromProfile));

            Assert.That(end.Settings, Is.Null);
            // Settings stays null until the first SetSetting. Setting offset twice keeps one entry
            // in its first place with the later value, stored as text in which 0.5 sits between
            // tags.
            end.SetSetting("offset", 0.25);
            end.SetSetting("offset", 0.5);
            end.SetSetting("name", "miter");
            Assert.That(end.Settings.Settings.Select(s => s.Key), Is.EqualTo(new[] { "offset", "name" }));
            Assert.That(end.Settings.Settings[0].Value, Does.Contain(">0.5<"));
        }

        [Test]
        public void CustomJoinItemContainsItsPointsWithinTolerance()
        {
            var item = new CustomJoinItemAnalyzedData { StartPoint = new XYZ(0, 0, 0), EndPoint = new XYZ(4, 0, 0) };

            // A point 1e-12 off the end point still counts as contained.
            Assert.That(item.ContainsPoint(new XYZ(4, 0, 1e-12)), Is.True);
            // Only the stored points are matched, not the segment between them, so (2,0,0) misses
            // until MidPoint holds it.
            Assert.That(item.ContainsPoint(new XYZ(2, 0, 0)), Is.False, "the mid point is unset");
            item.MidPoint = new XYZ(2, 0, 0);
            Assert.That(item.ContainsPoint(new XYZ(2, 0, 0)), Is.True);
            // A null point gives false.
            Assert.That(item.ContainsPoint(null), Is.False);
        }

        /// <summary>
        /// A segment is single only when one side counts exactly 1 and the other 0; two on one
        /// side, or one on each side, is not single.
        /// </summary>
        [TestCase(1, 0, true)]
        [TestCase(0, 1, true)]
        [TestCase(1, 1, false)]
        [TestCase(0, 0, false)]
        [TestCase(2, 0, false)]
        public void SingleTopOrBottomSegment(int left, int right, bool single)
        {
            Assert.That(new LeftRightManager(left, right).IsTopOrBottomSegmentSingleOne(), Is.EqualTo(single));
        }
    }
}
