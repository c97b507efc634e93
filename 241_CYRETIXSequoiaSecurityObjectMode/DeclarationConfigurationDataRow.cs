/*
 * Maps one row of a DeclarationConfigurationDataTable to typed properties: a Guid identifier, a
 * favourites flag, a nullable start date and a row version. Each getter first hands the read to
 * GetInterceptor together with a delegate to its private Impl reader, and reads the column itself
 * only when the interceptor reports that it supplied no value; setters do the same through
 * SetInterceptor. The Impl methods reach their columns through the virtual Column properties,
 * which go through TypedTable, so the row must belong to a DeclarationConfigurationDataTable.
 * Static EntityColumn fields describe the same four columns against the DeclarationConfiguration
 * type.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public abstract class DeclarationConfigurationDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Protected, so only a derived row type can be built, handing its DataRowBuilder to the
        /// base.
        /// </summary>
        protected DeclarationConfigurationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        [Advanced, BindingBrowsable(false)]
        public DeclarationConfigurationDataTable TypedTable
        {
            // The cast throws InvalidCastException if the row sits in a table of another type, and
            // every Column property below depends on it.
            get { return (DeclarationConfigurationDataTable)this.Table; }
        }

        /// <summary>
        /// Static, so callers can learn the table type without having a row instance.
        /// </summary>
        [Advanced]
        public static Type GetTableType()
        {
            return typeof (DeclarationConfigurationDataTable);
        }

        /// <summary>
        /// Virtual so a derived row type can supply its own filter text; this base type supplies
        /// none.
        /// </summary>
        [Advanced, BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        [Advanced, BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        /// <summary>
        /// Virtual so a derived row can point the ID at another column, since the Impl reader goes
        /// through this property rather than through the table directly.
        /// </summary>
        [Advanced, BindingBrowsable(false)]
        public virtual DataColumn DeclarationConfigurationIDColumn
        {
            get { return this.TypedTable.DeclarationConfigurationIDColumn; }
        }

        /// <summary>
        /// There is no setter, so this property cannot change the stored ID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationConfigurationID
        {
            get
            {
                Guid lInterceptedValue;
                // When the interceptor returns true, its out value is the result; the Impl
                // delegate is passed so that the interceptor can reach the stored value.
                if(this.GetInterceptor<Guid>( "DeclarationConfigurationID", new PropertyGetterCore<Guid>(GetDeclarationConfigurationIDImpl), out lInterceptedValue))
                    return lInterceptedValue;

                return this.GetDeclarationConfigurationIDImpl();
            }
        }

        private Guid GetDeclarationConfigurationIDImpl()
        {
            // The third argument is false, so the value is read as non-nullable and cast straight
            // to Guid.
            return (Guid)this.GetColumnValue(DeclarationConfigurationIDColumn, typeof(System.Guid), false);
        }

        [Advanced, BindingBrowsable(false)]
        public virtual DataColumn UseItemFavouritesColumn
        {
            get { return this.TypedTable.UseItemFavouritesColumn; }
        }

        [DBDataType(typeof(System.Boolean))]
        public virtual bool UseItemFavourites
        {
            get
            {
                Boolean lInterceptedValue;
                if (this.GetInterceptor<Boolean>("UseItemFavourites", new PropertyGetterCore<Boolean>(GetUseItemFavouritesImpl), out lInterceptedValue))
                    return lInterceptedValue;

                return this.GetUseItemFavouritesImpl();
            }
            set
            {
                // A true result means SetInterceptor handled the write, so the direct write is
                // skipped; false falls through to writing the column.
                if (!this.SetInterceptor<Boolean>("UseItemFavourites", value, new PropertySetterCore<Boolean>(SetUseItemFavouritesImpl)))
                    this.SetUseItemFavouritesImpl(value);
            }
        }

        private Boolean GetUseItemFavouritesImpl()
        {
            return (Boolean)this.GetColumnValue(UseItemFavouritesColumn, typeof(System.Boolean), false);
        }

        private void SetUseItemFavouritesImpl(Boolean value)
        {
            this.SetColumnValue(UseItemFavouritesColumn, value);
        }

        [Advanced, BindingBrowsable(false)]
        public virtual DataColumn CfspStartDateColumn
        {
            get { return this.TypedTable.CfspStartDateColumn; }
        }

        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> CfspStartDate
        {
            get
            {
                System.Nullable<System.DateTime> lInterceptedValue;
                if (this.GetInterceptor<System.Nullable<System.DateTime>>("CfspStartDate", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetCfspStartDateImpl), out lInterceptedValue))
                    return lInterceptedValue;

                return this.GetCfspStartDateImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.Nullable<System.DateTime>>("CfspStartDate", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetCfspStartDateImpl)))
                    this.SetCfspStartDateImpl(value);
            }
        }

        private System.Nullable<System.DateTime> GetCfspStartDateImpl()
        {
            // This is the only read here that passes true, matching the Nullable return type; the
            // type passed is DateTime, not its Nullable form.
            return (System.Nullable<System.DateTime>)this.GetColumnValue(CfspStartDateColumn, typeof(System.DateTime), true);
        }

        private void SetCfspStartDateImpl(System.Nullable<System.DateTime> value)
        {
            this.SetColumnValue(CfspStartDateColumn, value);
        }

        [Advanced, BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        {
            get { return this.TypedTable.RowVersionColumn; }
        }

        [DBDataType(typeof(System.Int32))]
        public virtual int RowVersion
        {
            get
            {
                Int32 lInterceptedValue;
                if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out lInterceptedValue))
                    return lInterceptedValue;

                return this.GetRowVersionImpl();
            }
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
                    this.SetRowVersionImpl(value);
            }
        }

        private Int32 GetRowVersionImpl()
        {
            return (Int32)this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }

        private void SetRowVersionImpl(Int32 value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }

        /// <summary>
        /// Of the three flags after the data type, the first is set only on CfspStartDate, the one
        /// column read as nullable, and the second only on the ID column.
        /// </summary>
        public static readonly EntityColumn DeclarationConfigurationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DeclarationConfiguration), "DeclarationConfigurationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn UseItemFavouritesEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DeclarationConfiguration), "UseItemFavourites", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CfspStartDateEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DeclarationConfiguration), "CfspStartDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.DeclarationConfiguration), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    }
}
