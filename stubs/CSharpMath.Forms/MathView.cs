/*
 * Stand-in for the CSharpMath.Forms MathView, which is not served here: a Xamarin.Forms view
 * holding a LaTeX formula and its font size. Parsing and measuring hand on to the served
 * CSharpMath.Avalonia MathPainter; drawing is not rebuilt, so a repaint only invalidates the
 * view's measure.
 */
using System.Drawing;
using CSharpMath.Avalonia;
using Xamarin.Forms;

namespace CSharpMath.Forms
{
    public class MathView : View
    {
        public static readonly BindableProperty LaTeXProperty
            = BindableProperty.Create(nameof(LaTeX), typeof(string), typeof(MathView));

        public static readonly BindableProperty FontSizeProperty
            = BindableProperty.Create(nameof(FontSize), typeof(float), typeof(MathView), 20f);

        private readonly MathPainter painter = new MathPainter();

        public string LaTeX
        {
            get => (string)GetValue(LaTeXProperty);
            set => SetValue(LaTeXProperty, value);
        }

        public float FontSize
        {
            get => (float)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>
        /// The size of the current formula at the current font size, or null without a formula.
        /// </summary>
        public new RectangleF? Measure
        {
            get
            {
                if (string.IsNullOrEmpty(LaTeX))
                    return null;

                painter.LaTeX = LaTeX;
                painter.FontSize = FontSize;
                return painter.Measure(Width > 0 ? (float)Width : float.PositiveInfinity);
            }
        }

        public void InvalidateSurface() => InvalidateMeasure();
    }
}
