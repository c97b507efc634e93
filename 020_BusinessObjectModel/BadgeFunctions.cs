/*
 * Maps the System.BadgeFunctions table to typed rows. Each row exposes a Guid key, a Description,
 * an InternalKey and the BadgeFunction rows linked beneath it. BadgeFunctionsDataTable creates
 * BadgeFunctions rows and caches its DataColumn lookups. BadgeFunctionsDataRow reaches those
 * columns through TypedTable, so every property access goes from the row to the table's cached
 * column and then to GetColumnValue or SetColumnValue. Each property first offers the call to an
 * interceptor registered under the property's name, and reads or writes the column itself only
 * when no interceptor handles it.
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
    /// Concrete row type for the table; all of its data members come from BadgeFunctionsDataRow.
    /// </summary>
    [Serializable]
    public sealed class BadgeFunctions : BadgeFunctionsDataRow
    {
        /// <summary>
        /// Chains to the builder constructor with a null builder, which is passed on to the base
        /// row.
        /// </summary>
        private BadgeFunctions()
            : this((DataRowBuilder)null)
        {

        }

        /// <summary>
        /// Called by BadgeFunctionsDataTable.NewRowFromBuilder, so every row that table builds is
        /// of this type.
        /// </summary>
        public BadgeFunctions(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {

        }
    }

    [Serializable]
    [BindingBrowsable(false)]
    public class BadgeFunctionsDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Each column field stays null until its accessor first looks the column up by name, and
        /// is reused after that.
        /// </summary>
        private DataColumn mBadgeFunctionsIDColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mInternalKeyColumn;	

        public BadgeFunctionsDataTable() {}
        protected BadgeFunctionsDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {}

        /// <summary>
        /// DataTable calls this when it builds a row, so NewRow on this table yields a
        /// BadgeFunctions instead of a plain DataRow; GetRowType below must name the same type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new BadgeFunctions(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof(BadgeFunctions);
        }

        /// <summary>
        /// Selects the data source registered under the key "default".
        /// </summary>
        public override String DataSourceKeyName
        {
            get {return "default";}
        }

        public DataColumn BadgeFunctionsIDColumn
        {
            get
            {
                // The first call searches the table's columns by name and stores the result; later
                // calls return the stored reference without searching again.
                if (mBadgeFunctionsIDColumn != null) return mBadgeFunctionsIDColumn;
                mBadgeFunctionsIDColumn = GetColumn("BadgeFunctionsID", true);
                return mBadgeFunctionsIDColumn;
            }
        }

        public DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }

        public DataColumn InternalKeyColumn
        {
            get
            {
                if (mInternalKeyColumn != null) return mInternalKeyColumn;
                mInternalKeyColumn = GetColumn("InternalKey", true);
                return mInternalKeyColumn;
            }
        }

        /// <summary>
        /// Maps the table to BadgeFunctions under owner System, with the wildcard column list and
        /// one mapping for each of the three columns.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mapping = new RdbTableMappingInfo(this);
            mapping.SourceOwnerName = "System";
            mapping.SourceTableName = "BadgeFunctions";
            mapping.ConcurrencyColumnName = "";
            mapping.SourceColumnNames = "*";
            var map = mapping.TableMapping.ColumnMappings;
            // Clear drops any mapping already present, so only the three same-named pairs added
            // below remain.
            map.Clear();
            map.Add("BadgeFunctionsID", "BadgeFunctionsID");
            map.Add("Description", "Description");
            map.Add("InternalKey", "InternalKey");
            return mapping;
        }
        
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Runs the base setup first, then gives each column a caption equal to its name; reading
        /// the accessors here also fills the three cached column fields.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            BadgeFunctionsIDColumn.Caption = "BadgeFunctionsID";
            DescriptionColumn.Caption = "Description";
            InternalKeyColumn.Caption = "InternalKey";
        }
    }

    /// <summary>
    /// Typed accessors shared by BadgeFunctions rows; every column property gets its DataColumn
    /// through TypedTable and its value through GetColumnValue.
    /// </summary>
    [Serializable]
    public abstract class BadgeFunctionsDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        protected BadgeFunctionsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BadgeFunctionsDataTable TypedTable
        {
            get
            {
                // The cast throws InvalidCastException if the row belongs to a table of another
                // type.
                return (BadgeFunctionsDataTable)Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(BadgeFunctionsDataTable);
        }

        /// <summary>
        /// This and ForceSqlDistinct are virtual defaults that a derived row can override.
        /// </summary>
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
        /// Child relation BadgeFunctions_BadgeFunction: returns the BadgeFunction rows linked to
        /// this one as a read-only list, unless an interceptor supplies the list first.
        /// </summary>
        [RelationProperty("BadgeFunctions_BadgeFunction", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<BadgeFunction> BadgeFunctions
        {
            get
            {
                ReadOnlyEntityList<BadgeFunction> result;
                if (GetInterceptor<ReadOnlyEntityList<BadgeFunction>>("BadgeFunctions", GetBadgeFunctionsImpl, out result)) return result;
                return GetBadgeFunctionsImpl();
            }
        }

        private ReadOnlyEntityList<BadgeFunction> GetBadgeFunctionsImpl()
        {
            return GetManagedChildren<BadgeFunction>(EntityRelations.BadgeFunctions_BadgeFunction);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn BadgeFunctionsIDColumn
        {
            get { return TypedTable.BadgeFunctionsIDColumn;}
        }

        /// <summary>
        /// No setter is declared, so code outside the row cannot change the key through this
        /// property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeFunctionsID
        {
            get
            {
                // GetInterceptor returns true when an interceptor for "BadgeFunctionsID" produced
                // the value; otherwise GetBadgeFunctionsIDImpl reads the column directly.
                Guid result;
                if (GetInterceptor<Guid>("BadgeFunctionsID", GetBadgeFunctionsIDImpl, out result)) return result;
                return GetBadgeFunctionsIDImpl();
            }
        }

        private Guid GetBadgeFunctionsIDImpl()
        {
            return (Guid)(GetColumnValue(BadgeFunctionsIDColumn, typeof(Guid), false));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn
        {
            get { return TypedTable.DescriptionColumn;}
        }

        /// <summary>
        /// MaxTextLength limits the text to 50 characters; InternalKey carries the same limit.
        /// </summary>
        [MaxTextLength(50)]
        [DBDataType(typeof(String))]
        public virtual String Description
        {
            get
            {
                String result;
                if (GetInterceptor<String>("Description", GetDescriptionImpl, out result)) return result;
                return GetDescriptionImpl();
            }
            set
            {
                // A true result means the interceptor has handled the write, so the column is not
                // set a second time.
                if (SetInterceptor<String>("Description", value, SetDescriptionImpl)) return;
                SetDescriptionImpl(value);
            }
        }

        private String GetDescriptionImpl()
        {
            return (String)(GetColumnValue(DescriptionColumn, typeof(String), false));
        }

        private void SetDescriptionImpl(String value)
        {
            SetColumnValue(DescriptionColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn InternalKeyColumn
        {
            get { return TypedTable.InternalKeyColumn;}
        }

        [MaxTextLength(50)]
        [DBDataType(typeof(String))]
        public virtual String InternalKey
        {
            get
            {
                String result;
                if (GetInterceptor<String>("InternalKey", GetInternalKeyImpl, out result)) return result;
                return GetInternalKeyImpl();
            }
            set
            {
                if (SetInterceptor<String>("InternalKey", value, SetInternalKeyImpl)) return;
                SetInternalKeyImpl(value);
            }
        }

        private String GetInternalKeyImpl()
        {
            return (String)(GetColumnValue(InternalKeyColumn, typeof(String), false));
        }

        private void SetInternalKeyImpl(String value)
        {
            SetColumnValue(InternalKeyColumn, value);
        }

        /// <summary>
        /// Static descriptors for the three columns. The key descriptor is the only one whose fifth
        /// argument is true; all three are ReadWrite.
        /// </summary>
        public static readonly EntityColumn BadgeFunctionsIDEntityColumn = new EntityColumn(typeof(BadgeFunctions), "BadgeFunctionsID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(BadgeFunctions), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn InternalKeyEntityColumn = new EntityColumn(typeof(BadgeFunctions), "InternalKey", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

    }
}
