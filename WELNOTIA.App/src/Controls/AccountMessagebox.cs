/*
 * Builds and shows a modal error dialog whose text is "Error:", a numeric code, a space and the
 * exception message. An account exception keeps its own code, and any other exception is shown
 * with -500; the two-argument overload casts so the compiler picks between these. Its optional
 * commands navigate the window's root frame, either to a page type the caller chooses or, for
 * account code 1 with no link given, to the login page.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.Controls
{
    public static class AccountMessagebox
    {
        /// <summary>
        /// Async void, so the caller gets control back at the first await and cannot observe the
        /// dialog's outcome or any exception it raises.
        /// </summary>
        public static async void Show(string title, AccountException accountEx
            , string linkText, Type linkTargetType)
        {
            var md = new MessageDialog("Error:" + accountEx.ErrorCode + " " + accountEx.Message, title);
            // Code 1 with no link target is the only case that offers the re-login command, and
            // this branch adds no acknowledge command.
            if (accountEx.ErrorCode == 1
                && linkTargetType == null)
            {
                md.Commands.Add(new UICommand("重新登录", command =>
                    {
                        var frame = Window.Current.Content as Frame;
                        // Navigation happens only when the root frame already shows a page.
                        if (frame != null && frame.Content != null)
                            frame.Navigate(typeof(LoginRegPage));
                    }));
                //延迟2秒
                await Task.Delay(2000);
                await md.ShowAsync();
            }
            else
            {
                if (linkTargetType != null)
                    md.Commands.Add(new UICommand(linkText, new UICommandInvokedHandler(
                         command =>
                         {
                             if (linkTargetType != null)
                             {
                                 var frame = Window.Current.Content as Frame;
                                 if (frame != null)
                                     frame.Navigate(linkTargetType);
                             }
                         })));
                md.Commands.Add(new UICommand("朕知道了", command => { }));
                await md.ShowAsync();
            }
        }
        /// <summary>
        /// Dialog with no link command: an account error keeps its code (and code 1 gets the
        /// re-login command); any other exception shows -500.
        /// </summary>
        public static void Show(string title, Exception ex)
        {
            var accountEx = ex as AccountException;
            // The cast matters: with the static type Exception, the call would bind to the -500
            // overload even for an account error.
            if (accountEx != null)
                Show(title, accountEx, null, null);
            else
                Show(title, ex, null, null);
        }
        public static async void Show(string title, Exception ex
            , string linkText, Type linkTargetType)
        {
            var md = new MessageDialog("Error:" + -500 + " " + ex.Message, title);
            if (linkTargetType != null)
                md.Commands.Add(new UICommand(linkText, new UICommandInvokedHandler(
                     command =>
                     {
                         if (linkTargetType != null)
                         {
                             var frame = Window.Current.Content as Frame;
                             if (frame != null)
                                 frame.Navigate(linkTargetType);
                         }
                     })));
            md.Commands.Add(new UICommand("朕知道了", command => { }));
            await md.ShowAsync();
        }
    }
}
