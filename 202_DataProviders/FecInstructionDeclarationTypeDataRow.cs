/*
 * Abstract typed row for FecInstructionDeclarationType records, linking one DeclarationType to one
 * FecInstruction through two Guid foreign keys, plus Header and Item flags and a nullable
 * ModifiedOn. Each public property first offers the read or write to GetInterceptor or
 * SetInterceptor, passing a delegate to its private Impl method, and calls the Impl itself only
 * when the interceptor does not handle it. The Impl methods read and write cells through the
 * column properties, which take their DataColumn objects from TypedTable, so a row must belong to
 * a FecInstructionDeclarationTypeDataTable. Static EntityColumn fields describe the same six
 * columns by name, type and flags.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Entity representing FecInstructionDeclarationType records in the 'default' datasource.
    /// </summary>
    [Serializable]
    public abstract class FecInstructionDeclarationTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        
        /// <summary>
        /// Protected because the class is abstract; a derived row type supplies the DataRowBuilder
        /// that DataRow construction needs.
        /// </summary>
        protected FecInstructionDeclarationTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Casts the base Table to the typed table; every column property below goes through this,
		/// so a row in any other table type throws InvalidCastException on its first column access.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FecInstructionDeclarationTypeDataTable TypedTable { get { return (FecInstructionDeclarationTypeDataTable)Table; } }

		/// <summary>
		/// Static counterpart of TypedTable, giving the table type without a row instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(FecInstructionDeclarationTypeDataTable);
		}

		/// <summary>
		/// Empty by default, so no extra condition is added; a derived type can override it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return "";	}	 }

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		//-----------------------------------
		// Parent Property Declarations
		//-----------------------------------
		[RelationProperty("DeclarationType_FecInstructionDeclarationType",QueryDirection.ParentQuery)]
		public virtual DeclarationType  DeclarationType { 
			get {
				DeclarationType tempRowParam;
				// When the interceptor handles the read, its out value is returned as is; the
				// delegate lets it run the default parent lookup itself.
				if(GetInterceptor("DeclarationType", delegate { return GetDeclarationTypeImpl(); }, out tempRowParam))
					return tempRowParam;

				// Reached only when no interceptor handled the read.
				return GetDeclarationTypeImpl();
			}
			set {
				// The direct write runs only when SetInterceptor returns false, so the value is
				// written on one path, never on both.
				if(!SetInterceptor("DeclarationType", value, delegate {SetDeclarationTypeImpl(value);}))
					SetDeclarationTypeImpl(value);
			}
		}
		private DeclarationType GetDeclarationTypeImpl() {
			// Resolves the parent through the relation with the persistence manager's default
			// query strategy on every read; nothing is cached on the row.
			return GetParent<DeclarationType>(EntityRelations.DeclarationType_FecInstructionDeclarationType, PersistenceManager.DefaultQueryStrategy);
		}
        
		private void SetDeclarationTypeImpl(DeclarationType value) {
	        // A null parent clears the foreign key cell instead of dereferencing value.
	        if (value == null) {
	            SetNull(DeclarationTypeIDColumn);
	        } else {
				// Copies the parent's DeclarationTypeID cell into this row's foreign key, so
				// assigning the parent and assigning DeclarationTypeID end in the same column.
				SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
			}
			// Raised on both branches, so listeners hear about clearing as well as assigning.
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarationType"));
		}

		[RelationProperty("FecInstruction_FecInstructionDeclarationType",QueryDirection.ParentQuery)]
		public virtual FecInstruction  FecInstruction { 
			get {
				FecInstruction tempRowParam;
				if(GetInterceptor("FecInstruction", delegate { return GetFecInstructionImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetFecInstructionImpl();
			}
			set {
				if(!SetInterceptor("FecInstruction", value, delegate {SetFecInstructionImpl(value);}))
					SetFecInstructionImpl(value);
			}
		}
		private FecInstruction GetFecInstructionImpl() {
			// Same lookup as the DeclarationType parent, but over the FecInstruction relation.
			return GetParent<FecInstruction>(EntityRelations.FecInstruction_FecInstructionDeclarationType, PersistenceManager.DefaultQueryStrategy);
		}
        
		private void SetFecInstructionImpl(FecInstruction value) {
	        if (value == null) {
	            SetNull(FecInstructionIDColumn);
	        } else {
				// Copies the parent's FecInstructionID into this row's foreign key; a null parent
				// clears it instead.
				SetColumnValue(FecInstructionIDColumn, value, value.FecInstructionIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("FecInstruction"));
		}

		//-----------------------------------
		// Data Column Property Accessors
		//-----------------------------------
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FecInstructionDeclarationTypeIDColumn {get { return TypedTable.FecInstructionDeclarationTypeIDColumn; } }
	
		/// <summary>
		/// Read-only Guid: unlike the two foreign key Guids it has no setter, and its EntityColumn
		/// is the only one with the second flag set.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid FecInstructionDeclarationTypeID {
			get {
				Guid tempRowParam;
				if(GetInterceptor("FecInstructionDeclarationTypeID", delegate { return GetFecInstructionDeclarationTypeIDImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetFecInstructionDeclarationTypeIDImpl();
			}
		}
		private Guid GetFecInstructionDeclarationTypeIDImpl() {
			// Passes false as the last argument, as every non-nullable getter here does, and
			// unboxes straight to Guid.
			return (Guid)GetColumnValue(FecInstructionDeclarationTypeIDColumn, typeof(Guid), false);
		}
        

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarationTypeIDColumn {get { return TypedTable.DeclarationTypeIDColumn; } }
	
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationTypeID {
			get {
				Guid tempRowParam;
				if(GetInterceptor("DeclarationTypeID", delegate { return GetDeclarationTypeIDImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetDeclarationTypeIDImpl();
			}
			set {
				if(!SetInterceptor("DeclarationTypeID", value, delegate {SetDeclarationTypeIDImpl(value);}))
					SetDeclarationTypeIDImpl(value);
			}
		}
		private Guid GetDeclarationTypeIDImpl() {
			return (Guid)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), false);
		}
        
		/// <summary>
		/// Writes only the raw Guid; unlike SetDeclarationTypeImpl it raises no DeclarationType
		/// change notification itself.
		/// </summary>
		private void SetDeclarationTypeIDImpl(Guid value) {
			SetColumnValue(DeclarationTypeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FecInstructionIDColumn {get { return TypedTable.FecInstructionIDColumn; } }
	
		[DBDataType(typeof(Guid))]
		public virtual Guid FecInstructionID {
			get {
				Guid tempRowParam;
				if(GetInterceptor("FecInstructionID", delegate { return GetFecInstructionIDImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetFecInstructionIDImpl();
			}
			set {
				if(!SetInterceptor("FecInstructionID", value, delegate {SetFecInstructionIDImpl(value);}))
					SetFecInstructionIDImpl(value);
			}
		}
		private Guid GetFecInstructionIDImpl() {
			return (Guid)GetColumnValue(FecInstructionIDColumn, typeof(Guid), false);
		}
        
		/// <summary>
		/// Writes only the raw Guid; unlike SetFecInstructionImpl it raises no FecInstruction
		/// change notification itself.
		/// </summary>
		private void SetFecInstructionIDImpl(Guid value) {
			SetColumnValue(FecInstructionIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn HeaderColumn {get { return TypedTable.HeaderColumn; } }
	
		[DBDataType(typeof(Boolean))]
		public virtual Boolean Header {
			get {
				Boolean tempRowParam;
				if(GetInterceptor("Header", delegate { return GetHeaderImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetHeaderImpl();
			}
			set {
				if(!SetInterceptor("Header", value, delegate {SetHeaderImpl(value);}))
					SetHeaderImpl(value);
			}
		}
		private Boolean GetHeaderImpl() {
			// Unboxed directly to Boolean, with the same false flag as the Guid getters.
			return (Boolean)GetColumnValue(HeaderColumn, typeof(Boolean), false);
		}
        
		private void SetHeaderImpl(Boolean value) {
			SetColumnValue(HeaderColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ItemColumn {get { return TypedTable.ItemColumn; } }
	
		[DBDataType(typeof(Boolean))]
		public virtual Boolean Item {
			get {
				Boolean tempRowParam;
				if(GetInterceptor("Item", delegate { return GetItemImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetItemImpl();
			}
			set {
				if(!SetInterceptor("Item", value, delegate {SetItemImpl(value);}))
					SetItemImpl(value);
			}
		}
		private Boolean GetItemImpl() {
			return (Boolean)GetColumnValue(ItemColumn, typeof(Boolean), false);
		}
        
		private void SetItemImpl(Boolean value) {
			SetColumnValue(ItemColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {get { return TypedTable.ModifiedOnColumn; } }
	
		/// <summary>
		/// The only nullable property in the row, so it uses DateTime? throughout and its
		/// interceptor is called with the type argument DateTime?.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? tempRowParam;
				if(GetInterceptor<DateTime?>("ModifiedOn", delegate { return GetModifiedOnImpl(); }, out tempRowParam))
					return tempRowParam;

				return GetModifiedOnImpl();
			}
			set {
				if(!SetInterceptor("ModifiedOn", value, delegate {SetModifiedOnImpl(value);}))
					SetModifiedOnImpl(value);
			}
		}
		private DateTime? GetModifiedOnImpl() {
			// Passes true and casts to DateTime?, matching the true first flag in
			// ModifiedOnEntityColumn; every other getter passes false.
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
        
		private void SetModifiedOnImpl(DateTime? value) {
			// A null value is handed to SetColumnValue unchanged.
			SetColumnValue(ModifiedOnColumn, value);
		}
        
		//-----------------------------------
		// Static Fields containing EntityColumn Metadata
		//-----------------------------------
	
		public static readonly EntityColumn FecInstructionDeclarationTypeIDEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "FecInstructionDeclarationTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// Each EntityColumn gives the owning entity type, column name and CLR type, then three
		/// flags and an access mode; all six are ReadWrite.
		/// </summary>
		public static readonly EntityColumn DeclarationTypeIDEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "DeclarationTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	
		public static readonly EntityColumn FecInstructionIDEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "FecInstructionID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	
		public static readonly EntityColumn HeaderEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "Header", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
	
		public static readonly EntityColumn ItemEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "Item", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// The only EntityColumn whose first flag is true, paired with the nullable ModifiedOn
		/// property.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn	= new EntityColumn(typeof(FecInstructionDeclarationType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	
	}
}
