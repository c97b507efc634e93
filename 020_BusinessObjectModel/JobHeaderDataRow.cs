using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region Entity Class

    /// <summary>
    /// JobHeaderDataRow extension class. Defines current values, validation rules, property metadata,
    /// permissions and other business characteristics for <see cref='JobHeader'/>. 
    /// This class is generated and cannot be modified.
    /// To extend this class, modify the JobHeader class.
    /// </summary>
    [Serializable]
    public abstract class JobHeaderDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        #region Construction
        /// <summary>
        /// Creates a row from the given row builder.
        /// </summary>
        protected JobHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #endregion
        #region Typed Table

        /// <summary>
        /// Gets the typed table to which this row belongs.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public JobHeaderDataTable TypedTable
        {
            get { return (JobHeaderDataTable) this.Table; }
        }

        #endregion
        #region Static Methods

        /// <summary>
        /// Returns the DataRow's TableType so that it can be used to create a table of the same type to which this row belongs.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(JobHeaderDataTable);
        }

        /// <summary>
        /// Returns the sql appended to 'where' clauses that filters the data returned from a query.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

       /// <summary>
       /// If true, the SQL distinct keyword is automatically prepended to all queries.
       /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion
        #region Instance Methods

        #region Relation Properties

        /// <summary>
        /// Gets or sets the [JobHeader_AccountJobHeaderConsignee] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Account_Consignee<br/>
        /// </para>
        /// </summary>
        [RelationProperty("ConsigneeAccount_JobHeader", QueryDirection.ParentQuery)]
        public virtual Account Consignee
        {
            get {
                Account value;
                if (this.GetInterceptor<Account>("Consignee", GetConsigneeImpl, out value)) {
                    return value;
                }
                return GetConsigneeImpl();
            }
            set {
                if (!this.SetInterceptor<Account>("Consignee", value, SetConsigneeImpl)) {
                    SetConsigneeImpl(value);
                }
            }
        }
        private Account GetConsigneeImpl()
        {
            return GetParent<Account>(EntityRelations.ConsigneeAccount_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsigneeImpl(Account value)
        {
            if (value == null) {
                SetNull(ConsigneeIDColumn);
            }
            else {
                SetColumnValue(ConsigneeIDColumn, value, value.AccountIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Consignee"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_AccountJobHeaderConsignor] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Account_Consignor<br/>
        /// </para>
        /// </summary>
        [RelationProperty("ConsignorAccount_JobHeader", QueryDirection.ParentQuery)]
        public virtual Account Consignor
        {
            get {
                Account value;
                if (this.GetInterceptor<Account>("Consignor", GetConsignorImpl, out value)) {
                    return value;
                }
                return GetConsignorImpl();
            }
            set {
                if (!this.SetInterceptor<Account>("Consignor", value, SetConsignorImpl)) {
                    SetConsignorImpl(value);
                }
            }
        }
        private Account GetConsignorImpl()
        {
            return GetParent<Account>(EntityRelations.ConsignorAccount_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsignorImpl(Account value)
        {
            if (value == null) {
                SetNull(ConsignorIDColumn);
            }
            else {
                SetColumnValue(ConsignorIDColumn, value, value.AccountIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Consignor"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_CurrencyJobHeaderField] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Currency<br/>
        /// </para>
        /// </summary>
        [RelationProperty("Currency_JobHeader", QueryDirection.ParentQuery)]
        public virtual Currency Currency
        {
            get {
                Currency value;
                if (this.GetInterceptor<Currency>("Currency", GetCurrencyImpl, out value)) {
                    return value;
                }
                return GetCurrencyImpl();
            }
            set {
                if (!this.SetInterceptor<Currency>("Currency", value, SetCurrencyImpl)) {
                    SetCurrencyImpl(value);
                }
            }
        }
        private Currency GetCurrencyImpl()
        {
            return GetParent<Currency>(EntityRelations.Currency_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCurrencyImpl(Currency value)
        {
            if (value == null) {
                SetNull(CurrencyIDColumn);
            }
            else {
                SetColumnValue(CurrencyIDColumn, value, value.CurrencyIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Currency"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_AccountJobHeaderCustomer] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Account_Customer<br/>
        /// </para>
        /// </summary>
        [RelationProperty("CustomerAccount_JobHeader", QueryDirection.ParentQuery)]
        public virtual Account Customer
        {
            get {
                Account value;
                if (this.GetInterceptor<Account>("Customer", GetCustomerImpl, out value)) {
                    return value;
                }
                return GetCustomerImpl();
            }
            set {
                if (!this.SetInterceptor<Account>("Customer", value, SetCustomerImpl)) {
                    SetCustomerImpl(value);
                }
            }
        }
        private Account GetCustomerImpl()
        {
            return GetParent<Account>(EntityRelations.CustomerAccount_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCustomerImpl(Account value)
        {
            if (value == null) {
                SetNull(CustomerIDColumn);
            }
            else {
                SetColumnValue(CustomerIDColumn, value, value.AccountIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_DestinationUnLocation] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_UnLocation_Destination<br/>
        /// </para>
        /// </summary>
        [RelationProperty("DestinationUnLocation_JobHeader", QueryDirection.ParentQuery)]
        public virtual UnLocation Destination
        {
            get {
                UnLocation value;
                if (this.GetInterceptor<UnLocation>("Destination", GetDestinationImpl, out value)) {
                    return value;
                }
                return GetDestinationImpl();
            }
            set {
                if (!this.SetInterceptor<UnLocation>("Destination", value, SetDestinationImpl)) {
                    SetDestinationImpl(value);
                }
            }
        }
        private UnLocation GetDestinationImpl()
        {
            return GetParent<UnLocation>(EntityRelations.DestinationUnLocation_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDestinationImpl(UnLocation value)
        {
            if (value == null) {
                SetNull(DestinationIDColumn);
            }
            else {
                SetColumnValue(DestinationIDColumn, value, value.UnLocationIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Destination"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_OriginUnLocation] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_UnLocation_Origin<br/>
        /// </para>
        /// </summary>
        [RelationProperty("OriginUnLocation_JobHeader", QueryDirection.ParentQuery)]
        public virtual UnLocation Origin
        {
            get {
                UnLocation value;
                if (this.GetInterceptor<UnLocation>("Origin", GetOriginImpl, out value)) {
                    return value;
                }
                return GetOriginImpl();
            }
            set {
                if (!this.SetInterceptor<UnLocation>("Origin", value, SetOriginImpl)) {
                    SetOriginImpl(value);
                }
            }
        }
        private UnLocation GetOriginImpl()
        {
            return GetParent<UnLocation>(EntityRelations.OriginUnLocation_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetOriginImpl(UnLocation value)
        {
            if (value == null) {
                SetNull(OriginIDColumn);
            }
            else {
                SetColumnValue(OriginIDColumn, value, value.UnLocationIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Origin"));
        }

        /// <summary>
        /// Gets the [JobHeaderJobTaskStatusWhereJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobTaskStatus_JobHeader<br/>
        /// </para>
        /// </summary>
        [RelationProperty("JobHeader_JobTaskStatus", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobTaskStatus> JobTaskStatuses
        {
            get {
                ReadOnlyEntityList<JobTaskStatus> value;
                if (this.GetInterceptor<ReadOnlyEntityList<JobTaskStatus>>("JobTaskStatuses", GetJobTaskStatusesImpl, out value)) {
                    return value;
                }
                return GetJobTaskStatusesImpl();
            }
        }
        private ReadOnlyEntityList<JobTaskStatus> GetJobTaskStatusesImpl()
        {
            return GetManagedChildren<JobTaskStatus>(EntityRelations.JobHeader_JobTaskStatus);
        }

        /// <summary>
        /// Gets or sets the [JobHeader_JobTypeJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_JobType<br/>
        /// </para>
        /// </summary>
        [RelationProperty("JobType_JobHeader", QueryDirection.ParentQuery)]
        public virtual JobType JobType
        {
            get {
                JobType value;
                if (this.GetInterceptor<JobType>("JobType", GetJobTypeImpl, out value)) {
                    return value;
                }
                return GetJobTypeImpl();
            }
            set {
                if (!this.SetInterceptor<JobType>("JobType", value, SetJobTypeImpl)) {
                    SetJobTypeImpl(value);
                }
            }
        }
        private JobType GetJobTypeImpl()
        {
            return GetParent<JobType>(EntityRelations.JobType_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetJobTypeImpl(JobType value)
        {
            if (value == null) {
                SetNull(JobTypeIDColumn);
            }
            else {
                SetColumnValue(JobTypeIDColumn, value, value.JobTypeIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("JobType"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_TeamJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Team<br/>
        /// </para>
        /// </summary>
        [RelationProperty("Team_JobHeader", QueryDirection.ParentQuery)]
        public virtual Team Team
        {
            get {
                Team value;
                if (this.GetInterceptor<Team>("Team", GetTeamImpl, out value)) {
                    return value;
                }
                return GetTeamImpl();
            }
            set {
                if (!this.SetInterceptor<Team>("Team", value, SetTeamImpl)) {
                    SetTeamImpl(value);
                }
            }
        }
        private Team GetTeamImpl()
        {
            return GetParent<Team>(EntityRelations.Team_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetTeamImpl(Team value)
        {
            if (value == null) {
                SetNull(TeamIDColumn);
            }
            else {
                SetColumnValue(TeamIDColumn, value, value.TeamIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Team"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_CommunityTransitJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_CommunityTransit<br/>
        /// </para>
        /// </summary>
        [RelationProperty("CommunityTransit_JobHeader", QueryDirection.ParentQuery)]
        public virtual CommunityTransit CommunityTransitStatus
        {
            get {
                CommunityTransit value;
                if (this.GetInterceptor<CommunityTransit>("CommunityTransitStatus", GetCommunityTransitStatusImpl, out value)) {
                    return value;
                }
                return GetCommunityTransitStatusImpl();
            }
            set {
                if (!this.SetInterceptor<CommunityTransit>("CommunityTransitStatus", value, SetCommunityTransitStatusImpl)) {
                    SetCommunityTransitStatusImpl(value);
                }
            }
        }
        private CommunityTransit GetCommunityTransitStatusImpl()
        {
            return GetParent<CommunityTransit>(EntityRelations.CommunityTransit_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCommunityTransitStatusImpl(CommunityTransit value)
        {
            if (value == null) {
                SetNull(CommunityTransitIDColumn);
            }
            else {
                SetColumnValue(CommunityTransitIDColumn, value, value.CommunityTransitIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("CommunityTransitStatus"));
        }

        /// <summary>
        /// Gets or sets the [JobHeader_ShipmentJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobHeader_Shipment<br/>
        /// </para>
        /// </summary>
        [RelationProperty("Shipment_JobHeader", QueryDirection.ParentQuery)]
        public virtual Shipment Shipment
        {
            get {
                Shipment value;
                if (this.GetInterceptor<Shipment>("Shipment", GetShipmentImpl, out value)) {
                    return value;
                }
                return GetShipmentImpl();
            }
            set {
                if (!this.SetInterceptor<Shipment>("Shipment", value, SetShipmentImpl)) {
                    SetShipmentImpl(value);
                }
            }
        }
        private Shipment GetShipmentImpl()
        {
            return GetParent<Shipment>(EntityRelations.Shipment_JobHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetShipmentImpl(Shipment value)
        {
            if (value == null) {
                SetNull(ShipmentIDColumn);
            }
            else {
                SetColumnValue(ShipmentIDColumn, value, value.ShipmentIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Shipment"));
        }

        /// <summary>
        /// Gets the internal-use only [JobHeaderJobAgentInventorySingleWhereJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_AgentInventory_JobHeader<br/>
        /// </para>
        /// </summary>
        [RelationProperty("JobHeader_JobAgentInventory", QueryDirection.ChildQuery)]
        internal virtual JobAgentInventory JobAgentInventory
        {
            get {
                JobAgentInventory value;
                if (this.GetInterceptor<JobAgentInventory>("JobAgentInventory", GetJobAgentInventoryImpl, out value)) {
                    return value;
                }
                return GetJobAgentInventoryImpl();
            }
        }
        private JobAgentInventory GetJobAgentInventoryImpl()
        {
            return GetChild<JobAgentInventory>(EntityRelations.JobHeader_JobAgentInventory, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Gets the internal-use only [JobHeaderJobDeclarationWhereJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobDeclaration_JobHeader<br/>
        /// </para>
        /// </summary>
        [RelationProperty("JobHeader_JobDeclaration", QueryDirection.ChildQuery)]
        internal virtual ReadOnlyEntityList<JobDeclaration> JobDeclarations
        {
            get {
                ReadOnlyEntityList<JobDeclaration> value;
                if (this.GetInterceptor<ReadOnlyEntityList<JobDeclaration>>("JobDeclarations", GetJobDeclarationsImpl, out value)) {
                    return value;
                }
                return GetJobDeclarationsImpl();
            }
        }
        private ReadOnlyEntityList<JobDeclaration> GetJobDeclarationsImpl()
        {
            return GetManagedChildren<JobDeclaration>(EntityRelations.JobHeader_JobDeclaration);
        }

        /// <summary>
        /// Gets the [JobHeaderJobReferenceWhereJobHeader] relation property.
        /// <para>
        /// Foreign Key Description: FK_JobReference_JobHeader<br/>
        /// </para>
        /// </summary>
        [RelationProperty("JobHeader_JobReference", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<JobReference> JobReferences
        {
            get {
                ReadOnlyEntityList<JobReference> value;
                if (this.GetInterceptor<ReadOnlyEntityList<JobReference>>("JobReferences", GetJobReferencesImpl, out value)) {
                    return value;
                }
                return GetJobReferencesImpl();
            }
        }
        private ReadOnlyEntityList<JobReference> GetJobReferencesImpl()
        {
            return GetManagedChildren<JobReference>(EntityRelations.JobHeader_JobReference);
        }

        #endregion
        #region Column Properties

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobHeaderID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobHeaderID column.
        /// </value>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobHeaderIDColumn
        {
            get { return TypedTable.JobHeaderIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.JobHeaderID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// An id used to uniquely identify a record within the database.
        /// </summary>
        /// <value>The value of the JobHeader.JobHeaderID column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobHeaderID
        {
            get {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("JobHeaderID", GetJobHeaderIDImpl, out value)) {
                    return value;
                }
                return GetJobHeaderIDImpl();
            }
        }

        private System.Guid GetJobHeaderIDImpl()
        {
            return (System.Guid) GetColumnValue(JobHeaderIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobTypeID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobTypeID column.
        /// </value>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobTypeIDColumn
        {
            get { return TypedTable.JobTypeIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.JobTypeID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// Foreign key to JobType table.
        /// </summary>
        /// <value>The value of the JobHeader.JobTypeID column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTypeID
        {
            get {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("JobTypeID", GetJobTypeIDImpl, out value)) {
                    return value;
                }
                return GetJobTypeIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Guid>("JobTypeID", value, SetJobTypeIDImpl)) {
                    SetJobTypeIDImpl(value);
                }
            }
        }

        private System.Guid GetJobTypeIDImpl()
        {
            return (System.Guid) GetColumnValue(JobTypeIDColumn, typeof(System.Guid), false);
        }
        private void SetJobTypeIDImpl(System.Guid value)
        {
            SetColumnValue(JobTypeIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ShipmentID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ShipmentID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ShipmentIDColumn
        {
            get { return TypedTable.ShipmentIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ShipmentID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// Foreign key to the shipment.
        /// </summary>
        /// <value>The value of the JobHeader.ShipmentID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> ShipmentID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("ShipmentID", GetShipmentIDImpl, out value)) {
                    return value;
                }
                return GetShipmentIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("ShipmentID", value, SetShipmentIDImpl)) {
                    SetShipmentIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetShipmentIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(ShipmentIDColumn, typeof(System.Guid), true);
        }
        private void SetShipmentIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(ShipmentIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CustomerID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CustomerID column.
        /// </value>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CustomerIDColumn
        {
            get { return TypedTable.CustomerIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CustomerID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID for trading account that’s the responsible for the cost and is authorised to book the job.
        /// </summary>
        /// <value>The value of the JobHeader.CustomerID column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CustomerID
        {
            get {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("CustomerID", GetCustomerIDImpl, out value)) {
                    return value;
                }
                return GetCustomerIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Guid>("CustomerID", value, SetCustomerIDImpl)) {
                    SetCustomerIDImpl(value);
                }
            }
        }

        private System.Guid GetCustomerIDImpl()
        {
            return (System.Guid) GetColumnValue(CustomerIDColumn, typeof(System.Guid), false);
        }
        private void SetCustomerIDImpl(System.Guid value)
        {
            SetColumnValue(CustomerIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ConsignorID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ConsignorID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsignorIDColumn
        {
            get { return TypedTable.ConsignorIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ConsignorID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID for exporting (deprecated).
        /// </summary>
        /// <value>The value of the JobHeader.ConsignorID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> ConsignorID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("ConsignorID", GetConsignorIDImpl, out value)) {
                    return value;
                }
                return GetConsignorIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("ConsignorID", value, SetConsignorIDImpl)) {
                    SetConsignorIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetConsignorIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(ConsignorIDColumn, typeof(System.Guid), true);
        }
        private void SetConsignorIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(ConsignorIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ConsigneeID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ConsigneeID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsigneeIDColumn
        {
            get { return TypedTable.ConsigneeIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ConsigneeID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID for importing  (deprecated).
        /// </summary>
        /// <value>The value of the JobHeader.ConsigneeID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> ConsigneeID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("ConsigneeID", GetConsigneeIDImpl, out value)) {
                    return value;
                }
                return GetConsigneeIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("ConsigneeID", value, SetConsigneeIDImpl)) {
                    SetConsigneeIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetConsigneeIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(ConsigneeIDColumn, typeof(System.Guid), true);
        }
        private void SetConsigneeIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(ConsigneeIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.OriginID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.OriginID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OriginIDColumn
        {
            get { return TypedTable.OriginIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.OriginID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// id of the origin port.
        /// </summary>
        /// <value>The value of the JobHeader.OriginID column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> OriginID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("OriginID", GetOriginIDImpl, out value)) {
                    return value;
                }
                return GetOriginIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("OriginID", value, SetOriginIDImpl)) {
                    SetOriginIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetOriginIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(OriginIDColumn, typeof(System.Guid), true);
        }
        private void SetOriginIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(OriginIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.DestinationID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.DestinationID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationIDColumn
        {
            get { return TypedTable.DestinationIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.DestinationID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID of the destination port.
        /// </summary>
        /// <value>The value of the JobHeader.DestinationID column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> DestinationID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("DestinationID", GetDestinationIDImpl, out value)) {
                    return value;
                }
                return GetDestinationIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("DestinationID", value, SetDestinationIDImpl)) {
                    SetDestinationIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetDestinationIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(DestinationIDColumn, typeof(System.Guid), true);
        }
        private void SetDestinationIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(DestinationIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CurrencyID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CurrencyID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CurrencyIDColumn
        {
            get { return TypedTable.CurrencyIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CurrencyID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID of the local currency for the trading agent.
        /// </summary>
        /// <value>The value of the JobHeader.CurrencyID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CurrencyID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("CurrencyID", GetCurrencyIDImpl, out value)) {
                    return value;
                }
                return GetCurrencyIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("CurrencyID", value, SetCurrencyIDImpl)) {
                    SetCurrencyIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCurrencyIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(CurrencyIDColumn, typeof(System.Guid), true);
        }
        private void SetCurrencyIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(CurrencyIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.TeamID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.TeamID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TeamIDColumn
        {
            get { return TypedTable.TeamIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.TeamID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// team to which the job is assigned.
        /// </summary>
        /// <value>The value of the JobHeader.TeamID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> TeamID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("TeamID", GetTeamIDImpl, out value)) {
                    return value;
                }
                return GetTeamIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("TeamID", value, SetTeamIDImpl)) {
                    SetTeamIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetTeamIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(TeamIDColumn, typeof(System.Guid), true);
        }
        private void SetTeamIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(TeamIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CommunityTransitID column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CommunityTransitID column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CommunityTransitIDColumn
        {
            get { return TypedTable.CommunityTransitIDColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CommunityTransitID.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// ID of the community office responsible for the job.
        /// </summary>
        /// <value>The value of the JobHeader.CommunityTransitID column as a <see cref="System.Guid"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CommunityTransitID
        {
            get {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor<System.Nullable<System.Guid>>("CommunityTransitID", GetCommunityTransitIDImpl, out value)) {
                    return value;
                }
                return GetCommunityTransitIDImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Guid>>("CommunityTransitID", value, SetCommunityTransitIDImpl)) {
                    SetCommunityTransitIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCommunityTransitIDImpl()
        {
            return (System.Nullable<System.Guid>) GetColumnValue(CommunityTransitIDColumn, typeof(System.Guid), true);
        }
        private void SetCommunityTransitIDImpl(System.Nullable<System.Guid> value)
        {
            SetColumnValue(CommunityTransitIDColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobReference column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.JobReference column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobReferenceColumn
        {
            get { return TypedTable.JobReferenceColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.JobReference.
        /// </summary>
        /// <value>The value of the JobHeader.JobReference column as a <see cref="System.String"/>.</value>

        [MaxTextLength(18)]
        [DBDataType(typeof(System.String))]
        public virtual System.String JobReference
        {
            get {
                System.String value;
                if (this.GetInterceptor<System.String>("JobReference", GetJobReferenceImpl, out value)) {
                    return value;
                }
                return GetJobReferenceImpl();
            }
            set {
                if (!this.SetInterceptor<System.String>("JobReference", value, SetJobReferenceImpl)) {
                    SetJobReferenceImpl(value);
                }
            }
        }

        private System.String GetJobReferenceImpl()
        {
            return (System.String) GetColumnValue(JobReferenceColumn, typeof(System.String), false);
        }
        private void SetJobReferenceImpl(System.String value)
        {
            SetColumnValue(JobReferenceColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.Packages column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.Packages column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PackagesColumn
        {
            get { return TypedTable.PackagesColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.Packages.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// number of packages
        /// </summary>
        /// <value>The value of the JobHeader.Packages column as a <see cref="System.Int32"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Nullable<System.Int32> Packages
        {
            get {
                System.Nullable<System.Int32> value;
                if (this.GetInterceptor<System.Nullable<System.Int32>>("Packages", GetPackagesImpl, out value)) {
                    return value;
                }
                return GetPackagesImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Int32>>("Packages", value, SetPackagesImpl)) {
                    SetPackagesImpl(value);
                }
            }
        }

        private System.Nullable<System.Int32> GetPackagesImpl()
        {
            return (System.Nullable<System.Int32>) GetColumnValue(PackagesColumn, typeof(System.Int32), true);
        }
        private void SetPackagesImpl(System.Nullable<System.Int32> value)
        {
            SetColumnValue(PackagesColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.GrossWeight column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.GrossWeight column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GrossWeightColumn
        {
            get { return TypedTable.GrossWeightColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.GrossWeight.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// gross weight
        /// </summary>
        /// <value>The value of the JobHeader.GrossWeight column as a <see cref="System.Nullable(System.Double)"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Double))]
        public virtual System.Nullable<System.Double> GrossWeight
        {
            get {
                System.Nullable<System.Double> value;
                if (this.GetInterceptor<System.Nullable<System.Double>>("GrossWeight", GetGrossWeightImpl, out value)) {
                    return value;
                }
                return GetGrossWeightImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Double>>("GrossWeight", value, SetGrossWeightImpl)) {
                    SetGrossWeightImpl(value);
                }
            }
        }

        private System.Nullable<System.Double> GetGrossWeightImpl()
        {
            return (System.Nullable<System.Double>) GetColumnValue(GrossWeightColumn, typeof(System.Double), true);
        }
        private void SetGrossWeightImpl(System.Nullable<System.Double> value)
        {
            SetColumnValue(GrossWeightColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.FreightCharges column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.FreightCharges column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FreightChargesColumn
        {
            get { return TypedTable.FreightChargesColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.FreightCharges.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// amount charged by carrier.
        /// </summary>
        /// <value>The value of the JobHeader.FreightCharges column as a <see cref="System.Nullable(decimal)"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> FreightCharges
        {
            get {
                System.Nullable<System.Decimal> value;
                if (this.GetInterceptor<System.Nullable<System.Decimal>>("FreightCharges", GetFreightChargesImpl, out value)) {
                    return value;
                }
                return GetFreightChargesImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Decimal>>("FreightCharges", value, SetFreightChargesImpl)) {
                    SetFreightChargesImpl(value);
                }
            }
        }

        private System.Nullable<System.Decimal> GetFreightChargesImpl()
        {
            return (System.Nullable<System.Decimal>) GetColumnValue(FreightChargesColumn, typeof(System.Decimal), true);
        }
        private void SetFreightChargesImpl(System.Nullable<System.Decimal> value)
        {
            SetColumnValue(FreightChargesColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.TransportCosts column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.TransportCosts column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportCostsColumn
        {
            get { return TypedTable.TransportCostsColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.TransportCosts.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// amount charged by agent.
        /// </summary>
        /// <value>The value of the JobHeader.TransportCosts column as a <see cref="System.Nullable(decimal)"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> TransportCosts
        {
            get {
                System.Nullable<System.Decimal> value;
                if (this.GetInterceptor<System.Nullable<System.Decimal>>("TransportCosts", GetTransportCostsImpl, out value)) {
                    return value;
                }
                return GetTransportCostsImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Decimal>>("TransportCosts", value, SetTransportCostsImpl)) {
                    SetTransportCostsImpl(value);
                }
            }
        }

        private System.Nullable<System.Decimal> GetTransportCostsImpl()
        {
            return (System.Nullable<System.Decimal>) GetColumnValue(TransportCostsColumn, typeof(System.Decimal), true);
        }
        private void SetTransportCostsImpl(System.Nullable<System.Decimal> value)
        {
            SetColumnValue(TransportCostsColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.GoodsDescription column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.GoodsDescription column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GoodsDescriptionColumn
        {
            get { return TypedTable.GoodsDescriptionColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.GoodsDescription.
        /// </summary>
        /// <value>The value of the JobHeader.GoodsDescription column as a <see cref="System.String"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>

        [MaxTextLength(1073741823)]
        [DBDataType(typeof(System.String))]
        public virtual System.String GoodsDescription
        {
            get {
                System.String value;
                if (this.GetInterceptor<System.String>("GoodsDescription", GetGoodsDescriptionImpl, out value)) {
                    return value;
                }
                return GetGoodsDescriptionImpl();
            }
            set {
                if (!this.SetInterceptor<System.String>("GoodsDescription", value, SetGoodsDescriptionImpl)) {
                    SetGoodsDescriptionImpl(value);
                }
            }
        }

        private System.String GetGoodsDescriptionImpl()
        {
            return (System.String) GetColumnValue(GoodsDescriptionColumn, typeof(System.String), true);
        }
        private void SetGoodsDescriptionImpl(System.String value)
        {
            SetColumnValue(GoodsDescriptionColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.UniqueConsignmentReference column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.UniqueConsignmentReference column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn UniqueConsignmentReferenceColumn
        {
            get { return TypedTable.UniqueConsignmentReferenceColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.UniqueConsignmentReference.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// The unique identification key which identifies a given consignment.
        /// </summary>
        /// <value>The value of the JobHeader.UniqueConsignmentReference column as a <see cref="System.String"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>

        [MaxTextLength(35)]
        [DBDataType(typeof(System.String))]
        public virtual System.String UniqueConsignmentReference
        {
            get {
                System.String value;
                if (this.GetInterceptor<System.String>("UniqueConsignmentReference", GetUniqueConsignmentReferenceImpl, out value)) {
                    return value;
                }
                return GetUniqueConsignmentReferenceImpl();
            }
            set {
                if (!this.SetInterceptor<System.String>("UniqueConsignmentReference", value, SetUniqueConsignmentReferenceImpl)) {
                    SetUniqueConsignmentReferenceImpl(value);
                }
            }
        }

        private System.String GetUniqueConsignmentReferenceImpl()
        {
            return (System.String) GetColumnValue(UniqueConsignmentReferenceColumn, typeof(System.String), true);
        }
        private void SetUniqueConsignmentReferenceImpl(System.String value)
        {
            SetColumnValue(UniqueConsignmentReferenceColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CustomsAuthorisationReference column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CustomsAuthorisationReference column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CustomsAuthorisationReferenceColumn
        {
            get { return TypedTable.CustomsAuthorisationReferenceColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CustomsAuthorisationReference.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// The id for the customs authorisation.
        /// </summary>
        /// <value>The value of the JobHeader.CustomsAuthorisationReference column as a <see cref="System.String"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>

        [MaxTextLength(15)]
        [DBDataType(typeof(System.String))]
        public virtual System.String CustomsAuthorisationReference
        {
            get {
                System.String value;
                if (this.GetInterceptor<System.String>("CustomsAuthorisationReference", GetCustomsAuthorisationReferenceImpl, out value)) {
                    return value;
                }
                return GetCustomsAuthorisationReferenceImpl();
            }
            set {
                if (!this.SetInterceptor<System.String>("CustomsAuthorisationReference", value, SetCustomsAuthorisationReferenceImpl)) {
                    SetCustomsAuthorisationReferenceImpl(value);
                }
            }
        }

        private System.String GetCustomsAuthorisationReferenceImpl()
        {
            return (System.String) GetColumnValue(CustomsAuthorisationReferenceColumn, typeof(System.String), true);
        }
        private void SetCustomsAuthorisationReferenceImpl(System.String value)
        {
            SetColumnValue(CustomsAuthorisationReferenceColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsPendingDisassociation column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsPendingDisassociation column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsPendingDisassociationColumn
        {
            get { return TypedTable.IsPendingDisassociationColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.IsPendingDisassociation.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// Indicates whether the handling agent has disassociated from the consignment.
        /// </summary>
        /// <value>The value of the JobHeader.IsPendingDisassociation column as a <see cref="System.Boolean"/>.</value>

        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsPendingDisassociation
        {
            get {
                System.Boolean value;
                if (this.GetInterceptor<System.Boolean>("IsPendingDisassociation", GetIsPendingDisassociationImpl, out value)) {
                    return value;
                }
                return GetIsPendingDisassociationImpl();
            }
            set {
                if (!this.SetInterceptor<System.Boolean>("IsPendingDisassociation", value, SetIsPendingDisassociationImpl)) {
                    SetIsPendingDisassociationImpl(value);
                }
            }
        }

        private System.Boolean GetIsPendingDisassociationImpl()
        {
            return (System.Boolean) GetColumnValue(IsPendingDisassociationColumn, typeof(System.Boolean), false);
        }
        private void SetIsPendingDisassociationImpl(System.Boolean value)
        {
            SetColumnValue(IsPendingDisassociationColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsPendingDepAmendment column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsPendingDepAmendment column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsPendingDepAmendmentColumn
        {
            get { return TypedTable.IsPendingDepAmendmentColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.IsPendingDepAmendment.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// Indicates whether departure information has been updated and is pending sent to CDS.
        /// </summary>
        /// <value>The value of the JobHeader.IsPendingDepAmendment column as a <see cref="System.Boolean"/>.</value>

        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsPendingDepAmendment
        {
            get {
                System.Boolean value;
                if (this.GetInterceptor<System.Boolean>("IsPendingDepAmendment", GetIsPendingDepAmendmentImpl, out value)) {
                    return value;
                }
                return GetIsPendingDepAmendmentImpl();
            }
            set {
                if (!this.SetInterceptor<System.Boolean>("IsPendingDepAmendment", value, SetIsPendingDepAmendmentImpl)) {
                    SetIsPendingDepAmendmentImpl(value);
                }
            }
        }

        private System.Boolean GetIsPendingDepAmendmentImpl()
        {
            return (System.Boolean) GetColumnValue(IsPendingDepAmendmentColumn, typeof(System.Boolean), false);
        }
        private void SetIsPendingDepAmendmentImpl(System.Boolean value)
        {
            SetColumnValue(IsPendingDepAmendmentColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.Finalised column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.Finalised column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FinalisedColumn
        {
            get { return TypedTable.FinalisedColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.Finalised.
        /// </summary>
        /// <value>The value of the JobHeader.Finalised column as a <see cref="System.DateTime"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> Finalised
        {
            get {
                System.Nullable<System.DateTime> value;
                if (this.GetInterceptor<System.Nullable<System.DateTime>>("Finalised", GetFinalisedImpl, out value)) {
                    return value;
                }
                return GetFinalisedImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.DateTime>>("Finalised", value, SetFinalisedImpl)) {
                    SetFinalisedImpl(value);
                }
            }
        }

        private System.Nullable<System.DateTime> GetFinalisedImpl()
        {
            return (System.Nullable<System.DateTime>) GetColumnValue(FinalisedColumn, typeof(System.DateTime), true);
        }
        private void SetFinalisedImpl(System.Nullable<System.DateTime> value)
        {
            SetColumnValue(FinalisedColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsDeleted column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.IsDeleted column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsDeletedColumn
        {
            get { return TypedTable.IsDeletedColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.IsDeleted.
        /// </summary>
        /// <value>The value of the JobHeader.IsDeleted column as a <see cref="System.Boolean"/>.</value>

        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsDeleted
        {
            get {
                System.Boolean value;
                if (this.GetInterceptor<System.Boolean>("IsDeleted", GetIsDeletedImpl, out value)) {
                    return value;
                }
                return GetIsDeletedImpl();
            }
            set {
                if (!this.SetInterceptor<System.Boolean>("IsDeleted", value, SetIsDeletedImpl)) {
                    SetIsDeletedImpl(value);
                }
            }
        }

        private System.Boolean GetIsDeletedImpl()
        {
            return (System.Boolean) GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false);
        }
        private void SetIsDeletedImpl(System.Boolean value)
        {
            SetColumnValue(IsDeletedColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CreatedOn column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CreatedOn column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn
        {
            get { return TypedTable.CreatedOnColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CreatedOn.
        /// </summary>
        /// <value>The value of the JobHeader.CreatedOn column as a <see cref="System.DateTime"/>.</value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get {
                System.DateTime value;
                if (this.GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out value)) {
                    return value;
                }
                return GetCreatedOnImpl();
            }
            set {
                if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
                    SetCreatedOnImpl(value);
                }
            }
        }

        private System.DateTime GetCreatedOnImpl()
        {
            return (System.DateTime) GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
        }
        private void SetCreatedOnImpl(System.DateTime value)
        {
            SetColumnValue(CreatedOnColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CreatedBy column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.CreatedBy column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn
        {
            get { return TypedTable.CreatedByColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.CreatedBy.
        /// </summary>
        /// <value>The value of the JobHeader.CreatedBy column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CreatedBy
        {
            get {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out value)) {
                    return value;
                }
                return GetCreatedByImpl();
            }
            set {
                if (!this.SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl)) {
                    SetCreatedByImpl(value);
                }
            }
        }

        private System.Guid GetCreatedByImpl()
        {
            return (System.Guid) GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
        }
        private void SetCreatedByImpl(System.Guid value)
        {
            SetColumnValue(CreatedByColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ModifiedOn column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ModifiedOn column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn
        {
            get { return TypedTable.ModifiedOnColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ModifiedOn.
        /// </summary>
        /// <value>The value of the JobHeader.ModifiedOn column as a <see cref="System.DateTime"/>.</value>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get {
                System.DateTime value;
                if (this.GetInterceptor<System.DateTime>("ModifiedOn", GetModifiedOnImpl, out value)) {
                    return value;
                }
                return GetModifiedOnImpl();
            }
            set {
                if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, SetModifiedOnImpl)) {
                    SetModifiedOnImpl(value);
                }
            }
        }

        private System.DateTime GetModifiedOnImpl()
        {
            return (System.DateTime) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
        }
        private void SetModifiedOnImpl(System.DateTime value)
        {
            SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ModifiedBy column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ModifiedBy column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn
        {
            get { return TypedTable.ModifiedByColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ModifiedBy.
        /// </summary>
        /// <value>The value of the JobHeader.ModifiedBy column as a <see cref="System.Guid"/>.</value>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ModifiedBy
        {
            get {
                System.Guid value;
                if (this.GetInterceptor<System.Guid>("ModifiedBy", GetModifiedByImpl, out value)) {
                    return value;
                }
                return GetModifiedByImpl();
            }
            set {
                if (!this.SetInterceptor<System.Guid>("ModifiedBy", value, SetModifiedByImpl)) {
                    SetModifiedByImpl(value);
                }
            }
        }

        private System.Guid GetModifiedByImpl()
        {
            return (System.Guid) GetColumnValue(ModifiedByColumn, typeof(System.Guid), false);
        }
        private void SetModifiedByImpl(System.Guid value)
        {
            SetColumnValue(ModifiedByColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.RowVersion column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.RowVersion column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
        {
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.RowVersion.
        /// </summary>
        /// <value>The value of the JobHeader.RowVersion column as a <see cref="System.Int32"/>.</value>
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 RowVersion
        {
            get {
                System.Int32 value;
                if (this.GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out value)) {
                    return value;
                }
                return GetRowVersionImpl();
            }
            set {
                if (!this.SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) {
                    SetRowVersionImpl(value);
                }
            }
        }

        private System.Int32 GetRowVersionImpl()
        {
            return (System.Int32) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }
        private void SetRowVersionImpl(System.Int32 value)
        {
            SetColumnValue(RowVersionColumn, value);
        }

        /// <summary>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ChargeableWeight column.
        /// </summary>
        /// <value>
        /// The <see cref='System.Data.DataColumn'/> instance that maps to the JobHeader.ChargeableWeight column.
        /// </value>
        [BindingBrowsableAttribute(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ChargeableWeightColumn
        {
            get { return TypedTable.ChargeableWeightColumn; }
        }

        /// <summary>
        /// This property corresponds to the database column JobHeader.ChargeableWeight.
        /// <para>
        /// The column has the following description: 
        /// </para>
        /// Chargeable weight in kilograms.
        /// </summary>
        /// <value>The value of the JobHeader.ChargeableWeight column as a <see cref="System.Nullable(decimal)"/>
        /// or <see langword="null"/> if the value is missing or unknown. </value>
        [DBDataType(typeof(System.Decimal))]
        public virtual System.Nullable<System.Decimal> ChargeableWeight
        {
            get {
                System.Nullable<System.Decimal> value;
                if (this.GetInterceptor<System.Nullable<System.Decimal>>("ChargeableWeight", GetChargeableWeightImpl, out value)) {
                    return value;
                }
                return GetChargeableWeightImpl();
            }
            set {
                if (!this.SetInterceptor<System.Nullable<System.Decimal>>("ChargeableWeight", value, SetChargeableWeightImpl)) {
                    SetChargeableWeightImpl(value);
                }
            }
        }

        private System.Nullable<System.Decimal> GetChargeableWeightImpl()
        {
            return (System.Nullable<System.Decimal>) GetColumnValue(ChargeableWeightColumn, typeof(System.Decimal), true);
        }
        private void SetChargeableWeightImpl(System.Nullable<System.Decimal> value)
        {
            SetColumnValue(ChargeableWeightColumn, value);
        }


        #endregion
        #endregion

        #region Table EntityColumns

        /// <summary>
        /// Represents the JobHeader.JobHeaderID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(JobHeader), "JobHeaderID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.JobTypeID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn JobTypeIDEntityColumn = new EntityColumn(typeof(JobHeader), "JobTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ShipmentID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ShipmentIDEntityColumn = new EntityColumn(typeof(JobHeader), "ShipmentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CustomerID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CustomerIDEntityColumn = new EntityColumn(typeof(JobHeader), "CustomerID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ConsignorID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ConsignorIDEntityColumn = new EntityColumn(typeof(JobHeader), "ConsignorID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ConsigneeID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ConsigneeIDEntityColumn = new EntityColumn(typeof(JobHeader), "ConsigneeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.OriginID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn OriginIDEntityColumn = new EntityColumn(typeof(JobHeader), "OriginID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.DestinationID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn DestinationIDEntityColumn = new EntityColumn(typeof(JobHeader), "DestinationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CurrencyID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CurrencyIDEntityColumn = new EntityColumn(typeof(JobHeader), "CurrencyID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.TeamID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(typeof(JobHeader), "TeamID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CommunityTransitID column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CommunityTransitIDEntityColumn = new EntityColumn(typeof(JobHeader), "CommunityTransitID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.JobReference column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(JobHeader), "JobReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.Packages column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn PackagesEntityColumn = new EntityColumn(typeof(JobHeader), "Packages", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.GrossWeight column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(JobHeader), "GrossWeight", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.FreightCharges column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn FreightChargesEntityColumn = new EntityColumn(typeof(JobHeader), "FreightCharges", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.TransportCosts column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn TransportCostsEntityColumn = new EntityColumn(typeof(JobHeader), "TransportCosts", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.GoodsDescription column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(JobHeader), "GoodsDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.UniqueConsignmentReference column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn UniqueConsignmentReferenceEntityColumn = new EntityColumn(typeof(JobHeader), "UniqueConsignmentReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CustomsAuthorisationReference column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CustomsAuthorisationReferenceEntityColumn = new EntityColumn(typeof(JobHeader), "CustomsAuthorisationReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.IsPendingDisassociation column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn IsPendingDisassociationEntityColumn = new EntityColumn(typeof(JobHeader), "IsPendingDisassociation", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.IsPendingDepAmendment column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn IsPendingDepAmendmentEntityColumn = new EntityColumn(typeof(JobHeader), "IsPendingDepAmendment", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.Finalised column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(JobHeader), "Finalised", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.IsDeleted column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(JobHeader), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CreatedOn column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(JobHeader), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.CreatedBy column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(JobHeader), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ModifiedOn column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(JobHeader), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ModifiedBy column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(JobHeader), "ModifiedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.RowVersion column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(JobHeader), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Represents the JobHeader.ChargeableWeight column. To use as a type-safe way to interact with the corresponding <see cref="FensaFen.Persistence.IEntityAspect.GetValue(FensaFen.Persistence.EntityColumn)"/> value.
        /// </summary>
        public static readonly EntityColumn ChargeableWeightEntityColumn = new EntityColumn(typeof(JobHeader), "ChargeableWeight", typeof(System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
    #endregion
}
