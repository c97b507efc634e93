/*
 * Defines the abstract row base for one link between a declaration header and a results-of-control
 * record. Each row holds its own Guid key plus two Guid foreign keys, and exposes each parent as
 * both a raw ID and a resolved entity. Public getters and setters go through GetInterceptor or
 * SetInterceptor first, calling the private Impl methods only when the interceptor reports it did
 * not act. Columns come from TypedTable, so the row must belong to a
 * NctsDeclarationHeaderResultsOfControlDataTable. Assigning a parent entity writes the same ID
 * column that the raw ID property reads.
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
    /// Abstract, so the table's NewRowFromBuilder creates rows as the concrete
    /// NctsDeclarationHeaderResultsOfControl type instead.
    /// </summary>
    [Serializable()]
    public abstract class NctsDeclarationHeaderResultsOfControlDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        /// <summary>
        /// Creates an instance of the entity.
        /// </summary>
        /// <remarks>
        /// The entity should not be modified through this constructor. It is only used for object initialization
        /// when querying the database.
        /// </remarks>
        /// <param name='pRowBuilder'>Provides row information for the base class.</param>
        protected NctsDeclarationHeaderResultsOfControlDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {



        }






        /// <summary>
        /// Casts the owning DataTable to the typed table that all the column properties below read
        /// from; a row in a table of another type throws InvalidCastException.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)][System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationHeaderResultsOfControlDataTable TypedTable
        {
            get { return (NctsDeclarationHeaderResultsOfControlDataTable)Table; }
        }






        /// <summary>
        /// Gives the table type without a row instance; the table's GetRowType answers the reverse
        /// question with the concrete row type.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(NctsDeclarationHeaderResultsOfControlDataTable);
        }






        /// <summary>
        /// Returns an empty verbatim string here; being virtual, a derived class can supply other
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
        /// Returns false here; a derived class can override it to return true.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }


        #region Relation Properties



        /// <summary>
        /// Names the relation that GetNctsDeclarationHeaderImpl resolves, tagged with
        /// QueryDirection.ParentQuery.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationHeaderResultsOfControl", QueryDirection.ParentQuery)]

        public virtual NctsDeclarationHeader NctsDeclarationHeader
        {
            get
            {
                NctsDeclarationHeader lProperty;
                // A true result returns the interceptor's out value without calling the Impl
                // getter here; a false result falls through to the direct read below.
                if (this.GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", GetNctsDeclarationHeaderImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsDeclarationHeaderImpl();
            }
            set
            {
                // When SetInterceptor returns true, nothing further runs here, including the
                // PropertyChanged raised by the Impl setter; only on false is the Impl setter
                // called.
                if (!this.SetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", value, SetNctsDeclarationHeaderImpl))
                {

                    SetNctsDeclarationHeaderImpl(value);
                }
            }
        }

        private NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
        {
            // Resolves the parent through the declaration header relation with the persistence
            // manager's default query strategy; a null result stays null after the reference cast.
            return (NctsDeclarationHeader)GetParent(EntityRelations.NctsDeclarationHeader_NctsDeclarationHeaderResultsOfControl, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value)
        {
            // Null clears the foreign key column. A non-null parent is passed together with its
            // own key column, so the written key comes with reference to that parent.
            if (value == null)
            {
                SetNull(NctsDeclarationHeaderIDColumn);
            }
            else
            {
                SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
            }
            // Raised on both branches under the relation property name, not under
            // NctsDeclarationHeaderID, although that is the column written.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
        }




        /// <summary>
        /// Uses the same interceptor and Impl pattern as the header relation, but through the
        /// results-of-control relation and the NctsResultsOfControlID column.
        /// </summary>
        [RelationProperty("NctsResultsOfControl_NctsDeclarationHeaderResultsOfControl", QueryDirection.ParentQuery)]
        public virtual NctsResultsOfControl NctsResultsOfControl
        {
            get
            {
                NctsResultsOfControl lProperty;
                if (this.GetInterceptor<NctsResultsOfControl>("NctsResultsOfControl", GetNctsResultsOfControlImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsResultsOfControlImpl();
            }
            set
            {
                if (!this.SetInterceptor<NctsResultsOfControl>("NctsResultsOfControl", value, SetNctsResultsOfControlImpl))
                {

                    SetNctsResultsOfControlImpl(value);
                }
            }
        }

        private NctsResultsOfControl GetNctsResultsOfControlImpl()
        {
            return (NctsResultsOfControl)GetParent(EntityRelations.NctsResultsOfControl_NctsDeclarationHeaderResultsOfControl, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsResultsOfControlImpl(NctsResultsOfControl value)
        {
            if (value == null)
            {
                // Unassigning the parent only nulls the foreign key column; the row itself stays
                // in place.
                SetNull(NctsResultsOfControlIDColumn);
            }
            else
            {
                SetColumnValue(NctsResultsOfControlIDColumn, value, value.NctsResultsOfControlIDColumn);
            }
            // Listeners see NctsResultsOfControl change, not NctsResultsOfControlID.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsResultsOfControl"));
        }

        #endregion


        /// <summary>
        /// Describes the row key against the concrete NctsDeclarationHeaderResultsOfControl type;
        /// only its fifth argument, true, differs from the two foreign key descriptors.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationHeaderResultsOfControlIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderResultsOfControl), "NctsDeclarationHeaderResultsOfControlID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);


        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationHeaderResultsOfControlIDColumn
        {
            // Reads through the table's cached column, so the name lookup runs once per table
            // instead of once per row.
            get { return TypedTable.NctsDeclarationHeaderResultsOfControlIDColumn; }
        }



        /// <summary>
        /// Has no setter, so callers cannot assign the row's own key through this class.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(Guid))]
        public virtual System.Guid NctsDeclarationHeaderResultsOfControlID
        {
            get
            {
                System.Guid lProperty;
                if (this.GetInterceptor<System.Guid>("NctsDeclarationHeaderResultsOfControlID", GetNctsDeclarationHeaderResultsOfControlIDImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsDeclarationHeaderResultsOfControlIDImpl();
            }
        }

        private System.Guid GetNctsDeclarationHeaderResultsOfControlIDImpl()
        {
            // The object returned by GetColumnValue is unboxed to Guid; a stored value of any
            // other type makes the read fail.
            return (System.Guid)GetColumnValue(NctsDeclarationHeaderResultsOfControlIDColumn, typeof(System.Guid), false);
        }





        /// <summary>
        /// Descriptor for the header foreign key, which is written through NctsDeclarationHeaderID
        /// or by assigning the NctsDeclarationHeader entity.
        /// </summary>
        public static readonly EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderResultsOfControl), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);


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
                // This path bypasses SetNctsDeclarationHeaderImpl, so it raises no PropertyChanged
                // for the relation property.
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
            // No null branch is needed here, since Guid is a value type; clearing the key is only
            // possible through the entity setter with null.
            SetColumnValue(NctsDeclarationHeaderIDColumn, value);
        }





        /// <summary>
        /// Descriptor for the results-of-control foreign key, shared by NctsResultsOfControlID and
        /// the NctsResultsOfControl entity setter.
        /// </summary>
        public static readonly EntityColumn NctsResultsOfControlIDEntityColumn = new EntityColumn(typeof(NctsDeclarationHeaderResultsOfControl), "NctsResultsOfControlID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);


        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual DataColumn NctsResultsOfControlIDColumn
        {
            get { return TypedTable.NctsResultsOfControlIDColumn; }
        }



        [FensaFen.Util.DBDataType(typeof(Guid))]
        public virtual System.Guid NctsResultsOfControlID
        {
            get
            {
                System.Guid lProperty;
                if (this.GetInterceptor<System.Guid>("NctsResultsOfControlID", GetNctsResultsOfControlIDImpl, out lProperty))
                {
                    return lProperty;
                }
                return GetNctsResultsOfControlIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.Guid>("NctsResultsOfControlID", value, SetNctsResultsOfControlIDImpl))
                {

                    SetNctsResultsOfControlIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsResultsOfControlIDImpl()
        {
            return (System.Guid)GetColumnValue(NctsResultsOfControlIDColumn, typeof(System.Guid), false);
        }

        private void SetNctsResultsOfControlIDImpl(System.Guid value)
        {
            // Writes the raw key without raising a change event for NctsResultsOfControl.
            SetColumnValue(NctsResultsOfControlIDColumn, value);
        }






    }

}
#pragma warning restore 1591
