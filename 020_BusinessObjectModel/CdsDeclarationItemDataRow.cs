using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.Common.Resources;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>         
    /// Provides strongly-named access to the data and behavior of a single data row within the <see cref="CdsDeclarationItemDataTable"/>.                  
    /// <br />         
    /// <br />Database Platform = SQLServer2008  Schema = CYRETIX Database =  ASYCUDAWAREHOUSE                  
    /// </summary>          
    [Serializable]
    public abstract class CdsDeclarationItemDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
    
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationItemDataRow" /> class.
        /// </summary>
        protected CdsDeclarationItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

    
        #region CdsDeclarationItemDataRow: Table Methods and Properties
             
        /// <summary>Returns the strongly-typed table that this row belongs to.</summary>         
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public CdsDeclarationItemDataTable TypedTable              
        {        
            get {return (CdsDeclarationItemDataTable)this.Table;}       
        }

		/// <summary>
		/// Static method which returns the type of the table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(CdsDeclarationItemDataTable);
		}        
		#endregion        

                       
        #region Query-related Properties
        
        /// <summary>
        /// Returns a <see cref="String" /> containing the constant SQL WHERE clause portion that will always be included 
        /// with any queries executed against this table.  
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return "";}
        }
        
        /// <summary>
        /// Returns a <see cref="Boolean" /> to indicate whether SQL SELECT queries generated for this
        /// entity type should always include the DISTINCT keyword.  This property always returns false for an EntityTable or EntityTableRow.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false;  }
        }
        #endregion

		#region Parent Entity Properties
		/// <summary>
		/// The strongly-named parent <see cref="CdsDeclaration" /> instance to which this instance is related.          
		/// </summary>
		[RelationProperty("CdsDeclaration_CdsDeclarationItem", QueryDirection.ParentQuery)]
		public virtual CdsDeclaration CdsDeclaration         
		{              
			get              
			{
			    CdsDeclaration value;
			    if (GetInterceptor<CdsDeclaration>("CdsDeclaration", GetCdsDeclarationImpl, out value)) return value;
				return GetCdsDeclarationImpl();
            }              
			set
			{
			    if (!SetInterceptor<CdsDeclaration>("CdsDeclaration", value, SetCdsDeclarationImpl))
				    SetCdsDeclarationImpl(value);
			}
		}
		#endregion
		#region Columns		
	
		#region DeclarationItemIDColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the DeclarationItemID field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationItemIDColumn              
		{        
			get {return TypedTable.DeclarationItemIDColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="DeclarationItemIDColumn" />  column, of type <see cref="System.Guid" />	       
		/// </summary>
		/// <value>Implements a read-only property strongly-named as <see cref="DeclarationItemID" />, of type <see cref="System.Guid" /></value>	
		[DBDataType(typeof(Guid))]       
		public virtual System.Guid DeclarationItemID               
		{              
			get              
			{
				System.Guid value;			    
				if (GetInterceptor<Guid>("DeclarationItemID", GetDeclarationItemIDImpl, out value)) return value;
				return GetDeclarationItemIDImpl();
            }              							
		}												
		#endregion

		#region DeclarationIDColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the DeclarationID field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationIDColumn              
		{        
			get {return TypedTable.DeclarationIDColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="DeclarationIDColumn" />  column, of type <see cref="System.Guid" />	       
		/// </summary>
		/// <value>Implements a read-only property strongly-named as <see cref="DeclarationID" />, of type <see cref="System.Guid" /></value>	
		[DBDataType(typeof(Guid))]       
		public virtual System.Guid DeclarationID               
		{              
			get              
			{
				System.Guid value;			    
				if (GetInterceptor<Guid>("DeclarationID", GetDeclarationIDImpl, out value)) return value;
				return GetDeclarationIDImpl();
            }              							
		}												
		#endregion

		#region ItemDataColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the ItemData field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ItemDataColumn              
		{        
			get {return TypedTable.ItemDataColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="ItemDataColumn" />  column, of type <see cref="System.String" />	       
		/// </summary>
		/// <value>Implements a read-only property strongly-named as <see cref="ItemData" />, of type <see cref="System.String" /></value>	
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]       
		public virtual  string  ItemData              
		{              
			get              
			{
				string value;			    
				if (GetInterceptor<string>("ItemData", GetItemDataImpl, out value)) return value;
				return GetItemDataImpl();
            }              
		}
																
		#endregion

		#region ItemNumberColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the ItemNumber field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ItemNumberColumn              
		{        
			get {return TypedTable.ItemNumberColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="ItemNumberColumn" />  column, of type <see cref="System.Int32" />	       
		/// </summary>
		/// <value>Implements a read-only property strongly-named as <see cref="ItemNumber" />, of type <see cref="System.Int32" /></value>	
		[DBDataType(typeof(int))]       
		public virtual  int  ItemNumber              
		{              
			get              
			{
				int value;			    
				if (GetInterceptor<int>("ItemNumber", GetItemNumberImpl, out value)) return value;
				return GetItemNumberImpl();
            }              
		}
															    
		#endregion
	
		#endregion


        #region Property Getter and Setter Implementations		

		#region CdsDeclaration Implementations
		/// <summary>
		/// Returns the strongly-named parent <see cref="CdsDeclaration" /> entity to which this instance is related.
		/// </summary>
		private CdsDeclaration GetCdsDeclarationImpl()
		{
			return this.GetParent<CdsDeclaration>(EntityRelations.CdsDeclaration_CdsDeclarationItem, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCdsDeclarationImpl(CdsDeclaration value)
		{
			if (value == null)
			{
				SetNull(this.DeclarationIDColumn);
			}
			else
			{
				this.SetColumnValue(this.TypedTable.DeclarationIDColumn, value, value.TypedTable.DeclarationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("CdsDeclaration"));
		}
		#endregion

		#region DeclarationItemID Implementations
		private Guid GetDeclarationItemIDImpl()
		{
						System.Guid value;
			value = (System.Guid)GetColumnValue(this.TypedTable.DeclarationItemIDColumn, typeof(System.Guid), false);												
			return value;
			
		}

		#endregion

		#region DeclarationID Implementations
		private Guid GetDeclarationIDImpl()
		{
						System.Guid value;
			value = (System.Guid)GetColumnValue(this.TypedTable.DeclarationIDColumn, typeof(System.Guid), false);												
			return value;
			
		}

		#endregion

		#region ItemData Implementations
		private string GetItemDataImpl()
		{
						System.String value;
			value = (System.String)GetColumnValue(this.TypedTable.ItemDataColumn, typeof(string), false);												
			return value;
			
		}

		#endregion

		#region ItemNumber Implementations
		private int GetItemNumberImpl()
		{
						System.Int32 value;
			value = (System.Int32)GetColumnValue(this.TypedTable.ItemNumberColumn, typeof(int), false);												
			return value;
			
		}

		#endregion

		#endregion
		#region Metadata
		
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsDeclarationItem" /> entity.
		/// </summary>
		public static readonly EntityColumn DeclarationItemIDEntityColumn =
			new EntityColumn(typeof(CdsDeclarationItem), "DeclarationItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsDeclarationItem" /> entity.
		/// </summary>
		public static readonly EntityColumn DeclarationIDEntityColumn =
			new EntityColumn(typeof(CdsDeclarationItem), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsDeclarationItem" /> entity.
		/// </summary>
		public static readonly EntityColumn ItemDataEntityColumn =
			new EntityColumn(typeof(CdsDeclarationItem), "ItemData", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsDeclarationItem" /> entity.
		/// </summary>
		public static readonly EntityColumn ItemNumberEntityColumn =
			new EntityColumn(typeof(CdsDeclarationItem), "ItemNumber", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite); 	
		#endregion

	}
    
}
