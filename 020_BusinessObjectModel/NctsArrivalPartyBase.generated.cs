namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// BusinessObjectModel NctsArrivalParty entity.
    /// </summary>
    [Serializable]
    public sealed class NctsArrivalParty : NctsArrivalPartyDataRow {
        private NctsArrivalParty() : this(null) { }

        /// <summary>
        /// INTERNAL USE ONLY - Initializes a new instance of this type of entity. The use of this constructor forces the entity to bind itself to the specified <paramref name="pRowBuilder"/>.
        /// To create an instance of this class for normal use, use the <see cref="CYRETIXBusinessObjectDataTable{T}.Add">Add</see> method on the corresponding <see cref="NctsArrivalPartyDataTable">table</see>.
        /// </summary>
        public NctsArrivalParty(DataRowBuilder pRowBuilder) 
            : base(pRowBuilder) {
        }

        /// <summary>
        /// INTERNAL USE ONLY - Used to create an instance of this entity.
        /// </summary>
        internal static NctsArrivalParty Create(NctsParty nctsParty, NctsArrival arrival) {
            var NctsArrivalParty = CYRETIXBusinessObject.Create<NctsArrivalParty>(arrival.PersistenceManager);
            NctsArrivalParty.NctsParty = nctsParty;
            NctsArrivalParty.NctsArrival = arrival;

            return NctsArrivalParty;
        }
    }

    /// <summary>
    /// Table class for the <see cref="NctsArrivalParty"/> type.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class NctsArrivalPartyDataTable 
        : CYRETIXBusinessObjectDataTable, IRdbTable {
        private DataColumn mNctsArrivalPartyIDColumn;
        private DataColumn mArrivalIDColumn;
        private DataColumn mNctsPartyIDColumn;

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        public NctsArrivalPartyDataTable() {}

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        protected NctsArrivalPartyDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) { }

        /// <summary>
        /// INTERNAL USE ONLY - Creates a new <see cref="NctsArrivalPartyDataRow">row</see> from a row builder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
          return new NctsArrivalParty(pRowBuilder);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the CLR type for rows in this table.
        /// </summary>
        protected override Type GetRowType() { 
          return typeof(NctsArrivalParty);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the name of the default DataSourceKey for this type.
        /// </summary>
        public override string DataSourceKeyName {
          get { return "default"; }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.NctsArrivalPartyID.
        /// </summary>
        public DataColumn NctsArrivalPartyIDColumn {
            get {
                return mNctsArrivalPartyIDColumn ?? (mNctsArrivalPartyIDColumn = GetColumn("NctsArrivalPartyID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.ArrivalID.
        /// </summary>
        public DataColumn ArrivalIDColumn {
            get {
                return mArrivalIDColumn ?? (mArrivalIDColumn = GetColumn("ArrivalID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.NctsPartyID.
        /// </summary>
        public DataColumn NctsPartyIDColumn {
            get {
                return mNctsPartyIDColumn ?? (mNctsPartyIDColumn = GetColumn("NctsPartyID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Table mapping information for Rdb persistence.
        /// </summary>
        /// <remarks>
        /// This method is repeatedly called until a non-null value is returned.
        /// </remarks>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Ncts";
            info.SourceTableName = "NctsArrivalParty";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";

            var mapping = info.TableMapping;
            var columnMappings = mapping.ColumnMappings;
              columnMappings.Clear();
              columnMappings.Add("NctsArrivalPartyID", "NctsArrivalPartyID");
              columnMappings.Add("ArrivalID", "ArrivalID");
              columnMappings.Add("NctsPartyID", "NctsPartyID");

            return info;
        }

        /// <summary>
        /// INTERNAL USE ONLY - Updates table mapping infomation for Rdb persistence.
        /// </summary>
        /// <remarks>
        /// This method is only called if <see cref="CYRETIXBusinessObjectDataTable.UpdateMappingOnConfigurationChanged" /> is true.
        /// </remarks>
        protected override void UpdateTableMappingInfo() {
          base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// INTERNAL USE ONLY - Initializes the <see cref="P:System.Data.DataTable.Columns">Columns</see> collection and column properties.
        /// </summary>
        /// <remarks>
        /// This method is called prior to creating table relations,
        /// </remarks>
        public override void InitColumnProperties() {
          base.InitColumnProperties();
          NctsArrivalPartyIDColumn.Caption = "NctsArrivalPartyID";
          ArrivalIDColumn.Caption = "ArrivalID";
          NctsPartyIDColumn.Caption = "NctsPartyID";
        }
    }

    /// <summary>
    /// Base Entity class used by the <see cref="NctsArrivalParty"/> type.
    ///
    /// This class supports the Sequoia infrastructure and should not be used directly.
    /// </summary>
    [Serializable]
    public abstract class NctsArrivalPartyDataRow : CYRETIXBusinessObject, IRdbEntity {
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        protected NctsArrivalPartyDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="NctsArrivalPartyDataTable">table</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsArrivalPartyDataTable TypedTable {
            get { return (NctsArrivalPartyDataTable) base.Table; }
        }

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the CLR type for instances of <see cref="NctsArrivalPartyDataTable">table</see> used by this <see cref="NctsArrivalPartyDataRow"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof (NctsArrivalPartyDataTable);
        }

        #region RdbEntity Members
        /// <summary>
        /// INTERNAL USE ONLY - Sql to use in place of the <tt>where</tt> clause in generated queries.
        /// </summary>
        /// <remarks>
        /// Allows the user to specify Sql code to use in place of the <tt>where</tt> clause in the the query that is generated by the current query strategy for this Entity type.
        ///
        /// For example:
        /// <code>
        ///  SqlWhereClause = "NetWt > @NetWt and OriginCode = @OriginCode"
        /// </code>
        /// </remarks>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        ///<summary>
        /// INTERNAL USE ONLY - Indicates whether the generated query will have <tt>DISTINCT</tt> specified in the query.
        /// </summary>
        /// <remarks>
        /// This property can be overridden by partial Entity classes to add "DISTINCT" to the query Sql even when
        /// not specified by the query. This allows the where clause to contain values that would not properly
        /// join with the from clause. This should only be used when the where clause explicitly requires
        /// it.
        /// </remarks>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion

        #region RelationProperty NctsArrival
        /// <summary>
        /// INTERNAL USE ONLY - Gets or sets the parent of the current entity and child of the NctsArrivalParty via the 'NctsArrival_NctsArrivalParty' relation.
        /// </summary>
        [RelationProperty("NctsArrival_NctsArrivalParty", QueryDirection.ParentQuery)]
        virtual public NctsArrival NctsArrival {
            get { 
              NctsArrival retVal;
              if (GetInterceptor("NctsArrival", GetNctsArrivalImpl, out retVal))
                return retVal;
              return GetNctsArrivalImpl();
            }
            set {
              if (!SetInterceptor<NctsArrival>("NctsArrival", value, SetNctsArrivalImpl))
                SetNctsArrivalImpl(value);
            }
        }

        private NctsArrival GetNctsArrivalImpl() {
          return GetParent<NctsArrival>(EntityRelations.NctsArrival_NctsArrivalParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsArrivalImpl(NctsArrival value) {
            if (value == null)
                SetNull(ArrivalIDColumn);
            else {
              SetColumnValue(ArrivalIDColumn, value, value.ArrivalIDColumn);
            }
            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsArrival"));
        }
        #endregion
        #region RelationProperty NctsParty
        /// <summary>
        /// INTERNAL USE ONLY - Gets or sets the parent of the current entity and child of the NctsArrivalParty via the 'NctsParty_NctsArrivalParty' relation.
        /// </summary>
        [RelationProperty("NctsParty_NctsArrivalParty", QueryDirection.ParentQuery)]
        virtual public NctsParty NctsParty {
            get { 
              NctsParty retVal;
              if (GetInterceptor("NctsParty", GetNctsPartyImpl, out retVal))
                return retVal;
              return GetNctsPartyImpl();
            }
            set {
              if (!SetInterceptor<NctsParty>("NctsParty", value, SetNctsPartyImpl))
                SetNctsPartyImpl(value);
            }
        }

        private NctsParty GetNctsPartyImpl() {
          return GetParent<NctsParty>(EntityRelations.NctsParty_NctsArrivalParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsPartyImpl(NctsParty value) {
            if (value == null)
                SetNull(NctsPartyIDColumn);
            else {
              SetColumnValue(NctsPartyIDColumn, value, value.NctsPartyIDColumn);
            }
            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsParty"));
        }
        #endregion

        #region EntityColumn NctsArrivalPartyID
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsArrivalPartyIDColumn {
            get { return this.TypedTable.NctsArrivalPartyIDColumn; }
        }

        /// <summary>
        /// Gets the NctsArrivalPartyID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        virtual public Guid NctsArrivalPartyID {
          get { 
              Guid retVal;
              if (GetInterceptor("NctsArrivalPartyID", GetNctsArrivalPartyIDImpl, out retVal))
                  return retVal;
              return GetNctsArrivalPartyIDImpl();
          }
        }
        private Guid GetNctsArrivalPartyIDImpl() {
            return (Guid) GetColumnValue(NctsArrivalPartyIDColumn, typeof(Guid), false);
        }
        #endregion

        #region EntityColumn ArrivalID
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ArrivalIDColumn {
            get { return this.TypedTable.ArrivalIDColumn; }
        }

        /// <summary>
        /// Gets or sets the ArrivalID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        virtual public Guid ArrivalID {
            get { 
              Guid retVal;
              if (GetInterceptor("ArrivalID", GetArrivalIDImpl, out retVal))
                return retVal;
              return GetArrivalIDImpl();
            }
            set {
              if (!SetInterceptor<Guid>("ArrivalID", value, SetArrivalIDImpl))
                SetArrivalIDImpl(value);
            }
        }
        private Guid GetArrivalIDImpl() {
            return (Guid) GetColumnValue(ArrivalIDColumn, typeof(Guid), false);
        }

        private void SetArrivalIDImpl(Guid value) {
            SetColumnValue(ArrivalIDColumn, value);
        }
        #endregion

        #region EntityColumn NctsPartyID
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsPartyIDColumn {
            get { return this.TypedTable.NctsPartyIDColumn; }
        }

        /// <summary>
        /// Gets or sets the NctsPartyID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        virtual public Guid NctsPartyID {
            get { 
              Guid retVal;
              if (GetInterceptor("NctsPartyID", GetNctsPartyIDImpl, out retVal))
                return retVal;
              return GetNctsPartyIDImpl();
            }
            set {
              if (!SetInterceptor<Guid>("NctsPartyID", value, SetNctsPartyIDImpl))
                SetNctsPartyIDImpl(value);
            }
        }
        private Guid GetNctsPartyIDImpl() {
            return (Guid) GetColumnValue(NctsPartyIDColumn, typeof(Guid), false);
        }

        private void SetNctsPartyIDImpl(Guid value) {
            SetColumnValue(NctsPartyIDColumn, value);
        }
        #endregion


        #region EntityColumns
        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn NctsArrivalPartyIDEntityColumn = new EntityColumn(typeof (NctsArrivalParty), "NctsArrivalPartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn ArrivalIDEntityColumn = new EntityColumn(typeof (NctsArrivalParty), "ArrivalID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn NctsPartyIDEntityColumn = new EntityColumn(typeof (NctsArrivalParty), "NctsPartyID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }
} // CYRETIX.Sequoia.BusinessObjectModel
