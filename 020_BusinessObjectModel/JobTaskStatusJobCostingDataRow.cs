using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Class <c>JobTaskStatusJobCostingDataRow</c> represents a DataRow of type <see cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// that is stored in the JobTaskStatusJobCostingDataTable collection. Normally
	/// you would not call the constructor directly. A new
	/// JobTaskStatusJobCostingDataRow instance is instantiated by an
	/// underlying call from the DataEntityTable.NewRow method.
	///</summary>
	/// <remarks>
	/// <para>
	/// DataRow for JobTaskStatusJobCostingDataTable class, representing the JobTaskStatusJobCosting table in the database.
	/// </para>
	/// </remarks>
	/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// <hidden />
	[Serializable]
	public abstract class JobTaskStatusJobCostingDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
		/// <summary>
		/// Do not instantiate directly. DataEntityRow instances will be constructed
		/// automatically by ADO.NET whenever a new DataRow is created 
		/// (see <see cref="System.Data.DataTable.NewRow"/>).
		/// </summary>
		/// <hidden />
		protected JobTaskStatusJobCostingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}



		/// <summary>Class <c>JobTaskStatusJobCostingDataTable</c> defines the DataTable
		/// type containing this row .</summary>
		/// <returns>An instance of <see cref="System.Data.DataTable"/>JobTaskStatusJobCostingDataTable class.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new JobTaskStatusJobCostingDataTable TypedTable
		{
			get{ return (JobTaskStatusJobCostingDataTable)base.Table; }
		}

		/// <summary>
		/// <b>GetTableType</b> - Static method returns the typed DataTable type
		/// for this row associated entity mapping class.
		/// </summary>
		/// <returns><see cref="System.Data.DataTable"/> Class Type - JobTaskStatusJobCostingDataTable</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(JobTaskStatusJobCostingDataTable);
		}

		/// <summary>Gets the SqlWhereClause used as default and filter for returning rows associated with this table when a Where Clause is not applied at query time.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause
		{
		    get { return ""; }
		}

		/// <summary>Indicates whether to force a distinct if a related query is not part of a primary composite query..</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct
		{
		    get { return false; }
		} 



		// Relationship Properties
		// -----------------------
		/// <summary>
		/// This property contains the parent JobTaskStatus object of this JobTaskStatusJobCosting object.
		/// </summary>
		[RelationProperty("JobTaskStatus_JobTaskStatusJobCosting", QueryDirection.ParentQuery)]
		public virtual JobTaskStatus JobTaskStatus
		{
			get
			{
				JobTaskStatus _interceptedValue;
				if (base.GetInterceptor<JobTaskStatus>("JobTaskStatus",	GetJobTaskStatusImpl, out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobTaskStatusImpl();
			}
			set
			{
				if (!base.SetInterceptor<JobTaskStatus>("JobTaskStatus",
					value,
					SetJobTaskStatusImpl)
					)
				{
					SetJobTaskStatusImpl(value);
				}
			}
		}

		private JobTaskStatus GetJobTaskStatusImpl()
		{
			 return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusJobCosting, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetJobTaskStatusImpl(JobTaskStatus value)
		{
			if (value == null)
			{
				SetNull(JobTaskStatusIDColumn);
			}
			else
			{
				SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
			}
			
			OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));
		}
		
		/// <summary>
		/// This property contains the parent JobCostingHeader object of this JobTaskStatusJobCosting object.
		/// </summary>
		[RelationProperty("JobCostingHeader_JobTaskStatusJobCosting", QueryDirection.ParentQuery)]
		public virtual JobCostingHeader JobCostingHeader
		{
			get
			{
				JobCostingHeader _interceptedValue;
				if (base.GetInterceptor<JobCostingHeader>("JobCostingHeader",	GetJobCostingHeaderImpl, out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobCostingHeaderImpl();
			}
			set
			{
				if (!base.SetInterceptor<JobCostingHeader>("JobCostingHeader",
					value,
					SetJobCostingHeaderImpl)
					)
				{
					SetJobCostingHeaderImpl(value);
				}
			}
		}

		private JobCostingHeader GetJobCostingHeaderImpl()
		{
			 return GetParent<JobCostingHeader>(EntityRelations.JobCostingHeader_JobTaskStatusJobCosting, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetJobCostingHeaderImpl(JobCostingHeader value)
		{
			if (value == null)
			{
				SetNull(JobCostingHeaderIDColumn);
			}
			else
			{
				SetColumnValue(JobCostingHeaderIDColumn, value, value.JobCostingHeaderIDColumn);
			}
			
			OnPropertyChanged(new PropertyChangedEventArgs("JobCostingHeader"));
		}

		// Column Accessor Properties
		// --------------------------		
		/// <summary>
		/// This property contains the DataColumn for <B>JobTaskStatusJobCostingID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn JobTaskStatusJobCostingIDColumn
		{ 
			get{ return TypedTable.JobTaskStatusJobCostingIDColumn; }
		}			


		/// <summary>
		/// This property gets the value for the <B>JobTaskStatusJobCostingID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobTaskStatusJobCostingID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusJobCostingID", GetJobTaskStatusJobCostingIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobTaskStatusJobCostingIDImpl();
			}
		}

		private System.Guid GetJobTaskStatusJobCostingIDImpl()
		{
			return (System.Guid)GetColumnValue( JobTaskStatusJobCostingIDColumn, typeof(System.Guid), false);
		}
		
		
		
		/// <summary>
		/// This property contains the DataColumn for <B>JobTaskStatusID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn JobTaskStatusIDColumn
		{ 
			get{ return TypedTable.JobTaskStatusIDColumn; }
		}			


		/// <summary>
		/// This property gets and sets the value for the <B>JobTaskStatusID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobTaskStatusID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusID", GetJobTaskStatusIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobTaskStatusIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Guid>("JobTaskStatusID",
					value,
					SetJobTaskStatusIDImpl)
					)
				{
					SetJobTaskStatusIDImpl(value);
				}
			}
		}

		private System.Guid GetJobTaskStatusIDImpl()
		{
			return (System.Guid)GetColumnValue( JobTaskStatusIDColumn, typeof(System.Guid), false);
		}
		
		private void SetJobTaskStatusIDImpl(System.Guid value)
		{
			SetColumnValue(JobTaskStatusIDColumn, value);
		}
		
		
		/// <summary>
		/// This property contains the DataColumn for <B>JobCostingHeaderID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn JobCostingHeaderIDColumn
		{ 
			get{ return TypedTable.JobCostingHeaderIDColumn; }
		}			


		/// <summary>
		/// This property gets and sets the value for the <B>JobCostingHeaderID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobCostingHeaderID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("JobCostingHeaderID", GetJobCostingHeaderIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobCostingHeaderIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Guid>("JobCostingHeaderID",
					value,
					SetJobCostingHeaderIDImpl)
					)
				{
					SetJobCostingHeaderIDImpl(value);
				}
			}
		}

		private System.Guid GetJobCostingHeaderIDImpl()
		{
			return (System.Guid)GetColumnValue( JobCostingHeaderIDColumn, typeof(System.Guid), false);
		}
		
		private void SetJobCostingHeaderIDImpl(System.Guid value)
		{
			SetColumnValue(JobCostingHeaderIDColumn, value);
		}
		


		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusJobCostingIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusJobCosting), "JobTaskStatusJobCostingID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusJobCosting), "JobTaskStatusID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobCostingHeaderIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusJobCosting), "JobCostingHeaderID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	} 
} 
