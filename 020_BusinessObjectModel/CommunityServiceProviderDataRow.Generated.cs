using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Representation of a row of the 'System.CommunityServiceProvider' table.
		/// </summary>
		/// <remarks>
		/// Do not add, modify or delete any methods defined in this class - this class is generated
		/// and all your modifications will be lost. Extended functionality is available by adding 
		/// custom entity wrapper, user-defined partial class, or template extensions in order to override 
		/// some default behavior built into the the core framework.
		/// </remarks>
		[System.Serializable()]
		
		public abstract class CommunityServiceProviderDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
			/// <summary>
			/// Constructs a new instance.
			/// </summary>
			/// <remarks>
			/// This should only be called by generated subclasses.
			/// </remarks>
			protected CommunityServiceProviderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){
			}
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public new CommunityServiceProviderDataTable TypedTable { 
				get{
					return (CommunityServiceProviderDataTable) Table;
				}
			}
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public static new Type GetTableType() {
				return typeof(CommunityServiceProviderDataTable);
			}
		
			/// <summary>
			/// Returns all custom SQL where clauses defined for this row type from the metadata context.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual string SqlWhereClause {
				get{
					return "";
				}
			}
			
			/// <summary>
			/// Indicates if a distinct flag should be forced for all queries due to joins defined in the SQL where clauses.
			/// </summary>
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual bool ForceSqlDistinct {
				get{
					return false;
				}
			}
			#region FindByPK methods
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider CCSUK() {
				return CCSUK(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider CCSUK(PersistenceManager pManager) {
				return (CommunityServiceProvider) pManager.GetEntity(new PrimaryKey(typeof(CommunityServiceProvider),"54db3023-cd45-4cb1-8bfd-9cf800b63bcf", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider CNS() {
				return CNS(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider CNS(PersistenceManager pManager) {
				return (CommunityServiceProvider) pManager.GetEntity(new PrimaryKey(typeof(CommunityServiceProvider),"13549841-e90c-4106-9d31-9cf800b64d6b", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider MCP() {
				return MCP(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider MCP(PersistenceManager pManager) {
				return (CommunityServiceProvider) pManager.GetEntity(new PrimaryKey(typeof(CommunityServiceProvider),"e28d6df6-6025-461d-9056-9cf800b662fe", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider DRABENIX() {
				return DRABENIX(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityServiceProvider DRABENIX(PersistenceManager pManager) {
				return (CommunityServiceProvider) pManager.GetEntity(new PrimaryKey(typeof(CommunityServiceProvider),"22f7a11e-235d-46b5-a8c9-aaa29749e30e", true));
			}
			#endregion
		#region Column accessors
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn CommunityServiceProviderIDColumn{
				get{
					return TypedTable.CommunityServiceProviderIDColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'CommunityServiceProviderID' column.
			/// </summary>
			[DBDataType(typeof(Guid))]
			public virtual Guid CommunityServiceProviderID{
				get {
					Guid vResult;
					if (GetInterceptor<Guid>("CommunityServiceProviderID",
						GetCommunityServiceProviderIDImpl, out vResult))
						return vResult;
					else
						return GetCommunityServiceProviderIDImpl();
				}
			}
		
			private Guid GetCommunityServiceProviderIDImpl() {
				return (Guid) GetColumnValue(CommunityServiceProviderIDColumn, typeof(Guid), false);
			}
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn ProviderNameColumn{
				get{
					return TypedTable.ProviderNameColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'ProviderName' column or null if the value is undefined.
			/// </summary>
			[MaxTextLength(10)]
			[DBDataType(typeof(string))]
			public virtual string ProviderName{
				get {
					string vResult;
					if (GetInterceptor<string>("ProviderName",
						GetProviderNameImpl, out vResult))
						return vResult;
					else
						return GetProviderNameImpl();
				}
				set {
					if (!SetInterceptor<string>("ProviderName", value,
						SetProviderNameImpl))
						SetProviderNameImpl(value);
				}
			}
		
			private string GetProviderNameImpl() {
				return (string) GetColumnValue(ProviderNameColumn, typeof(string), false);
			}
		
			private void SetProviderNameImpl(string value) {
				SetColumnValue(ProviderNameColumn, value);
			}
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn RowVersionColumn{
				get{
					return TypedTable.RowVersionColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'RowVersion' column.
			/// </summary>
			[DBDataType(typeof(int))]
			public virtual int RowVersion{
				get {
					int vResult;
					if (GetInterceptor<int>("RowVersion",
						GetRowVersionImpl, out vResult))
						return vResult;
					else
						return GetRowVersionImpl();
				}
				set {
					if (!SetInterceptor<int>("RowVersion", value,
						SetRowVersionImpl))
						SetRowVersionImpl(value);
				}
			}
		
			private int GetRowVersionImpl() {
				return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
			}
		
			private void SetRowVersionImpl(int value) {
				SetColumnValue(RowVersionColumn, value);
			}
			#endregion
			
		public static new readonly EntityColumn CommunityServiceProviderIDEntityColumn = new EntityColumn(
			typeof(CommunityServiceProvider), "CommunityServiceProviderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static new readonly EntityColumn ProviderNameEntityColumn = new EntityColumn(
			typeof(CommunityServiceProvider), "ProviderName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static new readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
			typeof(CommunityServiceProvider), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);		}
}
