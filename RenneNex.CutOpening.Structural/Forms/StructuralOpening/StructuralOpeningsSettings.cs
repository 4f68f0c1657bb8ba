using System.Globalization;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening
{
    /// <summary>
    /// How structural openings are made from architectural ones, kept in the application data
    /// folder.
    /// </summary>
    public class StructuralOpeningsSettings
    {
        public const string FileName = "StructuralOpeningsSettings.xml";

        public bool UseMaximumDistanceBetweenArchAndStruct { get; set; }
        public double MaximumDistanceBetweenArchAndStruct { get; set; }
        public bool AutoJoinStructuralOpenings { get; set; }
        public double AutoJoinDistance { get; set; }
        public bool AllowJoinWindowDoorOpenings { get; set; }
        public bool ExtendOpeningToStructuralWallsBase { get; set; }

        /// <summary>
        /// The saved settings, or the defaults where none were saved or the file cannot be read.
        /// </summary>
        public static StructuralOpeningsSettings Load()
        {
            return ApplicationData.DeserializeXml(typeof(StructuralOpeningsSettings), FileName, true) as StructuralOpeningsSettings
                   ?? new StructuralOpeningsSettings();
        }

        public void Save()
        {
            ApplicationData.SerializeXml(this, FileName);
        }

        public static string FormatDistance(double distance) => distance.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// A distance is a number of zero or more, with either decimal separator.
        /// </summary>
        public static bool TryParseDistance(string text, out double distance)
        {
            return double.TryParse((text ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out distance)
                   && distance >= 0;
        }
    }
}
