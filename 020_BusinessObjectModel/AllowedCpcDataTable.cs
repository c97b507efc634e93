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

    #region AllowedCpc
    /// <summary>
    /// There are no comments for AllowedCpc in the schema.
    /// </summary>
    [global::System.Serializable]
    [FensaFen.Util.BindingBrowsable(false)]
    public partial class AllowedCpcDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public AllowedCpcDataTable() {}
        #region ISerializable Members

        protected AllowedCpcDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

        #endregion

        
        protected  override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new AllowedCpc(pRowBuilder);
        }
        protected override Type GetRowType() { return typeof(AllowedCpc); }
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
        #region CpcCodeDeclarationTypeIDColumn Column

        DataColumn mCpcCodeDeclarationTypeIDColumn;
        public DataColumn CpcCodeDeclarationTypeIDColumn { get { return mCpcCodeDeclarationTypeIDColumn ?? (mCpcCodeDeclarationTypeIDColumn = GetColumn("CpcCodeDeclarationTypeID", true)); } }

        #endregion
        #region CpcCodeIDColumn Column

        DataColumn mCpcCodeIDColumn;
        public DataColumn CpcCodeIDColumn { get { return mCpcCodeIDColumn ?? (mCpcCodeIDColumn = GetColumn("CpcCodeID", true)); } }

        #endregion
        #region DeclarationTypeIDColumn Column

        DataColumn mDeclarationTypeIDColumn;
        public DataColumn DeclarationTypeIDColumn { get { return mDeclarationTypeIDColumn ?? (mDeclarationTypeIDColumn = GetColumn("DeclarationTypeID", true)); } }

        #endregion

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo info = new RdbTableMappingInfo((EntityTable)this);
            info.SourceOwnerName  = "Declaration";
            info.SourceTableName  = "AllowedCpc";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            mappings.Clear();
            
            mappings.Add("CpcCodeDeclarationTypeID", "CpcCodeDeclarationTypeID");
            mappings.Add("CpcCodeID", "CpcCodeID");
            mappings.Add("DeclarationTypeID", "DeclarationTypeID");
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

            CpcCodeDeclarationTypeIDColumn.Caption = "CpcCodeDeclarationTypeID";
            CpcCodeIDColumn.Caption = "CpcCodeID";
            DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
        }

    }

    /// <summary>
    /// There are no comments for AllowedCpcDataRow in the schema.
    /// </summary>
    [global::System.Serializable]
    public abstract partial class AllowedCpcDataRow : 
        CYRETIXBusinessObject,
        IRdbEntity
    {
        protected AllowedCpcDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

            /// <summary>
            /// Gets the DataTable as it's true type.
            /// </summary>
            /// <value>The DataTable as it's true type.</value>
            [FensaFen.Util.BindingBrowsable(false),
            EditorBrowsable(EditorBrowsableState.Advanced)]
            public new AllowedCpcDataTable TypedTable { get { return (AllowedCpcDataTable) Table; }}
            
            /// <summary>
            /// Returns the type of the table for this row.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Advanced)]
            public static Type GetTableType() { return typeof(AllowedCpcDataTable); }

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

            #region Cpc (a relation property)
            /// <summary>
            /// Gets or sets Cpc related through EntityRelations.Cpc_AllowedCpcs.
            /// </summary>
            [RelationProperty("Cpc_AllowedCpcs", QueryDirection.ParentQuery)]
            public virtual Cpc Cpc
            {
                get {
                    Cpc value;
                    
                    if (GetInterceptor<Cpc>("Cpc", GetCpcImpl, out value)) {
                        return value;
                    }
                    return GetCpcImpl();
                }
                set {
                    if (!SetInterceptor<Cpc>("Cpc", value, SetCpcImpl)) {
                        SetCpcImpl(value);
                    }
                }
            }
            
            /// <summary>
            /// Gets Cpc related through the relation represented by <see cref = "EntityRelations.Cpc_AllowedCpcs"/>
            /// </summary>
            private Cpc GetCpcImpl()
            {
                return GetParent<Cpc>(EntityRelations.Cpc_AllowedCpcs, PersistenceManager.DefaultQueryStrategy);
            }

            /// <summary>
            /// Sets Cpc related through the relation represented by <see cref = "EntityRelations.Cpc_AllowedCpcs"/>
            /// </summary>
            private void SetCpcImpl(Cpc value)
            {

                if ( value == null) {
                    SetNull(CpcCodeIDColumn);
                }
                else {
                    SetColumnValue(CpcCodeIDColumn, value, value.CpcCodeIDColumn);
                }

                OnPropertyChanged(new PropertyChangedEventArgs("Cpc"));
            }
            #endregion
            
            #region DeclarationType (a relation property)
            /// <summary>
            /// Gets or sets DeclarationType related through EntityRelations.DeclarationType_AllowedCpc.
            /// </summary>
            [RelationProperty("DeclarationType_AllowedCpc", QueryDirection.ParentQuery)]
            public virtual DeclarationType DeclarationType
            {
                get {
                    DeclarationType value;
                    
                    if (GetInterceptor<DeclarationType>("DeclarationType", GetDeclarationTypeImpl, out value)) {
                        return value;
                    }
                    return GetDeclarationTypeImpl();
                }
                set {
                    if (!SetInterceptor<DeclarationType>("DeclarationType", value, SetDeclarationTypeImpl)) {
                        SetDeclarationTypeImpl(value);
                    }
                }
            }
            
            /// <summary>
            /// Gets DeclarationType related through the relation represented by <see cref = "EntityRelations.DeclarationType_AllowedCpc"/>
            /// </summary>
            private DeclarationType GetDeclarationTypeImpl()
            {
                return GetParent<DeclarationType>(EntityRelations.DeclarationType_AllowedCpc, PersistenceManager.DefaultQueryStrategy);
            }

            /// <summary>
            /// Sets DeclarationType related through the relation represented by <see cref = "EntityRelations.DeclarationType_AllowedCpc"/>
            /// </summary>
            private void SetDeclarationTypeImpl(DeclarationType value)
            {

                if ( value == null) {
                    SetNull(DeclarationTypeIDColumn);
                }
                else {
                    SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
                }

                OnPropertyChanged(new PropertyChangedEventArgs("DeclarationType"));
            }
            #endregion

                #region CpcCodeDeclarationTypeIDColumn Column / CpcCodeDeclarationTypeID Property
                /// <summary>
                /// Gets the Column object for the property CpcCodeDeclarationTypeID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn CpcCodeDeclarationTypeIDColumn { get { return TypedTable.CpcCodeDeclarationTypeIDColumn; }}
                
                /// <summary>
                /// Gets the value for the property CpcCodeDeclarationTypeID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid CpcCodeDeclarationTypeID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("CpcCodeDeclarationTypeID", GetCpcCodeDeclarationTypeIDImpl, out value)) {
                            return value;
                        }
                        return GetCpcCodeDeclarationTypeIDImpl();
                    }
                }
                
                private global::System.Guid GetCpcCodeDeclarationTypeIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(CpcCodeDeclarationTypeIDColumn, typeof(global::System.Guid), false);
                }

                #endregion

                #region CpcCodeIDColumn Column / CpcCodeID Property
                /// <summary>
                /// Gets the Column object for the property CpcCodeID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn CpcCodeIDColumn { get { return TypedTable.CpcCodeIDColumn; }}
                
                /// <summary>
                /// Gets the value for the property CpcCodeID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid CpcCodeID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("CpcCodeID", GetCpcCodeIDImpl, out value)) {
                            return value;
                        }
                        return GetCpcCodeIDImpl();
                    }
                }
                
                private global::System.Guid GetCpcCodeIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(CpcCodeIDColumn, typeof(global::System.Guid), false);
                }

                #endregion

                #region DeclarationTypeIDColumn Column / DeclarationTypeID Property
                /// <summary>
                /// Gets the Column object for the property DeclarationTypeID
                /// </summary>
                [FensaFen.Util.BindingBrowsable(false),
                EditorBrowsable(EditorBrowsableState.Advanced)]
                public virtual DataColumn DeclarationTypeIDColumn { get { return TypedTable.DeclarationTypeIDColumn; }}
                
                /// <summary>
                /// Gets the value for the property DeclarationTypeID
                /// </summary>
                [DBDataType(typeof(global::System.Guid))]
                public virtual global::System.Guid DeclarationTypeID {
                    get {
                        global::System.Guid value;
                        
                        if (GetInterceptor<global::System.Guid>("DeclarationTypeID", GetDeclarationTypeIDImpl, out value)) {
                            return value;
                        }
                        return GetDeclarationTypeIDImpl();
                    }
                }
                
                private global::System.Guid GetDeclarationTypeIDImpl()
                {
                    return (global::System.Guid) GetColumnValue(DeclarationTypeIDColumn, typeof(global::System.Guid), false);
                }

                #endregion

        #region EntityColumns

        public static readonly FensaFen.Persistence.EntityColumn CpcCodeDeclarationTypeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedCpc), "CpcCodeDeclarationTypeID", typeof(global::System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
            
        public static readonly FensaFen.Persistence.EntityColumn CpcCodeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedCpc), "CpcCodeID", typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
            
        public static readonly FensaFen.Persistence.EntityColumn DeclarationTypeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn
                (typeof(AllowedCpc), "DeclarationTypeID", typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
            
        #endregion
    }
    #endregion
}
