/*
 * Drives the unloading-information part of the unloading remarks editor. It shows the data
 * expected from the arrived declaration next to the data actually found at unloading. The
 * constructor resolves lookup behaviours and twelve expandable list presenters, wires the view and
 * commands, and subscribes to two aggregator events. SetupPresenter must then be called with a
 * view object: it binds the view, sets read-only states, hands the view object to the lookups and
 * fills every grid, where expected grids stay read-only and actual grids follow the read-only
 * flag. Seal and applicable-item edits go through a modal dialog. TearDown releases the list
 * presenters and event subscriptions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.ExpandableLists;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.UnloadingInformationView
{
    /// <summary>
    /// Presenter for the unloading information view; it owns six "expected" list presenters, which
    /// are always read-only, and six "actual" list presenters, which follow the caller's read-only
    /// flag.
    /// </summary>
    public class CtcUnloadingRemarksUnloadingInformationPresenter :
        ICtcUnloadingRemarksUnloadingInformationPresenter
    {
        /// <summary>
        /// Assigned once in the constructor, which registers this presenter with it through
        /// SetPresenter.
        /// </summary>
        public ICtcUnloadingRemarksUnloadingInformationView View { get; }

        #region Global Fields

        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Set by SetupPresenter; the event handlers, command handler and seal toggling all read
        /// it, so they depend on SetupPresenter having run first.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;

        /// <summary>
        /// Resolved in the constructor by a keyed name built from the lookup interface name plus a
        /// suffix; SetupLookupBehaviours later gives it the current view object.
        /// </summary>
        private readonly ILookupBehaviour<CtcUnloadingRemarksViewObject> m_CustomsOfficeOfDestinationLookupBehaviour;
        private readonly ILookupBehaviour<CtcUnloadingRemarksViewObject> m_DestinationTraderLookupBehaviour;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Expected lists are filled from the arrived declaration's consignment, hide the default
        /// toolbar and context menu buttons, and have their rows set read-only in
        /// SetupExpectedExpandableLists.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ICtcTransportEquipment, CtcUnloadingRemarksExpectedTransportEquipmentViewObject> m_ExpectedTransportEquipmentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject> m_ExpectedDepartureTransportMeansListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcSupportingDocument, CtcSupportingDocumentViewObject> m_ExpectedSupportingDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_ExpectedTransportDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_ExpectedAdditionalReferencesListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcRoutingCountry, CtcRoutingCountriesViewObject> m_ExpectedRoutingCountriesListPresenter;

        /// <summary>
        /// Actual lists are filled from the wrapped unloading remarks entity and the view object's
        /// Actual collections, and their editability follows the read-only flag.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ICtcTransportEquipment, CtcTransportEquipmentViewObject> m_ActualTransportEquipmentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject> m_ActualDepartureTransportMeansListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcUnloadingRemarksSupportingDocument, CtcUnloadingRemarksSupportingDocumentViewObject> m_ActualSupportingDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_ActualTransportDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_ActualAdditionalReferencesListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcRoutingCountry, CtcRoutingCountriesViewObject> m_ActualRoutingCountriesListPresenter;

        /// <summary>
        /// Grid lookups plugged into the actual departure transport means and additional references
        /// lists as their CustomLookupAction.
        /// </summary>
        private readonly IGridLookupBehaviour<CtcUnloadingRemarksViewObject> m_ActualDepartureTransportMeansGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcUnloadingRemarksViewObject> m_ActualAdditionalReferenceTypeGridLookupBehaviour;

        /// <summary>
        /// Tokens from BindEvents, kept so UnsubscribeFromEvents can detach exactly these
        /// subscriptions during TearDown.
        /// </summary>
        private SubscriptionToken m_AdditionalSealsToken;
        private SubscriptionToken m_AdditionalApplicableItemNumbersToken;

        #endregion

        #region Command Properties

        /// <summary>
        /// Both lookup commands are taken straight from their lookup behaviours, so executing them
        /// runs that behaviour's lookup against the view object it was given.
        /// </summary>
        public ICommand TraderAtDestinationLookupCommand { get; private set; }
        public ICommand CustomsOfficeOfDestinationLookupCommand { get; private set; }

        /// <summary>
        /// Publishes an event to open the destination trader's account; it does nothing while no
        /// view object or trader id is set.
        /// </summary>
        public ICommand OpenTraderAtDestinationAccountCommand { get; private set; }

        #endregion

        /// <summary>
        /// Each list presenter is resolved separately from the factory, even where actual and
        /// expected share type arguments, because every grid needs its own presenter and view. The
        /// view is registered, commands are created and events are subscribed before any view
        /// object exists.
        /// </summary>
        public CtcUnloadingRemarksUnloadingInformationPresenter(
            ILookupBehaviourFactory<CtcUnloadingRemarksViewObject> lookupBehaviourFactory,
            ICtcUnloadingRemarksConsignmentExpandableListFactory expandableListFactory,
            ICtcUnloadingRemarksUnloadingInformationView view,
            IDelegateCommandFactory commandFactory,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer unityContainer,
            IModalDialogService modalDialogService)
        {
            View = view;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_ModalDialogService = modalDialogService;

            // Lookup keys combine the interface name with a suffix, for example the IAccountLookup
            // name followed by "-UnloadingRemarksDestinationTrader", to pick the behaviour
            // registered for this editor.
            m_DestinationTraderLookupBehaviour =
                lookupBehaviourFactory.Resolve($"{nameof(IAccountLookup)}-UnloadingRemarksDestinationTrader");
            m_CustomsOfficeOfDestinationLookupBehaviour =
                lookupBehaviourFactory.Resolve($"{nameof(IOfficeOfDestinationLookup)}-UnloadingRemarksOfficeOfDestination");

            // Actual transport equipment uses the plain transport equipment view object, while the
            // expected list uses a separate unloading-remarks view object type.
            m_ActualTransportEquipmentListPresenter =
                expandableListFactory.ResolveList<ICtcTransportEquipment, CtcTransportEquipmentViewObject>();
            m_ActualDepartureTransportMeansListPresenter =
                expandableListFactory.ResolveList<ICtcTransportMeans, CtcTransportMeansViewObject>();
            m_ActualSupportingDocumentListPresenter =
                expandableListFactory.ResolveList<ICtcUnloadingRemarksSupportingDocument, CtcUnloadingRemarksSupportingDocumentViewObject>();
            m_ActualTransportDocumentListPresenter =
                expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_ActualAdditionalReferencesListPresenter =
                expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_ActualRoutingCountriesListPresenter =
                expandableListFactory.ResolveList<ICtcRoutingCountry, CtcRoutingCountriesViewObject>();

            // Expected lists mirror the actual ones in kind and order.
            m_ExpectedTransportEquipmentListPresenter =
                expandableListFactory.ResolveList<ICtcTransportEquipment, CtcUnloadingRemarksExpectedTransportEquipmentViewObject>();
            m_ExpectedDepartureTransportMeansListPresenter =
                expandableListFactory.ResolveList<ICtcTransportMeans, CtcTransportMeansViewObject>();
            m_ExpectedSupportingDocumentListPresenter =
                expandableListFactory.ResolveList<ICtcSupportingDocument, CtcSupportingDocumentViewObject>();
            m_ExpectedTransportDocumentListPresenter =
                expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_ExpectedAdditionalReferencesListPresenter =
                expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_ExpectedRoutingCountriesListPresenter =
                expandableListFactory.ResolveList<ICtcRoutingCountry, CtcRoutingCountriesViewObject>();

            // Both grid lookups use the "-Consignment" keys, so lookups in these actual grids
            // share the consignment-level lookup registrations.
            m_ActualDepartureTransportMeansGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid($"{nameof(ICtcTransportMeansTypeLookup)}-Consignment");
            m_ActualAdditionalReferenceTypeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid($"{nameof(ICtcAdditionalReferenceTypeLookup)}-Consignment");

            // Subscriptions start here, in the constructor, so handlers can fire before
            // SetupPresenter has supplied m_ViewObject.
            View.SetPresenter(this);
            CreateCommands(commandFactory);
            BindEvents();
        }

        /// <summary>
        /// Must run after the lookup behaviours are resolved, since two commands are read from
        /// them.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            TraderAtDestinationLookupCommand = m_DestinationTraderLookupBehaviour.LookupCommand;
            CustomsOfficeOfDestinationLookupCommand = m_CustomsOfficeOfDestinationLookupBehaviour.LookupCommand;
            OpenTraderAtDestinationAccountCommand = commandFactory.CreateDelegateCommand<object>(OpenTraderAtDestinationAccountCommandHandler);
        }

        /// <summary>
        /// The parameter is unused; the trader id comes from the current view object.
        /// </summary>
        private void OpenTraderAtDestinationAccountCommandHandler(object obj)
        {
            // Guards both a presenter not yet set up and a view object without a destination
            // trader, so publishing never receives a null id.
            if (m_ViewObject == null || m_ViewObject.DestinationTraderId == null)
                return;

            // The raw id is wrapped into an account entity identifier before publishing; the
            // subscriber to OpenAccountByIdEvent decides how the account is opened.
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.DestinationTraderId.Value));
        }

        /// <summary>
        /// Binds a view object to the view and builds every grid. isReadOnly affects only the
        /// actual controls and lists; expected controls and lists are made read-only regardless.
        /// </summary>
        public void SetupPresenter(CtcUnloadingRemarksViewObject viewObject, bool isReadOnly)
        {
            // Stored first because every following step, including the seal toggle and list setup,
            // reads m_ViewObject.
            m_ViewObject = viewObject;
            // Removing before adding keeps a single handler if SetupPresenter is called again with
            // the same view object, so tab-stop updates do not run twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Bindings are set before the read-only toggles so the toggles act on controls that
            // already show this view object.
            View.SetBindingSource(viewObject);
            // Expected controls show declaration data and are locked on every setup, independent
            // of isReadOnly.
            View.SetExpectedControlsToReadOnly();
            View.ToggleActualControlsReadOnly(isReadOnly);

            // Decides the state-of-seals control from whether any transport equipment on the
            // wrapped entity carries seals.
            ToggleStateOfSealsReadOnly();

            // Lookups need the view object before the user can run the lookup commands.
            SetupLookupBehaviours();
            SetupExpandableLists(isReadOnly);

            // Tab stops on the unloading result and state-of-seals controls are only switched on
            // once a value exists; nothing in this class switches them off again if the value is
            // cleared.
            if (m_ViewObject.Conform.HasValue)
            {
                View.EnableTabStopOnUnloadingResult();
            }

            if (m_ViewObject.StateOfSeals.HasValue)
            {
                View.EnableTabStopOnStateOfSeals();
            }
        }

        /// <summary>
        /// Keeps tab stops in step with later edits, because SetupPresenter only checks Conform and
        /// StateOfSeals once.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared with nameof, so renaming the properties keeps these
            // checks valid; any other property change is ignored.
            if (e.PropertyName == nameof(CtcUnloadingRemarksViewObject.Conform))
            {
                if (m_ViewObject.Conform.HasValue)
                {
                    View.EnableTabStopOnUnloadingResult();
                }
            }
            else if (e.PropertyName == nameof(CtcUnloadingRemarksViewObject.StateOfSeals))
            {
                if (m_ViewObject.StateOfSeals.HasValue)
                {
                    View.EnableTabStopOnStateOfSeals();
                }
            }
        }

        /// <summary>
        /// The view is told first, then the list presenters and aggregator subscriptions are
        /// released.
        /// </summary>
        public void TearDown()
        {
            View.HostClosed();
            TearDownExpandableListPresenters();
            UnsubscribeFromEvents();
        }

        /// <summary>
        /// Re-applies the read-only state after setup, for example when the editor switches between
        /// view and edit mode. Expected lists are not touched because they stay read-only from
        /// setup.
        /// </summary>
        public void ToggleControlsReadOnly(bool isControlRedOnly)
        {
            // The seal toggle reads m_ViewObject, so this method must not be called before
            // SetupPresenter.
            ToggleStateOfSealsReadOnly();
            View.ToggleActualControlsReadOnly(isControlRedOnly);

            // Transport equipment is toggled only by column: the container identification number
            // and seal number columns change, and the other columns keep their setup state.
            m_ActualTransportEquipmentListPresenter.ToggleExpandableListColumnReadOnly(new[] {
                nameof(CtcTransportEquipmentViewObject.ContainerIdentificationNumber),
                nameof(CtcTransportEquipmentViewObject.SealNumber)
            }, isControlRedOnly);

            // The remaining actual lists are toggled by whole row, matching how
            // SetupActualExpanableLists configured them.
            m_ActualRoutingCountriesListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualDepartureTransportMeansListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualSupportingDocumentListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualTransportDocumentListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
            m_ActualAdditionalReferencesListPresenter?.ToggleExpandableListRowReadOnly(isControlRedOnly);
        }

        /// <summary>
        /// Null checks cover a teardown where BindEvents never assigned the tokens.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            if (m_AdditionalSealsToken != null)
                m_EventAggregator.GetEvent<ShowAdditionalSealsEvent>().Unsubscribe(m_AdditionalSealsToken);
            if (m_AdditionalApplicableItemNumbersToken != null)
                m_EventAggregator.GetEvent<ShowApplicableItemNumbersEvent>().Unsubscribe(m_AdditionalApplicableItemNumbersToken);
        }

        /// <summary>
        /// Both actual and expected presenters are torn down, so all twelve grids release their
        /// resources.
        /// </summary>
        private void TearDownExpandableListPresenters()
        {
            m_ActualRoutingCountriesListPresenter?.TearDown();
            m_ActualTransportEquipmentListPresenter?.TearDown();
            m_ActualDepartureTransportMeansListPresenter?.TearDown();
            m_ActualSupportingDocumentListPresenter?.TearDown();
            m_ActualTransportDocumentListPresenter?.TearDown();
            m_ActualAdditionalReferencesListPresenter?.TearDown();

            m_ExpectedRoutingCountriesListPresenter?.TearDown();
            m_ExpectedTransportEquipmentListPresenter?.TearDown();
            m_ExpectedDepartureTransportMeansListPresenter?.TearDown();
            m_ExpectedSupportingDocumentListPresenter?.TearDown();
            m_ExpectedTransportDocumentListPresenter?.TearDown();
            m_ExpectedAdditionalReferencesListPresenter?.TearDown();
        }

        /// <summary>
        /// Passes true, meaning read-only, when the wrapped entity has no transport equipment
        /// collection or no equipment item has at least one seal.
        /// </summary>
        private void ToggleStateOfSealsReadOnly()
        {
            // For example, two equipment items with seal lists of sizes 0 and 2 give true, so the
            // view receives false and the control stays editable. A null Seals list on an item
            // counts as no seals.
            var hasNoSeals = m_ViewObject.WrappedEntity.TransportEquipment != null && m_ViewObject.WrappedEntity.TransportEquipment.Any(equip => equip.Seals != null && equip.Seals.Any());
            View.ToggleStateOfSealsReadOnly(!hasNoSeals);
        }

        /// <summary>
        /// Expected lists are built first, then actual lists; the two sets use separate presenters,
        /// so their order does not share state.
        /// </summary>
        private void SetupExpandableLists(bool makeGridItemReadOnly)
        {
            SetupExpectedExpandableLists();
            SetupActualExpanableLists(makeGridItemReadOnly);
        }

        /// <summary>
        /// Each actual list is set up with the wrapped entity collection as its source and the
        /// matching Actual view object collection, then given its read-only state and handed to the
        /// view.
        /// </summary>
        private void SetupActualExpanableLists(bool makeGridItemReadOnly)
        {
            // Item limits differ per list: 9999 for routing countries and transport equipment, 999
            // for departure transport means, and 99 for supporting documents, transport documents
            // and additional references.
            m_ActualRoutingCountriesListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Routing countries",
                    EntityFriendlyName = "Routing country record",
                    GridBuilderName = GridBuilderNames.CtcRoutingCountriesGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 9999,
                    Tag = "Consignment/RoutingCountries",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.RoutingCountries,
                m_ViewObject.ActualRoutingCountries);
            // The grid is placed into the view only after SetUp, so the view receives a configured
            // list control.
            View.SetActualRoutingCountriesGrid(m_ActualRoutingCountriesListPresenter.View);

            m_ActualTransportEquipmentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Transport equipment (containers && seals)",
                    EntityFriendlyName = "Transport Equipment record",
                    GridBuilderName = GridBuilderNames.CtcTransportEquipmentGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 9999,
                    Tag = "Consignment/TransportEquipment",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.TransportEquipment,
                m_ViewObject.ActualTransportEquipment);
            // Unlike the other actual lists, transport equipment is locked by column; only
            // container identification number and seal number follow makeGridItemReadOnly.
            m_ActualTransportEquipmentListPresenter.ToggleExpandableListColumnReadOnly(new[] {
                nameof(CtcTransportEquipmentViewObject.ContainerIdentificationNumber),
                nameof(CtcTransportEquipmentViewObject.SealNumber)
            }, makeGridItemReadOnly);
            View.SetActualTransportEquipmentGrid(m_ActualTransportEquipmentListPresenter.View);

            m_ActualDepartureTransportMeansListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Departure transport means",
                    EntityFriendlyName = "Departure Transport means",
                    GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 999,
                    Tag = "Consignment/DepartureTransportMeans",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.DepartureMeans,
                m_ViewObject.ActualDepartureTransportMeans);
            // The transport means type lookup is attached before the read-only toggle, so the list
            // has its lookup action wired in either mode.
            m_ActualDepartureTransportMeansListPresenter.CustomLookupAction = m_ActualDepartureTransportMeansGridLookupBehaviour.LookupAction;
            // Rows follow the read-only flag passed to SetupPresenter.
            m_ActualDepartureTransportMeansListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualDepartureTransportMeansGrid(m_ActualDepartureTransportMeansListPresenter.View);

            m_ActualSupportingDocumentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Supporting documents",
                    EntityFriendlyName = "Supporting Document",
                    GridBuilderName = GridBuilderNames.CtcUnloadingRemarksSupportingDocumentsGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/SupportingDocument",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.SupportingDocuments,
                m_ViewObject.ActualSupportingDocuments);
            // Supporting documents use an unloading-remarks grid builder here, while the expected
            // list uses the declaration supporting documents grid builder.
            m_ActualSupportingDocumentListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualSupportingDocumentsGrid(m_ActualSupportingDocumentListPresenter.View);

            m_ActualTransportDocumentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Transport documents",
                    EntityFriendlyName = "Transport Document",
                    GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/TransportDocument",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.TransportDocuments,
                m_ViewObject.ActualTransportDocuments);
            m_ActualTransportDocumentListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualTransportDocumentsGrid(m_ActualTransportDocumentListPresenter.View);

            m_ActualAdditionalReferencesListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Additional references",
                    EntityFriendlyName = "Additional Reference",
                    GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/AdditionalReference",
                    ModuleName = Resources.ModuleName
                },
                m_ViewObject.WrappedEntity.AdditionalReference,
                m_ViewObject.ActualAdditionalReferences);
            // Additional reference type lookups in this grid go through the consignment additional
            // reference type grid lookup.
            m_ActualAdditionalReferencesListPresenter.CustomLookupAction = m_ActualAdditionalReferenceTypeGridLookupBehaviour.LookupAction;
            m_ActualAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(makeGridItemReadOnly);
            View.SetActualAdditionalReferencesGrid(m_ActualAdditionalReferencesListPresenter.View);
        }

        /// <summary>
        /// Every expected list reads from CtcArrivedDeclarationWrappedEntity.Consignment, hides the
        /// default toolbar and context menu buttons, and is forced read-only with true. This makes
        /// it a display of what the declaration stated.
        /// </summary>
        private void SetupExpectedExpandableLists()
        {
            // Uses the same caption, limit and tag as the actual routing countries list, so both
            // grids describe the same consignment section side by side.
            m_ExpectedRoutingCountriesListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Routing countries",
                    EntityFriendlyName = "Routing country record",
                    GridBuilderName = GridBuilderNames.CtcRoutingCountriesGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 9999,
                    Tag = "Consignment/RoutingCountries",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true,
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.RoutingCountries,
                m_ViewObject.ExpectedRoutingCountries);
            // Row read-only is fixed to true here rather than following isReadOnly.
            m_ExpectedRoutingCountriesListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedRoutingCountriesGrid(m_ExpectedRoutingCountriesListPresenter.View);

            m_ExpectedTransportEquipmentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Transport equipment (containers && seals)",
                    EntityFriendlyName = "Transport Equipment record",
                    GridBuilderName = GridBuilderNames.CtcUnloadingRemarksExpectedTransportEquipmentGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 9999,
                    Tag = "Consignment/TransportEquipment",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.TransportEquipment,
                m_ViewObject.ExpectedTransportEquipment);
            m_ExpectedTransportEquipmentListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedTransportEquipmentGrid(m_ExpectedTransportEquipmentListPresenter.View);

            m_ExpectedDepartureTransportMeansListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Departure transport means",
                    EntityFriendlyName = "Departure Transport means",
                    GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 999,
                    Tag = "Consignment/DepartureTransportMeans",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.DepartureTransportationMeans,
                m_ViewObject.ExpectedDepartureTransportMeans);
            m_ExpectedDepartureTransportMeansListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedDepartureTransportMeansGrid(m_ExpectedDepartureTransportMeansListPresenter.View);
            
            // The expected supporting documents are declaration supporting documents, a different
            // entity type from the actual unloading-remarks supporting documents.
            m_ExpectedSupportingDocumentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Supporting documents",
                    EntityFriendlyName = "Supporting Document",
                    GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/SupportingDocument",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.SupportingDocuments,
                m_ViewObject.ExpectedSupportingDocuments);
            m_ExpectedSupportingDocumentListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedSupportingDocumentsGrid(m_ExpectedSupportingDocumentListPresenter.View);

            m_ExpectedTransportDocumentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Transport documents",
                    EntityFriendlyName = "Transport Document",
                    GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/TransportDocument",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.TransportDocuments,
                m_ViewObject.ExpectedTransportDocuments);
            m_ExpectedTransportDocumentListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedTransportDocumentsGrid(m_ExpectedTransportDocumentListPresenter.View);

            m_ExpectedAdditionalReferencesListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Additional references",
                    EntityFriendlyName = "Additional Reference",
                    GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Consignment/AdditionalReference",
                    ModuleName = Resources.ModuleName,
                    HideDefaultContextMenuButtons = true,
                    HideDefaultToolBarButtons = true
                },
                m_ViewObject.CtcArrivedDeclarationWrappedEntity.Consignment.AdditionalReferences,
                m_ViewObject.ExpectedAdditionalReferences);
            m_ExpectedAdditionalReferencesListPresenter.ToggleExpandableListRowReadOnly(true);
            View.SetExpectedAdditionalReferencesGrid(m_ExpectedAdditionalReferencesListPresenter.View);
        }

        #region EventRegisters

        /// <summary>
        /// Called once from the constructor; the tokens are kept so TearDown can unsubscribe.
        /// </summary>
        private void BindEvents()
        {
            m_AdditionalSealsToken = m_EventAggregator.GetEvent<ShowAdditionalSealsEvent>().Subscribe(ShowAdditionalSealsEventHandler);
            m_AdditionalApplicableItemNumbersToken = m_EventAggregator.GetEvent<ShowApplicableItemNumbersEvent>().Subscribe(ShowApplicableItemNumbersEventHandler);
        }

        /// <summary>
        /// Opens a modal dialog to edit the applicable item numbers of one actual transport
        /// equipment row. The row's list is replaced only when the dialog is not cancelled.
        /// </summary>
        private void ShowApplicableItemNumbersEventHandler(CtcTransportEquipmentViewObject transportEquipmentViewObject)
        {
            // The event comes through the shared aggregator, so equipment that is not in this
            // presenter's actual transport equipment collection is ignored.
            if (!m_ViewObject.ActualTransportEquipment.Contains(transportEquipmentViewObject))
            {
                return;
            }

            // Item numbers are copied into new view objects, so edits in the dialog do not touch
            // the row's current list; after a cancel the original list is left as it was.
            IList<ApplicableItemNumberViewObject> sourceApplicableItemNumbers = transportEquipmentViewObject.ApplicableItemNumbers
                .Select(x => new ApplicableItemNumberViewObject { ItemNumber = x.ItemNumber }).ToList();

            // True when Conform is unset or true, and false only when Conform is false.
            var enableAddAndRemove = !m_ViewObject.Conform.HasValue || m_ViewObject.Conform.Value;

            // The grid caption is prefixed with the container identification number, for example a
            // container ABCU1234567 gives "ABCU1234567-Applicable Items".
            var dialogArgs = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Applicable Item",
                DialogCaption = "Applicable Items",
                GridBuilderName = GridBuilderNames.CtcApplicableItemNumberGridBuilderName,
                GridCaption = $"{transportEquipmentViewObject.ContainerIdentificationNumber}-Applicable Items",
                IsReadOnly = enableAddAndRemove
            };

            // A new dialog presenter is resolved from the container on every event rather than
            // kept in a field.
            var presenter =
                m_UnityContainer
                    .Resolve<IShowAdditionalListDialogPresenter<ApplicableItemNumberViewObject>>();
            presenter.SetupPresenter(sourceApplicableItemNumbers, dialogArgs);
            object results = null;
            // Any result other than Cancel goes on to apply the dialog's results.
            if (m_ModalDialogService.ShowDialog(presenter, out results) == MessageDialogResult.Cancel)
            {
                return;
            }

            // The returned object is cast to a List of the item view objects and copied with
            // ToList before it replaces the row's numbers.
            transportEquipmentViewObject.ReplaceApplicableItemNumbers(((List<ApplicableItemNumberViewObject>)results).ToList());
        }

        /// <summary>
        /// Same flow as the applicable item handler, applied to the additional seals of one actual
        /// transport equipment row, plus a refresh of the seal count.
        /// </summary>
        private void ShowAdditionalSealsEventHandler(CtcTransportEquipmentViewObject transportEquipmentViewObject)
        {
            // Filters out equipment view objects that belong to other lists or editors using the
            // same aggregator event.
            if (!m_ViewObject.ActualTransportEquipment.Contains(transportEquipmentViewObject))
            {
                return;
            }

            // Seals are copied into new view objects, so cancelling the dialog leaves the row's
            // seals unchanged.
            IList<AdditionalSealViewObject> sourceAdditionalSeals = transportEquipmentViewObject.AdditionalSeals
                .Select(x => new AdditionalSealViewObject { AdditionalSeal = x.AdditionalSeal }).ToList();

            // Conform unset or true gives true; Conform false gives false.
            var enableAddAndRemove = !m_ViewObject.Conform.HasValue || m_ViewObject.Conform.Value;

            var dialogArgs = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Additional Seal",
                DialogCaption = "Additional Seals",
                GridBuilderName = GridBuilderNames.CtcAdditionalSealsGridBuilderName,
                GridCaption = $"{transportEquipmentViewObject.ContainerIdentificationNumber}-Additional Seals",
                IsReadOnly = enableAddAndRemove
            };

            var presenter =
                m_UnityContainer
                    .Resolve<IShowAdditionalListDialogPresenter<AdditionalSealViewObject>>();
            presenter.SetupPresenter(sourceAdditionalSeals, dialogArgs);
            object results = null;
            if (m_ModalDialogService.ShowDialog(presenter, out results) == MessageDialogResult.Cancel)
            {
                return;
            }

            // Replaces the row's seals with a copy of the dialog's returned list.
            transportEquipmentViewObject.ReplaceAdditionalSeals(((List<AdditionalSealViewObject>)results).ToList());
            // The count is taken from the replaced list, so it stays in step with it; three seals
            // confirmed in the dialog give NumberOfAdditionalSeals 3.
            transportEquipmentViewObject.NumberOfAdditionalSeals = transportEquipmentViewObject.AdditionalSeals.Count;
        }

        #endregion

        #region LookupBehaviours

        /// <summary>
        /// Called from SetupPresenter so both lookup behaviours work against the current view
        /// object before their commands are used.
        /// </summary>
        private void SetupLookupBehaviours()
        {
            m_DestinationTraderLookupBehaviour.SetViewObject(m_ViewObject);
            m_CustomsOfficeOfDestinationLookupBehaviour.SetViewObject(m_ViewObject);
        }

        #endregion
    }
}
