#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Represents a single row in the <see cref="QueryRepositoryDataTable"/>.
    /// </summary>
    [Serializable]
    public abstract class QueryRepositoryDataRow: CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
    
		#region Factory Constructor
        
		/// <summary>
        /// Protected constructor called by PersistenceManager when creating a QueryRepository object.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Object that manages the construction of a <see cref="QueryRepository"/>.
        /// </param>
        protected QueryRepositoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
        }
        #endregion

		#region EntityTable
        
		/// <summary>
        /// Gets the <see cref="QueryRepositoryDataTable">table</see> 
        /// that contains this row.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new QueryRepositoryDataTable TypedTable {
            get { return (QueryRepositoryDataTable)Table; }
        }

        /// <summary>
        /// Gets the <see cref="QueryRepositoryDataTable">type</see>
        /// associated with a QueryRepository.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { 
            return typeof(QueryRepositoryDataTable); 
        }
        #endregion 

		#region StoredProcedures and SQL
        
		/// <summary>
        /// Gets the SqlWhereClause for a QueryRepository. A non-null 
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
        /// for QueryRepository. 
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

		#endregion

		#region Children Properties
        
		/// <summary>
		/// Gets the <see cref="QueryDefinitionQueryRepository">QueryDefinitionQueryRepositories</see> associated with this <see cref="QueryRepository"/>.
		/// </summary>
		[RelationProperty("QueryRepository_QueryDefinitionQueryRepository",
		QueryDirection.ChildQuery)]
                public virtual ReadOnlyEntityList<QueryDefinitionQueryRepository> QueryDefinitionQueryRepositories {
			get {
			ReadOnlyEntityList<QueryDefinitionQueryRepository> entity;
			if (GetInterceptor<ReadOnlyEntityList<QueryDefinitionQueryRepository>>("QueryDefinitionQueryRepositories", () => GetQueryDefinitionQueryRepositoriesImpl(), out entity)) return entity;
			return GetQueryDefinitionQueryRepositoriesImpl();
			}
		}

		private ReadOnlyEntityList<QueryDefinitionQueryRepository> GetQueryDefinitionQueryRepositoriesImpl() {
			return GetManagedChildren<QueryDefinitionQueryRepository>(EntityRelations.QueryRepository_QueryDefinitionQueryRepository);
		}
	
		/// <summary>
		/// Gets the <see cref="QueryRepositoryQueryOperator">QueryRepositoryQueryOperators</see> associated with this <see cref="QueryRepository"/>.
		/// </summary>
		[RelationProperty("QueryRepository_QueryRepositoryQueryOperator",
		QueryDirection.ChildQuery)]
                public virtual ReadOnlyEntityList<QueryRepositoryQueryOperator> QueryRepositoryQueryOperators {
			get {
			ReadOnlyEntityList<QueryRepositoryQueryOperator> entity;
			if (GetInterceptor<ReadOnlyEntityList<QueryRepositoryQueryOperator>>("QueryRepositoryQueryOperators", () => GetQueryRepositoryQueryOperatorsImpl(), out entity)) return entity;
			return GetQueryRepositoryQueryOperatorsImpl();
			}
		}

		private ReadOnlyEntityList<QueryRepositoryQueryOperator> GetQueryRepositoryQueryOperatorsImpl() {
			return GetManagedChildren<QueryRepositoryQueryOperator>(EntityRelations.QueryRepository_QueryRepositoryQueryOperator);
		}
	
		#endregion

		#region Entity Columns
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
        }

        private Guid GetQueryRepositoryIDImpl() {
            return (Guid)GetColumnValue(QueryRepositoryIDColumn, typeof(Guid), false);
        }                    

        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the DisplayName column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DisplayNameColumn {
            get { return TypedTable.DisplayNameColumn; }
        }

        /// <summary>DisplayName</summary>
        /// <remarks>
        /// Max text length: 100
        /// </remarks>
        [MaxTextLength(100)]
        [DBDataType(typeof(String))]
        public virtual string DisplayName {
            get {
                string entity;
                if (GetInterceptor<string>("DisplayName", () => GetDisplayNameImpl(), out entity)) return entity;
                return GetDisplayNameImpl();
            }
            set { 
                if (!SetInterceptor<string>("DisplayName", value, (val) => SetDisplayNameImpl(val))) SetDisplayNameImpl(value); 
            }
        }

        private string GetDisplayNameImpl() {
            return (string)GetColumnValue(DisplayNameColumn, typeof(String), false);
        }                    
        
        private void SetDisplayNameImpl(string value) {
            SetColumnValue(DisplayNameColumn, value);
        }                    
        #endregion

		#region EntityColumn Meta Info

        /// <summary>EntityColumn for the <see cref="QueryRepositoryID" /> property.</summary>
        public static readonly EntityColumn QueryRepositoryIDEntityColumn =
            new EntityColumn(typeof (QueryRepository), "QueryRepositoryID", typeof (System.Guid),false,true, false);

        /// <summary>EntityColumn for the <see cref="DisplayName" /> property.</summary>
        public static readonly EntityColumn DisplayNameEntityColumn =
            new EntityColumn(typeof (QueryRepository), "DisplayName", typeof (System.String),false,false, false);
        #endregion
    }
}
#pragma warning restore 1591
