using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel{
	#region CrmDeclarationDefaultBranchReferenceDataRow
	/// <summary>
	/// Data row containing data for a CrmDeclarationDefaultBranchReference.
	/// </summary>
	/// <remarks>
	/// Do not attempt to construct this class directly; instead construct and use the derived
	/// <see cref="CrmDeclarationDefaultBranchReference">CrmDeclarationDefaultBranchReference</see> class.
	/// To learn more about EntityProject data rows, including a description of the
	/// important differences between data rows and entities, see the EntityProject Users Manual.
	/// </remarks>
	[Serializable()]
	public abstract class CrmDeclarationDefaultBranchReferenceDataRow : 
		CYRETIXBusinessObject,
		IRdbEntity{
		#region Shared
		
		/// <summary>
		/// Entity column for CrmDeclarationDefaultBranchReferenceID.
		/// </summary>
		public static readonly EntityColumn CrmDeclarationDefaultBranchReferenceIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "CrmDeclarationDefaultBranchReferenceID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
		/// Entity column for CrmDeclarationDefaultID.
		/// </summary>
		public static readonly EntityColumn CrmDeclarationDefaultIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "CrmDeclarationDefaultID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
		/// Entity column for AccountID.
		/// </summary>
		public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "AccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
		/// Entity column for AiStatementCode.
		/// </summary>
		public static readonly EntityColumn AiStatementCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "AiStatementCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		// End EntityProject code block: Shared
		#endregion
		#region Private Construction
		
		/// <summary>
		/// Constructs this row using the specified <see cref="System.Data.DataRowBuilder"/>.
		/// </summary>
		/// <remarks>
		/// While this constructor cannot be marked as "protected" as its signature might
		/// suggest, you should treat it as if it were and assume that it will be
		/// exposed as such in future versions of this product. DataTable classes will call
		/// this method as part of their implementation of the virtual <see cref="DataTable.NewRowFromBuilder"/> method.
		/// The supplied <paramref name="pRowBuilder"/> must be a <see cref="System.Data.DataRowBuilder"/>
		/// previously obtained from a call to the Builder property of a DataTable on which the
		/// <see cref="DataTable.NewRowFromBuilder"/> method is implemented.
		/// </remarks>
		/// <param name="pRowBuilder">If no error, builds this row instance</param>
		protected CrmDeclarationDefaultBranchReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#endregion
		#region Typed Table Accessor Properties
		
		/// <summary>
		/// Gets the typed table containing this row.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public CrmDeclarationDefaultBranchReferenceDataTable TypedTable{
			get {
				return (CrmDeclarationDefaultBranchReferenceDataTable) this.Table;
			}
		}
		
		/// <summary>
		/// Gets the type of the table associated with this data row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType(){
			return typeof(CrmDeclarationDefaultBranchReferenceDataTable);
		}
		#endregion
		#region Query Info 
		
		/// <summary>
		/// Gets any additional WHERE clause sql text that was specified as
		/// part of a query for this item.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause{
			get {return "";}
		}
		
		/// <summary>
		/// Gets whether to query with SELECT DISTINCT for any query that specified
		/// additional WHERE conditions.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct{
			get {return false;}
		}
		#endregion
		#region Related Row Accessor Properties
		
		/// <summary>
		/// Gets the parent Account  for this row.
		/// </summary>
		/// <remarks>
		/// Related entities will never be null and you should not attempt to test this. Use
		/// this relation accessor to test whether the related entity can be located.
		/// If this entity is detached and the related entity can not be located in this entity's
		/// <see cref="PersistenceManager"/>, null will be returned.
		/// </remarks>
		[RelationProperty("Account_CrmDeclarationDefaultBranchReference", QueryDirection.ParentQuery)]
		public virtual Account Account{
			get {
				Account ret;
				if(GetInterceptor("Account", new PropertyGetterCore<Account>(GetAccountCore), out ret)){
					return ret;
				}
				return GetAccountCore();
			}
			set {
				if(!SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(SetAccountCore))){
					SetAccountCore(value);
				}
			}
		}
		
		private Account GetAccountCore(){
			return this.GetParent<Account>(EntityRelations.Account_CrmDeclarationDefaultBranchReference, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAccountCore(Account value){
			if(value == null){
				SetNull(AccountIDColumn);
			}
			else {
				this.SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
			}
			
			// Fire event for any dependent properties using this one as its source
			OnPropertyChanged(new PropertyChangedEventArgs("Account"));
			
		}		
		
		/// <summary>
		/// Gets the parent CrmDeclarationDefault  for this row.
		/// </summary>
		/// <remarks>
		/// Related entities will never be null and you should not attempt to test this. Use
		/// this relation accessor to test whether the related entity can be located.
		/// If this entity is detached and the related entity can not be located in this entity's
		/// <see cref="PersistenceManager"/>, null will be returned.
		/// </remarks>
		[RelationProperty("CrmDeclarationDefault_CrmDeclarationDefaultBranchReference", QueryDirection.ParentQuery)]
		public virtual CrmDeclarationDefault CrmDeclarationDefault{
			get {
				CrmDeclarationDefault ret;
				if(GetInterceptor("CrmDeclarationDefault", new PropertyGetterCore<CrmDeclarationDefault>(GetCrmDeclarationDefaultCore), out ret)){
					return ret;
				}
				return GetCrmDeclarationDefaultCore();
			}
			set {
				if(!SetInterceptor<CrmDeclarationDefault>("CrmDeclarationDefault", value, new PropertySetterCore<CrmDeclarationDefault>(SetCrmDeclarationDefaultCore))){
					SetCrmDeclarationDefaultCore(value);
				}
			}
		}
		
		private CrmDeclarationDefault GetCrmDeclarationDefaultCore(){
			return this.GetParent<CrmDeclarationDefault>(EntityRelations.CrmDeclarationDefault_CrmDeclarationDefaultBranchReference, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCrmDeclarationDefaultCore(CrmDeclarationDefault value){
			if(value == null){
				SetNull(CrmDeclarationDefaultIDColumn);
			}
			else {
				this.SetColumnValue(CrmDeclarationDefaultIDColumn, value, value.CrmDeclarationDefaultIDColumn);
			}
			
			// Fire event for any dependent properties using this one as its source
			OnPropertyChanged(new PropertyChangedEventArgs("CrmDeclarationDefault"));
			
		}		
		// End EntityProject code block: RelationAccessor
		#endregion
		#region Column Accessor Properties 
		
		/// <summary>
		/// Gets the ID mapped to the CrmDeclarationDefaultBranchReferenceID column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CrmDeclarationDefaultBranchReferenceIDColumn{
			get{ return TypedTable.CrmDeclarationDefaultBranchReferenceIDColumn; }
		}
		
		/// <summary>
		/// Gets the ID for this CrmDeclarationDefaultBranchReference.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CrmDeclarationDefaultBranchReferenceID{
			get {
				System.Guid ret;
				if(GetInterceptor("CrmDeclarationDefaultBranchReferenceID", new PropertyGetterCore<System.Guid>(GetCrmDeclarationDefaultBranchReferenceIDCore),out ret)) {
					return ret;
				}
				return GetCrmDeclarationDefaultBranchReferenceIDCore();
			}
		}

		private System.Guid GetCrmDeclarationDefaultBranchReferenceIDCore(){
			return (System.Guid) this.GetColumnValue(CrmDeclarationDefaultBranchReferenceIDColumn, typeof(System.Guid), false);
		}
		
		/// <summary>
		/// Gets the ID mapped to the CrmDeclarationDefaultID column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CrmDeclarationDefaultIDColumn{
			get{ return TypedTable.CrmDeclarationDefaultIDColumn; }
		}
		
		/// <summary>
		/// Gets the ID linking this CrmDeclarationDefaultBranchReference to the related CrmDeclarationDefault.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CrmDeclarationDefaultID{
			get {
				System.Guid ret;
				if(GetInterceptor("CrmDeclarationDefaultID", new PropertyGetterCore<System.Guid>(GetCrmDeclarationDefaultIDCore),out ret)) {
					return ret;
				}
				return GetCrmDeclarationDefaultIDCore();
			}
			set {
				if(!SetInterceptor("CrmDeclarationDefaultID", value, new PropertySetterCore<System.Guid>(SetCrmDeclarationDefaultIDCore))) {
					SetCrmDeclarationDefaultIDCore(value);
				}
			}
		}

		private System.Guid GetCrmDeclarationDefaultIDCore(){
			return (System.Guid) this.GetColumnValue(CrmDeclarationDefaultIDColumn, typeof(System.Guid), false);
		}

		private void SetCrmDeclarationDefaultIDCore(System.Guid value) {
			this.SetColumnValue(CrmDeclarationDefaultIDColumn, value);
		}

		// End EntityProject code block: Accessor
		/// <summary>
		/// Gets the ID mapped to the AccountID column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AccountIDColumn{
			get{ return TypedTable.AccountIDColumn; }
		}
		
		/// <summary>
		/// Gets the ID linking this CrmDeclarationDefaultBranchReference to the related Account.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid AccountID{
			get {
				System.Guid ret;
				if(GetInterceptor("AccountID", new PropertyGetterCore<System.Guid>(GetAccountIDCore),out ret)) {
					return ret;
				}
				return GetAccountIDCore();
			}
			set {
				if(!SetInterceptor("AccountID", value, new PropertySetterCore<System.Guid>(SetAccountIDCore))) {
					SetAccountIDCore(value);
				}
			}
		}

		private System.Guid GetAccountIDCore(){
			return (System.Guid) this.GetColumnValue(AccountIDColumn, typeof(System.Guid), false);
		}

		private void SetAccountIDCore(System.Guid value) {
			this.SetColumnValue(AccountIDColumn, value);
		}

		/// <summary>
		/// Gets the DataColumn mapped to the AiStatementCode column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AiStatementCodeColumn{
			get{ return TypedTable.AiStatementCodeColumn; }
		}
		
		/// <summary>
		/// Gets or sets the AiStatementCode value for this CrmDeclarationDefaultBranchReference.
		/// </summary>
		[MaxTextLength(5)]
		[DBDataType(typeof(string))]
		public virtual string AiStatementCode{
			get {
				string ret;
				if(GetInterceptor("AiStatementCode", new PropertyGetterCore<string>(GetAiStatementCodeCore),out ret)) {
					return ret;
				}
				return GetAiStatementCodeCore();
			}
			set {
				if(!SetInterceptor("AiStatementCode", value, new PropertySetterCore<string>(SetAiStatementCodeCore))) {
					SetAiStatementCodeCore(value);
				}
			}
		}

		private string GetAiStatementCodeCore(){
			return (string) this.GetColumnValue(AiStatementCodeColumn, typeof(string), false);
		}

		private void SetAiStatementCodeCore(string value) {
			this.SetColumnValue(AiStatementCodeColumn, value);
		}

		// End EntityProject code block: Accessor
		#endregion
	}
#endregion
}
