/*
 * Typed row for text message user types, holding an identifier and a short description. Property
 * access follows the same interceptor pattern as the user row: each getter or setter offers the
 * call to GetInterceptor or SetInterceptor with the private Impl method as a delegate. It runs the
 * Impl itself when the interceptor does not handle the call. Static Import and Dep methods fetch
 * two particular type rows by fixed primary key through a persistence manager, with overloads that
 * fall back to PersistenceManager.DefaultManager.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable()]
    public abstract class TextMessageUserTypeDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject,
                 FensaFen.Persistence.Rdb.IRdbEntity,
                 FensaFen.Persistence.IEntityEnum
    {
        protected TextMessageUserTypeDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        #region Typed Table
        [FensaFen.Util.BindingBrowsable(false), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public  CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserTypeDataTable TypedTable {
            // Casts the owning table. Both column properties below depend on it being a
            // TextMessageUserTypeDataTable.
            get { return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserTypeDataTable) base.Table;}
            
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserTypeDataTable);
        }
        #endregion
        #region Query Helper

        /// <summary>
        /// Fixed query helper values, an empty string and false, as on the user row; the sealed
        /// TextMessageUserType does not override them.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        [FensaFen.Util.BindingBrowsable(false), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion
		#region Static Convenience

		/// <summary>
		/// Shorthand for the overload below using the default manager. TextMessageUserType declares
		/// no Import of its own, so a call through that class resolves to this method.
		/// </summary>
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType Import()
        {
			return CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType.Import(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType Import(FensaFen.Persistence.PersistenceManager pManager)
        {
			// Builds a primary key for TextMessageUserType from a fixed identifier string and
			// casts whatever GetEntity returns to TextMessageUserType.
			return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType), "155e8a51-767b-4b4a-8f9c-9e9a008ef40f", true));
        }
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType Dep()
        {
			return CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType.Dep(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}
		/// <summary>
		/// Same pattern as Import, with a different fixed identifier string.
		/// </summary>
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType Dep(FensaFen.Persistence.PersistenceManager pManager)
        {
			return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType), "30b4e511-5d53-4ab1-a6c3-9e9a008f3f85", true));
        }
        #endregion
        #region Static Members

        /// <summary>
        /// The identifier is flagged as the key and non-nullable; Description is also declared
        /// non-nullable.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TextMessageUserTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUserType), "TextMessageUserTypeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUserType), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        #endregion
        #region Properties
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn TextMessageUserTypeIDColumn {
            get {
                return this.TypedTable.TextMessageUserTypeIDColumn;
            }
        }
        /// <summary>
        /// This property is the unique identifier for the entity.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual  System.Guid  TextMessageUserTypeID {
            get {
                System.Guid entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetTextMessageUserTypeIDImpl);
                if (this.GetInterceptor<System.Guid>(
                        "TextMessageUserTypeID", getter, out entity)) {
                        return entity;
                }
                return this.GetTextMessageUserTypeIDImpl();
            }
        }
        
        private System.Guid GetTextMessageUserTypeIDImpl() {
            return (System.Guid)this.GetColumnValue(this.TextMessageUserTypeIDColumn, typeof(System.Guid), false);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn DescriptionColumn {
            get {
                return this.TypedTable.DescriptionColumn;
            }
        }
        /// <summary>
        /// Ten characters recorded as the maximum, and read with the non-nullable flag.
        /// </summary>
        [FensaFen.Util.MaxTextLength(10), 
        FensaFen.Util.DBDataType(typeof(string))]
        public virtual  string  Description {
            get {
                string entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<string> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetDescriptionImpl);
                if (this.GetInterceptor<string>(
                        "Description", getter, out entity)) {
                        return entity;
                }
                return this.GetDescriptionImpl();
            }
            set {
                FensaFen.Persistence.Entity.PropertySetterCore<string> setter = new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetDescriptionImpl);
                if (!this.SetInterceptor<string>(
                        "Description", value, setter)) {
                        this.SetDescriptionImpl(value);
                }
            }
        }
        
        private string GetDescriptionImpl() {
            return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
        }
        private void SetDescriptionImpl(string value) {
                    this.SetColumnValue(this.DescriptionColumn, value);
        }

        #endregion
    }
}
