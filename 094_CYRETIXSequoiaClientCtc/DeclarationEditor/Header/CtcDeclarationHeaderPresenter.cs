/*
 * Drives the header section of a transit declaration editor by binding one
 * CtcDeclarationViewObject to the header view, its party controls, lookup behaviours, expandable
 * child-entity grids, goods location and places of loading and unloading. The constructor resolves
 * every collaborator, subscribes to the seals and applicable-item events and builds the commands,
 * but no data is bound until SetupPresenter receives the view object. SetupDataElementConditions
 * has to come after SetupPresenter, because the grids it adjusts are registered as conditional
 * controls only during list setup. The event handlers open modal list dialogs for a transport
 * equipment record and write the edited lists back. TearDown closes the view and drops the event
 * subscriptions.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.ExpandableLists;
using CYRETIX.Sequoia.Client.Ctc.LookupManagement;
using CYRETIX.Sequoia.Client.Ctc.Managers.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.ConditionalControl;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Header
{
    /// <summary>
    /// Holds one declaration view object at a time in m_ViewObject; every setup step, lookup
    /// behaviour, command handler and event handler works on that same instance, so changes made by
    /// any of them are seen by the others.
    /// </summary>
    public class CtcDeclarationHeaderPresenter : ICtcDeclarationHeaderPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICtcPartyLookupManager m_PartyLookupManager;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Assigned only in SetupPresenter; the command and event handlers read it, so they depend
        /// on SetupPresenter having run before they are triggered.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Used in two ways: bound to the view object in SetupLookupBehaviours, and run directly by
        /// LookupTirHolderCommandHandler when the user asks for a manual lookup.
        /// </summary>
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_TirHolderLookupBehaviour;
        
        /// <summary>
        /// The LookupCommand of each of these two country behaviours is exposed unchanged as the
        /// dispatch and destination country commands in CreateCommands.
        /// </summary>
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_DispatchCountryLookupHandler;
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_DestinationCountryLookupHandler;
        /// <summary>
        /// Used only for the automatic TIR holder lookup, which fetches a single account by a
        /// filter expression built from the typed identification number.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Each list presenter is set up in SetupExpandableLists with one entity collection from
        /// WrappedEntity and the matching collection on the view object, then registered in
        /// m_ConditionalControls and placed on the header view.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ICtcAuthorisation, CtcAuthorisationViewObject> m_AuthorisationListPresenter;
        
        private readonly IExpandableListControllerPresenter<ICtcDeclaredExitTransitOffice, CtcCustomsExitOfficeOfTransitViewObject> m_CustomsOfficeOfExitDeclaredListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDeclaredTransitOffice, CtcCustomsOfficeOfTransitViewObject> m_CustomsOfficeOfTransitListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcGuarantees, CtcGuaranteeViewObject> m_GuaranteeListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcRoutingCountry, CtcRoutingCountriesViewObject> m_RoutingCountriesListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcPreviousDocument, CtcPreviousDocumentViewObject> m_PreviousDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcSupportingDocument, CtcSupportingDocumentViewObject> m_SupportingDocumentListPresenter;
        /// <summary>
        /// The transport document list and the additional references list below have the same type
        /// arguments and come from separate ResolveList calls; they differ only in their setup
        /// args, their collections and the custom lookup action each is given.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_TransportDocumentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcTransportEquipment, CtcTransportEquipmentViewObject> m_TransportEquipmentListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcAdditionalInformation, CtcAdditionalInformationViewObject> m_AdditionalInformationListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcDocument, CtcDocumentViewObject> m_AdditionalReferencesListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcSupplyChainActor, CtcSupplyChainActorViewObject> m_SupplyChainActorsListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcTransportMeans, CtcTransportMeansViewObject> m_DepartureTransportMeansListPresenter;
        private readonly IExpandableListControllerPresenter<ICtcBorderTransportMeans, CtcActiveBorderTransportMeansViewObject> m_BorderTransportMeansListPresenter;
        /// <summary>
        /// Both place-of-action presenters share one interface; which one handles loading and which
        /// handles unloading is decided only by the view-object part and caption passed to each in
        /// SetupPlacesOfAction.
        /// </summary>
        private readonly ICtcPlaceOfActionPresenter m_PlaceOfLoadingPresenter;
        private readonly ICtcPlaceOfActionPresenter m_PlaceOfUnloadingPresenter;

        /// <summary>
        /// Each manager is given the same place-of-action view object as its presenter, so
        /// presenter and manager act on shared state.
        /// </summary>
        private readonly ICtcPlaceOfActionManager m_CtcPlaceOfLoadingManager;
        private readonly ICtcPlaceOfActionManager m_CtcPlaceOfUnloadingManager;
        /// <summary>
        /// Given the whole view object in SetupManagers, as the last step of SetupPresenter.
        /// </summary>
        private readonly ILimitDateCalculationManager m_LimitDateCalculationManager;

        /// <summary>
        /// Grid lookup behaviours; except for the customs office ones used only by the view through
        /// commands, each grid behaviour's LookupAction becomes the CustomLookupAction of the list
        /// whose grid needs a type or office lookup.
        /// </summary>
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_DepartureTransportMeansGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_TransportDocumentTypeGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_AdditionalReferenceTypeGridLookupBehaviour;
        /// <summary>
        /// The LookupCommand of these two office behaviours becomes the departure and destination
        /// office commands.
        /// </summary>
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_OfficeOfDepartureLookupBehaviour;
        private readonly ILookupBehaviour<CtcDeclarationViewObject> m_OfficeOfDestinationLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_BorderTransportCustomsOfficeGridLookupBehaviour;
        private readonly IGridLookupBehaviour<CtcDeclarationViewObject> m_HeaderPreviousDocumentGridTypeLookupBehaviour;

        /// <summary>
        /// Set once in the constructor; it receives the presenter, the binding source and all child
        /// controls in SetupPresenter.
        /// </summary>
        public ICtcDeclarationHeaderView View { get; }
        /// <summary>
        /// These command properties are filled in CreateCommands during construction, so the view
        /// can bind to them as soon as SetPresenter is called.
        /// </summary>
        public ICommand CustomsOfficeOfDepartureLookupCommand { get; private set; }
        public ICommand CustomsOfficeOfDestinationLookupCommand { get; private set; }
        public ICommand ShowTirHolderAccountCommand { get; private set; }
        public ICommand LookupTirHolderCommand { get; private set; }
        public ICommand LookupDispatchCountryCommand { get; private set; }
        public ICommand LookupDestinationCountryCommand { get; private set; }
       
        /// <summary>
        /// Filled during SetupExpandableLists, in the order the lists are set up;
        /// ToggleExternalControls walks it to match each control's Tag against the data element
        /// condition tags.
        /// </summary>
        private readonly IList<IConditionalControl> m_ConditionalControls = new List<IConditionalControl>();
        private readonly IUnityContainer m_UnityContainer;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        /// <summary>
        /// Tokens returned by the two subscriptions in BindEvents; TearDown uses them to
        /// unsubscribe and skips any that are still null.
        /// </summary>
        private SubscriptionToken m_AdditionalSealsToken;
        private SubscriptionToken m_AdditionalApplicableItemNumbersToken;

        /// <summary>
        /// Resolves all collaborators up front: named lookup behaviours by string key, list
        /// presenters by entity and view-object type pair, and place-of-action presenters, managers
        /// and the limit date manager from the container. It then subscribes to events and builds
        /// commands; binding to data waits for SetupPresenter.
        /// </summary>
        public CtcDeclarationHeaderPresenter(ICtcDeclarationHeaderView view,
            IPartyPresenterFactory partyPresenterFactory,
            IEventAggregator eventAggregator,
            ICtcPartyLookupManager partyLookupManager,
            IDelegateCommandFactory delegateCommandFactory,
            ILookupBehaviourFactory<CtcDeclarationViewObject> lookupBehaviourFactory,
            ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IMessageBoxService messageBoxService,
            ICtcDeclarationHeaderExpandableListFactory expandableListFactory,
            IGoodsLocationPresenter goodsLocationPresenter,
            IModalDialogService modalDialogService,
            IAddAccountToCrm addAccountToCrm,
            IUnityContainer unityContainer
            )
        {
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            View = view;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;
            m_MessageBoxService = messageBoxService;
            m_ModalDialogService = modalDialogService;
            m_AddAccountToCrm = addAccountToCrm;
            m_UnityContainer = unityContainer;
            m_LookupService = lookupService;
            // Each string key selects one behaviour from the factory; the rest of this class uses
            // the returned behaviours only through SetViewObject, LookupCommand and LookupAction.
            m_TirHolderLookupBehaviour = lookupBehaviourFactory.Resolve("IAccountLookup-TirHolder");
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve("ICtcCountryCodeLookup-DispatchCountry");
            m_DestinationCountryLookupHandler = lookupBehaviourFactory.Resolve("ICtcCountryCodeLookup-DestinationCountry");
            m_OfficeOfDepartureLookupBehaviour = lookupBehaviourFactory.Resolve("ICtcOfficeOfDepartureLookup-OfficeOfDeparture");
            m_OfficeOfDestinationLookupBehaviour = lookupBehaviourFactory.Resolve("IOfficeOfDestinationLookup-OfficeOfDestination");

            m_AuthorisationListPresenter = expandableListFactory.ResolveList<ICtcAuthorisation, CtcAuthorisationViewObject>();
            m_CustomsOfficeOfTransitListPresenter = expandableListFactory.ResolveList<ICtcDeclaredTransitOffice, CtcCustomsOfficeOfTransitViewObject>();
            m_CustomsOfficeOfExitDeclaredListPresenter = expandableListFactory.ResolveList<ICtcDeclaredExitTransitOffice, CtcCustomsExitOfficeOfTransitViewObject>();
            m_GuaranteeListPresenter = expandableListFactory.ResolveList<ICtcGuarantees, CtcGuaranteeViewObject>();
            m_RoutingCountriesListPresenter = expandableListFactory.ResolveList<ICtcRoutingCountry, CtcRoutingCountriesViewObject>();
            m_PreviousDocumentListPresenter = expandableListFactory.ResolveList<ICtcPreviousDocument, CtcPreviousDocumentViewObject>();
            m_SupportingDocumentListPresenter = expandableListFactory.ResolveList<ICtcSupportingDocument, CtcSupportingDocumentViewObject>();
            m_TransportDocumentListPresenter = expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_TransportEquipmentListPresenter = expandableListFactory.ResolveList<ICtcTransportEquipment, CtcTransportEquipmentViewObject>();
            m_AdditionalInformationListPresenter = expandableListFactory.ResolveList<ICtcAdditionalInformation, CtcAdditionalInformationViewObject>();
            m_AdditionalReferencesListPresenter = expandableListFactory.ResolveList<ICtcDocument, CtcDocumentViewObject>();
            m_SupplyChainActorsListPresenter = expandableListFactory.ResolveList<ICtcSupplyChainActor, CtcSupplyChainActorViewObject>();
            m_DepartureTransportMeansListPresenter = expandableListFactory.ResolveList<ICtcTransportMeans, CtcTransportMeansViewObject>();
            m_BorderTransportMeansListPresenter = expandableListFactory.ResolveList<ICtcBorderTransportMeans, CtcActiveBorderTransportMeansViewObject>();

            // Resolved once for loading and once for unloading so each place has its own presenter
            // and manager field; which view-object part each serves is set in SetupPlacesOfAction.
            m_PlaceOfLoadingPresenter = unityContainer.Resolve<ICtcPlaceOfActionPresenter>();
            m_CtcPlaceOfLoadingManager = unityContainer.Resolve<ICtcPlaceOfActionManager>();
            m_PlaceOfUnloadingPresenter = unityContainer.Resolve<ICtcPlaceOfActionPresenter>();
            m_CtcPlaceOfUnloadingManager = unityContainer.Resolve<ICtcPlaceOfActionManager>();

            m_LimitDateCalculationManager = unityContainer.Resolve<ILimitDateCalculationManager>();

            // Grid behaviours are resolved here but only connected to their lists after
            // SetupExpandableLists has called SetUp on each list.
            m_DepartureTransportMeansGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICtcTransportMeansTypeLookup-Header");

            m_TransportDocumentTypeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICtcTransportDocumentTypeLookup");

            m_AdditionalReferenceTypeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICtcAdditionalReferenceTypeLookup");

            m_BorderTransportCustomsOfficeGridLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICustomsOfficeLookup");

            m_HeaderPreviousDocumentGridTypeLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICtcPreviousDocumentTypeLookup-HeaderPreviousDocumentGridTypeLookupBehaviour");

            m_GoodsLocationPresenter = goodsLocationPresenter;

            // Subscriptions start at construction time, before any view object is bound; the
            // command properties are filled right after from the lookup behaviours and the command
            // factory.
            BindEvents();
            CreateCommands(delegateCommandFactory);
        }

        private void BindEvents()
        {
            // Each Subscribe call returns a token that is kept so TearDown can remove exactly this
            // presenter's handler.
            m_AdditionalSealsToken = m_EventAggregator.GetEvent<ShowAdditionalSealsEvent>().Subscribe(ShowAdditionalSealsEventHandler);
            m_AdditionalApplicableItemNumbersToken = m_EventAggregator.GetEvent<ShowApplicableItemNumbersEvent>().Subscribe(ShowApplicableItemNumbersEventHandler);
        }

        /// <summary>
        /// Order matters here: the view needs the presenter and binding source before child
        /// controls are attached, and SetupLookupBehaviours runs before SetupExpandableLists so the
        /// grid behaviours whose LookupAction the lists receive already hold the view object.
        /// m_ViewObject is set first because every later step reads it.
        /// </summary>
        public void SetupPresenter(CtcDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            View.SetPresenter(this);
            View.SetBindingSource(viewObject);
            SetupParties();
            SetupLookupBehaviours();
            SetupExpandableLists();
            SetupGoodsLocation(viewObject);
            SetupPlacesOfAction(viewObject);
            SetupManagers(viewObject);
        }

        /// <summary>
        /// Starts the limit date manager on the view object; it is the final setup step, after all
        /// controls are in place.
        /// </summary>
        private void SetupManagers(CtcDeclarationViewObject viewObject)
        {
            m_LimitDateCalculationManager.Manage(viewObject);
        }

        /// <summary>
        /// Turns condition lookups into view control conditions keyed by Xpath. An empty list
        /// returns at once, leaving both the view and the grids untouched. NotUsed entries are
        /// dropped; MustNotBeChanged gives IsReadOnly, OnlyRequiredIfValueIsPresent gives
        /// IsOptional, and any other condition leaves both flags false.
        /// </summary>
        public void SetupDataElementConditions(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            if (!ctcDataElementConditionLookups.Any())
            {
                return;
            }
            // Example: a lookup with Xpath "Guarantee" and condition OnlyRequiredIfValueIsPresent
            // becomes a condition with Tag "Guarantee", IsOptional true and IsReadOnly false.
            var dataElementViewControlConditions = ctcDataElementConditionLookups.Where(x => (x.Condition != CtcDataElementCondition.NotUsed))
                .Select(lookup => new DataElementViewControlCondition
                {
                    IsReadOnly = lookup.Condition == CtcDataElementCondition.MustNotBeChanged,
                    IsOptional = lookup.Condition == CtcDataElementCondition.OnlyRequiredIfValueIsPresent,
                    Tag = lookup.Xpath
                })
                .Cast<IDataElementViewControlCondition>()
                .ToList();
            // The view applies the conditions to its own controls first; the same list then drives
            // the registered grid presenters, which the view does not hold conditions for.
            View.SetControlConditions(dataElementViewControlConditions);
            ToggleExternalControls(dataElementViewControlConditions);
        }

        /// <summary>
        /// Public so the host can hide the limit date field; the view does the hiding.
        /// </summary>
        public void HideLimitDate()
        {
            View.ShowLimitDate(false);
        }

        /// <summary>
        /// For each registered grid, looks for a condition whose Tag equals the grid's Tag and
        /// skips grids with no match. When several conditions share a tag, First picks the earliest
        /// one. IsOptional maps to IsRequired, and every other matched condition, read-only ones
        /// included, maps to MustBePrefilled. Example: a condition with Tag
        /// "Consignment/TransportEquipment" and IsOptional false sets the transport equipment grid
        /// to MustBePrefilled.
        /// </summary>
        private void ToggleExternalControls(IList<IDataElementViewControlCondition> dataElementViewControlConditions)
        {
            foreach (var conditionalControl in m_ConditionalControls)
            {
                if (dataElementViewControlConditions.All(x => x.Tag != conditionalControl.Tag))
                {
                    continue;
                }
                var dataElementViewControl = dataElementViewControlConditions.First(x => x.Tag == conditionalControl.Tag);
                if (dataElementViewControl.IsOptional)
                {
                    conditionalControl.SetControlCondition(ControlConditionEnum.IsRequired);
                }
                else
                {
                    conditionalControl.SetControlCondition(ControlConditionEnum.MustBePrefilled);
                }
            }
        }

        /// <summary>
        /// Loading and unloading follow the same steps: the presenter gets the sub-object and its
        /// caption, the manager gets the same sub-object, and the presenter's view is placed on the
        /// header view.
        /// </summary>
        private void SetupPlacesOfAction(CtcDeclarationViewObject viewObject)
        {
            m_PlaceOfLoadingPresenter.SetViewObject(viewObject.PlaceOfLoading, "Place of loading");
            m_CtcPlaceOfLoadingManager.SetViewObject(viewObject.PlaceOfLoading);
            View.SetPlaceOfLoadingControl(m_PlaceOfLoadingPresenter.View);
           
            m_PlaceOfUnloadingPresenter.SetViewObject(viewObject.PlaceOfUnloading, "Place of unloading");
            m_CtcPlaceOfUnloadingManager.SetViewObject(viewObject.PlaceOfUnloading);
            View.SetPlaceOfUnloadingControl(m_PlaceOfUnloadingPresenter.View);
        }

        /// <summary>
        /// The goods location presenter works on the GoodsLocation part of the view object and its
        /// view is embedded in the header; TearDown later tells it the host closed.
        /// </summary>
        private void SetupGoodsLocation(CtcDeclarationViewObject viewObject)
        {
            m_GoodsLocationPresenter.SetViewObject(viewObject.GoodsLocation);
            View.SetCtcGoodsLocationControl(m_GoodsLocationPresenter.View);
        }

        /// <summary>
        /// Every list follows one pattern: SetUp with caption, names, grid builder, view object,
        /// item limit and Tag, plus the entity collection and its view-object twin, then
        /// registration as a conditional control and placement on the view. The Tag values are what
        /// ToggleExternalControls compares against condition Xpaths, so a Tag change breaks that
        /// match. Item limits here are 9, 99, 999 or 9999.
        /// </summary>
        private void SetupExpandableLists()
        {
            m_AuthorisationListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Authorisation",
                EntityFriendlyName = "Authorisation",
                GridBuilderName = GridBuilderNames.CtcDeclarationAuthorisationGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9,
                Tag = "Authorisation",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Authorisations, m_ViewObject.Authorisations);
            // Registration is what lets SetupDataElementConditions later change this grid's
            // required or prefilled state.
            m_ConditionalControls.Add(m_AuthorisationListPresenter);

            View.SetAutorisationGrid(m_AuthorisationListPresenter.View);

            m_CustomsOfficeOfTransitListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Customs office of transit (declared)",
                EntityFriendlyName = "Customs office of transit",
                GridBuilderName = GridBuilderNames.CtcDeclarationCustomsOfficeOfTransitGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9,
                Tag = "CustomsOfficeOfTransitDeclared",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.DeclaredTransitOffices, m_ViewObject.DeclaredTransitOffices);
            m_ConditionalControls.Add(m_CustomsOfficeOfTransitListPresenter);
            View.SetCustomsOfficeOfTransitDeclaredGrid(m_CustomsOfficeOfTransitListPresenter.View);

            m_CustomsOfficeOfExitDeclaredListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Customs office of exit for transit (declared)",
                EntityFriendlyName = "Customs office of exit",
                GridBuilderName = GridBuilderNames.CtcDeclarationCustomsOfficeOfExitGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9,
                Tag = "CustomsOfficeOfExitForTransitDeclared",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.DeclaredExitTransitOffices, m_ViewObject.DeclaredExitTransitOffices);
            m_ConditionalControls.Add(m_CustomsOfficeOfExitDeclaredListPresenter);
            View.SetCustomsOfficeOfExitDeclaredGrid(m_CustomsOfficeOfExitDeclaredListPresenter.View);

            m_GuaranteeListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Guarantee",
                EntityFriendlyName = "Guarantee",
                GridBuilderName = GridBuilderNames.CtcDeclarationGuaranteeGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Guarantee",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Guarantees, m_ViewObject.Guarantees);
            m_ConditionalControls.Add(m_GuaranteeListPresenter);
            View.SetGuaranteeGrid(m_GuaranteeListPresenter.View);

            // From routing countries onward, the collections come from WrappedEntity.Consignment,
            // not the declaration entity itself, and the tags carry the "Consignment/" prefix.
            m_RoutingCountriesListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Routing countries",
                EntityFriendlyName = "Routing Country",
                GridBuilderName = GridBuilderNames.CtcRoutingCountriesGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/CountryOfRoutingOfConsignment",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.RoutingCountries, m_ViewObject.RoutingCountries);
            m_ConditionalControls.Add(m_RoutingCountriesListPresenter);
            View.SetRoutingCountriesGrid(m_RoutingCountriesListPresenter.View);

            m_PreviousDocumentListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Previous documents",
                EntityFriendlyName = "Previous Document",
                GridBuilderName = GridBuilderNames.CtcDeclarationPreviousDocumentsGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/PreviousDocument",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.PreviousDocuments, m_ViewObject.PreviousDocuments);
            // The custom lookup action is assigned after SetUp, replacing whatever lookup the list
            // would otherwise use for this grid.
            m_PreviousDocumentListPresenter.CustomLookupAction = m_HeaderPreviousDocumentGridTypeLookupBehaviour.LookupAction;
            m_ConditionalControls.Add(m_PreviousDocumentListPresenter);
            View.SetPreviousDocumentsGrid(m_PreviousDocumentListPresenter.View);

            m_SupportingDocumentListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Supporting documents",
                EntityFriendlyName = "Supporting Document",
                GridBuilderName = GridBuilderNames.CtcDeclarationSupportingDocumentsGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/SupportingDocument",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.SupportingDocuments, m_ViewObject.SupportingDocuments);
            m_ConditionalControls.Add(m_SupportingDocumentListPresenter);
            View.SetSupportingDocumentsGrid(m_SupportingDocumentListPresenter.View);

            m_TransportDocumentListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Transport documents",
                EntityFriendlyName = "Transport Document",
                GridBuilderName = GridBuilderNames.CtcDeclarationTransportsDocumentGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/TransportDocument",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.TransportDocuments, m_ViewObject.TransportDocuments);
            m_TransportDocumentListPresenter.CustomLookupAction = m_TransportDocumentTypeGridLookupBehaviour.LookupAction;
            m_ConditionalControls.Add(m_TransportDocumentListPresenter);
            View.SetTransportDocumentsGrid(m_TransportDocumentListPresenter.View);

            // The caption uses "&&" because in Windows Forms a single ampersand marks a mnemonic,
            // so "&&" shows one ampersand. These args set no ModuleName, unlike the other lists,
            // and allow up to 9999 rows.
            m_TransportEquipmentListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Transport equipment (containers && seals)",
                EntityFriendlyName = "Transport Equipment record",
                GridBuilderName = GridBuilderNames.CtcTransportEquipmentGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                Tag = "Consignment/TransportEquipment",
            }, m_ViewObject.WrappedEntity.Consignment.TransportEquipment, m_ViewObject.TransportEquipment);
            m_ConditionalControls.Add(m_TransportEquipmentListPresenter);
            View.SetTransportEquipmentGrid(m_TransportEquipmentListPresenter.View);

            m_AdditionalInformationListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Additional information",
                EntityFriendlyName = "Additional Information",
                GridBuilderName = GridBuilderNames.CtcAdditionalInformationGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/AdditionalInformation",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.AdditionalInformation, m_ViewObject.AdditionalInformation);
            m_ConditionalControls.Add(m_AdditionalInformationListPresenter);
            View.SetAdditionalInformationGrid(m_AdditionalInformationListPresenter.View);

            m_AdditionalReferencesListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Additional references",
                EntityFriendlyName = "Additional Reference",
                GridBuilderName = GridBuilderNames.CtcDeclarationAdditionalReferencesGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/AdditionalReference",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.AdditionalReferences, m_ViewObject.AdditionalReferences);
            m_AdditionalReferencesListPresenter.CustomLookupAction = m_AdditionalReferenceTypeGridLookupBehaviour.LookupAction;
            m_ConditionalControls.Add(m_AdditionalReferencesListPresenter);
            View.SetAdditionalReferencesGrid(m_AdditionalReferencesListPresenter.View);

            m_SupplyChainActorsListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Additional supply chain actors",
                EntityFriendlyName = "Additional Supply Chain Actor",
                GridBuilderName = GridBuilderNames.CtcSupplyChainActorGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/AdditionalSupplyChainActor",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.AdditionalSupplyChainActors, m_ViewObject.AdditionalSupplyChainActors);
            m_ConditionalControls.Add(m_SupplyChainActorsListPresenter);
            View.SetAdditionalSupplyChainActorsGrid(m_SupplyChainActorsListPresenter.View);

            // Departure transport means allows up to 999 rows and gets the header transport means
            // type lookup as its custom action.
            m_DepartureTransportMeansListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Departure transport means",
                EntityFriendlyName = "Departure Transport means",
                GridBuilderName = GridBuilderNames.CtcMeansOfTransportGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 999,
                Tag = "Consignment/DepartureTransportMeans",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.DepartureTransportationMeans, m_ViewObject.DepartureTransportMeans);

            m_DepartureTransportMeansListPresenter.CustomLookupAction = m_DepartureTransportMeansGridLookupBehaviour.LookupAction;
            m_ConditionalControls.Add(m_DepartureTransportMeansListPresenter);
            View.SetDepartureTransportMeansGrid(m_DepartureTransportMeansListPresenter.View);

            // The view-object collection is named ActiveBorderTransportMeans while the entity
            // collection is MeansOfTransportAtBorder; both describe the same rows.
            m_BorderTransportMeansListPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = "Active border transport means",
                EntityFriendlyName = "Active Border Transport means",
                GridBuilderName = GridBuilderNames.CtcDeclarationActiveBorderTransportMeansGridBuilderName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                Tag = "Consignment/ActiveBorderTransportMeans",
                ModuleName = Resources.ModuleName,
            }, m_ViewObject.WrappedEntity.Consignment.MeansOfTransportAtBorder, m_ViewObject.ActiveBorderTransportMeans);
            m_ConditionalControls.Add(m_BorderTransportMeansListPresenter);
            View.SetActiveBorderTransportMeansGrid(m_BorderTransportMeansListPresenter.View);
            // Here the custom lookup action is set after the grid is already on the view, unlike
            // the other lists, which are configured before placement.
            m_BorderTransportMeansListPresenter.CustomLookupAction = m_BorderTransportCustomsOfficeGridLookupBehaviour.LookupAction;
        }

        /// <summary>
        /// Closes the view, tears down the authorisation, exit office, transit office, guarantee
        /// and transport equipment lists, tells goods location its host closed, and finally removes
        /// the two event subscriptions. The null-conditional calls let teardown go ahead for those
        /// presenters that may not have been resolved.
        /// </summary>
        public void TearDown()
        {
            View.HostClosed();
            m_AuthorisationListPresenter?.TearDown();
            m_CustomsOfficeOfExitDeclaredListPresenter?.TearDown();
            m_CustomsOfficeOfTransitListPresenter?.TearDown();
            m_GuaranteeListPresenter?.TearDown();
            m_TransportEquipmentListPresenter.TearDown();
            m_GoodsLocationPresenter?.HostClosed();

            // The tokens are null only if BindEvents never assigned them; unsubscribing by token
            // removes just this presenter's handler.
            if (m_AdditionalSealsToken != null)
            {
                m_EventAggregator.GetEvent<ShowAdditionalSealsEvent>().Unsubscribe(m_AdditionalSealsToken);
            }
            if (m_AdditionalApplicableItemNumbersToken != null)
            {
                m_EventAggregator.GetEvent<ShowApplicableItemNumbersEvent>().Unsubscribe(m_AdditionalApplicableItemNumbersToken);
            }
        }

        /// <summary>
        /// Gives each lookup behaviour the current view object, so their commands and lookup
        /// actions write results into the declaration being edited.
        /// </summary>
        private void SetupLookupBehaviours()
        {
            m_TirHolderLookupBehaviour.SetViewObject(m_ViewObject);
            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DestinationCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DepartureTransportMeansGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_TransportDocumentTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_AdditionalReferenceTypeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_OfficeOfDepartureLookupBehaviour.SetViewObject(m_ViewObject);
            m_OfficeOfDestinationLookupBehaviour.SetViewObject(m_ViewObject);
            m_BorderTransportCustomsOfficeGridLookupBehaviour.SetViewObject(m_ViewObject);
            m_HeaderPreviousDocumentGridTypeLookupBehaviour.SetViewObject(m_ViewObject);
        }

        /// <summary>
        /// Builds one party presenter per role from the matching part of the view object, with a
        /// caption and tag. All of them share the party lookup manager's LookupAccountCommand. Each
        /// mask is a pattern that limits input: "[A-Z0-9]{1,17}" takes 1 to 17 uppercase letters or
        /// digits, and ".{0,70}" takes up to 70 characters of any kind. The presenters are kept
        /// only in locals, not in fields.
        /// </summary>
        private void SetupParties()
        {
            //Holder of the transit procedure.
            var holderOfTheTransitProcedurePresenter = m_PartyPresenterFactory.CreatePartyAddressAndContactDetailsPresenter(m_ViewObject.HolderOfTransitProcedure.HolderOfTransitProcedureParty, m_ViewObject.HolderOfTransitProcedure.HolderOfTransitProcedureParty.ContactDetails, "Holder of the transit procedure", "HolderOfTheTransitProcedure", false);
            // Account lookups for every party go through the same shared command, so the lookup
            // manager, not this class, decides how a chosen account fills the party.
            holderOfTheTransitProcedurePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            // The holder needs full address and contact details, so its mask also limits street,
            // city, postcode, contact name, phone and email.
            holderOfTheTransitProcedurePresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}",
                ContactName = ".{0,70}",
                ContactPhoneNumber = ".{0,35}",
                ContactEmail = ".{0,256}"
            });
            // PostCodeLength 17 matches the postcode mask ".{0,17}" above.
            holderOfTheTransitProcedurePresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                PostCodeLength = 17,
            });
            // Only the holder and the representative get a widened description column of 185.
            holderOfTheTransitProcedurePresenter.OverrideWidthOfPartyDescriptionColumn(185);
            View.SetHolderOfTransitProcedureControl(holderOfTheTransitProcedurePresenter.View);


            //Representative
            var representativePresenter = m_PartyPresenterFactory.CreatePartyContactDetailsPresenter(m_ViewObject.Representative, m_ViewObject.Representative.ContactDetails, "Representative", "Representative", false);
            representativePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            representativePresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}"
            });
            representativePresenter.OverrideWidthOfPartyDescriptionColumn(185);
            View.SetRepresentativeControl(representativePresenter.View);


            //Consignor
            var consignorPresenter = m_PartyPresenterFactory.CreatePartyAddressAndContactDetailsPresenter(m_ViewObject.Consignor, m_ViewObject.Consignor.ContactDetails, "Consignor", "Consignment/Consignor", false);
            consignorPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            consignorPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}",
                ContactName = ".{0,70}",
                ContactPhoneNumber = ".{0,35}",
                ContactEmail = ".{0,256}"
            });
            consignorPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                PostCodeLength = 17,
            });
            View.SetConsignorControl(consignorPresenter.View);

            //Consignee
            var consigneePresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Consignee, "Consignee", "Consignment/Consignee", false, partyViewObject =>
            {
                var partyViewObjectResult = m_AddAccountToCrm.AddAccountToCrm(partyViewObject);
                return partyViewObjectResult;
            });
            consigneePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            // Consignee masks cover identification, name and address but no contact fields,
            // because this presenter type has no contact details.
            consigneePresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}",
                Street = ".{0,70}",
                City = ".{0,35}",
                PostCode = ".{0,17}"
            });
            consigneePresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                PostCodeLength = 17,
            });
            View.SetConsigneeControl(consigneePresenter.View);

            //Carrier
            var carrierPresenter = m_PartyPresenterFactory.CreatePartyContactDetailsPresenter(m_ViewObject.Carrier, m_ViewObject.Carrier.ContactDetails, "Carrier", "Consignment/Carrier", false);
            carrierPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            carrierPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = "[A-Z0-9]{1,17}",
                Name = ".{0,70}"
            });
            carrierPresenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs
            {
                PostCodeLength = 17,
            });
            View.SetCarrierControl(carrierPresenter.View);
        }
       
        /// <summary>
        /// Four commands are the lookup behaviours' own LookupCommand objects exposed unchanged;
        /// the two TIR holder commands are new delegate commands wrapping handlers in this class.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CustomsOfficeOfDepartureLookupCommand = m_OfficeOfDepartureLookupBehaviour.LookupCommand;
            CustomsOfficeOfDestinationLookupCommand = m_OfficeOfDestinationLookupBehaviour.LookupCommand;
            ShowTirHolderAccountCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowTirHolderAccountCommandHandler);
            LookupTirHolderCommand = delegateCommandFactory.CreateDelegateCommand<LookupTirHolderArgs>(LookupTirHolderCommandHandler);
            LookupDispatchCountryCommand = m_DispatchCountryLookupHandler.LookupCommand;
            LookupDestinationCountryCommand = m_DestinationCountryLookupHandler.LookupCommand;
        }
        
        /// <summary>
        /// Handles the show-seals event for a transport equipment record. Records not in this
        /// declaration's TransportEquipment list are ignored. The seals are copied into new view
        /// objects so the dialog edits copies; on Cancel the record is left as it was. On any other
        /// result, the returned list replaces the seals and NumberOfAdditionalSeals is reset to the
        /// new count, so three seals with one deleted ends as two seals and a count of 2.
        /// </summary>
        private void ShowAdditionalSealsEventHandler(CtcTransportEquipmentViewObject transportEquipmentViewObject)
        {
            if (!m_ViewObject.TransportEquipment.Contains(transportEquipmentViewObject))
            {
                return;
            }
            // Each copy carries only the AdditionalSeal value, so other properties on the original
            // seal view objects are not brought into the dialog.
            var additionalSeals = transportEquipmentViewObject.AdditionalSeals.Select(x => new AdditionalSealViewObject { AdditionalSeal = x.AdditionalSeal }).ToList();
            var showAdditionalListDialogArgs = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Additional Seal",
                DialogCaption = "Additional Seals",
                GridBuilderName = GridBuilderNames.CtcAdditionalSealsGridBuilderName,
                GridCaption = $"{transportEquipmentViewObject.ContainerIdentificationNumber}-Additional Seals"
            };
            // A fresh dialog presenter is resolved from the container on each event, rather than
            // held in a field.
            IShowAdditionalListDialogPresenter<AdditionalSealViewObject> additionalListDialogPresenter =
                m_UnityContainer.Resolve<IShowAdditionalListDialogPresenter<AdditionalSealViewObject>>();
            additionalListDialogPresenter.SetupPresenter(additionalSeals, showAdditionalListDialogArgs);
            object result;
            var dialogResult = m_ModalDialogService.ShowDialog(additionalListDialogPresenter, out result);
            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }
            // The non-Cancel result must be a List<AdditionalSealViewObject>; the cast throws an
            // InvalidCastException for any other type.
            transportEquipmentViewObject.ReplaceAdditionalSeals(((List<AdditionalSealViewObject>)result).ToList());
            transportEquipmentViewObject.NumberOfAdditionalSeals = transportEquipmentViewObject.AdditionalSeals.Count;
        }
        
        /// <summary>
        /// Same flow as the seals handler, for applicable item numbers: it ignores records outside
        /// this declaration, edits copies carrying only ItemNumber, and leaves the record as it was
        /// on Cancel. Unlike the seals handler, no count property is updated after the replace.
        /// </summary>
        private void ShowApplicableItemNumbersEventHandler(CtcTransportEquipmentViewObject transportEquipmentViewObject)
        {
            if (!m_ViewObject.TransportEquipment.Contains(transportEquipmentViewObject))
            {
                return;
            }
            var applicableItemNumbers = transportEquipmentViewObject.ApplicableItemNumbers.Select(x => new ApplicableItemNumberViewObject { ItemNumber = x.ItemNumber }).ToList();
            var showAdditionalListDialogArgs = new AdditionalListDialogArgs
            {
                EntityFriendlyName = "Applicable Item",
                DialogCaption = "Applicable Items",
                GridBuilderName = GridBuilderNames.CtcApplicableItemNumberGridBuilderName,
                GridCaption = $"{transportEquipmentViewObject.ContainerIdentificationNumber}-Applicable Items"
            };
            IShowAdditionalListDialogPresenter<ApplicableItemNumberViewObject> additionalListDialogPresenter =
                m_UnityContainer.Resolve<IShowAdditionalListDialogPresenter<ApplicableItemNumberViewObject>>();
            additionalListDialogPresenter.SetupPresenter(applicableItemNumbers, showAdditionalListDialogArgs);
            object result;
            var dialogResult = m_ModalDialogService.ShowDialog(additionalListDialogPresenter, out result);
            if (dialogResult == MessageDialogResult.Cancel)
            {
                return;
            }
            // The result is cast to List<ApplicableItemNumberViewObject> and copied with ToList
            // before it replaces the record's item numbers.
            transportEquipmentViewObject.ReplaceApplicableItemNumbers(((List<ApplicableItemNumberViewObject>)result).ToList());
        }
        
        /// <summary>
        /// A manual lookup hands the filter to the TIR holder behaviour's command and stops.
        /// Otherwise a filter equal to the current identification number does nothing. An empty
        /// filter clears the account id, number and short code. Any other filter is stored, and the
        /// account whose Eori equals it supplies the id and short code; when no account matches,
        /// both become null. Because the equality check comes first, a null filter while the number
        /// is already null returns before the clearing branch.
        /// </summary>
        private void LookupTirHolderCommandHandler(LookupTirHolderArgs obj)
        {
            if (obj.IsManualLookup)
            {
                m_TirHolderLookupBehaviour.LookupCommand.Execute(obj.Filter);
                return;
            }
            if (obj.Filter == m_ViewObject.TirHolder.TirHolderIdentificationNumber) return;

            if (string.IsNullOrEmpty(obj.Filter))
            {
                m_ViewObject.TirHolder.AssociatedAccountId = null;
                m_ViewObject.TirHolder.TirHolderIdentificationNumber = null;
                m_ViewObject.TirHolder.Party.ShortCode = null;

                return;
            }
            m_ViewObject.TirHolder.TirHolderIdentificationNumber = obj.Filter;
            // Single quotes are doubled so the filter cannot end the quoted value early: a filter
            // of O'B123 becomes Eori = 'O''B123'.
            IAccountLookup tirHolder = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Eori = '{0}'", obj.Filter.Replace("'", "''")));
            m_ViewObject.TirHolder.AssociatedAccountId = tirHolder?.Id;
            m_ViewObject.TirHolder.Party.ShortCode = tirHolder?.ShortCode;
        }
        
        /// <summary>
        /// Runs only when the view validates, and then only if a TIR holder with an associated
        /// account id exists; it publishes an OpenAccountByIdEvent with an identifier built from
        /// that id. Without an id nothing happens.
        /// </summary>
        private void ShowTirHolderAccountCommandHandler(object obj)
        {
            if (!View.Validate()) return;
            if (m_ViewObject.TirHolder?.AssociatedAccountId != null)
            {
                m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.TirHolder.AssociatedAccountId.Value));
            }
        }
    }
}
