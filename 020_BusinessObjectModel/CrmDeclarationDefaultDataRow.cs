#region

using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // EntityRelations: these nine relations are declared in EntityRelations.cs (the copy that builds);
  // the struct that stood here came from another generator version (EntityDomainModel, EntityKeyMember).

  /// <summary>
  /// Represents a strongly typed CrmDeclarationDefault data row.
  /// </summary>
  [Serializable]
  public abstract class CrmDeclarationDefaultDataRow: CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Initializes a new instance of CrmDeclarationDefaultDataRow with the given <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">The row builder object to be used to initialize this DataRow.</param>
    protected CrmDeclarationDefaultDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Gets the table to which the data row belongs.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public CrmDeclarationDefaultDataTable TypedTable {
      get { return (CrmDeclarationDefaultDataTable)Table; }
    }
           
    /// <summary>
    /// Gets the <see cref="System.Type">type</see> of the DataTable this DataRow belongs to.
    /// </summary>
    /// <returns>
    /// A <see cref="System.Type">Type</see> containing the definition of type of the parent DataTable.
    /// </returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(CrmDeclarationDefaultDataTable);
    }
    /// <summary>
    /// Gets a SQL where clause consisting of key-value pair(s) identifying this entity.
    /// </summary>
    /// <value>The SQL where clause.</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return "CrmDeclarationDefaultID = " + KeyOrDefault; }
    }

    /// <summary>
    /// Gets the key of this entity as a SQL literal (NULL while it has none).
    /// </summary>
    protected string KeyOrDefault {
      get {
        var key = this["CrmDeclarationDefaultID"];
        return key == DBNull.Value ? "NULL" : "'" + key + "'";
      }
    }

    /// <summary>
    /// Gets a value indicating whether the select statement for this class should use the SQL DISTINCT modifier.
    /// </summary>
    /// <value><c>true</c> if [force generation distinct]; otherwise, <c>false</c>.</value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    /// <summary>
    /// Gets or sets the related Account, via a relation on AccountID.
    /// </summary>
    [RelationProperty("Account_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get {
        Account result;
        return this.GetInterceptor("Account", GetAccountImpl, out result) ? result : GetAccountImpl();
      }
      set { if (!this.SetInterceptor("Account", value, SetAccountImpl)) SetAccountImpl(value); }
    }
        
    private Account GetAccountImpl() {
        return GetParent<Account>(EntityRelations.Account_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAccountImpl(Account value) {
      if (value == null) {
        SetNull(AccountIDColumn);
      }
      else {
        SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Account"));
    }
    /// <summary>
    /// Gets or sets the related Country, via a relation on DefaultCountryID.
    /// </summary>
    [RelationProperty("Country_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get {
        Country result;
        return this.GetInterceptor("Country", GetCountryImpl, out result) ? result : GetCountryImpl();
      }
      set { if (!this.SetInterceptor("Country", value, SetCountryImpl)) SetCountryImpl(value); }
    }
        
    private Country GetCountryImpl() {
        return GetParent<Country>(EntityRelations.Country_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCountryImpl(Country value) {
      if (value == null) {
        SetNull(DefaultCountryIDColumn);
      }
      else {
        SetColumnValue(DefaultCountryIDColumn, value, value.CountryIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Country"));
    }
    /// <summary>
    /// Gets or sets the related DanPrefix, via a relation on DefermentPrefixID.
    /// </summary>
    [RelationProperty("DanPrefix_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual DanPrefix DanPrefix {
      get {
        DanPrefix result;
        return this.GetInterceptor("DanPrefix", GetDanPrefixImpl, out result) ? result : GetDanPrefixImpl();
      }
      set { if (!this.SetInterceptor("DanPrefix", value, SetDanPrefixImpl)) SetDanPrefixImpl(value); }
    }
        
    private DanPrefix GetDanPrefixImpl() {
        return GetParent<DanPrefix>(EntityRelations.DanPrefix_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDanPrefixImpl(DanPrefix value) {
      if (value == null) {
        SetNull(DefermentPrefixIDColumn);
      }
      else {
        SetColumnValue(DefermentPrefixIDColumn, value, value.DanPrefixIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DanPrefix"));
    }
    /// <summary>
    /// Gets or sets the related Representation, via a relation on RepresentationID.
    /// </summary>
    [RelationProperty("Representation_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual Representation Representation {
      get {
        Representation result;
        return this.GetInterceptor("Representation", GetRepresentationImpl, out result) ? result : GetRepresentationImpl();
      }
      set { if (!this.SetInterceptor("Representation", value, SetRepresentationImpl)) SetRepresentationImpl(value); }
    }
        
    private Representation GetRepresentationImpl() {
        return GetParent<Representation>(EntityRelations.Representation_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetRepresentationImpl(Representation value) {
      if (value == null) {
        SetNull(RepresentationIDColumn);
      }
      else {
        SetColumnValue(RepresentationIDColumn, value, value.RepresentationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Representation"));
    }
    /// <summary>
    /// Gets or sets the related Account, via a relation on DefaultRemovalCustomerID.
    /// </summary>
    [RelationProperty("Account_CrmDeclarationDefault_1", QueryDirection.ParentQuery)]
    public virtual Account DefaultRemovalAccount {
      get {
        Account result;
        return this.GetInterceptor("DefaultRemovalAccount", GetDefaultRemovalAccountImpl, out result) ? result : GetDefaultRemovalAccountImpl();
      }
      set { if (!this.SetInterceptor("DefaultRemovalAccount", value, SetDefaultRemovalAccountImpl)) SetDefaultRemovalAccountImpl(value); }
    }
        
    private Account GetDefaultRemovalAccountImpl() {
        return GetParent<Account>(EntityRelations.Account_CrmDeclarationDefault_1, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDefaultRemovalAccountImpl(Account value) {
      if (value == null) {
        SetNull(DefaultRemovalCustomerIDColumn);
      }
      else {
        SetColumnValue(DefaultRemovalCustomerIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DefaultRemovalAccount"));
    }
    /// <summary>
    /// Gets or sets the related Badge, via a relation on DefaultIsdBadgeID.
    /// </summary>
    [RelationProperty("Badge_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      get {
        Badge result;
        return this.GetInterceptor("Badge", GetBadgeImpl, out result) ? result : GetBadgeImpl();
      }
      set { if (!this.SetInterceptor("Badge", value, SetBadgeImpl)) SetBadgeImpl(value); }
    }
        
    private Badge GetBadgeImpl() {
        return GetParent<Badge>(EntityRelations.Badge_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetBadgeImpl(Badge value) {
      if (value == null) {
        SetNull(DefaultIsdBadgeIDColumn);
      }
      else {
        SetColumnValue(DefaultIsdBadgeIDColumn, value, value.BadgeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
    }
    /// <summary>
    /// Gets or sets the related SubDivision, via a relation on DefaultInventoryLinkedOceanSubDivisionID.
    /// </summary>
    [RelationProperty("SubDivision_CrmDeclarationDefault", QueryDirection.ParentQuery)]
    public virtual SubDivision DefaultInventoryLinkedOceanSubDivision {
      get {
        SubDivision result;
        return this.GetInterceptor("DefaultInventoryLinkedOceanSubDivision", GetDefaultInventoryLinkedOceanSubDivisionImpl, out result) ? result : GetDefaultInventoryLinkedOceanSubDivisionImpl();
      }
      set { if (!this.SetInterceptor("DefaultInventoryLinkedOceanSubDivision", value, SetDefaultInventoryLinkedOceanSubDivisionImpl)) SetDefaultInventoryLinkedOceanSubDivisionImpl(value); }
    }
        
    private SubDivision GetDefaultInventoryLinkedOceanSubDivisionImpl() {
        return GetParent<SubDivision>(EntityRelations.SubDivision_CrmDeclarationDefault, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDefaultInventoryLinkedOceanSubDivisionImpl(SubDivision value) {
      if (value == null) {
        SetNull(DefaultInventoryLinkedOceanSubDivisionIDColumn);
      }
      else {
        SetColumnValue(DefaultInventoryLinkedOceanSubDivisionIDColumn, value, value.SubDivisionIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DefaultInventoryLinkedOceanSubDivision"));
    }
    /// <summary>
    /// Gets or sets the related SubDivision, via a relation on DefaultNonInventoryLinkedSubDivisionID.
    /// </summary>
    [RelationProperty("SubDivision_CrmDeclarationDefault_1", QueryDirection.ParentQuery)]
    public virtual SubDivision DefaultNonInventoryLinkedSubDivision {
      get {
        SubDivision result;
        return this.GetInterceptor("DefaultNonInventoryLinkedSubDivision", GetDefaultNonInventoryLinkedSubDivisionImpl, out result) ? result : GetDefaultNonInventoryLinkedSubDivisionImpl();
      }
      set { if (!this.SetInterceptor("DefaultNonInventoryLinkedSubDivision", value, SetDefaultNonInventoryLinkedSubDivisionImpl)) SetDefaultNonInventoryLinkedSubDivisionImpl(value); }
    }
        
    private SubDivision GetDefaultNonInventoryLinkedSubDivisionImpl() {
        return GetParent<SubDivision>(EntityRelations.SubDivision_CrmDeclarationDefault_1, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDefaultNonInventoryLinkedSubDivisionImpl(SubDivision value) {
      if (value == null) {
        SetNull(DefaultNonInventoryLinkedSubDivisionIDColumn);
      }
      else {
        SetColumnValue(DefaultNonInventoryLinkedSubDivisionIDColumn, value, value.SubDivisionIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DefaultNonInventoryLinkedSubDivision"));
    }
    /// <summary>
    /// Gets a read-only list of related CrmDeclarationDefaultBranchReference entities as specified by the
    /// CrmDeclarationDefault_CrmDeclarationDefaultBranchReference relation.
    /// </summary>
    [RelationProperty("CrmDeclarationDefault_CrmDeclarationDefaultBranchReference", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CrmDeclarationDefaultBranchReference> CrmDeclarationDefaultBranchReferences {
      get {
        ReadOnlyEntityList<CrmDeclarationDefaultBranchReference> result;
        return this.GetInterceptor("CrmDeclarationDefaultBranchReferences", GetCrmDeclarationDefaultBranchReferencesImpl, out result) ? result : GetCrmDeclarationDefaultBranchReferencesImpl();
      }
    }
        
    private ReadOnlyEntityList<CrmDeclarationDefaultBranchReference> GetCrmDeclarationDefaultBranchReferencesImpl() {
        return GetManagedChildren<CrmDeclarationDefaultBranchReference>(EntityRelations.CrmDeclarationDefault_CrmDeclarationDefaultBranchReference);
    }
        //============================================================
        //CrmDeclarationDefaultIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="CrmDeclarationDefaultIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CrmDeclarationDefaultIDColumn {
          get { return TypedTable.CrmDeclarationDefaultIDColumn; }
        }

        /// <summary>
        /// Gets the value in the <see cref="CrmDeclarationDefaultIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid CrmDeclarationDefaultID {
          get {
            Guid result;
            return this.GetInterceptor("CrmDeclarationDefaultID", GetCrmDeclarationDefaultIDImpl, out result) ? result : GetCrmDeclarationDefaultIDImpl();
          }
        }

        private Guid GetCrmDeclarationDefaultIDImpl() {
          return (Guid)GetColumnValue(CrmDeclarationDefaultIDColumn, typeof(Guid), false);
        }

        //============================================================
        //AccountIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="AccountIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn {
          get { return TypedTable.AccountIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="AccountIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid AccountID {
          get {
            Guid result;
            return this.GetInterceptor("AccountID", GetAccountIDImpl, out result) ? result : GetAccountIDImpl();
          }
          set {
            if (!this.SetInterceptor("AccountID", value, SetAccountIDImpl)) SetAccountIDImpl(value);
          }
        }
    
        private Guid GetAccountIDImpl() {
            return (Guid)GetColumnValue(AccountIDColumn, typeof(Guid), false);
        }

        private void SetAccountIDImpl(Guid value) {
          SetColumnValue(AccountIDColumn, value);
        }

        //============================================================
        //DefaultCountryIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultCountryIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultCountryIDColumn {
          get { return TypedTable.DefaultCountryIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultCountryIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefaultCountryID {
          get {
            Guid? result;
            return this.GetInterceptor("DefaultCountryID", GetDefaultCountryIDImpl, out result) ? result : GetDefaultCountryIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultCountryID", value, SetDefaultCountryIDImpl)) SetDefaultCountryIDImpl(value);
          }
        }
    
        private Guid? GetDefaultCountryIDImpl() {
            return (Guid?)GetColumnValue(DefaultCountryIDColumn, typeof(Guid), true);
        }

        private void SetDefaultCountryIDImpl(Guid? value) {
          SetColumnValue(DefaultCountryIDColumn, value);
        }

        //============================================================
        //RepresentationIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="RepresentationIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RepresentationIDColumn {
          get { return TypedTable.RepresentationIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="RepresentationIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? RepresentationID {
          get {
            Guid? result;
            return this.GetInterceptor("RepresentationID", GetRepresentationIDImpl, out result) ? result : GetRepresentationIDImpl();
          }
          set {
            if (!this.SetInterceptor("RepresentationID", value, SetRepresentationIDImpl)) SetRepresentationIDImpl(value);
          }
        }
    
        private Guid? GetRepresentationIDImpl() {
            return (Guid?)GetColumnValue(RepresentationIDColumn, typeof(Guid), true);
        }

        private void SetRepresentationIDImpl(Guid? value) {
          SetColumnValue(RepresentationIDColumn, value);
        }

        //============================================================
        //DefermentPrefixIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefermentPrefixIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefermentPrefixIDColumn {
          get { return TypedTable.DefermentPrefixIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefermentPrefixIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefermentPrefixID {
          get {
            Guid? result;
            return this.GetInterceptor("DefermentPrefixID", GetDefermentPrefixIDImpl, out result) ? result : GetDefermentPrefixIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefermentPrefixID", value, SetDefermentPrefixIDImpl)) SetDefermentPrefixIDImpl(value);
          }
        }
    
        private Guid? GetDefermentPrefixIDImpl() {
            return (Guid?)GetColumnValue(DefermentPrefixIDColumn, typeof(Guid), true);
        }

        private void SetDefermentPrefixIDImpl(Guid? value) {
          SetColumnValue(DefermentPrefixIDColumn, value);
        }

        //============================================================
        //DefaultRemovalCustomerIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultRemovalCustomerIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultRemovalCustomerIDColumn {
          get { return TypedTable.DefaultRemovalCustomerIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultRemovalCustomerIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefaultRemovalCustomerID {
          get {
            Guid? result;
            return this.GetInterceptor("DefaultRemovalCustomerID", GetDefaultRemovalCustomerIDImpl, out result) ? result : GetDefaultRemovalCustomerIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultRemovalCustomerID", value, SetDefaultRemovalCustomerIDImpl)) SetDefaultRemovalCustomerIDImpl(value);
          }
        }
    
        private Guid? GetDefaultRemovalCustomerIDImpl() {
            return (Guid?)GetColumnValue(DefaultRemovalCustomerIDColumn, typeof(Guid), true);
        }

        private void SetDefaultRemovalCustomerIDImpl(Guid? value) {
          SetColumnValue(DefaultRemovalCustomerIDColumn, value);
        }

        //============================================================
        //DefaultIsdBadgeIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultIsdBadgeIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultIsdBadgeIDColumn {
          get { return TypedTable.DefaultIsdBadgeIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultIsdBadgeIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefaultIsdBadgeID {
          get {
            Guid? result;
            return this.GetInterceptor("DefaultIsdBadgeID", GetDefaultIsdBadgeIDImpl, out result) ? result : GetDefaultIsdBadgeIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultIsdBadgeID", value, SetDefaultIsdBadgeIDImpl)) SetDefaultIsdBadgeIDImpl(value);
          }
        }
    
        private Guid? GetDefaultIsdBadgeIDImpl() {
            return (Guid?)GetColumnValue(DefaultIsdBadgeIDColumn, typeof(Guid), true);
        }

        private void SetDefaultIsdBadgeIDImpl(Guid? value) {
          SetColumnValue(DefaultIsdBadgeIDColumn, value);
        }

        //============================================================
        //DefermentNumberColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefermentNumberColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefermentNumberColumn {
          get { return TypedTable.DefermentNumberColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefermentNumberColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(7)]
        public virtual string DefermentNumber {
          get {
            string result;
            return this.GetInterceptor("DefermentNumber", GetDefermentNumberImpl, out result) ? result : GetDefermentNumberImpl();
          }
          set {
            if (!this.SetInterceptor("DefermentNumber", value, SetDefermentNumberImpl)) SetDefermentNumberImpl(value);
          }
        }
    
        private string GetDefermentNumberImpl() {
            return (string)GetColumnValue(DefermentNumberColumn, typeof(String), true);
        }

        private void SetDefermentNumberImpl(string value) {
          SetColumnValue(DefermentNumberColumn, value);
        }

        //============================================================
        //AlwaysUseDefermentColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="AlwaysUseDefermentColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AlwaysUseDefermentColumn {
          get { return TypedTable.AlwaysUseDefermentColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="AlwaysUseDefermentColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool AlwaysUseDeferment {
          get {
            bool result;
            return this.GetInterceptor("AlwaysUseDeferment", GetAlwaysUseDefermentImpl, out result) ? result : GetAlwaysUseDefermentImpl();
          }
          set {
            if (!this.SetInterceptor("AlwaysUseDeferment", value, SetAlwaysUseDefermentImpl)) SetAlwaysUseDefermentImpl(value);
          }
        }
    
        private bool GetAlwaysUseDefermentImpl() {
            return (bool)GetColumnValue(AlwaysUseDefermentColumn, typeof(Boolean), false);
        }

        private void SetAlwaysUseDefermentImpl(bool value) {
          SetColumnValue(AlwaysUseDefermentColumn, value);
        }

        //============================================================
        //IsPrimaryDeclarantColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="IsPrimaryDeclarantColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn IsPrimaryDeclarantColumn {
          get { return TypedTable.IsPrimaryDeclarantColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="IsPrimaryDeclarantColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool IsPrimaryDeclarant {
          get {
            bool result;
            return this.GetInterceptor("IsPrimaryDeclarant", GetIsPrimaryDeclarantImpl, out result) ? result : GetIsPrimaryDeclarantImpl();
          }
          set {
            if (!this.SetInterceptor("IsPrimaryDeclarant", value, SetIsPrimaryDeclarantImpl)) SetIsPrimaryDeclarantImpl(value);
          }
        }
    
        private bool GetIsPrimaryDeclarantImpl() {
            return (bool)GetColumnValue(IsPrimaryDeclarantColumn, typeof(Boolean), false);
        }

        private void SetIsPrimaryDeclarantImpl(bool value) {
          SetColumnValue(IsPrimaryDeclarantColumn, value);
        }

        //============================================================
        //UseEoriOnImportDeclarationsColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="UseEoriOnImportDeclarationsColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn UseEoriOnImportDeclarationsColumn {
          get { return TypedTable.UseEoriOnImportDeclarationsColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="UseEoriOnImportDeclarationsColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool UseEoriOnImportDeclarations {
          get {
            bool result;
            return this.GetInterceptor("UseEoriOnImportDeclarations", GetUseEoriOnImportDeclarationsImpl, out result) ? result : GetUseEoriOnImportDeclarationsImpl();
          }
          set {
            if (!this.SetInterceptor("UseEoriOnImportDeclarations", value, SetUseEoriOnImportDeclarationsImpl)) SetUseEoriOnImportDeclarationsImpl(value);
          }
        }
    
        private bool GetUseEoriOnImportDeclarationsImpl() {
            return (bool)GetColumnValue(UseEoriOnImportDeclarationsColumn, typeof(Boolean), false);
        }

        private void SetUseEoriOnImportDeclarationsImpl(bool value) {
          SetColumnValue(UseEoriOnImportDeclarationsColumn, value);
        }

        //============================================================
        //UseEoriOnExportDeclarationsColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="UseEoriOnExportDeclarationsColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn UseEoriOnExportDeclarationsColumn {
          get { return TypedTable.UseEoriOnExportDeclarationsColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="UseEoriOnExportDeclarationsColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool UseEoriOnExportDeclarations {
          get {
            bool result;
            return this.GetInterceptor("UseEoriOnExportDeclarations", GetUseEoriOnExportDeclarationsImpl, out result) ? result : GetUseEoriOnExportDeclarationsImpl();
          }
          set {
            if (!this.SetInterceptor("UseEoriOnExportDeclarations", value, SetUseEoriOnExportDeclarationsImpl)) SetUseEoriOnExportDeclarationsImpl(value);
          }
        }
    
        private bool GetUseEoriOnExportDeclarationsImpl() {
            return (bool)GetColumnValue(UseEoriOnExportDeclarationsColumn, typeof(Boolean), false);
        }

        private void SetUseEoriOnExportDeclarationsImpl(bool value) {
          SetColumnValue(UseEoriOnExportDeclarationsColumn, value);
        }

        //============================================================
        //CfspAuthorisedColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="CfspAuthorisedColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CfspAuthorisedColumn {
          get { return TypedTable.CfspAuthorisedColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="CfspAuthorisedColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool CfspAuthorised {
          get {
            bool result;
            return this.GetInterceptor("CfspAuthorised", GetCfspAuthorisedImpl, out result) ? result : GetCfspAuthorisedImpl();
          }
          set {
            if (!this.SetInterceptor("CfspAuthorised", value, SetCfspAuthorisedImpl)) SetCfspAuthorisedImpl(value);
          }
        }
    
        private bool GetCfspAuthorisedImpl() {
            return (bool)GetColumnValue(CfspAuthorisedColumn, typeof(Boolean), false);
        }

        private void SetCfspAuthorisedImpl(bool value) {
          SetColumnValue(CfspAuthorisedColumn, value);
        }

        //============================================================
        //RequiresSupplementaryDeclarationsColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="RequiresSupplementaryDeclarationsColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RequiresSupplementaryDeclarationsColumn {
          get { return TypedTable.RequiresSupplementaryDeclarationsColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="RequiresSupplementaryDeclarationsColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool? RequiresSupplementaryDeclarations {
          get {
            bool? result;
            return this.GetInterceptor("RequiresSupplementaryDeclarations", GetRequiresSupplementaryDeclarationsImpl, out result) ? result : GetRequiresSupplementaryDeclarationsImpl();
          }
          set {
            if (!this.SetInterceptor("RequiresSupplementaryDeclarations", value, SetRequiresSupplementaryDeclarationsImpl)) SetRequiresSupplementaryDeclarationsImpl(value);
          }
        }
    
        private bool? GetRequiresSupplementaryDeclarationsImpl() {
            return (bool?)GetColumnValue(RequiresSupplementaryDeclarationsColumn, typeof(Boolean), true);
        }

        private void SetRequiresSupplementaryDeclarationsImpl(bool? value) {
          SetColumnValue(RequiresSupplementaryDeclarationsColumn, value);
        }

        //============================================================
        //RequiresFsdColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="RequiresFsdColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RequiresFsdColumn {
          get { return TypedTable.RequiresFsdColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="RequiresFsdColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool? RequiresFsd {
          get {
            bool? result;
            return this.GetInterceptor("RequiresFsd", GetRequiresFsdImpl, out result) ? result : GetRequiresFsdImpl();
          }
          set {
            if (!this.SetInterceptor("RequiresFsd", value, SetRequiresFsdImpl)) SetRequiresFsdImpl(value);
          }
        }
    
        private bool? GetRequiresFsdImpl() {
            return (bool?)GetColumnValue(RequiresFsdColumn, typeof(Boolean), true);
        }

        private void SetRequiresFsdImpl(bool? value) {
          SetColumnValue(RequiresFsdColumn, value);
        }

        //============================================================
        //DefaultSfdCpcCodeColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultSfdCpcCodeColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultSfdCpcCodeColumn {
          get { return TypedTable.DefaultSfdCpcCodeColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultSfdCpcCodeColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(7)]
        public virtual string DefaultSfdCpcCode {
          get {
            string result;
            return this.GetInterceptor("DefaultSfdCpcCode", GetDefaultSfdCpcCodeImpl, out result) ? result : GetDefaultSfdCpcCodeImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultSfdCpcCode", value, SetDefaultSfdCpcCodeImpl)) SetDefaultSfdCpcCodeImpl(value);
          }
        }
    
        private string GetDefaultSfdCpcCodeImpl() {
            return (string)GetColumnValue(DefaultSfdCpcCodeColumn, typeof(String), true);
        }

        private void SetDefaultSfdCpcCodeImpl(string value) {
          SetColumnValue(DefaultSfdCpcCodeColumn, value);
        }

        //============================================================
        //DefaultIsdCpcCodeColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultIsdCpcCodeColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultIsdCpcCodeColumn {
          get { return TypedTable.DefaultIsdCpcCodeColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultIsdCpcCodeColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(7)]
        public virtual string DefaultIsdCpcCode {
          get {
            string result;
            return this.GetInterceptor("DefaultIsdCpcCode", GetDefaultIsdCpcCodeImpl, out result) ? result : GetDefaultIsdCpcCodeImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultIsdCpcCode", value, SetDefaultIsdCpcCodeImpl)) SetDefaultIsdCpcCodeImpl(value);
          }
        }
    
        private string GetDefaultIsdCpcCodeImpl() {
            return (string)GetColumnValue(DefaultIsdCpcCodeColumn, typeof(String), true);
        }

        private void SetDefaultIsdCpcCodeImpl(string value) {
          SetColumnValue(DefaultIsdCpcCodeColumn, value);
        }

        //============================================================
        //DefaultIswCpcCodeColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultIswCpcCodeColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultIswCpcCodeColumn {
          get { return TypedTable.DefaultIswCpcCodeColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultIswCpcCodeColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(7)]
        public virtual string DefaultIswCpcCode {
          get {
            string result;
            return this.GetInterceptor("DefaultIswCpcCode", GetDefaultIswCpcCodeImpl, out result) ? result : GetDefaultIswCpcCodeImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultIswCpcCode", value, SetDefaultIswCpcCodeImpl)) SetDefaultIswCpcCodeImpl(value);
          }
        }
    
        private string GetDefaultIswCpcCodeImpl() {
            return (string)GetColumnValue(DefaultIswCpcCodeColumn, typeof(String), true);
        }

        private void SetDefaultIswCpcCodeImpl(string value) {
          SetColumnValue(DefaultIswCpcCodeColumn, value);
        }

        //============================================================
        //DefaultWarehouseIdentityColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultWarehouseIdentityColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultWarehouseIdentityColumn {
          get { return TypedTable.DefaultWarehouseIdentityColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultWarehouseIdentityColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(50)]
        public virtual string DefaultWarehouseIdentity {
          get {
            string result;
            return this.GetInterceptor("DefaultWarehouseIdentity", GetDefaultWarehouseIdentityImpl, out result) ? result : GetDefaultWarehouseIdentityImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultWarehouseIdentity", value, SetDefaultWarehouseIdentityImpl)) SetDefaultWarehouseIdentityImpl(value);
          }
        }
    
        private string GetDefaultWarehouseIdentityImpl() {
            return (string)GetColumnValue(DefaultWarehouseIdentityColumn, typeof(String), true);
        }

        private void SetDefaultWarehouseIdentityImpl(string value) {
          SetColumnValue(DefaultWarehouseIdentityColumn, value);
        }

        //============================================================
        //DefaultWarehouseSiteColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultWarehouseSiteColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultWarehouseSiteColumn {
          get { return TypedTable.DefaultWarehouseSiteColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultWarehouseSiteColumn"/> column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(20)]
        public virtual string DefaultWarehouseSite {
          get {
            string result;
            return this.GetInterceptor("DefaultWarehouseSite", GetDefaultWarehouseSiteImpl, out result) ? result : GetDefaultWarehouseSiteImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultWarehouseSite", value, SetDefaultWarehouseSiteImpl)) SetDefaultWarehouseSiteImpl(value);
          }
        }
    
        private string GetDefaultWarehouseSiteImpl() {
            return (string)GetColumnValue(DefaultWarehouseSiteColumn, typeof(String), true);
        }

        private void SetDefaultWarehouseSiteImpl(string value) {
          SetColumnValue(DefaultWarehouseSiteColumn, value);
        }

        //============================================================
        //InsurancePercentageColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="InsurancePercentageColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn InsurancePercentageColumn {
          get { return TypedTable.InsurancePercentageColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="InsurancePercentageColumn"/> column.
        /// </summary>
        [DBDataType(typeof(decimal))]
        public virtual decimal? InsurancePercentage {
          get {
            decimal? result;
            return this.GetInterceptor("InsurancePercentage", GetInsurancePercentageImpl, out result) ? result : GetInsurancePercentageImpl();
          }
          set {
            if (!this.SetInterceptor("InsurancePercentage", value, SetInsurancePercentageImpl)) SetInsurancePercentageImpl(value);
          }
        }
    
        private decimal? GetInsurancePercentageImpl() {
            return (decimal?)GetColumnValue(InsurancePercentageColumn, typeof(decimal), true);
        }

        private void SetInsurancePercentageImpl(decimal? value) {
          SetColumnValue(InsurancePercentageColumn, value);
        }

        //============================================================
        //AutoAddInsurancePercentageColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="AutoAddInsurancePercentageColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AutoAddInsurancePercentageColumn {
          get { return TypedTable.AutoAddInsurancePercentageColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="AutoAddInsurancePercentageColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool? AutoAddInsurancePercentage {
          get {
            bool? result;
            return this.GetInterceptor("AutoAddInsurancePercentage", GetAutoAddInsurancePercentageImpl, out result) ? result : GetAutoAddInsurancePercentageImpl();
          }
          set {
            if (!this.SetInterceptor("AutoAddInsurancePercentage", value, SetAutoAddInsurancePercentageImpl)) SetAutoAddInsurancePercentageImpl(value);
          }
        }
    
        private bool? GetAutoAddInsurancePercentageImpl() {
            return (bool?)GetColumnValue(AutoAddInsurancePercentageColumn, typeof(Boolean), true);
        }

        private void SetAutoAddInsurancePercentageImpl(bool? value) {
          SetColumnValue(AutoAddInsurancePercentageColumn, value);
        }

        //============================================================
        //RowVersionColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="RowVersionColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
          get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="RowVersionColumn"/> column.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
          get {
            int result;
            return this.GetInterceptor("RowVersion", GetRowVersionImpl, out result) ? result : GetRowVersionImpl();
          }
          set {
            if (!this.SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
          }
        }
    
        private int GetRowVersionImpl() {
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value) {
          SetColumnValue(RowVersionColumn, value);
        }

        //============================================================
        //DefaultInventoryLinkedOceanSubDivisionIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultInventoryLinkedOceanSubDivisionIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultInventoryLinkedOceanSubDivisionIDColumn {
          get { return TypedTable.DefaultInventoryLinkedOceanSubDivisionIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultInventoryLinkedOceanSubDivisionIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefaultInventoryLinkedOceanSubDivisionID {
          get {
            Guid? result;
            return this.GetInterceptor("DefaultInventoryLinkedOceanSubDivisionID", GetDefaultInventoryLinkedOceanSubDivisionIDImpl, out result) ? result : GetDefaultInventoryLinkedOceanSubDivisionIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultInventoryLinkedOceanSubDivisionID", value, SetDefaultInventoryLinkedOceanSubDivisionIDImpl)) SetDefaultInventoryLinkedOceanSubDivisionIDImpl(value);
          }
        }
    
        private Guid? GetDefaultInventoryLinkedOceanSubDivisionIDImpl() {
            return (Guid?)GetColumnValue(DefaultInventoryLinkedOceanSubDivisionIDColumn, typeof(Guid), true);
        }

        private void SetDefaultInventoryLinkedOceanSubDivisionIDImpl(Guid? value) {
          SetColumnValue(DefaultInventoryLinkedOceanSubDivisionIDColumn, value);
        }

        //============================================================
        //DefaultNonInventoryLinkedSubDivisionIDColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="DefaultNonInventoryLinkedSubDivisionIDColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DefaultNonInventoryLinkedSubDivisionIDColumn {
          get { return TypedTable.DefaultNonInventoryLinkedSubDivisionIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="DefaultNonInventoryLinkedSubDivisionIDColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? DefaultNonInventoryLinkedSubDivisionID {
          get {
            Guid? result;
            return this.GetInterceptor("DefaultNonInventoryLinkedSubDivisionID", GetDefaultNonInventoryLinkedSubDivisionIDImpl, out result) ? result : GetDefaultNonInventoryLinkedSubDivisionIDImpl();
          }
          set {
            if (!this.SetInterceptor("DefaultNonInventoryLinkedSubDivisionID", value, SetDefaultNonInventoryLinkedSubDivisionIDImpl)) SetDefaultNonInventoryLinkedSubDivisionIDImpl(value);
          }
        }
    
        private Guid? GetDefaultNonInventoryLinkedSubDivisionIDImpl() {
            return (Guid?)GetColumnValue(DefaultNonInventoryLinkedSubDivisionIDColumn, typeof(Guid), true);
        }

        private void SetDefaultNonInventoryLinkedSubDivisionIDImpl(Guid? value) {
          SetColumnValue(DefaultNonInventoryLinkedSubDivisionIDColumn, value);
        }

        //============================================================
        //IsPrimaryCfspDeclarantColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="IsPrimaryCfspDeclarantColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn IsPrimaryCfspDeclarantColumn {
          get { return TypedTable.IsPrimaryCfspDeclarantColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="IsPrimaryCfspDeclarantColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool IsPrimaryCfspDeclarant {
          get {
            bool result;
            return this.GetInterceptor("IsPrimaryCfspDeclarant", GetIsPrimaryCfspDeclarantImpl, out result) ? result : GetIsPrimaryCfspDeclarantImpl();
          }
          set {
            if (!this.SetInterceptor("IsPrimaryCfspDeclarant", value, SetIsPrimaryCfspDeclarantImpl)) SetIsPrimaryCfspDeclarantImpl(value);
          }
        }
    
        private bool GetIsPrimaryCfspDeclarantImpl() {
            return (bool)GetColumnValue(IsPrimaryCfspDeclarantColumn, typeof(Boolean), false);
        }

        private void SetIsPrimaryCfspDeclarantImpl(bool value) {
          SetColumnValue(IsPrimaryCfspDeclarantColumn, value);
        }

        //============================================================
        //UsePostponedVatColumn wrappers
        //============================================================
        /// <summary>
        /// Gets the <see cref="DataColumn" />for the <see cref="UsePostponedVatColumn" /> column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn UsePostponedVatColumn {
          get { return TypedTable.UsePostponedVatColumn; }
        }

        /// <summary>
        /// Gets or sets the value in the <see cref="UsePostponedVatColumn"/> column.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool UsePostponedVat {
          get {
            bool result;
            return this.GetInterceptor("UsePostponedVat", GetUsePostponedVatImpl, out result) ? result : GetUsePostponedVatImpl();
          }
          set {
            if (!this.SetInterceptor("UsePostponedVat", value, SetUsePostponedVatImpl)) SetUsePostponedVatImpl(value);
          }
        }
    
        private bool GetUsePostponedVatImpl() {
            return (bool)GetColumnValue(UsePostponedVatColumn, typeof(Boolean), false);
        }

        private void SetUsePostponedVatImpl(bool value) {
          SetColumnValue(UsePostponedVatColumn, value);
        }

        //============================================================
        //EntityColumn metadata 
        //============================================================
        /// <summary>
        /// Represents the metadata for the &lt;see cref="CrmDeclarationDefaultIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn CrmDeclarationDefaultIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "CrmDeclarationDefaultID", typeof(Guid), false, true, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="AccountIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AccountID", typeof(Guid), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultCountryIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultCountryIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultCountryID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="RepresentationIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn RepresentationIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RepresentationID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefermentPrefixIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefermentPrefixIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefermentPrefixID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultRemovalCustomerIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultRemovalCustomerIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultRemovalCustomerID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultIsdBadgeIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultIsdBadgeIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIsdBadgeID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefermentNumberColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefermentNumberEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefermentNumber", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="AlwaysUseDefermentColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn AlwaysUseDefermentEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AlwaysUseDeferment", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="IsPrimaryDeclarantColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn IsPrimaryDeclarantEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "IsPrimaryDeclarant", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="UseEoriOnImportDeclarationsColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn UseEoriOnImportDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UseEoriOnImportDeclarations", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="UseEoriOnExportDeclarationsColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn UseEoriOnExportDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UseEoriOnExportDeclarations", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="CfspAuthorisedColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn CfspAuthorisedEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "CfspAuthorised", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="RequiresSupplementaryDeclarationsColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn RequiresSupplementaryDeclarationsEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RequiresSupplementaryDeclarations", typeof(bool), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="RequiresFsdColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn RequiresFsdEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RequiresFsd", typeof(bool), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultSfdCpcCodeColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultSfdCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultSfdCpcCode", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultIsdCpcCodeColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultIsdCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIsdCpcCode", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultIswCpcCodeColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultIswCpcCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultIswCpcCode", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultWarehouseIdentityColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultWarehouseIdentityEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultWarehouseIdentity", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultWarehouseSiteColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultWarehouseSiteEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultWarehouseSite", typeof(string), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="InsurancePercentageColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn InsurancePercentageEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "InsurancePercentage", typeof(decimal), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="AutoAddInsurancePercentageColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn AutoAddInsurancePercentageEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "AutoAddInsurancePercentage", typeof(bool), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="RowVersionColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "RowVersion", typeof(int), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultInventoryLinkedOceanSubDivisionIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultInventoryLinkedOceanSubDivisionIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultInventoryLinkedOceanSubDivisionID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="DefaultNonInventoryLinkedSubDivisionIDColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn DefaultNonInventoryLinkedSubDivisionIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "DefaultNonInventoryLinkedSubDivisionID", typeof(Guid), true, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="IsPrimaryCfspDeclarantColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn IsPrimaryCfspDeclarantEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "IsPrimaryCfspDeclarant", typeof(bool), false, false, false);

        /// <summary>
        /// Represents the metadata for the &lt;see cref="UsePostponedVatColumn"/&gt; column.
        /// </summary>
        public static readonly EntityColumn UsePostponedVatEntityColumn = new EntityColumn(typeof(CrmDeclarationDefault), "UsePostponedVat", typeof(bool), false, false, false);
    }
}
