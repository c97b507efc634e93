/*
 * Connects one declaration view object to a header view. It builds the header's child controls,
 * which are nine expandable list controllers, six party presenters and a goods location presenter,
 * and supplies the lookup commands the view binds to. The constructor resolves the lookup
 * behaviours by key string and copies their commands into properties. SetupPresenter must then run
 * once to give the view object to every handler, manager and child, and to register Alt key
 * shortcuts and read-only toggling. TearDown reverses the event subscriptions and tears down the
 * children, so it should follow SetupPresenter when the host closes.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using IDev = CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources;

using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

using ICommand = CYRETIX.Sequoia.Composite.WinForms.Events.ICommand;

using IView = CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts.ICdsExportDeclarationHeaderView;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
    public class CdsExportDeclarationHeaderPresenter : ICdsExportDeclarationHeaderPresenter
    {
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly IView m_View;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;

        /// <summary>
        /// Each list controller pairs a collection on the wrapped entity with its matching
        /// view-object list. SetupListControllers configures them, and TearDown disposes of them
        /// through their own TearDown.
        /// </summary>
        private readonly IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> m_AuthorisationHolderListController;
        private readonly IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> m_ContainerListController;
        private readonly IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> m_SupplyChainActorListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> m_AdditionalInformationListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsDeclarationRoutingCountry, RoutingCountryViewObject> m_RoutingCountriesListController;
        private readonly IExpandableListControllerPresenter<ICdsDeclarationSeal, SealViewObject> m_SealsListController;
        private readonly IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> m_FiscalReferenceListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> m_GuaranteeListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> m_PreviousDocumentListControllerPresenter;

        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// The lookup handlers are resolved from the factory by composite key strings in the
        /// constructor. Each one receives the current view object in SetupPresenter before its
        /// command can act on a declaration.
        /// </summary>
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_BorderTransportCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_InvoiceTotalCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_SupervisingOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PresentationOfficeLookupHandler;

        /// <summary>
        /// This is null until SetupPresenter runs. TearDown checks for null so that it can run on a
        /// presenter that was never set up.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IKeyPressManager m_KeyPressManager;
        private readonly IStatisticalValueCalculationManager m_StatisticalValueCalculationManager;
        private readonly IWarehouseAuthorisationManager m_WarehouseAuthorisationManager;
        private readonly IInvoiceAmountInGbpCalculationManager m_InvoiceAmountInGbpCalculationManager;
        /// <summary>
        /// This grid lookup behaviour feeds the additional information list. Its LookupAction
        /// becomes that list's CustomLookupAction, after the view object has been set on it in
        /// SetupPresenter.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementLookupBehaviour;
        private readonly ICdsDeclarationCommodityCodeManager m_CdsDeclarationCommodityCodeManager;
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CustomsOfficeOfExitLookupHandler;
        
        /// <summary>
        /// This is created from the view object in SetupPresenter. SetupListControllers and
        /// SetupParties both call it for captions, so it must be assigned before either of them
        /// runs.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_CdsDeclarationLabelsController;
        /// <summary>
        /// CreateCommands reads this during construction, so the constructor assigns it before
        /// calling CreateCommands. Replacing it later does not change a command that has already
        /// been created.
        /// </summary>
        public IDelegateCommandFactory DelegateCommandFactory { get; set; }

        /// <summary>
        /// SetupPresenter fills this in a fixed order: nine list controllers, then six party
        /// presenters, then the goods location presenter. ToggleReadOnlyState visits them in that
        /// same insertion order.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls = new List<ICdsToggleableControl>();

        /// <summary>
        /// This exposes the same instance as m_View through the header view interface, and
        /// SetupPresenter binds the view object through it.
        /// </summary>
        public ICdsDeclarationHeaderView View
        {
            get { return m_View; }
        }

        /// <summary>
        /// This maps a shortcut letter to the list view it expands or collapses.
        /// SetupListControllers fills it with nine keys: H, O, V, T, R, L, G, F and I.
        /// Dictionary.Add throws on a key that is already present, so SetupPresenter can succeed
        /// only once per instance.
        /// </summary>
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();

        /// <summary>
        /// These are assigned once in CreateCommands. All but the ancillary charges command are the
        /// LookupCommand objects owned by the matching lookup handler.
        /// </summary>
        public ICommand DispatchCountryLookupCommand { get; private set; }
        public ICommand DestinationCountryLookupCommand { get; private set; }
        public ICommand BorderTransportCountryLookupCommand { get; private set; }
        public ICommand InvoiceTotalCurrencyLookupCommand { get; private set; }
        public ICommand ShowAncillaryChargesExplanationCommand { get; private set; }
        public ICommand SupervisingOfficeLookupCommand { get; private set; }
        public ICommand PresentationOfficeLookupCommand { get; private set; }
        public ICommand CustomsOfficeOfExitLookupCommand { get; private set; }

        public CdsExportDeclarationHeaderPresenter(IPartyPresenterFactory partyPresenterFactory,
            IView view,
            ICdsPartyLookupManager partyLookupManager, 
            IGoodsLocationPresenter goodsLocationPresenter,
            IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> authorisationHolderListController,
            IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> containerListController,
            IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> supplyChainActorListControllerPresenter,
            IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> additionalInformationListControllerPresenter,
            IExpandableListControllerPresenter<ICdsDeclarationRoutingCountry, RoutingCountryViewObject> routingCountriesListController, 
            IExpandableListControllerPresenter<ICdsDeclarationSeal, SealViewObject> sealsListController,
            IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> fiscalReferenceListControllerPresenter,
            IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> guaranteeListControllerPresenter,
            IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> previousDocumentListControllerPresenter,
            ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
            IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IKeyPressManager keyPressManager,
            IStatisticalValueCalculationManager statisticalValueCalculationManager,
            IInvoiceAmountInGbpCalculationManager invoiceAmountInGbpCalculationManager,
            ICdsDeclarationCommodityCodeManager commodityCodeManager,
            IWarehouseAuthorisationManager warehouseAuthorisationManager,
            ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour,
            IAddAccountToCrm addAccountToCrm)
        {
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;
            m_GoodsLocationPresenter = goodsLocationPresenter;
            m_AuthorisationHolderListController = authorisationHolderListController;
            m_ContainerListController = containerListController;
            m_SupplyChainActorListControllerPresenter = supplyChainActorListControllerPresenter;
            m_AdditionalInformationListControllerPresenter = additionalInformationListControllerPresenter;
            m_RoutingCountriesListController = routingCountriesListController;
            m_SealsListController = sealsListController;
            m_FiscalReferenceListControllerPresenter = fiscalReferenceListControllerPresenter;
            m_GuaranteeListControllerPresenter = guaranteeListControllerPresenter;
            m_PreviousDocumentListControllerPresenter = previousDocumentListControllerPresenter;

            m_EventAggregator = eventAggregator;

            m_DomainEntitiesProvider = domainEntitiesProvider;

            m_KeyPressManager = keyPressManager;
            m_StatisticalValueCalculationManager = statisticalValueCalculationManager;
            m_InvoiceAmountInGbpCalculationManager = invoiceAmountInGbpCalculationManager;
            m_CdsDeclarationCommodityCodeManager = commodityCodeManager;
            m_WarehouseAuthorisationManager = warehouseAuthorisationManager;
            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_AddAccountToCrm = addAccountToCrm;

            // Each key is built with string.Format. For example, "{0}-DispatchCountry" with
            // "ICountryLookup" gives "ICountryLookup-DispatchCountry", and the factory resolves
            // the behaviour registered under that key.
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DispatchCountry", "ICountryLookup"));
            m_DestinationCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DestinationCountry", "ICountryLookup"));
            m_BorderTransportCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-BorderTransportCountry", "ICountryLookup"));
            m_InvoiceTotalCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-InvoiceCurrency", "ICurrencyLookup"));
            // This uses ResolveGrid rather than Resolve, which gives a grid lookup behaviour for
            // the key "ICdsAdditionalInformation-Header".
            m_AiStatementLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-Header", "ICdsAdditionalInformation"));

            m_SupervisingOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsSupervisingOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            m_PresentationOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsPresentationOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            // Both format arguments are the same text, so the resulting key is
            // "ICustomsOfficeLookup-ICustomsOfficeLookup".
            m_CustomsOfficeOfExitLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICustomsOfficeLookup", "ICustomsOfficeLookup"));
            
            // This must come before CreateCommands, which calls DelegateCommandFactory to build
            // the ancillary charges command.
            DelegateCommandFactory = delegateCommandFactory;

            m_View = view;
            
            // The commands are taken from the handlers resolved above, so they exist as soon as
            // construction ends. Handlers receive their view object only later, in SetupPresenter.
            CreateCommands();
        }

        /// <summary>
        /// Setup works in stages. First the view object is handed to every lookup handler and
        /// manager. Then the labels controller is created, the lists and parties are built, the
        /// view is wired, and the events are subscribed. The labels controller has to exist before
        /// SetupListControllers and SetupParties run.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject declarationToPresent)
        {
            m_ViewObject = declarationToPresent;

            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DestinationCountryLookupHandler.SetViewObject(m_ViewObject);
            m_BorderTransportCountryLookupHandler.SetViewObject(m_ViewObject);
            m_InvoiceTotalCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_GoodsLocationPresenter.SetViewObject(m_ViewObject);

            string label;
            // The goods location caption is replaced only when data element labels are on and the
            // dictionary has a "Goods-Location" entry. In every other case the presenter keeps its
            // own caption.
            if (m_ViewObject.UseDataElementLabelName && m_ViewObject.DataElementsLabelNames.TryGetValue("Goods-Location", out label))
            {
                m_GoodsLocationPresenter.SetLabelCaption(label);
            }

            // These managers take the view object here and release it in TearDown, so each Manage
            // call has a matching TearDown call in this class.
            m_StatisticalValueCalculationManager.Manage(m_ViewObject);
            m_InvoiceAmountInGbpCalculationManager.Manage(m_ViewObject);
            m_AiStatementLookupBehaviour.SetViewObject(m_ViewObject);
            m_CdsDeclarationCommodityCodeManager.Manage(m_ViewObject);

            m_SupervisingOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_PresentationOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseAuthorisationManager.Manage(m_ViewObject);

            // Setup must come before SetupListControllers, because the additional information
            // list's toolbar button and context menu item are both bound to this behaviour's
            // AddFromCrmCommand.
            m_AdditionalInformationAddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Header);
            m_CustomsOfficeOfExitLookupHandler.SetViewObject(m_ViewObject);

            // A new controller is made for each declaration because it is built from this view
            // object's label settings.
            m_CdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(m_ViewObject);

            SetupListControllers();
            SetupParties();

            // The view receives the presenter only after all list and party controls have been
            // installed on it.
            m_View.SetPresenter(this);
            m_View.SetGoodsLocationControl(m_GoodsLocationPresenter.View);

            // This is added last, after the list controllers and party presenters registered
            // earlier in this method, so read-only toggling reaches it last.
            m_ExternalDeclarationControls.Add(m_GoodsLocationPresenter);
            View.SetBindingSource(m_ViewObject);

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // The key press manager keeps a reference to this presenter for as long as the
            // subscription lasts, which is why TearDown removes the handler.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;

            // When data element labels are enabled, the view swaps its captions for the names in
            // DataElementsLabelNames. The goods location caption was already handled separately
            // above.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        /// <summary>
        /// The key press manager raises events that can belong to other declarations or tabs. A key
        /// acts only when three conditions all hold: the Header tab has focus, Alt is held, and the
        /// event's declaration id matches this view object. For example, Alt+G on this
        /// declaration's Header tab toggles the guarantees list. A letter with no entry in the
        /// dictionary does nothing.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            if (e.FocusedTab != FocusedTab.Header || !e.AltKey)
                return;

            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
                return;

            IExpandableListControllerView listController;
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out listController))
            {
                listController.ToggleExpandingList();
            }
        }
        /// <summary>
        /// TearDown can run without SetupPresenter. Removing a handler that was never added has no
        /// effect in C#, and the view object check skips the unsubscribe when no declaration was
        /// set.
        /// </summary>
        public void TearDown()
        {
            m_View?.Teardown();

            if ( (m_ViewObject != null) )
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
            if (m_KeyPressManager != null)
            {
                m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
            }
            // The child presenters are closed after the event handlers are removed, so no key
            // press or property change reaches them during teardown.
            m_GoodsLocationPresenter?.HostClosed();
            m_AuthorisationHolderListController?.TearDown();
            m_ContainerListController?.TearDown();
            m_SupplyChainActorListControllerPresenter?.TearDown();
            m_AdditionalInformationListControllerPresenter?.TearDown();
            m_RoutingCountriesListController?.TearDown();
            m_SealsListController?.TearDown();
            m_PreviousDocumentListControllerPresenter?.TearDown();
            m_GuaranteeListControllerPresenter?.TearDown();
            m_FiscalReferenceListControllerPresenter.TearDown();
            m_StatisticalValueCalculationManager.TearDown();
            m_InvoiceAmountInGbpCalculationManager.TearDown();
            m_CdsDeclarationCommodityCodeManager?.TearDown();
            m_WarehouseAuthorisationManager?.TearDown();
        }

        /// <summary>
        /// The flag goes to every registered child control and then to the header view itself.
        /// Before SetupPresenter the list is empty, so only the view changes state.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            foreach (var toggleableControl in m_ExternalDeclarationControls)
            {
                toggleableControl.ToggleReadOnlyState(isEditable);
            }
            m_View.ToggleReadOnlyState(isEditable);
        }

        /// <summary>
        /// These four methods pass straight through to the view and keep no state in the presenter.
        /// </summary>
        public void SetBadgeReadOnly()
        {
            m_View.SetBadgeReadOnly();
        }

        public void SetupTemplate()
        {
            m_View.SetupTemplateControls();
        }

        public void SetDeclarationTypeReadOnly()
        {
            m_View.SetDeclarationTypeReadOnly();
        }

        public void HideWarehouseSiteControls()
        {
            m_View.HideWarehouseSiteControls();
        }

        /// <summary>
        /// Six party presenters are built, each bound to one party object of the view object. All
        /// six share the same account lookup command and the same callback that passes an interim
        /// account to AddAccountToCrm. Only the exporter, consignee and consignor presenters get
        /// the mask and field-length settings. The declarant, representative and carrier presenters
        /// are left with their defaults.
        /// </summary>
        private void SetupParties()
        {
            // Each pattern accepts 1 to 35 characters taken from uppercase letters, digits, space
            // and the listed punctuation marks. Lowercase letters are not in the class. The upper
            // bound of 35 matches the field lengths set just below.
            var partyControlMaskArgs = new PartyControlMaskArgs
            {
                Name = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}",
                Street = "[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{1,35}"
            };

            var partyControlFieldLengthArgs = new PartyControlFieldLengthArgs
            {
                NameLength = 35,
                StreetLength = 35
            };

            // The same code string goes to the caption helper and as the tag argument. The carrier
            // below is the exception: it passes string.Empty as its tag while its caption still
            // uses "3/32".
            var exporterPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Exporter, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.ExporterPartiesControlCaption, "3/1"), "3/1"
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            // The command comes from the party lookup manager, so every party presenter here
            // triggers that one shared lookup.
            exporterPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            exporterPartyPresenter.SetMaskOnView(partyControlMaskArgs);
            exporterPartyPresenter.SetFieldLengthOnProperties(partyControlFieldLengthArgs);
            m_View.SetExporterControl(exporterPartyPresenter.View);

            var consigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Consignee, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.ConsigneePartiesControlCaption, "3/9"), "3/9"
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            consigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            consigneePartyPresenter.SetMaskOnView(partyControlMaskArgs);
            consigneePartyPresenter.SetFieldLengthOnProperties(partyControlFieldLengthArgs);
            m_View.SetConsigneeControl(consigneePartyPresenter.View);

            var consignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Consignor, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.ConsignorPartiesControlCaption, "3/7"), "3/7"
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            consignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            consignorPartyPresenter.SetMaskOnView(partyControlMaskArgs);
            consignorPartyPresenter.SetFieldLengthOnProperties(partyControlFieldLengthArgs);
            m_View.SetConsignorControl(consignorPartyPresenter.View);

            var declarantPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Declarant, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.DeclarantPartiesControlCaption, "3/17"), "3/17"
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            declarantPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetDeclarantControl(declarantPartyPresenter.View);

            var representativePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Representative, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.RepresentativePartiesControlCaption, "3/19"), "3/19"
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            representativePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetRepresentativeControl(representativePartyPresenter.View);

            var carrierPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Carrier, m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.CarrierPartiesControlCaption, "3/32"), string.Empty
                , false
                , interim => m_AddAccountToCrm.AddAccountToCrm(interim));
            carrierPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetCarrierControl(carrierPartyPresenter.View);

            // The party presenters are registered only after their views are installed, so
            // ToggleReadOnlyState reaches them after the nine list controllers added in
            // SetupListControllers.
            m_ExternalDeclarationControls.Add(exporterPartyPresenter);
            m_ExternalDeclarationControls.Add(declarantPartyPresenter);
            m_ExternalDeclarationControls.Add(consignorPartyPresenter);
            m_ExternalDeclarationControls.Add(consigneePartyPresenter);
            m_ExternalDeclarationControls.Add(representativePartyPresenter);
            m_ExternalDeclarationControls.Add(carrierPartyPresenter);
        }

        /// <summary>
        /// Only the ancillary charges command is created here. The other seven are the lookup
        /// handlers' own command objects, so executing one of them runs that handler directly.
        /// </summary>
        private void CreateCommands()
        {
            DispatchCountryLookupCommand = m_DispatchCountryLookupHandler.LookupCommand;
            DestinationCountryLookupCommand = m_DestinationCountryLookupHandler.LookupCommand;
            BorderTransportCountryLookupCommand = m_BorderTransportCountryLookupHandler.LookupCommand;
            InvoiceTotalCurrencyLookupCommand = m_InvoiceTotalCurrencyLookupHandler.LookupCommand;
            ShowAncillaryChargesExplanationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ShowAncillaryChargesExplanationCommandHandler);
            SupervisingOfficeLookupCommand = m_SupervisingOfficeLookupHandler.LookupCommand;
            PresentationOfficeLookupCommand = m_PresentationOfficeLookupHandler.LookupCommand;
            CustomsOfficeOfExitLookupCommand = m_CustomsOfficeOfExitLookupHandler.LookupCommand;
        }

        /// <summary>
        /// The event carries the identifier the domain provider derives from the wrapped entity.
        /// Running the command before SetupPresenter would dereference a null view object.
        /// </summary>
        private void ShowAncillaryChargesExplanationCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<ShowAncillaryChargesExplanationEvent>()
                .Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));
        }

        /// <summary>
        /// Every list follows the same pattern. SetUp receives the setup arguments, the entity
        /// collection and the view-object collection. The list view is then placed on the header
        /// view and registered under its shortcut letter. MaximumNumberOfItems caps each list at
        /// either 99 or 9999 entries.
        /// </summary>
        private void SetupListControllers()
        {
            m_AuthorisationHolderListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.AuthorisationHolderGridCaption, "3/39"),
                GridBuilderName = "grid://authorisationHolderGridBuilder",
                EntityFriendlyName = IDev.AuthorisationHolderEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = "3/39"
            }, m_ViewObject.WrappedEntity.AuthorisationHolders, m_ViewObject.AuthorisationHolders);
            
            m_View.SetAuthorisationHolderGrid(m_AuthorisationHolderListController.View);
            m_ExpandandableControllers.Add('H', m_AuthorisationHolderListController.View);

            m_ContainerListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.ContainerGridCaption, "7/10"),
                GridBuilderName = "grid://containerGridBuilder",
                EntityFriendlyName = IDev.ContainerEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = IDev.ModuleName,
                Tag = "7/10"
            }, m_ViewObject.WrappedEntity.Containers, m_ViewObject.Containers);

            m_View.SetContainerGrid(m_ContainerListController.View);
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            m_PreviousDocumentListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.PreviousDocumentsGridCaption, "2/1"),
                GridBuilderName = "grid://previousDocumentGrid",
                EntityFriendlyName = IDev.PreviousDocumentEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = IDev.ModuleName,
                Tag = "2/1"
            }, m_ViewObject.WrappedEntity.PreviousDocuments, m_ViewObject.PreviousDocuments);

            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListControllerPresenter.View);
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListControllerPresenter.View);
            // Previous document rows are locked one at a time through this predicate, rather than
            // by making the whole list read-only.
            m_PreviousDocumentListControllerPresenter.MakeReadOnlyRow(CheckPreviousDocumentRowIsReadOnly);

            m_SupplyChainActorListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.SupplyChainActorsGridCaption, "3/37"),
                GridBuilderName = "grid://supplyChainActorGrid",
                EntityFriendlyName = IDev.AdditionalSupplyChainActorEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = "3/37"
            }, m_ViewObject.WrappedEntity.AdditionalSupplyChainActors, m_ViewObject.SupplyChainActors);

            m_View.SetAdditionalSupplyChainActorGrid(m_SupplyChainActorListControllerPresenter.View);
            m_ExpandandableControllers.Add('T', m_SupplyChainActorListControllerPresenter.View);

            // The routing country list passes string.Empty as its tag, while its caption is still
            // built with "5/18".
            m_RoutingCountriesListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.RoutingCountriesGridCaption, "5/18"),
                GridBuilderName = "grid://routingCountryGridBuilder",
                EntityFriendlyName = IDev.RoutingCountryEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = string.Empty
            }, m_ViewObject.WrappedEntity.RoutingCountries, m_ViewObject.RoutingCountries);

            m_View.SetRoutingCountriesListControl(m_RoutingCountriesListController.View);
            m_ExpandandableControllers.Add('R', m_RoutingCountriesListController.View);

            m_SealsListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.SealsGridCaption, "7/18"),
                GridBuilderName = "grid://sealGridBuilder",
                EntityFriendlyName = IDev.SealEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = IDev.ModuleName,
                Tag = "7/18"
            }, m_ViewObject.WrappedEntity.Seals, m_ViewObject.Seals);

            m_View.SetSealsListControl(m_SealsListController.View);
            m_ExpandandableControllers.Add('L', m_SealsListController.View);

            m_GuaranteeListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.GuaranteesGridCaption, "8/3"),
                GridBuilderName = m_CdsDeclarationLabelsController.SetGridBuilderName("grid://guaranteeGridBuilder", m_ViewObject.UseDataElementLabelName),
                EntityFriendlyName = IDev.GuaranteeEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = "8/3"
            }, m_ViewObject.WrappedEntity.Guarantees, m_ViewObject.Guarantees);

            m_View.SetGuaranteesListControl(m_GuaranteeListControllerPresenter.View);
            m_ExpandandableControllers.Add('G', m_GuaranteeListControllerPresenter.View);

            m_FiscalReferenceListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.FiscalReferenceGridCaption, "3/40"),
                GridBuilderName = "grid://fiscalReferenceGrid",
                EntityFriendlyName = IDev.AdditionalFiscalReferenceEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = "3/40"
            }, m_ViewObject.WrappedEntity.AdditionalFiscalReferences, m_ViewObject.FiscalReferences);

            m_View.SetFiscalReferenceListControl(m_FiscalReferenceListControllerPresenter.View);
            m_ExpandandableControllers.Add('F', m_FiscalReferenceListControllerPresenter.View);

            // Additional information is the only list with extra toolbar and context menu entries.
            // Both entries invoke the same AddFromCrmCommand of the behaviour that was set up at
            // header level in SetupPresenter.
            m_AdditionalInformationListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(IDev.AdditionalInformationGridCaption, "2/2"),
                GridBuilderName = "grid://exportDeclarationAdditionalInformationGridBuilder",
                EntityFriendlyName = IDev.AdditionalInformationEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = IDev.ModuleName,
                Tag = "2/2",
                ExpandableGridToolbarButtonArgs = new List<ExpandableGridToolbarButtonArgs>
                                                              {
                                                                  new ExpandableGridToolbarButtonArgs("btnAddFromCrm",Properties.Resources.AddFromCrm, 3, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                                                              },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsHeaderArgs>
                                                                 {
                                                                     new ContextMenuButtonItemsHeaderArgs(3,"Add From CRM", Properties.Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                                                                 }
            }, m_ViewObject.WrappedEntity.AdditionalInformation, m_ViewObject.AdditionalInformationList);

            // The grid lookup behaviour replaces the list's lookup action, so lookups in this grid
            // go through the header-level additional information lookup.
            m_AdditionalInformationListControllerPresenter.CustomLookupAction = m_AiStatementLookupBehaviour.LookupAction;
            m_View.SetAdditionalInformationGrid(m_AdditionalInformationListControllerPresenter.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListControllerPresenter.View);

            // The nine list controllers are registered after all their views are installed. This
            // puts them first in the read-only toggling order.
            m_ExternalDeclarationControls.Add(m_AuthorisationHolderListController);
            m_ExternalDeclarationControls.Add(m_ContainerListController);
            m_ExternalDeclarationControls.Add(m_SupplyChainActorListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_AdditionalInformationListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_RoutingCountriesListController);
            m_ExternalDeclarationControls.Add(m_SealsListController);
            m_ExternalDeclarationControls.Add(m_PreviousDocumentListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_GuaranteeListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_FiscalReferenceListControllerPresenter);
        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// A row is read-only only when its data source implements ICanBeReadOnly and reports
        /// IsReadOnly as true. A null source makes the 'as' cast yield null, so it returns false.
        /// So does any object that does not implement the interface.
        /// </summary>
        private bool CheckPreviousDocumentRowIsReadOnly(object rowDataSource)
        {
            var readOnlyObject = rowDataSource as ICanBeReadOnly;
            return readOnlyObject != null && readOnlyObject.IsReadOnly;
        }
    }
}
