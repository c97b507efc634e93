using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel{
	/// <summary>
	/// Generated base class for parts of an entity <see cref="WarehousingResponse" />.
	///</summary>
	[Serializable]
	public abstract class WarehousingResponseDataRow : CYRETIXBusinessObject, IRdbEntity{
		#region Constructors
		
		/// <summary>
		/// Do not use. Required by FensaFen.
		/// </summary>
		protected WarehousingResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion

		#region DataTable Reference Properties

		/// <summary>
		/// Gets an entity typed as <see cref="WarehousingResponseDataTable" />.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public WarehousingResponseDataTable TypedTable { get {
			return (WarehousingResponseDataTable)Table; } }

		/// <summary>
		/// Do not use. Required by FensaFen.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() { return typeof(WarehousingResponseDataTable); }		
		#endregion

		/// <summary>
		/// Extra sql where clause to use when querying for Entities.
		/// This property is readonly.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }
		/// <summary>
		/// Whether or not to force using distinct in the sql query.
		/// Use this when you specify an extra join in your sqlWhereClause.
		/// This property is readonly.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct{ get { return false;} }

		#region Columns & Properties

		#region WarehousingResponseID
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="WarehousingResponseID" /> column in the Sql database. This field cannot contain a NULL value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn WarehousingResponseIDColumn{ get { return TypedTable.WarehousingResponseIDColumn;} }

		/// <summary>
		///  Gets the value of the column's <see cref="WarehousingResponseID" /> property. 
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid WarehousingResponseID{ get {
			Guid result;
			if (GetInterceptor("WarehousingResponseID", new PropertyGetterCore<Guid>(GetWarehousingResponseIDImpl), out result)) return result;
			return GetWarehousingResponseIDImpl();} }
		
		private Guid GetWarehousingResponseIDImpl() {
			return (Guid)GetColumnValue(WarehousingResponseIDColumn, typeof(Guid), false);
		}

		#region WarehousingResponseIDEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.WarehousingResponseID" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn WarehousingResponseIDEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"WarehousingResponseID", 
				typeof(Guid), 
				false, 
				true, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End WarehousingResponseID

		#region PremisesCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesCodeColumn{ get { return TypedTable.PremisesCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesCode" /> property. 
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string PremisesCode{ 
			get {
				string result;
				if (GetInterceptor("PremisesCode", new PropertyGetterCore<string>(GetPremisesCodeImpl), out result)) return result;
				return GetPremisesCodeImpl();}  
			set {
				if (!SetInterceptor("PremisesCode", value, new PropertySetterCore<string>(SetPremisesCodeImpl))) SetPremisesCodeImpl(value);}		}
		
		private string GetPremisesCodeImpl() {
			return (string)GetColumnValue(PremisesCodeColumn, typeof(string), true);
		}

		private void SetPremisesCodeImpl(string value) {
			SetColumnValue(PremisesCodeColumn, value);
		}

		#region PremisesCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesCode

		#region PremisesName
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesName" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesNameColumn{ get { return TypedTable.PremisesNameColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesName" /> property. 
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string PremisesName{ 
			get {
				string result;
				if (GetInterceptor("PremisesName", new PropertyGetterCore<string>(GetPremisesNameImpl), out result)) return result;
				return GetPremisesNameImpl();}  
			set {
				if (!SetInterceptor("PremisesName", value, new PropertySetterCore<string>(SetPremisesNameImpl))) SetPremisesNameImpl(value);}		}
		
		private string GetPremisesNameImpl() {
			return (string)GetColumnValue(PremisesNameColumn, typeof(string), true);
		}

		private void SetPremisesNameImpl(string value) {
			SetColumnValue(PremisesNameColumn, value);
		}

		#region PremisesNameEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesName" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesNameEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesName", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesName

		#region PremisesStreet
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesStreet" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesStreetColumn{ get { return TypedTable.PremisesStreetColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesStreet" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PremisesStreet{ 
			get {
				string result;
				if (GetInterceptor("PremisesStreet", new PropertyGetterCore<string>(GetPremisesStreetImpl), out result)) return result;
				return GetPremisesStreetImpl();}  
			set {
				if (!SetInterceptor("PremisesStreet", value, new PropertySetterCore<string>(SetPremisesStreetImpl))) SetPremisesStreetImpl(value);}		}
		
		private string GetPremisesStreetImpl() {
			return (string)GetColumnValue(PremisesStreetColumn, typeof(string), true);
		}

		private void SetPremisesStreetImpl(string value) {
			SetColumnValue(PremisesStreetColumn, value);
		}

		#region PremisesStreetEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesStreet" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesStreetEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesStreet", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesStreet

		#region PremisesStreet2
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesStreet2" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesStreet2Column{ get { return TypedTable.PremisesStreet2Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesStreet2" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PremisesStreet2{ 
			get {
				string result;
				if (GetInterceptor("PremisesStreet2", new PropertyGetterCore<string>(GetPremisesStreet2Impl), out result)) return result;
				return GetPremisesStreet2Impl();}  
			set {
				if (!SetInterceptor("PremisesStreet2", value, new PropertySetterCore<string>(SetPremisesStreet2Impl))) SetPremisesStreet2Impl(value);}		}
		
		private string GetPremisesStreet2Impl() {
			return (string)GetColumnValue(PremisesStreet2Column, typeof(string), true);
		}

		private void SetPremisesStreet2Impl(string value) {
			SetColumnValue(PremisesStreet2Column, value);
		}

		#region PremisesStreet2EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesStreet2" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesStreet2EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesStreet2", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesStreet2

		#region PremisesStreet3
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesStreet3" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesStreet3Column{ get { return TypedTable.PremisesStreet3Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesStreet3" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PremisesStreet3{ 
			get {
				string result;
				if (GetInterceptor("PremisesStreet3", new PropertyGetterCore<string>(GetPremisesStreet3Impl), out result)) return result;
				return GetPremisesStreet3Impl();}  
			set {
				if (!SetInterceptor("PremisesStreet3", value, new PropertySetterCore<string>(SetPremisesStreet3Impl))) SetPremisesStreet3Impl(value);}		}
		
		private string GetPremisesStreet3Impl() {
			return (string)GetColumnValue(PremisesStreet3Column, typeof(string), true);
		}

		private void SetPremisesStreet3Impl(string value) {
			SetColumnValue(PremisesStreet3Column, value);
		}

		#region PremisesStreet3EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesStreet3" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesStreet3EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesStreet3", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesStreet3

		#region PremisesStreet4
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesStreet4" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesStreet4Column{ get { return TypedTable.PremisesStreet4Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesStreet4" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PremisesStreet4{ 
			get {
				string result;
				if (GetInterceptor("PremisesStreet4", new PropertyGetterCore<string>(GetPremisesStreet4Impl), out result)) return result;
				return GetPremisesStreet4Impl();}  
			set {
				if (!SetInterceptor("PremisesStreet4", value, new PropertySetterCore<string>(SetPremisesStreet4Impl))) SetPremisesStreet4Impl(value);}		}
		
		private string GetPremisesStreet4Impl() {
			return (string)GetColumnValue(PremisesStreet4Column, typeof(string), true);
		}

		private void SetPremisesStreet4Impl(string value) {
			SetColumnValue(PremisesStreet4Column, value);
		}

		#region PremisesStreet4EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesStreet4" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesStreet4EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesStreet4", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesStreet4

		#region PremisesCity
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesCity" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesCityColumn{ get { return TypedTable.PremisesCityColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesCity" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string PremisesCity{ 
			get {
				string result;
				if (GetInterceptor("PremisesCity", new PropertyGetterCore<string>(GetPremisesCityImpl), out result)) return result;
				return GetPremisesCityImpl();}  
			set {
				if (!SetInterceptor("PremisesCity", value, new PropertySetterCore<string>(SetPremisesCityImpl))) SetPremisesCityImpl(value);}		}
		
		private string GetPremisesCityImpl() {
			return (string)GetColumnValue(PremisesCityColumn, typeof(string), true);
		}

		private void SetPremisesCityImpl(string value) {
			SetColumnValue(PremisesCityColumn, value);
		}

		#region PremisesCityEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesCity" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesCityEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesCity", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesCity

		#region PremisesPostCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesPostCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesPostCodeColumn{ get { return TypedTable.PremisesPostCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesPostCode" /> property. 
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string PremisesPostCode{ 
			get {
				string result;
				if (GetInterceptor("PremisesPostCode", new PropertyGetterCore<string>(GetPremisesPostCodeImpl), out result)) return result;
				return GetPremisesPostCodeImpl();}  
			set {
				if (!SetInterceptor("PremisesPostCode", value, new PropertySetterCore<string>(SetPremisesPostCodeImpl))) SetPremisesPostCodeImpl(value);}		}
		
		private string GetPremisesPostCodeImpl() {
			return (string)GetColumnValue(PremisesPostCodeColumn, typeof(string), true);
		}

		private void SetPremisesPostCodeImpl(string value) {
			SetColumnValue(PremisesPostCodeColumn, value);
		}

		#region PremisesPostCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesPostCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesPostCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesPostCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesPostCode

		#region PremisesCountryCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="PremisesCountryCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PremisesCountryCodeColumn{ get { return TypedTable.PremisesCountryCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="PremisesCountryCode" /> property. 
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string PremisesCountryCode{ 
			get {
				string result;
				if (GetInterceptor("PremisesCountryCode", new PropertyGetterCore<string>(GetPremisesCountryCodeImpl), out result)) return result;
				return GetPremisesCountryCodeImpl();}  
			set {
				if (!SetInterceptor("PremisesCountryCode", value, new PropertySetterCore<string>(SetPremisesCountryCodeImpl))) SetPremisesCountryCodeImpl(value);}		}
		
		private string GetPremisesCountryCodeImpl() {
			return (string)GetColumnValue(PremisesCountryCodeColumn, typeof(string), true);
		}

		private void SetPremisesCountryCodeImpl(string value) {
			SetColumnValue(PremisesCountryCodeColumn, value);
		}

		#region PremisesCountryCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.PremisesCountryCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn PremisesCountryCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"PremisesCountryCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End PremisesCountryCode

		#region SpoffName
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffName" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffNameColumn{ get { return TypedTable.SpoffNameColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffName" /> property. 
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string SpoffName{ 
			get {
				string result;
				if (GetInterceptor("SpoffName", new PropertyGetterCore<string>(GetSpoffNameImpl), out result)) return result;
				return GetSpoffNameImpl();}  
			set {
				if (!SetInterceptor("SpoffName", value, new PropertySetterCore<string>(SetSpoffNameImpl))) SetSpoffNameImpl(value);}		}
		
		private string GetSpoffNameImpl() {
			return (string)GetColumnValue(SpoffNameColumn, typeof(string), true);
		}

		private void SetSpoffNameImpl(string value) {
			SetColumnValue(SpoffNameColumn, value);
		}

		#region SpoffNameEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffName" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffNameEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffName", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffName

		#region SpoffCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffCodeColumn{ get { return TypedTable.SpoffCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffCode" /> property. 
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
		public virtual string SpoffCode{ 
			get {
				string result;
				if (GetInterceptor("SpoffCode", new PropertyGetterCore<string>(GetSpoffCodeImpl), out result)) return result;
				return GetSpoffCodeImpl();}  
			set {
				if (!SetInterceptor("SpoffCode", value, new PropertySetterCore<string>(SetSpoffCodeImpl))) SetSpoffCodeImpl(value);}		}
		
		private string GetSpoffCodeImpl() {
			return (string)GetColumnValue(SpoffCodeColumn, typeof(string), true);
		}

		private void SetSpoffCodeImpl(string value) {
			SetColumnValue(SpoffCodeColumn, value);
		}

		#region SpoffCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffCode

		#region SpoffStreet
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffStreet" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffStreetColumn{ get { return TypedTable.SpoffStreetColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffStreet" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string SpoffStreet{ 
			get {
				string result;
				if (GetInterceptor("SpoffStreet", new PropertyGetterCore<string>(GetSpoffStreetImpl), out result)) return result;
				return GetSpoffStreetImpl();}  
			set {
				if (!SetInterceptor("SpoffStreet", value, new PropertySetterCore<string>(SetSpoffStreetImpl))) SetSpoffStreetImpl(value);}		}
		
		private string GetSpoffStreetImpl() {
			return (string)GetColumnValue(SpoffStreetColumn, typeof(string), true);
		}

		private void SetSpoffStreetImpl(string value) {
			SetColumnValue(SpoffStreetColumn, value);
		}

		#region SpoffStreetEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffStreet" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffStreetEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffStreet", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffStreet

		#region SpoffStreet2
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffStreet2" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffStreet2Column{ get { return TypedTable.SpoffStreet2Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffStreet2" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string SpoffStreet2{ 
			get {
				string result;
				if (GetInterceptor("SpoffStreet2", new PropertyGetterCore<string>(GetSpoffStreet2Impl), out result)) return result;
				return GetSpoffStreet2Impl();}  
			set {
				if (!SetInterceptor("SpoffStreet2", value, new PropertySetterCore<string>(SetSpoffStreet2Impl))) SetSpoffStreet2Impl(value);}		}
		
		private string GetSpoffStreet2Impl() {
			return (string)GetColumnValue(SpoffStreet2Column, typeof(string), true);
		}

		private void SetSpoffStreet2Impl(string value) {
			SetColumnValue(SpoffStreet2Column, value);
		}

		#region SpoffStreet2EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffStreet2" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffStreet2EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffStreet2", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffStreet2

		#region SpoffStreet3
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffStreet3" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffStreet3Column{ get { return TypedTable.SpoffStreet3Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffStreet3" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string SpoffStreet3{ 
			get {
				string result;
				if (GetInterceptor("SpoffStreet3", new PropertyGetterCore<string>(GetSpoffStreet3Impl), out result)) return result;
				return GetSpoffStreet3Impl();}  
			set {
				if (!SetInterceptor("SpoffStreet3", value, new PropertySetterCore<string>(SetSpoffStreet3Impl))) SetSpoffStreet3Impl(value);}		}
		
		private string GetSpoffStreet3Impl() {
			return (string)GetColumnValue(SpoffStreet3Column, typeof(string), true);
		}

		private void SetSpoffStreet3Impl(string value) {
			SetColumnValue(SpoffStreet3Column, value);
		}

		#region SpoffStreet3EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffStreet3" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffStreet3EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffStreet3", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffStreet3

		#region SpoffStreet4
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffStreet4" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffStreet4Column{ get { return TypedTable.SpoffStreet4Column;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffStreet4" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string SpoffStreet4{ 
			get {
				string result;
				if (GetInterceptor("SpoffStreet4", new PropertyGetterCore<string>(GetSpoffStreet4Impl), out result)) return result;
				return GetSpoffStreet4Impl();}  
			set {
				if (!SetInterceptor("SpoffStreet4", value, new PropertySetterCore<string>(SetSpoffStreet4Impl))) SetSpoffStreet4Impl(value);}		}
		
		private string GetSpoffStreet4Impl() {
			return (string)GetColumnValue(SpoffStreet4Column, typeof(string), true);
		}

		private void SetSpoffStreet4Impl(string value) {
			SetColumnValue(SpoffStreet4Column, value);
		}

		#region SpoffStreet4EntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffStreet4" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffStreet4EntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffStreet4", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffStreet4

		#region SpoffCity
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffCity" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffCityColumn{ get { return TypedTable.SpoffCityColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffCity" /> property. 
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string SpoffCity{ 
			get {
				string result;
				if (GetInterceptor("SpoffCity", new PropertyGetterCore<string>(GetSpoffCityImpl), out result)) return result;
				return GetSpoffCityImpl();}  
			set {
				if (!SetInterceptor("SpoffCity", value, new PropertySetterCore<string>(SetSpoffCityImpl))) SetSpoffCityImpl(value);}		}
		
		private string GetSpoffCityImpl() {
			return (string)GetColumnValue(SpoffCityColumn, typeof(string), true);
		}

		private void SetSpoffCityImpl(string value) {
			SetColumnValue(SpoffCityColumn, value);
		}

		#region SpoffCityEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffCity" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffCityEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffCity", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffCity

		#region SpoffPostCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffPostCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffPostCodeColumn{ get { return TypedTable.SpoffPostCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffPostCode" /> property. 
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string SpoffPostCode{ 
			get {
				string result;
				if (GetInterceptor("SpoffPostCode", new PropertyGetterCore<string>(GetSpoffPostCodeImpl), out result)) return result;
				return GetSpoffPostCodeImpl();}  
			set {
				if (!SetInterceptor("SpoffPostCode", value, new PropertySetterCore<string>(SetSpoffPostCodeImpl))) SetSpoffPostCodeImpl(value);}		}
		
		private string GetSpoffPostCodeImpl() {
			return (string)GetColumnValue(SpoffPostCodeColumn, typeof(string), true);
		}

		private void SetSpoffPostCodeImpl(string value) {
			SetColumnValue(SpoffPostCodeColumn, value);
		}

		#region SpoffPostCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffPostCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffPostCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffPostCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffPostCode

		#region SpoffCountryCode
		/// <summary>
		/// Gets a DataColumn object that represents the <see cref="SpoffCountryCode" /> column in the Sql database.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SpoffCountryCodeColumn{ get { return TypedTable.SpoffCountryCodeColumn;} }

		/// <summary>
		///  Gets and sets the column's <see cref="SpoffCountryCode" /> property. 
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string SpoffCountryCode{ 
			get {
				string result;
				if (GetInterceptor("SpoffCountryCode", new PropertyGetterCore<string>(GetSpoffCountryCodeImpl), out result)) return result;
				return GetSpoffCountryCodeImpl();}  
			set {
				if (!SetInterceptor("SpoffCountryCode", value, new PropertySetterCore<string>(SetSpoffCountryCodeImpl))) SetSpoffCountryCodeImpl(value);}		}
		
		private string GetSpoffCountryCodeImpl() {
			return (string)GetColumnValue(SpoffCountryCodeColumn, typeof(string), true);
		}

		private void SetSpoffCountryCodeImpl(string value) {
			SetColumnValue(SpoffCountryCodeColumn, value);
		}

		#region SpoffCountryCodeEntityColumn Static Definition
		/// <summary>
		/// The <see cref="EntityColumn" /> object that represents the <see cref="WarehousingResponse.SpoffCountryCode" /> property in the Sql database.
		/// </summary>
		/// <exclude />
		public static readonly EntityColumn SpoffCountryCodeEntityColumn	=
			new EntityColumn( 
				typeof (WarehousingResponse), 
				"SpoffCountryCode", 
				typeof(string), 
				true, 
				false, 
				false,
				DataSourceAccessType.ReadWrite);
		#endregion
		#endregion  //End SpoffCountryCode


		#endregion
	}
}
