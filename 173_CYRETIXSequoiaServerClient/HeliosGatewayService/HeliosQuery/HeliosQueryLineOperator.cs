/*
 * Holds the line operator as a plain OperatorType string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    public class HeliosQueryLineOperator
    {
        public string OperatorType { get; set; }
    }
}
