/*
 * Builds the list of family types offered for a chosen category, as a XAML multi-binding
 * converter. Convert parses the first bound value into a SelectCategory and uses the global tool
 * type to choose between the general list and the point-based list. Both lists come from the
 * cached, unfiltered elements of DetailSettings.doc and start with a none entry.
 * GetDetailPlacementType separately maps a type's family placement to a DetailPlacementType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;
using Ac.Mui;
using RenneNex.ElementUtils;
using RenneNex.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using Autodesk.Revit.DB;

namespace RenneNex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Text that is neither a SelectCategory name nor a number yields null, and any
                // exception, such as a null or empty values array, is swallowed so null is
                // returned as well.
                if (Enum.TryParse(values[0].ToString(), out SelectCategory selectedCategory))
                {
                    if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails()) return GetValidTypes(selectedCategory);
                    return GetPointBasedTypes(selectedCategory);
                }
            }
            catch { }
            return null;
        }

        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            var all = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
            // The first entry has a null element and InvalidElementId, so a none choice is offered
            // even when no type matches.
            var neededSymbols = new List<ElementAndIdAndName> { new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone")) };
            // Elements that are not FamilySymbols fail the pattern and are dropped.
            neededSymbols.AddRange(all.Where(fs => fs.Elem as FamilySymbol is { Family.FamilyPlacementType: FamilyPlacementType.WorkPlaneBased or FamilyPlacementType.CurveBased }));
            return neededSymbols;
        }

        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var all = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
            Func<ElementAndIdAndName, bool> predicate = fs => fs.Elem as FamilySymbol is { Family.FamilyPlacementType: FamilyPlacementType.WorkPlaneBased };
            // Fabrication ductwork accepts every cached element, including ones that are not
            // FamilySymbols.
            if (selectedCategory == SelectCategory.FabricationDuctwork) predicate = _ => true;
            // This check runs last, so for a fitting category it overrides both earlier
            // predicates; the && means GetPartType is only called for one-level-based symbols.
            if (selectedCategory.IsFitting()) predicate = fs => fs.Elem as FamilySymbol is { Family.FamilyPlacementType: FamilyPlacementType.OneLevelBased } && SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(fs.Elem as FamilySymbol));
            var neededSymbols = new List<ElementAndIdAndName> { new ElementAndIdAndName(null, ElementId.InvalidElementId, Localization.GetString("cNone")) };
            neededSymbols.AddRange(all.Where(predicate));
            return neededSymbols;
        }

        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            // A non-FamilySymbol or a missing Family gives null, which matches neither branch and
            // returns Undefined; a OneLevelBased family also returns Undefined.
            var placementType = (fs as FamilySymbol)?.Family?.FamilyPlacementType;
            if (placementType == FamilyPlacementType.CurveBased) return DetailPlacementType.LineBased;
            if (placementType == FamilyPlacementType.WorkPlaneBased) return DetailPlacementType.PointBased;
            return DetailPlacementType.Undefined;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => null;

        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
