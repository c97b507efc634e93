/*
 * Drives the header section of a C21 import declaration editor by wiring one view to a declaration
 * view object and to the sub-presenters for parties, list grids, procedure codes, goods location
 * and lookups. The constructor stores injected collaborators, resolves a list factory and several
 * named behaviours from the Unity container, resolves lookup behaviours by string key and copies
 * their commands into public properties. SetupPresenter must then be called once with the
 * declaration: it binds the view, hands the view object to every lookup handler and manager,
 * builds the label-caption controller and only then creates the lists, parties and procedure
 * codes. Each sub-presenter built there is recorded so ToggleReadOnlyState can fan out to it, and
 * the lists are also entered in a char-keyed map so Alt shortcuts on the header tab can expand or
 * collapse them. TearDown releases the sub-presenters and unsubscribes the key-press handler.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.C21
{
    /// <summary>
    /// Header presenter for C21 declarations; it owns no declaration data itself and forwards
    /// everything to the view, the sub-presenters and the behaviours it coordinates.
    /// </summary>
    public class CdsC21DeclarationHeaderPresenter : ICdsC21DeclarationHeaderPresenter
    {
        private readonly ICdsC21DeclarationHeaderView m_View;

        #region Parties
        private readonly IPartyPresenterFactory m_PartyPresenterFactory;
        private readonly ICdsPartyLookupManager m_PartyLookupManager;
        #endregion

        #region Expandable Lists
        /// <summary>
        /// SetupPresenter fills this with the goods location, procedure codes, party and list
        /// presenters, and ToggleReadOnlyState walks it. Entries are only ever added, never
        /// removed.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls = new List<ICdsToggleableControl>();

        private readonly IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> m_PreviousDocumentListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> m_AuthorisationHolderListController;
        private readonly IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> m_GuaranteeListControllerPresenter;
        private readonly IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> m_AdditionalInformationListController;
        private readonly IExpandableItemListControllerPresenter<ICdsTaxline> m_TaxlineListController;
        private readonly IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationListController;
        private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;

        /// <summary>
        /// Maps the letter pressed together with Alt to the list view it toggles.
        /// SetupListControllers fills it with 'X', 'V', 'I', 'C', 'H', 'G', 'O' and 'P'.
        /// Dictionary.Add throws on a repeated key, so SetupPresenter can run only once per
        /// instance.
        /// </summary>
        private readonly IDictionary<Char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();
        /// <summary>
        /// Null until SetupPresenter assigns it. Every setup step and the key handler read this
        /// field, and the key handler is subscribed only after it is set.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Grid lookup behaviour whose LookupAction goes into the documents, certificates and
        /// authorisations list arguments.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_DocumentCertificateAuthorisationBehaviour;
        /// <summary>
        /// Grid lookup behaviour resolved under the C21 additional-information key. Its
        /// LookupAction replaces the additional information list's lookup.
        /// </summary>
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementCodeLookupBehaviour;

        /// <summary>
        /// Resolved by name from the container in the constructor. SetupProcedureCodes configures
        /// it and then hands it to the toggle behaviour.
        /// </summary>
        private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;
        /// <summary>
        /// Supplies ToggleCpcProcedureCodesCommand. It is set up with the view, the view object and
        /// the expanding list presenter.
        /// </summary>
        private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;
        private readonly IExpandableItemListControllerPresenter<ICdsPackage> m_PackageListController;
        private readonly IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> m_ContainerListController;


        #endregion

        /// <summary>
        /// Exposes the C21 view through the general header view interface.
        /// </summary>
        public ICdsDeclarationHeaderView View
        {
            get { return m_View; }
        }


        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        /// <summary>
        /// Assigned once in CreateCommands from the CPC toggle behaviour.
        /// </summary>
        public ICommand ToggleCpcProcedureCodesCommand { get; set; }

        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_DispatchCountryLookupHandler;
        /// <summary>
        /// Holds the dispatch-country handler's LookupCommand as it was when CreateCommands ran; it
        /// does not track later changes to the handler's property.
        /// </summary>
        public ICommand DispatchCountryLookupCommand { get; private set; }
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_CommodityCodeLookupHandler;
        public ICommand CommodityCodeLookupCommand { get; set; }
        /// <summary>
        /// SetupPresenter subscribes to this manager's KeyPress event and TearDown unsubscribes.
        /// </summary>
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly IC21DispatchCountryManager m_C21DispatchCountryManager;
        private readonly IC21AdditionalInformationManager m_C21AdditionalInformationManager;

        /// <summary>
        /// Used only to pass to the C21 additional information manager in SetupPresenter.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_SupervisingOfficeLookupHandler;
        public ICommand SupervisingOfficeLookupCommand { get; private set; }

        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PresentationOfficeLookupHandler;
        public ICommand PresentationOfficeLookupCommand { get; private set; }

        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_WarehouseLookupHandler;
        public ICommand WarehouseLookupCommand { get; private set; }

        /// <summary>
        /// Supplies the add-from-CRM command used by both the toolbar button and the context menu
        /// item on the additional information list.
        /// </summary>
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        /// <summary>
        /// Supplies the add-from-CRM command for the documents, certificates and authorisations
        /// list.
        /// </summary>
        private readonly ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour m_DocumentsAndCertificatesAddFromCrmBehaviour;
        /// <summary>
        /// Each party presenter's callback hands its party view object to this to add an account to
        /// CRM.
        /// </summary>
        private readonly IAddAccountToCrm m_AddAccountToCrm;
        /// <summary>
        /// Not injected: SetupPresenter creates it from the view object. It produces the captions
        /// and grid builder names used by the parties and lists, so it must exist before
        /// SetupListControllers and SetupParties run.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_ToggleCdsDeclarationLabelsController;

        /// <summary>
        /// Stores the injected services, resolves named registrations from the container and
        /// resolves seven lookup behaviours by composite keys. Nothing is bound to a declaration
        /// here; that waits for SetupPresenter.
        /// </summary>
        public CdsC21DeclarationHeaderPresenter(ICdsC21DeclarationHeaderView view,
                                                IPartyPresenterFactory partyPresenterFactory,
                                                IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> previousDocumentListControllerPresenter,
                                                IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> authorisationHolderListController,
                                                IExpandableListControllerPresenter<ICdsGuarantee, GuaranteeViewObject> guaranteeListControllerPresenter,
                                                IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> containerListController,
                                                IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> additionalInformationListController,
                                                IGoodsLocationPresenter goodsLocationPresenter,
                                                ICdsPartyLookupManager partyLookupManager,
                                                ICdsProcedureCodesPresenter procedureCodesPresenter,
                                                IUnityContainer unityContainer,
                                                ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory,
                                                IKeyPressManager keyPressManager,
                                                IC21DispatchCountryManager c21DispatchCountryManager,
                                                IC21AdditionalInformationManager c21AdditionalInformationManager,
                                                ISequoiaEntityLookupService lookupService,
                                                ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour,
                                                ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour documentsAndCertificatesAddFromCrmBehaviour,
                                                IAddAccountToCrm addAccountToCrm)
        {
            m_View = view;
            m_PartyPresenterFactory = partyPresenterFactory;
            m_PartyLookupManager = partyLookupManager;

            m_PreviousDocumentListControllerPresenter = previousDocumentListControllerPresenter;
            m_AuthorisationHolderListController = authorisationHolderListController;
            m_GuaranteeListControllerPresenter = guaranteeListControllerPresenter;

            m_GoodsLocationPresenter = goodsLocationPresenter;

            // Named registration used to create the package, tax line and document-reference
            // item-list controllers, which are not injected directly.
            var listFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CdsDeclaration");

            m_AdditionalInformationListController = additionalInformationListController;
            m_PackageListController = listFactory.ResolveItemList<ICdsPackage>();
            m_TaxlineListController = listFactory.ResolveItemList<ICdsTaxline>();
            m_DocumentCertificateAuthorisationListController = listFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();
            m_ContainerListController = containerListController;

            m_ProcedureCodesPresenter = procedureCodesPresenter;

            m_KeyPressManager = keyPressManager;
            m_C21DispatchCountryManager = c21DispatchCountryManager;
            m_C21AdditionalInformationManager = c21AdditionalInformationManager;

            m_LookupService = lookupService;

            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_DocumentsAndCertificatesAddFromCrmBehaviour = documentsAndCertificatesAddFromCrmBehaviour;

            m_AddAccountToCrm = addAccountToCrm;
            // The procedure-code list presenter and the CPC toggle behaviour come from named
            // container registrations and are kept as fields.
            m_ExpandingCpcProcedureCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");
            m_CpcCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");

            // The grid lookups are keyed by entity interface name. The additional information key
            // is formatted as "ICdsAdditionalInformation-C21".
            m_DocumentCertificateAuthorisationBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsDocumentCertificateAuthorisationReference");
            m_AiStatementCodeLookupBehaviour = lookupBehaviourFactory.ResolveGrid(string.Format("{0}-C21", "ICdsAdditionalInformation"));
            // Keys are built as "interface-qualifier". For example,
            // string.Format("{0}-DispatchCountry", "ICountryLookup") gives
            // "ICountryLookup-DispatchCountry". The supervising and presentation offices share one
            // lookup interface and differ only in the suffix.
            m_DispatchCountryLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-DispatchCountry", "ICountryLookup"));
            m_CommodityCodeLookupHandler = lookupBehaviourFactory.Resolve("CommodityCode");
            m_SupervisingOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsSupervisingOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            m_PresentationOfficeLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-ICdsPresentationOffice", "ICdsSupervisingAndPresentationOfficeLookup"));
            m_WarehouseLookupHandler = lookupBehaviourFactory.Resolve(string.Format("{0}-CdsWarehouse", "IWarehousePremisesLookup"));
            // Must stay last: CreateCommands reads LookupCommand from the handlers and the toggle
            // behaviour assigned above, and would meet null fields if called earlier.
            CreateCommands();
        }

        /// <summary>
        /// Copies each behaviour's command into the public command properties so the view can bind
        /// to them.
        /// </summary>
        private void CreateCommands()
        {
            ToggleCpcProcedureCodesCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;
            DispatchCountryLookupCommand = m_DispatchCountryLookupHandler.LookupCommand;
            CommodityCodeLookupCommand = m_CommodityCodeLookupHandler.LookupCommand;
            SupervisingOfficeLookupCommand = m_SupervisingOfficeLookupHandler.LookupCommand;
            PresentationOfficeLookupCommand = m_PresentationOfficeLookupHandler.LookupCommand;
            WarehouseLookupCommand = m_WarehouseLookupHandler.LookupCommand;
        }

        /// <summary>
        /// Binds the presenter to one declaration. The order matters: the view and the lookup
        /// handlers receive the view object first, the label controller is created next, and then
        /// lists, parties and procedure codes are built. The goods location control is placed and
        /// keyboard shortcuts are hooked after that.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject declarationToPresent)
        {
            // Gives the view a back reference to this presenter before any binding source is set.
            m_View.SetPresenter(this);

            m_ViewObject = declarationToPresent;
            m_View.SetBindingSource(m_ViewObject);

            // The goods location presenter gets the view object before its caption is changed and
            // before its view is placed at the end of this method.
            m_GoodsLocationPresenter.SetViewObject(m_ViewObject);

            string caption;
            // The custom caption is used only when the flag is on and the labels dictionary has a
            // "Goods-Location" entry. Otherwise TryGetValue returns false and the presenter keeps
            // its own caption.
            if (m_ViewObject.UseDataElementLabelName && m_ViewObject.DataElementsLabelNames.TryGetValue("Goods-Location", out caption))
            {
                m_GoodsLocationPresenter.SetLabelCaption(caption);
            }

            // Every lookup handler needs the view object before its command can act on the
            // declaration.
            m_DispatchCountryLookupHandler.SetViewObject(m_ViewObject);
            m_CommodityCodeLookupHandler.SetViewObject(m_ViewObject);

            m_SupervisingOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_PresentationOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);

            // The C21 managers start managing this declaration here; TearDown stops them.
            m_C21DispatchCountryManager.Manage(m_ViewObject);
            m_C21AdditionalInformationManager.Manage(m_ViewObject, m_LookupService);

            // Additional-information CRM import is set up at header level; the documents behaviour
            // takes only the view object.
            m_AdditionalInformationAddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Header);
            m_DocumentsAndCertificatesAddFromCrmBehaviour.Setup(m_ViewObject);
// Must come before SetupListControllers and SetupParties, because both call this controller for
// captions and grid builder names.
m_ToggleCdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(m_ViewObject);
            SetupListControllers();
            SetupParties();
            SetupProcedureCodes();

            // The goods location view is placed last and added to the read-only list after the
            // lists, parties and procedure codes.
            m_View.SetGoodsLocationControl(m_GoodsLocationPresenter.View);
            m_ExternalDeclarationControls.Add(m_GoodsLocationPresenter);

            // Subscribing after m_ViewObject is set means the handler never compares against a
            // null view object.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;

            // Label captions are swapped once, at setup. Clearing the flag later does not restore
            // the default labels.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }

        /// <summary>
        /// Filters the key-press events down to this header. Example: Alt+G on the header tab of
        /// this declaration toggles the guarantee list. The same keys on another tab, without Alt,
        /// or from a declaration with a different id are ignored, as is an unmapped key such as
        /// 'Z'.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            // The event must be for the header tab and have Alt held; either failing ends
            // handling.
            if (e.FocusedTab != FocusedTab.Header || !e.AltKey)
                return;

            // Events carrying another declaration's unique id are dropped, so this editor reacts
            // only to its own keystrokes.
            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
                return;

            IExpandableListControllerView controller;
            // TryGetValue makes unmapped keys a no-op instead of an exception.
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out controller))
            {
                controller.ToggleExpandingList();
            }
        }

        /// <summary>
        /// Sets up the procedure codes control and its expanding CPC list, then places both views
        /// in the header.
        /// </summary>
        private void SetupProcedureCodes()
        {
            m_ProcedureCodesPresenter.SetupPresenter(m_ViewObject);
            // The expanding list is configured with a grid builder name, the view object and 200
            // before the toggle behaviour receives it.
            m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObject, 200);
            // The toggle behaviour needs the already set-up list presenter and the view, because
            // its command shows or hides that list.
            m_CpcCodesListBehaviour.Setup(m_View, m_ViewObject, m_ExpandingCpcProcedureCodesListPresenter);
            m_View.SetProcedureCodesControl(m_ProcedureCodesPresenter.View);
            m_View.SetProcedureCodesListControl(m_ExpandingCpcProcedureCodesListPresenter.View);
            // Only the procedure codes presenter joins the read-only list; the expanding CPC list
            // presenter does not.
            m_ExternalDeclarationControls.Add(m_ProcedureCodesPresenter);
        }

        /// <summary>
        /// Builds the exporter, importer, declarant and representative presenters in the same way.
        /// Each gets its party view object, a caption from the label controller, the matching tag
        /// ("3/1", "3/15", "3/17" or "3/19"), false, and a callback that adds the party to CRM.
        /// </summary>
        private void SetupParties()
        {
            var exporterPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Exporter,
                                                                    m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ExporterPartiesControlCaption, "3/1"),
                                                                    "3/1", false,
                                                                    (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            // All four parties share the one LookupAccountCommand from the party lookup manager.
            exporterPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetExporterControl(exporterPartyPresenter.View);

            var importerPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Importer,
                                                                    m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ImporterPartiesControlCaption, "3/15"),
                                                                     "3/15", false,
                                                                     (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            importerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetImporterControl(importerPartyPresenter.View);

            var declarantPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Declarant,
                                                                    m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DeclarantPartiesControlCaption, "3/17"),
                                                                    "3/17", false,
                                                                    (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            declarantPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetDeclarantControl(declarantPartyPresenter.View);

            var representativePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(m_ViewObject.Representative,
                                                                    m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.RepresentativePartiesControlCaption, "3/19"),
                                                                    "3/19", false,
                                                                    (partyViewObject) => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
            representativePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
            m_View.SetRepresentativeControl(representativePartyPresenter.View);

            // The parties join the read-only list only after all four views are placed.
            m_ExternalDeclarationControls.Add(exporterPartyPresenter);
            m_ExternalDeclarationControls.Add(importerPartyPresenter);
            m_ExternalDeclarationControls.Add(declarantPartyPresenter);
            m_ExternalDeclarationControls.Add(representativePartyPresenter);
        }

        /// <summary>
        /// Configures every header list. Item-list controllers take ExpandableItemListArgs naming
        /// the view-object property to manage and the "DeclarationItemsBindingSource" row source.
        /// Entity-list controllers take ExpandableControllerSetupArgs plus the domain collection
        /// from WrappedEntity and the matching view-object collection. After setup, each list's
        /// view is placed in the header and registered under its Alt shortcut letter.
        /// </summary>
        private void SetupListControllers()
        {
            // Tax lines are capped at 99. Their grid builder name comes from the label controller
            // and depends on the view object's UseDataElementLabelName flag.
            m_TaxlineListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.TaxLinesGridCaption, "4/3"),
                EntityFriendlyName = Resources.TaxlineEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://taxlineGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Taxlines",
                NameOfPropertyToManage = "Taxlines",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "4/3",
                ViewObject = m_ViewObject
            });
            m_View.SetTaxlineListControl(m_TaxlineListController.View);
            // Alt+X toggles the tax line list.
            m_ExpandandableControllers.Add('X', m_TaxlineListController.View);

            // Previous documents use the C21 grid builder and are capped at 10098. The controller
            // receives both the domain PreviousDocuments and the view object's PreviousDocuments.
            m_PreviousDocumentListControllerPresenter.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.PreviousDocumentsGridCaption, "2/1"),
                    GridBuilderName = "grid://c21PreviousDocumentGrid",
                    EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 10098,
                    ModuleName = Resources.ModuleName,
                    Tag = "2/1"
                },
            m_ViewObject.WrappedEntity.PreviousDocuments,
            m_ViewObject.PreviousDocuments);

            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListControllerPresenter.View);
            // Alt+V toggles the previous documents list.
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListControllerPresenter.View);
            // Registered after SetUp; the controller uses CheckPreviousDocumentRowIsReadOnly to
            // decide, row by row, which rows are read-only.
            m_PreviousDocumentListControllerPresenter.MakeReadOnlyRow(CheckPreviousDocumentRowIsReadOnly);

            // Additional information uses the C21 grid builder and is capped at 99. It gets an
            // extra toolbar button and a context menu item, both bound to the same add-from-CRM
            // command and both given 3.
            m_AdditionalInformationListController.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
                    GridBuilderName = "grid://c21additionalInformationGridBuilder",
                    EntityFriendlyName = Resources.AdditionalInformationEntityFriendlyName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 99,
                    ModuleName = Resources.ModuleName,
                    Tag = "2/2",
                    ExpandableGridToolbarButtonArgs = new List<ExpandableGridToolbarButtonArgs>
                    {
                        new ExpandableGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                    },
                    ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsHeaderArgs>
                    {
                        new ContextMenuButtonItemsHeaderArgs(3, "Add From CRM", Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                    }
                },
                m_ViewObject.WrappedEntity.AdditionalInformation,
                m_ViewObject.AdditionalInformationList);

            // The statement-code lookup needs the view object before its LookupAction replaces the
            // controller's own lookup on the next line. The assignment comes after SetUp.
            m_AiStatementCodeLookupBehaviour.SetViewObject(m_ViewObject);
            m_AdditionalInformationListController.CustomLookupAction = m_AiStatementCodeLookupBehaviour.LookupAction;
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListController.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListController.View);

            // Documents, certificates and authorisations take their custom lookup through the
            // arguments rather than a property. Like the additional information list, they get an
            // add-from-CRM toolbar button and a context menu item sharing one command.
            var docCertArgs = new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.DocumentsCertificatesAndAuthorisationsGridCaption, "2/3"),
                EntityFriendlyName = Resources.DocumentsCertificatesAndAuthorisationsEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://documentCertificateAuthorisationReferenceGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "DocumentCertificateAuthorisationReferences",
                NameOfPropertyToManage = "DocumentCertificateAuthorisationReferences",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "2/3",
                ViewObject = m_ViewObject,
                CustomLookupAction = m_DocumentCertificateAuthorisationBehaviour.LookupAction,
                ExpandableItemToobarButtonArgs = new List<ExpandableItemGridToolbarButtonArgs>
                {
                    new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)

                },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs>
                {
                    new ContextMenuButtonItemsArgs(3, "Add From CRM", Resources.AddFromCrm, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
                }
            };
            m_DocumentCertificateAuthorisationListController.Setup(docCertArgs);
            // The lookup behaviour gets its view object after the list is set up, although its
            // LookupAction was already placed in docCertArgs.
            m_DocumentCertificateAuthorisationBehaviour.SetViewObject(m_ViewObject);
            m_View.SetDocumentsCertificatesAndAuthorisationsListControl(m_DocumentCertificateAuthorisationListController.View);
            // Alt+C toggles the documents, certificates and authorisations list.
            m_ExpandandableControllers.Add('C', m_DocumentCertificateAuthorisationListController.View);

            // Authorisation holders are tagged "3/39" and capped at 99. They keep a fixed grid
            // builder name with no label-controller choice.
            m_AuthorisationHolderListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AuthorisationHolderGridCaption, "3/39"),
                GridBuilderName = "grid://authorisationHolderGridBuilder",
                EntityFriendlyName = Resources.AuthorisationHolderEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "3/39"
            },
            m_ViewObject.WrappedEntity.AuthorisationHolders,
            m_ViewObject.AuthorisationHolders);
            m_View.SetAuthorisationHolderListControl(m_AuthorisationHolderListController.View);
            // Alt+H toggles the authorisation holder list.
            m_ExpandandableControllers.Add('H', m_AuthorisationHolderListController.View);

            // Guarantees pass true to SetGridBuilderName where the item lists pass the view
            // object's UseDataElementLabelName flag.
            m_GuaranteeListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.GuaranteesGridCaption, "8/3"),
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://guaranteeGridBuilder", true),
                EntityFriendlyName = Resources.GuaranteeEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "8/3"
            },
            m_ViewObject.WrappedEntity.Guarantees,
            m_ViewObject.Guarantees);
            m_View.SetGuaranteeListControl(m_GuaranteeListControllerPresenter.View);
            // Alt+G toggles the guarantee list.
            m_ExpandandableControllers.Add('G', m_GuaranteeListControllerPresenter.View);

            // Containers use the C21 grid builder and are capped at 19998.
            m_ContainerListController.SetUp(
                new ExpandableControllerSetupArgs
                {
                    Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ContainerGridCaption, "7/10"),
                    GridBuilderName = "grid://c21ContainerGridBuilder",
                    EntityFriendlyName = Resources.ContainerEntityFriendlyName,
                    ViewObject = m_ViewObject,
                    MaximumNumberOfItems = 19998,
                    ModuleName = Resources.ModuleName,
                    Tag = "7/10"
                },
                m_ViewObject.WrappedEntity.Containers,
                m_ViewObject.Containers);
            m_View.SetContainerListControl(m_ContainerListController.View);
            // Alt+O toggles the container list.
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            // Packages mirror the tax line setup: capped at 99, managed through the "Packages"
            // property, with the grid builder name chosen from the flag.
            m_PackageListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPackagesGridCaption, "6/10"),
                EntityFriendlyName = Resources.PackageEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://importDeclarationPackagesGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Packages",
                NameOfPropertyToManage = "Packages",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "6/10",
                ViewObject = m_ViewObject
            });
            m_View.SetPackageListControl(m_PackageListController.View);
            // Alt+P toggles the package list.
            m_ExpandandableControllers.Add('P', m_PackageListController.View);

            // ToggleReadOnlyState visits these lists in this order, after the parties and
            // procedure codes added before them.
            m_ExternalDeclarationControls.Add(m_PreviousDocumentListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_DocumentCertificateAuthorisationListController);
            m_ExternalDeclarationControls.Add(m_AdditionalInformationListController);
            m_ExternalDeclarationControls.Add(m_TaxlineListController);
            m_ExternalDeclarationControls.Add(m_AuthorisationHolderListController);
            m_ExternalDeclarationControls.Add(m_GuaranteeListControllerPresenter);
            m_ExternalDeclarationControls.Add(m_ContainerListController);
            m_ExternalDeclarationControls.Add(m_PackageListController);
        }

        /// <summary>
        /// Tears down the view and each sub-presenter. Null-conditional calls skip any collaborator
        /// that is null, but the two C21 managers are called directly, so they must be non-null.
        /// The goods location presenter is told its host closed rather than torn down.
        /// </summary>
        public void TearDown()
        {
            m_View?.Teardown();

            m_TaxlineListController?.TearDown();
            m_PreviousDocumentListControllerPresenter?.TearDown();
            m_AdditionalInformationListController?.TearDown();
            m_DocumentCertificateAuthorisationListController?.TearDown();
            m_ProcedureCodesPresenter?.TearDown();
            m_ExpandingCpcProcedureCodesListPresenter?.TearDown();
            m_AuthorisationHolderListController?.TearDown();
            m_GuaranteeListControllerPresenter?.TearDown();
            m_ContainerListController?.TearDown();
            m_PackageListController?.TearDown();
            m_GoodsLocationPresenter?.HostClosed();
            m_C21DispatchCountryManager.TearDown();
            m_C21AdditionalInformationManager.TearDown();

            // Unsubscribing drops the key-press manager's delegate reference to this presenter, so
            // shortcuts stop reaching a closed header.
            if (m_KeyPressManager != null)
            {
                m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
            }
        }

        /// <summary>
        /// Passes the same isEditable value to every recorded sub-presenter first and then to the
        /// header view itself. With nothing recorded, for example before SetupPresenter, only the
        /// view is toggled.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            foreach (var externalDeclarationControl in m_ExternalDeclarationControls)
                externalDeclarationControl.ToggleReadOnlyState(isEditable);
            m_View.ToggleReadOnlyState(isEditable);
        }

        /// <summary>
        /// Delegates straight to the view.
        /// </summary>
        public void SetBadgeReadOnly()
        {
            m_View.SetBadgeReadOnly();
        }

        /// <summary>
        /// Delegates straight to the view to switch it to its template controls.
        /// </summary>
        public void SetupTemplate()
        {
            m_View.SetupTemplateControls();
        }

        /// <summary>
        /// Delegates to the view; no sub-presenter is involved.
        /// </summary>
        public void SetDeclarationTypeReadOnly()
        {
            m_View.SetDeclarationTypeReadOnly();
        }

        /// <summary>
        /// Delegates to the view; the warehouse lookup command is left as it is.
        /// </summary>
        public void HideWarehouseSiteControls()
        {
            m_View.HideWarehouseSiteControls();
        }

        /// <summary>
        /// Row predicate for the previous documents list. A row is read-only only if its data
        /// source implements ICanBeReadOnly and reports IsReadOnly true. A null source, or one of
        /// any other type, makes the "as" cast yield null, so the result is false.
        /// </summary>
        private Boolean CheckPreviousDocumentRowIsReadOnly(Object rowDataSource)
        {
            var readOnly = rowDataSource as ICanBeReadOnly;
            return readOnly != null && readOnly.IsReadOnly;
        }
    }
}
