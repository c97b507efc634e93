/*
 * Holds a guarantee entry with its type, an alternative reference string and a list of guarantee
 * references that starts null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5GuaranteesHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string GuaranteeType { get; set; }
        public string OtherGuaranteeReference { get; set; }
        public List<Ncts5GuaranteeReferenceHeliosDto> GuaranteeReferences { get; set; }
    }
}
