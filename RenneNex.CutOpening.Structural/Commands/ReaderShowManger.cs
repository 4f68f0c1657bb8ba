using System.Windows.Forms;
using Autodesk.Revit.UI;
using RenneNex.Common.Excecutors.AppDomainBasedStatic;
using RenneNex.CutOpening.Structural.MepOpenings.UI.Forms.OpeningInterferenceReader;
using RenneNex.CutOpening.Structural.MepOpenings.UI.WPF;
using RenneNex.CutOpening.Structural.Services;
using RenneNex.ElementExtentions;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.CutOpening.Structural.Commands
{
    /// <summary>
    /// Opens the Read Interference Check Data window modeless; its Revit work goes through the
    /// external event registered under ModelessDomainName while it is open.
    /// </summary>
    public static class ReaderShowManger
    {
        public const string ModelessDomainName = "RenneNex.CutOpening.InterferenceReader";

        public static FormHtmlReader Show(UIApplication uiApp)
        {
            var form = new FormHtmlReader(new CoBimCoreManager(uiApp));
            form.bidData.DocumentHolder = new DocumentContainer(uiApp, false, true);
            form.InitializeHtmlFileBrowseAndColorLegendControls(
                ConfigAppDomain.GetValue(BrowseInterferenceFileWithDetailedReportExec.LastReportFolderKey, string.Empty));
            TaskExecutor.RegisterExternalEvent(ModelessDomainName);
            form.FormClosed += (sender, e) => TaskExecutor.UnregisterExternalEvent(ModelessDomainName);
            form.HelpRequested += form.OpenHelp;
            form.Show();
            return form;
        }
    }
}
