/*
 * Contract for creating a navigation group from its text and returning it.
 */
namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface INavigationService
    {
        INavigationGroup AddGroup(string text);
    }
}
