/*
 * Backs a modal lookup dialog for choosing a declaration template, or for continuing without one.
 * Initialize configures the view and binds the grid to a BindingSource over a BindingList. Filter
 * changes and retries run RefreshData, which pages through the service on a background worker into
 * a local list. On completion that list is copied into the bound list, unless a newer refresh has
 * started or the fetch failed. The accept paths set a use-template flag and then call the
 * caller-supplied AcceptCommand, and GetDialogOutput pairs that flag with the current row's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.CreateDeclarationFromTemplate
{
    public class DeclarationTemplateLookupPresenter : ISequoiaEntityDefaultLookupPresenter
    {
        #region Fields

        private readonly ISequoiaEntityDefaultLookupContentView m_View;
        private readonly ISequoiaEntityGridPresenter m_GridPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// Filter of the last lookup that ran, starting null; compared to skip duplicate lookups
        /// and read by BuildSequoiaQuery when the worker runs.
        /// </summary>
        private string m_LastQueryFilter;
        private readonly IErrorView m_ErrorView;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly BindingList<CreateCtcDeclarationFromTemplateViewObject> m_BindingList;
        private readonly ICtcServiceClient m_CtcServiceClient;
        private readonly BindingSource m_BindingSource;
        /// <summary>
        /// Set only by the two accept handlers and read by GetDialogOutput; it stays false if
        /// neither runs.
        /// </summary>
        private bool m_UseTemplate;
        /// <summary>
        /// Refresh counter; each RefreshData takes the next value, and only the completion that
        /// matches the current value applies its results.
        /// </summary>
        private int m_RefreshGeneration;

        #endregion

        #region Properties

        public Dictionary<string, object> NamedParameters { get; set; }

        public ICommand CreateWithoutTemplateCommand { get; private set; }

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

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the caption early and builds the commands so Initialize can hand them to the view
        /// and grid. The binding source wraps the list the grid shows.
        /// </summary>
        public DeclarationTemplateLookupPresenter(ISequoiaEntityDefaultLookupContentView view,
                                                  ISequoiaEntityGridPresenter<CreateCtcDeclarationFromTemplateViewObject> gridPresenter,
                                                  IDelegateCommandFactory delegateCommandFactory, IErrorView errorView,
                                                  IModalDialogService modalDialogService, IServiceClientFactory serviceClientFactory)
        {
            m_View = view;
            m_View.OverrideDialogCaption(Resources.DeclarationTemplateLookupPresenterDialogCaption);
            m_GridPresenter = gridPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ErrorView = errorView;
            m_ModalDialogService = modalDialogService;
            m_CtcServiceClient = serviceClientFactory.GetServiceClient<ICtcServiceClient>();
            m_BindingList = new BindingList<CreateCtcDeclarationFromTemplateViewObject>();
            m_BindingSource = new BindingSource {DataSource = m_BindingList};
            CreateCommands();
        }

        #endregion

        #region Commands

        private void CreateCommands()
        {
            PerformLookupCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptButtonClickedCommand =
                m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
            CreateWithoutTemplateCommand =
                m_DelegateCommandFactory.CreateDelegateCommand<object>(CreateWithoutTemplateCommandHandler);
        }

        /// <summary>
        /// Clears the flag first so the output says not to use a template; the caller must have
        /// assigned AcceptCommand, and null is passed as its argument.
        /// </summary>
        private void CreateWithoutTemplateCommandHandler(object obj)
        {
            m_UseTemplate = false;
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Shared by the accept button and the grid's double-click; the event argument is forwarded
        /// to AcceptCommand.
        /// </summary>
        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            m_UseTemplate = true;
            AcceptCommand.Execute(eventArgs);
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        #endregion
        
        #region ISequoiaEntityDefaultLookupPresenter Members

        /// <summary>
        /// Must run before lookups show anything: binds the grid to m_BindingSource, routes
        /// double-click to accept and adds the create-without-template button.
        /// </summary>
        public void Initialize()
        {
            m_View.SetDialogTitleAndDescription(Resources.DeclarationTemplateLookupPresenterDialogTitle,
                                                Resources.DeclarationTemplateLookupPresenterDialogDescription);
            m_View.SetDialogSize(600, 400);
            m_View.OverrideOkButtonCaption(Resources.DeclarationTemplateLookupPresenterDialogButtonCaption);
            m_View.AddAdditionalButtonToDialog(
                Resources.DeclarationTemplateLookupPresenterDialogAdditionalDialogButtonCaption, 135,
                CreateWithoutTemplateCommand);

            m_View.Presenter = this;
            
            m_GridPresenter.BuildGrid(GridBuilderNames.CreateCtcDeclarationFromTemplateGridBuilder);
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;
            m_GridPresenter.DataSource = m_BindingSource;
            m_View.SetGridView(m_GridPresenter.View);
        }

        /// <summary>
        /// Ignores a filter equal to the last one, so repeated or unchanged input triggers no new
        /// fetch; a null filter on the first call is also ignored.
        /// </summary>
        private void PerformLookupCommandHandler(string filterString)
        {
            if (m_LastQueryFilter == filterString)
            {
                return;
            }

            m_LastQueryFilter = filterString;

            RefreshData();
        }

        private void RefreshData()
        {
            // Rows vanish immediately; the grid stays busy until the matching completion runs.
            m_BindingList.Clear();
            // Pre-increment captures the new value: after two refreshes the second one holds 2.
            int generation = ++m_RefreshGeneration;
            // Filled only inside the worker and copied into the bound list in the completion
            // handler.
            var results = new List<CreateCtcDeclarationFromTemplateViewObject>();

            IBackgroundWorkerProvider workerProvider = new WrappedBackgroundWorkerProvider();
            IBackgroundWorker worker = workerProvider.GetBackgroundWorker((obj, e) =>
            {
                ISequoiaQuery sequoiaQuery = BuildSequoiaQuery();
                // Null asks for the first page; each later request passes the previous page's
                // NextPageToken.
                Guid? nextPageToken = null;
                while (true)
                {
                    var templateFindPage = m_CtcServiceClient.GetCtcDeclarationTemplateFindPage(sequoiaQuery, nextPageToken);

                    // An empty page stops paging whatever its IsLastPage value.
                    if (!templateFindPage.Results.Any())
                    {
                        break;
                    }

                    foreach (var result in templateFindPage.Results)
                    {
                        results.Add(new CreateCtcDeclarationFromTemplateViewObject(result));
                    }

                    // Stops after adding the rows of a page flagged as last, so its NextPageToken
                    // is not used.
                    if (templateFindPage.IsLastPage)
                    {
                        break;
                    }

                    nextPageToken = templateFindPage.NextPageToken;
                }
            }, (obj, e) =>
            {
                // A stale completion returns without touching the list, the error view or the busy
                // state, leaving them to the newest refresh.
                if (generation != m_RefreshGeneration)
                {
                    return;
                }

                // Shows the error view with RetryCommand, which repeats RefreshData for the
                // current filter.
                if (e.Error != null)
                {
                    m_ErrorView.ActivityName = "Setting up declaration template lookup dialog";
                    m_ErrorView.ErrorCode = ErrorCodes.FindDeclarationTemplateFetchDataError;
                    m_ErrorView.ErrorMessage = "Failed to fetch declaration templates";
                    m_ErrorView.RetryCommand = RetryCommand;
                    m_View.SetGridView(m_ErrorView as Control);
                    return;
                }

                // Suppresses one change notification per added row; ResetBindings below refreshes
                // bound controls once.
                m_BindingList.RaiseListChangedEvents = false;

                foreach (var item in results)
                {
                    m_BindingList.Add(item);
                }

                m_BindingList.RaiseListChangedEvents = true;

                // Restores the grid in case a previous failure had swapped in the error view.
                m_View.SetGridView(m_GridPresenter.View);
                m_BindingSource.ResetBindings(false);
                m_GridPresenter.IsBusy = false;
            });

            m_GridPresenter.IsBusy = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// With no filter text the query has no groups and is unfiltered; otherwise one group tests
        /// whether the name or the description contains the filter, the description line carrying
        /// OrBefore.
        /// </summary>
        private ISequoiaQuery BuildSequoiaQuery()
        {
            IList<IQueryGroup> queryGroups = new List<IQueryGroup>();

            if (!String.IsNullOrEmpty(m_LastQueryFilter))
            {
                queryGroups.Add(new QueryGroup(QueryOperator.And, new List<IQueryLine>()
                {
                    new QueryLine(Resources.DeclarationTemplateLookupPresenterNameQueryKey, ComparisonOperator.Contains, QueryOperator.And, new List<object>() { m_LastQueryFilter }),
                    new QueryLine(Resources.DeclarationTemplateLookupPresenterDescriptionQueryKey, ComparisonOperator.Contains, QueryOperator.OrBefore, new List<object>() { m_LastQueryFilter })
                }));
            }

            return new SequoiaQuery("ctcTransitMovementFind", queryGroups);
        }

        /// <summary>
        /// Reads the binding source's current row; with no rows TemplateName is null. UseTemplate
        /// comes from whichever accept path ran.
        /// </summary>
        public object GetDialogOutput()
        {
            var selectedViewObject = m_BindingSource.Current as CreateCtcDeclarationFromTemplateViewObject;
            var templateName = selectedViewObject == null
                                   ? null
                                   : selectedViewObject.Name;

            return new DeclarationTemplateLookupResult()
            {
                TemplateName = templateName,
                UseTemplate = m_UseTemplate
            };
        }

        /// <summary>
        /// Shows this presenter modally and returns the output from the dialog service on OK, or
        /// null otherwise.
        /// </summary>
        public object DoLookup()
        {
            object result;
            return m_ModalDialogService.ShowDialog(this, out result) == MessageDialogResult.OK
                       ? result
                       : null;
        }

        /// <summary>
        /// Notifies the grid presenter that its host closed.
        /// </summary>
        public void Dispose()
        {
            if (m_GridPresenter != null)
            {
                m_GridPresenter.HostClosed();
            }
        }

        #endregion
    }

    /// <summary>
    /// Row wrapper over a declaration template find result; Type is passed through as text, and
    /// each setter updates the entity and raises PropertyChanged.
    /// </summary>
    public class CreateCtcDeclarationFromTemplateViewObject : INotifyPropertyChanged
    {
        public CtcDeclarationTemplateFindResult WrappedEntity { get; set; }

        public string Type
        {
            get { return WrappedEntity.Type; }
            set
            {
                WrappedEntity.Type = value;
                OnPropertyChanged("Type");
            }
        }

        public string Name
        {
            get { return WrappedEntity.Name; }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get { return WrappedEntity.Description; }
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Stores the result reference; the property getters dereference it, so a null result fails
        /// when the grid reads the row.
        /// </summary>
        public CreateCtcDeclarationFromTemplateViewObject(CtcDeclarationTemplateFindResult templateResult)
        {
            WrappedEntity = templateResult;
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Dialog output holding the use-template choice and the selected template's name.
    /// </summary>
    internal class DeclarationTemplateLookupResult
    {
        public bool UseTemplate { get; set; }
        public string TemplateName { get; set; }
    }
}
