/*
 * Picks the family symbol for one item of a custom framing join and wraps it in a
 * FamilySymbolAndDimensionData. The symbol is sized by the connecting-layer width when the item is
 * rotated and placed by joining; otherwise it is sized by the core-layer width.
 */
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.Symbols;
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;
using RenneNex.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using Autodesk.Revit.DB;
using RenneNex.Utilities;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider
    {
        /// <summary>
        /// 取得自訂組合樑的元件
        /// 
        /// 如果該組件已設定旋轉90,且其定位方式是`依正向和反向接縫厚度調整`，且接縫層厚度不為零
        /// => 根據接縫層厚度取得
        /// 
        /// 如果不是
        /// => 根據核心層厚度取得（預設）
        /// </summary>
        public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, Document doc, double coreLayerWidth, double connectingLayerWidth)
        {
            FamilySymbolAndDimensionData result;

            // All three conditions must hold. The zero check goes through DoubleUtilities, so a
            // connecting width that compares equal to 0 falls back to the core-layer branch.
            if(groupItem.JoinItemDefinition.Rotate90 && groupItem.JoinItemDefinition.RotatedPosition == JoinItemRotatedPositionType.AutomaticDepthByJoining && !(DoubleUtilities.IsDoublesEqual(connectingLayerWidth, 0)))
            {
                // The item's type definition is set to external depth only for this GetSymbol
                // call, then its previous value is put back.
                bool flag = groupItem.TypeDefinition.IsDepthDefinedByExternalSources;
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
                result = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
                groupItem.TypeDefinition.IsDepthDefinedByExternalSources = flag;
            }
            else
            {
                // This default also covers unrotated items and any other rotated position type.
                result = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
            }

            return result;
        }
    }
}
