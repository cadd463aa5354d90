/*
 * Read-only flags that tell whether advertising and usage tracking are switched on.
 */
using LatexFormulaRenderer.Xamarin.Models;

namespace LatexFormulaRenderer.Xamarin.Services.Interfaces
{
	public interface IFeatureStatusProvider
	{
		bool IsAdvertisementEnabled { get; }

		bool IsTrackingEnabled { get; }
	}
}
