/*
 * Escapes text for use in a URI.
 */
namespace CYRETIX.Common.UriWrapper
{
    public interface IUriWrapper
    {
        string EscapeDataString(string stringToEscape);
    }
}
