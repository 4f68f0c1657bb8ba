
/*
 * Holds a type's family name, type name, UID, width and depth, filled from one of two source types
 * or from plain values. It also reports whether a source describes the same type, comparing names
 * and UID but not sizes.
 */
namespace RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Having no setter, this can only be assigned in a constructor, so it stays fixed once
        /// built.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        /// <summary>
        /// Takes the family name before the type name, unlike the property order, so callers must
        /// pass them in this order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName,  string typeName, string typeUid, double width, double depth)
        {
          

            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width= width;
            Depth = depth;
        }


       

        public bool IsEqaulTo (CommonTypeInfoBase commonTypeInfo)
        {
            if (commonTypeInfo == null) return false;
            // Width and Depth are ignored here, so a source with matching names and UID but a
            // different width still returns true.
            if (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID) return true;
            return false;
        }

        public bool IsEqaulTo(Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            if (commonTypeInfo is null) return false;
            // Same matching rule as the other overload.
            if (commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID) return true;
            return false;
        }

    }
}
