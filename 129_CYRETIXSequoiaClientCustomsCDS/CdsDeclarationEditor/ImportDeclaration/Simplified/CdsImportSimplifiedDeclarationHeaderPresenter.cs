/*
 * Drives the header section of a simplified import declaration editor, linking one declaration
 * view object to the header view and its sub-controls. The constructor resolves named lookup
 * behaviours from a factory and exposes their commands. SetupPresenter must then run before the
 * presenter is used: it binds the lookups, value managers, list controllers, party presenters and
 * goods location presenter to the view object and places their views in the header view. Two
 * collections filled during setup are shared state: the toggleable controls that
 * ToggleReadOnlyState walks, and a character-keyed map that the Alt-key handler uses to expand
 * lists. TearDown releases the managers, sub-presenters and the key-press subscription.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.Simplified
{
    using System;
    using System.Collections.Generic;
    using Common;
    using Contracts;
    using Infrastructure.Lookup;
    using Microsoft.Practices.Unity;
    using Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
    using CYRETIX.Sequoia.Client.Interface.CdsLists;
    using CYRETIX.Sequoia.Client.Interface.Crm;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.PartyControl;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using DeclarationControls.GoodsLocationControl;
    using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
    using CYRETIX.Sequoia.Controls.WinForms.PartyControl;
    using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

    public class CdsImportSimplifiedDeclarationHeaderPresenter : ICdsImportSimplifiedDeclarationHeaderPresenter
    {
        #region Fields
        /// <summary>
        /// Null until SetupPresenter runs. The key-press handler reads it, but that handler is only
        /// subscribed after this field is assigned.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Filled only by SetupPresenter: eight list controllers, then four party presenters, then
        /// the goods location presenter, which makes thirteen entries per setup.
        /// ToggleReadOnlyState visits them in that order.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls = new List<ICdsToggleableControl>();
        /// <summary>
        /// Resolved under the "-Header" name. Its LookupAction becomes the custom lookup of the
        /// additional information list, so lookups from that grid run against the header view
        /// object.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementLookupBehaviour;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> m_AuthorisationHolderListController;
        private readonly IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> m_ContainerListController;
        private readonly IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> m_FiscalReferenceListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> m_GuaranteeListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> m_SupplyChainActorListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> m_PreviousDocumentListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject> m_AdditionsAndDeductionsListControllerPresenter;
        private readonly ICdsDeclarationCurrencyManager m_DeclarationCurrencyManager;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        private readonly IWarehouseChangedManager m_WarehouseChangedManager;
        private readonly IWarehouseAuthorisationManager m_WarehouseAuthorisationManager;
        private readonly ICdsValueBuildUpManager m_ValueBuildUpManager;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        private readonly ICdsDeclarationCommodityCodeManager m_CdsDeclarationCommodityCodeManager;
        /// <summary>
        /// Each lookup handler below is resolved by name in the constructor and receives the view
        /// object in SetupPresenter. Its LookupCommand is published through a matching public
        /// command property.
        /// </summary>
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DeliveryTermLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DeliveryTermUnLocodeLookupHandler;
        private readonly ICdsImportSimplifiedDeclarationHeaderView m_View;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_InvoiceTotalCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_VatAdjustmentCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_AllowableDiscountCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_InsuranceCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_OtherChargesCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_TotalFreightChargesCurrencyLookupHandler;
        /// <summary>
        /// Grid lookup for the other additions and deductions list. It is wired in as that list's
        /// custom lookup action, not exposed as a command.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AdditionsDeductionsLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_AirportOfLoadingLookupHandler;
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly ICdsInsuranceAmountManager m_InsuranceAmountManager;
        private readonly IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> m_AdditionalInformationListControllerPresenter;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PresentationOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_SupervisingOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_WarehouseLookupHandler;
	    private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AddFromCrmBehaviour;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        /// <summary>
        /// Built from the view object in SetupPresenter. It produces the list and party captions
        /// and some grid builder names, so it must exist before SetupListControllers and
        /// SetupParties run.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_ToggleCdsDeclarationLabelsController;
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();
        #endregion

        #region Constructors
        /// <summary>
        /// Only stores dependencies and resolves lookups; nothing here touches a view object. The
        /// view learns of this presenter later, in SetupPresenter.
        /// </summary>
        public CdsImportSimplifiedDeclarationHeaderPresenter(ICdsImportSimplifiedDeclarationHeaderView view,
            IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> authorisationHolderListController,
            IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> containerListController,
            IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> supplyChainActorListControllerPresenter,
            IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> previousDocumentListControllerPresenter,
            IPartyPresenterFactory partyPresenterFactory,
            ICdsPartyLookupManager partyLookupManager,
            IWarehouseChangedManager warehouseChangedManager,
            IGoodsLocationPresenter goodsLocationPresenter,
            ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
            ICdsDeclarationCurrencyManager declarationCurrencyManager,
            ICdsValueBuildUpManager valueBuildUpManager,
            IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> fiscalReferenceListControllerPresenter,
            IExpandableListControllerPresenter<ICdsGuarantee,GuaranteeViewObject> guaranteeListControllerPresenter,
            IExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject> additionsAndDeductionsListControllerPresenter,
            IKeyPressManager keyPressManager,
            ICdsInsuranceAmountManager insuranceAmountManager,
            ICdsDeclarationCommodityCodeManager commodityCodeManager,
	        IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> additionalInformationListControllerPresenter,
            IWarehouseAuthorisationManager warehouseAuthorisationManager,
            ICdsAdditionalInformationAddFromCrmBehaviour addFromCrmBehaviour,
            IAddAccountToCrm addAccountToCrm
            )
        {
            m_PartyPresenterFactory = partyPresenterFactory;
            m_AuthorisationHolderListController = authorisationHolderListController;
            m_ContainerListController = containerListController;
            m_FiscalReferenceListControllerPresenter = fiscalReferenceListControllerPresenter;
            m_GuaranteeListControllerPresenter = guaranteeListControllerPresenter;
            m_SupplyChainActorListControllerPresenter = supplyChainActorListControllerPresenter;
            m_PreviousDocumentListControllerPresenter = previousDocumentListControllerPresenter;
            m_AdditionsAndDeductionsListControllerPresenter = additionsAndDeductionsListControllerPresenter;
            m_KeyPressManager = keyPressManager;
            m_InsuranceAmountManager = insuranceAmountManager;
            m_AdditionalInformationListControllerPresenter = additionalInformationListControllerPresenter;
            m_WarehouseAuthorisationManager = warehouseAuthorisationManager;
            m_AddFromCrmBehaviour = addFromCrmBehaviour;
            m_AddAccountToCrm = addAccountToCrm;

            m_DeclarationCurrencyManager = declarationCurrencyManager;
            m_PartyLookupManager = partyLookupManager;
            m_ValueBuildUpManager = valueBuildUpManager;

            m_GoodsLocationPresenter = goodsLocationPresenter;
            m_CdsDeclarationCommodityCodeManager = commodityCodeManager;
            m_WarehouseChangedManager = warehouseChangedManager;

            // Most names follow "{interface}-{suffix}". For example, the dispatch country line
            // formats to "ICountryLookup-DispatchCountry", so two handlers for the same lookup
            // type stay distinct.
            m_DeliveryTermLookupHandler = lookupBehaviourFactory.Resolve("ICdsDeliveryTermLookup");
            m_DeliveryTermUnLocodeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DeliveryTermUnLocode", "IUnLocationLookup"));
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DispatchCountry", "ICountryLookup"));
            m_DestinationCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DestinationCountry", "ICountryLookup"));
            m_VatAdjustmentCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuAdjustmentForVatCurrency", "ICurrencyLookup"));
            m_AllowableDiscountCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuAllowableDiscountCurrency", "ICurrencyLookup"));
            m_InsuranceCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuInsuranceCurrency", "ICurrencyLookup"));
            m_OtherChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuOtherChargesCurrency", "ICurrencyLookup"));
            m_TotalFreightChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuTotalFreightChargesCurrency", "ICurrencyLookup"));
            m_AirportOfLoadingLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-VbuAirportOfLoadingUnLocation", "IUnLocationLookup"));
            m_InvoiceTotalCurrencyLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-InvoiceCurrency", "ICurrencyLookup"));
            // Grid lookups come from ResolveGrid rather than Resolve, because they supply a
            // LookupAction for a list instead of a single-field command.
            m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionsDeductions");
            m_AiStatementLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-Header", "ICdsAdditionalInformation"));
            m_SupervisingOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsSupervisingOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            m_PresentationOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsPresentationOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            m_WarehouseLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-CdsWarehouse", "IWarehousePremisesLookup"));
            m_View = view;
            // Runs last because it reads LookupCommand from handlers resolved above; called
            // earlier it would dereference null fields.
            CreateCommands();
        }

        /// <summary>
        /// Copies each handler's command object once. The public properties keep the instance read
        /// at construction time.
        /// </summary>
        private void CreateCommands()
        {
            DeliveryTermLookupCommand = m_DeliveryTermLookupHandler.LookupCommand;
            DeliveryTermUnLocodeLookupCommand = m_DeliveryTermUnLocodeLookupHandler.LookupCommand;
            DispatchCountryLookupCommand = m_DispatchCountryLookupHandler.LookupCommand;
            DestinationCountryLookupCommand = m_DestinationCountryLookupHandler.LookupCommand;
            InvoiceTotalCurrencyLookupCommand = m_InvoiceTotalCurrencyLookupHandler.LookupCommand;
            VatAdjustmentCurrencyLookupCommand = m_VatAdjustmentCurrencyLookupHandler.LookupCommand;
            AllowableDiscountCurrencyLookupCommand = m_AllowableDiscountCurrencyLookupHandler.LookupCommand;
            InsuranceCurrencyLookupCommand = m_InsuranceCurrencyLookupHandler.LookupCommand;
            OtherChargesCurrencyLookupCommand = m_OtherChargesCurrencyLookupHandler.LookupCommand;
            TotalFreightChargesCurrencyLookupCommand = m_TotalFreightChargesCurrencyLookupHandler.LookupCommand;
            AirportOfLoadingLookupCommand = m_AirportOfLoadingLookupHandler.LookupCommand;
            SupervisingOfficeLookupCommand = m_SupervisingOfficeLookupHandler.LookupCommand;
            PresentationOfficeLookupCommand = m_PresentationOfficeLookupHandler.LookupCommand;
            WarehouseLookupCommand = m_WarehouseLookupHandler.LookupCommand;
        }
        #endregion

        #region Implimentations of ICdsDeclarationHeaderPresenter
        /// <summary>
        /// Order matters here. Lookups get the view object first, then the view gets the presenter
        /// and its binding source, then the managers start. The label controller is created before
        /// the lists and parties that need it. Sub-views are placed once their presenters are set
        /// up.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
		    m_DeliveryTermLookupHandler.SetViewObject(m_ViewObject);
            m_DeliveryTermUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DestinationCountryLookupHandler.SetViewObject(m_ViewObject);
            m_InvoiceTotalCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_VatAdjustmentCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_AllowableDiscountCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_InsuranceCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_OtherChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_TotalFreightChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_AirportOfLoadingLookupHandler.SetViewObject(viewObject);
            m_AdditionsDeductionsLookupBehaviour.SetViewObject(viewObject);
            m_GoodsLocationPresenter.SetViewObject(m_ViewObject);
            
            // Data-element labelling replaces the goods location caption only when the dictionary
            // holds a "Goods-Location" entry; otherwise the presenter keeps its default caption.
            if (m_ViewObject.UseDataElementLabelName)
            {
                string goodsLocationLabel;
                if (m_ViewObject.DataElementsLabelNames.TryGetValue("Goods-Location", out goodsLocationLabel))
                {
                    m_GoodsLocationPresenter.SetLabelCaption(goodsLocationLabel);
                }
            }
            
            m_AiStatementLookupBehaviour.SetViewObject(m_ViewObject);
            m_SupervisingOfficeLookupHandler.SetViewObject(m_ViewObject);
		    m_PresentationOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);
		    // Passes the header level, so entries added from CRM go to the declaration-level
		    // additional information.
		    m_AddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Header);

            // The view receives its presenter before the binding source is set, so its bindings
            // and command hookups can reach this presenter.
            m_View.SetPresenter(this);
            
            View.SetBindingSource(m_ViewObject);
            // Each manager is handed the same view object. TearDown later calls the matching
            // teardown on each.
            m_ValueBuildUpManager.Manage(viewObject);
            m_DeclarationCurrencyManager.Manage(viewObject);
            m_InsuranceAmountManager.ManageViewObject(viewObject);
            m_CdsDeclarationCommodityCodeManager.Manage(viewObject);
          
            m_WarehouseChangedManager.Manage(viewObject);
            m_WarehouseAuthorisationManager.Manage(viewObject);

            // A new controller is created on every setup and reads the view object's label
            // settings.
            m_ToggleCdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(viewObject);
            
            SetupListControllers();
            SetupParties();
           
            // The sub presenters have now been setup, so the sub views can be given to the declaration view
            m_View.SetGoodsLocationControl(m_GoodsLocationPresenter.View);
            
            // Added after the lists and parties, so it is the last control toggled by
            // ToggleReadOnlyState.
            m_ExternalDeclarationControls.Add(m_GoodsLocationPresenter);

            // Once the declaration has an acceptance date, its badge and declaration type can no
            // longer be edited.
            if (m_ViewObject.CdsAcceptanceDate.HasValue)
            {
                m_View.SetBadgeReadOnly();
                m_View.SetDeclarationTypeReadOnly();
            }

            // Subscribes late, after the key map is filled, so a key press never sees a half-built
            // map. TearDown removes a new delegate for the same method and target, which delegate
            // equality treats as the same handler.
            m_KeyPressManager.KeyPress += new EventHandler<KeyPressedEventArgs>(KeysPressedEventHandler);
            // Runs last so the data-element captions apply to a view whose sub-controls are
            // already in place.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        /// <summary>
        /// Shared key presses reach every open declaration, so the handler filters them. For
        /// example, Alt+G on the header tab of this declaration toggles the guarantee list, while
        /// Alt+X finds no map entry and does nothing.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            // ignore if not focused on the Declaration tab
            if (e.FocusedTab != FocusedTab.Header || !e.AltKey)
                return;

            // ignore if focused on a different declaration
            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
                return;

            // Keys without a registered list are ignored rather than treated as errors.
            IExpandableListControllerView controllerView;
            if (!m_ExpandandableControllers.TryGetValue(e.PressedKey, out controllerView))
                return;

            controllerView.ToggleExpandingList();
        }

        /// <summary>
        /// Each list gets the same pattern. SetUp receives the args, the wrapped entity collection
        /// and the matching view-object collection. The list's view is then placed in the header
        /// view and registered under a shortcut key. Tag and the caption code carry the same data
        /// element string, for example "3/39".
        /// </summary>
        private void SetupListControllers()
        {
            // Limited to 99 rows. Containers and previous documents below allow 9999.
            m_AuthorisationHolderListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AuthorisationHolderGridCaption, "3/39"),
                GridBuilderName = "grid://authorisationHolderGridBuilder",
                EntityFriendlyName = Resources.AuthorisationHolderEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "3/39"
            }, m_ViewObject.WrappedEntity.AuthorisationHolders, m_ViewObject.AuthorisationHolders);
            m_View.SetAuthorisationHolderControl(m_AuthorisationHolderListController.View);
            // Dictionary.Add throws ArgumentException on a repeated key, so a second
            // SetupPresenter call on the same instance fails here.
            m_ExpandandableControllers.Add('H', m_AuthorisationHolderListController.View);
            
            m_ContainerListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ContainerGridCaption, "7/10"),
                GridBuilderName = "grid://containerGridBuilder",
                EntityFriendlyName = Resources.ContainerEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = Resources.ModuleName,
                Tag = "7/10"
            }, m_ViewObject.WrappedEntity.Containers, m_ViewObject.Containers);
            m_View.SetContainerControl(m_ContainerListController.View);
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            // The fiscal reference and supply chain actor grids always pass false for the flag,
            // while the guarantee grid passes the view object's data-element label setting.
            m_FiscalReferenceListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.FiscalReferenceGridCaption, "3/40"),
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://fiscalReferenceGrid", false),
                EntityFriendlyName = Resources.AdditionalFiscalReferenceEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "3/40"
            }, m_ViewObject.WrappedEntity.AdditionalFiscalReferences, m_ViewObject.FiscalReferences);
            m_View.SetFiscalReferenceListControl(m_FiscalReferenceListControllerPresenter.View);
            m_ExpandandableControllers.Add('F', m_FiscalReferenceListControllerPresenter.View);

            m_GuaranteeListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.GuaranteesGridCaption, "8/3"),
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://guaranteeGridBuilder", m_ViewObject.UseDataElementLabelName),
                EntityFriendlyName = Resources.GuaranteeEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "8/3"
            }, m_ViewObject.WrappedEntity.Guarantees, m_ViewObject.Guarantees);
            m_View.SetGuaranteesListControl(m_GuaranteeListControllerPresenter.View);
            m_ExpandandableControllers.Add('G', m_GuaranteeListControllerPresenter.View);

            m_PreviousDocumentListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.PreviousDocumentsGridCaption, "2/1"),
                GridBuilderName = "grid://previousDocumentGrid",
                EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = Resources.ModuleName,
                Tag = "2/1",
            }, m_ViewObject.WrappedEntity.PreviousDocuments, m_ViewObject.PreviousDocuments);
            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListControllerPresenter.View);
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListControllerPresenter.View);
            // Registered after SetUp. The predicate decides per row whether a previous document
            // row is read-only.
            m_PreviousDocumentListControllerPresenter.MakeReadOnlyRow(CheckPreviousDocumentRowIsReadOnly);

            m_SupplyChainActorListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.SupplyChainActorsGridCaption, "3/37"),
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://supplyChainActorGrid", false),
                EntityFriendlyName = Resources.AdditionalSupplyChainActorEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "3/37"
            }, m_ViewObject.WrappedEntity.AdditionalSupplyChainActors, m_ViewObject.SupplyChainActors);
            m_View.SetSupplyChainActorListControl(m_SupplyChainActorListControllerPresenter.View);
            m_ExpandandableControllers.Add('T', m_SupplyChainActorListControllerPresenter.View);

            // Both the toolbar button and the context menu item use the same command from the CRM
            // behaviour, which SetupPresenter has already set up for the header level.
            m_AdditionalInformationListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
                GridBuilderName = "grid://importDeclarationAdditionalInformationGridBuilder",
                EntityFriendlyName = Resources.AdditionalInformationEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "2/2",
                ExpandableGridToolbarButtonArgs = new List<ExpandableGridToolbarButtonArgs>
                {
                    new ExpandableGridToolbarButtonArgs("btnAddFromCrm",Resources.AddFromCrm, 30, m_AddFromCrmBehaviour.AddFromCrmCommand)
                },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsHeaderArgs>
                {
                    new ContextMenuButtonItemsHeaderArgs(30, "Add From CRM", Resources.AddFromCrm, m_AddFromCrmBehaviour.AddFromCrmCommand)
                }
            }, m_ViewObject.WrappedEntity.AdditionalInformation, m_ViewObject.AdditionalInformationList);
            // Set after SetUp, so lookups in this grid use the header statement lookup bound to
            // the same view object.
            m_AdditionalInformationListControllerPresenter.CustomLookupAction = m_AiStatementLookupBehaviour.LookupAction;
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListControllerPresenter.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListControllerPresenter.View);

            // Both collections are read through ValueBuildUp, so the wrapped entity and the view
            // object must each have a non-null ValueBuildUp before setup.
            m_AdditionsAndDeductionsListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.OtherAdditionsAndDeductionsGridCaption, "4/9"),
                GridBuilderName = "grid://additionsAndDeductionsGridBuilder",
                EntityFriendlyName = Resources.AdditionDeductionEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "4/9"
            }, m_ViewObject.WrappedEntity.ValueBuildUp.OtherAdditionsAndDeductions, m_ViewObject.ValueBuildUp.OtherAdditionsAndDeductions);

            m_AdditionsAndDeductionsListControllerPresenter.CustomLookupAction = m_AdditionsDeductionsLookupBehaviour.LookupAction;
            m_View.SetOtherAdditionsAndDeductionsListControl(m_AdditionsAndDeductionsListControllerPresenter.View);
            m_ExpandandableControllers.Add('A', m_AdditionsAndDeductionsListControllerPresenter.View);

            // Added after all eight lists are set up, so toggling never reaches a list that has
            // not yet received its data.
            m_ExternalDeclarationControls.Add(m_AuthorisationHolderListController);
            m_ExternalDeclarationControls.Add(m_ContainerListController);
            m_ExternalDeclarationControls.Add(m_FiscalReferenceListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_GuaranteeListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_PreviousDocumentListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_SupplyChainActorListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_AdditionsAndDeductionsListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_AdditionalInformationListControllerPresenter);
        }

        /// <summary>
        /// Creates presenters for the exporter, importer, declarant and representative, with data
        /// elements 3/1, 3/15, 3/17 and 3/19. Each is given the matching party view object, a
        /// caption from the label controller, and a callback that passes the party to
        /// AddAccountToCrm and returns its result.
        /// </summary>
        private void SetupParties()
        {
            var exporterPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Exporter, m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ExporterPartiesControlCaption, "3/1"),"3/1",
                false, partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));

            // All four parties share the single lookup account command from the party lookup
            // manager.
            exporterPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetExporterControl(exporterPresenter.View);

            var importerPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Importer,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ImporterPartiesControlCaption, "3/15"),"3/15", false, partyViewObject =>
                {
                    return m_AddAccountToCrm.AddAccountToCrm(partyViewObject);
                });

            importerPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetImporterControl(importerPresenter.View);

            var declarantPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Declarant,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DeclarantPartiesControlCaption, "3/17"),"3/17", false, partyViewObject =>
                {
                    return m_AddAccountToCrm.AddAccountToCrm(partyViewObject);
                });

            declarantPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetDeclarantControl(declarantPresenter.View);

            var representativePresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Representative,
                m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.RepresentativePartiesControlCaption, "3/19"),"3/19", false, partyViewObject =>
                {
                    return m_AddAccountToCrm.AddAccountToCrm(partyViewObject);
                });

            representativePresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetRepresentativeControl(representativePresenter.View);

            // The party presenters are held only through this list. Adding them here is what makes
            // ToggleReadOnlyState reach the party controls.
            m_ExternalDeclarationControls.Add(exporterPresenter);
            m_ExternalDeclarationControls.Add(importerPresenter);
            m_ExternalDeclarationControls.Add(declarantPresenter);
            m_ExternalDeclarationControls.Add(representativePresenter);
        }

        /// <summary>
        /// Most calls use null-conditional access, so teardown tolerates a missing dependency. The
        /// goods location presenter is told its host closed rather than being torn down.
        /// </summary>
        public void TearDown()
        {
            m_View?.Teardown();
            m_AuthorisationHolderListController?.TearDown();
            m_ContainerListController?.TearDown();
            m_FiscalReferenceListControllerPresenter?.TearDown();
            m_GuaranteeListControllerPresenter?.TearDown();
            m_PreviousDocumentListControllerPresenter?.TearDown();
            m_SupplyChainActorListControllerPresenter?.TearDown();
            m_AdditionalInformationListControllerPresenter?.TearDown();
            m_ValueBuildUpManager?.TearDown();
            m_DeclarationCurrencyManager.TearDown();
            m_GoodsLocationPresenter?.HostClosed();
            m_InsuranceAmountManager?.TearDown();
            m_CdsDeclarationCommodityCodeManager?.TearDown();
            m_WarehouseChangedManager?.TearDown();
            m_WarehouseAuthorisationManager?.TearDown();

            // Detaches the handler so the key-press manager no longer calls into a closed editor.
            if (m_KeyPressManager != null)
                m_KeyPressManager.KeyPress -= new EventHandler<KeyPressedEventArgs>(KeysPressedEventHandler);
        }
        #endregion

        /// <summary>
        /// Before SetupPresenter has run the list is empty, so only the header view is toggled.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            // Since Sub-Controls need to be notified of this event, do these first.
            foreach (var toggleableControl in m_ExternalDeclarationControls)
            {
                toggleableControl.ToggleReadOnlyState(isEditable);
            }

            m_View.ToggleReadOnlyState(isEditable);
        }

        /// <summary>
        /// Set once in the constructor from the resolved handlers; the view binds its lookup
        /// buttons to these.
        /// </summary>
        public ICommand DeliveryTermLookupCommand { get; private set; }
        public ICommand DeliveryTermUnLocodeLookupCommand { get; private set; }
        public ICommand DispatchCountryLookupCommand { get; private set; }
        public ICommand DestinationCountryLookupCommand { get; private set; }
        public ICommand InvoiceTotalCurrencyLookupCommand { get; private set; }
        public ICommand TotalFreightChargesCurrencyLookupCommand { get; private set; }
        public ICommand AllowableDiscountCurrencyLookupCommand { get; private set; }
        public ICommand InsuranceCurrencyLookupCommand { get; private set; }
        public ICommand OtherChargesCurrencyLookupCommand { get; private set; }
        public ICommand VatAdjustmentCurrencyLookupCommand { get; private set; }
        public ICommand AirportOfLoadingLookupCommand { get; private set; }
        public ICommand SupervisingOfficeLookupCommand { get; private set; }
        public ICommand PresentationOfficeLookupCommand { get; private set; }
        public ICommand WarehouseLookupCommand { get; private set; }

        /// <summary>
        /// Returns the same object as m_View, exposed through the general header view interface;
        /// SetupPresenter sets the binding source through it.
        /// </summary>
        public ICdsDeclarationHeaderView View => m_View;

        /// <summary>
        /// Also invoked from SetupPresenter when the declaration already has an acceptance date.
        /// </summary>
        public void SetBadgeReadOnly()
        {
            m_View.SetBadgeReadOnly();
        }

        /// <summary>
        /// Passes the template setup straight to the view.
        /// </summary>
        public void SetupTemplate()
        {
            m_View.SetupTemplateControls();
        }

        public void SetDeclarationTypeReadOnly()
        {
            m_View.SetDeclarationTypeReadOnly();
        }

        /// <summary>
        /// Passes straight to the view, which hides its warehouse site controls.
        /// </summary>
        public void HideWarehouseSiteControls()
        {
            m_View.HideWarehouseSiteControls();
        }

        /// <summary>
        /// Rows whose data source implements ICanBeReadOnly report its IsReadOnly flag. Any other
        /// object, or null, gives a null cast and so stays editable.
        /// </summary>
        private bool CheckPreviousDocumentRowIsReadOnly(object rowDataSource)
        {
            var previousDocumentViewObject = rowDataSource as ICanBeReadOnly;
            if (previousDocumentViewObject != null)
            {
                return previousDocumentViewObject.IsReadOnly;
            }

            return false;
        }
    }
}
