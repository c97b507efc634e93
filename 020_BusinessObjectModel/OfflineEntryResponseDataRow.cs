/*
 * Typed row for an offline-entry response. It holds its own Guid key, a Guid link to its
 * OfflineEntry and a ResponseTime, and it is the parent of two child lists: acceptance responses
 * and error responses. Child lists come from GetManagedChildren over the named relations and have
 * no setters. The parent OfflineEntry comes from GetParent with the default query strategy. The
 * two child relation names carry ChildQuery here and ParentQuery on the child row classes.
 * Property accessors pass their names and private Impl delegates to
 * InterceptableGet/InterceptableSet, and the Impls reach their columns through TypedTable.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public abstract class OfflineEntryResponseDataRow : CYRETIXBusinessObject, IRdbEntity {
        #region Collections & References

        /// <summary>
        /// Child side of the acceptance relation. There is no setter; a child is linked from its
        /// own side through OfflineEntryAcceptanceResponseDataRow.OfflineEntryResponse.
        /// </summary>
        [RelationProperty("OfflineEntryResponse_OfflineEntryAcceptanceResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<OfflineEntryAcceptanceResponse> OfflineEntryAcceptanceResponses {
            get {
                return InterceptableGet<ReadOnlyEntityList<OfflineEntryAcceptanceResponse>>(
                    "OfflineEntryAcceptanceResponses", GetOfflineEntryAcceptanceResponsesImpl);
            }
        }

        /// <summary>
        /// Fetches the children through GetManagedChildren on the relation. Unlike the GetParent
        /// call for OfflineEntry, no query strategy argument is passed.
        /// </summary>
        private ReadOnlyEntityList<OfflineEntryAcceptanceResponse> GetOfflineEntryAcceptanceResponsesImpl() {
            return GetManagedChildren<OfflineEntryAcceptanceResponse>(
                EntityRelations.OfflineEntryResponse_OfflineEntryAcceptanceResponse);
        }

        /// <summary>
        /// Same pattern as the acceptance list, over the
        /// OfflineEntryResponse_OfflineEntryErrorResponse relation, which
        /// OfflineEntryErrorResponseDataRow also names from the parent side.
        /// </summary>
        [RelationProperty("OfflineEntryResponse_OfflineEntryErrorResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<OfflineEntryErrorResponse> OfflineEntryErrorResponses {
            get {
                return InterceptableGet<ReadOnlyEntityList<OfflineEntryErrorResponse>>("OfflineEntryErrorResponses",
                    GetOfflineEntryErrorResponsesImpl);
            }
        }

        private ReadOnlyEntityList<OfflineEntryErrorResponse> GetOfflineEntryErrorResponsesImpl() {
            return GetManagedChildren<OfflineEntryErrorResponse>(
                EntityRelations.OfflineEntryResponse_OfflineEntryErrorResponse);
        }

        /// <summary>
        /// The getter resolves the OfflineEntry through GetParent. The setter rewrites
        /// OfflineEntryIDColumn through SetOfflineEntryImpl.
        /// </summary>
        [RelationProperty("OfflineEntry_OfflineEntryResponse", QueryDirection.ParentQuery)]
        public virtual OfflineEntry OfflineEntry {
            get { return InterceptableGet<OfflineEntry>("OfflineEntry", GetOfflineEntryImpl); }
            set { InterceptableSet("OfflineEntry", value, SetOfflineEntryImpl); }
        }

        private OfflineEntry GetOfflineEntryImpl() {
            return GetParent<OfflineEntry>(EntityRelations.OfflineEntry_OfflineEntryResponse,
                PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears OfflineEntryIDColumn with SetNull. Otherwise the parent's
        /// OfflineEntryIDColumn value is copied into this row's column. The OfflineEntry change
        /// notification is raised in both cases.
        /// </summary>
        private void SetOfflineEntryImpl(OfflineEntry value) {
            if (value == null) {
                SetNull(OfflineEntryIDColumn);
            }
            else {
                SetColumnValue(OfflineEntryIDColumn, value, value.OfflineEntryIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("OfflineEntry"));
        }
        #endregion Collections & References

        #region Columns

        /// <summary>
        ///  Gets the map of entity columns
        /// </summary>
        public static readonly EntityColumn OfflineEntryResponseIDEntityColumn = new EntityColumn(
            typeof (OfflineEntryResponse), "OfflineEntryResponseID", typeof (Guid), false, true, false,
            DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Differs from the key column's definition only in the second flag, which is true only on
        /// OfflineEntryResponseIDEntityColumn.
        /// </summary>
        public static readonly EntityColumn OfflineEntryIDEntityColumn = new EntityColumn(typeof (OfflineEntryResponse),
            "OfflineEntryID", typeof (Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Non-nullable DateTime column; its first flag is false, as it is on the two Guid columns.
        /// </summary>
        public static readonly EntityColumn ResponseTimeEntityColumn = new EntityColumn(typeof (OfflineEntryResponse),
            "ResponseTime", typeof (DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn OfflineEntryResponseIDColumn {
            get { return TypedTable.OfflineEntryResponseIDColumn; }
        }

        /// <summary>
        /// Has no setter; the getter reads OfflineEntryResponseIDColumn, which child rows copy into
        /// their own foreign keys when linked.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid OfflineEntryResponseID {
            get { return InterceptableGet<Guid>("OfflineEntryResponseID", GetOfflineEntryResponseIDImpl); }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn OfflineEntryIDColumn {
            get { return TypedTable.OfflineEntryIDColumn; }
        }

        /// <summary>
        /// Writes the same column as the OfflineEntry setter, but through SetOfflineEntryIDImpl,
        /// which raises no OfflineEntry change notification itself.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid OfflineEntryID {
            get { return InterceptableGet<Guid>("OfflineEntryID", GetOfflineEntryIDImpl); }
            set { InterceptableSet("OfflineEntryID", value, SetOfflineEntryIDImpl); }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ResponseTimeColumn {
            get { return TypedTable.ResponseTimeColumn; }
        }

        [DBDataType(typeof (DateTime))]
        public virtual DateTime ResponseTime {
            // The getter's (DateTime) cast unboxes the column value, so a null result from
            // GetColumnValue would throw rather than yield a default date.
            get { return InterceptableGet<DateTime>("ResponseTime", GetResponseTimeImpl); }
            set { InterceptableSet("ResponseTime", value, SetResponseTimeImpl); }
        }

        #endregion Columns

        #region .ctor

        /// <summary>
        /// Construct an OfflineEntryResponse row from a <see cref="DataRowBuilder"/>.
        /// </summary>
        /// <param name="pRowBuilder">A DataRowBuilder instance.</param>
        protected OfflineEntryResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion .ctor

        #region Properties

        /// <summary>
        ///  Gets the typed table this entity is associated with.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public OfflineEntryResponseDataTable TypedTable {
            // Direct cast: a row placed in any other table type throws InvalidCastException here,
            // and each *Column property of this row depends on it.
            get { return (OfflineEntryResponseDataTable) Table; }
        }

        /// <summary>
        ///  For internal use only.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof (OfflineEntryResponseDataTable);
        }

        /// <summary>
        ///  For internal use only.  Gets the extra SQL where clause
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            // Virtual so that a subclass can supply its own clause; this class returns an empty
            // string.
            get { return ""; }
        }

        /// <summary>
        ///  For internal use only.  Gets if SQL distinct should always be used for the entity.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        #endregion Properties

        #region Column Property Getters and Setters

        private Guid GetOfflineEntryResponseIDImpl() {
            return (Guid) GetColumnValue(OfflineEntryResponseIDColumn, typeof (Guid), false);
        }

        private Guid GetOfflineEntryIDImpl() {
            return (Guid) GetColumnValue(OfflineEntryIDColumn, typeof (Guid), false);
        }

        private void SetOfflineEntryIDImpl(Guid value) {
            SetColumnValue(OfflineEntryIDColumn, value);
        }

        private DateTime GetResponseTimeImpl() {
            return (DateTime) GetColumnValue(ResponseTimeColumn, typeof (DateTime), false);
        }

        private void SetResponseTimeImpl(DateTime value) {
            SetColumnValue(ResponseTimeColumn, value);
        }

        #endregion Column Property Getters and Setters
    }
}
