using System;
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
   /// Entity 'Currency' generated parent EntityRow.   
   /// All properties of this class are strongly typed mapped to a column in this entity's underlying database table.	
   /// </summary>
   
   [System.Serializable]
   public sealed class Currency : CurrencyDataRow
   {
      private Currency() : this((DataRowBuilder)null) {}
      
      /// <summary>
      /// Constructs a new instance of <see cref="Currency"/> class.
      /// If creating instance manually via a language <c>new</c> expression
      /// then you must also set all <c>NOT NULL and NO DEFAULT</c> columns. 
      /// </summary>
      public Currency(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
   }

   
   [Serializable]
   [BindingBrowsable(false)]   
   public class CurrencyDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
   {
   	#region Column Object Fields
      private DataColumn mCurrencyIDColumn;
      private DataColumn mNameColumn;
      private DataColumn mCodeColumn;
      private DataColumn mSymbolColumn;
      private DataColumn mCreatedOnColumn;
      private DataColumn mCreatedByColumn;
      private DataColumn mModifiedOnColumn;
      private DataColumn mModifiedByColumn;
      private DataColumn mRowVersionColumn;
      private DataColumn mIsActiveColumn;
   	#endregion

   	#region DataTable Constructors
      
      ///<summary>
      /// Initializes a new instance of <c>CurrencyDataTable</c>.
      ///</summary>
      public CurrencyDataTable() : base() {}

      /// <summary>
      /// For deserialization only.
      /// </summary>
      protected CurrencyDataTable(SerializationInfo pInfo ,StreamingContext pContext) : base(pInfo, pContext){}
   	#endregion
   	
   	#region NewRowFromBuilder Method

      /// <summary>
      /// See <see cref="EntityTable.NewRowFromBuilder"/>
      /// </summary>
      protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
      {  
         return new Currency(pRowBuilder);
      }
      
      /// <summary>
      /// Return type of Currency
      /// </summary>
      protected override Type GetRowType() {
      	return typeof(Currency);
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
      /// Gets the DataColumn object that represents the 'CurrencyID' column.
      /// </summary>
      public DataColumn CurrencyIDColumn
      {
      	get {
      		if (mCurrencyIDColumn != null) return mCurrencyIDColumn;
        		mCurrencyIDColumn = GetColumn("CurrencyID", true);     	
      		return mCurrencyIDColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'Name' column.
      /// </summary>
      public DataColumn NameColumn
      {
      	get {
      		if (mNameColumn != null) return mNameColumn;
        		mNameColumn = GetColumn("Name", true);     	
      		return mNameColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'Code' column.
      /// </summary>
      public DataColumn CodeColumn
      {
      	get {
      		if (mCodeColumn != null) return mCodeColumn;
        		mCodeColumn = GetColumn("Code", true);     	
      		return mCodeColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'Symbol' column.
      /// </summary>
      public DataColumn SymbolColumn
      {
      	get {
      		if (mSymbolColumn != null) return mSymbolColumn;
        		mSymbolColumn = GetColumn("Symbol", true);     	
      		return mSymbolColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'CreatedOn' column.
      /// </summary>
      public DataColumn CreatedOnColumn
      {
      	get {
      		if (mCreatedOnColumn != null) return mCreatedOnColumn;
        		mCreatedOnColumn = GetColumn("CreatedOn", true);     	
      		return mCreatedOnColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'CreatedBy' column.
      /// </summary>
      public DataColumn CreatedByColumn
      {
      	get {
      		if (mCreatedByColumn != null) return mCreatedByColumn;
        		mCreatedByColumn = GetColumn("CreatedBy", true);     	
      		return mCreatedByColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'ModifiedOn' column.
      /// </summary>
      public DataColumn ModifiedOnColumn
      {
      	get {
      		if (mModifiedOnColumn != null) return mModifiedOnColumn;
        		mModifiedOnColumn = GetColumn("ModifiedOn", true);     	
      		return mModifiedOnColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'ModifiedBy' column.
      /// </summary>
      public DataColumn ModifiedByColumn
      {
      	get {
      		if (mModifiedByColumn != null) return mModifiedByColumn;
        		mModifiedByColumn = GetColumn("ModifiedBy", true);     	
      		return mModifiedByColumn;
      	}
      }
      
      /// <summary>
      /// Gets the DataColumn object that represents the 'RowVersion' column.
      /// </summary>
      public DataColumn RowVersionColumn
      {
      	get {
      		if (mRowVersionColumn != null) return mRowVersionColumn;
        		mRowVersionColumn = GetColumn("RowVersion", true);     	
      		return mRowVersionColumn;
      	}
      }

	  
      /// <summary>
      /// Gets the DataColumn object that represents the 'IsActive' column.
      /// </summary>
      public DataColumn IsActiveColumn
      {
      	get {
      		if (mIsActiveColumn != null) return mIsActiveColumn;
        		mIsActiveColumn = GetColumn("IsActive", true);     	
      		return mIsActiveColumn;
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
         info.SourceOwnerName = "System";
         info.SourceTableName = "Currency";
         info.ConcurrencyColumnName = "";
         info.SourceColumnNames = "*";
         DataColumnMappingCollection colMap =  info.TableMapping.ColumnMappings;
         colMap.Clear();
         colMap.Add("CurrencyID", "CurrencyID");
         colMap.Add("Name", "Name");
         colMap.Add("Code", "Code");
         colMap.Add("Symbol", "Symbol");
         colMap.Add("CreatedOn", "CreatedOn");
         colMap.Add("CreatedBy", "CreatedBy");
         colMap.Add("ModifiedOn", "ModifiedOn");
         colMap.Add("ModifiedBy", "ModifiedBy");
         colMap.Add("RowVersion", "RowVersion");
         colMap.Add("IsActive", "IsActive");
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
         CurrencyIDColumn.Caption = "CurrencyID";
         NameColumn.Caption = "Name";
         CodeColumn.Caption = "Code";
         SymbolColumn.Caption = "Symbol";
         CreatedOnColumn.Caption = "CreatedOn";
         CreatedByColumn.Caption = "CreatedBy";
         ModifiedOnColumn.Caption = "ModifiedOn";
         ModifiedByColumn.Caption = "ModifiedBy";
         RowVersionColumn.Caption = "RowVersion";
         IsActiveColumn.Caption = "IsActive";
      }
   	#endregion
   }
}
