/*
 * Declares chainable setters for a removal row, each returning IRemovalDirectDataRow. The row
 * hangs off a declaration and holds onward carriage and transhipment details.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface IRemovalDirectDataRow : IDirectDataRow
    {
        IRemovalDirectDataRow RemovalID(Guid value);
        IRemovalDirectDataRow TranshipmentValueCurrencyID(Guid? value);
        IRemovalDirectDataRow InterAirportDestinationShedID(Guid? value);
        IRemovalDirectDataRow DeclarationID(Guid value);
        /// <summary>
        /// Besides RemovalID, DeclarationID is the only non-nullable key, and it may be given as a
        /// declaration row instead.
        /// </summary>
        IRemovalDirectDataRow DeclarationID(IDeclarationDirectDataRow value);
        IRemovalDirectDataRow OnwardCarrierID(Guid? value);
        IRemovalDirectDataRow DestinationLocationID(Guid? value);
        IRemovalDirectDataRow TranshipmentShipmentPortID(Guid? value);
        IRemovalDirectDataRow TranshipmentDestinationCountryID(Guid? value);
        /// <summary>
        /// The onward air waybill is set as two strings, a prefix and a master.
        /// </summary>
        IRemovalDirectDataRow OnwardAirWaybillPrefix(String value);
        IRemovalDirectDataRow OnwardAirWaybillMaster(String value);
        IRemovalDirectDataRow AgentsReference(String value);
        /// <summary>
        /// LicenceRestriction is a nullable Boolean, so null can be passed as well as true and
        /// false.
        /// </summary>
        IRemovalDirectDataRow LicenceRestriction(Boolean? value);
        IRemovalDirectDataRow TranshipmentShipmentPortCode(String value);
        /// <summary>
        /// TranshipmentValue is a nullable Decimal paired with TranshipmentValueCurrencyID. The
        /// port is held both as a key and as the string TranshipmentShipmentPortCode.
        /// </summary>
        IRemovalDirectDataRow TranshipmentValue(Decimal? value);
        IRemovalDirectDataRow CreatedOn(DateTime value);
        IRemovalDirectDataRow CreatedBy(Guid value);
        IRemovalDirectDataRow ModifiedOn(DateTime? value);
        IRemovalDirectDataRow ModifiedBy(Guid? value);
    }
}
