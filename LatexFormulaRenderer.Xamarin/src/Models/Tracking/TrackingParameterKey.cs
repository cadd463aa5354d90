/*
 * Keys for extra tracking parameters, namely the category and the distribution platform.
 */
namespace LatexFormulaRenderer.Xamarin.Models.Tracking
{
	public enum TrackingParameterKey
	{
		Category,
		DistributionPlatform,
	}
}
