/*
 * Exposes one database row of an acceptance summary as a typed DataRow entity and relies on its
 * base class for every actual column read, column write and relation lookup. Every public property
 * first offers the access to an interceptor in that base and falls back to a private Impl method
 * only when the interceptor does not handle it. The Impl methods read or write this row's columns,
 * which are looked up through the typed table returned by TypedTable. The four relation properties
 * turn a related entity into a foreign key column on this row, or fetch the related entity back
 * through named EntityRelations entries. Static EntityColumn fields at the end describe each
 * column's name, type, flags and DataSourceAccessType for the persistence layer.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Common;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents one <see cref="AcceptanceSummary"/> row of data exposed as a typed <see cref="DataRow"/>.
    /// </summary>
    [Serializable]
    public abstract class AcceptanceSummaryDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Takes the DataRowBuilder that ADO.NET hands to DataRow constructors and passes it
        /// straight to the base. Because the class is abstract, only derived types can reach this
        /// constructor.
        /// </summary>
        protected AcceptanceSummaryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
			
        /// <summary>
        /// Every ...Column property below goes through this one cast, so each column access depends
        /// on the row living in an AcceptanceSummaryDataTable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        /// <summary>
        /// Gets the <see cref="AcceptanceSummaryDataTable"/> in which this <b>AcceptanceSummaryDataRow</b> exists. 
        /// </summary>
        /// <returns>A <see cref="AcceptanceSummaryDataTable"/> object representing the table in which this <b>AcceptanceSummaryDataRow</b> exists.</returns>
        public AcceptanceSummaryDataTable TypedTable
        {
            // The explicit cast throws InvalidCastException if the row belongs to any other kind
            // of table. A null Table passes through as null, and the column accessors then fail
            // when they dereference it.
            get { return (AcceptanceSummaryDataTable) this.Table; }
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            // Declared static and new, so it hides any inherited static of the same name and is
            // picked by the compile-time type. Code that calls it through a base type will not
            // reach this version.
            return typeof (AcceptanceSummaryDataTable);
        }

       /// <summary>
        /// The "WHERE" clause of the Sql statement used to fetch entities for this type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
          // Returns a fixed value here. Because the property is virtual, a derived type can
          // override it to supply its own clause text for the fetch statement.
          get { return @""; }
        }

        /// <summary>
        /// Forces the Sql statement used to fetch entities returned as the result of a based upon this type to use the distinct modifier.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
           // Always false here. A derived type can override it, because the property is virtual.
           get { return false; } 
        }
		
        #region -- Relations --

        #region -- EntityRelation_SadHeader_AcceptanceSummary  --
        
        /// <summary>
        /// Read path: the interceptor may supply the SadHeader. Otherwise GetSadHeaderImpl resolves
        /// it through the SadHeader_AcceptanceSummary relation. Write path: the value becomes this
        /// row's SadheaderID foreign key.
        /// </summary>
        [RelationProperty("SadHeader_AcceptanceSummary", QueryDirection.ParentQuery)]
        /// <summary>
        /// Returns the <see cref="SadHeader" /> related to this <see cref="AcceptanceSummary" />.
        /// </summary>
        public virtual SadHeader SadHeader
        {
            get
            {
                SadHeader result;
                // GetInterceptor receives the core getter as a delegate, so it can run it itself.
                // When it returns true, its out result is returned as-is. When it returns false,
                // result is ignored and the Impl method is called directly, so the value always
                // comes from exactly one of these two paths.
                if (GetInterceptor<SadHeader>("SadHeader", new PropertyGetterCore<SadHeader>(GetSadHeaderImpl), out result))
                    return result;
                else
                    return GetSadHeaderImpl();
            }
            set
            {
                // The set logic is the inverse. A true return from SetInterceptor means the write
                // was handled there, so SetSadHeaderImpl is skipped and this code neither changes
                // the column nor raises PropertyChanged. Only a false return falls through to the
                // Impl.
                if (! SetInterceptor<SadHeader>("SadHeader", value, new PropertySetterCore<SadHeader>(SetSadHeaderImpl)))
                    SetSadHeaderImpl(value);
            }
        }
        
        private SadHeader GetSadHeaderImpl()
        {
      		// Uses GetParent with the default query strategy of the PersistenceManager. Route,
      		// StatusOfExportEntry and IcsCode use GetChild instead, so this is the only relation
      		// resolved as a parent lookup.
      		return GetParent<SadHeader> (EntityRelations.SadHeader_AcceptanceSummary, PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetSadHeaderImpl(SadHeader value)
        {
            // A null SadHeader clears the link by writing null into SadheaderIDColumn. A non-null
            // one is passed along with its own SadHeaderIDColumn, so the link is held entirely in
            // this row's foreign key column.
            if (value == null)
                SetNull(SadheaderIDColumn);
            else
    			SetColumnValue(SadheaderIDColumn, value, value.SadHeaderIDColumn);
            // Raised after both branches, so clearing the relation notifies bound listeners just
            // as assigning one does. The event name is the relation property's name, not the name
            // of the key column that changed.
            OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
        }
                
    	#endregion
    	
        #region -- EntityRelation_AcceptanceSummary_EntryRoute  --
        
        /// <summary>
        /// The property is named Route, and that name is the key used for the interceptor and for
        /// PropertyChanged. The relation and type names are AcceptanceSummary_EntryRoute and
        /// EntryRoute.
        /// </summary>
        [RelationProperty("AcceptanceSummary_EntryRoute", QueryDirection.ParentQuery)]
        /// <summary>
        /// Returns the <see cref="EntryRoute" /> related to this <see cref="AcceptanceSummary" />.
        /// </summary>
        public virtual EntryRoute Route
        {
            get
            {
                EntryRoute result;
                if (GetInterceptor<EntryRoute>("Route", new PropertyGetterCore<EntryRoute>(GetRouteImpl), out result))
                    return result;
                else
                    return GetRouteImpl();
            }
            set
            {
                if (! SetInterceptor<EntryRoute>("Route", value, new PropertySetterCore<EntryRoute>(SetRouteImpl)))
                    SetRouteImpl(value);
            }
        }
        
        private EntryRoute GetRouteImpl()
        {
      		// Resolved through GetChild with the AcceptanceSummary_EntryRoute relation and the
      		// default query strategy. The result depends on what EntryRouteIDColumn currently
      		// holds only as far as that relation is defined on it.
      		return GetChild<EntryRoute> (EntityRelations.AcceptanceSummary_EntryRoute, PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetRouteImpl(EntryRoute value)
        {
            // The same as SadHeader. Null clears EntryRouteIDColumn, and a non-null route is
            // passed with its EntryRouteIDColumn so the link lands in this row's EntryRouteID.
            if (value == null)
                SetNull(EntryRouteIDColumn);
            else
    			SetColumnValue(EntryRouteIDColumn, value, value.EntryRouteIDColumn);
            // Notifies under the name Route. Listeners bound to EntryRouteID get no event from
            // this method.
            OnPropertyChanged(new PropertyChangedEventArgs("Route"));
        }
                
    	#endregion
    	
        #region -- EntityRelation_AcceptanceSummary_StatusOfExportEntry  --
        
        /// <summary>
        /// The property name, the interceptor key and the event name are all StatusOfExportEntry.
        /// The foreign key it writes is StatusOfExportEntryIDColumn, which the nullable
        /// StatusOfExportEntryID property also exposes.
        /// </summary>
        [RelationProperty("AcceptanceSummary_StatusOfExportEntry", QueryDirection.ParentQuery)]
        /// <summary>
        /// Returns the <see cref="StatusOfExportEntry" /> related to this <see cref="AcceptanceSummary" />.
        /// </summary>
        public virtual StatusOfExportEntry StatusOfExportEntry
        {
            get
            {
                StatusOfExportEntry result;
                if (GetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", new PropertyGetterCore<StatusOfExportEntry>(GetStatusOfExportEntryImpl), out result))
                    return result;
                else
                    return GetStatusOfExportEntryImpl();
            }
            set
            {
                if (! SetInterceptor<StatusOfExportEntry>("StatusOfExportEntry", value, new PropertySetterCore<StatusOfExportEntry>(SetStatusOfExportEntryImpl)))
                    SetStatusOfExportEntryImpl(value);
            }
        }
        
        private StatusOfExportEntry GetStatusOfExportEntryImpl()
        {
      		// Resolved with GetChild through AcceptanceSummary_StatusOfExportEntry, using the
      		// default query strategy like the other relation getters.
      		return GetChild<StatusOfExportEntry> (EntityRelations.AcceptanceSummary_StatusOfExportEntry, PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetStatusOfExportEntryImpl(StatusOfExportEntry value)
        {
            // Null clears the foreign key. Otherwise the related entity and its own
            // StatusOfExportEntryIDColumn are handed to SetColumnValue.
            if (value == null)
                SetNull(StatusOfExportEntryIDColumn);
            else
    			SetColumnValue(StatusOfExportEntryIDColumn, value, value.StatusOfExportEntryIDColumn);
            // Raised whether the key was cleared or set, so a binding always sees the change made
            // through this property.
            OnPropertyChanged(new PropertyChangedEventArgs("StatusOfExportEntry"));
        }
                
    	#endregion
    	
        #region -- EntityRelation_AcceptanceSummary_IcsCode  --
        
        /// <summary>
        /// The relation property and its type share the name IcsCode. Inside this class the bare
        /// name IcsCode refers to the property, which is why the type is named explicitly in the
        /// generic arguments below.
        /// </summary>
        [RelationProperty("AcceptanceSummary_IcsCode", QueryDirection.ParentQuery)]
        /// <summary>
        /// Returns the <see cref="IcsCode" /> related to this <see cref="AcceptanceSummary" />.
        /// </summary>
        public virtual IcsCode IcsCode
        {
            get
            {
                IcsCode result;
                if (GetInterceptor<IcsCode>("IcsCode", new PropertyGetterCore<IcsCode>(GetIcsCodeImpl), out result))
                    return result;
                else
                    return GetIcsCodeImpl();
            }
            set
            {
                if (! SetInterceptor<IcsCode>("IcsCode", value, new PropertySetterCore<IcsCode>(SetIcsCodeImpl)))
                    SetIcsCodeImpl(value);
            }
        }
        
        private IcsCode GetIcsCodeImpl()
        {
      		// Looked up with GetChild through AcceptanceSummary_IcsCode. Assigning IcsCodeID
      		// directly changes what this lookup uses without raising a PropertyChanged for
      		// IcsCode.
      		return GetChild<IcsCode> (EntityRelations.AcceptanceSummary_IcsCode, PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetIcsCodeImpl(IcsCode value)
        {
            // Null clears IcsCodeIDColumn. A non-null code is passed with its IcsCodeIDColumn, so
            // the relation and the nullable IcsCodeID property share one column.
            if (value == null)
                SetNull(IcsCodeIDColumn);
            else
    			SetColumnValue(IcsCodeIDColumn, value, value.IcsCodeIDColumn);
            // The last of the four relation setters. Each one raises PropertyChanged explicitly
            // after its write, whereas the plain column setters below raise none themselves.
            OnPropertyChanged(new PropertyChangedEventArgs("IcsCode"));
        }
                
    	#endregion
        #endregion

        #region -- Columns --

        /// <summary>
        /// A column accessor is the DataColumn from the typed table. Both the Impl methods and the
        /// relation setters pass these to GetColumnValue, SetColumnValue and SetNull.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AcceptanceSummaryIDColumn
        {
          get { return TypedTable.AcceptanceSummaryIDColumn; }
        }
    
        /// <summary>
        /// The only column property with a getter and no setter. In this class the primary
        /// identifier can only be read, and AcceptanceSummaryIDEntityColumn is the one entity
        /// column whose second flag is true.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AcceptanceSummaryID
        {
            get
            {
              
                System.Guid result;
                if (GetInterceptor<System.Guid>("AcceptanceSummaryID", new PropertyGetterCore<System.Guid>(GetAcceptanceSummaryIDImpl), out result))
                    return result;
                else
                    return GetAcceptanceSummaryIDImpl();
            }
        }
        
        private System.Guid GetAcceptanceSummaryIDImpl()
        {
             // The final argument is false, matching the non-nullable Guid return. The result is
             // unboxed with a cast to Guid, which throws if GetColumnValue returns null.
             return (System.Guid)GetColumnValue(AcceptanceSummaryIDColumn, typeof(System.Guid), false);
        }
            
        /// <summary>
        /// SadheaderIDColumn is the foreign key that the SadHeader relation setter writes or
        /// clears. The raw SadheaderID property and the SadHeader relation are two views of this
        /// one column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn SadheaderIDColumn
        {
          get { return TypedTable.SadheaderIDColumn; }
        }
    
        /// <summary>
        /// A non-nullable Guid with both a getter and a setter. Unlike the relation, it cannot
        /// express no SadHeader, because a Guid has no null.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid SadheaderID
        {
            get
            {
              
                System.Guid result;
                if (GetInterceptor<System.Guid>("SadheaderID", new PropertyGetterCore<System.Guid>(GetSadheaderIDImpl), out result))
                    return result;
                else
                    return GetSadheaderIDImpl();
            }
            set
            {
                if (! SetInterceptor<System.Guid>("SadheaderID", value, new PropertySetterCore<System.Guid>(SetSadheaderIDImpl)))
                    SetSadheaderIDImpl(value);
            }
        }
        
        private System.Guid GetSadheaderIDImpl()
        {
             // Passes false for the final flag, like AcceptanceSummaryID. A null column value here
             // would make the Guid unboxing throw, which matters after SetSadHeaderImpl(null) has
             // called SetNull on this column.
             return (System.Guid)GetColumnValue(SadheaderIDColumn, typeof(System.Guid), false);
        }
            
        private void SetSadheaderIDImpl(System.Guid value)
        {
            // Writes the Guid through the two-argument SetColumnValue. It raises no
            // PropertyChanged itself, and the SadHeader relation is not re-fetched here.
            this.SetColumnValue(SadheaderIDColumn, value);
        }
        /// <summary>
        /// The first of the nullable columns. From here on each getter passes true as the final
        /// GetColumnValue flag and returns either a Nullable or a string.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AcceptanceTimeColumn
        {
          get { return TypedTable.AcceptanceTimeColumn; }
        }
    
        /// <summary>
        /// Stored as a nullable DateTime, so a missing acceptance time reads as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> AcceptanceTime
        {
            get
            {
              
                System.Nullable<System.DateTime> result;
                if (GetInterceptor<System.Nullable<System.DateTime>>("AcceptanceTime", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetAcceptanceTimeImpl), out result))
                    return result;
                else
                    return GetAcceptanceTimeImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.DateTime>>("AcceptanceTime", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetAcceptanceTimeImpl)))
                    SetAcceptanceTimeImpl(value);
            }
        }

        private System.Nullable<System.DateTime> GetAcceptanceTimeImpl()
        {
             // The type passed is DateTime and the cast is to Nullable<DateTime>. Unboxing a null
             // reference to a Nullable yields null without throwing, which lets an empty value
             // come back safely here.
             return (System.Nullable<System.DateTime>)GetColumnValue(AcceptanceTimeColumn, typeof(System.DateTime), true);
        }
            
        private void SetAcceptanceTimeImpl(System.Nullable<System.DateTime> value)
        {
            // Passes the Nullable straight on. SetColumnValue decides how a null DateTime? is
            // stored.
            this.SetColumnValue(AcceptanceTimeColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn EntryEpuNumberColumn
        {
          get { return TypedTable.EntryEpuNumberColumn; }
        }
    
        /// <summary>
        /// Declares a maximum of 4 characters. No length check runs in this accessor, so a
        /// 5-character value reaches SetColumnValue unchanged unless something else uses the
        /// attribute.
        /// </summary>
        [MaxTextLength(4)]
        [DBDataType(typeof(System.String))]
        public virtual System.String EntryEpuNumber
        {
            get
            {
              
                System.String result;
                if (GetInterceptor<System.String>("EntryEpuNumber", new PropertyGetterCore<System.String>(GetEntryEpuNumberImpl), out result))
                    return result;
                else
                    return GetEntryEpuNumberImpl();
            }
            set
            {
                if (! SetInterceptor<System.String>("EntryEpuNumber", value, new PropertySetterCore<System.String>(SetEntryEpuNumberImpl)))
                    SetEntryEpuNumberImpl(value);
            }
        }

        private System.String GetEntryEpuNumberImpl()
        {
             // A plain reference cast to string. A null from GetColumnValue stays null, so callers
             // must treat a missing EntryEpuNumber as null.
             return (System.String)GetColumnValue(EntryEpuNumberColumn, typeof(System.String), true);
        }
            
        private void SetEntryEpuNumberImpl(System.String value)
        {
            this.SetColumnValue(EntryEpuNumberColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn EntryNumberColumn
        {
          get { return TypedTable.EntryNumberColumn; }
        }
    
        /// <summary>
        /// Declares a maximum of 7 characters, almost twice the 4 of EntryEpuNumber. Like every
        /// string column here, it is read with the nullable flag set to true.
        /// </summary>
        [MaxTextLength(7)]
        [DBDataType(typeof(System.String))]
        public virtual System.String EntryNumber
        {
            get
            {
              
                System.String result;
                if (GetInterceptor<System.String>("EntryNumber", new PropertyGetterCore<System.String>(GetEntryNumberImpl), out result))
                    return result;
                else
                    return GetEntryNumberImpl();
            }
            set
            {
                if (! SetInterceptor<System.String>("EntryNumber", value, new PropertySetterCore<System.String>(SetEntryNumberImpl)))
                    SetEntryNumberImpl(value);
            }
        }

        private System.String GetEntryNumberImpl()
        {
             // Same pattern as EntryEpuNumber: a string cast that lets null through.
             return (System.String)GetColumnValue(EntryNumberColumn, typeof(System.String), true);
        }
            
        private void SetEntryNumberImpl(System.String value)
        {
            this.SetColumnValue(EntryNumberColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn EntryRouteIDColumn
        {
          get { return TypedTable.EntryRouteIDColumn; }
        }
    
        /// <summary>
        /// The raw key behind the Route relation. Setting it here changes the column that
        /// SetRouteImpl writes, but raises no Route notification.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> EntryRouteID
        {
            get
            {
              
                System.Nullable<System.Guid> result;
                if (GetInterceptor<System.Nullable<System.Guid>>("EntryRouteID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetEntryRouteIDImpl), out result))
                    return result;
                else
                    return GetEntryRouteIDImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Guid>>("EntryRouteID", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetEntryRouteIDImpl)))
                    SetEntryRouteIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetEntryRouteIDImpl()
        {
             // Passes true for the nullable flag and Guid as the type, then casts to Guid?. A
             // route that was cleared through SetRouteImpl therefore reads back as null instead of
             // throwing like the SadheaderID read does.
             return (System.Nullable<System.Guid>)GetColumnValue(EntryRouteIDColumn, typeof(System.Guid), true);
        }
            
        private void SetEntryRouteIDImpl(System.Nullable<System.Guid> value)
        {
            // Writing null here clears the link, like assigning null to Route, but takes the
            // two-argument SetColumnValue path instead of SetNull.
            this.SetColumnValue(EntryRouteIDColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn StatusOfExportEntryIDColumn
        {
          get { return TypedTable.StatusOfExportEntryIDColumn; }
        }
    
        /// <summary>
        /// Exposes the key written by the StatusOfExportEntry relation as a nullable Guid, so no
        /// status reads as null.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> StatusOfExportEntryID
        {
            get
            {
              
                System.Nullable<System.Guid> result;
                if (GetInterceptor<System.Nullable<System.Guid>>("StatusOfExportEntryID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetStatusOfExportEntryIDImpl), out result))
                    return result;
                else
                    return GetStatusOfExportEntryIDImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Guid>>("StatusOfExportEntryID", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetStatusOfExportEntryIDImpl)))
                    SetStatusOfExportEntryIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetStatusOfExportEntryIDImpl()
        {
             // The nullable flag is true and the cast is to Guid?. A null column yields null here.
             return (System.Nullable<System.Guid>)GetColumnValue(StatusOfExportEntryIDColumn, typeof(System.Guid), true);
        }
            
        private void SetStatusOfExportEntryIDImpl(System.Nullable<System.Guid> value)
        {
            // A direct write of the key. The StatusOfExportEntry property fetches through its
            // relation, so it can return a different entity after this write.
            this.SetColumnValue(StatusOfExportEntryIDColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn MrnColumn
        {
          get { return TypedTable.MrnColumn; }
        }
    
        /// <summary>
        /// Declares a maximum of 18 characters, the longest text limit on this row. The others are
        /// 7, 4 and 2.
        /// </summary>
        [MaxTextLength(18)]
        [DBDataType(typeof(System.String))]
        public virtual System.String Mrn
        {
            get
            {
              
                System.String result;
                if (GetInterceptor<System.String>("Mrn", new PropertyGetterCore<System.String>(GetMrnImpl), out result))
                    return result;
                else
                    return GetMrnImpl();
            }
            set
            {
                if (! SetInterceptor<System.String>("Mrn", value, new PropertySetterCore<System.String>(SetMrnImpl)))
                    SetMrnImpl(value);
            }
        }

        private System.String GetMrnImpl()
        {
             // A reference cast that lets null through, so a row with no Mrn yields null.
             return (System.String)GetColumnValue(MrnColumn, typeof(System.String), true);
        }
            
        private void SetMrnImpl(System.String value)
        {
            this.SetColumnValue(MrnColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn VatPayableColumn
        {
          get { return TypedTable.VatPayableColumn; }
        }
    
        /// <summary>
        /// The first of the decimal amount columns. Each is a Nullable&lt;decimal&gt;, so null and
        /// 0m stay distinct. For example, VatPayable = 120.00 with VatPaid = null differs from
        /// VatPaid = 0.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> VatPayable
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("VatPayable", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetVatPayableImpl), out result))
                    return result;
                else
                    return GetVatPayableImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("VatPayable", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetVatPayableImpl)))
                    SetVatPayableImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetVatPayableImpl()
        {
             // Asks for System.Decimal and unboxes to decimal?. A null column value comes back as
             // null, not zero.
             return (System.Nullable<System.Decimal>)GetColumnValue(VatPayableColumn, typeof(System.Decimal), true);
        }
            
        private void SetVatPayableImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(VatPayableColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn VatPaidColumn
        {
          get { return TypedTable.VatPaidColumn; }
        }
    
        /// <summary>
        /// One of the five entity columns declared DataSourceAccessType.ReadWrite. VatPayable is
        /// ReadOnly in the EntityColumns region, while both properties expose setters.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> VatPaid
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("VatPaid", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetVatPaidImpl), out result))
                    return result;
                else
                    return GetVatPaidImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("VatPaid", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetVatPaidImpl)))
                    SetVatPaidImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetVatPaidImpl()
        {
             // Reads the same way as VatPayable, with the nullable flag set to true.
             return (System.Nullable<System.Decimal>)GetColumnValue(VatPaidColumn, typeof(System.Decimal), true);
        }
            
        private void SetVatPaidImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(VatPaidColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CustomsDutyPayableColumn
        {
          get { return TypedTable.CustomsDutyPayableColumn; }
        }
    
        /// <summary>
        /// Paired with DutyPaid below in the same way VatPayable is paired with VatPaid. The
        /// payable column is declared ReadOnly and the paid column ReadWrite.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> CustomsDutyPayable
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("CustomsDutyPayable", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetCustomsDutyPayableImpl), out result))
                    return result;
                else
                    return GetCustomsDutyPayableImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("CustomsDutyPayable", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetCustomsDutyPayableImpl)))
                    SetCustomsDutyPayableImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetCustomsDutyPayableImpl()
        {
             // Returns null for an empty column, so a sum over these amounts needs null handling,
             // for example GetValueOrDefault().
             return (System.Nullable<System.Decimal>)GetColumnValue(CustomsDutyPayableColumn, typeof(System.Decimal), true);
        }
            
        private void SetCustomsDutyPayableImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(CustomsDutyPayableColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DutyPaidColumn
        {
          get { return TypedTable.DutyPaidColumn; }
        }
    
        /// <summary>
        /// Declared ReadWrite in its entity column, like VatPaid, OtherRevenuePaid and RevenuePaid.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> DutyPaid
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("DutyPaid", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetDutyPaidImpl), out result))
                    return result;
                else
                    return GetDutyPaidImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("DutyPaid", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetDutyPaidImpl)))
                    SetDutyPaidImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetDutyPaidImpl()
        {
             // Follows the decimal read used for every amount here: the type is Decimal, the
             // nullable flag is true and the cast is to decimal?.
             return (System.Nullable<System.Decimal>)GetColumnValue(DutyPaidColumn, typeof(System.Decimal), true);
        }
            
        private void SetDutyPaidImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(DutyPaidColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OtherRevenueColumn
        {
          get { return TypedTable.OtherRevenueColumn; }
        }
    
        /// <summary>
        /// Declared ReadOnly in its entity column. Its partner OtherRevenuePaid is ReadWrite.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> OtherRevenue
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("OtherRevenue", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetOtherRevenueImpl), out result))
                    return result;
                else
                    return GetOtherRevenueImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("OtherRevenue", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetOtherRevenueImpl)))
                    SetOtherRevenueImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetOtherRevenueImpl()
        {
             // A null column reads as null, so treating an absent OtherRevenue as zero is left to
             // the caller.
             return (System.Nullable<System.Decimal>)GetColumnValue(OtherRevenueColumn, typeof(System.Decimal), true);
        }
            
        private void SetOtherRevenueImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(OtherRevenueColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OtherRevenuePaidColumn
        {
          get { return TypedTable.OtherRevenuePaidColumn; }
        }
    
        /// <summary>
        /// The third ReadWrite amount column, following VatPaid and DutyPaid.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> OtherRevenuePaid
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("OtherRevenuePaid", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetOtherRevenuePaidImpl), out result))
                    return result;
                else
                    return GetOtherRevenuePaidImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("OtherRevenuePaid", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetOtherRevenuePaidImpl)))
                    SetOtherRevenuePaidImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetOtherRevenuePaidImpl()
        {
             // Same nullable decimal read as the other amount columns.
             return (System.Nullable<System.Decimal>)GetColumnValue(OtherRevenuePaidColumn, typeof(System.Decimal), true);
        }
            
        private void SetOtherRevenuePaidImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(OtherRevenuePaidColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RevenuePayableColumn
        {
          get { return TypedTable.RevenuePayableColumn; }
        }
    
        /// <summary>
        /// Declared ReadOnly like the other payable amounts. Nothing in this class derives it from
        /// the other amount columns, since it is only read from and written to its own column.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> RevenuePayable
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("RevenuePayable", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetRevenuePayableImpl), out result))
                    return result;
                else
                    return GetRevenuePayableImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("RevenuePayable", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetRevenuePayableImpl)))
                    SetRevenuePayableImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetRevenuePayableImpl()
        {
             // Each amount is read on its own. No property in this class sums or compares two
             // amount columns.
             return (System.Nullable<System.Decimal>)GetColumnValue(RevenuePayableColumn, typeof(System.Decimal), true);
        }
            
        private void SetRevenuePayableImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(RevenuePayableColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RevenuePaidColumn
        {
          get { return TypedTable.RevenuePaidColumn; }
        }
    
        /// <summary>
        /// The last of the five ReadWrite entity columns, alongside EntryRouteID, VatPaid, DutyPaid
        /// and OtherRevenuePaid.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> RevenuePaid
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("RevenuePaid", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetRevenuePaidImpl), out result))
                    return result;
                else
                    return GetRevenuePaidImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("RevenuePaid", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetRevenuePaidImpl)))
                    SetRevenuePaidImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetRevenuePaidImpl()
        {
             // Unboxes to decimal?, so null passes through unchanged.
             return (System.Nullable<System.Decimal>)GetColumnValue(RevenuePaidColumn, typeof(System.Decimal), true);
        }
            
        private void SetRevenuePaidImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(RevenuePaidColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DeferedRevenueColumn
        {
          get { return TypedTable.DeferedRevenueColumn; }
        }
    
        /// <summary>
        /// Kept under the name DeferedRevenue, which is also the interceptor key and the entity
        /// column name. Renaming it would break all three lookups, which match by string.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> DeferedRevenue
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("DeferedRevenue", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetDeferedRevenueImpl), out result))
                    return result;
                else
                    return GetDeferedRevenueImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("DeferedRevenue", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetDeferedRevenueImpl)))
                    SetDeferedRevenueImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetDeferedRevenueImpl()
        {
             // Same nullable decimal read as the other amounts.
             return (System.Nullable<System.Decimal>)GetColumnValue(DeferedRevenueColumn, typeof(System.Decimal), true);
        }
            
        private void SetDeferedRevenueImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(DeferedRevenueColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ImmediateRevenueColumn
        {
          get { return TypedTable.ImmediateRevenueColumn; }
        }
    
        /// <summary>
        /// Declared ReadOnly like DeferedRevenue. The two are stored in separate columns and this
        /// class links them in no way.
        /// </summary>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> ImmediateRevenue
        {
            get
            {
              
                System.Nullable<System.Decimal> result;
                if (GetInterceptor<System.Nullable<System.Decimal>>("ImmediateRevenue", new PropertyGetterCore<System.Nullable<System.Decimal>>(GetImmediateRevenueImpl), out result))
                    return result;
                else
                    return GetImmediateRevenueImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Decimal>>("ImmediateRevenue", value, new PropertySetterCore<System.Nullable<System.Decimal>>(SetImmediateRevenueImpl)))
                    SetImmediateRevenueImpl(value);
            }
        }

        private System.Nullable<System.Decimal> GetImmediateRevenueImpl()
        {
             // A null column comes back as null, like every decimal read here.
             return (System.Nullable<System.Decimal>)GetColumnValue(ImmediateRevenueColumn, typeof(System.Decimal), true);
        }
            
        private void SetImmediateRevenueImpl(System.Nullable<System.Decimal> value)
        {
            this.SetColumnValue(ImmediateRevenueColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn EntryVersionNumberColumn
        {
          get { return TypedTable.EntryVersionNumberColumn; }
        }
    
        /// <summary>
        /// Declares a maximum of 2 characters, the shortest text limit on this row. It is stored as
        /// a string, so a value such as "01" keeps its leading zero.
        /// </summary>
        [MaxTextLength(2)]
        [DBDataType(typeof(System.String))]
        public virtual System.String EntryVersionNumber
        {
            get
            {
              
                System.String result;
                if (GetInterceptor<System.String>("EntryVersionNumber", new PropertyGetterCore<System.String>(GetEntryVersionNumberImpl), out result))
                    return result;
                else
                    return GetEntryVersionNumberImpl();
            }
            set
            {
                if (! SetInterceptor<System.String>("EntryVersionNumber", value, new PropertySetterCore<System.String>(SetEntryVersionNumberImpl)))
                    SetEntryVersionNumberImpl(value);
            }
        }

        private System.String GetEntryVersionNumberImpl()
        {
             // A string cast that allows null, as with the other text columns.
             return (System.String)GetColumnValue(EntryVersionNumberColumn, typeof(System.String), true);
        }
            
        private void SetEntryVersionNumberImpl(System.String value)
        {
            this.SetColumnValue(EntryVersionNumberColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn IcsCodeIDColumn
        {
          get { return TypedTable.IcsCodeIDColumn; }
        }
    
        /// <summary>
        /// The raw key behind the IcsCode relation, readable and writable as a nullable Guid.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> IcsCodeID
        {
            get
            {
              
                System.Nullable<System.Guid> result;
                if (GetInterceptor<System.Nullable<System.Guid>>("IcsCodeID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetIcsCodeIDImpl), out result))
                    return result;
                else
                    return GetIcsCodeIDImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.Guid>>("IcsCodeID", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetIcsCodeIDImpl)))
                    SetIcsCodeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetIcsCodeIDImpl()
        {
             // Like EntryRouteID and StatusOfExportEntryID, this key is read with the nullable
             // flag and cast to Guid?, so a code cleared by SetIcsCodeImpl reads back as null.
             return (System.Nullable<System.Guid>)GetColumnValue(IcsCodeIDColumn, typeof(System.Guid), true);
        }
            
        private void SetIcsCodeIDImpl(System.Nullable<System.Guid> value)
        {
            // Writing a Guid here changes which IcsCode the relation getter resolves, but this
            // method raises no PropertyChanged for IcsCode.
            this.SetColumnValue(IcsCodeIDColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn EntryTimeColumn
        {
          get { return TypedTable.EntryTimeColumn; }
        }
    
        /// <summary>
        /// The second timestamp column, after AcceptanceTime. Both are nullable DateTime and the
        /// class never compares or orders them.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> EntryTime
        {
            get
            {
              
                System.Nullable<System.DateTime> result;
                if (GetInterceptor<System.Nullable<System.DateTime>>("EntryTime", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetEntryTimeImpl), out result))
                    return result;
                else
                    return GetEntryTimeImpl();
            }
            set
            {
                if (! SetInterceptor<System.Nullable<System.DateTime>>("EntryTime", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetEntryTimeImpl)))
                    SetEntryTimeImpl(value);
            }
        }

        private System.Nullable<System.DateTime> GetEntryTimeImpl()
        {
             // Unboxes to DateTime?, so an empty column yields null.
             return (System.Nullable<System.DateTime>)GetColumnValue(EntryTimeColumn, typeof(System.DateTime), true);
        }
            
        private void SetEntryTimeImpl(System.Nullable<System.DateTime> value)
        {
            // The last column setter. Like every plain setter here, it passes the value to
            // SetColumnValue with no conversion or range check in this class.
            this.SetColumnValue(EntryTimeColumn, value);
        }
        #endregion

        #region -- EntityColumns --

        /// <summary>
        /// Each EntityColumn is registered against AcceptanceSummary, not this abstract class. The
        /// name strings must match the property names used as interceptor keys, for example
        /// AcceptanceSummaryID. In the argument list, the first flag is false for this column and
        /// SadheaderID, and the second flag is true only here.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn AcceptanceSummaryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "AcceptanceSummaryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// The first flag is false here as well, matching the non-nullable Guid property. Every
        /// remaining column passes true and is exposed as a Nullable or a string.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn SadheaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "SadheaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn AcceptanceTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "AcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn EntryEpuNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "EntryEpuNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn EntryNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "EntryNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// One of only five columns declared DataSourceAccessType.ReadWrite. The other sixteen are
        /// ReadOnly.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn EntryRouteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "EntryRouteID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn StatusOfExportEntryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "StatusOfExportEntryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn MrnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "Mrn", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn VatPayableEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "VatPayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// ReadWrite, while its partner VatPayable is ReadOnly. This access declaration does not
        /// stop the class's own setters from being called.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn VatPaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "VatPaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn CustomsDutyPayableEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "CustomsDutyPayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn DutyPaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "DutyPaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn OtherRevenueEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "OtherRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn OtherRevenuePaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "OtherRevenuePaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn RevenuePayableEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "RevenuePayable", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn RevenuePaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "RevenuePaid", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn DeferedRevenueEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "DeferedRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn ImmediateRevenueEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "ImmediateRevenue", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadOnly);
        public static readonly FensaFen.Persistence.EntityColumn EntryVersionNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "EntryVersionNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// Registered as a Guid column with the first flag true, in line with the nullable
        /// IcsCodeID property. It is declared ReadOnly even though the IcsCode relation setter
        /// writes to its column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn IcsCodeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "IcsCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// The last of twenty-one entity column descriptors, one per column property above, each in
        /// the same order as the Columns region.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn EntryTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AcceptanceSummary), "EntryTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadOnly);

        #endregion
    }
}
