/*
 * The text renderer page, shown through INavigationService outside the menu.
 */
using PrideVan.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Pages.Interfaces
{
	public interface ITextRendererPage : IPage
	{
	}
}
