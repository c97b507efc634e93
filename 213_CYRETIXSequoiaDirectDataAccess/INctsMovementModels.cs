/*
 * Declares chainable setters for an NCTS movement row, each returning INctsMovementDirectDataRow.
 * Keys for countries, transport mode and parties are nullable Guids, and status and fallback also
 * have enum overloads.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface INctsMovementDirectDataRow : IDirectDataRow
    {
        INctsMovementDirectDataRow NctsMovementID(Guid value);
        INctsMovementDirectDataRow DispatchCountryID(Guid? value);
        INctsMovementDirectDataRow DestinationCountryID(Guid? value);
        INctsMovementDirectDataRow ConsignorID(Guid? value);
        /// <summary>
        /// Consignor and consignee accept either a nullable Guid or an IAccountDirectDataRow, the
        /// same account row type the job header and shipment setters take.
        /// </summary>
        INctsMovementDirectDataRow ConsignorID(IAccountDirectDataRow value);
        INctsMovementDirectDataRow ConsigneeID(Guid? value);
        INctsMovementDirectDataRow ConsigneeID(IAccountDirectDataRow value);
        INctsMovementDirectDataRow TransportModeID(Guid? value);
        INctsMovementDirectDataRow TransportCountryID(Guid? value);
        INctsMovementDirectDataRow NctsStatusID(Guid? value);
        INctsMovementDirectDataRow NctsStatusID(NctsStatusEnum value);
        INctsMovementDirectDataRow FallbackID(Guid? value);
        /// <summary>
        /// In NctsFallBackEnum, None is 0 with no PrimaryKey attribute, while Notinfallback, Manual
        /// and Electronic each carry a PrimaryKey Guid.
        /// </summary>
        INctsMovementDirectDataRow FallbackID(NctsFallBackEnum value);
        INctsMovementDirectDataRow LocalReference(String value);
        INctsMovementDirectDataRow MovementReference(String value);
        INctsMovementDirectDataRow TransportIdentity(String value);
        /// <summary>
        /// StatusDateTime and FallbackDateTime are nullable and are set separately from
        /// NctsStatusID and FallbackID.
        /// </summary>
        INctsMovementDirectDataRow StatusDateTime(DateTime? value);
        INctsMovementDirectDataRow FallbackDateTime(DateTime? value);
        INctsMovementDirectDataRow WriteOffDate(DateTime? value);
        INctsMovementDirectDataRow GoodsReleaseDate(DateTime? value);
        INctsMovementDirectDataRow IsDeleted(Boolean value);
        /// <summary>
        /// CreatedBy is required, but ModifiedBy and ModifiedOn take nullable values.
        /// </summary>
        INctsMovementDirectDataRow CreatedBy(Guid value);
        INctsMovementDirectDataRow CreatedOn(DateTime value);
        INctsMovementDirectDataRow ModifiedBy(Guid? value);
        INctsMovementDirectDataRow ModifiedOn(DateTime? value);
    }
}
