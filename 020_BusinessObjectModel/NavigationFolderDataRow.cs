#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	/// <summary>
	/// Represents a strongly typed row of NavigationFolder.
	///</summary>
	[Serializable()]
	public abstract class NavigationFolderDataRow : CYRETIXBusinessObject, IRdbEntity
		{
	
		#region Private Storage for Properties

		#endregion
	
		#region PreferredCtors

		/// <summary>
		/// NavigationFolderDataRow ctor
		/// </summary>
		/// <param name="pRowBuilder">
		/// The FensaFen.Persistence.EntityRowBuilder populated by the PersistenceManager.</param>
		protected NavigationFolderDataRow(DataRowBuilder pRowBuilder) :
			base(pRowBuilder) {
		}
		#endregion

		#region TypedTable
		/// <summary>
		/// Returns the NavigationFolderDataTable instance for this entity.
		/// </summary>		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]		
		public new NavigationFolderDataTable TypedTable { 
			get {
				return (NavigationFolderDataTable)this.Table;
			}
		}
		#endregion

		#region GetTableType
		/// <summary>
		/// Returns the DataTable type used to hold these DataRows.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NavigationFolderDataTable);
		}
		#endregion
		
		#region SqlWhereClause
		/// <summary>
		/// Abstract SqlWhereClause property
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]		
		public virtual string SqlWhereClause { 
			get {
				// NOTE: Virtual properties must return String.Empty default -- don't return null.
				return "";
			}
		}
		#endregion

		#region ForceSqlDistinct
		/// <summary>
		/// Abstract ForceSqlDistinct property
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]		
		public virtual bool ForceSqlDistinct { 
			get {
				// NOTE: Virtual properties must return false as default -- don't return null.
				return false;
			}
		}
		#endregion

		#region Navigational Properties

		#region ParentFolder
		/// <summary>
		/// Gets/Sets the ParentFolder. (ParentFolder) <br />
		/// This property establishes a Many to One relationship between the current entity and the NavigationFolder entity, represented by the ParentFolder property. This relationship will be traversed by the query specified by the EntityRelations.ParentFolder relation property.  
		/// </summary>
		[RelationProperty("ParentFolder", QueryDirection.ParentQuery)]
		public virtual NavigationFolder ParentFolder {
			get {
				// return change-tracking interceptor - if available
				NavigationFolder result; var intercepted = GetInterceptor("ParentFolder", GetParentFolderImpl, out result);
				return intercepted ? result : GetParentFolderImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("ParentFolder", value, SetParentFolderImpl)) {
					SetParentFolderImpl(value);
				}
			}
		}
		
		NavigationFolder GetParentFolderImpl() {
			NavigationFolder result;
			// We need this GetParent overload for forward/backward relationship combos
			result = GetParent<NavigationFolder>(EntityRelations.ParentFolder, this.PersistenceManager.DefaultQueryStrategy);
			return result;	
		}
		
		void SetParentFolderImpl(NavigationFolder value) {
			if (value == null) {
				this.SetNull(ParentIDColumn);
			}
			else {
				this.SetColumnValue(ParentIDColumn, value, value.NavigationFolderIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ParentFolder"));
		}
		#endregion
		
		#region SubFolders
		/// <summary>
		/// Gets the SubFolders. (SubFolders)
		/// This property establishes a One to Many relationship between the current entity and the NavigationFolder entity, represented by the SubFolders property. This relationship will be traversed by the query specified by the EntityRelations.ParentFolder relation property.  
		/// </summary>
		/// <value>An FensaFen.Persistence.ReadOnlyEntityList of NavigationFolder objects</value>
		[RelationProperty("ParentFolder", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NavigationFolder> SubFolders {
			get {
				// return change-tracking interceptor - if available
				ReadOnlyEntityList<NavigationFolder> result; var intercepted = GetInterceptor("SubFolders", GetSubFoldersImpl, out result);
				return intercepted ? result : GetSubFoldersImpl();
			}
		}
		
		ReadOnlyEntityList<NavigationFolder> GetSubFoldersImpl() {
			return GetManagedChildren<NavigationFolder>(EntityRelations.ParentFolder);
		}
		#endregion
		
		#region NavigationFolderRoleTypes
		/// <summary>
		/// Gets the NavigationFolderRoleTypes. (NavigationFolderRoleTypes)
		/// This property establishes a One to Many relationship between the current entity and the NavigationFolderRoleType entity, represented by the NavigationFolderRoleTypes property. This relationship will be traversed by the query specified by the EntityRelations.NavigationFolder_NavigationFolderRoleType relation property.  
		/// </summary>
		/// <value>An FensaFen.Persistence.ReadOnlyEntityList of NavigationFolderRoleType objects</value>
		[RelationProperty("NavigationFolder_NavigationFolderRoleType", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NavigationFolderRoleType> NavigationFolderRoleTypes {
			get {
				// return change-tracking interceptor - if available
				ReadOnlyEntityList<NavigationFolderRoleType> result; var intercepted = GetInterceptor("NavigationFolderRoleTypes", GetNavigationFolderRoleTypesImpl, out result);
				return intercepted ? result : GetNavigationFolderRoleTypesImpl();
			}
		}
		
		ReadOnlyEntityList<NavigationFolderRoleType> GetNavigationFolderRoleTypesImpl() {
			return GetManagedChildren<NavigationFolderRoleType>(EntityRelations.NavigationFolder_NavigationFolderRoleType);
		}
		#endregion
		
		#endregion
		
		#region Data Properties

		#region NavigationFolderID

		/// <summary>
		/// Gets the NavigationFolderIDColumn. (NavigationFolderID)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NavigationFolderIDColumn {
			get {
				return TypedTable.NavigationFolderIDColumn;
			}
		}

		/// <summary>
		/// Gets the NavigationFolderID. (NavigationFolderID)
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NavigationFolderID {
			get {
				// return change-tracking interceptor - if available
				Guid result; var intercepted = GetInterceptor("NavigationFolderID", GetNavigationFolderIDImpl, out result);
				return intercepted ? result : GetNavigationFolderIDImpl();
			}
		}
		
		Guid GetNavigationFolderIDImpl() {
			// Primary Key - if not set, then return Guid.Empty
			return (Guid)this.GetColumnValue(this.NavigationFolderIDColumn, typeof(Guid), false);
		}
		#endregion

		#region ParentID

		/// <summary>
		/// Gets the ParentIDColumn. (ParentID)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ParentIDColumn {
			get {
				return TypedTable.ParentIDColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the ParentID. (ParentID)
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ParentID {
			get {
				// return change-tracking interceptor - if available
				Guid? result; var intercepted = GetInterceptor("ParentID", GetParentIDImpl, out result);
				return intercepted ? result : GetParentIDImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("ParentID", value, SetParentIDImpl)) {
					SetParentIDImpl(value);
				}
			}
		}
		
		Guid? GetParentIDImpl() {
			// Data Property using Column - return null if value not set
			return (Guid?)this.GetColumnValue(this.ParentIDColumn, typeof(Guid), true);
		}
		
		void SetParentIDImpl(Guid? value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.ParentIDColumn, value);
		}
		#endregion

		#region Position

		/// <summary>
		/// Gets the PositionColumn. (Position)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PositionColumn {
			get {
				return TypedTable.PositionColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the Position. (Position)
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual int Position {
			get {
				// return change-tracking interceptor - if available
				int result; var intercepted = GetInterceptor("Position", GetPositionImpl, out result);
				return intercepted ? result : GetPositionImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("Position", value, SetPositionImpl)) {
					SetPositionImpl(value);
				}
			}
		}
		
		int GetPositionImpl() {
			// Data Property using Column - if not set, then return Int32.MinValue
			return (int)this.GetColumnValue(this.PositionColumn, typeof(int), false);
		}
		
		void SetPositionImpl(int value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.PositionColumn, value);
		}
		#endregion

		#region Name

		/// <summary>
		/// Gets the NameColumn. (Name)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn {
			get {
				return TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the Name. (Name)
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string Name {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("Name", GetNameImpl, out result);
				return intercepted ? result : GetNameImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("Name", value, SetNameImpl)) {
					SetNameImpl(value);
				}
			}
		}
		
		string GetNameImpl() {
			// Data Property using Column - if not set, then return String.Empty
			return (string)this.GetColumnValue(this.NameColumn, typeof(string), false);
		}
		
		void SetNameImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.NameColumn, value);
		}
		#endregion

		#region FilterClause

		/// <summary>
		/// Gets the FilterClauseColumn. (FilterClause)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FilterClauseColumn {
			get {
				return TypedTable.FilterClauseColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the FilterClause. (FilterClause)
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(String))]
		public virtual string FilterClause {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("FilterClause", GetFilterClauseImpl, out result);
				return intercepted ? result : GetFilterClauseImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("FilterClause", value, SetFilterClauseImpl)) {
					SetFilterClauseImpl(value);
				}
			}
		}
		
		string GetFilterClauseImpl() {
			// Data Property using Column - return null if value not set
			return (string)this.GetColumnValue(this.FilterClauseColumn, typeof(string), true);
		}
		
		void SetFilterClauseImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.FilterClauseColumn, value);
		}
		#endregion

		#region SecurityLevel

		/// <summary>
		/// Gets the SecurityLevelColumn. (SecurityLevel)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SecurityLevelColumn {
			get {
				return TypedTable.SecurityLevelColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the SecurityLevel. (SecurityLevel)
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual int SecurityLevel {
			get {
				// return change-tracking interceptor - if available
				int result; var intercepted = GetInterceptor("SecurityLevel", GetSecurityLevelImpl, out result);
				return intercepted ? result : GetSecurityLevelImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("SecurityLevel", value, SetSecurityLevelImpl)) {
					SetSecurityLevelImpl(value);
				}
			}
		}
		
		int GetSecurityLevelImpl() {
			// Data Property using Column - if not set, then return Int32.MinValue
			return (int)this.GetColumnValue(this.SecurityLevelColumn, typeof(int), false);
		}
		
		void SetSecurityLevelImpl(int value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.SecurityLevelColumn, value);
		}
		#endregion

		#region ModuleUri

		/// <summary>
		/// Gets the ModuleUriColumn. (ModuleUri)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModuleUriColumn {
			get {
				return TypedTable.ModuleUriColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the ModuleUri. (ModuleUri)
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(String))]
		public virtual string ModuleUri {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("ModuleUri", GetModuleUriImpl, out result);
				return intercepted ? result : GetModuleUriImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("ModuleUri", value, SetModuleUriImpl)) {
					SetModuleUriImpl(value);
				}
			}
		}
		
		string GetModuleUriImpl() {
			// Data Property using Column - return null if value not set
			return (string)this.GetColumnValue(this.ModuleUriColumn, typeof(string), true);
		}
		
		void SetModuleUriImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.ModuleUriColumn, value);
		}
		#endregion

		#region PageUri

		/// <summary>
		/// Gets the PageUriColumn. (PageUri)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PageUriColumn {
			get {
				return TypedTable.PageUriColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the PageUri. (PageUri)
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(String))]
		public virtual string PageUri {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("PageUri", GetPageUriImpl, out result);
				return intercepted ? result : GetPageUriImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("PageUri", value, SetPageUriImpl)) {
					SetPageUriImpl(value);
				}
			}
		}
		
		string GetPageUriImpl() {
			// Data Property using Column - return null if value not set
			return (string)this.GetColumnValue(this.PageUriColumn, typeof(string), true);
		}
		
		void SetPageUriImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.PageUriColumn, value);
		}
		#endregion

		#region Description

		/// <summary>
		/// Gets the DescriptionColumn. (Description)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the Description. (Description)
		/// </summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(String))]
		public virtual string Description {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("Description", GetDescriptionImpl, out result);
				return intercepted ? result : GetDescriptionImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("Description", value, SetDescriptionImpl)) {
					SetDescriptionImpl(value);
				}
			}
		}
		
		string GetDescriptionImpl() {
			// Data Property using Column - return null if value not set
			return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), true);
		}
		
		void SetDescriptionImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.DescriptionColumn, value);
		}
		#endregion

		#region IsSubFolderAllowed

		/// <summary>
		/// Gets the IsSubFolderAllowedColumn. (IsSubFolderAllowed)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsSubFolderAllowedColumn {
			get {
				return TypedTable.IsSubFolderAllowedColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the IsSubFolderAllowed. (IsSubFolderAllowed)
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual bool IsSubFolderAllowed {
			get {
				// return change-tracking interceptor - if available
				bool result; var intercepted = GetInterceptor("IsSubFolderAllowed", GetIsSubFolderAllowedImpl, out result);
				return intercepted ? result : GetIsSubFolderAllowedImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("IsSubFolderAllowed", value, SetIsSubFolderAllowedImpl)) {
					SetIsSubFolderAllowedImpl(value);
				}
			}
		}
		
		bool GetIsSubFolderAllowedImpl() {
			// Data Property using Column - if not set, then return false
			return (bool)this.GetColumnValue(this.IsSubFolderAllowedColumn, typeof(bool), false);
		}
		
		void SetIsSubFolderAllowedImpl(bool value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.IsSubFolderAllowedColumn, value);
		}
		#endregion

		#region LicensedModule

		/// <summary>
		/// Gets the LicensedModuleColumn. (LicensedModule)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn LicensedModuleColumn {
			get {
				return TypedTable.LicensedModuleColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the LicensedModule. (LicensedModule)
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string LicensedModule {
			get {
				// return change-tracking interceptor - if available
				string result; var intercepted = GetInterceptor("LicensedModule", GetLicensedModuleImpl, out result);
				return intercepted ? result : GetLicensedModuleImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("LicensedModule", value, SetLicensedModuleImpl)) {
					SetLicensedModuleImpl(value);
				}
			}
		}
		
		string GetLicensedModuleImpl() {
			// Data Property using Column - return null if value not set
			return (string)this.GetColumnValue(this.LicensedModuleColumn, typeof(string), true);
		}
		
		void SetLicensedModuleImpl(string value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.LicensedModuleColumn, value);
		}
		#endregion

		#region CreatedOn

		/// <summary>
		/// Gets the CreatedOnColumn. (CreatedOn)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the CreatedOn. (CreatedOn)
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? CreatedOn {
			get {
				// return change-tracking interceptor - if available
				DateTime? result; var intercepted = GetInterceptor("CreatedOn", GetCreatedOnImpl, out result);
				return intercepted ? result : GetCreatedOnImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) {
					SetCreatedOnImpl(value);
				}
			}
		}
		
		DateTime? GetCreatedOnImpl() {
			// Data Property using Column - return null if value not set
			return (DateTime?)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), true);
		}
		
		void SetCreatedOnImpl(DateTime? value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.CreatedOnColumn, value);
		}
		#endregion

		#region CreatedBy

		/// <summary>
		/// Gets the CreatedByColumn. (CreatedBy)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the CreatedBy. (CreatedBy)
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CreatedBy {
			get {
				// return change-tracking interceptor - if available
				Guid? result; var intercepted = GetInterceptor("CreatedBy", GetCreatedByImpl, out result);
				return intercepted ? result : GetCreatedByImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl)) {
					SetCreatedByImpl(value);
				}
			}
		}
		
		Guid? GetCreatedByImpl() {
			// Data Property using Column - return null if value not set
			return (Guid?)this.GetColumnValue(this.CreatedByColumn, typeof(Guid), true);
		}
		
		void SetCreatedByImpl(Guid? value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.CreatedByColumn, value);
		}
		#endregion

		#region ModifiedOn

		/// <summary>
		/// Gets the ModifiedOnColumn. (ModifiedOn)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the ModifiedOn. (ModifiedOn)
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				// return change-tracking interceptor - if available
				DateTime? result; var intercepted = GetInterceptor("ModifiedOn", GetModifiedOnImpl, out result);
				return intercepted ? result : GetModifiedOnImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) {
					SetModifiedOnImpl(value);
				}
			}
		}
		
		DateTime? GetModifiedOnImpl() {
			// Data Property using Column - return null if value not set
			return (DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true);
		}
		
		void SetModifiedOnImpl(DateTime? value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}
		#endregion

		#region ModifiedBy

		/// <summary>
		/// Gets the ModifiedByColumn. (ModifiedBy)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the ModifiedBy. (ModifiedBy)
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy {
			get {
				// return change-tracking interceptor - if available
				Guid? result; var intercepted = GetInterceptor("ModifiedBy", GetModifiedByImpl, out result);
				return intercepted ? result : GetModifiedByImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl)) {
					SetModifiedByImpl(value);
				}
			}
		}
		
		Guid? GetModifiedByImpl() {
			// Data Property using Column - return null if value not set
			return (Guid?)this.GetColumnValue(this.ModifiedByColumn, typeof(Guid), true);
		}
		
		void SetModifiedByImpl(Guid? value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.ModifiedByColumn, value);
		}
		#endregion

		#region RowVersion

		/// <summary>
		/// Gets the RowVersionColumn. (RowVersion)
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Gets/Sets the RowVersion. (RowVersion)
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual int RowVersion {
			get {
				// return change-tracking interceptor - if available
				int result; var intercepted = GetInterceptor("RowVersion", GetRowVersionImpl, out result);
				return intercepted ? result : GetRowVersionImpl();
			}
			set {
				// call change-tracking interceptor - if available
				if (!SetInterceptor("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			}
		}
		
		int GetRowVersionImpl() {
			// Data Property using Column - if not set, then return Int32.MinValue
			return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
		}
		
		void SetRowVersionImpl(int value) {
			// Data Property using Column - set to null if passed a null
			this.SetColumnValue(this.RowVersionColumn, value);
		}
		#endregion

		#endregion

		#region EntityColumns

		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.NavigationFolderID property.
		/// </summary>
		public static readonly EntityColumn NavigationFolderIDEntityColumn = new EntityColumn(typeof(NavigationFolder), "NavigationFolderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.ParentID property.
		/// </summary>
		public static readonly EntityColumn ParentIDEntityColumn = new EntityColumn(typeof(NavigationFolder), "ParentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.Position property.
		/// </summary>
		public static readonly EntityColumn PositionEntityColumn = new EntityColumn(typeof(NavigationFolder), "Position", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.Name property.
		/// </summary>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(NavigationFolder), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.FilterClause property.
		/// </summary>
		public static readonly EntityColumn FilterClauseEntityColumn = new EntityColumn(typeof(NavigationFolder), "FilterClause", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.SecurityLevel property.
		/// </summary>
		public static readonly EntityColumn SecurityLevelEntityColumn = new EntityColumn(typeof(NavigationFolder), "SecurityLevel", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.ModuleUri property.
		/// </summary>
		public static readonly EntityColumn ModuleUriEntityColumn = new EntityColumn(typeof(NavigationFolder), "ModuleUri", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.PageUri property.
		/// </summary>
		public static readonly EntityColumn PageUriEntityColumn = new EntityColumn(typeof(NavigationFolder), "PageUri", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.Description property.
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NavigationFolder), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.IsSubFolderAllowed property.
		/// </summary>
		public static readonly EntityColumn IsSubFolderAllowedEntityColumn = new EntityColumn(typeof(NavigationFolder), "IsSubFolderAllowed", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.LicensedModule property.
		/// </summary>
		public static readonly EntityColumn LicensedModuleEntityColumn = new EntityColumn(typeof(NavigationFolder), "LicensedModule", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.CreatedOn property.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NavigationFolder), "CreatedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.CreatedBy property.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NavigationFolder), "CreatedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.ModifiedOn property.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NavigationFolder), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.ModifiedBy property.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NavigationFolder), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// EntityColumn instance representing the NavigationFolder.RowVersion property.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NavigationFolder), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion 
	}
}
#pragma warning restore 1591
