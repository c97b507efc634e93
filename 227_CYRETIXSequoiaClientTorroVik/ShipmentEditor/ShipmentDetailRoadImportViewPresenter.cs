/*
 * Drives the road-import shipment detail view: it resolves the named view, builds the container
 * grid and category list, and wires the commands the view binds to. Commands are created in the
 * constructor. All shipment-specific work starts in SetBindingSource, which stores the binding
 * source and persistence controller used by every handler. Handlers act on
 * MainBindingSource.Current cast to Shipment; they edit it directly (origin, destination,
 * containers), open related accounts or consolidations through events, or link it to a
 * consolidation and save. A PropertyChanged subscription keeps the consolidation link text
 * current. HostClosed removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.ShipmentEditor
{
    internal class ShipmentDetailRoadImportViewPresenter : IShipmentDetailRoadImportViewPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Grid presenter for the shipment's containers; configured once in
        /// BuildShipmentContainerGrid and also used to focus new rows and validate after deletes.
        /// </summary>
        private readonly IToolbarGridPresenter<ShipmentContainer> m_ListPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IListConverterService m_ListConverterService;
        private readonly IEventAggregator m_EventAggregator;
        public IShipmentDetailView View { get; private set; }
        public ICommand LookupCarrierCommand { get; }
        public ICommand LookupOriginPortCommand { get; private set; }

        public ICommand LookupDestinationPortCommand { get; private set; }

        public ICommand ViewConsigneeCommand { get; private set; }

        public ICommand ViewConsignorCommand { get; private set; }

        public ICommand OpenShipmentCommand { get; set; }
        public ICommand LookupOrShowConsolidationCommand { get; private set; }

        /// <summary>
        /// Read only inside SetBindingSource, so it has to be set before that call to take effect.
        /// </summary>
        public bool ShowReferenceAsHyperlink { get; set; }

        /// <summary>A road shipment's reference has no check digit (as the ocean import presenter).</summary>
        public bool ValidateMasterCheckDigit(string master)
        {
            return true;
        }
        /// <summary>
        /// Host-supplied save delegate; it must be assigned before a consolidation link is made, as
        /// LookupAndlinkToConsolidation invokes it directly.
        /// </summary>
        public Func<bool> SaveChanges { get; set; }
        public ICommand AddContainer { get; private set; }
        public ICommand DeleteContainer { get; private set; }
        public BindingSource MainBindingSource { get; set; }
        /// <summary>
        /// Null until SetBindingSource runs; the lookups and the list converter all depend on it.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }
        public ShipmentDetailRoadImportViewPresenter(IUnityContainer unityContainer, IToolbarGridPresenter<ShipmentContainer> listPresenter, IDelegateCommandFactory delegateCommandFactory, ILookupDialogService lookupDialogService, IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService, IListConverterService listConverterService, IEventAggregator eventAggregator)
        {
            m_UnityContainer = unityContainer;
            m_ListPresenter = listPresenter;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupDialogService = lookupDialogService;
            m_EventPublicationService = eventPublicationService;
            m_MessageBoxService = messageBoxService;
            m_ListConverterService = listConverterService;
            m_EventAggregator = eventAggregator;
            // Commands are built here, before any view exists, so the view can bind to them as
            // soon as it receives this presenter.
            CreateCommands();
        }
        /// <summary>
        /// Expects the current item of mainBindingSource to be a Shipment. Resolving the view comes
        /// first because grid building, list setup and the later View calls all use it.
        /// </summary>
        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            MainBindingSource = mainBindingSource;
            PersistenceController = persistenceController;
            var s = (Shipment)MainBindingSource.Current;
            GetShipmentView();
            BuildShipmentContainerGrid();
            SetViewControls();

            // Removing before adding keeps exactly one handler attached if this method runs again
            // for the same shipment.
            s.PropertyChanged-= OnShipmentPropertyChanged;
            s.PropertyChanged += OnShipmentPropertyChanged;

            View.ConfigureUserControls(m_UnityContainer, PersistenceController);
            View.SetBindingSource(MainBindingSource, PersistenceController);

            // Sets the initial link text; later changes come through OnShipmentPropertyChanged.
            ToggleConsolidationHyperlink();

            if (ShowReferenceAsHyperlink)
            {
                View.ShowReferenceAsHyperLink(s.ShipmentReference);
            }            
        }
        private void OnShipmentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property name is derived from the lambda, so only ConsolidationID changes
            // refresh the link.
            if (e.PropertyName == Utilities.GetMemberName<Shipment>(x => x.ConsolidationID))
            {
                ToggleConsolidationHyperlink();
            }
        }
        public void SetupKeyInformation()
        {
            View.SetupKeyInformation();
        }
        /// <summary>
        /// View must implement INotifyWindowClosed; the null-conditional only covers a null View.
        /// </summary>
        public void HostClosed()
        {
            ((INotifyWindowClosed)View)?.HostClosed();

            // Unsubscribes only when a real shipment is current, mirroring the subscription made
            // in SetBindingSource.
            if (MainBindingSource != null && MainBindingSource.Current != null && !(MainBindingSource.Current as Shipment).IsBusinessObjectNull())
            {
                ((Shipment)MainBindingSource.Current).PropertyChanged -= OnShipmentPropertyChanged;
            }
        }
        public void ToggleConsolidationHyperlink()
        {
            // Shows an empty string when no consolidation is linked, otherwise the consolidation's
            // reference.
            View.ShowConsolidationLink(((Shipment)MainBindingSource.Current).Consolidation.IsBusinessObjectNull() ? string.Empty : ((Shipment)MainBindingSource.Current).Consolidation.ConsolidationReference);
        }
        private void CreateCommands()
        {
            LookupOriginPortCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(
                LookupOriginAirportCommandHandler,"action://export/consolidationEditor/lookupOriginPort");

            LookupDestinationPortCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(
                LookupDestinationAirportCommandHandler,"action://export/consolidationEditor/lookupDestinationPort");

            ViewConsigneeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(
                ViewConsigneeCommandHandler,"action://export/consolidationEditor/viewConsignee");

            ViewConsignorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(
                ViewConsignorCommandHandler,"action://export/consolidationEditor/viewConsignorCommand");
            
            AddContainer = m_DelegateCommandFactory.CreateDelegateCommand<object>(
                AddContainerCommandHandler);

            DeleteContainer = m_DelegateCommandFactory.CreateDelegateCommand<List<object>>(
                DeleteShipmentContainerCommandHandler);

            LookupOrShowConsolidationCommand =
                m_DelegateCommandFactory.CreateDelegateCommand<List<object>>(
                    LookupOrShowConsolidationCommandHandler);
        }
        /// <summary>
        /// Toggles behaviour on the link state: an unlinked shipment goes to lookup-and-link, while
        /// a linked one publishes OpenConsolidationEvent with its consolidation.
        /// </summary>
        private void LookupOrShowConsolidationCommandHandler(List<object> obj)
        {
            var currentShiment = (Shipment) MainBindingSource.Current;
            if (currentShiment.Consolidation.IsBusinessObjectNull())
            {
                LookupAndlinkToConsolidation(currentShiment);
                return;
            }

            m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(currentShiment.Consolidation);
        }
        private void LookupAndlinkToConsolidation(Shipment currentShipment)
        {
            // Shipments with no category or the Master category cannot be linked; the user is
            // alerted instead.
            if (currentShipment.ShipmentCategory.IsBusinessObjectNull() || currentShipment.ShipmentCategory == ShipmentCategoryDataRow.Master(currentShipment.PersistenceManager))
            {
                m_MessageBoxService.Alert(Resources.LinkShipmentToConsolidationCaption, Resources.LinkShipmentToConsolidationErrorMessage,Resources.LinkHouseShipmentToConsolidationErrorMessage);
                return;
            }

            var consolToLink =
                m_UnityContainer.Resolve<IConsolidationShipmentLinkManager>().LookupAndLinkShipment(currentShipment,
                    PersistenceController);

            // When the link manager returns no consolidation nothing changed, so no save is
            // attempted; otherwise the link is saved at once.
            if(consolToLink.IsBusinessObjectNull()) return;
            
            SaveChanges();
        }
        private void DeleteShipmentContainerCommandHandler(List<object> shipmentContainersToDelete)
        {
            // Deletes only when exactly one item is selected; empty or multi-row selections are
            // ignored.
            if(shipmentContainersToDelete.Count ==0 || shipmentContainersToDelete.Count>1) return;
            if(!(shipmentContainersToDelete[0] is ShipmentContainer)) return;

            DoDeleteContainer((ShipmentContainer)shipmentContainersToDelete[0]);

            
            // The grid is validated after the delete attempt, whether or not it succeeded.
            m_ListPresenter.View.Validate();
        }
        private void DoDeleteContainer(ShipmentContainer shipmentContainerToDelete)
        {
            try
            {
                shipmentContainerToDelete.Delete();
            }
            catch (InvalidOperationException exception)
            {
                // Only InvalidOperationException is caught; its message is formatted into the
                // alert text, and other exceptions propagate.
                m_MessageBoxService.Alert(Resources.ShipmentContainerDeleteFailedWindowsCaption,Resources.ShipmentContainerDeleteFailedWindowsMainInstruction, string.Format(Resources.ShipmentContainerDeleteFailedMessageText, exception.Message));
            }
        }
        private void AddContainerCommandHandler(object obj)
        {
            try
            {
                ((Shipment)MainBindingSource.Current).AddContainer();
                
                // The new container is assumed to be last, so focus goes to index Count - 1, e.g.
                // row 2 when there are now three containers.
                m_ListPresenter.SetFocusFirstColumn(((Shipment)MainBindingSource.Current).ShipmentContainers.Count - 1);
            }
            catch (InvalidOperationException)
            {
                // A refused add leaves the list unchanged and only alerts the user.
                m_MessageBoxService.Alert(Resources.ShipmentContainerWindowsCaption, Resources.ShipmentContainerWindowsMainInstruction, Resources.ShipmentContainerMessageText);
            }
        }
        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(((Shipment)MainBindingSource.Current).Consignor);
        }
        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(((Shipment)MainBindingSource.Current).Consignee);
        }
        private void ViewAccount(Account account)
        {
            if (account == null || account.IsNullEntity || account.IsSingleUse) return;

            m_EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }
        private void LookupDestinationAirportCommandHandler(EventArgs<string> userInput)
        {
            // Destination lookups query UK ocean ports, while the origin lookup queries non-UK
            // ones.
            var unlocation = LookupUnLocation(userInput, Resources.LookupOceanDestinationCaption, Resources.LookupOceanDestinationDescription, UnLocationQueries.GetUkOceanPorts());
            if (!unlocation.IsBusinessObjectNull())
            {
                ((Shipment)MainBindingSource.Current).Destination = unlocation;
            }
        }
        private void LookupOriginAirportCommandHandler(EventArgs<string> userInput)
        {
            var unlocation = LookupUnLocation(userInput, Resources.LookupOceanOriginCaption, Resources.LookupOceanOriginDescription, UnLocationQueries.GetNonUkOceanPorts());

            // An empty lookup result leaves the current Origin untouched.
            if (!unlocation.IsBusinessObjectNull())
            {
                ((Shipment)MainBindingSource.Current).Origin = unlocation;
            }
        }
        private UnLocation LookupUnLocation(EventArgs<string> userInput, string title, string description, RdbQuery query)
        {
            // Null typed text becomes an empty string; userInput itself must not be null.
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            // Keys consumed by the lookup dialog service; the grid can be filtered by UN location
            // code and name.
            var parameter = new Dictionary<string, object>
                                                  {
                                                      {"LookupText", lookupText},
                                                      {"Title", title},
                                                      {"Description", description},
                                                      {"PersistenceController", PersistenceController},
                                                      {"RdbQuery", query},
                                                      {"GridBuilderName", "grid://UnLocationLookupCodeGrid"},
                                                      {"FilterColumns", new[] {EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name}}
                                                  };

            return m_LookupDialogService.Lookup<UnLocation>(null, parameter);
        }
        private void GetShipmentView()
        {
            View = m_UnityContainer.SafeResolve<IShipmentDetailView>("view://shipmentView/importRoad");
            if (View == null) return;
            View.Presenter = this;
        }
        private void BuildShipmentContainerGrid()
        {
            // The container grid is only built when the view can host it.
            var displayShipmentContainerList = View as IDisplayShipmentContainerList;
            if(displayShipmentContainerList == null) return;

            // A child BindingSource over ShipmentContainers follows MainBindingSource, so the grid
            // shows the current shipment's containers.
            var dataSource = new BindingSource(MainBindingSource, EntityPropertyDescriptors.Shipment.ShipmentContainers.PropertyPath);            

            m_ListPresenter.BuildGrid(Constants.GridBuilderNames.ShipmentContainerGridBuilderName);
            m_ListPresenter.AddStaticToolbarItem(Resources.AddNewShipmentContainerCaption);

            m_ListPresenter.AddToolbarItemOnly(null,Properties.Resources.exportAddImage,100, AddContainer);
            m_ListPresenter.AddToolbarItemOnly(null,Properties.Resources.exportDeleteImage,110, DeleteContainer);
            // The down-arrow key in the grid runs the same add command as the toolbar button.
            m_ListPresenter.DownArrowCommand = AddContainer;
            m_ListPresenter.DataSource = dataSource;

            displayShipmentContainerList.HostContainers(m_ListPresenter.View);
        }
        private void SetViewControls()
        {
            // Supplies the shipment category choices from the road-import category list.
            var listConverter = m_ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategoriesRoadImport");
            View.ApplyListBuilder(listConverter);
        }
    }
}
