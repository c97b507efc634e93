/*
 * Holds a raw status message. Its first five string properties match the freight status update,
 * and it adds text content and an integer message id.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IFreightStatusUpdateMessage : ISequoiaEntity, IUniqueIdentifier
    {
        string ParentEntityType { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string Origin { get; set; }

        string Destination { get; set; }

        string MessageContent { get; set; }

        int MessageId { get; set; }
    }
}
