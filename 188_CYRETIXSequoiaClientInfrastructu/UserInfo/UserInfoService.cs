/*
 * Loads facts about the logged-in user on first use and keeps them for the life of the instance:
 * identity and site, access rights, roles, module names, badges and declaration settings. It also
 * answers whether each feature module is enabled. Each public property calls a private getter that
 * checks a fetched flag and, if it is unset, runs a fetch method that opens a persistence
 * controller, queries and fills the cached fields. Licence module names are read once from the
 * licence service client. The access-rights fetch calls IsLicensedForModule while building the
 * module-name list, so licence data is loaded before module names are complete. Module checks
 * combine that list with licence names and, for some modules, a start date or the running assembly
 * version; nothing is reloaded once its flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.AssemblyInformation;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.DevForce.Filtering;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using Microsoft.Practices.Unity;
using IRole = CYRETIX.Sequoia.Composite.WinForms.Services.IRole;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.UserInfo
{
    /// <summary>
    /// Fetched data is cached per instance, and no method clears a flag, so values loaded once are
    /// returned unchanged for as long as the instance lives.
    /// </summary>
    public class UserInfoService : IUserInfoService
    {
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly ILicenceServiceClient m_LicenceServiceClient;
        /// <summary>
        /// Filled by FetchAccessRightsData together with the module names and roles below, all
        /// guarded by the single flag m_AccessRightsDataFetched.
        /// </summary>
        private List<IUserAccessRight> m_UserAccessRights;
        private List<string> m_ModuleNames;
        private List<IRole> m_Roles;
        private string m_UserName;
        private Guid m_UserId;
        private string m_SiteName;
        private IList<IUserBadge> m_BadgeDetails;
        private DateTime? m_JobCostingStartDate;
        /// <summary>
        /// Each flag is set only at the end of its fetch, so a fetch that throws leaves the flag
        /// false and the next read tries again.
        /// </summary>
        private bool m_AccessRightsDataFetched;
        private bool m_UserDataFetched;
        private bool m_BadgeDetailsFetched;
        private bool m_DeclarationInformationFetched;
        /// <summary>
        /// Null means the licence has not been asked for yet; after the first IsLicensedForModule
        /// call it is never null, at worst an empty list.
        /// </summary>
        private IList<string> m_LicenceModuleNames;
        private Guid m_SiteId;
        /// <summary>
        /// One instance is filled in place and returned by every read of DeclarationUserInfo.
        /// </summary>
        private readonly DeclarationInfo m_DeclarationInformation = new DeclarationInfo();

        /// <summary>
        /// Only a non-null date is cached, so when the services are not registered or the
        /// configuration is null, the job costing service is tried again on every read and the
        /// property returns null.
        /// </summary>
        private DateTime? JobCostingStartDate
        {
            get
            {
                if (m_JobCostingStartDate != null)
                    return m_JobCostingStartDate;

                var unityContainer = m_UnityContainer;

                // Both registrations are checked before resolving, so a container without job
                // costing services yields null instead of a resolve failure.
                if (unityContainer.IsRegistered<IServiceClientFactory>() && unityContainer.IsRegistered<IJobCostingServiceClient>())
                {
                    var serviceClientFactory = unityContainer.Resolve<IServiceClientFactory>();
                    var serviceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
                    var serverConfiguration = serviceClient.GetEnterpriseConfiguration();
                    
                    if (serverConfiguration != null)
                    {
                        m_JobCostingStartDate = serverConfiguration.JobCostingStartDate;
                    }
                }

                return m_JobCostingStartDate;
            }
        }

        public UserInfoService(IPersistenceControllerService persistenceControllerService, ILicenceServiceClient licenceServiceClient, IUnityContainer unityContainer)
        {
            m_PersistenceControllerService = persistenceControllerService;
            m_LicenceServiceClient = licenceServiceClient;
            m_UnityContainer = unityContainer;
        }

        #region Implementation of IUserInfoService

        public IEnumerable<IUserAccessRight> UserAccessRights
        {
            get { return GetAccessRights(); }
        }

        public IEnumerable<string> ModuleNames
        {
            get { return GetModuleNames(); }
        }

        public IEnumerable<IRole> Roles
        {
            get { return GetRoles(); }
        }

        public IEnumerable<IUserBadge> BadgeDetails
        {
            get { return GetBadgeDetails(); }
        }

        public string UserName
        {
            get { return GetUserName(); }
        }

        public Guid UserId
        {
            get { return GetUserId(); }
        }

        public string SiteName
        {
            get { return GetSiteName(); }
        }

        public Guid SiteId
        {
            get { return GetSiteId(); }
        }

        public IDeclarationUserInfo DeclarationUserInfo
        {
            get { return GetDeclarationInformation(); }
        }

        /// <summary>
        /// Example: if the licence lists "job costing", a call with "Job Costing" returns true
        /// because of the culture-invariant, case-insensitive comparer. A null licence or null name
        /// list caches an empty list, so every check returns false and the service is not asked
        /// again.
        /// </summary>
        public bool IsLicensedForModule(string moduleName)
        {
            if (m_LicenceModuleNames == null)
            {
                var serverLicence = m_LicenceServiceClient.GetLicence();
                m_LicenceModuleNames = serverLicence != null && serverLicence.ModuleNames != null ? serverLicence.ModuleNames : new List<string>();
            }

            return m_LicenceModuleNames.Contains(moduleName, StringComparer.InvariantCultureIgnoreCase);
        }

        public bool IsEnhancedCfspEnabled()
        {
            // A null CfspStartDate makes the lifted comparison false, so the check fails when no
            // declaration configuration row exists.
            return IsLicensedForModule("CFSP") &&  DeclarationUserInfo.CfspStartDate <= DateTime.Now;
        }

        public bool IsCustomWarehousingEnabled()
        {
            // ModuleNames uses default string equality, so the module name must match exactly in
            // case, unlike the licence name.
            return ModuleNames.Contains("CustomsWarehousingModule") && IsLicensedForModule("Customs Warehousing");
        }

        public bool IsJobCostingEnabled()
        {
            // The && operators short-circuit, so the job costing service is contacted only when
            // the module name and licence checks both pass. A null start date compares false and
            // disables the module.
            return ModuleNames.Contains("JobCostingModule") && IsLicensedForModule("Job Costing") && (JobCostingStartDate <= DateTime.Now);
        }

        public bool IsCdsModuleEnabled()
        {
            return ModuleNames.Contains("CdsDeclarationsModule") && IsLicensedForModule("CDS Declarations");
        }

        public bool IsCdsWorksheetModuleEnabled()
        {
            return ModuleNames.Contains("CdsWorksheetModule") && IsLicensedForModule("CDS Worksheets");
        }

        public bool IsCdsWorksheetUploadModuleEnabled()
        {
            // Worksheet upload shares the "CdsWorksheetModule" name with worksheets; only the
            // licence name tells the two apart.
            return ModuleNames.Contains("CdsWorksheetModule") && IsLicensedForModule("CDS Worksheet Upload");
        }

        public bool IsNctsCtcModuleEnabled()
        {
            // This check uses the licence alone, with no module-name test.
            return IsLicensedForModule("NCTS (CTC)");
        }

        public bool IsCdsTestDeclarationModuleEnabled()
        {
            return ModuleNames.Contains("CdsTestDeclarationsModule") && IsLicensedForModule("CDS Test Declarations");
        }

        public bool IsCcsUkViaHeliosModuleEnabled()
        {
            return ModuleNames.Contains("CcsUkViaHeliosModule") && IsLicensedForModule("CCS-UK (Helios)");
        }

        public bool IsNctsPhase5ModuleEnabled()
        {
            // "CtcModule" is present only if the access-rights fetch found "NctsModule" and the
            // same licence. The version check runs last, so the lookup service is queried only
            // when both earlier tests pass.
            return ModuleNames.Contains("CtcModule") && IsLicensedForModule("NCTS (CTC)") && IsSequoiaReleaseVersionHighEnoughForPhase5ToBeEnabled();
        }

        public bool IsSafetyAndSecurityDeclarationModuleEnabled()
        {
            return IsLicensedForModule("Safety & Security");
        }

        public bool IsIcs2ModuleEnabled()
        {
            return IsLicensedForModule("ICS2");
        }

        private bool IsSequoiaReleaseVersionHighEnoughForPhase5ToBeEnabled()
        {
            var lookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupService>();
            var minimumPhase5VersionSetting = lookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'NctsPhase5Version'");

            // A missing row or an empty value disables phase 5 without trying to parse anything.
            if (minimumPhase5VersionSetting == null || string.IsNullOrEmpty(minimumPhase5VersionSetting.Value))
            {
                Logger.Debug(o => o.Message("No setting found in DistributedClientSettings for NctsPhase5Version. NCTS Phase 5 will not be enabled"));
                return false;
            }

            try
            {
                // Version.Parse throws on text such as "5" or "abc", because it needs at least
                // major.minor; the catch below turns that into false.
                var requiredVersion = Version.Parse(minimumPhase5VersionSetting.Value);
                IVersionReader localVersionReader = new VersionReader();
                var version = Version.Parse(localVersionReader.ExecutingAssemblyVersionNumber);

                if (version.Major > requiredVersion.Major 
                    || (version.Major == requiredVersion.Major && version.Minor >= requiredVersion.Minor))
                {
                    Logger.Debug(o => o.Message("Sequoia version [{0}] is greater than the minimum version number of Sequoia required to enable NCTS phase 5 [{1}]. NCTS phase 5 can be enabled", version, minimumPhase5VersionSetting.Value));

                    return true;
                }

                Logger.Debug(o => o.Message("Sequoia version [{0}] is not high enough to enable NCTS phase 5. The minimum version required is: [{1}]. NCTS phase 5 will not be enabled", version, minimumPhase5VersionSetting.Value));
                return false;
            }
            catch (Exception e)
            {
                Logger.Error(o => o.Message("Unable to determine the minimum version number of Sequoia required to enable NCTS Phase 5. NCTS Phase 5 will not be enabled").Exception(e));
            }
          
            // Reached only after an exception has been logged.
            return false;
        }
        #endregion

        private IEnumerable<IUserBadge> GetBadgeDetails()
        {
            if (!m_BadgeDetailsFetched)
                FetchBadgeDetails();

            return m_BadgeDetails;
        }

        /// <summary>
        /// Builds one badge for each distinct badge code. Example: rows (A, r1), (A, r2) and (B,
        /// r1) give badge A with roles [r1, r2] and badge B with [r1]. The list is reset first, so
        /// a retry after a failure does not append to a partial earlier result.
        /// </summary>
        private void FetchBadgeDetails()
        {
            m_BadgeDetails = new List<IUserBadge>();

            using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
            {
                // Reading UserId may run FetchUserData first, which opens its own persistence
                // controller before this query runs.
                var userBadgeCodesByUserQuery = UserBadgeCodesQueries.GetBadgeCodesByUserQuery(UserId);
                IList<UserBadgeCodes> userBadgeCodesList = persistenceController.FetchEntities<UserBadgeCodes>(userBadgeCodesByUserQuery);
                var badgeCodesDistinct = userBadgeCodesList.Select(x => x.BadgeCode).Distinct().ToArray();

                for (var i = 0; i < badgeCodesDistinct.Length; i++)
                {
                    var badgeCode = badgeCodesDistinct[i];
                    var userBadge = new Userbadge();
                    m_BadgeDetails.Add(userBadge);

                    foreach (var userBadgeCodeForCurrentBadgeCode in userBadgeCodesList.Where(x => x.BadgeCode == badgeCode).ToList())
                    {
                        // The first row for a code sets code, type and location; later rows only
                        // add their role type name, and duplicates are kept.
                        if (string.IsNullOrEmpty(userBadge.BadgeCode))
                        {
                            userBadge.BadgeCode = userBadgeCodeForCurrentBadgeCode.BadgeCode;
                            userBadge.BadgeType = userBadgeCodeForCurrentBadgeCode.BadgeTypeName;
                            userBadge.Location = userBadgeCodeForCurrentBadgeCode.Location;
                        }

                        userBadge.AddRoleType(userBadgeCodeForCurrentBadgeCode.RoleTypeName);
                    }
                }
                m_BadgeDetailsFetched = true;
            }
        }

        private IEnumerable<string> GetModuleNames()
        {
            if (!m_AccessRightsDataFetched)
                FetchAccessRightsData();

            return m_ModuleNames;
        }

        private IEnumerable<IUserAccessRight> GetAccessRights()
        {
            if (!m_AccessRightsDataFetched)
                FetchAccessRightsData();

            return m_UserAccessRights;
        }

        private IEnumerable<IRole> GetRoles()
        {
            if (!m_AccessRightsDataFetched)
                FetchAccessRightsData();

            return m_Roles;
        }

        /// <summary>
        /// Each view row for the logged-in user joins a module, role, role type, privilege and
        /// action. Module names, access rights and roles are all derived from this one result set.
        /// </summary>
        private void FetchAccessRightsData()
        {
            using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
            {
                var loggedInUser = persistenceController.LoggedInUser;
                var rdbQuery = new FensaFen.Persistence.Rdb.RdbQuery(typeof(UserAccessRightsView), UserAccessRightsViewDataRow.UserIDEntityColumn,
                    FensaFen.Persistence.EntityQueryOp.EQ, loggedInUser.UserID);
                IList<UserAccessRightsView> aaccessRightsUserViews = persistenceController.FetchEntities<UserAccessRightsView>(rdbQuery);

                // Rows with a null or empty module name are dropped before Distinct.
                m_ModuleNames = aaccessRightsUserViews.Where(x => !string.IsNullOrEmpty(x.ModuleName)).Select(x => x.ModuleName).Distinct().ToList();
                // Module names that need a licence are removed when that licence is absent, so
                // ModuleNames reflects licensing as well as user rights.
                if (m_ModuleNames.Contains("CustomsWarehousingModule"))
                {
                    if (!IsLicensedForModule("Customs Warehousing"))
                        m_ModuleNames.Remove("CustomsWarehousingModule");
                }
                if (m_ModuleNames.Contains("JobCostingModule"))
                {
                    if (!IsLicensedForModule("Job Costing"))
                        m_ModuleNames.Remove("JobCostingModule");
                }

                // This name is added for every user, whatever the rows or licence say;
                // IsCdsModuleEnabled still checks the licence separately.
                m_ModuleNames.Add("CdsDeclarationsModule");
                if (IsLicensedForModule("CDS Worksheets"))
                {
                    m_ModuleNames.Add("CdsWorksheetModule");
                }

                // This adds the same name as the worksheets licence above, so the name appears
                // once for each of the two licences held.
                if (IsLicensedForModule("CDS Worksheet Upload"))
                {
                    m_ModuleNames.Add("CdsWorksheetModule");
                }

                if (IsLicensedForModule("CDS Test Declarations"))
                {
                    m_ModuleNames.Add("CdsTestDeclarationsModule");
                }

                if (IsLicensedForModule("CCS-UK (Helios)"))
                {
                    m_ModuleNames.Add("CcsUkViaHeliosModule");
                }

                // This depends on "NctsModule" having come from the view rows, because it is
                // tested after the removals above and before any later additions.
                if (m_ModuleNames.Contains("NctsModule") && IsLicensedForModule("NCTS (CTC)"))
                {
                    m_ModuleNames.Add("CtcModule");
                }
                if (IsLicensedForModule("ICS2")) {
                    m_ModuleNames.Add("IcsModule");
                }

                // Anonymous-type Distinct compares both name and key, so one RoleType is built for
                // each distinct pair.
                var roleTypes = aaccessRightsUserViews.Select(x => new {RoleTypeName = x.RoleTypeName, RoleTypeKey = x.RoleTypeKey }).Distinct().Select(y => new RoleType
                {
                    RoleTypeName = y.RoleTypeName,
                    RoleTypeKey = y.RoleTypeKey,
                }).Distinct().ToArray();

                // Names are trimmed before Distinct so values that differ only by padding collapse
                // together; a null privilege or action name would throw here.
                var privilegeActions = aaccessRightsUserViews
                    .Select(x => new { PrivilegeActionName = x.PrivilegeActionName.Trim(), PrivilegeName = x.PrivilegeName.Trim(), PrivilegeActionKey = x.PrivilegeActionKey })
                    .Distinct()
                    .Select(y => new UserAccessRight
                    {
                        PrivilegeActionName = y.PrivilegeActionName,
                        PrivilegeName = y.PrivilegeName,
                        PrivilegeKey = y.PrivilegeActionKey,
                    }).ToList();

                foreach (var userAccessRight in privilegeActions)
                {
                    var privilegeActionKey = userAccessRight.PrivilegeKey;
                    // Collects every role type key that grants this action, so the action lists
                    // all the role types it comes from.
                    var roleKeys = aaccessRightsUserViews
                        .Where(x => x.PrivilegeActionKey == privilegeActionKey)
                        .Select(y => y.RoleTypeKey).Distinct().ToArray();

                    userAccessRight.AssociatedRoleTypeList =
                        roleTypes.Where(x => roleKeys.Contains(x.RoleTypeKey)).Distinct().Cast<IRoleType>().ToList();

                    Logger.DebugFormat("Privilege: '{0}' / Action: '{1}' Key: '{2}' - Role(s): [{3}]", userAccessRight.PrivilegeName, userAccessRight.PrivilegeActionName, userAccessRight.PrivilegeKey, string.Join(",", roleKeys));
                }
                m_UserAccessRights = privilegeActions.Cast<IUserAccessRight>().ToList();

                // roleTypes was built from the same rows, so First always finds a role type for
                // each key and does not throw.
                m_Roles = aaccessRightsUserViews.Select(x => new { RoleName = x.RoleName, RoleTypeKey = x.RoleTypeKey }).Distinct().Select(y => new Role
                {
                    RoleName = y.RoleName,
                    RoleTypeDefinition = roleTypes.First(z => z.RoleTypeKey == y.RoleTypeKey)
                }).Cast<IRole>().ToList();

                // Set only after all three lists are assigned, so no getter returns a partly built
                // set.
                m_AccessRightsDataFetched = true;
            }
        }

        private string GetUserName()
        {
            if (!m_UserDataFetched)
                FetchUserData();

            return m_UserName;
        }

        private Guid GetUserId()
        {
            if (!m_UserDataFetched)
                FetchUserData();

            return m_UserId;
        }

        private string GetSiteName()
        {
            if (!m_UserDataFetched)
                FetchUserData();

            return m_SiteName;
        }

        private Guid GetSiteId()
        {
            if (!m_UserDataFetched)
                FetchUserData();

            return m_SiteId;
        }

        /// <summary>
        /// All four values come from one LoggedInUser read, so name, id and site stay consistent; a
        /// null Site would throw before the flag is set.
        /// </summary>
        private void FetchUserData()
        {
            using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
            {
                var loggedInUser = persistenceController.LoggedInUser;
                m_UserName = loggedInUser.UserName;
                m_UserId = loggedInUser.UserID;
                m_SiteName = loggedInUser.Site.SiteName;
                m_SiteId = loggedInUser.Site.SiteID;
            }

            m_UserDataFetched = true;
        }

        private DeclarationInfo GetDeclarationInformation()
        {
            if (!m_DeclarationInformationFetched)
            {
                using (var persistenceController = m_PersistenceControllerService.CreatePersistenceController())
                {
                    // Only the first configuration row is used. An empty table leaves
                    // CfspStartDate null but still sets the flag, so the table is not queried
                    // again.
                    IList<DeclarationConfiguration> declarationInformationList = persistenceController.FetchEntities<DeclarationConfiguration>();

                    if (declarationInformationList.Any())
                    {
                        var declarationInformation = declarationInformationList.First();
                        m_DeclarationInformation.CfspStartDate = declarationInformation.CfspStartDate;
                    }

                    m_DeclarationInformationFetched = true;
                }
            }

            return m_DeclarationInformation;
        }

        private class UserAccessRight : IUserAccessRight
        {
            public string PrivilegeName { get; set; }
            public string PrivilegeActionName { get; set; }
            public string PrivilegeKey { get; set; }

            /// <summary>
            /// Exposes the list assigned in the fetch loop; it is null on an instance that loop has
            /// not reached.
            /// </summary>
            public IEnumerable<IRoleType> AssociatedRoleTypes
            {
                get { return AssociatedRoleTypeList; }
            }

            public List<IRoleType> AssociatedRoleTypeList { get; set; }
        }

        private class Role : IRole
        {
            public string RoleName { get; set; }
            public IRoleType RoleTypeDefinition { get; set; }
        }

        private class RoleType : IRoleType
        {
            public string RoleTypeName { get; set; }
            public string RoleTypeKey { get; set; }
        }

        private class Userbadge : IUserBadge
        {
            public string BadgeCode { get; set; }
            public string Location { get; set; }
            public string BadgeType { get; set; }

            /// <summary>
            /// Returns role type names in the order AddRoleType received them, including repeats.
            /// </summary>
            public IEnumerable<string> RoleTypes
            {
                get { return m_RoleTypes; }
            }

            public void AddRoleType(string roleType)
            {
                m_RoleTypes.Add(roleType);
            }

            private readonly List<string> m_RoleTypes = new List<string>();
        }

        private class DeclarationInfo : IDeclarationUserInfo
        {
            public DateTime? CfspStartDate { get; set; }
        }
        private readonly IUnityContainer m_UnityContainer;
        #region Logger
        /// <summary>
        /// The declaring type here is UserInfoService, so log entries are attributed to this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
    }
}
