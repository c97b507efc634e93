/*
 * Describes one package line of a declaration item: a kind lookup, an optional count and marks.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsDeclarationPackage : INctsDeclarationPackage {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IPackageKindLookup PackageKind { get; set; }
        /// <summary>
        /// Nullable, so a missing count is null rather than 0.
        /// </summary>
        public int? NumberOfPackages { get; set; }
        public string Marks { get; set; }
    }
}
