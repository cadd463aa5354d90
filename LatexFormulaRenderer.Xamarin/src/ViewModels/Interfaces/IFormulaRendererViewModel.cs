/*
 * Contract for a formula screen: editable source text kept apart from the read-only text shown in
 * the math view, a settable font size with a flag saying whether it can shrink, and loading,
 * visibility and advertising flags. Each action is offered both as an awaitable Task and as an
 * ICommand for binding.
 */
using System;
using System.Threading.Tasks;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Interfaces
{
    public interface IFormulaRendererViewModel
    {
        string FormulaOriginalText { get; set; }

        string MathViewFormulaText { get; }

        float MathViewFontSize { get; set; }

        bool IsMathViewFontSizeDecreasable { get; }

        bool IsFormulaNonEmpty { get; }
        
        bool IsLoading { get; }

        bool IsContentVisible { get; }

        Task Render();

        System.Windows.Input.ICommand RenderCommand { get; }

        Task Clear();

        System.Windows.Input.ICommand ClearCommand { get; }

        Task IncreaseMathViewFont();

        System.Windows.Input.ICommand IncreaseMathViewFontCommand { get; }

        Task DecreaseMathViewFont();

        System.Windows.Input.ICommand DecreaseMathViewFontCommand { get; }

        /// <summary>
        /// Registers a callback that takes one string.
        /// </summary>
        void SubscribeToMathViewFormulaTextModified(Action<string> action);

        bool IsAdvertisementEnabled { get; }
    }
}
