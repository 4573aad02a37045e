/*
 * Extends the bindable collection with per-property error lists. AddError and RemoveError keep a
 * dictionary from property name to messages, recompute HasErrors, and raise ErrorsChanged for that
 * property; GetErrors reads the messages back. HasErrors changes also raise PropertyChanged
 * through the base setter.
 */
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;

namespace WELNOTIA.App.Common
{
    public class ValidateBindableCollection<T> : BindableCollection<T>
    {
        bool _hasErrors;
        /// <summary>
        /// A key may map to null or an empty list; both are treated as having no errors.
        /// </summary>
        Dictionary<string, List<string>> _errors = new Dictionary<string, List<string>>();

        public bool HasErrors
        {
            get { return _hasErrors; }
            // Routed through Setproperty, so PropertyChanged fires only when the flag actually
            // flips.
            private set { Setproperty(ref _hasErrors, value); }
        }

        public event System.EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        void OnErrorChanged(string propertyName)
        {
            if (ErrorsChanged != null)
            {
                ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }
        

        /// <summary>
        /// Returns null rather than an empty sequence when the property has no messages.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (_errors.ContainsKey(propertyName) && _errors[propertyName] != null && _errors[propertyName].Count > 0)
            {
                return _errors[propertyName];
            }
            else
            {
                return null;
            }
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

            // A message already recorded for the property is ignored, and no ErrorsChanged is
            // raised for it.
            if (!currentErrors.Contains(errorMessage))
            {
                currentErrors.Add(errorMessage);
                this.HasErrors = true;
                this.OnErrorChanged(propertyName);
            }
        }

        protected virtual void RemoveError(string propertyName)
        {
            if (_errors.ContainsKey(propertyName))
            {
                // All messages for the property are dropped at once; HasErrors is then recomputed
                // from the remaining non-empty lists, so it stays true while any other property
                // still has errors.
                _errors.Remove(propertyName);
                this.HasErrors = _errors.Any(propErrors => propErrors.Value != null && propErrors.Value.Count > 0);
                this.OnErrorChanged(propertyName);
            }
        }
    }
}
