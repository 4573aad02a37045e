/*
 * Shows one item at a time from a thumbnail list, fading between items and moving on by itself
 * every ten seconds. The template's ListView named thumbList holds the items. Any change of its
 * selection, whether from the buttons, a thumbnail click or the timer, starts a fade-out. When the
 * fade-out ends, the selected item becomes the presenter's DataContext and a fade-in runs. A
 * single async loop in Play does the timed advance, steered by shared flags that keep it running,
 * stop a second loop from starting, and make it skip a tick after the user picks an item.
 */
using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.ApplicationModel;
using System.Threading.Tasks;

namespace WELNOTIA.App.Controls
{
    public sealed class Flip : Control
    {
        /// <summary>
        /// Set by the buttons and thumbnail clicks. After each delay Play reads it and, if it is
        /// set, skips that advance and clears it, so a just-picked item is not moved on from at
        /// once.
        /// </summary>
        private bool _isChangedByUser;
        /// <summary>
        /// Asks the loop in Play to keep going; clearing it stops the loop only when its current
        /// delay ends.
        /// </summary>
        private bool _isPlay;
        /// <summary>
        /// True while a loop is running, so Play returns early instead of starting a second loop.
        /// </summary>
        private bool _isPlaying;
        /// <summary>
        /// Fade-out and fade-in storyboards; their animations are aimed at the presenter and filled
        /// in OnApplyTemplate, once the template parts exist.
        /// </summary>
        private Storyboard _hidden;
        private Storyboard _show;

        private DoubleAnimationUsingKeyFrames _showAnimation;
        private DoubleAnimationUsingKeyFrames _hiddenAnimation;

        private ContentPresenter _presenter;
        private ListView _thumbList;

        public Flip()
        {
            this._hidden=new Storyboard();
            this._show=new Storyboard();
            this._showAnimation=new DoubleAnimationUsingKeyFrames();
            this._hiddenAnimation=new DoubleAnimationUsingKeyFrames();
            this.DefaultStyleKey = typeof(Flip);
            // The end of the fade-out is where the shown item is actually swapped.
            this._hiddenAnimation.Completed += _hiddenAnimation_Completed;
            this.Loaded += Flip_Loaded;
            this.Unloaded += Flip_Unloaded;
        }
        public static DependencyProperty ItemsProperty = DependencyProperty.RegisterAttached("Items", typeof(object),
typeof(Flip), new PropertyMetadata(null, (d, e) =>
 {

 }));
        public static DependencyProperty ContentTemplateProperty
       = DependencyProperty.RegisterAttached("ContentTemplate", typeof(DataTemplate), typeof(Flip), new PropertyMetadata(null));
        public static DependencyProperty ThumbTemplateProperty
       = DependencyProperty.RegisterAttached("ThumbTemplate", typeof(DataTemplate), typeof(Flip), new PropertyMetadata(null));

        /// <summary>
        /// Raised when the large presenter is tapped; thumbnail clicks only change the selection.
        /// </summary>
        public event EventHandler<Flip.FlipItemClickArgs> ItemClicked;

        public object Items
        {
            get { return GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public DataTemplate ContentTemplate
        {
            get { return GetValue(ContentTemplateProperty) as DataTemplate; }
            set { SetValue(ContentTemplateProperty, value); }
        }

        public DataTemplate ThumbTemplate
        {
            get { return GetValue(ThumbTemplateProperty) as DataTemplate; }
            set { SetValue(ThumbTemplateProperty, value); }
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The four parts are looked up by name, cast with as and used at once, so the template
            // must supply all of them with these types.
            var nextBtn = this.GetTemplateChild("Next") as Button;
            var previousBtn = this.GetTemplateChild("Previous") as Button;
            nextBtn.Click += nextBtn_Click;
            previousBtn.Click += previousBtn_Click;
            this._thumbList= this.GetTemplateChild("thumbList") as ListView;
            this._thumbList.SelectionMode = ListViewSelectionMode.Single;
            this._thumbList.IsItemClickEnabled = true;
            this._thumbList.SelectionChanged += thumbList_SelectionChanged;
            this._thumbList.ItemClick += _thumbList_ItemClick;
            // Any add, remove or reset of the thumbnails reruns Items_VectorChanged.
            this._thumbList.Items.VectorChanged += Items_VectorChanged;

            this._presenter = this.GetTemplateChild("presenter") as ContentPresenter;
            _presenter.Tapped += _presenter_Tapped;

            Storyboard.SetTarget(this._hiddenAnimation, this._presenter);
            Storyboard.SetTarget(this._showAnimation, this._presenter);

            Storyboard.SetTargetProperty(this._hiddenAnimation, "Opacity");
            Storyboard.SetTargetProperty(this._showAnimation, "Opacity");
            this._hidden.Children.Add(this._hiddenAnimation);
            this._show.Children.Add(this._showAnimation);
            // Fade-out goes from opacity 1 to 0 in 30 ms.
            _hiddenAnimation.KeyFrames.Add(new EasingDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0)), Value = 1 });
            _hiddenAnimation.KeyFrames.Add(new EasingDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(30)), Value = 0 });
            // Fade-in holds at 0 for the first 50 ms, then rises to 1 by 350 ms.
            _showAnimation.KeyFrames.Add(new EasingDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0)), Value =0 });
            _showAnimation.KeyFrames.Add(new EasingDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(50)), Value = 0 });
            _showAnimation.KeyFrames.Add(new EasingDoubleKeyFrame() { KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(350)), Value = 1 });
            // Catches up with items already in the list before the template was applied; the null
            // arguments are never read.
            this.Items_VectorChanged(null,null);

        }



        private void Flip_Loaded(object sender, RoutedEventArgs e)
        {
            // Playback stopped by Unloaded starts again when the control is shown once more.
            if (this._thumbList != null && this._thumbList.Items.Count > 0)
                Play();
        }

        private void Flip_Unloaded(object sender, RoutedEventArgs e)
        {
            // The delay loop ends at its next tick, so a control taken off the page is let go.
            this._isPlay = false;
        }

        private void previousBtn_Click(object sender, RoutedEventArgs e)
        {
            var index = this._thumbList.SelectedIndex - 1;
            // An empty list stops the loop, fades out the current item and collapses the
            // thumbnails instead of selecting.
            if (this._thumbList.Items.Count == 0)
            {
                this._hidden.Begin();
                this._isPlay = false;
                this._thumbList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                return;
            }
            // Wraps from the first item to the last: with 4 items and item 0 selected, index -1
            // becomes 3.
            if (index < 0)
            {
                index = this._thumbList.Items.Count - 1;
            }
            // Setting SelectedIndex raises SelectionChanged, which starts the fade; the flag then
            // makes the timer skip its next advance.
            this._thumbList.SelectedIndex = index;
            this._isChangedByUser=true;
        }

        private void nextBtn_Click(object sender, RoutedEventArgs e)
        {
            var index = this._thumbList.SelectedIndex + 1;
            if (this._thumbList.Items.Count == 0)
            {
                this._hidden.Begin();
                this._isPlay = false;
                this._thumbList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                return;
            }
            // Wraps past the end: with 3 items and item 2 selected, index 3 becomes 0; with no
            // selection, -1 + 1 gives 0.
            if (index >= this._thumbList.Items.Count)
            {
                index = 0;
            }
            this._thumbList.SelectedIndex = index;
            this._isChangedByUser=true;
        }

        private void  _presenter_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if(this.ItemClicked!=null)
            {
                // ClickedItem is the Content of the presenter that raised the event.
                this.ItemClicked.Invoke(this, new FlipItemClickArgs((sender as Windows.UI.Xaml.Controls.ContentPresenter).Content));
            }
        }
        
        private void _hiddenAnimation_Completed(object sender, object e)
        {
            // Swapped while opacity is 0, so the new item is not seen before it fades in;
            // ScrollIntoView keeps its thumbnail on screen even when the timer or buttons chose
            // it.
            this._presenter.DataContext = this._thumbList.SelectedItem;
            this._thumbList.ScrollIntoView(this._thumbList.SelectedItem);
            this._show.Begin();
        }

        public class FlipItemClickArgs : EventArgs
        {
            public object ClickedItem { get; private set; }
            public FlipItemClickArgs(object clickedItem)
            {
                this.ClickedItem = clickedItem;
            }
        }

        private void Items_VectorChanged(IObservableVector<object> sender, IVectorChangedEventArgs @event)
        {
            // Every change, even adding one item, moves the selection back to item 0 and makes
            // sure the loop runs.
            if (this._thumbList != null && this._thumbList.Items.Count > 0)
            {
                _thumbList.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this._thumbList.SelectedIndex = 0;
                Play();
            }
            else if (this._thumbList != null && this._thumbList.Items.Count == 0)
            {
                this._isPlay = false;
                this._hidden.Begin();
                this._thumbList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// _isPlay is set before the running check, so a loop told to stop but still waiting on its
        /// delay is kept alive rather than joined by a second one.
        /// </summary>
        private async void Play()
        {
            this._isPlay = true;
            if (this._isPlaying)
                return;
            while (this._isPlay)
            {
                this._isPlaying = true;
                // Flag changes made during this wait are only seen when it ends.
                await Task.Delay(10000);
                // Advances only if the user changed nothing during this wait and no stop was asked
                // for.
                if (this._isChangedByUser==false && this._isPlay)
                {
                    this._isChangedByUser = false;
                    var index = this._thumbList.SelectedIndex + 1;
                    if (this._thumbList.Items.Count == 0)
                    {
                        this._hidden.Begin();
                        this._isPlay = false;
                        this._thumbList.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                        return;
                    }
                    if (index >= this._thumbList.Items.Count)
                    {
                        index = 0;
                    }
                    this._thumbList.SelectedIndex = index;
                }
                else
                {
                    // A user change costs one tick: the flag is cleared and the next wait decides.
                    this._isChangedByUser = false;
                }
            }
            // Reached only after _isPlay turns false, letting a later Play start a fresh loop.
            this._isPlaying = false;
        }

        private void thumbList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every selection change, from any source, fades out first; the item swap follows in
            // _hiddenAnimation_Completed.
            this._hidden.Begin();
        }

        private void _thumbList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Selecting the clicked thumbnail goes through SelectionChanged, as the buttons do.
            this._thumbList.SelectedItem = e.ClickedItem;
            this._isChangedByUser=true;
        }
 

    }
}
