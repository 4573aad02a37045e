// Stand-in for the Windows Runtime XAML framework: panels and simple elements (Panel, Grid, StackPanel, WrapGrid,
// Border, TextBlock, ProgressRing). They hold their children and values; there is no layout. Not the phone's code.
using System.Collections.Generic;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// Panels keep their children in a UIElementCollection that hangs each added element under the
    /// panel and releases each removed one, and Border does the same for its single Child.
    /// </summary>
    public enum Orientation
    {
        Vertical = 0,
        Horizontal = 1
    }

    public sealed class UIElementCollection : ObservableVector<UIElement>
    {
        private readonly DependencyObject _owner;

        internal UIElementCollection(DependencyObject owner)
        {
            this._owner = owner;
        }

        protected override void OnItemAdded(UIElement item)
        {
            this._owner.Adopt(item, true);
        }

        protected override void OnItemRemoved(UIElement item)
        {
            this._owner.Adopt(item, false);
        }
    }

    public class Panel : FrameworkElement
    {
        public Panel()
        {
            this.Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; private set; }

        /// <summary>
        /// This is a plain property here, while on the platform's Panel it is a dependency
        /// property, so GetValue, SetValue and change callbacks can't reach it.
        /// </summary>
        public Brush Background { get; set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                foreach (var child in this.Children)
                    yield return child;
            }
        }
    }

    public sealed class RowDefinition : DependencyObject
    {
        public RowDefinition()
        {
            this.Height = new GridLength(1, GridUnitType.Star);
        }

        public GridLength Height { get; set; }
    }

    public sealed class RowDefinitionCollection : ObservableVector<RowDefinition>
    {
    }

    /// <summary>
    /// This Grid has rows only, with no ColumnDefinitions or Column attached property, both of
    /// which the platform's Grid has.
    /// </summary>
    public sealed class Grid : Panel
    {
        public static readonly DependencyProperty RowProperty =
            DependencyProperty.RegisterAttached("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));

        public Grid()
        {
            this.RowDefinitions = new RowDefinitionCollection();
        }

        public RowDefinitionCollection RowDefinitions { get; private set; }

        public static int GetRow(FrameworkElement element)
        {
            return (int)element.GetValue(RowProperty);
        }

        public static void SetRow(FrameworkElement element, int value)
        {
            element.SetValue(RowProperty, value);
        }
    }

    public sealed class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }
    }

    public sealed class WrapGrid : Panel
    {
        public WrapGrid()
        {
            this.ItemWidth = double.NaN;
            this.ItemHeight = double.NaN;
        }

        public double ItemWidth { get; set; }

        public double ItemHeight { get; set; }

        public Orientation Orientation { get; set; }
    }

    public sealed class Border : FrameworkElement
    {
        public static readonly DependencyProperty ChildProperty =
            DependencyProperty.Register("Child", typeof(UIElement), typeof(Border), new PropertyMetadata(null));

        public UIElement Child
        {
            get { return (UIElement)this.GetValue(ChildProperty); }
            set { this.SetValue(ChildProperty, value); }
        }

        public Brush Background { get; set; }

        public Thickness Padding { get; set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                if (this.Child != null)
                    yield return this.Child;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ChildProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
        }
    }

    public sealed class TextBlock : FrameworkElement
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(string.Empty));

        public string Text
        {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value ?? string.Empty); }
        }

        public TextWrapping TextWrapping { get; set; }

        public double FontSize { get; set; }
    }

    public sealed class ProgressRing : Control
    {
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(ProgressRing), new PropertyMetadata(false));

        public bool IsActive
        {
            get { return (bool)this.GetValue(IsActiveProperty); }
            set { this.SetValue(IsActiveProperty, value); }
        }
    }
}
