using Coding4Fun.Toolkit.Controls;
using Windows.UI;
using Windows.UI.Xaml.Controls;

namespace WELNOTIA.App.Controls
{
    /// <summary>
    /// Shows short toast messages through the Coding4Fun ToastPrompt.
    /// </summary>
    public static class ToastFlyout
    { 
        private static Flyout _toastFlyout;
        /// <summary>
        /// A new ToastPrompt is created on every call, so rapid calls each show their own toast.
        /// </summary>
        public static void ShowToastFlyout(string title, string content)
        {
            ToastPrompt toast = new ToastPrompt();
            toast.Message = content;
            toast.Title = title;
            toast.Show();
        }

        /// <summary>
        /// The frame is not needed to place a toast; the call is the same as without it.
        /// </summary>
        public static void ShowToastFlyout(Frame frame, string title, string content)
        {
            ShowToastFlyout(title, content);
        }

        private static TextBlock _titleTextBlock = null;

        private static TextBlock _contentTextBlock = null;
    }
}
