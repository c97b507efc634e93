/*
 * Marks, an optional count and a package type for one item's packaging.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsPackage : ISequoiaEntity
    {
        string ShippingMarks { get; set; }

        int? NumberOfPackages { get; set; }

        string TypeOfPackages { get; set; }
    }
}
