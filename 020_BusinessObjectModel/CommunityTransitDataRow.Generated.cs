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
		/// Representation of a row of the 'Shipment.CommunityTransit' table.
		/// </summary>
		/// <remarks>
		/// Do not add, modify or delete any methods defined in this class - this class is generated
		/// and all your modifications will be lost. Extended functionality is available by adding 
		/// custom entity wrapper, user-defined partial class, or template extensions in order to override 
		/// some default behavior built into the the core framework.
		/// </remarks>
		[System.Serializable()]
		
		public abstract class CommunityTransitDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
			/// <summary>
			/// Constructs a new instance.
			/// </summary>
			/// <remarks>
			/// This should only be called by generated subclasses.
			/// </remarks>
			protected CommunityTransitDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){
			}
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public new CommunityTransitDataTable TypedTable { 
				get{
					return (CommunityTransitDataTable) Table;
				}
			}
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public static new Type GetTableType() {
				return typeof(CommunityTransitDataTable);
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
			public static CommunityTransit C() {
				return C(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit C(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"875f02dd-9578-4695-88f6-9e3f00982a3d", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit F() {
				return F(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit F(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"2bcb7d00-5fce-4b4c-8e28-9e3f009859fc", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit T1() {
				return T1(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit T1(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"30e2fa51-2d05-4f80-98e7-9e3f00987977", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit T2() {
				return T2(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit T2(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"9e29d743-0270-45c9-bbbe-9e3f00988a90", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit TD() {
				return TD(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit TD(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"a0c8a13a-bc67-4b3c-9826-9e3f00989a9d", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit TF() {
				return TF(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit TF(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"1dd46c34-05a8-41c8-ab80-9e3f0098aca4", true));
			}
		
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <returns>The specified entity.</returns>
			public static CommunityTransit X() {
				return X(PersistenceManager.DefaultManager);
			}
			
			/// <summary>
			/// Gets or creates an entity with the specified primary key. 
			/// <seealso cref="FensaFen.Persistence.PersistenceManager.GetEntity"/>
			/// </summary>
			/// <param name="pManager">PersistenceManager to use to lookup the entity.</param>						
			/// <returns>The specified entity.</returns>
			public static CommunityTransit X(PersistenceManager pManager) {
				return (CommunityTransit) pManager.GetEntity(new PrimaryKey(typeof(CommunityTransit),"34ce8fa1-6db2-4787-bf92-9e3f0098bb58", true));
			}
			#endregion
		#region Column accessors
			
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn CommunityTransitIDColumn{
				get{
					return TypedTable.CommunityTransitIDColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'CommunityTransitID' column.
			/// </summary>
			[DBDataType(typeof(Guid))]
			public virtual Guid CommunityTransitID{
				get {
					Guid vResult;
					if (GetInterceptor<Guid>("CommunityTransitID",
						GetCommunityTransitIDImpl, out vResult))
						return vResult;
					else
						return GetCommunityTransitIDImpl();
				}
			}
		
			private Guid GetCommunityTransitIDImpl() {
				return (Guid) GetColumnValue(CommunityTransitIDColumn, typeof(Guid), false);
			}
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn CodeColumn{
				get{
					return TypedTable.CodeColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'Code' column or null if the value is undefined.
			/// </summary>
			[MaxTextLength(2)]
			[DBDataType(typeof(string))]
			public virtual string Code{
				get {
					string vResult;
					if (GetInterceptor<string>("Code",
						GetCodeImpl, out vResult))
						return vResult;
					else
						return GetCodeImpl();
				}
				set {
					if (!SetInterceptor<string>("Code", value,
						SetCodeImpl))
						SetCodeImpl(value);
				}
			}
		
			private string GetCodeImpl() {
				return (string) GetColumnValue(CodeColumn, typeof(string), false);
			}
		
			private void SetCodeImpl(string value) {
				SetColumnValue(CodeColumn, value);
			}
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn DescriptionColumn{
				get{
					return TypedTable.DescriptionColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'Description' column or null if the value is undefined.
			/// </summary>
			[MaxTextLength(200)]
			[DBDataType(typeof(string))]
			public virtual string Description{
				get {
					string vResult;
					if (GetInterceptor<string>("Description",
						GetDescriptionImpl, out vResult))
						return vResult;
					else
						return GetDescriptionImpl();
				}
				set {
					if (!SetInterceptor<string>("Description", value,
						SetDescriptionImpl))
						SetDescriptionImpl(value);
				}
			}
		
			private string GetDescriptionImpl() {
				return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
			}
		
			private void SetDescriptionImpl(string value) {
				SetColumnValue(DescriptionColumn, value);
			}
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[BindingBrowsable(false)]
			public virtual DataColumn ActiveToColumn{
				get{
					return TypedTable.ActiveToColumn;
				}
			}
			
			/// <summary>
			/// Value of the 'ActiveTo' column or null if the value is undefined.
			/// </summary>
			[DBDataType(typeof(DateTime))]
			public virtual DateTime? ActiveTo{
				get {
					DateTime? vResult;
					if (GetInterceptor<DateTime?>("ActiveTo",
						GetActiveToImpl, out vResult))
						return vResult;
					else
						return GetActiveToImpl();
				}
				set {
					if (!SetInterceptor<DateTime?>("ActiveTo", value,
						SetActiveToImpl))
						SetActiveToImpl(value);
				}
			}
		
			private DateTime? GetActiveToImpl() {
				return (DateTime?) GetColumnValue(ActiveToColumn, typeof(DateTime), true);
			}
		
			private void SetActiveToImpl(DateTime? value) {
				SetColumnValue(ActiveToColumn, value);
			}
			#endregion
			
		public static new readonly EntityColumn CommunityTransitIDEntityColumn = new EntityColumn(
			typeof(CommunityTransit), "CommunityTransitID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static new readonly EntityColumn CodeEntityColumn = new EntityColumn(
			typeof(CommunityTransit), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static new readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
			typeof(CommunityTransit), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static new readonly EntityColumn ActiveToEntityColumn = new EntityColumn(
			typeof(CommunityTransit), "ActiveTo", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);		}
}
