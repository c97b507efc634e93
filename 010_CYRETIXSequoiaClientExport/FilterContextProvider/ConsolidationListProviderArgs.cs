/*
 * Empty marker type; its type alone marks a context the consolidation filter applies to.
 */
namespace CYRETIX.Sequoia.Client.Export.FilterContextProvider
{
    public class ConsolidationListProviderArgs
    {     
    }
}
