/*
 * Code and description pair, plus an integer Order for its position in a list.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsAdditionalInformationDto
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }
} 
