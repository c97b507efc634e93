/*
 * Carries no data; it is the context type that
 * AgentInventoryFilterContextProvider.AppliesToContext accepts.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public class AgentInventoryListProviderArgs
    {
    }
}
