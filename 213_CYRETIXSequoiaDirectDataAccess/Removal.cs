/*
 * Collects column values for one [Declaration].[Removal] row through chained setters. Each setter
 * passes a column name and value to the base Add and returns the same row, so calls can be strung
 * together. The DeclarationID overload that takes a declaration row stores that row's PrimaryKey.
 * The key and context go to the base class, which uses the table and key names set in the
 * constructor.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Declaration].[Removal] table.
    /// </summary>
    /// <remarks>Primary Key = RemovalID</remarks>
    internal class RemovalDirectDataRow : DirectDataRow, IRemovalDirectDataRow
    {
        public RemovalDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            // Set after the base constructor, so the base class reads these names later rather
            // than during construction.
            PrimaryKeyName = "RemovalID"; 
            TableName = "[Declaration].[Removal]";
        }

        /// <summary>
        /// Stores the key as an ordinary column value, separate from the key given to the
        /// constructor.
        /// </summary>
        public IRemovalDirectDataRow RemovalID(Guid value)
        {
            Add("RemovalID", value);
            return this;
        }

        public IRemovalDirectDataRow TranshipmentValueCurrencyID(Guid? value)
        {
            Add("TranshipmentValueCurrencyID", value);
            return this;
        }

        public IRemovalDirectDataRow InterAirportDestinationShedID(Guid? value)
        {
            Add("InterAirportDestinationShedID", value);
            return this;
        }

        /// <summary>
        /// DeclarationID takes a non-nullable Guid, so a removal row is always tied to a
        /// declaration when this column is set.
        /// </summary>
        public IRemovalDirectDataRow DeclarationID(Guid value)
        {
            Add("DeclarationID", value);
            return this;
        }

        /// <summary>
        /// Lets a caller link to a declaration row built in the same context by taking its
        /// PrimaryKey.
        /// </summary>
        public IRemovalDirectDataRow DeclarationID(IDeclarationDirectDataRow value)
        {
            return DeclarationID(value.PrimaryKey);
        }

        public IRemovalDirectDataRow OnwardCarrierID(Guid? value)
        {
            Add("OnwardCarrierID", value);
            return this;
        }

        public IRemovalDirectDataRow DestinationLocationID(Guid? value)
        {
            Add("DestinationLocationID", value);
            return this;
        }

        public IRemovalDirectDataRow TranshipmentShipmentPortID(Guid? value)
        {
            Add("TranshipmentShipmentPortID", value);
            return this;
        }

        public IRemovalDirectDataRow TranshipmentDestinationCountryID(Guid? value)
        {
            Add("TranshipmentDestinationCountryID", value);
            return this;
        }

        public IRemovalDirectDataRow OnwardAirWaybillPrefix(String value)
        {
            Add("OnwardAirWaybillPrefix", value);
            return this;
        }

        public IRemovalDirectDataRow OnwardAirWaybillMaster(String value)
        {
            Add("OnwardAirWaybillMaster", value);
            return this;
        }

        public IRemovalDirectDataRow AgentsReference(String value)
        {
            Add("AgentsReference", value);
            return this;
        }

        /// <summary>
        /// Nullable Boolean, so null can be stored as well as true or false.
        /// </summary>
        public IRemovalDirectDataRow LicenceRestriction(Boolean? value)
        {
            Add("LicenceRestriction", value);
            return this;
        }

        public IRemovalDirectDataRow TranshipmentShipmentPortCode(String value)
        {
            Add("TranshipmentShipmentPortCode", value);
            return this;
        }

        /// <summary>
        /// Nullable Decimal; any rounding to the column's precision is left to the database.
        /// </summary>
        public IRemovalDirectDataRow TranshipmentValue(Decimal? value)
        {
            Add("TranshipmentValue", value);
            return this;
        }

        /// <summary>
        /// CreatedOn and CreatedBy are non-nullable here, while ModifiedOn and ModifiedBy accept
        /// null.
        /// </summary>
        public IRemovalDirectDataRow CreatedOn(DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        public IRemovalDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        public IRemovalDirectDataRow ModifiedOn(DateTime? value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        public IRemovalDirectDataRow ModifiedBy(Guid? value)
        {
            Add("ModifiedBy", value);
            return this;
        }
    }
}
