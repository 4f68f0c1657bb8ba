/*
 * Holds settings as plain settable properties: one object pairs a group for vertical elements with
 * a group for horizontal elements, and each group bundles five RuleParameterExtended values with
 * no logic linking them.
 */
using RenneNex.Revit.FramingExtensions4D.Forms.RP;

namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    public class VerticalAndHorizontalTypesVM
    {
        public TypeSettingsVM VerticalElementsSettings
        {
            get; set;
        }

        public TypeSettingsVM HorizontalElementsSettings
        {
            get; set;
        }

        /// <summary>
        /// The constructor assigns nothing, so both settings groups stay null until a caller sets
        /// them.
        /// </summary>
        public VerticalAndHorizontalTypesVM()
        {
        }
    }

    public class TypeSettingsVM
    {
        public RuleParameterExtended SelectedType
        {
            get; set;
        }

        public RuleParameterExtended Width
        {
            get; set;
        }

        public RuleParameterExtended Depth
        {
            get; set;
        }

        public RuleParameterExtended DepthByLayer
        {
            get; set;
        }

        public RuleParameterExtended UseForAll
        {
            get; set;
        }
    }
}
