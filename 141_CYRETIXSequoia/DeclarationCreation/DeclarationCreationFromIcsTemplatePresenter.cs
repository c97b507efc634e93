/*
 * Lets a user pick an ICS declaration template from a searchable grid, as one page of a
 * declaration-creation host. The constructor links the view to this presenter and builds the
 * commands. SetupForDisplay must then run: it resolves the grid presenter, binds it to the shared
 * binding list and hands its control to the view. Search text from the view goes through
 * SearchCommand into a lookup query, and the results refill the binding list. The chosen row goes
 * back to the host either through GetReturnValue or, on double-click, through the host's
 * ReturnValueSelectedCommand, and every search and selection path first checks the user's template
 * access right.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public class DeclarationCreationFromIcsTemplatePresenter : IDeclarationCreationFromIcsTemplatePresenter,
        IDeclarationCreationPagePresenter
    {
        private readonly IDeclarationCreationFromTemplateView m_View;
        private readonly IDelegateCommandFactory m_CommandFactory;
        /// <summary>
        /// Serves as the grid's data source, so clearing or adding items here changes the rows
        /// shown.
        /// </summary>
        private readonly BindingList<IIcsDeclarationTemplateLookup> m_BindingList;
        /// <summary>
        /// Null until SetupForDisplay runs; every member that reads it, except HostClosed, needs
        /// that call to have happened first.
        /// </summary>
        private ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup> m_ListPresenter;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Filter text of the latest search that passed the access check, which the retry command
        /// replays.
        /// </summary>
        private string m_LastFilterString;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IMessageBoxService m_MessageBoxService;

        public int Order
        {
            get { return 400; }
        }

        public System.Windows.Forms.Control PageView
        {
            get { return (System.Windows.Forms.Control)m_View; }
        }

        public IDeclarationCreationPresenter HostPresenter { get; set; }

        public bool ShowFromTheJob
        {
            get { return false; }
        }

        public ICommand SearchCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        private ICommand RetryCommand { get; set; }

        public DeclarationCreationFromIcsTemplatePresenter(IDeclarationCreationFromTemplateView view,
            IDelegateCommandFactory commandFactory,
            ISequoiaEntityLookupService lookupService,
            IUnityContainer unityContainer,
            IUserInfoService userInfoService,
            IMessageBoxService messageBoxService)
        {
            m_View = view;
            // The view attaches its search box handlers only when this presenter is assigned,
            // since they call into it.
            m_View.Presenter = this;
            m_CommandFactory = commandFactory;
            m_LookupService = lookupService;
            m_UnityContainer = unityContainer;
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
            m_BindingList = new BindingList<IIcsDeclarationTemplateLookup>();

            // Commands are built here so that DoubleClickCommand already exists when
            // SetupForDisplay gives it to the grid.
            CreateCommands();
        }

        public void SetupForDisplay()
        {
            m_ListPresenter =
                m_UnityContainer
                    .Resolve<ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup>>();

            m_ListPresenter.BuildGrid(Constants.GridBuilderNames.CreateDeclarationFromTemplateGridBuilder);
            m_ListPresenter.DataSource = m_BindingList;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The grid's view is cast to a Control, and the view docks it to fill its list panel.
            m_View.SetListControl(m_ListPresenter.View as System.Windows.Forms.Control);
        }

        /// <summary>
        /// Returns the one selected template lookup, or null when the user lacks the access right
        /// (after an alert is shown) or when the number of selected rows is not exactly one.
        /// </summary>
        public object GetReturnValue()
        {
            if (!HasUserAccessRightsToUseTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                                                      Resources.PermissionDeniedMainInstruction,
                                                      Resources.PermissionDeniedMessage);
                return null;
            }

            if (!CanGetReturnValue())
            {
                return null;
            }
            return m_ListPresenter.SelectedRows[0];
        }

        public void HostClosed()
        {
            m_ListPresenter?.HostClosed();
        }

        /// <summary>
        /// True only when exactly one row is selected.
        /// </summary>
        public bool CanGetReturnValue()
        {
            return m_ListPresenter.SelectedRows.Count == 1;
        }

        #region Private

        private void CreateCommands()
        {
            SearchCommand = m_CommandFactory.CreateDelegateCommand<string>(SearchCommandHandler);
            DoubleClickCommand = m_CommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Replays the last stored filter through SearchCommand, so the access check runs again.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            SearchCommand.Execute(m_LastFilterString);
        }

        /// <summary>
        /// Double-click returns the row to the host at once instead of going through
        /// GetReturnValue, but keeps the same access check and the same one-row rule; with zero or
        /// several rows selected nothing happens.
        /// </summary>
        private void DoubleClickCommandHandler(object obj)
        {
            if (!HasUserAccessRightsToUseTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                                                      Resources.PermissionDeniedMainInstruction,
                                                      Resources.PermissionDeniedMessage);
                return;
            }

            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows.Count != 1)
            {
                return;
            }
            HostPresenter.ReturnValueSelectedCommand.Execute(selectedRows[0]);
        }

        /// <summary>
        /// Takes the first access right whose privilege key matches the template-use action and
        /// grants access only if its role-type list exists and contains the key "EO"; no matching
        /// right, a null list, or a list without that key all give false.
        /// </summary>
        private bool HasUserAccessRightsToUseTemplate()
        {
            var userAccessRight = m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals("action://declaration/uk/useTemplates"));

            return userAccessRight?.AssociatedRoleTypes != null
                   && userAccessRight.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals("EO"));
        }

        private void SearchCommandHandler(string filterText)
        {
            // A denied user gets the alert, and the current list and stored filter stay as they
            // were.
            if (!HasUserAccessRightsToUseTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                                                      Resources.PermissionDeniedMainInstruction,
                                                      Resources.PermissionDeniedMessage);
                return;
            }


            try
            {
                m_LastFilterString = filterText;
                // The list is cleared before the lookup, so if the lookup throws, the grid stays
                // empty while the finally block still resets the busy flag.
                m_BindingList.Clear();
                m_ListPresenter.IsBusy = true;
                // Cast throws if the lookup returns any item that is not an
                // IIcsDeclarationTemplateLookup.
                foreach (var result in
                            (m_LookupService.Lookup(typeof (IIcsDeclarationTemplateLookup),
                                new SequoiaQuery(BuildQueryString(filterText))).Cast<IIcsDeclarationTemplateLookup>()))
                {
                    m_BindingList.Add(result);
                }
            }
            finally
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a filter that matches the text anywhere in Name or Description, and null or empty
        /// text gives an empty query string. Single quotes are doubled to keep the literal closed,
        /// so dog's becomes (Name like '%dog''s%' || Description like '%dog''s%').
        /// </summary>
        private string BuildQueryString(string filterText)
        {
            var buffer = new StringBuilder();
            if (!string.IsNullOrEmpty(filterText))
            {
                var escapedText = filterText.Replace("'", "''");
                buffer.Append(string.Format("(Name like '%{0}%' || Description like '%{1}%')", escapedText, escapedText));
            }

            return buffer.ToString();
        }
        #endregion
    }
}
