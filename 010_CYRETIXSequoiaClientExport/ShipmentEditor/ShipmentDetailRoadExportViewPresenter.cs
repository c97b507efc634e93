/*
 * Drives the road export shipment detail editor, binding one view to the shipment that is current
 * on a shared BindingSource. SetBindingSource resolves the named view, builds the shipment
 * container grid, applies the category list and subscribes to the shipment's PropertyChanged;
 * HostClosed removes that subscription. Commands created in the constructor edit the current
 * shipment: they look up origin and destination locations, add and delete containers, open
 * consignor and consignee accounts, and either link the shipment to a consolidation or open the
 * one it already has. Persisting a new consolidation link is left to the SaveChanges delegate that
 * the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Export.Properties;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    /// <summary>
    /// Implements both presenter interfaces, so hosts that know either one can drive the same
    /// instance; its handlers read the shipment through MainBindingSource.Current.
    /// </summary>
    class ShipmentDetailRoadExportViewPresenter : IShipmentDetailRoadExportViewPresenter, IShipmentDetailViewPresenter
    {
        #region Fields

        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Not readonly because it is only supplied in SetBindingSource, not in the constructor;
        /// lookups and link managing reuse it.
        /// </summary>
        private IPersistenceController m_PersistanceController;
        /// <summary>
        /// One grid presenter instance, built once in BuildShipmentContainerGrid and later used for
        /// focus and validation after adds and deletes.
        /// </summary>
        private readonly IToolbarGridPresenter<ShipmentContainer> m_ListPresenter;
        private readonly IListConverterService m_ListConverterService;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;

        #endregion

        #region Properties

        public IShipmentDetailView View { get; private set; }

        public ICommand LookupCarrierCommand { get; }
        public ICommand LookupOriginPortCommand { get; private set; }
        public ICommand LookupDestinationPortCommand { get; private set; }
        public ICommand ViewConsigneeCommand { get; private set; }
        public ICommand ViewConsignorCommand { get; private set; }
        /// <summary>
        /// Publicly settable, unlike the other commands, and not assigned anywhere in this class.
        /// </summary>
        public ICommand OpenShipmentCommand { get; set; }
        public ICommand LookupOrShowConsolidationCommand { get; private set; }

        #region Shipment Container Commands

        public ICommand AddContainer { get; private set; }
        public ICommand DeleteContainer { get; private set; }

        #endregion

        /// <summary>
        /// Read only inside SetBindingSource, so it must be set before that call to have any
        /// effect.
        /// </summary>
        public bool ShowReferenceAsHyperlink { get; set; }

        /// <summary>
        /// Invoked only after a consolidation link succeeds, so the host must assign it before that
        /// command is used.
        /// </summary>
        public Func<bool> SaveChanges { get; set; }

        public BindingSource MainBindingSource { get; set; }

        #endregion

		#region Constructors

        public ShipmentDetailRoadExportViewPresenter(IUnityContainer unityContainer,
            IToolbarGridPresenter<ShipmentContainer> listPresenter, IListConverterService listConverterService, IDelegateCommandFactory delegateCommandFactory, ILookupDialogService lookupDialogService,
            IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService, IEventAggregator eventAggregator)
        {
            m_UnityContainer = unityContainer;
            m_ListPresenter = listPresenter;
			m_ListConverterService = listConverterService;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupDialogService = lookupDialogService;
            m_EventPublicationService = eventPublicationService;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;

            // Commands are created here, before any binding, because BuildShipmentContainerGrid
            // places AddContainer and DeleteContainer on the grid toolbar.
            CreateCommands();
		}

		#endregion

        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            m_PersistanceController = persistenceController;
            MainBindingSource = mainBindingSource;

            m_PersistanceController = persistenceController;

            // The current item is assumed to be a Shipment; any other type makes this cast throw.
            var currentShipment = (Shipment)MainBindingSource.Current;

            // Order matters: the view must exist before the grid is hosted in it and before
            // controls are configured, and the grid's child binding source needs MainBindingSource
            // set above.
            GetShipmentView();
            BuildShipmentContainerGrid();
            SetViewControls();
            View.ConfigureUserControls(m_UnityContainer, m_PersistanceController);
            View.SetBindingSource(MainBindingSource, m_PersistanceController);

            // Shows the initial consolidation link text; later changes arrive through
            // OnShipmentPropertyChanged.
            ToggleConsolidationHyperlink();

            // Subscribed on the shipment that was current at this moment; HostClosed detaches it
            // from whatever shipment is current when it runs.
            currentShipment.PropertyChanged += OnShipmentPropertyChanged;

            if (ShowReferenceAsHyperlink)
            {
                View.ShowReferenceAsHyperLink(currentShipment.ShipmentReference);
            }
        }

        #region Command Setup

        private void CreateCommands()
        {
            // Each command wraps a private handler; the string passed with some of them is
            // forwarded to the factory as the command's identifier.
            LookupOriginPortCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginAirportCommandHandler, "action://export/consolidationEditor/lookupOriginPort");
            LookupDestinationPortCommand = m_DelegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationAirportCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");

            ViewConsigneeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/consolidationEditor/viewConsignee");
            ViewConsignorCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/consolidationEditor/viewConsignorCommand");

            AddContainer = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddContainerCommandHandler);
            DeleteContainer = m_DelegateCommandFactory.CreateDelegateCommand<List<object>>(DeleteShipmentContainerCommandHandler);

            // The list parameter is ignored by the handler, which decides lookup versus open from
            // the shipment's consolidation.
            LookupOrShowConsolidationCommand = m_DelegateCommandFactory.CreateDelegateCommand<List<object>>(LookupOrShowConsolidationCommandHandler);
        }
        private void SetViewControls()
        {
			// Builds the choices for the ShipmentCategory property from the named list converter,
			// using the current persistence controller.
			var listBuilder = m_ListConverterService.GetBuilder(m_PersistanceController, EntityPropertyDescriptors.Shipment.ShipmentCategory, "listConverterService://shipmentCategoriesRoadExport");
            View.ApplyListBuilder(listBuilder);
        }

        #endregion

        #region Preparatory Action
        private void BuildShipmentContainerGrid()
        {
            // The container grid is optional: views that do not implement
            // IDisplayShipmentContainerList get no grid and no container toolbar.
            var detailView = View as IDisplayShipmentContainerList;

            if (detailView == null)
            {
                return;
            }


            // A BindingSource with a parent source and data member follows the parent's current
            // item, so the grid lists the containers of whichever shipment is current.
            var shipmentContainerBindingSource = new BindingSource(MainBindingSource, EntityPropertyDescriptors.Shipment.ShipmentContainers.PropertyPath);

            m_ListPresenter.BuildGrid(GridBuilderNames.ShipmentContainerGridBuilderName);

            //// Adding the Header Line
            m_ListPresenter.AddStaticToolbarItem(Properties.Resources.AddNewShipmentContainerCaption, null, 0);

            m_ListPresenter.AddToolbarItemOnly(null, Resources.exportAddImage, 100, AddContainer);
            m_ListPresenter.AddToolbarItemOnly(null, Resources.exportDeleteImage, 110, DeleteContainer);

            // Pressing the down arrow in the grid reuses the add command, appending a new
            // container row.
            m_ListPresenter.DownArrowCommand = AddContainer;
            m_ListPresenter.DataSource = shipmentContainerBindingSource;

            detailView.HostContainers(m_ListPresenter.View);
        }

        public void SetupKeyInformation()
        {
            View.SetupKeyInformation();
        }

        /// <summary>
        /// Tells the view that its window closed, then detaches the property handler, guarding
        /// against a missing binding source, no current item or a null-entity shipment.
        /// </summary>
        public void HostClosed()
        {
            ((INotifyWindowClosed)View)?.HostClosed();

            if (MainBindingSource != null && MainBindingSource.Current != null && !BusinessObjectFunctions.IsBusinessObjectNull(MainBindingSource.Current as Shipment))
            {
                ((Shipment)MainBindingSource.Current).PropertyChanged -= OnShipmentPropertyChanged;
            }
        }

        #endregion

        private void GetShipmentView()
        {
            // Resolves the view registered under this name; a null result leaves the presenter
            // unattached.
            View = m_UnityContainer.SafeResolve<IShipmentDetailView>("view://shipmentView/exportRoad");

            if (View == null)
            {
                return;
            }

            View.Presenter = this;
        }

        /// <summary>
        /// Calling this always throws; this presenter does no master check digit validation.
        /// </summary>
        public bool ValidateMasterCheckDigit(string master)
        {
            throw new NotSupportedException();
        }

        private void OnShipmentPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a ConsolidationID change refreshes the link; the name is taken from a member
            // expression rather than typed as text.
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<Shipment>(x => x.ConsolidationID))
            {
                ToggleConsolidationHyperlink();
            }
        }

        public void ToggleConsolidationHyperlink()
        {
            // Passes an empty string when the shipment's consolidation is a null entity, otherwise
            // that consolidation's reference, for the view to display.
            View.ShowConsolidationLink(BusinessObjectFunctions.IsBusinessObjectNull(((Shipment)MainBindingSource.Current).Consolidation) ? string.Empty : ((Consolidation)(((Shipment)MainBindingSource.Current).Consolidation)).ConsolidationReference);
        }

        /// <summary>
        /// One command serves two purposes: with no consolidation it starts a lookup and link,
        /// otherwise it publishes OpenConsolidationEvent with the existing consolidation.
        /// </summary>
        private void LookupOrShowConsolidationCommandHandler(List<object> list)
        {
            var currentShipment = (Shipment)MainBindingSource.Current;

            if (BusinessObjectFunctions.IsBusinessObjectNull(currentShipment.Consolidation)) //Lookup command
            {
                LookupAndLinkToConsolidation(currentShipment);
            }
            else //Show command
            {
                m_EventAggregator.GetEvent<OpenConsolidationEvent>().Publish(currentShipment.Consolidation);
            }
        }

        private void LookupAndLinkToConsolidation(Shipment currentShipment)
        {
            // A shipment category is required before linking; without one the user is alerted and
            // nothing is looked up.
            if(BusinessObjectFunctions.IsBusinessObjectNull(currentShipment.ShipmentCategory))
            {
                m_MessageBoxService.Alert(Resources.LinkShipmentToConsolidationCaption,
                    Resources.LinkShipmentToConsolidationErrorMessage,
                    Resources.LinkHouseShipmentToConsolidationErrorMessage);

                return;
            }

            // The link manager is resolved from the container on each call, not held in a field.
            var linkManager = m_UnityContainer.Resolve<IConsolidationShipmentLinkManager>();
            var dataLinked = linkManager.LookupAndLinkShipment(currentShipment, m_PersistanceController);

            // Saves only when the link manager returns a real entity; a cancelled or empty lookup
            // returns a null entity and nothing is saved.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(dataLinked))
            {
                SaveChanges();
            }
        }

        private void DeleteShipmentContainerCommandHandler(List<object> shipmentContainersToDelete)
        {
            // Acts only on a single selection; for example, zero or two selected rows do nothing.
            if (shipmentContainersToDelete.Count == 0 || shipmentContainersToDelete.Count > 1)
            {
                return;
            }

            // Rows that are not ShipmentContainer objects are ignored.
            if (!(shipmentContainersToDelete[0] is ShipmentContainer))
            {
                return;
            }

            DoDeleteContainer((ShipmentContainer)shipmentContainersToDelete[0]);
            // After the delete attempt the grid view is asked to validate, whether or not the
            // delete succeeded.
            m_ListPresenter.View.Validate();
        }

        private void DoDeleteContainer(ShipmentContainer shipmentContainerToDelete)
        {
            try
            {
                // An InvalidOperationException from Delete is shown to the user with its message
                // inserted into the resource text; other exception types propagate.
                shipmentContainerToDelete.Delete();
            }
            catch (InvalidOperationException e)
            {
                m_MessageBoxService.Alert(Resources.ShipmentContainerDeleteFailedWindowsCaption,
                    Resources.ShipmentContainerDeleteFailedWindowsMainInstruction,
                    String.Format(
                        Resources.ShipmentContainerDeleteFailedMessageText,
                        e.Message));
            }
        }

        private void AddContainerCommandHandler(object obj)
        {
            try
            {
                ((Shipment)MainBindingSource.Current).AddContainer();
                // The new container is assumed to be last, so focus goes to index Count - 1; with
                // three containers after the add, row 2 is focused.
                m_ListPresenter.SetFocusFirstColumn(((Shipment)MainBindingSource.Current).ShipmentContainers.Count - 1);
            }
            catch (InvalidOperationException)//This occurs when we try to add more than we have room
            {
                m_MessageBoxService.Alert(Resources.ShipmentContainerWindowsCaption,
                                          Resources.ShipmentContainerWindowsMainInstruction,
                                          Resources.ShipmentContainerMessageText);
            }
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount((((Shipment)MainBindingSource.Current).Consignor));
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount((((Shipment)MainBindingSource.Current).Consignee));
        }

        /// <summary>
        /// Null, null-entity and single-use accounts are skipped; otherwise an open-account event
        /// is published with the account.
        /// </summary>
        private void ViewAccount(Account account)
        {
            if (account == null || account.IsNullEntity || account.IsSingleUse)
            {
                return;
            }

            m_EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        private void LookupDestinationAirportCommandHandler(EventArgs<string> userInput)
        {
            // Destination choices come from the non-UK port query, while origin uses the UK port
            // query.
            var unlocation = LookupUnLocation(userInput, Resources.LookupOceanDestinationCaption, Resources.LookupOceanDestinationDescription, UnLocationQueries.GetNonUkOceanPorts());

            // A null-entity result, such as from a cancelled dialog, leaves Destination unchanged.
            if(!BusinessObjectFunctions.IsBusinessObjectNull(unlocation))
            {
                ((Shipment)MainBindingSource.Current).Destination = unlocation;
            }
        }

        private void LookupOriginAirportCommandHandler(EventArgs<string> userInput)
        {
            var unlocation = LookupUnLocation(userInput, Resources.LookupOceanOriginCaption, Resources.LookupOceanOriginDescription, UnLocationQueries.GetUkOceanPorts());

            // As with the destination, Origin is changed only when a real location was chosen.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(unlocation))
            {
                ((Shipment)MainBindingSource.Current).Origin = unlocation;
            }
        }

        private UnLocation LookupUnLocation(EventArgs<string> userInput, string title, string description, FensaFen.Persistence.Rdb.RdbQuery query)
        {
            // Null or empty user input becomes an empty initial search text for the dialog.
            var initialSearch = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            // get selected business object using lookup view
            var lookupParameters = new Dictionary<string, object>
			{
				{"LookupText", initialSearch},
				{"Title", title},
				{"Description", description},
				{"PersistenceController", m_PersistanceController},
				{"RdbQuery", query},
                { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                { "FilterColumns", new[]{EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
			};

            // The dialog receives all settings through this dictionary, filtering on location code
            // and name, and returns the chosen UnLocation.
            return m_LookupDialogService.Lookup<UnLocation>(null, lookupParameters);
        }
    }
}
