using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.ReferenceSearch;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIXEventAggregator = CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ReferenceSearch
{
    /// <summary>
    /// Provides a generic presenter for the ReferenceSearchResults view.
    /// This presenter can be used to display the results of a search provider query that returned more than one matching object.
    /// </summary>
    public class ReferenceSearchResultsPresenter : IReferenceSearchResultsPresenter, IModalDialogPresenter
    {
        #region Fields

        // Services and Controllers
        private readonly IReferenceSearchProviderResultsView m_ResultsView;              
        private readonly IModalDialogService m_ModalDialogService;        
        private readonly IUnityContainer m_UnityContainer;
        private readonly IFormRestorationController m_FormRestorationController;

        // List Controls
        private IGridPresenter<ISearchProviderResult> m_ListPresenter;
        
        // Event return objects
        private ISearchProviderResult m_SelectedSearchResult;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the reference search results view.
        /// </summary>
        /// <value>The reference search results view.</value>
        public object View
        {
            get { return m_ResultsView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand RealAcceptCommand { get; set; }

        #endregion

        public ReferenceSearchResultsPresenter(IReferenceSearchProviderResultsView resultsView, IModalDialogService modalDialogService, IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer,
                                               IFormRestorationController formRestorationController)
        {
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;
            m_FormRestorationController = formRestorationController;

            m_ResultsView = resultsView;
            m_ResultsView.Presenter = this;
            CreateCommands(delegateCommandFactory);
        }

        public void ShowResults(IEnumerable<ISearchProviderResult> results)
        {
            CreateList(m_UnityContainer, results);
            
            m_FormRestorationController.RestoreShell();

            // Dialog output contains the resulting entity selected by the user. Should contain null if the user cancelled.
            
            object dialogOutput;
            if (m_ModalDialogService.ShowDialog(this, out dialogOutput) == MessageDialogResult.Cancel)
            {
                return;
            }
            
            var searchResult = GetDialogOutput() as ISearchProviderResult;
            if( searchResult == null )
            {
                return;
            }

            // Open The window
            searchResult.OpenResult();

        }

        public void HostClosed()
        {
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
                m_ListPresenter = null;
            }   
        }

        /// <summary>
        /// Gets expected dialog output enabling generic access to clients through the ModalDialogService.
        /// </summary>
        /// <remarks>
        /// This method underpins the generic access to this dialog's output provided by the IModalDialogService.
        /// If you change the type of the returned object (including null) you must also update either the IModalDialogService or the calling clients.
        /// </remarks>
        /// <returns>The dialog output.</returns>
        public object GetDialogOutput()
        {
            return m_SelectedSearchResult;            
        }

        #region IRealAcceptCommand

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RealAcceptCommand = delegateCommandFactory.CreateDelegateCommand<object>(RealAcceptCommandHandler);
        }
        
        private void RealAcceptCommandHandler(object selectedSearchObject)
        {
            if (m_ListPresenter.SelectedRows != null)
            {
                m_SelectedSearchResult = m_ListPresenter.SelectedRows.FirstOrDefault();
            }

            AcceptCommand.Execute(selectedSearchObject);
        }        
        #endregion

        #region Other Methods

        private void CreateList(IUnityContainer unityContainer, IEnumerable<ISearchProviderResult> results)
        {
            // Get an instance of the SearchListPresenter.
            // This presenter is registered as an instance, meaning we always get the same thing. Hence we need to dispose of it after use.
            m_SelectedSearchResult = null;
            m_ListPresenter = unityContainer.Resolve<IGridPresenter<ISearchProviderResult>>();

            // Register buildArgs so the SearchListPresenter can build the correct list
            var gridBuilder = unityContainer.Resolve<IGridBuilder>("grid://referenceSearchGridBuilder");
            
            m_ListPresenter.DoubleClickCommand = RealAcceptCommand;
            m_ListPresenter.BuildGrid(gridBuilder);
            
            // Data Source.
            m_ListPresenter.DataSource = new BindingSource(results, string.Empty);

            // Set the list on the view.
            m_ResultsView.SetList(m_ListPresenter.View);
        }

        #endregion
    }
}
