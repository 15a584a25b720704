// Stand-in for the MaterialSkin library: the colour scheme and the palette values it is built from.
using System.Drawing;

namespace MaterialSkin
{
    /// <summary>
    /// Colours of the Material palette, as 0xRRGGBB.
    /// </summary>
    public enum Primary
    {
        BlueGrey900 = 0x263238,
        BlueGrey800 = 0x37474F,
        BlueGrey500 = 0x607D8B
    }

    public enum Accent
    {
        LightBlue200 = 0x81D4FA
    }

    public enum TextShade
    {
        WHITE = 0xFFFFFF
    }

    public enum MouseState
    {
        HOVER,
        OUT
    }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, TextColor;

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = FromRgb((int)primary);
            TextColor = FromRgb((int)textShade);
        }

        private static Color FromRgb(int rgb)
        {
            return Color.FromArgb(255, Color.FromArgb(rgb));
        }
    }
}
