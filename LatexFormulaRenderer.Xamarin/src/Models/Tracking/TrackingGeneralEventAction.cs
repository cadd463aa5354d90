/*
 * The single action for general tracking events, which records navigation to a page.
 */
namespace LatexFormulaRenderer.Xamarin.Models.Tracking
{
	public enum TrackingGeneralEventAction
	{
		NavigationToPage,
	}
}
