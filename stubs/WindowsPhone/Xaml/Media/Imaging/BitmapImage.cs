// Stand-in for the Windows Runtime XAML framework: a bitmap picture given by its address
// (Windows.UI.Xaml.Media.Imaging). It keeps the address; nothing is downloaded or decoded. Not the phone's code.
using System;

namespace Windows.UI.Xaml.Media.Imaging
{
    public class BitmapSource : ImageSource
    {
    }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage(Uri uriSource)
        {
            this.UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}
