/*
 * Maps one row of an unassigned-jobs-by-declaration result to typed properties: a JobHeader
 * relation plus thirteen column values for the job reference, the parties, the origin and
 * destination codes, the package count and the mode flags. Every property follows the same two
 * steps. The getter asks GetInterceptor first and falls back to reading the column, and the setter
 * lets SetInterceptor claim the write before falling back to writing the column. The static
 * EntityColumn fields describe the same thirteen columns to the persistence layer, and five of
 * them are marked read-only.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Linq.Expressions;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  using CYRETIX.Sequoia.BusinessObjectModel;

	/// <summary>
	/// Abstract: rows are created as a derived entity type, and UnassignedJobsByDeclaration adds
	/// only constructors on top of this class.
	/// </summary>
	[Serializable()]
	public abstract class UnassignedJobsByDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		
		protected UnassignedJobsByDeclarationDataRow(DataRowBuilder pRowBuilder)
			 : base(pRowBuilder)
		{
		}

		/// <summary>
		/// Casts the row's Table. If the row belongs to a table of any other type, the cast throws
		/// InvalidCastException, and every column accessor below depends on this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public UnassignedJobsByDeclarationDataTable TypedTable
		{
			get { return (UnassignedJobsByDeclarationDataTable)Table; }
		}

		/// <summary>
		/// Static, so the table type can be found from the row type without an instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(UnassignedJobsByDeclarationDataTable);
		}

		/// <summary>
		/// Empty extra filter by default; it is virtual so a derived type can supply one, which the
		/// shown subclass does not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public string SqlWhereClause
		{
			get { return @""; }
		}

		/// <summary>
		/// False by default, so forcing DISTINCT is never requested unless a derived type overrides
		/// this property.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public bool ForceSqlDistinct
		{
			get { return false; }
		}

		#region Relational Properties
		
		
		/// <summary>
		/// Parent relation to JobHeader, resolved through the named relation in EntityRelations.
		/// </summary>
		[RelationProperty("UnassignedJobsByDeclaration_JobHeader", QueryDirection.ParentQuery)]
		virtual public JobHeader JobHeader
		{
			get
			{
				JobHeader temp;
				// If the interceptor returns true, its out value is returned and the direct lookup
				// is not run here; the lambda lets the interceptor call the direct lookup itself.
				if (GetInterceptor<JobHeader>("JobHeader", () => GetJobHeaderImpl(), out temp))
					return temp;
				return GetJobHeaderImpl();
			}
			set
			{
			    	// A true result means SetInterceptor has handled the assignment, possibly
			    	// through the supplied delegate, and the direct write is skipped; a false
			    	// result falls through to the direct write.
			    	if (SetInterceptor<JobHeader>("JobHeader", value, val => SetJobHeaderImpl(val)))
			    	    return;
			    	SetJobHeaderImpl(value);
			}
		}
		private JobHeader GetJobHeaderImpl()
		{
			// Fetches with PersistenceManager.DefaultQueryStrategy, so how the parent is loaded is
			// decided by the manager's default, not by this row.
			return GetChild<JobHeader>(EntityRelations.UnassignedJobsByDeclaration_JobHeader,
				PersistenceManager.DefaultQueryStrategy);
		}
		private void SetJobHeaderImpl(JobHeader value)
		{
			// Null clears the foreign key column; otherwise the key is copied from the JobHeader's
			// own JobHeaderID column. Example: assigning a header whose JobHeaderID is G stores G
			// in this row's JobHeaderID.
			if (value == null)
				SetNull(JobHeaderIDColumn);
			else
				SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);
			// Raised after both branches, so clearing and setting notify alike; none of the column
			// setters below raise an event in this code.
			OnPropertyChanged(new PropertyChangedEventArgs("JobHeader"));
		}

		#endregion
		
		#region Column Properties
		
		
		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn JobHeaderIDColumn
		{
			get { return TypedTable.JobHeaderIDColumn; }
		}
		
		/// <summary>
		/// Non-nullable Guid: the read passes false as the last argument, which matches the false
		/// nullability flag in JobHeaderIDEntityColumn below.
		/// </summary>
		[DBDataType(typeof(Guid))]
		virtual public Guid JobHeaderID
		{
			get
			{
				Guid temp;
				if (GetInterceptor<Guid>("JobHeaderID", () => GetJobHeaderIDImpl(), out temp))
					return temp;
				return GetJobHeaderIDImpl();
			}
			set
			{
			    	if (SetInterceptor<Guid>("JobHeaderID", value, val => SetJobHeaderIDImpl(val)))
			    	    return;
			    	SetJobHeaderIDImpl(value);
			}
		}
		private Guid GetJobHeaderIDImpl()
		{
			// The cast to Guid needs a value. Only this column and JobReference pass false here;
			// every other column passes true.
			return (Guid)GetColumnValue(TypedTable.JobHeaderIDColumn, typeof(Guid), false);
		}
		private void SetJobHeaderIDImpl(Guid value)
		{
		    SetColumnValue(TypedTable.JobHeaderIDColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn JobReferenceColumn
		{
			get { return TypedTable.JobReferenceColumn; }
		}
		
		/// <summary>
		/// MaxTextLength is metadata only here: the setter writes the value without checking its
		/// length, so longer text reaches SetColumnValue unchanged.
		/// </summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(string))]
		virtual public string JobReference
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("JobReference", () => GetJobReferenceImpl(), out temp))
					return temp;
				return GetJobReferenceImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("JobReference", value, val => SetJobReferenceImpl(val)))
			    	    return;
			    	SetJobReferenceImpl(value);
			}
		}
		private string GetJobReferenceImpl()
		{
			// Read with false as the last argument, like JobHeaderID, matching
			// JobReferenceEntityColumn, whose first flag is false.
			return (string)GetColumnValue(TypedTable.JobReferenceColumn, typeof(string), false);
		}
		private void SetJobReferenceImpl(string value)
		{
		    SetColumnValue(TypedTable.JobReferenceColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn CustomerColumn
		{
			get { return TypedTable.CustomerColumn; }
		}
		
		[MaxTextLength(200)]
		[DBDataType(typeof(string))]
		virtual public string Customer
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("Customer", () => GetCustomerImpl(), out temp))
					return temp;
				return GetCustomerImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("Customer", value, val => SetCustomerImpl(val)))
			    	    return;
			    	SetCustomerImpl(value);
			}
		}
		private string GetCustomerImpl()
		{
			// Nullable read: passes true, as every column from Customer onward does.
			return (string)GetColumnValue(TypedTable.CustomerColumn, typeof(string), true);
		}
		private void SetCustomerImpl(string value)
		{
		    SetColumnValue(TypedTable.CustomerColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn OriginColumn
		{
			get { return TypedTable.OriginColumn; }
		}
		
		/// <summary>
		/// Origin and Destination each allow five characters, far shorter than the 200 allowed for
		/// Customer, Consignor and Consignee.
		/// </summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(string))]
		virtual public string Origin
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("Origin", () => GetOriginImpl(), out temp))
					return temp;
				return GetOriginImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("Origin", value, val => SetOriginImpl(val)))
			    	    return;
			    	SetOriginImpl(value);
			}
		}
		private string GetOriginImpl()
		{
			return (string)GetColumnValue(TypedTable.OriginColumn, typeof(string), true);
		}
		private void SetOriginImpl(string value)
		{
		    SetColumnValue(TypedTable.OriginColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn DestinationColumn
		{
			get { return TypedTable.DestinationColumn; }
		}
		
		[MaxTextLength(5)]
		[DBDataType(typeof(string))]
		virtual public string Destination
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("Destination", () => GetDestinationImpl(), out temp))
					return temp;
				return GetDestinationImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("Destination", value, val => SetDestinationImpl(val)))
			    	    return;
			    	SetDestinationImpl(value);
			}
		}
		private string GetDestinationImpl()
		{
			return (string)GetColumnValue(TypedTable.DestinationColumn, typeof(string), true);
		}
		private void SetDestinationImpl(string value)
		{
		    SetColumnValue(TypedTable.DestinationColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn PackagesColumn
		{
			get { return TypedTable.PackagesColumn; }
		}
		
		/// <summary>
		/// A null here means no count is stored; callers must check HasValue rather than treat the
		/// value as zero.
		/// </summary>
		[DBDataType(typeof(int))]
		virtual public Nullable<int> Packages
		{
			get
			{
				Nullable<int> temp;
				if (GetInterceptor<Nullable<int>>("Packages", () => GetPackagesImpl(), out temp))
					return temp;
				return GetPackagesImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<int>>("Packages", value, val => SetPackagesImpl(val)))
			    	    return;
			    	SetPackagesImpl(value);
			}
		}
		private Nullable<int> GetPackagesImpl()
		{
			// Requested as int and cast to Nullable<int>, so a stored null comes back as null, not
			// as 0.
			return (Nullable<int>)GetColumnValue(TypedTable.PackagesColumn, typeof(int), true);
		}
		private void SetPackagesImpl(Nullable<int> value)
		{
		    SetColumnValue(TypedTable.PackagesColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn ConsignorColumn
		{
			get { return TypedTable.ConsignorColumn; }
		}
		
		[MaxTextLength(200)]
		[DBDataType(typeof(string))]
		virtual public string Consignor
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("Consignor", () => GetConsignorImpl(), out temp))
					return temp;
				return GetConsignorImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("Consignor", value, val => SetConsignorImpl(val)))
			    	    return;
			    	SetConsignorImpl(value);
			}
		}
		private string GetConsignorImpl()
		{
			return (string)GetColumnValue(TypedTable.ConsignorColumn, typeof(string), true);
		}
		private void SetConsignorImpl(string value)
		{
		    SetColumnValue(TypedTable.ConsignorColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn ConsigneeColumn
		{
			get { return TypedTable.ConsigneeColumn; }
		}
		
		[MaxTextLength(200)]
		[DBDataType(typeof(string))]
		virtual public string Consignee
		{
			get
			{
				string temp;
				if (GetInterceptor<string>("Consignee", () => GetConsigneeImpl(), out temp))
					return temp;
				return GetConsigneeImpl();
			}
			set
			{
			    	if (SetInterceptor<string>("Consignee", value, val => SetConsigneeImpl(val)))
			    	    return;
			    	SetConsigneeImpl(value);
			}
		}
		private string GetConsigneeImpl()
		{
			return (string)GetColumnValue(TypedTable.ConsigneeColumn, typeof(string), true);
		}
		private void SetConsigneeImpl(string value)
		{
		    SetColumnValue(TypedTable.ConsigneeColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn IsImportColumn
		{
			get { return TypedTable.IsImportColumn; }
		}
		
		/// <summary>
		/// Nullable bool with three states: true, false or not stored. IsImportEntityColumn marks
		/// this column read-only even though the property has a setter.
		/// </summary>
		[DBDataType(typeof(bool))]
		virtual public Nullable<bool> IsImport
		{
			get
			{
				Nullable<bool> temp;
				if (GetInterceptor<Nullable<bool>>("IsImport", () => GetIsImportImpl(), out temp))
					return temp;
				return GetIsImportImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<bool>>("IsImport", value, val => SetIsImportImpl(val)))
			    	    return;
			    	SetIsImportImpl(value);
			}
		}
		private Nullable<bool> GetIsImportImpl()
		{
			// Read as bool and cast to Nullable<bool>, so a missing value stays null instead of
			// becoming false.
			return (Nullable<bool>)GetColumnValue(TypedTable.IsImportColumn, typeof(bool), true);
		}
		private void SetIsImportImpl(Nullable<bool> value)
		{
		    SetColumnValue(TypedTable.IsImportColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn IsExportColumn
		{
			get { return TypedTable.IsExportColumn; }
		}
		
		[DBDataType(typeof(bool))]
		virtual public Nullable<bool> IsExport
		{
			get
			{
				Nullable<bool> temp;
				if (GetInterceptor<Nullable<bool>>("IsExport", () => GetIsExportImpl(), out temp))
					return temp;
				return GetIsExportImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<bool>>("IsExport", value, val => SetIsExportImpl(val)))
			    	    return;
			    	SetIsExportImpl(value);
			}
		}
		private Nullable<bool> GetIsExportImpl()
		{
			return (Nullable<bool>)GetColumnValue(TypedTable.IsExportColumn, typeof(bool), true);
		}
		private void SetIsExportImpl(Nullable<bool> value)
		{
		    SetColumnValue(TypedTable.IsExportColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn IsAirColumn
		{
			get { return TypedTable.IsAirColumn; }
		}
		
		[DBDataType(typeof(bool))]
		virtual public Nullable<bool> IsAir
		{
			get
			{
				Nullable<bool> temp;
				if (GetInterceptor<Nullable<bool>>("IsAir", () => GetIsAirImpl(), out temp))
					return temp;
				return GetIsAirImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<bool>>("IsAir", value, val => SetIsAirImpl(val)))
			    	    return;
			    	SetIsAirImpl(value);
			}
		}
		private Nullable<bool> GetIsAirImpl()
		{
			return (Nullable<bool>)GetColumnValue(TypedTable.IsAirColumn, typeof(bool), true);
		}
		private void SetIsAirImpl(Nullable<bool> value)
		{
		    SetColumnValue(TypedTable.IsAirColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn IsOceanColumn
		{
			get { return TypedTable.IsOceanColumn; }
		}
		
		[DBDataType(typeof(bool))]
		virtual public Nullable<bool> IsOcean
		{
			get
			{
				Nullable<bool> temp;
				if (GetInterceptor<Nullable<bool>>("IsOcean", () => GetIsOceanImpl(), out temp))
					return temp;
				return GetIsOceanImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<bool>>("IsOcean", value, val => SetIsOceanImpl(val)))
			    	    return;
			    	SetIsOceanImpl(value);
			}
		}
		private Nullable<bool> GetIsOceanImpl()
		{
			return (Nullable<bool>)GetColumnValue(TypedTable.IsOceanColumn, typeof(bool), true);
		}
		private void SetIsOceanImpl(Nullable<bool> value)
		{
		    SetColumnValue(TypedTable.IsOceanColumn, value);
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		virtual public DataColumn IsRoadColumn
		{
			get { return TypedTable.IsRoadColumn; }
		}
		
		/// <summary>
		/// IsRoad is an int, unlike the bool mode flags beside it, so callers test its numeric
		/// value rather than true or false.
		/// </summary>
		[DBDataType(typeof(int))]
		virtual public Nullable<int> IsRoad
		{
			get
			{
				Nullable<int> temp;
				if (GetInterceptor<Nullable<int>>("IsRoad", () => GetIsRoadImpl(), out temp))
					return temp;
				return GetIsRoadImpl();
			}
			set
			{
			    	if (SetInterceptor<Nullable<int>>("IsRoad", value, val => SetIsRoadImpl(val)))
			    	    return;
			    	SetIsRoadImpl(value);
			}
		}
		private Nullable<int> GetIsRoadImpl()
		{
			// Read as int and cast to Nullable<int>, unlike the other Is columns, which are read
			// as bool.
			return (Nullable<int>)GetColumnValue(TypedTable.IsRoadColumn, typeof(int), true);
		}
		private void SetIsRoadImpl(Nullable<int> value)
		{
		    SetColumnValue(TypedTable.IsRoadColumn, value);
		}

		#endregion

		#region Entity Columns

		/// <summary>
		/// One descriptor per column: the entity type, the column name and the CLR type, then three
		/// flags and the access type. The first flag is false only for JobHeaderID and
		/// JobReference, which are also the two columns read as non-nullable above. JobHeaderID is
		/// the only entry with the second flag set to true.
		/// </summary>
		public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "JobHeaderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "JobReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomerEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Customer", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Origin", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Destination", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PackagesEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Packages", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsignorEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Consignor", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ConsigneeEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "Consignee", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// IsImport through IsRoad are declared ReadOnly, while the other eight columns are
		/// ReadWrite.
		/// </summary>
		public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "IsImport", typeof(bool), true, false, false, DataSourceAccessType.ReadOnly);
		public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "IsExport", typeof(bool), true, false, false, DataSourceAccessType.ReadOnly);
		public static readonly EntityColumn IsAirEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "IsAir", typeof(bool), true, false, false, DataSourceAccessType.ReadOnly);
		public static readonly EntityColumn IsOceanEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "IsOcean", typeof(bool), true, false, false, DataSourceAccessType.ReadOnly);
		public static readonly EntityColumn IsRoadEntityColumn = new EntityColumn(typeof(UnassignedJobsByDeclaration), "IsRoad", typeof(int), true, false, false, DataSourceAccessType.ReadOnly);

		#endregion

	}
}
