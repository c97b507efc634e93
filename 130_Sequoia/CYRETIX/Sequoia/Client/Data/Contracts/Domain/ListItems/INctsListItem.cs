/*
 * Declares the shape of one Ncts list row: a movement identifier with its references, transport,
 * consignor and consignee, status, dispatch and destination countries, transit dates, guarantee
 * amount and audit fields, on top of what IRecordIdentifier requires. Every member is a plain
 * get-and-set property, so implementations only carry values and nothing here checks or links
 * them.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Ncts list, as the list service returns it.
    /// </summary>
    public interface INctsListItem : IRecordIdentifier
    {
        Guid MovementID { get; set; }

        string MovementReference { get; set; }

        string LocalReference { get; set; }

        string TransportIdentity { get; set; }

        string TransportCountryCode { get; set; }

        string TransportCountryName { get; set; }

        string TransportModeCode { get; set; }

        string TransportModeDescription { get; set; }

        string Consignor { get; set; }

        string Consignee { get; set; }

        /// <summary>
        /// StatusID, StatusDateTime and the other nullable members may be absent on a row, while
        /// value-type members such as MovementID, MovementType and CreatedOn always hold a value,
        /// their default when unset.
        /// </summary>
        Guid? StatusID { get; set; }

        string Status { get; set; }

        DateTime? StatusDateTime { get; set; }

        string DispatchCountryCode { get; set; }

        string DispatchCountryName { get; set; }

        string DestinationCountryCode { get; set; }

        string DestinationCountryName { get; set; }

        /// <summary>
        /// MovementType is a plain int; this interface does not name what each number means.
        /// </summary>
        int MovementType { get; set; }

        DateTime? WriteOffDate { get; set; }

        DateTime? IntoTransitDate { get; set; }

        decimal? PotentialGuaranteeAmount { get; set; }

        bool IsDeleted { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
