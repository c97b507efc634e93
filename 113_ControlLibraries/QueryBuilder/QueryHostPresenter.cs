/*
 * Hosts the query builder alongside a list of saved searches. It loads the search criteria stored
 * for one repository from the user service and shows them sorted by display name. Delegate
 * commands let the user select, save, delete or clear searches. SetupPresenter must run first,
 * because it sets the repository name, fills the cached list the commands consult and puts the
 * builder's view into the host view. The selected search is kept in m_SelectedSearchName, which
 * decides whether a save overwrites that search or asks for a new name, and whether a delete has a
 * target. HostClosed detaches the refresh handler and tears the builder down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class QueryHostPresenter : IQueryHostPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// One logger shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passed to the builder presenter in SetupPresenter as the height for its inner query
        /// lines.
        /// </summary>
        private const int ProposedHeightOfInnerQueryLine = 80;
        /// <summary>
        /// GetQueryToSave compares the custom dialog's result against these ids to tell which
        /// button was chosen.
        /// </summary>
        private const int SaveButtonId = 0;
        private const int DoNotSaveButtonId = 1;

        private readonly IQueryHostView m_HostView;

        private readonly IQueryBuilderPresenter m_QueryBuilderPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IUserServiceClient m_UserService;

        /// <summary>
        /// Set by SetupPresenter. Every user service call in this class uses it to scope the search
        /// criteria to one repository.
        /// </summary>
        private string m_QueryRepositoryName;
        /// <summary>
        /// Cached and sorted copy of the repository's criteria. RebuildSearchList replaces it after
        /// each save or delete, and it is null until SetupPresenter runs.
        /// </summary>
        private List<SearchCriteriaViewObject> m_ExistingSearchCriteria;
        /// <summary>
        /// The search last chosen in the list. It is null after a clear, a delete or an empty
        /// selection.
        /// </summary>
        private SearchCriteriaViewObject m_SelectedSearchName;

        public ICommand ClearAll{ get; private set;}
        public ICommand Search { get; set; }
        public ICommand SaveSearchCriteria { get; private set; }
        public ICommand DeleteSearchCriteria { get; private set; }
        public ICommand SearchCriteriaSelected { get; private set; }

        public IQueryHostView HostView
        {
            get { return m_HostView; }
        }

        public QueryHostPresenter(IQueryHostView hostView, 
                                  IQueryBuilderPresenter queryBuilderPresenter,
                                  IServiceClientFactory serviceClientFactory,
                                  IMessageBoxService messageBoxService,
                                  IUnityContainer unityContainer)
        {
            m_HostView = hostView;
            m_QueryBuilderPresenter = queryBuilderPresenter;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_UserService = serviceClientFactory.GetServiceClient<IUserServiceClient>();

            // The commands are created before the view receives this presenter, so they already
            // exist when the view gets it.
            CreateCommands();

            m_HostView.Presenter = this;
        }

        public void SetupPresenter(string repositoryName)
        {
            m_QueryRepositoryName = repositoryName;

            // The list is filled before the builder is set up, so the view shows saved searches as
            // soon as the builder control appears.
            RebuildSearchList();

            m_QueryBuilderPresenter.SetupPresenter(m_QueryRepositoryName, true, ProposedHeightOfInnerQueryLine);
            m_HostView.SetControl(m_QueryBuilderPresenter.QueryView);

            // Removing the handler before adding it keeps a single subscription if SetupPresenter
            // runs more than once.
            m_QueryBuilderPresenter.RefreshRequired -= OnQueryBuilderPresenterRefreshRequired;
            m_QueryBuilderPresenter.RefreshRequired += OnQueryBuilderPresenterRefreshRequired;
        }

        private void OnQueryBuilderPresenterRefreshRequired(object sender, EventArgs e)
        {
            ForceRefresh();
        }

        private void RebuildSearchList()
        {
            // Each rebuild fetches fresh criteria from the service, wraps each one in a view
            // object and orders them by display name.
            var allSearchCriteria = m_UserService.GetSearchCriteria(m_QueryRepositoryName);
            m_ExistingSearchCriteria =
                allSearchCriteria.Select(searchCriteria => new SearchCriteriaViewObject(searchCriteria))
                    .OrderBy(x => x.DisplayName)
                    .ToList();

            m_HostView.SetSearchList(m_ExistingSearchCriteria);
        }

        public ISequoiaQuery GetSequoiaQuery(string queryDefinitionName)
        {
            return m_QueryBuilderPresenter.GetUserDefinedQuery(queryDefinitionName);
        }

        #region Refresh Handler

        /// <summary>
        /// The builder refreshes first, using the host control's current width, and then the host
        /// view refreshes.
        /// </summary>
        public void ForceRefresh()
        {
            m_QueryBuilderPresenter.ForceRefresh(m_HostView.GetControlWidth());
            m_HostView.ForceRefresh();
        }

        #endregion

        public void ToggleSearchEnabled(bool enabled)
        {
            // The null-conditional call skips the toggle when there is no host view.
            m_HostView?.ToggleSearchEnabled(enabled);
        }

        #region CreateCommand

        /// <summary>
        /// All four commands come from a factory resolved from the container. Selection takes a
        /// SearchCriteriaViewObject, and the other commands ignore their argument.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory factory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

            ClearAll = factory.CreateDelegateCommand<object>(ClearAllCommandHandler);
            SaveSearchCriteria = factory.CreateDelegateCommand<object>(SaveSearchCriteriaHandler);
            DeleteSearchCriteria = factory.CreateDelegateCommand<object>(DeleteSearchCriteriaHandler);
            SearchCriteriaSelected = factory.CreateDelegateCommand<SearchCriteriaViewObject>(SearchCriteriaSelectedHandler);
        }

        #endregion

        #region Commands

        private void DeleteSearchCriteriaHandler(object obj)
        {
            // With nothing selected, delete does nothing.
            if(m_SelectedSearchName == null)
            {
                return;
            }

            // The check uses criteria freshly fetched from the service, matched by name against
            // the selected display name, not the cached list.
            var matchingSearchCriteria = m_UserService.GetSearchCriteria(m_QueryRepositoryName).Where(x => x.Name == m_SelectedSearchName.DisplayName).ToList();
            // Two or more criteria with the same name make the target ambiguous, so the delete
            // stops with an alert naming the first match.
            if(matchingSearchCriteria.Count > 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.DeleteSearchFailedWindowsCaption,
                                          Properties.Resources.DeleteSearchFailedMainInstruction,
                                          string.Format("More than one user defined search criteria found with name {0}", matchingSearchCriteria[0].Name));
                return;
            }

            // A match not flagged as user criteria cannot be deleted here. An alert is shown
            // instead.
            if(matchingSearchCriteria.Any(x => x.IsUserCriteria == false))
            {
                m_MessageBoxService.Alert(Properties.Resources.DeleteSearchFailedWindowsCaption,
                                          Properties.Resources.DeleteSearchFailedMainInstruction,
                                          Properties.Resources.DeleteSearchFailedMessageText);
                return;
            }

            // The user must confirm the deletion before anything is removed.
            if(m_MessageBoxService.PromptDelete("Saved Search") == PromptDeleteResult.DontDelete)
            {
                return;
            }

            // The single match's id is turned into an entity identifier by the domain entities
            // provider resolved from the container.
            IEntityIdentifier identifier = m_UnityContainer.Resolve<IDomainEntitiesProvider>().MakeEntityIdentifier<ISearchCriteria>(matchingSearchCriteria[0].Id);
            m_UserService.DeleteSearchCriteria(identifier);

            // After deleting, the builder and selection are cleared and the list is fetched again,
            // so the deleted entry disappears.
            DoClearAll();
            RebuildSearchList();
        }

        public void LoadDefaultSavedSearchCrteria(string savedSearchName)
        {
            try
            {
                // SingleOrDefault throws when two cached entries share the display name. That
                // exception, like any other here, is caught below and logged as a warning rather
                // than passed up. A name with no match simply returns.
                var searchOption = m_ExistingSearchCriteria.SingleOrDefault(x => x.DisplayName == savedSearchName);
                if (searchOption == null)
                {
                    return;
                }
                SearchCriteriaSelected.Execute(searchOption);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("Unexpected error occurred when executing the SearchCriteriaSelected command  Possible duplicate default search criteria name matching: [{0}] detected", savedSearchName).Exception(e));
            }
        }

        public void RemoveSearchButton()
        {
            m_HostView.RemoveSearchButton();
        }

        private void SearchCriteriaSelectedHandler(SearchCriteriaViewObject viewObject)
        {
            // A null selection only forgets the current search. The builder keeps its lines.
            if(viewObject == null)
            {
                m_SelectedSearchName = null;
                return;
            }

            m_SelectedSearchName = viewObject;

            // The builder is reset before the stored query is loaded, so lines from the previous
            // search do not remain.
            m_QueryBuilderPresenter.ResetQueryBuilder();

            var searchCriteria = viewObject.WrappedSearchCriteria;
            m_QueryBuilderPresenter.SetQuery(searchCriteria.SearchCriteriaQuery);
            ForceRefresh();
        }

        private void SaveSearchCriteriaHandler(object obj)
        {
            // Null means a duplicate was found and either an alert was shown or the user chose not
            // to save.
            ISequoiaQuery queryToSave = GetQueryToSave();
            if(queryToSave == null)
            {
                return;
            }

            if(queryToSave.IsEmpty())
            {
                m_MessageBoxService.Alert(Properties.Resources.SaveSearchCriteriaCaption, 
                                          Properties.Resources.SaveSearchCriteriaMessage, 
                                          Properties.Resources.SaveSearchCriteriaExplanation);
                return;
            }

            // A selected user search is overwritten under its own display name without asking for
            // a name. When nothing is selected, or the selection is not a user search, a new name
            // is requested.
            if(m_SelectedSearchName != null && m_SelectedSearchName.WrappedSearchCriteria.IsUserCriteria)
            {
                SaveUserDefinedSearch(m_SelectedSearchName.DisplayName, queryToSave);
                return;
            }
            
            // A cancelled or blank name abandons the save.
            string nameOfQueryToSave = GetNameToUseForSaving();
            if(string.IsNullOrEmpty(nameOfQueryToSave))
            {
                return;
            }

            SaveUserDefinedSearch(nameOfQueryToSave, queryToSave);
        }

        private void SaveUserDefinedSearch(string nameOfQueryToSave, ISequoiaQuery queryToSave)
        {
            m_UserService.SaveSearchCriteria(m_QueryRepositoryName, nameOfQueryToSave, queryToSave);
            // The list is rebuilt after saving, so a new entry appears and the cache used for
            // duplicate checks is current.
            RebuildSearchList();
        }

        /// <summary>
        /// This function ensures there isn't already a query that does the same thing.
        /// </summary>
        /// <returns></returns>
        private ISequoiaQuery GetQueryToSave()
        {
            // Duplicates are found by comparing query hashes against the cached list. No match
            // returns the query. A match that is a user query blocks the save with an alert naming
            // it. Matches found only among other criteria prompt the user, with the do-not-save
            // button as the default.
            ISequoiaQuery userQuery = m_QueryBuilderPresenter.GetUserDefinedQuery(m_QueryRepositoryName);
            var matchingExisting = m_ExistingSearchCriteria.Where(x => x.WrappedSearchCriteria.SearchCriteriaQuery.Hash == userQuery.Hash).ToList();
            if (!matchingExisting.Any())
            {
                return userQuery;
            }
            else if (matchingExisting.Any(x => x.IsUserQuery))
            {
                m_MessageBoxService.Alert(Properties.Resources.DuplicateSearchCaption, Properties.Resources.DuplicateUserSearchMessage, string.Format(Properties.Resources.DuplicateUserSearchExplanation, matchingExisting.First(x => x.IsUserQuery).DisplayName));
                return null;
            }
            else
            {
                var dialogResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig()
                {
                    MainIcon = DialogIcon.Question,
                    WindowTitle = Properties.Resources.DuplicateSearchCaption,
                    MainInstruction = Properties.Resources.DuplicateSearchMessage,
                    MessageText = Properties.Resources.DuplicateSearchExplanation,
                    DefaultButtonId = DoNotSaveButtonId,
                    Buttons =
                        new[]
                            {
                                new CustomDialogButton(SaveButtonId, Properties.Resources.SaveButtonCaption),
                                new CustomDialogButton(DoNotSaveButtonId,
                                                       Properties.Resources.DoNotSaveButtonCaption),
                            }
                });
                // Any dialog result other than DoNotSaveButtonId is treated as a choice to save.
                return dialogResult != DoNotSaveButtonId ? userQuery : null;
            }
        }

        private string GetNameToUseForSaving()
        {
            var inputName = m_UnityContainer.Resolve<ISearchCriteriaDialogPresenter>().GetSearchCriteriaName();
            // Null input counts as empty. A name made only of whitespace trims to empty, so null
            // is returned and the save is abandoned.
            string nameOfQueryToSave = inputName == null ? string.Empty : inputName.Trim();
            if (String.IsNullOrEmpty(nameOfQueryToSave))
            {
                return null;
            }
            return nameOfQueryToSave;
        }

        private void ClearAllCommandHandler(object obj)
        {
            DoClearAll();
        }

        #endregion

        /// <summary>
        /// Clearing also forgets the selected search, so the next save asks for a name instead of
        /// overwriting the earlier selection.
        /// </summary>
        private void DoClearAll()
        {
            m_QueryBuilderPresenter.ResetQueryBuilder();
            m_HostView.ClearSerach();
            ForceRefresh();
            m_SelectedSearchName = null;
        }

        public void HostClosed()
        {
            // The handler is removed before teardown, so a later RefreshRequired from the builder
            // no longer reaches this presenter.
            m_QueryBuilderPresenter.RefreshRequired -= OnQueryBuilderPresenterRefreshRequired;
            m_QueryBuilderPresenter.TearDown();
            m_HostView.UnbindButtons();
        }
    }
}
