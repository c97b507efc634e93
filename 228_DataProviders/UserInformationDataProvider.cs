/*
 * Reads and writes user-related records in a SQL database through PetaPoco. It covers users and
 * their sites, role memberships, saved search criteria, per-user key/value settings, badge codes,
 * the organisation, enterprise sites, job costing role settings, the session timeout and toast
 * notifications. Most public methods open a database from the injected provider inside a using
 * block, build a query with Sql.Builder or a partial SQL string, fetch POCOs and copy them into
 * the nested data classes, by hand or with ValueInjecter's InjectFrom. Many methods log failures
 * and rethrow, but GetAllUsers, GetUserNotifications and GetExpiredToastNotifications log and
 * return an empty list instead. SaveSearchCriteria depends on GetSearchCriteriaById to choose
 * between update and insert, and GetUserValue and SetUserValue share GetCurrentUserSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.AssemblyInformation;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Mappers;
using CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models;
using CYRETIX.Sequoia.Service.Contracts.UserService.Dto;
using PetaPoco;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    /// <summary>
    /// Apart from the logger and the four collaborators set once in the constructor, instances keep
    /// no state between calls, so each public method can be called on its own in any order. The
    /// nested data classes are the concrete types handed back behind the data contract interfaces.
    /// </summary>
    public class UserInformationDataProvider : IUserInformationDataProvider 
    {
        /// <summary>
        /// GetCurrentMethod inside a field initializer runs as part of the constructor, so
        /// DeclaringType resolves to this provider class and log entries carry its name.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates the domain entities for ISearchCriteria, IQuanebexUserInformation and
        /// IUserInformation instead of constructing them here.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Turns an ISequoiaQuery into the string kept in the SearchCriteria column and back again;
        /// both save and list go through it, so the two directions must stay compatible.
        /// </summary>
        private readonly ISequoiaQueryCustomSerializer m_CustomSerializer;
        /// <summary>
        /// Supplies a database object per call; every caller disposes it through a using block, so
        /// no connection outlives a method.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// Supplies the executing assembly's version number, which SetUserValue stamps onto every
        /// settings row it inserts or updates.
        /// </summary>
        private readonly IVersionReader m_AssemblyVersionReader;
        
        /// <summary>
        /// Stores the collaborators exactly as given; a null one only shows up when a method that
        /// uses it runs.
        /// </summary>
        public UserInformationDataProvider(IVersionReader assemblyVersionReader, IDomainEntitiesProvider domainEntitiesProvider, 
            ISequoiaQueryCustomSerializer sequoiaQueryCustomSerializer, IDatabaseProvider databaseProvider)
        {
            m_AssemblyVersionReader = assemblyVersionReader;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CustomSerializer = sequoiaQueryCustomSerializer;
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Built by GetRoleDataByUserId, one instance per role membership row.
        /// </summary>
        private class UserRoleData : IUserRoleData
        {
            public string RoleTypeKey { get; set; }
            public string RoleName { get; set; }
            public string PrintClientName { get; set; }
        }

        /// <summary>
        /// Filled by InjectFrom from UserPoco or UserInformationPoco, which copies only properties
        /// whose name and type match; any property with no match keeps its default, such as
        /// Guid.Empty or null.
        /// </summary>
        private class UserInformationData : IUserInformationData
        {
            public Guid UserId { get; set; }
            public string UserName { get; set; }
            public string FullName { get; set; }
            public Guid SiteId { get; set; }
            public string SiteName { get; set; }
            public string Email { get; set; }
            public string WindowsSid { get; set; }
            public string ExternalId { get; set; }
        }

        /// <summary>
        /// Built by hand in GetOrganisation from the single organisation row.
        /// </summary>
        private class OrganisationData : IOrganisationData
        {
            public Guid OrganisationId { get; set; }
            public string OrganisationName { get; set; }
            public string Eori { get; set; }
        }

        /// <summary>
        /// EnterpriseSiteId and Address have no same-named source on the site poco, so
        /// GetEnterpriseSite sets them after InjectFrom fills the rest.
        /// </summary>
        private class EnterpriseSiteData : IEnterpriseSiteData
        {
            public Guid EnterpriseSiteId { get; set; }
            public IEnterpriseAddressData Address { get; set; }
            public string SiteName { get; set; }
            public bool IsActive { get; set; }
            public string Phone { get; set; }
            public string Fax { get; set; }
            public string Description { get; set; }
            public string ReferenceCode { get; set; }
            public string BranchSuffix { get; set; }
            public bool UseSiteAddressInDeclarations { get; set; }
            public DateTime CreatedOn { get; set; }
            public string CreatedBy { get; set; }
            public DateTime ModifiedOn { get; set; }
            public string ModifiedBy { get; set; }
        }

        /// <summary>
        /// EnterpriseAddressId is set by hand from the poco's AddressId; every other property
        /// relies on matching names during InjectFrom.
        /// </summary>
        private class EnterpriseAddressData : IEnterpriseAddressData
        {
            public Guid EnterpriseAddressId { get; set; }
            public bool IsActive { get; set; }
            public string Description { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Street3 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public Guid? CountryId { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Notes { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid? CreatedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
        }

        /// <summary>
        /// GetJobCostingRoleInformation fills this from the first joined row only, taking RoleName
        /// from the role table and the limits from the job costing setting.
        /// </summary>
        private class JobCostingRoleInformationData : IJobCostingRoleInformationData
        {
            public Guid RoleId { get; set; }
            public decimal? CreditNoteLimitAmount { get; set; }
            public decimal? MaximumVarianceAllowedPercentage { get; set; }
            public decimal? MaximumVarianceAllowed { get; set; }
            public string RoleName { get; set; }
        }

        /// <summary>
        /// GetSearchCriteriaById fills this through InjectFrom, and SaveSearchCriteria reads its
        /// SearchCriteriaId to target the row to update.
        /// </summary>
        private class SearchCriteriaData : ISearchCriteriaData
        {
            public Guid SearchCriteriaId { get; set; }
            public string QueryDefinitionKey { get; set; }
            public Guid? UserId { get; set; }
            public string Name { get; set; }
            public string SearchCriteria { get; set; }
        }

        /// <summary>
        /// Public, unlike the role and user data classes, so code outside this provider can name
        /// it. GetBadgesByRole stores the role text in BadgeCode.
        /// </summary>
        public class BadgeData : IBadgeData
        {
            public Guid BadgeId { get; set; }
            public string BadgeCode { get; set; }
            public string BadgeLocation { get; set; }
            public string BadgeGateway { get; set; }
        }

        /// <summary>
        /// Public so it can be named outside this provider; the conversion to and from
        /// ToastNotificationPoco goes through ToastNotificationMapper.
        /// </summary>
        public class ToastNotificationData : IToastNotificationData
        {
            public Guid ToastNotificationId { get; set; }
            public Guid ConversationId { get; set; }
            public string Title { get; set; }
            public string Message { get; set; }
            public string ProcessUri { get; set; }
            public int IconType { get; set; }
            public bool NotDismissable { get; set; }
            public bool ShouldPopup { get; set; }
            public bool HighImportance { get; set; }
            public DateTime? ExpiryDate { get; set; }
            public DateTime TimeStamp { get; set; }
        }

        /// <summary>
        /// Returns null when the SQL file yields no rows and the first row otherwise. Any failure,
        /// including a failure inside the mapping, is logged and rethrown with throw so the
        /// original stack trace is kept.
        /// </summary>
        public IQuanebexUserInformation GetQuanebexUserInformation(Guid userId)
        {
            m_Logger.Debug(x => x.Message("Request to Get quanebex user information for user Id [{0}] received", userId));
            try
            {
                const string sqlFile = "QuanebexUserInformation.sql";

                // The user id travels as its string form, as the single positional argument for
                // the named SQL file that QueryExecutor runs.
                var userList = new QueryExecutor<QuanebexUserInformationDto>(m_DatabaseProvider).GetEntities(sqlFile, new object[] { userId.ToString() });

                // DefaultIfEmpty(null) turns an empty result into a one-element sequence holding
                // null. So zero rows gives null and an early return, while three rows gives the
                // first of the three.
                var result = userList.DefaultIfEmpty(null).First();

                if (result == null)
                {
                    return null;
                }

                m_Logger.Debug(x => x.Message("Mapping user information poco object to domain object {0}", userId));

                return MapQuanebexUserInformationDomainObject(result);
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting user information entry").Exception(exception));
                throw;
            }
        }


        /// <summary>
        /// Returns the criteria shared by everyone for the query definition key (UserID IS NULL)
        /// together with those owned by the given user, each turned into an ISearchCriteria with
        /// its stored query deserialized.
        /// </summary>
        public IList <ISearchCriteria> GetSearchCriteriaList(string queryDefinitionKey, Guid userId)
        {
            m_Logger.Debug(x => x.Message("Request to get Search Criteria List for query definition key [{0}] and userId [{1}]", queryDefinitionKey, userId));
            // This is the list that gets returned; the similarly named searchCriteriaList below
            // only holds the fetched rows.
            var serachCriteriaList = new List<ISearchCriteria>();
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // @0 binds queryDefinitionKey and @1 binds userId in the order the arguments
                    // are passed.
                    var sql = Sql.Builder.Select("*")
                        .From("[Query].[SearchCriteriaView]")
                        .Where("[QueryDefinitionKey] = @0 AND ([UserID] IS NULL OR [UserID] =@1)",queryDefinitionKey, userId);
                    var searchCriteriaList = database.Fetch<SearchCriteriaViewPoco>(sql);
                    foreach (var searchCriteriaViewPoco in searchCriteriaList)
                    {
                        var searchCriteria = m_DomainEntitiesProvider.CreateSequoiaEntity<ISearchCriteria>();
                        searchCriteria.Id = searchCriteriaViewPoco.SearchCriteriaId;
                        searchCriteria.QueryDefinitionKey = searchCriteriaViewPoco.QueryDefinitionKey;

                        // Only rows that carry a UserId are flagged as user criteria; shared rows
                        // keep whatever IsUserCriteria value the created entity starts with.
                        if (searchCriteriaViewPoco.UserId.HasValue)
                        {
                            searchCriteria.IsUserCriteria = true;
                        }

                        searchCriteria.Name = searchCriteriaViewPoco.Name;
                        // A stored string the serializer cannot read aborts the whole list, and
                        // the exception is logged and rethrown below.
                        searchCriteria.SearchCriteriaQuery = m_CustomSerializer.Deserialize(searchCriteriaViewPoco.SearchCriteria);

                        serachCriteriaList.Add(searchCriteria);
                    }
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Exception occurred while fetching Search Criteria List for query definition key [{0}] and userId [{1}]", queryDefinitionKey, userId)
                                    .Exception(exception));
                throw;
            }
            return serachCriteriaList;
        }


        /// <summary>
        /// Performs an update or insert keyed by savedSearchId. When a row with that id exists, its
        /// key, name, owner and serialized query are overwritten. Otherwise a new row is inserted
        /// under a freshly generated id, and savedSearchId itself is not stored. For example,
        /// passing Guid.Empty with no matching row inserts a new criteria with a new id.
        /// </summary>
        public void SaveSearchCriteria(string queryDefinitionKey, string criteriaName, Guid userId, ISequoiaQuery sequoiaQuery, Guid savedSearchId)
        {
            m_Logger.Debug(x => x.Message("Request to save / update search criteria for query definition key [{0}] , userId [{1}] and criteria name [{2}]", queryDefinitionKey, userId, criteriaName));
            // The lookup runs before the try block on its own database instance, so a failure
            // there is logged by GetSearchCriteriaById and not by the catch below.
            var searchCriteria = GetSearchCriteriaById(savedSearchId);
            try
            {
                if (searchCriteria != null)
                {
                    m_Logger.Debug(x => x.Message(string.Format("Existing user defined saved search found with name {0}. About to update...", criteriaName)));
                    // The id comes from the record that was found, so the update targets the
                    // existing row; the userId passed in replaces the stored owner.
                    var searchCriteriaViewPoco = new SearchCriteriaViewPoco
                    {
                        UserId = userId,
                        Name = criteriaName,
                        QueryDefinitionKey = queryDefinitionKey,
                        SearchCriteria = m_CustomSerializer.Serialize(sequoiaQuery),
                        SearchCriteriaId = searchCriteria.SearchCriteriaId
                    };

                    using (var database = m_DatabaseProvider.GetDatabase())
                    {
                        database.Update(searchCriteriaViewPoco);
                    }                                       
                }
                else
                {
                    m_Logger.Debug(
                        x =>
                        x.Message(
                            "Request to save search criteria for query definition key [{0}] , userId [{1}] and criteria name [{2}]",
                            queryDefinitionKey, userId, criteriaName));
                    // A new id comes from GuidComb.NewComb; the caller's savedSearchId is ignored
                    // on this path.
                    var searchCriteriaViewPoco = new SearchCriteriaViewPoco
                    {
                        SearchCriteriaId = GuidComb.NewComb(),
                        QueryDefinitionKey = queryDefinitionKey,
                        Name = criteriaName,
                        UserId = userId,
                        SearchCriteria = m_CustomSerializer.Serialize(sequoiaQuery)
                    };

                    using (var database = m_DatabaseProvider.GetDatabase())
                    {
                        database.Insert(searchCriteriaViewPoco);
                    }
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Exception occurred while Saving Search Criteria List for query definition key [{0}], userId [{1}] and criteria name [{2}]", queryDefinitionKey, userId, criteriaName)
                                    .Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Looks a user up by exact user name, joined to the user's site. A user whose SiteId has
        /// no Site row is not found, and null is returned when nothing matches.
        /// </summary>
        public IUserInformationData GetUserInformationByUserName(string userName)
        {
            // FullName is not selected here, unlike in GetUserInformationById, so results from
            // this method carry no full name.
            var query = Sql.Builder.Select(@"[User].[UserID], [User].[UserName], [Site].[SiteId] as [SiteId], [Site].[SiteName]")
                .
                From("[System].[User]").InnerJoin("[System].[Site]").On(
                    @"[User].[SiteId] = [Site].[SiteId]").
                Where("UserName = @0", userName);

            try
            {
                UserPoco result;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Request to fetch UserId, SiteId and Site name by user name: {0}", userName));
                    // SingleOrDefault throws when more than one row matches, so two users sharing
                    // a name surface as an error that is logged and rethrown.
                    result = database.SingleOrDefault<UserPoco>(query);
                }

                if (result == null)
                {
                    return null;
                }

                m_Logger.Debug(x => x.Message("Successfully Found User Id: {0}", result.UserId));
                return MapUserPocoToDomainObject(result);
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting user information").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Use this method to get user information by User ID
        /// </summary>
        public IUserInformationData GetUserInformationById(Guid userId)
        {
            // Same as GetUserInformationByUserName but keyed on UserID, and it also selects
            // FullName.
            var query = Sql.Builder.Select(@"[User].[UserID], [User].[UserName], [User].[FullName], [Site].[SiteId] as [SiteId], [Site].[SiteName]")
                .
                From("[System].[User]").InnerJoin("[System].[Site]").On(
                    @"[User].[SiteId] = [Site].[SiteId]").
                Where("UserID = @0", userId);

            try
            {
                UserPoco result;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Request to fetch UserId, SiteId and Site name by user Id: {0}", userId));
                    result = database.SingleOrDefault<UserPoco>(query);
                }

                if (result == null)
                {
                    return null;
                }

                m_Logger.Debug(x => x.Message("Successfully Found User Id: {0}", result.UserId));
                return MapUserPocoToDomainObject(result);
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting user information").Exception(exception));
                throw;
            }
        }


        /// <summary>
        /// Lists every role the user is a member of, with the role type key and print client name.
        /// Inner joins drop any role that lacks a matching RoleType row.
        /// </summary>
        public IList<IUserRoleData> GetRoleDataByUserId(Guid userId)
        {
            var query = Sql
                .Builder.Select(@"[RoleType].[RoleTypeKey], [Role].[RoleName], [Role].[PrintClientName]")
                .From("[System].[Role]")
                    .InnerJoin("[System].[RoleType]")
                        .On("[RoleType].[RoleTypeID] = [Role].[RoleTypeID]")
                    .InnerJoin("[System].[RoleMembership]")
                        .On("[RoleMembership].[RoleID] = [Role].[RoleID]")
                .Where("[RoleMembership].[UserID] = @0", userId);

            try
            {
                IList<RoleInfoPoco> result;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Request to fetch role info for user Id: {0}", userId));
                    result = database.Fetch<RoleInfoPoco>(query);
                }

                if (result == null)
                {
                    return new List<IUserRoleData>();
                }

                m_Logger.Debug(x => x.Message("Successfully got roles"));
                // Each fetched row becomes one UserRoleData, so a user in three roles gets three
                // entries in fetch order.
                return result.Select(roleInfoPoco => new UserRoleData
                {
                    RoleName = roleInfoPoco.RoleName,
                    RoleTypeKey = roleInfoPoco.RoleTypeKey,
                    PrintClientName = roleInfoPoco.PrintClientName
                }).Cast<IUserRoleData>().ToList();
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting user information").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns every active user. On any exception it logs and returns an empty list, so
        /// callers cannot tell a failure apart from having no active users.
        /// </summary>
        public IList<IUserInformationData> GetAllUsers()
        {
            // Select adds the SELECT keyword and Where wraps its condition in parentheses, giving
            // roughly "SELECT * From [System].[User] WHERE (IsActive = 1)".
            var query = Sql.Builder
                .Select("* From [System].[User]")
                .Where("IsActive = 1");

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("About to call database to fetch user data with query: [{0}]", query.SQL));
                    var userInfoList = database.Fetch<UserInformationPoco>(query);

                    if (userInfoList != null)
                    {
                        var userDetails = new List<IUserInformationData>();
                        userInfoList.ForEach(poco =>
                        {
                            IUserInformationData userInformationData = new UserInformationData();
                            // InjectFrom copies each same-named, same-typed property from the
                            // poco, so the returned data only carries columns that map onto
                            // UserInformationData names.
                            userInformationData.InjectFrom(poco);
                            userDetails.Add(userInformationData);
                        });

                        m_Logger.Debug(x => x.Message("Database returned {0} active user records. Returning user records", userDetails.Count));

                        return userDetails;
                    }
                    m_Logger.Debug(x => x.Message("Database returned zero user details. Returning empty list."));
                    return new List<IUserInformationData>();
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("An unexpected error occured whilst fetching all users information from the database").Exception(exception));
                return new List<IUserInformationData>();
            }
        }

        /// <summary>
        /// Shared by both user lookups; fields the calling query did not select keep whatever the
        /// poco held, typically null or empty.
        /// </summary>
        private IUserInformationData MapUserPocoToDomainObject(UserPoco result)
        {
            m_Logger.Debug(x => x.Message("Mapping poco object to domain object"));

            IUserInformationData userInformation = new UserInformationData();
            userInformation.InjectFrom(result);
            return userInformation;
        }
        
        /// <summary>
        /// Builds the IQuanebexUserInformation entity from the query result, then hangs a new
        /// IUserInformation off it that carries only the user name.
        /// </summary>
        private IQuanebexUserInformation MapQuanebexUserInformationDomainObject(QuanebexUserInformationDto result)
        {
            m_Logger.Debug(x => x.Message("Mapping quanebex user information"));
            var quanebexUserInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexUserInformation>();
            quanebexUserInformation.InjectFrom(result);
            
            // Can't map this automatically because this is the natural Id in the database.
            quanebexUserInformation.Id = result.UserId;
            
            m_Logger.Debug(x => x.Message("Mapping user information to quanebex user information"));
            
            var userInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IUserInformation>();
            userInformation.UserName = result.UserName;
               
            quanebexUserInformation.UserInformation = userInformation;
            return quanebexUserInformation;
        }
        
        /// <summary>
        /// Returns the stored value for the user and key, or null when no row exists. A row whose
        /// value is null also gives null. There is no try/catch here, so database errors reach the
        /// caller without being logged.
        /// </summary>
        public string GetUserValue(Guid userId, string key)
        {
            m_Logger.Trace(x => x.Message("Processing request to get a value for User [{0}] and Key [{1}]", userId, key));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var currentRecord = GetCurrentUserSetting(database, userId, key);
                
                if (currentRecord == null)
                {
                    return null;    
                }
                
                m_Logger.Trace(x => x.Message("Setting [{0}] found for combination of User [{1}] and Key [{2}]", currentRecord.Value, userId, key));
                return currentRecord.Value;
            }
        }
        
        /// <summary>
        /// Takes the database from the caller so that SetUserValue's read and write use the same
        /// instance. When several rows share a user and key, the first one fetched is returned, and
        /// the query has no ordering.
        /// </summary>
        private UserSettingsPoco GetCurrentUserSetting(IDatabase database, Guid userId, string key)
        {
            // Each Append numbers its own parameters from @0. PetaPoco renumbers them when the
            // fragments are joined, so the key becomes @1 in the final statement.
            var getQuery = Sql.Builder
                    .Append("SELECT * FROM [System].[UserSettings]")
                    .Append(" WHERE [UserID] = @0", userId)
                    .Append(" AND [Key] = @0", key);
            
            var currentRecords = database.Fetch<UserSettingsPoco>(getQuery);
            
            if (currentRecords == null || !currentRecords.Any())
            {
                m_Logger.Trace(x => x.Message("No setting found for combination of User [{0}], Key [{1}]", userId, key));
                return null;
            }
            
            return currentRecords.First();
        }
        
        /// <summary>
        /// Performs an update or insert for one user setting. A missing row is inserted with a new
        /// id, and an existing row has its value overwritten. In both cases Version is set to the
        /// executing assembly's version number.
        /// </summary>
        public void SetUserValue(Guid userId, string key, string value)
        {
            m_Logger.Trace(x => x.Message("Processing request to set Value [{0}] for User [{1}], Key [{2}]", value, userId, key));
            
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var recordToSave = GetCurrentUserSetting(database, userId, key);
        
                if (recordToSave == null)
                {
                    recordToSave = new UserSettingsPoco
                    {
                        Id = GuidComb.NewComb(),
                        UserId = userId,
                        Version = m_AssemblyVersionReader.ExecutingAssemblyVersionNumber,
                        Key = key,
                        Value = value
                    };
                    
                    m_Logger.Trace(x => x.Message("Inserting new UserSettings record [{0}]", recordToSave));
                    database.Insert(recordToSave);
                    return;
                }
                
                recordToSave.Value = value;
                recordToSave.Version = m_AssemblyVersionReader.ExecutingAssemblyVersionNumber;
                m_Logger.Trace(x => x.Message("Updateing existing UserSettings record [{0}]", recordToSave));

                database.Update(recordToSave);
            }
        }
        
        /// <summary>
        /// Removes every settings row for the user, after which GetUserValue returns null for any
        /// key of that user. The delete runs inside the scope returned by Enlist.
        /// </summary>
        public void ResetUserEnvironmentSettings(Guid userId)
        {
            m_Logger.Trace(x => x.Message("Processing request to reset settings for User [{0}]", userId));
            
            using (var database = m_DatabaseProvider.GetDatabase())
            using (var transaction = database.Enlist())
            {
                database.Delete<UserSettingsPoco>("WHERE [UserID] = @0", userId);
            }
        }

        /// <summary>
        /// Returns the distinct badge code, location and gateway combinations linked to the user
        /// for two fixed role type ids. Unless includeCdsDirectBadges is true, one fixed gateway is
        /// excluded. DISTINCT collapses a badge that appears under both role types into one entry.
        /// </summary>
        public IList<IBadgeData> GetAllImportDeclarationBadgesForUser(Guid userId, bool includeCdsDirectBadges)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request to get all import declarations badges for requested UserId: [{0}]", userId)));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    const string sqlQuery =  "[UBCV].[BadgeCode], [UBCV].[Location], [GW].[GatewayName]";

                    // The filter text is assembled with string.Format. With includeCdsDirectBadges
                    // true the helper returns null, which formats as nothing, so the condition
                    // ends at the closing parenthesis of the IN list. With false, the gateway
                    // exclusion is appended after it.
                    var query = Sql.Builder.Select(string.Concat("DISTINCT ", sqlQuery))
                        .From("[System].[UserBadgeCodes] [UBCV]")
                        .LeftJoin("[System].[Gateway] [GW]").On("[UBCV].[GatewayID] = [GW].[GatewayID]")
                        .Where(string.Concat(string.Format("[UBCV].[UserID] = '{0}' AND [UBCV].[RoleTypeID] IN ('{1}',", userId, Guid.Parse("7F930EBA-C1B9-4AFE-8C4C-FF0B071175FE")), string.Format(" '{0}'){1}", Guid.Parse("2BE7323E-B04E-4A76-A00F-EFE94C65BA21"), AppendDoNotIncludeCdsDirectClause(includeCdsDirectBadges))));

                    IList<IBadgeData> iBadgeData = new List<IBadgeData>();

                    var result = database.Fetch<UserBadgeCodePoco>(query);

                    if (result == null)
                    {
                        m_Logger.Debug(_ => _.Message(string.Format("No air or ocean import badges found for UserId: [{0}]", userId)));
                        return iBadgeData;
                    }
                    m_Logger.Debug(_ => _.Message(string.Format("Found {0} air or ocean import badges found for UserId: [{1}]", result.Count, userId)));

                    // The gateway comes from a left join, so badges without a gateway row are
                    // still returned, with a null BadgeGateway.
                    iBadgeData = result.Select(x => new BadgeData
                                                        {
                                                            BadgeCode = x.BadgeCode,
                                                            BadgeLocation = x.Location,
                                                            BadgeId = x.BadgeId,
                                                            BadgeGateway = x.GatewayName

                                                        }).Cast<IBadgeData>().ToList();

                    return iBadgeData;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message(string.Format("An unexpected exception occured when Fetching import badges for userID: [{0}]", userId)).
                                    Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Mirrors GetAllImportDeclarationBadgesForUser with a different pair of role type ids; the
        /// gateway exclusion works the same way.
        /// </summary>
        public IList<IBadgeData> GetAllExportDeclarationBadgesForUser(Guid userId, bool includeCdsDirectBadges)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request to get all export declarations badges for requested UserId: [{0}]", userId)));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    const string sqlQuery = "[UBCV].[BadgeCode], [UBCV].[Location], [GW].[GatewayName]";

                    var query = Sql.Builder.Select(string.Concat("DISTINCT ", sqlQuery))
                        .From("[System].[UserBadgeCodes] [UBCV]")
                        .LeftJoin("[System].[Gateway] [GW]").On("[UBCV].[GatewayID] = [GW].[GatewayID]")
                        .Where(string.Concat(string.Format("[UBCV].[UserID] = '{0}' AND [UBCV].[RoleTypeID] IN ('{1}',", userId, Guid.Parse("A4CD09AF-33D1-4E0E-AB99-7FC56815F6BB")), string.Format(" '{0}'){1}", Guid.Parse("2578E480-3D35-4D0C-A127-C878E7265095"), AppendDoNotIncludeCdsDirectClause(includeCdsDirectBadges))));

                    IList<IBadgeData> iBadgeData = new List<IBadgeData>();

                    var result = database.Fetch<UserBadgeCodePoco>(query);

                    if (result == null)
                    {
                        m_Logger.Debug(_ => _.Message(string.Format("No air or ocean export badges found for UserId: [{0}]", userId)));
                        return iBadgeData;
                    }
                    m_Logger.Debug(_ => _.Message(string.Format("Found {0} air or ocean export badges found for UserId: [{1}]", result.Count, userId)));

                    iBadgeData = result.Select(x => new BadgeData
                    {
                        BadgeCode = x.BadgeCode,
                        BadgeLocation = x.Location,
                        BadgeId = x.BadgeId,
                        BadgeGateway = x.GatewayName

                    }).Cast<IBadgeData>().ToList();

                    return iBadgeData;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message(string.Format("An unexpected exception occured when Fetching export badges for userID: [{0}]", userId)).
                                    Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns null to add nothing, or an extra AND condition on GatewayID; both import and
        /// export badge queries place the result straight after their IN list.
        /// </summary>
        private string AppendDoNotIncludeCdsDirectClause(bool includeCdsDirectBadges)
        {
            if (includeCdsDirectBadges)
            {
                return null;
            }
            return string.Format(" AND [UBCV].[GatewayID] <> '{0}'", "17520C6D-E22B-4B27-B175-523F566F8119");
        }      

        /// <summary>
        /// Reads the single organisation row. Single throws when the table has no rows or more than
        /// one, and that exception is neither caught nor logged here.
        /// </summary>
        public IOrganisationData GetOrganisation()
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(x => x.Message("Querying [System].[Organisation] to retrieve organisation data"));

                // PetaPoco maps the selected columns onto OrganisationPoco by name before the
                // three fields are copied out.
                var organisation = database.Single<OrganisationPoco>(
                    "Select * FROM [System].[Organisation]");

                return new OrganisationData
                {
                    OrganisationId = organisation.OrganisationId,
                    OrganisationName = organisation.OrganisationName,
                    Eori = organisation.Eori
                };
            }
        }

        /// <summary>
        /// Loads a site by id, then its address through the site's AddressId. Both lookups use
        /// Single, so a missing or duplicated site or address row throws to the caller without
        /// being logged.
        /// </summary>
        public IEnterpriseSiteData GetEnterpriseSite(Guid siteId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(
                    x =>
                    x.Message(string.Format("Querying [System].[Site] to retrieve Site information for SiteID: [{0}]", siteId)));

                // The SQL starts at WHERE, so PetaPoco adds the SELECT and FROM parts from the
                // poco's table mapping.
                var enterpriseSitePoco = database.Single<EnterpriseSitePoco>("Where [SiteID] = @0", siteId);

                m_Logger.Debug(
                    x => x.Message(string.Format("Found site information for site [{0}]. ", enterpriseSitePoco.SiteName) +
                    string.Format("Retrieving Site Address from [System].[Address] for AddressID: [{0}]", enterpriseSitePoco.AddressId)));

                var siteAddress =
                    database.Single<EnterpriseAddressPoco>("Where [AddressID] = @0", enterpriseSitePoco.AddressId);

                IEnterpriseSiteData enterpriseSite = new EnterpriseSiteData();
                // InjectFrom fills the name-matched properties first; the ids set by hand on the
                // following lines have different names on the pocos.
                enterpriseSite.InjectFrom(enterpriseSitePoco);
                enterpriseSite.EnterpriseSiteId = enterpriseSitePoco.SiteId;

                IEnterpriseAddressData enterpriseAddress = new EnterpriseAddressData();
                enterpriseAddress.InjectFrom(siteAddress);
                enterpriseAddress.EnterpriseAddressId = siteAddress.AddressId;
                enterpriseSite.Address = enterpriseAddress;

                return enterpriseSite;
            }
        }

        /// <summary>
        /// Returns the job costing limits and role name for a role the user belongs to, or null
        /// when none of the user's roles has a job costing setting.
        /// </summary>
        public IJobCostingRoleInformationData GetJobCostingRoleInformation(Guid userId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    m_Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a Role Information" +
                                                                " with user ID: [{0}]", userId)));

                    var query = Sql.Builder
                                    .Select("[JCRS].*, [Role].Rolename")
                                    .From("[System].[JobCostingRoleSetting] [JCRS]")
                                    .InnerJoin("[System].[Role] [Role]")
                                    .On("[Role].[RoleID] = [JCRS].[RoleID]")
                                    .InnerJoin("[System].[RoleMembership] [RM]")
                                    .On("[RM].[RoleID] = [JCRS].[RoleID]")
                                    .Where("[RM].UserID = @0", userId);

                    IJobCostingRoleInformationData roleInformationData = null;
                    // Multi-poco Fetch splits each joined row into a setting poco and a role poco
                    // and passes them to the callback. The callback keeps only the first pair, so
                    // a user in two roles with settings gets whichever row the database returns
                    // first.
                    database.Fetch
                        <JobCostingRoleSettingPoco, RolePoco, JobCostingRoleSettingPoco>(
                            (jcrs, role) =>
                                {
                                    if (roleInformationData == null)
                                    {
                                        roleInformationData = new JobCostingRoleInformationData
                                        {
                                            RoleId = jcrs.RoleId,
                                            CreditNoteLimitAmount = jcrs.CreditNoteLimitAmount,
                                            MaximumVarianceAllowed = jcrs.MaximumVarianceAllowed,
                                            MaximumVarianceAllowedPercentage = jcrs.MaximumVarianceAllowedPercentage,
                                            RoleName = role.RoleName
                                        };
                                    }
                                    return jcrs;
                                }, query);
                    return roleInformationData;
                }
                catch(Exception exception)
                {
                    m_Logger.Error(_ => _.Message("An unexpected exception occurder whilst trying to retrieve a Role Information" +
                                                    "from the database " + string.Format(" with user ID : [{0}]", userId)).Exception(exception));
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the SearchCriteriaUser row with the given id. When no row matches, nothing
        /// happens and no error is raised; the affected-row count is discarded.
        /// </summary>
        public void DeleteSearchCriteria(Guid searchCriteriaUserId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request to delete Search Criteria by Id [{0}", searchCriteriaUserId))); 
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    database.Execute("Delete from Query.SearchCriteriaUser Where SearchCriteriaUserID = @0", searchCriteriaUserId);
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured when Deleting SearchCriteriaUser with ID: [{0}]", searchCriteriaUserId)).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns the criteria row with the given id as ISearchCriteriaData, or null when none
        /// exists. FirstOrDefault returns the first match even if the id is repeated.
        /// </summary>
        public ISearchCriteriaData GetSearchCriteriaById(Guid searchCriteriaUserId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Request to get Search Criteria by Id [{0}", searchCriteriaUserId))); 
            try
            {
                SearchCriteriaViewPoco searchCriteriaViewPoco;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The SQL begins at WHERE, so PetaPoco completes the SELECT and FROM from the
                    // SearchCriteriaViewPoco mapping.
                    var searchCriteriaDetails = database.FirstOrDefault<SearchCriteriaViewPoco>("WHERE SearchCriteriaID = @0", searchCriteriaUserId);
                    searchCriteriaViewPoco = searchCriteriaDetails;
                }

                if (searchCriteriaViewPoco == null)
                {
                    return null;
                }

                ISearchCriteriaData searchCriteriaDetail = new SearchCriteriaData();
                searchCriteriaDetail.InjectFrom(searchCriteriaViewPoco);

                return searchCriteriaDetail;
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message(string.Format("An unexpected exception occured when Fetching SearchCriteriaUser with ID: [{0}]", searchCriteriaUserId)).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Reads the ClientSessionTimeout global setting as whole minutes. A missing row or a value
        /// that is not an integer gives 0. For example, "20" gives 20, while "20.5" or no row (a
        /// null string) gives 0.
        /// </summary>
        public int GetSessionTimeout()
        {
            var query = Sql.Builder
                .Select("[Value]")
                .From("[System].[GlobalClientSetting]")
                .Where("[Key] = 'ClientSessionTimeout'");

            m_Logger.Debug(x => x.Message("About to query database to Get GlobalClientSession for Key [ClientSessionTimeout]"));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var timeout = database.FirstOrDefault<string>(query);
                int timeoutInMinutes;
                return int.TryParse(timeout, out timeoutInMinutes) ? timeoutInMinutes : 0;
            }
        }

        /// <summary>
        /// Returns the distinct role, location and gateway combinations from the badge gateway view
        /// for the given role. The role text is placed in BadgeCode, and an empty list is returned
        /// when nothing matches.
        /// </summary>
        public IList<IBadgeData> GetBadgesByRole(string role)
        {
            m_Logger.Debug(x => x.Message("Received request to get badges matching role [{0}]", role));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var query = Sql.Builder
                                       .Append("SELECT DISTINCT [BGV].[Role], [BGV].[Location], [BGV].[GatewayName]")
                                       .Append("FROM [System].[BadgeGatewayView] [BGV]")
                                       .Append("WHERE [BGV].[Role] = @0", role);
                
                    var result = database.Fetch<BadgeGatewayViewPoco>(query);

                    if (result == null || !result.Any())
                    {
                        return new List<IBadgeData>();
                    }

                    return result.Select(badgeGatewayViewPoco => new BadgeData
                                                         {
                                                             BadgeGateway = badgeGatewayViewPoco.GatewayName, 
                                                             BadgeCode = badgeGatewayViewPoco.Role, 
                                                             BadgeId = badgeGatewayViewPoco.BadgeId,
                                                             BadgeLocation = badgeGatewayViewPoco.Location
                                                         }).Cast<IBadgeData>().ToList();
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured when Fetching Badge Gatway data for role {0}", role).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Inserts the toast notification under a newly generated id that replaces the one on the
        /// incoming data, then links it to each user in a single multi-row INSERT. Any failure is
        /// logged and rethrown.
        /// </summary>
        public void CreateToastNotification(IToastNotificationData toastNotificationData, IList<Guid> usersToNotify)
        {
            m_Logger.Debug(x => x.Message("Request to save toast notifications for conversation [{0}]", toastNotificationData.ConversationId));

            try
            {
                var toastNotification = ToastNotificationMapper.ToPoco(toastNotificationData);

                toastNotification.ToastNotificationId = GuidComb.NewComb();

                // Each loop pass appends one value tuple with its own parameters, which PetaPoco
                // renumbers. Three users give "(@0,@1,@2),(@3,@4,@5),(@6,@7,@8)", with a fresh
                // link id per row and the shared toast id.
                var sql = new Sql("INSERT INTO [System].[UserNotification] ([UserNotificationID],[ToastNotificationID],[UserID]) VALUES");

                for (var index = 0; index < usersToNotify.Count; index++)
                {
                    sql.Append("(@0,@1,@2)", GuidComb.NewComb(), toastNotification.ToastNotificationId, usersToNotify[index]);
                    // A comma goes after every tuple except the last, so the VALUES list has no
                    // trailing separator.
                    if (index < usersToNotify.Count - 1)
                    {
                        sql.Append(",");
                    }
                }
                
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The toast row is written first so its id exists before the link rows that
                    // refer to it.
                    database.Insert(toastNotification);
                    // With no users the statement would end at VALUES with nothing after it, so it
                    // is only executed when at least one user is listed.
                    if (usersToNotify.Count > 0)
                    {
                        database.Execute(sql);
                    }                                       
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Exception occurred while Saving Toast Notifications for conversation [{0}]", toastNotificationData.ConversationId).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns the toast for the conversation, or null when none exists. SingleOrDefault throws
        /// when the conversation has more than one toast, and that exception is logged and
        /// rethrown.
        /// </summary>
        public IToastNotificationData GetToastNotification(Guid conversationId)
        {
            try
            {
                ToastNotificationPoco toastNotification;
                var query = Sql.Builder.Select("* From [System].[ToastNotification]")
                                .Where("ConversationID = @0", conversationId);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Request to get a toast notification by conversation Id: {0}", conversationId));

                    toastNotification = database.SingleOrDefault<ToastNotificationPoco>(query);
                }

                if (toastNotification == null)
                {
                    return null;
                }

                m_Logger.Debug(x => x.Message("Successfully found notification by conversation Id: {0}", toastNotification.ConversationId));
                return ToastNotificationMapper.ToData(toastNotification);
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting toast notification").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Returns the toasts linked to the user that have no expiry or expire after the current
        /// local time. On any exception it logs and returns an empty list instead of throwing.
        /// </summary>
        public IList<IToastNotificationData> GetUserNotifications(Guid userId)
        {
            m_Logger.Debug(x => x.Message("Request to get all toast notifications by user Id: {0}", userId));

            // DateTime.Now is captured when the query is built and is compared with the stored
            // Expiry, so both sides are expected to be in the server's local time.
            var query = Sql.Builder.Select("[TN].*")
                               .From("[System].[UserNotification] [UN]")
                               .InnerJoin("[System].[ToastNotification] [TN]")
                               .On("[UN].[ToastNotificationID] = [TN].[ToastNotificationID]")
                               .Where("[UN].[UserID] = @0 AND (Expiry IS NULL OR Expiry > @1)", userId, DateTime.Now);
            
            try
            {
                IList<IToastNotificationData> toastNotificationsData;

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var userNotifications = database.Fetch<ToastNotificationPoco>(query);
                    
                    toastNotificationsData = userNotifications.Select(x => ToastNotificationMapper.ToData(x)).ToList();

                    m_Logger.Debug(x => x.Message("Database returned {0} active toast notification records. Returning toast notification records", toastNotificationsData.Count));

                    return toastNotificationsData;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting all toast notifications for user id: {0}", userId).Exception(exception));

                return new List<IToastNotificationData>();
            }
        }

        /// <summary>
        /// Returns toasts whose Expiry lies before the current local time. Rows with a null Expiry
        /// never satisfy the SQL comparison, so they are not returned. Errors give an empty list.
        /// </summary>
        public IList<IToastNotificationData> GetExpiredToastNotifications()
        {
            var query = Sql.Builder.Select("[TN].*")
                    .From("[System].[ToastNotification] [TN]")
                    .Where("[TN].[Expiry] < @0", DateTime.Now);

            try
            {
                IList<IToastNotificationData> toastNotificationsData;

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(x => x.Message("Request to get all expired toast notifications"));

                    var userNotifications = database.Fetch<ToastNotificationPoco>(query).ToList();

                    toastNotificationsData = userNotifications.Select(userNotification => ToastNotificationMapper.ToData(userNotification)).ToList();

                    m_Logger.Debug(x => x.Message("Database returned {0} expired toast notification records. Returning expired toast notification records", toastNotificationsData.Count));

                    return toastNotificationsData;
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while getting all expired toast notifications").Exception(exception));

                return new List<IToastNotificationData>();
            }
        }

        /// <summary>
        /// Updates the toast row and then links only the users who are not linked yet; existing
        /// links are never removed. For example, with A and B linked and A passed in, only A stays
        /// linked.
        /// </summary>
        public void UpdateToastNotification(IToastNotificationData toastNotificationData, IList<Guid> usersToNotify)
        {
            m_Logger.Debug(x => x.Message("Request to update toast notifications for conversation [{0}]", toastNotificationData.ConversationId));

            try
            {
                var toastNotification = ToastNotificationMapper.ToPoco(toastNotificationData);

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // Update main notification info
                    database.Update(toastNotification);

                    // Add any new notifications
                    var selectQuery = Sql.Builder
                                     .Select("UserID")
                                     .From("[System].[UserNotification]")
                                     .Where("[ToastNotificationID] = @0", toastNotificationData.ToastNotificationId);

                    var currentUsersToNotify = database.Fetch<Guid>(selectQuery);
                    // Except also removes repeats within usersToNotify. So with A and B already
                    // linked and B, C, C requested, only one link row is added, for C, and A stays
                    // linked.
                    var newUsersToNotify = usersToNotify.Except(currentUsersToNotify).ToList();

                    // Built the same way as in CreateToastNotification: one parameterised tuple
                    // per new user, separated by commas, and executed only when there is at least
                    // one.
                    var insertQuery = new Sql("INSERT INTO [System].[UserNotification] ([UserNotificationID],[ToastNotificationID],[UserID]) VALUES");

                    var count = newUsersToNotify.Count;
                    for (var index = 0; index < count; index++)
                    {
                        insertQuery.Append("(@0,@1,@2)", GuidComb.NewComb(), toastNotification.ToastNotificationId, newUsersToNotify[index]);
                        if (index < count - 1)
                        {
                            insertQuery.Append(",");
                        }
                    }

                    if (newUsersToNotify.Any())
                    {
                        database.Execute(insertQuery);
                    }
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(x => x.Message("Exception occurred while Updating Toast Notifications for conversation [{0}]", toastNotificationData.ConversationId).Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Deletes the ToastNotification rows for the conversation inside the Enlist scope;
        /// UserNotification rows are not deleted by this method.
        /// </summary>
        public void DeleteToastNotification(Guid conversationId)
        {
            m_Logger.Debug(x => x.Message("Request to delete toast notifications by conversation Id: {0}", conversationId));
            
            using (var database = m_DatabaseProvider.GetDatabase())
            using (var transaction = database.Enlist())
            {
                database.Delete<ToastNotificationPoco>("WHERE [ConversationID] = @0", conversationId);
            }
        }

        /// <summary>
        /// Removes one user's link to the conversation's toast, and also deletes the toast when
        /// that user was its only recipient. It returns quietly when there is no toast or the user
        /// is not linked.
        /// </summary>
        public void DeleteUserNotification(Guid userId, Guid conversationId)
        {
            m_Logger.Debug(x => x.Message("Entered method DeleteUserNotification with parameters userId: {0} and conversation Id: {1}", userId, conversationId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                m_Logger.Debug(x => x.Message("Request to get toast notification id from toast notifications by and conversation Id: {0}", conversationId));

                var sql = Sql.Builder
                                        .Select("[TN].[ToastNotificationID]")
                                        .From("[System].[ToastNotification] [TN]")
                                        .Where("[TN].[ConversationID] = @0", conversationId);
                
                // Only ToastNotificationID is selected, which is the only field read later.
                // SingleOrDefault throws if the conversation has several toasts, and this method
                // has no catch.
                var toastNotification = database.SingleOrDefault<ToastNotificationPoco>(sql);
                
                if (toastNotification == null)
                {
                    return;
                }

                m_Logger.Debug(x => x.Message("Request to get all records from user notifications by toast notification id: {0}", toastNotification.ToastNotificationId));

                var selectQuery = Sql.Builder
                    .Select("[UN].*")
                    .From("[System].[UserNotification] [UN]")
                    .Where("[UN].[ToastNotificationID] = @0", toastNotification.ToastNotificationId);
                // The links are read before the delete, so the count checked below still includes
                // the user being removed.
                var userNotifications = database.Fetch<UserNotificationPoco>(selectQuery);

                // Return if user notification has already been deleted for this user id
                if (userNotifications == null || userNotifications.All(x => x.UserId != userId))
                {
                    return;
                }

                m_Logger.Debug(x => x.Message("Request to delete user notifications by user id: {0} and toast notification Id: {1}", userId, toastNotification.ToastNotificationId));

                using (var transaction = database.Enlist())
                {
                    // Only the row for this user and toast is deleted; other users' links to the
                    // same toast stay in place.
                    database.Delete<UserNotificationPoco>("WHERE [UserID] = @0 AND [ToastNotificationID] = @1", userId, toastNotification.ToastNotificationId);
                }

                // If this is last user associated with notification, then delete the notification as well
                if (userNotifications.Count == 1)
                {
                    // Reached only when the count taken before the delete was 1, so no other user
                    // still holds this toast. For example, with A as the only link, deleting A
                    // also deletes the toast, while with A and B linked the toast is kept.
                    m_Logger.Debug(x => x.Message("Request to delete toast notification by toast notification id: {0}", toastNotification.ToastNotificationId));

                    using (var transaction = database.Enlist())
                    {
                        database.Delete<ToastNotificationPoco>("WHERE [ToastNotificationID] = @0", toastNotification.ToastNotificationId);
                    }
                }
            }
        }
    }
}
