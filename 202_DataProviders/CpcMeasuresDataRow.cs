/*
 * Abstract base for CpcMeasures rows, giving typed properties over the row's columns plus five
 * parent navigation properties. Every getter first offers the read to GetInterceptor and returns
 * its out value when that call returns true; otherwise it calls the private Impl method, which
 * reads the column. Setters go through SetInterceptor the same way. Column objects come from
 * TypedTable, which casts Table to CpcMeasuresDataTable, so the row must belong to that table
 * type. Setting a navigation property writes the parent's key into the matching foreign-key column
 * and raises PropertyChanged under the navigation name. Static EntityColumn fields, one per
 * column, describe each column against CpcMeasures.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Business object; wrapper for the dynamic DataRow, CpcMeasuresDataRow.
    /// </summary>
    [Serializable]
    public abstract class CpcMeasuresDataRow : DeclarationBusinessObjectBase, IRdbEntity
    {


        /// <summary>
        /// Protected, so rows are only created through derived classes; the DataRowBuilder is
        /// handed on from the table's row factory.
        /// </summary>
        protected CpcMeasuresDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #region Synchronization Methods
            
        /// <summary>
        /// Hides the base member with a typed version; the cast throws InvalidCastException if the
        /// row's table is not a CpcMeasuresDataTable, and every column accessor below depends on
        /// it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public new CpcMeasuresDataTable TypedTable 
        { 	
        	get { return (CpcMeasuresDataTable) Table; }
        }
        
        #endregion
        
        /// <summary>
        /// Returns the table type without needing a row instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof (CpcMeasuresDataTable);
        }

        #region Public PropertyGetter/Setter Methods

        /// <summary>
        /// Empty by default; derived classes may override it to supply a where clause.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        /// <summary>
        /// False by default; derived classes may override it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion

  
        /// <summary>
        /// Navigation to the parent Cpc over relation Cpc_CpcMeasures. The getter returns the
        /// interceptor's value when GetInterceptor returns true; otherwise it calls GetCpcImpl. The
        /// setter calls SetCpcImpl itself only when SetInterceptor returns false. The other four
        /// navigation properties follow the same pattern.
        /// </summary>
        [RelationProperty("Cpc_CpcMeasures", QueryDirection.Parent)]
        public virtual Cpc Cpc
        {
            get
            {
                Cpc value;
                 if (GetInterceptor("Cpc", () => { return GetCpcImpl(); }, out value)) return value;
                 return GetCpcImpl();
            }
            set
            {
                if (!SetInterceptor("Cpc", value, (v) => { SetCpcImpl(v); } )) SetCpcImpl(value);
            }
        }

        /// <summary>
        /// Finds the parent through the Cpc_CpcMeasures relation using the persistence manager's
        /// default query strategy.
        /// </summary>
        private Cpc GetCpcImpl()
        {
            return GetParent<Cpc>(EntityRelations.Cpc_CpcMeasures, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// A null parent clears CpcCodeIDColumn; otherwise the parent's own CpcCodeIDColumn value
        /// is copied into this row's column. PropertyChanged is raised for "Cpc" on every call,
        /// even when the key is unchanged. No separate event is raised here for CpcCodeID.
        /// </summary>
        private void SetCpcImpl(Cpc value)
        {
            if (value == null)
                this.SetNull(CpcCodeIDColumn);
            else
                this.SetColumnValue(CpcCodeIDColumn, value, value.CpcCodeIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Cpc"));
        }
  
        /// <summary>
        /// Parent DocumentCode over relation DocumentCode_CpcMeasures, with the same interceptor
        /// pattern as Cpc.
        /// </summary>
        [RelationProperty("DocumentCode_CpcMeasures", QueryDirection.Parent)]
        public virtual DocumentCode DocumentCode
        {
            get
            {
                DocumentCode value;
                 if (GetInterceptor("DocumentCode", () => { return GetDocumentCodeImpl(); }, out value)) return value;
                 return GetDocumentCodeImpl();
            }
            set
            {
                if (!SetInterceptor("DocumentCode", value, (v) => { SetDocumentCodeImpl(v); }  )) SetDocumentCodeImpl(value);
            }
        }

        private DocumentCode GetDocumentCodeImpl()
        {
            return GetParent<DocumentCode>(EntityRelations.DocumentCode_CpcMeasures, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// Null clears DocumentCodeIDColumn; otherwise the parent's DocumentCodeIDColumn value is
        /// copied, and then "DocumentCode" is announced.
        /// </summary>
        private void SetDocumentCodeImpl(DocumentCode value)
        {
            if (value == null)
                this.SetNull(DocumentCodeIDColumn);
            else
                this.SetColumnValue(DocumentCodeIDColumn, value, value.DocumentCodeIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("DocumentCode"));
        }
  
        /// <summary>
        /// Parent DocumentStatus over relation DocumentStatus_CpcMeasures, with the same
        /// interceptor pattern.
        /// </summary>
        [RelationProperty("DocumentStatus_CpcMeasures", QueryDirection.Parent)]
        public virtual DocumentStatus DocumentStatus
        {
            get
            {
                DocumentStatus value;
                 if (GetInterceptor("DocumentStatus", () => { return GetDocumentStatusImpl(); }, out value)) return value;
                 return GetDocumentStatusImpl();
            }
            set
            {
                if (!SetInterceptor("DocumentStatus", value, (v) => { SetDocumentStatusImpl(v); }  )) SetDocumentStatusImpl(value);
            }
        }

        private DocumentStatus GetDocumentStatusImpl()
        {
            return GetParent<DocumentStatus>(EntityRelations.DocumentStatus_CpcMeasures, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// Null clears DocumentStatusIDColumn; otherwise the parent's key is copied, and then
        /// "DocumentStatus" is announced.
        /// </summary>
        private void SetDocumentStatusImpl(DocumentStatus value)
        {
            if (value == null)
                this.SetNull(DocumentStatusIDColumn);
            else
                this.SetColumnValue(DocumentStatusIDColumn, value, value.DocumentStatusIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("DocumentStatus"));
        }
  
        /// <summary>
        /// Parent CpcMeasureType over relation CpcMeasureType_CpcMeasures; the parent's key comes
        /// from its CpcMeasureTypeIDColumn.
        /// </summary>
        [RelationProperty("CpcMeasureType_CpcMeasures", QueryDirection.Parent)]
        public virtual CpcMeasureType CpcMeasureType
        {
            get
            {
                CpcMeasureType value;
                 if (GetInterceptor("CpcMeasureType", () => { return GetCpcMeasureTypeImpl(); }, out value)) return value;
                 return GetCpcMeasureTypeImpl();
            }
            set
            {
                if (!SetInterceptor("CpcMeasureType", value, (v) => { SetCpcMeasureTypeImpl(v); }  )) SetCpcMeasureTypeImpl(value);
            }
        }

        private CpcMeasureType GetCpcMeasureTypeImpl()
        {
            return GetParent<CpcMeasureType>(EntityRelations.CpcMeasureType_CpcMeasures, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// Null clears CpcMeasureTypeIDColumn; otherwise the parent's key is copied, and then
        /// "CpcMeasureType" is announced.
        /// </summary>
        private void SetCpcMeasureTypeImpl(CpcMeasureType value)
        {
            if (value == null)
                this.SetNull(CpcMeasureTypeIDColumn);
            else
                this.SetColumnValue(CpcMeasureTypeIDColumn, value, value.CpcMeasureTypeIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("CpcMeasureType"));
        }
  
        /// <summary>
        /// Parent CpcMeasureGroup over relation CpcMeasureGroup_CpcMeasures, with the same
        /// interceptor pattern.
        /// </summary>
        [RelationProperty("CpcMeasureGroup_CpcMeasures", QueryDirection.Parent)]
        public virtual CpcMeasureGroup CpcMeasureGroup
        {
            get
            {
                CpcMeasureGroup value;
                 if (GetInterceptor("CpcMeasureGroup", () => { return GetCpcMeasureGroupImpl(); }, out value)) return value;
                 return GetCpcMeasureGroupImpl();
            }
            set
            {
                if (!SetInterceptor("CpcMeasureGroup", value, (v) => { SetCpcMeasureGroupImpl(v); }  )) SetCpcMeasureGroupImpl(value);
            }
        }

        private CpcMeasureGroup GetCpcMeasureGroupImpl()
        {
            return GetParent<CpcMeasureGroup>(EntityRelations.CpcMeasureGroup_CpcMeasures, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// Null clears CpcMeasureGroupIDColumn; otherwise the parent's key is copied, and then
        /// "CpcMeasureGroup" is announced.
        /// </summary>
        private void SetCpcMeasureGroupImpl(CpcMeasureGroup value)
        {
            if (value == null)
                this.SetNull(CpcMeasureGroupIDColumn);
            else
                this.SetColumnValue(CpcMeasureGroupIDColumn, value, value.CpcMeasureGroupIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("CpcMeasureGroup"));
        }

        /// <summary>
        /// Column accessors hold no state of their own; each call asks TypedTable for the column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CpcMeasureIDColumn
        {
            get { return TypedTable.CpcMeasureIDColumn; }
        }
        
        
        /// <summary>
        /// Gets the CpcMeasureID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcMeasureID
        {
            // Read-only: this is the only data property without a setter, matching its
            // EntityColumn below, which alone passes true as the fourth argument.
            get 
            {
                    System.Guid value;
                    if (GetInterceptor("CpcMeasureID", () => { return GetCpcMeasureIDImpl(); }, out value)) return value;
                    return GetCpcMeasureIDImpl();
            }
        }
        
        private System.Guid GetCpcMeasureIDImpl() 
        {
            // Passes false as the last argument and casts to a non-nullable Guid, which matches
            // the non-nullable property type.
            return (System.Guid) this.GetColumnValue(CpcMeasureIDColumn, typeof(System.Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CpcCodeIDColumn
        {
            get { return TypedTable.CpcCodeIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the CpcCodeID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcCodeID
        {
            get
            {
                System.Guid value;
                if (GetInterceptor("CpcCodeID", () => { return GetCpcCodeIDImpl(); }, out value)) return value;
                return GetCpcCodeIDImpl();
            }
            set
            {
                if(!SetInterceptor("CpcCodeID", value, (v) => { SetCpcCodeIDImpl(v); })) SetCpcCodeIDImpl(value);
            }
        }

        /// <summary>
        /// Non-nullable read, like CpcMeasureID; the Cpc navigation setter writes to the same
        /// column.
        /// </summary>
        private System.Guid GetCpcCodeIDImpl()
        {
            return (System.Guid) this.GetColumnValue(CpcCodeIDColumn, typeof(System.Guid), false);
        }
        
        private void SetCpcCodeIDImpl(System.Guid value)
        {
            // Writes the raw value without raising PropertyChanged here, unlike the navigation
            // setters.
            this.SetColumnValue(CpcCodeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CpcMeasureGroupIDColumn
        {
            get { return TypedTable.CpcMeasureGroupIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the CpcMeasureGroupID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? CpcMeasureGroupID
        {
            get
            {
                System.Guid? value;
                if (GetInterceptor("CpcMeasureGroupID", () => { return GetCpcMeasureGroupIDImpl(); }, out value)) return value;
                return GetCpcMeasureGroupIDImpl();
            }
            set
            {
                if(!SetInterceptor("CpcMeasureGroupID", value, (v) => { SetCpcMeasureGroupIDImpl(v); })) SetCpcMeasureGroupIDImpl(value);
            }
        }

        private System.Guid? GetCpcMeasureGroupIDImpl()
        {
            // Passes true, matching the Guid? return type; the cast to Guid? accepts a null
            // result. The same column backs the CpcMeasureGroup navigation.
            return (System.Guid?) this.GetColumnValue(CpcMeasureGroupIDColumn, typeof(System.Guid), true);
        }
        
        private void SetCpcMeasureGroupIDImpl(System.Guid? value)
        {
            // A null Guid? is handed to SetColumnValue as is.
            this.SetColumnValue(CpcMeasureGroupIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CpcMeasureTypeIDColumn
        {
            get { return TypedTable.CpcMeasureTypeIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the CpcMeasureTypeID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? CpcMeasureTypeID
        {
            get
            {
                System.Guid? value;
                if (GetInterceptor("CpcMeasureTypeID", () => { return GetCpcMeasureTypeIDImpl(); }, out value)) return value;
                return GetCpcMeasureTypeIDImpl();
            }
            set
            {
                if(!SetInterceptor("CpcMeasureTypeID", value, (v) => { SetCpcMeasureTypeIDImpl(v); })) SetCpcMeasureTypeIDImpl(value);
            }
        }

        private System.Guid? GetCpcMeasureTypeIDImpl()
        {
            // Nullable read of the column that the CpcMeasureType navigation also writes.
            return (System.Guid?) this.GetColumnValue(CpcMeasureTypeIDColumn, typeof(System.Guid), true);
        }
        
        private void SetCpcMeasureTypeIDImpl(System.Guid? value)
        {
            this.SetColumnValue(CpcMeasureTypeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DocumentCodeIDColumn
        {
            get { return TypedTable.DocumentCodeIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the DocumentCodeID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? DocumentCodeID
        {
            get
            {
                System.Guid? value;
                if (GetInterceptor("DocumentCodeID", () => { return GetDocumentCodeIDImpl(); }, out value)) return value;
                return GetDocumentCodeIDImpl();
            }
            set
            {
                if(!SetInterceptor("DocumentCodeID", value, (v) => { SetDocumentCodeIDImpl(v); })) SetDocumentCodeIDImpl(value);
            }
        }

        private System.Guid? GetDocumentCodeIDImpl()
        {
            // Nullable read of the column backing the DocumentCode navigation.
            return (System.Guid?) this.GetColumnValue(DocumentCodeIDColumn, typeof(System.Guid), true);
        }
        
        private void SetDocumentCodeIDImpl(System.Guid? value)
        {
            this.SetColumnValue(DocumentCodeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DocumentStatusIDColumn
        {
            get { return TypedTable.DocumentStatusIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the DocumentStatusID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? DocumentStatusID
        {
            get
            {
                System.Guid? value;
                if (GetInterceptor("DocumentStatusID", () => { return GetDocumentStatusIDImpl(); }, out value)) return value;
                return GetDocumentStatusIDImpl();
            }
            set
            {
                if(!SetInterceptor("DocumentStatusID", value, (v) => { SetDocumentStatusIDImpl(v); })) SetDocumentStatusIDImpl(value);
            }
        }

        private System.Guid? GetDocumentStatusIDImpl()
        {
            // Nullable read of the column backing the DocumentStatus navigation.
            return (System.Guid?) this.GetColumnValue(DocumentStatusIDColumn, typeof(System.Guid), true);
        }
        
        private void SetDocumentStatusIDImpl(System.Guid? value)
        {
            this.SetColumnValue(DocumentStatusIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CpcMeasureReliefAllowedIDColumn
        {
            get { return TypedTable.CpcMeasureReliefAllowedIDColumn; }
        }
        
        /// <summary>
        /// Gets\sets the CpcMeasureReliefAllowedID property value.
        /// </summary>
        /// <value>System.Guid</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? CpcMeasureReliefAllowedID
        {
            get
            {
                System.Guid? value;
                if (GetInterceptor("CpcMeasureReliefAllowedID", () => { return GetCpcMeasureReliefAllowedIDImpl(); }, out value)) return value;
                return GetCpcMeasureReliefAllowedIDImpl();
            }
            set
            {
                if(!SetInterceptor("CpcMeasureReliefAllowedID", value, (v) => { SetCpcMeasureReliefAllowedIDImpl(v); })) SetCpcMeasureReliefAllowedIDImpl(value);
            }
        }

        private System.Guid? GetCpcMeasureReliefAllowedIDImpl()
        {
            // Nullable key with no navigation property in this class; only the raw Guid? is
            // exposed.
            return (System.Guid?) this.GetColumnValue(CpcMeasureReliefAllowedIDColumn, typeof(System.Guid), true);
        }
        
        private void SetCpcMeasureReliefAllowedIDImpl(System.Guid? value)
        {
            this.SetColumnValue(CpcMeasureReliefAllowedIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RelationshipIndicatorColumn
        {
            get { return TypedTable.RelationshipIndicatorColumn; }
        }
        
        /// <summary>
        /// Gets\sets the RelationshipIndicator property value.
        /// </summary>
        /// <value>System.String</value>
        [MaxTextLength(1), DBDataType(typeof(System.String))]
        public virtual System.String RelationshipIndicator
        {
            get
            {
                System.String value;
                if (GetInterceptor("RelationshipIndicator", () => { return GetRelationshipIndicatorImpl(); }, out value)) return value;
                return GetRelationshipIndicatorImpl();
            }
            set
            {
                if(!SetInterceptor("RelationshipIndicator", value, (v) => { SetRelationshipIndicatorImpl(v); })) SetRelationshipIndicatorImpl(value);
            }
        }

        private System.String GetRelationshipIndicatorImpl()
        {
            // Nullable string read; passes true like the Guid? columns.
            return (System.String) this.GetColumnValue(RelationshipIndicatorColumn, typeof(System.String), true);
        }
        
        private void SetRelationshipIndicatorImpl(System.String value)
        {
            this.SetColumnValue(RelationshipIndicatorColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PotentialDutyRequiredColumn
        {
            get { return TypedTable.PotentialDutyRequiredColumn; }
        }
        
        /// <summary>
        /// Gets\sets the PotentialDutyRequired property value.
        /// </summary>
        /// <value>System.Boolean</value>
        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean PotentialDutyRequired
        {
            get
            {
                System.Boolean value;
                if (GetInterceptor("PotentialDutyRequired", () => { return GetPotentialDutyRequiredImpl(); }, out value)) return value;
                return GetPotentialDutyRequiredImpl();
            }
            set
            {
                if(!SetInterceptor("PotentialDutyRequired", value, (v) => { SetPotentialDutyRequiredImpl(v); })) SetPotentialDutyRequiredImpl(value);
            }
        }

        private System.Boolean GetPotentialDutyRequiredImpl()
        {
            // Non-nullable Boolean read; passes false, so the cast expects a bool value.
            return (System.Boolean) this.GetColumnValue(PotentialDutyRequiredColumn, typeof(System.Boolean), false);
        }
        
        private void SetPotentialDutyRequiredImpl(System.Boolean value)
        {
            this.SetColumnValue(PotentialDutyRequiredColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn
        {
            get { return TypedTable.ModifiedOnColumn; }
        }
        
        /// <summary>
        /// Gets\sets the ModifiedOn property value.
        /// </summary>
        /// <value>System.DateTime</value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn
        {
            get
            {
                System.DateTime? value;
                if (GetInterceptor("ModifiedOn", () => { return GetModifiedOnImpl(); }, out value)) return value;
                return GetModifiedOnImpl();
            }
            set
            {
                if(!SetInterceptor("ModifiedOn", value, (v) => { SetModifiedOnImpl(v); })) SetModifiedOnImpl(value);
            }
        }

        private System.DateTime? GetModifiedOnImpl()
        {
            // Nullable DateTime read.
            return (System.DateTime?) this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }
        
        private void SetModifiedOnImpl(System.DateTime? value)
        {
            // The value is stored as given, and nothing here sets it automatically.
            this.SetColumnValue(ModifiedOnColumn, value);
        }

        #region EntityColumn Fields

        /// <summary>
        /// One EntityColumn per column, all registered against CpcMeasures. The third argument is
        /// true exactly for the nullable properties, which are also the ones read with true above.
        /// The fourth argument is true only for CpcMeasureID.
        /// </summary>
        public new static readonly EntityColumn CpcMeasureIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "CpcMeasureID", typeof(System.Guid), false, true, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "CpcCodeID", typeof(System.Guid), false, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn CpcMeasureGroupIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "CpcMeasureGroupID", typeof(System.Guid), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn CpcMeasureTypeIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "CpcMeasureTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn DocumentCodeIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "DocumentCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn DocumentStatusIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "DocumentStatusID", typeof(System.Guid), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn CpcMeasureReliefAllowedIDEntityColumn = new EntityColumn(typeof(CpcMeasures), "CpcMeasureReliefAllowedID", typeof(System.Guid), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn RelationshipIndicatorEntityColumn = new EntityColumn(typeof(CpcMeasures), "RelationshipIndicator", typeof(System.String), true, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn PotentialDutyRequiredEntityColumn = new EntityColumn(typeof(CpcMeasures), "PotentialDutyRequired", typeof(System.Boolean), false, false, false, DataSourceAccessType.Readwrite); 
        public new static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CpcMeasures), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.Readwrite); 
        #endregion

    }

}
