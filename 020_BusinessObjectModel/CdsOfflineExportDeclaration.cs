using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using System.Linq;
using CYRETIX.Sequoia.Common.Resources;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// <c>CdsOfflineExportDeclaration</c> provides the behavior for the <see cref="CdsOfflineExportDeclarationDataTable"/> strongly-named table class.
	/// <note type="caution">Caution against using <see cref="CYRETIXBusinessObject" /> directly.  Each specific business object base class provides a 
	/// sub-set of the behavior of the <c>CYRETIXBusinessObject</c> class.</note>
	/// <seealso cref="CYRETIXBusinessObject" />
	/// </summary>
	[Serializable]    
    public sealed class CdsOfflineExportDeclaration : CdsOfflineExportDeclarationDataRow
    {
        private CdsOfflineExportDeclaration(): this((DataRowBuilder)null)
        {
        }
        
		/// <summary>
		/// Initializes a new instance of the <see cref="CdsOfflineExportDeclaration" /> class.
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder object.</param>
		public CdsOfflineExportDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {            
        }

        #region JobHeader

        public JobHeader JobHeader
        {
            get
            {
                var jobTaskStatusCdsOfflineExport = JobTaskStatusCdsOfflineExports.FirstOrDefault(x => x.CdsOfflineExportDeclaration == this);
                if (BusinessObjectFunctions.IsBusinessObjectNull(jobTaskStatusCdsOfflineExport?.JobTaskStatus))
                    return PersistenceManager.GetNullEntity<JobHeader>();

                return jobTaskStatusCdsOfflineExport?.JobTaskStatus.JobHeader;
            }
        }

        #endregion JobHeader
    }

    /// <summary>                  
    /// <c>CdsOfflineExportDeclarationDataTable</c> implements a strongly-named <see cref="EntityTable" />.
    /// <note type="caution">Caution against using <see cref="CYRETIXBusinessObjectDataTable" /> directly.  Each specific business object base class  
    /// provides a sub-set of the behavior of the <c>CYRETIXBusinessObjectDataTable</c> class.</note>
    /// <seealso cref="CYRETIXBusinessObjectDataTable" />
    /// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class CdsOfflineExportDeclarationDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="CdsOfflineExportDeclarationDataTable" /> class.
		/// </summary>
		public CdsOfflineExportDeclarationDataTable() :base()
		{            
        }     

		/// <summary>
		/// Initializes a new instance of the <see cref="CdsOfflineExportDeclarationDataTable" /> class.
		/// </summary>
		protected CdsOfflineExportDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo,pContext)
		{

        }     

        /// <summary>
        /// Overridden.  Returns a CdsOfflineExportDeclaration row built from the given <see cref="DataRowBuilder" />.               
        /// </summary>
        /// <param name="pRowBuilder">An instance of DataRowBuilder.</param>   
        /// <returns>An instance of CdsOfflineExportDeclaration.</returns>             
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new CdsOfflineExportDeclaration(pRowBuilder);
        }
            
		/// <summary>
		/// Returns the type of the row associated with this table.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(CdsOfflineExportDeclaration);
		}      

        #region DataSourceKeyName
        /// <summary>
        /// Defines the name of the data source defined in the FensaFen.config file as represented by this table class.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }
        #endregion DataSourceKeyName
	
		#region Columns                        
		#region CdsOfflineExportDeclarationIDColumn
		
		/// <summary>Provides direct access to the item's key fields for the CdsOfflineExportDeclarationID field.</summary>        
		public DataColumn CdsOfflineExportDeclarationIDColumn              
		{              
			get	{
                if (this.mCdsOfflineExportDeclarationIDColumn != null)
                    return this.mCdsOfflineExportDeclarationIDColumn;
                
                this.mCdsOfflineExportDeclarationIDColumn = this.GetColumn("CdsOfflineExportDeclarationID", true);
                return this.mCdsOfflineExportDeclarationIDColumn;                
            }					
		}		

		#endregion

		#region UniqueConsignmentReferenceColumn
		
		/// <summary>Provides direct access to the item's key fields for the UniqueConsignmentReference field.</summary>        
		public DataColumn UniqueConsignmentReferenceColumn              
		{              
			get	{
                if (this.mUniqueConsignmentReferenceColumn != null)
                    return this.mUniqueConsignmentReferenceColumn;
                
                this.mUniqueConsignmentReferenceColumn = this.GetColumn("UniqueConsignmentReference", true);
                return this.mUniqueConsignmentReferenceColumn;                
            }					
		}		

		#endregion

		#region RowVersionColumn
		
		/// <summary>Provides direct access to the item's key fields for the RowVersion field.</summary>        
		public DataColumn RowVersionColumn              
		{              
			get	{
                if (this.mRowVersionColumn != null)
                    return this.mRowVersionColumn;
                
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;                
            }					
		}		

		#endregion

		#region MovementReferenceNumberColumn
		
		/// <summary>Provides direct access to the item's key fields for the MovementReferenceNumber field.</summary>        
		public DataColumn MovementReferenceNumberColumn              
		{              
			get	{
                if (this.mMovementReferenceNumberColumn != null)
                    return this.mMovementReferenceNumberColumn;
                
                this.mMovementReferenceNumberColumn = this.GetColumn("MovementReferenceNumber", true);
                return this.mMovementReferenceNumberColumn;                
            }					
		}		

		#endregion

		#region DeclarationStatusIDColumn
		
		/// <summary>Provides direct access to the item's key fields for the DeclarationStatusID field.</summary>        
		public DataColumn DeclarationStatusIDColumn              
		{              
			get	{
                if (this.mDeclarationStatusIDColumn != null)
                    return this.mDeclarationStatusIDColumn;
                
                this.mDeclarationStatusIDColumn = this.GetColumn("DeclarationStatusID", true);
                return this.mDeclarationStatusIDColumn;                
            }					
		}		

		#endregion

		#region StatusOfEntryColumn
		
		/// <summary>Provides direct access to the item's key fields for the StatusOfEntry field.</summary>        
		public DataColumn StatusOfEntryColumn              
		{              
			get	{
                if (this.mStatusOfEntryColumn != null)
                    return this.mStatusOfEntryColumn;
                
                this.mStatusOfEntryColumn = this.GetColumn("StatusOfEntry", true);
                return this.mStatusOfEntryColumn;                
            }					
		}		

		#endregion

		#region ImportClearanceStatusColumn
		
		/// <summary>Provides direct access to the item's key fields for the ImportClearanceStatus field.</summary>        
		public DataColumn ImportClearanceStatusColumn              
		{              
			get	{
                if (this.mImportClearanceStatusColumn != null)
                    return this.mImportClearanceStatusColumn;
                
                this.mImportClearanceStatusColumn = this.GetColumn("ImportClearanceStatus", true);
                return this.mImportClearanceStatusColumn;                
            }					
		}		

		#endregion
		#endregion

		#region FensaFen.Persistence.IEntityTable Members                      
		/// <summary>
		/// Returns a <see cref="TableMappingInfo"/> representing the default initial mapping (i.e. the default <see cref="DataTableMapping"/>).
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			info.SourceOwnerName = "Cds";
			info.SourceTableName = "CdsOfflineExportDeclaration";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";

			var columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("CdsOfflineExportDeclarationID", "CdsOfflineExportDeclarationID");
			columnMappings.Add("UniqueConsignmentReference", "UniqueConsignmentReference");
			columnMappings.Add("RowVersion", "RowVersion");
			columnMappings.Add("MovementReferenceNumber", "MovementReferenceNumber");
			columnMappings.Add("DeclarationStatusID", "DeclarationStatusID");
			columnMappings.Add("StatusOfEntry", "StatusOfEntry");
			columnMappings.Add("ImportClearanceStatus", "ImportClearanceStatus");

			return info;
        }

		/// <summary>
		/// Update the table mapping information.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

        /// <summary>
		/// Updates the properties for each column.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
			CdsOfflineExportDeclarationIDColumn.Caption = "CdsOfflineExportDeclarationID";
			UniqueConsignmentReferenceColumn.Caption = "UniqueConsignmentReference";
			RowVersionColumn.Caption = "RowVersion";
			MovementReferenceNumberColumn.Caption = "MovementReferenceNumber";
			DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
			StatusOfEntryColumn.Caption = "StatusOfEntry";
			ImportClearanceStatusColumn.Caption = "ImportClearanceStatus";
			

		}		
		#endregion       

		#region Column Class Variables
		private DataColumn mCdsOfflineExportDeclarationIDColumn;
		private DataColumn mUniqueConsignmentReferenceColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mMovementReferenceNumberColumn;
		private DataColumn mDeclarationStatusIDColumn;
		private DataColumn mStatusOfEntryColumn;
		private DataColumn mImportClearanceStatusColumn;
		#endregion

	} 

    /// <summary>
    /// Represents a single row of data in the <see cref="CdsOfflineExportDeclarationDataTable" />.
    /// </summary>          
	[Serializable]
    public abstract class CdsOfflineExportDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsOfflineExportDeclarationDataRow" /> class.
        /// </summary>
        protected CdsOfflineExportDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }     
        
        #region CdsOfflineExportDeclarationDataRow: Table Methods and Properties
             
        /// <summary>Returns the strongly-typed table that this row belongs to.</summary>         
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public CdsOfflineExportDeclarationDataTable TypedTable              
        {        
            get {return (CdsOfflineExportDeclarationDataTable)this.Table;}       
        }

		/// <summary>
		/// Static method which returns the type of the table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(CdsOfflineExportDeclarationDataTable);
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

		#region Child Entities
		/// <summary>
		/// The <see cref="ReadOnlyEntityList{T}" /> instance containing all <see cref="JobTaskStatusCdsOfflineExport" /> instances with a matching <see cref="CdsOfflineExportDeclarationDataRow.CdsOfflineExportDeclarationID"/>.
		/// </summary>
		/// <remarks>
		/// This is always used in conjunction with the <see cref="EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport" /> entity relationship.
		/// It implies the joining of the <see cref="CdsOfflineExportDeclaration" /> and <see cref="JobTaskStatusCdsOfflineExport" /> instances based on the join clause <c>CdsOfflineExportDeclaration.CdsOfflineExportDeclarationID = JobTaskStatusCdsOfflineExport.CdsOfflineExportDeclarationID</c>.
		/// </remarks>		
		[RelationProperty("CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> JobTaskStatusCdsOfflineExports
		{              
			get              
			{
			    ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> value;
			    if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsOfflineExport>>("JobTaskStatusCdsOfflineExports", GetJobTaskStatusCdsOfflineExportsImpl, out value)) return value;
				return GetJobTaskStatusCdsOfflineExportsImpl();
            }              
		}

		/// <summary>
		/// The <see cref="ReadOnlyEntityList{T}" /> instance containing all <see cref="DepHeader" /> instances with a matching <see cref="CdsOfflineExportDeclarationDataRow.CdsOfflineExportDeclarationID"/>.
		/// </summary>
		/// <remarks>
		/// This is always used in conjunction with the <see cref="EntityRelations.CdsOfflineExportDeclaration_DepHeader" /> entity relationship.
		/// It implies the joining of the <see cref="CdsOfflineExportDeclaration" /> and <see cref="DepHeader" /> instances based on the join clause <c>CdsOfflineExportDeclaration.CdsOfflineExportDeclarationID = DepHeader.CdsOfflineExportDeclarationID</c>.
		/// </remarks>		
		[RelationProperty("CdsOfflineExportDeclaration_DepHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<DepHeader> DepHeaders
		{              
			get              
			{
			    ReadOnlyEntityList<DepHeader> value;
			    if (GetInterceptor<ReadOnlyEntityList<DepHeader>>("DepHeaders", GetDepHeadersImpl, out value)) return value;
				return GetDepHeadersImpl();
            }              
		}
		#endregion
		#region Columns		
	
		#region CdsOfflineExportDeclarationIDColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the CdsOfflineExportDeclarationID field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CdsOfflineExportDeclarationIDColumn              
		{        
			get {return TypedTable.CdsOfflineExportDeclarationIDColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="CdsOfflineExportDeclarationIDColumn" />  column, of type <see cref="System.Guid" />	       
		/// </summary>
		/// <value>Implements a read-only property strongly-named as <see cref="CdsOfflineExportDeclarationID" />, of type <see cref="System.Guid" /></value>	
		[DBDataType(typeof(Guid))]       
		public virtual System.Guid CdsOfflineExportDeclarationID              
		{              
			get              
			{
				System.Guid value;			    
				if (GetInterceptor<Guid>("CdsOfflineExportDeclarationID", GetCdsOfflineExportDeclarationIDImpl, out value)) return value;
				return GetCdsOfflineExportDeclarationIDImpl();
            }              							
		}												
		#endregion

		#region UniqueConsignmentReferenceColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the UniqueConsignmentReference field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn UniqueConsignmentReferenceColumn              
		{        
			get {return TypedTable.UniqueConsignmentReferenceColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="UniqueConsignmentReferenceColumn" />  column, of type <see cref="System.String" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="UniqueConsignmentReference" />, of type <see cref="System.String" /></value>	
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]       
		public virtual  string  UniqueConsignmentReference              
		{              
			get              
			{
				string value;			    
				if (GetInterceptor<string>("UniqueConsignmentReference", GetUniqueConsignmentReferenceImpl, out value)) return value;
				return GetUniqueConsignmentReferenceImpl();
            }              
			set
			{
			    if (!SetInterceptor<string>("UniqueConsignmentReference", value, SetUniqueConsignmentReferenceImpl))
				    SetUniqueConsignmentReferenceImpl(value);
			}													
		}
																
		#endregion

		#region RowVersionColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the RowVersion field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn              
		{        
			get {return TypedTable.RowVersionColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="RowVersionColumn" />  column, of type <see cref="System.Int32" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="RowVersion" />, of type <see cref="System.Int32" /></value>	
		[DBDataType(typeof(int))]       
		public virtual  int  RowVersion              
		{              
			get              
			{
				int value;			    
				if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)) return value;
				return GetRowVersionImpl();
            }              
			set
			{
			    if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
				    SetRowVersionImpl(value);
			}													
		}
															    
		#endregion

		#region MovementReferenceNumberColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the MovementReferenceNumber field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn MovementReferenceNumberColumn              
		{        
			get {return TypedTable.MovementReferenceNumberColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="MovementReferenceNumberColumn" />  column, of type <see cref="System.String" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="MovementReferenceNumber" />, of type <see cref="System.String" /></value>	
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]       
		public virtual  string  MovementReferenceNumber              
		{              
			get              
			{
				string value;			    
				if (GetInterceptor<string>("MovementReferenceNumber", GetMovementReferenceNumberImpl, out value)) return value;
				return GetMovementReferenceNumberImpl();
            }              
			set
			{
			    if (!SetInterceptor<string>("MovementReferenceNumber", value, SetMovementReferenceNumberImpl))
				    SetMovementReferenceNumberImpl(value);
			}													
		}
																
		#endregion

		#region DeclarationStatusIDColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the DeclarationStatusID field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationStatusIDColumn              
		{        
			get {return TypedTable.DeclarationStatusIDColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="DeclarationStatusIDColumn" />  column, of type <see cref="System.Guid" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="DeclarationStatusID" />, of type <see cref="System.Guid" /></value>	
		[DBDataType(typeof(Guid))]       
		public virtual  System.Guid  DeclarationStatusID              
		{              
			get              
			{
				System.Guid value;			    
				if (GetInterceptor<Guid>("DeclarationStatusID", GetDeclarationStatusIDImpl, out value)) return value;
				return GetDeclarationStatusIDImpl();
            }              
			set
			{
			    if (!SetInterceptor<Guid>("DeclarationStatusID", value, SetDeclarationStatusIDImpl))
				    SetDeclarationStatusIDImpl(value);
			}													
		}
																
		#endregion

		#region StatusOfEntryColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the StatusOfEntry field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn StatusOfEntryColumn              
		{        
			get {return TypedTable.StatusOfEntryColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="StatusOfEntryColumn" />  column, of type <see cref="System.String" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="StatusOfEntry" />, of type <see cref="System.String" /></value>	
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]       
		public virtual  string  StatusOfEntry              
		{              
			get              
			{
				string value;			    
				if (GetInterceptor<string>("StatusOfEntry", GetStatusOfEntryImpl, out value)) return value;
				return GetStatusOfEntryImpl();
            }              
			set
			{
			    if (!SetInterceptor<string>("StatusOfEntry", value, SetStatusOfEntryImpl))
				    SetStatusOfEntryImpl(value);
			}													
		}
																
		#endregion

		#region ImportClearanceStatusColumn
		/// <summary>Provides direct access to the value of the underlying <see cref="DataColumn"/> for the ImportClearanceStatus field.</summary>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ImportClearanceStatusColumn              
		{        
			get {return TypedTable.ImportClearanceStatusColumn;}       
		}															
		/// <summary>
		/// Typed wrapper around the field value for the <see cref="ImportClearanceStatusColumn" />  column, of type <see cref="System.String" />	       
		/// </summary>
		/// <value>Implements a read/write property strongly-named as <see cref="ImportClearanceStatus" />, of type <see cref="System.String" /></value>	
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]       
		public virtual  string  ImportClearanceStatus              
		{              
			get              
			{
				string value;			    
				if (GetInterceptor<string>("ImportClearanceStatus", GetImportClearanceStatusImpl, out value)) return value;
				return GetImportClearanceStatusImpl();
            }              
			set
			{
			    if (!SetInterceptor<string>("ImportClearanceStatus", value, SetImportClearanceStatusImpl))
				    SetImportClearanceStatusImpl(value);
			}													
		}
																    
		#endregion
	
		#endregion


        #region Property Getter and Setter Implementations		

		#region JobTaskStatusCdsOfflineExports Implementations
		/// <summary>
		/// Returns the strongly-typed <see cref="JobTaskStatusCdsOfflineExport" /> object containing all <see cref="JobTaskStatusCdsOfflineExport" /> instances which are related
		/// to this <see cref="CdsOfflineExportDeclaration" /> instance.		
		/// </summary>
		private ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> GetJobTaskStatusCdsOfflineExportsImpl()
		{
			return GetManagedChildren<JobTaskStatusCdsOfflineExport>(EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport);
		}
		#endregion
		#region DepHeaders Implementations
		/// <summary>
		/// Returns the strongly-typed <see cref="DepHeader" /> object containing all <see cref="DepHeader" /> instances which are related
		/// to this <see cref="CdsOfflineExportDeclaration" /> instance.		
		/// </summary>
		private ReadOnlyEntityList<DepHeader> GetDepHeadersImpl()
		{
			return GetManagedChildren<DepHeader>(EntityRelations.CdsOfflineExportDeclaration_DepHeader);
		}
		#endregion

		#region CdsOfflineExportDeclarationID Implementations
		private Guid GetCdsOfflineExportDeclarationIDImpl()
		{
						System.Guid value;
			value = (System.Guid)GetColumnValue(this.TypedTable.CdsOfflineExportDeclarationIDColumn, typeof(System.Guid), false);												
			return value;
			
		}

		#endregion

		#region UniqueConsignmentReference Implementations
		private string GetUniqueConsignmentReferenceImpl()
		{
						System.String value;
			value = (System.String)GetColumnValue(this.TypedTable.UniqueConsignmentReferenceColumn, typeof(string), false);												
			return value;
			
		}

		private void SetUniqueConsignmentReferenceImpl(string value)
		{
			this.SetColumnValue(this.TypedTable.UniqueConsignmentReferenceColumn, value);	
		}

		#endregion

		#region RowVersion Implementations
		private int GetRowVersionImpl()
		{
						System.Int32 value;
			value = (System.Int32)GetColumnValue(this.TypedTable.RowVersionColumn, typeof(int), false);												
			return value;
			
		}

		private void SetRowVersionImpl(int value)
		{
			this.SetColumnValue(this.TypedTable.RowVersionColumn, value);	
		}

		#endregion

		#region MovementReferenceNumber Implementations
		private string GetMovementReferenceNumberImpl()
		{
						System.String value;
			value = (System.String)GetColumnValue(this.TypedTable.MovementReferenceNumberColumn, typeof(string), true);												
			return value;
			
		}

		private void SetMovementReferenceNumberImpl(string value)
		{
			this.SetColumnValue(this.TypedTable.MovementReferenceNumberColumn, value);	
		}

		#endregion

		#region DeclarationStatusID Implementations
		private Guid GetDeclarationStatusIDImpl()
		{
						System.Guid value;
			value = (System.Guid)GetColumnValue(this.TypedTable.DeclarationStatusIDColumn, typeof(System.Guid), false);												
			return value;
			
		}

		private void SetDeclarationStatusIDImpl(Guid value)
		{
			this.SetColumnValue(this.TypedTable.DeclarationStatusIDColumn, value);	
		}

		#endregion

		#region StatusOfEntry Implementations
		private string GetStatusOfEntryImpl()
		{
						System.String value;
			value = (System.String)GetColumnValue(this.TypedTable.StatusOfEntryColumn, typeof(string), true);												
			return value;
			
		}

		private void SetStatusOfEntryImpl(string value)
		{
			this.SetColumnValue(this.TypedTable.StatusOfEntryColumn, value);	
		}

		#endregion

		#region ImportClearanceStatus Implementations
		private string GetImportClearanceStatusImpl()
		{
						System.String value;
			value = (System.String)GetColumnValue(this.TypedTable.ImportClearanceStatusColumn, typeof(string), true);												
			return value;
			
		}

		private void SetImportClearanceStatusImpl(string value)
		{
			this.SetColumnValue(this.TypedTable.ImportClearanceStatusColumn, value);	
		}

		#endregion

		#endregion
		#region Metadata
		
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn CdsOfflineExportDeclarationIDEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "CdsOfflineExportDeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn UniqueConsignmentReferenceEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "UniqueConsignmentReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn MovementReferenceNumberEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "MovementReferenceNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn DeclarationStatusIDEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "DeclarationStatusID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn StatusOfEntryEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "StatusOfEntry", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); 	
		/// <summary>
		/// Provides strong-named access to the metadata for the columns associated with the <see cref="CdsOfflineExportDeclaration" /> entity.
		/// </summary>
		public static readonly EntityColumn ImportClearanceStatusEntityColumn =
			new EntityColumn(typeof(CdsOfflineExportDeclaration), "ImportClearanceStatus", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); 	
		#endregion

	}
    
}
