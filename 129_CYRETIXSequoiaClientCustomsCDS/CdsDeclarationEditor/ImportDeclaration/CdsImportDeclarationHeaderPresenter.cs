/*
 * Runs the header section of an import customs declaration editor. It ties one shared declaration
 * view object to the view, to the lookup behaviours, to the value, currency and warehouse
 * managers, to the expandable item lists and to the party controls. The constructor resolves the
 * lookup behaviours by key and publishes their commands. SetupPresenter must then run once with
 * the view object: it hands the object to every collaborator, builds the lists and party
 * presenters, registers Alt-key shortcuts and binds the view. Controls that take part in
 * optional-state and read-only toggling are gathered into one list so later calls can reach them
 * together. TearDown releases the collaborators and unsubscribes from key presses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.TagableControl;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    /// <summary>
    /// Presenter for the import declaration header. It holds no declaration data of its own;
    /// everything it edits lives in the view object passed to SetupPresenter.
    /// </summary>
    public class CdsImportDeclarationHeaderPresenter : IImportStandardCdsDeclarationHeaderPresenter
    {
        /// <summary>
        /// Null until SetupPresenter runs. The key-press handler and all setup helpers read it, so
        /// they depend on setup having happened first.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> m_AuthorisationHolderListController;
        private readonly IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> m_ContainerListController;
        private readonly IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> m_FiscalReferenceListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> m_GuaranteeListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> m_SupplyChainActorListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> m_AdditionalInformationListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> m_PreviousDocumentListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject> m_AdditionsAndDeductionsListControllerPresenter;
        private readonly ICdsDeclarationCurrencyManager m_DeclarationCurrencyManager;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        private readonly IWarehouseChangedManager m_WarehouseChangedManager;
        private readonly IWarehouseAuthorisationManager m_WarehouseAuthorisationManager;
        private readonly ICdsValueBuildUpManager m_ValueBuildUpManager;
        private readonly ICdsInsuranceAmountManager m_CdsInsuranceAmountManager;
        private readonly ICdsDeclarationCommodityCodeManager m_CdsDeclarationCommodityCodeManager;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DeliveryTermLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DeliveryTermUnLocodeLookupHandler;
        private readonly ICdsImportDeclarationHeaderView m_View;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DestinationCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_BorderTransportCountryLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_InvoiceTotalCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_VatAdjustmentCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_AllowableDiscountCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_InsuranceCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_OtherChargesCurrencyLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_TotalFreightChargesCurrencyLookupHandler;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AdditionsDeductionsLookupBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_AirportOfLoadingLookupHandler;
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_SupervisingOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PresentationOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_WarehouseLookupHandler;
        private readonly ICdsDeclarationTypeManager m_CdsDeclarationTypeManager;
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        /// <summary>
        /// Every control that must follow optional-state and read-only changes. SetupPresenter
        /// fills it in a fixed order: the eight list controllers, then the six party presenters,
        /// then the goods-location presenter. Before setup it is empty, so ToggleReadOnlyState then
        /// reaches only the view.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls = new List<ICdsToggleableControl>();
        /// <summary>
        /// Maps the letter pressed with Alt to the expandable list it toggles. Dictionary.Add
        /// throws on a duplicate key, so every letter must be distinct, and the lists can be
        /// registered only once per instance.
        /// </summary>
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();
        /// <summary>
        /// Built in SetupPresenter before the lists and parties are set up, because both helpers
        /// call it to produce captions.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_CdsDeclarationLabelsController;

        public CdsImportDeclarationHeaderPresenter(ICdsImportDeclarationHeaderView view, IPartyPresenterFactory partyPresenterFactory, IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> authorisationHolderListController, IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> containerListController, IExpandableListControllerPresenter<ICdsFiscalReference, FiscalReferenceViewObject> fiscalReferenceListControllerPresenter, IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> guaranteeListControllerPresenter, IExpandableListControllerPresenter<ICdsSupplyChainActor, SupplyChainActorViewObject> supplyChainActorListControllerPresenter, IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> previousDocumentListControllerPresenter, IExpandableListControllerPresenter<ICdsAdditionsDeductions, AdditionsAndDeductionsViewObject> additionsAndDeductionsListControllerPresenter, IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> additionalInformationListControllerPresenter, ICdsPartyLookupManager partyLookupManager, IWarehouseChangedManager warehouseChangedManager, ICdsValueBuildUpManager valueBuildUpManager, IGoodsLocationPresenter goodsLocationPresenter, ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory, ICdsDeclarationCurrencyManager declarationCurrencyManager, IKeyPressManager keyPressManager, ICdsInsuranceAmountManager insuranceAmountManager, ICdsDeclarationCommodityCodeManager commodityCodeManager, ICdsDeclarationTypeManager cdsDeclarationTypeManager, IWarehouseAuthorisationManager warehouseAuthorisationManager, ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour, IAddAccountToCrm addAccountToCrm)
        {
            m_PartyPresenterFactory = partyPresenterFactory;
            m_AuthorisationHolderListController = authorisationHolderListController;
            m_ContainerListController = containerListController;
            m_FiscalReferenceListControllerPresenter = fiscalReferenceListControllerPresenter;
            m_GuaranteeListControllerPresenter = guaranteeListControllerPresenter;
            m_SupplyChainActorListControllerPresenter = supplyChainActorListControllerPresenter;
            m_PreviousDocumentListControllerPresenter = previousDocumentListControllerPresenter;
            m_AdditionsAndDeductionsListControllerPresenter = additionsAndDeductionsListControllerPresenter;
            m_DeclarationCurrencyManager = declarationCurrencyManager;
            m_CdsInsuranceAmountManager = insuranceAmountManager;
            m_KeyPressManager = keyPressManager;
            m_AdditionalInformationListControllerPresenter = additionalInformationListControllerPresenter;
            m_PartyLookupManager = partyLookupManager;
            m_WarehouseChangedManager = warehouseChangedManager;
            m_ValueBuildUpManager = valueBuildUpManager;
            m_CdsDeclarationCommodityCodeManager = commodityCodeManager;
            m_CdsDeclarationTypeManager = cdsDeclarationTypeManager;
            m_WarehouseAuthorisationManager = warehouseAuthorisationManager;
            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_AddAccountToCrm = addAccountToCrm;
            m_GoodsLocationPresenter = goodsLocationPresenter;

            // Each lookup behaviour is fetched from the factory by a string key. These keys must
            // match the registrations the factory knows, and the wrong key would wire a field to
            // the wrong lookup. The two grid lookups below are fetched with ResolveGrid and are
            // later used as custom lookup actions on lists, not as commands.
            m_DeliveryTermLookupHandler = lookupBehaviourFactory.Resolve("ICdsDeliveryTermLookup");
            m_DeliveryTermUnLocodeLookupHandler = lookupBehaviourFactory.Resolve("IUnLocationLookup-DeliveryTermUnLocode");
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve("ICountryLookup-DispatchCountry");
            m_DestinationCountryLookupHandler = lookupBehaviourFactory.Resolve("ICountryLookup-DestinationCountry");
            m_BorderTransportCountryLookupHandler = lookupBehaviourFactory.Resolve("ICountryLookup-BorderTransportCountry");
            m_InvoiceTotalCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-InvoiceCurrency");
            m_VatAdjustmentCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-VbuAdjustmentForVatCurrency");
            m_AllowableDiscountCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-VbuAllowableDiscountCurrency");
            m_InsuranceCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-VbuInsuranceCurrency");
            m_OtherChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-VbuOtherChargesCurrency");
            m_TotalFreightChargesCurrencyLookupHandler = lookupBehaviourFactory.Resolve("ICurrencyLookup-VbuTotalFreightChargesCurrency");
            m_AirportOfLoadingLookupHandler = lookupBehaviourFactory.Resolve("IUnLocationLookup-VbuAirportOfLoadingUnLocation");
            m_SupervisingOfficeLookupHandler = lookupBehaviourFactory.Resolve("ICdsSupervisingAndPresentationOfficeLookup-ICdsSupervisingOffice");
            m_PresentationOfficeLookupHandler = lookupBehaviourFactory.Resolve("ICdsSupervisingAndPresentationOfficeLookup-ICdsPresentationOffice");
            m_WarehouseLookupHandler = lookupBehaviourFactory.Resolve("IWarehousePremisesLookup-CdsWarehouse");
            m_AiStatementLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionalInformation-Header");
            m_AdditionsDeductionsLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionsDeductions");
            m_View = view;
            // Must come after every handler above is resolved, since it reads each handler's
            // LookupCommand.
            CreateCommands();
        }

        /// <summary>
        /// Copies each single-field lookup handler's command into the matching public property for
        /// the view to bind. The two grid lookup behaviours are left out here; their actions are
        /// attached to list controllers instead.
        /// </summary>
        private void CreateCommands()
        {
            DeliveryTermLookupCommand = m_DeliveryTermLookupHandler.LookupCommand;
            DeliveryTermUnLocodeLookupCommand = m_DeliveryTermUnLocodeLookupHandler.LookupCommand;
            DispatchCountryLookupCommand = m_DispatchCountryLookupHandler.LookupCommand;
            DestinationCountryLookupCommand = m_DestinationCountryLookupHandler.LookupCommand;
            BorderTransportCountryLookupCommand = m_BorderTransportCountryLookupHandler.LookupCommand;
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

        /// <summary>
        /// Exposes the view through the header-view interface. SetupPresenter uses this property,
        /// rather than the field, to set the binding source.
        /// </summary>
        public ICdsDeclarationHeaderView View
        {
            get { return m_View; }
        }

        /// <summary>
        /// Wires every collaborator to the given view object and then binds the view. The handlers
        /// and managers must all receive the object before the view is bound, so that user edits
        /// reach collaborators already tracking that object. Each call adds controls and dictionary
        /// entries and subscribes the key handler, so it is meant to run once per presenter
        /// instance.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_DeliveryTermLookupHandler.SetViewObject(m_ViewObject);
            m_DeliveryTermUnLocodeLookupHandler.SetViewObject(m_ViewObject);
            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_DestinationCountryLookupHandler.SetViewObject(m_ViewObject);
            m_BorderTransportCountryLookupHandler.SetViewObject(m_ViewObject);
            m_InvoiceTotalCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_VatAdjustmentCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_AllowableDiscountCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_InsuranceCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_OtherChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_TotalFreightChargesCurrencyLookupHandler.SetViewObject(m_ViewObject);
            m_AirportOfLoadingLookupHandler.SetViewObject(viewObject);
            m_AdditionsDeductionsLookupBehaviour.SetViewObject(viewObject);
            m_AiStatementLookupBehaviour.SetViewObject(m_ViewObject);
            m_GoodsLocationPresenter.SetViewObject(m_ViewObject);
            // A custom goods-location caption is applied only when data-element labels are
            // switched on and the label dictionary has a "Goods-Location" entry. Otherwise the
            // presenter keeps its own caption.
            string goodsLocationLabelName;
            if (m_ViewObject.UseDataElementLabelName && m_ViewObject.DataElementsLabelNames.TryGetValue("Goods-Location", out goodsLocationLabelName))
            {
                m_GoodsLocationPresenter.SetLabelCaption(goodsLocationLabelName);
            }
            m_SupervisingOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_PresentationOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);

            // Each manager starts tracking the view object here. TearDown later releases these
            // same managers, so every manager registered here should have a matching teardown.
            m_ValueBuildUpManager.Manage(viewObject);
            m_DeclarationCurrencyManager.Manage(viewObject);
            m_CdsInsuranceAmountManager.ManageViewObject(viewObject);
            m_CdsDeclarationCommodityCodeManager.Manage(viewObject);
            m_CdsDeclarationTypeManager.Manage(m_ViewObject);
            m_WarehouseChangedManager.Manage(viewObject);
            m_WarehouseAuthorisationManager.Manage(viewObject);
            // Must exist before SetupListControllers and SetupParties below, which call it for
            // every caption; moving this line later would cause a null reference there.
            m_CdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(m_ViewObject);

            SetupListControllers();
            SetupParties();

            // The goods-location control is placed in the view and joins the toggleable controls
            // last, after the lists and parties.
            m_View.SetGoodsLocationControl(m_GoodsLocationPresenter.View);
            m_ExternalDeclarationControls.Add(m_GoodsLocationPresenter);

            // Compares the declaration's internal type id with two fixed ids. One id hides the
            // acceptance date, the other makes it read-only. Any other type leaves the acceptance
            // date as it is.
            if (viewObject.InternalDeclarationType.Id.Equals(new Guid("55810589-0E65-4DCD-912C-A89A00882BC0")))
            {
                m_View.HideAcceptanceDate();
            }

            if (viewObject.InternalDeclarationType.Id.Equals(new Guid("4E85492A-C613-4333-8135-B040099E3F97")))
            {
                m_View.SetAcceptanceDateReadOnly();
            }

            // The presenter registers with the view and then the view is bound to the view object,
            // so binding happens only after every control above has been placed.
            m_View.SetPresenter(this);
            View.SetBindingSource(m_ViewObject);
            // Subscribes to the key-press manager, which raises events carrying a declaration id.
            // TearDown removes this handler.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;
            m_AdditionalInformationAddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Shipment);

            // When data-element labels are enabled, the view relabels its own controls from the
            // same dictionary used for the goods-location caption.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        /// <summary>
        /// Marks a control optional when any given data element's DataElementNumber equals that
        /// control's Tag. The same numbers, such as "3/39" or "8/3", are passed as Tag values when
        /// the lists and parties are set up. For example, a list holding only element "8/3" sets
        /// true on a control whose Tag equals it and false on all the others. An empty list sets
        /// false everywhere.
        /// </summary>
        public void SetOptionalDataElements(IList<ICdsDeclarationDataElement> dataElements)
        {
            foreach (var optionalisableControl in m_ExternalDeclarationControls)
            {
                optionalisableControl.ToggleOptionalState(dataElements.Any(x => x.DataElementNumber == optionalisableControl.Tag));
            }

            // The view's own controls are reset first so that elements left out of this call lose
            // any optional state from an earlier call. They are then marked from the plain list of
            // numbers.
            m_View.ResetControlsOptionalState();
            m_View.SetControlsToOptionalState((from element in dataElements select element.DataElementNumber).ToList());
        }

        /// <summary>
        /// Handles Alt shortcuts that expand or collapse a list. Events are ignored unless the main
        /// tab has focus and Alt is held, and also when the event's declaration id differs from
        /// this view object's id. That id check keeps one open declaration from reacting to keys
        /// meant for another.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            if (e.FocusedTab != FocusedTab.Main || !e.AltKey)
            {
                return;
            }

            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
            {
                return;
            }

            // Keys without an entry are ignored. For example, Alt+G on this declaration's main tab
            // toggles the guarantees list, while Alt+Z does nothing.
            IExpandableListControllerView view;
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out view))
            {
                view.ToggleExpandingList();
            }
        }

        /// <summary>
        /// Sets up each expandable list from the same pattern of arguments. The caption comes from
        /// the labels controller, using a resource caption and a data-element number, and that
        /// number is also passed as the Tag. The item cap is either 99 or 9999. The last two
        /// arguments are the entity's collection and the view object's matching collection. Each
        /// list is then placed in the view, given a shortcut letter and, at the end, added to the
        /// toggleable controls.
        /// </summary>
        private void SetupListControllers()
        {
            m_AuthorisationHolderListController.SetUp(

    new ExpandableControllerSetupArgs
    {
     Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AuthorisationHolderGridCaption, "3/39"),
     GridBuilderName = "grid://authorisationHolderGridBuilder",
     EntityFriendlyName = Resources.AuthorisationHolderEntityFriendlyName,
     ViewObject = m_ViewObject,
     MaximumNumberOfItems = 99,
     ModuleName = Resources.ModuleName,
     Tag = "3/39"
    },
    m_ViewObject.WrappedEntity.AuthorisationHolders, m_ViewObject.AuthorisationHolders);

            m_View.SetAuthorisationHolderControl(m_AuthorisationHolderListController.View);
            m_ExpandandableControllers.Add('H', m_AuthorisationHolderListController.View);

            m_ContainerListController.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ContainerGridCaption, "7/10"),
                    GridBuilderName = "grid://containerGridBuilder",
                    EntityFriendlyName = Resources.ContainerEntityFriendlyName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 9999,
                    ModuleName = Resources.ModuleName,
                    Tag = "7/10"
                },
                m_ViewObject.WrappedEntity.Containers, m_ViewObject.Containers);

            m_View.SetContainerControl(m_ContainerListController.View);
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            m_PreviousDocumentListControllerPresenter.SetUp(
            new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.PreviousDocumentsGridCaption, "2/1"),
                GridBuilderName = "grid://previousDocumentGrid",
                EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 9999,
                ModuleName = Resources.ModuleName,
                Tag = "2/1"
            },
            m_ViewObject.WrappedEntity.PreviousDocuments, m_ViewObject.PreviousDocuments);
            
            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListControllerPresenter.View);
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListControllerPresenter.View);
            // Rows of the previous-documents list are made read-only row by row by the callback
            // defined at the bottom of this class.
            m_PreviousDocumentListControllerPresenter.MakeReadOnlyRow(CheckPreviousDocumentRowIsReadOnly);

            m_FiscalReferenceListControllerPresenter.SetUp(
    new ExpandableControllerSetupArgs
    {
     Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.FiscalReferenceGridCaption, "3/40"),
     GridBuilderName = "grid://fiscalReferenceGrid",
     EntityFriendlyName = Resources.AdditionalFiscalReferenceEntityFriendlyName,
     ViewObject = m_ViewObject,
     MaximumNumberOfItems = 99,
     ModuleName = Resources.ModuleName,
     Tag = "3/40"
    },
    m_ViewObject.WrappedEntity.AdditionalFiscalReferences, m_ViewObject.FiscalReferences);

            m_View.SetFiscalReferenceListControl(m_FiscalReferenceListControllerPresenter.View);
            m_ExpandandableControllers.Add('F', m_FiscalReferenceListControllerPresenter.View);

            // Only the guarantees grid builder name goes through the labels controller, which is
            // given the data-element label flag. The other lists pass their builder names
            // directly.
            m_GuaranteeListControllerPresenter.SetUp(
    new ExpandableControllerSetupArgs
    {
     Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.GuaranteesGridCaption, "8/3"),
     GridBuilderName = m_CdsDeclarationLabelsController.SetGridBuilderName("grid://guaranteeGridBuilder", m_ViewObject.UseDataElementLabelName),
     EntityFriendlyName = Resources.GuaranteeEntityFriendlyName,
     ViewObject = m_ViewObject,
     MaximumNumberOfItems = 99,
     ModuleName = Resources.ModuleName,
     Tag = "8/3"
    },
    m_ViewObject.WrappedEntity.Guarantees, m_ViewObject.Guarantees);

            m_View.SetGuaranteesListControl(m_GuaranteeListControllerPresenter.View);
            m_ExpandandableControllers.Add('G', m_GuaranteeListControllerPresenter.View);

            m_SupplyChainActorListControllerPresenter.SetUp(
new ExpandableControllerSetupArgs
{
 Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.SupplyChainActorsGridCaption, "3/37"),
 GridBuilderName = "grid://supplyChainActorGrid",
 EntityFriendlyName = Resources.AdditionalSupplyChainActorEntityFriendlyName,
 ViewObject = m_ViewObject,
 MaximumNumberOfItems = 99,
 ModuleName = Resources.ModuleName,
 Tag = "3/37"
},
    m_ViewObject.WrappedEntity.AdditionalSupplyChainActors, m_ViewObject.SupplyChainActors);

            m_View.SetSupplyChainActorListControl(m_SupplyChainActorListControllerPresenter.View);
            m_ExpandandableControllers.Add('T', m_SupplyChainActorListControllerPresenter.View);

            // The additional-information list has a toolbar button and a context-menu item. Both
            // run the same Add From CRM command, which comes from the behaviour set up in
            // SetupPresenter.
            m_AdditionalInformationListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
                GridBuilderName = "grid://importDeclarationAdditionalInformationGridBuilder",
                EntityFriendlyName = Resources.AdditionalInformationEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "2/2",
                ExpandableGridToolbarButtonArgs = new List<ExpandableGridToolbarButtonArgs>
                            {
                                new ExpandableGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 30,m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                            },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsHeaderArgs>
                                {
                                    new ContextMenuButtonItemsHeaderArgs(10, "Add From CRM", Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                                }
            }, m_ViewObject.WrappedEntity.AdditionalInformation, m_ViewObject.AdditionalInformationList);
            // Replaces the list's default lookup with the grid lookup behaviour resolved for
            // header additional information. That behaviour received the view object earlier in
            // SetupPresenter.
            m_AdditionalInformationListControllerPresenter.CustomLookupAction = m_AiStatementLookupBehaviour.LookupAction;
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListControllerPresenter.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListControllerPresenter.View);

            // This list edits the other additions and deductions nested under the value build-up,
            // not a top-level collection of the declaration.
            m_AdditionsAndDeductionsListControllerPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.OtherAdditionsAndDeductionsGridCaption, "4/9"),
                    GridBuilderName = "grid://additionsAndDeductionsGridBuilder",
                    EntityFriendlyName = Resources.AdditionDeductionEntityFriendlyName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    ModuleName = Resources.ModuleName,
                    Tag = "4/9"
                },
               m_ViewObject.WrappedEntity.ValueBuildUp.OtherAdditionsAndDeductions, m_ViewObject.ValueBuildUp.OtherAdditionsAndDeductions);

            m_AdditionsAndDeductionsListControllerPresenter.CustomLookupAction = m_AdditionsDeductionsLookupBehaviour.LookupAction;

            m_View.SetOtherAdditionsAndDeductionsListControl(m_AdditionsAndDeductionsListControllerPresenter.View);
            m_ExpandandableControllers.Add('A', m_AdditionsAndDeductionsListControllerPresenter.View);

            // The order here fixes the order in which read-only and optional toggles reach the
            // lists.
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
        /// Creates one party presenter per declaration role: exporter, importer, declarant, seller,
        /// buyer and representative. Each receives its party object from the view object, a caption
        /// and data-element tag, a false flag and the shared add-to-CRM action. All six share the
        /// one account-lookup command from the party lookup manager. Each party view is placed in
        /// the view, and the six presenters join the toggleable controls once all are created.
        /// </summary>
        private void SetupParties()
        {
            var exporter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Exporter,
                m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ExporterPartiesControlCaption, "3/1"),
                "3/1",
                false, m_AddAccountToCrm.AddAccountToCrm);

            exporter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetExporterControl(exporter.View);

            var importer = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Importer,
                m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ImporterPartiesControlCaption, "3/15"),
                "3/15",
                false, m_AddAccountToCrm.AddAccountToCrm);

            importer.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetImporterControl(importer.View);

            var declarant = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Declarant,
                  m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DeclarantPartiesControlCaption, "3/17"),
                  "3/17",
                  false, m_AddAccountToCrm.AddAccountToCrm);

            declarant.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetDeclarantControl(declarant.View);

            var seller = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Seller,
                m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.SellerPartiesControlCaption, "3/24"),
                "3/24",
                false, m_AddAccountToCrm.AddAccountToCrm);

            seller.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetSellerControl(seller.View);

            var buyer = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Buyer,
                m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.BuyerPartiesControlCaption, "3/26"),
                "3/26",
                false, m_AddAccountToCrm.AddAccountToCrm);

            buyer.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetBuyerControl(buyer.View);

            var representative = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Representative,
                m_CdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.RepresentativePartiesControlCaption, "3/19"),
                "3/19",
                false, m_AddAccountToCrm.AddAccountToCrm);

            representative.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetRepresentativeControl(representative.View);

            m_ExternalDeclarationControls.Add(exporter);
            m_ExternalDeclarationControls.Add(importer);
            m_ExternalDeclarationControls.Add(declarant);
            m_ExternalDeclarationControls.Add(seller);
            m_ExternalDeclarationControls.Add(buyer);
            m_ExternalDeclarationControls.Add(representative);
        }

        /// <summary>
        /// Releases the view, the list controllers, the managers and the goods-location presenter.
        /// Each call is guarded by a null check except the currency manager's teardown. Removing
        /// the key handler keeps a closed editor from reacting to later key presses. It also stops
        /// the key-press manager's event from holding a reference to this presenter.
        /// </summary>
        public void TearDown()
        {
            if (m_View != null)
            {
                m_View.Teardown();
            }

            if (m_AuthorisationHolderListController != null)
            {
                m_AuthorisationHolderListController.TearDown();
            }

            if (m_ContainerListController != null)
            {
                m_ContainerListController.TearDown();
            }

            if (m_FiscalReferenceListControllerPresenter != null)
            {
                m_FiscalReferenceListControllerPresenter.TearDown();
            }

            if (m_GuaranteeListControllerPresenter != null)
            {
                m_GuaranteeListControllerPresenter.TearDown();
            }

            if (m_PreviousDocumentListControllerPresenter != null)
            {
                m_PreviousDocumentListControllerPresenter.TearDown();
            }

            if (m_SupplyChainActorListControllerPresenter != null)
            {
                m_SupplyChainActorListControllerPresenter.TearDown();
            }

            if (m_ValueBuildUpManager != null)
            {
                m_ValueBuildUpManager.TearDown();
            }

            if (m_CdsInsuranceAmountManager != null)
            {
                m_CdsInsuranceAmountManager.TearDown();
            }

            m_DeclarationCurrencyManager.TearDown();

            if (m_GoodsLocationPresenter != null)
            {
                // The goods-location presenter is told that its host closed, rather than torn down
                // like the lists.
                m_GoodsLocationPresenter.HostClosed();
            }

            if (m_AdditionalInformationListControllerPresenter != null)
            {
                m_AdditionalInformationListControllerPresenter.TearDown();
            }

            if (m_CdsDeclarationCommodityCodeManager != null)
            {
                m_CdsDeclarationCommodityCodeManager.TearDown();
            }

            if (m_CdsDeclarationTypeManager != null)
            {
                m_CdsDeclarationTypeManager.TearDown();
            }

            if (m_WarehouseChangedManager != null)
            {
                m_WarehouseChangedManager.TearDown();
            }

            if (m_WarehouseAuthorisationManager != null)
            {
                m_WarehouseAuthorisationManager.TearDown();
            }

            if (m_KeyPressManager != null)
            {
                m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
            }
        }

        /// <summary>
        /// Despite the name, the flag means editable. It is forwarded unchanged to every gathered
        /// control first and then to the view, so the lists, parties, goods location and the view's
        /// own controls switch together.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            foreach (var editableControl in m_ExternalDeclarationControls)
            {
                editableControl.ToggleReadOnlyState(isEditable);
            }

            m_View.ToggleReadOnlyState(isEditable);
        }

        /// <summary>
        /// This and the next three methods only forward to the view. They do not touch the gathered
        /// controls, so list and party controls stay as they are.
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
        /// Lookup commands bound by the view. Each is copied once from its handler in
        /// CreateCommands, and the private setters keep them fixed for the life of the presenter.
        /// </summary>
        public ICommand DeliveryTermLookupCommand { get; private set; }

        public ICommand DeliveryTermUnLocodeLookupCommand { get; private set; }

        public ICommand DispatchCountryLookupCommand { get; private set; }

        public ICommand DestinationCountryLookupCommand { get; private set; }

        public ICommand BorderTransportCountryLookupCommand { get; private set; }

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

        #region Private Methods
        /// <summary>
        /// Row callback for the previous-documents list. A row is read-only only when its data
        /// source implements ICanBeReadOnly and reports IsReadOnly. Any other data source, null
        /// included, makes the row editable.
        /// </summary>
        private bool CheckPreviousDocumentRowIsReadOnly(object rowDataSource)
        {
            var dataSource = rowDataSource as ICanBeReadOnly;
            if (dataSource != null)
            {
                return dataSource.IsReadOnly;
            }

            return false;
        }
        #endregion
    }
}
