/*
 * Maps one row of the Declaration table to typed properties and to its related entities, on top of
 * CYRETIXBusinessObject and the IRdbEntity contract. Every public property takes the same route:
 * the getter passes its name and a delegate to its private Impl method to GetInterceptor, returns
 * the out value when that call returns true, and otherwise calls the Impl directly; setters do the
 * same through SetInterceptor, whose true result means the write was already handled. Scalar Impl
 * methods read and write a DataColumn taken from the owning DeclarationDataTable. Relation Impl
 * methods fetch related rows by an EntityRelations key, and relation setters write this row's
 * foreign key column and then raise PropertyChanged. The static EntityColumn fields at the end
 * describe the same eighteen columns as metadata, and the virtual SqlWhereClause and
 * ForceSqlDistinct let subclasses shape generated SQL.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Base class for DeclarationDataRow
    /// </summary>
    [Serializable]
    public abstract class DeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// DataRowBuilder has no public constructor in System.Data, so rows of this type are only
        /// created through a DataTable's row factory, which hands the builder here to pass on
        /// unchanged. The class is abstract, so a concrete subclass is always the actual row type.
        /// </summary>
        protected DeclarationDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }


        #region Typed-Table Methods

        /// <summary>
        /// The owning table is cast again on every access. The cast throws InvalidCastException if
        /// the row sits in a table that is not a DeclarationDataTable. Every ...Column property
        /// below goes through here, so all column reads and writes in this class share that
        /// requirement.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new DeclarationDataTable TypedTable { get { return (DeclarationDataTable)base.Table; } } // Hides object base type DataTable precisely so we can return a typed table.

        /// <summary>
        /// Return the type of the Table for this DataRow.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Reports the same type that TypedTable casts to, so a caller can learn the table type
            // from the row class alone, without an instance.
            return typeof(DeclarationDataTable);
        }


        #endregion
        #region QueryBuilder

        /// <summary>
        /// Provides a generated where clause which is added to all queries based upon this datarow
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // Overrides replace this empty string. The getter takes no arguments, so any
                // clause an override builds has to come from the row's own state or from
                // constants.
                return "";
            }
        }

        /// <summary>
        /// Indicates whether queries on this entity should use a 'distinct' modifier in the generated SQL.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // Defaults to false. A subclass returns true when its generated queries should
                // carry the SQL DISTINCT modifier.
                return false;
            }
        }

		#endregion  // QueryBuilder

        #region Parent/Child relationship: Declaration_Removal
        /// <summary>
		/// This relation retrieves the Removal child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_Removal", QueryDirection.ParentQuery)]
		public virtual Removal Removal
		{
			get
			{
				Removal ret;
				// A new PropertyGetterCore delegate is built on every read and handed to the
				// interceptor under the name "Removal". If the interceptor returns true, its out
				// value is the result; otherwise GetRemovalImpl runs directly on the next line.
				// Removal has no setter, so this link can only be read from this side.
				if (GetInterceptor<Removal>("Removal", new PropertyGetterCore<Removal>(GetRemovalImpl), out ret)) { return ret; }
				return GetRemovalImpl();
			}
		}
		
        private Removal GetRemovalImpl() 
		{
			// GetChild resolves the single Removal row through the Declaration_Removal relation,
			// using the persistence manager's default query strategy. What comes back when no row
			// matches is decided by GetChild, not here.
			return GetChild<Removal>(EntityRelations.Declaration_Removal,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Parent/Child relationship: Declaration_SadHeader
        /// <summary>
		/// This relation retrieves the SadHeader child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_SadHeader", QueryDirection.ParentQuery)]
		public virtual SadHeader SadHeader
		{
			get
			{
				SadHeader ret;
				// Same interception route as Removal under the key "SadHeader". The property is
				// read-only, so no SadHeader can be attached through this row.
				if (GetInterceptor<SadHeader>("SadHeader", new PropertyGetterCore<SadHeader>(GetSadHeaderImpl), out ret)) { return ret; }
				return GetSadHeaderImpl();
			}
		}
		
        private SadHeader GetSadHeaderImpl() 
		{
			// Follows Declaration_SadHeader with the default query strategy, like the other
			// single-object child lookups in this class.
			return GetChild<SadHeader>(EntityRelations.Declaration_SadHeader,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Parent/Child relationship: Declaration_DeclarationType
        /// <summary>
		/// This relation retrieves the DeclarationType child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_DeclarationType", QueryDirection.ParentQuery)]
		public virtual DeclarationType DeclarationType
		{
			get
			{
				DeclarationType ret;
				// The interceptor key "DeclarationType" must stay equal to the property name,
				// since the setter below uses the same string and raises PropertyChanged under
				// that name.
				if (GetInterceptor<DeclarationType>("DeclarationType", new PropertyGetterCore<DeclarationType>(GetDeclarationTypeImpl), out ret)) { return ret; }
				return GetDeclarationTypeImpl();
			}
			set
			{
				// SetInterceptor returns true when it has handled the write itself. Only when it
				// returns false does SetDeclarationTypeImpl run, so the foreign key write and the
				// change event inside it happen only on that path.
				if (!SetInterceptor<DeclarationType>("DeclarationType", value, new PropertySetterCore<DeclarationType>(SetDeclarationTypeImpl)))
				{
				SetDeclarationTypeImpl(value);}
			}
		}
		
        private DeclarationType GetDeclarationTypeImpl() 
		{
			// Reads through GetChild with the Declaration_DeclarationType relation, although the
			// key being followed is stored in this row's DeclarationTypeIDColumn, which the setter
			// below writes.
			return GetChild<DeclarationType>(EntityRelations.Declaration_DeclarationType,  PersistenceManager.DefaultQueryStrategy );
    	}
        private void SetDeclarationTypeImpl(DeclarationType value) 
		{
            // A null value clears the foreign key with SetNull. Otherwise SetColumnValue receives
            // the target column, the related entity and that entity's DeclarationTypeIDColumn as
            // the column to take the key from. For example, assigning a DeclarationType writes
            // this row's DeclarationTypeIDColumn, and a later DeclarationTypeID read uses that
            // same column and sees the new key.
            if (value == null)
                SetNull(DeclarationTypeIDColumn);
            else
                SetColumnValue(DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);

    // The event carries the relation property's name, not "DeclarationTypeID", although that
    // column is the one written. Setting DeclarationTypeID directly goes through
    // SetDeclarationTypeIDImpl, which raises no event in this class.
    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationType"));
		}

        #endregion


        #region Parent/Child relationship: Declaration_DeclarationStatus
        /// <summary>
		/// This relation retrieves the DeclarationStatus child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_DeclarationStatus", QueryDirection.ParentQuery)]
		public virtual DeclarationStatus DeclarationStatus
		{
			get
			{
				DeclarationStatus ret;
				// Interception key "DeclarationStatus" is shared with the setter below.
				// PreClearanceDeclarationStatus has the same type but a different key, so an
				// interceptor can tell the two links apart.
				if (GetInterceptor<DeclarationStatus>("DeclarationStatus", new PropertyGetterCore<DeclarationStatus>(GetDeclarationStatusImpl), out ret)) { return ret; }
				return GetDeclarationStatusImpl();
			}
			set
			{
				// The write and the change event happen only when SetInterceptor returns false.
				if (!SetInterceptor<DeclarationStatus>("DeclarationStatus", value, new PropertySetterCore<DeclarationStatus>(SetDeclarationStatusImpl)))
				{
				SetDeclarationStatusImpl(value);}
			}
		}
		
        private DeclarationStatus GetDeclarationStatusImpl() 
		{
			// Uses the Declaration_DeclarationStatus relation through GetChild, which is a
			// different relation and lookup call from the PreClearanceDeclarationStatus property
			// further down.
			return GetChild<DeclarationStatus>(EntityRelations.Declaration_DeclarationStatus,  PersistenceManager.DefaultQueryStrategy );
    	}
        private void SetDeclarationStatusImpl(DeclarationStatus value) 
		{
            // This mirrors SetDeclarationTypeImpl: null clears DeclarationStatusIDColumn, and any
            // other value supplies its own DeclarationStatusIDColumn as the key source for this
            // row's column.
            if (value == null)
                SetNull(DeclarationStatusIDColumn);
            else
                SetColumnValue(DeclarationStatusIDColumn, value, value.DeclarationStatusIDColumn);

    // Raised after the column change, under the name "DeclarationStatus", and only on the
    // non-intercepted path.
    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationStatus"));
		}

        #endregion


        #region Parent/Child relationship: Gateway_Declaration
        /// <summary>
		/// This relation retrieves the Gateway parent object.
		/// </summary> 
        [RelationPropertyAttribute("Gateway_Declaration", QueryDirection.ParentQuery)]
		public virtual Gateway Gateway
		{
			get
			{
				Gateway ret;
				// Gateway is both readable and writable, so the interceptor key "Gateway" is used
				// by both the getter and SetInterceptor.
				if (GetInterceptor<Gateway>("Gateway", new PropertyGetterCore<Gateway>(GetGatewayImpl), out ret)) { return ret; }
				return GetGatewayImpl();
			}
			set
			{
				if (!SetInterceptor<Gateway>("Gateway", value, new PropertySetterCore<Gateway>(SetGatewayImpl)))
				{
				SetGatewayImpl(value);}
			}
		}
		
        private Gateway GetGatewayImpl() 
		{
			// Gateway is fetched with GetParent rather than GetChild, through Gateway_Declaration,
			// where the Gateway is the parent side of the relation.
			return GetParent<Gateway>(EntityRelations.Gateway_Declaration,  PersistenceManager.DefaultQueryStrategy );
    	}
        private void SetGatewayImpl(Gateway value) 
		{
            // Clearing or writing GatewayIDColumn is the whole link. After d.Gateway = null, a
            // read of d.GatewayID goes to the same GatewayIDColumn that SetNull just cleared.
            if (value == null)
                SetNull(GatewayIDColumn);
            else
                SetColumnValue(GatewayIDColumn, value, value.GatewayIDColumn);

    // The event name is "Gateway". A direct GatewayID write skips this method and so raises
    // nothing here.
    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Gateway"));
		}

        #endregion


        #region Parent/Child relationship: DeclarationStatus_Declaration_1
        /// <summary>
		/// This relation retrieves the PreClearanceDeclarationStatus parent object.
		/// </summary> 
        [RelationPropertyAttribute("DeclarationStatus_Declaration_1", QueryDirection.ParentQuery)]
		public virtual DeclarationStatus PreClearanceDeclarationStatus
		{
			get
			{
				DeclarationStatus ret;
				// The key "PreClearanceDeclarationStatus" keeps this link separate from
				// DeclarationStatus in the interceptor, even though both properties return a
				// DeclarationStatus.
				if (GetInterceptor<DeclarationStatus>("PreClearanceDeclarationStatus", new PropertyGetterCore<DeclarationStatus>(GetPreClearanceDeclarationStatusImpl), out ret)) { return ret; }
				return GetPreClearanceDeclarationStatusImpl();
			}
			set
			{
				if (!SetInterceptor<DeclarationStatus>("PreClearanceDeclarationStatus", value, new PropertySetterCore<DeclarationStatus>(SetPreClearanceDeclarationStatusImpl)))
				{
				SetPreClearanceDeclarationStatusImpl(value);}
			}
		}
		
        private DeclarationStatus GetPreClearanceDeclarationStatusImpl() 
		{
			// Reads through DeclarationStatus_Declaration_1 with GetParent. The DeclarationStatus
			// property instead uses Declaration_DeclarationStatus with GetChild, so changing one
			// lookup does not change the other.
			return GetParent<DeclarationStatus>(EntityRelations.DeclarationStatus_Declaration_1,  PersistenceManager.DefaultQueryStrategy );
    	}
        /// <summary>
        /// Both this setter and SetDeclarationStatusImpl take the key from
        /// value.DeclarationStatusIDColumn, but this one stores it in
        /// PreClearanceDeclarationStatusIDColumn. The same status object can therefore be assigned
        /// to either link, and each assignment writes only its own column.
        /// </summary>
        private void SetPreClearanceDeclarationStatusImpl(DeclarationStatus value) 
		{
            if (value == null)
                SetNull(PreClearanceDeclarationStatusIDColumn);
            else
                SetColumnValue(PreClearanceDeclarationStatusIDColumn, value, value.DeclarationStatusIDColumn);

    // Raised under "PreClearanceDeclarationStatus" after the column write. Code listening for
    // "DeclarationStatus" does not see this change.
    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreClearanceDeclarationStatus"));
		}

        #endregion


        #region Parent/Child relationship: Declaration_OfflineEntry
        /// <summary>
		/// This relation retrieves the OfflineEntry child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_OfflineEntry", QueryDirection.ParentQuery)]
		public virtual OfflineEntry OfflineEntry
		{
			get
			{
				OfflineEntry ret;
				// This is a read-only single child under the key "OfflineEntry", with no setter.
				if (GetInterceptor<OfflineEntry>("OfflineEntry", new PropertyGetterCore<OfflineEntry>(GetOfflineEntryImpl), out ret)) { return ret; }
				return GetOfflineEntryImpl();
			}
		}
		
        private OfflineEntry GetOfflineEntryImpl() 
		{
			// Follows Declaration_OfflineEntry with the default query strategy.
			return GetChild<OfflineEntry>(EntityRelations.Declaration_OfflineEntry,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Peer relationship: Declaration_AgentInventoryDeclaration
        /// <summary>
 		/// This relation retrieves the AgentInventoryDeclaration peer objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_AgentInventoryDeclaration", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<AgentInventoryDeclaration> AgentInventoryDeclarations
		{
			get
			{
				ReadOnlyEntityList<AgentInventoryDeclaration> ret;
				// This list property is internal, so only code in the same assembly can read it,
				// but it still goes through GetInterceptor under the name
				// "AgentInventoryDeclarations".
				if (GetInterceptor<ReadOnlyEntityList<AgentInventoryDeclaration>>("AgentInventoryDeclarations", new PropertyGetterCore<ReadOnlyEntityList<AgentInventoryDeclaration>>(GetAgentInventoryDeclarationsImpl), out ret)) { return ret; }
				return GetAgentInventoryDeclarationsImpl();
			}
		}
		
        private ReadOnlyEntityList<AgentInventoryDeclaration> GetAgentInventoryDeclarationsImpl() 
		{
			// GetManagedChildren takes only the relation and no query strategy, unlike the
			// single-object lookups above. The result is typed ReadOnlyEntityList, and this class
			// offers no setter for the collection.
			return GetManagedChildren<AgentInventoryDeclaration>(EntityRelations.Declaration_AgentInventoryDeclaration);  
		}
        #endregion


        #region Peer relationship: Declaration_JobDeclaration
        /// <summary>
 		/// This relation retrieves the JobDeclaration peer objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_JobDeclaration", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<JobDeclaration> JobDeclarations
		{
			get
			{
				ReadOnlyEntityList<JobDeclaration> ret;
				// Internal like AgentInventoryDeclarations, with the interceptor key
				// "JobDeclarations".
				if (GetInterceptor<ReadOnlyEntityList<JobDeclaration>>("JobDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobDeclaration>>(GetJobDeclarationsImpl), out ret)) { return ret; }
				return GetJobDeclarationsImpl();
			}
		}
		
        private ReadOnlyEntityList<JobDeclaration> GetJobDeclarationsImpl() 
		{
			// Same shape as the AgentInventoryDeclarations lookup, keyed on
			// Declaration_JobDeclaration.
			return GetManagedChildren<JobDeclaration>(EntityRelations.Declaration_JobDeclaration);  
		}
        #endregion


        #region Peer relationship: Declaration_JobTaskStatusDeclaration
        /// <summary>
 		/// This relation retrieves the JobTaskStatusDeclaration peer objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_JobTaskStatusDeclaration", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<JobTaskStatusDeclaration> JobTaskStatusDeclarations
		{
			get
			{
				ReadOnlyEntityList<JobTaskStatusDeclaration> ret;
				// Internal list, with the interceptor key "JobTaskStatusDeclarations".
				if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusDeclaration>>("JobTaskStatusDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusDeclaration>>(GetJobTaskStatusDeclarationsImpl), out ret)) { return ret; }
				return GetJobTaskStatusDeclarationsImpl();
			}
		}
		
        private ReadOnlyEntityList<JobTaskStatusDeclaration> GetJobTaskStatusDeclarationsImpl() 
		{
			// Keyed on Declaration_JobTaskStatusDeclaration and read through GetManagedChildren
			// without a query strategy.
			return GetManagedChildren<JobTaskStatusDeclaration>(EntityRelations.Declaration_JobTaskStatusDeclaration);  
		}
        #endregion


        #region Orphaned relationship: Declaration_DepHeader
        /// <summary>
 		/// This relation retrieves the DepHeader child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_DepHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DepHeader> DepHeaders
		{
			get
			{
				ReadOnlyEntityList<DepHeader> ret;
				// Unlike the three internal lists above, DepHeaders is public.
				if (GetInterceptor<ReadOnlyEntityList<DepHeader>>("DepHeaders", new PropertyGetterCore<ReadOnlyEntityList<DepHeader>>(GetDepHeadersImpl), out ret)) { return ret; }

				return GetDepHeadersImpl();
			}
		}
		
        private ReadOnlyEntityList<DepHeader> GetDepHeadersImpl() 
		{
			// Collects DepHeader rows through Declaration_DepHeader with GetManagedChildren.
			return GetManagedChildren<DepHeader>(EntityRelations.Declaration_DepHeader);      
		}
        #endregion


        #region Parent/Child relationship: OriginalDeclaration_TrainingModeEntry
        /// <summary>
		/// This relation retrieves the TrainingEntry child objects.
		/// </summary> 
        [RelationPropertyAttribute("OriginalDeclaration_TrainingModeEntry", QueryDirection.ParentQuery)]
		public virtual TrainingModeEntry TrainingEntry
		{
			get
			{
				TrainingModeEntry ret;
				// TrainingEntry reads through the OriginalDeclaration_TrainingModeEntry relation,
				// while OriginalEntry below reads through TrainingDeclaration_TrainingModeEntry.
				// Both return a TrainingModeEntry, so only the relation key tells them apart.
				if (GetInterceptor<TrainingModeEntry>("TrainingEntry", new PropertyGetterCore<TrainingModeEntry>(GetTrainingEntryImpl), out ret)) { return ret; }
				return GetTrainingEntryImpl();
			}
		}
		
        private TrainingModeEntry GetTrainingEntryImpl() 
		{
			// GetChild with OriginalDeclaration_TrainingModeEntry and the default strategy.
			// Swapping this key with the one in GetOriginalEntryImpl would swap what the two
			// properties return.
			return GetChild<TrainingModeEntry>(EntityRelations.OriginalDeclaration_TrainingModeEntry,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Parent/Child relationship: TrainingDeclaration_TrainingModeEntry
        /// <summary>
		/// This relation retrieves the OriginalEntry child objects.
		/// </summary> 
        [RelationPropertyAttribute("TrainingDeclaration_TrainingModeEntry", QueryDirection.ParentQuery)]
		public virtual TrainingModeEntry OriginalEntry
		{
			get
			{
				TrainingModeEntry ret;
				if (GetInterceptor<TrainingModeEntry>("OriginalEntry", new PropertyGetterCore<TrainingModeEntry>(GetOriginalEntryImpl), out ret)) { return ret; }
				// This is read-only, with the interceptor key "OriginalEntry".
				return GetOriginalEntryImpl();
			}
		}
		
        private TrainingModeEntry GetOriginalEntryImpl() 
		{
			// Uses TrainingDeclaration_TrainingModeEntry, the relation that is not used by
			// TrainingEntry.
			return GetChild<TrainingModeEntry>(EntityRelations.TrainingDeclaration_TrainingModeEntry,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Peer relationship: Declaration_ExternalDeclarationReference
        /// <summary>
 		/// This relation retrieves the ExternalDeclarationReference peer objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_ExternalDeclarationReference", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExternalDeclarationReference> ExternalDeclarationReferences
		{
			get
			{
				ReadOnlyEntityList<ExternalDeclarationReference> ret;
				// This is a public read-only list, with the interceptor key
				// "ExternalDeclarationReferences".
				if (GetInterceptor<ReadOnlyEntityList<ExternalDeclarationReference>>("ExternalDeclarationReferences", new PropertyGetterCore<ReadOnlyEntityList<ExternalDeclarationReference>>(GetExternalDeclarationReferencesImpl), out ret)) { return ret; }
				return GetExternalDeclarationReferencesImpl();
			}
		}
		
        private ReadOnlyEntityList<ExternalDeclarationReference> GetExternalDeclarationReferencesImpl() 
		{
			// Keyed on Declaration_ExternalDeclarationReference, with no query strategy argument.
			return GetManagedChildren<ExternalDeclarationReference>(EntityRelations.Declaration_ExternalDeclarationReference);  
		}
        #endregion


        #region Parent/Child relationship: Declaration_OfflineImport
        /// <summary>
		/// This relation retrieves the OfflineImport child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_OfflineImport", QueryDirection.ParentQuery)]
		public virtual OfflineImport OfflineImport
		{
			get
			{
				OfflineImport ret;
				// This is a read-only single child, with the interceptor key "OfflineImport".
				if (GetInterceptor<OfflineImport>("OfflineImport", new PropertyGetterCore<OfflineImport>(GetOfflineImportImpl), out ret)) { return ret; }
				return GetOfflineImportImpl();
			}
		}
		
        private OfflineImport GetOfflineImportImpl() 
		{
			// Follows Declaration_OfflineImport with the default query strategy.
			return GetChild<OfflineImport>(EntityRelations.Declaration_OfflineImport,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Parent/Child relationship: Declaration_CfspFrontierSummary
        /// <summary>
		/// This relation retrieves the CfspFrontierSummary child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_CfspFrontierSummary", QueryDirection.ParentQuery)]
		public virtual CfspFrontierSummary CfspFrontierSummary
		{
			get
			{
				CfspFrontierSummary ret;
				// The single CfspFrontierSummary comes from Declaration_CfspFrontierSummary, while
				// CfspFrontierSummaries below lists rows from the separate relation
				// Declaration_CfspFrontierSummary_1, so the two properties follow different
				// relations.
				if (GetInterceptor<CfspFrontierSummary>("CfspFrontierSummary", new PropertyGetterCore<CfspFrontierSummary>(GetCfspFrontierSummaryImpl), out ret)) { return ret; }
				return GetCfspFrontierSummaryImpl();
			}
		}
		
        private CfspFrontierSummary GetCfspFrontierSummaryImpl() 
		{
			// Uses GetChild with the default strategy. The list version further down uses
			// GetManagedChildren instead.
			return GetChild<CfspFrontierSummary>(EntityRelations.Declaration_CfspFrontierSummary,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Parent/Child relationship: Declaration_CfspSupplementarySummary
        /// <summary>
		/// This relation retrieves the CfspSupplementarySummary child objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_CfspSupplementarySummary", QueryDirection.ParentQuery)]
		public virtual CfspSupplementarySummary CfspSupplementarySummary
		{
			get
			{
				CfspSupplementarySummary ret;
				// This is read-only, with the interceptor key "CfspSupplementarySummary".
				if (GetInterceptor<CfspSupplementarySummary>("CfspSupplementarySummary", new PropertyGetterCore<CfspSupplementarySummary>(GetCfspSupplementarySummaryImpl), out ret)) { return ret; }
				return GetCfspSupplementarySummaryImpl();
			}
		}
		
        private CfspSupplementarySummary GetCfspSupplementarySummaryImpl() 
		{
			// Follows Declaration_CfspSupplementarySummary with the default query strategy.
			return GetChild<CfspSupplementarySummary>(EntityRelations.Declaration_CfspSupplementarySummary,  PersistenceManager.DefaultQueryStrategy );
    	}
        #endregion


        #region Peer relationship: Declaration_CfspFrontierSummary_1
        /// <summary>
 		/// This relation retrieves the CfspFrontierSummary peer objects.
		/// </summary> 
        [RelationPropertyAttribute("Declaration_CfspFrontierSummary_1", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CfspFrontierSummary> CfspFrontierSummaries
		{
			get
			{
				ReadOnlyEntityList<CfspFrontierSummary> ret;
				// The interceptor key "CfspFrontierSummaries" is plural and differs from the
				// single property's key, so the two can be intercepted separately.
				if (GetInterceptor<ReadOnlyEntityList<CfspFrontierSummary>>("CfspFrontierSummaries", new PropertyGetterCore<ReadOnlyEntityList<CfspFrontierSummary>>(GetCfspFrontierSummariesImpl), out ret)) { return ret; }
				return GetCfspFrontierSummariesImpl();
			}
		}
		
        private ReadOnlyEntityList<CfspFrontierSummary> GetCfspFrontierSummariesImpl() 
		{
			// The relation key ends in _1, which separates it from the
			// Declaration_CfspFrontierSummary relation used by the single-object property.
			return GetManagedChildren<CfspFrontierSummary>(EntityRelations.Declaration_CfspFrontierSummary_1);  
		}
        #endregion


        #region DataColumns
        /// <summary>
		/// List of DataColumn instances that correspond to the DeclarationIDColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationIDColumn
		{
			// Column accessors resolve through TypedTable on every call, so they only work once
			// the row belongs to a DeclarationDataTable.
			get { return TypedTable.DeclarationIDColumn; }
		}

		/// <summary>
		/// Gets the DeclarationID value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid DeclarationID
		{
			get
			{
				Guid ret;
				// DeclarationID has no setter. Its EntityColumn is also the only one whose second
				// flag is true.
				if (GetInterceptor<Guid>("DeclarationID", new PropertyGetterCore<Guid>(GetDeclarationIDImpl), out ret)) { return ret; }
				return GetDeclarationIDImpl();
			}
		}
		
        private Guid GetDeclarationIDImpl() 
		{
			// The false flag pairs with a non-nullable Guid result. Across this class the flag is
			// true exactly where the property type is Nullable or string, which matches the first
			// boolean of the corresponding EntityColumn. The unboxing cast throws if the returned
			// object is null or not a Guid.
			return (Guid)GetColumnValue(DeclarationIDColumn, typeof(Guid), false);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the DeclarationTypeIDColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationTypeIDColumn
		{
			get { return TypedTable.DeclarationTypeIDColumn; }
		}

		/// <summary>
		/// Gets or sets the DeclarationTypeID value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Nullable<System.Guid> DeclarationTypeID
		{
			get
			{
				Nullable<Guid> ret;
				if (GetInterceptor<Nullable<Guid>>("DeclarationTypeID", new PropertyGetterCore<Nullable<Guid>>(GetDeclarationTypeIDImpl), out ret)) { return ret; }
				return GetDeclarationTypeIDImpl();
			}
			set
			{
				// This writes the raw key without going through the DeclarationType relation
				// setter, so this class raises no PropertyChanged on this path.
				if (!SetInterceptor<Nullable<Guid>>("DeclarationTypeID", value, new PropertySetterCore<Nullable<Guid>>(SetDeclarationTypeIDImpl)))
				{
				SetDeclarationTypeIDImpl(value);}
			}
		}
		
        private Nullable<Guid> GetDeclarationTypeIDImpl() 
		{
			// Casting to Nullable<Guid> accepts a null reference and yields a Guid? with no value.
			// A non-null result must be a boxed Guid, or the cast throws InvalidCastException.
			return (Nullable<Guid>)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), true);
		}

        private void SetDeclarationTypeIDImpl(Nullable<Guid> value) 
		{
			// The nullable value is handed on as is. How a Guid? without a value is stored is left
			// to SetColumnValue.
			SetColumnValue(DeclarationTypeIDColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the GatewayIDColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn GatewayIDColumn
		{
			get { return TypedTable.GatewayIDColumn; }
		}

		/// <summary>
		/// Gets or sets the GatewayID value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Nullable<System.Guid> GatewayID
		{
			get
			{
				Nullable<Guid> ret;
				if (GetInterceptor<Nullable<Guid>>("GatewayID", new PropertyGetterCore<Nullable<Guid>>(GetGatewayIDImpl), out ret)) { return ret; }
				return GetGatewayIDImpl();
			}
			set
			{
				// GatewayID and the Gateway setter both write GatewayIDColumn, but only the
				// Gateway path raises PropertyChanged.
				if (!SetInterceptor<Nullable<Guid>>("GatewayID", value, new PropertySetterCore<Nullable<Guid>>(SetGatewayIDImpl)))
				{
				SetGatewayIDImpl(value);}
			}
		}
		
        private Nullable<Guid> GetGatewayIDImpl() 
		{
			// This reads the same column the Gateway relation setter writes, so after d.Gateway =
			// g this returns the key taken from g.GatewayIDColumn.
			return (Nullable<Guid>)GetColumnValue(GatewayIDColumn, typeof(Guid), true);
		}

        private void SetGatewayIDImpl(Nullable<Guid> value) 
		{
			SetColumnValue(GatewayIDColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the DeclarationStatusIDColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationStatusIDColumn
		{
			get { return TypedTable.DeclarationStatusIDColumn; }
		}

		/// <summary>
		/// Gets or sets the DeclarationStatusID value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Nullable<System.Guid> DeclarationStatusID
		{
			get
			{
				Nullable<Guid> ret;
				if (GetInterceptor<Nullable<Guid>>("DeclarationStatusID", new PropertyGetterCore<Nullable<Guid>>(GetDeclarationStatusIDImpl), out ret)) { return ret; }
				return GetDeclarationStatusIDImpl();
			}
			set
			{
				// This writes DeclarationStatusIDColumn directly, bypassing
				// SetDeclarationStatusImpl and its change event.
				if (!SetInterceptor<Nullable<Guid>>("DeclarationStatusID", value, new PropertySetterCore<Nullable<Guid>>(SetDeclarationStatusIDImpl)))
				{
				SetDeclarationStatusIDImpl(value);}
			}
		}
		
        private Nullable<Guid> GetDeclarationStatusIDImpl() 
		{
			// Same nullable read as the other foreign key columns. A row with no status yields a
			// Guid? without a value.
			return (Nullable<Guid>)GetColumnValue(DeclarationStatusIDColumn, typeof(Guid), true);
		}

        private void SetDeclarationStatusIDImpl(Nullable<Guid> value) 
		{
			SetColumnValue(DeclarationStatusIDColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the PreClearanceDeclarationStatusIDColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn PreClearanceDeclarationStatusIDColumn
		{
			get { return TypedTable.PreClearanceDeclarationStatusIDColumn; }
		}

		/// <summary>
		/// Gets or sets the PreClearanceDeclarationStatusID value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Nullable<System.Guid> PreClearanceDeclarationStatusID
		{
			get
			{
				Nullable<Guid> ret;
				if (GetInterceptor<Nullable<Guid>>("PreClearanceDeclarationStatusID", new PropertyGetterCore<Nullable<Guid>>(GetPreClearanceDeclarationStatusIDImpl), out ret)) { return ret; }
				return GetPreClearanceDeclarationStatusIDImpl();
			}
			set
			{
				// This writes PreClearanceDeclarationStatusIDColumn only. DeclarationStatusID is
				// untouched.
				if (!SetInterceptor<Nullable<Guid>>("PreClearanceDeclarationStatusID", value, new PropertySetterCore<Nullable<Guid>>(SetPreClearanceDeclarationStatusIDImpl)))
				{
				SetPreClearanceDeclarationStatusIDImpl(value);}
			}
		}
		
        private Nullable<Guid> GetPreClearanceDeclarationStatusIDImpl() 
		{
			// This reads the column set by the PreClearanceDeclarationStatus relation setter, not
			// DeclarationStatusIDColumn.
			return (Nullable<Guid>)GetColumnValue(PreClearanceDeclarationStatusIDColumn, typeof(Guid), true);
		}

        private void SetPreClearanceDeclarationStatusIDImpl(Nullable<Guid> value) 
		{
			SetColumnValue(PreClearanceDeclarationStatusIDColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the DeclarationTimeColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationTimeColumn
		{
			get { return TypedTable.DeclarationTimeColumn; }
		}

		/// <summary>
		/// Gets or sets the DeclarationTime value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> DeclarationTime
		{
			get
			{
				Nullable<DateTime> ret;
				// DateTime properties follow the same interception route. The interceptor key
				// "DeclarationTime" must equal the property name.
				if (GetInterceptor<Nullable<DateTime>>("DeclarationTime", new PropertyGetterCore<Nullable<DateTime>>(GetDeclarationTimeImpl), out ret)) { return ret; }
				return GetDeclarationTimeImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("DeclarationTime", value, new PropertySetterCore<Nullable<DateTime>>(SetDeclarationTimeImpl)))
				{
				SetDeclarationTimeImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetDeclarationTimeImpl() 
		{
			// The cast to Nullable<DateTime> requires GetColumnValue to return null or a boxed
			// DateTime. Anything else throws.
			return (Nullable<DateTime>)GetColumnValue(DeclarationTimeColumn, typeof(DateTime), true);
		}

        private void SetDeclarationTimeImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(DeclarationTimeColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the StatusSummaryColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn StatusSummaryColumn
		{
			get { return TypedTable.StatusSummaryColumn; }
		}

		/// <summary>
		/// Gets or sets the StatusSummary value
		/// </summary>
        [DBDataType(typeof(string)), MaxTextLength(50)]
		public virtual string StatusSummary
		{
			get
			{
				string ret;
				// Interception key "StatusSummary". The property type is string, so no Nullable
				// wrapper is needed for an empty value.
				if (GetInterceptor<string>("StatusSummary", new PropertyGetterCore<string>(GetStatusSummaryImpl), out ret)) { return ret; }
				return GetStatusSummaryImpl();
			}
			set
			{
				if (!SetInterceptor<string>("StatusSummary", value, new PropertySetterCore<string>(SetStatusSummaryImpl)))
				{
				SetStatusSummaryImpl(value);}
			}
		}
		
        private string GetStatusSummaryImpl() 
		{
			// string is a reference type, so the cast passes a null straight through with no
			// unboxing.
			return (string)GetColumnValue(StatusSummaryColumn, typeof(string), true);
		}

        private void SetStatusSummaryImpl(string value) 
		{
			// The 50-character MaxTextLength is metadata on the property. No length check happens
			// in this method before SetColumnValue.
			SetColumnValue(StatusSummaryColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the StatusModifiedTimeColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn StatusModifiedTimeColumn
		{
			get { return TypedTable.StatusModifiedTimeColumn; }
		}

		/// <summary>
		/// Gets or sets the StatusModifiedTime value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> StatusModifiedTime
		{
			get
			{
				Nullable<DateTime> ret;
				if (GetInterceptor<Nullable<DateTime>>("StatusModifiedTime", new PropertyGetterCore<Nullable<DateTime>>(GetStatusModifiedTimeImpl), out ret)) { return ret; }
				return GetStatusModifiedTimeImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("StatusModifiedTime", value, new PropertySetterCore<Nullable<DateTime>>(SetStatusModifiedTimeImpl)))
				{
				SetStatusModifiedTimeImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetStatusModifiedTimeImpl() 
		{
			// This is read with the nullable flag set, matching the nullable DateTime type of
			// StatusModifiedTime.
			return (Nullable<DateTime>)GetColumnValue(StatusModifiedTimeColumn, typeof(DateTime), true);
		}

        private void SetStatusModifiedTimeImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(StatusModifiedTimeColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the AcceptanceTimeColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn AcceptanceTimeColumn
		{
			get { return TypedTable.AcceptanceTimeColumn; }
		}

		/// <summary>
		/// Gets or sets the AcceptanceTime value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> AcceptanceTime
		{
			get
			{
				Nullable<DateTime> ret;
				if (GetInterceptor<Nullable<DateTime>>("AcceptanceTime", new PropertyGetterCore<Nullable<DateTime>>(GetAcceptanceTimeImpl), out ret)) { return ret; }
				return GetAcceptanceTimeImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("AcceptanceTime", value, new PropertySetterCore<Nullable<DateTime>>(SetAcceptanceTimeImpl)))
				{
				SetAcceptanceTimeImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetAcceptanceTimeImpl() 
		{
			// AcceptanceTime may hold no value. Callers must check HasValue before reading .Value,
			// or they get InvalidOperationException.
			return (Nullable<DateTime>)GetColumnValue(AcceptanceTimeColumn, typeof(DateTime), true);
		}

        private void SetAcceptanceTimeImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(AcceptanceTimeColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the DeclarationStatusModifiedTimeColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn DeclarationStatusModifiedTimeColumn
		{
			get { return TypedTable.DeclarationStatusModifiedTimeColumn; }
		}

		/// <summary>
		/// Gets or sets the DeclarationStatusModifiedTime value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> DeclarationStatusModifiedTime
		{
			get
			{
				Nullable<DateTime> ret;
				if (GetInterceptor<Nullable<DateTime>>("DeclarationStatusModifiedTime", new PropertyGetterCore<Nullable<DateTime>>(GetDeclarationStatusModifiedTimeImpl), out ret)) { return ret; }
				return GetDeclarationStatusModifiedTimeImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("DeclarationStatusModifiedTime", value, new PropertySetterCore<Nullable<DateTime>>(SetDeclarationStatusModifiedTimeImpl)))
				{
				SetDeclarationStatusModifiedTimeImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetDeclarationStatusModifiedTimeImpl() 
		{
			// DeclarationStatusModifiedTime is a separate column from StatusModifiedTime, and each
			// is read and written only through its own accessor.
			return (Nullable<DateTime>)GetColumnValue(DeclarationStatusModifiedTimeColumn, typeof(DateTime), true);
		}

        private void SetDeclarationStatusModifiedTimeImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(DeclarationStatusModifiedTimeColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the LockedColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn LockedColumn
		{
			get { return TypedTable.LockedColumn; }
		}

		/// <summary>
		/// Gets or sets the Locked value
		/// </summary>
        [DBDataType(typeof(bool))]
		public virtual bool Locked
		{
			get
			{
				bool ret;
				// The interceptor key is "Locked". The bool value type means a read can never
				// return null to the caller.
				if (GetInterceptor<bool>("Locked", new PropertyGetterCore<bool>(GetLockedImpl), out ret)) { return ret; }
				return GetLockedImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("Locked", value, new PropertySetterCore<bool>(SetLockedImpl)))
				{
				SetLockedImpl(value);}
			}
		}
		
        private bool GetLockedImpl() 
		{
			// This is non-nullable: the flag is false, and unboxing to bool throws
			// NullReferenceException for a null result and InvalidCastException for a value of
			// another type.
			return (bool)GetColumnValue(LockedColumn, typeof(bool), false);
		}

        private void SetLockedImpl(bool value) 
		{
			SetColumnValue(LockedColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the FinalisedColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn FinalisedColumn
		{
			get { return TypedTable.FinalisedColumn; }
		}

		/// <summary>
		/// Gets or sets the Finalised value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> Finalised
		{
			get
			{
				Nullable<DateTime> ret;
				if (GetInterceptor<Nullable<DateTime>>("Finalised", new PropertyGetterCore<Nullable<DateTime>>(GetFinalisedImpl), out ret)) { return ret; }
				return GetFinalisedImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("Finalised", value, new PropertySetterCore<Nullable<DateTime>>(SetFinalisedImpl)))
				{
				SetFinalisedImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetFinalisedImpl() 
		{
			// Although the name reads like a flag, Finalised is a nullable DateTime column, as its
			// DBDataType and EntityColumn also state.
			return (Nullable<DateTime>)GetColumnValue(FinalisedColumn, typeof(DateTime), true);
		}

        private void SetFinalisedImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(FinalisedColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the IsDeletedColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn IsDeletedColumn
		{
			get { return TypedTable.IsDeletedColumn; }
		}

		/// <summary>
		/// Gets or sets the IsDeleted value
		/// </summary>
        [DBDataType(typeof(bool))]
		public virtual bool IsDeleted
		{
			get
			{
				bool ret;
				if (GetInterceptor<bool>("IsDeleted", new PropertyGetterCore<bool>(GetIsDeletedImpl), out ret)) { return ret; }
				return GetIsDeletedImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsDeleted", value, new PropertySetterCore<bool>(SetIsDeletedImpl)))
				{
				SetIsDeletedImpl(value);}
			}
		}
		
        private bool GetIsDeletedImpl() 
		{
			// This reads the stored IsDeletedColumn value, a column of this row, not the row's
			// DataRowState.
			return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
		}

        private void SetIsDeletedImpl(bool value) 
		{
			SetColumnValue(IsDeletedColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the CreatedOnColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the CreatedOn value
		/// </summary>
        [DBDataType(typeof(DateTime))]
		public virtual System.DateTime CreatedOn
		{
			get
			{
				DateTime ret;
				if (GetInterceptor<DateTime>("CreatedOn", new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out ret)) { return ret; }
				return GetCreatedOnImpl();
			}
			set
			{
				if (!SetInterceptor<DateTime>("CreatedOn", value, new PropertySetterCore<DateTime>(SetCreatedOnImpl)))
				{
				SetCreatedOnImpl(value);}
			}
		}
		
        private DateTime GetCreatedOnImpl() 
		{
			// CreatedOn is a non-nullable DateTime, so the flag is false and the unboxing cast
			// throws if the column yields null.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

        private void SetCreatedOnImpl(DateTime value) 
		{
			SetColumnValue(CreatedOnColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the CreatedByColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; }
		}

		/// <summary>
		/// Gets or sets the CreatedBy value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid CreatedBy
		{
			get
			{
				Guid ret;
				if (GetInterceptor<Guid>("CreatedBy", new PropertyGetterCore<Guid>(GetCreatedByImpl), out ret)) { return ret; }
				return GetCreatedByImpl();
			}
			set
			{
				if (!SetInterceptor<Guid>("CreatedBy", value, new PropertySetterCore<Guid>(SetCreatedByImpl)))
				{
				SetCreatedByImpl(value);}
			}
		}
		
        private Guid GetCreatedByImpl() 
		{
			// CreatedBy is a non-nullable Guid, while ModifiedBy further down is Nullable<Guid>,
			// so only the creator column must always yield a value here.
			return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}

        private void SetCreatedByImpl(Guid value) 
		{
			SetColumnValue(CreatedByColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the ModifiedOnColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Gets or sets the ModifiedOn value
		/// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> ModifiedOn
		{
			get
			{
				Nullable<DateTime> ret;
				if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out ret)) { return ret; }
				return GetModifiedOnImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl)))
				{
				SetModifiedOnImpl(value);}
			}
		}
		
        private Nullable<DateTime> GetModifiedOnImpl() 
		{
			// ModifiedOn is nullable, unlike CreatedOn.
			return (Nullable<DateTime>)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

        private void SetModifiedOnImpl(Nullable<DateTime> value) 
		{
			SetColumnValue(ModifiedOnColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the ModifiedByColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}

		/// <summary>
		/// Gets or sets the ModifiedBy value
		/// </summary>
        [DBDataType(typeof(Guid))]
		public virtual Nullable<System.Guid> ModifiedBy
		{
			get
			{
				Nullable<Guid> ret;
				if (GetInterceptor<Nullable<Guid>>("ModifiedBy", new PropertyGetterCore<Nullable<Guid>>(GetModifiedByImpl), out ret)) { return ret; }
				return GetModifiedByImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<Guid>>("ModifiedBy", value, new PropertySetterCore<Nullable<Guid>>(SetModifiedByImpl)))
				{
				SetModifiedByImpl(value);}
			}
		}
		
        private Nullable<Guid> GetModifiedByImpl() 
		{
			// Nullable read, so a row never modified can return a Guid? without a value.
			return (Nullable<Guid>)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

        private void SetModifiedByImpl(Nullable<Guid> value) 
		{
			SetColumnValue(ModifiedByColumn, value);
		}


		/// <summary>
		/// List of DataColumn instances that correspond to the RowVersionColumn 
		/// of the Declaration DataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the RowVersion value
		/// </summary>
        [DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int ret;
				// The interceptor key is "RowVersion". The int type means reads never return null.
				if (GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out ret)) { return ret; }
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
				{
				SetRowVersionImpl(value);}
			}
		}
		
        private int GetRowVersionImpl() 
		{
			// Non-nullable int read with the flag false. The cast throws if the column yields
			// null.
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

        private void SetRowVersionImpl(int value) 
		{
			// RowVersion has a public setter that writes the column as given. Nothing in this
			// class increments it.
			SetColumnValue(RowVersionColumn, value);
		}


        /// <summary>
        /// Each EntityColumn names the Declaration type, a column name equal to the property name
        /// above, its CLR type, three flags and ReadWrite access. The first flag is true for
        /// exactly the columns whose property is Nullable or string, the second only here for
        /// DeclarationID, and the third is false for all eighteen.
        /// </summary>
        public readonly static EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn GatewayIDEntityColumn = new EntityColumn(typeof(Declaration), "GatewayID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn DeclarationStatusIDEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn PreClearanceDeclarationStatusIDEntityColumn = new EntityColumn(typeof(Declaration), "PreClearanceDeclarationStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn DeclarationTimeEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// The string type is written as System.String, which is the same type as the string used
        /// by the StatusSummary property.
        /// </summary>
        public readonly static EntityColumn StatusSummaryEntityColumn = new EntityColumn(typeof(Declaration), "StatusSummary", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn StatusModifiedTimeEntityColumn = new EntityColumn(typeof(Declaration), "StatusModifiedTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(Declaration), "AcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn DeclarationStatusModifiedTimeEntityColumn = new EntityColumn(typeof(Declaration), "DeclarationStatusModifiedTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// typeof(bool) is the same type as System.Boolean. The first flag is false, in line with
        /// the non-nullable Locked property.
        /// </summary>
        public readonly static EntityColumn LockedEntityColumn = new EntityColumn(typeof(Declaration), "Locked", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(Declaration), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(Declaration), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// CreatedOn and CreatedBy are the two audit columns with the first flag false, matching
        /// their non-nullable properties.
        /// </summary>
        public readonly static EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Declaration), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Declaration), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Declaration), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        public readonly static EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Declaration), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// System.Int32 is the same type as the int RowVersion property. The first flag is false,
        /// as for every non-nullable column here.
        /// </summary>
        public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Declaration), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion



    }
}
