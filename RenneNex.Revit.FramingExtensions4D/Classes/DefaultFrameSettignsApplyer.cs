/*
 * Resets the framing of walls to their default settings. It gathers walls with their frames,
 * reloads two global settings caches only when any were found, and then passes the list to the
 * default-framing routine along with the structure-changed handler.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using RenneNex.Revit.FramingExtensions4D.Classes;
using RenneNex.Revit.FramingExtensions4D.Classes.Actions;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses;
using RenneNex.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;
using RenneNex.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using RenneNex.Revit.FramingExtensions4D.Classes.Selection;

namespace RenneNex.Revit.FramingExtensions4D.Classes
{
    public class DefaultFrameSettignsApplyer
    {
        private readonly UIDocument _uiDoc;
        
        public DefaultFrameSettignsApplyer(UIDocument uiDoc)
        {
            _uiDoc = uiDoc;
        }
        public Result ChangeWallFramingToDefault()
        {
            List<WallAndFrames> hosts = FramedHostObjectSelectionManager.GetHostsAndFramesFromStudOrHost(_uiDoc.Document, _uiDoc, "", false, false, false, false, false, true, null);
            // The caches are rebuilt only when there is work to do. The true and false arguments
            // fill the beams cache and the details cache respectively.
            if (hosts.Any())
            {
                GLOBAL_SETTINGS.GlobalBeamsCache = DefaultSettingsUtilities.InitMaterialClassTypes(_uiDoc.Document, true);
                GLOBAL_SETTINGS.GlobalDetailsStatic = DefaultSettingsUtilities.InitMaterialClassTypes(_uiDoc.Document, false);
            }
            // This call still runs on an empty list, so its Result decides the outcome in that
            // case as well.
            return FrameDefaultUtilities.ChangeWallFramingToDefault(hosts, _uiDoc, FrameActionUtils.FrameHostStructureChanged);
        }
    }
}
