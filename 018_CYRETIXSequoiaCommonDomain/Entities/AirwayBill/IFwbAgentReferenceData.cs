/*
 * Declares an entity holding only an agent's file reference string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAgentReferenceData : ISequoiaEntity, IUniqueIdentifier
    {
        string FileReference { get; set; }
    }
}
