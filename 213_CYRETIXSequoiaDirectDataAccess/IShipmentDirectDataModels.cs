/*
 * Declares chainable setters for a shipment row, each returning IShipmentDirectDataRow. Related
 * records can be given as nullable Guids or, for consolidation and accounts, as row interfaces.
 * The type, category and state keys are non-nullable.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IShipmentDirectDataRow : IDirectDataRow
    {
        IShipmentDirectDataRow ShipmentID(Guid value);
        IShipmentDirectDataRow ShipmentTypeID(Guid value);
        IShipmentDirectDataRow ShipmentCategoryID(Guid value);
        IShipmentDirectDataRow ShipmentStateID(Guid value);
        /// <summary>
        /// The state can be given as a ShipmentStateEnum, and its companion ShipmentStateDateTime
        /// takes a non-nullable DateTime.
        /// </summary>
        IShipmentDirectDataRow ShipmentStateID(ShipmentStateEnum value);
        IShipmentDirectDataRow ConsolidationID(Guid? value);
        /// <summary>
        /// ConsolidationID accepts null or a consolidation row.
        /// </summary>
        IShipmentDirectDataRow ConsolidationID(IConsolidationDirectDataRow value);
        IShipmentDirectDataRow OriginUnLocationID(Guid? value);
        IShipmentDirectDataRow DestinationUnLocationID(Guid? value);
        IShipmentDirectDataRow ConsignorAccountID(Guid? value);
        IShipmentDirectDataRow ConsignorAccountID(IAccountDirectDataRow value);
        IShipmentDirectDataRow ConsigneeAccountID(Guid? value);
        IShipmentDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value);
        /// <summary>
        /// Air and ocean carriers are separate nullable keys.
        /// </summary>
        IShipmentDirectDataRow AirCarrierID(Guid? value);
        IShipmentDirectDataRow OceanCarrierID(Guid? value);
        /// <summary>
        /// The Delivery setters group the onward delivery leg: destination, transport country, mode
        /// and shed keys, plus DeliveryTransportIdentity and DeliveryDestinationDate further down.
        /// </summary>
        IShipmentDirectDataRow DeliveryDestinationUnLocationID(Guid? value);
        IShipmentDirectDataRow DeliveryTransportCountryID(Guid? value);
        IShipmentDirectDataRow DeliveryTransportModeID(Guid? value);
        IShipmentDirectDataRow DeliveryDestinationShedID(Guid? value);
        IShipmentDirectDataRow ShipmentReference(String value);
        IShipmentDirectDataRow FlightNumber(String value);
        IShipmentDirectDataRow ShipmentDate(DateTime? value);
        IShipmentDirectDataRow Packages(Int32? value);
        IShipmentDirectDataRow GrossWeight(Double? value);
        IShipmentDirectDataRow GoodsDescription(String value);
        /// <summary>
        /// Master, House and MasterUcr are plain strings. MasterUcrCloseDateTime is a nullable
        /// DateTime set on its own.
        /// </summary>
        IShipmentDirectDataRow Master(String value);
        IShipmentDirectDataRow House(String value);
        IShipmentDirectDataRow MasterUcr(String value);
        IShipmentDirectDataRow MasterUcrCloseDateTime(DateTime? value);
        IShipmentDirectDataRow Voyage(String value);
        IShipmentDirectDataRow Vessel(String value);
        IShipmentDirectDataRow ShipmentStateDateTime(DateTime value);
        IShipmentDirectDataRow DeliveryTransportIdentity(String value);
        IShipmentDirectDataRow DeliveryDestinationDate(DateTime? value);
        IShipmentDirectDataRow IsPendingDisassociation(Boolean value);
        /// <summary>
        /// HasCloseMucrBeenSent and CanCloseMucrBeSent are two independent non-nullable Booleans,
        /// each passed by the caller.
        /// </summary>
        IShipmentDirectDataRow HasCloseMucrBeenSent(Boolean value);
        IShipmentDirectDataRow CanCloseMucrBeSent(Boolean value);
        /// <summary>
        /// FhlStatus is a nullable Int32 rather than an enum. It goes with FhlStatusDateTime and
        /// with FhlStatusExplanation, which is declared after the audit setters.
        /// </summary>
        IShipmentDirectDataRow FhlStatus(Int32? value);
        IShipmentDirectDataRow FhlStatusDateTime(DateTime? value);
        IShipmentDirectDataRow IsDeleted(Boolean value);
        IShipmentDirectDataRow CreatedBy(Guid value);
        IShipmentDirectDataRow CreatedOn(DateTime value);
        IShipmentDirectDataRow ModifiedBy(Guid value);
        IShipmentDirectDataRow ModifiedOn(DateTime value);
        IShipmentDirectDataRow FhlStatusExplanation(String value);
    }
}
