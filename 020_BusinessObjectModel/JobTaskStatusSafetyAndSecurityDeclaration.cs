using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class JobTaskStatusSafetyAndSecurityDeclaration : JobTaskStatusSafetyAndSecurityDeclarationDataRow
	{
		private JobTaskStatusSafetyAndSecurityDeclaration() : this(null)
		{
		}

		/// <summary>
		/// Do not instantiate directly. DataEntityRow instances will be constructed
		/// automatically by ADO.NET whenever a new DataRow is created 
		/// (see <see cref="System.Data.DataTable.NewRow"/>).
		/// </summary>
		public JobTaskStatusSafetyAndSecurityDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		internal static JobTaskStatusSafetyAndSecurityDeclaration Create(JobTaskStatus jobTaskStatus, SafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
		{
			var jobTaskStatusSafetyAndSecurityDeclaration = CYRETIXBusinessObject.Create<JobTaskStatusSafetyAndSecurityDeclaration>(jobTaskStatus.PersistenceManager);

			jobTaskStatusSafetyAndSecurityDeclaration.JobTaskStatus = jobTaskStatus;
			jobTaskStatusSafetyAndSecurityDeclaration.SafetyAndSecurityDeclaration = safetyAndSecurityDeclaration;

			return jobTaskStatusSafetyAndSecurityDeclaration;
		}
	}

	/// <summary>
	/// Class <c>JobTaskStatusSafetyAndSecurityDeclarationDataRow</c> represents a DataRow of type <see cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// that is stored in the JobTaskStatusSafetyAndSecurityDeclarationDataTable collection. Normally
	/// you would not call the constructor directly. A new
	/// JobTaskStatusSafetyAndSecurityDeclarationDataRow instance is instantiated by an
	/// underlying call from the DataEntityTable.NewRow method.
	///</summary>
	/// <remarks>
	/// <para>
	/// DataRow for JobTaskStatusSafetyAndSecurityDeclarationDataTable class, representing the JobTaskStatusSafetyAndSecurityDeclaration table in the database.
	/// </para>
	/// </remarks>
	/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// <hidden />
	[Serializable]
	public abstract class JobTaskStatusSafetyAndSecurityDeclarationDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
		/// <summary>
		/// Do not instantiate directly. DataEntityRow instances will be constructed
		/// automatically by ADO.NET whenever a new DataRow is created 
		/// (see <see cref="System.Data.DataTable.NewRow"/>).
		/// </summary>
		/// <hidden />
		protected JobTaskStatusSafetyAndSecurityDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}



		/// <summary>Class <c>JobTaskStatusSafetyAndSecurityDeclarationDataTable</c> defines the DataTable
		/// type containing this row .</summary>
		/// <returns>An instance of <see cref="System.Data.DataTable"/>JobTaskStatusSafetyAndSecurityDeclarationDataTable class.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new JobTaskStatusSafetyAndSecurityDeclarationDataTable TypedTable
		{
			get{ return (JobTaskStatusSafetyAndSecurityDeclarationDataTable)base.Table; }
		}

		/// <summary>
		/// <b>GetTableType</b> - Static method returns the typed DataTable type
		/// for this row associated entity mapping class.
		/// </summary>
		/// <returns><see cref="System.Data.DataTable"/> Class Type - JobTaskStatusSafetyAndSecurityDeclarationDataTable</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(JobTaskStatusSafetyAndSecurityDeclarationDataTable);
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
		/// This property contains the parent SafetyAndSecurityDeclaration object of this JobTaskStatusSafetyAndSecurityDeclaration object.
		/// </summary>
		[RelationProperty("SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration", QueryDirection.ParentQuery)]
		public virtual SafetyAndSecurityDeclaration SafetyAndSecurityDeclaration
		{
			get
			{
				SafetyAndSecurityDeclaration _interceptedValue;
				if (base.GetInterceptor<SafetyAndSecurityDeclaration>("SafetyAndSecurityDeclaration",	GetSafetyAndSecurityDeclarationImpl, out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetSafetyAndSecurityDeclarationImpl();
			}
			set
			{
				if (!base.SetInterceptor<SafetyAndSecurityDeclaration>("SafetyAndSecurityDeclaration",
					value,
					SetSafetyAndSecurityDeclarationImpl)
					)
				{
					SetSafetyAndSecurityDeclarationImpl(value);
				}
			}
		}

		private SafetyAndSecurityDeclaration GetSafetyAndSecurityDeclarationImpl()
		{
			 return GetParent<SafetyAndSecurityDeclaration>(EntityRelations.SafetyAndSecurityDeclaration_JobTaskStatusSafetyAndSecurityDeclaration, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetSafetyAndSecurityDeclarationImpl(SafetyAndSecurityDeclaration value)
		{
			if (value == null)
			{
				SetNull(SafetyAndSecurityDeclarationIDColumn);
			}
			else
			{
				SetColumnValue(SafetyAndSecurityDeclarationIDColumn, value, value.SafetyAndSecurityDeclarationIDColumn);
			}
			
			OnPropertyChanged(new PropertyChangedEventArgs("SafetyAndSecurityDeclaration"));
		}
		
		/// <summary>
		/// This property contains the parent JobTaskStatus object of this JobTaskStatusSafetyAndSecurityDeclaration object.
		/// </summary>
		[RelationProperty("JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration", QueryDirection.ParentQuery)]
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
			 return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration, PersistenceManager.DefaultQueryStrategy);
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

		// Column Accessor Properties
		// --------------------------		
		/// <summary>
		/// This property contains the DataColumn for <B>JobTaskStatusSafetyAndSecurityDeclarationID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn JobTaskStatusSafetyAndSecurityDeclarationIDColumn
		{ 
			get{ return TypedTable.JobTaskStatusSafetyAndSecurityDeclarationIDColumn; }
		}			


		/// <summary>
		/// This property gets the value for the <B>JobTaskStatusSafetyAndSecurityDeclarationID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobTaskStatusSafetyAndSecurityDeclarationID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusSafetyAndSecurityDeclarationID", GetJobTaskStatusSafetyAndSecurityDeclarationIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobTaskStatusSafetyAndSecurityDeclarationIDImpl();
			}
		}

		private System.Guid GetJobTaskStatusSafetyAndSecurityDeclarationIDImpl()
		{
			return (System.Guid)GetColumnValue( JobTaskStatusSafetyAndSecurityDeclarationIDColumn, typeof(System.Guid), false);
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
		/// This property contains the DataColumn for <B>SafetyAndSecurityDeclarationID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn SafetyAndSecurityDeclarationIDColumn
		{ 
			get{ return TypedTable.SafetyAndSecurityDeclarationIDColumn; }
		}			


		/// <summary>
		/// This property gets and sets the value for the <B>SafetyAndSecurityDeclarationID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid SafetyAndSecurityDeclarationID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("SafetyAndSecurityDeclarationID", GetSafetyAndSecurityDeclarationIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetSafetyAndSecurityDeclarationIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Guid>("SafetyAndSecurityDeclarationID",
					value,
					SetSafetyAndSecurityDeclarationIDImpl)
					)
				{
					SetSafetyAndSecurityDeclarationIDImpl(value);
				}
			}
		}

		private System.Guid GetSafetyAndSecurityDeclarationIDImpl()
		{
			return (System.Guid)GetColumnValue( SafetyAndSecurityDeclarationIDColumn, typeof(System.Guid), false);
		}
		
		private void SetSafetyAndSecurityDeclarationIDImpl(System.Guid value)
		{
			SetColumnValue(SafetyAndSecurityDeclarationIDColumn, value);
		}
		


		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusSafetyAndSecurityDeclarationIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusSafetyAndSecurityDeclaration), "JobTaskStatusSafetyAndSecurityDeclarationID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusSafetyAndSecurityDeclaration), "JobTaskStatusID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			SafetyAndSecurityDeclarationIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusSafetyAndSecurityDeclaration), "SafetyAndSecurityDeclarationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	} 

	/// <summary>
	/// Class <c>JobTaskStatusSafetyAndSecurityDeclarationDataTable</c> is a strongly typed DataTable with rows of type
	/// <see cref="JobTaskStatusSafetyAndSecurityDeclarationDataRow"/>.
	/// </summary>
	/// <remarks>
	/// <para>JobTaskStatusSafetyAndSecurityDeclarationDataTable class, representing the JobTaskStatusSafetyAndSecurityDeclaration
	/// table in the database.</para>
	/// </remarks>
	/// <seealso cref="JobTaskStatusSafetyAndSecurityDeclarationDataRow"/>
	[System.Serializable,
	BindingBrowsable(false)]
	public class JobTaskStatusSafetyAndSecurityDeclarationDataTable
	: global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// Constructor for JobTaskStatusSafetyAndSecurityDeclarationDataTable
		/// </summary>
		public JobTaskStatusSafetyAndSecurityDeclarationDataTable()
		{
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected JobTaskStatusSafetyAndSecurityDeclarationDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
			System.Runtime.Serialization.StreamingContext pContext)
			:
			base(pInfo, pContext)
		{}



		/// <summary>
		/// Create a new JobTaskStatusSafetyAndSecurityDeclarationDataRow from a DataRowBuilder object for this table.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="System.Data.DataRowBuilder"/></param>
		/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new JobTaskStatusSafetyAndSecurityDeclaration(pRowBuilder);
		}

		/// <summary>
		/// Gets row type for this table.
		/// </summary>
		/// <returns>Type</returns>
		protected override System.Type GetRowType()
		{
			return typeof(JobTaskStatusSafetyAndSecurityDeclaration);
		}

		/// <summary>
		/// A string naming the section in application configuration XML file used to obtain the database name and connection string to be used.
		/// </summary>
		/// <value>"default"</value>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
	


		#region Column Accessors

		/// <summary>
		/// This property returns the DataColumn object that holds the
		/// JobTaskStatusSafetyAndSecurityDeclarationID database column.
		/// </summary>
		public DataColumn JobTaskStatusSafetyAndSecurityDeclarationIDColumn
		{ 
			get
			{ 
				if(mJobTaskStatusSafetyAndSecurityDeclarationIDColumn != null)
				{
					return mJobTaskStatusSafetyAndSecurityDeclarationIDColumn;
				}
				
				mJobTaskStatusSafetyAndSecurityDeclarationIDColumn = GetColumn("JobTaskStatusSafetyAndSecurityDeclarationID", true);
				return mJobTaskStatusSafetyAndSecurityDeclarationIDColumn;
			}
		}		


		/// <summary>
		/// This property returns the DataColumn object that holds the
		/// JobTaskStatusID database column.
		/// </summary>
		public DataColumn JobTaskStatusIDColumn
		{ 
			get
			{ 
				if(mJobTaskStatusIDColumn != null)
				{
					return mJobTaskStatusIDColumn;
				}
				
				mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
				return mJobTaskStatusIDColumn;
			}
		}		


		/// <summary>
		/// This property returns the DataColumn object that holds the
		/// SafetyAndSecurityDeclarationID database column.
		/// </summary>
		public DataColumn SafetyAndSecurityDeclarationIDColumn
		{ 
			get
			{ 
				if(mSafetyAndSecurityDeclarationIDColumn != null)
				{
					return mSafetyAndSecurityDeclarationIDColumn;
				}
				
				mSafetyAndSecurityDeclarationIDColumn = GetColumn("SafetyAndSecurityDeclarationID", true);
				return mSafetyAndSecurityDeclarationIDColumn;
			}
		}		




		#endregion Column Accessors

		#region Column property instance members

		private DataColumn mJobTaskStatusSafetyAndSecurityDeclarationIDColumn;
		private DataColumn mJobTaskStatusIDColumn;
		private DataColumn mSafetyAndSecurityDeclarationIDColumn;

		#endregion  Column property instance members

		#region Persistence 
		/// <summary>
		/// This method creates the table mapping information for the
		/// JobTaskStatusSafetyAndSecurityDeclaration table.
		/// </summary>
		/// <returns><see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> for this table.</returns>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo _tmi = new RdbTableMappingInfo(this);
			
			_tmi.SourceOwnerName = "Job";
			
			_tmi.SourceTableName = "JobTaskStatusSafetyAndSecurityDeclaration";
			_tmi.ConcurrencyColumnName = "";
			_tmi.SourceColumnNames = "*";

			var colMappings = _tmi.TableMapping.ColumnMappings;
			colMappings.Clear();
			
			colMappings.Add("JobTaskStatusSafetyAndSecurityDeclarationID", "JobTaskStatusSafetyAndSecurityDeclarationID");
			colMappings.Add("JobTaskStatusID", "JobTaskStatusID");
			colMappings.Add("SafetyAndSecurityDeclarationID", "SafetyAndSecurityDeclarationID");

			return _tmi;
		}

		/// <summary>
		/// This method updates the underlying table mapping information objects ColumnMapping collection with the current distinct column set.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}




		#endregion Persistence




		/// <summary>
		/// This method sets properties for each column such as Caption, etc.
		/// </summary>
		/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityTable" />
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			
			JobTaskStatusSafetyAndSecurityDeclarationIDColumn.Caption = "JobTaskStatusSafetyAndSecurityDeclarationID";
			JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
			SafetyAndSecurityDeclarationIDColumn.Caption = "SafetyAndSecurityDeclarationID";
		}


	}
}
