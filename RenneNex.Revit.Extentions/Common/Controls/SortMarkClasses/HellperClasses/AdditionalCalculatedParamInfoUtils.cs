/*
 * Builds placeholder parameter entries that stand for list actions or a calculated sort mark
 * rather than real element parameters, each tagged with a fixed GUID string as its Uid. String
 * extension checks then recognize those entries by Uid. The factories and the checks read the same
 * static fields, so changing a field changes both what is built and what is recognized.
 */
using RenneNex.BimCore.Models.Parameters;
using RenneNex.Revit.Extentions.Utilities;
using RenneNex.ElementExtentions;

namespace RenneNex.Revit.Extentions.Common.Controls.SortMarkClasses.HellperClasses
{
    public static  class AdditionalCalculatedParamInfoUtils
    {
        public static ParamInfo ConstructByConfigurationParamInfo()
        {
            return new ParamInfo(ByConfigParamGuid, TranslationUtilities.GetText("globalCaptionParameterByConfiguration", "<Select Predefined Configuration with Parameter>"));
        }
        public static ParamInfo ConstructCreateSharedParamParamInfo()
        {
            return new ParamInfo(CreateSharedParamGuid, TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"));
        }
        public static ParameterInfo ConstructCreateSharedParamParameterInfo()
        {
            // Uses the same Uid as the ParamInfo variant, so IsCreateSharedParamGuid matches
            // entries of either type; StorageType.None and Virtual mark it as not backed by a real
            // parameter.
            return new ParameterInfo(TranslationUtilities.GetText("globalCaptionCreateNewSharedParameterItem", "<Create New Shared Parameter>"), Autodesk.Revit.DB.StorageType.None) { Virtual = true, Uid = CreateSharedParamGuid };
        }

        public static ParamInfo ConstructSortMarkNumberParameterData()
        {
            // Marked read-only with Integer storage and a Calculated source.
            return new ParamInfo
            {
                Uid = CalculatedSortMarkParamGuid,
                Name = TranslationUtilities.GetText("globalCaptionSortMarkNumber", "Sort Mark Number"),
                Source = BimCore.Enums.ParameterSource.Calculated,
                ParamStorageType = Autodesk.Revit.DB.StorageType.Integer,
                IsReadOnly = true
            };
        }


        public static string ByConfigParamGuid = "6D0E0173-3C21-4896-B996-9FB0F8EF743B";
        public static string CreateSharedParamGuid = "9F2B2CB6-2F4E-4915-B0DB-F47B31083911";
        public static string CalculatedSortMarkParamGuid = "954C61B0-1066-4FE2-89EE-4832D32C8857";

        /// <summary>
        /// String equality is ordinal and case-sensitive, so a lowercase form of the same GUID
        /// returns false, and so does null.
        /// </summary>
        public static bool IsByConfigParam(this string uid)
        {
            return uid == ByConfigParamGuid;
        }

        public static bool IsCreateSharedParamGuid(this string uid)
        {
            return uid == CreateSharedParamGuid;
        }

        public static bool IsCalculatedSortMarkParamGuid(this string uid) {
            return uid == CalculatedSortMarkParamGuid;
        }


    }
}
