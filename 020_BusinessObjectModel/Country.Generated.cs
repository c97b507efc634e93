/*
 * Defines the country business entity and the data table that stores it. The table creates every
 * row as a Country, and CountryName and IsoCode pass straight through to the base row values.
 * Group membership lives in CountryGroupMembership rows, and CountryGroups is rebuilt from them on
 * every read. New countries come from Create, which marks them active, and Delete only clears
 * IsActive instead of removing the row. ValidateThis collects failures for a missing name, a
 * missing ISO code and a duplicate ISO code, asking the persistence manager for the last.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Collections.Generic;

  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Validation;

  [Serializable]
  [CYRETIX.Sequoia.Common.ControllerType("CountryController")]
  public sealed class Country : CountryDataRow, IRoleDiscovery, ICyretixBusinessObject {
    /// <summary>
    /// CountryDataTable.NewRowFromBuilder calls this constructor, so rows that table creates come
    /// back as Country objects.
    /// </summary>
    public Country(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    private Country() : this(null) {}

    public System.Collections.Generic.List<IRole> GetListOfRoles() {
      throw new System.NotImplementedException();
    }

    public Country Self {
      get { return this; }
    }

    [EntityListGridColumn(true,0,200)]
    public override System.String CountryName
    {
      get { return base.CountryName; }
      set { base.CountryName = value; }
    }
    
    [EntityListGridColumn(true,1,100)]
    public override System.String IsoCode
    {
      get { return base.IsoCode; }
      set { base.IsoCode = value; }
    }

    /// <summary>
    /// Each read builds a new list from the current memberships, so a group added or removed
    /// through the methods below can show up on the next read without any cache to refresh.
    /// </summary>
    public ReadOnlyEntityList<CountryGroup> CountryGroups {
      get { return new ReadOnlyEntityList<CountryGroup>(GetCountryGroupsAssociatedToCountry()); }
      }

    [Attributes.CYRETIXIncludeInTemplate]
    public override ReadOnlyEntityList<CountryGroupMembership> CountryGroupMemberships {
      get { return base.CountryGroupMemberships; }
      }

    /// <summary>
    /// New countries go through CreateNewCountry, so they start with IsActive set to true.
    /// </summary>
    public static Country Create(PersistenceManager persMgr) {
      return CreateNewCountry (persMgr);
    }

    public static Country Create(Country countryToCopy) {
      return CloneCountry(countryToCopy);
    }

    /// <summary>
    /// The copy is created in the source country's persistence manager and then gets the source's
    /// values through CloneEntityValues. Only after that is its name replaced with the CopyOf
    /// resource string, formatted with the copied name as its argument.
    /// </summary>
    private static Country CloneCountry(Country countryToCopy) {
      Country country = CreateNewCountry(countryToCopy.PersistenceManager);
      CYRETIXBusinessObject.CloneEntityValues(countryToCopy, country);
      country.CountryName = string.Format(BusinessObjectModel.Properties.Resources.CopyOf, country.CountryName);
      return country;
    }

    private static Country CreateNewCountry(PersistenceManager persMgr) {
      var country = CYRETIXBusinessObject.Create<Country>(persMgr);
      country.IsActive = true;
      return country;
    }


    /// <summary>
    /// Walks the memberships in order and adds each one's CountryGroup. If two memberships point at
    /// the same group, that group appears twice.
    /// </summary>
    private EntityList<CountryGroup> GetCountryGroupsAssociatedToCountry() {
      EntityList<CountryGroup> countryGroups = new EntityList<CountryGroup>();
      foreach (CountryGroupMembership countryGroupMembership in CountryGroupMemberships) {
        countryGroups.Add(countryGroupMembership.CountryGroup);
      }
      return countryGroups;
    }


    /// <summary>
    /// Adding a group means creating a membership row that links this country to the group. The
    /// link is not stored on the country itself.
    /// </summary>
    public void AddCountryGroup(CountryGroup countryGroupToAdd) {
      CountryGroupMembership.Create(this, countryGroupToAdd);
    }

    public void RemoveCountryGroup(CountryGroup countryGroupToRemove) {
      // The memberships are copied into an EntityList so that Find can be used on them. Only the
      // first membership whose CountryGroup equals the argument is deleted. If none matches, the
      // method returns without changing anything.
      var membershipToDelete = new EntityList<CountryGroupMembership>(CountryGroupMemberships).Find(c => c.CountryGroup == countryGroupToRemove);
      if (membershipToDelete == null) { return; }
      membershipToDelete.Delete();
    }

    public override string ToString() {
      // Only a null IsoCode falls back to the base text. An empty IsoCode is returned as an empty
      // string.
      return IsoCode ?? base.ToString();
    }

    public override void Delete() {
      // Deleting a country only clears IsActive and keeps the row. Code that should ignore deleted
      // countries must filter on IsActive.
      IsActive = false;
    }

    public bool IsMemberOfCountryGroup(CountryGroup group) {
      // A null entity is never a member, so this check runs before the primary key is used for a
      // lookup.
      if (group.IsNullEntity) { return false;}
      // The group is fetched again by primary key through this country's persistence manager.
      // Contains then compares it with the instance that manager holds, not with one the caller
      // may have obtained elsewhere.
      var countryGroupInDatabase = PersistenceManager.GetEntity<CountryGroup>(group.PrimaryKey);
      return CountryGroups.Contains(countryGroupInDatabase);
    }

    public bool IsMemberOfCountryGroup(string groupName) {
      // The group is looked up by name first. If that lookup yields a null entity, the overload
      // above returns false.
      return IsMemberOfCountryGroup(PersistenceManager.GetEntity<CountryGroup>(RdbQueryLibrary.GetCountryGroupByName(groupName)));
    }

    /// <summary>
    /// All three checks run and add to one list, so every failure is reported together. For
    /// example, a country with no name and no ISO code gets two results: CountryNameMandatory and
    /// CountryIsoCodeMandatory.
    /// </summary>
    public override IEnumerable<IFailedValidationResult> ValidateThis() {
      var validationResults = new List<IFailedValidationResult>();

      ValidateCountryName(validationResults);
      ValidateCountryIsoCode(validationResults);
      ValidateCountryIsoCodeUnique(validationResults);

      return validationResults;
    }

    private void ValidateCountryName(List<IFailedValidationResult> validationResults) {
      if (string.IsNullOrEmpty(CountryName)) {
        validationResults.Add(new FailedValidationResult {
          ErrorMessage = CYRETIX.Sequoia.Common.Resources.ClientResources.CountryNameIsMandatory,
          ErrorType = FailedValidationType.Error,
          RuleName = "CountryNameMandatory"
        });
      }
    }

    private void ValidateCountryIsoCode(List<IFailedValidationResult> validationResults) {
      if (string.IsNullOrEmpty(IsoCode)) {
        validationResults.Add(new FailedValidationResult {
          ErrorMessage = CYRETIX.Sequoia.Common.Resources.ClientResources.CountryIsoCodeIsMandatory,
          ErrorType = FailedValidationType.Error,
          RuleName = "CountryIsoCodeMandatory"
        });
      }
    }

    private void ValidateCountryIsoCodeUnique(List<IFailedValidationResult> validationResults) {
      // A missing code is already reported by ValidateCountryIsoCode. Returning here keeps that
      // case from also producing a uniqueness error.
      if (string.IsNullOrEmpty(IsoCode)) { return;}
      var countries = PersistenceManager.GetEntities<Country>(RdbQueryLibrary.GetCountryFromIsoCode(IsoCode));
      // The code passes only when the query finds exactly one country and that country is this
      // one. If two countries share the code, Count is 2 and each of them fails.
      if (countries.Count == 1 && countries.Contains(this)) { return;}
      validationResults.Add(new FailedValidationResult {
        ErrorMessage = CYRETIX.Sequoia.Common.Resources.ClientResources.CountryIsoCodeAlreadyInUse,
        ErrorType = FailedValidationType.Error,
        RuleName = "CountryIsoCodeUnique"
      });
    }

  }

  [Serializable]
  [BindingBrowsable(false)]
  public class CountryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// These fields start null and are filled on first use by the matching column properties below.
    /// </summary>
    private System.Data.DataColumn mCountryIDColumn;
    private System.Data.DataColumn mCountryNameColumn;
    private System.Data.DataColumn mIsoCodeColumn;
    private System.Data.DataColumn mChiefCodeColumn;
    private System.Data.DataColumn mEuCodeColumn;
    private System.Data.DataColumn mNotesColumn;
    private System.Data.DataColumn mCurrencyIDColumn;
    private System.Data.DataColumn mCreatedOnColumn;
    private System.Data.DataColumn mCreatedByIDColumn;
    private System.Data.DataColumn mModifiedOnColumn;
    private System.Data.DataColumn mModifiedByIDColumn;
    private System.Data.DataColumn mRowVersionColumn;
    private System.Data.DataColumn mIsActiveColumn;

    public CountryDataTable() : base() { }
    /// <summary>
    /// The table overrides row creation so that every DataRow it creates is a Country. GetRowType
    /// reports the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Country(pRowBuilder);
    }
    protected override System.Type GetRowType() {
      return typeof(Country);
    }

    /// <summary>
    /// This is the deserialization constructor that [Serializable] DataTable subclasses need. It
    /// passes the stream data to the base class.
    /// </summary>
    protected CountryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }


    public override System.String DataSourceKeyName
    {
      get { return "default"; }
    }

    /// <summary>
    /// Each column property looks the column up by name only once and keeps the result in its
    /// field. Every later read returns the cached DataColumn.
    /// </summary>
    public System.Data.DataColumn CountryIDColumn
    {
      get {
        if (mCountryIDColumn != null) {
          return mCountryIDColumn;
        }
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
      }
    }

    public System.Data.DataColumn CountryNameColumn
    {
      get {
        if (mCountryNameColumn != null) {
          return mCountryNameColumn;
        }
        mCountryNameColumn = GetColumn("CountryName", true);
        return mCountryNameColumn;
      }
    }

    public System.Data.DataColumn IsoCodeColumn
    {
      get {
        if (mIsoCodeColumn != null) {
          return mIsoCodeColumn;
        }
        mIsoCodeColumn = GetColumn("IsoCode", true);
        return mIsoCodeColumn;
      }
    }

    public System.Data.DataColumn ChiefCodeColumn
    {
      get {
        if (mChiefCodeColumn != null) {
          return mChiefCodeColumn;
        }
        mChiefCodeColumn = GetColumn("ChiefCode", true);
        return mChiefCodeColumn;
      }
    }

    public System.Data.DataColumn EuCodeColumn
    {
      get {
        if (mEuCodeColumn != null) {
          return mEuCodeColumn;
        }
        mEuCodeColumn = GetColumn("EuCode", true);
        return mEuCodeColumn;
      }
    }

    public System.Data.DataColumn NotesColumn
    {
      get {
        if (mNotesColumn != null) {
          return mNotesColumn;
        }
        mNotesColumn = GetColumn("Notes", true);
        return mNotesColumn;
      }
    }

    public System.Data.DataColumn CurrencyIDColumn
    {
      get {
        if (mCurrencyIDColumn != null) {
          return mCurrencyIDColumn;
        }
        mCurrencyIDColumn = GetColumn("CurrencyID", true);
        return mCurrencyIDColumn;
      }
    }

    public System.Data.DataColumn CreatedOnColumn
    {
      get {
        if (mCreatedOnColumn != null) {
          return mCreatedOnColumn;
        }
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public System.Data.DataColumn CreatedByIDColumn
    {
      get {
        if (mCreatedByIDColumn != null) {
          return mCreatedByIDColumn;
        }
        mCreatedByIDColumn = GetColumn("CreatedByID", true);
        return mCreatedByIDColumn;
      }
    }

    public System.Data.DataColumn ModifiedOnColumn
    {
      get {
        if (mModifiedOnColumn != null) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    public System.Data.DataColumn ModifiedByIDColumn
    {
      get {
        if (mModifiedByIDColumn != null) {
          return mModifiedByIDColumn;
        }
        mModifiedByIDColumn = GetColumn("ModifiedByID", true);
        return mModifiedByIDColumn;
      }
    }

    public System.Data.DataColumn RowVersionColumn
    {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    public System.Data.DataColumn IsActiveColumn
    {
      get {
        if (mIsActiveColumn != null) {
          return mIsActiveColumn;
        }
        mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }

    /// <summary>
    /// Builds the mapping to the Country table under the System owner. The thirteen columns are
    /// mapped to source columns of the same names.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "System";
      mappingInfo.SourceTableName = "Country";
      // RowVersion is named as the concurrency column, so the persistence layer can use its value
      // to detect rows changed since they were loaded.
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Any mappings already in the collection are removed first, so the list below is the
      // complete mapping with no duplicate entries.
      columnMappings.Clear();
      columnMappings.Add("CountryID", "CountryID");
      columnMappings.Add("CountryName", "CountryName");
      columnMappings.Add("IsoCode", "IsoCode");
      columnMappings.Add("ChiefCode", "ChiefCode");
      columnMappings.Add("EuCode", "EuCode");
      columnMappings.Add("Notes", "Notes");
      columnMappings.Add("CurrencyID", "CurrencyID");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedByID", "CreatedByID");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedByID", "ModifiedByID");
      columnMappings.Add("RowVersion", "RowVersion");
      columnMappings.Add("IsActive", "IsActive");
      return mappingInfo;
    }
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// The base initialisation runs first, then each column's caption is set to its column name.
    /// These calls also fill the cached column fields.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      CountryIDColumn.Caption = "CountryID";
      CountryNameColumn.Caption = "CountryName";
      IsoCodeColumn.Caption = "IsoCode";
      ChiefCodeColumn.Caption = "ChiefCode";
      EuCodeColumn.Caption = "EuCode";
      NotesColumn.Caption = "Notes";
      CurrencyIDColumn.Caption = "CurrencyID";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByIDColumn.Caption = "CreatedByID";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByIDColumn.Caption = "ModifiedByID";
      RowVersionColumn.Caption = "RowVersion";
      IsActiveColumn.Caption = "IsActive";
    }
  }

}
#pragma warning restore 1591
