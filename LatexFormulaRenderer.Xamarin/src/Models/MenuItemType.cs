/*
 * Values for the menu entries, which MenuPage passes to NavigateFromMenu when one is selected.
 */
namespace LatexFormulaRenderer.Xamarin.Models
{
	public enum MenuItemType
	{
		FormulaRenderer,
		About,
	}
}
