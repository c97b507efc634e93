/*
 * Builds the header section of a safety and security declaration editor. It wires one declaration
 * view object into four lookup handlers, five party sub-presenters and two expandable lists, then
 * hands it to the view for binding. The constructor resolves the lookup handlers by string key and
 * exposes their commands as properties, so the commands exist before any view object is set.
 * SetupPresenter must be called next: it points each lookup handler at the view object, builds the
 * party and list controls, places them in the header view, and only then registers itself with the
 * view and binds it. TearDown releases the view and both list controllers.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header
{
    /// <summary>
    /// Holds one declaration view object at a time and shares it with every lookup handler, party
    /// presenter and list controller it creates. The view reaches the lookups only through the four
    /// command properties below.
    /// </summary>
    public class SafetyAndSecurityDeclarationHeaderPresenter : ISafetyAndSecurityDeclarationHeaderPresenter
    {
        /// <summary>
        /// Null until SetupPresenter runs. SetupParties and SetupListControllers both read it, so
        /// they cannot run before it is assigned.
        /// </summary>
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Resolved once in the constructor and reused for every later SetupPresenter call;
        /// SetViewObject retargets each handler at the current view object.
        /// </summary>
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_TransportLookupAtBorderLookupHandler;
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_CustomsOfficeOfFirstExitLookupHandler;
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_PlaceOfLoadingLookupHandler;
        private readonly ILookupBehaviour<SafetyAndSecurityDeclarationViewObject> m_PlaceOfUnloadingLookupHandler;
        /// <summary>
        /// Each list controller is handed both the entity collection and its matching view-object
        /// collection in SetupListControllers.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ISafetyAndSecuritySeal, SafetyAndSecuritySealViewObject> m_SealsListController;
        private readonly IExpandableListControllerPresenter<ISafetyAndSecurityRoutingCountry, SafetyAndSecurityRoutingCountryViewObject> m_RoutingCountryListController;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;

        /// <summary>
        /// Reassigned with new presenters on each SetupPresenter call, because SetupParties creates
        /// them from the current view object's party properties.
        /// </summary>
        private IPartyPresenter m_ConsignorPartyPresenter;
        private IPartyPresenter m_ConsigneePartyPresenter;
        private IPartyPresenter m_NotifyPartyPartyPresenter;
        private IPartyPresenter m_PersonLodgingEnsPresenter;
        private IPartyPresenter m_CarrierPresenter;

        public SafetyAndSecurityDeclarationHeaderPresenter(IUnityContainer unityContainer,
            ISafetyAndSecurityDeclarationHeaderView view,
            ILookupBehaviourFactory<SafetyAndSecurityDeclarationViewObject> lookupBehaviourFactory,
            IExpandableListControllerPresenter<ISafetyAndSecuritySeal, SafetyAndSecuritySealViewObject> sealsListController,
            IExpandableListControllerPresenter<ISafetyAndSecurityRoutingCountry, SafetyAndSecurityRoutingCountryViewObject> rotingCountriesController,
            IPartyPresenterFactory partyPresenterFactory,
            IAddAccountToCrm addAccountToCrm,
            ICdsPartyLookupManager partyLookupManager)
        {
            // The key has the form "<interface name>-<handler name>", giving
            // "ICountryLookup-SafteyAndSecurityBorderTransportCountry" here. Resolution depends on
            // this string matching a registration exactly, spelling included.
            m_TransportLookupAtBorderLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-SafteyAndSecurityBorderTransportCountry", "ICountryLookup"));
            m_CustomsOfficeOfFirstExitLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-SafteyAndSecurityCustomsOfficeOfFirstArrivalLookupHandler", "ISafetyAndSecurityCustomsOfficeOfFirstArrivalLookup"));
            m_PlaceOfLoadingLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-SafetyAndSecurityPlaceOfLoadingLookupHandler", "IUnLocationLookup"));
            m_PlaceOfUnloadingLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-SafetyAndSecurityPlaceOfUnloadingLookupHandler", "IUnLocationLookup"));
            View = view;
            m_SealsListController = sealsListController;
            m_RoutingCountryListController = rotingCountriesController;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_AddAccountToCrm = addAccountToCrm;
            m_PartyLookupManager = partyLookupManager;
            // Must stay after the four Resolve calls, because CreateCommands reads each handler's
            // LookupCommand. Called earlier, it would dereference null fields and throw.
            CreateCommands();
        }

        public ISafetyAndSecurityDeclarationHeaderView View { get; set; }

        /// <summary>
        /// The order matters: handlers get the view object first, child controls are built and
        /// placed next, and the view is registered and bound last. The view therefore sees complete
        /// child controls when binding starts.
        /// </summary>
        public void SetupPresenter(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_TransportLookupAtBorderLookupHandler.SetViewObject(m_ViewObject);
            m_CustomsOfficeOfFirstExitLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfLoadingLookupHandler.SetViewObject(m_ViewObject);
            m_PlaceOfUnloadingLookupHandler.SetViewObject(m_ViewObject);
            SetupParties();
            SetupListControllers();
            // Only an entity whose Id is still Guid.Empty keeps the trader reference editable. An
            // entity carrying any non-empty Guid gets the field locked.
            if (viewObject.WrappedEntity.Id != Guid.Empty)
            {
                View.SetTraderReferenceReadOnly();
            }
            // Runs after SetupParties and SetupListControllers have already pushed their child
            // views into this view.
            View.SetupPresenter(this);
            View.SetBindingSource(m_ViewObject);
        }

        /// <summary>
        /// Each party follows the same sequence: create the presenter from its view-object
        /// property, share the lookup command, then apply masks and field lengths. Carrier and
        /// Notify Party skip the description column width override that the other three apply.
        /// </summary>
        private void SetupParties()
        {
            // The label becomes the party's caption. The callback forwards the party view object
            // to the CRM account service when that action is triggered from the party control.
            m_ConsignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Consignor, "Consignor", null, false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            // All five presenters are given the same command instance from the party lookup
            // manager.
            m_ConsignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            // The identification mask requires two uppercase letters and then 1 to 15 uppercase
            // letters or digits. The shortest accepted value is 3 characters and the longest is 2
            // + 15 = 17, which matches the IdentificationNumberLength below.
            m_ConsignorPartyPresenter.SetMaskOnView(
                new PartyControlMaskArgs
                {
                    Name = ".{1,35}",
                    IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                    Street = ".{1,35}",
                    City = ".{1,35}",
                    PostCode = ".{1,9}"
                });
            // These lengths mirror the mask upper bounds: 35 for name, street and city, 9 for post
            // code and 17 for identification. Changing one without the other lets the mask and the
            // property limits disagree.
            m_ConsignorPartyPresenter.SetFieldLengthOnProperties(
                new PartyControlFieldLengthArgs
                {
                    IdentificationNumberLength = 17,
                    NameLength = 35,
                    StreetLength = 35,
                    CityLength = 35,
                    PostCodeLength = 9
                });

            View.SetConsignorControl(m_ConsignorPartyPresenter.View);
            // Only the Consignor, Consignee and Person Lodging ENS presenters get this width of
            // 155.
            m_ConsignorPartyPresenter.OverrideWidthOfPartyDescriptionColumn(155);

            // Uses the same masks, lengths and width as the consignor. Only the source property,
            // caption and target slot in the view differ.
            m_ConsigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Consignee, "Consignee", null, false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_ConsigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_ConsigneePartyPresenter.SetMaskOnView(
                new PartyControlMaskArgs
                {
                    Name = ".{1,35}",
                    IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                    Street = ".{1,35}",
                    City = ".{1,35}",
                    PostCode = ".{1,9}"
                });
            m_ConsigneePartyPresenter.SetFieldLengthOnProperties(
                new PartyControlFieldLengthArgs
                {
                    IdentificationNumberLength = 17,
                    NameLength = 35,
                    StreetLength = 35,
                    CityLength = 35,
                    PostCodeLength = 9,
                });

            View.SetConsigneeControl(m_ConsigneePartyPresenter.View);
            m_ConsigneePartyPresenter.OverrideWidthOfPartyDescriptionColumn(155);

            // The caption reads "Declarant/Person Lodging ENS" while the bound property is
            // PersonLoggingEns as named on the view object.
            m_PersonLodgingEnsPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.PersonLoggingEns, "Declarant/Person Lodging ENS", null, false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_PersonLodgingEnsPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_PersonLodgingEnsPresenter.SetMaskOnView(
                new PartyControlMaskArgs
                {
                    Name = ".{1,35}",
                    IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                    Street = ".{1,35}",
                    City = ".{1,35}",
                    PostCode = ".{1,9}"
                });
            m_PersonLodgingEnsPresenter.SetFieldLengthOnProperties(
                new PartyControlFieldLengthArgs
                {
                    IdentificationNumberLength = 17,
                    NameLength = 35,
                    StreetLength = 35,
                    CityLength = 35,
                    PostCodeLength = 9
                });

            View.SetPersonLodgingEnsControl(m_PersonLodgingEnsPresenter.View);
            m_PersonLodgingEnsPresenter.OverrideWidthOfPartyDescriptionColumn(155);

            // Configured like the other parties, except that no description column width override
            // is applied after it is placed in the view.
            m_CarrierPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Carrier, "Carrier", null, false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_CarrierPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_CarrierPresenter.SetMaskOnView(
                new PartyControlMaskArgs
                {
                    Name = ".{1,35}",
                    IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                    Street = ".{1,35}",
                    City = ".{1,35}",
                    PostCode = ".{1,9}"
                });
            m_CarrierPresenter.SetFieldLengthOnProperties(
                new PartyControlFieldLengthArgs
                {
                    IdentificationNumberLength = 17,
                    NameLength = 35,
                    StreetLength = 35,
                    CityLength = 35,
                    PostCodeLength = 9
                });

            View.SetCarrierControl(m_CarrierPresenter.View);

            // Also configured without a width override. It is placed through
            // SetNotifierPartyControl, the last party slot filled before the lists are set up.
            m_NotifyPartyPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.NotifyParty, "Notify Party", null, false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            m_NotifyPartyPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_NotifyPartyPartyPresenter.SetMaskOnView(
                new PartyControlMaskArgs
                {
                    Name = ".{1,35}",
                    IdentificationNumber = "[A-Z]{2}[A-Z0-9]{1,15}",
                    Street = ".{1,35}",
                    City = ".{1,35}",
                    PostCode = ".{1,9}"
                });
            m_NotifyPartyPartyPresenter.SetFieldLengthOnProperties(
                new PartyControlFieldLengthArgs
                {
                    IdentificationNumberLength = 17,
                    NameLength = 35,
                    StreetLength = 35,
                    CityLength = 35,
                    PostCodeLength = 9
                });

            View.SetNotifierPartyControl(m_NotifyPartyPartyPresenter.View);
        }

        /// <summary>
        /// Both lists get the current view object plus a paired entity and view-object collection,
        /// so items added in the grid can be kept in step with the wrapped entity.
        /// </summary>
        private void SetupListControllers()
        {
            m_SealsListController.SetUp(
                new ExpandableControllerSetupArgs
                    {
                        Caption = "Seals",
                        EntityFriendlyName = "Seal",
                        GridBuilderName = "grid://safetyAndSecuritySealGridBuilder",
                        ViewObject = m_ViewObject,
                        MaximumNumberOfItems = 9999,
                        ModuleName = Resources.ModuleName
                    },
                m_ViewObject.WrappedEntity.Seals,
                m_ViewObject.Seals);
            View.SetSealsListControl(m_SealsListController.View);

            // The Routing Countries list is fed from the entity's Itineraries collection and
            // capped at 99 items.
            m_RoutingCountryListController.SetUp(
                new ExpandableControllerSetupArgs
                    {
                        Caption = "Routing Countries",
                        EntityFriendlyName = "Routing Country",
                        GridBuilderName = "grid://safetyAndSecurityCountryGridBuilder",
                        ViewObject = m_ViewObject,
                        MaximumNumberOfItems = 99,
                        ModuleName = Resources.ModuleName
                    },
                m_ViewObject.WrappedEntity.Itineraries,
                m_ViewObject.Itineraries);
            View.SetRoutingCountriesListControl(m_RoutingCountryListController.View);
        }

        /// <summary>
        /// Copies each handler's command once. The handlers are never replaced, so these commands
        /// stay valid across later SetupPresenter calls.
        /// </summary>
        private void CreateCommands()
        {
            BorderTransportCountryLookupCommand = m_TransportLookupAtBorderLookupHandler.LookupCommand;
            CustomsOfficeOfFirstArrivalCommand = m_CustomsOfficeOfFirstExitLookupHandler.LookupCommand;
            PlaceOfLoadingLookupCommand = m_PlaceOfLoadingLookupHandler.LookupCommand;
            PlaceOfUnloadingLookupCommand = m_PlaceOfUnloadingLookupHandler.LookupCommand;

        }

        /// <summary>
        /// Assigned only by CreateCommands, which the constructor calls, so these properties are
        /// set before the view is given this presenter.
        /// </summary>
        public ICommand BorderTransportCountryLookupCommand { get; private set; }

        public ICommand CustomsOfficeOfFirstArrivalCommand { get; private set; }

        public ICommand PlaceOfLoadingLookupCommand { get; private set; }

        public ICommand PlaceOfUnloadingLookupCommand { get; private set; }

        /// <summary>
        /// Tears down the view first, then the seals and routing countries list controllers. The
        /// party presenters are not touched here.
        /// </summary>
        public void TearDown()
        {
            View.Teardown();
            m_SealsListController.TearDown();
            m_RoutingCountryListController.TearDown();
        }
    }
}
