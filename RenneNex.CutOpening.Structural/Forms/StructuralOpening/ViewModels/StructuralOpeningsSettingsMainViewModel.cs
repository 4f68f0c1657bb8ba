using System.Windows.Input;
using RenneNex.CutOpening.Mui;
using RenneNex.Wpf.Extensions.Base;

namespace RenneNex.CutOpening.Structural.Forms.StructuralOpening.ViewModels
{
    /// <summary>
    /// The structural openings settings dialog: OK closes it while its distances are valid,
    /// Cancel always.
    /// </summary>
    public class StructuralOpeningsSettingsMainViewModel : ViewModelBaseWithUIValidation
    {
        public StructuralOpeningsSettingsMainViewModel()
        {
            OkCommand = new RelayCommand(_ =>
            {
                if (CanClose()) CloseView(true);
            });
            CancelCommand = new RelayCommand(_ =>
            {
                ClearErrors();
                CloseView(false);
            });
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// Checks the text of a distance box; an invalid one keeps the dialog open.
        /// </summary>
        public void ValidateDistance(string name, string text)
        {
            SetError(name, StructuralOpeningsSettings.TryParseDistance(text, out _)
                ? null
                : CutOpeningMui.GetString("messageDistanceMustBeNumber", "Enter a distance of zero or more."));
        }
    }
}
