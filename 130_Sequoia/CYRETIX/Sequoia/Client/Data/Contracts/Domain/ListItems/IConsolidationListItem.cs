/*
 * Declares one consolidation row as read-write properties over IRecordIdentifier. It carries the
 * consolidation's type, state, carrier, origin, destination, parties and master UCR, with each key
 * paired with the text shown for it.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Consolidation list, as the list service returns it.
    /// </summary>
    public interface IConsolidationListItem : IRecordIdentifier
    {
        Guid ConsolidationId { get; set; }

        Guid? ConsolidationTypeID { get; set; }

        string ConsolidationType { get; set; }

        string CategoryDescription { get; set; }

        string InternalReference { get; set; }

        string MasterDocument { get; set; }

        string HouseDocument { get; set; }

        Guid? AirCarrierID { get; set; }

        string AirCarrierCode { get; set; }

        string AirCarrierName { get; set; }

        string TransportIdentity { get; set; }

        string Vessel { get; set; }

        DateTime? DepartureDate { get; set; }

        string OriginUnLocationIataPortCode { get; set; }

        string OriginUnLocationName { get; set; }

        string OriginUnLocationCode { get; set; }

        Guid? OriginUnLocationID { get; set; }

        string DestinationUnLocationIataPortCode { get; set; }

        string DestinationUnLocationName { get; set; }

        string DestinationUnLocationCode { get; set; }

        /// <summary>
        /// Spelled DestinationUnLocationId, while the origin counterpart is OriginUnLocationID.
        /// Anything that refers to these members by name must match each spelling exactly.
        /// </summary>
        Guid? DestinationUnLocationId { get; set; }

        DateTime? CloseOutDateTime { get; set; }

        string ConsolidationStateDescription { get; set; }

        string ConsolidationReference { get; set; }

        string ConsignorName { get; set; }

        string ConsigneeName { get; set; }

        /// <summary>
        /// This is a Double, unlike the decimal weights on the inventory rows, so sums and
        /// comparisons follow floating-point rounding.
        /// </summary>
        Double? MaximumGrossWeight { get; set; }

        string MasterUCr { get; set; }

        DateTime? MasterUcrCloseDateTime { get; set; }

        string ConsolidationTypeDescription { get; set; }

        string OceanCarrierName { get; set; }

        Guid? ConsolidationStateID { get; set; }

        DateTime? ConsolidationStateDateTime { get; set; }

        bool IsDeleted { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
