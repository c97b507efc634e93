using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	[global::System.Serializable]
	public abstract class WarehouseSiteDataRow : DeclarationBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity {

		/// <summary>
		/// Class constructor intended for internal use only.</summary>
		/// <param name="pRowBuilder">Object containing the structure for this FensaFen.Persistence.Entity<br/>
		///            object and access to its associated FensaFen.Persistence.PersistenceManager.</param>
		protected WarehouseSiteDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			// It is used by the underlying framework for constructing domain objects of this type.
		}

		/// <summary>Current table specialized for WarehouseSite.</summary>
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public WarehouseSiteDataTable TypedTable {
			get {
				return (WarehouseSiteDataTable) this.Table;
			}
		}

		/// <summary>Get the CLR Type of the DataTable that corresponds with this specific IRdbEntity.</summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(global::CYRETIX.Sequoia.DataProviders.Declaration.DevForce.WarehouseSiteDataTable);
		}

		/// <summary>Gets the default SQL where clause.</summary>
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		/// <summary>Gets whether SQL distinct is forced.</summary>
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		/// <summary>Gets the DeclaredWarehouseSite children of this site through the WarehouseSite_DeclaredWarehouseSite relationship.</summary>
		[global::FensaFen.Persistence.RelationPropertyAttribute("WarehouseSite_DeclaredWarehouseSite", QueryDirection.Reverse)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclaredWarehouseSite> DeclaredWarehouseSites {
			get {
				FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclaredWarehouseSite> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclaredWarehouseSite>>("DeclaredWarehouseSites", GetDeclaredWarehouseSitesImpl, out result)) {
					return result;
				}
				return GetDeclaredWarehouseSitesImpl();
			}
		}

		private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclaredWarehouseSite> GetDeclaredWarehouseSitesImpl() {
			return this.GetManagedChildren<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclaredWarehouseSite>(EntityRelations.WarehouseSite_DeclaredWarehouseSite);
		}

		/// <summary>Gets or sets the parent OfflineImport through the OfflineImport_WarehouseSite relationship.</summary>
		[global::FensaFen.Persistence.RelationPropertyAttribute("OfflineImport_WarehouseSite", QueryDirection.Forward)]
		public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport OfflineImport {
			get {
				CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport result;
				if (this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport>("OfflineImport", GetOfflineImportImpl, out result)) {
					return result;
				}
				return GetOfflineImportImpl();
			}
			set {
				if (!this.SetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport>("OfflineImport", value, SetOfflineImportImpl)) {
					SetOfflineImportImpl(value);
				}
			}
		}

		private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport GetOfflineImportImpl() {
			return this.GetParent<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport>(EntityRelations.OfflineImport_WarehouseSite, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOfflineImportImpl(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport value) {
			if (value == null) {
				this.SetNull(SiteIDColumn);
			} else {
				this.SetColumnValue(SiteIDColumn, value, value.WarehouseSiteIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("OfflineImport"));
		}

		/// <summary>Gets the OfflineImport children of this site through the WarehouseSite_OfflineImport relationship.</summary>
		[global::FensaFen.Persistence.RelationPropertyAttribute("WarehouseSite_OfflineImport", QueryDirection.Reverse)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport> OfflineImports {
			get {
				FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport>>("OfflineImports", GetOfflineImportsImpl, out result)) {
					return result;
				}
				return GetOfflineImportsImpl();
			}
		}

		private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport> GetOfflineImportsImpl() {
			return this.GetManagedChildren<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.OfflineImport>(EntityRelations.WarehouseSite_OfflineImport);
		}

		/// <summary>Gets or sets the parent Authorisation through the Authorisation_WarehouseSite relationship.</summary>
		[global::FensaFen.Persistence.RelationPropertyAttribute("Authorisation_WarehouseSite", QueryDirection.Forward)]
		public virtual CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation Authorisation {
			get {
				CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation result;
				if (this.GetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation>("Authorisation", GetAuthorisationImpl, out result)) {
					return result;
				}
				return GetAuthorisationImpl();
			}
			set {
				if (!this.SetInterceptor<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation>("Authorisation", value, SetAuthorisationImpl)) {
					SetAuthorisationImpl(value);
				}
			}
		}

		private CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation GetAuthorisationImpl() {
			return this.GetParent<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation>(EntityRelations.Authorisation_WarehouseSite, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetAuthorisationImpl(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Authorisation value) {
			if (value == null) {
				this.SetNull(AuthorisationIDColumn);
			} else {
				this.SetColumnValue(AuthorisationIDColumn, value, value.AuthorisationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Authorisation"));
		}

		/// <summary>Represents the strongly named DataColumn SiteID defined in the underlying DataTable. The column is mandatory.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn SiteIDColumn {
			get {
				return TypedTable.SiteIDColumn;
			}
		}

		/// <summary>Gets the value of the SiteID property.</summary>
		/// <value>Type: System.Guid</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
		public virtual System.Guid SiteID {
			get {
				System.Guid result;
				if (this.GetInterceptor<System.Guid>("SiteID", GetSiteIDImpl, out result)) {
					return result;
				}
				return GetSiteIDImpl();
			}
		}

		private System.Guid GetSiteIDImpl() {
			return (System.Guid) this.GetColumnValue(SiteIDColumn, typeof(System.Guid), false);
		}

		/// <summary>Represents the strongly named DataColumn AuthorisationID defined in the underlying DataTable. The column is mandatory.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn AuthorisationIDColumn {
			get {
				return TypedTable.AuthorisationIDColumn;
			}
		}

		/// <summary>Gets or sets the value of the AuthorisationID property.</summary>
		/// <value>Type: System.Guid</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
		public virtual System.Guid AuthorisationID {
			get {
				System.Guid result;
				if (this.GetInterceptor<System.Guid>("AuthorisationID", GetAuthorisationIDImpl, out result)) {
					return result;
				}
				return GetAuthorisationIDImpl();
			}
			set {
				if (!this.SetInterceptor<System.Guid>("AuthorisationID", value, SetAuthorisationIDImpl)) {
					SetAuthorisationIDImpl(value);
				}
			}
		}

		private System.Guid GetAuthorisationIDImpl() {
			return (System.Guid) this.GetColumnValue(AuthorisationIDColumn, typeof(System.Guid), false);
		}

		private void SetAuthorisationIDImpl(System.Guid value) {
			this.SetColumnValue(AuthorisationIDColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn ShortCode defined in the underlying DataTable. The column is mandatory. Its maximum length is 20.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn ShortCodeColumn {
			get {
				return TypedTable.ShortCodeColumn;
			}
		}

		/// <summary>Gets or sets the value of the ShortCode property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(20)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string ShortCode {
			get {
				string result;
				if (this.GetInterceptor<string>("ShortCode", GetShortCodeImpl, out result)) {
					return result;
				}
				return GetShortCodeImpl();
			}
			set {
				if (!this.SetInterceptor<string>("ShortCode", value, SetShortCodeImpl)) {
					SetShortCodeImpl(value);
				}
			}
		}

		private string GetShortCodeImpl() {
			return (string) this.GetColumnValue(ShortCodeColumn, typeof(string), false);
		}

		private void SetShortCodeImpl(string value) {
			this.SetColumnValue(ShortCodeColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn Name defined in the underlying DataTable. The column is mandatory. Its maximum length is 50.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn NameColumn {
			get {
				return TypedTable.NameColumn;
			}
		}

		/// <summary>Gets or sets the value of the Name property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string Name {
			get {
				string result;
				if (this.GetInterceptor<string>("Name", GetNameImpl, out result)) {
					return result;
				}
				return GetNameImpl();
			}
			set {
				if (!this.SetInterceptor<string>("Name", value, SetNameImpl)) {
					SetNameImpl(value);
				}
			}
		}

		private string GetNameImpl() {
			return (string) this.GetColumnValue(NameColumn, typeof(string), false);
		}

		private void SetNameImpl(string value) {
			this.SetColumnValue(NameColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn Address1 defined in the underlying DataTable. The column is allowed to have nulls. Its maximum length is 50.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn Address1Column {
			get {
				return TypedTable.Address1Column;
			}
		}

		/// <summary>Gets or sets the value of the Address1 property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string Address1 {
			get {
				string result;
				if (this.GetInterceptor<string>("Address1", GetAddress1Impl, out result)) {
					return result;
				}
				return GetAddress1Impl();
			}
			set {
				if (!this.SetInterceptor<string>("Address1", value, SetAddress1Impl)) {
					SetAddress1Impl(value);
				}
			}
		}

		private string GetAddress1Impl() {
			return (string) this.GetColumnValue(Address1Column, typeof(string), true);
		}

		private void SetAddress1Impl(string value) {
			this.SetColumnValue(Address1Column, value);
		}

		/// <summary>Represents the strongly named DataColumn Address2 defined in the underlying DataTable. The column is allowed to have nulls. Its maximum length is 50.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn Address2Column {
			get {
				return TypedTable.Address2Column;
			}
		}

		/// <summary>Gets or sets the value of the Address2 property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string Address2 {
			get {
				string result;
				if (this.GetInterceptor<string>("Address2", GetAddress2Impl, out result)) {
					return result;
				}
				return GetAddress2Impl();
			}
			set {
				if (!this.SetInterceptor<string>("Address2", value, SetAddress2Impl)) {
					SetAddress2Impl(value);
				}
			}
		}

		private string GetAddress2Impl() {
			return (string) this.GetColumnValue(Address2Column, typeof(string), true);
		}

		private void SetAddress2Impl(string value) {
			this.SetColumnValue(Address2Column, value);
		}

		/// <summary>Represents the strongly named DataColumn Address3 defined in the underlying DataTable. The column is allowed to have nulls. Its maximum length is 50.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn Address3Column {
			get {
				return TypedTable.Address3Column;
			}
		}

		/// <summary>Gets or sets the value of the Address3 property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string Address3 {
			get {
				string result;
				if (this.GetInterceptor<string>("Address3", GetAddress3Impl, out result)) {
					return result;
				}
				return GetAddress3Impl();
			}
			set {
				if (!this.SetInterceptor<string>("Address3", value, SetAddress3Impl)) {
					SetAddress3Impl(value);
				}
			}
		}

		private string GetAddress3Impl() {
			return (string) this.GetColumnValue(Address3Column, typeof(string), true);
		}

		private void SetAddress3Impl(string value) {
			this.SetColumnValue(Address3Column, value);
		}

		/// <summary>Represents the strongly named DataColumn Address4 defined in the underlying DataTable. The column is allowed to have nulls. Its maximum length is 50.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn Address4Column {
			get {
				return TypedTable.Address4Column;
			}
		}

		/// <summary>Gets or sets the value of the Address4 property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(50)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string Address4 {
			get {
				string result;
				if (this.GetInterceptor<string>("Address4", GetAddress4Impl, out result)) {
					return result;
				}
				return GetAddress4Impl();
			}
			set {
				if (!this.SetInterceptor<string>("Address4", value, SetAddress4Impl)) {
					SetAddress4Impl(value);
				}
			}
		}

		private string GetAddress4Impl() {
			return (string) this.GetColumnValue(Address4Column, typeof(string), true);
		}

		private void SetAddress4Impl(string value) {
			this.SetColumnValue(Address4Column, value);
		}

		/// <summary>Represents the strongly named DataColumn PostCode defined in the underlying DataTable. The column is allowed to have nulls. Its maximum length is 9.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn PostCodeColumn {
			get {
				return TypedTable.PostCodeColumn;
			}
		}

		/// <summary>Gets or sets the value of the PostCode property.</summary>
		/// <value>Type: System.String</value>
		[global::FensaFen.Util.MaxTextLengthAttribute(9)]
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(string))]
		public virtual string PostCode {
			get {
				string result;
				if (this.GetInterceptor<string>("PostCode", GetPostCodeImpl, out result)) {
					return result;
				}
				return GetPostCodeImpl();
			}
			set {
				if (!this.SetInterceptor<string>("PostCode", value, SetPostCodeImpl)) {
					SetPostCodeImpl(value);
				}
			}
		}

		private string GetPostCodeImpl() {
			return (string) this.GetColumnValue(PostCodeColumn, typeof(string), true);
		}

		private void SetPostCodeImpl(string value) {
			this.SetColumnValue(PostCodeColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn AllowCommonStorage defined in the underlying DataTable. The column is mandatory.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn AllowCommonStorageColumn {
			get {
				return TypedTable.AllowCommonStorageColumn;
			}
		}

		/// <summary>Gets or sets the value of the AllowCommonStorage property.</summary>
		/// <value>Type: System.Boolean</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(bool))]
		public virtual bool AllowCommonStorage {
			get {
				bool result;
				if (this.GetInterceptor<bool>("AllowCommonStorage", GetAllowCommonStorageImpl, out result)) {
					return result;
				}
				return GetAllowCommonStorageImpl();
			}
			set {
				if (!this.SetInterceptor<bool>("AllowCommonStorage", value, SetAllowCommonStorageImpl)) {
					SetAllowCommonStorageImpl(value);
				}
			}
		}

		private bool GetAllowCommonStorageImpl() {
			return (bool) this.GetColumnValue(AllowCommonStorageColumn, typeof(bool), false);
		}

		private void SetAllowCommonStorageImpl(bool value) {
			this.SetColumnValue(AllowCommonStorageColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn ActiveFromDate defined in the underlying DataTable. The column is mandatory.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn ActiveFromDateColumn {
			get {
				return TypedTable.ActiveFromDateColumn;
			}
		}

		/// <summary>Gets or sets the value of the ActiveFromDate property.</summary>
		/// <value>Type: System.DateTime</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
		public virtual System.DateTime ActiveFromDate {
			get {
				System.DateTime result;
				if (this.GetInterceptor<System.DateTime>("ActiveFromDate", GetActiveFromDateImpl, out result)) {
					return result;
				}
				return GetActiveFromDateImpl();
			}
			set {
				if (!this.SetInterceptor<System.DateTime>("ActiveFromDate", value, SetActiveFromDateImpl)) {
					SetActiveFromDateImpl(value);
				}
			}
		}

		private System.DateTime GetActiveFromDateImpl() {
			return (System.DateTime) this.GetColumnValue(ActiveFromDateColumn, typeof(System.DateTime), false);
		}

		private void SetActiveFromDateImpl(System.DateTime value) {
			this.SetColumnValue(ActiveFromDateColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn ActiveToDate defined in the underlying DataTable. The column is allowed to have nulls.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn ActiveToDateColumn {
			get {
				return TypedTable.ActiveToDateColumn;
			}
		}

		/// <summary>Gets or sets the value of the ActiveToDate property.</summary>
		/// <value>Type: System.DateTime</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ActiveToDate {
			get {
				System.Nullable<System.DateTime> result;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ActiveToDate", GetActiveToDateImpl, out result)) {
					return result;
				}
				return GetActiveToDateImpl();
			}
			set {
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ActiveToDate", value, SetActiveToDateImpl)) {
					SetActiveToDateImpl(value);
				}
			}
		}

		private System.Nullable<System.DateTime> GetActiveToDateImpl() {
			return (System.Nullable<System.DateTime>) this.GetColumnValue(ActiveToDateColumn, typeof(System.DateTime), true);
		}

		private void SetActiveToDateImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(ActiveToDateColumn, value);
		}

		/// <summary>Represents the strongly named DataColumn RowVersion defined in the underlying DataTable. The column is mandatory.</summary>
		/// <returns>The strongly named DataColumn.</returns>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual System.Data.DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>Gets or sets the value of the RowVersion property.</summary>
		/// <value>Type: System.Int32</value>
		[global::FensaFen.Util.DBDataTypeAttribute(typeof(int))]
		public virtual int RowVersion {
			get {
				int result;
				if (this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result)) {
					return result;
				}
				return GetRowVersionImpl();
			}
			set {
				if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl() {
			return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(RowVersionColumn, value);
		}

		#region Static Properties
		public static readonly FensaFen.Persistence.EntityColumn SiteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "SiteID", typeof(System.Guid), false, true, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn AuthorisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "AuthorisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "ShortCode", typeof(string), false, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "Name", typeof(string), false, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn Address1EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "Address1", typeof(string), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn Address2EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "Address2", typeof(string), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn Address3EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "Address3", typeof(string), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn Address4EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "Address4", typeof(string), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "PostCode", typeof(string), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn AllowCommonStorageEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "AllowCommonStorage", typeof(bool), false, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn ActiveFromDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "ActiveFromDate", typeof(System.DateTime), false, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn ActiveToDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "ActiveToDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.Sql);
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(WarehouseSite), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.Sql);
		#endregion

	}
}
