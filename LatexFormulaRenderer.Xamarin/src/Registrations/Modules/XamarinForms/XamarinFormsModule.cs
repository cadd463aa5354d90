/*
 * Gathers the page, view model and service registrations of the Xamarin.Forms layer into one
 * module by passing each sub-module to RegistrationStaticHelper with the same registrator.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;
using IndustrialMathematics.RegistrationAbstractions.StaticHelpers;

namespace LatexFormulaRenderer.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// Module for registering services related to Xamarin.Forms layer.
    /// </summary>
    /// <seealso cref="IRegistrationModule"/>
    public class XamarinFormsModule : IRegistrationModule
    {
        /// <summary>
        /// Registers services.
        /// </summary>
        /// <param name="registrator">The registrator.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // AboutPage resolves its view model and tracker only when it is constructed, not at
            // registration, so pages can be registered before the view models and services they
            // use.
            RegistrationStaticHelper.RegisterModule<PagesModule>(registrator);
            RegistrationStaticHelper.RegisterModule<ViewModelsModule>(registrator);
            RegistrationStaticHelper.RegisterModule<ServicesModule>(registrator);
        }
    }
}
