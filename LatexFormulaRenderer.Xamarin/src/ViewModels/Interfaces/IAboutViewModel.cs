/*
 * Read-only contract for the about screen: version text and an advertising flag.
 */
namespace LatexFormulaRenderer.Xamarin.ViewModels.Interfaces
{
    public interface IAboutViewModel
    {
        string AppVersionText { get; }

        bool IsAdvertisementEnabled { get; }
    }
}
