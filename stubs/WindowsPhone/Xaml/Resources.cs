// Stand-in for the Windows Runtime XAML framework: resource dictionaries, templates and styles. Templates are
// built on demand by a factory the XAML loader supplies; styles hold their setters (they are not applied: nothing
// is drawn). Not the phone's code.
using System;
using System.Collections;
using System.Collections.Generic;
using Windows.Foundation.Collections;

namespace Windows.UI.Xaml
{
    public class ResourceDictionary : DependencyObject, IDictionary<object, object>
    {
        private readonly Dictionary<object, object> _items = new Dictionary<object, object>();
        private readonly List<ResourceDictionary> _merged = new List<ResourceDictionary>();

        public IList<ResourceDictionary> MergedDictionaries
        {
            get { return this._merged; }
        }

        public Uri Source { get; set; }

        /// <summary>Reads a key from this dictionary, or else from the merged ones (the last merged first).</summary>
        public object this[object key]
        {
            get
            {
                object value;
                if (this.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException("No resource with the key " + key + ".");
            }
            set { this._items[key] = value; }
        }

        public ICollection<object> Keys
        {
            get { return this._items.Keys; }
        }

        public ICollection<object> Values
        {
            get { return this._items.Values; }
        }

        public int Count
        {
            get { return this._items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(object key, object value)
        {
            this._items.Add(key, value);
        }

        public bool ContainsKey(object key)
        {
            object value;
            return this.TryGetValue(key, out value);
        }

        public bool Remove(object key)
        {
            return this._items.Remove(key);
        }

        public bool TryGetValue(object key, out object value)
        {
            if (this._items.TryGetValue(key, out value))
                return true;
            for (int i = this._merged.Count - 1; i >= 0; i--)
            {
                if (this._merged[i].TryGetValue(key, out value))
                    return true;
            }
            value = null;
            return false;
        }

        public void Add(KeyValuePair<object, object> item)
        {
            this._items.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this._items.Clear();
        }

        public bool Contains(KeyValuePair<object, object> item)
        {
            return ((ICollection<KeyValuePair<object, object>>)this._items).Contains(item);
        }

        public void CopyTo(KeyValuePair<object, object>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<object, object>>)this._items).CopyTo(array, arrayIndex);
        }

        public bool Remove(KeyValuePair<object, object> item)
        {
            return ((ICollection<KeyValuePair<object, object>>)this._items).Remove(item);
        }

        public IEnumerator<KeyValuePair<object, object>> GetEnumerator()
        {
            return this._items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._items.GetEnumerator();
        }
    }

    public class FrameworkTemplate : DependencyObject
    {
        /// <summary>
        /// Stand-in hook for the XAML loader: builds a fresh copy of the template's content.
        /// </summary>
        public Func<DependencyObject> ContentFactory { get; set; }

        internal DependencyObject CreateContent()
        {
            var factory = this.ContentFactory;
            return factory == null ? null : factory();
        }
    }

    public sealed class DataTemplate : FrameworkTemplate
    {
        public DependencyObject LoadContent()
        {
            return this.CreateContent();
        }
    }

    public class SetterBase : DependencyObject
    {
        public bool IsSealed { get; internal set; }
    }

    public sealed class Setter : SetterBase
    {
        public Setter()
        {
        }

        public Setter(DependencyProperty targetProperty, object value)
        {
            this.Property = targetProperty;
            this.Value = value;
        }

        public DependencyProperty Property { get; set; }

        public object Value { get; set; }
    }

    public sealed class SetterBaseCollection : ObservableVector<SetterBase>
    {
    }

    public sealed class Style : DependencyObject
    {
        public Style()
        {
            this.Setters = new SetterBaseCollection();
        }

        public Style(Type targetType)
            : this()
        {
            this.TargetType = targetType;
        }

        public Type TargetType { get; set; }

        public Style BasedOn { get; set; }

        public SetterBaseCollection Setters { get; private set; }
    }
}
