/*
 * Stand-in for the CSharpMath.Forms TextView, which is not served here: a Xamarin.Forms view
 * holding LaTeX text. Drawing is not rebuilt, so a repaint only invalidates the view's measure.
 */
using Xamarin.Forms;

namespace CSharpMath.Forms
{
    public class TextView : View
    {
        public static readonly BindableProperty LaTeXProperty
            = BindableProperty.Create(nameof(LaTeX), typeof(string), typeof(TextView));

        public string LaTeX
        {
            get => (string)GetValue(LaTeXProperty);
            set => SetValue(LaTeXProperty, value);
        }

        public void InvalidateSurface() => InvalidateMeasure();
    }
}
