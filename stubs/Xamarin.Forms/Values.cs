// Stand-in for Xamarin.Forms (a UI framework): the values that the project's XAML gives to layout and colour.
using System;

namespace Xamarin.Forms
{
    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }
    }

    public struct Color
    {
        public Color(double r, double g, double b)
        {
            R = r;
            G = g;
            B = b;
        }

        public double R { get; }
        public double G { get; }
        public double B { get; }

        public static Color FromHex(string hex)
        {
            var rgb = Convert.ToUInt32(hex.TrimStart('#'), 16);
            // Unlike Xamarin.Forms, which also reads 3-, 4- and 8-digit forms with alpha, the stub
            // takes the low 24 bits as red, green and blue and keeps no alpha. For example,
            // #FF8000 gives 1, 128/255 and 0.
            return new Color((rgb >> 16 & 255) / 255.0, (rgb >> 8 & 255) / 255.0, (rgb & 255) / 255.0);
        }
    }

    public struct LayoutOptions
    {
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);

        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; }
        public bool Expands { get; }
    }

    public enum LayoutAlignment { Start, Center, End, Fill }

    public enum StackOrientation { Vertical, Horizontal }

    public enum TextAlignment { Start, Center, End }

    public enum Aspect { AspectFit, AspectFill, Fill }
}
