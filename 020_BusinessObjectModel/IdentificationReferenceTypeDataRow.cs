using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents a <b>DataRow</b> in a <see cref="IdentificationReferenceTypeDataTable" />.<br />
	/// You can use the strongly-typed extension classes derived from <b>IdentificationReferenceTypeDataRow</b> to access
	/// a <b>IdentificationReferenceType</b>'s data and any related entities from the cache.
	/// Use the <see cref="IdentificationReferenceType" /> class to create new <b>IdentificationReferenceType</b> objects.
    /// </summary>
    [Serializable()] 
    public abstract class IdentificationReferenceTypeDataRow : Entity, IRdbEntity, IEntityEnum {

        #region Constructors

        protected IdentificationReferenceTypeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion
        
		#region Public Properties
		
		/// <summary>
		/// Provides strongly typed access to <see cref="Table" /> as an <see cref="IdentificationReferenceTypeDataTable" />.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public IdentificationReferenceTypeDataTable TypedTable { 
			get { return (IdentificationReferenceTypeDataTable)this.Table; }
		}


        /// <summary>
        /// Static method returning a <see cref="System.Type" /> reference for the
        /// <see cref="IdentificationReferenceTypeDataTable" /> type associated with this
        /// <see cref="IdentificationReferenceTypeDataRow" /> type.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(IdentificationReferenceTypeDataTable);
        }

		/// <summary>
        /// SqlWhereClause.
        /// Returns the sql where clause to use in crafting a query for this entity type.
		/// This property can be used at runtime to modify the default clause specified at design time.
        /// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
        public virtual string SqlWhereClause {
            get {
				return "";
			}
        }
		
        /// <summary>
        /// ForceSqlDistinct.
        /// Returns a boolean value indicating if the query should force the use of "select distinct" in
        /// crafting a query for this entity type. Default value is false.
		/// This property can be used at runtime to modify the default value specified at design time.
        /// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
        public virtual bool ForceSqlDistinct {
            get {
				return false;
			}
        }
        #endregion // Public Properties
        
        #region Static convenience members
        /// <summary>
        /// Convenience property for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "cedd2f11-0ce8-4e0a-926a-9d2900ecf54c".
        /// The referenced entity will be fetched from the default <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType DriversLicence() {
            return DriversLicence(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Convenience member for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "cedd2f11-0ce8-4e0a-926a-9d2900ecf54c".
        /// The referenced entity will be fetched from the specified <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <param name="pManager">The <see cref="PersistenceManager" /> to use for obtaining the entity.</param>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType DriversLicence(PersistenceManager pManager) {
            return (IdentificationReferenceType)pManager.GetEntity(new PrimaryKey(typeof(IdentificationReferenceType), "cedd2f11-0ce8-4e0a-926a-9d2900ecf54c", true));
        }

        /// <summary>
        /// Convenience property for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "e92dd4ee-7d80-43d9-b39e-9d2900ed0577".
        /// The referenced entity will be fetched from the default <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType Passport() {
            return Passport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Convenience member for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "e92dd4ee-7d80-43d9-b39e-9d2900ed0577".
        /// The referenced entity will be fetched from the specified <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <param name="pManager">The <see cref="PersistenceManager" /> to use for obtaining the entity.</param>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType Passport(PersistenceManager pManager) {
            return (IdentificationReferenceType)pManager.GetEntity(new PrimaryKey(typeof(IdentificationReferenceType), "e92dd4ee-7d80-43d9-b39e-9d2900ed0577", true));
        }

        /// <summary>
        /// Convenience property for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "31cab7ff-e7d4-43cf-84c0-9d2900ed2dd0".
        /// The referenced entity will be fetched from the default <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType IdCard() {
            return IdCard(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Convenience member for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "31cab7ff-e7d4-43cf-84c0-9d2900ed2dd0".
        /// The referenced entity will be fetched from the specified <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <param name="pManager">The <see cref="PersistenceManager" /> to use for obtaining the entity.</param>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType IdCard(PersistenceManager pManager) {
            return (IdentificationReferenceType)pManager.GetEntity(new PrimaryKey(typeof(IdentificationReferenceType), "31cab7ff-e7d4-43cf-84c0-9d2900ed2dd0", true));
        }

        /// <summary>
        /// Convenience property for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "6513f21a-de03-42bc-8376-9d2900ed3af5".
        /// The referenced entity will be fetched from the default <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType CompanyId() {
            return CompanyId(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Convenience member for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "6513f21a-de03-42bc-8376-9d2900ed3af5".
        /// The referenced entity will be fetched from the specified <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <param name="pManager">The <see cref="PersistenceManager" /> to use for obtaining the entity.</param>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType CompanyId(PersistenceManager pManager) {
            return (IdentificationReferenceType)pManager.GetEntity(new PrimaryKey(typeof(IdentificationReferenceType), "6513f21a-de03-42bc-8376-9d2900ed3af5", true));
        }

        /// <summary>
        /// Convenience property for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "65970588-d373-489c-b7f2-9d2900ed4ce2".
        /// The referenced entity will be fetched from the default <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType Other() {
            return Other(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Convenience member for referencing the 
        /// <see cref="IdentificationReferenceType" /> with
        /// its IdentificationReferenceTypeID property equal to "65970588-d373-489c-b7f2-9d2900ed4ce2".
        /// The referenced entity will be fetched from the specified <see cref="PersistenceManager" /> 
        /// if it is not already in cache.
        /// </summary>
        /// <param name="pManager">The <see cref="PersistenceManager" /> to use for obtaining the entity.</param>
        /// <returns>A <see cref="IdentificationReferenceType" /> entity.</returns>
        public static IdentificationReferenceType Other(PersistenceManager pManager) {
            return (IdentificationReferenceType)pManager.GetEntity(new PrimaryKey(typeof(IdentificationReferenceType), "65970588-d373-489c-b7f2-9d2900ed4ce2", true));
        }
        #endregion // Static convenience members

        #region DataProperties

        /// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding IdentificationReferenceTypeID <see cref="DataProperty" />.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn IdentificationReferenceTypeIDColumn {
			get {
                return this.TypedTable.IdentificationReferenceTypeIDColumn;
			}
		}

		/// <summary>
		/// Provides access to the IdentificationReferenceTypeID property for this <see cref="IdentificationReferenceType" />.
		/// Every <see cref="IdentificationReferenceType" /> is permanently associated with its IdentificationReferenceTypeID. 
		/// The meaning of this value is defined by the script used to create the original IdentificationReferenceType.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid IdentificationReferenceTypeID {
			get {
            System.Guid retValue;
            return this.GetInterceptor("IdentificationReferenceTypeID", () => GetIdentificationReferenceTypeIDImpl(), out retValue)
            ? retValue : GetIdentificationReferenceTypeIDImpl();
			}
			
      }

      private System.Guid GetIdentificationReferenceTypeIDImpl()
      {
         return (System.Guid)this.GetColumnValue(this.IdentificationReferenceTypeIDColumn, typeof(System.Guid), false);
      }
				
		/// <summary>
		/// Provides direct access to the <see cref="DataColumn"/> 
		/// for the corresponding Name <see cref="DataProperty" />.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn NameColumn {
			get {
                return this.TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// Provides access to the Name property for this <see cref="IdentificationReferenceType" />.
		/// This is a Non-Nullable string property with a max length of 20.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(System.String))]
		public virtual System.String Name {
			get {
            System.String retValue;
            return this.GetInterceptor("Name", () => GetNameImpl(), out retValue)
            ? retValue : GetNameImpl();
			}
			set {
            if (!this.SetInterceptor("Name", value, SetNameImpl))
            {
               SetNameImpl(value);
            }
			}
		}

      private System.String GetNameImpl()
      {
         return (System.String)this.GetColumnValue(this.NameColumn, typeof(System.String), true);
      }
		
      private void SetNameImpl(System.String value)
      {
         this.SetColumnValue(this.NameColumn, value);
      }

		/// <summary>
		/// EntityColumn representation for the IdentificationReferenceTypeID <see cref="DataProperty" />.
		/// </summary>
		public static readonly EntityColumn IdentificationReferenceTypeIDEntityColumn = new EntityColumn(typeof(IdentificationReferenceType), "IdentificationReferenceTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn representation for the Name <see cref="DataProperty" />.
		/// </summary>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(IdentificationReferenceType), "Name", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		
		#endregion // DataProperties
    }
}
