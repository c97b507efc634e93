namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using FensaFen.Util;
    using FensaFen.Rdb;
    using FensaFen.Common;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Data;
    using System.Data.Common;
    using System.Xml.Serialization;

    #region AllowedDocumentStatus
    /// <summary>
    /// There are no comments for AllowedDocumentStatus in the schema.
    /// </summary>
    [global::System.Serializable]
    [FensaFen.Util.BindingBrowsable(false)]
    public partial class AllowedDocumentStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public AllowedDocumentStatusDataTable() {}
        #region ISerializable Members

        protected AllowedDocumentStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        #endregion

        
        protected  override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new AllowedDocumentStatus(pRowBuilder);
        }
        protected override Type GetRowType() { return typeof(AllowedDocumentStatus); }
        //------------------------------------------------------------------
        // Table properties
        //------------------------------------------------------------------
        /// <summary>
        /// Gets the name of the DataSource that this DataTable will look for, first in the current DataContext, and
        /// failing that, in the default DataContext.
        /// </summary>
        /// <value>
        /// The name of the DataSource that this DataTable will look for, first in the current DataContext, and
        /// failing that, in the default DataContext.
        /// </value>
        public override string DataSourceKeyName { get { return "default"; }}
        #region DocumentCodeStatusIDColumn Column

        DataColumn mDocumentCodeStatusIDColumn;
        public DataColumn DocumentCodeStatusIDColumn { get { return mDocumentCodeStatusIDColumn ?? (mDocumentCodeStatusIDColumn = GetColumn("DocumentCodeStatusID", true)); } }

        #endregion
        #region DocumentCodeIDColumn Column

        DataColumn mDocumentCodeIDColumn;
        public DataColumn DocumentCodeIDColumn { get { return mDocumentCodeIDColumn ?? (mDocumentCodeIDColumn = GetColumn("DocumentCodeID", true)); } }

        #endregion
        #region DocumentStatusIDColumn Column

        DataColumn mDocumentStatusIDColumn;
        public DataColumn DocumentStatusIDColumn { get { return mDocumentStatusIDColumn ?? (mDocumentStatusIDColumn = GetColumn("DocumentStatusID", true)); } }

        #endregion

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo info = new RdbTableMappingInfo((EntityTable)this);
            info.SourceOwnerName  = "Declaration";
            info.SourceTableName  = "AllowedDocumentStatus";
            info.ConcurrencyColumnName = "DocumentCodeStatusID";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            
            mappings.Add("DocumentCodeStatusID", "DocumentCodeStatusID");
            mappings.Add("DocumentCodeID", "DocumentCodeID");
            mappings.Add("DocumentStatusID", "DocumentStatusID");
            return info;
        }
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Called by constructors to populate the EntityColumns with property names.
        /// This allows strongly typed EntityColumns to be accessed directly by table.EntityColumn, rather than
        /// using the strings as in table.Columns[DataTable.ColumnName].
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            //Assign default captions

            DocumentCodeStatusIDColumn.Caption = "DocumentCodeStatusID";
            DocumentCodeIDColumn.Caption = "DocumentCodeID";
            DocumentStatusIDColumn.Caption = "DocumentStatusID";
        }

    }

    /// <summary>
    /// There are no comments for AllowedDocumentStatusDataRow in the schema.
    /// </summary>
    [global::System.Serializable]
    public abstract partial class AllowedDocumentStatusDataRow : 
        CYRETIXBusinessObject,
        IRdbEntity
    {
        protected AllowedDocumentStatusDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

            /// <summary>
            /// Gets the DataTable as it's true type.
            /// </summary>
            /// <value>The DataTable as it's true type.</value>
            [FensaFen.Util.BindingBrowsable(false),
            EditorBrowsable(EditorBrowsableState.Advanced)]
            public new AllowedDocumentStatusDataTable TypedTable { get { return (AllowedDocumentStatusDataTable) Table; }}
            
            /// <summary>
            /// Returns the type of the table for this row.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public static Type GetTableType() { return typeof(AllowedDocumentStatusDataTable); }

            /// <summary>
            /// Gets the where clause used to limit SELECTs generated against this row
            /// </summary>
            /// <returns>The where clause used to limit SELECTs generated against this row</returns>
            [FensaFen.Util.BindingBrowsable(false),
            EditorBrowsable(EditorBrowsableState.Advanced)]
            public virtual string SqlWhereClause { get { return ""; }}
            
            /// <summary>
            /// Gets whether all SELECTs generated against this row include the DISTINCT keyword.
            /// </summary>
            /// <returns>Whether all SELECTs generated against this row include the DISTINCT keyword</returns>
            [FensaFen.Util.BindingBrowsable(false),
            EditorBrowsable(EditorBrowsableState.Advanced)]
            public virtual bool ForceSqlDistinct { get { return false; }}

            #region DocumentCode (a relation property)
            /// <summary>
            /// Gets or sets DocumentCode related through EntityRelations.DocumentCode_AllowedDocumentStatus.
            /// </summary>
            [RelationProperty("DocumentCode_AllowedDocumentStatus", QueryDirection.ParentQuery)]
            public virtual DocumentCode DocumentCode
            {
                get {
                    DocumentCode value;
                    
                    if (GetInterceptor<DocumentCode>("DocumentCode", GetDocumentCodeImpl, out value)) {
                        return value;
                    }
                    return GetDocumentCodeImpl();
                }
                set {
                    if (!SetInterceptor<DocumentCode>("DocumentCode", value, SetDocumentCodeImpl)) {
                        SetDocumentCodeImpl(value);
                    }
                }
            }
            
            /// <summary>
            /// Gets DocumentCode related through the relation represented by <see cref = "EntityRelations.DocumentCode_AllowedDocumentStatus"/>
            /// </summary>
            private DocumentCode GetDocumentCodeImpl()
            {
                return GetParent<DocumentCode>(EntityRelations.DocumentCode_AllowedDocumentStatus, PersistenceManager.DefaultQueryStrategy);
            }

            /// <summary>
            /// Sets DocumentCode related through the relation represented by <see cref = "EntityRelations.DocumentCode_AllowedDocumentStatus"/>
            /// </summary>
            private void SetDocumentCodeImpl(DocumentCode value)
            {

                if ( value == null) {
                    SetNull(DocumentCodeIDColumn);
                }
                else {
                    SetColumnValue(DocumentCodeIDColumn, value, value.DocumentCodeIDColumn);
                }

                OnPropertyChanged(new PropertyChangedEventArgs("DocumentCode"));
            }
            #endregion
            
            #region DocumentStatus (a relation property)
            /// <summary>
            /// Gets or sets DocumentStatus related through EntityRelations.DocumentStatus_AllowedDocumentStatus.
            /// </summary>
            [RelationProperty("DocumentStatus_AllowedDocumentStatus", QueryDirection.ParentQuery)]
            public virtual DocumentStatus DocumentStatus
            {
                get {
                    DocumentStatus value;
                    
                    if (GetInterceptor<DocumentStatus>("DocumentStatus", GetDocumentStatusImpl, out value)) {
                        return value;
                    }
                    return GetDocumentStatusImpl();
                }
                set {
                    if (!SetInterceptor<DocumentStatus>("DocumentStatus", value, SetDocumentStatusImpl)) {
                        SetDocumentStatusImpl(value);
                    }
                }
            }
            
            /// <summary>
            /// Gets DocumentStatus related through the relation represented by <see cref = "EntityRelations.DocumentStatus_AllowedDocumentStatus"/>
            /// </summary>
            private DocumentStatus GetDocumentStatusImpl()
            {
                return GetParent<DocumentStatus>(EntityRelations.DocumentStatus_AllowedDocumentStatus, PersistenceManager.DefaultQueryStrategy);
            }

            /// <summary>
            /// Sets DocumentStatus related through the relation represented by <see cref = "EntityRelations.DocumentStatus_AllowedDocumentStatus"/>
            /// </summary>
            private void SetDocumentStatusImpl(DocumentStatus value)
            {

                if ( value == null) {
                    SetNull(DocumentStatusIDColumn);
                }
                else {
                    SetColumnValue(DocumentStatusIDColumn, value, value.DocumentStatusIDColumn);
                }

                OnPropertyChanged(new PropertyChangedEventArgs("DocumentStatus"));
            }
            #endregion

                #region DocumentCodeStatusIDColumn Column / DocumentCodeStatusID Property
                /// <summary>
                /// Gets the Column object for the property DocumentCodeStatusID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn DocumentCodeStatusIDColumn { get { return TypedTable.DocumentCodeStatusIDColumn; }}
                
                /// <summary>
                /// Gets the value for the property DocumentCodeStatusID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid DocumentCodeStatusID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("DocumentCodeStatusID", GetDocumentCodeStatusIDImpl, out value)) {
                            return value;
                        }
                        return GetDocumentCodeStatusIDImpl();
                    }
                }
                
                private global::System.Guid GetDocumentCodeStatusIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(DocumentCodeStatusIDColumn, typeof(global::System.Guid), false);
                }

                #endregion

                #region DocumentCodeIDColumn Column / DocumentCodeID Property
                /// <summary>
                /// Gets the Column object for the property DocumentCodeID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn DocumentCodeIDColumn { get { return TypedTable.DocumentCodeIDColumn; }}
                
                /// <summary>
                /// Gets or sets the value for the property DocumentCodeID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid DocumentCodeID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("DocumentCodeID", GetDocumentCodeIDImpl, out value)) {
                            return value;
                        }
                        return GetDocumentCodeIDImpl();
                    }
                    set {
                        if (!SetInterceptor<global::System.Guid>("DocumentCodeID", value, SetDocumentCodeIDImpl)) {
                            SetDocumentCodeIDImpl(value);
                        }
                    }
                }
                
                private global::System.Guid GetDocumentCodeIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(DocumentCodeIDColumn, typeof(global::System.Guid), false);
                }
                
                private void SetDocumentCodeIDImpl(global::System.Guid value)
                {
                    SetColumnValue(DocumentCodeIDColumn, value);
                }

                #endregion

                #region DocumentStatusIDColumn Column / DocumentStatusID Property
                /// <summary>
                /// Gets the Column object for the property DocumentStatusID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn DocumentStatusIDColumn { get { return TypedTable.DocumentStatusIDColumn; }}
                
                /// <summary>
                /// Gets or sets the value for the property DocumentStatusID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid DocumentStatusID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("DocumentStatusID", GetDocumentStatusIDImpl, out value)) {
                            return value;
                        }
                        return GetDocumentStatusIDImpl();
                    }
                    set {
                        if (!SetInterceptor<global::System.Guid>("DocumentStatusID", value, SetDocumentStatusIDImpl)) {
                            SetDocumentStatusIDImpl(value);
                        }
                    }
                }
                
                private global::System.Guid GetDocumentStatusIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(DocumentStatusIDColumn, typeof(global::System.Guid), false);
                }
                
                private void SetDocumentStatusIDImpl(global::System.Guid value)
                {
                    SetColumnValue(DocumentStatusIDColumn, value);
                }

                #endregion

        #region EntityColumns

        public static readonly FensaFen.Persistence.EntityColumn DocumentCodeStatusIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedDocumentStatus), "DocumentCodeStatusID", typeof(global::System.Guid), false, true, false, DataSourceAccessType.ReadOnly);
            
        public static readonly FensaFen.Persistence.EntityColumn DocumentCodeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedDocumentStatus), "DocumentCodeID", typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadOnly);
            
        public static readonly FensaFen.Persistence.EntityColumn DocumentStatusIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedDocumentStatus), "DocumentStatusID", typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadOnly);
            
        #endregion
    }
    #endregion
}
