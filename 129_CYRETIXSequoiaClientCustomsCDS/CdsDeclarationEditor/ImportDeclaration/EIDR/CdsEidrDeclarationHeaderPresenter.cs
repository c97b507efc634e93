/*
 * Presents the header part of an import declaration editor: it binds one CdsDeclarationViewObject
 * to a header view, wires party and office lookups, and hosts child presenters for goods location,
 * procedure codes and six expandable lists. The constructor only resolves collaborators and builds
 * commands. SetupPresenter must run next, because it stores the view object that every command
 * handler, lookup behaviour and list controller reads and writes. The child controls collected
 * during setup receive ToggleReadOnlyState calls. Alt-key presses toggle lists through a
 * character-to-list map. TearDown releases the child presenters and managers and drops the
 * key-press subscription.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsControls.CdsProcedureCodes;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;


namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.EIDR
{
    /// <summary>
    /// Holds no declaration data of its own; all edits go through m_ViewObject, so the view, the
    /// lookup behaviours and the list controllers all see the same object.
    /// </summary>
    public class CdsEidrDeclarationHeaderPresenter : ICdsEidrDeclarationHeaderPresenter
    {
        #region Members

        private readonly ICdsEidrDeclarationHeaderView m_View;
        /// <summary>
        /// Filled during SetupPresenter with the procedure codes presenter, the six list
        /// controllers and the goods location presenter, eight entries in all; empty before setup,
        /// when ToggleReadOnlyState reaches only the view.
        /// </summary>
        private readonly IList<ICdsToggleableControl> m_ExternalDeclarationControls = new List<ICdsToggleableControl>();
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Null until SetupPresenter assigns it; any command handler run before that throws when it
        /// dereferences this field.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PersonPresentingLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_ImporterLookupBehaviour;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_RepresentativeLookupBehaviour;
        private readonly IGoodsLocationPresenter m_GoodsLocationPresenter;
        private readonly IC21DispatchCountryManager m_C21DispatchCountryManager;
        private readonly ICdsProcedureCodesPresenter m_ProcedureCodesPresenter;
        private readonly IExpandingItemListPresenter m_ExpandingCpcProcedureCodesListPresenter;
        private readonly IToggleExpandingListBehaviour m_CpcCodesListBehaviour;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IExpandableItemListControllerPresenter<ICdsPackage> m_PackageListController;
        private readonly IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> m_PreviousDocumentListControllerPresenter;
        private readonly IExpandableItemListControllerPresenter<ICdsDocumentCertificateAuthorisationReference> m_DocumentCertificateAuthorisationListController;
        private readonly IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> m_ContainerListController;
        private readonly IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> m_AuthorisationHolderListController;
        private readonly IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> m_AdditionalInformationListController;
        /// <summary>
        /// Maps the letter pressed with Alt to the list view it expands or collapses; the keys are
        /// P, O, V, C, H and I, each added once in SetupListControllers.
        /// </summary>
        private readonly IDictionary<char, IExpandableListControllerView> m_ExpandandableControllers = new Dictionary<char, IExpandableListControllerView>();
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_DocumentCertificateAuthorisationBehaviour;
        private readonly IGridLookupBehaviour<CdsDeclarationViewObject> m_AiStatementCodeLookupBehaviour;
        private readonly IC21AdditionalInformationManager m_C21AdditionalInformationManager;
        private readonly ICdsDeclarationWarehouseDefaultProcedureCodeManager m_CdsDeclarationWarehouseDefaultProcedureCodeManager;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_SupervisingOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_PresentationOfficeLookupHandler;
        private readonly ILookupBehaviour<CdsDeclarationViewObject> m_WarehouseLookupHandler;
        private readonly IWarehouseChangedManager m_WarehouseChangedManager;
        private readonly IWarehouseAuthorisationManager m_WarehouseAuthorisationManager;
        private readonly ICdsAdditionalInformationAddFromCrmBehaviour m_AdditionalInformationAddFromCrmBehaviour;
        private readonly ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour m_DocumentsAndCertificatesAddFromCrmBehaviour;
        /// <summary>
        /// Created in SetupPresenter from the view object and used by SetupListControllers to build
        /// list captions and grid builder names, so it must exist before the lists are set up.
        /// </summary>
        private IToggleCdsDeclarationLabelsController m_ToggleCdsDeclarationLabelsController;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Lookup behaviours, the procedure code list, its toggle behaviour and the item lists are
        /// resolved from named registrations here rather than injected, so a missing registration
        /// name fails at construction time.
        /// </summary>
        public CdsEidrDeclarationHeaderPresenter(ICdsEidrDeclarationHeaderView view, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, ILookupBehaviourFactory<CdsDeclarationViewObject> lookupBehaviourFactory, ISequoiaEntityLookupService lookupService, IGoodsLocationPresenter goodsLocationPresenter, IC21DispatchCountryManager c21DispatchCountryManager, ICdsProcedureCodesPresenter procedureCodesPresenter, IUnityContainer unityContainer, IMessageBoxService messageBoxService, IExpandableListControllerPresenter<ICdsContainer, ContainerViewObject> containerListController, IExpandableListControllerPresenter<ICdsAdditionalInformation, AdditionalInformationViewObject> additionalInformationListController, IExpandableListControllerPresenter<ICdsPreviousDocument, PreviousDocumentViewObject> previousDocumentListControllerPresenter, IExpandableListControllerPresenter<ICdsAuthorisationHolder, AuthorisationHolderViewObject> authorisationHolderListController, IKeyPressManager keyPressManager, IWarehouseChangedManager warehouseChangedManager, IC21AdditionalInformationManager c21AdditionalInformationManager, ICdsDeclarationWarehouseDefaultProcedureCodeManager cdsDeclarationWarehouseDefaultProcedureCodeManager, IWarehouseAuthorisationManager warehouseAuthorisationManager, ICdsAdditionalInformationAddFromCrmBehaviour additionalInformationAddFromCrmBehaviour, ICdsItemDocumentsAndCertificatesAddFromCrmBehaviour documentsAndCertificatesAddFromCrmBehaviour)
        {
            m_View = view;
            m_CommandFactory = commandFactory;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_MessageBoxService = messageBoxService;
            m_ContainerListController = containerListController;
            m_PreviousDocumentListControllerPresenter = previousDocumentListControllerPresenter;
            m_AdditionalInformationListController = additionalInformationListController;
            m_AuthorisationHolderListController = authorisationHolderListController;
            m_KeyPressManager = keyPressManager;


            // The three account lookups share one factory and differ only by registration key;
            // each is bound to the declaration later, in SetupPresenter.
            m_PersonPresentingLookupBehaviour = lookupBehaviourFactory.Resolve("IAccountLookup-PersonPresentingIdentity");
            m_ImporterLookupBehaviour = lookupBehaviourFactory.Resolve("IAccountLookup-ImporterIdentity");
            m_RepresentativeLookupBehaviour = lookupBehaviourFactory.Resolve("IAccountLookup-RepresentativeIdentity");

            m_GoodsLocationPresenter = goodsLocationPresenter;
            m_C21DispatchCountryManager = c21DispatchCountryManager;
            m_C21AdditionalInformationManager = c21AdditionalInformationManager;
            m_WarehouseChangedManager = warehouseChangedManager;
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager = cdsDeclarationWarehouseDefaultProcedureCodeManager;
            m_WarehouseAuthorisationManager = warehouseAuthorisationManager;
            m_AdditionalInformationAddFromCrmBehaviour = additionalInformationAddFromCrmBehaviour;
            m_DocumentsAndCertificatesAddFromCrmBehaviour = documentsAndCertificatesAddFromCrmBehaviour;

            m_ProcedureCodesPresenter = procedureCodesPresenter;
            // The procedure-code list presenter and its toggle behaviour are resolved separately,
            // and SetupProcedureCodes connects them to each other and to the view.
            m_ExpandingCpcProcedureCodesListPresenter = unityContainer.Resolve<IExpandingItemListPresenter>("presenter://procedureCodes");
            m_CpcCodesListBehaviour = unityContainer.Resolve<IToggleExpandingListBehaviour>("behaviour://toggle/cpcCodesList");

            // One list factory provides both item-list controllers (packages and
            // document/certificate/authorisation references); the other four list controllers come
            // in through the constructor.
            var expandableItemListFactory = unityContainer.Resolve<IExpandableListFactory>("listFactory://CdsDeclaration");
            m_PackageListController = expandableItemListFactory.ResolveItemList<ICdsPackage>();
            m_DocumentCertificateAuthorisationListController = expandableItemListFactory.ResolveItemList<ICdsDocumentCertificateAuthorisationReference>();
            // Grid lookup behaviours supply the custom lookup actions that SetupListControllers
            // hands to the document/certificate list and the additional information list.
            m_DocumentCertificateAuthorisationBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsDocumentCertificateAuthorisationReference");
            m_AiStatementCodeLookupBehaviour = lookupBehaviourFactory.ResolveGrid("ICdsAdditionalInformation-C21");

            m_SupervisingOfficeLookupHandler = lookupBehaviourFactory.Resolve("ICdsSupervisingAndPresentationOfficeLookup-ICdsSupervisingOffice");
            m_PresentationOfficeLookupHandler = lookupBehaviourFactory.Resolve("ICdsSupervisingAndPresentationOfficeLookup-ICdsPresentationOffice");
            m_WarehouseLookupHandler = lookupBehaviourFactory.Resolve("IWarehousePremisesLookup-CdsWarehouse");

            // Runs last so that the command factory and the resolved behaviours it reads are
            // already assigned.
            CreateCommands();
        }

        #endregion Constructors

        #region Properties

        public ICommand LookupPersonPresentingCommand { get; private set; }

        public ICommand LookupImporterCommand { get; private set; }

        public ICommand ShowPersonPresentingAccountCommand { get; private set; }

        public ICommand ShowImporterAccountCommand { get; private set; }

        /// <summary>
        /// Exposes the view under the general header-view interface, which the view's own interface
        /// can be converted to implicitly.
        /// </summary>
        public ICdsDeclarationHeaderView View
        {
            get { return m_View; }
        }

        public ICommand LookupSupervisingOfficeCommand { get; private set; }

        public ICommand LookupPresentationOfficeCommand { get; private set; }

        /// <summary>
        /// Unlike the other commands this one has a public setter; CreateCommands fills it with the
        /// toggle behaviour's command.
        /// </summary>
        public ICommand ToggleCpcProcedureCodesCommand { get; set; }

        public ICommand LookupRepresentativeCommand { get; private set; }

        public ICommand ShowRepresentativeAccountCommand { get; private set; }

        public ICommand WarehouseLookupCommand { get; private set; }

        #endregion Properties

        #region MemberFunctions

        /// <summary>
        /// Builds delegate commands around the private handlers, except where a command is taken
        /// directly from a behaviour object. The office and warehouse lookups end up bound to their
        /// lookup behaviours' own commands, because the assignments further down replace the
        /// earlier ones.
        /// </summary>
        private void CreateCommands()
        {
            ShowPersonPresentingAccountCommand = m_CommandFactory.CreateDelegateCommand<object>(ShowPersonPresentingAccountCommandHandler);
            LookupPersonPresentingCommand = m_CommandFactory.CreateDelegateCommand<LookupPersonPresentingArgs>(LookupPersonPresentingCommandHandler);
            LookupSupervisingOfficeCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupSupervisingOfficeCommandHandler);
            LookupPresentationOfficeCommand = m_CommandFactory.CreateDelegateCommand<string>(LookupPresentationOfficeCommandHandler);
            // Reuses the behaviour's command object, so toggling the procedure code list is
            // handled entirely by that behaviour once SetupProcedureCodes has called its Setup.
            ToggleCpcProcedureCodesCommand = m_CpcCodesListBehaviour.ToggleExpandingListCommand;

            LookupRepresentativeCommand = m_CommandFactory.CreateDelegateCommand<LookupRepresentativeArgs>(LookupRepresentativeCommandHandler);
            ShowRepresentativeAccountCommand = m_CommandFactory.CreateDelegateCommand<object>(ShowRepresentativeAccountCommandHandler);
            LookupImporterCommand = m_CommandFactory.CreateDelegateCommand<LookupImporterArgs>(LookupImporterCommandCommandHandler);
            ShowImporterAccountCommand = m_CommandFactory.CreateDelegateCommand<object>(ShowImporterAccountCommandHandler);

            // Assigned after the factory-built commands above, so these three properties end up
            // holding the lookup behaviours' commands.
            LookupSupervisingOfficeCommand = m_SupervisingOfficeLookupHandler.LookupCommand;
            LookupPresentationOfficeCommand = m_PresentationOfficeLookupHandler.LookupCommand;
            WarehouseLookupCommand = m_WarehouseLookupHandler.LookupCommand;
        }

        /// <summary>
        /// Opens the representative's linked account. The view must validate first; when it does
        /// not, nothing happens.
        /// </summary>
        private void ShowRepresentativeAccountCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            // Publishes an open-account event only when an account id was found; a typed
            // identification number that matched no account leaves this null, and the command then
            // does nothing.
            if (m_ViewObject.Representative?.AssociatedAccountId != null)
            {
                m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.Representative.AssociatedAccountId.Value));
            }
        }

        /// <summary>
        /// Handles a change to the representative identification field in one of three ways: a
        /// manual lookup goes to the lookup behaviour; otherwise the typed value is either cleared
        /// or stored and matched against accounts by Eori. The person-presenting and importer
        /// handlers below follow the same pattern on their own parties.
        /// </summary>
        private void LookupRepresentativeCommandHandler(LookupRepresentativeArgs obj)
        {
            // A manual lookup hands the raw filter to the lookup behaviour, which fills in the
            // representative itself; none of the steps below run in that case.
            if (obj.IsManualLookup)
            {
                m_RepresentativeLookupBehaviour.LookupCommand.Execute(obj.Filter);
                return;
            }

            // Leaving the field without changing its value returns early, so the account id
            // already linked is kept and no lookup query runs.
            if (obj.Filter == m_ViewObject.Representative.IdentificationNumber)
                return;

            // Null or empty input clears the account link, the identification number and the
            // display text together, so no stale account stays attached to a blank field.
            if (string.IsNullOrEmpty(obj.Filter))
            {
                m_ViewObject.Representative.AssociatedAccountId = null;
                m_ViewObject.Representative.IdentificationNumber = null;
                m_ViewObject.RepresentativeDisplayValue = null;
                return;
            }

            // The typed value is stored before the lookup, so it stays on the declaration even
            // when no account matches.
            m_ViewObject.RepresentativeDisplayValue = obj.Filter;
            m_ViewObject.Representative.IdentificationNumber = obj.Filter;

            // Doubling each single quote keeps the value inside the quoted literal of the filter
            // expression; for example O'X becomes O''X, giving the filter Eori = 'O''X'.
            var eori = obj.Filter.Replace("'", "''");
            var lookupResult = m_LookupService.GetSingleLookup<IAccountLookup>($"Eori = '{eori}'");
            // A null result (no single matching account) sets the account id to null, which makes
            // ShowRepresentativeAccountCommand do nothing until a matching Eori is entered.
            m_ViewObject.Representative.AssociatedAccountId = lookupResult?.Id;
        }

        /// <summary>
        /// Binds the procedure codes presenter and the expanding code list to the view object,
        /// connects the toggle behaviour to the view and the list, then places both controls in the
        /// view.
        /// </summary>
        private void SetupProcedureCodes()
        {
            m_ProcedureCodesPresenter.SetupPresenter(m_ViewObject);
            // The same view object is shared with the procedure codes presenter, so both controls
            // edit one declaration.
            m_ExpandingCpcProcedureCodesListPresenter.Setup("grid://procedureCodeGrid", m_ViewObject, 200);
            m_CpcCodesListBehaviour.Setup(m_View, m_ViewObject, m_ExpandingCpcProcedureCodesListPresenter);

            m_View.SetProcedureCodeControl(m_ProcedureCodesPresenter.View);
            m_View.SetProcedureAdditionalCodeControl(m_ExpandingCpcProcedureCodesListPresenter.View);
            // Only the procedure codes presenter is registered for read-only toggling; the
            // expanding code list is not added to the toggle list here.
            m_ExternalDeclarationControls.Add(m_ProcedureCodesPresenter);
        }

        private void LookupPresentationOfficeCommandHandler(string obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        private void LookupSupervisingOfficeCommandHandler(string obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Works like the representative handler but writes to the Declarant party and the
        /// PersonPresentingDisplayValue field.
        /// </summary>
        private void LookupPersonPresentingCommandHandler(LookupPersonPresentingArgs obj)
        {
            if (obj.IsManualLookup)
            {
                m_PersonPresentingLookupBehaviour.LookupCommand.Execute(obj.Filter);
                return;
            }

            // An unchanged value returns early and keeps the account id already linked to the
            // declarant.
            if (obj.Filter == m_ViewObject.Declarant.IdentificationNumber)
                return;

            if (string.IsNullOrEmpty(obj.Filter))
            {
                m_ViewObject.Declarant.AssociatedAccountId = null;
                m_ViewObject.Declarant.IdentificationNumber = null;
                m_ViewObject.PersonPresentingDisplayValue = null;
                return;
            }

            m_ViewObject.PersonPresentingDisplayValue = obj.Filter;
            m_ViewObject.Declarant.IdentificationNumber = obj.Filter;

            // The Eori filter is escaped and queried exactly as for the representative; no match
            // leaves AssociatedAccountId null.
            var eori = obj.Filter.Replace("'", "''");
            var lookupResult = m_LookupService.GetSingleLookup<IAccountLookup>($"Eori = '{eori}'");
            m_ViewObject.Declarant.AssociatedAccountId = lookupResult?.Id;
        }

        /// <summary>
        /// Same three-way handling as the other party lookups, applied to the Importer party and
        /// ImporterDisplayValue.
        /// </summary>
        private void LookupImporterCommandCommandHandler(LookupImporterArgs obj)
        {
            if (obj.IsManualLookup)
            {
                m_ImporterLookupBehaviour.LookupCommand.Execute(obj.Filter);
                return;
            }

            if (obj.Filter == m_ViewObject.Importer.IdentificationNumber)
                return;

            if (string.IsNullOrEmpty(obj.Filter))
            {
                m_ViewObject.Importer.AssociatedAccountId = null;
                m_ViewObject.Importer.IdentificationNumber = null;
                m_ViewObject.ImporterDisplayValue = null;
                return;
            }

            m_ViewObject.ImporterDisplayValue = obj.Filter;
            m_ViewObject.Importer.IdentificationNumber = obj.Filter;

            // For example, an input of AB'1 is queried as Eori = 'AB''1'; the id of the single
            // account found, or null, becomes the importer's AssociatedAccountId.
            var eori = obj.Filter.Replace("'", "''");
            var lookupResult = m_LookupService.GetSingleLookup<IAccountLookup>($"Eori = '{eori}'");
            m_ViewObject.Importer.AssociatedAccountId = lookupResult?.Id;
        }


        /// <summary>
        /// Opens the declarant's linked account after a successful view validation; a declarant
        /// with no linked account id makes this do nothing.
        /// </summary>
        private void ShowPersonPresentingAccountCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            if (m_ViewObject.Declarant?.AssociatedAccountId != null)
            {
                m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.Declarant.AssociatedAccountId.Value));
            }
        }

        /// <summary>
        /// Same as the other show-account handlers but for the importer; it needs a validated view
        /// and a non-null AssociatedAccountId.
        /// </summary>
        private void ShowImporterAccountCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            if (m_ViewObject.Importer?.AssociatedAccountId != null)
            {
                m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_ViewObject.Importer.AssociatedAccountId.Value));
            }
        }

        /// <summary>
        /// Must run once, before any command is used: it stores the view object, binds the view,
        /// hands the object to every manager and behaviour, builds the child controls and
        /// subscribes to key presses. A second call would throw, because SetupListControllers adds
        /// the same keys to the toggle map again, and it would also register the child controls and
        /// the key handler twice.
        /// </summary>
        public void SetupPresenter(CdsDeclarationViewObject declarationToPresent)
        {
            // The view gets its presenter and binding source before any child control is attached
            // to it.
            m_View.SetPresenter(this);
            m_ViewObject = declarationToPresent;
            m_View.SetBindingSource(m_ViewObject);

            // The goods location presenter gets the view object before its label is changed and
            // before its view is placed in the header.
            m_GoodsLocationPresenter.SetViewObject(m_ViewObject);

            string labelName;
            // The data element caption replaces the default label only when data element labels
            // are switched on and the dictionary has a "Goods-Location" entry; in every other case
            // the control keeps its own caption.
            if (m_ViewObject.UseDataElementLabelName && m_ViewObject.DataElementsLabelNames.TryGetValue("Goods-Location", out labelName))
            {
                m_GoodsLocationPresenter.SetLabelCaption(labelName);
            }
            m_View.SetGoodsLocationControl(m_GoodsLocationPresenter.View);
            // Each manager receives the shared view object here; several of them are torn down
            // again in TearDown.
            m_C21DispatchCountryManager.Manage(m_ViewObject);
            m_C21AdditionalInformationManager.Manage(m_ViewObject, m_LookupService);
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager.Manage(m_ViewObject);


            // Every lookup behaviour must have the view object before its LookupCommand runs,
            // since the commands built in CreateCommands execute through these behaviours.
            m_PersonPresentingLookupBehaviour.SetViewObject(m_ViewObject);
            m_RepresentativeLookupBehaviour.SetViewObject(m_ViewObject);
            m_ImporterLookupBehaviour.SetViewObject(m_ViewObject);
            m_SupervisingOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_PresentationOfficeLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);
            m_WarehouseChangedManager.Manage(m_ViewObject);
            m_WarehouseAuthorisationManager.Manage(m_ViewObject);
            m_AdditionalInformationAddFromCrmBehaviour.Setup(m_ViewObject, DeclarationLevelEnum.Declaration);
            m_DocumentsAndCertificatesAddFromCrmBehaviour.Setup(m_ViewObject);


            // Procedure codes are set up first, so the procedure codes presenter is the first
            // entry in the toggleable control list.
            SetupProcedureCodes();
            // Created just before SetupListControllers, which calls it for every list caption.
            m_ToggleCdsDeclarationLabelsController = new ToggleCdsDeclarationLabelsController(m_ViewObject);
            SetupListControllers();
            // Added after the list controllers, so the goods location presenter is the last of the
            // eight toggleable controls.
            m_ExternalDeclarationControls.Add(m_GoodsLocationPresenter);

            // Subscribed only after the toggle map is filled, so every key press handled from here
            // on can find its list.
            m_KeyPressManager.KeyPress += KeysPressedEventHandler;
            // The view's labels switch to the data element names only when the view object asks
            // for them; otherwise they stay as they are.
            if (m_ViewObject.UseDataElementLabelName)
            {
                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
            }
        }


        /// <summary>
        /// Toggles the list mapped to the pressed key, but only for Alt-key presses on the header
        /// tab of this same declaration.
        /// </summary>
        private void KeysPressedEventHandler(object sender, KeyPressedEventArgs e)
        {
            // Key presses on other tabs are ignored, so the same Alt letters can mean something
            // else elsewhere.
            if (e.FocusedTab != FocusedTab.Header) return;

            if (!e.AltKey) return;

            // Events carry a declaration id; one for a different declaration is ignored, so only
            // lists belonging to this view object react.
            if (e.UniqueDeclarationId != m_ViewObject.UniqueViewObjectId)
                return;

            IExpandableListControllerView expandableListControllerView;
            // A letter that maps to no list is ignored without error.
            if (m_ExpandandableControllers.TryGetValue(e.PressedKey, out expandableListControllerView))
            {
                expandableListControllerView.ToggleExpandingList();
            }
        }

        /// <summary>
        /// Configures the six declaration-level lists, places each in the view and registers its
        /// Alt key. Packages and document references use item-list arguments that name the managed
        /// property and row binding source; the other four use setup arguments plus the entity's
        /// collection and the view object's matching collection.
        /// </summary>
        private void SetupListControllers()
        {
            // Packages
            m_PackageListController.Setup(new ExpandableItemListArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ItemPackagesGridCaption, "6/10"),
                ColourScheme = null,
                EntityFriendlyName = Resources.PackageEntityFriendlyName,
                GridBuilderName = m_ToggleCdsDeclarationLabelsController.SetGridBuilderName("grid://importDeclarationPackagesGridBuilder", m_ViewObject.UseDataElementLabelName),
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                NameOfDomainObjectListToManage = "Packages",
                NameOfPropertyToManage = "Packages",
                RowBindingSourcePropertyName = "DeclarationItemsBindingSource",
                Tag = "6/10",
                ViewObject = m_ViewObject,
                ContextMenuButtonItemsArgs = null,
                CustomLookupAction = null,
            });
            m_View.SetPackagesListControl(m_PackageListController.View);
            // Alt+P toggles the packages list; Dictionary.Add throws if the key is already
            // present.
            m_ExpandandableControllers.Add('P', m_PackageListController.View);


            // Containers
            m_ContainerListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.ContainerGridCaption, "7/10"),
                GridBuilderName = "grid://c21ContainerGridBuilder",
                EntityFriendlyName = Resources.ContainerEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 19998,
                ModuleName = Resources.ModuleName,
                Tag = "7/10",
            }, m_ViewObject.WrappedEntity.Containers, m_ViewObject.Containers);
            m_View.SetContainerListControl(m_ContainerListController.View);
            // Alt+O toggles the container list.
            m_ExpandandableControllers.Add('O', m_ContainerListController.View);

            // Previous Documents
            m_PreviousDocumentListControllerPresenter.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.PreviousDocumentsGridCaption, "2/1"),
                GridBuilderName = "grid://c21PreviousDocumentGrid",
                EntityFriendlyName = Resources.PreviousDocumentEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 10098,
                ModuleName = Resources.ModuleName,
                Tag = "2/1",
            }, m_ViewObject.WrappedEntity.PreviousDocuments, m_ViewObject.PreviousDocuments);
            m_View.SetPreviousDocumentListControl(m_PreviousDocumentListControllerPresenter.View);
            m_ExpandandableControllers.Add('V', m_PreviousDocumentListControllerPresenter.View);
            // Rows whose data source implements ICanBeReadOnly and reports IsReadOnly are shown
            // read-only; every other row stays editable.
            m_PreviousDocumentListControllerPresenter.MakeReadOnlyRow(CheckPreviousDocumentRowIsReadOnly);

            // Document Certificates And Authorisation
            var documentCertificatesArgs = new ExpandableItemListArgs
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
                ExpandableItemToobarButtonArgs =
                    new List<ExpandableItemGridToolbarButtonArgs>
                    {
                        new ExpandableItemGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 30,
                            m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
                    },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsArgs>
                {
                    new ContextMenuButtonItemsArgs(40, "Add From CRM", Resources.AddFromCrm, m_DocumentsAndCertificatesAddFromCrmBehaviour.AddFromCrmCommand)
                }
            };
            // The document/certificate list receives its lookup action and its Add From CRM
            // command in the arguments, while its lookup behaviour is only bound to the view
            // object on the next line.
            m_DocumentCertificateAuthorisationListController.Setup(documentCertificatesArgs);
            // The view object is set after the list is set up; the lookup action runs only when
            // the user triggers a lookup, which is after setup.
            m_DocumentCertificateAuthorisationBehaviour.SetViewObject(m_ViewObject);
            m_View.SetDocumentCertificateAuthorisationReferenceListControl(m_DocumentCertificateAuthorisationListController.View);
            m_ExpandandableControllers.Add('C', m_DocumentCertificateAuthorisationListController.View);

            // Authorisation Holder Grid

            m_AuthorisationHolderListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AuthorisationHolderGridCaption, "3/39"),
                GridBuilderName = "grid://authorisationHolderGridBuilder",
                EntityFriendlyName = Resources.AuthorisationHolderEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "3/39",
            }, m_ViewObject.WrappedEntity.AuthorisationHolders, m_ViewObject.AuthorisationHolders);
            m_View.SetAuthorisationHolderGrid(m_AuthorisationHolderListController.View);
            m_ExpandandableControllers.Add('H', m_AuthorisationHolderListController.View);

            // Additional Information List
            m_AdditionalInformationListController.SetUp(new ExpandableControllerSetupArgs
            {
                Caption = m_ToggleCdsDeclarationLabelsController.SetCdsDeclarationControlCaption(Resources.AdditionalInformationGridCaption, "2/2"),
                GridBuilderName = "grid://c21additionalInformationGridBuilder",
                EntityFriendlyName = Resources.AdditionalInformationEntityFriendlyName,
                ViewObject = m_ViewObject,
                MaximumNumberOfItems = 99,
                ModuleName = Resources.ModuleName,
                Tag = "2/2",
                ExpandableGridToolbarButtonArgs =
                    new List<ExpandableGridToolbarButtonArgs>
                    {
                        new ExpandableGridToolbarButtonArgs("btnAddFromCrm", Resources.AddFromCrm, 3,
                            m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                    },
                ContextMenuButtonItemsArgs = new List<ContextMenuButtonItemsHeaderArgs>
                {
                    new ContextMenuButtonItemsHeaderArgs(3, "Add From CRM", Resources.AddFromCrm, m_AdditionalInformationAddFromCrmBehaviour.AddFromCrmCommand)
                }
            }, m_ViewObject.WrappedEntity.AdditionalInformation, m_ViewObject.AdditionalInformationList);
            m_AiStatementCodeLookupBehaviour.SetViewObject(m_ViewObject);
            // The additional information list gets its lookup action through a property after
            // SetUp rather than through the arguments, with the behaviour bound to the view object
            // just before.
            m_AdditionalInformationListController.CustomLookupAction = m_AiStatementCodeLookupBehaviour.LookupAction;
            m_View.SetAdditionalInformationListControl(m_AdditionalInformationListController.View);
            m_ExpandandableControllers.Add('I', m_AdditionalInformationListController.View);

            // Add external declaration controls
            m_ExternalDeclarationControls.Add(m_PreviousDocumentListControllerPresenter);
            // These six list controllers, together with the procedure codes and goods location
            // presenters, are what ToggleReadOnlyState walks through.
            m_ExternalDeclarationControls.Add(m_DocumentCertificateAuthorisationListController);
            m_ExternalDeclarationControls.Add(m_AdditionalInformationListController);
            m_ExternalDeclarationControls.Add(m_AuthorisationHolderListController);
            m_ExternalDeclarationControls.Add(m_ContainerListController);
            m_ExternalDeclarationControls.Add(m_PackageListController);
        }

        /// <summary>
        /// Releases the view, child presenters, list controllers and managers, then unsubscribes
        /// from key presses so a closed editor no longer reacts to Alt shortcuts.
        /// </summary>
        public void TearDown()
        {
            m_View?.Teardown();
            m_GoodsLocationPresenter?.HostClosed();
            m_C21DispatchCountryManager.TearDown();
            m_C21AdditionalInformationManager.TearDown();
            m_ProcedureCodesPresenter?.TearDown();
            m_ExpandingCpcProcedureCodesListPresenter?.TearDown();

            m_PreviousDocumentListControllerPresenter?.TearDown();
            m_AdditionalInformationListController?.TearDown();
            m_DocumentCertificateAuthorisationListController?.TearDown();
            m_AuthorisationHolderListController?.TearDown();
            m_ContainerListController?.TearDown();
            m_PackageListController?.TearDown();

            m_WarehouseChangedManager?.TearDown();
            m_WarehouseAuthorisationManager?.TearDown();
            m_CdsDeclarationWarehouseDefaultProcedureCodeManager?.TearDown();

            // Removing the handler is harmless if it was never added, so TearDown can run even
            // when SetupPresenter did not.
            if (m_KeyPressManager != null)
            {
                m_KeyPressManager.KeyPress -= KeysPressedEventHandler;
            }
        }


        /// <summary>
        /// Applies one editable flag to each registered child control first and then to the header
        /// view; controls that were not added to the list during setup keep their current state.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            foreach (ICdsToggleableControl control in m_ExternalDeclarationControls)
            {
                control.ToggleReadOnlyState(isEditable);
            }
            m_View.ToggleReadOnlyState(isEditable);
        }

        public void SetBadgeReadOnly()
        {
            m_View.SetBadgeReadOnly();
        }

        /// <summary>
        /// The remaining public methods pass straight through to the view and do not touch the view
        /// object.
        /// </summary>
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
        /// Predicate given to the previous document list: returns true only for a row object that
        /// implements ICanBeReadOnly and has IsReadOnly set.
        /// </summary>
        private bool CheckPreviousDocumentRowIsReadOnly(object rowDataSource)
        {
            ICanBeReadOnly readOnly;

            // A null row, or one without the interface, fails the cast and yields false, so the
            // row stays editable.
            var readOnlyRow = (readOnly = rowDataSource as ICanBeReadOnly) != null && readOnly.IsReadOnly;

            return readOnlyRow;
        }
        #endregion MemberFunctions
    }
}
