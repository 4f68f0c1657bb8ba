using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RenneNex.Wpf.Extensions.Base
{
    /// <summary>
    /// Base of the view models: property change notification and the closing handshake with the
    /// view (the view asks CanClose, the view model asks the view to close through Close).
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by CloseView; the argument is the dialog result the view closes with.
        /// </summary>
        public event Action<bool> Close;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Called once the view has loaded.
        /// </summary>
        public virtual void ViewLoaded()
        {
        }

        public virtual bool CanClose()
        {
            return true;
        }

        public void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
