// Stand-in for the Windows Runtime XAML framework: Page and Frame. Frame.Navigate creates the page (or reuses the
// cached one when the page asks for caching), shows it as its content, calls OnNavigatedFrom on the page it
// leaves and OnNavigatedTo on the new one, and keeps the back stack, as on the phone. Not the phone's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Windows.UI.Xaml.Navigation;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// Frame builds a page or reuses a cached one, makes it the content, calls the left page's
    /// OnNavigatedFrom, raises Navigated, then calls the new page's OnNavigatedTo, and caches every
    /// page whose NavigationCacheMode is not Disabled, keyed by its type.
    /// </summary>
    public class Page : UserControl
    {
        public static readonly DependencyProperty BottomAppBarProperty =
            DependencyProperty.Register("BottomAppBar", typeof(AppBar), typeof(Page), new PropertyMetadata(null));

        public static readonly DependencyProperty TopAppBarProperty =
            DependencyProperty.Register("TopAppBar", typeof(AppBar), typeof(Page), new PropertyMetadata(null));

        public Frame Frame { get; internal set; }

        public NavigationCacheMode NavigationCacheMode { get; set; }

        public AppBar BottomAppBar
        {
            get { return (AppBar)this.GetValue(BottomAppBarProperty); }
            set { this.SetValue(BottomAppBarProperty, value); }
        }

        public AppBar TopAppBar
        {
            get { return (AppBar)this.GetValue(TopAppBarProperty); }
            set { this.SetValue(TopAppBarProperty, value); }
        }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                if (this.TopAppBar != null)
                    yield return this.TopAppBar;
                if (this.BottomAppBar != null)
                    yield return this.BottomAppBar;
            }
        }

        internal override void OnValueChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            if (dp == BottomAppBarProperty || dp == TopAppBarProperty)
            {
                this.Adopt(oldValue, false);
                this.Adopt(newValue, true);
            }
            base.OnValueChanged(dp, oldValue, newValue);
        }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        internal void NavigatedTo(NavigationEventArgs e)
        {
            this.OnNavigatedTo(e);
        }

        internal void NavigatedFrom(NavigationEventArgs e)
        {
            this.OnNavigatedFrom(e);
        }
    }

    /// <summary>
    /// This stub has no CacheSize, so Enabled pages stay cached without limit, while the platform's
    /// Frame evicts Enabled pages beyond its CacheSize; it also has no forward stack or GoForward.
    /// </summary>
    public class Frame : ContentControl
    {
        private readonly List<PageStackEntry> _backStack = new List<PageStackEntry>();
        private readonly Dictionary<Type, Page> _cache = new Dictionary<Type, Page>();
        private object _currentParameter;

        public event NavigatedEventHandler Navigated;

        public IList<PageStackEntry> BackStack
        {
            get { return this._backStack; }
        }

        public int BackStackDepth
        {
            get { return this._backStack.Count; }
        }

        public bool CanGoBack
        {
            get { return this._backStack.Count > 0; }
        }

        public Type CurrentSourcePageType { get; private set; }

        public bool Navigate(Type sourcePageType)
        {
            return this.Navigate(sourcePageType, null);
        }

        public bool Navigate(Type sourcePageType, object parameter)
        {
            if (sourcePageType == null)
                throw new ArgumentNullException("sourcePageType");
            var page = this.GetPage(sourcePageType);
            if (this.CurrentSourcePageType != null)
                this._backStack.Add(new PageStackEntry(this.CurrentSourcePageType, this._currentParameter));
            this.Show(page, sourcePageType, parameter, NavigationMode.New);
            // Always true here, since this stub has no Navigating event or OnNavigatingFrom, so
            // nothing can cancel a navigation as it can on the platform.
            return true;
        }

        public void GoBack()
        {
            if (!this.CanGoBack)
                throw new InvalidOperationException("The back stack is empty.");
            var entry = this._backStack[this._backStack.Count - 1];
            this._backStack.RemoveAt(this._backStack.Count - 1);
            var page = this.GetPage(entry.SourcePageType);
            this.Show(page, entry.SourcePageType, entry.Parameter, NavigationMode.Back);
        }

        private Page GetPage(Type sourcePageType)
        {
            Page page;
            if (this._cache.TryGetValue(sourcePageType, out page))
                return page;
            try
            {
                page = (Page)Activator.CreateInstance(sourcePageType);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            return page;
        }

        private void Show(Page page, Type sourcePageType, object parameter, NavigationMode mode)
        {
            var old = this.Content as Page;
            var args = new NavigationEventArgs(page, parameter, sourcePageType, mode);
            this.CurrentSourcePageType = sourcePageType;
            this._currentParameter = parameter;
            this.Content = page;
            page.Frame = this;
            if (old != null)
            {
                if (this.IsLoaded)
                    old.RaiseUnloaded();
                old.NavigatedFrom(args);
                // The page decides on leaving whether it is kept for the next visit.
                if (old.NavigationCacheMode == NavigationCacheMode.Disabled)
                    this._cache.Remove(old.GetType());
                else
                    this._cache[old.GetType()] = old;
            }
            var handler = this.Navigated;
            if (handler != null)
                handler(this, args);
            page.NavigatedTo(args);
            if (page.NavigationCacheMode != NavigationCacheMode.Disabled)
                this._cache[sourcePageType] = page;
            if (this.IsLoaded)
                page.RaiseLoaded();
        }
    }
}
