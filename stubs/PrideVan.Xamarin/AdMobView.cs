/*
 * Stand-in for the PrideVan.Xamarin AdMob banner, which is not served here: ad services are not
 * rebuilt, so this plain view holds its ad unit id and shows no ad.
 */
using Xamarin.Forms;

namespace PrideVan.Xamarin.Views.Implementations.Advertisement
{
    public class AdMobView : View
    {
        public static readonly BindableProperty AdUnitIdProperty
            = BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(AdMobView));

        public string AdUnitId
        {
            get => (string)GetValue(AdUnitIdProperty);
            set => SetValue(AdUnitIdProperty, value);
        }
    }
}
