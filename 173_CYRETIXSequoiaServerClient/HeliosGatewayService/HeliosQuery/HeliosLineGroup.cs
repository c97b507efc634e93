/*
 * Pairs one HeliosQueryLine with a HeliosQueryGroupOperator, as an entry in a group's list.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    public class HeliosLineGroup
    {
        public HeliosQueryLine Query { get; set; }
        public HeliosQueryGroupOperator Operator { get; set; }
    }
}
