/*
 * A coded external reference for a movement: a code plus a reference string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class MovementExternalReference
    {
        public string Code { get; set; }

        public string Reference { get; set; }
    }
}
