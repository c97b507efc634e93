/*
 * Typed, abstract row for the ErtsDelivery table, exposing each column as a property and two
 * relations as navigation properties. Every getter first calls GetInterceptor with the property
 * name and a delegate wrapping its private Impl method. When that call returns true, its out value
 * is returned; otherwise the Impl method reads the column itself. Setters work the same way
 * through SetInterceptor, falling back to the Impl setter when it returns false. Impl methods
 * reach their DataColumn through TypedTable, whose column properties look each column up once and
 * then cache it; static EntityColumn fields at the end describe each column's name, CLR type and
 * flags.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
 using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region ErtsDeliveryDataRow  

	/// <summary>
	/// <para>Represents data values for a row of type 'ErtsDelivery'. 
	/// </para><para>
	/// A 'DataRow' for the <see cref = "ErtsDeliveryDataTable"/> that
	/// can have a custom type assigned by being added to a <see cref = "EntityManager"/>.
	/// </para>
	/// </summary>
	[Serializable()]
	public abstract class ErtsDeliveryDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Initializes a new instance of the <see cref="ErtsDeliveryDataRow"/> class.
		/// </summary>
		protected ErtsDeliveryDataRow( DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		#region Table

		/// <summary>
		/// The <see cref="ErtsDeliveryDataTable"/> associated with this row -- it is just a typed version
		/// of the table property defined in the DataRow base class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new ErtsDeliveryDataTable TypedTable {
			// Casts the row's DataTable to the typed table. Rows built by ErtsDeliveryDataTable
			// satisfy the cast; a non-null table of any other type makes it throw
			// InvalidCastException, and a null table yields null.
			get {return  (ErtsDeliveryDataTable) base.Table;}
		}

		/// <summary>
		/// Static and hidden with new, so which method runs depends on the compile-time type the
		/// call is written against: ErtsDeliveryDataRow.GetTableType() gives the typed table, while
		/// a call through the base class reaches the base method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(ErtsDeliveryDataTable);
		}
		#endregion

		#region SqlWhereClause

		/// <summary>
		/// Gets or sets the where clause to use with all queries executing against this particular type
		/// of row. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {	
			// Subclasses override this to add a condition to queries for their row type; this base
			// version returns an empty string.
			get { return ""; }
		}
		#endregion

		#region ForceSqlDistinct 

		/// <summary>
		/// Gets or sets whether tbe resulting SQL is forced to be a distinct query.
		/// </summary>
		/// <remarks>
		/// This is option is only forced under dynamic sql generation.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {	
			// Default false; per the remarks above, an override returning true takes effect only
			// when SQL is generated dynamically.
			get { return false; }
		}
		#endregion

		#region ErtsDeliveryName

		#region ErtsProofOfDelivery

		/// <summary>
		/// Navigates the ErtsDelivery_ErtsProofOfDelivery relation, which is marked as a parent
		/// query, and returns a single entity rather than a list; it has no setter.
		/// </summary>
		[RelationProperty("ErtsDelivery_ErtsProofOfDelivery", QueryDirection.ParentQuery)]
		public virtual ErtsProofOfDelivery ErtsProofOfDelivery
		{
		get {
          ErtsProofOfDelivery valueAsT;
          // The delegate lets the interceptor run the normal lookup itself; if GetInterceptor
          // returns false, valueAsT is ignored and the lookup runs here instead.
          if (GetInterceptor<ErtsProofOfDelivery>("ErtsProofOfDelivery", 
            delegate() { return GetErtsProofOfDeliveryImpl(); }, out valueAsT)) {
            return valueAsT;
          }
          return GetErtsProofOfDeliveryImpl();
        }
		}
        private ErtsProofOfDelivery GetErtsProofOfDeliveryImpl() {
          // Passes PersistenceManager.DefaultQueryStrategy, so this lookup uses whatever strategy
          // that property holds at the time of the call.
          return GetChild<ErtsProofOfDelivery>(EntityRelations.ErtsDelivery_ErtsProofOfDelivery, PersistenceManager.DefaultQueryStrategy);
        }
		#endregion
		#region ErtsReleaseNotes

		/// <summary>
		/// Child-direction relation from one delivery to its release notes, returned as a
		/// ReadOnlyEntityList and with no setter.
		/// </summary>
		[RelationProperty("ErtsDelivery_ErtsReleaseNote", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ErtsReleaseNote> ErtsReleaseNotes
		{
		get {
          ReadOnlyEntityList<ErtsReleaseNote> valueAsT;
          if (GetInterceptor<ReadOnlyEntityList<ErtsReleaseNote>>("ErtsReleaseNotes", 
            delegate() { return GetErtsReleaseNotesImpl(); }, out valueAsT)) {
            return valueAsT;
          }
          return GetErtsReleaseNotesImpl();
        }
		}
        private ReadOnlyEntityList<ErtsReleaseNote> GetErtsReleaseNotesImpl() {
          // Unlike the proof-of-delivery lookup, no query strategy is passed here;
          // GetManagedChildren receives only the relation.
          return GetManagedChildren<ErtsReleaseNote>(EntityRelations.ErtsDelivery_ErtsReleaseNote);
        }
		#endregion

		#region ErtsDeliveryID

		/// <summary>
		/// Gets the columns associated with ertsDeliveryIDPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ErtsDeliveryIDColumn {
			// Returns the table's cached column, so the name lookup happens only on the first call
			// against a given table instance.
			get { return TypedTable.ErtsDeliveryIDColumn;}
		}

        /// <summary>
        /// This is the only scalar property with a getter and no setter, and
        /// ErtsDeliveryIDEntityColumn is the only EntityColumn below whose fifth flag is true.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Guid ErtsDeliveryID {
			get {
              Guid valueAsT;
              if (GetInterceptor<Guid>("ErtsDeliveryID", 
                delegate() { return GetErtsDeliveryIDImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetErtsDeliveryIDImpl();
            }
		}
        private Guid GetErtsDeliveryIDImpl() {
          // The final false is passed for every non-nullable column in this class; the three
          // columns typed or flagged as nullable (Notes, ModifiedOn, ModifiedBy) pass true
          // instead.
          return (Guid)base.GetColumnValue(ErtsDeliveryIDColumn, typeof(Guid), false);
        }
		#endregion
		#region Reference

		/// <summary>
		/// Gets the columns associated with referencePropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ReferenceColumn {
			get { return TypedTable.ReferenceColumn;}
		}

		/// <summary>
		/// The attribute records a 9-character limit for code that reads MaxTextLength; the setter
		/// below does not check length before calling SetColumnValue.
		/// </summary>
		[MaxTextLength(9)]
        [DBDataType(typeof(String))]
		public virtual String Reference {
			get {
              String valueAsT;
              if (GetInterceptor<String>("Reference", 
                delegate() { return GetReferenceImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetReferenceImpl();
            }
			set {
              // When SetInterceptor returns false, the value is written directly; when it returns
              // true, the write is left to the interceptor, which holds the delegate to
              // SetReferenceImpl.
              if (!SetInterceptor<String>("Reference", value, delegate(String v) {SetReferenceImpl(v);})) {
                SetReferenceImpl(value);
              }
            }
		}
        private String GetReferenceImpl() {
          return (String)base.GetColumnValue(ReferenceColumn, typeof(String), false);
        }
        private void SetReferenceImpl(String value) {
          base.SetColumnValue(ReferenceColumn, value);
        }
		#endregion
		#region DeliveredOn

		/// <summary>
		/// Gets the columns associated with deliveredOnPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeliveredOnColumn {
			get { return TypedTable.DeliveredOnColumn;}
		}

        /// <summary>
        /// Declared as non-nullable DateTime. The fourth EntityColumn argument below is true for
        /// exactly Notes, ModifiedOn and ModifiedBy, and DeliveredOn is not among them.
        /// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual DateTime DeliveredOn {
			get {
              DateTime valueAsT;
              if (GetInterceptor<DateTime>("DeliveredOn", 
                delegate() { return GetDeliveredOnImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetDeliveredOnImpl();
            }
			set {
              if (!SetInterceptor<DateTime>("DeliveredOn", value, delegate(DateTime v) {SetDeliveredOnImpl(v);})) {
                SetDeliveredOnImpl(value);
              }
            }
		}
        private DateTime GetDeliveredOnImpl() {
          return (DateTime)base.GetColumnValue(DeliveredOnColumn, typeof(DateTime), false);
        }
        private void SetDeliveredOnImpl(DateTime value) {
          base.SetColumnValue(DeliveredOnColumn, value);
        }
		#endregion
		#region DeliveredByID

		/// <summary>
		/// Gets the columns associated with deliveredByIDPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeliveredByIDColumn {
			get { return TypedTable.DeliveredByIDColumn;}
		}

        /// <summary>
        /// Settable, unlike ErtsDeliveryID, and non-nullable; otherwise it follows the same
        /// GetInterceptor and SetInterceptor pattern.
        /// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Guid DeliveredByID {
			get {
              Guid valueAsT;
              if (GetInterceptor<Guid>("DeliveredByID", 
                delegate() { return GetDeliveredByIDImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetDeliveredByIDImpl();
            }
			set {
              if (!SetInterceptor<Guid>("DeliveredByID", value, delegate(Guid v) {SetDeliveredByIDImpl(v);})) {
                SetDeliveredByIDImpl(value);
              }
            }
		}
        private Guid GetDeliveredByIDImpl() {
          return (Guid)base.GetColumnValue(DeliveredByIDColumn, typeof(Guid), false);
        }
        private void SetDeliveredByIDImpl(Guid value) {
          base.SetColumnValue(DeliveredByIDColumn, value);
        }
		#endregion
		#region Notes

		/// <summary>
		/// Gets the columns associated with notesPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NotesColumn {
			get { return TypedTable.NotesColumn;}
		}

		[MaxTextLength(1073741823)]
        [DBDataType(typeof(String))]
		public virtual String Notes {
			get {
              String valueAsT;
              if (GetInterceptor<String>("Notes", 
                delegate() { return GetNotesImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetNotesImpl();
            }
			set {
              if (!SetInterceptor<String>("Notes", value, delegate(String v) {SetNotesImpl(v);})) {
                SetNotesImpl(value);
              }
            }
		}
        private String GetNotesImpl() {
          // Passes true, matching the true fourth flag in NotesEntityColumn. The cast to String
          // accepts a null reference.
          return (String)base.GetColumnValue(NotesColumn, typeof(String), true);
        }
        private void SetNotesImpl(String value) {
          base.SetColumnValue(NotesColumn, value);
        }
		#endregion
		#region ModifiedOn

		/// <summary>
		/// Gets the columns associated with modifiedOnPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn;}
		}

        [DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
              DateTime? valueAsT;
              if (GetInterceptor<DateTime?>("ModifiedOn", 
                delegate() { return GetModifiedOnImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetModifiedOnImpl();
            }
			set {
              if (!SetInterceptor<DateTime?>("ModifiedOn", value, delegate(DateTime? v) {SetModifiedOnImpl(v);})) {
                SetModifiedOnImpl(value);
              }
            }
		}
        private DateTime? GetModifiedOnImpl() {
          // Requests the underlying type typeof(DateTime) but casts to DateTime?. Unboxing a null
          // reference to a nullable type yields null rather than throwing, so a null from
          // GetColumnValue reaches the caller as null.
          return (DateTime?)base.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
        private void SetModifiedOnImpl(DateTime? value) {
          base.SetColumnValue(ModifiedOnColumn, value);
        }
		#endregion
		#region ModifiedBy

		/// <summary>
		/// Gets the columns associated with modifiedByPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn;}
		}

        [DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy {
			get {
              Guid? valueAsT;
              if (GetInterceptor<Guid?>("ModifiedBy", 
                delegate() { return GetModifiedByImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetModifiedByImpl();
            }
			set {
              if (!SetInterceptor<Guid?>("ModifiedBy", value, delegate(Guid? v) {SetModifiedByImpl(v);})) {
                SetModifiedByImpl(value);
              }
            }
		}
        private Guid? GetModifiedByImpl() {
          // Same pattern as ModifiedOn: typeof(Guid) is requested and the result is cast to Guid?,
          // so a null from GetColumnValue reaches the caller as null.
          return (Guid?)base.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
        }
        private void SetModifiedByImpl(Guid? value) {
          base.SetColumnValue(ModifiedByColumn, value);
        }
		#endregion
		#region RowVersion

		/// <summary>
		/// Gets the columns associated with rowVersionPropertyName;
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn;}
		}

        /// <summary>
        /// The table names RowVersion as its concurrency column and sets its ColumnUpdateMap entry
        /// to the expression RowVersion+1.
        /// </summary>
        [DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get {
              Int32 valueAsT;
              if (GetInterceptor<Int32>("RowVersion", 
                delegate() { return GetRowVersionImpl(); }, out valueAsT)) {
                return valueAsT;
              }
              return GetRowVersionImpl();
            }
			set {
              if (!SetInterceptor<Int32>("RowVersion", value, delegate(Int32 v) {SetRowVersionImpl(v);})) {
                SetRowVersionImpl(value);
              }
            }
		}
        private Int32 GetRowVersionImpl() {
          return (Int32)base.GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }
        private void SetRowVersionImpl(Int32 value) {
          base.SetColumnValue(RowVersionColumn, value);
        }
		#endregion
		#endregion
		
		#region EntityColumns
		#region ErtsDelivery EntityColumns
		/// <summary>
		/// Static descriptors, one per column and shared by every instance. Each takes the owning
		/// entity type ErtsDelivery, the property name, the CLR type, three flags and ReadWrite
		/// access. The fourth flag is true for Notes, ModifiedOn and ModifiedBy, the fifth only for
		/// ErtsDeliveryID, and the sixth for none.
		/// </summary>
		public static readonly EntityColumn ErtsDeliveryIDEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "ErtsDeliveryID", /* FullName:ErtsDelivery.ErtsDeliveryID */ typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite); // Col:ErtsDeliveryID, Table:ErtsDelivery

		public static readonly EntityColumn ReferenceEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "Reference", /* FullName:ErtsDelivery.Reference */ typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite); // Col:Reference, Table:ErtsDelivery

		public static readonly EntityColumn DeliveredOnEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "DeliveredOn", /* FullName:ErtsDelivery.DeliveredOn */ typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite); // Col:DeliveredOn, Table:ErtsDelivery

		public static readonly EntityColumn DeliveredByIDEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "DeliveredByID", /* FullName:ErtsDelivery.DeliveredByID */ typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite); // Col:DeliveredByID, Table:ErtsDelivery

		public static readonly EntityColumn NotesEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "Notes", /* FullName:ErtsDelivery.Notes */ typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite); // Col:Notes, Table:ErtsDelivery

		public static readonly EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "ModifiedOn", /* FullName:ErtsDelivery.ModifiedOn */ typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite); // Col:ModifiedOn, Table:ErtsDelivery

		public static readonly EntityColumn ModifiedByEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "ModifiedBy", /* FullName:ErtsDelivery.ModifiedBy */ typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite); // Col:ModifiedBy, Table:ErtsDelivery

		public static readonly EntityColumn RowVersionEntityColumn = 
			new EntityColumn(typeof(ErtsDelivery), "RowVersion", /* FullName:ErtsDelivery.RowVersion */ typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite); // Col:RowVersion, Table:ErtsDelivery

		#endregion
		#endregion

	}
	#endregion

} // BusinessObjectModel
