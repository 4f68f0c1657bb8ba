namespace RenneNex.CutOpening.Domain.Enums
{
    /// <summary>
    /// Kinds of MEP elements that openings are cut for; ducts and pipes have settings of their own
    /// for each kind.
    /// </summary>
    public enum ElementCategory
    {
        RectangularDuctPlacementCurve,
        RoundDuctPlacementCurve,
        FlexDuctPlacementCurve,
        PipeCurvesFireProtection,
        PipeCurvesHydronic,
        PipeCurvesPlumbing,
        PipeCurvesSanitary,
        GenericPipesModel
    }
}
