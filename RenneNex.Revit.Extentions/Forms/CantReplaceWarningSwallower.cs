/*
 * Rolls back a Revit transaction when any failure message has had three or more resolution
 * attempts, showing an error dialog first, or is the coincident-points curve-based type failure,
 * which rolls back silently.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RenneNex.Revit.Extentions.Forms
{
    public class CantReplaceWarningSwallower : IFailuresPreprocessor
    {
        public FailureProcessingResult
        PreprocessFailures(
          FailuresAccessor failuresAccessor)
        {
            foreach (FailureMessageAccessor fma in failuresAccessor.GetFailureMessages())
            {
                // The attempt count is checked first, so it decides even for the curve-based
                // failure.
                if (failuresAccessor.GetAttemptedResolutionTypes(fma).Count >= 3)
                {
                    TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                    return FailureProcessingResult.ProceedWithRollBack;
                }
                else if (fma.GetFailureDefinitionId() ==  // "Cannot Make Type Curve Based when one or two points are coincident."
                     BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
                {
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }
            // Reached only when no message forced a rollback.
            return FailureProcessingResult.Continue;
        }
    }
}
