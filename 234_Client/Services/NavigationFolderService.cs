using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Navigation.Services
{
    public class NavigationFolderService : INavigationFolderService
    {
        private readonly IUserInfoService m_UserInfoService;

        private readonly IPersistenceController m_PersistenceController;

        private readonly AsyncDelegateManager<NavigationTreeReceivedSuccessfulDelegate, NavigationTreeReceivedFailedDelegate> m_AsyncDelegateManager;

        private readonly List<string> m_QueriedTreeUris = new List<string>();

        #region Public Methods and Operators

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationFolderService"/> class.
        /// </summary>
        /// <param name="persistenceControllerService">
        /// The persistence controller.
        /// </param>
        /// <param name="userInfoService">
        /// The user Info Service.
        /// </param>
        public NavigationFolderService(
            IPersistenceControllerService persistenceControllerService, 
            IUserInfoService userInfoService)
        {
            m_UserInfoService = userInfoService;
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_AsyncDelegateManager =
                new AsyncDelegateManager<NavigationTreeReceivedSuccessfulDelegate, NavigationTreeReceivedFailedDelegate>();

            // Preload all navigation nodes
            PreloadNavigationNodes();
        }

        #endregion

        #region INavigationFolderService Members

        public void GetNavigationTreeAsync(
            string treeUri,
            Guid syncId,
            NavigationTreeReceivedSuccessfulDelegate successCallback,
            NavigationTreeReceivedFailedDelegate failCallback)
        {
            // Create a query to get the root nodes for this user
            var query = NavigationFolderQueries.GetRootNodesQueryByUserId(treeUri, m_UserInfoService.UserId);

            // add to ASync delegate manager
            m_AsyncDelegateManager.AddSyncId(syncId, successCallback, failCallback);

            // is this query URI already in the list of queried trees
            if (m_QueriedTreeUris.Contains(treeUri)) {
                // query asynchronously
                m_PersistenceController.FetchEntitiesAsync<NavigationFolder>(
                    query, syncId, QuerySuccessHandler, QueryFailureHandler);
            } else {
                // never queried before, so add to list and answer from the preloaded data
                m_QueriedTreeUris.Add(treeUri);

                // Load from cache
                var queryResult = m_PersistenceController.FetchEntities<NavigationFolder>(query, QueryStrategy.CacheOnly) as IList;

                // Handle completion
                QuerySuccessHandler(queryResult, syncId);
            }
        }

        #endregion

        #region Methods

        private void PreloadNavigationNodes()
        {
            var query = NavigationFolderQueries.GetAllRootNodesForUserQuery(m_UserInfoService.UserId);

            // preload the data
            m_PersistenceController.FetchEntities<NavigationFolder>(query);

            // We do not care about the result, just want the entity manager to have the data in it
        }

        private void QuerySuccessHandler(IList entities, Guid syncId)
        {
            var navigationFolders = entities.Cast<NavigationFolder>();

            var roleTypeKeys = m_UserInfoService.Roles.Select(x => x.RoleTypeDefinition.RoleTypeKey).Distinct().ToList();

            var converted =
                NavigationFolderNode.MakeFolderNodeListFromEntities(
                    navigationFolders.Where(
                        navigationFolder =>
                        (navigationFolder.ModuleUri == "module://start") ||
                        ((roleTypeKeys.Intersect(navigationFolder.AssociatedRoleTypes.Select(x => x.RoleTypeKey)).Any()) && 
                        ((String.IsNullOrEmpty(navigationFolder.LicensedModule)) || 
                        (m_UserInfoService.IsLicensedForModule(navigationFolder.LicensedModule))
                        ))).ToList());

            var successDelegate = m_AsyncDelegateManager.RemoveSyncId(syncId).SuccessDelegate;
            successDelegate(converted, syncId);
        }

        private void QueryFailureHandler(Exception error, Guid syncId)
        {
            var failDelegate = m_AsyncDelegateManager.RemoveSyncId(syncId).FailDelegate;
            failDelegate(error, syncId);
        }

        #endregion
    }
}
