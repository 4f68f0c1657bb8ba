/*
 * Renames a Revit view to a prefix plus a requested name, optionally retrying numbered
 * alternatives, and logs a localized warning when the view does not end up with exactly that name.
 * It returns false only in that case; a null view, a blank combined name or an exception reaching
 * the outer catch yields true.
 */
using Autodesk.Revit.DB;
using RenneNex.ElementUtils;
using RenneNex.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using ML = RenneNex.Revit.FramingExtensions4D.Resources.ML.SmartAssemblies;
using SmartAssembliesML = RenneNex.Revit.FramingExtensions4D.Resources.ML.SmartAssembliesML;
using LoggableItem = RenneNex.WorkshopDrawings.Assembly.Log.ReportItemType;

namespace RenneNex.Revit.FramingExtensions4D.Classes.WorkShop;

public class ViewConfigItem
{
    public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
    {
        try
        {
            if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
            {
                if (tryToSetOtherNameIfFailedToSetPassedOne)
                {
                    string candidateName = name;
                    string baseName;
                    // Strips trailing digits so numbered retries replace an existing number rather
                    // than extend it, e.g. "Section 12" gives the base "Section ".
                    for (baseName = candidateName; baseName.Length > 0 && char.IsDigit(baseName[^1]); baseName = baseName.Substring(0, baseName.Length - 1))
                    {
                    }
                    // At most 50 attempts, stopping as soon as the view reports the attempted
                    // name.
                    for (int index = 1; index <= 50; ++index)
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + candidateName);
                            if (view.GetViewName() == viewNamePrefix + candidateName)
                                break;
                            // Adds a space separator, so the base "Detail" yields "Detail 1",
                            // "Detail 2".
                            if (baseName.Length > 0 && baseName[baseName.Length - 1] != ' ')
                                baseName += " ";
                            candidateName = baseName + index.ToString();
                        }
                        catch
                        {
                            // After a thrown rename, the index is appended to the unstripped name,
                            // e.g. "A3" becomes "A31".
                            candidateName = name + index.ToString();
                        }
                    }
                }
                else
                {
                    try
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }
                    catch
                    {
                        // A rejected name is logged and reported by the check below.
                    }
                }
                // Compares against the requested name, not the last candidate, so a view given a
                // numbered alternative still logs and returns false.
                if (view.GetViewName() != viewNamePrefix + name)
                {
                    if (addErrorsToLog)
                        AssemblyErrorLoger.Log(LoggableItem.Warning, view, string.Format(SmartAssembliesML.GetString(ML.warnSettingAssemblyViewNameFailed), (object)(viewNamePrefix + name)));
                    return false;
                }
            }
        }
        catch
        {
        }
        return true;
    }
}
