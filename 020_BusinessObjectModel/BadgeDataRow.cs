using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// There are no comments for Badge in the schema.
    /// </summary>
    [System.SerializableAttribute()]
    public abstract class BadgeDataRow : CYRETIXBusinessObject, IRdbEntity
    {

        #region Base Method Overrides

        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Constructor[@name="DataRowBuilder"]/*'/>
        protected BadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion

        #region Properties implementation

        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="TypedTable"]/*'/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public BadgeDataTable TypedTable
        {
            get { return ((BadgeDataTable)(this.Table)); }
        }
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Method[@name="GetTableType"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(BadgeDataTable);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get {
              return "";
            }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get {
              return false;
            }
        }
        /// <summary>
        /// Gets a dynamic list containing all the CustomsWarehouseRoleSetting objects that are related to this Badge through
        /// the 'Badge_CustomsWarehouseRoleSetting' relation (Read-Only).  This list will be a dynamic list, i.e. if 
        /// either this badge OR any of its CustomsWarehouseRoleSetting change, the list will be 
        /// automatically updated.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="CustomsWarehouseRoleSettings"]/*'/>		
        [RelationProperty("Badge_CustomsWarehouseRoleSetting", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CustomsWarehouseRoleSetting> CustomsWarehouseRoleSettings
        {
            get {
                ReadOnlyEntityList<CustomsWarehouseRoleSetting> value;
                if (this.GetInterceptor("CustomsWarehouseRoleSettings", this.GetCustomsWarehouseRoleSettingsImpl, out value)) {
                    return value;
                }
                else {
                    return GetCustomsWarehouseRoleSettingsImpl();
                }
            }
        }
        private ReadOnlyEntityList<CustomsWarehouseRoleSetting> GetCustomsWarehouseRoleSettingsImpl()
        {
            return base.GetManagedChildren<CustomsWarehouseRoleSetting>(EntityRelations.Badge_CustomsWarehouseRoleSetting);
        }
        /// <summary>
        /// Gets or sets the related UnLocation object.  This UnLocation is the principal or 'parent'
        /// in the relationship.  The source of the 'UnLocation_Badge' relation..
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="UnLocation"]/*'/>		
        [RelationProperty("UnLocation_Badge", QueryDirection.ParentQuery)]
        public virtual UnLocation UnLocation
        {
            get {
                UnLocation value;
                if (this.GetInterceptor("UnLocation", this.GetUnLocationImpl, out value)) {
                    return value;
                }
                else {
                    return GetUnLocationImpl();
                }
            }
            set {
                if (!SetInterceptor("UnLocation", value, this.SetUnLocationImpl)) {
                   SetUnLocationImpl(value);
                }
            }
        }
        private UnLocation GetUnLocationImpl()
        {
            return base.GetParent<UnLocation>(EntityRelations.UnLocation_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetUnLocationImpl(UnLocation value)
        {
            if (value == null) {
                base.SetNull(this.UnLocationIDColumn);
            } else {
                base.SetColumnValue(this.UnLocationIDColumn, value, value.UnLocationIDColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UnLocation"));
        }
        /// <summary>
        /// Gets or sets the related Agent object.  This Agent is the principal or 'parent'
        /// in the relationship.  The source of the 'Agent_Badge' relation.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="Agent"]/*'/>		
        [RelationProperty("Agent_Badge", QueryDirection.ParentQuery)]
        public virtual Agent Agent
        {
            get {
                Agent value;
                if (this.GetInterceptor("Agent", this.GetAgentImpl, out value)) {
                    return value;
                }
                else {
                    return GetAgentImpl();
                }
            }
            set {
                if (!SetInterceptor("Agent", value, this.SetAgentImpl)) {
                   SetAgentImpl(value);
                }
            }
        }
        private Agent GetAgentImpl()
        {
            return base.GetParent<Agent>(EntityRelations.Agent_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAgentImpl(Agent value)
        {
            if (value == null) {
                base.SetNull(this.RoleColumn);
            } else {
                base.SetColumnValue(this.RoleColumn, value, value.CodeColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Agent"));
        }
        /// <summary>
        /// Gets a dynamic list containing all the BadgeGateway objects that are related to this Badge through
        /// the 'Badge_BadgeGateway' relation (Read-Only).  This list will be a dynamic list, i.e. if 
        /// either this badge OR any of its BadgeGateway change, the list will be 
        /// automatically updated.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeGateways"]/*'/>		
        [RelationProperty("Badge_BadgeGateway", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<BadgeGateway> BadgeGateways
        {
            get {
                ReadOnlyEntityList<BadgeGateway> value;
                if (this.GetInterceptor("BadgeGateways", this.GetBadgeGatewaysImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeGatewaysImpl();
                }
            }
        }
        private ReadOnlyEntityList<BadgeGateway> GetBadgeGatewaysImpl()
        {
            return base.GetManagedChildren<BadgeGateway>(EntityRelations.Badge_BadgeGateway);
        }
        /// <summary>
        /// Gets or sets the related BadgeMode object.  This BadgeMode is the principal or 'parent'
        /// in the relationship.  The source of the 'BadgeMode_Badge' relation.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeMode"]/*'/>		
        [RelationProperty("BadgeMode_Badge", QueryDirection.ParentQuery)]
        public virtual BadgeMode BadgeMode
        {
            get {
                BadgeMode value;
                if (this.GetInterceptor("BadgeMode", this.GetBadgeModeImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeModeImpl();
                }
            }
            set {
                if (!SetInterceptor("BadgeMode", value, this.SetBadgeModeImpl)) {
                   SetBadgeModeImpl(value);
                }
            }
        }
        private BadgeMode GetBadgeModeImpl()
        {
            return base.GetParent<BadgeMode>(EntityRelations.BadgeMode_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetBadgeModeImpl(BadgeMode value)
        {
            if (value == null) {
                base.SetNull(this.BadgeModeIDColumn);
            } else {
                base.SetColumnValue(this.BadgeModeIDColumn, value, value.BadgeModeIDColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BadgeMode"));
        }
        /// <summary>
        /// Gets or sets the related Badge object.  This Badge is the principal or 'parent'
        /// in the relationship.  The source of the 'Badge_Badge' relation.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ShedBadge"]/*'/>		
        [RelationProperty("Badge_Badge", QueryDirection.ParentQuery)]
        public virtual Badge ShedBadge
        {
            get {
                Badge value;
                if (this.GetInterceptor("ShedBadge", this.GetShedBadgeImpl, out value)) {
                    return value;
                }
                else {
                    return GetShedBadgeImpl();
                }
            }
            set {
                if (!SetInterceptor("ShedBadge", value, this.SetShedBadgeImpl)) {
                   SetShedBadgeImpl(value);
                }
            }
        }
        private Badge GetShedBadgeImpl()
        {
            return base.GetParent<Badge>(EntityRelations.Badge_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetShedBadgeImpl(Badge value)
        {
            if (value == null) {
                base.SetNull(this.DefaultBadgeIDColumn);
            } else {
                base.SetColumnValue(this.DefaultBadgeIDColumn, value, value.BadgeIDColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ShedBadge"));
        }
        /// <summary>
        /// Gets a one-to-one child object that is related to this Badge through
        /// the 'Badge_Badge' relation (Read-Only).
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DefaultBadge"]/*'/>		
        [RelationProperty("Badge_Badge", QueryDirection.ChildQuery)]
        public virtual Badge DefaultBadge
        {
            get {
                Badge value;
                if (this.GetInterceptor("DefaultBadge", this.GetDefaultBadgeImpl, out value)) {
                    return value;
                }
                else {
                    return GetDefaultBadgeImpl();
                }
            }
        }
        private Badge GetDefaultBadgeImpl()
        {
            return base.GetChild<Badge>(EntityRelations.Badge_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Gets or sets the related BadgeType object.  This BadgeType is the principal or 'parent'
        /// in the relationship.  The source of the 'BadgeType_Badge' relation.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeType"]/*'/>		
        [RelationProperty("BadgeType_Badge", QueryDirection.ParentQuery)]
        public virtual BadgeType BadgeType
        {
            get {
                BadgeType value;
                if (this.GetInterceptor("BadgeType", this.GetBadgeTypeImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeTypeImpl();
                }
            }
            set {
                if (!SetInterceptor("BadgeType", value, this.SetBadgeTypeImpl)) {
                   SetBadgeTypeImpl(value);
                }
            }
        }
        private BadgeType GetBadgeTypeImpl()
        {
            return base.GetParent<BadgeType>(EntityRelations.BadgeType_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetBadgeTypeImpl(BadgeType value)
        {
            if (value == null) {
                base.SetNull(this.BadgeTypeIDColumn);
            } else {
                base.SetColumnValue(this.BadgeTypeIDColumn, value, value.BadgeTypeIDColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BadgeType"));
        }
        /// <summary>
        /// Gets a dynamic list containing all the ErtsRoleBadge objects that are related to this Badge through
        /// the 'Badge_ErtsRoleBadge' relation (Read-Only).  This list will be a dynamic list, i.e. if 
        /// either this badge OR any of its ErtsRoleBadge change, the list will be 
        /// automatically updated.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ErtsRoleBadges"]/*'/>		
        [RelationProperty("Badge_ErtsRoleBadge", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<ErtsRoleBadge> ErtsRoleBadges
        {
            get {
                ReadOnlyEntityList<ErtsRoleBadge> value;
                if (this.GetInterceptor("ErtsRoleBadges", this.GetErtsRoleBadgesImpl, out value)) {
                    return value;
                }
                else {
                    return GetErtsRoleBadgesImpl();
                }
            }
        }
        private ReadOnlyEntityList<ErtsRoleBadge> GetErtsRoleBadgesImpl()
        {
            return base.GetManagedChildren<ErtsRoleBadge>(EntityRelations.Badge_ErtsRoleBadge);
        }
        /// <summary>
        /// Gets or sets the related ErtsBadgeView object.  This ErtsBadgeView is the principal or 'parent'
        /// in the relationship.  The source of the 'ErtsBadgeView_Badge' relation.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ErtsBadgeView"]/*'/>		
        [RelationProperty("ErtsBadgeView_Badge", QueryDirection.ParentQuery)]
        public virtual ErtsBadgeView ErtsBadgeView
        {
            get {
                ErtsBadgeView value;
                if (this.GetInterceptor("ErtsBadgeView", this.GetErtsBadgeViewImpl, out value)) {
                    return value;
                }
                else {
                    return GetErtsBadgeViewImpl();
                }
            }
            set {
                if (!SetInterceptor("ErtsBadgeView", value, this.SetErtsBadgeViewImpl)) {
                   SetErtsBadgeViewImpl(value);
                }
            }
        }
        private ErtsBadgeView GetErtsBadgeViewImpl()
        {
            return base.GetParent<ErtsBadgeView>(EntityRelations.ErtsBadgeView_Badge, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetErtsBadgeViewImpl(ErtsBadgeView value)
        {
            if (value == null) {
                base.SetNull(this.BadgeIDColumn);
            } else {
                base.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
            }
            base.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsBadgeView"));
        }
        /// <summary>
        /// Gets a dynamic list containing all the BadgeFunction objects that are related to this Badge through
        /// the 'Badge_BadgeFunction' relation (Read-Only).  This list will be a dynamic list, i.e. if 
        /// either this badge OR any of its BadgeFunction change, the list will be 
        /// automatically updated.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="AssociatedFunctions"]/*'/>		
        [RelationProperty("Badge_BadgeFunction", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<BadgeFunction> AssociatedFunctions
        {
            get {
                ReadOnlyEntityList<BadgeFunction> value;
                if (this.GetInterceptor("AssociatedFunctions", this.GetAssociatedFunctionsImpl, out value)) {
                    return value;
                }
                else {
                    return GetAssociatedFunctionsImpl();
                }
            }
        }
        private ReadOnlyEntityList<BadgeFunction> GetAssociatedFunctionsImpl()
        {
            return base.GetManagedChildren<BadgeFunction>(EntityRelations.Badge_BadgeFunction);
        }
        /// <summary>
        /// Gets a dynamic list containing all the DepRoleBadge objects that are related to this Badge through
        /// the 'Badge_DepRoleBadge' relation (Read-Only).  This list will be a dynamic list, i.e. if 
        /// either this badge OR any of its DepRoleBadge change, the list will be 
        /// automatically updated.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DepRoleBadges"]/*'/>		
        [RelationProperty("Badge_DepRoleBadge", QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<DepRoleBadge> DepRoleBadges
        {
            get {
                ReadOnlyEntityList<DepRoleBadge> value;
                if (this.GetInterceptor("DepRoleBadges", this.GetDepRoleBadgesImpl, out value)) {
                    return value;
                }
                else {
                    return GetDepRoleBadgesImpl();
                }
            }
        }
        private ReadOnlyEntityList<DepRoleBadge> GetDepRoleBadgesImpl()
        {
            return base.GetManagedChildren<DepRoleBadge>(EntityRelations.Badge_DepRoleBadge);
        }
        /// <summary>
        /// Represents the strongly named DataColumn 'BadgeID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn BadgeIDColumn
        {
            get
            {
                return this.TypedTable.BadgeIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for BadgeID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid BadgeID
        {
            get {
                System.Guid value;
                if (GetInterceptor("BadgeID", this.GetBadgeIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeIDImpl();
                }
            }
        }
        private System.Guid GetBadgeIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.BadgeIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'BadgeModeID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeModeIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn BadgeModeIDColumn
        {
            get
            {
                return this.TypedTable.BadgeModeIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for BadgeModeID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeModeID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> BadgeModeID
        {
            get {
                System.Nullable<System.Guid> value;
                if (GetInterceptor("BadgeModeID", this.GetBadgeModeIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeModeIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor("BadgeModeID", value, this.SetBadgeModeIDImpl)) {
                   SetBadgeModeIDImpl(value);
                }
            }
        }
        private System.Nullable<System.Guid> GetBadgeModeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.BadgeModeIDColumn, typeof(System.Guid), true)));
        }
        private void SetBadgeModeIDImpl(System.Nullable<System.Guid> value)
        {
            base.SetColumnValue(this.BadgeModeIDColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'BadgeTypeID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeTypeIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn BadgeTypeIDColumn
        {
            get
            {
                return this.TypedTable.BadgeTypeIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for BadgeTypeID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="BadgeTypeID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid BadgeTypeID
        {
            get {
                System.Guid value;
                if (GetInterceptor("BadgeTypeID", this.GetBadgeTypeIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetBadgeTypeIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor("BadgeTypeID", value, this.SetBadgeTypeIDImpl)) {
                   SetBadgeTypeIDImpl(value);
                }
            }
        }
        private System.Guid GetBadgeTypeIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.BadgeTypeIDColumn, typeof(System.Guid), false)));
        }
        private void SetBadgeTypeIDImpl(System.Guid value)
        {
            base.SetColumnValue(this.BadgeTypeIDColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'OrganisationID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="OrganisationIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn OrganisationIDColumn
        {
            get
            {
                return this.TypedTable.OrganisationIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for OrganisationID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="OrganisationID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid OrganisationID
        {
            get {
                System.Guid value;
                if (GetInterceptor("OrganisationID", this.GetOrganisationIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetOrganisationIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor("OrganisationID", value, this.SetOrganisationIDImpl)) {
                   SetOrganisationIDImpl(value);
                }
            }
        }
        private System.Guid GetOrganisationIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.OrganisationIDColumn, typeof(System.Guid), false)));
        }
        private void SetOrganisationIDImpl(System.Guid value)
        {
            base.SetColumnValue(this.OrganisationIDColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'UnLocationID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="UnLocationIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn UnLocationIDColumn
        {
            get
            {
                return this.TypedTable.UnLocationIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for UnLocationID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="UnLocationID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid UnLocationID
        {
            get {
                System.Guid value;
                if (GetInterceptor("UnLocationID", this.GetUnLocationIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetUnLocationIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor("UnLocationID", value, this.SetUnLocationIDImpl)) {
                   SetUnLocationIDImpl(value);
                }
            }
        }
        private System.Guid GetUnLocationIDImpl()
        {
            return ((System.Guid)(this.GetColumnValue(this.UnLocationIDColumn, typeof(System.Guid), false)));
        }
        private void SetUnLocationIDImpl(System.Guid value)
        {
            base.SetColumnValue(this.UnLocationIDColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'DefaultBadgeID' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DefaultBadgeIDColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DefaultBadgeIDColumn
        {
            get
            {
                return this.TypedTable.DefaultBadgeIDColumn;
            }
        }

        /// <summary>
        /// There are no comments for DefaultBadgeID in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DefaultBadgeID"]/*'/>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> DefaultBadgeID
        {
            get {
                System.Nullable<System.Guid> value;
                if (GetInterceptor("DefaultBadgeID", this.GetDefaultBadgeIDImpl, out value)) {
                    return value;
                }
                else {
                    return GetDefaultBadgeIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor("DefaultBadgeID", value, this.SetDefaultBadgeIDImpl)) {
                   SetDefaultBadgeIDImpl(value);
                }
            }
        }
        private System.Nullable<System.Guid> GetDefaultBadgeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.DefaultBadgeIDColumn, typeof(System.Guid), true)));
        }
        private void SetDefaultBadgeIDImpl(System.Nullable<System.Guid> value)
        {
            base.SetColumnValue(this.DefaultBadgeIDColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'Role' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="RoleColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RoleColumn
        {
            get
            {
                return this.TypedTable.RoleColumn;
            }
        }

        /// <summary>
        /// There are no comments for Role in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="Role"]/*'/>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string Role
        {
            get {
                string value;
                if (GetInterceptor("Role", this.GetRoleImpl, out value)) {
                    return value;
                }
                else {
                    return GetRoleImpl();
                }
            }
            set
            {
                if (!SetInterceptor("Role", value, this.SetRoleImpl)) {
                   SetRoleImpl(value);
                }
            }
        }
        private string GetRoleImpl()
        {
            return ((string)(this.GetColumnValue(this.RoleColumn, typeof(string), false)));
        }
        private void SetRoleImpl(string value)
        {
            base.SetColumnValue(this.RoleColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'DefaultPrintClientName' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DefaultPrintClientNameColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DefaultPrintClientNameColumn
        {
            get
            {
                return this.TypedTable.DefaultPrintClientNameColumn;
            }
        }

        /// <summary>
        /// There are no comments for DefaultPrintClientName in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="DefaultPrintClientName"]/*'/>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string DefaultPrintClientName
        {
            get {
                string value;
                if (GetInterceptor("DefaultPrintClientName", this.GetDefaultPrintClientNameImpl, out value)) {
                    return value;
                }
                else {
                    return GetDefaultPrintClientNameImpl();
                }
            }
            set
            {
                if (!SetInterceptor("DefaultPrintClientName", value, this.SetDefaultPrintClientNameImpl)) {
                   SetDefaultPrintClientNameImpl(value);
                }
            }
        }
        private string GetDefaultPrintClientNameImpl()
        {
            return ((string)(this.GetColumnValue(this.DefaultPrintClientNameColumn, typeof(string), false)));
        }
        private void SetDefaultPrintClientNameImpl(string value)
        {
            base.SetColumnValue(this.DefaultPrintClientNameColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'CreatedOn' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="CreatedOnColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedOnColumn
        {
            get
            {
                return this.TypedTable.CreatedOnColumn;
            }
        }

        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="CreatedOn"]/*'/>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get {
                System.DateTime value;
                if (GetInterceptor("CreatedOn", this.GetCreatedOnImpl, out value)) {
                    return value;
                }
                else {
                    return GetCreatedOnImpl();
                }
            }
            set
            {
                if (!SetInterceptor("CreatedOn", value, this.SetCreatedOnImpl)) {
                   SetCreatedOnImpl(value);
                }
            }
        }
        private System.DateTime GetCreatedOnImpl()
        {
            return ((System.DateTime)(this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false)));
        }
        private void SetCreatedOnImpl(System.DateTime value)
        {
            base.SetColumnValue(this.CreatedOnColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'CreatedBy' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="CreatedByColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CreatedByColumn
        {
            get
            {
                return this.TypedTable.CreatedByColumn;
            }
        }

        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="CreatedBy"]/*'/>
        [MaxTextLength(85)]
        [DBDataType(typeof(string))]
        public virtual string CreatedBy
        {
            get {
                string value;
                if (GetInterceptor("CreatedBy", this.GetCreatedByImpl, out value)) {
                    return value;
                }
                else {
                    return GetCreatedByImpl();
                }
            }
            set
            {
                if (!SetInterceptor("CreatedBy", value, this.SetCreatedByImpl)) {
                   SetCreatedByImpl(value);
                }
            }
        }
        private string GetCreatedByImpl()
        {
            return ((string)(this.GetColumnValue(this.CreatedByColumn, typeof(string), false)));
        }
        private void SetCreatedByImpl(string value)
        {
            base.SetColumnValue(this.CreatedByColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'ModifiedOn' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ModifiedOnColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn
        {
            get
            {
                return this.TypedTable.ModifiedOnColumn;
            }
        }

        /// <summary>
        /// There are no comments for ModifiedOn in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ModifiedOn"]/*'/>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get {
                System.DateTime value;
                if (GetInterceptor("ModifiedOn", this.GetModifiedOnImpl, out value)) {
                    return value;
                }
                else {
                    return GetModifiedOnImpl();
                }
            }
            set
            {
                if (!SetInterceptor("ModifiedOn", value, this.SetModifiedOnImpl)) {
                   SetModifiedOnImpl(value);
                }
            }
        }
        private System.DateTime GetModifiedOnImpl()
        {
            return ((System.DateTime)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false)));
        }
        private void SetModifiedOnImpl(System.DateTime value)
        {
            base.SetColumnValue(this.ModifiedOnColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'ModifiedBy' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ModifiedByColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedByColumn
        {
            get
            {
                return this.TypedTable.ModifiedByColumn;
            }
        }

        /// <summary>
        /// There are no comments for ModifiedBy in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="ModifiedBy"]/*'/>
        [MaxTextLength(85)]
        [DBDataType(typeof(string))]
        public virtual string ModifiedBy
        {
            get {
                string value;
                if (GetInterceptor("ModifiedBy", this.GetModifiedByImpl, out value)) {
                    return value;
                }
                else {
                    return GetModifiedByImpl();
                }
            }
            set
            {
                if (!SetInterceptor("ModifiedBy", value, this.SetModifiedByImpl)) {
                   SetModifiedByImpl(value);
                }
            }
        }
        private string GetModifiedByImpl()
        {
            return ((string)(this.GetColumnValue(this.ModifiedByColumn, typeof(string), false)));
        }
        private void SetModifiedByImpl(string value)
        {
            base.SetColumnValue(this.ModifiedByColumn, value);
        }

        /// <summary>
        /// Represents the strongly named DataColumn 'RowVersion' of the associated BadgeDataTable for this entity.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="RowVersionColumn"]/*'/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// There are no comments for RowVersion in the schema.
        /// </summary>
        /// <include file='CodeDocs/Badge.xml' path='CodeDoc/Property[@name="RowVersion"]/*'/>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get {
                int value;
                if (GetInterceptor("RowVersion", this.GetRowVersionImpl, out value)) {
                    return value;
                }
                else {
                    return GetRowVersionImpl();
                }
            }
            set
            {
                if (!SetInterceptor("RowVersion", value, this.SetRowVersionImpl)) {
                   SetRowVersionImpl(value);
                }
            }
        }
        private int GetRowVersionImpl()
        {
            return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }
        private void SetRowVersionImpl(int value)
        {
            base.SetColumnValue(this.RowVersionColumn, value);
        }
        

        #endregion

        #region Fields impl

		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn BadgeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "BadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn BadgeModeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "BadgeModeID", typeof(System.Guid), true, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn BadgeTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "BadgeTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn OrganisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn UnLocationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "UnLocationID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn DefaultBadgeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "DefaultBadgeID", typeof(System.Guid), true, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn RoleEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "Role", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn DefaultPrintClientNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "DefaultPrintClientName", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.None);
		/// <include file='CodeDocs/EntityColumn.xml' path='CodeDoc/Constructor[@name="Definition"]/*'/>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Badge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.None);
        #endregion
    }
}
