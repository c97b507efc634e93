/*
 * Marker type: a context of this type makes ErtsFilterContextProvider's filter apply.
 */
namespace CYRETIX.Sequoia.Client.Erts.FilterContextProvider
{
    public class ErtsListProviderArgs
    {
    }
}
