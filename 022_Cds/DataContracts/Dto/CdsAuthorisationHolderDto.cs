/*
 * Authorisation holder entry made of code and identifier strings, plus an integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsAuthorisationHolderDto
    {
        public string Code { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
}
