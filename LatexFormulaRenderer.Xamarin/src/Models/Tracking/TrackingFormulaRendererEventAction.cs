/*
 * Trackable actions for the formula renderer, covering rendering and clearing a formula.
 */
namespace LatexFormulaRenderer.Xamarin.Models.Tracking
{
	public enum TrackingFormulaRendererEventAction
	{
		FormulaRendered,
		FormulaCleared,
	}
}
