using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class JobTaskStatusShipment : JobTaskStatusShipmentDataRow
	{
		private JobTaskStatusShipment() : this(null)
		{
		}

		/// <summary>
		/// Do not instantiate directly. DataEntityRow instances will be constructed
		/// automatically by ADO.NET whenever a new DataRow is created 
		/// (see <see cref="System.Data.DataTable.NewRow"/>).
		/// </summary>
		public JobTaskStatusShipment(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		internal static JobTaskStatusShipment Create(JobTaskStatus jobTaskStatus, Shipment shipment)
		{
			var jobTaskStatusShipment = CYRETIXBusinessObject.Create<JobTaskStatusShipment>(jobTaskStatus.PersistenceManager);

			jobTaskStatusShipment.JobTaskStatus = jobTaskStatus;
			jobTaskStatusShipment.Shipment = shipment;

			return jobTaskStatusShipment;
		}
	}

	/// <summary>
	/// Class <c>JobTaskStatusShipmentDataRow</c> represents a DataRow of type <see cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// that is stored in the JobTaskStatusShipmentDataTable collection. Normally
	/// you would not call the constructor directly. A new
	/// JobTaskStatusShipmentDataRow instance is instantiated by an
	/// underlying call from the DataEntityTable.NewRow method.
	///</summary>
	/// <remarks>
	/// <para>
	/// DataRow for JobTaskStatusShipmentDataTable class, representing the JobTaskStatusShipment table in the database.
	/// </para>
	/// </remarks>
	/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
	/// <hidden />
	[Serializable]
	public abstract class JobTaskStatusShipmentDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
		/// <summary>
		/// Do not instantiate directly. DataEntityRow instances will be constructed
		/// automatically by ADO.NET whenever a new DataRow is created 
		/// (see <see cref="System.Data.DataTable.NewRow"/>).
		/// </summary>
		/// <hidden />
		protected JobTaskStatusShipmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}



		/// <summary>Class <c>JobTaskStatusShipmentDataTable</c> defines the DataTable
		/// type containing this row .</summary>
		/// <returns>An instance of <see cref="System.Data.DataTable"/>JobTaskStatusShipmentDataTable class.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new JobTaskStatusShipmentDataTable TypedTable
		{
			get{ return (JobTaskStatusShipmentDataTable)base.Table; }
		}

		/// <summary>
		/// <b>GetTableType</b> - Static method returns the typed DataTable type
		/// for this row associated entity mapping class.
		/// </summary>
		/// <returns><see cref="System.Data.DataTable"/> Class Type - JobTaskStatusShipmentDataTable</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(JobTaskStatusShipmentDataTable);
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
		/// This property contains the parent Shipment object of this JobTaskStatusShipment object.
		/// </summary>
		[RelationProperty("Shipment_JobTaskStatusShipment", QueryDirection.ParentQuery)]
		public virtual Shipment Shipment
		{
			get
			{
				Shipment _interceptedValue;
				if (base.GetInterceptor<Shipment>("Shipment",	GetShipmentImpl, out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetShipmentImpl();
			}
			set
			{
				if (!base.SetInterceptor<Shipment>("Shipment",
					value,
					SetShipmentImpl)
					)
				{
					SetShipmentImpl(value);
				}
			}
		}

		private Shipment GetShipmentImpl()
		{
			 return GetParent<Shipment>(EntityRelations.Shipment_JobTaskStatusShipment, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShipmentImpl(Shipment value)
		{
			if (value == null)
			{
				SetNull(ShipmentIDColumn);
			}
			else
			{
				SetColumnValue(ShipmentIDColumn, value, value.ShipmentIDColumn);
			}
			
			OnPropertyChanged(new PropertyChangedEventArgs("Shipment"));
		}
		
		/// <summary>
		/// This property contains the parent JobTaskStatus object of this JobTaskStatusShipment object.
		/// </summary>
		[RelationProperty("JobTaskStatus_JobTaskStatusShipment", QueryDirection.ParentQuery)]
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
			 return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusShipment, PersistenceManager.DefaultQueryStrategy);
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
		/// This property contains the DataColumn for <B>JobTaskStatusShipmentID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn JobTaskStatusShipmentIDColumn
		{ 
			get{ return TypedTable.JobTaskStatusShipmentIDColumn; }
		}			


		/// <summary>
		/// This property gets the value for the <B>JobTaskStatusShipmentID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid JobTaskStatusShipmentID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("JobTaskStatusShipmentID", GetJobTaskStatusShipmentIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetJobTaskStatusShipmentIDImpl();
			}
		}

		private System.Guid GetJobTaskStatusShipmentIDImpl()
		{
			return (System.Guid)GetColumnValue( JobTaskStatusShipmentIDColumn, typeof(System.Guid), false);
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
		/// This property contains the DataColumn for <B>ShipmentID</B> database column.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ShipmentIDColumn
		{ 
			get{ return TypedTable.ShipmentIDColumn; }
		}			


		/// <summary>
		/// This property gets and sets the value for the <B>ShipmentID</B> column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ShipmentID
		{
			get
			{
				System.Guid _interceptedValue;
				if (GetInterceptor<System.Guid>("ShipmentID", GetShipmentIDImpl,	out _interceptedValue))
				{
					return _interceptedValue;
				}
				return GetShipmentIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Guid>("ShipmentID",
					value,
					SetShipmentIDImpl)
					)
				{
					SetShipmentIDImpl(value);
				}
			}
		}

		private System.Guid GetShipmentIDImpl()
		{
			return (System.Guid)GetColumnValue( ShipmentIDColumn, typeof(System.Guid), false);
		}
		
		private void SetShipmentIDImpl(System.Guid value)
		{
			SetColumnValue(ShipmentIDColumn, value);
		}
		


		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusShipmentIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusShipment), "JobTaskStatusShipmentID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			JobTaskStatusIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusShipment), "JobTaskStatusID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
			
		/// <summary>
		/// This entity field provides a lightweight reference to a DataColumn typed entity.
		/// </summary>
		/// <inheritdoc cref="FensaFen.Persistence.EntityColumn"/>
		public static readonly FensaFen.Persistence.EntityColumn
			ShipmentIDEntityColumn
			= new FensaFen.Persistence.EntityColumn(typeof(JobTaskStatusShipment), "ShipmentID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	} 

	/// <summary>
	/// Class <c>JobTaskStatusShipmentDataTable</c> is a strongly typed DataTable with rows of type
	/// <see cref="JobTaskStatusShipmentDataRow"/>.
	/// </summary>
	/// <remarks>
	/// <para>JobTaskStatusShipmentDataTable class, representing the JobTaskStatusShipment
	/// table in the database.</para>
	/// </remarks>
	/// <seealso cref="JobTaskStatusShipmentDataRow"/>
	[System.Serializable,
	BindingBrowsable(false)]
	public class JobTaskStatusShipmentDataTable
	: global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// Constructor for JobTaskStatusShipmentDataTable
		/// </summary>
		public JobTaskStatusShipmentDataTable()
		{
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected JobTaskStatusShipmentDataTable(System.Runtime.Serialization.SerializationInfo pInfo,
			System.Runtime.Serialization.StreamingContext pContext)
			:
			base(pInfo, pContext)
		{}



		/// <summary>
		/// Create a new JobTaskStatusShipmentDataRow from a DataRowBuilder object for this table.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="System.Data.DataRowBuilder"/></param>
		/// <seealso cref="FensaFen.Persistence.Rdb.DataEntityRow"/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new JobTaskStatusShipment(pRowBuilder);
		}

		/// <summary>
		/// Gets row type for this table.
		/// </summary>
		/// <returns>Type</returns>
		protected override System.Type GetRowType()
		{
			return typeof(JobTaskStatusShipment);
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
		/// JobTaskStatusShipmentID database column.
		/// </summary>
		public DataColumn JobTaskStatusShipmentIDColumn
		{ 
			get
			{ 
				if(mJobTaskStatusShipmentIDColumn != null)
				{
					return mJobTaskStatusShipmentIDColumn;
				}
				
				mJobTaskStatusShipmentIDColumn = GetColumn("JobTaskStatusShipmentID", true);
				return mJobTaskStatusShipmentIDColumn;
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
		/// ShipmentID database column.
		/// </summary>
		public DataColumn ShipmentIDColumn
		{ 
			get
			{ 
				if(mShipmentIDColumn != null)
				{
					return mShipmentIDColumn;
				}
				
				mShipmentIDColumn = GetColumn("ShipmentID", true);
				return mShipmentIDColumn;
			}
		}		




		#endregion Column Accessors

		#region Column property instance members

		private DataColumn mJobTaskStatusShipmentIDColumn;
		private DataColumn mJobTaskStatusIDColumn;
		private DataColumn mShipmentIDColumn;

		#endregion  Column property instance members

		#region Persistence 
		/// <summary>
		/// This method creates the table mapping information for the
		/// JobTaskStatusShipment table.
		/// </summary>
		/// <returns><see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo"/> for this table.</returns>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo _tmi = new RdbTableMappingInfo(this);
			
			_tmi.SourceOwnerName = "Job";
			
			_tmi.SourceTableName = "JobTaskStatusShipment";
			_tmi.ConcurrencyColumnName = "";
			_tmi.SourceColumnNames = "*";

			var colMappings = _tmi.TableMapping.ColumnMappings;
			colMappings.Clear();
			
			colMappings.Add("JobTaskStatusShipmentID", "JobTaskStatusShipmentID");
			colMappings.Add("JobTaskStatusID", "JobTaskStatusID");
			colMappings.Add("ShipmentID", "ShipmentID");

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
			
			JobTaskStatusShipmentIDColumn.Caption = "JobTaskStatusShipmentID";
			JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
			ShipmentIDColumn.Caption = "ShipmentID";
		}


	}
}
