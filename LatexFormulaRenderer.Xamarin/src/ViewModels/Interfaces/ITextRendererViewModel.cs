/*
 * Contract for a plain-text screen, like the formula one without font sizing: editable original
 * text, read-only displayed text, status flags, and Render and Clear as Tasks and commands.
 */
using System;
using System.Threading.Tasks;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Interfaces
{
    public interface ITextRendererViewModel
    {
        string OriginalText { get; set; }

        string TextViewText { get; }

        bool IsLoading { get; }

        bool IsContentVisible { get; }

        Task Render();

        System.Windows.Input.ICommand RenderCommand { get; }

        Task Clear();

        System.Windows.Input.ICommand ClearCommand { get; }

        bool IsAdvertisementEnabled { get; }

        void SubscribeToTextViewTextModified(Action<string> action);
    }
}
