/*
 * Holds the visibility flags and tool name that decide which parts of a shared assembly-view
 * window a given tool shows. A new instance shows frame configuration, other tabs, view scale and
 * the details tab, and hides view templates and multi-configuration. Two static factories return
 * preset instances. The smart-assemblies preset flips most of these flags and adjusts further when
 * the global truss flag is set.
 */
using System;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.Revit.FramingExtensions4D.Forms.VM
{
    // клас для налаштування видимості тких самих вікон але в різних програмах
    public class AssemblyViewConfigVisibility
    {
        private bool _frameConfigurationVisible = true;
        private bool _otherTabsVisible = true;
        private bool _viewScaleVisible = true;
        private bool _viewTemplateVisible = false;
        /// <summary>
        /// Starts as an empty string rather than null, so reading ToolName on a default instance
        /// never gives null.
        /// </summary>
        private string _toolName = "";
        /// <summary>
        /// Public delegate field that nothing here assigns, so it stays null until a caller sets
        /// it.
        /// </summary>
        public Func<bool, object, bool?> ShowDimensionigWindow;
        private bool _detailsViewTabVisible = true;
        private bool _multiConfigurationVisible = false;

        /// <summary>
        /// Auto-property that defaults to false; neither factory sets it.
        /// </summary>
        public bool UseSmartDimensionsForSA
        {
            get; set;
        }

        public string ToolName
        {
            get { return _toolName; }
            set { _toolName = value; }
        }

        public bool MultiConfigurationVisible
        {
            get { return _multiConfigurationVisible; }
            set { _multiConfigurationVisible = value; }
        }
        // контроль - показувати фремуюче план чи ні
        public bool FrameConfigurationVisible
        {
            get { return _frameConfigurationVisible; }
            set { _frameConfigurationVisible = value; }
        }
        // трля всіх других вкладок плану
        public bool OtherTabsVisible
        {
            get { return _otherTabsVisible; }
            set { _otherTabsVisible = value; }
        }

        // видимість масштабу
        public bool ViewScaleVisible
        {
            get { return _viewScaleVisible; }
            set { _viewScaleVisible = value; }
        }

        // чи показувати шаблони вигдядів
        public bool ViewTemplateVisible
        {
            get { return _viewTemplateVisible; }
            set { _viewTemplateVisible = value; }
        }
        // чи показувати закдвку деталізації
        public bool DetailsViewTabVisible
        {
            get { return _detailsViewTabVisible; }
            set { _detailsViewTabVisible = value; }
        }

        // фії вікон 
        public static AssemblyViewConfigVisibility GetSmartAssembliesSettings()
        {
            var res = new AssemblyViewConfigVisibility();
            // Assigns the backing fields directly; this has the same effect as using the
            // properties, because their setters only store the value.
            res._multiConfigurationVisible = true;
            res._frameConfigurationVisible = false;
            res._otherTabsVisible = false;
            res._viewScaleVisible = false;
            res._viewTemplateVisible = true;
            res.ToolName = "SmartAssemblies";

            // For trusses the details tab is hidden. The tool name becomes "TrussSmartAssemblies"
            // only if the app-domain check also passes; otherwise it stays "SmartAssemblies".
            if (Revit.FramingExtensions4D.GLOBAL_PARAMETERS.IsTruss)
            {
                res.DetailsViewTabVisible = false;
                if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                {
                    res.ToolName = "TrussSmartAssemblies";
                }
            }

            return res;
        }

        public static AssemblyViewConfigVisibility GetWallFloorAssembliesSettings()
        {
            // Returns the constructor defaults unchanged, including an empty ToolName.
            var res = new AssemblyViewConfigVisibility();
            return res;
        }

    }
}
