/*
 * Single commodity additional code string, paired with an integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsCommodityAdditionalCodeDto
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }
}
