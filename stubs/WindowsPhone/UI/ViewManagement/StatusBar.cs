// Stand-in for the Windows Phone runtime: the system status bar of the current view. It only remembers whether
// it is shown. Not the phone's code.
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
        private static readonly StatusBar Current = new StatusBar();

        private StatusBar()
        {
            this.IsVisible = true;
        }

        /// <summary>Stand-in: whether the bar is shown (ShowAsync/HideAsync).</summary>
        internal bool IsVisible { get; private set; }

        public static StatusBar GetForCurrentView()
        {
            return Current;
        }

        public IAsyncAction ShowAsync()
        {
            this.IsVisible = true;
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncAction HideAsync()
        {
            this.IsVisible = false;
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
