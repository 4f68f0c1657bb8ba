using System.Collections.Generic;
using System.ComponentModel;

namespace RenneNex.Wpf.Extensions.Base
{
    /// <summary>
    /// View model whose properties carry validation errors that the view shows; it cannot close
    /// while any value is invalid.
    /// </summary>
    public abstract class ViewModelBaseWithUIValidation : ViewModelBase, IDataErrorInfo
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        public string this[string columnName] =>
            _errors.TryGetValue(columnName, out var error) ? error : string.Empty;

        public string Error => string.Join("\n", _errors.Values);

        public bool HasErrors => _errors.Count > 0;

        /// <summary>
        /// Sets or, with a blank error, clears the error of a property.
        /// </summary>
        protected void SetError(string propertyName, string error)
        {
            if (string.IsNullOrEmpty(error)) _errors.Remove(propertyName);
            else _errors[propertyName] = error;
            OnPropertyChanged(nameof(HasErrors));
        }

        protected void ClearErrors()
        {
            _errors.Clear();
            OnPropertyChanged(nameof(HasErrors));
        }

        public override bool CanClose()
        {
            return !HasErrors;
        }
    }
}
