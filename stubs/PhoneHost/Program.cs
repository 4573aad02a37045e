// Stand-in for the phone's part of a start: Application.Start, then OnLaunched (or OnActivated with a
// vod:// link), as the phone calls them. It prints what it sees (navigations; the stand-in's dialogs and
// toasts print themselves) and ends when the first page has loaded its data or the app exits. For the
// user, it taps each button named with --tap NAME once that button shows on the current page. Not the
// phone's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace PhoneHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Application.Start(p => new WELNOTIA.App.App());
            Application app = Application.Current;
            bool exited = false;
            app.Exited += (s, e) => exited = true;

            var taps = new List<string>();
            string link = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--tap" && i + 1 < args.Length)
                    taps.Add(args[++i]);
                else
                    link = args[i];
            }

            if (link != null)
                app.Activate(new ProtocolActivatedEventArgs(new Uri(link), ApplicationExecutionState.NotRunning));
            else
                app.Launch(new LaunchActivatedEventArgs(string.Empty, ApplicationExecutionState.NotRunning));

            var frame = (Frame)Window.Current.Content;
            Print(frame.Content);
            frame.Navigated += (s, e) => Print(e.Content);

            // The first page has loaded once the phone's start is over (no backup page), the page's
            // view model is not loading, and the saved account has been signed back in.
            DateTime deadline = DateTime.Now.AddSeconds(30);
            int quiet = 0;
            while (!exited && DateTime.Now < deadline && quiet < 5)
            {
                Thread.Sleep(200);
                object page = frame.Content;
                Tap(page as FrameworkElement, taps);
                bool busy = page == null || page is WELNOTIA.App.BackupFile || IsLoading((page as FrameworkElement).DataContext)
                    || WELNOTIA.Context.Current.IsAccountChanging;
                quiet = busy ? 0 : quiet + 1;
            }

            if (exited)
            {
                Console.WriteLine("app exited");
                return 0;
            }

            var account = WELNOTIA.Context.Current.CurrentAccount;
            Console.WriteLine("account: " + (account.IsOnline ? account.Username : "offline"));
            Describe(frame.Content);
            return quiet >= 5 ? 0 : 1;
        }

        private static void Tap(FrameworkElement page, List<string> taps)
        {
            foreach (string name in taps.ToArray())
            {
                var button = page == null ? null : page.FindName(name) as Button;
                if (button != null && button.Visibility == Visibility.Visible)
                {
                    Console.WriteLine("tap: " + name);
                    taps.Remove(name);
                    button.PerformClick();
                }
            }
        }

        private static void Print(object page)
        {
            if (page != null)
                Console.WriteLine("navigated: " + page.GetType().Name);
        }

        private static bool IsLoading(object viewModel)
        {
            PropertyInfo property = viewModel == null ? null : viewModel.GetType().GetProperty("IsLoading");
            return property != null && (bool)property.GetValue(viewModel);
        }

        /// <summary>
        /// What the page shows: the item count of each list its view model holds, and its text.
        /// </summary>
        private static void Describe(object page)
        {
            object viewModel = (page as FrameworkElement).DataContext;
            Console.WriteLine("page: " + page.GetType().Name + (viewModel == null ? string.Empty : " (" + viewModel.GetType().Name + ")"));
            if (viewModel == null)
                return;
            foreach (PropertyInfo property in viewModel.GetType().GetProperties())
            {
                object value = property.GetIndexParameters().Length == 0 ? property.GetValue(viewModel) : null;
                if (value is ICollection collection)
                    Console.WriteLine("  " + property.Name + ": " + collection.Count);
                else if (value is string text && text.Length > 0)
                    Console.WriteLine("  " + property.Name + ": " + text);
            }
        }
    }
}
