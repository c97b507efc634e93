/*
 * Declares an entity holding only an agent participant identifier string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbAgentDetails : ISequoiaEntity, IUniqueIdentifier
    {
        string ParticipantIdentifier { get; set; }
    }
}
