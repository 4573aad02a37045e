// Stand-in for the Windows Runtime XAML framework: Control, ContentControl, UserControl, ContentPresenter and
// control templates. A template is applied (ApplyTemplate, done when the control is loaded) only when one is set:
// its content is built by the template's factory and OnApplyTemplate is called. Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace Windows.UI.Xaml.Controls
{
    public sealed class ControlTemplate : FrameworkTemplate
    {
        public Type TargetType { get; set; }
    }

    public class Control : FrameworkElement
    {
        public static readonly DependencyProperty TemplateProperty =
            DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(Control), new PropertyMetadata(null));

        public static readonly DependencyProperty HorizontalContentAlignmentProperty =
            DependencyProperty.Register("HorizontalContentAlignment", typeof(HorizontalAlignment), typeof(Control), new PropertyMetadata(HorizontalAlignment.Left));

        public static readonly DependencyProperty VerticalContentAlignmentProperty =
            DependencyProperty.Register("VerticalContentAlignment", typeof(VerticalAlignment), typeof(Control), new PropertyMetadata(VerticalAlignment.Top));

        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.Register("IsEnabled", typeof(bool), typeof(Control), new PropertyMetadata(true));

        private FrameworkElement _templateRoot;
        private ControlTemplate _appliedTemplate;

        public ControlTemplate Template
        {
            get { return (ControlTemplate)this.GetValue(TemplateProperty); }
            set { this.SetValue(TemplateProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)this.GetValue(IsEnabledProperty); }
            set { this.SetValue(IsEnabledProperty, value); }
        }

        /// <summary>
        /// Background is a plain property in this stub, unlike the platform, where it is a
        /// dependency property that can be bound and styled.
        /// </summary>
        public Brush Background { get; set; }

        /// <summary>
        /// The key is stored but never used to look up a default style, so a control here gets a
        /// template only when Template is set; on the platform the default style found through this
        /// key supplies the template.
        /// </summary>
        protected object DefaultStyleKey { get; set; }

        /// <summary>Stand-in: the root of the applied template's content.</summary>
        internal FrameworkElement TemplateRoot
        {
            get { return this._templateRoot; }
        }

        public bool ApplyTemplate()
        {
            var template = this.Template;
            if (template == null || template == this._appliedTemplate)
                return false;
            this._appliedTemplate = template;
            this._templateRoot = template.ContentFactory == null ? null : template.ContentFactory() as FrameworkElement;
            if (this._templateRoot != null)
                this.Adopt(this._templateRoot, true);
            this.OnApplyTemplate();
            return true;
        }

        protected virtual void OnApplyTemplate()
        {
        }

        protected DependencyObject GetTemplateChild(string childName)
        {
            if (this._templateRoot == null)
                return null;
            return this._templateRoot.FindInScope(childName) as DependencyObject;
        }

        protected virtual void OnPointerPressed(PointerRoutedEventArgs e)
        {
        }

        protected virtual void OnPointerReleased(PointerRoutedEventArgs e)
        {
        }

        protected virtual void OnPointerExited(PointerRoutedEventArgs e)
        {
        }

        protected virtual void OnPointerCaptureLost(PointerRoutedEventArgs e)
        {
        }
    }

    public class ContentControl : Control
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(ContentControl), new PropertyMetadata(null));

        public object Content
        {
            get { return this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                var content = this.Content as DependencyObject;
                if (content != null && content.InheritanceParent == this)
                    yield return content;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ContentProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue as UIElement, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
        }
    }

    public class UserControl : Control
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(UIElement), typeof(UserControl), new PropertyMetadata(null));

        public UIElement Content
        {
            get { return (UIElement)this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                if (this.Content != null)
                    yield return this.Content;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ContentProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
        }
    }

    public class ContentPresenter : FrameworkElement
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register("Content", typeof(object), typeof(ContentPresenter), new PropertyMetadata(null));

        public object Content
        {
            get { return this.GetValue(ContentProperty); }
            set { this.SetValue(ContentProperty, value); }
        }

        public DataTemplate ContentTemplate { get; set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                var content = this.Content as DependencyObject;
                if (content != null && content.InheritanceParent == this)
                    yield return content;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == ContentProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue as UIElement, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
        }
    }
}
