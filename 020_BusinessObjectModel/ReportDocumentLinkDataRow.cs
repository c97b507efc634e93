using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	/// <summary>
	/// base class for ReportDocumentLink entities. This class is code generated.
	/// </summary>
	/// <remarks>
	/// This class contains methods to access the ReportDocumentLink DataTable and
	/// any related tables, and  access typed columns within. It also provides events on 
	/// the DataRow that let you react to changes to the underlying DataRow.
	///  
	/// The primary key of the table this type represents is comprised of columns:
	/// "DocumentLinkID". Properties generated for this columns are setup to be read-only.
	/// </remarks>
	/// <seealso cref="ReportDocumentLink"/>
	/// <seealso cref="ReportDocumentLinkDataTable"/>
	[System.Serializable]
	public abstract class ReportDocumentLinkDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected ReportDocumentLinkDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#region Column access properties

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ReportDocumentLinkDataTable TypedTable
		{
			get
			{ 	
        return ((ReportDocumentLinkDataTable)(this.Table)); 
			}
		}
		/// <summary>
		/// Return the Type of the table this entity is associated with.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(ReportDocumentLinkDataTable);
		}

		/// <summary>
		/// A 'WhereClause' which exposes the underlying SQL this DataRow will use to obtain it's data.		
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get {return "";} }
		
		/// <summary>
		/// A property that signals whether sql 'DISTINCT' is part of the generated SQL that was used to populate this DataRow.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get {return false;} }

		#endregion 
			
		#region Relationship property accessors

		[RelationProperty("ReportDocument_ReportDocumentLink", QueryDirection.ParentQuery)]
		internal virtual ReportDocument ReportDocument 
		{
			get
			{
				ReportDocument retValue;
				if (GetInterceptor<ReportDocument>("ReportDocument", 
					new PropertyGetterCore<ReportDocument>(this.GetReportDocumentImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetReportDocumentImpl();
				}
			}
			set
			{
				if (!this.SetInterceptor<ReportDocument>("ReportDocument", value,
					new PropertySetterCore<ReportDocument>(this.SetReportDocumentImpl)))
				{
					this.SetReportDocumentImpl(value);
				}
			}
		}

		private ReportDocument GetReportDocumentImpl()
		{
		  return ((CYRETIX.Sequoia.BusinessObjectModel.ReportDocument)GetParent<ReportDocument>(EntityRelations.ReportDocument_ReportDocumentLink, this.PersistenceManager.DefaultQueryStrategy));
		}

		private void SetReportDocumentImpl(ReportDocument value)
		{
			if (value == null)
			{
				this.SetNull(DocumentIDColumn);
			}
			else 
			{
				SetColumnValue(DocumentIDColumn, value, value.DocumentIDColumn);
			}
			
			OnPropertyChanged(new PropertyChangedEventArgs("ReportDocument"));
		}


		#endregion 

		#region Column access properties

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// DocumentLinkID column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DocumentLinkIDColumn 
		{ 
			get
			{
				return TypedTable.DocumentLinkIDColumn;
			}
		}


		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DocumentLinkID
		{
		    get
		    {
				Guid retValue;
				if (GetInterceptor<Guid>("DocumentLinkID", 
					new PropertyGetterCore<Guid>(this.GetDocumentLinkIDImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetDocumentLinkIDImpl();
				}
		    }
		}
        
        private System.Guid GetDocumentLinkIDImpl()
        {
            return (System.Guid)GetColumnValue(DocumentLinkIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// LinkUri column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal virtual DataColumn LinkUriColumn 
		{ 
			get
			{
				return TypedTable.LinkUriColumn;
			}
		}


		[MaxTextLength(50), DBDataType(typeof(string))]
		internal virtual string LinkUri
		{
		    get
		    {
				string retValue;
				if (GetInterceptor<string>("LinkUri", 
					new PropertyGetterCore<string>(this.GetLinkUriImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetLinkUriImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<string>("LinkUri", value,
					new PropertySetterCore<string>(this.SetLinkUriImpl)))
				{
					this.SetLinkUriImpl(value);
				}
		    }
		}
        
        private string GetLinkUriImpl()
        {
            return (string)GetColumnValue(LinkUriColumn, typeof(string), true);
		}
        
        private void SetLinkUriImpl(string value)
        {
				SetColumnValue(LinkUriColumn, value);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// Key column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal virtual DataColumn KeyColumn 
		{ 
			get
			{
				return TypedTable.KeyColumn;
			}
		}


		[DBDataType(typeof(System.Guid))]
		internal virtual System.Nullable<System.Guid> Key
		{
		    get
		    {
				Nullable<Guid> retValue;
				if (GetInterceptor<Nullable<Guid>>("Key", 
					new PropertyGetterCore<Nullable<Guid>>(this.GetKeyImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetKeyImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<Nullable<Guid>>("Key", value,
					new PropertySetterCore<Nullable<Guid>>(this.SetKeyImpl)))
				{
					this.SetKeyImpl(value);
				}
		    }
		}
        
        private System.Nullable<System.Guid> GetKeyImpl()
        {
            return (System.Nullable<System.Guid>)GetColumnValue(KeyColumn, typeof(System.Guid), true);
		}
        
        private void SetKeyImpl(Nullable<System.Guid> value)
        {
				SetColumnValue(KeyColumn, value);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// DocumentID column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal virtual DataColumn DocumentIDColumn 
		{ 
			get
			{
				return TypedTable.DocumentIDColumn;
			}
		}


		[DBDataType(typeof(System.Guid))]
		internal virtual System.Nullable<System.Guid> DocumentID
		{
		    get
		    {
				Nullable<Guid> retValue;
				if (GetInterceptor<Nullable<Guid>>("DocumentID", 
					new PropertyGetterCore<Nullable<Guid>>(this.GetDocumentIDImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetDocumentIDImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<Nullable<Guid>>("DocumentID", value,
					new PropertySetterCore<Nullable<Guid>>(this.SetDocumentIDImpl)))
				{
					this.SetDocumentIDImpl(value);
				}
		    }
		}
        
        private System.Nullable<System.Guid> GetDocumentIDImpl()
        {
            return (System.Nullable<System.Guid>)GetColumnValue(DocumentIDColumn, typeof(System.Guid), true);
		}
        
        private void SetDocumentIDImpl(Nullable<System.Guid> value)
        {
				SetColumnValue(DocumentIDColumn, value);
		}

		#endregion
		#region EntityColumn properties
		public static readonly EntityColumn DocumentLinkIDEntityColumn = new EntityColumn(typeof(ReportDocumentLink), "DocumentLinkID", typeof(System.Guid), /*cannotBeNull*/false, /*isPrimaryKey*/true, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn LinkUriEntityColumn = new EntityColumn(typeof(ReportDocumentLink), "LinkUri", typeof(string), /*cannotBeNull*/true, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn KeyEntityColumn = new EntityColumn(typeof(ReportDocumentLink), "Key", typeof(System.Guid), /*cannotBeNull*/true, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(ReportDocumentLink), "DocumentID", typeof(System.Guid), /*cannotBeNull*/true, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		#endregion
	}
}
