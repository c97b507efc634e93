using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the metadata for the <see cref="Organisation" /> entity.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class OrganisationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		private DataColumn mOrganisationIDColumn;
		private DataColumn mAddressIDColumn;
		private DataColumn mOrganisationNameColumn;
		private DataColumn mAirExportFallbackAgentTypeColumn;
		private DataColumn mEoriColumn;
		private DataColumn mPhoneColumn;
		private DataColumn mFaxColumn;
		private DataColumn mLogoColumn;
		private DataColumn mAirExportFallbackAgentTypeDescriptionColumn;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OrganisationDataTable" /> class.
		/// </summary>
		public OrganisationDataTable () {}

		/// <summary>
		/// Initializes a new instance of the OrganisationDataTable class using serialization.
		/// </summary>
		protected OrganisationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion

		/// <summary>
		/// Creates a new <see cref="DataRow" /> using the specified builder.
		/// </summary>
		/// <param name="pRowBuilder">The <see cref="DataRowBuilder" />.</param>
		/// <returns>A new row instance.</returns>
		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new Organisation(pRowBuilder);
		}

		/// <summary>
		/// Gets the Type of the row.
		/// </summary>
		/// <returns>The row type.</returns>
		protected override Type GetRowType() {
			return typeof(Organisation);
		}

		/// <summary>
		/// Gets the data source key name used by this table.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		#region DataColumn Properties

		/// <summary>
		///  Gets the OrganisationID column.
		/// </summary>
		public DataColumn OrganisationIDColumn {
			get { return mOrganisationIDColumn ?? (mOrganisationIDColumn = base.GetColumn("OrganisationID", true)); }
		}

		/// <summary>
		///  Gets the AddressID column.
		/// </summary>
		public DataColumn AddressIDColumn {
			get { return mAddressIDColumn ?? (mAddressIDColumn = base.GetColumn("AddressID", true)); }
		}

		/// <summary>
		///  Gets the OrganisationName column.
		/// </summary>
		public DataColumn OrganisationNameColumn {
			get { return mOrganisationNameColumn ?? (mOrganisationNameColumn = base.GetColumn("OrganisationName", true)); }
		}

		/// <summary>
		///  Gets the AirExportFallbackAgentType column.
		/// </summary>
		public DataColumn AirExportFallbackAgentTypeColumn {
			get { return mAirExportFallbackAgentTypeColumn ?? (mAirExportFallbackAgentTypeColumn = base.GetColumn("AirExportFallbackAgentType", true)); }
		}

		/// <summary>
		///  Gets the Eori column.
		/// </summary>
		public DataColumn EoriColumn {
			get { return mEoriColumn ?? (mEoriColumn = base.GetColumn("Eori", true)); }
		}

		/// <summary>
		///  Gets the Phone column.
		/// </summary>
		public DataColumn PhoneColumn {
			get { return mPhoneColumn ?? (mPhoneColumn = base.GetColumn("Phone", true)); }
		}

		/// <summary>
		///  Gets the Fax column.
		/// </summary>
		public DataColumn FaxColumn {
			get { return mFaxColumn ?? (mFaxColumn = base.GetColumn("Fax", true)); }
		}

		/// <summary>
		///  Gets the Logo column.
		/// </summary>
		public DataColumn LogoColumn {
			get { return mLogoColumn ?? (mLogoColumn = base.GetColumn("Logo", true)); }
		}

		/// <summary>
		///  Gets the AirExportFallbackAgentTypeDescription column.
		/// </summary>
		public DataColumn AirExportFallbackAgentTypeDescriptionColumn {
			get { return mAirExportFallbackAgentTypeDescriptionColumn ?? (mAirExportFallbackAgentTypeDescriptionColumn = base.GetColumn("AirExportFallbackAgentTypeDescription", true)); }
		}
		#endregion

		#region TableMapping

		/// <summary>
		/// Creates the <see cref="TableMappingInfo">TableMapping metadata</see> for this <see cref="EntityTable" />.
		/// </summary>
		/// <returns>TableMappingInfo instance or a subclass.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "Organisation";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("OrganisationID", "OrganisationID");
			columnMappings.Add("AddressID", "AddressID");
			columnMappings.Add("OrganisationName", "OrganisationName");
			columnMappings.Add("AirExportFallbackAgentType", "AirExportFallbackAgentType");
			columnMappings.Add("Eori", "Eori");
			columnMappings.Add("Phone", "Phone");
			columnMappings.Add("Fax", "Fax");
			columnMappings.Add("Logo", "Logo");
			columnMappings.Add("AirExportFallbackAgentTypeDescription", "AirExportFallbackAgentTypeDescription");
			return info;
		}

		/// <summary>
		/// Restores table mapping from serialization.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion

		/// <summary>
		/// Initializes the value and attributes of each DataColumn instance.
		/// This method should not be called.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();

			OrganisationIDColumn.Caption = "OrganisationID";
			AddressIDColumn.Caption = "AddressID";
			OrganisationNameColumn.Caption = "OrganisationName";
			AirExportFallbackAgentTypeColumn.Caption = "AirExportFallbackAgentType";
			EoriColumn.Caption = "Eori";
			PhoneColumn.Caption = "Phone";
			FaxColumn.Caption = "Fax";
			LogoColumn.Caption = "Logo";
			AirExportFallbackAgentTypeDescriptionColumn.Caption = "AirExportFallbackAgentTypeDescription";
		}

	} // Class

	/// <summary>
	/// Auto generated entity row class.
	/// </summary>
	[Serializable]
	public abstract class OrganisationDataRow : CYRETIXBusinessObject, IRdbEntity {

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OrganisationDataRow" /> class.
		/// </summary>
		/// <param name="pRowBuilder">The <see cref="DataRowBuilder" />.</param>
		protected OrganisationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		#endregion

		#region Properties

		#region Row Properties

		/// <summary>
		/// Gets the DataTable to which this entity belongs.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public OrganisationDataTable TypedTable {
			get { return (OrganisationDataTable)base.Table; }
		}

		/// <summary>
		/// Gets the type of the corresponding <see cref="EntityTable" />.
		/// </summary>
		/// <returns>The Type.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(OrganisationDataTable);
		}

		/// <summary>
		/// Gets the SQL where clause for this <see cref="Organisation" />.
		/// This property returns the empty string for all entities EXCEPT association entities that have an Association attribute.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}

		/// <summary>
		/// Used for association entities to force adding DISTINCT to the Sql query.
		/// This is useful when an Association join might result in duplicate rows.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		#endregion

		#region Relation Properties

		/// <summary>
		/// Gets the <see cref="Site">sites</see> related to this <see cref="Organisation" />.
		/// </summary>
		[RelationProperty("Organisation_Site", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Site> Sites {
			get {
				ReadOnlyEntityList<Site> result;
				if (GetInterceptor("Sites", GetSitesImpl, out result)) return result;
				return GetSitesImpl();
			}
		}

		private ReadOnlyEntityList<Site> GetSitesImpl() {
			return GetManagedChildren<Site>(EntityRelations.Organisation_Site);
		}

		/// <summary>
		/// Gets the <see cref="NctsRole">nctsRoles</see> related to this <see cref="Organisation" />.
		/// </summary>
		[RelationProperty("Organisation_NctsRole", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsRole> NctsRoles {
			get {
				ReadOnlyEntityList<NctsRole> result;
				if (GetInterceptor("NctsRoles", GetNctsRolesImpl, out result)) return result;
				return GetNctsRolesImpl();
			}
		}

		private ReadOnlyEntityList<NctsRole> GetNctsRolesImpl() {
			return GetManagedChildren<NctsRole>(EntityRelations.Organisation_NctsRole);
		}
		#endregion

		#region Columns

		#region OrganisationID

		/// <summary>
		/// The column object for the OrganisationID DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OrganisationIDColumn {
			get { return TypedTable.OrganisationIDColumn; }
		}

		/// <summary>
		/// Gets the value for the OrganisationID column.
		/// </summary>
		/// <value>Type: <see cref="Guid"/></value>
		[DBDataType(typeof(Guid))]
		public virtual Guid OrganisationID {
			get {
				Guid result;
				if (GetInterceptor("OrganisationID", GetOrganisationIDImpl, out result)) return result;
				return GetOrganisationIDImpl();
			}
		}

		private Guid GetOrganisationIDImpl() {
			return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
		}
		#endregion

		#region AddressID

		/// <summary>
		/// The column object for the AddressID DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AddressIDColumn {
			get { return TypedTable.AddressIDColumn; }
		}

		/// <summary>
		/// Gets the value for the AddressID column.
		/// </summary>
		/// <value>Type: <see cref="Guid"/></value>
		[DBDataType(typeof(Guid))]
		public virtual Guid AddressID {
			get {
				Guid result;
				if (GetInterceptor("AddressID", GetAddressIDImpl, out result)) return result;
				return GetAddressIDImpl();
			}
		}

		private Guid GetAddressIDImpl() {
			return (Guid)GetColumnValue(AddressIDColumn, typeof(Guid), false);
		}
		#endregion

		#region OrganisationName

		/// <summary>
		/// The column object for the OrganisationName DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OrganisationNameColumn {
			get { return TypedTable.OrganisationNameColumn; }
		}

		/// <summary>
		/// Gets the value for the OrganisationName column.
		/// </summary>
		/// <value>Type: <see cref="string"/></value>
		[DBDataType(typeof(string)), MaxTextLength(50)]
		public virtual string OrganisationName {
			get {
				string result;
				if (GetInterceptor("OrganisationName", GetOrganisationNameImpl, out result)) return result;
				return GetOrganisationNameImpl();
			}
		}

		private string GetOrganisationNameImpl() {
			return (string)GetColumnValue(OrganisationNameColumn, typeof(string), false);
		}
		#endregion

		#region AirExportFallbackAgentType

		/// <summary>
		/// The column object for the AirExportFallbackAgentType DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirExportFallbackAgentTypeColumn {
			get { return TypedTable.AirExportFallbackAgentTypeColumn; }
		}

		/// <summary>
		/// Gets or sets the value for the AirExportFallbackAgentType column.
		/// </summary>
		/// <value>Type: <see cref="int"/></value>
		[DBDataType(typeof(int))]
		public virtual int AirExportFallbackAgentType {
			get {
				int result;
				if (GetInterceptor("AirExportFallbackAgentType", GetAirExportFallbackAgentTypeImpl, out result)) return result;
				return GetAirExportFallbackAgentTypeImpl();
			} set {
				if (!SetInterceptor("AirExportFallbackAgentType", value, SetAirExportFallbackAgentTypeImpl)) {
					SetAirExportFallbackAgentTypeImpl(value);
				}
			}
		}

		private int GetAirExportFallbackAgentTypeImpl() {
			return (int)GetColumnValue(AirExportFallbackAgentTypeColumn, typeof(int), false);
		}

		private void SetAirExportFallbackAgentTypeImpl(int value) {
			SetColumnValue(AirExportFallbackAgentTypeColumn, value);
		}
		#endregion

		#region Eori

		/// <summary>
		/// The column object for the Eori DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EoriColumn {
			get { return TypedTable.EoriColumn; }
		}

		/// <summary>
		/// Gets the value for the Eori column.
		/// </summary>
		/// <value>Type: <see cref="string"/></value>
		[DBDataType(typeof(string)), MaxTextLength(17)]
		public virtual string Eori {
			get {
				string result;
				if (GetInterceptor("Eori", GetEoriImpl, out result)) return result;
				return GetEoriImpl();
			}
		}

		private string GetEoriImpl() {
			return (string)GetColumnValue(EoriColumn, typeof(string), true);
		}
		#endregion

		#region Phone

		/// <summary>
		/// The column object for the Phone DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PhoneColumn {
			get { return TypedTable.PhoneColumn; }
		}

		/// <summary>
		/// Gets the value for the Phone column.
		/// </summary>
		/// <value>Type: <see cref="string"/></value>
		[DBDataType(typeof(string)), MaxTextLength(50)]
		public virtual string Phone {
			get {
				string result;
				if (GetInterceptor("Phone", GetPhoneImpl, out result)) return result;
				return GetPhoneImpl();
			}
		}

		private string GetPhoneImpl() {
			return (string)GetColumnValue(PhoneColumn, typeof(string), true);
		}
		#endregion

		#region Fax

		/// <summary>
		/// The column object for the Fax DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FaxColumn {
			get { return TypedTable.FaxColumn; }
		}

		/// <summary>
		/// Gets the value for the Fax column.
		/// </summary>
		/// <value>Type: <see cref="string"/></value>
		[DBDataType(typeof(string)), MaxTextLength(50)]
		public virtual string Fax {
			get {
				string result;
				if (GetInterceptor("Fax", GetFaxImpl, out result)) return result;
				return GetFaxImpl();
			}
		}

		private string GetFaxImpl() {
			return (string)GetColumnValue(FaxColumn, typeof(string), true);
		}
		#endregion

		#region Logo

		/// <summary>
		/// The column object for the Logo DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn LogoColumn {
			get { return TypedTable.LogoColumn; }
		}

		/// <summary>
		/// Gets the value for the Logo column.
		/// </summary>
		/// <value>Type: <see cref="byte[]"/></value>
		[DBDataType(typeof(byte[]))]
		public virtual byte[] Logo {
			get {
				byte[] result;
				if (GetInterceptor("Logo", GetLogoImpl, out result)) return result;
				return GetLogoImpl();
			}
		}

		private byte[] GetLogoImpl() {
			return (byte[])GetColumnValue(LogoColumn, typeof(byte[]), true);
		}
		#endregion

		#region AirExportFallbackAgentTypeDescription

		/// <summary>
		/// The column object for the AirExportFallbackAgentTypeDescription DataColumn.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirExportFallbackAgentTypeDescriptionColumn {
			get { return TypedTable.AirExportFallbackAgentTypeDescriptionColumn; }
		}

		/// <summary>
		/// Gets or sets the value for the AirExportFallbackAgentTypeDescription column.
		/// </summary>
		/// <value>Type: <see cref="string"/></value>
		[DBDataType(typeof(string)), MaxTextLength(60)]
		public virtual string AirExportFallbackAgentTypeDescription {
			get {
				string result;
				if (GetInterceptor("AirExportFallbackAgentTypeDescription", GetAirExportFallbackAgentTypeDescriptionImpl, out result)) return result;
				return GetAirExportFallbackAgentTypeDescriptionImpl();
			} set {
				if (!SetInterceptor("AirExportFallbackAgentTypeDescription", value, SetAirExportFallbackAgentTypeDescriptionImpl)) {
					SetAirExportFallbackAgentTypeDescriptionImpl(value);
				}
			}
		}

		private string GetAirExportFallbackAgentTypeDescriptionImpl() {
			return (string)GetColumnValue(AirExportFallbackAgentTypeDescriptionColumn, typeof(string), true);
		}

		private void SetAirExportFallbackAgentTypeDescriptionImpl(string value) {
			SetColumnValue(AirExportFallbackAgentTypeDescriptionColumn, value);
		}
		#endregion

		#endregion

		#endregion

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="OrganisationID" /> column.
		/// </summary>
		public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(Organisation), "OrganisationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="AddressID" /> column.
		/// </summary>
		public static readonly EntityColumn AddressIDEntityColumn = new EntityColumn(typeof(Organisation), "AddressID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="OrganisationName" /> column.
		/// </summary>
		public static readonly EntityColumn OrganisationNameEntityColumn = new EntityColumn(typeof(Organisation), "OrganisationName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="AirExportFallbackAgentType" /> column.
		/// </summary>
		public static readonly EntityColumn AirExportFallbackAgentTypeEntityColumn = new EntityColumn(typeof(Organisation), "AirExportFallbackAgentType", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="Eori" /> column.
		/// </summary>
		public static readonly EntityColumn EoriEntityColumn = new EntityColumn(typeof(Organisation), "Eori", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="Phone" /> column.
		/// </summary>
		public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Organisation), "Phone", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="Fax" /> column.
		/// </summary>
		public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Organisation), "Fax", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="Logo" /> column.
		/// </summary>
		public static readonly EntityColumn LogoEntityColumn = new EntityColumn(typeof(Organisation), "Logo", typeof(byte[]), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// The <see cref="EntityColumn" /> object for the <see cref="AirExportFallbackAgentTypeDescription" /> column.
		/// </summary>
		public static readonly EntityColumn AirExportFallbackAgentTypeDescriptionEntityColumn = new EntityColumn(typeof(Organisation), "AirExportFallbackAgentTypeDescription", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);
	} // Class

}
