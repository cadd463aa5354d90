/*
 * Maps the tracking, feature status and navigation service interfaces to their implementations for
 * the container.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Implementations;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// Module registering services.
    /// </summary>
    /// <seealso cref="IRegistrationModule"/>
    public class ServicesModule : IRegistrationModule
    {
        /// <summary>
        /// Registers services.
        /// </summary>
        /// <param name="registrator">The registrator.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // AboutPage takes ITracker from the service locator when it is constructed, so this
            // mapping must be in place before any AboutPage is created.
            registrator.Register<ITracker, Tracker>();
            registrator.Register<IFeatureStatusProvider, FeatureStatusProvider>();
            registrator.Register<INavigationService, NavigationService>();
        }
    }
}
