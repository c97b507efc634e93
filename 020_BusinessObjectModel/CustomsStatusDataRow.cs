/*
 * Defines the abstract row base for CustomsStatus entities, exposing the ID, Code and Description
 * columns of its typed table as properties, a read-only list of child RemovalResponse entities,
 * and pairs of static accessors that each fetch one fixed CustomsStatus record by primary key.
 * Every property getter first offers the read to GetInterceptor and falls back to its private Impl
 * method, which reads the DataRow column, only when the interceptor reports it did not handle the
 * call. Setters do the same with SetInterceptor and SetColumnValue. The static EntityColumn fields
 * at the end describe the same three columns for the persistence layer.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary> 
	/// Generated base class for <see cref="CustomsStatus"/>.
	/// </summary>
	[Serializable]
	public abstract class CustomsStatusDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
		/// <summary>
		/// Rows are created through the DataRowBuilder supplied by the typed table, and this
		/// constructor only forwards it to the base business object. Because the class is abstract,
		/// only the concrete CustomsStatus subclass can be built this way.
		/// </summary>
		protected CustomsStatusDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region TypedTable

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public CustomsStatusDataTable TypedTable {
			// Casts the owning DataTable to its typed form. The cast throws InvalidCastException
			// if the row belongs to a table of any other type. All three column accessors below
			// reach their DataColumn through this property, so every column read and write depends
			// on it.
			get { return (CustomsStatusDataTable)Table; }
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			// Returns the typed table class without needing an instance, so the table type can be
			// found from the row type alone.
			return typeof(CustomsStatusDataTable);
		}

		#region SqlWhereClause

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Returns no filter text for this entity. CustomsWarehouseRoleDataRow, by contrast,
			// returns a RoleType condition here. The property is virtual, so a subclass can supply
			// its own filter.
			get { return ""; }
		}

		#endregion

		#region ForceSqlDistinct

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Virtual with a false default, so a subclass may override it.
			get { return false; }
		}

		#endregion

		#endregion

		#region Instance
		/// <summary>
		/// Each parameterless accessor delegates to its overload with
		/// PersistenceManager.DefaultManager, so the record comes from the default manager. Pass a
		/// manager explicitly to fetch the same record through another one.
		/// </summary>
		public static CustomsStatus CA() {
			return CA(PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Builds a PrimaryKey for CustomsStatus from a fixed GUID string and asks the manager for
		/// that entity, then casts the result to CustomsStatus. Every two-letter accessor pair in
		/// this region repeats this pattern with its own key string. If the manager hands back an
		/// entity of another type, the cast throws.
		/// </summary>
		public static CustomsStatus CA(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "8ac7ff82-8195-49e1-9f2d-9b2a00a1f3a5", true)
			);
		}

		public static CustomsStatus CB() {
			return CB(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CB(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "045192a5-5bd8-41a6-9396-9b2a00a20164", true)
			);
		}

		public static CustomsStatus CC() {
			return CC(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CC(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "a642767a-dee3-4e14-aff2-9b2a00a20bd4", true)
			);
		}

		public static CustomsStatus CQ() {
			return CQ(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CQ(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "209ff5d0-c9ae-4b75-a703-9d2800b4aa8c", true)
			);
		}

		public static CustomsStatus CR() {
			return CR(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CR(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "7c392a7e-8a44-4625-bd05-9b2a00a25ef0", true)
			);
		}

		public static CustomsStatus CS() {
			return CS(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CS(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "14a1c4a3-eb5c-4f75-8028-9b2a00a2682b", true)
			);
		}

		public static CustomsStatus CT() {
			return CT(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CT(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "dcb88739-c406-489a-80dd-9b2a00a27065", true)
			);
		}

		public static CustomsStatus CU() {
			return CU(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CU(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "5ca7d512-db9b-42cd-b169-9b2a00a278c5", true)
			);
		}

		public static CustomsStatus CW() {
			return CW(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CW(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "82bc0355-0709-424b-a4f7-9b2a00a2823d", true)
			);
		}

		public static CustomsStatus CX() {
			return CX(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus CX(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "c9c41d07-de68-407b-b9b0-9b2a00a289d8", true)
			);
		}

		public static CustomsStatus EC() {
			return EC(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus EC(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "babaf95d-777e-4c2e-9e2c-9b2a00ab7942", true)
			);
		}

		/// <summary>
		/// XA through XX follow the same pattern as CA; only the key string passed to PrimaryKey
		/// differs.
		/// </summary>
		public static CustomsStatus XA() {
			return XA(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XA(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "3c90421e-40d8-4fea-8c89-9d2800c3644c", true)
			);
		}

		public static CustomsStatus XC() {
			return XC(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XC(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "d2aa6924-2b1b-4b14-812c-9d2800c377ab", true)
			);
		}

		public static CustomsStatus XH() {
			return XH(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XH(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "a8b75c6f-2bd5-451f-98d0-9d2800c3c392", true)
			);
		}

		public static CustomsStatus XM() {
			return XM(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XM(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "288be7a3-d3e9-451f-8c8c-9d2800c3e03d", true)
			);
		}

		public static CustomsStatus XN() {
			return XN(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XN(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "e280ecad-8037-4224-9923-9e87009ffa54", true)
			);
		}

		public static CustomsStatus XO() {
			return XO(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XO(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "9d262129-d851-424b-9348-9d2800c39f07", true)
			);
		}

		public static CustomsStatus XP() {
			return XP(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XP(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "bfd66bdc-d58d-4a3a-a4c8-9d2800c3ceab", true)
			);
		}

		public static CustomsStatus XS() {
			return XS(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XS(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "76ec32fd-fb4b-4932-a928-9d2800c3849d", true)
			);
		}

		public static CustomsStatus XX() {
			return XX(PersistenceManager.DefaultManager);
		}

		public static CustomsStatus XX(PersistenceManager pManager) {
			return (CustomsStatus)pManager.GetEntity(
				new PrimaryKey(typeof(CustomsStatus), "cb8c801a-1ca8-487d-adbe-9d2800c3b46a", true)
			);
		}
		#endregion

		#region Relations

		#region RemovalResponses

		/// <summary>
		/// Child relation named CustomsStatus_RemovalResponse, queried in the child direction. The
		/// list is read-only and offers no way to add or remove RemovalResponse rows from this
		/// side.
		/// </summary>
		[RelationProperty("CustomsStatus_RemovalResponse", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RemovalResponse> RemovalResponses {
			get {
				ReadOnlyEntityList<RemovalResponse> e;
				// GetInterceptor receives the Impl method wrapped in a PropertyGetterCore
				// delegate. When it returns true, its out value is returned as is; otherwise the
				// children are loaded directly.
				if (GetInterceptor<ReadOnlyEntityList<RemovalResponse>>("RemovalResponses",
						new PropertyGetterCore<ReadOnlyEntityList<RemovalResponse>>(GetRemovalResponsesImpl),
						out e)) return e;
				return GetRemovalResponsesImpl();
			}
		}

		private ReadOnlyEntityList<RemovalResponse> GetRemovalResponsesImpl() {
			// Loads the managed child rows linked to this status through
			// EntityRelations.CustomsStatus_RemovalResponse.
			return GetManagedChildren<RemovalResponse>(
				EntityRelations.CustomsStatus_RemovalResponse);
		}

		#endregion

		#endregion
		#region CustomsStatusIDColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusIDColumn {
			get { return TypedTable.CustomsStatusIDColumn; }
		}

		/// <summary>
		/// The key has no setter, so it cannot be changed through this property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CustomsStatusID {
			get { 
				System.Guid e;
				if (GetInterceptor<System.Guid>("CustomsStatusID",
						new PropertyGetterCore<System.Guid>(GetCustomsStatusIDImpl),
						out e)) return e;
				return GetCustomsStatusIDImpl();
			}
		}

		private System.Guid GetCustomsStatusIDImpl() {
			// Unboxes the column value to a non-nullable Guid. The false flag matches the false
			// fourth argument of CustomsStatusIDEntityColumn.
			return (System.Guid)GetColumnValue(CustomsStatusIDColumn, typeof(System.Guid), false);
		}
		#endregion
		#region CodeColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CodeColumn {
			get { return TypedTable.CodeColumn; }
		}

		/// <summary>
		/// MaxTextLength(2) declares the column width, but the setter below does no length check of
		/// its own.
		/// </summary>
		[MaxTextLength(2), DBDataType(typeof(String))]
		public virtual String Code {
			get { 
				String e;
				if (GetInterceptor<String>("Code",
						new PropertyGetterCore<String>(GetCodeImpl),
						out e)) return e;
				return GetCodeImpl();
			}
			set { 
				// If SetInterceptor returns false, the value is written straight to the column.
				// When it returns true, SetCodeImpl is not called from here.
				if (!SetInterceptor<String>("Code", value,
						new PropertySetterCore<String>(SetCodeImpl))) 
					SetCodeImpl(value);
			}
		}

		private String GetCodeImpl() {
			// Passes true, matching the true fourth argument of CodeEntityColumn. Description
			// passes false in both places. The result is cast to String, so a null return stays
			// null.
			return (String)GetColumnValue(CodeColumn, typeof(String), true);
		}

		private void SetCodeImpl(String value) {
			SetColumnValue(CodeColumn, value);
		}
		#endregion
		#region DescriptionColumn Members

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get { return TypedTable.DescriptionColumn; }
		}

		/// <summary>
		/// Description allows up to 45 characters by attribute. Like Code, it is written without a
		/// length check in this class.
		/// </summary>
		[MaxTextLength(45), DBDataType(typeof(String))]
		public virtual String Description {
			get { 
				String e;
				if (GetInterceptor<String>("Description",
						new PropertyGetterCore<String>(GetDescriptionImpl),
						out e)) return e;
				return GetDescriptionImpl();
			}
			set { 
				if (!SetInterceptor<String>("Description", value,
						new PropertySetterCore<String>(SetDescriptionImpl))) 
					SetDescriptionImpl(value);
			}
		}

		private String GetDescriptionImpl() {
			// Passes false, unlike GetCodeImpl, in line with DescriptionEntityColumn's false
			// fourth argument.
			return (String)GetColumnValue(DescriptionColumn, typeof(String), false);
		}

		private void SetDescriptionImpl(String value) {
			SetColumnValue(DescriptionColumn, value);
		}
		#endregion

		#region EntityColumn Definition

		/// <summary>
		/// Identifies the <see cref="CustomsStatusID"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(CustomsStatus), 
			"CustomsStatusID", typeof(System.Guid), false, true, false, 
			DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Identifies the <see cref="Code"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(CustomsStatus), 
			"Code", typeof(String), true, false, false, 
			DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Identifies the <see cref="Description"/> <see cref="FensaFen.Persistence.EntityColumn"/>.
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CustomsStatus), 
			"Description", typeof(String), false, false, false, 
			DataSourceAccessType.ReadWrite);

		#endregion
	}
}
