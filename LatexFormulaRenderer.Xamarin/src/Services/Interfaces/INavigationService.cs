/*
 * An asynchronous navigation contract whose methods each return a Task to await and take either a
 * plain page or a NavigationPage.
 */
using System.Threading.Tasks;

using Xamarin.Forms;

namespace LatexFormulaRenderer.Xamarin.Services.Interfaces
{
	public interface INavigationService
	{
		Task NavigateToPage(Page page);
		Task NavigateToNavigationPage(NavigationPage navigationPage);
		Task NavigateToMenuItemPage(NavigationPage navigationPage);
	}
}
