/*
 * Maps the view model interfaces for the about, menu, formula and text screens to their
 * implementations.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Implementations;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;

namespace LatexFormulaRenderer.Xamarin.Registrations.Modules.XamarinForms
{
    /// <summary>
    /// Module registering view model.
    /// </summary>
    /// <seealso cref="IRegistrationModule"/>
    public class ViewModelsModule : IRegistrationModule
    {
        /// <summary>
        /// Registers services.
        /// </summary>
        /// <param name="registrator">The registrator.</param>
        public void RegisterServices(IRegistrator registrator)
        {
            // AboutPage fetches IAboutViewModel through the service locator and makes it its
            // binding context, so the about screen's AppVersionText and IsAdvertisementEnabled
            // bindings read from the type registered here.
            registrator.Register<IAboutViewModel, AboutViewModel>();
            registrator.Register<IMenuViewModel, MenuViewModel>();
            registrator.Register<IFormulaRendererViewModel, FormulaRendererViewModel>();
            registrator.Register<ITextRendererViewModel, TextRendererViewModel>();
        }
    }
}
