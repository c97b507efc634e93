#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Represents a single row in the <see cref="QueryOperatorDataTable"/>.
    /// </summary>
    [Serializable]
    public abstract class QueryOperatorDataRow: CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
    
		#region Factory Constructor
        
		/// <summary>
        /// Protected constructor called by PersistenceManager when creating a QueryOperator object.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Object that manages the construction of a <see cref="QueryOperator"/>.
        /// </param>
        protected QueryOperatorDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
        }
        #endregion

		#region EntityTable
        
		/// <summary>
        /// Gets the <see cref="QueryOperatorDataTable">table</see> 
        /// that contains this row.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new QueryOperatorDataTable TypedTable {
            get { return (QueryOperatorDataTable)Table; }
        }

        /// <summary>
        /// Gets the <see cref="QueryOperatorDataTable">type</see>
        /// associated with a QueryOperator.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { 
            return typeof(QueryOperatorDataTable); 
        }
        #endregion 

		#region StoredProcedures and SQL
        
		/// <summary>
        /// Gets the SqlWhereClause for a QueryOperator. A non-null 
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
        /// for QueryOperator. 
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

		#endregion

		#region Children Properties
        
		/// <summary>
		/// Gets the <see cref="QueryRepositoryQueryOperator">QueryRepositoryQueryOperators</see> associated with this <see cref="QueryOperator"/>.
		/// </summary>
		[RelationProperty("QueryOperator_QueryRepositoryQueryOperator",
		QueryDirection.ChildQuery)]
                public virtual ReadOnlyEntityList<QueryRepositoryQueryOperator> QueryRepositoryQueryOperators {
			get {
			ReadOnlyEntityList<QueryRepositoryQueryOperator> entity;
			if (GetInterceptor<ReadOnlyEntityList<QueryRepositoryQueryOperator>>("QueryRepositoryQueryOperators", () => GetQueryRepositoryQueryOperatorsImpl(), out entity)) return entity;
			return GetQueryRepositoryQueryOperatorsImpl();
			}
		}

		private ReadOnlyEntityList<QueryRepositoryQueryOperator> GetQueryRepositoryQueryOperatorsImpl() {
			return GetManagedChildren<QueryRepositoryQueryOperator>(EntityRelations.QueryOperator_QueryRepositoryQueryOperator);
		}
	
		#endregion

		#region Entity Columns
		/// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the QueryOperatorID column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn QueryOperatorIDColumn {
            get { return TypedTable.QueryOperatorIDColumn; }
        }

        /// <summary>QueryOperatorID</summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid QueryOperatorID {
            get {
                Guid entity;
                if (GetInterceptor<Guid>("QueryOperatorID", () => GetQueryOperatorIDImpl(), out entity)) return entity;
                return GetQueryOperatorIDImpl();
            }
        }

        private Guid GetQueryOperatorIDImpl() {
            return (Guid)GetColumnValue(QueryOperatorIDColumn, typeof(Guid), false);
        }                    

        /// <summary>
        /// Gets the  <see cref="DataColumn"/> that holds the value for the OperatorName column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn OperatorNameColumn {
            get { return TypedTable.OperatorNameColumn; }
        }

        /// <summary>OperatorName</summary>
        /// <remarks>
        /// Max text length: 100
        /// </remarks>
        [MaxTextLength(100)]
        [DBDataType(typeof(String))]
        public virtual string OperatorName {
            get {
                string entity;
                if (GetInterceptor<string>("OperatorName", () => GetOperatorNameImpl(), out entity)) return entity;
                return GetOperatorNameImpl();
            }
            set { 
                if (!SetInterceptor<string>("OperatorName", value, (val) => SetOperatorNameImpl(val))) SetOperatorNameImpl(value); 
            }
        }

        private string GetOperatorNameImpl() {
            return (string)GetColumnValue(OperatorNameColumn, typeof(String), false);
        }                    
        
        private void SetOperatorNameImpl(string value) {
            SetColumnValue(OperatorNameColumn, value);
        }                    
        #endregion

		#region EntityColumn Meta Info

        /// <summary>EntityColumn for the <see cref="QueryOperatorID" /> property.</summary>
        public static readonly EntityColumn QueryOperatorIDEntityColumn =
            new EntityColumn(typeof (QueryOperator), "QueryOperatorID", typeof (System.Guid),false,true, false);

        /// <summary>EntityColumn for the <see cref="OperatorName" /> property.</summary>
        public static readonly EntityColumn OperatorNameEntityColumn =
            new EntityColumn(typeof (QueryOperator), "OperatorName", typeof (System.String),false,false, false);
        #endregion
    }
}
#pragma warning restore 1591
