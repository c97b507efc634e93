/*
 * Routing country string, paired with an integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsDeclarationRoutingCountryDto
    {
        public string Country { get; set; }
        public int Order { get; set; }
    }
}
