/*
 * Stand-in for the PrideVan.Xamarin library, which is not served here: the stores the app ships to.
 */
namespace PrideVan.Xamarin.Models
{
    public enum DistributionPlatform
    {
        Msix,
        FDroid,
    }
}
