/*
 * Stand-in for the PrideVan.Xamarin library, which is not served here: what every page offers.
 */
namespace PrideVan.Xamarin.Pages.Interfaces
{
    public interface IPage
    {
        object BindingContext { get; set; }
    }
}
