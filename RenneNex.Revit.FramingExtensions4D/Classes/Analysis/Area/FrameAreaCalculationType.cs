/*
 * Defines three ways to measure a framing area. Each option carries a localization key and a
 * default English caption, which a user interface can show when offering the choice.
 */
using RenneNex.Wpf.Extensions.Attributes;

namespace RenneNex.Revit.FramingExtensions4D.Classes.Analysis.Area;

public enum FrameAreaCalculationType
{
    [LocalizationKey("globalCaptionFramingAreaIncludingOpenings", "Framing Area including Openings", "", null)]
    AreaIncludingOpenings,

    [LocalizationKey("globalCaptionFramingAreaExcludingOpenings", "Framing Area minus area of Openings", "", null)]
    AreaExcludingOpenings,

    [LocalizationKey("globalCaptionFramingAreaLengthByHeight", "Maximal Length x Maximal Height", "", null)]
    AreaByLengthAndHeight
}
