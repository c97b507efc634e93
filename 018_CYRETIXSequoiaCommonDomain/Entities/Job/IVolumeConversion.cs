/*
 * Describes a conversion entry that holds only a whole-number Amount.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Job
{
    public interface IVolumeConversion : ISequoiaEntity, IUniqueIdentifier
    {
        int Amount { get; set; }
    }
}
