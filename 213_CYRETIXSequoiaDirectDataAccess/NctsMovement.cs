/*
 * Collects column values for one [Ncts].[NctsMovement] row through chained setters that each pass
 * a column name and value to the base Add and return the same row. Overloads that take a related
 * account row or a status or fallback enum turn it into a Guid key first. The primary key and the
 * context are handed to the base class, which uses the table and key names set here.
 */
using System;
using System.Data.Common;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary>
    /// Represents a row in the [Ncts].[NctsMovement] table.
    /// </summary>
    /// <remarks>Primary Key = NctsMovementID</remarks>
    internal class NctsMovementDirectDataRow : DirectDataRow, INctsMovementDirectDataRow
    {
        /// <summary>
        /// Table and key column names are set after the base constructor runs, so the base
        /// constructor cannot rely on them.
        /// </summary>
        public NctsMovementDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "NctsMovementID"; 
            TableName = "[Ncts].[NctsMovement]";
        }

        /// <summary>
        /// Writes the key column like any other column; the key given to the constructor is passed
        /// separately to the base class.
        /// </summary>
        public INctsMovementDirectDataRow NctsMovementID(Guid value)
        {
            Add("NctsMovementID", value);
            return this;
        }

        /// <summary>
        /// Nullable parameters let a caller pass null for the column value.
        /// </summary>
        public INctsMovementDirectDataRow DispatchCountryID(Guid? value)
        {
            Add("DispatchCountryID", value);
            return this;
        }

        public INctsMovementDirectDataRow DestinationCountryID(Guid? value)
        {
            Add("DestinationCountryID", value);
            return this;
        }

        public INctsMovementDirectDataRow ConsignorID(Guid? value)
        {
            Add("ConsignorID", value);
            return this;
        }

        /// <summary>
        /// Uses the PrimaryKey of the given account row, so a movement can point at an account row
        /// built in the same context.
        /// </summary>
        public INctsMovementDirectDataRow ConsignorID(IAccountDirectDataRow value)
        {
            return ConsignorID(value.PrimaryKey);
        }

        public INctsMovementDirectDataRow ConsigneeID(Guid? value)
        {
            Add("ConsigneeID", value);
            return this;
        }

        /// <summary>
        /// Same as the consignor overload: the account row's PrimaryKey becomes the stored value.
        /// </summary>
        public INctsMovementDirectDataRow ConsigneeID(IAccountDirectDataRow value)
        {
            return ConsigneeID(value.PrimaryKey);
        }

        public INctsMovementDirectDataRow TransportModeID(Guid? value)
        {
            Add("TransportModeID", value);
            return this;
        }

        public INctsMovementDirectDataRow TransportCountryID(Guid? value)
        {
            Add("TransportCountryID", value);
            return this;
        }

        public INctsMovementDirectDataRow NctsStatusID(Guid? value)
        {
            Add("NctsStatusID", value);
            return this;
        }

        /// <summary>
        /// The enum value is mapped to its Guid through PrimaryKeyAttribute and then stored like
        /// any other Guid.
        /// </summary>
        public INctsMovementDirectDataRow NctsStatusID(NctsStatusEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<NctsStatusEnum>(value);
            return NctsStatusID(id);
        }

        public INctsMovementDirectDataRow FallbackID(Guid? value)
        {
            Add("FallbackID", value);
            return this;
        }

        /// <summary>
        /// Maps the fallback enum to its Guid key through PrimaryKeyAttribute, then delegates to
        /// the Guid overload.
        /// </summary>
        public INctsMovementDirectDataRow FallbackID(NctsFallBackEnum value)
        {
            Guid id = PrimaryKeyAttribute.GetPrimaryKey<NctsFallBackEnum>(value);
            return FallbackID(id);
        }

        public INctsMovementDirectDataRow LocalReference(String value)
        {
            Add("LocalReference", value);
            return this;
        }

        public INctsMovementDirectDataRow MovementReference(String value)
        {
            Add("MovementReference", value);
            return this;
        }

        public INctsMovementDirectDataRow TransportIdentity(String value)
        {
            Add("TransportIdentity", value);
            return this;
        }

        public INctsMovementDirectDataRow StatusDateTime(DateTime? value)
        {
            Add("StatusDateTime", value);
            return this;
        }

        public INctsMovementDirectDataRow FallbackDateTime(DateTime? value)
        {
            Add("FallbackDateTime", value);
            return this;
        }

        public INctsMovementDirectDataRow WriteOffDate(DateTime? value)
        {
            Add("WriteOffDate", value);
            return this;
        }

        public INctsMovementDirectDataRow GoodsReleaseDate(DateTime? value)
        {
            Add("GoodsReleaseDate", value);
            return this;
        }

        /// <summary>
        /// Takes a non-nullable Boolean, so this column cannot be set to null through this row.
        /// </summary>
        public INctsMovementDirectDataRow IsDeleted(Boolean value)
        {
            Add("IsDeleted", value);
            return this;
        }

        /// <summary>
        /// CreatedBy and CreatedOn take non-nullable values, unlike the Modified columns below.
        /// </summary>
        public INctsMovementDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        public INctsMovementDirectDataRow CreatedOn(DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        public INctsMovementDirectDataRow ModifiedBy(Guid? value)
        {
            Add("ModifiedBy", value);
            return this;
        }

        public INctsMovementDirectDataRow ModifiedOn(DateTime? value)
        {
            Add("ModifiedOn", value);
            return this;
        }
    }
}
