/*
 * Typed DataRow base for rows that link an NctsDeclarationHeader to an EuCustomsOffice through
 * three Guid columns: the row's own ID and the two parent IDs. Each public property first offers
 * the read or write to the base class's GetInterceptor or SetInterceptor, together with a delegate
 * to the matching private Impl method. The Impl method runs directly only when the interceptor
 * declines. The Impl methods reach their DataColumn objects through TypedTable, so the row must
 * belong to a DeclarationHeaderEuCustomsOfficeDataTable, which looks each column up once and
 * caches it. Setting a navigation property writes the parent's key into the matching ID column and
 * raises PropertyChanged under the navigation property's name, while setting an ID property
 * directly raises no event in this class.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents a strongly named DataRow class.
    /// </summary>
    /// <seealso cref="DeclarationHeaderEuCustomsOfficeDataTable"/>
    [System.SerializableAttribute()]
    public abstract class DeclarationHeaderEuCustomsOfficeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Rows are meant to come from the owning table's NewRowFromBuilder, which builds a
        /// DeclarationHeaderEuCustomsOffice; that constructor passes the builder through here
        /// unchanged to CYRETIXBusinessObject.
        /// </summary>
        protected DeclarationHeaderEuCustomsOfficeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #region TypedTable
        /// <summary>
        /// Returns the strongly typed table that holds this row
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeclarationHeaderEuCustomsOfficeDataTable TypedTable
        {
            get
            {
                // A plain cast of DataRow.Table, so a row held by any other table type makes this
                // throw InvalidCastException; every Column property below depends on this cast.
                return ((DeclarationHeaderEuCustomsOfficeDataTable)(this.Table));
            }
        }
        #endregion TypedTable

        #region Static and Const
        #region TableType

        /// <summary>
        /// Returns the static table type of this row
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            // Static so the table type can be found without a row instance; it names the same
            // class that TypedTable casts to and that creates these rows.
            return typeof(DeclarationHeaderEuCustomsOfficeDataTable);
        }
        #endregion TableType

        #region EntityColumn static fields
        /// <summary>
        /// Static descriptors for the three Guid columns, all declared with ReadOnly access; this
        /// one differs from the two below only in its fifth constructor argument, true instead of
        /// false.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationHeaderEuCustomsOfficeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DeclarationHeaderEuCustomsOffice), @"DeclarationHeaderEuCustomsOfficeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);
        /// <summary>
        /// Its column name matches NctsDeclarationHeaderIDColumn, the column that the
        /// NctsDeclarationHeader navigation property reads and writes.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn NctsDeclarationHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DeclarationHeaderEuCustomsOffice), @"NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn EuCustomsOfficeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DeclarationHeaderEuCustomsOffice), @"EuCustomsOfficeID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);
        #endregion EntityColumn static fields
        #endregion Static and Const

        #region IRdbEntity Members
        /// <summary>
        /// Where clause to use in select operations for this table type.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // Virtual, so a subclass can supply another value; the sealed
            // DeclarationHeaderEuCustomsOffice does not override it, so rows of this table use the
            // value returned here.
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Whether DISTINCT should be specified in SQL select statements for this table type.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            // Also virtual and not overridden by DeclarationHeaderEuCustomsOffice, so false is
            // what rows of this table report.
            get
            {
                return false;
            }
        }
        #endregion IRdbEntity Members
        #region EuCustomsOffice
        /// <summary>
        ///     Gets or sets a <see cref="EuCustomsOffice" /> related to this <see cref="DeclarationHeaderEuCustomsOffice" />.
        ///     <para>
        ///         Details of the EuCustomsOffice relationship.
        ///     </para>
        ///     <list type="table">
        ///         <listheader>
        ///             <term>
        ///                 Relation
        ///             </term>
        ///             <description>
        ///                 Value
        ///             </description>
        ///         </listheader>
        ///         <item>
        ///             <term>
        ///                 Relation Name
        ///             </term>
        ///             <description>
        ///                 <see cref="EntityRelations.EuCustomsOffice_DeclarationHeaderEuCustomsOffice" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Parent Type
        ///             </term>
        ///             <description>
        ///                 <see cref="EuCustomsOffice" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Parent Properties
        ///             </term>
        ///             <description>
        ///                 EuCustomsOfficeID
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Child Type
        ///             </term>
        ///             <description>
        ///                 <see cref="DeclarationHeaderEuCustomsOffice" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Child Properties
        ///             </term>
        ///             <description>
        ///                 EuCustomsOfficeID
        ///             </description>
        ///         </item>
        ///     </list>
        /// </summary>
        /// <value>
        ///     A <see cref="EuCustomsOffice" /> object.
        /// </value>
        [FensaFen.Persistence.RelationPropertyAttribute("EuCustomsOffice_DeclarationHeaderEuCustomsOffice", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice EuCustomsOffice
        {
            get
            {
                CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice propVal;
                // If GetInterceptor returns true, its out value is returned as it is; the delegate
                // lets the interceptor obtain the underlying parent itself when it needs it.
                if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice>("EuCustomsOffice", delegate()
                {
                    return GetEuCustomsOfficeImpl();
                }, out propVal))
                {
                    return propVal;
                }
                // Fallback when no interceptor claims the read: the parent is fetched directly.
                return GetEuCustomsOfficeImpl();
            }
            set
            {
                // SetInterceptor returning true means this setter does nothing more and leaves the
                // write to the interceptor and the delegate it was given; only on false does the
                // Impl run here.
                if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice>("EuCustomsOffice", value, delegate(CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice val)
                {
                    SetEuCustomsOfficeImpl(val);
                }))
                {
                    SetEuCustomsOfficeImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice GetEuCustomsOfficeImpl()
        {
            // Resolves the parent through the named relation, using the default query strategy of
            // this row's PersistenceManager; this class keeps no copy, so each read goes back to
            // GetParent.
            return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice>(EntityRelations.EuCustomsOffice_DeclarationHeaderEuCustomsOffice, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetEuCustomsOfficeImpl(CYRETIX.Sequoia.BusinessObjectModel.EuCustomsOffice value)
        {
            // A null parent clears the foreign key column with SetNull instead of writing a Guid,
            // so assigning null detaches the row from its customs office.
            if ((value == null))
            {
                this.SetNull(this.EuCustomsOfficeIDColumn);
            }
            else
            {
                // Passes the parent together with its own EuCustomsOfficeIDColumn, so the value
                // written into this row's foreign key is taken from the parent's key column.
                this.SetColumnValue(this.EuCustomsOfficeIDColumn, value, value.EuCustomsOfficeIDColumn);
            }
            // Raised after either branch, once the column has changed, and under the navigation
            // property name rather than EuCustomsOfficeID.
            OnPropertyChanged(new PropertyChangedEventArgs("EuCustomsOffice"));
        }
        #endregion EuCustomsOffice
        #region NctsDeclarationHeader
        /// <summary>
        ///     Gets or sets a <see cref="NctsDeclarationHeader" /> related to this <see cref="DeclarationHeaderEuCustomsOffice" />.
        ///     <para>
        ///         Details of the NctsDeclarationHeader relationship.
        ///     </para>
        ///     <list type="table">
        ///         <listheader>
        ///             <term>
        ///                 Relation
        ///             </term>
        ///             <description>
        ///                 Value
        ///             </description>
        ///         </listheader>
        ///         <item>
        ///             <term>
        ///                 Relation Name
        ///             </term>
        ///             <description>
        ///                 <see cref="EntityRelations.NctsDeclarationHeader_DeclarationHeaderEuCustomsOffice" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Parent Type
        ///             </term>
        ///             <description>
        ///                 <see cref="NctsDeclarationHeader" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Parent Properties
        ///             </term>
        ///             <description>
        ///                 NctsDeclarationHeaderID
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Child Type
        ///             </term>
        ///             <description>
        ///                 <see cref="DeclarationHeaderEuCustomsOffice" />
        ///             </description>
        ///         </item>
        ///         <item>
        ///             <term>
        ///                 Child Properties
        ///             </term>
        ///             <description>
        ///                 NctsDeclarationHeaderID
        ///             </description>
        ///         </item>
        ///     </list>
        /// </summary>
        /// <value>
        ///     A <see cref="NctsDeclarationHeader" /> object.
        /// </value>
        [FensaFen.Persistence.RelationPropertyAttribute("NctsDeclarationHeader_DeclarationHeaderEuCustomsOffice", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader NctsDeclarationHeader
        {
            get
            {
                CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader propVal;
                // Same intercept-then-fall-back read as EuCustomsOffice, here for the header
                // parent.
                if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader>("NctsDeclarationHeader", delegate()
                {
                    return GetNctsDeclarationHeaderImpl();
                }, out propVal))
                {
                    return propVal;
                }
                return GetNctsDeclarationHeaderImpl();
            }
            set
            {
                // As with EuCustomsOffice, a true result from SetInterceptor ends the setter, and
                // the Impl below runs only on false.
                if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader>("NctsDeclarationHeader", value, delegate(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader val)
                {
                    SetNctsDeclarationHeaderImpl(val);
                }))
                {
                    SetNctsDeclarationHeaderImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
        {
            // Uses the header relation name; the customs office getter uses a different name, so
            // the two parents are looked up independently.
            return this.GetParent<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_DeclarationHeaderEuCustomsOffice, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationHeaderImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeader value)
        {
            if ((value == null))
            {
                // A null header clears NctsDeclarationHeaderID rather than leaving the old key in
                // place.
                this.SetNull(this.NctsDeclarationHeaderIDColumn);
            }
            else
            {
                // The key is taken from the header's own NctsDeclarationHeaderIDColumn, which
                // keeps this row's foreign key equal to that parent's key.
                this.SetColumnValue(this.NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
            }
            // Notifies under NctsDeclarationHeader in both branches; listeners on
            // NctsDeclarationHeaderID receive nothing from this method.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
        }
        #endregion NctsDeclarationHeader

        #region DeclarationHeaderEuCustomsOfficeID
        /// <summary>
        /// The DataColumn object for the DeclarationHeaderEuCustomsOfficeID property.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationHeaderEuCustomsOfficeIDColumn
        {
            get
            {
                // Virtual accessor that forwards to the typed table's cached column; the Impl
                // methods for this property read through it.
                return TypedTable.DeclarationHeaderEuCustomsOfficeIDColumn;
            }
        }

        /// <summary>
        /// The current value of the DeclarationHeaderEuCustomsOfficeID property.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid DeclarationHeaderEuCustomsOfficeID
        {
            // Getter only: the row offers no property through which its own key can be assigned.
            get
            {
                System.Guid propVal;
                if (this.GetInterceptor<System.Guid>("DeclarationHeaderEuCustomsOfficeID", delegate()
                {
                    return GetDeclarationHeaderEuCustomsOfficeIDImpl();
                }, out propVal))
                {
                    return propVal;
                }
                return GetDeclarationHeaderEuCustomsOfficeIDImpl();
            }
        }

        private System.Guid GetDeclarationHeaderEuCustomsOfficeIDImpl()
        {
            // GetColumnValue's object result is unboxed directly to Guid, so it must come back as
            // a boxed Guid; any other value, null included, makes the cast throw.
            return ((System.Guid)(this.GetColumnValue(this.DeclarationHeaderEuCustomsOfficeIDColumn, typeof(System.Guid), false)));
        }
        #endregion DeclarationHeaderEuCustomsOfficeID
        #region NctsDeclarationHeaderID
        /// <summary>
        /// The DataColumn object for the NctsDeclarationHeaderID property.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationHeaderIDColumn
        {
            get
            {
                // Used both by the ID property below and by SetNctsDeclarationHeaderImpl, so both
                // write paths land in the same column.
                return TypedTable.NctsDeclarationHeaderIDColumn;
            }
        }

        /// <summary>
        /// The current value of the NctsDeclarationHeaderID property.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid NctsDeclarationHeaderID
        {
            get
            {
                System.Guid propVal;
                // The read goes through the interceptor first and falls back to the Impl, in the
                // same way as the other properties.
                if (this.GetInterceptor<System.Guid>("NctsDeclarationHeaderID", delegate()
                {
                    return GetNctsDeclarationHeaderIDImpl();
                }, out propVal))
                {
                    return propVal;
                }
                return GetNctsDeclarationHeaderIDImpl();
            }
            set
            {
                // Unlike the NctsDeclarationHeader setter, this path writes the raw Guid and
                // raises no PropertyChanged in this class, so listeners on the navigation property
                // are not notified this way.
                if (!this.SetInterceptor<System.Guid>("NctsDeclarationHeaderID", value, delegate(System.Guid val)
                {
                    SetNctsDeclarationHeaderIDImpl(val);
                }))
                {
                    SetNctsDeclarationHeaderIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsDeclarationHeaderIDImpl()
        {
            // The same unboxing rule as the key applies here: a value that is not a Guid makes the
            // cast throw.
            return ((System.Guid)(this.GetColumnValue(this.NctsDeclarationHeaderIDColumn, typeof(System.Guid), false)));
        }

        private void SetNctsDeclarationHeaderIDImpl(System.Guid value)
        {
            // Stores the Guid as it is given; nothing here checks that a header with this ID
            // exists.
            this.SetColumnValue(this.NctsDeclarationHeaderIDColumn, value);
        }
        #endregion NctsDeclarationHeaderID
        #region EuCustomsOfficeID
        /// <summary>
        /// The DataColumn object for the EuCustomsOfficeID property.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn EuCustomsOfficeIDColumn
        {
            get
            {
                // Shared by the EuCustomsOfficeID property and by SetEuCustomsOfficeImpl, which
                // writes the parent's key into this same column.
                return TypedTable.EuCustomsOfficeIDColumn;
            }
        }

        /// <summary>
        /// The current value of the EuCustomsOfficeID property.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid EuCustomsOfficeID
        {
            get
            {
                System.Guid propVal;
                // The interceptor can supply the value; if it does not, the column is read
                // directly.
                if (this.GetInterceptor<System.Guid>("EuCustomsOfficeID", delegate()
                {
                    return GetEuCustomsOfficeIDImpl();
                }, out propVal))
                {
                    return propVal;
                }
                return GetEuCustomsOfficeIDImpl();
            }
            set
            {
                // Writing the ID directly bypasses the navigation setter, so no EuCustomsOffice
                // PropertyChanged is raised here.
                if (!this.SetInterceptor<System.Guid>("EuCustomsOfficeID", value, delegate(System.Guid val)
                {
                    SetEuCustomsOfficeIDImpl(val);
                }))
                {
                    SetEuCustomsOfficeIDImpl(value);
                }
            }
        }

        private System.Guid GetEuCustomsOfficeIDImpl()
        {
            // Unboxed straight to Guid, so a null or non-Guid column value makes the cast throw.
            return ((System.Guid)(this.GetColumnValue(this.EuCustomsOfficeIDColumn, typeof(System.Guid), false)));
        }

        private void SetEuCustomsOfficeIDImpl(System.Guid value)
        {
            // Writes the Guid unchanged; whether a matching customs office exists is not checked
            // here.
            this.SetColumnValue(this.EuCustomsOfficeIDColumn, value);
        }
        #endregion EuCustomsOfficeID
    }
}
