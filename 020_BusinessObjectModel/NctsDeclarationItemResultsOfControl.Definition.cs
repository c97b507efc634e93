/*
 * Maps the Ncts.NctsDeclarationItemResultsOfControl table, which links a declaration item to a
 * results-of-control record through Guid keys, onto a typed DataTable and an abstract typed row.
 * The table makes every new row a NctsDeclarationItemResultsOfControl, resolves its three columns
 * by name on first use and declares the Rdb source and column mappings. The row's key and
 * reference properties pass through the interceptor hooks before falling back to private Impl
 * methods that read or write columns via TypedTable. Setting a parent object copies its key into
 * the matching reference column and raises PropertyChanged under the navigation property's name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Data.Common;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Typed table for item/results-of-control link rows; column lookups are done once and kept in
    /// the fields below.
    /// </summary>
    [Serializable]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class NctsDeclarationItemResultsOfControlDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Null until the matching column property is first read.
        /// </summary>
        private DataColumn mNctsDeclarationItemResultsOfControlIDColumn;
        private DataColumn mNctsDeclarationItemIDColumn;
        private DataColumn mNctsResultsOfControlIDColumn;

        public NctsDeclarationItemResultsOfControlDataTable() {
        }

        /// <summary>
        /// Deserialization constructor that passes the serialized state to the base table.
        /// </summary>
        protected NctsDeclarationItemResultsOfControlDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// DataTable calls this to build each row, so NewRow here returns the sealed
        /// NctsDeclarationItemResultsOfControl; the type must match GetRowType.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new NctsDeclarationItemResultsOfControl(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(NctsDeclarationItemResultsOfControl);
        }

        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>
        /// Lazy lookup: the first read fetches the column by name and stores it; a null result is
        /// not cached, so the lookup repeats until GetColumn returns a column.
        /// </summary>
        public DataColumn NctsDeclarationItemResultsOfControlIDColumn
        {
            get {
                if (mNctsDeclarationItemResultsOfControlIDColumn != null) return mNctsDeclarationItemResultsOfControlIDColumn;
                mNctsDeclarationItemResultsOfControlIDColumn = GetColumn("NctsDeclarationItemResultsOfControlID", true);
                return mNctsDeclarationItemResultsOfControlIDColumn;
            }
        }

        public DataColumn NctsDeclarationItemIDColumn
        {
            get {
                if (mNctsDeclarationItemIDColumn != null) return mNctsDeclarationItemIDColumn;
                mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
                return mNctsDeclarationItemIDColumn;
            }
        }

        public DataColumn NctsResultsOfControlIDColumn
        {
            get {
                if (mNctsResultsOfControlIDColumn != null) return mNctsResultsOfControlIDColumn;
                mNctsResultsOfControlIDColumn = GetColumn("NctsResultsOfControlID", true);
                return mNctsResultsOfControlIDColumn;
            }
        }

        /// <summary>
        /// Rdb mapping for the Ncts-owned source table of the same name, taking every source column
        /// and mapping the three columns one-to-one under unchanged names; these strings must match
        /// the GetColumn names and the EntityColumn names.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Ncts";
            info.SourceTableName = "NctsDeclarationItemResultsOfControl";
            info.ConcurrencyColumnName="";
            info.SourceColumnNames= "*";
      
			var propList = info.TableMapping.ColumnMappings;

            // Emptying the collection first guarantees that only these three mappings are present
            // afterwards.
            propList.Clear();
            propList.Add("NctsDeclarationItemResultsOfControlID", "NctsDeclarationItemResultsOfControlID");
            propList.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
            propList.Add("NctsResultsOfControlID", "NctsResultsOfControlID");
			return info;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();

        }

        /// <summary>
        /// After the base setup, each caption becomes the column's own name, and the property reads
        /// resolve and cache all three columns.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            NctsDeclarationItemResultsOfControlIDColumn.Caption = "NctsDeclarationItemResultsOfControlID";
            NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
            NctsResultsOfControlIDColumn.Caption = "NctsResultsOfControlID";
        }

    }

    /// <summary>
    /// Abstract typed row for the results-of-control link; all properties are virtual and reach
    /// their columns through TypedTable.
    /// </summary>
    [Serializable]
    public abstract class NctsDeclarationItemResultsOfControlDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        protected NctsDeclarationItemResultsOfControlDataRow(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}

		[FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationItemResultsOfControlDataTable TypedTable
        {
            // Throws InvalidCastException when the row belongs to a table of another type; every
            // column property below depends on this cast.
            get { return (NctsDeclarationItemResultsOfControlDataTable)Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType(){
            return typeof(NctsDeclarationItemResultsOfControlDataTable);
        }

        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return "";}
        }
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false;}
        }
        
        /// <summary>
        /// Parent declaration item; a read handled by GetInterceptor returns its out value and
        /// skips the relation lookup entirely.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDeclarationItemResultsOfControl", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationItem NctsDeclarationItem
        {
            get
            {
                NctsDeclarationItem value;
                if (GetInterceptor("NctsDeclarationItem", GetNctsDeclarationItemImpl, out value)) return value;
                return GetNctsDeclarationItemImpl();
            }
            // The Impl runs only when SetInterceptor returns false, meaning no hook consumed the
            // assignment.
            set
            {
                if (!SetInterceptor("NctsDeclarationItem", value, SetNctsDeclarationItemImpl)) {
                    SetNctsDeclarationItemImpl(value);
                }
            }
        }
        /// <summary>
        /// Loads the parent over the relation with the persistence manager's default query
        /// strategy.
        /// </summary>
        private NctsDeclarationItem GetNctsDeclarationItemImpl()
        {
			return this.GetParent<NctsDeclarationItem>(
						EntityRelations.NctsDeclarationItem_NctsDeclarationItemResultsOfControl,
						this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// A null parent clears NctsDeclarationItemID; a non-null one is passed to SetColumnValue
        /// with its own key column so this row's column is written from it. PropertyChanged then
        /// fires with the navigation name in both branches.
        /// </summary>
        private void SetNctsDeclarationItemImpl(NctsDeclarationItem value)
        {
            if (value == null)
                SetNull(NctsDeclarationItemIDColumn);
            else
                this.SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);

            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationItem"));
        }


        /// <summary>
        /// Parent results-of-control record, handled exactly like the declaration item parent but
        /// over NctsResultsOfControlID.
        /// </summary>
        [RelationProperty("NctsResultsOfControl_NctsDeclarationItemResultsOfControl", QueryDirection.ParentQuery)]
        public virtual NctsResultsOfControl NctsResultsOfControl
        {
            get
            {
                NctsResultsOfControl value;
                if (GetInterceptor("NctsResultsOfControl", GetNctsResultsOfControlImpl, out value)) return value;
                return GetNctsResultsOfControlImpl();
            }
            set
            {
                if (!SetInterceptor("NctsResultsOfControl", value, SetNctsResultsOfControlImpl)) {
                    SetNctsResultsOfControlImpl(value);
                }
            }
        }
        private NctsResultsOfControl GetNctsResultsOfControlImpl()
        {
			return this.GetParent<NctsResultsOfControl>(
						EntityRelations.NctsResultsOfControl_NctsDeclarationItemResultsOfControl,
						this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Clearing this parent nulls only NctsResultsOfControlID; the declaration item reference
        /// is kept.
        /// </summary>
        private void SetNctsResultsOfControlImpl(NctsResultsOfControl value)
        {
            if (value == null)
                SetNull(NctsResultsOfControlIDColumn);
            else
                this.SetColumnValue(NctsResultsOfControlIDColumn, value, value.NctsResultsOfControlIDColumn);

            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsResultsOfControl"));
        }


    /// <summary>
    /// Forwards to the table's cached column, so the row always uses its own table's column object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NctsDeclarationItemResultsOfControlIDColumn
    {
			get {
                return TypedTable.NctsDeclarationItemResultsOfControlIDColumn;
            }
    }
	/// <summary>
	/// Only a getter is declared, so this row key cannot be assigned through this class.
	/// </summary>
	[FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid NctsDeclarationItemResultsOfControlID
    {
            get {
                System.Guid value;
                if (GetInterceptor("NctsDeclarationItemResultsOfControlID", GetNctsDeclarationItemResultsOfControlIDImpl, out value)) return value;
                return GetNctsDeclarationItemResultsOfControlIDImpl();
            }
    }

        private System.Guid GetNctsDeclarationItemResultsOfControlIDImpl()
        {
            // Unboxing to Guid means a null return throws NullReferenceException and any non-Guid
            // value throws InvalidCastException.
            return (System.Guid)this.GetColumnValue(NctsDeclarationItemResultsOfControlIDColumn, typeof(System.Guid), false);
        }


    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NctsDeclarationItemIDColumn
    {
			get {
                return TypedTable.NctsDeclarationItemIDColumn;
            }
    }
	[FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid NctsDeclarationItemID
    {
            get {
                System.Guid value;
                if (GetInterceptor("NctsDeclarationItemID", GetNctsDeclarationItemIDImpl, out value)) return value;
                return GetNctsDeclarationItemIDImpl();
            }
            set {
                if (!SetInterceptor("NctsDeclarationItemID", value, SetNctsDeclarationItemIDImpl)) {
                    SetNctsDeclarationItemIDImpl(value);
                }
            }
    }

        private System.Guid GetNctsDeclarationItemIDImpl()
        {
            return (System.Guid)this.GetColumnValue(NctsDeclarationItemIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Sets the raw key column only; PropertyChanged for NctsDeclarationItem is raised by the
        /// navigation setter, not by this path.
        /// </summary>
        private void SetNctsDeclarationItemIDImpl(System.Guid value)
        {
            this.SetColumnValue(NctsDeclarationItemIDColumn, value);
        }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NctsResultsOfControlIDColumn
    {
			get {
                return TypedTable.NctsResultsOfControlIDColumn;
            }
    }
	[FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid NctsResultsOfControlID
    {
            get {
                System.Guid value;
                if (GetInterceptor("NctsResultsOfControlID", GetNctsResultsOfControlIDImpl, out value)) return value;
                return GetNctsResultsOfControlIDImpl();
            }
            set {
                if (!SetInterceptor("NctsResultsOfControlID", value, SetNctsResultsOfControlIDImpl)) {
                    SetNctsResultsOfControlIDImpl(value);
                }
            }
    }

        private System.Guid GetNctsResultsOfControlIDImpl()
        {
            return (System.Guid)this.GetColumnValue(NctsResultsOfControlIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Direct write of the raw key; the NctsResultsOfControl navigation setter is not involved.
        /// </summary>
        private void SetNctsResultsOfControlIDImpl(System.Guid value)
        {
            this.SetColumnValue(NctsResultsOfControlIDColumn, value);
        }

    /// <summary>
    /// Static descriptors, one per mapped column, sharing the mapping's names and Guid type; only
    /// this key descriptor passes true as the fifth argument, while the two reference descriptors
    /// pass false.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn
      NctsDeclarationItemResultsOfControlIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemResultsOfControl),
        "NctsDeclarationItemResultsOfControlID",
        typeof(System.Guid),
        false,
        true,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    public static readonly FensaFen.Persistence.EntityColumn
      NctsDeclarationItemIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemResultsOfControl),
        "NctsDeclarationItemID",
        typeof(System.Guid),
        false,
        false,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    public static readonly FensaFen.Persistence.EntityColumn
      NctsResultsOfControlIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemResultsOfControl),
        "NctsResultsOfControlID",
        typeof(System.Guid),
        false,
        false,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
