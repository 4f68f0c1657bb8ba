/*
 * Declares a class whose only members are an empty constructor and three nested enumerations.
 */
namespace RenneNex.Revit.Extentions.VB
{
    class FormElementsBid
    {
        public FormElementsBid()     {}
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so None is 0 and the default;
        /// inserting a name mid-list renumbers every later one.
        /// </summary>
        internal enum ExitCodes
        {
            None, AdjustView, PickElement, Configuration, AnalyseAreas, ChooseCategory,
            Changed, AnalyseQuantities, ConfigureGrouping, InsertComponents, RoomNumbering, SpaceNumbering, SetAreaName, SetAreaNumber,
            BackToEnergy, CalculateThermalLossParameters, Loading, ReplaceWindowWithWindow, ReplaceCurtWallWithWindow,
            ReplaceDoorWithDoor, ModifyWindowAssembly, ModifyDoorAssembly, AddWindowToCurtainWall, ResizeAssemblyByWindow, ResizeWindowByAssembly, DataInit,
            ExplodeWall
        }
        private enum ModificationModes { None, ChangeValues, ChangeMaterial, ChangeFamilyType, ChangeEnergyGroup }
        /// <summary>
        /// Public, but the containing class defaults to internal, so callers outside this assembly
        /// cannot reach it.
        /// </summary>
        public enum WorkMode { Normal, FromAnalyseEnergy, ModifyEnergy }
    }
}
