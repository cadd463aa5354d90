/*
 * Root registration module: it registers the library module first and then the Xamarin.Forms
 * module, both with the same registrator. App therefore gets every registration through this one
 * module.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;
using IndustrialMathematics.RegistrationAbstractions.StaticHelpers;
using LatexFormulaRenderer.Library.Registrations.Modules;
using LatexFormulaRenderer.Xamarin.Registrations.Modules.XamarinForms;

namespace LatexFormulaRenderer.Xamarin.Registrations.Modules
{
    public class LatexFormulaRendererXamarinModule : IRegistrationModule
    {
        public void RegisterServices(IRegistrator registrator)
        {
            RegistrationStaticHelper.RegisterModule<LatexFormulaRendererLibraryModule>(registrator);
            RegistrationStaticHelper.RegisterModule<XamarinFormsModule>(registrator);
        }
    }
}
