using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using System.Data;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	///	The generated base class for the CdsOfflineImportDeclaration business object.
	/// </summary>
	/// <remarks>
	/// This class is generally never edited.  Any modifications should be made to the derived class, 
	/// that is, the CdsOfflineImportDeclaration class.
	/// </remarks>
	[Serializable()]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public abstract class CdsOfflineImportDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructor
		/// <summary>
		/// Infrastructure. Initializes the object. This member supports the framework infrastructure.
		/// </summary>
		/// <param name="pRowBuilder">The internal row builder for this entity</param>
		protected CdsOfflineImportDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }
		#endregion
		
		#region  Public Properties

		/// <summary>
		/// Infrastructure. Returns the current DataTable cast to a CdsOfflineImportDeclarationDataTable.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public CdsOfflineImportDeclarationDataTable TypedTable
		{
            get 
            { 
				return (CdsOfflineImportDeclarationDataTable)base.Table; 
            }
		}
		
		/// <summary>
		/// Infrastructure. Returns the type of the CdsOfflineImportDeclarationDataTable.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
		    return typeof(CdsOfflineImportDeclarationDataTable);
		}
		
		/// <summary>
		/// SQL WHERE filter used to produce the results of this DataEntity when it is fetched from a database. Does not include the WHERE keyword.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get
			{
				return "";
			}
		}
		
		/// <summary>
		/// True if appended to the SQL should include a DISTINCT clause.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}
		

		#region Bindable Relations

		[RelationProperty("CdsOfflineImportDeclaration_JobTaskStatusCdsOfflineImport", QueryDirection.ChildQuery)]		
		public virtual ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> JobTaskStatusCdsOfflineImports
		{
			get
			{
				ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> cached;
				if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsOfflineImport>>("JobTaskStatusCdsOfflineImports", GetJobTaskStatusCdsOfflineImportsImpl, out cached)) return cached;
				return GetJobTaskStatusCdsOfflineImportsImpl();
			}
		}
		ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> GetJobTaskStatusCdsOfflineImportsImpl()
		{
			return GetManagedChildren<JobTaskStatusCdsOfflineImport>(EntityRelations.CdsOfflineImportDeclaration_JobTaskStatusCdsOfflineImport);
		}
		
		[RelationProperty("Account_CdsOfflineImportDeclaration", QueryDirection.ParentQuery)]		
		public virtual Account Account
		{
			get
			{
				Account cached;
				if (GetInterceptor<Account>("Account", GetAccountImpl, out cached)) return cached;
				return GetAccountImpl();
			}
			set
			{
				if (!SetInterceptor<Account>("Account", value, SetAccountImpl)) SetAccountImpl(value);
			}
		}
		Account GetAccountImpl()
		{
			return GetParent<Account>(EntityRelations.Account_CdsOfflineImportDeclaration, PersistenceManager.DefaultQueryStrategy);
		}
		void SetAccountImpl(Account value)
		{
			if (value == null) SetNull(AuthorisedTraderIDColumn);
			else SetColumnValue(AuthorisedTraderIDColumn, value, value.AccountIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Account"));
		}
		[RelationProperty("CustomsWarehouseSite_CdsOfflineImportDeclaration", QueryDirection.ParentQuery)]		
		public virtual CustomsWarehouseSite CustomsWarehouseSite
		{
			get
			{
				CustomsWarehouseSite cached;
				if (GetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", GetCustomsWarehouseSiteImpl, out cached)) return cached;
				return GetCustomsWarehouseSiteImpl();
			}
			set
			{
				if (!SetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", value, SetCustomsWarehouseSiteImpl)) SetCustomsWarehouseSiteImpl(value);
			}
		}
		CustomsWarehouseSite GetCustomsWarehouseSiteImpl()
		{
			return GetParent<CustomsWarehouseSite>(EntityRelations.CustomsWarehouseSite_CdsOfflineImportDeclaration, PersistenceManager.DefaultQueryStrategy);
		}
		void SetCustomsWarehouseSiteImpl(CustomsWarehouseSite value)
		{
			if (value == null) SetNull(WarehouseSiteIDColumn);
			else SetColumnValue(WarehouseSiteIDColumn, value, value.CustomsWarehouseSiteIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseSite"));
		}
		#endregion //Bindable Relations

		#region Entity Properties

		/// <summary>
		/// Infrastructure. Returns the DataColumn object for CdsOfflineImportDeclarationID.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn CdsOfflineImportDeclarationIDColumn
		{
            get
            { 
				return TypedTable.CdsOfflineImportDeclarationIDColumn;
            }
		}
		
		/// <summary>
		/// Property for the CdsOfflineImportDeclarationID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid CdsOfflineImportDeclarationID
		{
			get
			{
				Guid cached;
				if (GetInterceptor<Guid>("CdsOfflineImportDeclarationID", GetCdsOfflineImportDeclarationIDImpl, out cached)) return cached;
				return GetCdsOfflineImportDeclarationIDImpl();
			}
		}
		Guid GetCdsOfflineImportDeclarationIDImpl()
		{
			return (Guid)GetColumnValue(CdsOfflineImportDeclarationIDColumn, typeof(Guid), false);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for AuthorisedTraderID.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn AuthorisedTraderIDColumn
		{
            get
            { 
				return TypedTable.AuthorisedTraderIDColumn;
            }
		}
		
		/// <summary>
		/// Property for the AuthorisedTraderID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? AuthorisedTraderID
		{
			get
			{
				Guid? cached;
				if (GetInterceptor<Guid?>("AuthorisedTraderID", GetAuthorisedTraderIDImpl, out cached)) return cached;
				return GetAuthorisedTraderIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid?>("AuthorisedTraderID", value, SetAuthorisedTraderIDImpl)) SetAuthorisedTraderIDImpl(value);
			}
		}
		Guid? GetAuthorisedTraderIDImpl()
		{
			return (Guid?)GetColumnValue(AuthorisedTraderIDColumn, typeof(Guid), true);
		}
		void SetAuthorisedTraderIDImpl(Guid? value)
		{
			SetColumnValue(AuthorisedTraderIDColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for WarehouseSiteID.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseSiteIDColumn
		{
            get
            { 
				return TypedTable.WarehouseSiteIDColumn;
            }
		}
		
		/// <summary>
		/// Property for the WarehouseSiteID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? WarehouseSiteID
		{
			get
			{
				Guid? cached;
				if (GetInterceptor<Guid?>("WarehouseSiteID", GetWarehouseSiteIDImpl, out cached)) return cached;
				return GetWarehouseSiteIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid?>("WarehouseSiteID", value, SetWarehouseSiteIDImpl)) SetWarehouseSiteIDImpl(value);
			}
		}
		Guid? GetWarehouseSiteIDImpl()
		{
			return (Guid?)GetColumnValue(WarehouseSiteIDColumn, typeof(Guid), true);
		}
		void SetWarehouseSiteIDImpl(Guid? value)
		{
			SetColumnValue(WarehouseSiteIDColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for DeclarationType.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationTypeColumn
		{
            get
            { 
				return TypedTable.DeclarationTypeColumn;
            }
		}
		
		/// <summary>
		/// Property for the DeclarationType column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string DeclarationType
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("DeclarationType", GetDeclarationTypeImpl, out cached)) return cached;
				return GetDeclarationTypeImpl();
			}
			set
			{
				if (!SetInterceptor<string>("DeclarationType", value, SetDeclarationTypeImpl)) SetDeclarationTypeImpl(value);
			}
		}
		string GetDeclarationTypeImpl()
		{
			return (string)GetColumnValue(DeclarationTypeColumn, typeof(string), false);
		}
		void SetDeclarationTypeImpl(string value)
		{
			SetColumnValue(DeclarationTypeColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for UniqueConsignmentReference.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn UniqueConsignmentReferenceColumn
		{
            get
            { 
				return TypedTable.UniqueConsignmentReferenceColumn;
            }
		}
		
		/// <summary>
		/// Property for the UniqueConsignmentReference column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string UniqueConsignmentReference
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("UniqueConsignmentReference", GetUniqueConsignmentReferenceImpl, out cached)) return cached;
				return GetUniqueConsignmentReferenceImpl();
			}
			set
			{
				if (!SetInterceptor<string>("UniqueConsignmentReference", value, SetUniqueConsignmentReferenceImpl)) SetUniqueConsignmentReferenceImpl(value);
			}
		}
		string GetUniqueConsignmentReferenceImpl()
		{
			return (string)GetColumnValue(UniqueConsignmentReferenceColumn, typeof(string), true);
		}
		void SetUniqueConsignmentReferenceImpl(string value)
		{
			SetColumnValue(UniqueConsignmentReferenceColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for UniqueConsignmentReferencePart.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn UniqueConsignmentReferencePartColumn
		{
            get
            { 
				return TypedTable.UniqueConsignmentReferencePartColumn;
            }
		}
		
		/// <summary>
		/// Property for the UniqueConsignmentReferencePart column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string UniqueConsignmentReferencePart
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("UniqueConsignmentReferencePart", GetUniqueConsignmentReferencePartImpl, out cached)) return cached;
				return GetUniqueConsignmentReferencePartImpl();
			}
			set
			{
				if (!SetInterceptor<string>("UniqueConsignmentReferencePart", value, SetUniqueConsignmentReferencePartImpl)) SetUniqueConsignmentReferencePartImpl(value);
			}
		}
		string GetUniqueConsignmentReferencePartImpl()
		{
			return (string)GetColumnValue(UniqueConsignmentReferencePartColumn, typeof(string), true);
		}
		void SetUniqueConsignmentReferencePartImpl(string value)
		{
			SetColumnValue(UniqueConsignmentReferencePartColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for LocalReferenceNumber.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn LocalReferenceNumberColumn
		{
            get
            { 
				return TypedTable.LocalReferenceNumberColumn;
            }
		}
		
		/// <summary>
		/// Property for the LocalReferenceNumber column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(22)]
		public virtual string LocalReferenceNumber
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("LocalReferenceNumber", GetLocalReferenceNumberImpl, out cached)) return cached;
				return GetLocalReferenceNumberImpl();
			}
			set
			{
				if (!SetInterceptor<string>("LocalReferenceNumber", value, SetLocalReferenceNumberImpl)) SetLocalReferenceNumberImpl(value);
			}
		}
		string GetLocalReferenceNumberImpl()
		{
			return (string)GetColumnValue(LocalReferenceNumberColumn, typeof(string), true);
		}
		void SetLocalReferenceNumberImpl(string value)
		{
			SetColumnValue(LocalReferenceNumberColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for WarehouseAuthorisation.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseAuthorisationColumn
		{
            get
            { 
				return TypedTable.WarehouseAuthorisationColumn;
            }
		}
		
		/// <summary>
		/// Property for the WarehouseAuthorisation column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string WarehouseAuthorisation
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("WarehouseAuthorisation", GetWarehouseAuthorisationImpl, out cached)) return cached;
				return GetWarehouseAuthorisationImpl();
			}
			set
			{
				if (!SetInterceptor<string>("WarehouseAuthorisation", value, SetWarehouseAuthorisationImpl)) SetWarehouseAuthorisationImpl(value);
			}
		}
		string GetWarehouseAuthorisationImpl()
		{
			return (string)GetColumnValue(WarehouseAuthorisationColumn, typeof(string), true);
		}
		void SetWarehouseAuthorisationImpl(string value)
		{
			SetColumnValue(WarehouseAuthorisationColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for AcceptanceDate.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn AcceptanceDateColumn
		{
            get
            { 
				return TypedTable.AcceptanceDateColumn;
            }
		}
		
		/// <summary>
		/// Property for the AcceptanceDate column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime AcceptanceDate
		{
			get
			{
				DateTime cached;
				if (GetInterceptor<DateTime>("AcceptanceDate", GetAcceptanceDateImpl, out cached)) return cached;
				return GetAcceptanceDateImpl();
			}
			set
			{
				if (!SetInterceptor<DateTime>("AcceptanceDate", value, SetAcceptanceDateImpl)) SetAcceptanceDateImpl(value);
			}
		}
		DateTime GetAcceptanceDateImpl()
		{
			return (DateTime)GetColumnValue(AcceptanceDateColumn, typeof(DateTime), false);
		}
		void SetAcceptanceDateImpl(DateTime value)
		{
			SetColumnValue(AcceptanceDateColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for CustomsProcedureCode.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomsProcedureCodeColumn
		{
            get
            { 
				return TypedTable.CustomsProcedureCodeColumn;
            }
		}
		
		/// <summary>
		/// Property for the CustomsProcedureCode column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(7)]
		public virtual string CustomsProcedureCode
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("CustomsProcedureCode", GetCustomsProcedureCodeImpl, out cached)) return cached;
				return GetCustomsProcedureCodeImpl();
			}
			set
			{
				if (!SetInterceptor<string>("CustomsProcedureCode", value, SetCustomsProcedureCodeImpl)) SetCustomsProcedureCodeImpl(value);
			}
		}
		string GetCustomsProcedureCodeImpl()
		{
			return (string)GetColumnValue(CustomsProcedureCodeColumn, typeof(string), false);
		}
		void SetCustomsProcedureCodeImpl(string value)
		{
			SetColumnValue(CustomsProcedureCodeColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for MovementReferenceNumber.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn MovementReferenceNumberColumn
		{
            get
            { 
				return TypedTable.MovementReferenceNumberColumn;
            }
		}
		
		/// <summary>
		/// Property for the MovementReferenceNumber column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string MovementReferenceNumber
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("MovementReferenceNumber", GetMovementReferenceNumberImpl, out cached)) return cached;
				return GetMovementReferenceNumberImpl();
			}
			set
			{
				if (!SetInterceptor<string>("MovementReferenceNumber", value, SetMovementReferenceNumberImpl)) SetMovementReferenceNumberImpl(value);
			}
		}
		string GetMovementReferenceNumberImpl()
		{
			return (string)GetColumnValue(MovementReferenceNumberColumn, typeof(string), false);
		}
		void SetMovementReferenceNumberImpl(string value)
		{
			SetColumnValue(MovementReferenceNumberColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for IsCfsp.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsCfspColumn
		{
            get
            { 
				return TypedTable.IsCfspColumn;
            }
		}
		
		/// <summary>
		/// Property for the IsCfsp column.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsCfsp
		{
			get
			{
				bool cached;
				if (GetInterceptor<bool>("IsCfsp", GetIsCfspImpl, out cached)) return cached;
				return GetIsCfspImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsCfsp", value, SetIsCfspImpl)) SetIsCfspImpl(value);
			}
		}
		bool GetIsCfspImpl()
		{
			return (bool)GetColumnValue(IsCfspColumn, typeof(bool), false);
		}
		void SetIsCfspImpl(bool value)
		{
			SetColumnValue(IsCfspColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for CreatedOn.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn
		{
            get
            { 
				return TypedTable.CreatedOnColumn;
            }
		}
		
		/// <summary>
		/// Property for the CreatedOn column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? CreatedOn
		{
			get
			{
				DateTime? cached;
				if (GetInterceptor<DateTime?>("CreatedOn", GetCreatedOnImpl, out cached)) return cached;
				return GetCreatedOnImpl();
			}
			set
			{
				if (!SetInterceptor<DateTime?>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
			}
		}
		DateTime? GetCreatedOnImpl()
		{
			return (DateTime?)GetColumnValue(CreatedOnColumn, typeof(DateTime), true);
		}
		void SetCreatedOnImpl(DateTime? value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for CreatedBy.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn
		{
            get
            { 
				return TypedTable.CreatedByColumn;
            }
		}
		
		/// <summary>
		/// Property for the CreatedBy column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CreatedBy
		{
			get
			{
				Guid? cached;
				if (GetInterceptor<Guid?>("CreatedBy", GetCreatedByImpl, out cached)) return cached;
				return GetCreatedByImpl();
			}
			set
			{
				if (!SetInterceptor<Guid?>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
			}
		}
		Guid? GetCreatedByImpl()
		{
			return (Guid?)GetColumnValue(CreatedByColumn, typeof(Guid), true);
		}
		void SetCreatedByImpl(Guid? value)
		{
			SetColumnValue(CreatedByColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for ModifiedOn.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
            get
            { 
				return TypedTable.ModifiedOnColumn;
            }
		}
		
		/// <summary>
		/// Property for the ModifiedOn column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn
		{
			get
			{
				DateTime? cached;
				if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out cached)) return cached;
				return GetModifiedOnImpl();
			}
			set
			{
				if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
			}
		}
		DateTime? GetModifiedOnImpl()
		{
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		void SetModifiedOnImpl(DateTime? value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for ModifiedBy.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn
		{
            get
            { 
				return TypedTable.ModifiedByColumn;
            }
		}
		
		/// <summary>
		/// Property for the ModifiedBy column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy
		{
			get
			{
				Guid? cached;
				if (GetInterceptor<Guid?>("ModifiedBy", GetModifiedByImpl, out cached)) return cached;
				return GetModifiedByImpl();
			}
			set
			{
				if (!SetInterceptor<Guid?>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value);
			}
		}
		Guid? GetModifiedByImpl()
		{
			return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}
		void SetModifiedByImpl(Guid? value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for RowVersion.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
            get
            { 
				return TypedTable.RowVersionColumn;
            }
		}
		
		/// <summary>
		/// Property for the RowVersion column.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion
		{
			get
			{
				Int32 cached;
				if (GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out cached)) return cached;
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}
		Int32 GetRowVersionImpl()
		{
			return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}
		void SetRowVersionImpl(Int32 value)
		{
			SetColumnValue(RowVersionColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for AgentBranchReference.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn AgentBranchReferenceColumn
		{
            get
            { 
				return TypedTable.AgentBranchReferenceColumn;
            }
		}
		
		/// <summary>
		/// Property for the AgentBranchReference column.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(5)]
		public virtual string AgentBranchReference
		{
			get
			{
				string cached;
				if (GetInterceptor<string>("AgentBranchReference", GetAgentBranchReferenceImpl, out cached)) return cached;
				return GetAgentBranchReferenceImpl();
			}
			set
			{
				if (!SetInterceptor<string>("AgentBranchReference", value, SetAgentBranchReferenceImpl)) SetAgentBranchReferenceImpl(value);
			}
		}
		string GetAgentBranchReferenceImpl()
		{
			return (string)GetColumnValue(AgentBranchReferenceColumn, typeof(string), true);
		}
		void SetAgentBranchReferenceImpl(string value)
		{
			SetColumnValue(AgentBranchReferenceColumn, value);
		}
		/// <summary>
		/// Infrastructure. Returns the DataColumn object for IsDeleted.
		/// </summary>
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsDeletedColumn
		{
            get
            { 
				return TypedTable.IsDeletedColumn;
            }
		}
		
		/// <summary>
		/// Property for the IsDeleted column.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted
		{
			get
			{
				bool cached;
				if (GetInterceptor<bool>("IsDeleted", GetIsDeletedImpl, out cached)) return cached;
				return GetIsDeletedImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsDeleted", value, SetIsDeletedImpl)) SetIsDeletedImpl(value);
			}
		}
		bool GetIsDeletedImpl()
		{
			return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
		}
		void SetIsDeletedImpl(bool value)
		{
			SetColumnValue(IsDeletedColumn, value);
		}
		#endregion //Entity Properties

		#region Public EntityColumns
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "CdsOfflineImportDeclarationID"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn CdsOfflineImportDeclarationIDEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "CdsOfflineImportDeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "AuthorisedTraderID"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn AuthorisedTraderIDEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "AuthorisedTraderID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "WarehouseSiteID"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn WarehouseSiteIDEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "WarehouseSiteID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "DeclarationType"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn DeclarationTypeEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "DeclarationType", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "UniqueConsignmentReference"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn UniqueConsignmentReferenceEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "UniqueConsignmentReference", typeof(string), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "UniqueConsignmentReferencePart"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn UniqueConsignmentReferencePartEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "UniqueConsignmentReferencePart", typeof(string), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "LocalReferenceNumber"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn LocalReferenceNumberEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "LocalReferenceNumber", typeof(string), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "WarehouseAuthorisation"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn WarehouseAuthorisationEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "WarehouseAuthorisation", typeof(string), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "AcceptanceDate"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn AcceptanceDateEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "AcceptanceDate", typeof(DateTime), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "CustomsProcedureCode"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn CustomsProcedureCodeEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "CustomsProcedureCode", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "MovementReferenceNumber"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "MovementReferenceNumber", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "IsCfsp"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn IsCfspEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "IsCfsp", typeof(bool), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "CreatedOn"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "CreatedOn", typeof(DateTime), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "CreatedBy"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "CreatedBy", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "ModifiedOn"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "ModifiedBy"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "RowVersion"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "AgentBranchReference"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn AgentBranchReferenceEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "AgentBranchReference", typeof(string), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The EntityColumn object corresponding to <see cref = "IsDeleted"/>. This <see cref = "EntityColumn"/> instance contains metadata 
		/// about this column, such as its default value and whether its required.
		/// </summary>
		public readonly static EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(CdsOfflineImportDeclaration), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.None);
		#endregion Public EntityColumns
		#endregion
	}
}
