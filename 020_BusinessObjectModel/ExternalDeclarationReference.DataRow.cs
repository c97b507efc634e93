/*
 * Abstract typed data row for the ExternalDeclarationReference entity, exposing its four columns
 * and its parent Declaration as properties. Each property accessor first offers the call to the
 * framework's GetInterceptor or SetInterceptor. Only when the interceptor returns false does it
 * fall back to its private Impl method, which reads or writes the underlying column. Column
 * objects come from TypedTable, which is the row's table cast to
 * ExternalDeclarationReferenceDataTable. The static EntityColumn fields describe each column's
 * type, nullability, key membership and access to the persistence framework.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    // ExternalDeclarationReferenceDataRow generated class
    //
    // Properties on generated class:
    //     Declaration (parent Declaration)
    //     
    // Columns (on generated DataTable):
    //     ExternalDeclarationReferenceIDColumn
    //     DeclarationIDColumn
    //     ReferenceColumn
    //     RowVersionColumn
    // Related Entities (settable/gettable):
    //    Declaration_ExternalDeclarationReference


    [Serializable]
    public abstract class ExternalDeclarationReferenceDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Rows are built by their table through a DataRowBuilder; the concrete row type is chosen
        /// in ExternalDeclarationReferenceDataTable.NewRowFromBuilder.
        /// </summary>
        protected ExternalDeclarationReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region Table specialization

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='TypedTable']/*" />
        [BindingBrowsable(false),
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ExternalDeclarationReferenceDataTable TypedTable { get { return (ExternalDeclarationReferenceDataTable)Table; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Method[@name='GetTableType']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() { return typeof(ExternalDeclarationReferenceDataTable); }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='SqlWhereClause']/*" />
        [BindingBrowsable(false),
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='ForceSqlDistinct']/*" />
        [BindingBrowsable(false),
        EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }
        #endregion

	#region Parent Entity Properties ( 'Declaration', 'Declaration_ExternalDeclarationReference' )

        /// <summary>
        /// The attribute ties this property to the Declaration_ExternalDeclarationReference
        /// relation and marks it as a parent query.
        /// </summary>
        [RelationProperty("Declaration_ExternalDeclarationReference", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration
        { 
            get 
            {
                Declaration result;
                // When the interceptor handles the read, its out value is returned; otherwise the
                // parent is loaded directly.
                return this.GetInterceptor<Declaration> ("Declaration", this.GetDeclarationImpl, out result) ? result : GetDeclarationImpl();
            }
            set
            {
                // A true result from SetInterceptor means the interceptor has taken the
                // assignment, so the direct write is skipped.
                if (!this.SetInterceptor<Declaration> ("Declaration", value, this.SetDeclarationImpl))
                {
                    this.SetDeclarationImpl(value);
                }
            }
        }

        /// <summary>
        /// Resolves the parent through the relation, using the persistence manager's default query
        /// strategy, rather than returning the raw DeclarationID.
        /// </summary>
        private Declaration GetDeclarationImpl()
        {
	        var result = this.GetParent<Declaration>(EntityRelations.Declaration_ExternalDeclarationReference,
		                                          PersistenceManager.DefaultQueryStrategy);
		     return result;
        }

        /// <summary>
        /// Stores the link as a foreign key. A null value clears DeclarationIDColumn; otherwise the
        /// value in the parent's DeclarationIDColumn is copied into this row's column.
        /// PropertyChanged for Declaration is raised in both cases, after the column has changed.
        /// </summary>
        private void SetDeclarationImpl( Declaration value)
        {
            if (value == null)
            {
                SetNull(DeclarationIDColumn);
	         
            }
            else
            {
	            SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
        }

	#endregion

	
        #region ExternalDeclarationReferenceID {Guid}

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='Column']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsable(false)]
        public virtual DataColumn ExternalDeclarationReferenceIDColumn { get { return TypedTable.ExternalDeclarationReferenceIDColumn; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[not(@name='Column')]/*" />
        	 [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ExternalDeclarationReferenceID
        {
            // No setter is exposed, so through this class the key can only be read from its
            // column.
            get { System.Guid result; return this.GetInterceptor<System.Guid>("ExternalDeclarationReferenceID", this.GetExternalDeclarationReferenceIDImpl , out result) ? result : GetExternalDeclarationReferenceIDImpl(); }
        }

        		 private System.Guid GetExternalDeclarationReferenceIDImpl() { return (System.Guid) this.GetColumnValue(ExternalDeclarationReferenceIDColumn, typeof(System.Guid), false); }
        		#endregion
        
	
        #region DeclarationID {Guid}

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='Column']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsable(false)]
        public virtual DataColumn DeclarationIDColumn { get { return TypedTable.DeclarationIDColumn; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[not(@name='Column')]/*" />
        	 [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID
        {
            // This is the same column that the Declaration setter writes, so setting it here also
            // changes which parent Declaration resolves to.
            get { System.Guid result; return this.GetInterceptor<System.Guid>("DeclarationID", this.GetDeclarationIDImpl , out result) ? result : GetDeclarationIDImpl(); }
            set { if (!this.SetInterceptor<System.Guid>("DeclarationID",  value  , this.SetDeclarationIDImpl)) { SetDeclarationIDImpl( value ); } }
        }

        		 private System.Guid GetDeclarationIDImpl() { return (System.Guid) this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false); }
        		 private void SetDeclarationIDImpl(System.Guid value) { this.SetColumnValue(DeclarationIDColumn, value ); }
        		#endregion
        
	
        #region Reference {String}

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='Column']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsable(false)]
        public virtual DataColumn ReferenceColumn { get { return TypedTable.ReferenceColumn; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[not(@name='Column')]/*" />
        	 [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Reference
        {
            // The MaxTextLength attribute limits the text to 50 characters, and the entity
            // metadata below marks it as non-nullable.
            get { string result; return this.GetInterceptor<string>("Reference", this.GetReferenceImpl , out result) ? result : GetReferenceImpl(); }
            set { if (!this.SetInterceptor<string>("Reference",  value  , this.SetReferenceImpl)) { SetReferenceImpl( value ); } }
        }

        		 private string GetReferenceImpl() { return (string) this.GetColumnValue(ReferenceColumn, typeof(string), false); }
        		 private void SetReferenceImpl(string value) { this.SetColumnValue(ReferenceColumn, value ); }
        		#endregion
        
	
        #region RowVersion {Int32}

        /// <include file="DocIncludes\DataRows.xml" path="//Property[@name='Column']/*" />
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

        /// <include file="DocIncludes\DataRows.xml" path="//Property[not(@name='Column')]/*" />
        	 [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            // Serves as the concurrency counter: the table mapping names RowVersion as its
            // concurrency column and makes each database update increment it.
            get { int result; return this.GetInterceptor<int>("RowVersion", this.GetRowVersionImpl , out result) ? result : GetRowVersionImpl(); }
            set { if (!this.SetInterceptor<int>("RowVersion",  value  , this.SetRowVersionImpl)) { SetRowVersionImpl( value ); } }
        }

        		 private int GetRowVersionImpl() { return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false); }
        		 private void SetRowVersionImpl(int value) { this.SetColumnValue(RowVersionColumn, value ); }
        		#endregion
        
#region Entity Metadata Definition
		/// <summary>
		/// This is the primary key. It and the other three columns are declared non-nullable, not
		/// calculated, and read-write.
		/// </summary>
		public static readonly EntityColumn ExternalDeclarationReferenceIDEntityColumn =
			new EntityColumn(
			typeof(ExternalDeclarationReference), /* Entity type */
			"ExternalDeclarationReferenceID", /* Property name */
			typeof(System.Guid), /* Data type */
			false, /* Is nullable? */
			true, /* Is part of primary key? */
			false, /* Is it a calc? */
			DataSourceAccessType.ReadWrite); /* Access type */
			
	/// <summary>
	/// Not part of the key; it holds the parent declaration's identifier.
	/// </summary>
	public static readonly EntityColumn DeclarationIDEntityColumn =
		new EntityColumn(
		typeof(ExternalDeclarationReference), /* Entity type */
		"DeclarationID", /* Property name */
		typeof(System.Guid), /* Data type */
		false, /* Is nullable? */
		false, /* Is part of primary key? */
		false, /* Is it a calc? */
		DataSourceAccessType.ReadWrite); /* Access type */
		
	public static readonly EntityColumn ReferenceEntityColumn =
		new EntityColumn(
		typeof(ExternalDeclarationReference), /* Entity type */
		"Reference", /* Property name */
		typeof(string), /* Data type */
		false, /* Is nullable? */
		false, /* Is part of primary key? */
		false, /* Is it a calc? */
		DataSourceAccessType.ReadWrite); /* Access type */
		
	/// <summary>
	/// Matches the concurrency column configured in the table mapping.
	/// </summary>
	public static readonly EntityColumn RowVersionEntityColumn =
		new EntityColumn(
		typeof(ExternalDeclarationReference), /* Entity type */
		"RowVersion", /* Property name */
		typeof(int), /* Data type */
		false, /* Is nullable? */
		false, /* Is part of primary key? */
		false, /* Is it a calc? */
		DataSourceAccessType.ReadWrite); /* Access type */
#endregion
}
}
