/*
 * Gives view models a setter helper that stores a new value and raises PropertyChanged with the
 * calling property's name, and does nothing when the value is unchanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WELNOTIA.App.Common
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the property a setter changes.
    /// </summary>
    public class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Compares with object.Equals, so null against null counts as unchanged and returns false
        /// without notifying; the compiler fills propertyName with the calling property's name.
        /// </summary>
        protected bool Setproperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The handler is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
