/*
 * Defines the typed row for an Agent record, which is one row of an AgentDataTable. Scalar
 * properties read and write one column each through TypedTable. Every getter and setter first
 * offers the call to GetInterceptor or SetInterceptor with a PropertyGetterCore or
 * PropertySetterCore delegate, and falls back to its private Impl when the interceptor reports
 * false. The five single-entity relation properties each read a related row through the
 * persistence manager. They also write a column of this row: UnLocationID,
 * CommunityServiceProviderID, Code, CountryID or AgentID. UserAgents lists child rows, and the
 * static EntityColumn fields describe each column's type and nullability.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq.Expressions;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    
    /// <summary>
    /// This makes the row type serializable, as on the Address row.
    /// </summary>
    [SerializableAttribute()]
    public abstract class AgentDataRow:CYRETIXBusinessObject, IRdbEntity {
        
        /// <summary>
        /// Only derived rows can run this constructor. The DataRowBuilder goes straight to the
        /// base, as System.Data requires for rows created through their table.
        /// </summary>
        protected AgentDataRow(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
            
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AgentDataTable TypedTable {
            get {
                // Every Column property in this class depends on this cast. A row held by any
                // table other than an AgentDataTable throws InvalidCastException on first column
                // access.
                return ((AgentDataTable)(this.Table));
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
            // This is static so callers can find the table class without an Agent instance.
            return typeof(AgentDataTable);
        }
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// The filter text is virtual. An override replaces it for one entity type only.
			get {
				return "";
			}
		}
		
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// A subclass overrides this to ask for distinct selection. The base answer never
			// changes.
			get {
				return false;
			}
		}

        [RelationProperty("UnLocation_Agent", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.UnLocation UnLocation {
            get { 
                CYRETIX.Sequoia.BusinessObjectModel.UnLocation retValue;
                // The real read is wrapped in a PropertyGetterCore built from the method group.
                // When the interceptor returns true, retValue is returned untouched; otherwise
                // control falls through to GetUnLocationImpl.
                if(this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.UnLocation>("UnLocation", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(GetUnLocationImpl), out retValue)) {
                    return retValue;
                }
                return GetUnLocationImpl();
            }
            set {
                // A true result from SetInterceptor means this setter does no write of its own.
                // The column then changes only if the interceptor invokes SetUnLocationImpl
                // through the delegate.
                if(!this.SetInterceptor("UnLocation", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(SetUnLocationImpl))) {
                    SetUnLocationImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.UnLocation GetUnLocationImpl() {
            // This resolves the parent through the UnLocation_Agent relation with the manager's
            // default query strategy. No reference is kept on the row between reads.
            return GetParent<CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(EntityRelations.UnLocation_Agent, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetUnLocationImpl(CYRETIX.Sequoia.BusinessObjectModel.UnLocation value) {
            // A null UnLocation clears UnLocationIDColumn through SetNull instead of passing null
            // to SetColumnValue.
            if ((value == null)) {
                this.SetNull(this.UnLocationIDColumn);
            }
            else {
                // The parent and its own UnLocationIDColumn are passed so that SetColumnValue can
                // fill this row's UnLocationIDColumn. The UnLocationID property reads that same
                // column.
                this.SetColumnValue(this.UnLocationIDColumn, value, value.UnLocationIDColumn);
            }
            // This is raised after either branch. The plain UnLocationID setter does not raise it.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UnLocation"));
        }

        [RelationProperty("CommunityServiceProvider_Agent", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider CommunityServiceProvider {
            get { 
                CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider retValue;
                // This follows the same interceptor pattern as UnLocation, under the name
                // "CommunityServiceProvider".
                if(this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider>("CommunityServiceProvider", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider>(GetCommunityServiceProviderImpl), out retValue)) {
                    return retValue;
                }
                return GetCommunityServiceProviderImpl();
            }
            set {
                // A false result from SetInterceptor writes straight through
                // SetCommunityServiceProviderImpl.
                if(!this.SetInterceptor("CommunityServiceProvider", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider>(SetCommunityServiceProviderImpl))) {
                    SetCommunityServiceProviderImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider GetCommunityServiceProviderImpl() {
            // The parent is found through the CommunityServiceProvider_Agent relation, again with
            // the default query strategy.
            return GetParent<CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider>(EntityRelations.CommunityServiceProvider_Agent, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCommunityServiceProviderImpl(CYRETIX.Sequoia.BusinessObjectModel.CommunityServiceProvider value) {
            if ((value == null)) {
                // A null provider clears CommunityServiceProviderIDColumn.
                this.SetNull(this.CommunityServiceProviderIDColumn);
            }
            else {
                // A non-null provider supplies its own key column as the source for this row's
                // CommunityServiceProviderIDColumn. CommunityServiceProviderID reads that column.
                this.SetColumnValue(this.CommunityServiceProviderIDColumn, value, value.CommunityServiceProviderIDColumn);
            }
            // Only the relation property name is announced, not the ID column's property name.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CommunityServiceProvider"));
        }

        [RelationProperty("Agent_Badge", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.Badge Badge {
            get { 
                CYRETIX.Sequoia.BusinessObjectModel.Badge retValue;
                // This intercepts under the name "Badge", like the other relation getters.
                if(this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Badge>("Badge", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.Badge>(GetBadgeImpl), out retValue)) {
                    return retValue;
                }
                return GetBadgeImpl();
            }
            set {
                // When the interceptor takes the write, SetBadgeImpl runs only through the
                // delegate.
                if(!this.SetInterceptor("Badge", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.Badge>(SetBadgeImpl))) {
                    SetBadgeImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.Badge GetBadgeImpl() {
            // Badge is the one single-entity relation here fetched with GetChild. The other four
            // call GetParent. It uses the Agent_Badge relation and the default query strategy.
            return GetChild<CYRETIX.Sequoia.BusinessObjectModel.Badge>(EntityRelations.Agent_Badge, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetBadgeImpl(CYRETIX.Sequoia.BusinessObjectModel.Badge value) {
            if ((value == null)) {
                // The Badge link is held in this row's Code column. Assigning null clears Code, so
                // the Code property changes too.
                this.SetNull(this.CodeColumn);
            }
            else {
                // A non-null Badge fills this row's Code column from the badge's RoleColumn.
                // Assigning a badge therefore also changes what Code returns.
                this.SetColumnValue(this.CodeColumn, value, value.RoleColumn);
            }
            // Only "Badge" is announced, even though the Code value may have changed as well.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
        }

        [RelationProperty("Country_Agent", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.Country Country {
            get { 
                CYRETIX.Sequoia.BusinessObjectModel.Country retValue;
                // This intercepts under "Country". It shares CountryIDColumn with the CountryID
                // property below.
                if(this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Country>("Country", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.Country>(GetCountryImpl), out retValue)) {
                    return retValue;
                }
                return GetCountryImpl();
            }
            set {
                // A false result from the interceptor sends the value to SetCountryImpl directly.
                if(!this.SetInterceptor("Country", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.Country>(SetCountryImpl))) {
                    SetCountryImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.Country GetCountryImpl() {
            // Country is resolved through the Country_Agent relation with the default query
            // strategy.
            return GetParent<CYRETIX.Sequoia.BusinessObjectModel.Country>(EntityRelations.Country_Agent, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCountryImpl(CYRETIX.Sequoia.BusinessObjectModel.Country value) {
            if ((value == null)) {
                // A null Country clears CountryIDColumn. CountryID then reads as an empty Guid?,
                // since its Impl passes true for nullable.
                this.SetNull(this.CountryIDColumn);
            }
            else {
                // The country's own CountryIDColumn is the source for this row's CountryIDColumn.
                this.SetColumnValue(this.CountryIDColumn, value, value.CountryIDColumn);
            }
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
        }

        [RelationProperty("ListAgentInventoryViewObject_Agent", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject ListAgentInventoryViewObject {
            get { 
                CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject retValue;
                // This intercepts under the name "ListAgentInventoryViewObject".
                if(this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject>("ListAgentInventoryViewObject", new PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject>(GetListAgentInventoryViewObjectImpl), out retValue)) {
                    return retValue;
                }
                return GetListAgentInventoryViewObjectImpl();
            }
            set {
                // This follows the same interceptor rule as the other relation setters.
                if(!this.SetInterceptor("ListAgentInventoryViewObject", value, new PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject>(SetListAgentInventoryViewObjectImpl))) {
                    SetListAgentInventoryViewObjectImpl(value);
                }
            }
        }

        private CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject GetListAgentInventoryViewObjectImpl() {
            // The view object is resolved through the ListAgentInventoryViewObject_Agent relation
            // with GetParent and the default query strategy.
            return GetParent<CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject>(EntityRelations.ListAgentInventoryViewObject_Agent, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetListAgentInventoryViewObjectImpl(CYRETIX.Sequoia.BusinessObjectModel.ListAgentInventoryViewObject value) {
            if ((value == null)) {
                // This relation is stored in AgentIDColumn. Assigning null calls SetNull on that
                // column.
                this.SetNull(this.AgentIDColumn);
            }
            else {
                // A non-null value fills AgentIDColumn from the view object's
                // NominatedAgentIDColumn. This setter is the only shown code that writes
                // AgentIDColumn, since the AgentID property has no setter.
                this.SetColumnValue(this.AgentIDColumn, value, value.NominatedAgentIDColumn);
            }
            // The notification names the relation property, not AgentID.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ListAgentInventoryViewObject"));
        }

        [RelationProperty("Agent_UserAgent", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.UserAgent> UserAgents {
            get { 
                ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.UserAgent> retValue;
                // UserAgents has no setter. The list is read through GetUserAgentsImpl, which is
                // declared after the scalar columns.
                if(this.GetInterceptor<ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.UserAgent>>("UserAgents", new PropertyGetterCore<ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.UserAgent>>(GetUserAgentsImpl), out retValue)) {
                    return retValue;
                }
                return GetUserAgentsImpl();
            }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn AgentIDColumn {
            get {
                // Each Column property forwards to the column of the same name on TypedTable.
                // Being virtual, an override redirects both the Impl read and the Impl write for
                // that field.
                return this.TypedTable.AgentIDColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AgentID {
            get { 
                System.Guid retValue;
                // AgentID is read-only here. Its column changes only through the
                // ListAgentInventoryViewObject setter.
                if(this.GetInterceptor<System.Guid>("AgentID", new PropertyGetterCore<System.Guid>(GetAgentIDImpl), out retValue)) {
                    return retValue;
                }
                return this.GetAgentIDImpl();
            }
        }

        private System.Guid GetAgentIDImpl() {
            // False matches the non-nullable Guid. The unboxing cast throws on a null or on any
            // boxed type other than Guid.
            return ((System.Guid)(this.GetColumnValue(this.AgentIDColumn, typeof(System.Guid), false)));
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CountryIDColumn {
            get {
                return this.TypedTable.CountryIDColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CountryID {
            get { 
                System.Nullable<System.Guid> retValue;
                // This property returns a nullable Guid, unlike UnLocationID and
                // CommunityServiceProviderID.
                if(this.GetInterceptor<System.Nullable<System.Guid>>("CountryID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetCountryIDImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCountryIDImpl();
            }
            set { 
                // A write here goes to the same column that SetCountryImpl fills, without raising
                // a "Country" notification.
                if(!this.SetInterceptor("CountryID", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetCountryIDImpl))) {
                    SetCountryIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCountryIDImpl() {
            // typeof(Guid) is requested but the cast is to Guid?, so a stored Guid comes back with
            // a value and a null comes back empty.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.CountryIDColumn, typeof(System.Guid), true)));
        }

        private void SetCountryIDImpl(System.Nullable<System.Guid> value) {
            // This is a direct column write with no notification of its own.
            this.SetColumnValue(this.CountryIDColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn UnLocationIDColumn {
            get {
                // UnLocationIDColumn is also written by the UnLocation relation setter.
                return this.TypedTable.UnLocationIDColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid UnLocationID {
            get { 
                System.Guid retValue;
                // This is a non-nullable Guid, so reading it needs a boxed Guid in the column.
                if(this.GetInterceptor<System.Guid>("UnLocationID", new PropertyGetterCore<System.Guid>(GetUnLocationIDImpl), out retValue)) {
                    return retValue;
                }
                return this.GetUnLocationIDImpl();
            }
            set { 
                // The interceptor sees the raw Guid first, as with every setter here.
                if(!this.SetInterceptor("UnLocationID", value, new PropertySetterCore<System.Guid>(SetUnLocationIDImpl))) {
                    SetUnLocationIDImpl(value);
                }
            }
        }

        private System.Guid GetUnLocationIDImpl() {
            // The flag is false for a non-nullable key. It matches the first flag of
            // UnLocationIDEntityColumn.
            return ((System.Guid)(this.GetColumnValue(this.UnLocationIDColumn, typeof(System.Guid), false)));
        }

        private void SetUnLocationIDImpl(System.Guid value) {
            // This writes the column behind the UnLocation relation. The UnLocation property may
            // then resolve to a different parent, but "UnLocation" is not announced.
            this.SetColumnValue(this.UnLocationIDColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CommunityServiceProviderIDColumn {
            get {
                // This is the column shared with the CommunityServiceProvider relation setter.
                return this.TypedTable.CommunityServiceProviderIDColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CommunityServiceProviderID {
            get { 
                System.Guid retValue;
                // This is the same non-nullable Guid pattern as UnLocationID.
                if(this.GetInterceptor<System.Guid>("CommunityServiceProviderID", new PropertyGetterCore<System.Guid>(GetCommunityServiceProviderIDImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCommunityServiceProviderIDImpl();
            }
            set { 
                if(!this.SetInterceptor("CommunityServiceProviderID", value, new PropertySetterCore<System.Guid>(SetCommunityServiceProviderIDImpl))) {
                    SetCommunityServiceProviderIDImpl(value);
                }
            }
        }

        private System.Guid GetCommunityServiceProviderIDImpl() {
            // A non-nullable read: a null column value would make the Guid unboxing throw.
            return ((System.Guid)(this.GetColumnValue(this.CommunityServiceProviderIDColumn, typeof(System.Guid), false)));
        }

        private void SetCommunityServiceProviderIDImpl(System.Guid value) {
            // The value is written directly, with no notification for the relation property.
            this.SetColumnValue(this.CommunityServiceProviderIDColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CodeColumn {
            get {
                // CodeColumn is also the column the Badge setter writes from a badge's RoleColumn.
                return this.TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        /// The 3-character limit is only an attribute. SetCodeImpl checks no length.
        /// </summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get { 
                string retValue;
                // This intercepts under the name "Code".
                if(this.GetInterceptor<string>("Code", new PropertyGetterCore<string>(GetCodeImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCodeImpl();
            }
            set { 
                // A true result from SetInterceptor leaves Code unchanged unless the delegate is
                // invoked.
                if(!this.SetInterceptor("Code", value, new PropertySetterCore<string>(SetCodeImpl))) {
                    SetCodeImpl(value);
                }
            }
        }

        private string GetCodeImpl() {
            // Code is a string but is read with the nullable flag false, which matches
            // CodeEntityColumn. The string cast itself would still pass a null through.
            return ((string)(this.GetColumnValue(this.CodeColumn, typeof(string), false)));
        }

        private void SetCodeImpl(string value) {
            // A write here changes the value that the Badge link is held in. The Badge property is
            // not notified.
            this.SetColumnValue(this.CodeColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn AgentNameColumn {
            get {
                // AgentNameColumn is reached through TypedTable like every column here.
                return this.TypedTable.AgentNameColumn;
            }
        }
        
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string AgentName {
            get { 
                string retValue;
                // This intercepts under the name "AgentName".
                if(this.GetInterceptor<string>("AgentName", new PropertyGetterCore<string>(GetAgentNameImpl), out retValue)) {
                    return retValue;
                }
                return this.GetAgentNameImpl();
            }
            set { 
                if(!this.SetInterceptor("AgentName", value, new PropertySetterCore<string>(SetAgentNameImpl))) {
                    SetAgentNameImpl(value);
                }
            }
        }

        private string GetAgentNameImpl() {
            // This is a nullable string read. A null stored value comes back as null.
            return ((string)(this.GetColumnValue(this.AgentNameColumn, typeof(string), true)));
        }

        private void SetAgentNameImpl(string value) {
            // The 100-character attribute limit is not checked here.
            this.SetColumnValue(this.AgentNameColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn EmailColumn {
            get {
                // EmailColumn is reached through TypedTable like every column here.
                return this.TypedTable.EmailColumn;
            }
        }
        
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string Email {
            get { 
                string retValue;
                // Email uses the same getter pattern as AgentName.
                if(this.GetInterceptor<string>("Email", new PropertyGetterCore<string>(GetEmailImpl), out retValue)) {
                    return retValue;
                }
                return this.GetEmailImpl();
            }
            set { 
                if(!this.SetInterceptor("Email", value, new PropertySetterCore<string>(SetEmailImpl))) {
                    SetEmailImpl(value);
                }
            }
        }

        private string GetEmailImpl() {
            // The flag is true, matching the true first flag of EmailEntityColumn.
            return ((string)(this.GetColumnValue(this.EmailColumn, typeof(string), true)));
        }

        private void SetEmailImpl(string value) {
            // No format or length check happens before the write.
            this.SetColumnValue(this.EmailColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn DefaultStatus2Column {
            get {
                // DefaultStatus2Column is reached through TypedTable like every column here.
                return this.TypedTable.DefaultStatus2Column;
            }
        }
        
        [DBDataType(typeof(bool))]
        public virtual System.Nullable<bool> DefaultStatus2 {
            get { 
                System.Nullable<bool> retValue;
                // This is the one nullable bool in the class. The interceptor works on bool?, so
                // it can return an empty value.
                if(this.GetInterceptor<System.Nullable<bool>>("DefaultStatus2", new PropertyGetterCore<System.Nullable<bool>>(GetDefaultStatus2Impl), out retValue)) {
                    return retValue;
                }
                return this.GetDefaultStatus2Impl();
            }
            set { 
                // A null bool? may be passed through to SetDefaultStatus2Impl.
                if(!this.SetInterceptor("DefaultStatus2", value, new PropertySetterCore<System.Nullable<bool>>(SetDefaultStatus2Impl))) {
                    SetDefaultStatus2Impl(value);
                }
            }
        }

        private System.Nullable<bool> GetDefaultStatus2Impl() {
            // typeof(bool) is requested while the cast is to bool?. A stored bool unboxes with a
            // value, and a null becomes an empty bool?.
            return ((System.Nullable<bool>)(this.GetColumnValue(this.DefaultStatus2Column, typeof(bool), true)));
        }

        private void SetDefaultStatus2Impl(System.Nullable<bool> value) {
            // The nullable value is written as given, with no conversion to false.
            this.SetColumnValue(this.DefaultStatus2Column, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn Street1Column {
            get {
                // Street1Column is reached through TypedTable like every column here.
                return this.TypedTable.Street1Column;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Street1 {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Street1", new PropertyGetterCore<string>(GetStreet1Impl), out retValue)) {
                    return retValue;
                }
                return this.GetStreet1Impl();
            }
            set { 
                if(!this.SetInterceptor("Street1", value, new PropertySetterCore<string>(SetStreet1Impl))) {
                    SetStreet1Impl(value);
                }
            }
        }

        private string GetStreet1Impl() {
            // This is a nullable string read with a declared 50-character limit.
            return ((string)(this.GetColumnValue(this.Street1Column, typeof(string), true)));
        }

        private void SetStreet1Impl(string value) {
            // The value is written unchanged.
            this.SetColumnValue(this.Street1Column, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn Street2Column {
            get {
                return this.TypedTable.Street2Column;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Street2 {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Street2", new PropertyGetterCore<string>(GetStreet2Impl), out retValue)) {
                    return retValue;
                }
                return this.GetStreet2Impl();
            }
            set { 
                if(!this.SetInterceptor("Street2", value, new PropertySetterCore<string>(SetStreet2Impl))) {
                    SetStreet2Impl(value);
                }
            }
        }

        private string GetStreet2Impl() {
            // This matches Street1 on its own column. None of the street columns is filled from
            // another.
            return ((string)(this.GetColumnValue(this.Street2Column, typeof(string), true)));
        }

        private void SetStreet2Impl(string value) {
            this.SetColumnValue(this.Street2Column, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn Street3Column {
            get {
                return this.TypedTable.Street3Column;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Street3 {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Street3", new PropertyGetterCore<string>(GetStreet3Impl), out retValue)) {
                    return retValue;
                }
                return this.GetStreet3Impl();
            }
            set { 
                if(!this.SetInterceptor("Street3", value, new PropertySetterCore<string>(SetStreet3Impl))) {
                    SetStreet3Impl(value);
                }
            }
        }

        private string GetStreet3Impl() {
            // This is a nullable string read on Street3Column.
            return ((string)(this.GetColumnValue(this.Street3Column, typeof(string), true)));
        }

        private void SetStreet3Impl(string value) {
            this.SetColumnValue(this.Street3Column, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CityColumn {
            get {
                return this.TypedTable.CityColumn;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string City {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("City", new PropertyGetterCore<string>(GetCityImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCityImpl();
            }
            set { 
                if(!this.SetInterceptor("City", value, new PropertySetterCore<string>(SetCityImpl))) {
                    SetCityImpl(value);
                }
            }
        }

        private string GetCityImpl() {
            // This is a nullable string read on CityColumn.
            return ((string)(this.GetColumnValue(this.CityColumn, typeof(string), true)));
        }

        private void SetCityImpl(string value) {
            this.SetColumnValue(this.CityColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn StateColumn {
            get {
                return this.TypedTable.StateColumn;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string State {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("State", new PropertyGetterCore<string>(GetStateImpl), out retValue)) {
                    return retValue;
                }
                return this.GetStateImpl();
            }
            set { 
                if(!this.SetInterceptor("State", value, new PropertySetterCore<string>(SetStateImpl))) {
                    SetStateImpl(value);
                }
            }
        }

        private string GetStateImpl() {
            // This is a nullable string read on StateColumn, with the same 50-character
            // declaration.
            return ((string)(this.GetColumnValue(this.StateColumn, typeof(string), true)));
        }

        private void SetStateImpl(string value) {
            this.SetColumnValue(this.StateColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn PostCodeColumn {
            get {
                return this.TypedTable.PostCodeColumn;
            }
        }
        
        [MaxTextLength(20)]
        [DBDataType(typeof(string))]
        public virtual string PostCode {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("PostCode", new PropertyGetterCore<string>(GetPostCodeImpl), out retValue)) {
                    return retValue;
                }
                return this.GetPostCodeImpl();
            }
            set { 
                if(!this.SetInterceptor("PostCode", value, new PropertySetterCore<string>(SetPostCodeImpl))) {
                    SetPostCodeImpl(value);
                }
            }
        }

        private string GetPostCodeImpl() {
            // PostCode declares a 20-character limit, shorter than the other address fields. It is
            // still nullable.
            return ((string)(this.GetColumnValue(this.PostCodeColumn, typeof(string), true)));
        }

        private void SetPostCodeImpl(string value) {
            this.SetColumnValue(this.PostCodeColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn TelephoneColumn {
            get {
                return this.TypedTable.TelephoneColumn;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Telephone {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Telephone", new PropertyGetterCore<string>(GetTelephoneImpl), out retValue)) {
                    return retValue;
                }
                return this.GetTelephoneImpl();
            }
            set { 
                if(!this.SetInterceptor("Telephone", value, new PropertySetterCore<string>(SetTelephoneImpl))) {
                    SetTelephoneImpl(value);
                }
            }
        }

        private string GetTelephoneImpl() {
            // This is a nullable string read on TelephoneColumn.
            return ((string)(this.GetColumnValue(this.TelephoneColumn, typeof(string), true)));
        }

        private void SetTelephoneImpl(string value) {
            this.SetColumnValue(this.TelephoneColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn FaxColumn {
            get {
                return this.TypedTable.FaxColumn;
            }
        }
        
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string Fax {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Fax", new PropertyGetterCore<string>(GetFaxImpl), out retValue)) {
                    return retValue;
                }
                return this.GetFaxImpl();
            }
            set { 
                if(!this.SetInterceptor("Fax", value, new PropertySetterCore<string>(SetFaxImpl))) {
                    SetFaxImpl(value);
                }
            }
        }

        private string GetFaxImpl() {
            // This is a nullable string read on FaxColumn.
            return ((string)(this.GetColumnValue(this.FaxColumn, typeof(string), true)));
        }

        private void SetFaxImpl(string value) {
            this.SetColumnValue(this.FaxColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn WebsiteColumn {
            get {
                return this.TypedTable.WebsiteColumn;
            }
        }
        
        /// <summary>
        /// Website shares the 100-character declaration with AgentName and Email.
        /// </summary>
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string Website {
            get { 
                string retValue;
                if(this.GetInterceptor<string>("Website", new PropertyGetterCore<string>(GetWebsiteImpl), out retValue)) {
                    return retValue;
                }
                return this.GetWebsiteImpl();
            }
            set { 
                if(!this.SetInterceptor("Website", value, new PropertySetterCore<string>(SetWebsiteImpl))) {
                    SetWebsiteImpl(value);
                }
            }
        }

        private string GetWebsiteImpl() {
            // This is a nullable string read on WebsiteColumn.
            return ((string)(this.GetColumnValue(this.WebsiteColumn, typeof(string), true)));
        }

        private void SetWebsiteImpl(string value) {
            // The value is written as given, with no check of its content.
            this.SetColumnValue(this.WebsiteColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn IsActiveColumn {
            get {
                // IsActiveColumn is reached through TypedTable like every column here.
                return this.TypedTable.IsActiveColumn;
            }
        }
        
        [DBDataType(typeof(bool))]
        public virtual bool IsActive {
            get { 
                bool retValue;
                // This is a non-nullable bool, unlike DefaultStatus2.
                if(this.GetInterceptor<bool>("IsActive", new PropertyGetterCore<bool>(GetIsActiveImpl), out retValue)) {
                    return retValue;
                }
                return this.GetIsActiveImpl();
            }
            set { 
                if(!this.SetInterceptor("IsActive", value, new PropertySetterCore<bool>(SetIsActiveImpl))) {
                    SetIsActiveImpl(value);
                }
            }
        }

        private bool GetIsActiveImpl() {
            // The cast needs a boxed bool, and false matches the non-nullable descriptor.
            return ((bool)(this.GetColumnValue(this.IsActiveColumn, typeof(bool), false)));
        }

        private void SetIsActiveImpl(bool value) {
            // The write raises no PropertyChanged in this class.
            this.SetColumnValue(this.IsActiveColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CreatedOnColumn {
            get {
                return this.TypedTable.CreatedOnColumn;
            }
        }
        
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn {
            get { 
                System.DateTime retValue;
                // CreatedOn is intercepted like any other scalar property.
                if(this.GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCreatedOnImpl();
            }
            set { 
                if(!this.SetInterceptor("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl))) {
                    SetCreatedOnImpl(value);
                }
            }
        }

        private System.DateTime GetCreatedOnImpl() {
            // This is a non-nullable DateTime read. A null in the column would make the unboxing
            // cast throw.
            return ((System.DateTime)(this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false)));
        }

        private void SetCreatedOnImpl(System.DateTime value) {
            // CreatedOn is freely writable. Nothing here fills it automatically.
            this.SetColumnValue(this.CreatedOnColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn CreatedByColumn {
            get {
                return this.TypedTable.CreatedByColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CreatedBy {
            get { 
                System.Nullable<System.Guid> retValue;
                if(this.GetInterceptor<System.Nullable<System.Guid>>("CreatedBy", new PropertyGetterCore<System.Nullable<System.Guid>>(GetCreatedByImpl), out retValue)) {
                    return retValue;
                }
                return this.GetCreatedByImpl();
            }
            set { 
                if(!this.SetInterceptor("CreatedBy", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetCreatedByImpl))) {
                    SetCreatedByImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCreatedByImpl() {
            // This reads a nullable Guid, using the same form as CountryID.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.CreatedByColumn, typeof(System.Guid), true)));
        }

        private void SetCreatedByImpl(System.Nullable<System.Guid> value) {
            this.SetColumnValue(this.CreatedByColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ModifiedByColumn {
            get {
                return this.TypedTable.ModifiedByColumn;
            }
        }
        
        [DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> ModifiedBy {
            get { 
                System.Nullable<System.Guid> retValue;
                if(this.GetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", new PropertyGetterCore<System.Nullable<System.Guid>>(GetModifiedByImpl), out retValue)) {
                    return retValue;
                }
                return this.GetModifiedByImpl();
            }
            set { 
                if(!this.SetInterceptor("ModifiedBy", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetModifiedByImpl))) {
                    SetModifiedByImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetModifiedByImpl() {
            // ModifiedBy is read as a nullable Guid, the same as CreatedBy.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), true)));
        }

        private void SetModifiedByImpl(System.Nullable<System.Guid> value) {
            this.SetColumnValue(this.ModifiedByColumn, value);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> ModifiedOn {
            get { 
                System.Nullable<System.DateTime> retValue;
                if(this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetModifiedOnImpl), out retValue)) {
                    return retValue;
                }
                return this.GetModifiedOnImpl();
            }
            set { 
                if(!this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetModifiedOnImpl))) {
                    SetModifiedOnImpl(value);
                }
            }
        }

        private System.Nullable<System.DateTime> GetModifiedOnImpl() {
            // A null ModifiedOn comes back as an empty DateTime?. CreatedOn can never be read as
            // null.
            return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true)));
        }

        private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
            // This writes the nullable DateTime as given.
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn RowVersionColumn {
            get {
                return this.TypedTable.RowVersionColumn;
            }
        }
        
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get { 
                int retValue;
                // RowVersion is intercepted under its own name, like every scalar property.
                if(this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out retValue)) {
                    return retValue;
                }
                return this.GetRowVersionImpl();
            }
            set { 
                if(!this.SetInterceptor("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl))) {
                    SetRowVersionImpl(value);
                }
            }
        }

        private int GetRowVersionImpl() {
            // typeof(int) is requested because the cast unboxes to exactly int. A boxed long or
            // short would throw InvalidCastException even when its value fits.
            return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }

        private void SetRowVersionImpl(int value) {
            // The value is written exactly as given. Nothing in this class increments or compares
            // it.
            this.SetColumnValue(this.RowVersionColumn, value);
        }

        private ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.UserAgent> GetUserAgentsImpl() {
            // The child list is fetched through the Agent_UserAgent relation. As with the Address
            // Sites list, no query strategy is passed.
            return this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.UserAgent>(EntityRelations.Agent_UserAgent);
        }

        /// <summary>
        /// The descriptors are typed to Agent, not to this abstract row class. The second flag is
        /// true only here, for AgentID, which has no property setter.
        /// </summary>
        public static readonly EntityColumn AgentIDEntityColumn = new EntityColumn(typeof(Agent), "AgentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Agent), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The first flag is false, matching the false that GetUnLocationIDImpl passes to
		/// GetColumnValue. For every descriptor in this list, the first flag equals that nullable
		/// argument.
		/// </summary>
		public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Agent), "UnLocationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This is non-nullable, like UnLocationID, while CountryIDEntityColumn above is nullable.
		/// </summary>
		public static readonly EntityColumn CommunityServiceProviderIDEntityColumn = new EntityColumn(typeof(Agent), "CommunityServiceProviderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Code is a string but is described as non-nullable, matching the false that GetCodeImpl
		/// passes.
		/// </summary>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Agent), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentNameEntityColumn = new EntityColumn(typeof(Agent), "AgentName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Agent), "Email", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The descriptor type is bool, the base type of the nullable DefaultStatus2 property, as
		/// in its Impl read.
		/// </summary>
		public static readonly EntityColumn DefaultStatus2EntityColumn = new EntityColumn(typeof(Agent), "DefaultStatus2", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Agent), "Street1", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(Agent), "Street2", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(Agent), "Street3", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Agent), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Agent), "State", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(Agent), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Agent), "Telephone", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Agent), "Fax", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn WebsiteEntityColumn = new EntityColumn(typeof(Agent), "Website", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// IsActive is non-nullable, like AgentID, UnLocationID, CommunityServiceProviderID, Code,
		/// CreatedOn and RowVersion.
		/// </summary>
		public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Agent), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Agent), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Agent), "CreatedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Agent), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Agent), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Every descriptor in this list uses ReadWrite access and sets its third flag to false.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Agent), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    }
}
