/*
 * Exposes one SadResponse row's columns and relations as typed properties on a DataRow-based
 * entity. Each value and relation property first asks GetInterceptor or SetInterceptor to handle
 * the call under the property's name, and runs its private Impl method only when the interceptor
 * returns false. The Impl methods do the real work: column values go through DataColumn objects
 * taken from the owning SadResponseDataTable, parent relations are resolved through
 * EntityRelations with the default query strategy, and child lists come from GetManagedChildren.
 * Relation setters write the related entity's key into this row's foreign-key column and then
 * raise PropertyChanged. Static EntityColumn fields describe each column for the persistence
 * layer.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Xml.Serialization;
using System.Linq.Expressions;
using FensaFen.Persistence.Rdb;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Base class for the SadResponse DataRow class.
    /// </summary>
    /// <remarks><para><b>Template:</b> EntityClassesDataRowBase.vm.cs</para><para>The design of the 
    /// <see cref="SadResponse"/> class is determined by the EntityClassesDataRowBase.vm.cs template.
    /// The class uses the <see cref="SadResponseDataTable"/> properties rather than 
    /// protected row member variables.</para></remarks>
    [Serializable]
    public abstract class SadResponseDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Constructor for internal use only.
        /// </summary>
        protected SadResponseDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the corresponding <see cref="SadResponseDataTable"/>.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new SadResponseDataTable TypedTable
        {
            get
            {
                // The cast ties every row to a SadResponseDataTable; if the row sits in a table of
                // another type this throws InvalidCastException, and every column property below
                // fails with it, since they all read their DataColumn through this property.
                return (SadResponseDataTable)this.Table;
            }
        }

        /// <summary>
        /// Returns the <see cref="Type"/> of the corresponding <see cref="SadResponseDataTable"/>.
        /// </summary>
        /// <returns>The <see cref="Type"/> of the corresponding <see cref="SadResponseDataTable"/>.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
        {
            // Static and hiding the base member with new, so the table type can be obtained from
            // the row type without an instance or a table.
            return typeof(SadResponseDataTable);
        }

        /// <summary>
        /// Gets the SQL where clause used to restore any SadResponse instance from the data source.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// If true, always build qualified SQL distinct select statements.
        /// If false, build qualified SQL distinct select statements only if this entity table is joined.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // A plain false here means, per the summary, that distinct selects are qualified
                // only when this entity's table is joined; the member is virtual so a derived
                // class can return true instead.
                return false;
            }
        }

        // Relation Properties

        /// <summary>Gets or sets the SadHeader associated with this SadResponse.</summary>
        [RelationProperty("SadHeader_SadResponse", QueryDirection.ParentQuery)]
        public virtual SadHeader SadHeader
        {
            get
            {
                SadHeader rtn;
                // The interceptor receives both the property name and a delegate to the Impl
                // method; when it returns true, rtn already holds the value to hand back and the
                // direct Impl call below is skipped.
                if(GetInterceptor<SadHeader>("SadHeader", () => GetSadHeaderImpl(), out rtn))
                {
                    return rtn;
                }
                return GetSadHeaderImpl();
            }
        
            set
            {
                // When SetInterceptor returns true, this setter makes no write of its own; only a
                // false result lets SetSadHeaderImpl update the foreign key here.
                if(!SetInterceptor<SadHeader>("SadHeader", value, (val) => SetSadHeaderImpl(val)))
                {
                    SetSadHeaderImpl(value);
                }
            }
        }
        private SadHeader GetSadHeaderImpl()
        {
            // Resolves the parent by following the SadHeader_SadResponse relation from this row's
            // SadHeaderIDColumn, using the PersistenceManager's default query strategy.
            return GetParent<SadHeader>(EntityRelations.SadHeader_SadResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetSadHeaderImpl(SadHeader value)
        {
            if (value == null)
            {
                // Assigning null clears the foreign-key column to a database null instead of
                // writing an empty key, which detaches this response from any header.
                base.SetNull(SadHeaderIDColumn);
            }
            else
            {
                // Passes the header entity together with its own SadHeaderIDColumn, so the value
                // written into this row's SadHeaderIDColumn is taken from the parent's key column.
                SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
            }
            // Raised after either branch, and only under the relation name "SadHeader"; no
            // separate event is raised for the SadHeaderID value property, even though its column
            // has just changed.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
        }

        // Child Properties

        /// <summary>Gets the child SadErrorResponses.</summary>
        /// <value>An enumerable collection of type ReadOnlyEntityList<SadErrorResponse>.</value>
        [RelationProperty("SadResponse_SadErrorResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadErrorResponse> SadErrorResponses
        {
            get
            {
                ReadOnlyEntityList<SadErrorResponse> rtn;
                // There is no setter for this list; the interceptor can still replace the returned
                // list, but callers cannot assign one.
                if(GetInterceptor<ReadOnlyEntityList<SadErrorResponse>>("SadErrorResponses", () => GetSadErrorResponsesImpl(), out rtn))
                {
                    return rtn;
                }
                return GetSadErrorResponsesImpl();
            }
        }

        private ReadOnlyEntityList<SadErrorResponse> GetSadErrorResponsesImpl()
        {
            // Child rows are collected through the SadResponse_SadErrorResponse relation and
            // returned as a read-only list.
            return GetManagedChildren<SadErrorResponse>(EntityRelations.SadResponse_SadErrorResponse);
        }

        /// <summary>Gets the ResponseType associated with this SadResponse.</summary>
        [RelationProperty("ResponseType_SadResponse", QueryDirection.ParentQuery)]
        public virtual ResponseType TypeOfResponse
        {
            get
            {
                ResponseType rtn;
                if(GetInterceptor<ResponseType>("TypeOfResponse", () => GetTypeOfResponseImpl(), out rtn))
                {
                    return rtn;
                }
                return GetTypeOfResponseImpl();
            }
        
            set
            {
                if(!SetInterceptor<ResponseType>("TypeOfResponse", value, (val) => SetTypeOfResponseImpl(val)))
                {
                    SetTypeOfResponseImpl(value);
                }
            }
        }
        private ResponseType GetTypeOfResponseImpl()
        {
            // Follows the ResponseType_SadResponse relation from ResponseTypeColumn, the same
            // column that the Guid property ResponseType reads and writes.
            return GetParent<ResponseType>(EntityRelations.ResponseType_SadResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetTypeOfResponseImpl(ResponseType value)
        {
            if (value == null)
            {
                // Setting TypeOfResponse to null clears ResponseTypeColumn, so the Guid
                // ResponseType property reads the cleared column afterwards.
                base.SetNull(ResponseTypeColumn);
            }
            else
            {
                // Copies the parent's ResponseTypeIDColumn value into this row's
                // ResponseTypeColumn; after this, the Guid ResponseType property returns that same
                // key.
                SetColumnValue(ResponseTypeColumn, value, value.ResponseTypeIDColumn);
            }
            // The event names "TypeOfResponse" only; listeners watching "ResponseType" are not
            // told that the underlying Guid changed.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TypeOfResponse"));
        }

        /// <summary>Gets the child SadAcceptanceResponses.</summary>
        /// <value>An enumerable collection of type ReadOnlyEntityList<SadAcceptanceResponse>.</value>
        [RelationProperty("SadResponse_SadAcceptanceResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses
        {
            get
            {
                ReadOnlyEntityList<SadAcceptanceResponse> rtn;
                if(GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses", () => GetSadAcceptanceResponsesImpl(), out rtn))
                {
                    return rtn;
                }
                return GetSadAcceptanceResponsesImpl();
            }
        }

        private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponsesImpl()
        {
            // Same pattern as the error responses: a read-only list collected through the
            // SadResponse_SadAcceptanceResponse relation, with no setter.
            return GetManagedChildren<SadAcceptanceResponse>(EntityRelations.SadResponse_SadAcceptanceResponse);
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> associated with SadResponseID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn SadResponseIDColumn
        {
            get
            {
                // Each column property repeats the TypedTable cast on every access rather than
                // holding the column in a field.
                return TypedTable.SadResponseIDColumn;
            }
        }

        /// <summary>Gets the SadResponseID value.</summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid SadResponseID
        {
            get
            {
                System.Guid rtn;
                // This key property has a getter only, so the key cannot be assigned through this
                // class once the row exists.
                if(GetInterceptor<System.Guid>("SadResponseID", () => GetSadResponseIDImpl(), out rtn))
                {
                    return rtn;
                }
                return GetSadResponseIDImpl();
            }
        }
        private System.Guid GetSadResponseIDImpl()
        {
            // Reads the column as a Guid and unboxes it; the false argument is passed the same way
            // for every column in this class.
            return (System.Guid)GetColumnValue(SadResponseIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> associated with ResponseTypeID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ResponseTypeColumn
        {
            get
            {
                return TypedTable.ResponseTypeColumn;
            }
        }

        /// <summary>Gets and sets the ResponseTypeID value.</summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ResponseType
        {
            get
            {
                System.Guid rtn;
                // Both this Guid property and the TypeOfResponse relation property work on
                // ResponseTypeColumn, so a change made through either is visible through the
                // other.
                if(GetInterceptor<System.Guid>("ResponseType", () => GetResponseTypeImpl(), out rtn))
                {
                    return rtn;
                }
                return GetResponseTypeImpl();
            }
        
            set
            {
                if(!SetInterceptor<System.Guid>("ResponseType", value, (val) => SetResponseTypeImpl(val)))
                {
                    SetResponseTypeImpl(value);
                }
            }
        }
        private System.Guid GetResponseTypeImpl()
        {
            return (System.Guid)GetColumnValue(ResponseTypeColumn, typeof(System.Guid), false);
        }
        private void SetResponseTypeImpl(System.Guid value)
        {
            // Unlike the relation setters, the value setters write the column without raising
            // PropertyChanged themselves.
            SetColumnValue(ResponseTypeColumn, value);
            
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> associated with SadHeaderID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn SadHeaderIDColumn
        {
            get
            {
                return TypedTable.SadHeaderIDColumn;
            }
        }

        /// <summary>Gets and sets the SadHeaderID value.</summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid SadHeaderID
        {
            get
            {
                System.Guid rtn;
                // Shares SadHeaderIDColumn with the SadHeader relation property, so setting this
                // Guid changes which header the SadHeader getter resolves.
                if(GetInterceptor<System.Guid>("SadHeaderID", () => GetSadHeaderIDImpl(), out rtn))
                {
                    return rtn;
                }
                return GetSadHeaderIDImpl();
            }
        
            set
            {
                if(!SetInterceptor<System.Guid>("SadHeaderID", value, (val) => SetSadHeaderIDImpl(val)))
                {
                    SetSadHeaderIDImpl(value);
                }
            }
        }
        private System.Guid GetSadHeaderIDImpl()
        {
            return (System.Guid)GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), false);
        }
        private void SetSadHeaderIDImpl(System.Guid value)
        {
            // Writes the raw key only; no PropertyChanged for "SadHeader" is raised here, so
            // bindings on the relation property are not told of the change.
            SetColumnValue(SadHeaderIDColumn, value);
            
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> associated with ResponseTime.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ResponseTimeColumn
        {
            get
            {
                return TypedTable.ResponseTimeColumn;
            }
        }

        /// <summary>Gets and sets the ResponseTime value.</summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ResponseTime
        {
            get
            {
                System.DateTime rtn;
                if(GetInterceptor<System.DateTime>("ResponseTime", () => GetResponseTimeImpl(), out rtn))
                {
                    return rtn;
                }
                return GetResponseTimeImpl();
            }
        
            set
            {
                if(!SetInterceptor<System.DateTime>("ResponseTime", value, (val) => SetResponseTimeImpl(val)))
                {
                    SetResponseTimeImpl(value);
                }
            }
        }
        private System.DateTime GetResponseTimeImpl()
        {
            // Unboxes the stored column value as a DateTime.
            return (System.DateTime)GetColumnValue(ResponseTimeColumn, typeof(System.DateTime), false);
        }
        private void SetResponseTimeImpl(System.DateTime value)
        {
            SetColumnValue(ResponseTimeColumn, value);
            
        }

        /// <summary>
        /// Gets the <see cref="System.Data.DataColumn"/> associated with RowVersion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

        /// <summary>Gets and sets the RowVersion value.</summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int rtn;
                // Follows the same interceptor-first pattern as every other value property, with
                // the name "RowVersion".
                if(GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out rtn))
                {
                    return rtn;
                }
                return GetRowVersionImpl();
            }
        
            set
            {
                if(!SetInterceptor<int>("RowVersion", value, (val) => SetRowVersionImpl(val)))
                {
                    SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl()
        {
            // Unboxes the stored column value as an int.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }
        private void SetRowVersionImpl(int value)
        {
            // RowVersion has a public setter, so it can be written like any other column through
            // this method.
            SetColumnValue(RowVersionColumn, value);
            
        }

        /// <summary>
        /// <see cref="EntityColumn"/> corresponding to <see cref="SadResponseID"/>.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn SadResponseIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(SadResponse), "SadResponseID", 
                typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// <see cref="EntityColumn"/> corresponding to <see cref="ResponseType"/>.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn ResponseTypeEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(SadResponse), "ResponseType", 
                typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// <see cref="EntityColumn"/> corresponding to <see cref="SadHeaderID"/>.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn SadHeaderIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(SadResponse), "SadHeaderID", 
                typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// <see cref="EntityColumn"/> corresponding to <see cref="ResponseTime"/>.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn ResponseTimeEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(SadResponse), "ResponseTime", 
                typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// <see cref="EntityColumn"/> corresponding to <see cref="RowVersion"/>.
        /// </summary>
        public readonly static FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(SadResponse), "RowVersion", 
                typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    }

}
