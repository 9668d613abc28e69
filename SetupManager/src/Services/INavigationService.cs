/*
 * Navigate takes no arguments, so the implementing object alone decides the target.
 */
namespace SetupManager.Services
{
    public interface INavigationService
    {
        void Navigate();
    }
}
