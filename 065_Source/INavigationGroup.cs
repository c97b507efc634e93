/*
 * Contract for a named navigation group that holds a collection of links.
 */
namespace CYRETIX.Sequoia.Toolbox.Api
{
    public interface INavigationGroup
    {
        string Text { get; set; }

        INavigationLinkCollection Links { get; }
    }
}
