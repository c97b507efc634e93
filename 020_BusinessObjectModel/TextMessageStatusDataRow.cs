/*
 * Defines the base row for a text message status entity in a typed DataTable persistence layer.
 * Each property getter first offers the read to GetInterceptor, passing a delegate to its private
 * Impl method, and returns the interceptor's value when that call returns true. Otherwise it runs
 * the Impl itself, which reads the column of the typed table. The Description setter follows the
 * same pattern through SetInterceptor. TextMessages loads the child TextMessage entities over a
 * named relation, and the static convenience methods fetch fixed status entities by primary key
 * from a persistence manager.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Abstract row base. TypedTable casts the owning table, so a row of this type only works
    /// inside a TextMessageStatusDataTable.
    /// </summary>
    [System.Serializable()]
    public abstract class TextMessageStatusDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject,
                 FensaFen.Persistence.Rdb.IRdbEntity,
                 FensaFen.Persistence.IEntityEnum
    {
        /// <summary>
        /// Only forwards the DataRowBuilder that System.Data passes in when a table builds a row.
        /// Nothing else is set up here.
        /// </summary>
        protected TextMessageStatusDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        #region Typed Table
        /// <summary>
        /// Casts the row's owning table and throws InvalidCastException if the row sits in any
        /// other table type. Every column property below goes through this cast.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public  CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatusDataTable TypedTable {
            get { return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatusDataTable) base.Table;}
            
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatusDataTable);
        }
        #endregion
        #region Data Relations
        /// <summary>
        /// Read-only list of TextMessage children on the TextMessageStatus_TextMessage relation.
        /// There is no setter, so the list itself cannot be replaced through this property.
        /// </summary>
        [FensaFen.Persistence.RelationProperty("TextMessageStatus_TextMessage", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage> TextMessages {
            get {
                FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage> entity;
                // The delegate lets the interceptor run the real load itself. If GetInterceptor
                // returns true, its out value is returned unchanged. Otherwise the load runs
                // directly below, which gives the same result as calling GetTextMessagesImpl.
                FensaFen.Persistence.Entity.PropertyGetterCore<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage>> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage>>(GetTextMessagesImpl);
                if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage>>(
                        "TextMessages", getter, out entity)) {
                        return entity;
                }
                return this.GetTextMessagesImpl();
            }
        }
        
        private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.TextMessage> GetTextMessagesImpl() {
            // Asks the base entity for the children managed along the relation constant. It
            // returns them in a read-only list type.
            return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.TextMessage>(EntityRelations.TextMessageStatus_TextMessage);
        }
        #endregion
        #region Properties

        /// <summary>
        /// Forwards to the typed table, so GetColumnValue and SetColumnValue receive that table's
        /// DataColumn object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn TextMessageStatusIDColumn {
            get {
                return this.TypedTable.TextMessageStatusIDColumn;
            }
        }
        /// <summary>
        /// This property is the unique identifier for the entity.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual  System.Guid  TextMessageStatusID {
            get {
                System.Guid entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetTextMessageStatusIDImpl);
                if (this.GetInterceptor<System.Guid>(
                        "TextMessageStatusID", getter, out entity)) {
                        return entity;
                }
                return this.GetTextMessageStatusIDImpl();
            }
        }
        
        private System.Guid GetTextMessageStatusIDImpl() {
            // The false flag here matches every non-nullable getter in these files. Because the
            // result is unboxed to Guid, a null from GetColumnValue would throw
            // NullReferenceException rather than give Guid.Empty.
            return (System.Guid)this.GetColumnValue(this.TextMessageStatusIDColumn, typeof(System.Guid), false);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn DescriptionColumn {
            get {
                return this.TypedTable.DescriptionColumn;
            }
        }
        [FensaFen.Util.MaxTextLength(50), 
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
                    // Writes the value into the Description column through the base entity's
                    // SetColumnValue.
                    this.SetColumnValue(this.DescriptionColumn, value);
        }

        #endregion
        #region Extended properties
        #region Query Helper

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
        #endregion
		#region Static Convenience

		/// <summary>
		/// The parameterless overloads delegate to the overload that takes a manager, passing
		/// PersistenceManager.DefaultManager. Call that overload directly to read from another
		/// manager.
		/// </summary>
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus AwaitingSend()
        {
			return CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus.AwaitingSend(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus AwaitingSend(FensaFen.Persistence.PersistenceManager pManager)
        {
			// Builds a primary key from the entity type, a fixed identifier string and the flag
			// true, then asks the manager for that entity. The cast passes a null result through
			// as null and throws InvalidCastException for an entity of another type.
			return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus), "d6647612-fba0-40c7-8441-9c9a00d28796", true));
        }
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus MessageSent()
        {
			return CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus.MessageSent(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus MessageSent(FensaFen.Persistence.PersistenceManager pManager)
        {
			// Same lookup as AwaitingSend, but with a different fixed key.
			return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus), "1b5dff96-5450-47b4-95ef-9c9a00d2bde1", true));
        }
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus MessageReceived()
        {
			return CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus.MessageReceived(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}
		public static CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus MessageReceived(FensaFen.Persistence.PersistenceManager pManager)
        {
			// Same lookup again, with its own fixed key. These three statuses can only be reached
			// through their keys, not by description.
			return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageStatus), "f4f61826-ea97-43db-990d-9c9a00d2c8b4", true));
        }
        #endregion
        #region Static Members

        /// <summary>
        /// Of these two descriptors, only the key has the second flag set. They also differ in
        /// access type: ReadWrite for the key and ReadOnly for Description.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TextMessageStatusIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageStatus), "TextMessageStatusID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageStatus), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);

        #endregion
    }
}
