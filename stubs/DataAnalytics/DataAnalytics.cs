// Stand-in for the analytics service client (RenneNex.DataAnalytics): it records nothing.
namespace RenneNex.DataAnalytics
{
    public class TelemetryEvent
    {
        public static TelemetryEvent Create(string category, string action, int value)
        {
            return new TelemetryEvent();
        }
    }
}

namespace RenneNex.DataAnalytics.GoogleAnalytics
{
    public static class Ga4TrackerHelper
    {
        /// <summary>Takes the window and tracks nothing.</summary>
        public static void AttachGATrakcingToWindow(object window, bool trackClosing)
        {
        }
    }
}
