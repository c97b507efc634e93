/*
 * Declares a freight status update that belongs to a parent record and carries air waybill,
 * origin, destination and message content text.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IFreightStatusUpdateData
    {
        Guid FreightStatusUpdateId { get; set; }

        /// <summary>
        /// The parent is a Guid whose kind is named by the ParentEntityType string, so one type can
        /// attach to several parent kinds.
        /// </summary>
        Guid ParentId { get; set; }

        string ParentEntityType { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        string Origin { get; set; }

        string Destination { get; set; }

        string MessageContent { get; set; }

        /// <summary>
        /// The message identifier is an int, separate from the Guid key.
        /// </summary>
        int MessageId { get; set; }
    }
}
