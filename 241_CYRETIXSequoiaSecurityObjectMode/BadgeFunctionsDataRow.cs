using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents the strongly named DataRow class for the BadgeFunctions entity.
    /// </summary>
    [Serializable]
    public abstract class BadgeFunctionsDataRow : CyretixBusinessObject, IRdbEntity {

        #region Property Name helpers
        /// <summary>
        /// Creates a new <see cref="BadgeFunctionsDataRow"/> instance.
        /// </summary>
        protected BadgeFunctionsDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        /// <summary>
        /// Provides a strongly typed <see cref="System.Data.DataRow">DataRow</see> for working with the strongly named <see cref="BadgeFunctionsDataTable"/>.
        /// </summary>
        /// <remarks>
        /// This property is replaced by a more specifically typed property on subclasses.  That property
        /// should be used in preference to this generic property.
        /// </remarks>
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public BadgeFunctionsDataTable TypedTable {
            get { return ((BadgeFunctionsDataTable)(this.Table)); }
        }
        /// <summary>
        /// Gets the runtime type of the strongly named DataTable <see cref="BadgeFunctionsDataTable"/> associated with this DataRow.
        /// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Type GetTableType() {
            return typeof(BadgeFunctionsDataTable);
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

		// Default implementation for Relation Property 'BadgeFunctions'
		[RelationProperty("BadgeFunctions_BadgeFunction", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<BadgeFunction> BadgeFunctions {
			get {
			    ReadOnlyEntityList<BadgeFunction> interceptedValue;
			    if (this.GetInterceptor<ReadOnlyEntityList<BadgeFunction>>("BadgeFunctions", this.GetBadgeFunctionsImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
			    return GetBadgeFunctionsImpl();
			}
		}

	    private ReadOnlyEntityList<BadgeFunction> GetBadgeFunctionsImpl() {
			return GetManagedChildren<BadgeFunction>(EntityRelations.BadgeFunctions_BadgeFunction);
	    }
    

		// Default implementation for Relation Property 'BadgeTypeFunctionses'
		[RelationProperty("BadgeFunctions_BadgeTypeFunctions", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<BadgeTypeFunctions> BadgeTypeFunctionses {
			get {
			    ReadOnlyEntityList<BadgeTypeFunctions> interceptedValue;
			    if (this.GetInterceptor<ReadOnlyEntityList<BadgeTypeFunctions>>("BadgeTypeFunctionses", this.GetBadgeTypeFunctionsesImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
			    return GetBadgeTypeFunctionsesImpl();
			}
		}

	    private ReadOnlyEntityList<BadgeTypeFunctions> GetBadgeTypeFunctionsesImpl() {
			return GetManagedChildren<BadgeTypeFunctions>(EntityRelations.BadgeFunctions_BadgeTypeFunctions);
	    }
    

		#endregion Relation Properties

		#region Table - Column PropertyDescriptors

		// Property descriptor for Table: 'BadgeFunctions' and Column: 'BadgeFunctionsID'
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
		}
	
		private global::System.Guid GetBadgeFunctionsIDImpl() {
		    return (global::System.Guid)GetColumnValue(this.BadgeFunctionsIDColumn, typeof(global::System.Guid), false);			
		}

		// Property descriptor for Table: 'BadgeFunctions' and Column: 'Description'
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn DescriptionColumn {
			get { return this.TypedTable.DescriptionColumn; }
		}
		/// <summary>
		/// Provides access to the strongly typed <see cref="System.String"/> representation of the value of the Description property.
		/// </summary>
		[global::FensaFen.Util.MaxTextLength(50)]
		[global::FensaFen.Util.DBDataType(typeof(string))]
		public virtual string Description {
		    get {
     		    string interceptedValue;
			    if (this.GetInterceptor<string>("Description", this.GetDescriptionImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
				return GetDescriptionImpl();
			}
		    set {
			    if (!this.SetInterceptor<string>("Description", value, this.SetDescriptionImpl)) {
				    SetDescriptionImpl(value);
                }
			}
		}
	
		private string GetDescriptionImpl() {
		    return (string)GetColumnValue(this.DescriptionColumn, typeof(string), false);			
		}
		private void SetDescriptionImpl(string value) {

			SetColumnValue(this.DescriptionColumn, value);
		}

		// Property descriptor for Table: 'BadgeFunctions' and Column: 'InternalKey'
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn InternalKeyColumn {
			get { return this.TypedTable.InternalKeyColumn; }
		}
		/// <summary>
		/// Provides access to the strongly typed <see cref="System.String"/> representation of the value of the InternalKey property.
		/// </summary>
		[global::FensaFen.Util.MaxTextLength(50)]
		[global::FensaFen.Util.DBDataType(typeof(string))]
		public virtual string InternalKey {
		    get {
     		    string interceptedValue;
			    if (this.GetInterceptor<string>("InternalKey", this.GetInternalKeyImpl, out interceptedValue))
			    {
				    return interceptedValue;
			    }
				return GetInternalKeyImpl();
			}
		    set {
			    if (!this.SetInterceptor<string>("InternalKey", value, this.SetInternalKeyImpl)) {
				    SetInternalKeyImpl(value);
                }
			}
		}
	
		private string GetInternalKeyImpl() {
		    return (string)GetColumnValue(this.InternalKeyColumn, typeof(string), false);			
		}
		private void SetInternalKeyImpl(string value) {

			SetColumnValue(this.InternalKeyColumn, value);
		}

		#endregion Table - Column PropertyDescriptors

		#region EntityColumn Descriptors

		public static readonly EntityColumn BadgeFunctionsIDEntityColumn = new EntityColumn(
			typeof(BadgeFunctions),
			"BadgeFunctionsID", // property name
			typeof(global::System.Guid),
			false, // is nullable
			true,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
			typeof(BadgeFunctions),
			"Description", // property name
			typeof(string),
			false, // is nullable
			false,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InternalKeyEntityColumn = new EntityColumn(
			typeof(BadgeFunctions),
			"InternalKey", // property name
			typeof(string),
			false, // is nullable
			false,  // is PK
			false, // is FK
			DataSourceAccessType.ReadWrite);
		#endregion EntityColumn Descriptors
	}
}
