/*
 * Advertising and tracking are both enabled for every distribution platform except FDroid, and
 * both are decided from Constants.DistributionPlatform.
 */
using LatexFormulaRenderer.Xamarin.Models;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.Models;

namespace LatexFormulaRenderer.Xamarin.Services.Implementations
{
    public class FeatureStatusProvider : IFeatureStatusProvider
    {
        public bool IsAdvertisementEnabled => Constants.DistributionPlatform != DistributionPlatform.FDroid;
        public bool IsTrackingEnabled => Constants.DistributionPlatform != DistributionPlatform.FDroid;
    }
}
