// Stand-in for the Windows Runtime: the Windows.UI.Color value the XAML type info names. Not the phone's code.
namespace Windows.UI
{
    public struct Color
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }
}
