/*
 * Abstract typed row for the link table that joins a job task status to an offline CDS import
 * declaration, holding a read-only Guid key and two Guid foreign keys. Every property getter first
 * offers the read to GetInterceptor and falls back to the matching private ...Impl method when
 * that call returns false; setters do the same with SetInterceptor. The Impl methods read and
 * write columns that TypedTable fetches from JobTaskStatusCdsOfflineImportDataTable, so a row must
 * belong to that table type. Relation properties resolve parents through EntityRelations and the
 * PersistenceManager's default query strategy, and setting a relation writes the parent's key into
 * the foreign-key column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[System.Serializable]
	abstract public class JobTaskStatusCdsOfflineImportDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
		protected JobTaskStatusCdsOfflineImportDataRow (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}


		/// <summary>
		/// Hard cast of the row's Table, so a row attached to any other table type throws
		/// InvalidCastException here, and every ...Column property below depends on this cast.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public JobTaskStatusCdsOfflineImportDataTable TypedTable
		{
			get { 
				return (JobTaskStatusCdsOfflineImportDataTable) Table;
			}
		}

		/// <summary>
		/// Static, so the table type can be obtained from the row type without an instance.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type GetTableType ()
		{
			return typeof(JobTaskStatusCdsOfflineImportDataTable);
		}

		/// <summary>
		/// Empty by default; virtual so a subclass can supply its own clause.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get {
				return "";
			}
		}

		[FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get {
				return false;
			}
		}


		/// <summary>
		/// The JobTaskStatus parent is not stored in a field; it is looked up through the named
		/// relation whenever the interceptor does not answer.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("JobTaskStatus_JobTaskStatusCdsOfflineImport", FensaFen.Persistence.QueryDirection.ParentQuery)]
		virtual public JobTaskStatus JobTaskStatus
		{
			get {
				JobTaskStatus returnValue;
				// GetInterceptor receives the Impl delegate and reports through its return value
				// whether it filled returnValue; only when it returns false is the parent read
				// directly.
				if (GetInterceptor<JobTaskStatus>("JobTaskStatus", GetJobTaskStatusImpl, out returnValue)) {
					return returnValue;
				} else {
					return GetJobTaskStatusImpl();
				}
			}
			set {
				// A false return from SetInterceptor means the write was not handled, so the Impl
				// runs here; on true this setter does not call the Impl.
				if (!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, SetJobTaskStatusImpl)) {
					SetJobTaskStatusImpl(value);
				}
			}
		}

		JobTaskStatus GetJobTaskStatusImpl()
		{
			return this.GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineImport, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Null sets JobTaskStatusID to null; otherwise the parent's own JobTaskStatusID column
		/// value is written into this row's foreign key, with the parent row passed as source.
		/// PropertyChanged names the relation property rather than JobTaskStatusID and is raised on
		/// both paths.
		/// </summary>
		void SetJobTaskStatusImpl(JobTaskStatus value)
		{
			if (value == null) {
				SetNull(JobTaskStatusIDColumn);
			} else {
				SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
		}

		[FensaFen.Persistence.RelationProperty("CdsOfflineImportDeclaration_JobTaskStatusCdsOfflineImport", FensaFen.Persistence.QueryDirection.ParentQuery)]
		virtual public CdsOfflineImportDeclaration CdsOfflineImportDeclaration
		{
			get {
				CdsOfflineImportDeclaration returnValue;
				if (GetInterceptor<CdsOfflineImportDeclaration>("CdsOfflineImportDeclaration", GetCdsOfflineImportDeclarationImpl, out returnValue)) {
					return returnValue;
				} else {
					return GetCdsOfflineImportDeclarationImpl();
				}
			}
			set {
				if (!SetInterceptor<CdsOfflineImportDeclaration>("CdsOfflineImportDeclaration", value, SetCdsOfflineImportDeclarationImpl)) {
					SetCdsOfflineImportDeclarationImpl(value);
				}
			}
		}

		CdsOfflineImportDeclaration GetCdsOfflineImportDeclarationImpl()
		{
			return this.GetParent<CdsOfflineImportDeclaration>(EntityRelations.CdsOfflineImportDeclaration_JobTaskStatusCdsOfflineImport, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Same pattern as SetJobTaskStatusImpl, applied to CdsOfflineImportDeclarationID.
		/// </summary>
		void SetCdsOfflineImportDeclarationImpl(CdsOfflineImportDeclaration value)
		{
			if (value == null) {
				SetNull(CdsOfflineImportDeclarationIDColumn);
			} else {
				SetColumnValue(CdsOfflineImportDeclarationIDColumn, value, value.CdsOfflineImportDeclarationIDColumn);
			}
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsOfflineImportDeclaration"));
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		virtual public System.Data.DataColumn JobTaskStatusCdsOfflineImportIDColumn
		{
			get {
				return TypedTable.JobTaskStatusCdsOfflineImportIDColumn;
			}
		}

		// Column properties
		[FensaFen.Util.DBDataType(typeof(System.Guid))]
		virtual public System.Guid JobTaskStatusCdsOfflineImportID
		{
			// Getter only: the primary key has no setter on this property.
			get {
				System.Guid returnValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusCdsOfflineImportID", GetJobTaskStatusCdsOfflineImportIDImpl, out returnValue)) {
					return returnValue;
				} else {
					return GetJobTaskStatusCdsOfflineImportIDImpl();
				}
			}
		}

		System.Guid GetJobTaskStatusCdsOfflineImportIDImpl()
		{
			// Requests the column as a Guid and unboxes the result, so any value that is not a
			// boxed Guid makes the cast throw.
			System.Guid result = (System.Guid) GetColumnValue(JobTaskStatusCdsOfflineImportIDColumn, typeof(System.Guid), false);
			return result;
		}


		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		virtual public System.Data.DataColumn JobTaskStatusIDColumn
		{
			get {
				return TypedTable.JobTaskStatusIDColumn;
			}
		}

		// Column properties
		[FensaFen.Util.DBDataType(typeof(System.Guid))]
		virtual public System.Guid JobTaskStatusID
		{
			get {
				System.Guid returnValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusID", GetJobTaskStatusIDImpl, out returnValue)) {
					return returnValue;
				} else {
					return GetJobTaskStatusIDImpl();
				}
			}
			set {
				if (!SetInterceptor<System.Guid>("JobTaskStatusID", value, SetJobTaskStatusIDImpl)) {
					SetJobTaskStatusIDImpl(value);
				}
			}
		}

		System.Guid GetJobTaskStatusIDImpl()
		{
			System.Guid result = (System.Guid) GetColumnValue(JobTaskStatusIDColumn, typeof(System.Guid), false);
			return result;
		}

		/// <summary>
		/// Writes the raw key column only; this method raises no PropertyChanged.
		/// </summary>
		void SetJobTaskStatusIDImpl(System.Guid value)
		{
			SetColumnValue(JobTaskStatusIDColumn, value);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
		virtual public System.Data.DataColumn CdsOfflineImportDeclarationIDColumn
		{
			get {
				return TypedTable.CdsOfflineImportDeclarationIDColumn;
			}
		}

		// Column properties
		[FensaFen.Util.DBDataType(typeof(System.Guid))]
		virtual public System.Guid CdsOfflineImportDeclarationID
		{
			get {
				System.Guid returnValue;
				if (GetInterceptor<System.Guid>("CdsOfflineImportDeclarationID", GetCdsOfflineImportDeclarationIDImpl, out returnValue)) {
					return returnValue;
				} else {
					return GetCdsOfflineImportDeclarationIDImpl();
				}
			}
			set {
				if (!SetInterceptor<System.Guid>("CdsOfflineImportDeclarationID", value, SetCdsOfflineImportDeclarationIDImpl)) {
					SetCdsOfflineImportDeclarationIDImpl(value);
				}
			}
		}

		System.Guid GetCdsOfflineImportDeclarationIDImpl()
		{
			System.Guid result = (System.Guid) GetColumnValue(CdsOfflineImportDeclarationIDColumn, typeof(System.Guid), false);
			return result;
		}

		void SetCdsOfflineImportDeclarationIDImpl(System.Guid value)
		{
			SetColumnValue(CdsOfflineImportDeclarationIDColumn, value);
		}


		/// <summary>
		/// Static column descriptors bound to the concrete JobTaskStatusCdsOfflineImport type; the
		/// key descriptor differs from the two foreign-key descriptors only in its final argument
		/// being true.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn JobTaskStatusCdsOfflineImportIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineImport), "JobTaskStatusCdsOfflineImportID", typeof(System.Guid), false, true);
		public static readonly FensaFen.Persistence.EntityColumn JobTaskStatusIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineImport), "JobTaskStatusID", typeof(System.Guid), false, false);
		public static readonly FensaFen.Persistence.EntityColumn CdsOfflineImportDeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusCdsOfflineImport), "CdsOfflineImportDeclarationID", typeof(System.Guid), false, false);

	}
}
