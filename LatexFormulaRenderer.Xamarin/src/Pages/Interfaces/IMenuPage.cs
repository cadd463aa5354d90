/*
 * The menu page, whose BindingContext is the menu view model MainPage reads.
 */
using PrideVan.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Pages.Interfaces
{
	public interface IMenuPage : IPage
	{
	}
}
