/*
 * Trackable actions for the text renderer, covering rendering and clearing text.
 */
namespace LatexFormulaRenderer.Xamarin.Models.Tracking
{
	public enum TrackingTextRendererEventAction
	{
		TextRendered,
		TextCleared,
	}
}
