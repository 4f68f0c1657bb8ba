using RenneNex.CutOpening.Structural.Enums;
using RenneNex.CutOpening.Structural.Models.Pair;

namespace RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.OpeningsUpdater;

/// <summary>
/// The outcome of updating the opening of one pair.
/// </summary>
public interface IOpeningUpdateResult
{
    ElementPair Pair { get; set; }
    ElementChangeTypeResult UpdateResult { get; set; }
}
