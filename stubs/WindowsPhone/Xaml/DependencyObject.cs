// Stand-in for the Windows Runtime XAML framework: dependency objects and properties with a real property store
// (defaults from the metadata, local values, change callbacks). Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.Foundation.Collections;
using Windows.UI.Core;

namespace Windows.UI.Xaml
{
    /// <summary>
    /// DependencyProperty objects sit in one shared registry, and each DependencyObject keeps its
    /// local values in a dictionary, with reads falling back to the property's default. SetValue
    /// reports each change through OnValueChanged, which runs the metadata's callback and which
    /// derived elements override to adopt or release child objects.
    /// </summary>
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    public sealed class DependencyPropertyChangedEventArgs
    {
        internal DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            this.Property = property;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue)
            : this(defaultValue, null)
        {
        }

        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            this.DefaultValue = defaultValue;
            this.PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }

        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    public sealed class DependencyProperty
    {
        private static readonly List<DependencyProperty> Registered = new List<DependencyProperty>();

        public static readonly object UnsetValue = new object();

        private readonly PropertyMetadata _metadata;

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata, bool isAttached)
        {
            this.Name = name;
            this.PropertyType = propertyType;
            this.OwnerType = ownerType;
            this.IsAttached = isAttached;
            // Without metadata, or with a null default on a value type, the default is the type's own default.
            var defaultValue = metadata == null ? null : metadata.DefaultValue;
            if (defaultValue == null && propertyType != null && propertyType.IsValueType && Nullable.GetUnderlyingType(propertyType) == null)
                defaultValue = Activator.CreateInstance(propertyType);
            this._metadata = new PropertyMetadata(defaultValue, metadata == null ? null : metadata.PropertyChangedCallback);
        }

        /// <summary>Stand-in: the property's name, type, owner and whether it is attached.</summary>
        public string Name { get; private set; }

        public Type PropertyType { get; private set; }

        public Type OwnerType { get; private set; }

        public bool IsAttached { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static DependencyProperty RegisterAttached(string name, Type propertyType, Type ownerType, PropertyMetadata defaultMetadata)
        {
            return Add(new DependencyProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        public PropertyMetadata GetMetadata(Type forType)
        {
            return this._metadata;
        }

        /// <summary>
        /// Stand-in: the property registered under this name by the owner type or one of its bases (the last
        /// registration wins, as a control may register the same name again), or null.
        /// </summary>
        public static DependencyProperty Find(Type ownerType, string name)
        {
            lock (Registered)
            {
                for (var type = ownerType; type != null; type = type.BaseType)
                {
                    for (int i = Registered.Count - 1; i >= 0; i--)
                    {
                        var property = Registered[i];
                        if (property.OwnerType == type && property.Name == name)
                            return property;
                    }
                }
            }
            return null;
        }

        private static DependencyProperty Add(DependencyProperty property)
        {
            lock (Registered)
                Registered.Add(property);
            return property;
        }
    }

    public class DependencyObject
    {
        internal static readonly CoreDispatcher SharedDispatcher = new CoreDispatcher();

        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        /// <summary>
        /// Every object returns the one shared dispatcher, unlike the platform, where an object
        /// gives the dispatcher of the thread that created it.
        /// </summary>
        public CoreDispatcher Dispatcher
        {
            get { return SharedDispatcher; }
        }

        /// <summary>
        /// Stand-in: the object this one hangs under (a panel's child, a control's content, an attached flyout...),
        /// through which DataContext is inherited and names are looked up.
        /// </summary>
        internal DependencyObject InheritanceParent { get; set; }

        /// <summary>Stand-in: the name FindName knows this object by (x:Name), if any.</summary>
        internal virtual string LookupName
        {
            get { return null; }
        }

        /// <summary>Stand-in: the objects hanging under this one.</summary>
        internal virtual IEnumerable<DependencyObject> LogicalChildren
        {
            get { yield break; }
        }

        public object GetValue(DependencyProperty dp)
        {
            if (dp == null)
                throw new ArgumentNullException("dp");
            object value;
            if (this._values.TryGetValue(dp, out value))
                return value;
            // Only a local value or the default is seen here, while the platform also weighs
            // styles, templates, animations and inherited values before falling back to the
            // default.
            return dp.GetMetadata(this.GetType()).DefaultValue;
        }

        /// <summary>
        /// This stub has no ClearValue, so once a local value is set it can be replaced but not
        /// removed, unlike on the platform's DependencyObject.
        /// </summary>
        public void SetValue(DependencyProperty dp, object value)
        {
            if (dp == null)
                throw new ArgumentNullException("dp");
            var oldValue = this.GetValue(dp);
            this._values[dp] = value;
            this.OnValueChanged(dp, oldValue, value);
        }

        public object ReadLocalValue(DependencyProperty dp)
        {
            object value;
            return this._values.TryGetValue(dp, out value) ? value : DependencyProperty.UnsetValue;
        }

        internal bool HasLocalValue(DependencyProperty dp)
        {
            return this._values.ContainsKey(dp);
        }

        /// <summary>Stand-in: called after a value changed; runs the metadata's change callback.</summary>
        internal virtual void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (object.Equals(oldValue, newValue))
                return;
            var callback = dp.GetMetadata(this.GetType()).PropertyChangedCallback;
            if (callback != null)
                callback(this, new DependencyPropertyChangedEventArgs(dp, oldValue, newValue));
        }

        /// <summary>Stand-in: hangs a child under this object (or releases it when adopt is false).</summary>
        internal void Adopt(object child, bool adopt)
        {
            var element = child as DependencyObject;
            if (element == null)
                return;
            if (adopt)
            {
                element.InheritanceParent = this;
                element.OnParentChanged();
            }
            else if (element.InheritanceParent == this)
            {
                element.InheritanceParent = null;
                element.OnParentChanged();
            }
        }

        internal virtual void OnParentChanged()
        {
        }
    }

    /// <summary>
    /// A list of dependency objects (XAML uses it for lists of command parameters and behaviors).
    /// </summary>
    public class DependencyObjectCollection : DependencyObject, IObservableVector<DependencyObject>
    {
        private readonly Items _items;

        public DependencyObjectCollection()
        {
            this._items = new Items(this);
            this._items.VectorChanged += (sender, e) =>
            {
                var handler = this.VectorChanged;
                if (handler != null)
                    handler(this, e);
            };
        }

        public event VectorChangedEventHandler<DependencyObject> VectorChanged;

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get { return this._items; }
        }

        public DependencyObject this[int index]
        {
            get { return this._items[index]; }
            set { this._items[index] = value; }
        }

        public int Count
        {
            get { return this._items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public int IndexOf(DependencyObject item)
        {
            return this._items.IndexOf(item);
        }

        public void Insert(int index, DependencyObject item)
        {
            this._items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            this._items.RemoveAt(index);
        }

        public void Add(DependencyObject item)
        {
            this._items.Add(item);
        }

        public void Clear()
        {
            this._items.Clear();
        }

        public bool Contains(DependencyObject item)
        {
            return this._items.Contains(item);
        }

        public void CopyTo(DependencyObject[] array, int arrayIndex)
        {
            this._items.CopyTo(array, arrayIndex);
        }

        public bool Remove(DependencyObject item)
        {
            return this._items.Remove(item);
        }

        public IEnumerator<DependencyObject> GetEnumerator()
        {
            return this._items.GetEnumerator();
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            return this._items.GetEnumerator();
        }

        /// <summary>Stand-in hooks for derived lists (behaviors attach on add, detach on removal).</summary>
        protected virtual void OnItemAdded(DependencyObject item)
        {
        }

        protected virtual void OnItemRemoved(DependencyObject item)
        {
        }

        private sealed class Items : ObservableVector<DependencyObject>
        {
            private readonly DependencyObjectCollection _owner;

            public Items(DependencyObjectCollection owner)
            {
                this._owner = owner;
            }

            protected override void OnItemAdded(DependencyObject item)
            {
                this._owner.Adopt(item, true);
                this._owner.OnItemAdded(item);
            }

            protected override void OnItemRemoved(DependencyObject item)
            {
                this._owner.Adopt(item, false);
                this._owner.OnItemRemoved(item);
            }
        }
    }
}
