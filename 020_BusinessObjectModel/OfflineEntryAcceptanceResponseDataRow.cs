/*
 * Gives rows of OfflineEntryAcceptanceResponse typed access to the columns of an
 * OfflineEntryAcceptanceResponseDataTable, which they reach through TypedTable. Every public
 * getter and setter first passes the call to GetInterceptor or SetInterceptor, along with a
 * delegate to its private Impl method. It calls that Impl method itself only when the interceptor
 * reports that it did not handle the call. Four relation properties load a parent object with
 * GetParent through EntityRelations and store the parent's key in a foreign key column, and
 * matching Guid properties read and write those same key columns directly. Static EntityColumn
 * fields describe each column by name, type and flags.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
    
    /// <summary>
    /// The class is abstract, so rows are made as a concrete type. The EntityColumn fields at the
    /// end name OfflineEntryAcceptanceResponse as their entity type, and every column accessor
    /// assumes the row sits in an OfflineEntryAcceptanceResponseDataTable.
    /// </summary>
    [System.Serializable()]
    public abstract class OfflineEntryAcceptanceResponseDataRow : CYRETIXBusinessObject, IRdbEntity {

        /// <summary>
        /// Takes the DataRowBuilder that System.Data hands to a table's row factory, so rows are
        /// created by their table rather than constructed directly, and they start attached to it.
        /// </summary>
        protected OfflineEntryAcceptanceResponseDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        
        /// <summary>
        /// Every ...Column property below reads its DataColumn through this cast, so if the row's
        /// Table is some other DataTable type, each of them throws InvalidCastException.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public OfflineEntryAcceptanceResponseDataTable TypedTable
        {
            get
            {
                return ((OfflineEntryAcceptanceResponseDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// Static, so the table class paired with this row type can be found without a row
        /// instance. It names the same class that TypedTable casts to.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() 
        {
            return typeof(OfflineEntryAcceptanceResponseDataTable);
        }
        
        /// <summary>
        /// Virtual hook that yields an empty string in this class; a subclass overrides it to
        /// supply its own clause text.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "";
            }
        }
        
        /// <summary>
        /// Stays false in this class unless a subclass overrides it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }
    
        /// <summary>
        /// The relation name in the attribute matches the EntityRelations member used in
        /// GetEntryRouteImpl. Changing one without the other lets the two point at different
        /// relations.
        /// </summary>
        [RelationProperty("EntryRoute_OfflineEntryAcceptanceResponse", default(QueryDirection))]
        public virtual EntryRoute EntryRoute
        {
            get 
            {
                EntryRoute getterReturn;
                // When GetInterceptor returns true, its out value is returned as is and the getter
                // does not call GetEntryRouteImpl; the delegate to that method is passed along in
                // the same call. On false, the Impl method gives the result.
                if (GetInterceptor<EntryRoute>("EntryRoute", new PropertyGetterCore<EntryRoute>
                            (GetEntryRouteImpl), out getterReturn)) 
                {
                    return getterReturn;
                }
                return GetEntryRouteImpl();
            }
            set 
            {
                // SetInterceptor returning true means the write was taken over, and
                // SetEntryRouteImpl is not called here; on false, the value goes straight to it.
                if (!SetInterceptor<EntryRoute>("EntryRoute", value, new PropertySetterCore<EntryRoute>
                            (SetEntryRouteImpl))) 
                {
                    SetEntryRouteImpl(value);
                }
            }
        }
        
        private EntryRoute GetEntryRouteImpl()
        {
            // Resolves the parent through GetParent on each read, using the persistence manager's
            // DefaultQueryStrategy; this class keeps no field for the parent.
            return this.GetParent<EntryRoute>(EntityRelations.EntryRoute_OfflineEntryAcceptanceResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetEntryRouteImpl(EntryRoute value)
        {
            // A null route clears the foreign key column with SetNull. Any other route has its key
            // read from its own EntryRouteIDColumn and written into this row's column. Example:
            // assigning a route whose key is g leaves EntryRouteID equal to g, since both write
            // paths target that one column.
            if ((value == null))
            {
                this.SetNull(EntryRouteIDColumn);
            }
            else
            {
                this.SetColumnValue(EntryRouteIDColumn, value, value.EntryRouteIDColumn);
            }
            // Runs after either branch, so clearing the route notifies listeners too. The event
            // names the relation property, not EntryRouteID, and the plain EntryRouteID setter
            // below raises no event itself.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EntryRoute"));
        }

        /// <summary>
        /// Same interceptor pattern as EntryRoute, here over IcsCodeIDColumn. The attribute's
        /// relation name again matches the EntityRelations member in GetIcsCodeImpl.
        /// </summary>
        [RelationProperty("IcsCode_OfflineEntryAcceptanceResponse", default(QueryDirection))]
        public virtual IcsCode IcsCode
        {
            get 
            {
                IcsCode getterReturn;
                if (GetInterceptor<IcsCode>("IcsCode", new PropertyGetterCore<IcsCode>
                            (GetIcsCodeImpl), out getterReturn)) 
                {
                    return getterReturn;
                }
                return GetIcsCodeImpl();
            }
            set 
            {
                if (!SetInterceptor<IcsCode>("IcsCode", value, new PropertySetterCore<IcsCode>
                            (SetIcsCodeImpl))) 
                {
                    SetIcsCodeImpl(value);
                }
            }
        }
        
        private IcsCode GetIcsCodeImpl()
        {
            return this.GetParent<IcsCode>(EntityRelations.IcsCode_OfflineEntryAcceptanceResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetIcsCodeImpl(IcsCode value)
        {
            // Null clears IcsCodeIDColumn; otherwise the parent's IcsCodeIDColumn value is copied
            // in. Then PropertyChanged names IcsCode.
            if ((value == null))
            {
                this.SetNull(IcsCodeIDColumn);
            }
            else
            {
                this.SetColumnValue(IcsCodeIDColumn, value, value.IcsCodeIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IcsCode"));
        }

        /// <summary>
        /// Same pattern again, writing through StatusOfExportEntryIDColumn, the column that
        /// StatusOfExportEntryID exposes as a nullable Guid.
        /// </summary>
        [RelationProperty("StatusOfExportEntry_OfflineEntryAcceptanceResponse", default(QueryDirection))]
        public virtual StatusOfExportEntry StatusOfExportEntry
        {
            get 
            {
                StatusOfExportEntry getterReturn;
                if (GetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", new PropertyGetterCore<StatusOfExportEntry>
                            (GetStatusOfExportEntryImpl), out getterReturn)) 
                {
                    return getterReturn;
                }
                return GetStatusOfExportEntryImpl();
            }
            set 
            {
                if (!SetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", value, new PropertySetterCore<StatusOfExportEntry>
                            (SetStatusOfExportEntryImpl))) 
                {
                    SetStatusOfExportEntryImpl(value);
                }
            }
        }
        
        private StatusOfExportEntry GetStatusOfExportEntryImpl()
        {
            return this.GetParent<StatusOfExportEntry>(EntityRelations.StatusOfExportEntry_OfflineEntryAcceptanceResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetStatusOfExportEntryImpl(StatusOfExportEntry value)
        {
            // Both branches end in the StatusOfExportEntry change notification.
            if ((value == null))
            {
                this.SetNull(StatusOfExportEntryIDColumn);
            }
            else
            {
                this.SetColumnValue(StatusOfExportEntryIDColumn, value, value.StatusOfExportEntryIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StatusOfExportEntry"));
        }

        /// <summary>
        /// Follows the same pattern over OfflineEntryResponseIDColumn, the one foreign key here
        /// whose plain property is a non-nullable Guid.
        /// </summary>
        [RelationProperty("OfflineEntryResponse_OfflineEntryAcceptanceResponse", default(QueryDirection))]
        public virtual OfflineEntryResponse OfflineEntryResponse
        {
            get 
            {
                OfflineEntryResponse getterReturn;
                if (GetInterceptor<OfflineEntryResponse>("OfflineEntryResponse", new PropertyGetterCore<OfflineEntryResponse>
                            (GetOfflineEntryResponseImpl), out getterReturn)) 
                {
                    return getterReturn;
                }
                // When GetInterceptor returns false, the parent comes from
                // GetOfflineEntryResponseImpl and its GetParent lookup.
                return GetOfflineEntryResponseImpl();
            }
            set 
            {
                if (!SetInterceptor<OfflineEntryResponse>("OfflineEntryResponse", value, new PropertySetterCore<OfflineEntryResponse>
                            (SetOfflineEntryResponseImpl))) 
                {
                    SetOfflineEntryResponseImpl(value);
                }
            }
        }
        
        private OfflineEntryResponse GetOfflineEntryResponseImpl()
        {
            return this.GetParent<OfflineEntryResponse>(EntityRelations.OfflineEntryResponse_OfflineEntryAcceptanceResponse, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetOfflineEntryResponseImpl(OfflineEntryResponse value)
        {
            // SetNull and SetColumnValue write the same column that OfflineEntryResponseID reads
            // and writes directly.
            if ((value == null))
            {
                this.SetNull(OfflineEntryResponseIDColumn);
            }
            else
            {
                this.SetColumnValue(OfflineEntryResponseIDColumn, value, value.OfflineEntryResponseIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OfflineEntryResponse"));
        }

        /// <summary>
        /// Column handles are taken from the typed table on every call. They are the objects the
        /// relation setters hand to SetNull and SetColumnValue.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn OfflineEntryAcceptanceResponseIDColumn
        {
            get 
            {
                return TypedTable.OfflineEntryAcceptanceResponseIDColumn;
            }
        }

        /// <summary>
        /// Has a getter only, so this class never writes the row's own key. The matching
        /// EntityColumn is the only one with its second flag set.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid OfflineEntryAcceptanceResponseID
        {
            get
            {
                System.Guid getterReturn;
                if (GetInterceptor<System.Guid>("OfflineEntryAcceptanceResponseID", new PropertyGetterCore<System.Guid>
                            (GetOfflineEntryAcceptanceResponseIDImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetOfflineEntryAcceptanceResponseIDImpl();
            }
        }
        
        private System.Guid GetOfflineEntryAcceptanceResponseIDImpl()
        {
            // Passes false as the third argument, as the other non-nullable Guid does, while the
            // nullable columns pass true. If the value returned is not a Guid, the unboxing cast
            // throws.
            return ((System.Guid)(this.GetColumnValue(OfflineEntryAcceptanceResponseIDColumn, typeof(System.Guid), false)));
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn OfflineEntryResponseIDColumn
        {
            get 
            {
                return TypedTable.OfflineEntryResponseIDColumn;
            }
        }

        /// <summary>
        /// Writes the same column as the OfflineEntryResponse relation setter, but only as a raw
        /// Guid and without a PropertyChanged call in this class.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid OfflineEntryResponseID
        {
            get
            {
                System.Guid getterReturn;
                if (GetInterceptor<System.Guid>("OfflineEntryResponseID", new PropertyGetterCore<System.Guid>
                            (GetOfflineEntryResponseIDImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetOfflineEntryResponseIDImpl();
            }
            set
            {
                if (!SetInterceptor<System.Guid>("OfflineEntryResponseID", value, new PropertySetterCore<System.Guid>
                            (SetOfflineEntryResponseIDImpl)))
                {
                    SetOfflineEntryResponseIDImpl(value);
                }
            }
        }
        
        private System.Guid GetOfflineEntryResponseIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(OfflineEntryResponseIDColumn, typeof(System.Guid), false)));
        }
        
        private void SetOfflineEntryResponseIDImpl(System.Guid value)
        {
            this.SetColumnValue(OfflineEntryResponseIDColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn IcsCodeIDColumn
        {
            get 
            {
                return TypedTable.IcsCodeIDColumn;
            }
        }

        /// <summary>
        /// Read as Guid?: a null from GetColumnValue casts to a Guid? with no value here, where a
        /// plain Guid cast would throw.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> IcsCodeID
        {
            get
            {
                System.Nullable<System.Guid> getterReturn;
                if (GetInterceptor<System.Nullable<System.Guid>>("IcsCodeID", new PropertyGetterCore<System.Nullable<System.Guid>>
                            (GetIcsCodeIDImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetIcsCodeIDImpl();
            }
            set
            {
                if (!SetInterceptor<System.Nullable<System.Guid>>("IcsCodeID", value, new PropertySetterCore<System.Nullable<System.Guid>>
                            (SetIcsCodeIDImpl)))
                {
                    SetIcsCodeIDImpl(value);
                }
            }
        }
        
        private System.Nullable<System.Guid> GetIcsCodeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(IcsCodeIDColumn, typeof(System.Guid), true)));
        }
        
        /// <summary>
        /// Passes a null Guid? straight to SetColumnValue, unlike the IcsCode relation setter,
        /// which clears the column through SetNull.
        /// </summary>
        private void SetIcsCodeIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(IcsCodeIDColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn EntryRouteIDColumn
        {
            get 
            {
                return TypedTable.EntryRouteIDColumn;
            }
        }

        /// <summary>
        /// Nullable key column written by the EntryRoute relation setter; this setter raises no
        /// PropertyChanged itself.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> EntryRouteID
        {
            get
            {
                System.Nullable<System.Guid> getterReturn;
                if (GetInterceptor<System.Nullable<System.Guid>>("EntryRouteID", new PropertyGetterCore<System.Nullable<System.Guid>>
                            (GetEntryRouteIDImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetEntryRouteIDImpl();
            }
            set
            {
                if (!SetInterceptor<System.Nullable<System.Guid>>("EntryRouteID", value, new PropertySetterCore<System.Nullable<System.Guid>>
                            (SetEntryRouteIDImpl)))
                {
                    SetEntryRouteIDImpl(value);
                }
            }
        }
        
        private System.Nullable<System.Guid> GetEntryRouteIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(EntryRouteIDColumn, typeof(System.Guid), true)));
        }
        
        private void SetEntryRouteIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(EntryRouteIDColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn StatusOfExportEntryIDColumn
        {
            get 
            {
                return TypedTable.StatusOfExportEntryIDColumn;
            }
        }

        /// <summary>
        /// Nullable key column written by the StatusOfExportEntry relation setter, read here with
        /// the third GetColumnValue argument true.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> StatusOfExportEntryID
        {
            get
            {
                System.Nullable<System.Guid> getterReturn;
                if (GetInterceptor<System.Nullable<System.Guid>>("StatusOfExportEntryID", new PropertyGetterCore<System.Nullable<System.Guid>>
                            (GetStatusOfExportEntryIDImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetStatusOfExportEntryIDImpl();
            }
            set
            {
                if (!SetInterceptor<System.Nullable<System.Guid>>("StatusOfExportEntryID", value, new PropertySetterCore<System.Nullable<System.Guid>>
                            (SetStatusOfExportEntryIDImpl)))
                {
                    SetStatusOfExportEntryIDImpl(value);
                }
            }
        }
        
        private System.Nullable<System.Guid> GetStatusOfExportEntryIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(StatusOfExportEntryIDColumn, typeof(System.Guid), true)));
        }
        
        private void SetStatusOfExportEntryIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(StatusOfExportEntryIDColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn ShedIdentityColumn
        {
            get 
            {
                return TypedTable.ShedIdentityColumn;
            }
        }

        /// <summary>
        /// MaxTextLength declares 3 characters for this string column; the setter itself passes the
        /// value on without trimming or checking it.
        /// </summary>
        [DBDataTypeAttribute(typeof(string))]
        [MaxTextLengthAttribute(3)]
        public virtual string ShedIdentity
        {
            get
            {
                string getterReturn;
                if (GetInterceptor<string>("ShedIdentity", new PropertyGetterCore<string>
                            (GetShedIdentityImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetShedIdentityImpl();
            }
            set
            {
                if (!SetInterceptor<string>("ShedIdentity", value, new PropertySetterCore<string>
                            (SetShedIdentityImpl)))
                {
                    SetShedIdentityImpl(value);
                }
            }
        }
        
        private string GetShedIdentityImpl()
        {
            // A null result stays null through the string cast.
            return ((string)(this.GetColumnValue(ShedIdentityColumn, typeof(string), true)));
        }
        
        private void SetShedIdentityImpl(string value)
        {
            this.SetColumnValue(ShedIdentityColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn GoodsLocationColumn
        {
            get 
            {
                return TypedTable.GoodsLocationColumn;
            }
        }

        /// <summary>
        /// Declared like ShedIdentity, with the same 3-character MaxTextLength and a setter that
        /// passes the value straight to SetColumnValue.
        /// </summary>
        [DBDataTypeAttribute(typeof(string))]
        [MaxTextLengthAttribute(3)]
        public virtual string GoodsLocation
        {
            get
            {
                string getterReturn;
                if (GetInterceptor<string>("GoodsLocation", new PropertyGetterCore<string>
                            (GetGoodsLocationImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetGoodsLocationImpl();
            }
            set
            {
                if (!SetInterceptor<string>("GoodsLocation", value, new PropertySetterCore<string>
                            (SetGoodsLocationImpl)))
                {
                    SetGoodsLocationImpl(value);
                }
            }
        }
        
        private string GetGoodsLocationImpl()
        {
            return ((string)(this.GetColumnValue(GoodsLocationColumn, typeof(string), true)));
        }
        
        private void SetGoodsLocationImpl(string value)
        {
            this.SetColumnValue(GoodsLocationColumn, value);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn AssociatedMucrColumn
        {
            get 
            {
                return TypedTable.AssociatedMucrColumn;
            }
        }

        /// <summary>
        /// Declares a longer limit of 35 characters; otherwise it is built the same way as the
        /// other string columns.
        /// </summary>
        [DBDataTypeAttribute(typeof(string))]
        [MaxTextLengthAttribute(35)]
        public virtual string AssociatedMucr
        {
            get
            {
                string getterReturn;
                if (GetInterceptor<string>("AssociatedMucr", new PropertyGetterCore<string>
                            (GetAssociatedMucrImpl), out getterReturn))
                {
                    return getterReturn;
                }
                return GetAssociatedMucrImpl();
            }
            set
            {
                if (!SetInterceptor<string>("AssociatedMucr", value, new PropertySetterCore<string>
                            (SetAssociatedMucrImpl)))
                {
                    SetAssociatedMucrImpl(value);
                }
            }
        }
        
        private string GetAssociatedMucrImpl()
        {
            return ((string)(this.GetColumnValue(AssociatedMucrColumn, typeof(string), true)));
        }
        
        private void SetAssociatedMucrImpl(string value)
        {
            this.SetColumnValue(AssociatedMucrColumn, value);
        }
        
        /// <summary>
        /// Each descriptor names the entity type, column name and data type, then three flags and
        /// the default DataSourceAccessType. The first flag is true for the columns read above as
        /// Guid? or string and false for the two plain Guid columns. The second flag is true only
        /// on this key column, and the third is false on all eight.
        /// </summary>
        public static readonly EntityColumn OfflineEntryAcceptanceResponseIDEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "OfflineEntryAcceptanceResponseID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
        
        /// <summary>
        /// Non-nullable Guid like the key above, so its first flag is false, but its second flag is
        /// false too.
        /// </summary>
        public static readonly EntityColumn OfflineEntryResponseIDEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "OfflineEntryResponseID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));
        
        /// <summary>
        /// The nullable foreign key descriptors start here, each with the first flag true to match
        /// the Guid? properties.
        /// </summary>
        public static readonly EntityColumn IcsCodeIDEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "IcsCodeID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
        
        public static readonly EntityColumn EntryRouteIDEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "EntryRouteID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
        
        public static readonly EntityColumn StatusOfExportEntryIDEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "StatusOfExportEntryID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
        
        /// <summary>
        /// The three string columns share the same flags; their length limits are declared on the
        /// properties, not in these descriptors.
        /// </summary>
        public static readonly EntityColumn ShedIdentityEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "ShedIdentity", typeof(string), true, false, false, default(DataSourceAccessType));
        
        public static readonly EntityColumn GoodsLocationEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "GoodsLocation", typeof(string), true, false, false, default(DataSourceAccessType));
        
        /// <summary>
        /// A new column needs its ...Column accessor, a property with Get and Set Impl methods, and
        /// a descriptor here whose flags follow the same pattern.
        /// </summary>
        public static readonly EntityColumn AssociatedMucrEntityColumn =
                new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "AssociatedMucr", typeof(string), true, false, false, default(DataSourceAccessType));
    }
}
