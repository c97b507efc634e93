using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a data item for the Cpc entity in the CpcDataTable.
	/// </summary>
	[Serializable]
	public abstract class CpcDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
		/// <summary>
		/// Create a new Cpc data row instance, do not use. (references CpcDataRow.NewCpc. Use CpcDataTable.AddNew or Cpc.NewCpc, and then DataContext.AddToManager or DataContext.AddToDeferred)
		/// </summary>
		/// <param name="pRowBuilder" />
		/// <exclude />
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", MessageId="FensaFen.EntityModel.Entity.set_DataRow(System.Data.DataRow)")]
		protected CpcDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		/// <summary>
		/// Returns the CpcDataTable instance that belongs to this entity.
		/// </summary>
		/// <exclude />
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new CpcDataTable TypedTable {
			get { return (CpcDataTable) Table; }
		}
		/// <summary>
		/// Gets the <see cref="Type">Type</see> for the <see cref="CpcDataTable">CpcDataTable</see>.
		/// </summary>
		/// <returns>The <see cref="Type">Type</see> for the <see cref="CpcDataTable">CpcDataTable</see>.</returns>
		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(CpcDataTable);
		}
		/// <summary>
		/// Gets the query where clause that applies to all rows for this table when loaded from the database.
		/// </summary>
		/// <exclude />
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return 
"Cpc_CpcCodeID = Cpc_CpcCodeID";
 }
		}
		/// <summary>
		/// Gets the query ForceSqlDistinct option that applies when the table is populated.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		#region Relations
		/// <summary>
		/// The <see cref="AllowedCpc">AllowedCpc</see> entities related to this <see cref="Cpc">Cpc</see> through the Cpc_AllowedCpcs relationship, referencing this <see cref="Cpc">Cpc</see> as the parent Cpc.
		/// </summary>
		[RelationProperty("Cpc_AllowedCpcs", QueryDirection.ChildQuery)]
		protected virtual ReadOnlyEntityList<AllowedCpc> AllowedCpcs
		{
			get {
				ReadOnlyEntityList<AllowedCpc> __entity;
				if (GetInterceptor<ReadOnlyEntityList<AllowedCpc>>("AllowedCpcs", GetAllowedCpcsImpl, out __entity)) return __entity;
				return GetAllowedCpcsImpl();
			}
		}
		private ReadOnlyEntityList<AllowedCpc> GetAllowedCpcsImpl()
		{
			return GetManagedChildren<AllowedCpc>(EntityRelations.Cpc_AllowedCpcs);
		}
		/// <summary>
		/// The <see cref="AllowedEntryType">AllowedEntryType</see> entity referenced by this <see cref="Cpc">Cpc</see> through the AllowedEntryType_Cpc relationship, where this <see cref="Cpc">Cpc</see> is the child Cpc.
		/// </summary>
		[RelationProperty("AllowedEntryType_Cpc", QueryDirection.ParentQuery)]
		public virtual AllowedEntryType AllowedEntryType
		{
			get {
				AllowedEntryType __entity;
				if (GetInterceptor<AllowedEntryType>("AllowedEntryType", GetAllowedEntryTypeImpl, out __entity)) return __entity;
				return GetAllowedEntryTypeImpl();
			}
			set {
				if (SetInterceptor<AllowedEntryType>("AllowedEntryType", value, SetAllowedEntryTypeImpl) == false) SetAllowedEntryTypeImpl(value);
			}
		}

		private AllowedEntryType GetAllowedEntryTypeImpl()
		{
			return (AllowedEntryType) GetParent<AllowedEntryType>(EntityRelations.AllowedEntryType_Cpc, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetAllowedEntryTypeImpl(AllowedEntryType value)
		{
			if (value == null)
				SetNull(AllowedEntryTypeIDColumn);
			else
				SetColumnValue(AllowedEntryTypeIDColumn, value, value.AllowedEntryTypeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("AllowedEntryType"));
		}
		/// <summary>
		/// The <see cref="ExcludedMethodOfPayment">ExcludedMethodOfPayment</see> entities related to this <see cref="Cpc">Cpc</see> through the Cpc_ExcludedMethodOfPayment relationship, referencing this <see cref="Cpc">Cpc</see> as the parent Cpc.
		/// </summary>
		[RelationProperty("Cpc_ExcludedMethodOfPayment", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ExcludedMethodOfPayment> ExcludedMethodOfPayments
		{
			get {
				ReadOnlyEntityList<ExcludedMethodOfPayment> __entity;
				if (GetInterceptor<ReadOnlyEntityList<ExcludedMethodOfPayment>>("ExcludedMethodOfPayments", GetExcludedMethodOfPaymentsImpl, out __entity)) return __entity;
				return GetExcludedMethodOfPaymentsImpl();
			}
		}
		private ReadOnlyEntityList<ExcludedMethodOfPayment> GetExcludedMethodOfPaymentsImpl()
		{
			return GetManagedChildren<ExcludedMethodOfPayment>(EntityRelations.Cpc_ExcludedMethodOfPayment);
		}
		/// <summary>
		/// The <see cref="ImportExportIndicator">ImportExportIndicator</see> entity referenced by this <see cref="Cpc">Cpc</see> through the ImportExportIndicator_Cpc relationship, where this <see cref="Cpc">Cpc</see> is the child Cpc.
		/// </summary>
		[RelationProperty("ImportExportIndicator_Cpc", QueryDirection.ParentQuery)]
		public virtual ImportExportIndicator ImportExportIndicator
		{
			get {
				ImportExportIndicator __entity;
				if (GetInterceptor<ImportExportIndicator>("ImportExportIndicator", GetImportExportIndicatorImpl, out __entity)) return __entity;
				return GetImportExportIndicatorImpl();
			}
			set {
				if (SetInterceptor<ImportExportIndicator>("ImportExportIndicator", value, SetImportExportIndicatorImpl) == false) SetImportExportIndicatorImpl(value);
			}
		}

		private ImportExportIndicator GetImportExportIndicatorImpl()
		{
			return (ImportExportIndicator) GetParent<ImportExportIndicator>(EntityRelations.ImportExportIndicator_Cpc, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetImportExportIndicatorImpl(ImportExportIndicator value)
		{
			if (value == null)
				SetNull(ImportExportIndicatorIDColumn);
			else
				SetColumnValue(ImportExportIndicatorIDColumn, value, value.ImportExportIndicatorIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ImportExportIndicator"));
		}
		/// <summary>
		/// The <see cref="ProhibitionIndicator">ProhibitionIndicator</see> entity referenced by this <see cref="Cpc">Cpc</see> through the ProhibitionIndicator_Cpc relationship, where this <see cref="Cpc">Cpc</see> is the child Cpc.
		/// </summary>
		[RelationProperty("ProhibitionIndicator_Cpc", QueryDirection.ParentQuery)]
		public virtual ProhibitionIndicator ItemPriceRequired
		{
			get {
				ProhibitionIndicator __entity;
				if (GetInterceptor<ProhibitionIndicator>("ItemPriceRequired", GetItemPriceRequiredImpl, out __entity)) return __entity;
				return GetItemPriceRequiredImpl();
			}
			set {
				if (SetInterceptor<ProhibitionIndicator>("ItemPriceRequired", value, SetItemPriceRequiredImpl) == false) SetItemPriceRequiredImpl(value);
			}
		}

		private ProhibitionIndicator GetItemPriceRequiredImpl()
		{
			return (ProhibitionIndicator) GetParent<ProhibitionIndicator>(EntityRelations.ProhibitionIndicator_Cpc, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetItemPriceRequiredImpl(ProhibitionIndicator value)
		{
			if (value == null)
				SetNull(ItemPriceRequiredIDColumn);
			else
				SetColumnValue(ItemPriceRequiredIDColumn, value, value.ProhibitionIndicatorIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ItemPriceRequired"));
		}
		/// <summary>
		/// The <see cref="ProhibitionIndicator">ProhibitionIndicator</see> entity referenced by this <see cref="Cpc">Cpc</see> through the ProhibitionIndicator_Cpc_1 relationship, where this <see cref="Cpc">Cpc</see> is the child Cpc.
		/// </summary>
		[RelationProperty("ProhibitionIndicator_Cpc_1", QueryDirection.ParentQuery)]
		public virtual ProhibitionIndicator StatisticalValueRequired
		{
			get {
				ProhibitionIndicator __entity;
				if (GetInterceptor<ProhibitionIndicator>("StatisticalValueRequired", GetStatisticalValueRequiredImpl, out __entity)) return __entity;
				return GetStatisticalValueRequiredImpl();
			}
			set {
				if (SetInterceptor<ProhibitionIndicator>("StatisticalValueRequired", value, SetStatisticalValueRequiredImpl) == false) SetStatisticalValueRequiredImpl(value);
			}
		}

		private ProhibitionIndicator GetStatisticalValueRequiredImpl()
		{
			return (ProhibitionIndicator) GetParent<ProhibitionIndicator>(EntityRelations.ProhibitionIndicator_Cpc_1, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetStatisticalValueRequiredImpl(ProhibitionIndicator value)
		{
			if (value == null)
				SetNull(StatisticalValueIndicatorIDColumn);
			else
				SetColumnValue(StatisticalValueIndicatorIDColumn, value, value.ProhibitionIndicatorIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("StatisticalValueRequired"));
		}
		#endregion
		#region Entity Columns
		    	/// <summary>
    	/// Returns the Column object for CpcCodeID by calling the DataTable.Columns collection.
    	/// Use Cpc.CpcCodeIDEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CpcCodeIDColumn {
			get { return TypedTable.CpcCodeIDColumn; }
		}
    	/// <summary>
    	/// Gets the <see cref="Cpc.CpcCodeID" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.CpcCodeID" /> value.
    	/// </value>
    	[DBDataType(typeof(Guid))]
    	public virtual Guid CpcCodeID {
    		get {
    			Guid __entity;
				if (GetInterceptor<Guid>("CpcCodeID", GetCpcCodeIDImpl, out __entity)) return __entity;
				return GetCpcCodeIDImpl();
    		}
    	}
    	private Guid GetCpcCodeIDImpl() {
    		return (Guid) GetColumnValue(CpcCodeIDColumn, typeof(Guid), false);
    	}
		    	/// <summary>
    	/// Returns the Column object for ImportExportIndicatorID by calling the DataTable.Columns collection.
    	/// Use Cpc.ImportExportIndicatorIDEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ImportExportIndicatorIDColumn {
			get { return TypedTable.ImportExportIndicatorIDColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.ImportExportIndicatorID" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.ImportExportIndicatorID" /> value.
    	/// </value>
    	[DBDataType(typeof(Guid))]
    	public virtual Guid? ImportExportIndicatorID {
    		get {
    			Guid? __entity;
				if (GetInterceptor<Guid?>("ImportExportIndicatorID", GetImportExportIndicatorIDImpl, out __entity)) return __entity;
				return GetImportExportIndicatorIDImpl();
    		}
    		set {
				if (SetInterceptor<Guid?>("ImportExportIndicatorID", value, SetImportExportIndicatorIDImpl) == false) SetImportExportIndicatorIDImpl(value);
    		}
    	}
    	private Guid? GetImportExportIndicatorIDImpl() {
    		return (Guid?) GetColumnValue(ImportExportIndicatorIDColumn, typeof(Guid), true);
    	}
    	private void SetImportExportIndicatorIDImpl(Guid? value) {
    		SetColumnValue(ImportExportIndicatorIDColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for ItemPriceRequiredID by calling the DataTable.Columns collection.
    	/// Use Cpc.ItemPriceRequiredIDEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemPriceRequiredIDColumn {
			get { return TypedTable.ItemPriceRequiredIDColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.ItemPriceRequiredID" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.ItemPriceRequiredID" /> value.
    	/// </value>
    	[DBDataType(typeof(Guid))]
    	public virtual Guid? ItemPriceRequiredID {
    		get {
    			Guid? __entity;
				if (GetInterceptor<Guid?>("ItemPriceRequiredID", GetItemPriceRequiredIDImpl, out __entity)) return __entity;
				return GetItemPriceRequiredIDImpl();
    		}
    		set {
				if (SetInterceptor<Guid?>("ItemPriceRequiredID", value, SetItemPriceRequiredIDImpl) == false) SetItemPriceRequiredIDImpl(value);
    		}
    	}
    	private Guid? GetItemPriceRequiredIDImpl() {
    		return (Guid?) GetColumnValue(ItemPriceRequiredIDColumn, typeof(Guid), true);
    	}
    	private void SetItemPriceRequiredIDImpl(Guid? value) {
    		SetColumnValue(ItemPriceRequiredIDColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for StatisticalValueIndicatorID by calling the DataTable.Columns collection.
    	/// Use Cpc.StatisticalValueIndicatorIDEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StatisticalValueIndicatorIDColumn {
			get { return TypedTable.StatisticalValueIndicatorIDColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.StatisticalValueIndicatorID" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.StatisticalValueIndicatorID" /> value.
    	/// </value>
    	[DBDataType(typeof(Guid))]
    	public virtual Guid? StatisticalValueIndicatorID {
    		get {
    			Guid? __entity;
				if (GetInterceptor<Guid?>("StatisticalValueIndicatorID", GetStatisticalValueIndicatorIDImpl, out __entity)) return __entity;
				return GetStatisticalValueIndicatorIDImpl();
    		}
    		set {
				if (SetInterceptor<Guid?>("StatisticalValueIndicatorID", value, SetStatisticalValueIndicatorIDImpl) == false) SetStatisticalValueIndicatorIDImpl(value);
    		}
    	}
    	private Guid? GetStatisticalValueIndicatorIDImpl() {
    		return (Guid?) GetColumnValue(StatisticalValueIndicatorIDColumn, typeof(Guid), true);
    	}
    	private void SetStatisticalValueIndicatorIDImpl(Guid? value) {
    		SetColumnValue(StatisticalValueIndicatorIDColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for AllowedEntryTypeID by calling the DataTable.Columns collection.
    	/// Use Cpc.AllowedEntryTypeIDEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AllowedEntryTypeIDColumn {
			get { return TypedTable.AllowedEntryTypeIDColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.AllowedEntryTypeID" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.AllowedEntryTypeID" /> value.
    	/// </value>
    	[DBDataType(typeof(Guid))]
    	public virtual Guid? AllowedEntryTypeID {
    		get {
    			Guid? __entity;
				if (GetInterceptor<Guid?>("AllowedEntryTypeID", GetAllowedEntryTypeIDImpl, out __entity)) return __entity;
				return GetAllowedEntryTypeIDImpl();
    		}
    		set {
				if (SetInterceptor<Guid?>("AllowedEntryTypeID", value, SetAllowedEntryTypeIDImpl) == false) SetAllowedEntryTypeIDImpl(value);
    		}
    	}
    	private Guid? GetAllowedEntryTypeIDImpl() {
    		return (Guid?) GetColumnValue(AllowedEntryTypeIDColumn, typeof(Guid), true);
    	}
    	private void SetAllowedEntryTypeIDImpl(Guid? value) {
    		SetColumnValue(AllowedEntryTypeIDColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for Code by calling the DataTable.Columns collection.
    	/// Use Cpc.CodeEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn {
			get { return TypedTable.CodeColumn; }
		}
    	/// <summary>
    	/// Gets the <see cref="Cpc.Code" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.Code" /> value.
    	/// </value>
    	[MaxTextLength(7), DBDataType(typeof(string))]
    	public virtual string Code {
    		get {
    			string __entity;
				if (GetInterceptor<string>("Code", GetCodeImpl, out __entity)) return __entity;
				return GetCodeImpl();
    		}
    	}
    	private string GetCodeImpl() {
    		return (string) GetColumnValue(CodeColumn, typeof(string), false);
    	}
		    	/// <summary>
    	/// Returns the Column object for Series by calling the DataTable.Columns collection.
    	/// Use Cpc.SeriesEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SeriesColumn {
			get { return TypedTable.SeriesColumn; }
		}
    	/// <summary>
    	/// Gets the <see cref="Cpc.Series" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.Series" /> value.
    	/// </value>
    	[MaxTextLength(2), DBDataType(typeof(string))]
    	public virtual string Series {
    		get {
    			string __entity;
				if (GetInterceptor<string>("Series", GetSeriesImpl, out __entity)) return __entity;
				return GetSeriesImpl();
    		}
    	}
    	private string GetSeriesImpl() {
    		return (string) GetColumnValue(SeriesColumn, typeof(string), false);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsCommodityCodeOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsCommodityCodeOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsCommodityCodeOptionalColumn {
			get { return TypedTable.IsCommodityCodeOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsCommodityCodeOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsCommodityCodeOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsCommodityCodeOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsCommodityCodeOptional", GetIsCommodityCodeOptionalImpl, out __entity)) return __entity;
				return GetIsCommodityCodeOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsCommodityCodeOptional", value, SetIsCommodityCodeOptionalImpl) == false) SetIsCommodityCodeOptionalImpl(value);
    		}
    	}
    	private bool GetIsCommodityCodeOptionalImpl() {
    		return (bool) GetColumnValue(IsCommodityCodeOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsCommodityCodeOptionalImpl(bool value) {
    		SetColumnValue(IsCommodityCodeOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsTaxCalculationOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsTaxCalculationOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsTaxCalculationOptionalColumn {
			get { return TypedTable.IsTaxCalculationOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsTaxCalculationOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsTaxCalculationOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsTaxCalculationOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsTaxCalculationOptional", GetIsTaxCalculationOptionalImpl, out __entity)) return __entity;
				return GetIsTaxCalculationOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsTaxCalculationOptional", value, SetIsTaxCalculationOptionalImpl) == false) SetIsTaxCalculationOptionalImpl(value);
    		}
    	}
    	private bool GetIsTaxCalculationOptionalImpl() {
    		return (bool) GetColumnValue(IsTaxCalculationOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsTaxCalculationOptionalImpl(bool value) {
    		SetColumnValue(IsTaxCalculationOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for DotiLicenseWaiver by calling the DataTable.Columns collection.
    	/// Use Cpc.DotiLicenseWaiverEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DotiLicenseWaiverColumn {
			get { return TypedTable.DotiLicenseWaiverColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.DotiLicenseWaiver" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.DotiLicenseWaiver" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool DotiLicenseWaiver {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("DotiLicenseWaiver", GetDotiLicenseWaiverImpl, out __entity)) return __entity;
				return GetDotiLicenseWaiverImpl();
    		}
    		set {
				if (SetInterceptor<bool>("DotiLicenseWaiver", value, SetDotiLicenseWaiverImpl) == false) SetDotiLicenseWaiverImpl(value);
    		}
    	}
    	private bool GetDotiLicenseWaiverImpl() {
    		return (bool) GetColumnValue(DotiLicenseWaiverColumn, typeof(bool), false);
    	}
    	private void SetDotiLicenseWaiverImpl(bool value) {
    		SetColumnValue(DotiLicenseWaiverColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for MinimumValue by calling the DataTable.Columns collection.
    	/// Use Cpc.MinimumValueEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MinimumValueColumn {
			get { return TypedTable.MinimumValueColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.MinimumValue" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.MinimumValue" /> value.
    	/// </value>
    	[DBDataType(typeof(decimal))]
    	public virtual decimal? MinimumValue {
    		get {
    			decimal? __entity;
				if (GetInterceptor<decimal?>("MinimumValue", GetMinimumValueImpl, out __entity)) return __entity;
				return GetMinimumValueImpl();
    		}
    		set {
				if (SetInterceptor<decimal?>("MinimumValue", value, SetMinimumValueImpl) == false) SetMinimumValueImpl(value);
    		}
    	}
    	private decimal? GetMinimumValueImpl() {
    		return (decimal?) GetColumnValue(MinimumValueColumn, typeof(decimal), true);
    	}
    	private void SetMinimumValueImpl(decimal? value) {
    		SetColumnValue(MinimumValueColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for MaximumValue by calling the DataTable.Columns collection.
    	/// Use Cpc.MaximumValueEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MaximumValueColumn {
			get { return TypedTable.MaximumValueColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.MaximumValue" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.MaximumValue" /> value.
    	/// </value>
    	[DBDataType(typeof(decimal))]
    	public virtual decimal? MaximumValue {
    		get {
    			decimal? __entity;
				if (GetInterceptor<decimal?>("MaximumValue", GetMaximumValueImpl, out __entity)) return __entity;
				return GetMaximumValueImpl();
    		}
    		set {
				if (SetInterceptor<decimal?>("MaximumValue", value, SetMaximumValueImpl) == false) SetMaximumValueImpl(value);
    		}
    	}
    	private decimal? GetMaximumValueImpl() {
    		return (decimal?) GetColumnValue(MaximumValueColumn, typeof(decimal), true);
    	}
    	private void SetMaximumValueImpl(decimal? value) {
    		SetColumnValue(MaximumValueColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsWarehouse by calling the DataTable.Columns collection.
    	/// Use Cpc.IsWarehouseEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsWarehouseColumn {
			get { return TypedTable.IsWarehouseColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsWarehouse" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsWarehouse" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsWarehouse {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsWarehouse", GetIsWarehouseImpl, out __entity)) return __entity;
				return GetIsWarehouseImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsWarehouse", value, SetIsWarehouseImpl) == false) SetIsWarehouseImpl(value);
    		}
    	}
    	private bool GetIsWarehouseImpl() {
    		return (bool) GetColumnValue(IsWarehouseColumn, typeof(bool), false);
    	}
    	private void SetIsWarehouseImpl(bool value) {
    		SetColumnValue(IsWarehouseColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsTransportModeOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsTransportModeOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsTransportModeOptionalColumn {
			get { return TypedTable.IsTransportModeOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsTransportModeOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsTransportModeOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsTransportModeOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsTransportModeOptional", GetIsTransportModeOptionalImpl, out __entity)) return __entity;
				return GetIsTransportModeOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsTransportModeOptional", value, SetIsTransportModeOptionalImpl) == false) SetIsTransportModeOptionalImpl(value);
    		}
    	}
    	private bool GetIsTransportModeOptionalImpl() {
    		return (bool) GetColumnValue(IsTransportModeOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsTransportModeOptionalImpl(bool value) {
    		SetColumnValue(IsTransportModeOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsInvoiceAmountOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsInvoiceAmountOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsInvoiceAmountOptionalColumn {
			get { return TypedTable.IsInvoiceAmountOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsInvoiceAmountOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsInvoiceAmountOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsInvoiceAmountOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsInvoiceAmountOptional", GetIsInvoiceAmountOptionalImpl, out __entity)) return __entity;
				return GetIsInvoiceAmountOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsInvoiceAmountOptional", value, SetIsInvoiceAmountOptionalImpl) == false) SetIsInvoiceAmountOptionalImpl(value);
    		}
    	}
    	private bool GetIsInvoiceAmountOptionalImpl() {
    		return (bool) GetColumnValue(IsInvoiceAmountOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsInvoiceAmountOptionalImpl(bool value) {
    		SetColumnValue(IsInvoiceAmountOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsAdjustmentOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsAdjustmentOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsAdjustmentOptionalColumn {
			get { return TypedTable.IsAdjustmentOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsAdjustmentOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsAdjustmentOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsAdjustmentOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsAdjustmentOptional", GetIsAdjustmentOptionalImpl, out __entity)) return __entity;
				return GetIsAdjustmentOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsAdjustmentOptional", value, SetIsAdjustmentOptionalImpl) == false) SetIsAdjustmentOptionalImpl(value);
    		}
    	}
    	private bool GetIsAdjustmentOptionalImpl() {
    		return (bool) GetColumnValue(IsAdjustmentOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsAdjustmentOptionalImpl(bool value) {
    		SetColumnValue(IsAdjustmentOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsOriginCountryOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsOriginCountryOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsOriginCountryOptionalColumn {
			get { return TypedTable.IsOriginCountryOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsOriginCountryOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsOriginCountryOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsOriginCountryOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsOriginCountryOptional", GetIsOriginCountryOptionalImpl, out __entity)) return __entity;
				return GetIsOriginCountryOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsOriginCountryOptional", value, SetIsOriginCountryOptionalImpl) == false) SetIsOriginCountryOptionalImpl(value);
    		}
    	}
    	private bool GetIsOriginCountryOptionalImpl() {
    		return (bool) GetColumnValue(IsOriginCountryOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsOriginCountryOptionalImpl(bool value) {
    		SetColumnValue(IsOriginCountryOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsValuationRequired by calling the DataTable.Columns collection.
    	/// Use Cpc.IsValuationRequiredEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsValuationRequiredColumn {
			get { return TypedTable.IsValuationRequiredColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsValuationRequired" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsValuationRequired" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsValuationRequired {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsValuationRequired", GetIsValuationRequiredImpl, out __entity)) return __entity;
				return GetIsValuationRequiredImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsValuationRequired", value, SetIsValuationRequiredImpl) == false) SetIsValuationRequiredImpl(value);
    		}
    	}
    	private bool GetIsValuationRequiredImpl() {
    		return (bool) GetColumnValue(IsValuationRequiredColumn, typeof(bool), false);
    	}
    	private void SetIsValuationRequiredImpl(bool value) {
    		SetColumnValue(IsValuationRequiredColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsLowDutyWaiver by calling the DataTable.Columns collection.
    	/// Use Cpc.IsLowDutyWaiverEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsLowDutyWaiverColumn {
			get { return TypedTable.IsLowDutyWaiverColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsLowDutyWaiver" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsLowDutyWaiver" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsLowDutyWaiver {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsLowDutyWaiver", GetIsLowDutyWaiverImpl, out __entity)) return __entity;
				return GetIsLowDutyWaiverImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsLowDutyWaiver", value, SetIsLowDutyWaiverImpl) == false) SetIsLowDutyWaiverImpl(value);
    		}
    	}
    	private bool GetIsLowDutyWaiverImpl() {
    		return (bool) GetColumnValue(IsLowDutyWaiverColumn, typeof(bool), false);
    	}
    	private void SetIsLowDutyWaiverImpl(bool value) {
    		SetColumnValue(IsLowDutyWaiverColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsPrelodgmentProhibitied by calling the DataTable.Columns collection.
    	/// Use Cpc.IsPrelodgmentProhibitiedEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsPrelodgmentProhibitiedColumn {
			get { return TypedTable.IsPrelodgmentProhibitiedColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsPrelodgmentProhibitied" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsPrelodgmentProhibitied" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsPrelodgmentProhibitied {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsPrelodgmentProhibitied", GetIsPrelodgmentProhibitiedImpl, out __entity)) return __entity;
				return GetIsPrelodgmentProhibitiedImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsPrelodgmentProhibitied", value, SetIsPrelodgmentProhibitiedImpl) == false) SetIsPrelodgmentProhibitiedImpl(value);
    		}
    	}
    	private bool GetIsPrelodgmentProhibitiedImpl() {
    		return (bool) GetColumnValue(IsPrelodgmentProhibitiedColumn, typeof(bool), false);
    	}
    	private void SetIsPrelodgmentProhibitiedImpl(bool value) {
    		SetColumnValue(IsPrelodgmentProhibitiedColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsConsigneeOptional by calling the DataTable.Columns collection.
    	/// Use Cpc.IsConsigneeOptionalEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsConsigneeOptionalColumn {
			get { return TypedTable.IsConsigneeOptionalColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsConsigneeOptional" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsConsigneeOptional" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsConsigneeOptional {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsConsigneeOptional", GetIsConsigneeOptionalImpl, out __entity)) return __entity;
				return GetIsConsigneeOptionalImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsConsigneeOptional", value, SetIsConsigneeOptionalImpl) == false) SetIsConsigneeOptionalImpl(value);
    		}
    	}
    	private bool GetIsConsigneeOptionalImpl() {
    		return (bool) GetColumnValue(IsConsigneeOptionalColumn, typeof(bool), false);
    	}
    	private void SetIsConsigneeOptionalImpl(bool value) {
    		SetColumnValue(IsConsigneeOptionalColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsItemGrossMassRequired by calling the DataTable.Columns collection.
    	/// Use Cpc.IsItemGrossMassRequiredEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsItemGrossMassRequiredColumn {
			get { return TypedTable.IsItemGrossMassRequiredColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsItemGrossMassRequired" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsItemGrossMassRequired" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsItemGrossMassRequired {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsItemGrossMassRequired", GetIsItemGrossMassRequiredImpl, out __entity)) return __entity;
				return GetIsItemGrossMassRequiredImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsItemGrossMassRequired", value, SetIsItemGrossMassRequiredImpl) == false) SetIsItemGrossMassRequiredImpl(value);
    		}
    	}
    	private bool GetIsItemGrossMassRequiredImpl() {
    		return (bool) GetColumnValue(IsItemGrossMassRequiredColumn, typeof(bool), false);
    	}
    	private void SetIsItemGrossMassRequiredImpl(bool value) {
    		SetColumnValue(IsItemGrossMassRequiredColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for GoodsCovered by calling the DataTable.Columns collection.
    	/// Use Cpc.GoodsCoveredEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GoodsCoveredColumn {
			get { return TypedTable.GoodsCoveredColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.GoodsCovered" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.GoodsCovered" /> value.
    	/// </value>
    	[MaxTextLength(1073741823), DBDataType(typeof(string))]
    	public virtual string GoodsCovered {
    		get {
    			string __entity;
				if (GetInterceptor<string>("GoodsCovered", GetGoodsCoveredImpl, out __entity)) return __entity;
				return GetGoodsCoveredImpl();
    		}
    		set {
				if (SetInterceptor<string>("GoodsCovered", value, SetGoodsCoveredImpl) == false) SetGoodsCoveredImpl(value);
    		}
    	}
    	private string GetGoodsCoveredImpl() {
    		return (string) GetColumnValue(GoodsCoveredColumn, typeof(string), true);
    	}
    	private void SetGoodsCoveredImpl(string value) {
    		SetColumnValue(GoodsCoveredColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for OtherInformation by calling the DataTable.Columns collection.
    	/// Use Cpc.OtherInformationEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OtherInformationColumn {
			get { return TypedTable.OtherInformationColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.OtherInformation" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.OtherInformation" /> value.
    	/// </value>
    	[MaxTextLength(1073741823), DBDataType(typeof(string))]
    	public virtual string OtherInformation {
    		get {
    			string __entity;
				if (GetInterceptor<string>("OtherInformation", GetOtherInformationImpl, out __entity)) return __entity;
				return GetOtherInformationImpl();
    		}
    		set {
				if (SetInterceptor<string>("OtherInformation", value, SetOtherInformationImpl) == false) SetOtherInformationImpl(value);
    		}
    	}
    	private string GetOtherInformationImpl() {
    		return (string) GetColumnValue(OtherInformationColumn, typeof(string), true);
    	}
    	private void SetOtherInformationImpl(string value) {
    		SetColumnValue(OtherInformationColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsOutOfWarehouse by calling the DataTable.Columns collection.
    	/// Use Cpc.IsOutOfWarehouseEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsOutOfWarehouseColumn {
			get { return TypedTable.IsOutOfWarehouseColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsOutOfWarehouse" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsOutOfWarehouse" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsOutOfWarehouse {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsOutOfWarehouse", GetIsOutOfWarehouseImpl, out __entity)) return __entity;
				return GetIsOutOfWarehouseImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsOutOfWarehouse", value, SetIsOutOfWarehouseImpl) == false) SetIsOutOfWarehouseImpl(value);
    		}
    	}
    	private bool GetIsOutOfWarehouseImpl() {
    		return (bool) GetColumnValue(IsOutOfWarehouseColumn, typeof(bool), false);
    	}
    	private void SetIsOutOfWarehouseImpl(bool value) {
    		SetColumnValue(IsOutOfWarehouseColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for RequiresOutOfWarehouseDeclaration by calling the DataTable.Columns collection.
    	/// Use Cpc.RequiresOutOfWarehouseDeclarationEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RequiresOutOfWarehouseDeclarationColumn {
			get { return TypedTable.RequiresOutOfWarehouseDeclarationColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.RequiresOutOfWarehouseDeclaration" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.RequiresOutOfWarehouseDeclaration" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool RequiresOutOfWarehouseDeclaration {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("RequiresOutOfWarehouseDeclaration", GetRequiresOutOfWarehouseDeclarationImpl, out __entity)) return __entity;
				return GetRequiresOutOfWarehouseDeclarationImpl();
    		}
    		set {
				if (SetInterceptor<bool>("RequiresOutOfWarehouseDeclaration", value, SetRequiresOutOfWarehouseDeclarationImpl) == false) SetRequiresOutOfWarehouseDeclarationImpl(value);
    		}
    	}
    	private bool GetRequiresOutOfWarehouseDeclarationImpl() {
    		return (bool) GetColumnValue(RequiresOutOfWarehouseDeclarationColumn, typeof(bool), false);
    	}
    	private void SetRequiresOutOfWarehouseDeclarationImpl(bool value) {
    		SetColumnValue(RequiresOutOfWarehouseDeclarationColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for RequiresOutOfWarehouseCountryCode by calling the DataTable.Columns collection.
    	/// Use Cpc.RequiresOutOfWarehouseCountryCodeEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RequiresOutOfWarehouseCountryCodeColumn {
			get { return TypedTable.RequiresOutOfWarehouseCountryCodeColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.RequiresOutOfWarehouseCountryCode" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.RequiresOutOfWarehouseCountryCode" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool RequiresOutOfWarehouseCountryCode {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("RequiresOutOfWarehouseCountryCode", GetRequiresOutOfWarehouseCountryCodeImpl, out __entity)) return __entity;
				return GetRequiresOutOfWarehouseCountryCodeImpl();
    		}
    		set {
				if (SetInterceptor<bool>("RequiresOutOfWarehouseCountryCode", value, SetRequiresOutOfWarehouseCountryCodeImpl) == false) SetRequiresOutOfWarehouseCountryCodeImpl(value);
    		}
    	}
    	private bool GetRequiresOutOfWarehouseCountryCodeImpl() {
    		return (bool) GetColumnValue(RequiresOutOfWarehouseCountryCodeColumn, typeof(bool), false);
    	}
    	private void SetRequiresOutOfWarehouseCountryCodeImpl(bool value) {
    		SetColumnValue(RequiresOutOfWarehouseCountryCodeColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsPreferenceRequired by calling the DataTable.Columns collection.
    	/// Use Cpc.IsPreferenceRequiredEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsPreferenceRequiredColumn {
			get { return TypedTable.IsPreferenceRequiredColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsPreferenceRequired" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsPreferenceRequired" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsPreferenceRequired {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsPreferenceRequired", GetIsPreferenceRequiredImpl, out __entity)) return __entity;
				return GetIsPreferenceRequiredImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsPreferenceRequired", value, SetIsPreferenceRequiredImpl) == false) SetIsPreferenceRequiredImpl(value);
    		}
    	}
    	private bool GetIsPreferenceRequiredImpl() {
    		return (bool) GetColumnValue(IsPreferenceRequiredColumn, typeof(bool), false);
    	}
    	private void SetIsPreferenceRequiredImpl(bool value) {
    		SetColumnValue(IsPreferenceRequiredColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for IsSdiRequired by calling the DataTable.Columns collection.
    	/// Use Cpc.IsSdiRequiredEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsSdiRequiredColumn {
			get { return TypedTable.IsSdiRequiredColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.IsSdiRequired" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.IsSdiRequired" /> value.
    	/// </value>
    	[DBDataType(typeof(bool))]
    	public virtual bool IsSdiRequired {
    		get {
    			bool __entity;
				if (GetInterceptor<bool>("IsSdiRequired", GetIsSdiRequiredImpl, out __entity)) return __entity;
				return GetIsSdiRequiredImpl();
    		}
    		set {
				if (SetInterceptor<bool>("IsSdiRequired", value, SetIsSdiRequiredImpl) == false) SetIsSdiRequiredImpl(value);
    		}
    	}
    	private bool GetIsSdiRequiredImpl() {
    		return (bool) GetColumnValue(IsSdiRequiredColumn, typeof(bool), false);
    	}
    	private void SetIsSdiRequiredImpl(bool value) {
    		SetColumnValue(IsSdiRequiredColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for ModifiedOn by calling the DataTable.Columns collection.
    	/// Use Cpc.ModifiedOnEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.ModifiedOn" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.ModifiedOn" /> value.
    	/// </value>
    	[DBDataType(typeof(System.DateTime))]
    	public virtual System.DateTime? ModifiedOn {
    		get {
    			System.DateTime? __entity;
				if (GetInterceptor<System.DateTime?>("ModifiedOn", GetModifiedOnImpl, out __entity)) return __entity;
				return GetModifiedOnImpl();
    		}
    		set {
				if (SetInterceptor<System.DateTime?>("ModifiedOn", value, SetModifiedOnImpl) == false) SetModifiedOnImpl(value);
    		}
    	}
    	private System.DateTime? GetModifiedOnImpl() {
    		return (System.DateTime?) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
    	}
    	private void SetModifiedOnImpl(System.DateTime? value) {
    		SetColumnValue(ModifiedOnColumn, value);
    	}
		    	/// <summary>
    	/// Returns the Column object for RowVersion by calling the DataTable.Columns collection.
    	/// Use Cpc.RowVersionEntityColumn instead of this property for databinding.  
    	/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
    	/// <summary>
    	/// Gets or sets the <see cref="Cpc.RowVersion" /> column value.        
    	/// </summary>
    	/// <value> 
    	/// The column <see cref="Cpc.RowVersion" /> value.
    	/// </value>
    	[DBDataType(typeof(int))]
    	public virtual int RowVersion {
    		get {
    			int __entity;
				if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out __entity)) return __entity;
				return GetRowVersionImpl();
    		}
    		set {
				if (SetInterceptor<int>("RowVersion", value, SetRowVersionImpl) == false) SetRowVersionImpl(value);
    		}
    	}
    	private int GetRowVersionImpl() {
    		return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
    	}
    	private void SetRowVersionImpl(int value) {
    		SetColumnValue(RowVersionColumn, value);
    	}
		#endregion
		#region Entity Column Definitions
		/// <exclude/>
		public static readonly new EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(Cpc), "CpcCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
		/// <exclude/>
		public static readonly new EntityColumn ImportExportIndicatorIDEntityColumn = new EntityColumn(typeof(Cpc), "ImportExportIndicatorID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn ItemPriceRequiredIDEntityColumn = new EntityColumn(typeof(Cpc), "ItemPriceRequiredID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn StatisticalValueIndicatorIDEntityColumn = new EntityColumn(typeof(Cpc), "StatisticalValueIndicatorID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn AllowedEntryTypeIDEntityColumn = new EntityColumn(typeof(Cpc), "AllowedEntryTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn CodeEntityColumn = new EntityColumn(typeof(Cpc), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
		/// <exclude/>
		public static readonly new EntityColumn SeriesEntityColumn = new EntityColumn(typeof(Cpc), "Series", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
		/// <exclude/>
		public static readonly new EntityColumn IsCommodityCodeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsCommodityCodeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsTaxCalculationOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsTaxCalculationOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn DotiLicenseWaiverEntityColumn = new EntityColumn(typeof(Cpc), "DotiLicenseWaiver", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn MinimumValueEntityColumn = new EntityColumn(typeof(Cpc), "MinimumValue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn MaximumValueEntityColumn = new EntityColumn(typeof(Cpc), "MaximumValue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsWarehouseEntityColumn = new EntityColumn(typeof(Cpc), "IsWarehouse", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsTransportModeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsTransportModeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsInvoiceAmountOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsInvoiceAmountOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsAdjustmentOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsAdjustmentOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsOriginCountryOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsOriginCountryOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsValuationRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsValuationRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsLowDutyWaiverEntityColumn = new EntityColumn(typeof(Cpc), "IsLowDutyWaiver", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsPrelodgmentProhibitiedEntityColumn = new EntityColumn(typeof(Cpc), "IsPrelodgmentProhibitied", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsConsigneeOptionalEntityColumn = new EntityColumn(typeof(Cpc), "IsConsigneeOptional", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsItemGrossMassRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsItemGrossMassRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn GoodsCoveredEntityColumn = new EntityColumn(typeof(Cpc), "GoodsCovered", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn OtherInformationEntityColumn = new EntityColumn(typeof(Cpc), "OtherInformation", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsOutOfWarehouseEntityColumn = new EntityColumn(typeof(Cpc), "IsOutOfWarehouse", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn RequiresOutOfWarehouseDeclarationEntityColumn = new EntityColumn(typeof(Cpc), "RequiresOutOfWarehouseDeclaration", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn RequiresOutOfWarehouseCountryCodeEntityColumn = new EntityColumn(typeof(Cpc), "RequiresOutOfWarehouseCountryCode", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsPreferenceRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsPreferenceRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn IsSdiRequiredEntityColumn = new EntityColumn(typeof(Cpc), "IsSdiRequired", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Cpc), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly new EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Cpc), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
