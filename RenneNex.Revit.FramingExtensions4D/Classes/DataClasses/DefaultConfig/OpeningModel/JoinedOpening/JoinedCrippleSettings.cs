/*
 * Extends top cripple settings with a start offset and a flag for placing top cripples by a
 * virtual header, and can be built from existing top cripple settings.
 */
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.Opening.OpeningModel.Configurations;
using RenneNex.Utilities;

namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.JoinedOpening
{
    public class JoinedCrippleSettings : TopCrippleSettings
    {
        public double StartOffset { get; set; }
        public bool TopCripplesPlacingByVirtualHeader { get; set; }

        public JoinedCrippleSettings()
        {
            
        }

        public JoinedCrippleSettings(TopCrippleSettings settings)
        {
            // Takes the inherited values from the given settings; this constructor does not assign
            // StartOffset or TopCripplesPlacingByVirtualHeader.
            ReflectionUtils.CopyBaseClassValuesToDerivedClass(settings, this);
        }
    }
}
