/*
 * Checks the application data helpers, the session values held in the application domain, the
 * logger and HSL color conversion. Paths resolve under the folder that TestSetup sets through
 * APPDATA and XDG_CONFIG_HOME. ResetSession clears the product and subproduct values before each
 * ApplicationDataTests test, so each test starts from the RenneNex/Tools folder unless it sets its
 * own values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using NUnit.Framework;
using RenneNex.LoggingUtility;
using RenneNex.Utilities;
using RenneNex.Utilities.AppDomainUtils;
using RenneNex.Utilities.ColorUtilities;
using static RenneNex.Utilities.AppDomainUtils.ApplicationData;

namespace RenneNex.Tests
{
    /// <summary>
    /// Public settable properties and the implicit parameterless constructor let XmlSerializer read
    /// and write this type.
    /// </summary>
    public class Settings
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    [TestFixture, NonParallelizable]
    public class ApplicationDataTests
    {
        [SetUp]
        public void ResetSession()
        {
            // Values that a previous test stored in the application domain would otherwise change
            // which folder is chosen.
            foreach (var key in new[] { "ApplicationData_ProductF99", "ApplicationData_SubProductF99", "ApplicationData_SubProductF99_HACK",
                                        "ApplicationData_SubProductF99CLT", "ApplicationData_SubProductF99StaticFolder" })
                AppDomain.CurrentDomain.SetData(key, null);
        }

        [Test]
        public void FileNameLiesUnderProductAndSubProductWithSubfolders()
        {
            // The colon is replaced by an underscore, the path gains the RenneNex/Tools/Sub
            // folders, and that folder is created. By contrast, PrepareFileName leaves a full path
            // that contains a drive colon unchanged.
            string path = GetFileName(Path.Combine("Sub", "a:b.xml"), FileExistsAction.None);

            Assert.That(path, Does.StartWith(Path.Combine(TestSetup.AppDataRoot, "RenneNex", "Tools", "Sub")));
            Assert.That(path, Does.EndWith("a_b.xml"));
            Assert.That(StringUtils.PrepareFileName(@"C:\Users\me\pairs.xml"), Is.EqualTo(@"C:\Users\me\pairs.xml"));
            Assert.That(Directory.Exists(Path.Combine(TestSetup.AppDataRoot, "RenneNex", "Tools", "Sub")));
        }

        [Test]
        public void SessionValuesChooseTheFolders()
        {
            // Product becomes the first folder and the StaticFolder value supplies the second,
            // until a _HACK value set later takes its place.
            ConfigAppDomain.InitAppDomain("en", "Product", "CLT", "");
            ConfigAppDomain.SetValue("ApplicationData_SubProductF99StaticFolder", "Static");
            Assert.That(GetFileName("x.xml", false), Does.Contain(Path.Combine("Product", "Static")));

            ConfigAppDomain.SetValue("ApplicationData_SubProductF99_HACK", "Hack");
            Assert.That(GetFileName("x.xml", false), Does.Contain(Path.Combine("Product", "Hack")));
            Assert.That(GetApplicationDataAndToolFolder(), Is.EqualTo(Path.Combine(TestSetup.AppDataRoot, "Product", "Hack")));
        }

        [Test]
        public void FileExistsActions()
        {
            string first = GetFileName("exists.txt", FileExistsAction.None);
            File.WriteAllText(first, "x");

            Assert.That(GetFileName("exists.txt", FileExistsAction.None), Is.EqualTo(first));
            Assert.That(File.Exists(first));

            string indexed = GetFileName("exists.txt", FileExistsAction.AddIndex);
            // AddIndex keeps the existing file and appends 1 to the base name. The backslashes are
            // swapped so that GetFileName splits the path on any platform.
            Assert.That(Path.GetFileName(indexed.Replace('\\', '/')), Is.EqualTo("exists1.txt"));
            Assert.That(File.Exists(first));

            // DeleteOrAddIndex and Delete both remove the existing file and return the same path.
            Assert.That(GetFileName("exists.txt", FileExistsAction.DeleteOrAddIndex), Is.EqualTo(first));
            Assert.That(File.Exists(first), Is.False);

            File.WriteAllText(first, "x");
            Assert.That(GetFileName("exists.txt", FileExistsAction.Delete), Is.EqualTo(first));
            Assert.That(File.Exists(first), Is.False);
        }

        [Test]
        public void RenameAndCopyReplaceTheTargetOnlyWhenTheSourceIsThere()
        {
            File.WriteAllText(GetFilePath("target.txt"), "kept");
            // With a missing source, the target keeps its text and CopyFile2IsolatedStorage
            // returns an empty string.
            RenameFile("missing.txt", "target.txt");
            Assert.That(CopyFile2IsolatedStorage(GetFilePath("missing.txt"), "target.txt"), Is.Empty);
            Assert.That(File.ReadAllText(GetFilePath("target.txt")), Is.EqualTo("kept"));

            File.WriteAllText(GetFilePath("source.txt"), "new");
            RenameFile("source.txt", "target.txt");
            Assert.That(File.ReadAllText(GetFilePath("target.txt")), Is.EqualTo("new"));
            Assert.That(File.Exists(GetFilePath("source.txt")), Is.False);
        }

        [Test]
        public void XmlIsWrittenAndReadBack()
        {
            SerializeXml(new Settings { Name = "n", Count = 3 }, "settings.xml");

            var read = (Settings)DeserializeXml(typeof(Settings), "settings.xml");

            Assert.That(read.Name, Is.EqualTo("n"));
            Assert.That(read.Count, Is.EqualTo(3));
            Assert.That(DeserializeXml(typeof(Settings), "missing.xml"), Is.Null);
        }

        [Test]
        public void UnreadableXmlGivesNullOnlyWhenAsked()
        {
            // The file is well-formed XML but has the wrong root element, so it cannot be read as
            // Settings.
            File.WriteAllText(GetFilePath("broken.xml"), "<Other/>");

            // With true the result is null; without it, the InvalidOperationException from
            // deserialization reaches the caller.
            Assert.That(DeserializeXml(typeof(Settings), "broken.xml", true), Is.Null);
            Assert.That(DeserializeXmlFromPath(typeof(Settings), GetFilePath("broken.xml"), true), Is.Null);
            Assert.Throws<InvalidOperationException>(() => DeserializeXml(typeof(Settings), "broken.xml"));
        }

        [Test]
        public void LibraryPathIsRegisteredOnceUnderItsT4BName()
        {
            var app = new UIControlledApplication();
            // Both the bare Lib name and its T4R form start out registered. Both must be dropped,
            // leaving one T4B entry that the second call overwrites.
            app.ControlledApplication.SetLibraryPaths(new Dictionary<string, string> { { "Lib", "old" }, { "T4R Lib", "old" }, { "Other", "o" } });

            SetLibraryPaths(app, "Lib", "new");
            SetLibraryPaths(app, "Lib", "newer");

            Assert.That(app.ControlledApplication.GetLibraryPaths(),
                Is.EquivalentTo(new Dictionary<string, string> { { "T4B Lib", "newer" }, { "Other", "o" } }));

            RemoveFromLibraryPath(app, "Lib");
            Assert.That(app.ControlledApplication.GetLibraryPaths().Keys, Is.EquivalentTo(new[] { "Other" }));
        }

        [Test]
        public void LoggerWritesMessageAndException()
        {
            Logger.WriteLine("configurations check failed", new IOException("disk gone"));

            string log = File.ReadAllText(GetFilePath(Logger.LogFileName));
            Assert.That(log, Does.Contain("configurations check failed").And.Contain("disk gone"));
        }
    }

    [TestFixture, NonParallelizable]
    public class ConfigAppDomainTests
    {
        [Test]
        public void DesiredLanguageFallsBackToEnglishOnBlank()
        {
            ConfigAppDomain.SetDesiredLanguage("de");
            Assert.That(ConfigAppDomain.GetDesiredLanguage(), Is.EqualTo("de"));

            // A whitespace-only language counts as blank and gives English.
            ConfigAppDomain.SetDesiredLanguage("  ");
            Assert.That(ConfigAppDomain.GetDesiredLanguage(), Is.EqualTo("en"));
        }

        /// <summary>
        /// CLT and OAK count as wood framing. DOCUMENTATION counts as documentation whether it is
        /// the subproduct or the CLT subproduct, and the combined check is their OR.
        /// </summary>
        [TestCase("CLT", "", true, false)]
        [TestCase("OAK", "", true, false)]
        [TestCase("DOCUMENTATION", "", false, true)]
        [TestCase("WALL", "DOCUMENTATION", false, true)]
        [TestCase("WALL", "", false, false)]
        public void SubProductChecks(string subProduct, string cltSubProduct, bool clt, bool documentation)
        {
            ConfigAppDomain.SetValue("ApplicationData_SubProductF99", subProduct);
            ConfigAppDomain.SetValue("ApplicationData_SubProductF99CLT", cltSubProduct);

            Assert.That(ConfigAppDomain.IsWoodFramingClt(), Is.EqualTo(clt));
            Assert.That(ConfigAppDomain.IsSmartDocumentation(), Is.EqualTo(documentation));
            Assert.That(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation(), Is.EqualTo(clt || documentation));
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductF99", null);
        }

        [Test]
        public void HelpAddressComesFromTheComponentsAppGuid()
        {
            var component = new Ac.Products.Component();
            component.Parameters.Add(new Ac.Products.Parameter { Key = "AppGuid", Value = "G1" });
            // The address is read from the session value named by the component's AppGuid followed
            // by HelpUrl. A component without an AppGuid gives an empty string.
            ConfigAppDomain.SetValue("G1HelpUrl", "http://localhost/help");

            Assert.That(ConfigAppDomain.GetHelpAdress(component), Is.EqualTo("http://localhost/help"));
            Assert.That(ConfigAppDomain.GetHelpAdress(new Ac.Products.Component()), Is.Empty);
        }
    }

    [TestFixture]
    public class ColorRGBTests
    {
        [TestCase(0d, 255, 0, 0)]
        [TestCase(1d / 6, 255, 255, 0)]
        [TestCase(1d / 3, 0, 255, 0)]
        [TestCase(0.5, 0, 255, 255)]
        [TestCase(2d / 3, 0, 0, 255)]
        [TestCase(5d / 6, 255, 0, 255)]
        [TestCase(0.75, 128, 0, 255)]
        [TestCase(1d, 255, 0, 0)]
        public void HueSectors(double hue, int r, int g, int b)
        {
            // Full saturation and half lightness give pure colors at each sixth of the hue circle.
            // At 0.75, red is half of 255, rounded to 128, and hue 1 wraps back to red.
            var c = ColorRGB.FromHSL(hue, 1, 0.5);
            Assert.That(new[] { c.R, c.G, c.B, c.A }, Is.EqualTo(new[] { r, g, b, 255 }));
        }

        [Test]
        public void GreyAndAlpha()
        {
            // Zero saturation gives lightness times 255 on every channel, so 0.4 × 255 = 102,
            // whatever the hue. An alpha of 5 is expected to come out as 255.
            var grey = ColorRGB.FromHSLA(0.3, 0, 0.4, 5);
            Assert.That(new[] { grey.R, grey.G, grey.B, grey.A }, Is.EqualTo(new[] { 102, 102, 102, 255 }));

            Assert.Throws<OverflowException>(() => ColorRGB.FromHSLA(0, 1, 0.5, -1));
        }

        [Test]
        public void RoundTripsThroughHsl()
        {
            var c = (ColorRGB)System.Drawing.Color.FromArgb(255, 40, 200, 90);
            // The H, S and L taken from a converted System.Drawing color must give the same RGB
            // back.
            var back = ColorRGB.FromHSL(c.H, c.S, c.L);
            Assert.That(new[] { back.R, back.G, back.B }, Is.EqualTo(new[] { 40, 200, 90 }));
        }
    }
}
