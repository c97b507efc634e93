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
    /// BusinessObjectModel NctsControlIndicatorCode entity.
    /// </summary>
    [Serializable]
    public sealed class NctsControlIndicatorCode : NctsControlIndicatorCodeDataRow {
        private NctsControlIndicatorCode() : this(null) { }

        /// <summary>
        /// INTERNAL USE ONLY - Initializes a new instance of this type of entity. The use of this constructor forces the entity to bind itself to the specified <paramref name="pRowBuilder"/>.
        /// To create an instance of this class for normal use, use the <see cref="CYRETIXBusinessObjectDataTable{T}.Add">Add</see> method on the corresponding <see cref="NctsControlIndicatorCodeDataTable">table</see>.
        /// </summary>
        public NctsControlIndicatorCode(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
    }

    /// <summary>
    /// Table class for the <see cref="NctsControlIndicatorCode"/> type.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class NctsControlIndicatorCodeDataTable
        : CYRETIXBusinessObjectDataTable, IRdbTable {
        private DataColumn mNctsControlIndicatorCodeIDColumn;
        private DataColumn mControlIndicatorColumn;
        private DataColumn mDescriptionColumn;

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        public NctsControlIndicatorCodeDataTable() {}

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        /// <remarks>
        /// Initializes a new instance of this class.
        /// </remarks>
        protected NctsControlIndicatorCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) { }

        /// <summary>
        /// INTERNAL USE ONLY - Creates a new <see cref="NctsControlIndicatorCodeDataRow">row</see> from a row builder.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
          return new NctsControlIndicatorCode(pRowBuilder);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the CLR type for rows in this table.
        /// </summary>
        protected override Type GetRowType() { 
          return typeof(NctsControlIndicatorCode);
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the name of the default DataSourceKey for this type.
        /// </summary>
        public override string DataSourceKeyName {
          get { return "default"; }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.NctsControlIndicatorCodeID.
        /// </summary>
        public DataColumn NctsControlIndicatorCodeIDColumn {
            get {
                return mNctsControlIndicatorCodeIDColumn ?? (mNctsControlIndicatorCodeIDColumn = GetColumn("NctsControlIndicatorCodeID", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.ControlIndicator.
        /// </summary>
        public DataColumn ControlIndicatorColumn {
            get {
                return mControlIndicatorColumn ?? (mControlIndicatorColumn = GetColumn("ControlIndicator", true));
            }
        }

        /// <summary>
        /// INTERNAL USE ONLY - Gets the Data Table.Description.
        /// </summary>
        public DataColumn DescriptionColumn {
            get {
                return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true));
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
            info.SourceTableName = "NctsControlIndicatorCode";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";

            var mapping = info.TableMapping;
            var columnMappings = mapping.ColumnMappings;
              columnMappings.Clear();
              columnMappings.Add("NctsControlIndicatorCodeID", "NctsControlIndicatorCodeID");
              columnMappings.Add("ControlIndicator", "ControlIndicator");
              columnMappings.Add("Description", "Description");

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
          NctsControlIndicatorCodeIDColumn.Caption = "NctsControlIndicatorCodeID";
          ControlIndicatorColumn.Caption = "ControlIndicator";
          DescriptionColumn.Caption = "Description";
        }
    }

    /// <summary>
    /// Base Entity class used by the <see cref="NctsControlIndicatorCode"/> type.
    ///
    /// This class supports the Sequoia infrastructure and should not be used directly.
    /// </summary>
    [Serializable]
    public abstract class NctsControlIndicatorCodeDataRow : CYRETIXBusinessObject, IRdbEntity {
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use.
        /// </summary>
        protected NctsControlIndicatorCodeDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="NctsControlIndicatorCodeDataTable">table</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsControlIndicatorCodeDataTable TypedTable {
            get { return (NctsControlIndicatorCodeDataTable) base.Table; }
        }

        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the CLR type for instances of <see cref="NctsControlIndicatorCodeDataTable">table</see> used by this <see cref="NctsControlIndicatorCodeDataRow"/> class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof (NctsControlIndicatorCodeDataTable);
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

        #region RelationProperty NctsResultsOfControl
        /// <summary>
        /// INTERNAL USE ONLY - Gets the children of the current entity via the 'NctsControlIndicatorCode_NctsResultsOfControl' relation.
        /// </summary>
        [RelationProperty("NctsControlIndicatorCode_NctsResultsOfControl", QueryDirection.ChildQuery)]
        virtual public ReadOnlyEntityList<NctsResultsOfControl> NctsResultsOfControls {
            get { 
              ReadOnlyEntityList<NctsResultsOfControl> retVal;
              if (GetInterceptor("NctsResultsOfControls", GetNctsResultsOfControlsImpl, out retVal))
                return retVal;
              return GetNctsResultsOfControlsImpl();
            }
        }

        private ReadOnlyEntityList<NctsResultsOfControl> GetNctsResultsOfControlsImpl() {
          return GetManagedChildren<NctsResultsOfControl>(EntityRelations.NctsControlIndicatorCode_NctsResultsOfControl);
        }
        #endregion

        #region EntityColumn NctsControlIndicatorCodeID
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsControlIndicatorCodeIDColumn {
            get { return this.TypedTable.NctsControlIndicatorCodeIDColumn; }
        }

        /// <summary>
        /// Gets the NctsControlIndicatorCodeID.
        /// </summary>
        [DBDataType(typeof(Guid))]
        virtual public Guid NctsControlIndicatorCodeID {
          get { 
              Guid retVal;
              if (GetInterceptor("NctsControlIndicatorCodeID", GetNctsControlIndicatorCodeIDImpl, out retVal))
                  return retVal;
              return GetNctsControlIndicatorCodeIDImpl();
          }
        }
        private Guid GetNctsControlIndicatorCodeIDImpl() {
            return (Guid) GetColumnValue(NctsControlIndicatorCodeIDColumn, typeof(Guid), false);
        }
        #endregion

        #region EntityColumn ControlIndicator
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ControlIndicatorColumn {
            get { return this.TypedTable.ControlIndicatorColumn; }
        }

        /// <summary>
        /// Gets or sets the ControlIndicator.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        virtual public string ControlIndicator {
            get { 
              string retVal;
              if (GetInterceptor("ControlIndicator", GetControlIndicatorImpl, out retVal))
                return retVal;
              return GetControlIndicatorImpl();
            }
            set {
              if (!SetInterceptor<string>("ControlIndicator", value, SetControlIndicatorImpl))
                SetControlIndicatorImpl(value);
            }
        }
        private string GetControlIndicatorImpl() {
            return (string) GetColumnValue(ControlIndicatorColumn, typeof(string), false);
        }

        private void SetControlIndicatorImpl(string value) {
            SetColumnValue(ControlIndicatorColumn, value);
        }
        #endregion

        #region EntityColumn Description
        /// <summary>
        /// INTERNAL USE ONLY - For internal data model use. Gets the associated <see cref="DataColumn">table column</see>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get { return this.TypedTable.DescriptionColumn; }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        virtual public string Description {
            get { 
              string retVal;
              if (GetInterceptor("Description", GetDescriptionImpl, out retVal))
                return retVal;
              return GetDescriptionImpl();
            }
            set {
              if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
                SetDescriptionImpl(value);
            }
        }
        private string GetDescriptionImpl() {
            return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        #endregion


        #region EntityColumns
        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn NctsControlIndicatorCodeIDEntityColumn = new EntityColumn(typeof (NctsControlIndicatorCode), "NctsControlIndicatorCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn ControlIndicatorEntityColumn = new EntityColumn(typeof (NctsControlIndicatorCode), "ControlIndicator", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        ///INTERNAL USE ONLY - Use for entity query expressions.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof (NctsControlIndicatorCode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }
} // CYRETIX.Sequoia.BusinessObjectModel
