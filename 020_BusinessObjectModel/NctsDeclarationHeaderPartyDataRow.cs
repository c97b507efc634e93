/*
 * Defines the abstract row base for one link between a declaration header and a party. Each row
 * holds its own Guid key plus two Guid foreign keys, and exposes each parent both as a raw ID and
 * as a resolved entity. Every public getter and setter first offers the call to GetInterceptor or
 * SetInterceptor, and falls back to a private Impl method only when that call reports it did not
 * handle it. The Impl methods read and write columns obtained through TypedTable, so the row must
 * live in a NctsDeclarationHeaderPartyDataTable. Setting a parent entity writes the matching ID
 * column, so the entity and ID properties share one stored value.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Persistence;


using FensaFen.Persistence.Rdb;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Abstract, so rows are produced as the concrete NctsDeclarationHeaderParty type by the
    /// table's NewRowFromBuilder, never as this type.
    /// </summary>
    [Serializable()]
    public abstract class NctsDeclarationHeaderPartyDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        /// <summary>
        /// Creates an instance of the entity.
        /// </summary>
        /// <remarks>
        /// The entity should not be modified through this constructor. It is only used for object initialization
        /// when querying the database.
        /// </remarks>
        /// <param name='pRowBuilder'>Provides row information for the base class.</param>
        protected NctsDeclarationHeaderPartyDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {



        }






        /// <summary>
        /// Casts the row's owning DataTable to the typed table, and every column property below
        /// goes through this cast; a row held by a table of another type throws
        /// InvalidCastException here.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)][System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationHeaderPartyDataTable TypedTable
        {
            get { return (NctsDeclarationHeaderPartyDataTable)Table; }
        }






        /// <summary>
        /// Returns the table type without needing a row instance, pairing with the table's
        /// GetRowType, which returns the concrete row type.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(NctsDeclarationHeaderPartyDataTable);
        }






        /// <summary>
        /// Returns an empty verbatim string here; being virtual, a derived class can return other
        /// text.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return @"";
            }
        }



        /// <summary>
        /// Returns false here; being virtual, a derived class can return true.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }


        #region Relation Properties



        /// <summary>
        /// The attribute names the same relation that GetNctsDeclarationHeaderImpl passes to
        /// GetParent, tagged with QueryDirection.ParentQuery.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationHeaderParty", QueryDirection.ParentQuery)]

        public virtual NctsDeclarationHeader NctsDeclarationHeader
        {
            get
            {
                NctsDeclarationHeader lProperty;
                // When the interceptor reports true, its out value is returned as is and the Impl
                // getter is not called here; the Impl delegate is also handed to the interceptor.
                if (this.GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", GetNctsDeclarationHeaderImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsDeclarationHeaderImpl();
            }
            set
            {
                // A false result means SetInterceptor did not handle the value, so the Impl setter
                // runs directly. A true result ends the setter here, and the PropertyChanged
                // raised inside the Impl method is then not raised from this class.
                if (!this.SetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", value, SetNctsDeclarationHeaderImpl))
                {

                    SetNctsDeclarationHeaderImpl(value);
                }
            }
        }

        private NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
        {
            // Resolves the parent through the named relation using the persistence manager's
            // default query strategy; the reference cast leaves a null result null.
            return (NctsDeclarationHeader)GetParent(EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderParty, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value)
        {
            // Null clears the foreign key column instead of writing a key. Otherwise the parent
            // entity and the parent's own key column are both passed, so the written value is
            // taken with reference to that parent.
            if (value == null)
            {
                SetNull(NctsDeclarationHeaderIDColumn);
            }
            else
            {
                SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
            }
            // Raised in both branches and named after the relation property, not after
            // NctsDeclarationHeaderID, even though that ID column is what changed.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
        }




        /// <summary>
        /// Follows the same interceptor and Impl pattern as NctsDeclarationHeader, but through the
        /// NctsParty relation and the NctsPartyID column.
        /// </summary>
        [RelationProperty("NctsParty_NctsDeclarationHeaderParty", QueryDirection.ParentQuery)]
        public virtual NctsParty NctsParty
        {
            get
            {
                NctsParty lProperty;
                if (this.GetInterceptor<NctsParty>("NctsParty", GetNctsPartyImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsPartyImpl();
            }
            set
            {
                if (!this.SetInterceptor<NctsParty>("NctsParty", value, SetNctsPartyImpl))
                {

                    SetNctsPartyImpl(value);
                }
            }
        }

        private NctsParty GetNctsPartyImpl()
        {
            return (NctsParty)GetParent(EntityRelations.NctsParty_NctsDeclarationHeaderParty, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsPartyImpl(NctsParty value)
        {
            if (value == null)
            {
                SetNull(NctsPartyIDColumn);
            }
            else
            {
                SetColumnValue(NctsPartyIDColumn, value, value.NctsPartyIDColumn);
            }
            // As with the header relation, listeners are told that NctsParty changed, not
            // NctsPartyID.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsParty"));
        }

        #endregion


        /// <summary>
        /// Describes the row key against the concrete NctsDeclarationHeaderParty type; it differs
        /// from the two foreign key descriptors only in its fifth argument being true.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationHeaderPartyIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderParty), "NctsDeclarationHeaderPartyID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);


        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationHeaderPartyIDColumn
        {
            // Delegates to the table's lazily cached column, so the name lookup happens once per
            // table rather than on every row access.
            get { return TypedTable.NctsDeclarationHeaderPartyIDColumn; }
        }



        /// <summary>
        /// Only a getter is exposed, so this class offers no property for assigning the row's own
        /// key.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(Guid))]
        public virtual System.Guid NctsDeclarationHeaderPartyID
        {
            get
            {
                System.Guid lProperty;
                if (this.GetInterceptor<System.Guid>("NctsDeclarationHeaderPartyID", GetNctsDeclarationHeaderPartyIDImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsDeclarationHeaderPartyIDImpl();
            }
        }

        private System.Guid GetNctsDeclarationHeaderPartyIDImpl()
        {
            // GetColumnValue returns an object that is unboxed to Guid, so the stored value must
            // be a Guid for the read to succeed.
            return (System.Guid)GetColumnValue(NctsDeclarationHeaderPartyIDColumn, typeof(System.Guid), false);
        }





        /// <summary>
        /// Descriptor for the header foreign key, which is written either directly through
        /// NctsDeclarationHeaderID or indirectly by assigning the NctsDeclarationHeader entity.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderParty), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);


        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationHeaderIDColumn
        {
            get { return TypedTable.NctsDeclarationHeaderIDColumn; }
        }



        [FensaFen.Util.DBDataType(typeof(Guid))]
        public virtual System.Guid NctsDeclarationHeaderID
        {
            get
            {
                System.Guid lProperty;
                if (this.GetInterceptor<System.Guid>("NctsDeclarationHeaderID", GetNctsDeclarationHeaderIDImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsDeclarationHeaderIDImpl();
            }
            set
            {
                // Writing the raw ID bypasses SetNctsDeclarationHeaderImpl, so this path raises no
                // PropertyChanged for the relation property.
                if (!this.SetInterceptor<System.Guid>("NctsDeclarationHeaderID", value, SetNctsDeclarationHeaderIDImpl))
                {

                    SetNctsDeclarationHeaderIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsDeclarationHeaderIDImpl()
        {
            return (System.Guid)GetColumnValue(NctsDeclarationHeaderIDColumn, typeof(System.Guid), false);
        }

        private void SetNctsDeclarationHeaderIDImpl(System.Guid value)
        {
            // A plain column write; unlike the entity setter it has no null branch, because Guid
            // is a value type.
            SetColumnValue(NctsDeclarationHeaderIDColumn, value);
        }





        /// <summary>
        /// Descriptor for the party foreign key, shared by NctsPartyID and the NctsParty entity
        /// setter.
        /// </summary>
        public static readonly EntityColumn NctsPartyIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderParty), "NctsPartyID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);


        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsPartyIDColumn
        {
            get { return TypedTable.NctsPartyIDColumn; }
        }



        [FensaFen.Util.DBDataType(typeof(Guid))]
        public virtual System.Guid NctsPartyID
        {
            get
            {
                System.Guid lProperty;
                if (this.GetInterceptor<System.Guid>("NctsPartyID", GetNctsPartyIDImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsPartyIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.Guid>("NctsPartyID", value, SetNctsPartyIDImpl))
                {

                    SetNctsPartyIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsPartyIDImpl()
        {
            return (System.Guid)GetColumnValue(NctsPartyIDColumn, typeof(System.Guid), false);
        }

        private void SetNctsPartyIDImpl(System.Guid value)
        {
            // Like the header ID setter, this writes the column without raising a change event for
            // NctsParty.
            SetColumnValue(NctsPartyIDColumn, value);
        }






    }

}
#pragma warning restore 1591
