using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;




// *** USING YOUR OWN PARTIAL CLASSES ***
//
// If this project utilizes customized partial classes, 
// then the partial classes that were generated for your
// project might be overwritten (overridden) when new code is generated. 
//
// To ensure that customized partial classes will NEVER be overwritten,  
// it is HIGHLY RECOMMENDED that all customized partial classes are
// written to files that are under a separate directory - distinct & different  
// from the directory where this Entity wrapper file will be generated to. 
//
// For example, suppose this file was generated to directory "Entities".  
// One would then create and build all customized partial classes in  
// some other directory such as "CustomEntities".  
//
// All customizations should be appropriately named with extension of "partial" class name.
//
// E.g.  If this project has an Entity called Employee, then one would 
// implement a file called EmployeeCustomized.cs.


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
   /// <summary>
   /// Entity 'CrmCpcDefault' generated parent EntityRow.   
   /// All properties of this class are strongly typed mapped to a column in this entity's underlying database table.	
   /// </summary>
   
   [System.Serializable]
   public sealed class CrmCpcDefault : CrmCpcDefaultDataRow
   {
      private CrmCpcDefault() : this((DataRowBuilder)null) {}
      
      /// <summary>
      /// Constructs a new instance of <see cref="CrmCpcDefault"/> class.
      /// If creating instance manually via a language <c>new</c> expression
      /// then you must also set all <c>NOT NULL and NO DEFAULT</c> columns. 
      /// </summary>
      public CrmCpcDefault(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

   		#region Factory Methods
   		public static CrmCpcDefault Create(System.Guid accountId, System.String cpc, QuasalixSupervisingOfficeDefault supervisingOffice )
   		{
   			CrmCpcDefault newEntity = Create<CrmCpcDefault>(supervisingOffice.PersistenceManager);
   			
   			newEntity.AccountID = accountId;
			newEntity.CpcCode = cpc;
			newEntity.QuasalixSupervisingOfficeDefault = supervisingOffice;
            return newEntity;
   		}

      public static CrmCpcDefault Create(System.Guid accountId, System.String cpc, QuasalixSupervisingOfficeUser supervisingOffice )
      {
         CrmCpcDefault newEntity = Create<CrmCpcDefault>(supervisingOffice.PersistenceManager);

         newEntity.AccountID = accountId;
         newEntity.CpcCode = cpc;
         newEntity.QuasalixSupervisingOfficeUser = supervisingOffice;
         return newEntity;
      }
   	#endregion
   }
   
   [Serializable]
   [BindingBrowsable(false)]   
   public class CrmCpcDefaultDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
   {
   	#region Column Object Fields
      private DataColumn mCrmCpcDefaultIDColumn;
      private DataColumn mAccountIDColumn;
      private DataColumn mCpcCodeColumn;
      private DataColumn mQuasalixSupervisingOfficeDefaultIDColumn;
      private DataColumn mQuasalixSupervisingOfficeUserIDColumn;
   	#endregion

   	#region DataTable Constructors
      
      ///<summary>
      /// Initializes a new instance of <c>CrmCpcDefaultDataTable</c>.
      ///</summary>
      public CrmCpcDefaultDataTable() : base() {}

      /// <summary>
      /// For deserialization only.
      /// </summary>
      protected CrmCpcDefaultDataTable(SerializationInfo pInfo ,StreamingContext pContext) : base(pInfo, pContext){}
   	#endregion
   	
   	#region NewRowFromBuilder Method

      /// <summary>
      /// See <see cref="EntityTable.NewRowFromBuilder"/>
      /// </summary>
      protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
      {  
         return new CrmCpcDefault(pRowBuilder);
      }
      
      /// <summary>
      /// Return type of CrmCpcDefault
      /// </summary>
      protected override Type GetRowType() {
      	return typeof(CrmCpcDefault);
      }

   	#endregion
   	
   	#region Abstract Members

      /// <summary>
      /// See <see cref="EntityTable.DataSourceKeyName"/> 
      /// </summary>
      public override string DataSourceKeyName
      {
         get {
            return "default";
         }
      }
   	#endregion
   	
	#region Column Object Properties
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'CrmCpcDefaultID' column.
      /// </summary>
      public DataColumn CrmCpcDefaultIDColumn
      {
      	get {
      		if (mCrmCpcDefaultIDColumn != null) return mCrmCpcDefaultIDColumn;
        		mCrmCpcDefaultIDColumn = GetColumn("CrmCpcDefaultID", true);     	
      		return mCrmCpcDefaultIDColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'AccountID' column.
      /// </summary>
      public DataColumn AccountIDColumn
      {
      	get {
      		if (mAccountIDColumn != null) return mAccountIDColumn;
        		mAccountIDColumn = GetColumn("AccountID", true);     	
      		return mAccountIDColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'CpcCode' column.
      /// </summary>
      public DataColumn CpcCodeColumn
      {
      	get {
      		if (mCpcCodeColumn != null) return mCpcCodeColumn;
        		mCpcCodeColumn = GetColumn("CpcCode", true);     	
      		return mCpcCodeColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'QuasalixSupervisingOfficeDefaultID' column.
      /// </summary>
      public DataColumn QuasalixSupervisingOfficeDefaultIDColumn
      {
      	get {
      		if (mQuasalixSupervisingOfficeDefaultIDColumn != null) return mQuasalixSupervisingOfficeDefaultIDColumn;
        		mQuasalixSupervisingOfficeDefaultIDColumn = GetColumn("QuasalixSupervisingOfficeDefaultID", true);     	
      		return mQuasalixSupervisingOfficeDefaultIDColumn;
      	}
      }

	  
      /// <summary>
      /// Gets the DataColumn object that represents the 'QuasalixSupervisingOfficeUserID' column.
      /// </summary>
      public DataColumn QuasalixSupervisingOfficeUserIDColumn
      {
      	get {
      		if (mQuasalixSupervisingOfficeUserIDColumn != null) return mQuasalixSupervisingOfficeUserIDColumn;
        		mQuasalixSupervisingOfficeUserIDColumn = GetColumn("QuasalixSupervisingOfficeUserID", true);     	
      		return mQuasalixSupervisingOfficeUserIDColumn;
      	}
      }

 
      
   	#endregion
   	
   	#region TableMappingInfo Methods

      /// <summary>
      /// Overrides EntityTable's <see cref="EntityTable.CreateTableMappingInfo"/> method. 
      /// </summary>
      /// <returns></returns>		
      protected override TableMappingInfo CreateTableMappingInfo()
      {
         var info = new RdbTableMappingInfo(this);
         info.SourceOwnerName = "Declaration";
         info.SourceTableName = "CrmCpcDefault";
         info.ConcurrencyColumnName = "";
         info.SourceColumnNames = "*";
         DataColumnMappingCollection colMap =  info.TableMapping.ColumnMappings;
         colMap.Clear();
         colMap.Add("CrmCpcDefaultID", "CrmCpcDefaultID");
         colMap.Add("AccountID", "AccountID");
         colMap.Add("CpcCode", "CpcCode");
         colMap.Add("QuasalixSupervisingOfficeDefaultID", "QuasalixSupervisingOfficeDefaultID");
         colMap.Add("QuasalixSupervisingOfficeUserID", "QuasalixSupervisingOfficeUserID");
         return info;
      }

      /// <summary>
      /// See <see cref="EntityTable.UpdateTableMappingInfo"/>.
      /// </summary>
      protected override void UpdateTableMappingInfo()
      {
        base.UpdateTableMappingInfo();
      }
      
      ///<summary>
      /// Sets Table's column properties such as column Caption property to its user friendly names.
      ///</summary>
      public override void InitColumnProperties()
      {
         base.InitColumnProperties();
         CrmCpcDefaultIDColumn.Caption = "CrmCpcDefaultID";
         AccountIDColumn.Caption = "AccountID";
         CpcCodeColumn.Caption = "CpcCode";
         QuasalixSupervisingOfficeDefaultIDColumn.Caption = "QuasalixSupervisingOfficeDefaultID";
         QuasalixSupervisingOfficeUserIDColumn.Caption = "QuasalixSupervisingOfficeUserID";
      }
   	#endregion
   }
   	
   	
   /// <summary>
   /// EntityRow subclass for Entity CrmCpcDefault
   /// </summary>
   [Serializable]
   public abstract class CrmCpcDefaultDataRow : DeclarationBusinessObjectBase, IRdbEntity
   {
      /// <summary>
      /// Typed EntityTable for a CrmCpcDefault.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public new CrmCpcDefaultDataTable TypedTable {
      	get {
      		return (CrmCpcDefaultDataTable)(Table);
      	}
      }
      
      /// <summary>
      /// Gets the <see cref="T:System.Type" /> of the underlying table class.  In this case CrmCpcDefaultDataTable Type Object
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  public static new Type GetTableType() {
        return typeof(CrmCpcDefaultDataTable);
      }
      
      /// <summary>
      /// Constructs a new instance of <see cref="CrmCpcDefaultDataRow"/> class with a <c>DataRowBuilder</c>
      /// object to build emty row with blank values.
      /// </summary>
      protected CrmCpcDefaultDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}




    
      #region Misc Overrides
      
      /// <summary>
      /// For Internal use only.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual String SqlWhereClause {
      	get {
      		return "";
      	}
      }
      
      /// <summary>
      /// For Internal use only.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct {
      	get {
      		return false;
      	}
      }
      
      #endregion



      #region Relations
      
      /// <summary>
      /// Parent relation pointing to <see cref="QuasalixSupervisingOfficeDefault"/>. 
      /// </summary>
	  [RelationProperty("QuasalixSupervisingOfficeDefault_CrmCpcDefault", QueryDirection.ToParent)]
      public virtual QuasalixSupervisingOfficeDefault QuasalixSupervisingOfficeDefault
     {
      	get {		
 			QuasalixSupervisingOfficeDefault retVal;
			if (GetInterceptor<QuasalixSupervisingOfficeDefault>("QuasalixSupervisingOfficeDefault", GetQuasalixSupervisingOfficeDefaultImpl, out retVal))
				return retVal;
			return GetQuasalixSupervisingOfficeDefaultImpl();
      	}
      	set {
			if (!SetInterceptor<QuasalixSupervisingOfficeDefault>("QuasalixSupervisingOfficeDefault", value, SetQuasalixSupervisingOfficeDefaultImpl))
      			SetQuasalixSupervisingOfficeDefaultImpl(value);
      }
     }
     
     private QuasalixSupervisingOfficeDefault GetQuasalixSupervisingOfficeDefaultImpl()
     {
     	return GetParent<QuasalixSupervisingOfficeDefault>(EntityRelations.QuasalixSupervisingOfficeDefault_CrmCpcDefault, this.PersistenceManager.DefaultQueryStrategy);
     }
     
	 private void SetQuasalixSupervisingOfficeDefaultImpl(QuasalixSupervisingOfficeDefault value)
	 {
		if (value == null) {
      		SetNull(QuasalixSupervisingOfficeDefaultIDColumn);			
      	}
      	else {
      		SetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, value, value.QuasalixSupervisingOfficeDefaultIDColumn);
      	}
		base.OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeDefault"));
	 }

     
      /// <summary>
      /// Parent relation pointing to <see cref="QuasalixSupervisingOfficeUser"/>. 
      /// </summary>
	  [RelationProperty("QuasalixSupervisingOfficeUser_CrmCpcDefault", QueryDirection.ToParent)]
      public virtual QuasalixSupervisingOfficeUser QuasalixSupervisingOfficeUser
     {
      	get {		
 			QuasalixSupervisingOfficeUser retVal;
			if (GetInterceptor<QuasalixSupervisingOfficeUser>("QuasalixSupervisingOfficeUser", GetQuasalixSupervisingOfficeUserImpl, out retVal))
				return retVal;
			return GetQuasalixSupervisingOfficeUserImpl();
      	}
      	set {
			if (!SetInterceptor<QuasalixSupervisingOfficeUser>("QuasalixSupervisingOfficeUser", value, SetQuasalixSupervisingOfficeUserImpl))
      			SetQuasalixSupervisingOfficeUserImpl(value);
      }
     }
     
     private QuasalixSupervisingOfficeUser GetQuasalixSupervisingOfficeUserImpl()
     {
     	return GetParent<QuasalixSupervisingOfficeUser>(EntityRelations.QuasalixSupervisingOfficeUser_CrmCpcDefault, this.PersistenceManager.DefaultQueryStrategy);
     }
     
	 private void SetQuasalixSupervisingOfficeUserImpl(QuasalixSupervisingOfficeUser value)
	 {
		if (value == null) {
      		SetNull(QuasalixSupervisingOfficeUserIDColumn);			
      	}
      	else {
      		SetColumnValue(QuasalixSupervisingOfficeUserIDColumn, value, value.QuasalixSupervisingOfficeUserIDColumn);
      	}
		base.OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeUser"));
	 }

      #endregion
      
      
      #region Simple Properties
      
      /// <summary>
      /// Gets the <see cref="T:System.Data.DataColumn"/> object store underlying data column <c>CrmCpcDefaultID</c> in the physical database table.
	  /// Used for advanced programming only when accessing Row Indexer to avoid repeated string lookups against data column name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual DataColumn CrmCpcDefaultIDColumn {
      	get { return TypedTable.CrmCpcDefaultIDColumn; }  	
      }
      
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid CrmCpcDefaultID {
      	get {
			System.Guid retVal;
			if (GetInterceptor<System.Guid>("CrmCpcDefaultID", GetCrmCpcDefaultIDImpl, out retVal))
				return retVal;
			return GetCrmCpcDefaultIDImpl();
      	}
      }
      
      private System.Guid GetCrmCpcDefaultIDImpl()
      {     
      	return (System.Guid)this.GetColumnValue(CrmCpcDefaultIDColumn, typeof(System.Guid), false);          
      }
      
	  /// <summary>
      /// Gets the <see cref="T:System.Data.DataColumn"/> object store underlying data column <c>AccountID</c> in the physical database table.
	  /// Used for advanced programming only when accessing Row Indexer to avoid repeated string lookups against data column name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual DataColumn AccountIDColumn {
      	get { return TypedTable.AccountIDColumn; }  	
      }
      
      [DBDataType(typeof(System.Guid))]
      public virtual System.Guid AccountID {
      	get {
			System.Guid retVal;
			if (GetInterceptor<System.Guid>("AccountID", GetAccountIDImpl, out retVal))
				return retVal;
			return GetAccountIDImpl();
      	}
      	set {
			if (!SetInterceptor<System.Guid>("AccountID", value, SetAccountIDImpl))
      			SetAccountIDImpl(value);
      }
      }
      
      private System.Guid GetAccountIDImpl()
      {     
      	return (System.Guid)this.GetColumnValue(AccountIDColumn, typeof(System.Guid), false);          
      }
      
      private void SetAccountIDImpl(System.Guid value)
      { 
      	 this.SetColumnValue(AccountIDColumn, value);
      }
      
	  /// <summary>
      /// Gets the <see cref="T:System.Data.DataColumn"/> object store underlying data column <c>CpcCode</c> in the physical database table.
	  /// Used for advanced programming only when accessing Row Indexer to avoid repeated string lookups against data column name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual DataColumn CpcCodeColumn {
      	get { return TypedTable.CpcCodeColumn; }  	
      }
      
      [MaxTextLength(7)]
      [DBDataType(typeof(string))]
      public virtual string CpcCode {
      	get {
			string retVal;
			if (GetInterceptor<string>("CpcCode", GetCpcCodeImpl, out retVal))
				return retVal;
			return GetCpcCodeImpl();
      	}
      	set {
			if (!SetInterceptor<string>("CpcCode", value, SetCpcCodeImpl))
      			SetCpcCodeImpl(value);
      }
      }
      
      private string GetCpcCodeImpl()
      {     
      	return (string)this.GetColumnValue(CpcCodeColumn, typeof(string), false);          
      }
      
      private void SetCpcCodeImpl(string value)
      { 
      	 this.SetColumnValue(CpcCodeColumn, value);
      }
      
	  /// <summary>
      /// Gets the <see cref="T:System.Data.DataColumn"/> object store underlying data column <c>QuasalixSupervisingOfficeDefaultID</c> in the physical database table.
	  /// Used for advanced programming only when accessing Row Indexer to avoid repeated string lookups against data column name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual DataColumn QuasalixSupervisingOfficeDefaultIDColumn {
      	get { return TypedTable.QuasalixSupervisingOfficeDefaultIDColumn; }  	
      }
      
      [DBDataType(typeof(System.Guid))]
      public virtual System.Nullable<System.Guid> QuasalixSupervisingOfficeDefaultID {
      	get {
			System.Nullable<System.Guid> retVal;
			if (GetInterceptor<System.Nullable<System.Guid>>("QuasalixSupervisingOfficeDefaultID", GetQuasalixSupervisingOfficeDefaultIDImpl, out retVal))
				return retVal;
			return GetQuasalixSupervisingOfficeDefaultIDImpl();
      	}
      	set {
			if (!SetInterceptor<System.Nullable<System.Guid>>("QuasalixSupervisingOfficeDefaultID", value, SetQuasalixSupervisingOfficeDefaultIDImpl))
      			SetQuasalixSupervisingOfficeDefaultIDImpl(value);
      }
      }
      
      private System.Nullable<System.Guid> GetQuasalixSupervisingOfficeDefaultIDImpl()
      {     
      	return (System.Nullable<System.Guid>)this.GetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, typeof(System.Guid), true);          
      }
      
      private void SetQuasalixSupervisingOfficeDefaultIDImpl(System.Nullable<System.Guid> value)
      { 
      	 this.SetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, value);
      }
      
	  /// <summary>
      /// Gets the <see cref="T:System.Data.DataColumn"/> object store underlying data column <c>QuasalixSupervisingOfficeUserID</c> in the physical database table.
	  /// Used for advanced programming only when accessing Row Indexer to avoid repeated string lookups against data column name.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [BindingBrowsable(false)]
      public virtual DataColumn QuasalixSupervisingOfficeUserIDColumn {
      	get { return TypedTable.QuasalixSupervisingOfficeUserIDColumn; }  	
      }
      
      [DBDataType(typeof(System.Guid))]
      public virtual System.Nullable<System.Guid> QuasalixSupervisingOfficeUserID {
      	get {
			System.Nullable<System.Guid> retVal;
			if (GetInterceptor<System.Nullable<System.Guid>>("QuasalixSupervisingOfficeUserID", GetQuasalixSupervisingOfficeUserIDImpl, out retVal))
				return retVal;
			return GetQuasalixSupervisingOfficeUserIDImpl();
      	}
      	set {
			if (!SetInterceptor<System.Nullable<System.Guid>>("QuasalixSupervisingOfficeUserID", value, SetQuasalixSupervisingOfficeUserIDImpl))
      			SetQuasalixSupervisingOfficeUserIDImpl(value);
      }
      }
      
      private System.Nullable<System.Guid> GetQuasalixSupervisingOfficeUserIDImpl()
      {     
      	return (System.Nullable<System.Guid>)this.GetColumnValue(QuasalixSupervisingOfficeUserIDColumn, typeof(System.Guid), true);          
      }
      
      private void SetQuasalixSupervisingOfficeUserIDImpl(System.Nullable<System.Guid> value)
      { 
      	 this.SetColumnValue(QuasalixSupervisingOfficeUserIDColumn, value);
      }
      
      #endregion


	/// <summary>
	/// Initialized an EntityColumn for every column in the underlying Data Table.  This provides an alias to the actual table/column.
	/// </summary>
	public static readonly EntityColumn	CrmCpcDefaultIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "CrmCpcDefaultID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Initialized an EntityColumn for every column in the underlying Data Table.  This provides an alias to the actual table/column.
	/// </summary>
	public static readonly EntityColumn	AccountIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "AccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Initialized an EntityColumn for every column in the underlying Data Table.  This provides an alias to the actual table/column.
	/// </summary>
	public static readonly EntityColumn	CpcCodeEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "CpcCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Initialized an EntityColumn for every column in the underlying Data Table.  This provides an alias to the actual table/column.
	/// </summary>
	public static readonly EntityColumn	QuasalixSupervisingOfficeDefaultIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "QuasalixSupervisingOfficeDefaultID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
	/// <summary>
	/// Initialized an EntityColumn for every column in the underlying Data Table.  This provides an alias to the actual table/column.
	/// </summary>
	public static readonly EntityColumn	QuasalixSupervisingOfficeUserIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "QuasalixSupervisingOfficeUserID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

   }
}
