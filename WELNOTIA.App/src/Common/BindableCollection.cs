/*
 * A collection that can also raise change notifications for its own properties: Setproperty stores
 * a new value and announces it by member name only when it differs.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;


namespace WELNOTIA.App.Common
{
     public class BindableCollection<I> : ObservableCollection<I>, INotifyPropertyChanged
     {
          protected bool Setproperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
          {
               // Equality goes through object.Equals, so two nulls count as equal and a setter
               // call with an unchanged value returns false without raising PropertyChanged.
               if (object.Equals(storage, value))
               {
                    return false;
               }
               storage = value;
               OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
               return true;
          }
     }
}
