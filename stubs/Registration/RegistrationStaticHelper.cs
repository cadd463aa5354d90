/*
 * Stand-in for the IndustrialMathematics.RegistrationAbstractions package, which is not served
 * here: creates a module and lets it register its services.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;

namespace IndustrialMathematics.RegistrationAbstractions.StaticHelpers
{
    public static class RegistrationStaticHelper
    {
        public static void RegisterModule<TModule>(IRegistrator registrator)
            where TModule : IRegistrationModule, new()
            => new TModule().RegisterServices(registrator);
    }
}
