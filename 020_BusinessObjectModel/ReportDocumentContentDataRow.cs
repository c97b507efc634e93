/*
 * Defines the typed column and relation members of a content row, which holds one DocumentID and
 * its byte content. Each getter first asks the base GetInterceptor for a value and falls back to a
 * private Impl method that reads the column through TypedTable. Setters use SetInterceptor the
 * same way. TypedTable casts the row's Table, so these members only work while the row belongs to
 * a ReportDocumentContentDataTable. The ReportDocument relation resolves the parent document
 * through the shared relation definition, and its setter fills this row's DocumentID from that
 * parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[global::System.Serializable()]
	public abstract class ReportDocumentContentDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected ReportDocumentContentDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Untyped Parts

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ReportDocumentContentDataTable TypedTable
    {
			get { return (ReportDocumentContentDataTable) this.Table; }
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() { return typeof(ReportDocumentContentDataTable); }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause { get { return ""; } }
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct { get { return false; } }

		#endregion
		#region Relations

		[RelationProperty("ReportDocument_ReportDocumentContent", QueryDirection.ParentQuery)]
		internal virtual ReportDocument ReportDocument { 
			// If GetInterceptor returns true, its out value is returned; otherwise the parent is
			// fetched with the default query strategy.
			get { ReportDocument retVal; return this.GetInterceptor("ReportDocument", GetReportDocumentImpl, out retVal) ? retVal : GetReportDocumentImpl(); }
			set { if (!this.SetInterceptor("ReportDocument", value, SetReportDocumentImpl)) SetReportDocumentImpl(value); }
		}
		private ReportDocument GetReportDocumentImpl() {
   		return this.GetParent<ReportDocument>(
        	EntityRelations.ReportDocument_ReportDocumentContent, 
         	PersistenceManager.DefaultQueryStrategy);
   	}
		private void SetReportDocumentImpl(ReportDocument value) {
      // A null parent clears DocumentID with SetNull. Otherwise the parent and its
      // DocumentIDColumn go to SetColumnValue, which fills this row's DocumentID column.
      if (value == null)
         this.SetNull(DocumentIDColumn);
      else
        SetColumnValue(DocumentIDColumn, value, value.DocumentIDColumn);
  		// Raised after both branches, so bound listeners hear about both setting and clearing the
  		// parent.
  		OnPropertyChanged(new PropertyChangedEventArgs("ReportDocument"));
    }
		#endregion
		#region DocumentID
		public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(ReportDocumentContent), "DocumentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DocumentIDColumn { 
			get { return TypedTable.DocumentIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid DocumentID {
			// There is no setter. The key changes only through the ReportDocument relation setter,
			// which writes the same column.
			get { Guid retVal; return this.GetInterceptor("DocumentID", GetDocumentIDImpl, out retVal) ? retVal : GetDocumentIDImpl(); }
		}
		private Guid GetDocumentIDImpl() {
			return (Guid) this.GetColumnValue(DocumentIDColumn, typeof(Guid), false);
		}

		#endregion
		#region Content
		public static readonly EntityColumn ContentEntityColumn = new EntityColumn(typeof(ReportDocumentContent), "Content", typeof(Byte[]), true, false, false, DataSourceAccessType.ReadWrite);
	
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		internal virtual DataColumn ContentColumn { 
			get { return TypedTable.ContentColumn; }
		}
		
		[DBDataType(typeof(Byte[]))]
		internal virtual Byte[] Content {
			// Both this and ContentColumn are internal, so code outside the assembly cannot get or
			// set the bytes through this row directly.
			get { Byte[] retVal; return this.GetInterceptor("Content", GetContentImpl, out retVal) ? retVal : GetContentImpl(); }
			set { if (!this.SetInterceptor("Content", value, SetContentImpl)) SetContentImpl(value); }
		}
		private Byte[] GetContentImpl() {
			return (Byte[]) this.GetColumnValue(ContentColumn, typeof(Byte[]), true);
		}
		private void SetContentImpl(Byte[] value) {
			this.SetColumnValue(ContentColumn, value);
		}
		#endregion
	}
}
