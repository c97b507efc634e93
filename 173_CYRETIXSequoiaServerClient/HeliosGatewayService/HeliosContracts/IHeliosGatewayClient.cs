/*
 * Request bodies for the Helios gateway: one updates a declaration template's name, description
 * and declaration payload, and the other changes a movement's status using a numeric code, a
 * reason and the modifier's name.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateDeclarationTemplateRequest
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Ncts5DeclarationHeliosDto Declaration { get; set; }
    }
    public class UpdateCtcMovementStatusHeliosRequest
    {
        public string TraderReference { get; set; }
        /// <summary>
        /// The status is sent as an int, not as text.
        /// </summary>
        public int StatusCode { get; set; }
        public string Reason { get; set; }
        public string ModifiedBy { get; set; }
    }
}
