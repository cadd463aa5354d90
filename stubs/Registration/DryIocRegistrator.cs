/*
 * Stand-in for the IndustrialMathematics.ImplementationsOfRegistrationAbstractions.DryIoc package,
 * which is not served here: an IRegistrator that registers into a DryIoc container.
 */
using DryIoc;
using IndustrialMathematics.RegistrationAbstractions.Interfaces;

namespace IndustrialMathematics.ImplementationsOfRegistrationAbstractions.DryIoc.Services.Implementations
{
    public class DryIocRegistrator : IRegistrator
    {
        private readonly IContainer container;

        public DryIocRegistrator(IContainer container) => this.container = container;

        public void Register<TInterface, TImplementation>()
            where TImplementation : TInterface
            => container.Register<TInterface, TImplementation>();
    }
}
