/*
 * Maps each page interface of the app to its Xamarin.Forms page type, so resolving a page
 * interface yields the matching page. XamarinFormsModule hands this module to
 * RegistrationStaticHelper.RegisterModule.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;
using LatexFormulaRenderer.Xamarin.Pages.Implementations;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// Module registering pages.
    /// </summary>
    /// <seealso cref="IRegistrationModule"/>
    public class PagesModule : IRegistrationModule
    {
        /// <summary>
        /// Registers services.
        /// </summary>
        /// <param name="registrator">The registrator.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // AboutPage pulls its view model and tracker from the service locator in its field
            // initializers, so those registrations must exist before an AboutPage is resolved.
            registrator.Register<IAboutPage, AboutPage>();
            registrator.Register<IMenuPage, MenuPage>();
            registrator.Register<IMainPage, MainPage>();
            registrator.Register<IFormulaRendererPage, FormulaRendererPage>();
            registrator.Register<ITextRendererPage, TextRendererPage>();
        }
    }
}
