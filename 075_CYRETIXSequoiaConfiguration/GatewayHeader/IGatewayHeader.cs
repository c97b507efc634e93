/*
 * Internal contract whose only member sets up the gateway header node.
 */
namespace CYRETIX.Sequoia.Configuration.GatewayHeader
{
    internal interface IGatewayHeader
    {
        void SetupNode();
    }
}
