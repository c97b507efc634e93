/*
 * Maps the Ncts.NctsDeclarationItemParty table onto a typed DataTable and an abstract typed row.
 * Each record holds its own Guid key plus Guid references to a declaration item and a party. The
 * table creates every new row as NctsDeclarationItemParty, finds its three DataColumn objects by
 * name on first use, and supplies the owner, table and column mappings for the Rdb layer. Every
 * row property reads or writes through TypedTable and first offers the call to GetInterceptor or
 * SetInterceptor before running its private Impl method. The two relation properties load a parent
 * with GetParent, and assigning a parent writes its key into this row's reference column and
 * raises PropertyChanged.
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
    /// Typed table for the item-party link rows; the column properties below cache each DataColumn
    /// after the first lookup, and the row class reaches them through TypedTable.
    /// </summary>
    [Serializable]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class NctsDeclarationItemPartyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Cached column references, null until the matching property is first read.
        /// </summary>
        private DataColumn mNctsDeclarationItemPartyIDColumn;
        private DataColumn mNctsDeclarationItemIDColumn;
        private DataColumn mNctsPartyIDColumn;

        public NctsDeclarationItemPartyDataTable() {
        }

        /// <summary>
        /// Deserialization constructor; it hands the serialized state to the base table and adds no
        /// state of its own.
        /// </summary>
        protected NctsDeclarationItemPartyDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// DataTable calls this when it builds a row, so NewRow on this table yields the sealed
        /// NctsDeclarationItemParty rather than a plain DataRow; it has to agree with GetRowType
        /// below.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new NctsDeclarationItemParty(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(NctsDeclarationItemParty);
        }

        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>
        /// The column is fetched by name on first access and kept in the field; if GetColumn
        /// returns null the field stays null and the lookup runs again on the next read.
        /// </summary>
        public DataColumn NctsDeclarationItemPartyIDColumn
        {
            get {
                if (mNctsDeclarationItemPartyIDColumn != null) return mNctsDeclarationItemPartyIDColumn;
                mNctsDeclarationItemPartyIDColumn = GetColumn("NctsDeclarationItemPartyID", true);
                return mNctsDeclarationItemPartyIDColumn;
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

        public DataColumn NctsPartyIDColumn
        {
            get {
                if (mNctsPartyIDColumn != null) return mNctsPartyIDColumn;
                mNctsPartyIDColumn = GetColumn("NctsPartyID", true);
                return mNctsPartyIDColumn;
            }
        }

        /// <summary>
        /// Builds the Rdb mapping: the Ncts-owned NctsDeclarationItemParty source table, every
        /// source column, and three mappings whose source and dataset names are identical, so
        /// renaming a column means changing these strings, the GetColumn names and the EntityColumn
        /// names together.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Ncts";
            info.SourceTableName = "NctsDeclarationItemParty";
            info.ConcurrencyColumnName="";
            info.SourceColumnNames= "*";
      
			var propList = info.TableMapping.ColumnMappings;

            // Clearing first makes these three the only mappings, whatever the mapping object held
            // when it was constructed.
            propList.Clear();
            propList.Add("NctsDeclarationItemPartyID", "NctsDeclarationItemPartyID");
            propList.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
            propList.Add("NctsPartyID", "NctsPartyID");
			return info;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();

        }

        /// <summary>
        /// The base setup runs first, then each caption is set to the column's own name; reading
        /// the three properties here also resolves and caches all three columns.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            NctsDeclarationItemPartyIDColumn.Caption = "NctsDeclarationItemPartyID";
            NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
            NctsPartyIDColumn.Caption = "NctsPartyID";
        }

    }

    /// <summary>
    /// Abstract typed row behind NctsDeclarationItemParty; every property is virtual, reaches its
    /// column through TypedTable and is routed through the interceptor hooks of the base business
    /// object.
    /// </summary>
    [Serializable]
    public abstract class NctsDeclarationItemPartyDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        protected NctsDeclarationItemPartyDataRow(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}

		[FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationItemPartyDataTable TypedTable
        {
            // Casts Table, so a row held by a table of any other type throws InvalidCastException
            // here and in every column property that relies on it.
            get { return (NctsDeclarationItemPartyDataTable)Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType(){
            return typeof(NctsDeclarationItemPartyDataTable);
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
        /// Parent declaration item over the named relation; when GetInterceptor reports that it
        /// handled the read, its out value is returned and no relation query is made.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDeclarationItemParty", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationItem NctsDeclarationItem
        {
            get
            {
                NctsDeclarationItem value;
                if (GetInterceptor("NctsDeclarationItem", GetNctsDeclarationItemImpl, out value)) return value;
                return GetNctsDeclarationItemImpl();
            }
            // The Impl runs only when SetInterceptor returns false, that is, when no hook took
            // over the assignment.
            set
            {
                if (!SetInterceptor("NctsDeclarationItem", value, SetNctsDeclarationItemImpl)) {
                    SetNctsDeclarationItemImpl(value);
                }
            }
        }
        /// <summary>
        /// Resolves the parent through the relation with the persistence manager's default query
        /// strategy.
        /// </summary>
        private NctsDeclarationItem GetNctsDeclarationItemImpl()
        {
			return this.GetParent<NctsDeclarationItem>(
						EntityRelations.NctsDeclarationItem_NctsDeclarationItemParty,
						this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears the NctsDeclarationItemID column; otherwise SetColumnValue gets this row's
        /// column, the parent and the parent's own key column. In both cases the event raised here
        /// carries the navigation name, not the ID column name.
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
        /// Same pattern for the party parent, over the NctsParty relation and the NctsPartyID
        /// column; the two references are set independently, so clearing one leaves the other
        /// untouched.
        /// </summary>
        [RelationProperty("NctsParty_NctsDeclarationItemParty", QueryDirection.ParentQuery)]
        public virtual NctsParty NctsParty
        {
            get
            {
                NctsParty value;
                if (GetInterceptor("NctsParty", GetNctsPartyImpl, out value)) return value;
                return GetNctsPartyImpl();
            }
            set
            {
                if (!SetInterceptor("NctsParty", value, SetNctsPartyImpl)) {
                    SetNctsPartyImpl(value);
                }
            }
        }
        private NctsParty GetNctsPartyImpl()
        {
			return this.GetParent<NctsParty>(
						EntityRelations.NctsParty_NctsDeclarationItemParty,
						this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsPartyImpl(NctsParty value)
        {
            if (value == null)
                SetNull(NctsPartyIDColumn);
            else
                this.SetColumnValue(NctsPartyIDColumn, value, value.NctsPartyIDColumn);

            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsParty"));
        }


    /// <summary>
    /// Row-level column accessors forward to the table's cached columns, so they resolve against
    /// whichever table this row belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NctsDeclarationItemPartyIDColumn
    {
			get {
                return TypedTable.NctsDeclarationItemPartyIDColumn;
            }
    }
	/// <summary>
	/// No setter is declared, so this class exposes the row's own key for reading only.
	/// </summary>
	[FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid NctsDeclarationItemPartyID
    {
            get {
                System.Guid value;
                if (GetInterceptor("NctsDeclarationItemPartyID", GetNctsDeclarationItemPartyIDImpl, out value)) return value;
                return GetNctsDeclarationItemPartyIDImpl();
            }
    }

        private System.Guid GetNctsDeclarationItemPartyIDImpl()
        {
            // The boxed result is unboxed to Guid, so a null return throws NullReferenceException
            // and a value of any other type throws InvalidCastException.
            return (System.Guid)this.GetColumnValue(NctsDeclarationItemPartyIDColumn, typeof(System.Guid), false);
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
        /// Writes the raw key only; unlike the NctsDeclarationItem setter, this path raises no
        /// PropertyChanged of its own.
        /// </summary>
        private void SetNctsDeclarationItemIDImpl(System.Guid value)
        {
            this.SetColumnValue(NctsDeclarationItemIDColumn, value);
        }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn NctsPartyIDColumn
    {
			get {
                return TypedTable.NctsPartyIDColumn;
            }
    }
	[FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid NctsPartyID
    {
            get {
                System.Guid value;
                if (GetInterceptor("NctsPartyID", GetNctsPartyIDImpl, out value)) return value;
                return GetNctsPartyIDImpl();
            }
            set {
                if (!SetInterceptor("NctsPartyID", value, SetNctsPartyIDImpl)) {
                    SetNctsPartyIDImpl(value);
                }
            }
    }

        private System.Guid GetNctsPartyIDImpl()
        {
            return (System.Guid)this.GetColumnValue(NctsPartyIDColumn, typeof(System.Guid), false);
        }

        private void SetNctsPartyIDImpl(System.Guid value)
        {
            this.SetColumnValue(NctsPartyIDColumn, value);
        }

    /// <summary>
    /// Static column descriptors, one per mapped column, each with the same name and Guid type as
    /// in the mapping; this one differs from the two below only in its fifth constructor argument,
    /// which is true.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn
      NctsDeclarationItemPartyIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemParty),
        "NctsDeclarationItemPartyID",
        typeof(System.Guid),
        false,
        true,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    public static readonly FensaFen.Persistence.EntityColumn
      NctsDeclarationItemIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemParty),
        "NctsDeclarationItemID",
        typeof(System.Guid),
        false,
        false,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    public static readonly FensaFen.Persistence.EntityColumn
      NctsPartyIDEntityColumn = new FensaFen.Persistence.EntityColumn(
        typeof(NctsDeclarationItemParty),
        "NctsPartyID",
        typeof(System.Guid),
        false,
        false,
        false,
        FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
