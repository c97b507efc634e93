/*
 * Lists the ways a document page can show documents: none, large icons or details.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
    public enum DocumentDisplayMode
    {
        None,
        LargeIcons,
        Details
    }
}
