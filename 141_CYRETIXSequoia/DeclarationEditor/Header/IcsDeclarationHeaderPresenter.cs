/*
 * Runs the header part of the declaration editor. The constructor resolves three expandable list
 * presenters and eleven lookup behaviours, then publishes each behaviour's lookup command as a
 * property. SetupPresenter must be called once a view object exists. It hands that object to every
 * lookup behaviour, binds the view, builds five party sub-presenters with input masks, and
 * attaches three grids to collections on the wrapped entity. TearDown closes the view and tears
 * down the three list presenters.
 */
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.ExpandableLists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Ics.LookupManagement;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Header
{
    public class IcsDeclarationHeaderPresenter : IIcsDeclarationHeaderPresenter
    {
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// List presenter for routing countries. It pairs the domain entity type with the row view
        /// object shown in its grid. It is resolved in the constructor and configured in
        /// SetupExpandableLists.
        /// </summary>
        private
            IExpandableListControllerPresenter<Common.Domain.Entities.Ics.IIcsRoutingCountry,
                IcsDeclarationHeaderRoutingCountriesViewObject> m_RoutingCountriesListPresenter;

        /// <summary>
        /// List presenter for supporting documents. Its rows come from the consignment on the
        /// wrapped entity.
        /// </summary>
        private
            IExpandableListControllerPresenter<Common.Domain.Entities.Ics.IIcsSupportingDocument,
                IcsDeclarationHeaderSupportingDocumentViewObject> m_SupportingDocumentListPresenter;

        /// <summary>
        /// List presenter for additional supply chain actors. Its rows also come from the
        /// consignment on the wrapped entity.
        /// </summary>
        private
            IExpandableListControllerPresenter<Common.Domain.Entities.Ics.IIcsAdditionalSupplyChainActor,
                IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject> m_SupplyChainActorsListPresenter;

        /// <summary>
        /// Declaration view object. It is null until SetupPresenter runs, and SetupParties and
        /// SetupExpandableLists both read it, so they must run only after it is assigned.
        /// </summary>
        private IcsDeclarationViewObject m_ViewObject;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Each lookup behaviour below is resolved by a string key in the constructor. Each one
        /// supplies one public command and is given the view object in SetupPresenter.
        /// </summary>
        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_CustomsOfficeOfFirstEntryLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_NationalityLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_TypeOfMeansOfTransportLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_PlaceOfAcceptanceCountryLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfLoadingCountryLookupHandler;
            private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfDeliveryCountryLookupHandler; 

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_PlaceOfUnloadingCountryLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_PlaceOfLoadingUnLocodeLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_PlaceOfDeliveryUnLocodeLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject>
            m_PlaceOfAcceptanceUnLocodeLookupHandler;

        private readonly ILookupBehaviour<IcsDeclarationViewObject> m_PlaceOfUnloadingUnLocodeLookupHandler;

        /// <summary>
        /// Supplies the one account lookup command that all five party presenters share.
        /// </summary>
        private readonly IIcsPartyLookupManager m_PartyLookupManager;

        /// <summary>
        /// All collaborators are injected. The lists and lookup behaviours are resolved here rather
        /// than in SetupPresenter, so the command properties are usable as soon as construction
        /// ends.
        /// </summary>
        public IcsDeclarationHeaderPresenter(IIcsDeclarationHeaderView view,
            IIcsDeclarationHeaderExpandableListFactory expandableListFactory, IIcsPartyLookupManager partyLookupManager,
            IDelegateCommandFactory commandFactory, IUnityContainer unityContainer,
            IMessageBoxService messageBoxService,
            ILookupBehaviourFactory<IcsDeclarationViewObject> declarationLookupBehaviourFactory)
        {
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;
            m_PartyLookupManager = partyLookupManager;

            View = view;
            m_UnityContainer = unityContainer;

            m_RoutingCountriesListPresenter =
                expandableListFactory
                    .ResolveList<Common.Domain.Entities.Ics.IIcsRoutingCountry,
                        IcsDeclarationHeaderRoutingCountriesViewObject>();
            m_SupportingDocumentListPresenter =
                expandableListFactory
                    .ResolveList<Common.Domain.Entities.Ics.IIcsSupportingDocument,
                        IcsDeclarationHeaderSupportingDocumentViewObject>();
            m_SupplyChainActorsListPresenter =
                expandableListFactory
                    .ResolveList<Common.Domain.Entities.Ics.IIcsAdditionalSupplyChainActor,
                        IcsDeclarationHeaderAdditionalSupplyChainActorsViewObject>();

            // Keys take the form of a lookup interface name and a handler name joined by a hyphen.
            // The four place country handlers share the ICountryLookup prefix and differ only in
            // the handler part, so a change to a handler name must match exactly what the factory
            // knows.
            m_CustomsOfficeOfFirstEntryLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IIcsCustomsOfficeOfFirstEntryLookup-IcsCustomsOfficeOfFirstEntryLookupHandler");

            m_NationalityLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "ICountryLookup-IcsNationalityLookupHandler");

            m_TypeOfMeansOfTransportLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IIcsTypeOfMeansOfTransportLookup-IcsTypeOfMeansOfTransportHandler");

            m_PlaceOfAcceptanceCountryLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "ICountryLookup-IcsPlaceOfAcceptanceCountryLookupHandler");

            m_PlaceOfDeliveryCountryLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "ICountryLookup-IcsPlaceOfDeliveryCountryLookupHandler");

            m_PlaceOfLoadingCountryLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "ICountryLookup-IcsPlaceOfLoadingCountryLookupHandler");

            m_PlaceOfUnloadingCountryLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "ICountryLookup-IcsPlaceOfUnloadingCountryLookupHandler");

            // The four UN location handlers share the IUnLocationLookup prefix. Only the handler
            // part of each key tells them apart.
            m_PlaceOfLoadingUnLocodeLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IUnLocationLookup-IcsPlaceOfLoadingUnlocationLookupHandler");

            m_PlaceOfDeliveryUnLocodeLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IUnLocationLookup-IcsPlaceOfDeliveryUnlocationLookupHandler");

            m_PlaceOfAcceptanceUnLocodeLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IUnLocationLookup-IcsPlaceOfAcceptanceUnlocationLookupHandler");

            m_PlaceOfUnloadingUnLocodeLookupHandler =
                declarationLookupBehaviourFactory.Resolve(
                    "IUnLocationLookup-IcsPlaceOfUnloadingUnlocationLookupHandler");

            // This must stay after every handler assignment, because CreateCommands reads
            // LookupCommand from each handler field. Called earlier, it would dereference null
            // fields.
            CreateCommands();
        }

        private readonly System.Collections.Generic.IList<Interface.ConditionalControl.IConditionalControl>
            m_ConditionalControls =
                new System.Collections.Generic.List<Interface.ConditionalControl.IConditionalControl>();

        /// <summary>
        /// The command properties are set only by CreateCommands. The view can reach them through
        /// the presenter it receives in SetupPresenter.
        /// </summary>
        public ICommand CustomsOfficeLookupCommand { get; private set; }

        public ICommand PlaceOfAcceptanceCountryLookupCommand { get; private set; }
        public ICommand PlaceOfAcceptanceUnLocationLookupCommand { get; private set; }

        public ICommand NationalityLookupCommand { get; private set; }

        public ICommand TypeOfMeansOfTransportLookupCommand { get; private set; }

        public ICommand PlaceOfDeliveryCountryLookupCommand { get; private set; }

        public ICommand PlaceOfLoadingCountryLookupCommand { get; private set; }

        public ICommand PlaceOfUnloadingCountryLookupCommand { get; private set; }

        public ICommand PlaceOfDeliveryUnLocationLookupCommand { get; private set; }

        public ICommand PlaceOfLoadingUnLocationLookupCommand { get; private set; }

        public ICommand PlaceOfUnloadingUnLocationLookupCommand { get; private set; }

        public IIcsDeclarationHeaderView View { get; }

        /// <summary>
        /// Each property exposes the handler's own command object, so running a command runs that
        /// handler's logic against the view object given to it in SetupPresenter.
        /// </summary>
        private void CreateCommands()
        {
            CustomsOfficeLookupCommand = m_CustomsOfficeOfFirstEntryLookupHandler.LookupCommand;
            NationalityLookupCommand = m_NationalityLookupHandler.LookupCommand;
            TypeOfMeansOfTransportLookupCommand = m_TypeOfMeansOfTransportLookupHandler.LookupCommand;
            PlaceOfAcceptanceCountryLookupCommand = m_PlaceOfAcceptanceCountryLookupHandler.LookupCommand;
            PlaceOfDeliveryCountryLookupCommand = m_PlaceOfDeliveryCountryLookupHandler.LookupCommand;
            PlaceOfLoadingCountryLookupCommand = m_PlaceOfLoadingCountryLookupHandler.LookupCommand;
            PlaceOfUnloadingCountryLookupCommand = m_PlaceOfUnloadingCountryLookupHandler.LookupCommand;
            PlaceOfLoadingUnLocationLookupCommand = m_PlaceOfLoadingUnLocodeLookupHandler.LookupCommand;
            PlaceOfDeliveryUnLocationLookupCommand = m_PlaceOfDeliveryUnLocodeLookupHandler.LookupCommand;
            PlaceOfAcceptanceUnLocationLookupCommand = m_PlaceOfAcceptanceUnLocodeLookupHandler.LookupCommand;
            PlaceOfUnloadingUnLocationLookupCommand = m_PlaceOfUnloadingUnLocodeLookupHandler.LookupCommand;
        }

        private void UnLocationLookupCommandHandler(string obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Order matters here. The field is stored first because the party and list setup read it,
        /// and every lookup behaviour gets the same object. The view learns its presenter before
        /// binding, and the parties and grids are attached last. Each call resolves fresh party
        /// presenters and sets up the lists again.
        /// </summary>
        public void SetupPresenter(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            m_CustomsOfficeOfFirstEntryLookupHandler.SetViewObject(m_ViewObject);
            m_NationalityLookupHandler.SetViewObject(m_ViewObject);
            m_TypeOfMeansOfTransportLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfAcceptanceCountryLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfDeliveryCountryLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfLoadingCountryLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfUnloadingCountryLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfLoadingUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfDeliveryUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfAcceptanceUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfUnloadingUnLocodeLookupHandler.SetViewObject(m_ViewObject);

            View.SetPresenter(this);
            View.SetBindingSource(viewObject);
            SetupParties();
            SetupExpandableLists();
        }

        /// <summary>
        /// Builds five parties in turn: consignor, consignee, declarant, carrier and
        /// representative. Each gets a presenter bound to its part of the view object, the shared
        /// account lookup command and the same set of field masks. Each is then placed in its own
        /// slot on the view. Only the consignor and consignee keep the party type control visible.
        /// </summary>
        private void SetupParties()
        {
            // nameof yields the property name, so the caption shown is "Consignor".
            IIcsPartyPresenter consignorPresenter =
                CreatePartyPresenter(m_ViewObject.Consignor, nameof(m_ViewObject.Consignor));
            consignorPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            // Identification number allows 1 to 17 upper-case letters or digits; "GB123" fits, but
            // "gb123" or an empty value does not. The other fields allow upper-case letters,
            // digits, space and the listed punctuation, and may be empty. Their upper lengths are
            // 70 for name, both streets and PO box, 35 for premises number, city and county, and
            // 17 for post code.
            consignorPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = @"[A-Z0-9]{1,17}",
                Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
            });

            // The view hosts the sub-presenter's control, not the presenter itself.
            View.SetConsignorControl(consignorPresenter.View);

            IIcsPartyPresenter consigneePresenter =
                CreatePartyPresenter(m_ViewObject.Consignee, nameof(m_ViewObject.Consignee));
            // The consignee uses the same masks and the same shared lookup command as the
            // consignor.
            consigneePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            consigneePresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = @"[A-Z0-9]{1,17}",
                Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
            });

            View.SetConsigneeControl(consigneePresenter.View);

            IIcsPartyPresenter declarantPresenter =
                CreatePartyPresenter(m_ViewObject.Declarant, nameof(m_ViewObject.Declarant));
            declarantPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            // The declarant gets the same masks as the other parties but differs in the next step.
            declarantPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = @"[A-Z0-9]{1,17}",
                Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
            });

            // The party type control is hidden for the declarant. The carrier and representative
            // below are treated the same way.
            declarantPresenter.HidePartyTypeControl();
            View.SetDeclarantControl(declarantPresenter.View);


            IIcsPartyPresenter carrierPresenter =
                CreatePartyPresenter(m_ViewObject.Carrier, nameof(m_ViewObject.Carrier));
            carrierPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            carrierPresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = @"[A-Z0-9]{1,17}",
                Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
            });

            carrierPresenter.HidePartyTypeControl();
            View.SetCarrierControl(carrierPresenter.View);

            // The representative is the last party. Like the declarant and carrier, it hides the
            // party type control before being placed on the view.
            IIcsPartyPresenter representativePresenter =
                CreatePartyPresenter(m_ViewObject.Representative, nameof(m_ViewObject.Representative));
            representativePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

            representativePresenter.SetMaskOnView(new PartyControlMaskArgs
            {
                IdentificationNumber = @"[A-Z0-9]{1,17}",
                Name = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                PremisesNumber = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                Street = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                Street2 = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}",
                City = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                County = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,35}",
                PostCode = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,17}",
                PoBox = @"[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>\\]{0,70}"
            });

            representativePresenter.HidePartyTypeControl();
            View.SetRepresentativeControl(representativePresenter.View);
        }

        /// <summary>
        /// The presenter is taken from the Unity container and then bound to the given party view
        /// object. The caption text is passed through unchanged.
        /// </summary>
        private IIcsPartyPresenter CreatePartyPresenter(IcsPartyViewObject partyViewObject, string partyCaption)
        {
            IIcsPartyPresenter presenter = m_UnityContainer.Resolve<IIcsPartyPresenter>();
            presenter.SetBindingSource(partyViewObject);
            presenter.SetPartyCaption(partyCaption);
            return presenter;
        }

        /// <summary>
        /// Each list gets setup args, the domain collection to edit and the view object's matching
        /// row collection. Every list is capped at 99 items. The explicit casts throw
        /// InvalidCastException if the entity collection does not implement IList of that type. The
        /// ActiveBorderTransportMeans and Consignment references must be non-null.
        /// </summary>
        private void SetupExpandableLists()
        {
            // Routing countries
            m_RoutingCountriesListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Routing countries",
                    EntityFriendlyName = "Routing Country",
                    GridBuilderName = GridBuilderNames.IcsDeclarationHeaderRoutingCountriesGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Header/Routingcountries",
                    ModuleName = Resources.ModuleName
                },
                (System.Collections.Generic.IList<IIcsRoutingCountry>)
                    m_ViewObject.WrappedEntity.ActiveBorderTransportMeans.RoutingCountries,
                m_ViewObject.RoutingCountries);
            // The grid is handed to the view only after SetUp, so the view receives a configured
            // list control.
            View.SetRoutingCountriesGrid(m_RoutingCountriesListPresenter.View);

            // Supporting documents
            m_SupportingDocumentListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Supporting documents",
                    EntityFriendlyName = "Supporting Document",
                    GridBuilderName = GridBuilderNames.IcsDeclarationHeaderSupportingDocumentsGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Header/SupportingDocument",
                    ModuleName = Resources.ModuleName
                },
                (System.Collections.Generic.IList<IIcsSupportingDocument>)
                    m_ViewObject.WrappedEntity.Consignment.SupportingDocuments,
                m_ViewObject.SupportingDocuments);
            View.SetSupportingDocumentsGrid(m_SupportingDocumentListPresenter.View);

            // Additional Supply Chain Actors
            m_SupplyChainActorsListPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = "Additional supply chain actors",
                    EntityFriendlyName = "Additional Supply Chain Actor",
                    GridBuilderName = GridBuilderNames.IcsDeclarationHeaderAdditionalSupplyChainActorsGridBuilderName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    Tag = "Header/AdditionalSupplyChainActor",
                    ModuleName = Resources.ModuleName
                },
                (System.Collections.Generic.IList<IIcsAdditionalSupplyChainActor>)
                    m_ViewObject.WrappedEntity.Consignment.AdditionalSupplyChainActors,
                m_ViewObject.AdditionalSupplyChainActors);
            View.SetAdditionalSupplyChainActorsGrid(m_SupplyChainActorsListPresenter.View);
        }

        /// <summary>
        /// The view is told the host closed before the lists are torn down. The ?. operator skips
        /// any list presenter that is null.
        /// </summary>
        public void TearDown()
        {
            View.HostClosed();
            m_RoutingCountriesListPresenter?.TearDown();
            m_SupportingDocumentListPresenter?.TearDown();
            m_SupplyChainActorsListPresenter?.TearDown();
        }
    }
}
