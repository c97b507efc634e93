/*
 * One dimension line of a chargeable volume: piece count, length, width, height, gross weight, a
 * package kind lookup and marks. Its numbers are non-nullable and default to zero.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    /// <summary>
    /// Defines an entity representing a dimension for job chargeable.
    /// </summary>
    public interface IChargeableDimension : ISequoiaEntity
    {
        int NumberOfPieces { get; set; }
        decimal Length { get; set; }
        decimal Width { get; set; }
        decimal Height { get; set; }
        decimal GrossWeight { get; set; }
        IPackageKindLookup PackageKind { get; set; }
        string Marks { get; set; }
    }
}
