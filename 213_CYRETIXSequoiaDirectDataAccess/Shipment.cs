/*
 * Gathers column values for one [Shipment].[Shipment] row through chained setters. The constructor
 * passes the key and data context to DirectDataRow and names the table and its ShipmentID key
 * column. Every setter gives the inherited Add a literal column name plus its value and returns
 * the same row. Linked rows (the consolidation and the consignor and consignee accounts) and the
 * state enum have overloads that first reduce the argument to a Guid and then call the Guid
 * setter, so each column is written in one place. Nullable parameters let null reach Add; the
 * other parameters are plain value types and cannot be given null.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Shipment].[Shipment] table.
    /// </summary>
    /// <remarks>Primary Key = ShipmentID</remarks>
    internal class ShipmentDirectDataRow : DirectDataRow, IShipmentDirectDataRow
    {
        public ShipmentDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            // These are set after base(...) has run, so the base constructor does its work before
            // the table and key column names are assigned.
            PrimaryKeyName = "ShipmentID"; 
            TableName = "[Shipment].[Shipment]";
        }

        /// <summary>
        /// Writes ShipmentID as an ordinary column value through Add, separately from the primary
        /// key given to the constructor.
        /// </summary>
        public IShipmentDirectDataRow ShipmentID(Guid value)
        {
            Add("ShipmentID", value);
            return this;
        }

        public IShipmentDirectDataRow ShipmentTypeID(Guid value)
        {
            Add("ShipmentTypeID", value);
            return this;
        }

        public IShipmentDirectDataRow ShipmentCategoryID(Guid value)
        {
            Add("ShipmentCategoryID", value);
            return this;
        }

        public IShipmentDirectDataRow ShipmentStateID(Guid value)
        {
            Add("ShipmentStateID", value);
            return this;
        }
        
        /// <summary>
        /// Example path: a ShipmentStateEnum member is turned by PrimaryKeyAttribute into the Guid
        /// of its lookup row, that Guid goes to ShipmentStateID(Guid), and Add receives
        /// "ShipmentStateID" with it. ShipmentStateDateTime is a separate setter and is not touched
        /// here.
        /// </summary>
        public IShipmentDirectDataRow ShipmentStateID(ShipmentStateEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<ShipmentStateEnum>(value);
            return ShipmentStateID(id);
        }

        public IShipmentDirectDataRow ConsolidationID(Guid? value)
        {
            Add("ConsolidationID", value);
            return this;
        }

        /// <summary>
        /// Passing a consolidation row stores its PrimaryKey in ConsolidationID. A null row
        /// variable throws NullReferenceException on the PrimaryKey read, whereas the Guid?
        /// overload accepts null.
        /// </summary>
        public IShipmentDirectDataRow ConsolidationID(IConsolidationDirectDataRow value)
        {
            return ConsolidationID(value.PrimaryKey);
        }

        public IShipmentDirectDataRow OriginUnLocationID(Guid? value)
        {
            Add("OriginUnLocationID", value);
            return this;
        }

        public IShipmentDirectDataRow DestinationUnLocationID(Guid? value)
        {
            Add("DestinationUnLocationID", value);
            return this;
        }

        public IShipmentDirectDataRow ConsignorAccountID(Guid? value)
        {
            Add("ConsignorAccountID", value);
            return this;
        }

        /// <summary>
        /// Consignor and consignee take the same account row type, so the method called is the only
        /// thing that decides which column is filled.
        /// </summary>
        public IShipmentDirectDataRow ConsignorAccountID(IAccountDirectDataRow value)
        {
            return ConsignorAccountID(value.PrimaryKey);
        }

        public IShipmentDirectDataRow ConsigneeAccountID(Guid? value)
        {
            Add("ConsigneeAccountID", value);
            return this;
        }

        public IShipmentDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value)
        {
            return ConsigneeAccountID(value.PrimaryKey);
        }

        public IShipmentDirectDataRow AirCarrierID(Guid? value)
        {
            Add("AirCarrierID", value);
            return this;
        }

        public IShipmentDirectDataRow OceanCarrierID(Guid? value)
        {
            Add("OceanCarrierID", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryDestinationUnLocationID(Guid? value)
        {
            Add("DeliveryDestinationUnLocationID", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryTransportCountryID(Guid? value)
        {
            Add("DeliveryTransportCountryID", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryTransportModeID(Guid? value)
        {
            Add("DeliveryTransportModeID", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryDestinationShedID(Guid? value)
        {
            Add("DeliveryDestinationShedID", value);
            return this;
        }

        /// <summary>
        /// String setters pass the reference as given, including null or empty, with no trimming or
        /// length check in this class.
        /// </summary>
        public IShipmentDirectDataRow ShipmentReference(String value)
        {
            Add("ShipmentReference", value);
            return this;
        }

        public IShipmentDirectDataRow FlightNumber(String value)
        {
            Add("FlightNumber", value);
            return this;
        }

        public IShipmentDirectDataRow ShipmentDate(DateTime? value)
        {
            Add("ShipmentDate", value);
            return this;
        }

        public IShipmentDirectDataRow Packages(int? value)
        {
            Add("Packages", value);
            return this;
        }

        /// <summary>
        /// GrossWeight is a Double?, so the value reaches Add without any rounding or unit
        /// conversion in this class.
        /// </summary>
        public IShipmentDirectDataRow GrossWeight(Double? value)
        {
            Add("GrossWeight", value);
            return this;
        }

        public IShipmentDirectDataRow GoodsDescription(String value)
        {
            Add("GoodsDescription", value);
            return this;
        }

        public IShipmentDirectDataRow Master(String value)
        {
            Add("Master", value);
            return this;
        }

        public IShipmentDirectDataRow House(String value)
        {
            Add("House", value);
            return this;
        }

        public IShipmentDirectDataRow MasterUcr(String value)
        {
            Add("MasterUcr", value);
            return this;
        }

        /// <summary>
        /// MasterUcrCloseDateTime is separate from the HasCloseMucrBeenSent and CanCloseMucrBeSent
        /// flags below. None of these setters sets another, so the caller must keep them
        /// consistent.
        /// </summary>
        public IShipmentDirectDataRow MasterUcrCloseDateTime(DateTime? value)
        {
            Add("MasterUcrCloseDateTime", value);
            return this;
        }

        public IShipmentDirectDataRow Voyage(String value)
        {
            Add("Voyage", value);
            return this;
        }

        public IShipmentDirectDataRow Vessel(String value)
        {
            Add("Vessel", value);
            return this;
        }

        /// <summary>
        /// Unlike ShipmentDate and the delivery dates, ShipmentStateDateTime takes a non-nullable
        /// DateTime, so it cannot be cleared to null through this setter.
        /// </summary>
        public IShipmentDirectDataRow ShipmentStateDateTime(DateTime value)
        {
            Add("ShipmentStateDateTime", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryTransportIdentity(String value)
        {
            Add("DeliveryTransportIdentity", value);
            return this;
        }

        public IShipmentDirectDataRow DeliveryDestinationDate(DateTime? value)
        {
            Add("DeliveryDestinationDate", value);
            return this;
        }

        /// <summary>
        /// The Boolean flags take a plain bool, so each call writes true or false and never null.
        /// </summary>
        public IShipmentDirectDataRow IsPendingDisassociation(Boolean value)
        {
            Add("IsPendingDisassociation", value);
            return this;
        }

        public IShipmentDirectDataRow HasCloseMucrBeenSent(Boolean value)
        {
            Add("HasCloseMucrBeenSent", value);
            return this;
        }

        public IShipmentDirectDataRow CanCloseMucrBeSent(Boolean value)
        {
            Add("CanCloseMucrBeSent", value);
            return this;
        }

        /// <summary>
        /// FhlStatus is a raw int? with no enum overload, unlike ShipmentStateID. FhlStatusDateTime
        /// and FhlStatusExplanation are set by separate calls.
        /// </summary>
        public IShipmentDirectDataRow FhlStatus(int? value)
        {
            Add("FhlStatus", value);
            return this;
        }

        public IShipmentDirectDataRow FhlStatusDateTime(DateTime? value)
        {
            Add("FhlStatusDateTime", value);
            return this;
        }

        public IShipmentDirectDataRow IsDeleted(Boolean value)
        {
            Add("IsDeleted", value);
            return this;
        }

        public IShipmentDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        public IShipmentDirectDataRow CreatedOn(DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedBy and ModifiedOn take non-nullable values here, unlike the NctsDeclaration row,
        /// so these columns cannot be set to null through this class.
        /// </summary>
        public IShipmentDirectDataRow ModifiedBy(Guid value)
        {
            Add("ModifiedBy", value);
            return this;
        }

        public IShipmentDirectDataRow ModifiedOn(DateTime value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        public IShipmentDirectDataRow FhlStatusExplanation(String value)
        {
            Add("FhlStatusExplanation", value);
            return this;
        }
    }
}
