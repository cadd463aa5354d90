/*
 * Categories for ITracker.TrackEvent, and both pages send PageView when they appear.
 */
namespace LatexFormulaRenderer.Xamarin.Models.Tracking
{
	public enum TrackingEventCategory
	{
		GeneralEvent,
		PageView,
		FormulaRendererEvent,
		TextRendererEvent,
	}
}
