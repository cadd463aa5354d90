/*
 * Gives the about page a version label built from Constants.Version and an advertisement flag. The
 * flag is read from the feature status provider, which is resolved through the service locator
 * when the instance is created.
 */
using System;
using CommonServiceLocator;
using LatexFormulaRenderer.Xamarin.Models;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using PropertyChanged;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Implementations
{
    [AddINotifyPropertyChangedInterface]
    public class AboutViewModel : IAboutViewModel
    {
        public AboutViewModel()
        {
        }

        public string AppVersionText => $"version {Constants.Version}";
        
        private readonly IFeatureStatusProvider featureStatusProvider
            = ServiceLocator.Current.GetInstance<IFeatureStatusProvider>();

        public bool IsAdvertisementEnabled => featureStatusProvider.IsAdvertisementEnabled;
    }
}
