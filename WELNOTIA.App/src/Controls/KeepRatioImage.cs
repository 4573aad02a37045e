/*
 * Keeps the control at a set proportion by writing one dimension from the other. Changes to the
 * ratio or baseline, loading, and size changes all route to SetSize, which acts only after the
 * template has been applied. With the Width baseline it sets Height from ActualWidth; otherwise it
 * sets Width from ActualHeight.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace WELNOTIA.App.Controls
{
    public sealed class KeepRatioImage : Control
    {
        #region member op

        /// <summary>
        /// AspectRatio is height divided by width.
        /// </summary>
        public static DependencyProperty AspectRatioProperty = DependencyProperty.RegisterAttached("AspectRatio", typeof(double), typeof(KeepRatioImage), new PropertyMetadata(1d, (d, e) =>
         {
             var ratioImage = d as KeepRatioImage;
             // Values are boxed, so this compares references and is true on most changes.
             if (ratioImage != null && e.NewValue != e.OldValue)
             {
                 ratioImage.SetSize();
             }
         }));

        /// <summary>
        /// Changing the baseline re-runs sizing so that the other dimension becomes the derived
        /// one.
        /// </summary>
        public static DependencyProperty BaselineProperty = DependencyProperty.RegisterAttached("Baseline", typeof(Baselines), typeof(KeepRatioImage), new PropertyMetadata(Baselines.Width, (d, e) =>
        {
            var ratioImage = d as KeepRatioImage;
            if (ratioImage != null && e.NewValue != e.OldValue)
            {
                ratioImage.SetSize();
            }
        }));

        /// <summary>
        /// There is no change callback, so a new source never triggers resizing.
        /// </summary>
        public static DependencyProperty SourceProperty =DependencyProperty.RegisterAttached("Source", typeof(ImageSource), typeof(KeepRatioImage), new PropertyMetadata(null));
        #endregion

        #region private member
        /// <summary>
        /// This is set in OnApplyTemplate. Until then, SetSize calls from Loaded or the property
        /// callbacks leave the size unchanged.
        /// </summary>
        private bool _isTemplateApplied;
        #endregion

        public KeepRatioImage()
        {
            // Makes the control look up its default style by this type; that style supplies the
            // template.
            this.DefaultStyleKey = typeof(KeepRatioImage);
            this.Loaded += KeepRatioImage_Loaded;
            this.SizeChanged += KeepRatioImage_SizeChanged;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _isTemplateApplied = true;
        }

        public double AspectRatio
        {
            get
            {
                return (double)GetValue(AspectRatioProperty);
            }
            set
            {
                SetValue(AspectRatioProperty, value);
            }
        }

        public Baselines Baseline
        {
            get
            {
                return (Baselines)GetValue(BaselineProperty);
            }
            set
            {
                SetValue(BaselineProperty, value);
            }
        }

        public ImageSource Source
        {
            get
            {
                return GetValue(SourceProperty) as ImageSource;
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        #region private method
        private void KeepRatioImage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero height gives infinity here, which falls outside the band and calls SetSize. A
            // zero width and height give NaN, which fails both comparisons and skips it.
            double ratio = e.NewSize.Width / e.NewSize.Height; 
            // Tolerance of 0.0002 avoids resizing again for rounding noise; note ratio here is
            // width over height while AspectRatio is used as height over width.
            if (this.AspectRatio - 0.0002 > ratio || ratio > this.AspectRatio + 0.0002)
            {
                SetSize();
            }  
        }
          
        private void KeepRatioImage_Loaded(object sender, RoutedEventArgs e)
        {
            SetSize();
        }

        /// <summary>
        /// Setting Height or Width changes the layout size and can raise SizeChanged, so this
        /// method may be re-entered through that handler.
        /// </summary>
        void SetSize()
        {
            // Size is only set once the template has been applied.
            if (_isTemplateApplied)
            {
                if (this.Baseline == Baselines.Width)
                {
                    // With Width as baseline, width 300 and ratio 0.5 give height 150.
                    this.Height = ActualWidth * AspectRatio;
                }
                else
                {
                    // With the other baseline, height 150 and ratio 0.5 give width 300.
                    this.Width = ActualHeight / AspectRatio;
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks the dimension that is kept as given. Any value other than Width makes Width the
        /// derived one.
        /// </summary>
        public enum Baselines
        {
            Width = 0,
            Hight = 1
        }
    }
}
