/*
 * Maps one text-message database row to a business object whose typed properties read and write
 * the columns of its owning TextMessageDataTable. Every public property takes the same path: it
 * first offers the read or write to an interceptor by property name, passing a delegate to the
 * matching private Impl method, and it calls that Impl itself only when the interceptor reports
 * that it did not handle the call. Column properties resolve their DataColumn through TypedTable,
 * so the row has to belong to a TextMessageDataTable. The three relationship properties look up a
 * parent through a named relation on get, and on set write the parent's key into a foreign-key
 * column. The static EntityColumn fields describe the same columns for the persistence layer.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.ComponentModel;
using System.Data;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The class is abstract, so rows exist only as instances of a derived type; the EntityColumn
    /// fields at the end all name TextMessage as their owning type.
    /// </summary>
    [Serializable]
    public abstract class TextMessageDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// The builder goes straight to the base constructor, which is how a DataTable creates its
        /// rows; this constructor adds no state of its own.
        /// </summary>
        protected TextMessageDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Hides the base member with a typed view of the owning table. The cast throws
        /// InvalidCastException if the row is attached to a table of another type, and every Column
        /// property below depends on it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new TextMessageDataTable TypedTable {
            get { return (TextMessageDataTable)base.Table; }
        }

        /// <summary>
        /// Being static, this reports the table type without needing a row instance; it hides the
        /// base class's static member of the same name rather than overriding it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
        {
            return typeof (TextMessageDataTable);
        }

        /// <summary>
        /// Virtual, so a derived row type can supply its own clause; this base returns no clause
        /// text.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get { return "";  }
        }

        /// <summary>
        /// Defaults to false; a derived row type can override it to return true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        #region startblock:ManyToOneRelationshipProperty(MessageStatus,TextMessageStatus,TextMessageStatus_TextMessage)
        /// <summary>
        /// The relation named here is the same one GetMessageStatusImpl passes to GetParent, with
        /// this row on the child side of a parent query.
        /// </summary>
        [RelationProperty("TextMessageStatus_TextMessage", QueryDirection.ParentQuery)]
        public virtual TextMessageStatus MessageStatus
        {
            get {
            	TextMessageStatus value;
                // When the interceptor returns true, its out value is returned as is and the
                // default lookup is not run here; the delegate gives the interceptor access to
                // that default lookup.
                if (this.GetInterceptor<TextMessageStatus>("MessageStatus",
                	new PropertyGetterCore<TextMessageStatus>(GetMessageStatusImpl), out value)) {
                	return value;
                }
            	return GetMessageStatusImpl();
            }
            set {
                // SetInterceptor returning true means the write counts as handled, so the default
                // setter runs only when it returns false; an interceptor that returns true without
                // calling the delegate leaves the column and the change notification untouched.
                if (!this.SetInterceptor<TextMessageStatus>("MessageStatus", value,
                    	new PropertySetterCore<TextMessageStatus>(SetMessageStatusImpl))) {
                    	SetMessageStatusImpl(value);
                   }
            }
        }

        private TextMessageStatus GetMessageStatusImpl()
        {
            // The parent is looked up on each read through the TextMessageStatus_TextMessage
            // relation and the persistence manager's default query strategy; no reference is kept
            // on the row.
            return GetParent<TextMessageStatus>(EntityRelations.TextMessageStatus_TextMessage, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetMessageStatusImpl(TextMessageStatus value)
        {
            // A null status clears the foreign-key column. Otherwise the status and its own
            // TextMessageStatusID column are handed to SetColumnValue, so the key is taken from
            // the parent row rather than passed as a Guid.
            if (value == null)
                SetNull(MessageStatusIDColumn);
            else
                SetColumnValue(MessageStatusIDColumn, value, value.TextMessageStatusIDColumn);
            // Raised under the relationship name after either branch, so listeners bound to
            // MessageStatus see both assignments and clears.
            OnPropertyChanged(new PropertyChangedEventArgs("MessageStatus"));
        }
        #endregion endblock

        #region startblock:ManyToOneRelationshipProperty(Recipient,TextMessageUser,TextMessageUser_TextMessage_Recipient)
        [RelationProperty("TextMessageUser_TextMessage_Recipient", QueryDirection.ParentQuery)]
        public virtual TextMessageUser Recipient
        {
            get {
            	TextMessageUser value;
                // Recipient and Sender both have the type TextMessageUser; they are told apart
                // only by the relation name and the foreign-key column each one uses.
                if (this.GetInterceptor<TextMessageUser>("Recipient",
                	new PropertyGetterCore<TextMessageUser>(GetRecipientImpl), out value)) {
                	return value;
                }
            	return GetRecipientImpl();
            }
            set {
                if (!this.SetInterceptor<TextMessageUser>("Recipient", value,
                    	new PropertySetterCore<TextMessageUser>(SetRecipientImpl))) {
                    	SetRecipientImpl(value);
                   }
            }
        }

        private TextMessageUser GetRecipientImpl()
        {
            // The _Recipient relation selects the link stored in RecipientID; the Sender relation
            // would return the other user.
            return GetParent<TextMessageUser>(EntityRelations.TextMessageUser_TextMessage_Recipient, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetRecipientImpl(TextMessageUser value)
        {
            // Clearing is consistent with RecipientID being nullable in both its property type and
            // its EntityColumn descriptor, so a message can have no recipient.
            if (value == null)
                SetNull(RecipientIDColumn);
            else
                SetColumnValue(RecipientIDColumn, value, value.TextMessageUserIDColumn);
            // Notifies under "Recipient", not "RecipientID", even though only the RecipientID
            // column changes.
            OnPropertyChanged(new PropertyChangedEventArgs("Recipient"));
        }
        #endregion endblock

        #region startblock:ManyToOneRelationshipProperty(Sender,TextMessageUser,TextMessageUser_TextMessage_Sender)
        [RelationProperty("TextMessageUser_TextMessage_Sender", QueryDirection.ParentQuery)]
        public virtual TextMessageUser Sender
        {
            get {
            	TextMessageUser value;
                // The interceptor sees the name "Sender", which is how it can tell this property
                // apart from Recipient despite the shared type.
                if (this.GetInterceptor<TextMessageUser>("Sender",
                	new PropertyGetterCore<TextMessageUser>(GetSenderImpl), out value)) {
                	return value;
                }
            	return GetSenderImpl();
            }
            set {
                if (!this.SetInterceptor<TextMessageUser>("Sender", value,
                    	new PropertySetterCore<TextMessageUser>(SetSenderImpl))) {
                    	SetSenderImpl(value);
                   }
            }
        }

        private TextMessageUser GetSenderImpl()
        {
            // The _Sender relation reads the user whose key is in SenderID.
            return GetParent<TextMessageUser>(EntityRelations.TextMessageUser_TextMessage_Sender, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetSenderImpl(TextMessageUser value)
        {
            // Same null handling as Recipient, acting on SenderID and taking the key from the
            // user's TextMessageUserID column.
            if (value == null)
                SetNull(SenderIDColumn);
            else
                SetColumnValue(SenderIDColumn, value, value.TextMessageUserIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Sender"));
        }
        #endregion endblock

        #region startblock:DataRowPersistenceInfo
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TextMessageIDColumn {
            get { return TypedTable.TextMessageIDColumn; }
        }

        /// <summary>
        /// TextMessageID has only a getter, so this class offers no way to change the key; reads
        /// still go through the interceptor.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid TextMessageID
        {
            get {
            	Guid value;
                if (this.GetInterceptor<Guid>("TextMessageID",
                	new PropertyGetterCore<Guid>(GetTextMessageIDImpl), out value)) {
                	return value;
                }
            	return GetTextMessageIDImpl();
            }
        }

        private Guid GetTextMessageIDImpl()
        {
            // The false flag goes with a non-nullable cast. Every Guid, DateTime, bool and int
            // getter passes false, while RecipientID, SenderID, Message and CreatedBy pass true
            // and cast to a nullable type or string, so the flag follows the property's
            // nullability.
            return (Guid) GetColumnValue(TextMessageIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn MessageStatusIDColumn {
            get { return TypedTable.MessageStatusIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid MessageStatusID
        {
            get {
            	Guid value;
                if (this.GetInterceptor<Guid>("MessageStatusID",
                	new PropertyGetterCore<Guid>(GetMessageStatusIDImpl), out value)) {
                	return value;
                }
            	return GetMessageStatusIDImpl();
            }
            // Writing the key directly bypasses the relationship setter, so no PropertyChanged for
            // "MessageStatus" is raised from this class; both paths write MessageStatusIDColumn.
            set {
                if (!this.SetInterceptor<Guid>("MessageStatusID", value,
                    	new PropertySetterCore<Guid>(SetMessageStatusIDImpl))) {
                    	SetMessageStatusIDImpl(value);
                   }
            }
        }

        private Guid GetMessageStatusIDImpl()
        {
            return (Guid) GetColumnValue(MessageStatusIDColumn, typeof(Guid), false);
        }

        private void SetMessageStatusIDImpl(Guid value)
        {
            SetColumnValue(MessageStatusIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RecipientIDColumn {
            get { return TypedTable.RecipientIDColumn; }
        }

        /// <summary>
        /// DBDataType names Guid although the property is Guid?; nullability is carried by the true
        /// flag in GetRecipientIDImpl and by the RecipientID EntityColumn instead.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? RecipientID
        {
            get {
            	Guid? value;
                if (this.GetInterceptor<Guid?>("RecipientID",
                	new PropertyGetterCore<Guid?>(GetRecipientIDImpl), out value)) {
                	return value;
                }
            	return GetRecipientIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid?>("RecipientID", value,
                    	new PropertySetterCore<Guid?>(SetRecipientIDImpl))) {
                    	SetRecipientIDImpl(value);
                   }
            }
        }

        private Guid? GetRecipientIDImpl()
        {
            return (Guid?) GetColumnValue(RecipientIDColumn, typeof(Guid), true);
        }

        private void SetRecipientIDImpl(Guid? value)
        {
            // The nullable value goes to SetColumnValue as it is, whereas clearing through
            // Recipient = null calls SetNull.
            SetColumnValue(RecipientIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn SenderIDColumn {
            get { return TypedTable.SenderIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid? SenderID
        {
            get {
            	Guid? value;
                if (this.GetInterceptor<Guid?>("SenderID",
                	new PropertyGetterCore<Guid?>(GetSenderIDImpl), out value)) {
                	return value;
                }
            	return GetSenderIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid?>("SenderID", value,
                    	new PropertySetterCore<Guid?>(SetSenderIDImpl))) {
                    	SetSenderIDImpl(value);
                   }
            }
        }

        private Guid? GetSenderIDImpl()
        {
            // Reads the same column that the Sender relationship setter fills from the user's key.
            return (Guid?) GetColumnValue(SenderIDColumn, typeof(Guid), true);
        }

        private void SetSenderIDImpl(Guid? value)
        {
            SetColumnValue(SenderIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn MessageColumn {
            get { return TypedTable.MessageColumn; }
        }

        /// <summary>
        /// The 2000 limit is declared only as metadata on the property; neither SetMessageImpl nor
        /// the setter checks the length.
        /// </summary>
        [MaxTextLength(2000)]
        [DBDataType(typeof(String))]
        public virtual string Message
        {
            get {
            	string value;
                if (this.GetInterceptor<string>("Message",
                	new PropertyGetterCore<string>(GetMessageImpl), out value)) {
                	return value;
                }
            	return GetMessageImpl();
            }
            set {
                if (!this.SetInterceptor<string>("Message", value,
                    	new PropertySetterCore<string>(SetMessageImpl))) {
                    	SetMessageImpl(value);
                   }
            }
        }

        private string GetMessageImpl()
        {
            // String is a reference type, so this read passes true like the Guid? getters.
            return (String) GetColumnValue(MessageColumn, typeof(String), true);
        }

        private void SetMessageImpl(String value)
        {
            SetColumnValue(MessageColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CreatedOnColumn {
            get { return TypedTable.CreatedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual DateTime CreatedOn
        {
            get {
            	DateTime value;
                if (this.GetInterceptor<DateTime>("CreatedOn",
                	new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out value)) {
                	return value;
                }
            	return GetCreatedOnImpl();
            }
            // CreatedOn is freely settable; nothing in this class fills or protects the audit
            // columns.
            set {
                if (!this.SetInterceptor<DateTime>("CreatedOn", value,
                    	new PropertySetterCore<DateTime>(SetCreatedOnImpl))) {
                    	SetCreatedOnImpl(value);
                   }
            }
        }

        private DateTime GetCreatedOnImpl()
        {
            return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }

        private void SetCreatedOnImpl(DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CreatedByColumn {
            get { return TypedTable.CreatedByColumn; }
        }

        /// <summary>
        /// CreatedBy is nullable while ModifiedBy is not, which matches the first flag of their
        /// EntityColumn descriptors.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? CreatedBy
        {
            get {
            	Guid? value;
                if (this.GetInterceptor<Guid?>("CreatedBy",
                	new PropertyGetterCore<Guid?>(GetCreatedByImpl), out value)) {
                	return value;
                }
            	return GetCreatedByImpl();
            }
            set {
                if (!this.SetInterceptor<Guid?>("CreatedBy", value,
                    	new PropertySetterCore<Guid?>(SetCreatedByImpl))) {
                    	SetCreatedByImpl(value);
                   }
            }
        }

        private Guid? GetCreatedByImpl()
        {
            return (Guid?) GetColumnValue(CreatedByColumn, typeof(Guid), true);
        }

        private void SetCreatedByImpl(Guid? value)
        {
            SetColumnValue(CreatedByColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual DateTime ModifiedOn
        {
            get {
            	DateTime value;
                if (this.GetInterceptor<DateTime>("ModifiedOn",
                	new PropertyGetterCore<DateTime>(GetModifiedOnImpl), out value)) {
                	return value;
                }
            	return GetModifiedOnImpl();
            }
            set {
                if (!this.SetInterceptor<DateTime>("ModifiedOn", value,
                    	new PropertySetterCore<DateTime>(SetModifiedOnImpl))) {
                    	SetModifiedOnImpl(value);
                   }
            }
        }

        private DateTime GetModifiedOnImpl()
        {
            return (DateTime) GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
        }

        private void SetModifiedOnImpl(DateTime value)
        {
            SetColumnValue(ModifiedOnColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedByColumn {
            get { return TypedTable.ModifiedByColumn; }
        }

        /// <summary>
        /// Unlike CreatedBy, this audit key is a plain Guid read with the non-nullable flag.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid ModifiedBy
        {
            get {
            	Guid value;
                if (this.GetInterceptor<Guid>("ModifiedBy",
                	new PropertyGetterCore<Guid>(GetModifiedByImpl), out value)) {
                	return value;
                }
            	return GetModifiedByImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("ModifiedBy", value,
                    	new PropertySetterCore<Guid>(SetModifiedByImpl))) {
                    	SetModifiedByImpl(value);
                   }
            }
        }

        private Guid GetModifiedByImpl()
        {
            return (Guid) GetColumnValue(ModifiedByColumn, typeof(Guid), false);
        }

        private void SetModifiedByImpl(Guid value)
        {
            SetColumnValue(ModifiedByColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsDeletedColumn {
            get { return TypedTable.IsDeletedColumn; }
        }

        /// <summary>
        /// Setting this only writes the IsDeleted column through SetColumnValue; this class does
        /// not call DataRow.Delete for it.
        /// </summary>
        [DBDataType(typeof(Boolean))]
        public virtual bool IsDeleted
        {
            get {
            	bool value;
                if (this.GetInterceptor<bool>("IsDeleted",
                	new PropertyGetterCore<bool>(GetIsDeletedImpl), out value)) {
                	return value;
                }
            	return GetIsDeletedImpl();
            }
            set {
                if (!this.SetInterceptor<bool>("IsDeleted", value,
                    	new PropertySetterCore<bool>(SetIsDeletedImpl))) {
                    	SetIsDeletedImpl(value);
                   }
            }
        }

        private bool GetIsDeletedImpl()
        {
            return (Boolean) GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
        }

        private void SetIsDeletedImpl(bool value)
        {
            SetColumnValue(IsDeletedColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// RowVersion is read and written like any other int column here; this class never
        /// increments it.
        /// </summary>
        [DBDataType(typeof(Int32))]
        public virtual int RowVersion
        {
            get {
            	int value;
                if (this.GetInterceptor<int>("RowVersion",
                	new PropertyGetterCore<int>(GetRowVersionImpl), out value)) {
                	return value;
                }
            	return GetRowVersionImpl();
            }
            set {
                if (!this.SetInterceptor<int>("RowVersion", value,
                    	new PropertySetterCore<int>(SetRowVersionImpl))) {
                    	SetRowVersionImpl(value);
                   }
            }
        }

        private int GetRowVersionImpl()
        {
            return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }

        private void SetRowVersionImpl(int value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        /// <summary>
        /// Arguments are the entity type, column name, CLR type and three flags. The first flag is
        /// true exactly for RecipientID, SenderID, Message and CreatedBy, the nullable properties.
        /// The second is true only here, for TextMessageID, the one property without a setter, and
        /// the third is false for all eleven, which are all ReadWrite.
        /// </summary>
        public static readonly EntityColumn TextMessageIDEntityColumn = new EntityColumn(typeof(TextMessage), "TextMessageID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn MessageStatusIDEntityColumn = new EntityColumn(typeof(TextMessage), "MessageStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RecipientIDEntityColumn = new EntityColumn(typeof(TextMessage), "RecipientID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn SenderIDEntityColumn = new EntityColumn(typeof(TextMessage), "SenderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn MessageEntityColumn = new EntityColumn(typeof(TextMessage), "Message", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(TextMessage), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TextMessage), "CreatedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(TextMessage), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(TextMessage), "ModifiedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(TextMessage), "IsDeleted", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(TextMessage), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
