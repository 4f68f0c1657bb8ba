/*
 * Holds left and right segment counts fixed at construction and answers whether exactly one
 * segment exists across both sides.
 */
namespace RenneNex.Revit.FramingExtensions4D.Classes.Framing.Update;

public class LeftRightManager
{
    private readonly int _leftSegmentsCount;
    private readonly int _rightSegmentsCount;

    public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
    {
        _leftSegmentsCount = leftSegmentsCount;
        _rightSegmentsCount = rightSegmentsCount;
    }

    /// <summary>
    ///     Returns true if segment do not have neighbour segments
    /// </summary>
    public bool IsTopOrBottomSegmentSingleOne()
    {
        try
        {
            // Only the pairs (1,0) and (0,1) give true; e.g. (1,1) or (2,0) fall through to false,
            // as do negative counts.
            if (_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
            {
                return true;
            }

            if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
            {
                return true;
            }
        }
        catch
        {
        }

        return false;
    }
}
