namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region Using Directives

  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Persistence;
  using FensaFen.Util;

  #endregion

  /// <summary>
  /// Generated sub-class for
  /// <see cref="ImportAirRole" />.
  /// <para>
  /// Represents the System.Role table.
  /// </para>
  /// </summary>
  [Serializable, BindingBrowsableAttribute(false)]
  public class ImportAirRoleDataTable : RoleBaseDataTable, IRdbTable {

    #region Private Fields

    private DataColumn mImportAirRoleIDColumn;
    private DataColumn mRoleTypeIDColumn;
    private DataColumn mRoleNameColumn;
    private DataColumn mOrganisationIDColumn;
    private DataColumn mPrintClientNameColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mRoleSettingsColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;

    #endregion Private Fields

    #region Constructors

    /// <summary>
    /// Constructs an instance of
    /// <see cref="ImportAirRoleDataTable" />.
    /// </summary>
    public ImportAirRoleDataTable() {
    }

    /// <summary>
    /// Constructs an instance of
    /// <see cref="ImportAirRoleDataTable" />
    /// using the 
    /// <see cref="SerializationInfo" /> and the 
    /// <see cref="StreamingContext" />
    /// </summary>
    /// <param name="info">SerializationInfo</param>
    /// <param name="context">StreamingContext</param>
    protected ImportAirRoleDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
    }

    #endregion Constructors

    #region Public Properties

    /// <summary>
    /// Creates a typed row.
    /// </summary>
    /// <param name="builder">A DataRowBuilder object used to create the record.</param>
    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
      return new ImportAirRole(builder);
    }

    /// <summary>
    /// Gets the specific type of row in this DataTable.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(ImportAirRole);
    }
    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Gets key name of the data source associated with this DataTable.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #region Columns

    #region ImportAirRoleIDColumn

		/// <summary>
		/// Gets the DataColumn named "ImportAirRoleID".
		/// </summary>
		public DataColumn ImportAirRoleIDColumn {
			get {
				if (mImportAirRoleIDColumn != null) return mImportAirRoleIDColumn;
        mImportAirRoleIDColumn = base.GetColumn("ImportAirRoleID", true);
				return mImportAirRoleIDColumn;
			}
		}
    #endregion ImportAirRoleIDColumn
    #region RoleTypeIDColumn

		/// <summary>
		/// Gets the DataColumn named "RoleTypeID".
		/// </summary>
		public DataColumn RoleTypeIDColumn {
			get {
				if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
        mRoleTypeIDColumn = base.GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}
    #endregion RoleTypeIDColumn
    #region RoleNameColumn

		/// <summary>
		/// Gets the DataColumn named "RoleName".
		/// </summary>
		public DataColumn RoleNameColumn {
			get {
				if (mRoleNameColumn != null) return mRoleNameColumn;
        mRoleNameColumn = base.GetColumn("RoleName", true);
				return mRoleNameColumn;
			}
		}
    #endregion RoleNameColumn
    #region OrganisationIDColumn

		/// <summary>
		/// Gets the DataColumn named "OrganisationID".
		/// </summary>
		public DataColumn OrganisationIDColumn {
			get {
				if (mOrganisationIDColumn != null) return mOrganisationIDColumn;
        mOrganisationIDColumn = base.GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}
    #endregion OrganisationIDColumn
    #region PrintClientNameColumn

		/// <summary>
		/// Gets the DataColumn named "PrintClientName".
		/// </summary>
		public DataColumn PrintClientNameColumn {
			get {
				if (mPrintClientNameColumn != null) return mPrintClientNameColumn;
        mPrintClientNameColumn = base.GetColumn("PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}
    #endregion PrintClientNameColumn
    #region DescriptionColumn

		/// <summary>
		/// Gets the DataColumn named "Description".
		/// </summary>
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = base.GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
    #endregion DescriptionColumn
    #region RoleSettingsColumn

		/// <summary>
		/// Gets the DataColumn named "RoleSettings".
		/// </summary>
		public DataColumn RoleSettingsColumn {
			get {
				if (mRoleSettingsColumn != null) return mRoleSettingsColumn;
        mRoleSettingsColumn = base.GetColumn("RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}
    #endregion RoleSettingsColumn
    #region CreatedOnColumn

		/// <summary>
		/// Gets the DataColumn named "CreatedOn".
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
    #endregion CreatedOnColumn
    #region CreatedByColumn

		/// <summary>
		/// Gets the DataColumn named "CreatedBy".
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
    #endregion CreatedByColumn
    #region ModifiedOnColumn

		/// <summary>
		/// Gets the DataColumn named "ModifiedOn".
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
    #endregion ModifiedOnColumn
    #region ModifiedByColumn

		/// <summary>
		/// Gets the DataColumn named "ModifiedBy".
		/// </summary>
		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
    #endregion ModifiedByColumn
    #region RowVersionColumn

		/// <summary>
		/// Gets the DataColumn named "RowVersion".
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
    #endregion RowVersionColumn

    #endregion Columns
    #region CreateTableMappingInfo

    /// <summary>
    /// Creates a new, empty TableMappingInfo object for this entity.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "Role";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      var mappings = info.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("RoleID", "ImportAirRoleID");
      mappings.Add("RoleTypeID", "RoleTypeID");
      mappings.Add("RoleName", "RoleName");
      mappings.Add("OrganisationID", "OrganisationID");
      mappings.Add("PrintClientName", "PrintClientName");
      mappings.Add("Description", "Description");
      mappings.Add("RoleSettings", "RoleSettings");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("RowVersion", "RowVersion");
      return info;
    }
    #endregion CreateTableMappingInfo

    #region UpdateTableMappingInfo

    /// <summary>
    /// Updates the existing, TableMappingInfo object for this entity.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion UpdateTableMappingInfo

    #region InitCaptions

    /// <summary>
    /// Initializes the column captions.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ImportAirRoleIDColumn.Caption = "RoleID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
      RoleNameColumn.Caption = "RoleName";
      OrganisationIDColumn.Caption = "OrganisationID";
      PrintClientNameColumn.Caption = "PrintClientName";
      DescriptionColumn.Caption = "Description";
      RoleSettingsColumn.Caption = "RoleSettings";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion InitCaptions

    #endregion Public Methods
  }
}
