/*
 * Abstract row base for AccountRelationship that maps its columns and relations onto the typed
 * table. Three Account parents and one AccountRelationshipDefault child are reached through entity
 * relations. Six column-backed properties read and write their values through the DataColumns
 * cached by AccountRelationshipDataTable. Every property getter first calls GetInterceptor with
 * the property name and a fallback delegate, and uses the intercepted value when that call returns
 * true; otherwise it runs the plain Impl method itself. Setters work the same way through
 * SetInterceptor. The static EntityColumn fields at the end supply the column names that the
 * table's accessors look up.
 */
#region

using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The concrete AccountRelationship class derives from this and adds the business rules.
    /// </summary>
    [Serializable]
    public abstract class AccountRelationshipDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        #region Construction

        protected AccountRelationshipDataRow(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Accesses the typed table for this entity.  Can be used in queries.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AccountRelationshipDataTable TypedTable
        {
            // The cast relies on the table creating these rows. A row held by a table of any other
            // type would make it throw InvalidCastException.
            get { return (AccountRelationshipDataTable) base.Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof (AccountRelationshipDataTable);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // The base row adds no extra filter and no DISTINCT. Both members are virtual so a
            // subclass can change them.
            get { return ""; }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion

        #region Relation Properties

        /// <summary>
        /// Consignee is a parent Account of this row; its key is stored in ConsigneeIDColumn.
        /// </summary>
        [RelationProperty("Account_AccountRelationship_Consignee", QueryDirection.ParentQuery)]
        public virtual Account Consignee
        {
            get
            {
                Account value;
                // When the interceptor returns true, its out value is returned. Otherwise the
                // direct lookup runs here.
                if (GetInterceptor("Consignee", () => GetConsigneeImpl(), out value))
                    return value;
                return GetConsigneeImpl();
            }
            set
            {
                // When SetInterceptor returns false, the write is performed directly. Either way
                // SetConsigneeImpl is the code that finally changes the column.
                if (!SetInterceptor("Consignee", value, (v) => SetConsigneeImpl(v)))
                    SetConsigneeImpl(value);
            }
        }

        private Account GetConsigneeImpl()
        {
            // Finds the parent Account through the named relation, using the persistence manager's
            // default query strategy.
            return GetParent<Account>(EntityRelations.Account_AccountRelationship_Consignee,
                                      PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsigneeImpl(Account value)
        {
            // Only a C# null reference clears the foreign key. Any other Account has its
            // AccountIDColumn value copied into ConsigneeIDColumn.
            if (value == null)
                SetNull(ConsigneeIDColumn);
            else
                this.SetColumnValue(ConsigneeIDColumn, value, value.AccountIDColumn);
            // The change is announced under the relation name Consignee. Setting ConsigneeID
            // directly raises no event.
            OnPropertyChanged(new PropertyChangedEventArgs("Consignee"));
        }

        /// <summary>
        /// Same pattern as Consignee, with the key stored in ConsignorIDColumn.
        /// </summary>
        [RelationProperty("Account_AccountRelationship_Consignor", QueryDirection.ParentQuery)]
        public virtual Account Consignor
        {
            get
            {
                Account value;
                if (GetInterceptor("Consignor", () => GetConsignorImpl(), out value))
                    return value;
                return GetConsignorImpl();
            }
            set
            {
                if (!SetInterceptor("Consignor", value, (v) => SetConsignorImpl(v)))
                    SetConsignorImpl(value);
            }
        }

        private Account GetConsignorImpl()
        {
            return GetParent<Account>(EntityRelations.Account_AccountRelationship_Consignor,
                                      PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsignorImpl(Account value)
        {
            if (value == null)
                SetNull(ConsignorIDColumn);
            else
                this.SetColumnValue(ConsignorIDColumn, value, value.AccountIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Consignor"));
        }

        /// <summary>
        /// Same pattern as Consignee, with the key stored in CustomerIDColumn.
        /// </summary>
        [RelationProperty("Account_AccountRelationship_Customer", QueryDirection.ParentQuery)]
        public virtual Account Customer
        {
            get
            {
                Account value;
                if (GetInterceptor("Customer", () => GetCustomerImpl(), out value))
                    return value;
                return GetCustomerImpl();
            }
            set
            {
                if (!SetInterceptor("Customer", value, (v) => SetCustomerImpl(v)))
                    SetCustomerImpl(value);
            }
        }

        private Account GetCustomerImpl()
        {
            return GetParent<Account>(EntityRelations.Account_AccountRelationship_Customer,
                                      PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCustomerImpl(Account value)
        {
            if (value == null)
                SetNull(CustomerIDColumn);
            else
                this.SetColumnValue(CustomerIDColumn, value, value.AccountIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
        }

        /// <summary>
        /// Read-only on this side. The link is made from the child, by setting
        /// AccountRelationshipDefault.AccountRelationship in its Create method.
        /// </summary>
        [RelationProperty("AccountRelationship_AccountRelationshipDefault", QueryDirection.ParentQuery)]
        public virtual AccountRelationshipDefault AccountRelationshipDefault
        {
            get
            {
                AccountRelationshipDefault value;
                if (GetInterceptor("AccountRelationshipDefault", () => GetAccountRelationshipDefaultImpl(), out value))
                    return value;
                return GetAccountRelationshipDefaultImpl();
            }
        }

        private AccountRelationshipDefault GetAccountRelationshipDefaultImpl()
        {
            // Fetched with GetChild on the AccountRelationship_AccountRelationshipDefault
            // relation. AccountRelationship.GetAccountRelationshipDefault checks the result for
            // null and for Detached or Deleted state before using it.
            return GetChild<AccountRelationshipDefault>(EntityRelations.AccountRelationship_AccountRelationshipDefault,
                                                        PersistenceManager.DefaultQueryStrategy);
        }

        #endregion

        #region Column Properties

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn AccountRelationshipIDColumn
        {
            get { return TypedTable.AccountRelationshipIDColumn; }
        }

        /// <summary>
        /// The key column has no setter, so this class never writes it. Its EntityColumn is the
        /// only one built with true as the fifth argument.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid AccountRelationshipID
        {
            get
            {
                Guid value;
                if (GetInterceptor("AccountRelationshipID", () => GetAccountRelationshipIDImpl(), out value))
                    return value;
                return GetAccountRelationshipIDImpl();
            }
        }

        private Guid GetAccountRelationshipIDImpl()
        {
            // The object read from the column is unboxed to Guid. The other column getters below
            // do the same for their own types.
            return (Guid) this.GetColumnValue(AccountRelationshipIDColumn, typeof (Guid), false);
        }
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ConsigneeIDColumn
        {
            get { return TypedTable.ConsigneeIDColumn; }
        }

        /// <summary>
        /// The raw key setter writes the column directly and, unlike the Consignee relation setter,
        /// raises no PropertyChanged.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid ConsigneeID
        {
            get
            {
                Guid value;
                if (GetInterceptor("ConsigneeID", () => GetConsigneeIDImpl(), out value))
                    return value;
                return GetConsigneeIDImpl();
            }
            set
            {
                if (!SetInterceptor("ConsigneeID", value, (v) => SetConsigneeIDImpl(v)))
                    SetConsigneeIDImpl(value);
            }
        }

        private Guid GetConsigneeIDImpl()
        {
            return (Guid) this.GetColumnValue(ConsigneeIDColumn, typeof (Guid), false);
        }

        private void SetConsigneeIDImpl(Guid value)
        {
            this.SetColumnValue(ConsigneeIDColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ConsignorIDColumn
        {
            get { return TypedTable.ConsignorIDColumn; }
        }

        [DBDataType(typeof (Guid))]
        public virtual Guid ConsignorID
        {
            get
            {
                Guid value;
                if (GetInterceptor("ConsignorID", () => GetConsignorIDImpl(), out value))
                    return value;
                return GetConsignorIDImpl();
            }
            set
            {
                if (!SetInterceptor("ConsignorID", value, (v) => SetConsignorIDImpl(v)))
                    SetConsignorIDImpl(value);
            }
        }

        private Guid GetConsignorIDImpl()
        {
            return (Guid) this.GetColumnValue(ConsignorIDColumn, typeof (Guid), false);
        }

        private void SetConsignorIDImpl(Guid value)
        {
            this.SetColumnValue(ConsignorIDColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CustomerIDColumn
        {
            get { return TypedTable.CustomerIDColumn; }
        }

        [DBDataType(typeof (Guid))]
        public virtual Guid CustomerID
        {
            get
            {
                Guid value;
                if (GetInterceptor("CustomerID", () => GetCustomerIDImpl(), out value))
                    return value;
                return GetCustomerIDImpl();
            }
            set
            {
                if (!SetInterceptor("CustomerID", value, (v) => SetCustomerIDImpl(v)))
                    SetCustomerIDImpl(value);
            }
        }

        private Guid GetCustomerIDImpl()
        {
            return (Guid) this.GetColumnValue(CustomerIDColumn, typeof (Guid), false);
        }

        private void SetCustomerIDImpl(Guid value)
        {
            this.SetColumnValue(CustomerIDColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CreatedOnColumn
        {
            get { return TypedTable.CreatedOnColumn; }
        }

        /// <summary>
        /// Filled with DateTime.Now by both AccountRelationship.Create overloads.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime CreatedOn
        {
            get
            {
                DateTime value;
                if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out value))
                    return value;
                return GetCreatedOnImpl();
            }
            set
            {
                if (!SetInterceptor("CreatedOn", value, (v) => SetCreatedOnImpl(v)))
                    SetCreatedOnImpl(value);
            }
        }

        private DateTime GetCreatedOnImpl()
        {
            return (DateTime) this.GetColumnValue(CreatedOnColumn, typeof (DateTime), false);
        }

        private void SetCreatedOnImpl(DateTime value)
        {
            this.SetColumnValue(CreatedOnColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// This is the column the table mapping names as its concurrency column.
        /// </summary>
        [DBDataType(typeof (Int32))]
        public virtual int RowVersion
        {
            get
            {
                int value;
                if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out value))
                    return value;
                return GetRowVersionImpl();
            }
            set
            {
                if (!SetInterceptor("RowVersion", value, (v) => SetRowVersionImpl(v)))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl()
        {
            return (int) this.GetColumnValue(RowVersionColumn, typeof (int), false);
        }

        private void SetRowVersionImpl(int value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }

        #endregion

        #region Static Fields

        /// <summary>
        /// Static column descriptors keyed to AccountRelationship. The table's column accessors
        /// look up their DataColumns by each descriptor's ColumnName, so these names must match the
        /// mapped column names.
        /// </summary>
        public static readonly EntityColumn AccountRelationshipIDEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "AccountRelationshipID", typeof (Guid), false, true, false);

        public static readonly EntityColumn ConsigneeIDEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "ConsigneeID", typeof (Guid), false, false, false);

        public static readonly EntityColumn ConsignorIDEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "ConsignorID", typeof (Guid), false, false, false);

        public static readonly EntityColumn CustomerIDEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "CustomerID", typeof (Guid), false, false, false);

        public static readonly EntityColumn CreatedOnEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "CreatedOn", typeof (DateTime), false, false, false);

        public static readonly EntityColumn RowVersionEntityColumn =
            new EntityColumn(typeof (AccountRelationship), "RowVersion", typeof (Int32), false, false, false);

        #endregion
    }
}
