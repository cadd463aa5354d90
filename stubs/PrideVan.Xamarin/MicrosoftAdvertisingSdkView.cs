/*
 * Stand-in for the PrideVan.Xamarin Microsoft Advertising banner, which is not served here: ad
 * services are not rebuilt, so this plain view holds its ids and shows no ad.
 */
using Xamarin.Forms;

namespace PrideVan.Xamarin.Views.Implementations.Advertisement
{
    public class MicrosoftAdvertisingSdkView : View
    {
        public static readonly BindableProperty ApplicationIdProperty
            = BindableProperty.Create(nameof(ApplicationId), typeof(string), typeof(MicrosoftAdvertisingSdkView));

        public static readonly BindableProperty AdUnitIdProperty
            = BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(MicrosoftAdvertisingSdkView));

        public string ApplicationId
        {
            get => (string)GetValue(ApplicationIdProperty);
            set => SetValue(ApplicationIdProperty, value);
        }

        public string AdUnitId
        {
            get => (string)GetValue(AdUnitIdProperty);
            set => SetValue(AdUnitIdProperty, value);
        }
    }
}
