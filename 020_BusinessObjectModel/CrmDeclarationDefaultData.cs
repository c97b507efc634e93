using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel{
	#region CrmDeclarationDefaultDataTable
	/// <summary>
	/// DataTable class for CrmDeclarationDefault.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class CrmDeclarationDefaultDataTable : CYRETIXBusinessObjectDataTable, IRdbTable{
		#region Private
		private DataColumn mCrmDeclarationDefaultIDColumn;
		private DataColumn mAccountIDColumn;
		private DataColumn mDefaultCountryIDColumn;
		private DataColumn mRepresentationIDColumn;
		private DataColumn mDefermentPrefixIDColumn;
		private DataColumn mDefaultRemovalCustomerIDColumn;
		private DataColumn mDefaultIsdBadgeIDColumn;
		private DataColumn mDefermentNumberColumn;
		private DataColumn mAlwaysUseDefermentColumn;
		private DataColumn mIsPrimaryDeclarantColumn;
		private DataColumn mUseEoriOnImportDeclarationsColumn;
		private DataColumn mUseEoriOnExportDeclarationsColumn;
		private DataColumn mCfspAuthorisedColumn;
		private DataColumn mRequiresSupplementaryDeclarationsColumn;
		private DataColumn mRequiresFsdColumn;
		private DataColumn mDefaultSfdCpcCodeColumn;
		private DataColumn mDefaultIsdCpcCodeColumn;
		private DataColumn mDefaultIswCpcCodeColumn;
		private DataColumn mDefaultWarehouseIdentityColumn;
		private DataColumn mDefaultWarehouseSiteColumn;
		private DataColumn mInsurancePercentageColumn;
		private DataColumn mAutoAddInsurancePercentageColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mDefaultInventoryLinkedOceanSubDivisionIDColumn;
		private DataColumn mDefaultNonInventoryLinkedSubDivisionIDColumn;
		private DataColumn mIsPrimaryCfspDeclarantColumn;
		private DataColumn mUsePostponedVatColumn;
		#endregion
		#region Construction 
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CrmDeclarationDefaultDataTable(){ }
		
		/// <summary>
		/// Constructor required for serialization.
		/// </summary>
		// Protected because it doesn't need to be public
		protected CrmDeclarationDefaultDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }
		
		/// <summary>
		/// Constructs a row from a DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder to build the row with</param>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder){
			return new CrmDeclarationDefault(pRowBuilder);
		}
		protected override Type GetRowType(){
			return typeof(CrmDeclarationDefault);
		}
		#endregion
		#region Properties 
		
		/// <summary>
		/// Gets the name of the DataSource (typically a database) assigned to
		/// this type as specified in the EntityManager's metadata.
		/// </summary>
		public override string DataSourceKeyName{
			get {return "default";}
		}
		
		/// <summary>
		/// Gets the CrmDeclarationDefaultID column. This column represents the ID
		/// for this CrmDeclarationDefault.
		/// </summary>
		public DataColumn CrmDeclarationDefaultIDColumn{
			get {
				if(this.mCrmDeclarationDefaultIDColumn != null){
					return this.mCrmDeclarationDefaultIDColumn;
				}
				this.mCrmDeclarationDefaultIDColumn = this.GetColumn("CrmDeclarationDefaultID", true);
				return this.mCrmDeclarationDefaultIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the AccountID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related Account.
		/// </summary>
		public DataColumn AccountIDColumn{
			get {
				if(this.mAccountIDColumn != null){
					return this.mAccountIDColumn;
				}
				this.mAccountIDColumn = this.GetColumn("AccountID", true);
				return this.mAccountIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultCountryID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related Country.
		/// </summary>
		public DataColumn DefaultCountryIDColumn{
			get {
				if(this.mDefaultCountryIDColumn != null){
					return this.mDefaultCountryIDColumn;
				}
				this.mDefaultCountryIDColumn = this.GetColumn("DefaultCountryID", true);
				return this.mDefaultCountryIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the RepresentationID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related Representation.
		/// </summary>
		public DataColumn RepresentationIDColumn{
			get {
				if(this.mRepresentationIDColumn != null){
					return this.mRepresentationIDColumn;
				}
				this.mRepresentationIDColumn = this.GetColumn("RepresentationID", true);
				return this.mRepresentationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefermentPrefixID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related DefermentPrefix.
		/// </summary>
		public DataColumn DefermentPrefixIDColumn{
			get {
				if(this.mDefermentPrefixIDColumn != null){
					return this.mDefermentPrefixIDColumn;
				}
				this.mDefermentPrefixIDColumn = this.GetColumn("DefermentPrefixID", true);
				return this.mDefermentPrefixIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultRemovalCustomerID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related DefaultRemovalCustomer.
		/// </summary>
		public DataColumn DefaultRemovalCustomerIDColumn{
			get {
				if(this.mDefaultRemovalCustomerIDColumn != null){
					return this.mDefaultRemovalCustomerIDColumn;
				}
				this.mDefaultRemovalCustomerIDColumn = this.GetColumn("DefaultRemovalCustomerID", true);
				return this.mDefaultRemovalCustomerIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultIsdBadgeID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related DefaultIsdBadge.
		/// </summary>
		public DataColumn DefaultIsdBadgeIDColumn{
			get {
				if(this.mDefaultIsdBadgeIDColumn != null){
					return this.mDefaultIsdBadgeIDColumn;
				}
				this.mDefaultIsdBadgeIDColumn = this.GetColumn("DefaultIsdBadgeID", true);
				return this.mDefaultIsdBadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefermentNumber column.  This column Gets the DefermentNumber value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefermentNumberColumn{
			get {
				if(this.mDefermentNumberColumn != null){
					return this.mDefermentNumberColumn;
				}
				this.mDefermentNumberColumn = this.GetColumn("DefermentNumber", true);
				return this.mDefermentNumberColumn;
			}
		}
		
		/// <summary>
		/// Gets the AlwaysUseDeferment column.  This column Gets the AlwaysUseDeferment value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn AlwaysUseDefermentColumn{
			get {
				if(this.mAlwaysUseDefermentColumn != null){
					return this.mAlwaysUseDefermentColumn;
				}
				this.mAlwaysUseDefermentColumn = this.GetColumn("AlwaysUseDeferment", true);
				return this.mAlwaysUseDefermentColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsPrimaryDeclarant column.  This column Gets the IsPrimaryDeclarant value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn IsPrimaryDeclarantColumn{
			get {
				if(this.mIsPrimaryDeclarantColumn != null){
					return this.mIsPrimaryDeclarantColumn;
				}
				this.mIsPrimaryDeclarantColumn = this.GetColumn("IsPrimaryDeclarant", true);
				return this.mIsPrimaryDeclarantColumn;
			}
		}
		
		/// <summary>
		/// Gets the UseEoriOnImportDeclarations column.  This column Gets the UseEoriOnImportDeclarations value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn UseEoriOnImportDeclarationsColumn{
			get {
				if(this.mUseEoriOnImportDeclarationsColumn != null){
					return this.mUseEoriOnImportDeclarationsColumn;
				}
				this.mUseEoriOnImportDeclarationsColumn = this.GetColumn("UseEoriOnImportDeclarations", true);
				return this.mUseEoriOnImportDeclarationsColumn;
			}
		}
		
		/// <summary>
		/// Gets the UseEoriOnExportDeclarations column.  This column Gets the UseEoriOnExportDeclarations value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn UseEoriOnExportDeclarationsColumn{
			get {
				if(this.mUseEoriOnExportDeclarationsColumn != null){
					return this.mUseEoriOnExportDeclarationsColumn;
				}
				this.mUseEoriOnExportDeclarationsColumn = this.GetColumn("UseEoriOnExportDeclarations", true);
				return this.mUseEoriOnExportDeclarationsColumn;
			}
		}
		
		/// <summary>
		/// Gets the CfspAuthorised column.  This column Gets the CfspAuthorised value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn CfspAuthorisedColumn{
			get {
				if(this.mCfspAuthorisedColumn != null){
					return this.mCfspAuthorisedColumn;
				}
				this.mCfspAuthorisedColumn = this.GetColumn("CfspAuthorised", true);
				return this.mCfspAuthorisedColumn;
			}
		}
		
		/// <summary>
		/// Gets the RequiresSupplementaryDeclarations column.  This column Gets the RequiresSupplementaryDeclarations value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn RequiresSupplementaryDeclarationsColumn{
			get {
				if(this.mRequiresSupplementaryDeclarationsColumn != null){
					return this.mRequiresSupplementaryDeclarationsColumn;
				}
				this.mRequiresSupplementaryDeclarationsColumn = this.GetColumn("RequiresSupplementaryDeclarations", true);
				return this.mRequiresSupplementaryDeclarationsColumn;
			}
		}
		
		/// <summary>
		/// Gets the RequiresFsd column.  This column Gets the RequiresFsd value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn RequiresFsdColumn{
			get {
				if(this.mRequiresFsdColumn != null){
					return this.mRequiresFsdColumn;
				}
				this.mRequiresFsdColumn = this.GetColumn("RequiresFsd", true);
				return this.mRequiresFsdColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultSfdCpcCode column.  This column Gets the DefaultSfdCpcCode value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefaultSfdCpcCodeColumn{
			get {
				if(this.mDefaultSfdCpcCodeColumn != null){
					return this.mDefaultSfdCpcCodeColumn;
				}
				this.mDefaultSfdCpcCodeColumn = this.GetColumn("DefaultSfdCpcCode", true);
				return this.mDefaultSfdCpcCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultIsdCpcCode column.  This column Gets the DefaultIsdCpcCode value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefaultIsdCpcCodeColumn{
			get {
				if(this.mDefaultIsdCpcCodeColumn != null){
					return this.mDefaultIsdCpcCodeColumn;
				}
				this.mDefaultIsdCpcCodeColumn = this.GetColumn("DefaultIsdCpcCode", true);
				return this.mDefaultIsdCpcCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultIswCpcCode column.  This column Gets the DefaultIswCpcCode value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefaultIswCpcCodeColumn{
			get {
				if(this.mDefaultIswCpcCodeColumn != null){
					return this.mDefaultIswCpcCodeColumn;
				}
				this.mDefaultIswCpcCodeColumn = this.GetColumn("DefaultIswCpcCode", true);
				return this.mDefaultIswCpcCodeColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultWarehouseIdentity column.  This column Gets the DefaultWarehouseIdentity value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefaultWarehouseIdentityColumn{
			get {
				if(this.mDefaultWarehouseIdentityColumn != null){
					return this.mDefaultWarehouseIdentityColumn;
				}
				this.mDefaultWarehouseIdentityColumn = this.GetColumn("DefaultWarehouseIdentity", true);
				return this.mDefaultWarehouseIdentityColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultWarehouseSite column.  This column Gets the DefaultWarehouseSite value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn DefaultWarehouseSiteColumn{
			get {
				if(this.mDefaultWarehouseSiteColumn != null){
					return this.mDefaultWarehouseSiteColumn;
				}
				this.mDefaultWarehouseSiteColumn = this.GetColumn("DefaultWarehouseSite", true);
				return this.mDefaultWarehouseSiteColumn;
			}
		}
		
		/// <summary>
		/// Gets the InsurancePercentage column.  This column Gets the InsurancePercentage value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn InsurancePercentageColumn{
			get {
				if(this.mInsurancePercentageColumn != null){
					return this.mInsurancePercentageColumn;
				}
				this.mInsurancePercentageColumn = this.GetColumn("InsurancePercentage", true);
				return this.mInsurancePercentageColumn;
			}
		}
		
		/// <summary>
		/// Gets the AutoAddInsurancePercentage column.  This column Gets the AutoAddInsurancePercentage value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn AutoAddInsurancePercentageColumn{
			get {
				if(this.mAutoAddInsurancePercentageColumn != null){
					return this.mAutoAddInsurancePercentageColumn;
				}
				this.mAutoAddInsurancePercentageColumn = this.GetColumn("AutoAddInsurancePercentage", true);
				return this.mAutoAddInsurancePercentageColumn;
			}
		}
		
		/// <summary>
		/// Gets the RowVersion column.  This column Gets the RowVersion value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn RowVersionColumn{
			get {
				if(this.mRowVersionColumn != null){
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultInventoryLinkedOceanSubDivisionID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related DefaultInventoryLinkedOceanSubDivision.
		/// </summary>
		public DataColumn DefaultInventoryLinkedOceanSubDivisionIDColumn{
			get {
				if(this.mDefaultInventoryLinkedOceanSubDivisionIDColumn != null){
					return this.mDefaultInventoryLinkedOceanSubDivisionIDColumn;
				}
				this.mDefaultInventoryLinkedOceanSubDivisionIDColumn = this.GetColumn("DefaultInventoryLinkedOceanSubDivisionID", true);
				return this.mDefaultInventoryLinkedOceanSubDivisionIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the DefaultNonInventoryLinkedSubDivisionID column. This column represents the ID linking this
		/// CrmDeclarationDefault to the related DefaultNonInventoryLinkedSubDivision.
		/// </summary>
		public DataColumn DefaultNonInventoryLinkedSubDivisionIDColumn{
			get {
				if(this.mDefaultNonInventoryLinkedSubDivisionIDColumn != null){
					return this.mDefaultNonInventoryLinkedSubDivisionIDColumn;
				}
				this.mDefaultNonInventoryLinkedSubDivisionIDColumn = this.GetColumn("DefaultNonInventoryLinkedSubDivisionID", true);
				return this.mDefaultNonInventoryLinkedSubDivisionIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the IsPrimaryCfspDeclarant column.  This column Gets the IsPrimaryCfspDeclarant value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn IsPrimaryCfspDeclarantColumn{
			get {
				if(this.mIsPrimaryCfspDeclarantColumn != null){
					return this.mIsPrimaryCfspDeclarantColumn;
				}
				this.mIsPrimaryCfspDeclarantColumn = this.GetColumn("IsPrimaryCfspDeclarant", true);
				return this.mIsPrimaryCfspDeclarantColumn;
			}
		}
		
		/// <summary>
		/// Gets the UsePostponedVat column.  This column Gets the UsePostponedVat value for
		/// this CrmDeclarationDefault.
		/// </summary>
		public DataColumn UsePostponedVatColumn{
			get {
				if(this.mUsePostponedVatColumn != null){
					return this.mUsePostponedVatColumn;
				}
				this.mUsePostponedVatColumn = this.GetColumn("UsePostponedVat", true);
				return this.mUsePostponedVatColumn;
			}
		}
		#endregion
		#region Data Source Mapping Info 
		
		/// <summary>
		/// Creates a TableMappingInfo specific to the type of DataSource the
		/// entity originated from or will be saved to. This determines such
		/// actions as what parameter char to use, how to enclose names, and so on.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo(){
			RdbTableMappingInfo ret = new RdbTableMappingInfo(this) {

				SourceOwnerName = "Declaration",
				SourceTableName = "CrmDeclarationDefault"
			};
			ret.ConcurrencyColumnName = "RowVersion";
			ret.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = ret.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("CrmDeclarationDefaultID", "CrmDeclarationDefaultID");
			mappings.Add("AccountID", "AccountID");
			mappings.Add("DefaultCountryID", "DefaultCountryID");
			mappings.Add("RepresentationID", "RepresentationID");
			mappings.Add("DefermentPrefixID", "DefermentPrefixID");
			mappings.Add("DefaultRemovalCustomerID", "DefaultRemovalCustomerID");
			mappings.Add("DefaultIsdBadgeID", "DefaultIsdBadgeID");
			mappings.Add("DefermentNumber", "DefermentNumber");
			mappings.Add("AlwaysUseDeferment", "AlwaysUseDeferment");
			mappings.Add("IsPrimaryDeclarant", "IsPrimaryDeclarant");
			mappings.Add("UseEoriOnImportDeclarations", "UseEoriOnImportDeclarations");
			mappings.Add("UseEoriOnExportDeclarations", "UseEoriOnExportDeclarations");
			mappings.Add("CfspAuthorised", "CfspAuthorised");
			mappings.Add("RequiresSupplementaryDeclarations", "RequiresSupplementaryDeclarations");
			mappings.Add("RequiresFsd", "RequiresFsd");
			mappings.Add("DefaultSfdCpcCode", "DefaultSfdCpcCode");
			mappings.Add("DefaultIsdCpcCode", "DefaultIsdCpcCode");
			mappings.Add("DefaultIswCpcCode", "DefaultIswCpcCode");
			mappings.Add("DefaultWarehouseIdentity", "DefaultWarehouseIdentity");
			mappings.Add("DefaultWarehouseSite", "DefaultWarehouseSite");
			mappings.Add("InsurancePercentage", "InsurancePercentage");
			mappings.Add("AutoAddInsurancePercentage", "AutoAddInsurancePercentage");
			mappings.Add("RowVersion", "RowVersion");
			mappings.Add("DefaultInventoryLinkedOceanSubDivisionID", "DefaultInventoryLinkedOceanSubDivisionID");
			mappings.Add("DefaultNonInventoryLinkedSubDivisionID", "DefaultNonInventoryLinkedSubDivisionID");
			mappings.Add("IsPrimaryCfspDeclarant", "IsPrimaryCfspDeclarant");
			mappings.Add("UsePostponedVat", "UsePostponedVat");
			return ret;
		}
		protected override void UpdateTableMappingInfo(){
			base.UpdateTableMappingInfo();
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}
		
		/// <summary>
		/// Satisfies the IDataTable interface; will initialize the properties of each
		/// of this DataTable's DataColumns.
		/// </summary>
		public override void InitColumnProperties(){
			base.InitColumnProperties();
			CrmDeclarationDefaultIDColumn.Caption = "CrmDeclarationDefaultID";
			AccountIDColumn.Caption = "AccountID";
			DefaultCountryIDColumn.Caption = "DefaultCountryID";
			RepresentationIDColumn.Caption = "RepresentationID";
			DefermentPrefixIDColumn.Caption = "DefermentPrefixID";
			DefaultRemovalCustomerIDColumn.Caption = "DefaultRemovalCustomerID";
			DefaultIsdBadgeIDColumn.Caption = "DefaultIsdBadgeID";
			DefermentNumberColumn.Caption = "DefermentNumber";
			AlwaysUseDefermentColumn.Caption = "AlwaysUseDeferment";
			IsPrimaryDeclarantColumn.Caption = "IsPrimaryDeclarant";
			UseEoriOnImportDeclarationsColumn.Caption = "UseEoriOnImportDeclarations";
			UseEoriOnExportDeclarationsColumn.Caption = "UseEoriOnExportDeclarations";
			CfspAuthorisedColumn.Caption = "CfspAuthorised";
			RequiresSupplementaryDeclarationsColumn.Caption = "RequiresSupplementaryDeclarations";
			RequiresFsdColumn.Caption = "RequiresFsd";
			DefaultSfdCpcCodeColumn.Caption = "DefaultSfdCpcCode";
			DefaultIsdCpcCodeColumn.Caption = "DefaultIsdCpcCode";
			DefaultIswCpcCodeColumn.Caption = "DefaultIswCpcCode";
			DefaultWarehouseIdentityColumn.Caption = "DefaultWarehouseIdentity";
			DefaultWarehouseSiteColumn.Caption = "DefaultWarehouseSite";
			InsurancePercentageColumn.Caption = "InsurancePercentage";
			AutoAddInsurancePercentageColumn.Caption = "AutoAddInsurancePercentage";
			RowVersionColumn.Caption = "RowVersion";
			DefaultInventoryLinkedOceanSubDivisionIDColumn.Caption = "DefaultInventoryLinkedOceanSubDivisionID";
			DefaultNonInventoryLinkedSubDivisionIDColumn.Caption = "DefaultNonInventoryLinkedSubDivisionID";
			IsPrimaryCfspDeclarantColumn.Caption = "IsPrimaryCfspDeclarant";
			UsePostponedVatColumn.Caption = "UsePostponedVat";
		}//InitColumnProperties method
		#endregion
	}
	#endregion
}
