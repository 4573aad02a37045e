// Stand-in for the Windows Runtime XAML framework: brushes, image sources, transforms and geometries
// (Windows.UI.Xaml.Media). They hold their values; nothing is drawn. Not the phone's code.
using System;
using Windows.Foundation;

namespace Windows.UI.Xaml.Media
{
    public class Brush : DependencyObject
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Windows.UI.Color color)
        {
            this.Color = color;
        }

        public Windows.UI.Color Color { get; set; }
    }

    public class ImageSource : DependencyObject
    {
    }

    public class GeneralTransform : DependencyObject
    {
    }

    public class Transform : GeneralTransform
    {
    }

    public sealed class CompositeTransform : Transform
    {
        public double TranslateX { get; set; }
    }

    public class Geometry : DependencyObject
    {
    }

    public sealed class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
    }
}
