using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace WELNOTIA.App.Common
{
    /// <summary>
    /// Page state handed to LoadState: the navigation parameter, and the state saved when the page
    /// was last left at this depth of the back stack (null on a new navigation).
    /// </summary>
    public class LoadStateEventArgs : EventArgs
    {
        public object NavigationParameter { get; private set; }

        public Dictionary<string, object> PageState { get; private set; }

        public LoadStateEventArgs(object navigationParameter, Dictionary<string, object> pageState)
        {
            this.NavigationParameter = navigationParameter;
            this.PageState = pageState;
        }
    }

    /// <summary>
    /// Empty page state for SaveState to fill; it is handed back to LoadState on return.
    /// </summary>
    public class SaveStateEventArgs : EventArgs
    {
        public Dictionary<string, object> PageState { get; private set; }

        public SaveStateEventArgs(Dictionary<string, object> pageState)
        {
            this.PageState = pageState;
        }
    }

    public delegate void LoadStateEventHandler(object sender, LoadStateEventArgs e);

    public delegate void SaveStateEventHandler(object sender, SaveStateEventArgs e);

    /// <summary>
    /// Navigation support for a page: raises LoadState/SaveState around its navigations and, while
    /// the page is shown, answers the hardware back button with GoBackCommand (by default back in
    /// the page's Frame when it can go back).
    /// </summary>
    public class NavigationHelper
    {
        // Saved page states per Frame, keyed by the page's depth in the back stack.
        private static readonly ConditionalWeakTable<Frame, Dictionary<string, Dictionary<string, object>>> _frameStates
            = new ConditionalWeakTable<Frame, Dictionary<string, Dictionary<string, object>>>();

        private readonly Page _page;
        private string _pageKey;
        private RelayCommand _goBackCommand;

        public event LoadStateEventHandler LoadState;

        public event SaveStateEventHandler SaveState;

        public NavigationHelper(Page page)
        {
            this._page = page;
        }

        public RelayCommand GoBackCommand
        {
            get
            {
                if (_goBackCommand == null)
                {
                    _goBackCommand = new RelayCommand(() => this.GoBack(), () => this.CanGoBack());
                }
                return _goBackCommand;
            }
            set { _goBackCommand = value; }
        }

        public virtual bool CanGoBack()
        {
            return this._page.Frame != null && this._page.Frame.CanGoBack;
        }

        public virtual void GoBack()
        {
            if (this.CanGoBack())
                this._page.Frame.GoBack();
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
            // Removed first so a page that arrives twice still answers a press only once.
            HardwareButtons.BackPressed -= HardwareButtons_BackPressed;
            HardwareButtons.BackPressed += HardwareButtons_BackPressed;

            var frameState = _frameStates.GetOrCreateValue(this._page.Frame);
            this._pageKey = "Page-" + this._page.Frame.BackStackDepth;
            if (e.NavigationMode == NavigationMode.New)
            {
                // A new page at this depth replaces whatever was saved at this depth or deeper.
                var nextPageIndex = this._page.Frame.BackStackDepth;
                while (frameState.Remove("Page-" + nextPageIndex))
                {
                    nextPageIndex++;
                }
                if (this.LoadState != null)
                {
                    this.LoadState(this, new LoadStateEventArgs(e.Parameter, null));
                }
            }
            else
            {
                Dictionary<string, object> pageState;
                frameState.TryGetValue(this._pageKey, out pageState);
                if (this.LoadState != null)
                {
                    this.LoadState(this, new LoadStateEventArgs(e.Parameter, pageState));
                }
            }
        }

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
            HardwareButtons.BackPressed -= HardwareButtons_BackPressed;

            var frameState = _frameStates.GetOrCreateValue(this._page.Frame);
            var pageState = new Dictionary<string, object>();
            if (this.SaveState != null)
            {
                this.SaveState(this, new SaveStateEventArgs(pageState));
            }
            frameState[this._pageKey] = pageState;
        }

        /// <summary>
        /// The press is marked handled only when GoBackCommand can run; an unhandled press leaves
        /// the app.
        /// </summary>
        private void HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            if (this.GoBackCommand.CanExecute(null))
            {
                e.Handled = true;
                this.GoBackCommand.Execute(null);
            }
        }
    }
}
