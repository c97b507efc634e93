/*
 * Holds one seal number as a child record with its own Id and Parent, and no logic.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsSeal : INctsSeal {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string SealNumber { get; set; }
    }
}
