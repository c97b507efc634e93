/*
 * Drives the consignment page of a consignment editor: it binds an ErtsInventory record to the
 * view, runs lookup dialogs that fill the record's carrier, airports, agent and description code,
 * and hosts a child list presenter for subordinate records plus a handling-codes grid. The host
 * must call the constructor, then SetMainBindingSource, then SetupPresenter, and only then
 * SetViewMode and HostClosed, because each step reads state the previous one set. ParentRecord,
 * the first item of the shared binding source, is the record every lookup writes to. While the
 * page is open, a PropertyChanged subscription keeps TemporaryStorageEndDate in step with
 * FlightDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

using FensaFen.Util;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    /// <summary>
    /// Serves both as the editor's presenter and as one page of a host editor, so the host reads
    /// the page's order, caption and view through the explicit page interface members.
    /// </summary>
    internal class ConsignmentEditorPresenter : 
        IConsignmentEditorPresenter, IConsignmentEditorPagePresenter
         
    {
        #region IConsignmentEditorPagePresenter Implementation

        int IConsignmentEditorPagePresenter.PageOrder
        {
            get { return 10; }
        }

        /// <summary>
        /// The as cast gives null, not an exception, when the view object is not a WinForms
        /// Control.
        /// </summary>
        Control IConsignmentEditorPagePresenter.View
        {
            get { return View as Control; }
        }

        public IConsignmentEditorHostBasePresenter HostPresenter { get; set; }

        string IConsignmentEditorPagePresenter.PageCaption
        {
            get { return Resources.ConsignmentEditorPageConsignmentCaption; }
        }
        #endregion

        public ICommand LookupCarrierCommand { get; private set; }

        public ICommand LookupOriginAirportCommand { get; private set; }

        public ICommand LookupDestinationAirportCommand { get; private set; }

        public ICommand LookupNominatedAgentCommand { get; private set; }

        public ICommand LookupShipmentDescriptionCodeCommand { get; private set; }

        public ICommand NewHouseCommand { get; private set; }

        public ICommand OpenItemCommand { get; private set; }
        
        public ICommand DeleteHouseCommand { get; private set; }

        public ICommand DeleteSplitCommand { get; private set; }

        public ICommand NewSplitCommand { get; private set; }

        public ICommand CopyHouseCommand { get; private set; }

        /// <summary>
        /// Child list presenter for the subordinate records; it stays null until SetupPresenter
        /// runs SetupChildControl, so SetViewMode and HostClosed depend on that call having
        /// happened.
        /// </summary>
        private IErtsEditorListPresenter m_SubordinateRecordsPresenter;
       
        public IConsignmentEditorView View { get; private set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IUnityContainer Container { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        protected IListConverterService ListConverterService { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Shared source set by SetMainBindingSource and read by ParentRecord, the FlightDate
        /// handler and HostClosed; it must be set before SetupPresenter.
        /// </summary>
        private BindingSource m_PageBindingSource;
        
        /// <summary>
        /// The first record in the page binding source
        /// </summary>
        protected ErtsInventory ParentRecord
        {
            get
            {
                // The indexer throws on an empty source, and the as cast yields null if the first
                // item is not an ErtsInventory.
                return m_PageBindingSource[0] as ErtsInventory;
            }
        }

        protected ICommand RefreshViewCommand { get; set; }
        /// <summary>
        /// Injected grid presenter; CreateCommunityHandlingCodesGrid builds its grid and binds it
        /// to the parent record's handling codes.
        /// </summary>
        private readonly IToolbarGridPresenter<CommunityHandlingCode> m_CommunityHandlingCodesListPresenter;

        public ConsignmentEditorPresenter(
            IConsignmentEditorView view,
            IListConverterService listConverterService,
            ILookupDialogService lookupDialogService,
            IUnityContainer container,
            IMessageBoxService messageBoxService,
            IToolbarGridPresenter<CommunityHandlingCode> communityHandlingCodesListPresenter
            )
        {
            m_CommunityHandlingCodesListPresenter = communityHandlingCodesListPresenter;
            Container = container;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            MessageBoxService = messageBoxService;

            // Commands are created before the view gets its Presenter reference, so any command
            // the view reads at that point is already assigned.
            CreateCommands();

            View = view;
            View.Presenter = this;
        }

        public void SetMainBindingSource(BindingSource mainBindingSource)
        {
            // Only stores the source; SetupPresenter does the binding and subscribes to the
            // record.
            m_PageBindingSource = mainBindingSource;
        }

        private void ErtsInventoryPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name is taken from a lambda, so it tracks the property if it is renamed; setting
            // TemporaryStorageEndDate below raises another PropertyChanged, but its name differs,
            // so the handler does not recurse.
            if (e.PropertyName == Utilities.GetMemberName((ErtsInventory x) => x.FlightDate))
            {
                var ertsShipment = (ErtsInventory)m_PageBindingSource.Current;
                // A null current record or an intershed-transfer status leaves the end date
                // untouched, whatever the flight date is.
                if (ertsShipment == null || ertsShipment.ErtsInventoryStatusID == ErtsInventoryStatusDataRow.IntershedTransfer().ErtsInventoryStatusID)
                {
                    return;
                }
                else if (ertsShipment.FlightDate.HasValue)
                {
                    // A flight on day N gives an end date on day N+90; clearing the flight date
                    // clears the end date in the else branch.
                    ertsShipment.TemporaryStorageEndDate = ertsShipment.FlightDate.Value.AddDays(90);
                }
                else
                {
                    ertsShipment.TemporaryStorageEndDate = null;
                }
            }

        }

        public void SetupPresenter(IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            // PersistenceController must be assigned first because binding and dropdown population
            // pass it on; the grid and child control read ParentRecord; the child control must
            // exist before its commands are copied; the view is told it is ready only at the end.
            SetBindingSource(m_PageBindingSource);
            ((ErtsInventory)m_PageBindingSource.Current).PropertyChanged += ErtsInventoryPropertyChanged;

            CreateCommunityHandlingCodesGrid();
            SetupChildControl();
            BindCommandsFromListPresenter();
            View.OnPresenterReady();
        }

        void CreateCommunityHandlingCodesGrid()
        {
            m_CommunityHandlingCodesListPresenter.BuildGrid(GridBuilderNames.CommunityHandlingCodesGridBuilderName);
            var factory = new BindingSourceFactory();
            // BindingList wraps the collection it is given rather than copying it, so grid edits
            // change the record's own CommunityHandlingCodes list.
            var bs = factory.MakeUpdatableBindingSource(new BindingList<CommunityHandlingCode>(ParentRecord.CommunityHandlingCodes));
            m_CommunityHandlingCodesListPresenter.DataSource = bs;
            m_CommunityHandlingCodesListPresenter.AddStaticToolbarItem(Resources.CommunityHandlingCodesCaption, null, 0);
            View.HostCommunityHandlingCodesGrid(m_CommunityHandlingCodesListPresenter.View as Control);
            
        }

        private void CreateCommands()
        {
            // If this resolves to null, the method returns early and all five lookup commands and
            // RefreshViewCommand stay null.
            var factory = Container.SafeResolve<IDelegateCommandFactory>();
            if (factory == null)
            {
                return;
            }
            LookupCarrierCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupCarrierCommandHandler, "action://erts/ertsEditor/lookupCarrier");
            LookupOriginAirportCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupOriginAirportCommandHandler, "action://erts/ertsEditor/lookupOrigin");
            LookupDestinationAirportCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationAirportCommandHandler, "action://erts/ertsEditor/lookupDestination");
            LookupNominatedAgentCommand = factory.CreateDelegateCommand<EventArgs<string>>(LookupNominatedAgentCommandHandler, "action://erts/ertsEditor/lookupAgent");
            // These two commands take an object parameter, so the view may pass any argument; the
            // description-code handler copes with non-string values.
            LookupShipmentDescriptionCodeCommand = factory.CreateDelegateCommand<object>(LookupShipmentDescriptionCodeCommandHandler);
            RefreshViewCommand = factory.CreateDelegateCommand<object>(RefreshViewCommandHandler);
        }

        private void SetBindingSource(BindingSource bindingSource)
        {
            View.SetBindingSource(bindingSource, PersistenceController);
            PopulateDropdownLists();
        }

        private void BindCommandsFromListPresenter()
        {
            // The six house and split commands are the child presenter's own command objects,
            // shared rather than re-created; this needs SetupChildControl to have run, or the
            // field is null.
            NewHouseCommand = m_SubordinateRecordsPresenter.NewHouseCommand;
            OpenItemCommand = m_SubordinateRecordsPresenter.OpenItemCommand;
            DeleteHouseCommand = m_SubordinateRecordsPresenter.DeleteHouseCommand;
            DeleteSplitCommand = m_SubordinateRecordsPresenter.DeleteSplitCommand;
            NewSplitCommand = m_SubordinateRecordsPresenter.NewSplitCommand;
            CopyHouseCommand = m_SubordinateRecordsPresenter.CopyHouseCommand;
        }

        private void SetupChildControl()
        {
            // create our dddc editor
            m_SubordinateRecordsPresenter = Container.Resolve<IErtsEditorListPresenter>();
            
            //Set up presenter
            m_SubordinateRecordsPresenter.SetupPresenter();

            // add dddc view
            View.SetDisplayView(m_SubordinateRecordsPresenter.View);

            //bind view to current data
            m_SubordinateRecordsPresenter.SetBindingSource(ParentRecord.ChildErtsInventories, ParentRecord);

            // The child can invoke this command to make this page revalidate its view.
            m_SubordinateRecordsPresenter.RefreshParentViewCommand = RefreshViewCommand;
        }

        private void RefreshViewCommandHandler(object args)
        {
            // The argument is ignored; a refresh is just a validation pass over the bound view.
            View.Validate();
        }

        private void PopulateDropdownLists()
        {
            // Only the TransportMode list gets a builder; the view applies it to its matching
            // dropdown.
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.ErtsInventory.TransportMode, "listConverterService://ertsConsignmentTransportMode"));
        }

        private void LookupCarrierCommandHandler(EventArgs<string> eventArgs)
        {
            // Each lookup passes null first and an options dictionary giving titles, the
            // persistence controller, the query that limits candidates, the text typed so far, and
            // the columns the typed text filters on.
            var result = LookupDialogService.Lookup<AirCarrier>(
                null,
                new Dictionary<string, object>
                {
                    { "Title", Resources.ErtsCarrierLookupTitle },
                    { "Description", Resources.ErtsCarrierLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.AirCarrierQueries.GetAirCarriersForErts() },
                    { "LookupText", eventArgs.Data },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.AirCarrier.Code.Name,
                            EntityPropertyDescriptors.AirCarrier.Name_.Name
                        }
                    }
                });
            // A cancelled or empty lookup leaves the current carrier in place; only a real
            // business object overwrites it.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                ParentRecord.AirCarrier = result;
            }
        }

        private void LookupOriginAirportCommandHandler(EventArgs<string> eventArgs)
        {
            // Origin and destination lookups differ only in titles, query and the record property
            // they set; both filter on location code and name.
            var result = LookupDialogService.Lookup<UnLocation>(
                null,
                new Dictionary<string, object>
                {
                    { "Title", Resources.ErtsOriginLookupTitle },
                    { "Description", Resources.ErtsOriginLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.UnLocationQueries.GetAirportOfOriginForErts() },
                    { "LookupText", eventArgs.Data },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.UnLocation.Code.Name,
                            EntityPropertyDescriptors.UnLocation.Name_.Name
                        }
                    }
                });
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                ParentRecord.OriginUnLocation = result;
            }
        }

        private void LookupDestinationAirportCommandHandler(EventArgs<string> eventArgs)
        {
            var result = LookupDialogService.Lookup<UnLocation>(
                null,
                new Dictionary<string, object>
                {
                    { "Title", Resources.ErtsDestinationLookupTitle },
                    { "Description", Resources.ErtsDestinationLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.UnLocationQueries.GetAirportOfDestinationForErts() },
                    { "LookupText", eventArgs.Data },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.UnLocation.Code.Name,
                            EntityPropertyDescriptors.UnLocation.Name_.Name
                        }
                    }
                });
            // As with the other lookups, the existing destination is kept unless a non-null object
            // comes back.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                ParentRecord.DestinationUnLocation = result;
            }
        }

        private void LookupNominatedAgentCommandHandler(EventArgs<string> eventArgs)
        {
            // Agents are filtered on code and agent name instead of code and Name_.
            var result = LookupDialogService.Lookup<Agent>(
                null,
                new Dictionary<string, object>
                {
                    { "Title", Resources.ErtsNominatedAgentLookupTitle },
                    { "Description", Resources.ErtsNominatedAgentLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.AgentQueries.GetAgentsForErts() },
                    { "LookupText", eventArgs.Data },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.Agent.Code.Name,
                            EntityPropertyDescriptors.Agent.AgentName.Name
                        }
                    }
                });
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                ParentRecord.Agent = result;
            }
        }

        private void LookupShipmentDescriptionCodeCommandHandler(object eventArgs)
        {
            // A non-string argument becomes null here and is sent as empty lookup text, so the
            // dialog opens unfiltered by typed text.
            var text = eventArgs as string;
            var result = LookupDialogService.Lookup<SdcCode>(
                null,
                new Dictionary<string, object>
                {
                    { "Title", Resources.LookupShipmentDescriptionCodeTitle },
                    { "Description", Resources.LookupShipmentDescriptonCodeDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.SdcCodeQueries.GetAllSdcCodesQuery() },
                    { "LookupText", text ?? String.Empty },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.SdcCode.Code.Name
                        }
                    }
                });
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
            {
                // The record may reject the code by throwing InvalidPropertyValueException; the
                // user sees an alert instead of the exception escaping the command.
                try
                {
                    ParentRecord.SdcCode = result;
                }
                catch (InvalidPropertyValueException)
                {
                    MessageBoxService.Alert(Resources.CannotSetSdcCaption, Resources.CannotSetSdcMessage, Resources.CannotSetSdcExplanation);  
                }
            }
        }

        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            View.SetViewMode(viewMode);
            // The page view is switched first, then the child is told its view was added and gets
            // the same mode, and its view is re-hosted afterwards.
            m_SubordinateRecordsPresenter.AfterViewAdded();
            m_SubordinateRecordsPresenter.SetViewMode(viewMode);

            View.SetDisplayView(m_SubordinateRecordsPresenter.View);

            // #35091
            View.SetFinalisedControlsVisible(!string.IsNullOrEmpty(ParentRecord.FinalisationNotes));
        }

        public void HostClosed()
        {
            m_SubordinateRecordsPresenter.HostClosed();
            // Unsubscribing goes through the current record, so it detaches the handler only if
            // that is still the record subscribed in SetupPresenter.
            if (m_PageBindingSource != null)
            {
                ((ErtsInventory)m_PageBindingSource.Current).PropertyChanged -= ErtsInventoryPropertyChanged;
            }
        }

        //#34986
        public bool CanModifyPiecesExpected(int? piecesExpected)
        {
            var shipment = ParentRecord;
            // Only a change to exactly zero on a record awaiting creation can be refused; a null
            // argument compares unequal to zero and falls through to true.
            if (piecesExpected == 0 && 
                shipment.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(shipment.PersistenceManager))
            {
                // Basic and master consignments prompt for conversion to freight-only; other
                // categories accept zero without asking.
                if ((shipment.ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(shipment.PersistenceManager)) || 
                    (shipment.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(shipment.PersistenceManager)))
                {
                    var responseToConversionPrompt = MessageBoxService.PromptQuestion(Resources.ErtsConsignmentEditorConvertConsignmentToFreightOnlyCaption,
                        Resources.ErtsConsignmentEditorConvertConsignmentToFreightOnlyMessage,
                        Resources.ErtsConsignmentEditorConvertConsignmentToFreightOnlyText, Resources.ErtsConsignmentEditorConvertConsignmentToFreightOnlyFooter, DialogIcon.None);
                    // For example, zero pieces on an awaiting-creation basic consignment returns
                    // false unless the user answers Yes.
                    return responseToConversionPrompt == PromptQuestionResult.Yes;

                }
            }
            // Any other combination, such as five pieces expected, is allowed without a prompt.
            return true;
        }
    }
}
