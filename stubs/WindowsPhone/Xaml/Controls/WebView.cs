// Stand-in for the Windows Runtime XAML framework: the web browser element. Nothing is fetched or drawn: it keeps
// the address it was asked to show and its own back and forward history, and raises NavigationStarting before
// each navigation (a handler may cancel it). Not the phone's code.
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Web.Http;

namespace Windows.UI.Xaml.Controls
{
    /// <summary>
    /// WebView keeps the current entry plus back and forward stacks, and each move asks
    /// NavigationStarting first and leaves the history untouched if a handler cancels.
    /// </summary>
    public sealed class WebViewNavigationStartingEventArgs
    {
        internal WebViewNavigationStartingEventArgs(Uri uri)
        {
            this.Uri = uri;
        }

        public Uri Uri { get; private set; }

        public bool Cancel { get; set; }
    }

    public sealed class WebView : FrameworkElement
    {
        private readonly Stack<Entry> _back = new Stack<Entry>();
        private readonly Stack<Entry> _forward = new Stack<Entry>();
        private Entry _current;

        public event TypedEventHandler<WebView, WebViewNavigationStartingEventArgs> NavigationStarting;

        public Uri Source
        {
            get { return this._current == null ? null : this._current.Uri; }
            set { this.Navigate(value); }
        }

        public bool CanGoBack
        {
            get { return this._back.Count > 0; }
        }

        public bool CanGoForward
        {
            get { return this._forward.Count > 0; }
        }

        public void Navigate(Uri source)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            this.Go(new Entry { Uri = source });
        }

        public void NavigateWithHttpRequestMessage(HttpRequestMessage requestMessage)
        {
            if (requestMessage == null)
                throw new ArgumentNullException("requestMessage");
            this.Go(new Entry { Uri = requestMessage.RequestUri });
        }

        public void Refresh()
        {
            if (this._current != null)
                this.Starting(this._current.Uri);
        }

        public void GoBack()
        {
            if (!this.CanGoBack || !this.Starting(this._back.Peek().Uri))
                return;
            this._forward.Push(this._current);
            this._current = this._back.Pop();
        }

        public void GoForward()
        {
            if (!this.CanGoForward || !this.Starting(this._forward.Peek().Uri))
                return;
            this._back.Push(this._current);
            this._current = this._forward.Pop();
        }

        private void Go(Entry entry)
        {
            if (!this.Starting(entry.Uri))
                return;
            if (this._current != null)
                this._back.Push(this._current);
            this._forward.Clear();
            this._current = entry;
        }

        /// <summary>
        /// Only NavigationStarting is raised in this stub, while the platform's WebView also raises
        /// NavigationCompleted, which never fires here.
        /// </summary>
        private bool Starting(Uri uri)
        {
            var args = new WebViewNavigationStartingEventArgs(uri);
            var handler = this.NavigationStarting;
            if (handler != null)
                handler(this, args);
            return !args.Cancel;
        }

        private sealed class Entry
        {
            public Uri Uri;
        }
    }
}
