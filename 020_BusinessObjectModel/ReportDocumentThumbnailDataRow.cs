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
	/// base class for ReportDocumentThumbnail entities. This class is code generated.
	/// </summary>
	/// <remarks>
	/// This class contains methods to access the ReportDocumentThumbnail DataTable and
	/// any related tables, and  access typed columns within. It also provides events on 
	/// the DataRow that let you react to changes to the underlying DataRow.
	///  
	/// The primary key of the table this type represents is comprised of columns:
	/// "DocumentID". Properties generated for this columns are setup to be read-only.
	/// </remarks>
	/// <seealso cref="ReportDocumentThumbnail"/>
	/// <seealso cref="ReportDocumentThumbnailDataTable"/>
	[System.Serializable]
	public abstract class ReportDocumentThumbnailDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected ReportDocumentThumbnailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#region Column access properties

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ReportDocumentThumbnailDataTable TypedTable
		{
			get
			{ 	
        return ((ReportDocumentThumbnailDataTable)(this.Table)); 
			}
		}
		/// <summary>
		/// Return the Type of the table this entity is associated with.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(ReportDocumentThumbnailDataTable);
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

		[RelationProperty("ReportDocument_ReportDocumentThumbnail", QueryDirection.ParentQuery)]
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
		  return ((CYRETIX.Sequoia.BusinessObjectModel.ReportDocument)GetParent<ReportDocument>(EntityRelations.ReportDocument_ReportDocumentThumbnail, this.PersistenceManager.DefaultQueryStrategy));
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
		/// DocumentID column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DocumentIDColumn 
		{ 
			get
			{
				return TypedTable.DocumentIDColumn;
			}
		}


		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DocumentID
		{
		    get
		    {
				Guid retValue;
				if (GetInterceptor<Guid>("DocumentID", 
					new PropertyGetterCore<Guid>(this.GetDocumentIDImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetDocumentIDImpl();
				}
		    }
		}
        
        private System.Guid GetDocumentIDImpl()
        {
            return (System.Guid)GetColumnValue(DocumentIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// ThumbNail column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		internal virtual DataColumn ThumbNailColumn 
		{ 
			get
			{
				return TypedTable.ThumbNailColumn;
			}
		}


		[DBDataType(typeof(byte[]))]
		internal virtual byte[] ThumbNail
		{
		    get
		    {
				byte[] retValue;
				if (GetInterceptor<byte[]>("ThumbNail", 
					new PropertyGetterCore<byte[]>(this.GetThumbNailImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetThumbNailImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<byte[]>("ThumbNail", value,
					new PropertySetterCore<byte[]>(this.SetThumbNailImpl)))
				{
					this.SetThumbNailImpl(value);
				}
		    }
		}
        
        private byte[] GetThumbNailImpl()
        {
            return (byte[])GetColumnValue(ThumbNailColumn, typeof(byte[]), true);
		}
        
        private void SetThumbNailImpl(byte[] value)
        {
				SetColumnValue(ThumbNailColumn, value);
		}

		#endregion
		#region EntityColumn properties
		public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(ReportDocumentThumbnail), "DocumentID", typeof(System.Guid), /*cannotBeNull*/false, /*isPrimaryKey*/true, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn ThumbNailEntityColumn = new EntityColumn(typeof(ReportDocumentThumbnail), "ThumbNail", typeof(byte[]), /*cannotBeNull*/true, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		#endregion
	}
}
