/*
 * Holds the group operator as a free-form OperatorType string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    public class HeliosQueryGroupOperator
    {
        public string OperatorType { get; set; }
    }
}
