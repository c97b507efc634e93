/*
 * Abstract base for consolidation category rows. It gives typed access to four columns, static
 * column descriptors, and static lookups of five fixed category records by primary key. Every
 * property getter first asks GetInterceptor. If that returns true, its out value is the result;
 * otherwise the value is read from the column. Setters write the column directly only when
 * SetInterceptor returns false. Each column property reaches its DataColumn through TypedTable,
 * and the table caches those columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public abstract class ConsolidationCategoryDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
    {
        protected ConsolidationCategoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new ConsolidationCategoryDataTable TypedTable => (ConsolidationCategoryDataTable)base.Table;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
        {
            return typeof(ConsolidationCategoryDataTable);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause => "";

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct => false;

        public static ConsolidationCategory Master()
        {
            return Master(PersistenceManager.DefaultManager);
        }

        public static ConsolidationCategory Master(PersistenceManager pManager)
        {
            // Builds a PrimaryKey for ConsolidationCategory from a fixed key string and casts
            // whatever GetEntity returns. A null result passes through as null, and an entity of
            // another type throws InvalidCastException.
            return (ConsolidationCategory)pManager.GetEntity(
                new PrimaryKey(typeof(ConsolidationCategory), "8c19f218-db44-463b-acea-838844f24ebf", true));
        }

        public static ConsolidationCategory MasterAirWaybill()
        {
            return MasterAirWaybill(PersistenceManager.DefaultManager);
        }

        public static ConsolidationCategory MasterAirWaybill(PersistenceManager pManager)
        {
            // Same lookup pattern as Master, with this category's own fixed key.
            return (ConsolidationCategory)pManager.GetEntity(
                new PrimaryKey(typeof(ConsolidationCategory), "4e8161c7-b2a6-4819-a8db-9e4b00e13cdd", true));
        }

        public static ConsolidationCategory ColoadMasterHouseAirWaybill()
        {
            return ColoadMasterHouseAirWaybill(PersistenceManager.DefaultManager);
        }

        public static ConsolidationCategory ColoadMasterHouseAirWaybill(PersistenceManager pManager)
        {
            // Same lookup pattern as Master, with this category's own fixed key.
            return (ConsolidationCategory)pManager.GetEntity(
                new PrimaryKey(typeof(ConsolidationCategory), "ece39476-4d89-4a98-a838-9e4b00e15030", true));
        }

        public static ConsolidationCategory MasterBillOfLading()
        {
            return MasterBillOfLading(PersistenceManager.DefaultManager);
        }

        public static ConsolidationCategory MasterBillOfLading(PersistenceManager pManager)
        {
            // Same lookup pattern as Master, with this category's own fixed key.
            return (ConsolidationCategory)pManager.GetEntity(
                new PrimaryKey(typeof(ConsolidationCategory), "437c0d09-71e7-4f4c-ae1e-9e4b00e162e9", true));
        }

        public static ConsolidationCategory ColoadMasterHouseBillOfLading()
        {
            return ColoadMasterHouseBillOfLading(PersistenceManager.DefaultManager);
        }

        public static ConsolidationCategory ColoadMasterHouseBillOfLading(PersistenceManager pManager)
        {
            // Same lookup pattern as Master, with this category's own fixed key.
            return (ConsolidationCategory)pManager.GetEntity(
                new PrimaryKey(typeof(ConsolidationCategory), "2032544b-057a-44c2-abc9-9e4b00e172f1", true));
        }

        /// <summary>
        /// Static descriptors, built once per type, one for each column mapped in
        /// ConsolidationCategoryDataTable, and their names match those mappings. The ID descriptor
        /// differs from the other three only in its fifth argument.
        /// </summary>
        public static readonly EntityColumn ConsolidationCategoryIDEntityColumn =  new EntityColumn(typeof(ConsolidationCategory), "ConsolidationCategoryID", typeof (Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DescriptionEntityColumn =  new EntityColumn(typeof(ConsolidationCategory), "Description", typeof (String), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsAirEntityColumn =  new EntityColumn(typeof(ConsolidationCategory), "IsAir", typeof (Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsOceanEntityColumn =  new EntityColumn(typeof(ConsolidationCategory), "IsOcean", typeof (Boolean), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ConsolidationCategoryIDColumn => TypedTable.ConsolidationCategoryIDColumn;

        [DBDataType(typeof(Guid))]
        public virtual Guid ConsolidationCategoryID => GetInterceptor<Guid>("ConsolidationCategoryID",
            GetConsolidationCategoryIDImpl, out Guid _Result) ? _Result : GetConsolidationCategoryIDImpl();

        private Guid GetConsolidationCategoryIDImpl()
        {
            // The unboxing cast throws if GetColumnValue returns null or a value that is not a
            // Guid.
            return (Guid)GetColumnValue(ConsolidationCategoryIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn => TypedTable.DescriptionColumn;

        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Description
        {
            get
            {
                // When GetInterceptor returns false, its out value is ignored and the column is
                // read instead.
                return GetInterceptor<string>("Description", GetDescriptionImpl, out string _Result) ? _Result : GetDescriptionImpl();
            }
            set
            {
                // When SetInterceptor returns true, this line writes nothing itself. Only a false
                // result sends the value straight to the column.
                if (!SetInterceptor("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
            }
        }

        private string GetDescriptionImpl()
        {
            // A reference cast, so a null from GetColumnValue comes back as null rather than
            // throwing.
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(string value)
        {
            SetColumnValue(DescriptionColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsAirColumn => TypedTable.IsAirColumn;

        [DBDataType(typeof(bool))]
        public virtual bool IsAir
        {
            get
            {
                // Same interceptor-then-column order as Description.
                return GetInterceptor<bool>("IsAir", GetIsAirImpl, out bool _Result) ? _Result : GetIsAirImpl();
            }
            set
            {
                if (!SetInterceptor("IsAir", value, SetIsAirImpl)) SetIsAirImpl(value);
            }
        }

        private bool GetIsAirImpl()
        {
            // Unboxing to bool throws if the column read returns null.
            return (bool)GetColumnValue(IsAirColumn, typeof(bool), false);
        }

        private void SetIsAirImpl(bool value)
        {
            SetColumnValue(IsAirColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsOceanColumn => TypedTable.IsOceanColumn;

        [DBDataType(typeof(bool))]
        public virtual bool IsOcean
        {
            get
            {
                // Same interceptor-then-column order as Description.
                return GetInterceptor<bool>("IsOcean", GetIsOceanImpl, out bool _Result) ? _Result : GetIsOceanImpl();
            }
            set
            {
                if (!SetInterceptor("IsOcean", value, SetIsOceanImpl)) SetIsOceanImpl(value);
            }
        }

        private bool GetIsOceanImpl()
        {
            // Unboxing to bool throws if the column read returns null.
            return (bool)GetColumnValue(IsOceanColumn, typeof(bool), false);
        }

        private void SetIsOceanImpl(bool value)
        {
            SetColumnValue(IsOceanColumn, value);
        }
    }
}
