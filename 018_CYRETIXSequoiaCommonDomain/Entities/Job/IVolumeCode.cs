/*
 * Describes a volume unit code with a text description and a decimal ConversionFactor.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IVolumeCode : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Description { get; set; }

        decimal ConversionFactor { get; set; }
    }
}
