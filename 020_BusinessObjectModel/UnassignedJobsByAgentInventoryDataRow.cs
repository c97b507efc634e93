using CYRETIX.Sequoia.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// UnassignedJobsByAgentInventoryDataRow - base class for UnassignedJobsByAgentInventory
	/// </summary>
	/// <remarks>
	/// <para>-------------------------------------------------------------------------------</para>
	/// <para>See <see cref="FensaFen.Persistence.Rdb.RdbEntityGenerator" /> for additional code generation comments.</para>
	/// <para>-------------------------------------------------------------------------------</para>
	/// </remarks>
	[Serializable()]
	public abstract class UnassignedJobsByAgentInventoryDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Entity constructor.
		/// </summary>
		/// <param name="pRowBuilder">DataSet generated interface used to construct DataRow data</param>
		protected UnassignedJobsByAgentInventoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Public Properties

		/// <summary>
		/// Returns strongly typed DataTable for this DataRow.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UnassignedJobsByAgentInventoryDataTable TypedTable {
	      get {
	        return (UnassignedJobsByAgentInventoryDataTable)Table;}
		}

		/// <summary>
		/// Returns type of this DataRow's DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		new public static Type GetTableType() {
			return typeof(UnassignedJobsByAgentInventoryDataTable);
		}

		/// <summary>
		/// Gets the Sql Where Clause used to always filter this entity when retrieved from the database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get { return "" ; }
		}

		/// <summary>
		/// Gets indicator Sql Distinct property is forced.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}

		#endregion

		#region Columns Region

 		/// <summary>
		/// Gets or sets the JobHeader entity related to this UnassignedJobsByAgentInventory record.
		/// </summary>
		[RelationProperty("UnassignedJobsByAgentInventory_JobHeader", QueryDirection.ParentQuery)]
		public virtual JobHeader JobHeader {
			get {
			  JobHeader currentVal;
			  if (GetInterceptor("JobHeader", () => JobHeaderImpl, out currentVal)) return currentVal;
			  return JobHeaderImpl;
			}
			set {
		  if (!SetInterceptor("JobHeader", value, v => JobHeaderImpl = v)) JobHeaderImpl = value;
			}
		}

		private JobHeader JobHeaderImpl {
			get {
        return GetChild<JobHeader>(EntityRelations.UnassignedJobsByAgentInventory_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
			}
			set {
				if (value == null)
				  	SetNull(JobHeaderIDColumn);
				else {
 					SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);
				}

				OnPropertyChanged(new PropertyChangedEventArgs("JobHeader"));
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.JobHeaderIDColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn JobHeaderIDColumn {
	    	get {
        return TypedTable.JobHeaderIDColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Job Header ID value.</summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid JobHeaderID {
			get {
			  Guid currentVal;
			  if (GetInterceptor("JobHeaderID", () => JobHeaderIDImpl, out currentVal)) return currentVal;
			  return JobHeaderIDImpl;
			}
			set {
		  if (!SetInterceptor("JobHeaderID", value, v => JobHeaderIDImpl = v)) JobHeaderIDImpl = value;
			}
		}

		private Guid JobHeaderIDImpl {
			get {
				return  (Guid) GetColumnValue(JobHeaderIDColumn, typeof(Guid), false)  ;
			}
			set {
				SetColumnValue(JobHeaderIDColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.JobReferenceColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn JobReferenceColumn {
	    	get {
        return TypedTable.JobReferenceColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Job Reference value.</summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(String))]
		public virtual String JobReference {
			get {
			  String currentVal;
			  if (GetInterceptor("JobReference", () => JobReferenceImpl, out currentVal)) return currentVal;
			  return JobReferenceImpl;
			}
			set {
		  if (!SetInterceptor("JobReference", value, v => JobReferenceImpl = v)) JobReferenceImpl = value;
			}
		}

		private String JobReferenceImpl {
			get {
				return  (String) GetColumnValue(JobReferenceColumn, typeof(String), false)  ;
			}
			set {
				SetColumnValue(JobReferenceColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.CustomerColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomerColumn {
	    	get {
        return TypedTable.CustomerColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Customer value.</summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(String))]
		public virtual String Customer {
			get {
			  String currentVal;
			  if (GetInterceptor("Customer", () => CustomerImpl, out currentVal)) return currentVal;
			  return CustomerImpl;
			}
			set {
		  if (!SetInterceptor("Customer", value, v => CustomerImpl = v)) CustomerImpl = value;
			}
		}

		private String CustomerImpl {
			get {
				return  (String) GetColumnValue(CustomerColumn, typeof(String), true)  ;
			}
			set {
				SetColumnValue(CustomerColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.OriginColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginColumn {
	    	get {
        return TypedTable.OriginColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Origin value.</summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(String))]
		public virtual String Origin {
			get {
			  String currentVal;
			  if (GetInterceptor("Origin", () => OriginImpl, out currentVal)) return currentVal;
			  return OriginImpl;
			}
			set {
		  if (!SetInterceptor("Origin", value, v => OriginImpl = v)) OriginImpl = value;
			}
		}

		private String OriginImpl {
			get {
				return  (String) GetColumnValue(OriginColumn, typeof(String), true)  ;
			}
			set {
				SetColumnValue(OriginColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.DestinationColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationColumn {
	    	get {
        return TypedTable.DestinationColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Destination value.</summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(String))]
		public virtual String Destination {
			get {
			  String currentVal;
			  if (GetInterceptor("Destination", () => DestinationImpl, out currentVal)) return currentVal;
			  return DestinationImpl;
			}
			set {
		  if (!SetInterceptor("Destination", value, v => DestinationImpl = v)) DestinationImpl = value;
			}
		}

		private String DestinationImpl {
			get {
				return  (String) GetColumnValue(DestinationColumn, typeof(String), true)  ;
			}
			set {
				SetColumnValue(DestinationColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.PackagesColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PackagesColumn {
	    	get {
        return TypedTable.PackagesColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Packages value.</summary>
		[DBDataType(typeof(Int32))]
		public virtual Nullable<Int32> Packages {
			get {
			  Nullable<Int32> currentVal;
			  if (GetInterceptor("Packages", () => PackagesImpl, out currentVal)) return currentVal;
			  return PackagesImpl;
			}
			set {
		  if (!SetInterceptor("Packages", value, v => PackagesImpl = v)) PackagesImpl = value;
			}
		}

		private Nullable<Int32> PackagesImpl {
			get {
				return  (Nullable<Int32>) GetColumnValue(PackagesColumn, typeof(Int32), true)  ;
			}
			set {
				SetColumnValue(PackagesColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.ConsignorColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsignorColumn {
	    	get {
        return TypedTable.ConsignorColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Consignor value.</summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(String))]
		public virtual String Consignor {
			get {
			  String currentVal;
			  if (GetInterceptor("Consignor", () => ConsignorImpl, out currentVal)) return currentVal;
			  return ConsignorImpl;
			}
			set {
		  if (!SetInterceptor("Consignor", value, v => ConsignorImpl = v)) ConsignorImpl = value;
			}
		}

		private String ConsignorImpl {
			get {
				return  (String) GetColumnValue(ConsignorColumn, typeof(String), true)  ;
			}
			set {
				SetColumnValue(ConsignorColumn, value);
			}
		}

		/// <summary>
		/// Corresponding strongly typed DataColumn <see cref="UnassignedJobsByAgentInventoryDataTable.ConsigneeColumn" />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ConsigneeColumn {
	    	get {
        return TypedTable.ConsigneeColumn;
			}
		}

		/// <summary>Gets or sets the Unassigned Jobs By Agent Inventory's Consignee value.</summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(String))]
		public virtual String Consignee {
			get {
			  String currentVal;
			  if (GetInterceptor("Consignee", () => ConsigneeImpl, out currentVal)) return currentVal;
			  return ConsigneeImpl;
			}
			set {
		  if (!SetInterceptor("Consignee", value, v => ConsigneeImpl = v)) ConsigneeImpl = value;
			}
		}

		private String ConsigneeImpl {
			get {
				return  (String) GetColumnValue(ConsigneeColumn, typeof(String), true)  ;
			}
			set {
				SetColumnValue(ConsigneeColumn, value);
			}
		}

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.JobHeaderID" />.
		/// </summary>
		public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"JobHeaderID",
			typeof(Guid),
			false,
			true,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.JobReference" />.
		/// </summary>
		public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"JobReference",
			typeof(String),
			false,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Customer" />.
		/// </summary>
		public static readonly EntityColumn CustomerEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Customer",
			typeof(String),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Origin" />.
		/// </summary>
		public static readonly EntityColumn OriginEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Origin",
			typeof(String),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Destination" />.
		/// </summary>
		public static readonly EntityColumn DestinationEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Destination",
			typeof(String),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Packages" />.
		/// </summary>
		public static readonly EntityColumn PackagesEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Packages",
			typeof(Int32),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Consignor" />.
		/// </summary>
		public static readonly EntityColumn ConsignorEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Consignor",
			typeof(String),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);

		/// <summary>
		/// <see cref="FensaFen.Persistence.EntityColumn" /> instance corresponding to <see cref="UnassignedJobsByAgentInventory.Consignee" />.
		/// </summary>
		public static readonly EntityColumn ConsigneeEntityColumn = new EntityColumn(
			typeof(UnassignedJobsByAgentInventory),
			"Consignee",
			typeof(String),
			true,
			false,
			false,
			DataSourceAccessType.ReadOnly		);
	#endregion

	}  // UnassignedJobsByAgentInventoryDataRow

} // CYRETIX.Sequoia.BusinessObjectModel
