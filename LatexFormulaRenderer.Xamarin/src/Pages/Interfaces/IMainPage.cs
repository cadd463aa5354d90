/*
 * The root page, which App resolves as MainPage; its menu goes on the master side.
 */
using PrideVan.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Pages.Interfaces
{
	public interface IMainPage : IPage
	{
	}
}
