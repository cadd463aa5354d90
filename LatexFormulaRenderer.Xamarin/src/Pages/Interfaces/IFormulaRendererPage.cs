/*
 * The formula page, which the menu's Formula renderer entry shows.
 */
using PrideVan.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Pages.Interfaces
{
	public interface IFormulaRendererPage : IPage
	{
	}
}
