namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using FensaFen;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using System.ComponentModel;
    using FensaFen.Util;
    
    /// <summary>
    /// Strongly typed entity class, containing the code-generated properties and columns for the JobTaskStatus business object.<br />
    /// <br />Description: .
    /// </summary>
    ///
    [Serializable()]
    public abstract class JobTaskStatusDataRow :
                      CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
        #region Static Column Fields
        /// <summary>
        /// Column for the property <see cref="JobTaskStatusID"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the JobTaskStatusID property.</value>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "JobTaskStatusID",
                        typeof(System.Guid),
                        false,
                        true,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="JobHeaderID"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the JobHeaderID property.</value>
        public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "JobHeaderID",
                        typeof(System.Guid),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="JobTaskID"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the JobTaskID property.</value>
        public static readonly EntityColumn JobTaskIDEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "JobTaskID",
                        typeof(System.Guid),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="DisplayOrder"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the DisplayOrder property.</value>
        public static readonly EntityColumn DisplayOrderEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "DisplayOrder",
                        typeof(int),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="IsCompleted"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the IsCompleted property.</value>
        public static readonly EntityColumn IsCompletedEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "IsCompleted",
                        typeof(bool),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="CompletedOn"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the CompletedOn property.</value>
        public static readonly EntityColumn CompletedOnEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "CompletedOn",
                        typeof(System.DateTime),
                        true,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="CompletedBy"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the CompletedBy property.</value>
        public static readonly EntityColumn CompletedByEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "CompletedBy",
                        typeof(System.Guid),
                        true,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="IsDeleted"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the IsDeleted property.</value>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "IsDeleted",
                        typeof(bool),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="CreatedOn"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the CreatedOn property.</value>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "CreatedOn",
                        typeof(System.DateTime),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="CreatedBy"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the CreatedBy property.</value>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "CreatedBy",
                        typeof(System.Guid),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="ModifiedOn"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the ModifiedOn property.</value>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "ModifiedOn",
                        typeof(System.DateTime),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="ModifiedBy"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the ModifiedBy property.</value>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "ModifiedBy",
                        typeof(System.Guid),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Column for the property <see cref="RowVersion"/>.
        /// </summary>
        /// <value><see cref="FensaFen.Persistence.EntityColumn"/> corresponding to the RowVersion property.</value>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
                        typeof(JobTaskStatus),
                        "RowVersion",
                        typeof(int),
                        false,
                        false,
                        false, DataSourceAccessType.ReadWrite);
        #endregion

        #region Construction

        protected JobTaskStatusDataRow (DataRowBuilder pRowBuilder)
                : base (pRowBuilder) {
        }
        #endregion

        /// <summary>
        /// Typed Table for this entity.
        /// </summary>

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]public JobTaskStatusDataTable TypedTable {
          get {
                return ((JobTaskStatusDataTable)(base.Table));
            }
        }

        /// <summary>
        /// Method to return the type for this business object's table
        /// (i.e. JobTaskStatusDataTable), generally used when creating a filtered query instance.
        /// </summary>
        /// <returns>The type for this business object's table.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)] public static Type GetTableType() {
          return typeof (JobTaskStatusDataTable);
        }

        /// <summary>
        /// Virtual property used in dynamically defined queries to inject a SQL Where clause
        /// into the query. Typically, this would be replaced with a new implementation in
        /// a TableExtension class.
        /// </summary>
        /// <value>Empty string since there is no SQL Where Clause.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }

        /// <summary>
        /// Virtual property used in dynamically defined queries to determine whether
        /// or not to include the select clause 'Distinct' in the generated sql query.
        /// Typically, this would be replaced with a new implementation in
        /// a TableExtension class.
        /// </summary>
        /// <value>false</value>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }

        #region Parent Property - JobHeader_JobTaskStatus

        /// <summary>
        /// Called from the JobHeader property. Returns the JobHeader instance after getting the data if necessary.
        /// </summary>
        private JobHeader GetJobHeaderImpl() {
            return this.GetParent<JobHeader>(EntityRelations.JobHeader_JobTaskStatus, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This parent property will be set during queries if the 'JobHeader_JobTaskStatus' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobHeader_JobTaskStatus", QueryDirection.ParentQuery)]
        public virtual JobHeader JobHeader  {
          get {
                JobHeader value;

                if (base.GetInterceptor<JobHeader>("JobHeader", new PropertyGetterCore<JobHeader>(GetJobHeaderImpl), out value)) {
                  return value;
                }

                return GetJobHeaderImpl();
            }
          set  {
                if (!base.SetInterceptor<JobHeader>("JobHeader", value, new PropertySetterCore<JobHeader>(SetJobHeaderImpl))) {
                  SetJobHeaderImpl(value);
                }
            }
        }
        /// <summary>
        /// Called from the JobHeader property.
        /// Sets the value of the property and takes care of managing the backreference property.
        /// </summary>
        /// <param name="value">The parent JobHeader entity.</param>
        private void SetJobHeaderImpl(JobHeader value) {
            if (value == null) {
              this.SetNull(JobHeaderIDColumn);
            } else {
              this.SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);
            }
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobHeader"));
        }

        #endregion

        #region Parent Property - JobTask_JobTaskStatus

        /// <summary>
        /// Called from the JobTask property. Returns the JobTask instance after getting the data if necessary.
        /// </summary>
        private JobTask GetJobTaskImpl() {
            return this.GetParent<JobTask>(EntityRelations.JobTask_JobTaskStatus, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This parent property will be set during queries if the 'JobTask_JobTaskStatus' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTask_JobTaskStatus", QueryDirection.ParentQuery)]
        public virtual JobTask JobTask  {
          get {
                JobTask value;

                if (base.GetInterceptor<JobTask>("JobTask", new PropertyGetterCore<JobTask>(GetJobTaskImpl), out value)) {
                  return value;
                }

                return GetJobTaskImpl();
            }
          set  {
                if (!base.SetInterceptor<JobTask>("JobTask", value, new PropertySetterCore<JobTask>(SetJobTaskImpl))) {
                  SetJobTaskImpl(value);
                }
            }
        }
        /// <summary>
        /// Called from the JobTask property.
        /// Sets the value of the property and takes care of managing the backreference property.
        /// </summary>
        /// <param name="value">The parent JobTask entity.</param>
        private void SetJobTaskImpl(JobTask value) {
            if (value == null) {
              this.SetNull(JobTaskIDColumn);
            } else {
              this.SetColumnValue(JobTaskIDColumn, value, value.JobTaskIDColumn);
            }
          OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTask"));
        }

        #endregion

        #region Child Property - JobTaskStatus_JobTaskStatusAgentInventory

        /// <summary>
        /// Called from the JobTaskStatusAgentInventory property.
        /// Returns the JobTaskStatusAgentInventory instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusAgentInventory GetJobTaskStatusAgentInventoryImpl() {
            return this.GetChild<JobTaskStatusAgentInventory>(EntityRelations.JobTaskStatus_JobTaskStatusAgentInventory, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusAgentInventory' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusAgentInventory", QueryDirection.ParentQuery)]
        internal virtual JobTaskStatusAgentInventory JobTaskStatusAgentInventory  {
          get {
                JobTaskStatusAgentInventory value;

                if (base.GetInterceptor<JobTaskStatusAgentInventory>("JobTaskStatusAgentInventory", new PropertyGetterCore<JobTaskStatusAgentInventory>(GetJobTaskStatusAgentInventoryImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusAgentInventoryImpl();
            }
        }
        #endregion

        #region Child Property - JobTaskStatus_JobTaskStatusDeclaration

        /// <summary>
        /// Called from the JobTaskStatusDeclarations property.
        /// Returns the JobTaskStatusDeclarations instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusDeclaration> GetJobTaskStatusDeclarationsImpl() {
            return this.GetManagedChildren<JobTaskStatusDeclaration>(EntityRelations.JobTaskStatus_JobTaskStatusDeclaration);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusDeclaration' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusDeclaration", QueryDirection.ChildQuery)]
        internal virtual ReadOnlyEntityList<JobTaskStatusDeclaration> JobTaskStatusDeclarations  {
          get {
                ReadOnlyEntityList<JobTaskStatusDeclaration> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusDeclaration>>("JobTaskStatusDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusDeclaration>>(GetJobTaskStatusDeclarationsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusDeclarationsImpl();
            }
        }
        #endregion

        #region Child Property - JobTaskStatus_JobTaskStatusDepHeader

        /// <summary>
        /// Called from the JobTaskStatusDepHeader property.
        /// Returns the JobTaskStatusDepHeader instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusDepHeader GetJobTaskStatusDepHeaderImpl() {
            return this.GetChild<JobTaskStatusDepHeader>(EntityRelations.JobTaskStatus_JobTaskStatusDepHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusDepHeader' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusDepHeader", QueryDirection.ParentQuery)]
        internal virtual JobTaskStatusDepHeader JobTaskStatusDepHeader  {
          get {
                JobTaskStatusDepHeader value;

                if (base.GetInterceptor<JobTaskStatusDepHeader>("JobTaskStatusDepHeader", new PropertyGetterCore<JobTaskStatusDepHeader>(GetJobTaskStatusDepHeaderImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusDepHeaderImpl();
            }
        }
        #endregion

        #region Child Property - JobTaskStatus_JobTaskStatusShipment

        /// <summary>
        /// Called from the JobTaskStatusShipment property.
        /// Returns the JobTaskStatusShipment instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusShipment GetJobTaskStatusShipmentImpl() {
            return this.GetChild<JobTaskStatusShipment>(EntityRelations.JobTaskStatus_JobTaskStatusShipment, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusShipment' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusShipment", QueryDirection.ParentQuery)]
        internal virtual JobTaskStatusShipment JobTaskStatusShipment  {
          get {
                JobTaskStatusShipment value;

                if (base.GetInterceptor<JobTaskStatusShipment>("JobTaskStatusShipment", new PropertyGetterCore<JobTaskStatusShipment>(GetJobTaskStatusShipmentImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusShipmentImpl();
            }
        }
        #endregion

        #region Child Property - JobTaskStatus_JobTaskStatusStockHeader

        /// <summary>
        /// Called from the JobTaskStatusStockHeader property.
        /// Returns the JobTaskStatusStockHeader instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusStockHeader GetJobTaskStatusStockHeaderImpl() {
            return this.GetChild<JobTaskStatusStockHeader>(EntityRelations.JobTaskStatus_JobTaskStatusStockHeader, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusStockHeader' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusStockHeader", QueryDirection.ParentQuery)]
        internal virtual JobTaskStatusStockHeader JobTaskStatusStockHeader  {
          get {
                JobTaskStatusStockHeader value;

                if (base.GetInterceptor<JobTaskStatusStockHeader>("JobTaskStatusStockHeader", new PropertyGetterCore<JobTaskStatusStockHeader>(GetJobTaskStatusStockHeaderImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusStockHeaderImpl();
            }
        }
        #endregion

        #region CHILD Property - JobTaskStatus_JobTaskStatusCollectionNote
        /// <summary>
        /// Called from the JobTaskStatusCollectionNote property.
        /// Returns the JobTaskStatusCollectionNote instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusCollectionNote GetJobTaskStatusCollectionNoteImpl() {
            return this.GetChild<JobTaskStatusCollectionNote>(EntityRelations.JobTaskStatus_JobTaskStatusCollectionNote, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusCollectionNote' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCollectionNote", QueryDirection.ParentQuery)]
        public virtual JobTaskStatusCollectionNote JobTaskStatusCollectionNote  {
          get {
                JobTaskStatusCollectionNote value;

                if (base.GetInterceptor<JobTaskStatusCollectionNote>("JobTaskStatusCollectionNote", new PropertyGetterCore<JobTaskStatusCollectionNote>(GetJobTaskStatusCollectionNoteImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusCollectionNoteImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusDeliveryNote
        /// <summary>
        /// Called from the JobTaskStatusDeliveryNote property.
        /// Returns the JobTaskStatusDeliveryNote instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusDeliveryNote GetJobTaskStatusDeliveryNoteImpl() {
            return this.GetChild<JobTaskStatusDeliveryNote>(EntityRelations.JobTaskStatus_JobTaskStatusDeliveryNote, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusDeliveryNote' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusDeliveryNote", QueryDirection.ParentQuery)]
        public virtual JobTaskStatusDeliveryNote JobTaskStatusDeliveryNote  {
          get {
                JobTaskStatusDeliveryNote value;

                if (base.GetInterceptor<JobTaskStatusDeliveryNote>("JobTaskStatusDeliveryNote", new PropertyGetterCore<JobTaskStatusDeliveryNote>(GetJobTaskStatusDeliveryNoteImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusDeliveryNoteImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusJobCosting
        /// <summary>
        /// Called from the JobTaskStatusJobCosting property.
        /// Returns the JobTaskStatusJobCosting instance after getting the data if necessary.
        /// </summary>
        private JobTaskStatusJobCosting GetJobTaskStatusJobCostingImpl() {
            return this.GetChild<JobTaskStatusJobCosting>(EntityRelations.JobTaskStatus_JobTaskStatusJobCosting, this.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusJobCosting' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusJobCosting", QueryDirection.ParentQuery)]
        public virtual JobTaskStatusJobCosting JobTaskStatusJobCosting  {
          get {
                JobTaskStatusJobCosting value;

                if (base.GetInterceptor<JobTaskStatusJobCosting>("JobTaskStatusJobCosting", new PropertyGetterCore<JobTaskStatusJobCosting>(GetJobTaskStatusJobCostingImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusJobCostingImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusCdsDeclaration
        /// <summary>
        /// Called from the JobTaskStatusCdsDeclarations property.
        /// Returns the JobTaskStatusCdsDeclarations instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusCdsDeclaration> GetJobTaskStatusCdsDeclarationsImpl() {
            return this.GetManagedChildren<JobTaskStatusCdsDeclaration>(EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusCdsDeclaration' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCdsDeclaration", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatusCdsDeclaration> JobTaskStatusCdsDeclarations  {
          get {
                ReadOnlyEntityList<JobTaskStatusCdsDeclaration> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsDeclaration>>("JobTaskStatusCdsDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusCdsDeclaration>>(GetJobTaskStatusCdsDeclarationsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusCdsDeclarationsImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusCdsOfflineImport
        /// <summary>
        /// Called from the JobTaskStatusCdsOfflineImports property.
        /// Returns the JobTaskStatusCdsOfflineImports instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> GetJobTaskStatusCdsOfflineImportsImpl() {
            return this.GetManagedChildren<JobTaskStatusCdsOfflineImport>(EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineImport);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusCdsOfflineImport' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCdsOfflineImport", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> JobTaskStatusCdsOfflineImports  {
          get {
                ReadOnlyEntityList<JobTaskStatusCdsOfflineImport> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsOfflineImport>>("JobTaskStatusCdsOfflineImports", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusCdsOfflineImport>>(GetJobTaskStatusCdsOfflineImportsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusCdsOfflineImportsImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusCdsOfflineExport
        /// <summary>
        /// Called from the JobTaskStatusCdsOfflineExports property.
        /// Returns the JobTaskStatusCdsOfflineExports instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> GetJobTaskStatusCdsOfflineExportsImpl() {
            return this.GetManagedChildren<JobTaskStatusCdsOfflineExport>(EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineExport);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusCdsOfflineExport' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCdsOfflineExport", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> JobTaskStatusCdsOfflineExports  {
          get {
                ReadOnlyEntityList<JobTaskStatusCdsOfflineExport> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusCdsOfflineExport>>("JobTaskStatusCdsOfflineExports", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusCdsOfflineExport>>(GetJobTaskStatusCdsOfflineExportsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusCdsOfflineExportsImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusIcsDeclaration
        /// <summary>
        /// Called from the JobTaskStatusIcsDeclarations property.
        /// Returns the JobTaskStatusIcsDeclarations instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusIcsDeclaration> GetJobTaskStatusIcsDeclarationsImpl() {
            return this.GetManagedChildren<JobTaskStatusIcsDeclaration>(EntityRelations.JobTaskStatus_JobTaskStatusIcsDeclaration);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusIcsDeclaration' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusIcsDeclaration", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatusIcsDeclaration> JobTaskStatusIcsDeclarations  {
          get {
                ReadOnlyEntityList<JobTaskStatusIcsDeclaration> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusIcsDeclaration>>("JobTaskStatusIcsDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusIcsDeclaration>>(GetJobTaskStatusIcsDeclarationsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusIcsDeclarationsImpl();
            }
        }
        #endregion
        #region CHILD Property - JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration
        /// <summary>
        /// Called from the JobTaskStatusSafetyAndSecurityDeclarations property.
        /// Returns the JobTaskStatusSafetyAndSecurityDeclarations instance after getting the data if necessary.
        /// </summary>
        private ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> GetJobTaskStatusSafetyAndSecurityDeclarationsImpl() {
            return this.GetManagedChildren<JobTaskStatusSafetyAndSecurityDeclaration>(EntityRelations.JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration);
        }
        /// <summary>
        /// This childproperty will be set during queries if the 'JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration' relation is part of the part of the query strategy.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusSafetyAndSecurityDeclaration", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> JobTaskStatusSafetyAndSecurityDeclarations  {
          get {
                ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration> value;

                if (base.GetInterceptor<ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration>>("JobTaskStatusSafetyAndSecurityDeclarations", new PropertyGetterCore<ReadOnlyEntityList<JobTaskStatusSafetyAndSecurityDeclaration>>(GetJobTaskStatusSafetyAndSecurityDeclarationsImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusSafetyAndSecurityDeclarationsImpl();
            }
        }
        #endregion

        /// <summary>
        /// Returns the strongly typed DataColumn for the JobTaskStatusID column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn JobTaskStatusIDColumn {
            get {
                return this.TypedTable.JobTaskStatusIDColumn;
            }
        }

        /// <summary>
        /// Gets the value of the JobTaskStatusID property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTaskStatusID {
          get  {
                System.Guid value;

                if (this.GetInterceptor<System.Guid>("JobTaskStatusID", new PropertyGetterCore<System.Guid>(GetJobTaskStatusIDImpl), out value)) {
                  return value;
                }

                return GetJobTaskStatusIDImpl();
            }
        }

        /// <summary>
        /// Called from the JobTaskStatusID property to retrieve the value.
        /// </summary>
        private System.Guid  GetJobTaskStatusIDImpl() {
            return (System.Guid)(this.GetColumnValue(JobTaskStatusIDColumn, typeof(System.Guid), false));
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the JobHeaderID column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn JobHeaderIDColumn {
            get {
                return this.TypedTable.JobHeaderIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the JobHeaderID property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobHeaderID {
          get  {
                System.Guid value;

                if (this.GetInterceptor<System.Guid>("JobHeaderID", new PropertyGetterCore<System.Guid>(GetJobHeaderIDImpl), out value)) {
                  return value;
                }

                return GetJobHeaderIDImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Guid>("JobHeaderID", value, new PropertySetterCore<System.Guid>(SetJobHeaderIDImpl))) {
                  SetJobHeaderIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the JobHeaderID property to retrieve the value.
        /// </summary>
        private System.Guid  GetJobHeaderIDImpl() {
            return (System.Guid)(this.GetColumnValue(JobHeaderIDColumn, typeof(System.Guid), false));
        }

        /// <summary>
        /// Called from the JobHeaderID property to set the value.
        /// </summary>
        private void  SetJobHeaderIDImpl(System.Guid value) {
            this.SetColumnValue(JobHeaderIDColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the JobTaskID column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn JobTaskIDColumn {
            get {
                return this.TypedTable.JobTaskIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the JobTaskID property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTaskID {
          get  {
                System.Guid value;

                if (this.GetInterceptor<System.Guid>("JobTaskID", new PropertyGetterCore<System.Guid>(GetJobTaskIDImpl), out value)) {
                  return value;
                }

                return GetJobTaskIDImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Guid>("JobTaskID", value, new PropertySetterCore<System.Guid>(SetJobTaskIDImpl))) {
                  SetJobTaskIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the JobTaskID property to retrieve the value.
        /// </summary>
        private System.Guid  GetJobTaskIDImpl() {
            return (System.Guid)(this.GetColumnValue(JobTaskIDColumn, typeof(System.Guid), false));
        }

        /// <summary>
        /// Called from the JobTaskID property to set the value.
        /// </summary>
        private void  SetJobTaskIDImpl(System.Guid value) {
            this.SetColumnValue(JobTaskIDColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the DisplayOrder column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn DisplayOrderColumn {
            get {
                return this.TypedTable.DisplayOrderColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the DisplayOrder property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 DisplayOrder {
          get  {
                System.Int32 value;

                if (this.GetInterceptor<System.Int32>("DisplayOrder", new PropertyGetterCore<System.Int32>(GetDisplayOrderImpl), out value)) {
                  return value;
                }

                return GetDisplayOrderImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Int32>("DisplayOrder", value, new PropertySetterCore<System.Int32>(SetDisplayOrderImpl))) {
                  SetDisplayOrderImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the DisplayOrder property to retrieve the value.
        /// </summary>
        private System.Int32  GetDisplayOrderImpl() {
            return (System.Int32)(this.GetColumnValue(DisplayOrderColumn, typeof(System.Int32), false));
        }

        /// <summary>
        /// Called from the DisplayOrder property to set the value.
        /// </summary>
        private void  SetDisplayOrderImpl(System.Int32 value) {
            this.SetColumnValue(DisplayOrderColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the IsCompleted column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn IsCompletedColumn {
            get {
                return this.TypedTable.IsCompletedColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the IsCompleted property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsCompleted {
          get  {
                System.Boolean value;

                if (this.GetInterceptor<System.Boolean>("IsCompleted", new PropertyGetterCore<System.Boolean>(GetIsCompletedImpl), out value)) {
                  return value;
                }

                return GetIsCompletedImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Boolean>("IsCompleted", value, new PropertySetterCore<System.Boolean>(SetIsCompletedImpl))) {
                  SetIsCompletedImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the IsCompleted property to retrieve the value.
        /// </summary>
        private System.Boolean  GetIsCompletedImpl() {
            return (System.Boolean)(this.GetColumnValue(IsCompletedColumn, typeof(System.Boolean), false));
        }

        /// <summary>
        /// Called from the IsCompleted property to set the value.
        /// </summary>
        private void  SetIsCompletedImpl(System.Boolean value) {
            this.SetColumnValue(IsCompletedColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the CompletedOn column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CompletedOnColumn {
            get {
                return this.TypedTable.CompletedOnColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CompletedOn property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> CompletedOn {
          get  {
                System.Nullable<System.DateTime> value;

                if (this.GetInterceptor<System.Nullable<System.DateTime>>("CompletedOn", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetCompletedOnImpl), out value)) {
                  return value;
                }

                return GetCompletedOnImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Nullable<System.DateTime>>("CompletedOn", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetCompletedOnImpl))) {
                  SetCompletedOnImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the CompletedOn property to retrieve the value.
        /// </summary>
        private System.Nullable<System.DateTime>  GetCompletedOnImpl() {
            return (System.Nullable<System.DateTime>)(this.GetColumnValue(CompletedOnColumn, typeof(System.DateTime), true));
        }

        /// <summary>
        /// Called from the CompletedOn property to set the value.
        /// </summary>
        private void  SetCompletedOnImpl(System.Nullable<System.DateTime> value) {
            this.SetColumnValue(CompletedOnColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the CompletedBy column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CompletedByColumn {
            get {
                return this.TypedTable.CompletedByColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CompletedBy property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CompletedBy {
          get  {
                System.Nullable<System.Guid> value;

                if (this.GetInterceptor<System.Nullable<System.Guid>>("CompletedBy", new PropertyGetterCore<System.Nullable<System.Guid>>(GetCompletedByImpl), out value)) {
                  return value;
                }

                return GetCompletedByImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("CompletedBy", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetCompletedByImpl))) {
                  SetCompletedByImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the CompletedBy property to retrieve the value.
        /// </summary>
        private System.Nullable<System.Guid>  GetCompletedByImpl() {
            return (System.Nullable<System.Guid>)(this.GetColumnValue(CompletedByColumn, typeof(System.Guid), true));
        }

        /// <summary>
        /// Called from the CompletedBy property to set the value.
        /// </summary>
        private void  SetCompletedByImpl(System.Nullable<System.Guid> value) {
            this.SetColumnValue(CompletedByColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the IsDeleted column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn IsDeletedColumn {
            get {
                return this.TypedTable.IsDeletedColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the IsDeleted property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsDeleted {
          get  {
                System.Boolean value;

                if (this.GetInterceptor<System.Boolean>("IsDeleted", new PropertyGetterCore<System.Boolean>(GetIsDeletedImpl), out value)) {
                  return value;
                }

                return GetIsDeletedImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Boolean>("IsDeleted", value, new PropertySetterCore<System.Boolean>(SetIsDeletedImpl))) {
                  SetIsDeletedImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the IsDeleted property to retrieve the value.
        /// </summary>
        private System.Boolean  GetIsDeletedImpl() {
            return (System.Boolean)(this.GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false));
        }

        /// <summary>
        /// Called from the IsDeleted property to set the value.
        /// </summary>
        private void  SetIsDeletedImpl(System.Boolean value) {
            this.SetColumnValue(IsDeletedColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the CreatedOn column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CreatedOnColumn {
            get {
                return this.TypedTable.CreatedOnColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CreatedOn property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn {
          get  {
                System.DateTime value;

                if (this.GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out value)) {
                  return value;
                }

                return GetCreatedOnImpl();
            }
          set  {
                if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl))) {
                  SetCreatedOnImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the CreatedOn property to retrieve the value.
        /// </summary>
        private System.DateTime  GetCreatedOnImpl() {
            return (System.DateTime)(this.GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false));
        }

        /// <summary>
        /// Called from the CreatedOn property to set the value.
        /// </summary>
        private void  SetCreatedOnImpl(System.DateTime value) {
            this.SetColumnValue(CreatedOnColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the CreatedBy column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CreatedByColumn {
            get {
                return this.TypedTable.CreatedByColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CreatedBy property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CreatedBy {
          get  {
                System.Guid value;

                if (this.GetInterceptor<System.Guid>("CreatedBy", new PropertyGetterCore<System.Guid>(GetCreatedByImpl), out value)) {
                  return value;
                }

                return GetCreatedByImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Guid>("CreatedBy", value, new PropertySetterCore<System.Guid>(SetCreatedByImpl))) {
                  SetCreatedByImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the CreatedBy property to retrieve the value.
        /// </summary>
        private System.Guid  GetCreatedByImpl() {
            return (System.Guid)(this.GetColumnValue(CreatedByColumn, typeof(System.Guid), false));
        }

        /// <summary>
        /// Called from the CreatedBy property to set the value.
        /// </summary>
        private void  SetCreatedByImpl(System.Guid value) {
            this.SetColumnValue(CreatedByColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the ModifiedOn column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the ModifiedOn property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn {
          get  {
                System.DateTime value;

                if (this.GetInterceptor<System.DateTime>("ModifiedOn", new PropertyGetterCore<System.DateTime>(GetModifiedOnImpl), out value)) {
                  return value;
                }

                return GetModifiedOnImpl();
            }
          set  {
                if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, new PropertySetterCore<System.DateTime>(SetModifiedOnImpl))) {
                  SetModifiedOnImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the ModifiedOn property to retrieve the value.
        /// </summary>
        private System.DateTime  GetModifiedOnImpl() {
            return (System.DateTime)(this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false));
        }

        /// <summary>
        /// Called from the ModifiedOn property to set the value.
        /// </summary>
        private void  SetModifiedOnImpl(System.DateTime value) {
            this.SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the ModifiedBy column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ModifiedByColumn {
            get {
                return this.TypedTable.ModifiedByColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the ModifiedBy property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ModifiedBy {
          get  {
                System.Guid value;

                if (this.GetInterceptor<System.Guid>("ModifiedBy", new PropertyGetterCore<System.Guid>(GetModifiedByImpl), out value)) {
                  return value;
                }

                return GetModifiedByImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Guid>("ModifiedBy", value, new PropertySetterCore<System.Guid>(SetModifiedByImpl))) {
                  SetModifiedByImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the ModifiedBy property to retrieve the value.
        /// </summary>
        private System.Guid  GetModifiedByImpl() {
            return (System.Guid)(this.GetColumnValue(ModifiedByColumn, typeof(System.Guid), false));
        }

        /// <summary>
        /// Called from the ModifiedBy property to set the value.
        /// </summary>
        private void  SetModifiedByImpl(System.Guid value) {
            this.SetColumnValue(ModifiedByColumn, value);
        }

        /// <summary>
        /// Returns the strongly typed DataColumn for the RowVersion column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn RowVersionColumn {
            get {
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of the RowVersion property.
        /// Description: 
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 RowVersion {
          get  {
                System.Int32 value;

                if (this.GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(GetRowVersionImpl), out value)) {
                  return value;
                }

                return GetRowVersionImpl();
            }
          set  {
                if (!this.SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(SetRowVersionImpl))) {
                  SetRowVersionImpl(value);
                }
            }
        }

        /// <summary>
        /// Called from the RowVersion property to retrieve the value.
        /// </summary>
        private System.Int32  GetRowVersionImpl() {
            return (System.Int32)(this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false));
        }

        /// <summary>
        /// Called from the RowVersion property to set the value.
        /// </summary>
        private void  SetRowVersionImpl(System.Int32 value) {
            this.SetColumnValue(RowVersionColumn, value);
        }

    }
}
