/*
 * Stand-in for the IndustrialMathematics.RegistrationAbstractions package, which is not served
 * here: maps an interface to the type that implements it.
 */
namespace IndustrialMathematics.RegistrationAbstractions.Interfaces
{
    public interface IRegistrator
    {
        void Register<TInterface, TImplementation>()
            where TImplementation : TInterface;
    }
}
