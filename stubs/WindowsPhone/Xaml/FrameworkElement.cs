// Stand-in for the Windows Runtime XAML framework: FrameworkElement. It holds size, alignment, style, resources
// and name; DataContext is inherited down the element tree and DataContextChanged raised where the inherited
// value changes; FindName looks names up in the name scope (names registered by the XAML loader, then the tree).
// There is no layout: an element's actual size is its Width and Height when set (SizeChanged is raised when it
// changes), or what the host or a test gives it. Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace Windows.UI.Xaml
{
    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty DataContextProperty =
            DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty HeightProperty =
            DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty MarginProperty =
            DependencyProperty.Register("Margin", typeof(Thickness), typeof(FrameworkElement), new PropertyMetadata(default(Thickness)));

        public static readonly DependencyProperty HorizontalAlignmentProperty =
            DependencyProperty.Register("HorizontalAlignment", typeof(HorizontalAlignment), typeof(FrameworkElement), new PropertyMetadata(HorizontalAlignment.Stretch));

        public static readonly DependencyProperty VerticalAlignmentProperty =
            DependencyProperty.Register("VerticalAlignment", typeof(VerticalAlignment), typeof(FrameworkElement), new PropertyMetadata(VerticalAlignment.Stretch));

        public static readonly DependencyProperty StyleProperty =
            DependencyProperty.Register("Style", typeof(Style), typeof(FrameworkElement), new PropertyMetadata(null));

        private Dictionary<string, object> _names;
        private ResourceDictionary _resources;
        private object _lastDataContext;
        private double _actualWidth;
        private double _actualHeight;

        public event RoutedEventHandler Loaded;

        public event RoutedEventHandler Unloaded;

        public event SizeChangedEventHandler SizeChanged;

        public event TypedEventHandler<FrameworkElement, DataContextChangedEventArgs> DataContextChanged;

        public string Name { get; set; }

        /// <summary>
        /// The element's own DataContext, or else the nearest one above it.
        /// </summary>
        public object DataContext
        {
            get
            {
                for (DependencyObject element = this; element != null; element = element.InheritanceParent)
                {
                    if (element.HasLocalValue(DataContextProperty))
                        return element.GetValue(DataContextProperty);
                }
                return null;
            }
            set { this.SetValue(DataContextProperty, value); }
        }

        public double Width
        {
            get { return (double)this.GetValue(WidthProperty); }
            set { this.SetValue(WidthProperty, value); }
        }

        public double Height
        {
            get { return (double)this.GetValue(HeightProperty); }
            set { this.SetValue(HeightProperty, value); }
        }

        public double ActualWidth
        {
            get { return this._actualWidth; }
        }

        public double ActualHeight
        {
            get { return this._actualHeight; }
        }

        public Thickness Margin
        {
            get { return (Thickness)this.GetValue(MarginProperty); }
            set { this.SetValue(MarginProperty, value); }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get { return (HorizontalAlignment)this.GetValue(HorizontalAlignmentProperty); }
            set { this.SetValue(HorizontalAlignmentProperty, value); }
        }

        public VerticalAlignment VerticalAlignment
        {
            get { return (VerticalAlignment)this.GetValue(VerticalAlignmentProperty); }
            set { this.SetValue(VerticalAlignmentProperty, value); }
        }

        public Style Style
        {
            get { return (Style)this.GetValue(StyleProperty); }
            set { this.SetValue(StyleProperty, value); }
        }

        public ResourceDictionary Resources
        {
            get
            {
                if (this._resources == null)
                    this._resources = new ResourceDictionary();
                return this._resources;
            }
            set { this._resources = value; }
        }

        /// <summary>Stand-in: whether Loaded has been raised since the element was last unloaded.</summary>
        internal bool IsLoaded { get; private set; }

        /// <summary>
        /// Finds the object registered under the name in this element's name scope: names registered on it or an
        /// element above it, then the named elements of the whole tree.
        /// </summary>
        public object FindName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            DependencyObject root = this;
            for (DependencyObject element = this; element != null; element = element.InheritanceParent)
            {
                var frameworkElement = element as FrameworkElement;
                object found;
                if (frameworkElement != null && frameworkElement._names != null && frameworkElement._names.TryGetValue(name, out found))
                    return found;
                root = element;
            }
            return FindInTree(root, name, new HashSet<DependencyObject>());
        }

        /// <summary>
        /// Stand-in: looks a name up only among the names registered here and the elements below this one (a
        /// control template's own name scope).
        /// </summary>
        internal object FindInScope(string name)
        {
            object found;
            if (this._names != null && this._names.TryGetValue(name, out found))
                return found;
            return FindInTree(this, name, new HashSet<DependencyObject>());
        }

        /// <summary>
        /// Stand-in hook for the XAML loader: registers an object (an element, a visual state, a resource) under its
        /// x:Name in the name scope this element heads.
        /// </summary>
        public void RegisterName(string name, object scopedElement)
        {
            if (this._names == null)
                this._names = new Dictionary<string, object>();
            this._names[name] = scopedElement;
        }

        /// <summary>
        /// Stand-in: the element is given a size (what layout would do); SizeChanged is raised when it changes.
        /// </summary>
        internal void SetActualSize(double width, double height)
        {
            if (this._actualWidth == width && this._actualHeight == height)
                return;
            var previous = new Size(this._actualWidth, this._actualHeight);
            this._actualWidth = width;
            this._actualHeight = height;
            var handler = this.SizeChanged;
            if (handler != null)
                handler(this, new SizeChangedEventArgs(previous, new Size(width, height)) { OriginalSource = this });
        }

        /// <summary>
        /// Stand-in: the element and everything under it enter the shown tree: templates are applied and Loaded is
        /// raised, parents first.
        /// </summary>
        internal void RaiseLoaded()
        {
            foreach (var element in Walk(this))
            {
                var control = element as Control;
                if (control != null)
                    control.ApplyTemplate();
                if (element.IsLoaded)
                    continue;
                element.IsLoaded = true;
                var handler = element.Loaded;
                if (handler != null)
                    handler(element, new RoutedEventArgs { OriginalSource = element });
            }
        }

        /// <summary>Stand-in: the element and everything under it leave the shown tree.</summary>
        internal void RaiseUnloaded()
        {
            foreach (var element in Walk(this))
            {
                if (!element.IsLoaded)
                    continue;
                element.IsLoaded = false;
                var handler = element.Unloaded;
                if (handler != null)
                    handler(element, new RoutedEventArgs { OriginalSource = element });
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            base.OnValueChanged(dp, oldValue, newValue);
            if (dp == DataContextProperty)
            {
                this.RefreshDataContext();
            }
            else if (dp == WidthProperty || dp == HeightProperty)
            {
                var width = this.Width;
                var height = this.Height;
                this.SetActualSize(double.IsNaN(width) ? this._actualWidth : width, double.IsNaN(height) ? this._actualHeight : height);
            }
        }

        internal override void OnParentChanged()
        {
            base.OnParentChanged();
            this.RefreshDataContext();
        }

        /// <summary>
        /// Raises DataContextChanged here and below when the value in effect changed.
        /// </summary>
        internal void RefreshDataContext()
        {
            var current = this.DataContext;
            if (!object.ReferenceEquals(current, this._lastDataContext))
            {
                this._lastDataContext = current;
                var handler = this.DataContextChanged;
                if (handler != null)
                    handler(this, new DataContextChangedEventArgs(current));
            }
            RefreshChildren(this);
        }

        private static void RefreshChildren(DependencyObject parent)
        {
            foreach (var child in parent.LogicalChildren)
            {
                if (child.InheritanceParent != parent || child.HasLocalValue(DataContextProperty))
                    continue;
                var element = child as FrameworkElement;
                if (element != null)
                    element.RefreshDataContext();
                else
                    RefreshChildren(child);
            }
        }

        private static IEnumerable<FrameworkElement> Walk(DependencyObject root)
        {
            var seen = new HashSet<DependencyObject>();
            var pending = new Stack<DependencyObject>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                var current = pending.Pop();
                if (!seen.Add(current))
                    continue;
                var element = current as FrameworkElement;
                if (element != null)
                    yield return element;
                var control = current as Control;
                var children = new List<DependencyObject>(current.LogicalChildren);
                if (control != null && control.TemplateRoot != null)
                    children.Add(control.TemplateRoot);
                for (int i = children.Count - 1; i >= 0; i--)
                    pending.Push(children[i]);
            }
        }

        private static object FindInTree(DependencyObject element, string name, HashSet<DependencyObject> seen)
        {
            if (element == null || !seen.Add(element))
                return null;
            if (element.LookupName == name)
                return element;
            foreach (var child in element.LogicalChildren)
            {
                var found = FindInTree(child, name, seen);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override string LookupName
        {
            get { return this.Name; }
        }
    }
}
