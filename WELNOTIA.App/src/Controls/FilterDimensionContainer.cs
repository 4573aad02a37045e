/*
 * Shows a dimension's tags in the template's "ItemsContainer" GridView and keeps the grid's
 * selection in step with the dimension's SelectedTag. The tag is pushed in three places: when the
 * template is applied, on Loaded, and whenever the grid's items change while nothing is selected.
 * This covers the dimension and the items arriving in either order. Each grid selection change is
 * raised again through this control's own SelectionChanged event, and SelectedTag reads the grid's
 * current item.
 */
using WELNOTIA.App.ViewModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls; 

namespace WELNOTIA.App.Controls
{
    public sealed class FilterDimensionContainer : Control
    {
        public static DependencyProperty DimensionProperty = DependencyProperty.RegisterAttached("Dimension", typeof(DimensionViewModel), typeof(FilterDimensionContainer), new PropertyMetadata(null));


        /// <summary>
        /// Ensures the grid's handlers are attached only on the first template application, so a
        /// later reapply does not subscribe them twice.
        /// </summary>
        private bool _isApplyTemplate;

        private GridView _gridView; 

        public FilterDimensionContainer()
        {
            this.Loaded += FilterDimensionContainer_Loaded;
        }

        public DimensionViewModel Dimension
        {
            get
            {
                return GetValue(DimensionProperty) as DimensionViewModel;
            }
            set
            {
                SetValue(DimensionProperty, value);
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;
        public Filter.Tag SelectedTag
        {
            get
            {
                if (_gridView != null)
                {
                    // Null when nothing is selected or the selected item is not a Filter.Tag.
                    return _gridView.SelectedItem as Filter.Tag;
                }
                return null;
            }
        }

        private void FilterDimensionContainer_Loaded(object sender, RoutedEventArgs e)
        {
            // Handles the case where the items were already filled before Loaded, restoring the
            // dimension's tag into the grid.
            if (_gridView != null && _gridView.Items.Count > 0 && Dimension != null && Dimension.SelectedTag != null)
            {
                _gridView.SelectedItem = this.Dimension.SelectedTag;
            }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (!_isApplyTemplate)
            {
                _gridView = this.GetTemplateChild("ItemsContainer") as GridView;
                _gridView.SelectionChanged += _gridView_SelectionChanged;
                _gridView.ItemClick += _gridView_ItemClick;
                _gridView.Items.VectorChanged += Items_VectorChanged;

                // Dimension may still be unset here (its binding not yet resolved); Loaded and the
                // items' arrival select its tag later.
                if (Dimension != null)
                    _gridView.SelectedItem = this.Dimension.SelectedTag;
                // Retries only when items exist but the direct assignment above left nothing
                // selected.
                if (_gridView != null && _gridView.Items.Count > 0 && _gridView.SelectedIndex == -1 && Dimension != null)
                {
                    _gridView.SelectedItem = this.Dimension.SelectedTag;
                }
            }
            this._isApplyTemplate = true;
        }

        private void Items_VectorChanged(Windows.Foundation.Collections.IObservableVector<object> sender, Windows.Foundation.Collections.IVectorChangedEventArgs @event)
        {
            // Fills only an empty selection, so a choice already made survives later item changes;
            // SelectedIndex 2 stays 2.
            if (_gridView != null && _gridView.Items.Count > 0 && _gridView.SelectedIndex == -1 && Dimension != null)
            {
                _gridView.SelectedItem = this.Dimension.SelectedTag;
            }
        }

        private void _gridView_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void _gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Raised again with this control as sender, so listeners see the container rather than
            // the inner grid.
            if (SelectionChanged != null)
                SelectionChanged.Invoke(this, e);
        }
    }
}
