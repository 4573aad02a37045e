/*
 * Drives a pressed look for its content by switching between the "PointerDown" and "Normal" visual
 * states defined in its style. Release, exit and loss of capture all return to "Normal".
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;

namespace WELNOTIA.App.Controls
{
    /// <summary>
    /// 一个创建列表项目指针按下效果
    /// </summary>
    public sealed class TiltEffectContainer : ContentControl
    {
        public TiltEffectContainer()
        {
            this.DefaultStyleKey = typeof(TiltEffectContainer);
        }
        protected override void OnPointerPressed(PointerRoutedEventArgs e)
        {
            // Capturing the pointer makes the release reach this control even if the pointer has
            // moved off it.
            base.CapturePointer(e.Pointer);
            VisualStateManager.GoToState(this, "PointerDown", true);
        }

        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
            base.ReleasePointerCapture(e.Pointer);
        }

        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
            base.OnPointerExited(e);
        }

        protected override void OnPointerCaptureLost(PointerRoutedEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
            base.OnPointerCaptureLost(e);
        }
    }
}
