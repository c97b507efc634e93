/*
 * Holds the root prefix and segment separator used for resource URIs.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    internal class ResourceServiceConstants
    {
        internal const char UriSeperator = '/';

        internal const string RootUri = "res://";
    }
}
