/*
 * Holds a single container number as a child record with its own Id and Parent, and no logic.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsContainer : INctsContainer {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string ContainerNumber { get; set; }
    }
}
