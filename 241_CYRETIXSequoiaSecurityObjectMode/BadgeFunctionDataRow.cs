using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents the strongly named DataRow class for the BadgeFunction entity.
    /// </summary>
    [Serializable]
    public abstract class BadgeFunctionDataRow : CyretixBusinessObject, IRdbEntity {

        #region Property Name helpers
        /// <summary>
        /// Creates a new <see cref="BadgeFunctionDataRow"/> instance.
        /// </summary>
        protected BadgeFunctionDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        /// <summary>
        /// Provides a strongly typed <see cref="System.Data.DataRow">DataRow</see> for working with the strongly named <see cref="BadgeFunctionDataTable"/>.
        /// </summary>
        /// <remarks>
        /// This property is replaced by a more specifically typed property on subclasses.  That property
        /// should be used in preference to this generic property.
        /// </remarks>
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public BadgeFunctionDataTable TypedTable {
            get { return ((BadgeFunctionDataTable)(this.Table)); }
        }
        /// <summary>
        /// Gets the runtime type of the strongly named DataTable <see cref="BadgeFunctionDataTable"/> associated with this DataRow.
        /// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Type GetTableType() {
            return typeof(BadgeFunctionDataTable);
        }
        /// <summary>
        /// Gets the SQL clause used to select this entity within the PersistenceManager cache.
        /// </summary>
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause {
            get { return ""; }
        }
        /// <summary>
        /// Gets a flag specifying whether to force the use of the SQL DISTINCT clause when selecting this entity within the PersistenceManager cache.
        /// </summary>
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct {
            get { return false; }
        }
        #endregion Property Name helpers
   
		#region Relation Properties

		// Default implementation for Relation Property 'Badge'
		[RelationProperty("Badge_BadgeFunction", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			get {
			    Badge interceptedValue;
			    if (this.GetInterceptor<Badge>("Badge", this.GetBadgeImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
			    return GetBadgeImpl();
			}
			set {
			    if (!this.SetInterceptor<Badge>("Badge", value, this.SetBadgeImpl)) {
				    SetBadgeImpl(value);
                }
			}
		}

	    private Badge GetBadgeImpl() {
			return GetParent<Badge>(EntityRelations.Badge_BadgeFunction, this.PersistenceManager.DefaultQueryStrategy);
	    }

        private void SetBadgeImpl(Badge value)
        {
            if (value == null) SetNull(BadgeIDColumn);
            else SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
        }
    

		// Default implementation for Relation Property 'BadgeFunctions'
		[RelationProperty("BadgeFunctions_BadgeFunction", QueryDirection.ParentQuery)]
		public virtual BadgeFunctions BadgeFunctions {
			get {
			    BadgeFunctions interceptedValue;
			    if (this.GetInterceptor<BadgeFunctions>("BadgeFunctions", this.GetBadgeFunctionsImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
			    return GetBadgeFunctionsImpl();
			}
			set {
			    if (!this.SetInterceptor<BadgeFunctions>("BadgeFunctions", value, this.SetBadgeFunctionsImpl)) {
				    SetBadgeFunctionsImpl(value);
                }
			}
		}

	    private BadgeFunctions GetBadgeFunctionsImpl() {
			return GetParent<BadgeFunctions>(EntityRelations.BadgeFunctions_BadgeFunction, this.PersistenceManager.DefaultQueryStrategy);
	    }

        private void SetBadgeFunctionsImpl(BadgeFunctions value)
        {
            if (value == null) SetNull(BadgeFunctionsIDColumn);
            else SetColumnValue(BadgeFunctionsIDColumn, value, value.BadgeFunctionsIDColumn);
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BadgeFunctions"));
        }
    

		#endregion Relation Properties

		#region Table - Column PropertyDescriptors

		// Property descriptor for Table: 'BadgeFunction' and Column: 'BadgeFunctionID'
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn BadgeFunctionIDColumn {
			get { return this.TypedTable.BadgeFunctionIDColumn; }
		}
		/// <summary>
		/// Provides access to the strongly typed <see cref="System.Guid"/> representation of the value of the BadgeFunctionID property.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Guid BadgeFunctionID {
		    get {
     		    global::System.Guid interceptedValue;
			    if (this.GetInterceptor<global::System.Guid>("BadgeFunctionID", this.GetBadgeFunctionIDImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
				return GetBadgeFunctionIDImpl();
			}
		}
	
		private global::System.Guid GetBadgeFunctionIDImpl() {
		    return (global::System.Guid)GetColumnValue(this.BadgeFunctionIDColumn, typeof(global::System.Guid), false);			
		}

		// Property descriptor for Table: 'BadgeFunction' and Column: 'BadgeID'
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn BadgeIDColumn {
			get { return this.TypedTable.BadgeIDColumn; }
		}
		/// <summary>
		/// Provides access to the strongly typed <see cref="System.Guid"/> representation of the value of the BadgeID property.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Guid BadgeID {
		    get {
     		    global::System.Guid interceptedValue;
			    if (this.GetInterceptor<global::System.Guid>("BadgeID", this.GetBadgeIDImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
				return GetBadgeIDImpl();
			}
		    set {
			    if (!this.SetInterceptor<global::System.Guid>("BadgeID", value, this.SetBadgeIDImpl)) {
				    SetBadgeIDImpl(value);
                }
			}
		}
	
		private global::System.Guid GetBadgeIDImpl() {
		    return (global::System.Guid)GetColumnValue(this.BadgeIDColumn, typeof(global::System.Guid), false);			
		}
		private void SetBadgeIDImpl(global::System.Guid value) {

			SetColumnValue(this.BadgeIDColumn, value);
		}

		// Property descriptor for Table: 'BadgeFunction' and Column: 'BadgeFunctionsID'
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn BadgeFunctionsIDColumn {
			get { return this.TypedTable.BadgeFunctionsIDColumn; }
		}
		/// <summary>
		/// Provides access to the strongly typed <see cref="System.Guid"/> representation of the value of the BadgeFunctionsID property.
		/// </summary>
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Guid BadgeFunctionsID {
		    get {
     		    global::System.Guid interceptedValue;
			    if (this.GetInterceptor<global::System.Guid>("BadgeFunctionsID", this.GetBadgeFunctionsIDImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
				return GetBadgeFunctionsIDImpl();
			}
		    set {
			    if (!this.SetInterceptor<global::System.Guid>("BadgeFunctionsID", value, this.SetBadgeFunctionsIDImpl)) {
				    SetBadgeFunctionsIDImpl(value);
                }
			}
		}
	
		private global::System.Guid GetBadgeFunctionsIDImpl() {
		    return (global::System.Guid)GetColumnValue(this.BadgeFunctionsIDColumn, typeof(global::System.Guid), false);			
		}
		private void SetBadgeFunctionsIDImpl(global::System.Guid value) {

			SetColumnValue(this.BadgeFunctionsIDColumn, value);
		}

		#endregion Table - Column PropertyDescriptors

		#region EntityColumn Descriptors

		public static readonly EntityColumn BadgeFunctionIDEntityColumn = new EntityColumn(
			typeof(BadgeFunction),
			"BadgeFunctionID", // property name
			typeof(global::System.Guid),
			false, // is nullable
			true,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(
			typeof(BadgeFunction),
			"BadgeID", // property name
			typeof(global::System.Guid),
			false, // is nullable
			false,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn BadgeFunctionsIDEntityColumn = new EntityColumn(
			typeof(BadgeFunction),
			"BadgeFunctionsID", // property name
			typeof(global::System.Guid),
			false, // is nullable
			false,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		#endregion EntityColumn Descriptors
	}
}
