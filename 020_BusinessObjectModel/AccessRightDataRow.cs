/*
 * Wraps one row of the AccessRight table as a typed business object built on DataRow through
 * CYRETIXBusinessObject. Each scalar property and each parent relation follows the same two-step
 * path. The public accessor first offers the call to GetInterceptor or SetInterceptor under the
 * property's name. Only when that does not handle it does the private Impl method touch the row
 * through GetColumnValue, SetColumnValue, SetNull or GetParent. Column objects are reached through
 * TypedTable, so the row must belong to an AccessRightDataTable. One Privilege relation writes
 * PrivilegeID, while thirteen role relations all write the single RoleID column, so the last role
 * assigned decides its value.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region Entity Class
	/// <summary>
	/// The Business Object for table: AccessRight.
	/// </summary>
	[Serializable]
	public abstract class AccessRightDataRow : CYRETIXBusinessObject, IRdbEntity
	{

		#region Fields

		/// <summary>
		/// This EntityColumn contains metadata about the property - AccessRightID.
		/// </summary>
		public static readonly EntityColumn AccessRightIDEntityColumn = new EntityColumn(typeof(AccessRight), "AccessRightID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This EntityColumn contains metadata about the property - PrivilegeID.
		/// </summary>
		public static readonly EntityColumn PrivilegeIDEntityColumn = new EntityColumn(typeof(AccessRight), "PrivilegeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This EntityColumn contains metadata about the property - RoleID.
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(AccessRight), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This EntityColumn contains metadata about the property - UserID.
		/// </summary>
		public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(AccessRight), "UserID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This EntityColumn contains metadata about the property - IsAccessGranted.
		/// </summary>
		public static readonly EntityColumn IsAccessGrantedEntityColumn = new EntityColumn(typeof(AccessRight), "IsAccessGranted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This EntityColumn contains metadata about the property - RowVersion.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AccessRight), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion // End of Fields

		/// <summary>
		/// Constructs this object.
		/// </summary>
		protected AccessRightDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#region Generated Code

		#region DataTable Accessor
		/// <summary>
		/// This accessor returns the strongly-typed table for this object.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AccessRightDataTable TypedTable
		{
			// Casts the base DataRow.Table on every call. If the row sits in a table of another
			// type, the cast throws InvalidCastException, and every Column property below depends
			// on this cast succeeding.
			get { return (AccessRightDataTable)Table; }
		}
		#endregion // End DataTable Accessor

		#region DataTable Helper
		/// <summary>
		/// This helper allows the BOLT System to know the type of the strongly-typed table
		/// called, AccessRightDataTable.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			// Declared static new, so it hides a base GetTableType rather than overriding it.
			// Which version runs depends on the type the caller names at compile time, not on the
			// runtime row.
			return typeof(AccessRightDataTable);
		}
		#endregion // End DataTable Helper

		#region SQL Where Clause
		/// <summary>
		/// SQL Where Clause used for selecting this entity. Typically used with inheritance.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			// Returns an empty string at this level. Because it is virtual, a derived row type may
			// supply its own selection clause instead.
			get { return ""; }
		}
		#endregion // SQL Where Clause

		#region SQL Distinct
		/// <summary>
		/// Used to indicate that the select executed for this class, should return only distinct rows.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			// Defaults to false. A derived type can override it to ask for distinct rows in the
			// select run for that class.
			get { return false; }
		}
		#endregion // SQL Distinct

		#region Relation Properties

		/// <summary><para>
		/// This Property returns the parent Privilege via the 
		/// Privilege_AccessRight relation.
		/// </para></summary>
		[RelationProperty("Privilege_AccessRight", QueryDirection.ParentQuery)]
		public virtual Privilege Privilege
		{
			// Every relation and column getter in this class uses this shape: interception is
			// tried first, and the direct implementation is the fallback.
			get
			{
				Privilege value;
				// GetInterceptor receives the property name and the real getter as a delegate.
				// When it returns true, the out value is returned as is, and GetPrivilegeImpl is
				// not called by this line.
				if (GetInterceptor<Privilege>("Privilege", GetPrivilegeImpl, out value)) return value;
				// Reached only when no interceptor supplied a value, so the parent is loaded
				// directly.
				return GetPrivilegeImpl();
			}
			set
			{
				// SetPrivilegeImpl runs here only on a false return from SetInterceptor. On a true
				// return, this accessor writes nothing itself.
				if (!SetInterceptor<Privilege>("Privilege", value, SetPrivilegeImpl)) SetPrivilegeImpl(value);
			}
		}

		private Privilege GetPrivilegeImpl()
		{
			// Resolves the parent through the Privilege_AccessRight relation using the manager's
			// default query strategy, rather than reading PrivilegeID and looking the parent up by
			// hand.
			return GetParent<Privilege>(EntityRelations.Privilege_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetPrivilegeImpl(Privilege value)
		{
			// The cast to object forces a reference comparison, so an overloaded == operator on
			// Privilege cannot change how null is detected.
			if ((object)value == null)
			{
				// Assigning a null parent clears the PrivilegeID key column through SetNull
				// instead of writing any Guid.
				SetNull(PrivilegeIDColumn);
			}
			else
			{
				// Passes the parent together with its own PrivilegeIDColumn, so the key written
				// comes from the given Privilege object rather than from a Guid the caller
				// supplies.
				SetColumnValue(PrivilegeIDColumn, value, value.PrivilegeIDColumn);
			}
			// Raised in both branches, and under the relation name "Privilege" rather than the
			// column name PrivilegeID.
			OnPropertyChanged(new PropertyChangedEventArgs("Privilege"));
		}
		/// <summary><para>
		/// This Property returns the parent CfspControlRole via the 
		/// CfspControlRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("CfspControlRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual CfspControlRole CfspControlRole
		{
			get
			{
				CfspControlRole value;
				// Same interceptor-first path as Privilege, keyed by the name "CfspControlRole".
				if (GetInterceptor<CfspControlRole>("CfspControlRole", GetCfspControlRoleImpl, out value)) return value;
				return GetCfspControlRoleImpl();
			}
			set
			{
				if (!SetInterceptor<CfspControlRole>("CfspControlRole", value, SetCfspControlRoleImpl)) SetCfspControlRoleImpl(value);
			}
		}

		private CfspControlRole GetCfspControlRoleImpl()
		{
			// Each role getter resolves its parent through its own named relation, even though all
			// thirteen role setters write the one RoleID column.
			return GetParent<CfspControlRole>(EntityRelations.CfspControlRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCfspControlRoleImpl(CfspControlRole value)
		{
			if ((object)value == null)
			{
				// Clears RoleID, the column shared by all thirteen role relations in this class.
				// Setting this relation to null therefore also empties a key written by any other
				// role setter.
				SetNull(RoleIDColumn);
			}
			else
			{
				// Overwrites RoleID with the value of the parent's CfspControlRoleIDColumn,
				// replacing whatever key an earlier role assignment left there.
				SetColumnValue(RoleIDColumn, value, value.CfspControlRoleIDColumn);
			}
			// The notification names only CfspControlRole, although the RoleID change also affects
			// what the other role relations were last given.
			OnPropertyChanged(new PropertyChangedEventArgs("CfspControlRole"));
		}
		/// <summary><para>
		/// This Property returns the parent CustomsWarehouseRole via the 
		/// CustomsWarehouseRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("CustomsWarehouseRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseRole CustomsWarehouseRole
		{
			get
			{
				CustomsWarehouseRole value;
				if (GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", GetCustomsWarehouseRoleImpl, out value)) return value;
				return GetCustomsWarehouseRoleImpl();
			}
			set
			{
				if (!SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value, SetCustomsWarehouseRoleImpl)) SetCustomsWarehouseRoleImpl(value);
			}
		}

		private CustomsWarehouseRole GetCustomsWarehouseRoleImpl()
		{
			// Uses its own relation, CustomsWarehouseRole_AccessRight, while the key it writes
			// still shares RoleID with every other role relation.
			return GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// The key comes from CustomsWarehouseRoleIDColumn on the parent. The parent object
				// is passed along with that column, not a bare Guid.
				SetColumnValue(RoleIDColumn, value, value.CustomsWarehouseRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
		}
		/// <summary><para>
		/// This Property returns the parent DepRole via the 
		/// DepRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("DepRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual DepRole DepRole
		{
			get
			{
				DepRole value;
				if (GetInterceptor<DepRole>("DepRole", GetDepRoleImpl, out value)) return value;
				return GetDepRoleImpl();
			}
			set
			{
				if (!SetInterceptor<DepRole>("DepRole", value, SetDepRoleImpl)) SetDepRoleImpl(value);
			}
		}

		private DepRole GetDepRoleImpl()
		{
			// Loads the DepRole parent through DepRole_AccessRight using the default query
			// strategy.
			return GetParent<DepRole>(EntityRelations.DepRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDepRoleImpl(DepRole value)
		{
			if ((object)value == null)
			{
				// For example, setting DepRole to one role and then ErtsRole to another leaves
				// RoleID holding the ErtsRole key. Setting any role relation to null afterwards
				// clears RoleID for all of them.
				SetNull(RoleIDColumn);
			}
			else
			{
				SetColumnValue(RoleIDColumn, value, value.DepRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
		}
		/// <summary><para>
		/// This Property returns the parent ErtsRole via the 
		/// ErtsRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("ErtsRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual ErtsRole ErtsRole
		{
			get
			{
				ErtsRole value;
				if (GetInterceptor<ErtsRole>("ErtsRole", GetErtsRoleImpl, out value)) return value;
				return GetErtsRoleImpl();
			}
			set
			{
				if (!SetInterceptor<ErtsRole>("ErtsRole", value, SetErtsRoleImpl)) SetErtsRoleImpl(value);
			}
		}

		private ErtsRole GetErtsRoleImpl()
		{
			return GetParent<ErtsRole>(EntityRelations.ErtsRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetErtsRoleImpl(ErtsRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// The key comes from ErtsRoleIDColumn on the given parent.
				SetColumnValue(RoleIDColumn, value, value.ErtsRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
		}
		/// <summary><para>
		/// This Property returns the parent ExportAirRole via the 
		/// ExportAirRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("ExportAirRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual ExportAirRole ExportAirRole
		{
			get
			{
				ExportAirRole value;
				if (GetInterceptor<ExportAirRole>("ExportAirRole", GetExportAirRoleImpl, out value)) return value;
				return GetExportAirRoleImpl();
			}
			set
			{
				if (!SetInterceptor<ExportAirRole>("ExportAirRole", value, SetExportAirRoleImpl)) SetExportAirRoleImpl(value);
			}
		}

		private ExportAirRole GetExportAirRoleImpl()
		{
			// Loads the ExportAirRole parent through ExportAirRole_AccessRight using the default
			// query strategy.
			return GetParent<ExportAirRole>(EntityRelations.ExportAirRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetExportAirRoleImpl(ExportAirRole value)
		{
			if ((object)value == null)
			{
				// A null ExportAirRole clears the shared RoleID, not a column of its own.
				SetNull(RoleIDColumn);
			}
			else
			{
				SetColumnValue(RoleIDColumn, value, value.ExportAirRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
		}
		/// <summary><para>
		/// This Property returns the parent ExportOceanRole via the 
		/// ExportOceanRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("ExportOceanRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual ExportOceanRole ExportOceanRole
		{
			get
			{
				ExportOceanRole value;
				if (GetInterceptor<ExportOceanRole>("ExportOceanRole", GetExportOceanRoleImpl, out value)) return value;
				return GetExportOceanRoleImpl();
			}
			set
			{
				if (!SetInterceptor<ExportOceanRole>("ExportOceanRole", value, SetExportOceanRoleImpl)) SetExportOceanRoleImpl(value);
			}
		}

		private ExportOceanRole GetExportOceanRoleImpl()
		{
			return GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetExportOceanRoleImpl(ExportOceanRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				SetColumnValue(RoleIDColumn, value, value.ExportOceanRoleIDColumn);
			}
			// Raised after the RoleID write, whichever branch ran.
			OnPropertyChanged(new PropertyChangedEventArgs("ExportOceanRole"));
		}
		/// <summary><para>
		/// This Property returns the parent ImportAirRole via the 
		/// ImportAirRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("ImportAirRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual ImportAirRole ImportAirRole
		{
			get
			{
				ImportAirRole value;
				if (GetInterceptor<ImportAirRole>("ImportAirRole", GetImportAirRoleImpl, out value)) return value;
				return GetImportAirRoleImpl();
			}
			set
			{
				if (!SetInterceptor<ImportAirRole>("ImportAirRole", value, SetImportAirRoleImpl)) SetImportAirRoleImpl(value);
			}
		}

		private ImportAirRole GetImportAirRoleImpl()
		{
			return GetParent<ImportAirRole>(EntityRelations.ImportAirRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetImportAirRoleImpl(ImportAirRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// The key comes from ImportAirRoleIDColumn on the given parent.
				SetColumnValue(RoleIDColumn, value, value.ImportAirRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
		}
		/// <summary><para>
		/// This Property returns the parent ImportOceanRole via the 
		/// ImportOceanRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("ImportOceanRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual ImportOceanRole ImportOceanRole
		{
			get
			{
				ImportOceanRole value;
				if (GetInterceptor<ImportOceanRole>("ImportOceanRole", GetImportOceanRoleImpl, out value)) return value;
				return GetImportOceanRoleImpl();
			}
			set
			{
				if (!SetInterceptor<ImportOceanRole>("ImportOceanRole", value, SetImportOceanRoleImpl)) SetImportOceanRoleImpl(value);
			}
		}

		private ImportOceanRole GetImportOceanRoleImpl()
		{
			// Loads the ImportOceanRole parent through ImportOceanRole_AccessRight using the
			// default query strategy.
			return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetImportOceanRoleImpl(ImportOceanRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				SetColumnValue(RoleIDColumn, value, value.ImportOceanRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
		}
		/// <summary><para>
		/// This Property returns the parent JobCostingRole via the 
		/// JobCostingRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("JobCostingRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual JobCostingRole JobCostingRole
		{
			get
			{
				JobCostingRole value;
				if (GetInterceptor<JobCostingRole>("JobCostingRole", GetJobCostingRoleImpl, out value)) return value;
				return GetJobCostingRoleImpl();
			}
			set
			{
				if (!SetInterceptor<JobCostingRole>("JobCostingRole", value, SetJobCostingRoleImpl)) SetJobCostingRoleImpl(value);
			}
		}

		private JobCostingRole GetJobCostingRoleImpl()
		{
			return GetParent<JobCostingRole>(EntityRelations.JobCostingRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetJobCostingRoleImpl(JobCostingRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				SetColumnValue(RoleIDColumn, value, value.JobCostingRoleIDColumn);
			}
			// Raised under "JobCostingRole" once RoleID has been cleared or set.
			OnPropertyChanged(new PropertyChangedEventArgs("JobCostingRole"));
		}
		/// <summary><para>
		/// This Property returns the parent NctsControlRole via the 
		/// NctsControlRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("NctsControlRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual NctsControlRole NctsControlRole
		{
			get
			{
				NctsControlRole value;
				if (GetInterceptor<NctsControlRole>("NctsControlRole", GetNctsControlRoleImpl, out value)) return value;
				return GetNctsControlRoleImpl();
			}
			set
			{
				if (!SetInterceptor<NctsControlRole>("NctsControlRole", value, SetNctsControlRoleImpl)) SetNctsControlRoleImpl(value);
			}
		}

		private NctsControlRole GetNctsControlRoleImpl()
		{
			return GetParent<NctsControlRole>(EntityRelations.NctsControlRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsControlRoleImpl(NctsControlRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// The key comes from NctsControlRoleIDColumn on the given parent.
				SetColumnValue(RoleIDColumn, value, value.NctsControlRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
		}
		/// <summary><para>
		/// This Property returns the parent CrmRole via the 
		/// CrmRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("CrmRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual CrmRole CrmRole
		{
			get
			{
				CrmRole value;
				if (GetInterceptor<CrmRole>("CrmRole", GetCrmRoleImpl, out value)) return value;
				return GetCrmRoleImpl();
			}
			set
			{
				if (!SetInterceptor<CrmRole>("CrmRole", value, SetCrmRoleImpl)) SetCrmRoleImpl(value);
			}
		}

		private CrmRole GetCrmRoleImpl()
		{
			return GetParent<CrmRole>(EntityRelations.CrmRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCrmRoleImpl(CrmRole value)
		{
			if ((object)value == null)
			{
				// Like every other role setter, a null here empties RoleID for all role relations,
				// not just CrmRole.
				SetNull(RoleIDColumn);
			}
			else
			{
				// The key comes from CrmRoleIDColumn on the given parent.
				SetColumnValue(RoleIDColumn, value, value.CrmRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CrmRole"));
		}
		/// <summary><para>
		/// This Property returns the parent StandingDataRole via the 
		/// StandingDataRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("StandingDataRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual StandingDataRole StandingDataRole
		{
			get
			{
				StandingDataRole value;
				if (GetInterceptor<StandingDataRole>("StandingDataRole", GetStandingDataRoleImpl, out value)) return value;
				return GetStandingDataRoleImpl();
			}
			set
			{
				if (!SetInterceptor<StandingDataRole>("StandingDataRole", value, SetStandingDataRoleImpl)) SetStandingDataRoleImpl(value);
			}
		}

		private StandingDataRole GetStandingDataRoleImpl()
		{
			return GetParent<StandingDataRole>(EntityRelations.StandingDataRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetStandingDataRoleImpl(StandingDataRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// Unlike most role setters, which read a parent column named after the role type,
				// this one takes the parent's RoleIDColumn as the key source.
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("StandingDataRole"));
		}
		/// <summary><para>
		/// This Property returns the parent NctsRole via the 
		/// NctsRole_AccessRight relation.
		/// </para></summary>
		[RelationProperty("NctsRole_AccessRight", QueryDirection.ParentQuery)]
		public virtual NctsRole NctsRole
		{
			get
			{
				NctsRole value;
				if (GetInterceptor<NctsRole>("NctsRole", GetNctsRoleImpl, out value)) return value;
				return GetNctsRoleImpl();
			}
			set
			{
				if (!SetInterceptor<NctsRole>("NctsRole", value, SetNctsRoleImpl)) SetNctsRoleImpl(value);
			}
		}

		private NctsRole GetNctsRoleImpl()
		{
			return GetParent<NctsRole>(EntityRelations.NctsRole_AccessRight, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsRoleImpl(NctsRole value)
		{
			if ((object)value == null)
			{
				SetNull(RoleIDColumn);
			}
			else
			{
				// Takes the parent's RoleIDColumn as the key source, as the StandingDataRole
				// setter does.
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			// Raised under "NctsRole" after RoleID has been cleared or set.
			OnPropertyChanged(new PropertyChangedEventArgs("NctsRole"));
		}
		#endregion // End Relation Properties

		#region Columns

		#region AccessRightIDColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AccessRightIDColumn
		{
			get
			{
				// Looked up on the typed table at each access, so it is subject to TypedTable's
				// cast.
				return TypedTable.AccessRightIDColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - AccessRightID [AccessRightID].
		/// </para></summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid AccessRightID
		{
			get
			{
				System.Guid value;
				if (GetInterceptor<System.Guid>("AccessRightID", GetAccessRightIDImpl, out value)) return value;
				// AccessRightID has no setter, so this class offers no way to change it through a
				// property. It is also the only EntityColumn field above whose second flag is
				// true.
				return GetAccessRightIDImpl();
			}
		}
		private System.Guid GetAccessRightIDImpl()
		{
			// The third argument false reads the value as non-nullable, and the cast unboxes the
			// returned object straight to Guid.
			return (System.Guid)GetColumnValue(AccessRightIDColumn, typeof(System.Guid), false); 
		}
		
		#endregion // End AccessRightIDColumn

		#region PrivilegeIDColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrivilegeIDColumn
		{
			get
			{
				return TypedTable.PrivilegeIDColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - PrivilegeID [PrivilegeID].
		/// </para></summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid PrivilegeID
		{
			get
			{
				System.Guid value;
				// The PrivilegeID scalar and the Privilege relation both work on
				// PrivilegeIDColumn, so a change made through either is seen by the other.
				if (GetInterceptor<System.Guid>("PrivilegeID", GetPrivilegeIDImpl, out value)) return value;
				return GetPrivilegeIDImpl();
			}
			set
			{
				// Writing the raw Guid here does not call OnPropertyChanged for the Privilege
				// relation, unlike SetPrivilegeImpl.
				if (!SetInterceptor<System.Guid>("PrivilegeID", value, SetPrivilegeIDImpl)) SetPrivilegeIDImpl(value);
			}
		}
		private System.Guid GetPrivilegeIDImpl()
		{
			return (System.Guid)GetColumnValue(PrivilegeIDColumn, typeof(System.Guid), false); 
		}
		private void SetPrivilegeIDImpl(System.Guid value)
		{
			// Stores the Guid exactly as given. No parent object is consulted.
			SetColumnValue(PrivilegeIDColumn, value); 
		}
		
		#endregion // End PrivilegeIDColumn

		#region RoleIDColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleIDColumn
		{
			get
			{
				// The one RoleID column that all thirteen role relation setters write or clear.
				return TypedTable.RoleIDColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - RoleID [RoleID].
		/// </para></summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID
		{
			get
			{
				System.Guid value;
				if (GetInterceptor<System.Guid>("RoleID", GetRoleIDImpl, out value)) return value;
				return GetRoleIDImpl();
			}
			set
			{
				// Writes RoleID directly, changing the same key any role relation setter last
				// wrote, without raising a notification for any role relation.
				if (!SetInterceptor<System.Guid>("RoleID", value, SetRoleIDImpl)) SetRoleIDImpl(value);
			}
		}
		private System.Guid GetRoleIDImpl()
		{
			// Read as non-nullable, although every role setter can clear this column through
			// SetNull.
			return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false); 
		}
		private void SetRoleIDImpl(System.Guid value)
		{
			SetColumnValue(RoleIDColumn, value); 
		}
		
		#endregion // End RoleIDColumn

		#region UserIDColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UserIDColumn
		{
			get
			{
				// UserID has no relation property in this class, so this column is changed only
				// through the UserID setter below.
				return TypedTable.UserIDColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - UserID [UserID].
		/// </para></summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> UserID
		{
			get
			{
				System.Nullable<System.Guid> value;
				// UserID is the only property here typed as Nullable of Guid. It matches the only
				// EntityColumn field whose first flag is true.
				if (GetInterceptor<System.Nullable<System.Guid>>("UserID", GetUserIDImpl, out value)) return value;
				return GetUserIDImpl();
			}
			set
			{
				if (!SetInterceptor<System.Nullable<System.Guid>>("UserID", value, SetUserIDImpl)) SetUserIDImpl(value);
			}
		}
		private System.Nullable<System.Guid> GetUserIDImpl()
		{
			// Passes true as the third argument. Casting a null object to Nullable of Guid yields
			// a null UserID instead of throwing, as an unboxing cast to plain Guid would.
			return (System.Nullable<System.Guid>)GetColumnValue(UserIDColumn, typeof(System.Guid), true); 
		}
		private void SetUserIDImpl(System.Nullable<System.Guid> value)
		{
			// Passes the nullable value straight to SetColumnValue. A value with no Guid is handed
			// over as such, not converted to a Guid first.
			SetColumnValue(UserIDColumn, value); 
		}
		
		#endregion // End UserIDColumn

		#region IsAccessGrantedColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsAccessGrantedColumn
		{
			get
			{
				return TypedTable.IsAccessGrantedColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - IsAccessGranted [IsAccessGranted].
		/// </para></summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsAccessGranted
		{
			get
			{
				bool value;
				// Same interceptor-first path as the other scalars, keyed by "IsAccessGranted".
				if (GetInterceptor<bool>("IsAccessGranted", GetIsAccessGrantedImpl, out value)) return value;
				return GetIsAccessGrantedImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsAccessGranted", value, SetIsAccessGrantedImpl)) SetIsAccessGrantedImpl(value);
			}
		}
		private bool GetIsAccessGrantedImpl()
		{
			// Read as non-nullable and unboxed directly to bool.
			return (bool)GetColumnValue(IsAccessGrantedColumn, typeof(bool), false); 
		}
		private void SetIsAccessGrantedImpl(bool value)
		{
			// Stores the flag as given. No relation or other column is touched.
			SetColumnValue(IsAccessGrantedColumn, value); 
		}
		
		#endregion // End IsAccessGrantedColumn

		#region RowVersionColumn
		/// <summary><para>
		/// This Property returns the column object for the actual column in the table.
		/// </para></summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get
			{
				// RowVersion has its own column in the typed table like every other scalar here.
				return TypedTable.RowVersionColumn;
			}
		}
		
		/// <summary><para>
		/// This Property - RowVersion [RowVersion].
		/// </para></summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int value;
				if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)) return value;
				return GetRowVersionImpl();
			}
			set
			{
				// In this class, RowVersion is written only through this setter and
				// SetRowVersionImpl. No other method touches RowVersionColumn.
				if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl()
		{
			// Read as non-nullable and unboxed directly to int.
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false); 
		}
		private void SetRowVersionImpl(int value)
		{
			// Stores the int as given, with no increment or comparison against the current value.
			SetColumnValue(RowVersionColumn, value); 
		}
		
		#endregion // End RowVersionColumn
		#endregion // End Columns

		#endregion // End of Generated Code
	}
	#endregion // End Entity Class
}
