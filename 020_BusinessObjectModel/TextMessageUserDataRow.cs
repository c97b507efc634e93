/*
 * Exposes each column of a text message user row as a typed property, plus the parent user type
 * reached through a relation. Every getter first offers the read to GetInterceptor, handing it the
 * matching private Impl method as a delegate. It calls that Impl itself only when the interceptor
 * returns false, and setters do the same with SetInterceptor. The Impl methods read and write the
 * row through GetColumnValue and SetColumnValue, using DataColumn objects taken from the owning
 * TextMessageUserDataTable via TypedTable. Static EntityColumn fields describe the same five
 * columns by name, type and flags.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable()]
    public abstract class TextMessageUserDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject,
                 FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// The class is abstract, so rows exist only as a subclass such as TextMessageUser, which
        /// TextMessageUserDataTable builds from the DataRowBuilder it is given.
        /// </summary>
        protected TextMessageUserDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {
        }
        #region Typed Table
        [FensaFen.Util.BindingBrowsable(false), 
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public  CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserDataTable TypedTable {
            // Casts the DataTable that owns this row. Every column property below goes through
            // here, so a row whose Table is not a TextMessageUserDataTable throws
            // InvalidCastException on first column access.
            get { return (CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserDataTable) base.Table;}
            
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserDataTable);
        }
        #endregion
        #region Properties

        /// <summary>
        /// The relation name here matches the one GetUserTypeImpl passes to GetParent, and the
        /// attribute marks the lookup as a parent query from this row.
        /// </summary>
        [FensaFen.Persistence.RelationProperty("TextMessageUserType_TextMessageUser", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType UserType {
            get {
                CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType entity;
                // A fresh getter delegate is built on each read and passed to the interceptor,
                // which may use it to produce the value; when GetInterceptor returns false its out
                // value is ignored and the Impl runs directly.
                FensaFen.Persistence.Entity.PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType>(GetUserTypeImpl);
                if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType>(
                        "UserType", getter, out entity)) {
                        return entity;
                }
                return this.GetUserTypeImpl();
            }
            set {
                // The test is inverted compared with the getter: SetInterceptor returning true
                // means it handled the write, while false means this setter must apply the value
                // through SetUserTypeImpl.
                FensaFen.Persistence.Entity.PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType> setter = new FensaFen.Persistence.Entity.PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType>(SetUserTypeImpl);
                if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType>(
                        "UserType", value, setter)) {
                        this.SetUserTypeImpl(value);
                }
            }
        }
        
        private CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType GetUserTypeImpl() {
            // Looks up the parent TextMessageUserType through the named relation, using the
            // default query strategy of this row's persistence manager.
            return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.TextMessageUserType_TextMessageUser, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetUserTypeImpl(CYRETIX.Sequoia.BusinessObjectModel.TextMessageUserType value) {
            // A null parent clears the foreign key column. Otherwise the key is copied from the
            // parent's TextMessageUserTypeIDColumn, so assigning a type sets TextMessageUserTypeID
            // to that type's identifier.
            if (value == null) {
                this.SetNull(TextMessageUserTypeIDColumn);
            }
            else {
                this.SetColumnValue(TextMessageUserTypeIDColumn, value, value.TextMessageUserTypeIDColumn);
            }
            // Raised after either branch has changed the column, under the name UserType only.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UserType"));
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn TextMessageUserIDColumn {
            get {
                return this.TypedTable.TextMessageUserIDColumn;
            }
        }
        /// <summary>
        /// This property is the unique identifier for the entity.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual  System.Guid  TextMessageUserID {
            get {
                System.Guid entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetTextMessageUserIDImpl);
                if (this.GetInterceptor<System.Guid>(
                        "TextMessageUserID", getter, out entity)) {
                        return entity;
                }
                return this.GetTextMessageUserIDImpl();
            }
        }
        
        private System.Guid GetTextMessageUserIDImpl() {
            // The false flag agrees with the non-nullable declaration of this column in
            // TextMessageUserIDEntityColumn, and the result is unboxed straight to Guid.
            return (System.Guid)this.GetColumnValue(this.TextMessageUserIDColumn, typeof(System.Guid), false);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn TextMessageUserTypeIDColumn {
            get {
                return this.TypedTable.TextMessageUserTypeIDColumn;
            }
        }
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual  System.Nullable<System.Guid>  TextMessageUserTypeID {
            get {
                System.Nullable<System.Guid> entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.Guid>> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.Guid>>(GetTextMessageUserTypeIDImpl);
                if (this.GetInterceptor<System.Nullable<System.Guid>>(
                        "TextMessageUserTypeID", getter, out entity)) {
                        return entity;
                }
                return this.GetTextMessageUserTypeIDImpl();
            }
            set {
                FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<System.Guid>> setter = new FensaFen.Persistence.Entity.PropertySetterCore<System.Nullable<System.Guid>>(SetTextMessageUserTypeIDImpl);
                if (!this.SetInterceptor<System.Nullable<System.Guid>>(
                        "TextMessageUserTypeID", value, setter)) {
                        this.SetTextMessageUserTypeIDImpl(value);
                }
            }
        }
        
        private System.Nullable<System.Guid> GetTextMessageUserTypeIDImpl() {
            return (System.Nullable<System.Guid>)this.GetColumnValue(this.TextMessageUserTypeIDColumn, typeof(System.Guid), true);
        }
        private void SetTextMessageUserTypeIDImpl(System.Nullable<System.Guid> value) {
                    // Uses the two-argument SetColumnValue with the key as given, null included.
                    // SetUserTypeImpl instead takes the key from a parent entity and raises a
                    // UserType change notice.
                    this.SetColumnValue(this.TextMessageUserTypeIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CodeColumn {
            get {
                return this.TypedTable.CodeColumn;
            }
        }
        [FensaFen.Util.MaxTextLength(3), 
        FensaFen.Util.DBDataType(typeof(string))]
        public virtual  string  Code {
            get {
                string entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<string> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetCodeImpl);
                if (this.GetInterceptor<string>(
                        "Code", getter, out entity)) {
                        return entity;
                }
                return this.GetCodeImpl();
            }
            set {
                FensaFen.Persistence.Entity.PropertySetterCore<string> setter = new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetCodeImpl);
                if (!this.SetInterceptor<string>(
                        "Code", value, setter)) {
                        this.SetCodeImpl(value);
                }
            }
        }
        
        private string GetCodeImpl() {
            // False here matches CodeEntityColumn, which is the only string column declared
            // non-nullable in this row.
            return (string)this.GetColumnValue(this.CodeColumn, typeof(string), false);
        }
        private void SetCodeImpl(string value) {
                    this.SetColumnValue(this.CodeColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PortColumn {
            get {
                return this.TypedTable.PortColumn;
            }
        }
        [FensaFen.Util.MaxTextLength(3), 
        FensaFen.Util.DBDataType(typeof(string))]
        public virtual  string  Port {
            get {
                string entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<string> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetPortImpl);
                if (this.GetInterceptor<string>(
                        "Port", getter, out entity)) {
                        return entity;
                }
                return this.GetPortImpl();
            }
            set {
                FensaFen.Persistence.Entity.PropertySetterCore<string> setter = new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetPortImpl);
                if (!this.SetInterceptor<string>(
                        "Port", value, setter)) {
                        this.SetPortImpl(value);
                }
            }
        }
        
        private string GetPortImpl() {
            return (string)this.GetColumnValue(this.PortColumn, typeof(string), true);
        }
        private void SetPortImpl(string value) {
                    this.SetColumnValue(this.PortColumn, value);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced), 
        FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn UserNameColumn {
            get {
                return this.TypedTable.UserNameColumn;
            }
        }
        [FensaFen.Util.MaxTextLength(100), 
        FensaFen.Util.DBDataType(typeof(string))]
        public virtual  string  UserName {
            get {
                string entity;
                FensaFen.Persistence.Entity.PropertyGetterCore<string> getter = new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetUserNameImpl);
                if (this.GetInterceptor<string>(
                        "UserName", getter, out entity)) {
                        return entity;
                }
                return this.GetUserNameImpl();
            }
            set {
                FensaFen.Persistence.Entity.PropertySetterCore<string> setter = new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetUserNameImpl);
                if (!this.SetInterceptor<string>(
                        "UserName", value, setter)) {
                        this.SetUserNameImpl(value);
                }
            }
        }
        
        private string GetUserNameImpl() {
            return (string)this.GetColumnValue(this.UserNameColumn, typeof(string), true);
        }
        private void SetUserNameImpl(string value) {
                    this.SetColumnValue(this.UserNameColumn, value);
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
        #region Static Members

        /// <summary>
        /// Descriptors for the five columns. The first flag after the data type is true exactly for
        /// the columns whose getters read them as nullable, and the second flag is true only for
        /// TextMessageUserID; all five are ReadWrite.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TextMessageUserIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUser), "TextMessageUserID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn TextMessageUserTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUser), "TextMessageUserTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUser), "Code", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn PortEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUser), "Port", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn UserNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(TextMessageUser), "UserName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        #endregion
    }
}
