/*
 * Fixed app-wide values, and each property returns the same literal on every read.
 */
using PrideVan.Xamarin.Models;

namespace LatexFormulaRenderer.Xamarin.Models
{
	public static class Constants
	{
		public static string Version => "1.0.4";
		public static DistributionPlatform DistributionPlatform => DistributionPlatform.Msix;
	}
}
