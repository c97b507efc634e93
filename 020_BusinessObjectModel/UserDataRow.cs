using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Base DataRow class for <see cref="User" />
    /// </summary>
	/// <remarks>
    /// <para>
    /// This class is marked as <see langword="abstract" />.
    /// </para>
	/// </remarks>
	[Serializable]
	public abstract class UserDataRow : CYRETIXBusinessObject, IRdbEntity
	{
        #region Constructors
		/// <summary>
		/// Constructs a new instance of a UserDataRow.
		/// </summary>
		/// <param name="pRowBuilder">A <see cref="DataRowBuilder" /> instance.</param>
		protected UserDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
        #endregion
		
        #region Table Properties

        /// <summary>
        /// Returns the <see cref="UserDataTable" /> associated with
        /// instances of this type.
        /// </summary>
        /// <remarks>
        /// This property only returns a reference to the table object itself and
        /// cannot be used to access or modify detail data.
        /// </remarks>
        [BindingBrowsable(false)]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public UserDataTable TypedTable
        {
			get { return (UserDataTable)base.Table; }
        }
	
		/// <summary>
		/// Gets the type of the table associated with this entity type.
		/// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
			{ return typeof (UserDataTable); }
        #endregion
		
        #region SqlWhereClause and ForceSqlDistinct Properties

		/// <summary>
		/// Gets the SqlWhereClause used for the EntityType.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get { return ""; }
		}
        
		/// <summary>
		/// Gets the ForceSqlDistinct used for the EntityType.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}
        #endregion
        
		#region Relation Properties
		
		/// <summary>
		/// Gets an <see cref="ReadOnlyEntityList{T}" /> of related <see cref="RoleMembership" /> entities.
		/// </summary>
		[RelationProperty("User_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships
		{
			get
			{
				ReadOnlyEntityList<RoleMembership> result;
				if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", new PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>(GetRoleMembershipsImpl), out result))
					return result;
				return GetRoleMembershipsImpl();
			}
		}
		
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl()
		{
			return GetManagedChildren<RoleMembership>(EntityRelations.User_RoleMembership);
		}
		
		/// <summary>
		/// Gets an <see cref="ReadOnlyEntityList{T}" /> of related <see cref="Country" /> entities.
		/// </summary>
		[RelationProperty("User_Country_CreatedBy", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Country> Countries
		{
			get
			{
				ReadOnlyEntityList<Country> result;
				if (GetInterceptor<ReadOnlyEntityList<Country>>("Countries", new PropertyGetterCore<ReadOnlyEntityList<Country>>(GetCountriesImpl), out result))
					return result;
				return GetCountriesImpl();
			}
		}
		
		private ReadOnlyEntityList<Country> GetCountriesImpl()
		{
			return GetManagedChildren<Country>(EntityRelations.User_Country_CreatedBy);
		}
		
		/// <summary>
		/// Gets an <see cref="ReadOnlyEntityList{T}" /> of related <see cref="Country" /> entities.
		/// </summary>
		[RelationProperty("User_Country_ModifiedBy", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Country> Countries_1
		{
			get
			{
				ReadOnlyEntityList<Country> result;
				if (GetInterceptor<ReadOnlyEntityList<Country>>("Countries_1", new PropertyGetterCore<ReadOnlyEntityList<Country>>(GetCountries_1Impl), out result))
					return result;
				return GetCountries_1Impl();
			}
		}
		
		private ReadOnlyEntityList<Country> GetCountries_1Impl()
		{
			return GetManagedChildren<Country>(EntityRelations.User_Country_ModifiedBy);
		}
		
		/// <summary>
		/// Gets the related <see cref="Site" /> entity.
		/// </summary>
		[RelationProperty("Site_User", QueryDirection.ParentQuery)]
		public virtual Site Site
		{
			get
			{
				Site result;
				if (GetInterceptor<Site>("Site", new PropertyGetterCore<Site>(GetSiteImpl), out result))
					return result;
				return GetSiteImpl();
			}
			set
			{
				if (!SetInterceptor<Site>("Site", value, new PropertySetterCore<Site>(SetSiteImpl)))
					SetSiteImpl(value);
			}
		}
		
		private Site GetSiteImpl()
		{
			return GetParent<Site>(EntityRelations.Site_User, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetSiteImpl(Site value)
		{
			if (value == null)
				base.SetNull(SiteIDColumn);
			else
				SetColumnValue(SiteIDColumn, value, value.SiteIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Site"));
		}
		
		/// <summary>
		/// Gets the related <see cref="Team" /> entity.
		/// </summary>
		[RelationProperty("Team_User", QueryDirection.ParentQuery)]
		public virtual Team Team
		{
			get
			{
				Team result;
				if (GetInterceptor<Team>("Team", new PropertyGetterCore<Team>(GetTeamImpl), out result))
					return result;
				return GetTeamImpl();
			}
			set
			{
				if (!SetInterceptor<Team>("Team", value, new PropertySetterCore<Team>(SetTeamImpl)))
					SetTeamImpl(value);
			}
		}
		
		private Team GetTeamImpl()
		{
			return GetParent<Team>(EntityRelations.Team_User, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetTeamImpl(Team value)
		{
			if (value == null)
				base.SetNull(TeamIDColumn);
			else
				SetColumnValue(TeamIDColumn, value, value.TeamIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Team"));
		}
		
		/// <summary>
		/// Gets the related <see cref="Account" /> entity.
		/// </summary>
		[RelationProperty("Account_CreatedBy", QueryDirection.ParentQuery)]
		public virtual Account Account
		{
			get
			{
				Account result;
				if (GetInterceptor<Account>("Account", new PropertyGetterCore<Account>(GetAccountImpl), out result))
					return result;
				return GetAccountImpl();
			}
			set
			{
				if (!SetInterceptor<Account>("Account", value, new PropertySetterCore<Account>(SetAccountImpl)))
					SetAccountImpl(value);
			}
		}
		
		private Account GetAccountImpl()
		{
			return GetParent<Account>(EntityRelations.Account_CreatedBy, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAccountImpl(Account value)
		{
			if (value == null)
				base.SetNull(UserIDColumn);
			else
				SetColumnValue(UserIDColumn, value, value.CreatedByColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Account"));
		}
		
		/// <summary>
		/// Gets the related <see cref="Account" /> entity.
		/// </summary>
		[RelationProperty("Account_ModifiedBy", QueryDirection.ParentQuery)]
		public virtual Account Account_1
		{
			get
			{
				Account result;
				if (GetInterceptor<Account>("Account_1", new PropertyGetterCore<Account>(GetAccount_1Impl), out result))
					return result;
				return GetAccount_1Impl();
			}
			set
			{
				if (!SetInterceptor<Account>("Account_1", value, new PropertySetterCore<Account>(SetAccount_1Impl)))
					SetAccount_1Impl(value);
			}
		}
		
		private Account GetAccount_1Impl()
		{
			return GetParent<Account>(EntityRelations.Account_ModifiedBy, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAccount_1Impl(Account value)
		{
			if (value == null)
				base.SetNull(UserIDColumn);
			else
				SetColumnValue(UserIDColumn, value, value.ModifiedByColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Account_1"));
		}
		
		/// <summary>
		/// Gets the related <see cref="AccountNote" /> entity.
		/// </summary>
		[RelationProperty("AccountNote_UserCreatedBy", QueryDirection.ParentQuery)]
		public virtual AccountNote AccountNote
		{
			get
			{
				AccountNote result;
				if (GetInterceptor<AccountNote>("AccountNote", new PropertyGetterCore<AccountNote>(GetAccountNoteImpl), out result))
					return result;
				return GetAccountNoteImpl();
			}
			set
			{
				if (!SetInterceptor<AccountNote>("AccountNote", value, new PropertySetterCore<AccountNote>(SetAccountNoteImpl)))
					SetAccountNoteImpl(value);
			}
		}
		
		private AccountNote GetAccountNoteImpl()
		{
			return GetParent<AccountNote>(EntityRelations.AccountNote_UserCreatedBy, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAccountNoteImpl(AccountNote value)
		{
			if (value == null)
				base.SetNull(UserIDColumn);
			else
				SetColumnValue(UserIDColumn, value, value.CreatedByColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("AccountNote"));
		}
		
		/// <summary>
		/// Gets the related <see cref="AccountNote" /> entity.
		/// </summary>
		[RelationProperty("AccountNote_ModifiedBy", QueryDirection.ParentQuery)]
		public virtual AccountNote AccountNote_1
		{
			get
			{
				AccountNote result;
				if (GetInterceptor<AccountNote>("AccountNote_1", new PropertyGetterCore<AccountNote>(GetAccountNote_1Impl), out result))
					return result;
				return GetAccountNote_1Impl();
			}
			set
			{
				if (!SetInterceptor<AccountNote>("AccountNote_1", value, new PropertySetterCore<AccountNote>(SetAccountNote_1Impl)))
					SetAccountNote_1Impl(value);
			}
		}
		
		private AccountNote GetAccountNote_1Impl()
		{
			return GetParent<AccountNote>(EntityRelations.AccountNote_ModifiedBy, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAccountNote_1Impl(AccountNote value)
		{
			if (value == null)
				base.SetNull(UserIDColumn);
			else
				SetColumnValue(UserIDColumn, value, value.ModifiedByColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("AccountNote_1"));
		}
		#endregion
	
		#region Typed DataColumn Accessors
	
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="UserID" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UserIDColumn
		{
			get { return TypedTable.UserIDColumn; }
		}

		/// <summary>
		/// Gets the UserID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid UserID
		{
			get
			{
				Guid result;
				if (GetInterceptor<Guid>("UserID", new PropertyGetterCore<Guid>(GetUserIDImpl), out result))
					return result;
				return GetUserIDImpl();
			}
		}
		
		private Guid GetUserIDImpl()
		{
			return (Guid)GetColumnValue(UserIDColumn, typeof(Guid), false);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="OrganisationID" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OrganisationIDColumn
		{
			get { return TypedTable.OrganisationIDColumn; }
		}

		/// <summary>
		/// Gets or sets the OrganisationID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid OrganisationID
		{
			get
			{
				Guid result;
				if (GetInterceptor<Guid>("OrganisationID", new PropertyGetterCore<Guid>(GetOrganisationIDImpl), out result))
					return result;
				return GetOrganisationIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid>("OrganisationID", value, new PropertySetterCore<Guid>(SetOrganisationIDImpl)))
					SetOrganisationIDImpl(value);
			}
		}
		
		private Guid GetOrganisationIDImpl()
		{
			return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
		}
		
		private void SetOrganisationIDImpl(Guid value)
		{
			SetColumnValue(OrganisationIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="TeamID" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TeamIDColumn
		{
			get { return TypedTable.TeamIDColumn; }
		}

		/// <summary>
		/// Gets or sets the TeamID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> TeamID
		{
			get
			{
				Nullable<Guid> result;
				if (GetInterceptor<Nullable<Guid>>("TeamID", new PropertyGetterCore<Nullable<Guid>>(GetTeamIDImpl), out result))
					return result;
				return GetTeamIDImpl();
			}
			set
			{
				if (!SetInterceptor<Nullable<Guid>>("TeamID", value, new PropertySetterCore<Nullable<Guid>>(SetTeamIDImpl)))
					SetTeamIDImpl(value);
			}
		}
		
		private Nullable<Guid> GetTeamIDImpl()
		{
			return (Nullable<Guid>)GetColumnValue(TeamIDColumn, typeof(Guid), true);
		}
		
		private void SetTeamIDImpl(Nullable<Guid> value)
		{
			SetColumnValue(TeamIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="SiteID" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SiteIDColumn
		{
			get { return TypedTable.SiteIDColumn; }
		}

		/// <summary>
		/// Gets or sets the SiteID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid SiteID
		{
			get
			{
				Guid result;
				if (GetInterceptor<Guid>("SiteID", new PropertyGetterCore<Guid>(GetSiteIDImpl), out result))
					return result;
				return GetSiteIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid>("SiteID", value, new PropertySetterCore<Guid>(SetSiteIDImpl)))
					SetSiteIDImpl(value);
			}
		}
		
		private Guid GetSiteIDImpl()
		{
			return (Guid)GetColumnValue(SiteIDColumn, typeof(Guid), false);
		}
		
		private void SetSiteIDImpl(Guid value)
		{
			SetColumnValue(SiteIDColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="UserName" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UserNameColumn
		{
			get { return TypedTable.UserNameColumn; }
		}

		/// <summary>
		/// Gets or sets the UserName.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(20)]
		public virtual string UserName
		{
			get
			{
				string result;
				if (GetInterceptor<string>("UserName", new PropertyGetterCore<string>(GetUserNameImpl), out result))
					return result;
				return GetUserNameImpl();
			}
			set
			{
				if (!SetInterceptor<string>("UserName", value, new PropertySetterCore<string>(SetUserNameImpl)))
					SetUserNameImpl(value);
			}
		}
		
		private string GetUserNameImpl()
		{
			return (string)GetColumnValue(UserNameColumn, typeof(string), false);
		}
		
		private void SetUserNameImpl(string value)
		{
			SetColumnValue(UserNameColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="FullName" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FullNameColumn
		{
			get { return TypedTable.FullNameColumn; }
		}

		/// <summary>
		/// Gets or sets the FullName.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string FullName
		{
			get
			{
				string result;
				if (GetInterceptor<string>("FullName", new PropertyGetterCore<string>(GetFullNameImpl), out result))
					return result;
				return GetFullNameImpl();
			}
			set
			{
				if (!SetInterceptor<string>("FullName", value, new PropertySetterCore<string>(SetFullNameImpl)))
					SetFullNameImpl(value);
			}
		}
		
		private string GetFullNameImpl()
		{
			return (string)GetColumnValue(FullNameColumn, typeof(string), true);
		}
		
		private void SetFullNameImpl(string value)
		{
			SetColumnValue(FullNameColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="IsActive" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveColumn
		{
			get { return TypedTable.IsActiveColumn; }
		}

		/// <summary>
		/// Gets or sets the IsActive.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsActive
		{
			get
			{
				bool result;
				if (GetInterceptor<bool>("IsActive", new PropertyGetterCore<bool>(GetIsActiveImpl), out result))
					return result;
				return GetIsActiveImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsActive", value, new PropertySetterCore<bool>(SetIsActiveImpl)))
					SetIsActiveImpl(value);
			}
		}
		
		private bool GetIsActiveImpl()
		{
			return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false);
		}
		
		private void SetIsActiveImpl(bool value)
		{
			SetColumnValue(IsActiveColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="DomainName" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DomainNameColumn
		{
			get { return TypedTable.DomainNameColumn; }
		}

		/// <summary>
		/// Gets or sets the DomainName.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(255)]
		public virtual string DomainName
		{
			get
			{
				string result;
				if (GetInterceptor<string>("DomainName", new PropertyGetterCore<string>(GetDomainNameImpl), out result))
					return result;
				return GetDomainNameImpl();
			}
			set
			{
				if (!SetInterceptor<string>("DomainName", value, new PropertySetterCore<string>(SetDomainNameImpl)))
					SetDomainNameImpl(value);
			}
		}
		
		private string GetDomainNameImpl()
		{
			return (string)GetColumnValue(DomainNameColumn, typeof(string), true);
		}
		
		private void SetDomainNameImpl(string value)
		{
			SetColumnValue(DomainNameColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="IsActiveDirectoryUser" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveDirectoryUserColumn
		{
			get { return TypedTable.IsActiveDirectoryUserColumn; }
		}

		/// <summary>
		/// Gets or sets the IsActiveDirectoryUser.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsActiveDirectoryUser
		{
			get
			{
				bool result;
				if (GetInterceptor<bool>("IsActiveDirectoryUser", new PropertyGetterCore<bool>(GetIsActiveDirectoryUserImpl), out result))
					return result;
				return GetIsActiveDirectoryUserImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("IsActiveDirectoryUser", value, new PropertySetterCore<bool>(SetIsActiveDirectoryUserImpl)))
					SetIsActiveDirectoryUserImpl(value);
			}
		}
		
		private bool GetIsActiveDirectoryUserImpl()
		{
			return (bool)GetColumnValue(IsActiveDirectoryUserColumn, typeof(bool), false);
		}
		
		private void SetIsActiveDirectoryUserImpl(bool value)
		{
			SetColumnValue(IsActiveDirectoryUserColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="Extention" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExtentionColumn
		{
			get { return TypedTable.ExtentionColumn; }
		}

		/// <summary>
		/// Gets or sets the Extention.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(5)]
		public virtual string Extention
		{
			get
			{
				string result;
				if (GetInterceptor<string>("Extention", new PropertyGetterCore<string>(GetExtentionImpl), out result))
					return result;
				return GetExtentionImpl();
			}
			set
			{
				if (!SetInterceptor<string>("Extention", value, new PropertySetterCore<string>(SetExtentionImpl)))
					SetExtentionImpl(value);
			}
		}
		
		private string GetExtentionImpl()
		{
			return (string)GetColumnValue(ExtentionColumn, typeof(string), true);
		}
		
		private void SetExtentionImpl(string value)
		{
			SetColumnValue(ExtentionColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="MobilePhone" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MobilePhoneColumn
		{
			get { return TypedTable.MobilePhoneColumn; }
		}

		/// <summary>
		/// Gets or sets the MobilePhone.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string MobilePhone
		{
			get
			{
				string result;
				if (GetInterceptor<string>("MobilePhone", new PropertyGetterCore<string>(GetMobilePhoneImpl), out result))
					return result;
				return GetMobilePhoneImpl();
			}
			set
			{
				if (!SetInterceptor<string>("MobilePhone", value, new PropertySetterCore<string>(SetMobilePhoneImpl)))
					SetMobilePhoneImpl(value);
			}
		}
		
		private string GetMobilePhoneImpl()
		{
			return (string)GetColumnValue(MobilePhoneColumn, typeof(string), true);
		}
		
		private void SetMobilePhoneImpl(string value)
		{
			SetColumnValue(MobilePhoneColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="EmailAddress" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EmailAddressColumn
		{
			get { return TypedTable.EmailAddressColumn; }
		}

		/// <summary>
		/// Gets or sets the EmailAddress.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(100)]
		public virtual string EmailAddress
		{
			get
			{
				string result;
				if (GetInterceptor<string>("EmailAddress", new PropertyGetterCore<string>(GetEmailAddressImpl), out result))
					return result;
				return GetEmailAddressImpl();
			}
			set
			{
				if (!SetInterceptor<string>("EmailAddress", value, new PropertySetterCore<string>(SetEmailAddressImpl)))
					SetEmailAddressImpl(value);
			}
		}
		
		private string GetEmailAddressImpl()
		{
			return (string)GetColumnValue(EmailAddressColumn, typeof(string), true);
		}
		
		private void SetEmailAddressImpl(string value)
		{
			SetColumnValue(EmailAddressColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="AllowImpersonation" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AllowImpersonationColumn
		{
			get { return TypedTable.AllowImpersonationColumn; }
		}

		/// <summary>
		/// Gets or sets the AllowImpersonation.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool AllowImpersonation
		{
			get
			{
				bool result;
				if (GetInterceptor<bool>("AllowImpersonation", new PropertyGetterCore<bool>(GetAllowImpersonationImpl), out result))
					return result;
				return GetAllowImpersonationImpl();
			}
			set
			{
				if (!SetInterceptor<bool>("AllowImpersonation", value, new PropertySetterCore<bool>(SetAllowImpersonationImpl)))
					SetAllowImpersonationImpl(value);
			}
		}
		
		private bool GetAllowImpersonationImpl()
		{
			return (bool)GetColumnValue(AllowImpersonationColumn, typeof(bool), false);
		}
		
		private void SetAllowImpersonationImpl(bool value)
		{
			SetColumnValue(AllowImpersonationColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="ExternalId" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExternalIdColumn
		{
			get { return TypedTable.ExternalIdColumn; }
		}

		/// <summary>
		/// Gets or sets the ExternalId.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string ExternalId
		{
			get
			{
				string result;
				if (GetInterceptor<string>("ExternalId", new PropertyGetterCore<string>(GetExternalIdImpl), out result))
					return result;
				return GetExternalIdImpl();
			}
			set
			{
				if (!SetInterceptor<string>("ExternalId", value, new PropertySetterCore<string>(SetExternalIdImpl)))
					SetExternalIdImpl(value);
			}
		}
		
		private string GetExternalIdImpl()
		{
			return (string)GetColumnValue(ExternalIdColumn, typeof(string), true);
		}
		
		private void SetExternalIdImpl(string value)
		{
			SetColumnValue(ExternalIdColumn, value);
		}
		
		/// <summary>
		/// Gets the <see cref="DataColumn" /> for <see cref="RowVersion" />.
		/// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Gets or sets the RowVersion.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion
		{
			get
			{
				int result;
				if (GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out result))
					return result;
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
					SetRowVersionImpl(value);
			}
		}
		
		private int GetRowVersionImpl()
		{
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		
		private void SetRowVersionImpl(int value)
		{
			SetColumnValue(RowVersionColumn, value);
		}
		
		#endregion
	
		#region Entity Columns

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="UserID" />.
		/// </summary>
        public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "UserID", typeof(Guid), false, true, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="OrganisationID" />.
		/// </summary>
        public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "OrganisationID", typeof(Guid), false, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="TeamID" />.
		/// </summary>
        public static readonly EntityColumn TeamIDEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "TeamID", typeof(Guid), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="SiteID" />.
		/// </summary>
        public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "SiteID", typeof(Guid), false, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="UserName" />.
		/// </summary>
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "UserName", typeof(string), false, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="FullName" />.
		/// </summary>
        public static readonly EntityColumn FullNameEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "FullName", typeof(string), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="IsActive" />.
		/// </summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "IsActive", typeof(bool), false, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="DomainName" />.
		/// </summary>
        public static readonly EntityColumn DomainNameEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "DomainName", typeof(string), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="IsActiveDirectoryUser" />.
		/// </summary>
        public static readonly EntityColumn IsActiveDirectoryUserEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "IsActiveDirectoryUser", typeof(bool), false, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="Extention" />.
		/// </summary>
        public static readonly EntityColumn ExtentionEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "Extention", typeof(string), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="MobilePhone" />.
		/// </summary>
        public static readonly EntityColumn MobilePhoneEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "MobilePhone", typeof(string), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="EmailAddress" />.
		/// </summary>
        public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "EmailAddress", typeof(string), true, false, false, 0);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="AllowImpersonation" />.
		/// </summary>
        public static readonly EntityColumn AllowImpersonationEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "AllowImpersonation", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="ExternalId" />.
		/// </summary>
        public static readonly EntityColumn ExternalIdEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "ExternalId", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);

		/// <summary>
		/// Represents an <see cref="EntityColumn" /> containing <see cref="RowVersion" />.
		/// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof (CYRETIX.Sequoia.BusinessObjectModel.User), "RowVersion", typeof(int), false, false, false, 0);

		#endregion
	
	}//Class
}//Namespace
