/*
 * Stand-in for the IndustrialMathematics.RegistrationAbstractions package, which is not served
 * here: a module that registers its services through a registrator.
 */
namespace IndustrialMathematics.RegistrationAbstractions.Interfaces
{
    public interface IRegistrationModule
    {
        void RegisterServices(IRegistrator registrator);
    }
}
