/*
 * Keeps validation messages for each property name and keeps HasErrors in step with them. Adding a
 * new message sets HasErrors to true, and removing a property's entry works it out again from the
 * lists that remain. Subclasses call AddError and RemoveError from their own checks. HasErrors
 * raises PropertyChanged through Setproperty only when its value really changes.
 */
using System.Collections.Generic;
using System.Linq;

namespace WELNOTIA.App.Common
{
    /// <summary>
    /// View model base that keeps per-property error lists and raises a HasErrors change
    /// notification, as ValidateBindableCollection does for collections.
    /// </summary>
    public class ValidateBindableBase : BindableBase
    {
        bool _hasErrors;
        /// <summary>
        /// Maps a property name to its messages; AddError treats a null list the same as a missing
        /// one.
        /// </summary>
        Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public bool HasErrors
        {
            get { return _hasErrors; }
            private set { Setproperty(ref _hasErrors, value); }
        }

        protected virtual void AddError(string propertyName, string errorMessage)
        {
            List<string> currentErrors = null;
            if (!_errors.ContainsKey(propertyName))
            {
                currentErrors = new List<string>();
                _errors.Add(propertyName, currentErrors);
            }
            else
            {
                if (_errors[propertyName] == null)
                {
                    currentErrors = new List<string>();
                    _errors[propertyName] = currentErrors;
                }
                else
                {
                    currentErrors = _errors[propertyName];
                }
            }

            // Duplicate messages are ignored, so the same error is held once.
            if (!currentErrors.Contains(errorMessage))
            {
                currentErrors.Add(errorMessage);
                this.HasErrors = true;
            }
        }

        protected virtual void RemoveError(string propertyName)
        {
            // A name with no entry leaves both the errors and HasErrors as they are.
            if (_errors.ContainsKey(propertyName))
            {
                _errors.Remove(propertyName);
                // HasErrors is counted again rather than set to false, since other properties may
                // still hold messages; for example, with errors on Name and Age, removing Name
                // leaves HasErrors true.
                this.HasErrors = _errors.Any(propErrors => propErrors.Value != null && propErrors.Value.Count > 0);
            }
        }
    }
}
