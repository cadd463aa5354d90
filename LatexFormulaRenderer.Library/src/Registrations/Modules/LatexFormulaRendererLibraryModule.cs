/*
 * Supplies a registration module for the library through the shared registration abstraction.
 */
using IndustrialMathematics.RegistrationAbstractions.Interfaces;

namespace LatexFormulaRenderer.Library.Registrations.Modules
{
    public class LatexFormulaRendererLibraryModule : IRegistrationModule
    {
        /// <summary>
        /// The empty body means calling this leaves the registrator unchanged.
        /// </summary>
        public void RegisterServices(IRegistrator registrator)
        {
        }
    }
}
