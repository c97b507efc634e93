/*
 * Describes one set of pieces with their measurements, gross weight, package kind and marks, as
 * auto-properties implementing IChargeableDimension. Nothing here computes a volume or a weight.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job
{
    public class ChargeableDimension : IChargeableDimension
    {
        public System.Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public int NumberOfPieces { get; set; }
        /// <summary>
        /// Length, Width and Height are decimals with no unit or range check, so zero or negative
        /// values are stored as given.
        /// </summary>
        public decimal Length { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal GrossWeight { get; set; }
        public IPackageKindLookup PackageKind { get; set; }
        public string Marks { get; set; }
    }
}
