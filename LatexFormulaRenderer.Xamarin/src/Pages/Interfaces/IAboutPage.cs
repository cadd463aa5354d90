/*
 * The about page, which the menu's About entry shows.
 */
using PrideVan.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Pages.Interfaces
{
	public interface IAboutPage : IPage
	{
	}
}
