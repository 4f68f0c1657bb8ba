using System;
using System.IO;
using NUnit.Framework;

namespace RenneNex.Tests
{
    /// <summary>
    /// Points the application data folder at a fresh temporary folder for the whole run.
    /// </summary>
    [SetUpFixture]
    public class TestSetup
    {
        public static string AppDataRoot;

        [OneTimeSetUp]
        public void PointApplicationDataAtTemp()
        {
            AppDataRoot = Path.Combine(Path.GetTempPath(), "RenneNexTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(AppDataRoot);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppDataRoot);
            Environment.SetEnvironmentVariable("APPDATA", AppDataRoot);
        }

        [OneTimeTearDown]
        public void RemoveTemp()
        {
            try { Directory.Delete(AppDataRoot, true); } catch { }
        }
    }
}
