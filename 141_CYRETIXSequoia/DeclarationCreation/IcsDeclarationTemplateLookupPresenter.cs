/*
 * Drives a modal dialog that lets the user pick an ICS declaration template by name or
 * description. The constructor wires the commands, and Initialize must then configure the view and
 * resolve the list grid that RefreshData and the accept handler depend on. Each lookup request
 * checks the user's template privilege, skips a repeated filter, then fills a binding list from
 * the lookup service and enables OK only when rows come back. Accepting records whether exactly
 * one row was chosen and its name, GetDialogOutput packages those two values, and DoLookup returns
 * a result only when the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public class IcsDeclarationTemplateLookupPresenter : ISequoiaEntityDefaultLookupPresenter
    {
        private readonly ISequoiaEntityDefaultLookupContentView m_View;
        /// <summary>
        /// The injected grid presenter, used here only by Dispose; the grid that shows the data is
        /// m_ListPresenter, resolved in Initialize.
        /// </summary>
        private readonly ISequoiaEntityGridPresenter m_GridPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// The last filter sent to the lookup service. It starts null, and RetryCommandHandler
        /// reuses it.
        /// </summary>
        private string m_LastQueryFilter;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// One list instance is kept for the presenter's life; RefreshData clears and refills it so
        /// the grid bound to it in Initialize sees the changes.
        /// </summary>
        private readonly BindingList<IIcsDeclarationTemplateLookup> m_BindingList;
        private ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup> m_ListPresenter;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IUnityContainer m_UnityContainer;
        private bool m_UseTemplate;
        private string m_SelectedTemplate;

        public Dictionary<string, object> NamedParameters { get; set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public IcsDeclarationTemplateLookupPresenter(ISequoiaEntityDefaultLookupContentView view, ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup> gridPresenter, IDelegateCommandFactory delegateCommandFactory, IModalDialogService modalDialogService, ISequoiaEntityLookupService lookupService, IUserInfoService userInfoService, IMessageBoxService messageBoxService, IUnityContainer unityContainer)
        {
            m_View = view;
            m_View.OverrideDialogCaption(Resources.IcsDeclarationTemplateLookupPresenterDialogCaption);
            m_GridPresenter = gridPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ModalDialogService = modalDialogService;
            m_LookupService = lookupService;
            m_UserInfoService = userInfoService;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_BindingList = new BindingList<IIcsDeclarationTemplateLookup>();
            CreateCommands();
        }

        private void CreateCommands()
        {
            PerformLookupCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptButtonClickedCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            List<IIcsDeclarationTemplateLookup> icsTemplateResults = m_ListPresenter.SelectedRows;            
            
            // UseTemplate is true only when exactly one row is selected; zero or several rows give
            // false with no template name. A single row with a blank name still gives true with a
            // null TemplateName.
            m_UseTemplate = icsTemplateResults.Count == 1;
            m_SelectedTemplate = null;

            if(m_UseTemplate && !string.IsNullOrWhiteSpace(icsTemplateResults[0].Name))
            {
                m_SelectedTemplate = icsTemplateResults[0].Name;
            }

            // AcceptCommand is assigned from outside and must be set before the user can accept,
            // or this call throws.
            AcceptCommand.Execute(eventArgs);
        }

        private void RetryCommandHandler(object obj)
        {
            // Re-runs the query with the stored filter, skipping the unchanged-filter check, so
            // the same filter is queried again.
            RefreshData();
        }

        private void PerformLookupCommandHandler(string filterString)
        {
            // The privilege is checked on every request, before the unchanged-filter test, so a
            // denied user gets the alert each time and nothing is queried.
            if(!HasUserAccessRightsToUseTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return;
            }

            // m_LastQueryFilter starts null, so a first request with a null filter returns here
            // and loads nothing; an empty string differs from null and does run the query.
            if(m_LastQueryFilter == filterString)
            {
                return;
            }

            m_LastQueryFilter = filterString;

            RefreshData();
        }


        private void RefreshData()
        {
            try
            {
                // The list is cleared first, so a lookup that throws leaves it empty, and the
                // finally block still clears the busy flag.
                m_BindingList.Clear();

                m_ListPresenter.IsBusy = true;

                foreach(IIcsDeclarationTemplateLookup icsDeclarationTemplate in
                    m_LookupService.Lookup(typeof(IIcsDeclarationTemplateLookup), new SequoiaQuery(BuildQueryString(m_LastQueryFilter))).Cast
                        <IIcsDeclarationTemplateLookup>())
                {
                    m_BindingList.Add(icsDeclarationTemplate);
                }

                // OK stays disabled when the query returns no rows.
                m_View.EnableOkButton(m_BindingList.Any());
            }
            finally
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        private string BuildQueryString(string filterText)
        {
            StringBuilder queryStringBuilder = new StringBuilder();

            if(!string.IsNullOrEmpty(filterText))
            {
                // Doubling single quotes keeps the filter inside the quoted literal: a'b becomes
                // (Name like '%a''b%' || Description like '%a''b%'), matching the text anywhere in
                // either field.
                string escapedFilterText = filterText.Replace("'", "''");
                queryStringBuilder.Append(string.Format("(Name like '%{0}%' || Description like '%{1}%')", escapedFilterText, escapedFilterText));
            }

            // A null or empty filter yields an empty string, which is passed to SequoiaQuery as
            // is.
            return queryStringBuilder.ToString();
        }

        public object GetDialogOutput()
        {
            return new IcsDeclarationTemplateLookupResult()
                   {
                       UseTemplate = m_UseTemplate,
                       TemplateName = m_SelectedTemplate
                   };
        }

        public void Dispose()
        {
            m_GridPresenter?.HostClosed();
        }

        public void Initialize()
        {
            m_View.SetDialogTitleAndDescription(Resources.IcsDeclarationTemplateLookupPresenterDialogCaption,
                                                Resources.IcsDeclarationTemplateLookupPresenterDialogDescription);
            m_View.SetDialogSize(600, 400);
            m_View.OverrideOkButtonCaption(Resources.IcsDeclarationTemplateLookupPresenterDialogButtonCaption);

            m_View.Presenter = this;
            m_View.EnableOkButton(false);

            // Resolved from the container rather than injected. RefreshData and the accept handler
            // dereference it, so they must not run before this line.
            m_ListPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<IIcsDeclarationTemplateLookup>>();
            m_ListPresenter.BuildGrid(GridBuilderNames.CreateDeclarationFromTemplateGridBuilder);
            m_ListPresenter.DataSource = m_BindingList;
            // Double-clicking a row runs the same handler as the accept button.
            m_ListPresenter.DoubleClickCommand = AcceptButtonClickedCommand;

            m_View.SetGridView(m_ListPresenter.View as Control);
        }

        public object DoLookup()
        {
            object result;
            // The dialog service fills result; it is returned only for an OK outcome, and any
            // other outcome gives null.
            MessageDialogResult showDialogResult = m_ModalDialogService.ShowDialog(this, out result);
            if(showDialogResult == MessageDialogResult.Ok)
            {
                return result;
            }

            return null;
        }

        private bool HasUserAccessRightsToUseTemplate()
        {
            // Finds the first access right whose PrivilegeKey equals UseIcsTemplateAction, a key
            // that shares its text with FindIcsTemplateAction.
            IUserAccessRight backupRestoreUserAccessRight =
                m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals(ActionCommandNames.UseIcsTemplateAction));

            // Access is granted only if that right exists, has a non-null role type list, and one
            // of its role types has the key "EO"; a missing right or a null list gives false.
            return backupRestoreUserAccessRight?.AssociatedRoleTypes != null && backupRestoreUserAccessRight.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals("EO"));
        }
    }

    /// <summary>
    /// Built by GetDialogOutput. TemplateName can be null even when UseTemplate is true.
    /// </summary>
    internal class IcsDeclarationTemplateLookupResult
    {
        public bool UseTemplate { get; set; }
        public string TemplateName { get; set; }
    }
}
