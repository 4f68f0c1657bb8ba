/*
 * Carries one opening-update outcome, pairing an element pair with its change-type result; both
 * properties are settable with no checks.
 */
using RenneNex.CutOpening.Structural.Enums;
using RenneNex.CutOpening.Structural.Models.Pair;

namespace RenneNex.CutOpening.Structural.MepOpenings.BuisnessLogic.OpeningsUpdater;

public class OpeningUpdateResult : IOpeningUpdateResult
{
    public ElementPair Pair { get; set; }
    public ElementChangeTypeResult UpdateResult { get; set; }
}
