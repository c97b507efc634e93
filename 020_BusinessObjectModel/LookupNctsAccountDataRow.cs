/*
 * Provides the abstract typed row for LookupNctsAccount: each value property reads and writes one
 * column of the owning LookupNctsAccountDataTable, which it reaches through TypedTable. Every
 * getter first offers the read to GetInterceptor and uses the matching private Impl method only
 * when no interceptor supplied a value; every setter does the same through SetInterceptor. The
 * Account relation is resolved through the persistence manager, and assigning it writes the
 * foreign key into AccountID. Static EntityColumn fields hold per-column metadata whose
 * nullability flags agree with the flags the getters pass to GetColumnValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    ///  Base class for LookupNctsAccount.
    /// </summary>
    [Serializable]
    public abstract class LookupNctsAccountDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        #region Standard methods and properties 

        /// <summary>
        ///  Constructor.
        /// </summary>
        protected LookupNctsAccountDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        ///<summary>
        /// A typed table which owns this row.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)] // This attribute makes the property not bindable at design time.
        public LookupNctsAccountDataTable TypedTable
        {
            // The cast throws if the row is attached to a table of any other type, and every
            // *Column property below goes through it, so rows of this class must be created by a
            // LookupNctsAccountDataTable.
            get { return((LookupNctsAccountDataTable) Table); }
        }

        /// <summary>
        ///  Type of the table that row is applicable to.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Static, so persistence code can learn the owning table type without having a row
            // instance.
            return(typeof(LookupNctsAccountDataTable));
        }

        /// <summary>
        ///  Extra SQL appended to the 'where' clause of queries for this entity. Empty by default.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)] // This attribute makes the property not bindable at design time.
        public virtual String SqlWhereClause
        {
            // Subclasses override this to narrow the queries for this entity; the base class adds
            // no condition.
            get{ return(""); }
        }


        /// <summary>
        /// Will this entity use SELECT DISTINCT vs SELECT. False by default.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)] // This attribute makes the property not bindable at design time.
        public virtual bool ForceSqlDistinct
        {
            // A subclass returns true here to make queries for this entity use SELECT DISTINCT.
            get{ return(false);}
            }


        #endregion


        #region Relationship definition

        /// <summary>
        /// The relation name must stay in step with EntityRelations.LookupNctsAccount_Account,
        /// which GetAccountImpl uses to run the lookup.
        /// </summary>
        [ RelationProperty("LookupNctsAccount_Account", QueryDirection.ParentQuery)]
        public virtual  Account Account
        {
            get
            {
                 Account value;
                // A true result means an interceptor supplied the value; otherwise the row looks
                // the related Account up itself. Every property in this class follows this same
                // get pattern.
                if ( this.GetInterceptor<Account>("Account", GetAccountImpl, out value) )
                {
                    return value;
                }
                return GetAccountImpl();
            }
             set 
            {
                // The Impl delegate is passed in so an interceptor can still carry out the write;
                // when SetInterceptor returns false, nothing handled the set and it is written
                // here directly.
                if (!this.SetInterceptor<Account>("Account", value, SetAccountImpl))
                {
                    SetAccountImpl(value);
                }
            }
        }

        private Account GetAccountImpl()
        {
            // The related Account is fetched by relation through the persistence manager's default
            // query strategy, so the result follows the current AccountID value rather than any
            // cached object.
            return  this.GetChild<Account>(EntityRelations.LookupNctsAccount_Account, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetAccountImpl(Account value)
        {
            if (value == null)
            {
                // Assigning null clears the foreign key to a database null instead of writing an
                // empty Guid.
                SetNull(AccountIDColumn);
            }
            else
            {
                // The other row's AccountIDColumn value is copied into this row's AccountIDColumn.
                // For example, assigning an Account whose AccountID is X leaves this row's
                // AccountID equal to X.
                SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
            }
            // Raised after either branch, so clearing the relation notifies listeners as well.
            this.OnPropertyChanged(new PropertyChangedEventArgs("Account"));
        }

        #endregion

        #region Column definitions

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn
        {
            get
            {
                return(TypedTable.AccountIDColumn);
            }
        } 

        [ DBDataType(typeof(Guid))]
        public virtual Guid AccountID
        {
            get
            {
                Guid value;
                if ( this.GetInterceptor<Guid>("AccountID", GetAccountIDImpl, out value) )
                {
                    return value;
                }
                return GetAccountIDImpl();
            }
             set 
            {
                if (!this.SetInterceptor<Guid>("AccountID", value, SetAccountIDImpl))
                {
                    SetAccountIDImpl(value);
                }
            }
        }

        private Guid GetAccountIDImpl()
        {
            // The false flag matches AccountIDEntityColumn, which is declared not nullable.
            return (Guid)GetColumnValue(AccountIDColumn,typeof(Guid), false);
        }

        private void SetAccountIDImpl(Guid value)
        {
            SetColumnValue(AccountIDColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn ShortCodeColumn
        {
            get
            {
                return(TypedTable.ShortCodeColumn);
            }
        } 

        /// <summary>
        /// The 20-character limit is only metadata here; SetShortCodeImpl passes the value
        /// unchanged to SetColumnValue.
        /// </summary>
        [ MaxTextLength(20)]
        [ DBDataType(typeof(String))]
        public virtual String ShortCode
        {
            get
            {
                String value;
                if ( this.GetInterceptor<String>("ShortCode", GetShortCodeImpl, out value) )
                {
                    return value;
                }
                return GetShortCodeImpl();
            }
             set 
            {
                if (!this.SetInterceptor<String>("ShortCode", value, SetShortCodeImpl))
                {
                    SetShortCodeImpl(value);
                }
            }
        }

        private String GetShortCodeImpl()
        {
            return (String)GetColumnValue(ShortCodeColumn,typeof(String), false);
        }

        private void SetShortCodeImpl(String value)
        {
            SetColumnValue(ShortCodeColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn NameColumn
        {
            get
            {
                return(TypedTable.NameColumn);
            }
        } 

        /// <summary>
        /// The 200-character limit is metadata; SetNameImpl does not check it before writing.
        /// </summary>
        [ MaxTextLength(200)]
        [ DBDataType(typeof(String))]
        public virtual String Name
        {
            get
            {
                String value;
                if ( this.GetInterceptor<String>("Name", GetNameImpl, out value) )
                {
                    return value;
                }
                return GetNameImpl();
            }
             set 
            {
                if (!this.SetInterceptor<String>("Name", value, SetNameImpl))
                {
                    SetNameImpl(value);
                }
            }
        }

        private String GetNameImpl()
        {
            return (String)GetColumnValue(NameColumn,typeof(String), false);
        }

        private void SetNameImpl(String value)
        {
            SetColumnValue(NameColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn EoriColumn
        {
            get
            {
                return(TypedTable.EoriColumn);
            }
        } 

        /// <summary>
        /// Eori allows at most 17 characters by metadata, and it is one of only two nullable
        /// columns in this class.
        /// </summary>
        [ MaxTextLength(17)]
        [ DBDataType(typeof(String))]
        public virtual String Eori
        {
            get
            {
                String value;
                if ( this.GetInterceptor<String>("Eori", GetEoriImpl, out value) )
                {
                    return value;
                }
                return GetEoriImpl();
            }
             set 
            {
                if (!this.SetInterceptor<String>("Eori", value, SetEoriImpl))
                {
                    SetEoriImpl(value);
                }
            }
        }

        private String GetEoriImpl()
        {
            // The true flag allows a database null here, matching EoriEntityColumn's first flag.
            return (String)GetColumnValue(EoriColumn,typeof(String), true);
        }

        private void SetEoriImpl(String value)
        {
            SetColumnValue(EoriColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationTraderIdentityColumn
        {
            get
            {
                return(TypedTable.NctsDeclarationTraderIdentityColumn);
            }
        } 

        /// <summary>
        /// Like Eori, this column is limited to 17 characters and is nullable.
        /// </summary>
        [ MaxTextLength(17)]
        [ DBDataType(typeof(String))]
        public virtual String NctsDeclarationTraderIdentity
        {
            get
            {
                String value;
                if ( this.GetInterceptor<String>("NctsDeclarationTraderIdentity", GetNctsDeclarationTraderIdentityImpl, out value) )
                {
                    return value;
                }
                return GetNctsDeclarationTraderIdentityImpl();
            }
             set 
            {
                if (!this.SetInterceptor<String>("NctsDeclarationTraderIdentity", value, SetNctsDeclarationTraderIdentityImpl))
                {
                    SetNctsDeclarationTraderIdentityImpl(value);
                }
            }
        }

        private String GetNctsDeclarationTraderIdentityImpl()
        {
            // Read with the nullable flag set, in agreement with
            // NctsDeclarationTraderIdentityEntityColumn.
            return (String)GetColumnValue(NctsDeclarationTraderIdentityColumn,typeof(String), true);
        }

        private void SetNctsDeclarationTraderIdentityImpl(String value)
        {
            SetColumnValue(NctsDeclarationTraderIdentityColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn IsActiveColumn
        {
            get
            {
                return(TypedTable.IsActiveColumn);
            }
        } 

        [ DBDataType(typeof(bool))]
        public virtual bool IsActive
        {
            get
            {
                bool value;
                if ( this.GetInterceptor<bool>("IsActive", GetIsActiveImpl, out value) )
                {
                    return value;
                }
                return GetIsActiveImpl();
            }
             set 
            {
                if (!this.SetInterceptor<bool>("IsActive", value, SetIsActiveImpl))
                {
                    SetIsActiveImpl(value);
                }
            }
        }

        private bool GetIsActiveImpl()
        {
            // Read with the nullable flag cleared, so the value is cast directly to bool.
            return (bool)GetColumnValue(IsActiveColumn,typeof(bool), false);
        }

        private void SetIsActiveImpl(bool value)
        {
            SetColumnValue(IsActiveColumn, value);
        }

        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        [ BindingBrowsable(false)]
        public virtual DataColumn IsSingleUseColumn
        {
            get
            {
                return(TypedTable.IsSingleUseColumn);
            }
        } 

        [ DBDataType(typeof(bool))]
        public virtual bool IsSingleUse
        {
            get
            {
                bool value;
                if ( this.GetInterceptor<bool>("IsSingleUse", GetIsSingleUseImpl, out value) )
                {
                    return value;
                }
                return GetIsSingleUseImpl();
            }
             set 
            {
                if (!this.SetInterceptor<bool>("IsSingleUse", value, SetIsSingleUseImpl))
                {
                    SetIsSingleUseImpl(value);
                }
            }
        }

        private bool GetIsSingleUseImpl()
        {
            // Like IsActive, this column is read as a non-nullable bool.
            return (bool)GetColumnValue(IsSingleUseColumn,typeof(bool), false);
        }

        private void SetIsSingleUseImpl(bool value)
        {
            SetColumnValue(IsSingleUseColumn, value);
        }

        #endregion

        #region Static fields used for metadata 

        /// <summary>
        /// The arguments are the entity type, column name, CLR type, three flags and access type.
        /// AccountID is the only column with the second flag set, and all columns are ReadWrite.
        /// Each definition names the derived LookupNctsAccount type rather than this base class.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn AccountIDEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "AccountID",                typeof(Guid),                false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public readonly static FensaFen.Persistence.EntityColumn ShortCodeEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "ShortCode",                typeof(String),                false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public readonly static FensaFen.Persistence.EntityColumn NameEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "Name",                typeof(String),                false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// The first flag is true only here and for NctsDeclarationTraderIdentity, the same two
        /// columns whose getters pass true to GetColumnValue.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn EoriEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "Eori",                typeof(String),                true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public readonly static FensaFen.Persistence.EntityColumn NctsDeclarationTraderIdentityEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "NctsDeclarationTraderIdentity",                typeof(String),                true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public readonly static FensaFen.Persistence.EntityColumn IsActiveEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "IsActive",                typeof(bool),                false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public readonly static FensaFen.Persistence.EntityColumn IsSingleUseEntityColumn
            = new FensaFen.Persistence.EntityColumn(
            typeof(LookupNctsAccount),                "IsSingleUse",                typeof(bool),                false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        #endregion

    }
}
