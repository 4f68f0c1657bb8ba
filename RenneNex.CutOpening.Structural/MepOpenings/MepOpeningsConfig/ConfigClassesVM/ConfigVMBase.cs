using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RenneNex.CutOpening.Structural.MepOpenings.MepOpeningsConfig.ConfigClassesVM
{
    /// <summary>
    /// A part of the Cut Opening configuration. ShowNotificationCircle flags the part in the
    /// configuration tree.
    /// </summary>
    public abstract class ConfigVMBase : INotifyPropertyChanged
    {
        private bool _showNotificationCircle;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShowNotificationCircle
        {
            get => _showNotificationCircle;
            set => Set(ref _showNotificationCircle, value);
        }

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return;
            field = value;
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Sets a part and passes on every change made in it.
        /// </summary>
        protected void SetPart<T>(ref T field, T value, [CallerMemberName] string propertyName = null) where T : ConfigVMBase
        {
            if (field != null) field.PropertyChanged -= PartChanged;
            field = value;
            if (field != null) field.PropertyChanged += PartChanged;
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Passes on the changes of the parts that the fields start with.
        /// </summary>
        protected void WatchParts(params ConfigVMBase[] parts)
        {
            foreach (var part in parts) part.PropertyChanged += PartChanged;
        }

        private void PartChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
