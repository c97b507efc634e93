/*
 * Maps one CdsDeclaration database row onto typed properties: one property per column, four
 * read-only child lists, and a static EntityColumn descriptor per column. Every getter first calls
 * GetInterceptor with the property name and a private Core delegate. If that call returns true,
 * its out value is returned; otherwise the Core method reads the column through GetColumnValue.
 * Setters work the same way through SetInterceptor, calling their Core method only when the
 * interceptor returns false. All column lookups go through TypedTable, so each row must belong to
 * a CdsDeclarationDataTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CdsDeclarationDataRow
	/// <summary>
	/// Abstract and serializable, so it is never instantiated directly; a derived row type supplies
	/// the concrete class and reaches this type through the protected DataRowBuilder constructor.
	/// </summary>
	[Serializable]
	public abstract class CdsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Passes the builder straight to the base, as typed DataRows require, so the row is bound
		/// to its owning table from construction on.
		/// </summary>
		protected CdsDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		
		#region DataTable
		/// <summary>	
        /// Gets the <see cref="CdsDeclarationDataTable" /> that contains this <see cref="CdsDeclarationDataRow" />.
        /// </summary>
        /// <value>The typed DataTable.</value>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new CdsDeclarationDataTable TypedTable {
			// The explicit cast throws InvalidCastException if the owning table is of any other
			// type, and every Column property below depends on it. The new modifier hides a base
			// member of the same name rather than overriding it.
			get { return (CdsDeclarationDataTable)Table; }
		}
		#endregion

		#region GetTableType
        /// <summary>	
        /// Gets the type of the <see cref="CdsDeclarationDataTable" /> that is associated with this DataRow.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			// Static, so callers can learn the matching table type without holding a row.
			return typeof(CdsDeclarationDataTable);
		}
		#endregion

        #region Query-related Property
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual string SqlWhereClause {
			// The base returns an empty string; because the property is virtual, a derived class
			// can override it to supply a clause.
			get { return ""; }
		}
		#endregion
		
		#region SqlPaginationHint
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			// Returns false here; a derived class can override it to return true.
			get { return false; }
		}
		#endregion

		#region Relations
		/// <summary>
		/// Gets the JobTaskStatusCdsDeclarations entities that are related to this CdsDeclaration, based on the CdsDeclaration_JobTaskStatusCdsDeclaration relation.
		/// </summary>
		[RelationProperty("CdsDeclaration_JobTaskStatusCdsDeclaration", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobTaskStatusCdsDeclaration> JobTaskStatusCdsDeclarations {
			get {
				ReadOnlyEntityList<JobTaskStatusCdsDeclaration> l;
				// The interceptor receives the property name and the default loader as a delegate,
				// so it can call the loader itself or substitute its own list; a true result means
				// l holds the answer.
				if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsDeclaration>>("JobTaskStatusCdsDeclarations", GetJobTaskStatusCdsDeclarationsCore, out l))
					return l;
				// Reached only when no interceptor handled the read, so the default child lookup
				// runs.
				return GetJobTaskStatusCdsDeclarationsCore();
			}
		}

		private ReadOnlyEntityList<JobTaskStatusCdsDeclaration> GetJobTaskStatusCdsDeclarationsCore() {
			// Fetches child entities of the given relation through the base GetManagedChildren;
			// the RelationProperty attribute on the property names the same relation with
			// ChildQuery direction.
			return GetManagedChildren<JobTaskStatusCdsDeclaration>(EntityRelations.CdsDeclaration_JobTaskStatusCdsDeclaration);
		}
		
		/// <summary>
		/// Gets the AgentInventoryCdsDeclarations entities that are related to this CdsDeclaration, based on the CdsDeclaration_AgentInventoryCdsDeclaration relation.
		/// </summary>
		[RelationProperty("CdsDeclaration_AgentInventoryCdsDeclaration", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AgentInventoryCdsDeclaration> AgentInventoryCdsDeclarations {
			get {
				ReadOnlyEntityList<AgentInventoryCdsDeclaration> l;
				// Same interception order as JobTaskStatusCdsDeclarations: interceptor first,
				// default loader only when it returns false.
				if (GetInterceptor<ReadOnlyEntityList<AgentInventoryCdsDeclaration>>("AgentInventoryCdsDeclarations", GetAgentInventoryCdsDeclarationsCore, out l))
					return l;
				return GetAgentInventoryCdsDeclarationsCore();
			}
		}

		private ReadOnlyEntityList<AgentInventoryCdsDeclaration> GetAgentInventoryCdsDeclarationsCore() {
			// Uses the CdsDeclaration_AgentInventoryCdsDeclaration relation, matching the name in
			// the attribute above.
			return GetManagedChildren<AgentInventoryCdsDeclaration>(EntityRelations.CdsDeclaration_AgentInventoryCdsDeclaration);
		}
		
		/// <summary>
		/// Gets the DepHeaders entities that are related to this CdsDeclaration, based on the CdsDeclaration_DepHeader relation.
		/// </summary>
		[RelationProperty("CdsDeclaration_DepHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<DepHeader> DepHeaders {
			get {
				ReadOnlyEntityList<DepHeader> l;
				// Same interceptor-then-loader order, keyed by the name DepHeaders.
				if (GetInterceptor<ReadOnlyEntityList<DepHeader>>("DepHeaders", GetDepHeadersCore, out l))
					return l;
				return GetDepHeadersCore();
			}
		}

		private ReadOnlyEntityList<DepHeader> GetDepHeadersCore() {
			// Uses the CdsDeclaration_DepHeader relation named in the attribute above.
			return GetManagedChildren<DepHeader>(EntityRelations.CdsDeclaration_DepHeader);
		}
		
		/// <summary>
		/// Gets the CdsDeclarationItems entities that are related to this CdsDeclaration, based on the CdsDeclaration_CdsDeclarationItem relation.
		/// </summary>
		[RelationProperty("CdsDeclaration_CdsDeclarationItem", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CdsDeclarationItem> CdsDeclarationItems {
			get {
				ReadOnlyEntityList<CdsDeclarationItem> l;
				// Same interceptor-then-loader order, keyed by the name CdsDeclarationItems.
				if (GetInterceptor<ReadOnlyEntityList<CdsDeclarationItem>>("CdsDeclarationItems", GetCdsDeclarationItemsCore, out l))
					return l;
				return GetCdsDeclarationItemsCore();
			}
		}

		private ReadOnlyEntityList<CdsDeclarationItem> GetCdsDeclarationItemsCore() {
			// Uses the CdsDeclaration_CdsDeclarationItem relation named in the attribute above.
			return GetManagedChildren<CdsDeclarationItem>(EntityRelations.CdsDeclaration_CdsDeclarationItem);
		}
		#endregion
		
		#region DeclarationID
		/// <summary>
		/// Gets the DataTable column named <see cref="DeclarationID" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationIDColumn {
			// Resolves the column through TypedTable, so it fails if the row's table is of another
			// type.
			get { return TypedTable.DeclarationIDColumn; }
		}

		/// <summary>
		/// Gets the value of the database column named DeclarationID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationID {
			get { 
				Guid l;
				// Read-only: there is no setter, so this class offers no way to assign the value
				// through a property. The name passed to the interceptor matches the property
				// name.
				if (GetInterceptor<Guid>("DeclarationID", GetDeclarationIDCore, out l))
					return l;
				return GetDeclarationIDCore();
			}
		}

		private Guid GetDeclarationIDCore() {
			// Passes false as the third argument. The unboxing cast to Guid throws if
			// GetColumnValue returns null, so a value must be present.
			return (Guid)GetColumnValue(DeclarationIDColumn, typeof(Guid), false);
		}
		#endregion
		
		#region InternalDeclarationTypeID
		/// <summary>
		/// Gets the DataTable column named <see cref="InternalDeclarationTypeID" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn InternalDeclarationTypeIDColumn {
			get { return TypedTable.InternalDeclarationTypeIDColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named InternalDeclarationTypeID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid InternalDeclarationTypeID {
			get { 
				Guid l;
				// The string passed to the interceptor matches the property name, following the
				// same convention as every other property.
				if (GetInterceptor<Guid>("InternalDeclarationTypeID", GetInternalDeclarationTypeIDCore, out l))
					return l;
				return GetInternalDeclarationTypeIDCore();
			}
			set { 
				// A true result from SetInterceptor means the write was handled; only on false is
				// the Core setter called, so the column is written by exactly one of the two
				// paths.
				if (!SetInterceptor<Guid>("InternalDeclarationTypeID", value, SetInternalDeclarationTypeIDCore))
					SetInternalDeclarationTypeIDCore(value);
			}
		}

		private Guid GetInternalDeclarationTypeIDCore() {
			// Passes false like DeclarationID, so a null result would fail the unboxing cast to
			// Guid.
			return (Guid)GetColumnValue(InternalDeclarationTypeIDColumn, typeof(Guid), false);
		}

		private void SetInternalDeclarationTypeIDCore(Guid value) {
			// Writes through the base SetColumnValue with the column taken from TypedTable.
			SetColumnValue(InternalDeclarationTypeIDColumn, value);
		}
		#endregion
		
		#region DeclarationStatusID
		/// <summary>
		/// Gets the DataTable column named <see cref="DeclarationStatusID" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationStatusIDColumn {
			get { return TypedTable.DeclarationStatusIDColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named DeclarationStatusID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationStatusID {
			get { 
				Guid l;
				// Same get pattern as InternalDeclarationTypeID.
				if (GetInterceptor<Guid>("DeclarationStatusID", GetDeclarationStatusIDCore, out l))
					return l;
				return GetDeclarationStatusIDCore();
			}
			set { 
				// Same set pattern: the Core setter runs only when SetInterceptor returns false.
				if (!SetInterceptor<Guid>("DeclarationStatusID", value, SetDeclarationStatusIDCore))
					SetDeclarationStatusIDCore(value);
			}
		}

		private Guid GetDeclarationStatusIDCore() {
			// Non-nullable Guid read with false, like the other identifier columns.
			return (Guid)GetColumnValue(DeclarationStatusIDColumn, typeof(Guid), false);
		}

		private void SetDeclarationStatusIDCore(Guid value) {
			// Writes through SetColumnValue on the column resolved via TypedTable.
			SetColumnValue(DeclarationStatusIDColumn, value);
		}
		#endregion
		
		#region DeclarationUcr
		/// <summary>
		/// Gets the DataTable column named <see cref="DeclarationUcr" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationUcrColumn {
			get { return TypedTable.DeclarationUcrColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named DeclarationUcr.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcr {
			get { 
				String l;
				// The MaxTextLength(35) attribute travels with the property as metadata; the
				// getter itself does not check length.
				if (GetInterceptor<String>("DeclarationUcr", GetDeclarationUcrCore, out l))
					return l;
				return GetDeclarationUcrCore();
			}
			set { 
				// Interception order matches the other setters; nothing in this setter checks
				// length.
				if (!SetInterceptor<String>("DeclarationUcr", value, SetDeclarationUcrCore))
					SetDeclarationUcrCore(value);
			}
		}

		private String GetDeclarationUcrCore() {
			// Passes true, unlike the Guid reads. Casting null to String succeeds, so a null
			// result reaches the caller as null instead of throwing.
			return (String)GetColumnValue(DeclarationUcrColumn, typeof(String), true);
		}

		private void SetDeclarationUcrCore(String value) {
			// Stores whatever string is given, null included, through SetColumnValue.
			SetColumnValue(DeclarationUcrColumn, value);
		}
		#endregion
		
		#region DeclarationUcrPartNumber
		/// <summary>
		/// Gets the DataTable column named <see cref="DeclarationUcrPartNumber" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationUcrPartNumberColumn {
			get { return TypedTable.DeclarationUcrPartNumberColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named DeclarationUcrPartNumber.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcrPartNumber {
			get { 
				String l;
				// Same pattern as DeclarationUcr; the attribute caps this column at 3 characters.
				if (GetInterceptor<String>("DeclarationUcrPartNumber", GetDeclarationUcrPartNumberCore, out l))
					return l;
				return GetDeclarationUcrPartNumberCore();
			}
			set { 
				if (!SetInterceptor<String>("DeclarationUcrPartNumber", value, SetDeclarationUcrPartNumberCore))
					SetDeclarationUcrPartNumberCore(value);
			}
		}

		private String GetDeclarationUcrPartNumberCore() {
			// Passes true, matching the true fourth argument of
			// DeclarationUcrPartNumberEntityColumn.
			return (String)GetColumnValue(DeclarationUcrPartNumberColumn, typeof(String), true);
		}

		private void SetDeclarationUcrPartNumberCore(String value) {
			SetColumnValue(DeclarationUcrPartNumberColumn, value);
		}
		#endregion
		
		#region LocalReferenceNumber
		/// <summary>
		/// Gets the DataTable column named <see cref="LocalReferenceNumber" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn LocalReferenceNumberColumn {
			get { return TypedTable.LocalReferenceNumberColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named LocalReferenceNumber.
		/// </summary>
		[MaxTextLength(22)]
		[DBDataType(typeof(String))]
		public virtual String LocalReferenceNumber {
			get { 
				String l;
				// Same interceptor-first read as the other string columns.
				if (GetInterceptor<String>("LocalReferenceNumber", GetLocalReferenceNumberCore, out l))
					return l;
				return GetLocalReferenceNumberCore();
			}
			set { 
				if (!SetInterceptor<String>("LocalReferenceNumber", value, SetLocalReferenceNumberCore))
					SetLocalReferenceNumberCore(value);
			}
		}

		private String GetLocalReferenceNumberCore() {
			// Unlike the other string columns here, this one passes false, matching the false
			// fourth argument of LocalReferenceNumberEntityColumn.
			return (String)GetColumnValue(LocalReferenceNumberColumn, typeof(String), false);
		}

		private void SetLocalReferenceNumberCore(String value) {
			// Writes through SetColumnValue; the 22-character cap is only in the attribute on the
			// property.
			SetColumnValue(LocalReferenceNumberColumn, value);
		}
		#endregion
		
		#region MovementReferenceNumber
		/// <summary>
		/// Gets the DataTable column named <see cref="MovementReferenceNumber" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MovementReferenceNumberColumn {
			get { return TypedTable.MovementReferenceNumberColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named MovementReferenceNumber.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual String MovementReferenceNumber {
			get { 
				String l;
				// Same pattern as DeclarationUcr, with the same 35-character attribute.
				if (GetInterceptor<String>("MovementReferenceNumber", GetMovementReferenceNumberCore, out l))
					return l;
				return GetMovementReferenceNumberCore();
			}
			set { 
				if (!SetInterceptor<String>("MovementReferenceNumber", value, SetMovementReferenceNumberCore))
					SetMovementReferenceNumberCore(value);
			}
		}

		private String GetMovementReferenceNumberCore() {
			// Passes true, as DeclarationUcr does, matching its EntityColumn.
			return (String)GetColumnValue(MovementReferenceNumberColumn, typeof(String), true);
		}

		private void SetMovementReferenceNumberCore(String value) {
			SetColumnValue(MovementReferenceNumberColumn, value);
		}
		#endregion
		
		#region HeaderData
		/// <summary>
		/// Gets the DataTable column named <see cref="HeaderData" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderDataColumn {
			get { return TypedTable.HeaderDataColumn; }
		}

		/// <summary>
		/// Gets the value of the database column named HeaderData.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(String))]
		public virtual String HeaderData {
			get { 
				String l;
				// Read-only like DeclarationID: there is a getter but no setter.
				if (GetInterceptor<String>("HeaderData", GetHeaderDataCore, out l))
					return l;
				return GetHeaderDataCore();
			}
		}

		private String GetHeaderDataCore() {
			// Passes false, matching the false fourth argument of HeaderDataEntityColumn.
			return (String)GetColumnValue(HeaderDataColumn, typeof(String), false);
		}
		#endregion
		
		#region AcceptanceDate
		/// <summary>
		/// Gets the DataTable column named <see cref="AcceptanceDate" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AcceptanceDateColumn {
			get { return TypedTable.AcceptanceDateColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named AcceptanceDate.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? AcceptanceDate {
			get { 
				DateTime? l;
				// The interceptor is typed DateTime?, so an intercepted read can also yield null.
				if (GetInterceptor<DateTime?>("AcceptanceDate", GetAcceptanceDateCore, out l))
					return l;
				return GetAcceptanceDateCore();
			}
			set { 
				// The nullable value goes to SetInterceptor unchanged, so null can be handed to
				// either write path.
				if (!SetInterceptor<DateTime?>("AcceptanceDate", value, SetAcceptanceDateCore))
					SetAcceptanceDateCore(value);
			}
		}

		private DateTime? GetAcceptanceDateCore() {
			// The type argument is the underlying DateTime while the property is DateTime?.
			// Casting a null result to DateTime? gives null rather than throwing, so an unset date
			// reads as null; true is passed here.
			return (DateTime?)GetColumnValue(AcceptanceDateColumn, typeof(DateTime), true);
		}

		private void SetAcceptanceDateCore(DateTime? value) {
			// Passes the nullable value to SetColumnValue as is.
			SetColumnValue(AcceptanceDateColumn, value);
		}
		#endregion
		
		#region CreatedOn
		/// <summary>
		/// Gets the DataTable column named <see cref="CreatedOn" />.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the value of the database column named CreatedOn.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get { 
				DateTime l;
				// Non-nullable, unlike AcceptanceDate, so callers always get a DateTime value.
				if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnCore, out l))
					return l;
				return GetCreatedOnCore();
			}
			set { 
				// Same set pattern; the Core setter runs only when SetInterceptor returns false.
				if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnCore))
					SetCreatedOnCore(value);
			}
		}

		private DateTime GetCreatedOnCore() {
			// Passes false. The unboxing cast to DateTime throws if GetColumnValue returns null.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnCore(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		#endregion
		
		#region EntityColumns
		/// <summary>
		/// Static readonly descriptors, built once when the type initializes and shared by all
		/// rows. Each is registered against typeof(CdsDeclaration) rather than this abstract class.
		/// This is the only one whose second boolean argument is true.
		/// </summary>
		public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(CdsDeclaration), "DeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalDeclarationTypeIDEntityColumn = new EntityColumn(typeof(CdsDeclaration), "InternalDeclarationTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DeclarationStatusIDEntityColumn = new EntityColumn(typeof(CdsDeclaration), "DeclarationStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument true here and for DeclarationUcrPartNumber, MovementReferenceNumber and
		/// AcceptanceDate: the same four columns whose Core getters pass true to GetColumnValue.
		/// </summary>
		public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(CdsDeclaration), "DeclarationUcr", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn = new EntityColumn(typeof(CdsDeclaration), "DeclarationUcrPartNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument false, matching the false passed by GetLocalReferenceNumberCore,
		/// although the other reference strings use true.
		/// </summary>
		public static readonly EntityColumn LocalReferenceNumberEntityColumn = new EntityColumn(typeof(CdsDeclaration), "LocalReferenceNumber", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof(CdsDeclaration), "MovementReferenceNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared ReadWrite like every other descriptor here, though the property has only a
		/// getter.
		/// </summary>
		public static readonly EntityColumn HeaderDataEntityColumn = new EntityColumn(typeof(CdsDeclaration), "HeaderData", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Typed DateTime, the underlying type of the DateTime? property, matching the type
		/// argument used in GetAcceptanceDateCore.
		/// </summary>
		public static readonly EntityColumn AcceptanceDateEntityColumn = new EntityColumn(typeof(CdsDeclaration), "AcceptanceDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CdsDeclaration), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
	#endregion
} // namespace
