/*
 * A FlipView whose Play loop advances the selected item every five seconds and wraps from the last
 * item back to the first. It skips a step while fewer than five seconds have passed since the last
 * recorded touch. Play and Stop share the _isPlay flag and the _cts cancellation source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace WELNOTIA.App.Controls
{
    public sealed class AutoPlayFlip : FlipView
    {
        #region private member
        /// <summary>
        /// Time of the last touch; Play only advances once more than five seconds have passed since
        /// it.
        /// </summary>
        private DateTime _touchTime;
        /// <summary>
        /// Set by Play and cleared by Stop, so only one loop runs at a time.
        /// </summary>
        private bool _isPlay;
        CancellationTokenSource _cts;

        #endregion

        #region private method

        private void AutoPlayFlip_Tapped(object sender, TappedRoutedEventArgs e)
        { 
           
        }

        /// <summary>
        /// Turns manipulation off only for middle items; with 4 items, index 1 or 2 sets None,
        /// while index 0 or 3 leaves the mode unchanged.
        /// </summary>
        private void AutoPlayFlip_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            if (SelectedIndex != 0)
            {
                if (SelectedIndex == Items.Count - 1)
                    return;
                ManipulationMode = ManipulationModes.None;
            }
        }


        private void AutoPlayFlip_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }


        private void AutoPlayFlip_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void AutoPlayFlip_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void AutoPlayFlip_ManipulationStarting(object sender, ManipulationStartingRoutedEventArgs e)
        {  
        }
        private async void Play()
        {
            
            // A loop is already running, so returning keeps a single loop advancing the selection.
            if (this._isPlay)
            { 
                return;
            }
            this._isPlay = true;

            while (this._isPlay)
            {
                try
                {
                    await Task.Delay(5000, _cts.Token);

                    if ((DateTime.Now - _touchTime).TotalSeconds > 5 && Items.Count > 0)
                    {
                        // Wraps around: with 3 items, index 2 goes to 0 and index 1 goes to 2.
                        if (SelectedIndex == Items.Count - 1)
                            SelectedIndex = 0;
                        else
                            SelectedIndex++; 
                    }
                } 
                catch (System.Exception)
                {
                    // Cancelling the token in Stop makes the pending delay throw, which ends the
                    // loop here.
                    break;
                }
            } 
        }

        private void Stop()
        { 
            this._isPlay = false;
            _cts.Cancel();
            // A cancelled source stays cancelled, so a new one is needed or the next Play's delay
            // would throw at once.
            _cts = new CancellationTokenSource();
        }

        #endregion

    }
}
