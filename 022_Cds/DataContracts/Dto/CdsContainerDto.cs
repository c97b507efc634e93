/*
 * Container number string, paired with an integer Order.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    public class CdsContainerDto
    {
        public string Number { get; set; }
        public int Order { get; set; }
    }
}
