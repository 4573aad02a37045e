/*
 * Shows a bound sequence of items one at a time in two template panels that slide horizontally,
 * advancing on its own every ten seconds and on Next/Previous button clicks. OnApplyTemplate wires
 * the panels, presenters and a 200 ms storyboard, and Loaded positions the panels, binds the first
 * content and starts the timer loop in Play. Next and Previous swap the roles of the two panels,
 * let BindContent put the item at the new index into the entering presenter, then slide the
 * leaving panel out and the entering one to offset 0. _state blocks repeating a direction while
 * its slide runs, and the storyboard's Completed handler clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace WELNOTIA.App.Controls
{
    /// <summary>
    ///自定义滑动条
    /// </summary>
    public sealed class Slider : Control
    {
        /// <summary>
        /// Carries the content of the tapped presenter, which is the item shown in it.
        /// </summary>
        public class SliderItemClickArgs : EventArgs
        {
            public object ClickedItem { get; private set; }
            public SliderItemClickArgs(object clickedItem)
            {
                ClickedItem = clickedItem;
            }
        }
        
        /// <summary>
        /// Raised when either presenter is tapped; the argument holds that presenter's current
        /// Content.
        /// </summary>
        public event EventHandler<SliderItemClickArgs> ItemClicked;

        /// <summary>
        /// Any object may be assigned, but BindContent only displays it if it is an IEnumerable;
        /// anything else leaves the presenters unchanged.
        /// </summary>
        public static DependencyProperty ItemsProperty
            = DependencyProperty.RegisterAttached("Items", typeof(object), typeof(Slider),
                new PropertyMetadata(null, new PropertyChangedCallback((d, e) =>
                {
                    // New items restart from the first entry: the index is set one before it, since
                    // binding steps it forward. Next does nothing until the template has been applied.
                    if (d is Slider)
                    {
                        (d as Slider)._index = -1;
                        (d as Slider).Next();
                    }
                })));

        public static DependencyProperty ContentTemplateProperty
         = DependencyProperty.RegisterAttached("ContentTemplate", typeof(DataTemplate), typeof(Slider),
             new PropertyMetadata(null));
        
        public object Items
        {
            set
            {
                SetValue(ItemsProperty, value);
            }
            get
            {
                return GetValue(ItemsProperty);
            }
        }
        public DataTemplate ContentTemplate
        {
            set
            {
                SetValue(ContentTemplateProperty, value);
            }
            get
            {
                return GetValue(ContentTemplateProperty) as DataTemplate;
            }
        }
        /// <summary>
        /// Direction of the slide that is running, with Stop meaning none. Next and Previous each
        /// refuse to start while their own direction is set, but either may interrupt the other.
        /// </summary>
        private enum State
        {
            Stop,
            Next,
            Previous
        }

        /// <summary>
        /// At rest _nextGrid sits at offset 0 and _currentGrid off to the right; the grid,
        /// animation and presenter fields are swapped together at every step.
        /// </summary>
        private Grid _currentGrid;
        private Grid _nextGrid;
        private Storyboard _storyBoard = new Storyboard();
        private DoubleAnimation _currentDA;
        private DoubleAnimation _nextDA;

        private ContentPresenter _currentPresenter;
        private ContentPresenter _nextPresenter;
        private RectangleGeometry _geometry;

        /// <summary>
        /// Set by a button click so that the next timer tick skips one automatic advance.
        /// </summary>
        private bool _isClickBtn = false;
        private bool _isPlay = false;
        /// <summary>
        /// Cancelled by Stop to end the ten-second wait in Play early.
        /// </summary>
        private System.Threading.CancellationTokenSource _cts = new System.Threading.CancellationTokenSource();

        private State _state= State.Stop;
        /// <summary>
        /// Position in Items of the content in the entering presenter; BindContent steps it and
        /// wraps it at both ends.
        /// </summary>
        private int _index;

        public Slider()
        {
            this.Loaded += Slider_Loaded;
        }

        protected override void OnApplyTemplate()
        {
            Grid grid1 = GetTemplateChild("grid1") as Grid;
            Grid grid2 = GetTemplateChild("grid2") as Grid;

            // grid2 starts one width to the right; Loaded sets both positions again with the width
            // measured at load.
            grid2.RenderTransformOrigin = new Point(0.5, 0.5);
            grid2.RenderTransform = new CompositeTransform();
            (grid2.RenderTransform as CompositeTransform).TranslateX = ActualWidth;

            grid1.RenderTransformOrigin = new Point(0.5, 0.5);
            grid1.RenderTransform = new CompositeTransform();

            _geometry = GetTemplateChild("geometry") as RectangleGeometry;


            Button btnNext = GetTemplateChild("Next") as Button;
            Button btnPrevious = GetTemplateChild("Previous") as Button;

            _currentGrid = grid1;
            _nextGrid = grid2;
            _currentPresenter = GetTemplateChild("presenter1") as ContentPresenter;
            _nextPresenter = GetTemplateChild("presenter2") as ContentPresenter;

            // Each animation's target is fixed here to one grid, so Next and Previous must swap
            // animations together with grids, or the wrong panel would move.
            DoubleAnimation da1 = new DoubleAnimation();
            DoubleAnimation da2 = new DoubleAnimation();
            _currentDA = da1;
            _nextDA = da2;

            Storyboard.SetTarget(da1, _currentGrid);
            Storyboard.SetTarget(da2, _nextGrid);
            Storyboard.SetTargetProperty(da1, "(UIElement.RenderTransform).(CompositeTransform.TranslateX)");
            Storyboard.SetTargetProperty(da2, "(UIElement.RenderTransform).(CompositeTransform.TranslateX)");
            da1.Duration = new Duration(TimeSpan.FromMilliseconds(200));
            da2.Duration = new Duration(TimeSpan.FromMilliseconds(200));
            _storyBoard.Duration = new Duration(TimeSpan.FromMilliseconds(200));
            _storyBoard.Children.Add(da1);
            _storyBoard.Children.Add(da2);

            // Completed returns _state to Stop so the same direction can be started again.
            _storyBoard.Completed += _storyBoard_Completed;
            btnNext.Click += btnNext_Click;
            btnPrevious.Click += btnPrevious_Click;

            _currentPresenter.Tapped += _currentPresenter_Tapped;
            _nextPresenter.Tapped += _nextPresenter_Tapped;
        }

        /// <summary>
        /// Loaded can fire again when the control re-enters the tree; the _isPlay check in Play
        /// keeps a second timer loop from starting.
        /// </summary>
        private void Slider_Loaded(object sender, RoutedEventArgs e)
        {
            (_currentGrid.RenderTransform as CompositeTransform).TranslateX = ActualWidth;
            (_nextGrid.RenderTransform as CompositeTransform).TranslateX = 0;
            _geometry.Rect = new Rect(0, 0, ActualWidth, ActualHeight);
            _state = State.Stop;
            // With the next presenter still empty, BindContent gives the first item to the current
            // presenter, sets index 0, steps to 1 and puts the second item into the next presenter
            // at offset 0.
            BindContent();

            Play();
        }

        private void _nextPresenter_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (ItemClicked != null)
            {
                ItemClicked(this, new SliderItemClickArgs((sender as ContentPresenter).Content));
            }
        }

        private void _currentPresenter_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (ItemClicked != null)
            {
                ItemClicked(this, new SliderItemClickArgs((sender as ContentPresenter).Content));
            }
        }

        private void _storyBoard_Completed(object sender, object e)
        {
            _state = State.Stop;
        }

        #region 动画控制
        /// <summary>
        /// Loops while _isPlay, advancing once right away and then every 10 s; a click since the
        /// last tick replaces that tick's advance, so the tick after a manual step does not move
        /// again.
        /// </summary>
        private async void Play()
        {
            if (!_isPlay)
            {
                _isPlay = true;
                while (_isPlay)
                {
                    if (!_isClickBtn)
                    {
                        Next();
                    }
                    else
                    {
                        _isClickBtn = false;
                    }

                    try
                    {
                        // Cancellation from Stop throws here; the catch swallows it and the loop
                        // re-checks _isPlay, which Stop has already cleared.
                        await System.Threading.Tasks.Task.Delay(10000, _cts.Token);
                    }
                    catch { }
                }
            }
        }

        private void Stop()
        {
            _isPlay = false;
            _cts.Cancel();
            // A cancelled token stays cancelled, so a fresh source is needed or every wait in a
            // later Play would end at once.
            _cts = new System.Threading.CancellationTokenSource();
            _storyBoard.Stop();
            _state = State.Stop;
        }

        private void Next()
        {
            //停止播放或者正在进行Next操作
            if (_currentGrid == null || _state == State.Next)
            {
                return;
            }
            _state = State.Next;
            var state = _storyBoard.GetCurrentState();
            //开始播放,暂停动画
            if (state == ClockState.Active)
            {
                // Pausing holds the panels where the running slide left them; the From values
                // below read those offsets, so the new slide starts from there.
                _storyBoard.Pause();
            }
            // After this swap, "current" names the panel leaving and "next" the panel entering.
            var tempGrid = _nextGrid;
            _nextGrid = _currentGrid;
            _currentGrid = tempGrid;
            var tempDA = _nextDA;
            _nextDA = _currentDA;
            _currentDA = tempDA;
            var tempPre = _nextPresenter;
            _nextPresenter = _currentPresenter;
            _currentPresenter = tempPre;

            // Fills the entering presenter with the item after the current index.
            BindContent();

            _currentDA.From = (_currentGrid.RenderTransform as CompositeTransform).TranslateX;
            _currentDA.To = -1 * ActualWidth;
            _nextDA.From = (_nextGrid.RenderTransform as CompositeTransform).TranslateX;
            //防止点击2次
            if (_nextDA.From == -1 * ActualWidth)
            {
                // A panel parked on the left, for example at -400 with a width of 400, would
                // otherwise cross the visible area; it restarts at +400 and enters from the right.
                _nextDA.From = 1 * ActualWidth;
            }
            _nextDA.To = 0;

            _storyBoard.Begin();
        }

        private void Previous()
        {
            //停止播放或者正在进行Previous操作
            if (_currentGrid == null || _state == State.Previous)
            {
                return;
            }
            _state = State.Previous;
            var state = _storyBoard.GetCurrentState();
            //开始播放,暂停动画
            if (state == ClockState.Active)
            {
                _storyBoard.Pause();
            }
            var tempGrid = _nextGrid;
            _nextGrid = _currentGrid;
            _currentGrid = tempGrid;
            var tempDA = _nextDA;
            _nextDA = _currentDA;
            _currentDA = tempDA;
            var tempPre = _nextPresenter;
            _nextPresenter = _currentPresenter;
            _currentPresenter = tempPre;

            BindContent(false);

            _currentDA.From = (_currentGrid.RenderTransform as CompositeTransform).TranslateX;
            // Mirror of Next: the leaving panel goes right and the entering one comes from the
            // left.
            _currentDA.To = 1 * ActualWidth;
            _nextDA.From = (_nextGrid.RenderTransform as CompositeTransform).TranslateX;
            //防止点击2次
            if (_nextDA.From == 1 * ActualWidth)
            {
                // A panel parked at +ActualWidth restarts at -ActualWidth so it enters from the
                // left.
                _nextDA.From = -1 * ActualWidth;
            }
            _nextDA.To = 0;

            _storyBoard.Begin();
        }

        #endregion
        #region 事件原型

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Set before Next so the timer loop skips its coming advance.
            _isClickBtn = true;
            Next();
        }

        private void btnPrevious_Click(object sender, RoutedEventArgs e)
        {
            _isClickBtn = true;
            Previous();
        }

        #endregion

        #region 动态绑定Item
        /// <summary>
        /// Walks a fresh enumerator from the start of Items on every call, so the cost grows with
        /// the index; isNext chooses whether _index steps up or down before the walk.
        /// </summary>
        private void BindContent(bool isNext = true)
        {
            IEnumerator enumerator = null;
            IEnumerable ie = Items as IEnumerable;
            if (ie != null && _currentPresenter != null && _nextPresenter != null)
            {
                if (enumerator == null)
                {
                    enumerator = ie.GetEnumerator();
                }
                int i = 0;

                // An empty sequence leaves both presenters and _index untouched.
                if (!enumerator.MoveNext())
                {
                    return;
                }
                //init
                if (_nextPresenter.Content == null)
                {
                    // Happens only before any item has been shown: the first item goes to the
                    // current presenter and counting restarts at 0.
                    _currentPresenter.Content = enumerator.Current;
                    _index = 0;

                }

                if (isNext)
                {
                    _index++;
                }
                else
                {
                    _index--;
                }

                // item starts as the first element, so an index of 0 needs no further step.
                var item = enumerator.Current;
                // A negative index arises from Previous stepping back from 0, or back from the -1
                // set for new items (-2, which wraps to the first item); scanning to the end leaves
                // i at the last position, so -1 wraps to the last item. For three items, Previous
                // from 0 shows item 2.
                while (i < _index || _index < 0)
                {
                    if (!enumerator.MoveNext())
                    {
                        if (_index == -1)
                        {
                            _index = i;
                            break;
                        }
                        else
                        {
                            // Running out with any index other than -1 wraps to the first item.
                            // For three items, Next from index 2 asks for 3, runs out at i = 2,
                            // and shows item 0 with _index 0.
                            enumerator.Reset();
                            enumerator.MoveNext();
                            item = enumerator.Current;
                            _index = 0;
                        }
                    }
                    else
                    {
                        item = enumerator.Current;
                        i++;
                    }
                }
                _nextPresenter.Content = item;
            }
        }
        #endregion
    }
}
