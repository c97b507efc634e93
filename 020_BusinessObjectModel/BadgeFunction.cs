/*
 * Defines the typed row and table for a BadgeFunction record, which links one Badge to one
 * BadgeFunctions parent by Guid keys. BadgeFunctionDataTable creates BadgeFunction rows, caches
 * its three DataColumn lookups on first use, and maps them one-to-one onto the BadgeFunction
 * source table under owner System. BadgeFunctionDataRow exposes the key columns and the two parent
 * relations as properties. Each property first offers the call to GetInterceptor or SetInterceptor
 * and runs its private Impl method only when the interceptor does not handle it. The relation
 * setters write the foreign-key column and then raise PropertyChanged for the relation name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Concrete row type that the table creates; all column and relation logic is inherited from
    /// BadgeFunctionDataRow.
    /// </summary>
    [Serializable]
    public sealed class BadgeFunction : BadgeFunctionDataRow
    {
        /// <summary>
        /// Chains to the builder constructor with a null DataRowBuilder, so what a null builder
        /// means is decided by the base row class.
        /// </summary>
        private BadgeFunction()
            : this((DataRowBuilder)null)
        {

        }

        public BadgeFunction(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {

        }
    }

    /// <summary>
    /// Typed table for BadgeFunction rows; the row's column properties read these column properties
    /// through TypedTable.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class BadgeFunctionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Cached column lookups, each null until the matching property is first read.
        /// </summary>
        private DataColumn mBadgeFunctionIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mBadgeFunctionsIDColumn;	

        public BadgeFunctionDataTable() {}
        protected BadgeFunctionDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {}

        /// <summary>
        /// Rows built by this table are created as BadgeFunction, the same type GetRowType reports
        /// and the type the TypedTable cast relies on.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new BadgeFunction(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(BadgeFunction);
        }

        public override String DataSourceKeyName
        {
            get {return "default";}
        }

        /// <summary>
        /// The first read looks the column up by name and stores it in the field, and later reads
        /// return the cached column. If GetColumn returns null, the field stays null and the lookup
        /// is repeated on the next read.
        /// </summary>
        public DataColumn BadgeFunctionIDColumn
        {
            get
            {
                if (mBadgeFunctionIDColumn != null) return mBadgeFunctionIDColumn;
                mBadgeFunctionIDColumn = GetColumn("BadgeFunctionID", true);
                return mBadgeFunctionIDColumn;
            }
        }

        public DataColumn BadgeIDColumn
        {
            get
            {
                if (mBadgeIDColumn != null) return mBadgeIDColumn;
                mBadgeIDColumn = GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }

        public DataColumn BadgeFunctionsIDColumn
        {
            get
            {
                if (mBadgeFunctionsIDColumn != null) return mBadgeFunctionsIDColumn;
                mBadgeFunctionsIDColumn = GetColumn("BadgeFunctionsID", true);
                return mBadgeFunctionsIDColumn;
            }
        }

        /// <summary>
        /// Builds the mapping to the BadgeFunction source table owned by System. Existing column
        /// mappings are cleared first, so only the three listed pairs remain, and each dataset
        /// column keeps its source column's name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "System";
            mapping.SourceTableName = "BadgeFunction";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            var map = mapping.TableMapping.ColumnMappings;
            map.Clear();
            map.Add("BadgeFunctionID", "BadgeFunctionID");
            map.Add("BadgeID", "BadgeID");
            map.Add("BadgeFunctionsID", "BadgeFunctionsID");
            return mapping;
        }
        
        /// <summary>
        /// Only defers to the base implementation.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Runs the base setup first, then sets each caption to the column's own name; reading the
        /// column properties here also fills their caches.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            BadgeFunctionIDColumn.Caption = "BadgeFunctionID";
            BadgeIDColumn.Caption = "BadgeID";
            BadgeFunctionsIDColumn.Caption = "BadgeFunctionsID";
        }
    }

    /// <summary>
    /// Row behaviour for BadgeFunction: typed access to the three Guid columns and to the Badge and
    /// BadgeFunctions parents, plus static EntityColumn descriptors of the same columns.
    /// </summary>
    [Serializable]
    public abstract class BadgeFunctionDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        protected BadgeFunctionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// Casts the owning DataTable. A row whose Table is another table type makes this cast
        /// throw InvalidCastException, and a null Table gives null.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BadgeFunctionDataTable TypedTable
        {
            get
            {
                return (BadgeFunctionDataTable)Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(BadgeFunctionDataTable);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause
        {
            get { return "";}
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct
        {
            get { return false;}
        }

        /// <summary>
        /// Parent Badge, reached through the Badge_BadgeFunction relation. The getter returns the
        /// interceptor's result when GetInterceptor reports that it handled the read, and otherwise
        /// queries the parent itself. The setter likewise skips SetBadgeImpl when SetInterceptor
        /// reports that the write was handled.
        /// </summary>
        [RelationProperty("Badge_BadgeFunction", QueryDirection.ParentQuery)]
        public virtual Badge Badge
        {
            get
            {
                Badge result;
                if (GetInterceptor<Badge>("Badge", GetBadgeImpl, out result)) return result;
                return GetBadgeImpl();
            }
            set
            {
                if (SetInterceptor<Badge>("Badge", value, SetBadgeImpl)) return;
                SetBadgeImpl(value);
            }
        }

        /// <summary>
        /// Resolves the parent through the relation using the persistence manager's default query
        /// strategy, not one chosen by the caller.
        /// </summary>
        private Badge GetBadgeImpl()
        {
            return GetParent<Badge>(EntityRelations.Badge_BadgeFunction, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Assigning null clears BadgeID; otherwise BadgeID is set from the given Badge, with the
        /// parent's BadgeIDColumn passed as the source column. PropertyChanged for "Badge" is
        /// raised in both cases, after the column write.
        /// </summary>
        private void SetBadgeImpl(Badge value)
        {
            if (value == null) 
                SetNull(BadgeIDColumn);
            else
                SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
        }

        /// <summary>
        /// Follows the same interceptor pattern as Badge, for the BadgeFunctions parent via the
        /// BadgeFunctions_BadgeFunction relation; the foreign key it writes is BadgeFunctionsID.
        /// </summary>
        [RelationProperty("BadgeFunctions_BadgeFunction", QueryDirection.ParentQuery)]
        public virtual BadgeFunctions BadgeFunctions
        {
            get
            {
                BadgeFunctions result;
                if (GetInterceptor<BadgeFunctions>("BadgeFunctions", GetBadgeFunctionsImpl, out result)) return result;
                return GetBadgeFunctionsImpl();
            }
            set
            {
                if (SetInterceptor<BadgeFunctions>("BadgeFunctions", value, SetBadgeFunctionsImpl)) return;
                SetBadgeFunctionsImpl(value);
            }
        }

        private BadgeFunctions GetBadgeFunctionsImpl()
        {
            return GetParent<BadgeFunctions>(EntityRelations.BadgeFunctions_BadgeFunction, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetBadgeFunctionsImpl(BadgeFunctions value)
        {
            if (value == null) 
                SetNull(BadgeFunctionsIDColumn);
            else
                SetColumnValue(BadgeFunctionsIDColumn, value, value.BadgeFunctionsIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("BadgeFunctions"));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn BadgeFunctionIDColumn
        {
            get { return TypedTable.BadgeFunctionIDColumn;}
        }

        /// <summary>
        /// Has a getter only; no typed setter is offered for the record's own ID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeFunctionID
        {
            get
            {
                Guid result;
                if (GetInterceptor<Guid>("BadgeFunctionID", GetBadgeFunctionIDImpl, out result)) return result;
                return GetBadgeFunctionIDImpl();
            }
        }

        /// <summary>
        /// Requests the column value as Guid and unboxes it.
        /// </summary>
        private Guid GetBadgeFunctionIDImpl()
        {
            return (Guid)(GetColumnValue(BadgeFunctionIDColumn, typeof(Guid), false));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn BadgeIDColumn
        {
            get { return TypedTable.BadgeIDColumn;}
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeID
        {
            get
            {
                Guid result;
                if (GetInterceptor<Guid>("BadgeID", GetBadgeIDImpl, out result)) return result;
                return GetBadgeIDImpl();
            }
            set
            {
                if (SetInterceptor<Guid>("BadgeID", value, SetBadgeIDImpl)) return;
                SetBadgeIDImpl(value);
            }
        }

        private Guid GetBadgeIDImpl()
        {
            return (Guid)(GetColumnValue(BadgeIDColumn, typeof(Guid), false));
        }

        /// <summary>
        /// Raises no PropertyChanged event, unlike SetBadgeImpl, which writes the same column.
        /// </summary>
        private void SetBadgeIDImpl(Guid value)
        {
            SetColumnValue(BadgeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn BadgeFunctionsIDColumn
        {
            get { return TypedTable.BadgeFunctionsIDColumn;}
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeFunctionsID
        {
            get
            {
                Guid result;
                if (GetInterceptor<Guid>("BadgeFunctionsID", GetBadgeFunctionsIDImpl, out result)) return result;
                return GetBadgeFunctionsIDImpl();
            }
            set
            {
                if (SetInterceptor<Guid>("BadgeFunctionsID", value, SetBadgeFunctionsIDImpl)) return;
                SetBadgeFunctionsIDImpl(value);
            }
        }

        private Guid GetBadgeFunctionsIDImpl()
        {
            return (Guid)(GetColumnValue(BadgeFunctionsIDColumn, typeof(Guid), false));
        }

        private void SetBadgeFunctionsIDImpl(Guid value)
        {
            SetColumnValue(BadgeFunctionsIDColumn, value);
        }

        /// <summary>
        /// Static descriptors of the three columns, all typed Guid with ReadWrite access; only
        /// BadgeFunctionIDEntityColumn passes true as its fifth argument.
        /// </summary>
        public static readonly EntityColumn BadgeFunctionIDEntityColumn = new EntityColumn(typeof(BadgeFunction), "BadgeFunctionID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(BadgeFunction), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn BadgeFunctionsIDEntityColumn = new EntityColumn(typeof(BadgeFunction), "BadgeFunctionsID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    }
}
