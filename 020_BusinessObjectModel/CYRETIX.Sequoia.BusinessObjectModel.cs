namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    
    
    /// <summary>
    ///Represents a row of data in the 'ProcedureType' table.
    ///</summary>
    /// <remarks>
    ///To create an instance of this class, use <see cref="ProcedureType.Create(Guid)"/>.
    ///</remarks>
    [Serializable()]
    public abstract class ProcedureTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
        /// <summary>
        /// Constructs an instance of ProcedureTypeDataRow.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder for the entity being created.</param>
        protected ProcedureTypeDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        /// <summary>
        /// Typed DataTable access to this instance's DataRow.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ProcedureTypeDataTable TypedTable {
            get {
                return ((ProcedureTypeDataTable)(Table));
            }
        }
        /// <summary>
        /// Returns the type of this instance's table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(ProcedureTypeDataTable);
        }
        /// <summary>
        /// Additional SQL where clause applied to fetches of this type; empty by default.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        /// <summary>
        /// Indicates whether the results of a 'Fetch' that returns 'this' type are forced to be distinct.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        /// <summary>
        /// Gets instance of the enum "Normal".
        /// </summary>
        public static ProcedureType Normal() {
            return ProcedureTypeDataRow.Normal(PersistenceManager.DefaultManager);
        }
        /// <summary>
        /// Gets instance of the enum "Normal".
        /// </summary>
        public static ProcedureType Normal(PersistenceManager pManager) {
            return ((ProcedureType)(pManager.GetEntity(new PrimaryKey(typeof(ProcedureType), "7ee675e1-ddc2-40bd-97e8-9f8e00aa5fed", true))));
        }
        /// <summary>
        /// Gets instance of the enum "Simplified".
        /// </summary>
        public static ProcedureType Simplified() {
            return ProcedureTypeDataRow.Simplified(PersistenceManager.DefaultManager);
        }
        /// <summary>
        /// Gets instance of the enum "Simplified".
        /// </summary>
        public static ProcedureType Simplified(PersistenceManager pManager) {
            return ((ProcedureType)(pManager.GetEntity(new PrimaryKey(typeof(ProcedureType), "8efe9eab-9a7e-42fb-90fe-9f8e00aa690f", true))));
        }
        /// <summary>
        /// Gets the <see cref="NctsDeclarationHeader"/> entities related to this entity by the 'ProcedureType_NctsDeclarationHeader' relation.
        /// </summary>
        [RelationProperty("ProcedureType_NctsDeclarationHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationHeader> NctsDeclarationHeaders {
            get {
                ReadOnlyEntityList<NctsDeclarationHeader> value;
                if (GetInterceptor<ReadOnlyEntityList<NctsDeclarationHeader>>("NctsDeclarationHeaders", new PropertyGetterCore<ReadOnlyEntityList<NctsDeclarationHeader>>(GetNctsDeclarationHeadersImpl), out value)) {
                    return value;
                }
                return GetNctsDeclarationHeadersImpl();
            }
        }
        private ReadOnlyEntityList<NctsDeclarationHeader> GetNctsDeclarationHeadersImpl() {
            return this.GetManagedChildren<NctsDeclarationHeader>(EntityRelations.ProcedureType_NctsDeclarationHeader);
        }
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="ProcedureTypeDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ProcedureTypeIDColumn {
            get {
                return this.TypedTable.ProcedureTypeIDColumn;
            }
        }
        /// <summary>
        ///Gets the 'ProcedureTypeID' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'ProcedureType', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid ProcedureTypeID {
            get {
                Guid value;
                if (GetInterceptor<Guid>("ProcedureTypeID", new PropertyGetterCore<Guid>(GetProcedureTypeIDImpl), out value)) {
                    return value;
                }
                return GetProcedureTypeIDImpl();
            }
        }
        private Guid GetProcedureTypeIDImpl() {
            return ((Guid)(this.GetColumnValue(this.ProcedureTypeIDColumn, typeof(Guid), false)));
        }
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="ProcedureTypeDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get {
                return this.TypedTable.DescriptionColumn;
            }
        }
        /// <summary>
        ///Gets or sets the 'Description' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'ProcedureType', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string value;
                if (GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out value)) {
                    return value;
                }
                return GetDescriptionImpl();
            }
            set {
                if ((SetInterceptor<string>("Description", value, new PropertySetterCore<string>(SetDescriptionImpl)) == false)) {
                    SetDescriptionImpl(value);
                }
            }
        }
        private string GetDescriptionImpl() {
            return ((string)(this.GetColumnValue(this.DescriptionColumn, typeof(string), false)));
        }
        private void SetDescriptionImpl(string value) {
            this.SetColumnValue(this.DescriptionColumn, value);
        }
        
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'ProcedureTypeID' column.
        /// </summary>
        /// <seealso cref="ProcedureTypeDataTable.ProcedureTypeIDColumn"/>
        public static readonly EntityColumn ProcedureTypeIDEntityColumn = new EntityColumn(typeof(ProcedureType), "ProcedureTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'Description' column.
        /// </summary>
        /// <seealso cref="ProcedureTypeDataTable.DescriptionColumn"/>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ProcedureType), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    }
    
    /// <summary>
    ///Represents strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class ProhibitionIndicatorDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        private DataColumn mProhibitionIndicatorIDColumn;
        private DataColumn mCodeColumn;
        private DataColumn mModifiedOnColumn;
        
        public ProhibitionIndicatorDataTable() {
        }
        
        protected ProhibitionIndicatorDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ProhibitionIndicator(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(ProhibitionIndicator);
        }
        
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn ProhibitionIndicatorIDColumn {
            get {
                if ((this.mProhibitionIndicatorIDColumn != null)) {
                    return this.mProhibitionIndicatorIDColumn;
                }
                this.mProhibitionIndicatorIDColumn = base.GetColumn("ProhibitionIndicatorID", true);
                return this.mProhibitionIndicatorIDColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn CodeColumn {
            get {
                if ((this.mCodeColumn != null)) {
                    return this.mCodeColumn;
                }
                this.mCodeColumn = base.GetColumn("Code", true);
                return this.mCodeColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
                if ((this.mModifiedOnColumn != null)) {
                    return this.mModifiedOnColumn;
                }
                this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }
        
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Declaration";
            tableMappingInfo.SourceTableName = "ProhibitionIndicator";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("ProhibitionIndicatorID", "ProhibitionIndicatorID");
            columnMappings.Add("Code", "Code");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            return tableMappingInfo;
        }
        
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.ProhibitionIndicatorIDColumn.Caption = "ProhibitionIndicatorID";
            this.CodeColumn.Caption = "Code";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
        }
    }
    
    /// <summary>
    /// Represents a DataRow in <see cref="ProhibitionIndicatorDataTable"/>.
    /// </summary>
    [Serializable()]
    public abstract class ProhibitionIndicatorDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
        
        protected ProhibitionIndicatorDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ProhibitionIndicatorDataTable TypedTable {
            get {
                return ((ProhibitionIndicatorDataTable)(this.Table));
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(ProhibitionIndicatorDataTable);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }

        public static ProhibitionIndicator Prohibited() {
            return ProhibitionIndicatorDataRow.Prohibited(PersistenceManager.DefaultManager);
        }

        public static ProhibitionIndicator Prohibited(PersistenceManager pManager) {
            return ((ProhibitionIndicator)(pManager.GetEntity(new PrimaryKey(typeof(ProhibitionIndicator), "942f58e5-0502-4a27-b815-9eb500a51aed", true))));
        }

        public static ProhibitionIndicator Restricted() {
            return ProhibitionIndicatorDataRow.Restricted(PersistenceManager.DefaultManager);
        }

        public static ProhibitionIndicator Restricted(PersistenceManager pManager) {
            return ((ProhibitionIndicator)(pManager.GetEntity(new PrimaryKey(typeof(ProhibitionIndicator), "e244d6b8-fec9-4b9a-87fe-9eb500a53082", true))));
        }

        [RelationProperty("ProhibitionIndicator_Cpc", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Cpc> Cpcs {
            get {
                ReadOnlyEntityList<Cpc> value;
                if (GetInterceptor<ReadOnlyEntityList<Cpc>>("Cpcs", new PropertyGetterCore<ReadOnlyEntityList<Cpc>>(this.GetCpcsImpl), out value)) {
                    return value;
                }
                return GetCpcsImpl();
            }
        }

        private ReadOnlyEntityList<Cpc> GetCpcsImpl() {
            return this.GetManagedChildren<Cpc>(EntityRelations.ProhibitionIndicator_Cpc);
        }

        [RelationProperty("ProhibitionIndicator_Cpc_1", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Cpc> Cpcs_1 {
            get {
                ReadOnlyEntityList<Cpc> value;
                if (GetInterceptor<ReadOnlyEntityList<Cpc>>("Cpcs_1", new PropertyGetterCore<ReadOnlyEntityList<Cpc>>(this.GetCpcs_1Impl), out value)) {
                    return value;
                }
                return GetCpcs_1Impl();
            }
        }

        private ReadOnlyEntityList<Cpc> GetCpcs_1Impl() {
            return this.GetManagedChildren<Cpc>(EntityRelations.ProhibitionIndicator_Cpc_1);
        }
        
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="ProhibitionIndicatorDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ProhibitionIndicatorIDColumn {
            get {
                return this.TypedTable.ProhibitionIndicatorIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the 'ProhibitionIndicatorID' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'ProhibitionIndicator', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid ProhibitionIndicatorID {
            get {
                Guid value;
                if (GetInterceptor<Guid>("ProhibitionIndicatorID", new PropertyGetterCore<Guid>(GetProhibitionIndicatorIDImpl), out value)) {
                    return value;
                }
                return GetProhibitionIndicatorIDImpl();
            }
        }
        
        private Guid GetProhibitionIndicatorIDImpl() {
            return ((Guid)(this.GetColumnValue(this.ProhibitionIndicatorIDColumn, typeof(Guid), false)));
        }
        
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="ProhibitionIndicatorDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get {
                return this.TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        ///Gets or sets the 'Code' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'ProhibitionIndicator', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [MaxTextLength(10)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string value;
                if (GetInterceptor<string>("Code", new PropertyGetterCore<string>(GetCodeImpl), out value)) {
                    return value;
                }
                return GetCodeImpl();
            }
            set {
                if ((SetInterceptor<string>("Code", value, new PropertySetterCore<string>(SetCodeImpl)) == false)) {
                    SetCodeImpl(value);
                }
            }
        }
        
        private string GetCodeImpl() {
            return ((string)(this.GetColumnValue(this.CodeColumn, typeof(string), false)));
        }
        
        private void SetCodeImpl(string value) {
            this.SetColumnValue(this.CodeColumn, value);
        }
        
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="ProhibitionIndicatorDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        
        /// <summary>
        ///Gets or sets the 'ModifiedOn' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'ProhibitionIndicator', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> ModifiedOn {
            get {
                Nullable<DateTime> value;
                if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out value)) {
                    return value;
                }
                return GetModifiedOnImpl();
            }
            set {
                if ((SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl)) == false)) {
                    SetModifiedOnImpl(value);
                }
            }
        }
        
        private Nullable<DateTime> GetModifiedOnImpl() {
            return ((Nullable<DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true)));
        }
        
        private void SetModifiedOnImpl(Nullable<DateTime> value) {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
        
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'ProhibitionIndicatorID' column.
        /// </summary>
        /// <seealso cref="ProhibitionIndicatorDataTable.ProhibitionIndicatorIDColumn"/>
        public static readonly EntityColumn ProhibitionIndicatorIDEntityColumn = new EntityColumn(typeof(ProhibitionIndicator), "ProhibitionIndicatorID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'Code' column.
        /// </summary>
        /// <seealso cref="ProhibitionIndicatorDataTable.CodeColumn"/>
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ProhibitionIndicator), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'ModifiedOn' column.
        /// </summary>
        /// <seealso cref="ProhibitionIndicatorDataTable.ModifiedOnColumn"/>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ProhibitionIndicator), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    }
    
    /// <summary>
    ///Represents a row of data in the 'QueryDefinition' table.
    ///</summary>
    [Serializable()]
    public sealed class QueryDefinition : QueryDefinitionDataRow {
        
        private QueryDefinition() : 
                this(null) {
        }
        
        /// <summary>
        /// Constructs an instance of QueryDefinition.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder for the entity being created.</param>
        public QueryDefinition(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
    }
    
    /// <summary>
    ///Represents strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class QueryDefinitionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        private DataColumn mQueryDefinitionIDColumn;
        private DataColumn mDefinitionNameColumn;
        
        public QueryDefinitionDataTable() {
        }
        
        protected QueryDefinitionDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QueryDefinition(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(QueryDefinition);
        }
        
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn QueryDefinitionIDColumn {
            get {
                if ((this.mQueryDefinitionIDColumn != null)) {
                    return this.mQueryDefinitionIDColumn;
                }
                this.mQueryDefinitionIDColumn = base.GetColumn("QueryDefinitionID", true);
                return this.mQueryDefinitionIDColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn DefinitionNameColumn {
            get {
                if ((this.mDefinitionNameColumn != null)) {
                    return this.mDefinitionNameColumn;
                }
                this.mDefinitionNameColumn = base.GetColumn("DefinitionName", true);
                return this.mDefinitionNameColumn;
            }
        }
        
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Query";
            tableMappingInfo.SourceTableName = "QueryDefinition";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("QueryDefinitionID", "QueryDefinitionID");
            columnMappings.Add("DefinitionName", "DefinitionName");
            return tableMappingInfo;
        }
        
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.QueryDefinitionIDColumn.Caption = "QueryDefinitionID";
            this.DefinitionNameColumn.Caption = "DefinitionName";
        }
    }
    
    /// <summary>
    /// Represents a DataRow in <see cref="QueryDefinitionDataTable"/>.
    /// </summary>
    [Serializable()]
    public abstract class QueryDefinitionDataRow : CYRETIXBusinessObject, IRdbEntity {
        
        protected QueryDefinitionDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }

        /// <summary>
        /// Typed DataTable access to this instance's DataRow.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public QueryDefinitionDataTable TypedTable {
            get {
                return ((QueryDefinitionDataTable)(this.Table));
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(QueryDefinitionDataTable);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        [RelationProperty("QueryDefinition_QueryDefinitionQueryRepository", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<QueryDefinitionQueryRepository> QueryDefinitionQueryRepositories {
            get {
                ReadOnlyEntityList<QueryDefinitionQueryRepository> value;
                if (GetInterceptor<ReadOnlyEntityList<QueryDefinitionQueryRepository>>("QueryDefinitionQueryRepositories", new PropertyGetterCore<ReadOnlyEntityList<QueryDefinitionQueryRepository>>(this.GetQueryDefinitionQueryRepositoriesImpl), out value)) {
                    return value;
                }
                return GetQueryDefinitionQueryRepositoriesImpl();
            }
        }
        
        private ReadOnlyEntityList<QueryDefinitionQueryRepository> GetQueryDefinitionQueryRepositoriesImpl() {
            return this.GetManagedChildren<QueryDefinitionQueryRepository>(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository);
        }
        
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="QueryDefinitionDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn QueryDefinitionIDColumn {
            get {
                return this.TypedTable.QueryDefinitionIDColumn;
            }
        }
        
        /// <summary>
        ///Gets the 'QueryDefinitionID' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'QueryDefinition', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid QueryDefinitionID {
            get {
                Guid value;
                if (GetInterceptor<Guid>("QueryDefinitionID", new PropertyGetterCore<Guid>(GetQueryDefinitionIDImpl), out value)) {
                    return value;
                }
                return GetQueryDefinitionIDImpl();
            }
        }
        
        private Guid GetQueryDefinitionIDImpl() {
            return ((Guid)(this.GetColumnValue(this.QueryDefinitionIDColumn, typeof(Guid), false)));
        }
        
        /// <summary>
        ///Gets the <see cref="DataColumn"/> in the <see cref="QueryDefinitionDataTable"/> which this property represents. 
        ///</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DefinitionNameColumn {
            get {
                return this.TypedTable.DefinitionNameColumn;
            }
        }
        
        /// <summary>
        ///Gets or sets the 'DefinitionName' value.
        ///</summary>
        ///<remarks>
        ///The underlying table, 'QueryDefinition', does not specify a column description
        ///for this property.  Descriptions are typically provided in the data table creation
        ///scripts.
        ///</remarks>
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string DefinitionName {
            get {
                string value;
                if (GetInterceptor<string>("DefinitionName", new PropertyGetterCore<string>(GetDefinitionNameImpl), out value)) {
                    return value;
                }
                return GetDefinitionNameImpl();
            }
            set {
                if ((SetInterceptor<string>("DefinitionName", value, new PropertySetterCore<string>(SetDefinitionNameImpl)) == false)) {
                    SetDefinitionNameImpl(value);
                }
            }
        }
        
        private string GetDefinitionNameImpl() {
            return ((string)(this.GetColumnValue(this.DefinitionNameColumn, typeof(string), false)));
        }
        
        private void SetDefinitionNameImpl(string value) {
            this.SetColumnValue(this.DefinitionNameColumn, value);
        }
        
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'QueryDefinitionID' column.
        /// </summary>
        /// <seealso cref="QueryDefinitionDataTable.QueryDefinitionIDColumn"/>
        public static readonly EntityColumn QueryDefinitionIDEntityColumn = new EntityColumn(typeof(QueryDefinition), "QueryDefinitionID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Provides <see cref="EntityColumn"/> metadata for the 'DefinitionName' column.
        /// </summary>
        /// <seealso cref="QueryDefinitionDataTable.DefinitionNameColumn"/>
        public static readonly EntityColumn DefinitionNameEntityColumn = new EntityColumn(typeof(QueryDefinition), "DefinitionName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    }
    
    /// <summary>
    ///Represents a row of data in the 'QueryDefinitionQueryRepository' table.
    ///</summary>
    [Serializable()]
    public sealed class QueryDefinitionQueryRepository : QueryDefinitionQueryRepositoryDataRow {
        private QueryDefinitionQueryRepository() : this(null) {
        }
        
        /// <summary>
        /// Constructs an instance of QueryDefinitionQueryRepository.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder for the entity being created.</param>
        public QueryDefinitionQueryRepository(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
    }
    
    /// <summary>
    ///Represents strongly named DataTable class.
    ///</summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class QueryDefinitionQueryRepositoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        private DataColumn mQueryDefinitionQueryRepositoryIDColumn;
        private DataColumn mQueryDefinitionIDColumn;
        private DataColumn mQueryRepositoryIDColumn;
        private DataColumn mFieldNameColumn;
        
        public QueryDefinitionQueryRepositoryDataTable() {
        }
        
        protected QueryDefinitionQueryRepositoryDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QueryDefinitionQueryRepository(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(QueryDefinitionQueryRepository);
        }
        
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn QueryDefinitionQueryRepositoryIDColumn {
            get {
                if ((this.mQueryDefinitionQueryRepositoryIDColumn != null)) {
                    return this.mQueryDefinitionQueryRepositoryIDColumn;
                }
                this.mQueryDefinitionQueryRepositoryIDColumn = base.GetColumn("QueryDefinitionQueryRepositoryID", true);
                return this.mQueryDefinitionQueryRepositoryIDColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn QueryDefinitionIDColumn {
            get {
                if ((this.mQueryDefinitionIDColumn != null)) {
                    return this.mQueryDefinitionIDColumn;
                }
                this.mQueryDefinitionIDColumn = base.GetColumn("QueryDefinitionID", true);
                return this.mQueryDefinitionIDColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn QueryRepositoryIDColumn {
            get {
                if ((this.mQueryRepositoryIDColumn != null)) {
                    return this.mQueryRepositoryIDColumn;
                }
                this.mQueryRepositoryIDColumn = base.GetColumn("QueryRepositoryID", true);
                return this.mQueryRepositoryIDColumn;
            }
        }
        
        /// <summary>
        /// the column for PropertyName
        /// </summary>
        public DataColumn FieldNameColumn {
            get {
                if ((this.mFieldNameColumn != null)) {
                    return this.mFieldNameColumn;
                }
                this.mFieldNameColumn = base.GetColumn("FieldName", true);
                return this.mFieldNameColumn;
            }
        }
        
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Query";
            tableMappingInfo.SourceTableName = "QueryDefinitionQueryRepository";
            tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("QueryDefinitionQueryRepositoryID", "QueryDefinitionQueryRepositoryID");
            columnMappings.Add("QueryDefinitionID", "QueryDefinitionID");
            columnMappings.Add("QueryRepositoryID", "QueryRepositoryID");
            columnMappings.Add("FieldName", "FieldName");
            return tableMappingInfo;
        }
        
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.QueryDefinitionQueryRepositoryIDColumn.Caption = "QueryDefinitionQueryRepositoryID";
            this.QueryDefinitionIDColumn.Caption = "QueryDefinitionID";
            this.QueryRepositoryIDColumn.Caption = "QueryRepositoryID";
            this.FieldNameColumn.Caption = "FieldName";
        }
    }
}
