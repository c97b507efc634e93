/*
 * Gives rows of the guarantee table typed access to their columns and to their parent profile,
 * with a hook around each value. Every column property reads through GetInterceptor and writes
 * through SetInterceptor, and falls back to a private Impl method that calls GetColumnValue or
 * SetColumnValue on the DataColumn taken from TypedTable. The NctsProfile relation finds its
 * parent with GetParent; setting it writes the NctsProfileID foreign key column and then raises
 * PropertyChanged. The static EntityColumn fields at the end describe the same columns by name,
 * type and flags, for use in queries.
 */
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a database record.
	/// </summary>
	[Serializable]
	public abstract class NctsProfileGuaranteeDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Protected, so only derived row classes can call it, passing the DataRowBuilder supplied
		/// when a table creates a row.
		/// </summary>
		protected NctsProfileGuaranteeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	    
		/// <summary>
		/// Casts the row's Table to the typed table. The cast throws InvalidCastException if the
		/// row sits in a table of another type, and every column accessor below depends on it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsProfileGuaranteeDataTable TypedTable {
			get { return (NctsProfileGuaranteeDataTable)Table; }
		}

		/// <summary>
		/// Static, so callers can get the table type without a row instance. The new modifier hides
		/// a base member of the same name.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(NctsProfileGuaranteeDataTable);
		}

		/// <summary>
		/// Virtual, so a derived row class can return its own clause in place of this constant.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}		
		}

		/// <summary>
		/// Virtual like SqlWhereClause. It stays false unless a derived class overrides it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}		
		}

		#region NctsProfile

		[RelationProperty("NctsProfile_NctsProfileGuarantee", QueryDirection.ParentQuery)]
		public virtual NctsProfile NctsProfile {
        get { 
            NctsProfile retval;
            // The lambda defers the parent lookup, so GetParent runs only when the interceptor
            // does not supply the value.
            if (GetInterceptor<NctsProfile>("NctsProfile", () => GetNctsProfileImpl(), out retval)) {
                return retval;
            }
            return GetNctsProfileImpl();
        }
        set { 
            // When SetInterceptor returns true the Impl is skipped. In that case this setter
            // neither changes the foreign key nor raises PropertyChanged.
            if (!SetInterceptor<NctsProfile>("NctsProfile", value, (val) => SetNctsProfileImpl(val))) {
                SetNctsProfileImpl(value);
            }
        }
		}

	    private NctsProfile GetNctsProfileImpl() { 
		  // The parent is resolved through the named relation with
		  // PersistenceManager.DefaultQueryStrategy, not with a strategy chosen by the caller.
		  return GetParent<NctsProfile>(EntityRelations.NctsProfile_NctsProfileGuarantee, PersistenceManager.DefaultQueryStrategy); 
		}
		
		private void SetNctsProfileImpl(NctsProfile value) {
		  // A null profile clears NctsProfileID. Any other profile passes its NctsProfileIDColumn,
		  // so the foreign key is set from the parent's key column.
		  if(value == null)
		    SetNull(NctsProfileIDColumn);
		  else
			SetColumnValue(NctsProfileIDColumn, value, value.NctsProfileIDColumn);
    	  // PropertyChanged for NctsProfile is raised in both branches, and only after the column
    	  // has changed, so handlers see the new key.
    	  OnPropertyChanged(new PropertyChangedEventArgs("NctsProfile"));	
		}
		#endregion

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsProfileGuaranteeIDColumn {
			get { return TypedTable.NctsProfileGuaranteeIDColumn; }
		}
	    
		/// <summary>
		/// Read-only because there is no setter. The key can be read here but cannot be assigned
		/// through this property.
		/// </summary>
		[DBDataType(typeof(Guid))]
        public virtual Guid NctsProfileGuaranteeID {
			get {
                Guid retval;
                // When GetInterceptor reports true, its out value is returned and the column is
                // never read. The same read path is used by every column property in this class.
                if (GetInterceptor<Guid>("NctsProfileGuaranteeID", () => GetNctsProfileGuaranteeIDImpl(), out retval)) {
                    return retval;
                }
                return GetNctsProfileGuaranteeIDImpl();
			}
		}

	    private Guid GetNctsProfileGuaranteeIDImpl() {
			// The (Guid) cast unboxes, so a null from GetColumnValue would throw
			// NullReferenceException. The same applies to the NctsProfileID, CreatedOn, ModifiedOn
			// and RowVersion getters.
			return (Guid)GetColumnValue(NctsProfileGuaranteeIDColumn, typeof(Guid), false);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsProfileIDColumn {
			get { return TypedTable.NctsProfileIDColumn; }
		}
	    
		[DBDataType(typeof(Guid))]
        public virtual Guid NctsProfileID {
			get {
                Guid retval;
                if (GetInterceptor<Guid>("NctsProfileID", () => GetNctsProfileIDImpl(), out retval)) {
                    return retval;
                }
                return GetNctsProfileIDImpl();
			}
			set {
                // This writes the same column as the NctsProfile setter, but it raises no
                // PropertyChanged for NctsProfile.
                if (!SetInterceptor<Guid>("NctsProfileID", value, (val) => SetNctsProfileIDImpl(val))) {
                    SetNctsProfileIDImpl(value);
                }
            }
		}

	    private Guid GetNctsProfileIDImpl() {
			return (Guid)GetColumnValue(NctsProfileIDColumn, typeof(Guid), false);
	    }

	    private void SetNctsProfileIDImpl(Guid value) {
		   SetColumnValue(NctsProfileIDColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GuaranteeTypeColumn {
			get { return TypedTable.GuaranteeTypeColumn; }
		}
	    
		/// <summary>
		/// The setter does not check the declared one-character limit. The value goes straight
		/// through SetGuaranteeTypeImpl to SetColumnValue.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
        public virtual string GuaranteeType {
			get {
                string retval;
                if (GetInterceptor<string>("GuaranteeType", () => GetGuaranteeTypeImpl(), out retval)) {
                    return retval;
                }
                return GetGuaranteeTypeImpl();
			}
			set {
                if (!SetInterceptor<string>("GuaranteeType", value, (val) => SetGuaranteeTypeImpl(val))) {
                    SetGuaranteeTypeImpl(value);
                }
            }
		}

	    private string GetGuaranteeTypeImpl() {
			// Passes false to GetColumnValue. The other string columns without a nullable flag do
			// the same: GuaranteeReferenceNumber, GuaranteeReferenceAccessCode, CreatedBy and
			// ModifiedBy.
			return (string)GetColumnValue(GuaranteeTypeColumn, typeof(string), false);
	    }

	    private void SetGuaranteeTypeImpl(string value) {
		   SetColumnValue(GuaranteeTypeColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GuaranteeReferenceNumberColumn {
			get { return TypedTable.GuaranteeReferenceNumberColumn; }
		}
	    
		/// <summary>
		/// The 24-character limit is only declared here. As with every string column in this class,
		/// the setter does not check the length.
		/// </summary>
		[MaxTextLength(24)]
		[DBDataType(typeof(string))]
        public virtual string GuaranteeReferenceNumber {
			get {
                string retval;
                if (GetInterceptor<string>("GuaranteeReferenceNumber", () => GetGuaranteeReferenceNumberImpl(), out retval)) {
                    return retval;
                }
                return GetGuaranteeReferenceNumberImpl();
			}
			set {
                if (!SetInterceptor<string>("GuaranteeReferenceNumber", value, (val) => SetGuaranteeReferenceNumberImpl(val))) {
                    SetGuaranteeReferenceNumberImpl(value);
                }
            }
		}

	    private string GetGuaranteeReferenceNumberImpl() {
			return (string)GetColumnValue(GuaranteeReferenceNumberColumn, typeof(string), false);
	    }

	    private void SetGuaranteeReferenceNumberImpl(string value) {
		   SetColumnValue(GuaranteeReferenceNumberColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GuaranteeReferenceAccessCodeColumn {
			get { return TypedTable.GuaranteeReferenceAccessCodeColumn; }
		}
	    
		/// <summary>
		/// The declared four-character limit is not checked by the setter either.
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
        public virtual string GuaranteeReferenceAccessCode {
			get {
                string retval;
                if (GetInterceptor<string>("GuaranteeReferenceAccessCode", () => GetGuaranteeReferenceAccessCodeImpl(), out retval)) {
                    return retval;
                }
                return GetGuaranteeReferenceAccessCodeImpl();
			}
			set {
                if (!SetInterceptor<string>("GuaranteeReferenceAccessCode", value, (val) => SetGuaranteeReferenceAccessCodeImpl(val))) {
                    SetGuaranteeReferenceAccessCodeImpl(value);
                }
            }
		}

	    private string GetGuaranteeReferenceAccessCodeImpl() {
			return (string)GetColumnValue(GuaranteeReferenceAccessCodeColumn, typeof(string), false);
	    }

	    private void SetGuaranteeReferenceAccessCodeImpl(string value) {
		   SetColumnValue(GuaranteeReferenceAccessCodeColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsGuaranteeValidityLimitationEcColumn {
			get { return TypedTable.IsGuaranteeValidityLimitationEcColumn; }
		}
	    
		/// <summary>
		/// DBDataType names bool while the property is bool?. This matches the true flag passed to
		/// GetColumnValue and the first true flag on IsGuaranteeValidityLimitationEcEntityColumn.
		/// </summary>
		[DBDataType(typeof(bool))]
        public virtual bool? IsGuaranteeValidityLimitationEc {
			get {
                bool? retval;
                // The interceptor is typed bool?, so an interceptor can supply null as well as
                // true or false.
                if (GetInterceptor<bool?>("IsGuaranteeValidityLimitationEc", () => GetIsGuaranteeValidityLimitationEcImpl(), out retval)) {
                    return retval;
                }
                return GetIsGuaranteeValidityLimitationEcImpl();
			}
			set {
                if (!SetInterceptor<bool?>("IsGuaranteeValidityLimitationEc", value, (val) => SetIsGuaranteeValidityLimitationEcImpl(val))) {
                    SetIsGuaranteeValidityLimitationEcImpl(value);
                }
            }
		}

	    private bool? GetIsGuaranteeValidityLimitationEcImpl() {
			// Casting to bool? lets a null result through, where a cast to plain bool would throw.
			return (bool?)GetColumnValue(IsGuaranteeValidityLimitationEcColumn, typeof(bool), true);
	    }

	    private void SetIsGuaranteeValidityLimitationEcImpl(bool? value) {
		   SetColumnValue(IsGuaranteeValidityLimitationEcColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GuaranteeValidityLimitationNonEcColumn {
			get { return TypedTable.GuaranteeValidityLimitationNonEcColumn; }
		}
	    
		/// <summary>
		/// This column and IsGuaranteeValidityLimitationEc are the only two whose getters pass true
		/// to GetColumnValue. The 20-character limit is not checked by the setter.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
        public virtual string GuaranteeValidityLimitationNonEc {
			get {
                string retval;
                if (GetInterceptor<string>("GuaranteeValidityLimitationNonEc", () => GetGuaranteeValidityLimitationNonEcImpl(), out retval)) {
                    return retval;
                }
                return GetGuaranteeValidityLimitationNonEcImpl();
			}
			set {
                if (!SetInterceptor<string>("GuaranteeValidityLimitationNonEc", value, (val) => SetGuaranteeValidityLimitationNonEcImpl(val))) {
                    SetGuaranteeValidityLimitationNonEcImpl(value);
                }
            }
		}

	    private string GetGuaranteeValidityLimitationNonEcImpl() {
			// The string cast accepts null, so callers of GuaranteeValidityLimitationNonEc must
			// allow for a null value.
			return (string)GetColumnValue(GuaranteeValidityLimitationNonEcColumn, typeof(string), true);
	    }

	    private void SetGuaranteeValidityLimitationNonEcImpl(string value) {
		   SetColumnValue(GuaranteeValidityLimitationNonEcColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}
	    
		/// <summary>
		/// CreatedBy and ModifiedBy share a declared 85-character limit and are ordinary settable
		/// columns. Nothing in this class fills them in.
		/// </summary>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
        public virtual string CreatedBy {
			get {
                string retval;
                if (GetInterceptor<string>("CreatedBy", () => GetCreatedByImpl(), out retval)) {
                    return retval;
                }
                return GetCreatedByImpl();
			}
			set {
                if (!SetInterceptor<string>("CreatedBy", value, (val) => SetCreatedByImpl(val))) {
                    SetCreatedByImpl(value);
                }
            }
		}

	    private string GetCreatedByImpl() {
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
	    }

	    private void SetCreatedByImpl(string value) {
		   SetColumnValue(CreatedByColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}
	    
		/// <summary>
		/// CreatedOn and ModifiedOn are non-nullable DateTime properties, so their getters unbox
		/// and need a stored value.
		/// </summary>
		[DBDataType(typeof(DateTime))]
        public virtual DateTime CreatedOn {
			get {
                DateTime retval;
                if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out retval)) {
                    return retval;
                }
                return GetCreatedOnImpl();
			}
			set {
                // As with every setter here, SetCreatedOnImpl runs only when SetInterceptor
                // returns false.
                if (!SetInterceptor<DateTime>("CreatedOn", value, (val) => SetCreatedOnImpl(val))) {
                    SetCreatedOnImpl(value);
                }
            }
		}

	    private DateTime GetCreatedOnImpl() {
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
	    }

	    private void SetCreatedOnImpl(DateTime value) {
		   SetColumnValue(CreatedOnColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}
	    
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
        public virtual string ModifiedBy {
			get {
                string retval;
                if (GetInterceptor<string>("ModifiedBy", () => GetModifiedByImpl(), out retval)) {
                    return retval;
                }
                return GetModifiedByImpl();
			}
			set {
                if (!SetInterceptor<string>("ModifiedBy", value, (val) => SetModifiedByImpl(val))) {
                    SetModifiedByImpl(value);
                }
            }
		}

	    private string GetModifiedByImpl() {
			return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
	    }

	    private void SetModifiedByImpl(string value) {
		   SetColumnValue(ModifiedByColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
	    
		[DBDataType(typeof(DateTime))]
        public virtual DateTime ModifiedOn {
			get {
                DateTime retval;
                if (GetInterceptor<DateTime>("ModifiedOn", () => GetModifiedOnImpl(), out retval)) {
                    return retval;
                }
                return GetModifiedOnImpl();
			}
			set {
                if (!SetInterceptor<DateTime>("ModifiedOn", value, (val) => SetModifiedOnImpl(val))) {
                    SetModifiedOnImpl(value);
                }
            }
		}

	    private DateTime GetModifiedOnImpl() {
			return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
	    }

	    private void SetModifiedOnImpl(DateTime value) {
		   SetColumnValue(ModifiedOnColumn, value);
	    }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
	    
		/// <summary>
		/// RowVersion is an ordinary settable int in this class. Nothing here increments or
		/// compares it.
		/// </summary>
		[DBDataType(typeof(int))]
        public virtual int RowVersion {
			get {
                int retval;
                if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out retval)) {
                    return retval;
                }
                return GetRowVersionImpl();
			}
			set {
                if (!SetInterceptor<int>("RowVersion", value, (val) => SetRowVersionImpl(val))) {
                    SetRowVersionImpl(value);
                }
            }
		}

	    private int GetRowVersionImpl() {
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
	    }

	    private void SetRowVersionImpl(int value) {
		   SetColumnValue(RowVersionColumn, value);
	    }

		/// <summary>
		/// Flag pattern across this class: the first flag is true only for
		/// IsGuaranteeValidityLimitationEc and GuaranteeValidityLimitationNonEc, the two columns
		/// whose getters pass true to GetColumnValue. The second flag is true only for
		/// NctsProfileGuaranteeID, the property without a setter. Keep these flags in step with the
		/// getters when adding or changing a column.
		/// </summary>
		public static readonly EntityColumn NctsProfileGuaranteeIDEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "NctsProfileGuaranteeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// NctsProfileID carries false for the third flag, even though the NctsProfile relation
		/// writes this column.
		/// </summary>
		public static readonly EntityColumn NctsProfileIDEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "NctsProfileID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GuaranteeTypeEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeType", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GuaranteeReferenceNumberEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeReferenceNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GuaranteeReferenceAccessCodeEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeReferenceAccessCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The column is declared with typeof(bool), not bool?, matching its DBDataType attribute;
		/// nullability is carried by the first flag.
		/// </summary>
		public static readonly EntityColumn IsGuaranteeValidityLimitationEcEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "IsGuaranteeValidityLimitationEc", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GuaranteeValidityLimitationNonEcEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "GuaranteeValidityLimitationNonEc", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Every EntityColumn in this class declares DataSourceAccessType.ReadWrite, including the
		/// key and RowVersion.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsProfileGuarantee), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
