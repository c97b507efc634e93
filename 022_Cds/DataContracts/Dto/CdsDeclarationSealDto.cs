/*
 * Seal identification number string, paired with an integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsDeclarationSealDto
    {
        public string IdentificationNumber { get; set; }
        public int Order { get; set; }
    }
}
