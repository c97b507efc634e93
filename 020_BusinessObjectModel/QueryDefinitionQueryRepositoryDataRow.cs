#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Represents a single row in the <see cref="QueryDefinitionQueryRepositoryDataTable"/>.
    /// </summary>
    [Serializable]
    public abstract class QueryDefinitionQueryRepositoryDataRow: CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

        #region Factory Constructor
    
        /// <summary>
        /// Protected constructor called by PersistenceManager when creating a QueryDefinitionQueryRepository object.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Object that manages the construction of a <see cref="QueryDefinitionQueryRepository"/>.
        /// </param>
        protected QueryDefinitionQueryRepositoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
        }
        #endregion

        #region EntityTable

        /// <summary>
        /// Gets the <see cref="QueryDefinitionQueryRepositoryDataTable">table</see> 
        /// that contains this row.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new QueryDefinitionQueryRepositoryDataTable TypedTable {
            get { return (QueryDefinitionQueryRepositoryDataTable)Table; }
        }

        /// <summary>
        /// Gets the <see cref="QueryDefinitionQueryRepositoryDataTable">type</see>
        /// associated with a QueryDefinitionQueryRepository.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { 
            return typeof(QueryDefinitionQueryRepositoryDataTable); 
        }
        #endregion 

        #region StoredProcedures and SQL

        /// <summary>
        /// Gets the SqlWhereClause for a QueryDefinitionQueryRepository. A non-null 
        /// value will result in the addition of
        /// this string as a dynamic sql where clause on the appropriate data retrieval calls.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return "";}
        }


        /// <summary>
        /// Gets a value indicating whether to force a SELECT DISTINCT statement
        /// for QueryDefinitionQueryRepository. 
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        #endregion

        #region Parent Properties

        /// <summary>
        /// Gets or sets the parent <see cref="QueryDefinition"/> 
        /// for this <see cref="QueryDefinitionQueryRepository">QueryDefinitionQueryRepository</see>.
        /// A non-<see langword="null"/> value is also
        /// assigned to the <see cref="QueryDefinition.QueryDefinitionQueryRepositories"/> property.
        /// </summary>
        [RelationProperty("QueryDefinition_QueryDefinitionQueryRepository", QueryDirection.ParentQuery)]
        public virtual QueryDefinition QueryDefinition {
            get {
                QueryDefinition entity;
                if (GetInterceptor<QueryDefinition>("QueryDefinition", () => GetQueryDefinitionImpl(), out entity)) return entity;
                return GetQueryDefinitionImpl();
            }
            set { 
                if (!SetInterceptor<QueryDefinition>("QueryDefinition", value, (val) => SetQueryDefinitionImpl(val))) SetQueryDefinitionImpl(value); 
            }
        }

        private QueryDefinition GetQueryDefinitionImpl() {
            return GetParent<QueryDefinition>(EntityRelations.QueryDefinition_QueryDefinitionQueryRepository, PersistenceManager.DefaultQueryStrategy);
        }                                                                        
        
        private void SetQueryDefinitionImpl(QueryDefinition value) {
            if (value == null) {
                SetNull(QueryDefinitionIDColumn);
            } else {
                SetColumnValue(QueryDefinitionIDColumn, value, value.QueryDefinitionIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QueryDefinition"));
        }
        
        /// <summary>
        /// Gets or sets the parent <see cref="QueryRepository"/> 
        /// for this <see cref="QueryDefinitionQueryRepository">QueryDefinitionQueryRepository</see>.
        /// A non-<see langword="null"/> value is also
        /// assigned to the <see cref="QueryRepository.QueryDefinitionQueryRepositories"/> property.
        /// </summary>
        [RelationProperty("QueryRepository_QueryDefinitionQueryRepository", QueryDirection.ParentQuery)]
        public virtual QueryRepository QueryRepository {
            get {
                QueryRepository entity;
                if (GetInterceptor<QueryRepository>("QueryRepository", () => GetQueryRepositoryImpl(), out entity)) return entity;
                return GetQueryRepositoryImpl();
            }
            set { 
                if (!SetInterceptor<QueryRepository>("QueryRepository", value, (val) => SetQueryRepositoryImpl(val))) SetQueryRepositoryImpl(value); 
            }
        }

        private QueryRepository GetQueryRepositoryImpl() {
            return GetParent<QueryRepository>(EntityRelations.QueryRepository_QueryDefinitionQueryRepository, PersistenceManager.DefaultQueryStrategy);
        }                                                                        
        
        private void SetQueryRepositoryImpl(QueryRepository value) {
            if (value == null) {
                SetNull(QueryRepositoryIDColumn);
            } else {
                SetColumnValue(QueryRepositoryIDColumn, value, value.QueryRepositoryIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QueryRepository"));
        }
        #endregion

        #region Entity Columns
        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the QueryDefinitionQueryRepositoryID column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn QueryDefinitionQueryRepositoryIDColumn {
            get { return TypedTable.QueryDefinitionQueryRepositoryIDColumn; }
        }

        /// <summary>QueryDefinitionQueryRepositoryID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid QueryDefinitionQueryRepositoryID {
            get {
                Guid entity;
                if (GetInterceptor<Guid>("QueryDefinitionQueryRepositoryID", () => GetQueryDefinitionQueryRepositoryIDImpl(), out entity)) return entity;
                return GetQueryDefinitionQueryRepositoryIDImpl();
            }
        }

        private Guid GetQueryDefinitionQueryRepositoryIDImpl() {
            return (Guid)GetColumnValue(QueryDefinitionQueryRepositoryIDColumn, typeof(Guid), false);
        }                                                                        
        
        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the QueryDefinitionID column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn QueryDefinitionIDColumn {
            get { return TypedTable.QueryDefinitionIDColumn; }
        }

        /// <summary>QueryDefinitionID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid QueryDefinitionID {
            get {
                Guid entity;
                if (GetInterceptor<Guid>("QueryDefinitionID", () => GetQueryDefinitionIDImpl(), out entity)) return entity;
                return GetQueryDefinitionIDImpl();
            }
            set { 
                if (!SetInterceptor<Guid>("QueryDefinitionID", value, (val) => SetQueryDefinitionIDImpl(val))) SetQueryDefinitionIDImpl(value); 
            }
        }

        private Guid GetQueryDefinitionIDImpl() {
            return (Guid)GetColumnValue(QueryDefinitionIDColumn, typeof(Guid), false);
        }                                                                        
        
        private void SetQueryDefinitionIDImpl(Guid value) {
            SetColumnValue(QueryDefinitionIDColumn, value);
        }

        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the QueryRepositoryID column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn QueryRepositoryIDColumn {
            get { return TypedTable.QueryRepositoryIDColumn; }
        }

        /// <summary>QueryRepositoryID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid QueryRepositoryID {
            get {
                Guid entity;
                if (GetInterceptor<Guid>("QueryRepositoryID", () => GetQueryRepositoryIDImpl(), out entity)) return entity;
                return GetQueryRepositoryIDImpl();
            }
            set { 
                if (!SetInterceptor<Guid>("QueryRepositoryID", value, (val) => SetQueryRepositoryIDImpl(val))) SetQueryRepositoryIDImpl(value); 
            }
        }

        private Guid GetQueryRepositoryIDImpl() {
            return (Guid)GetColumnValue(QueryRepositoryIDColumn, typeof(Guid), false);
        }                                                                        
        
        private void SetQueryRepositoryIDImpl(Guid value) {
            SetColumnValue(QueryRepositoryIDColumn, value);
        }

        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the FieldName column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn FieldNameColumn {
            get { return TypedTable.FieldNameColumn; }
        }

        /// <summary>FieldName</summary>
        /// <remarks>
        /// Max text length: 100
        /// </remarks>
        [MaxTextLength(100)]
        [DBDataType(typeof(String))]
        public virtual string FieldName {
            get {
                string entity;
                if (GetInterceptor<string>("FieldName", () => GetFieldNameImpl(), out entity)) return entity;
                return GetFieldNameImpl();
            }
            set { 
                if (!SetInterceptor<string>("FieldName", value, (val) => SetFieldNameImpl(val))) SetFieldNameImpl(value); 
            }
        }

        private string GetFieldNameImpl() {
            return (string)GetColumnValue(FieldNameColumn, typeof(String), false);
        }                                                                        
        
        private void SetFieldNameImpl(string value) {
            SetColumnValue(FieldNameColumn, value);
        }
        #endregion

        #region EntityColumn Meta Info

        /// <summary>EntityColumn for the <see cref="QueryDefinitionQueryRepositoryID" /> property.</summary>
        public static readonly EntityColumn QueryDefinitionQueryRepositoryIDEntityColumn =
            new EntityColumn(typeof (QueryDefinitionQueryRepository), "QueryDefinitionQueryRepositoryID", typeof (System.Guid),false,true, false);

        /// <summary>EntityColumn for the <see cref="QueryDefinitionID" /> property.</summary>
        public static readonly EntityColumn QueryDefinitionIDEntityColumn =
            new EntityColumn(typeof (QueryDefinitionQueryRepository), "QueryDefinitionID", typeof (System.Guid),false,false, false);

        /// <summary>EntityColumn for the <see cref="QueryRepositoryID" /> property.</summary>
        public static readonly EntityColumn QueryRepositoryIDEntityColumn =
            new EntityColumn(typeof (QueryDefinitionQueryRepository), "QueryRepositoryID", typeof (System.Guid),false,false, false);

        /// <summary>EntityColumn for the <see cref="FieldName" /> property.</summary>
        public static readonly EntityColumn FieldNameEntityColumn =
            new EntityColumn(typeof (QueryDefinitionQueryRepository), "FieldName", typeof (System.String),false,false, false);
        #endregion
    }
}
#pragma warning restore 1591
