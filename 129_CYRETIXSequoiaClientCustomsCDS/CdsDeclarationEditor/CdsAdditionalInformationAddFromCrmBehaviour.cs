/*
 * Lets the user pull additional-information entries from CRM accounts linked to the declaration's
 * parties and attach them to the declaration. Setup stores the view object and a target level. The
 * command handler then builds one selection criterion per distinct linked account and shows a
 * modal selection presenter resolved from the container. On OK it copies each chosen CRM entry
 * into a new declaration entity. The level decides the destination: the declaration for header,
 * the currently selected item for item, and the declaration with a per-entry level code for C21.
 * Setup must run before the command fires, because the handler dereferences the stored view
 * object.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AdditionalInformationSelection;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using Microsoft.Practices.Unity;
    using Omu.ValueInjecter;

    /// <summary>
    /// Domain logic class to handle adding additional information from CRM
    /// </summary>
    public class CdsAdditionalInformationAddFromCrmBehaviour :
        ICdsAdditionalInformationAddFromCrmBehaviour
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Assigned only by Setup; it stays null until then, and a later Setup call with null keeps
        /// the earlier value.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Chooses both which parties feed the selection criteria and where selected entries are
        /// added; holds the enum's default value until Setup assigns it.
        /// </summary>
        private DeclarationLevelEnum m_SubordinateLevel;

        #endregion

        #region Properties

        /// <summary>
        /// Command for adding additional information from CRM lookup
        /// </summary>
        public ICommand AddFromCrmCommand { get; }

        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public CdsAdditionalInformationAddFromCrmBehaviour(
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory delegateCommandFactory,
            IModalDialogService modalDialogService,
            IUnityContainer unityContainer,
            ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;
            m_LookupService = lookupService;

            // The command parameter is ignored by the handler; all the context it needs comes from
            // the fields set in Setup.
            AddFromCrmCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddFromCrmCommandHandler);
        }

        #region Methods

        /// <summary>
        /// Setups the specified view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <param name="declarationLevelEnum">The subordinate level.</param>
        public void Setup(CdsDeclarationViewObject viewObject, DeclarationLevelEnum declarationLevelEnum)
        {
            // A null view object leaves both fields untouched, including the level, so the
            // previous configuration stays in effect.
            if (viewObject == default(CdsDeclarationViewObject))
            {
                return;
            }

            m_ViewObject = viewObject;
            m_SubordinateLevel = declarationLevelEnum;
        }

        private void AddFromCrmCommandHandler(object obj)
        {
            // Criteria are built before the dialog opens and may be an empty list when no party
            // has a linked account; the presenter is still shown in that case.
            var criteria = BuildAdditionalInformationSelectionInfo();

            var selectionPresenter = m_UnityContainer.Resolve<ICrmAdditionalInformationSelectionPresenter>();

            // Only declaration types recognised as import give Import; every other type, including
            // unrecognised ones, is treated as Export.
            var duty = m_ViewObject.InternalDeclarationType.Id.IsDeclarationImportType() ?
                                                                               DirectionOfShipmentEnum.Import :
                                                                               DirectionOfShipmentEnum.Export;
            selectionPresenter.SetupPresenter(criteria, duty, m_SubordinateLevel);

            object selectionModel;
            // Any result other than OK, such as a cancel, leaves the declaration unchanged.
            if (m_ModalDialogService.ShowDialog(selectionPresenter, out selectionModel) != MessageDialogResult.OK)
            {
                return;
            }

            // The returned model must be an IList of CRM entries; a model of another type, or an
            // empty list, adds nothing.
            var selectedInformation = selectionModel as IList<ICrmCdsAdditionalInformation>;

            if (selectedInformation != default(IList<ICrmCdsAdditionalInformation>) &&
                selectedInformation.Any())
            {
                MapResultsToDeclaration(selectedInformation);
            }
        }

        private void MapResultsToDeclaration(IList<ICrmCdsAdditionalInformation> crmAdditionalInformation)
        {
            // Only three levels are handled; any other value throws ArgumentOutOfRangeException,
            // and this happens after the user has already accepted the dialog.
            switch (m_SubordinateLevel)
            {
                case DeclarationLevelEnum.Header:
                    MapResultsToHeader(crmAdditionalInformation);
                    break;

                case DeclarationLevelEnum.Item:
                    MapResultsToItem(crmAdditionalInformation);
                    break;

                case DeclarationLevelEnum.C21:
                    MapResultsForC21(crmAdditionalInformation);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Entries are added to the declaration itself, as at header level, but each one also gets
        /// a level code derived from its statement code.
        /// </summary>
        private void MapResultsForC21(IList<ICrmCdsAdditionalInformation> crmAdditionalInformation)
        {
            foreach (var ai in crmAdditionalInformation)
            {
                var additionalInformation = m_DomainEntitiesProvider
                    .CreateSequoiaEntity<ICdsAdditionalInformation>();

                // ValueInjecter copies the CRM entry's properties onto the new entity by matching
                // name and type, which is how Code reaches the entity before the level lookup.
                additionalInformation.InjectFrom(ai);

                // AddSubordinate returns the new view object, and Level is set on it afterwards.
                // The lookup reads the Code injected just above, so this call must follow the
                // injection.
                m_ViewObject.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation).Level = GetSubordinateLevel(additionalInformation);
            }
        }

        private string GetSubordinateLevel(ICdsAdditionalInformation additionalInformation)
        {
            // The filter selects the statement-code lookup row whose Code equals the entry's code.
            var statementCode = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>($"Code = '{additionalInformation.Code}'");
            // Unknown code gives "H"; a known code with IsHeader false gives "I"; a known code
            // with IsHeader true gives "H". Only a known non-header code moves an entry to item
            // level.
            if (statementCode == null) return "H";

            if (!statementCode.IsHeader) return "I";

            return "H";
        }

        private void MapResultsToItem(IList<ICrmCdsAdditionalInformation> crmAdditionalInformation)
        {
            // With no current item, or a current object that is not an item view object, the
            // accepted selection is dropped and nothing is added.
            var currentItem = m_ViewObject.ItemsBindingSource.Current as CdsDeclarationItemViewObject;

            if (currentItem == default(CdsDeclarationItemViewObject))
            {
                return;
            }

            foreach (var ai in crmAdditionalInformation)
            {
                var additionalInformation = m_DomainEntitiesProvider
                    .CreateSequoiaEntity<ICdsAdditionalInformation>();

                additionalInformation.InjectFrom(ai);

                currentItem.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation);
            }
        }

        private void MapResultsToHeader(IList<ICrmCdsAdditionalInformation> crmCdsAdditionalInformation)
        {
            foreach (var ai in crmCdsAdditionalInformation)
            {
                var additionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                additionalInformation.InjectFrom(ai);
                m_ViewObject.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation);
            }
        }

        private IList<ICrmAdditionalInformationSelectionInfo> BuildAdditionalInformationSelectionInfo()
        {
            IList<ICrmAdditionalInformationSelectionInfo> additionalInformationSelectionCriteria =
                new List<ICrmAdditionalInformationSelectionInfo>();

            // Declaration parties are checked in a fixed order. Each one is used only if it
            // exists, has a linked account, and that account is not already in the list. The
            // earlier party therefore keeps the label: if Importer and Declarant share one
            // account, only an "Importer" criterion is produced.
            if (m_ViewObject.Importer != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Importer.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Importer, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Importer.AssociatedAccountId.Value, "Importer"));
            }

            if (m_ViewObject.Exporter != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Exporter.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Exporter, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Exporter.AssociatedAccountId.Value, "Exporter"));
            }

            if (m_ViewObject.Declarant != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Declarant.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Declarant, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Declarant.AssociatedAccountId.Value, "Declarant"));
            }

            if (m_ViewObject.Buyer != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Buyer.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Buyer, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Buyer.AssociatedAccountId.Value, "Buyer"));
            }

            if (m_ViewObject.Seller != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Seller.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Seller, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Seller.AssociatedAccountId.Value, "Seller"));
            }

            if (m_ViewObject.Representative != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Representative.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Representative, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Representative.AssociatedAccountId.Value, "Representative"));
            }

            if (m_ViewObject.Consignee != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Consignee.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Consignee, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Consignee.AssociatedAccountId.Value, "Consignee"));
            }

            if (m_ViewObject.Carrier != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Carrier.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Carrier, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Carrier.AssociatedAccountId.Value, "Carrier"));
            }

            if (m_ViewObject.Consignor != default(CdsDeclarationPartyViewObject) &&
                m_ViewObject.Consignor.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(m_ViewObject.Consignor, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(m_ViewObject.Consignor.AssociatedAccountId.Value, "Consignor"));
            }

            // Header level stops at declaration parties; item and C21 levels go on to add the
            // current item's parties.
            if (m_SubordinateLevel == DeclarationLevelEnum.Header)
            {
                return additionalInformationSelectionCriteria;
            }

            //add item parties

            var currentItem = m_ViewObject.ItemsBindingSource.Current as CdsDeclarationItemViewObject;

            // Without a current item, only the declaration-level criteria are returned.
            if (currentItem == default(CdsDeclarationItemViewObject))
            {
                return additionalInformationSelectionCriteria;
            }

            // Item parties are de-duplicated against the same list. An item Buyer whose account
            // already appears, for example as the declaration Seller, adds nothing and keeps the
            // earlier label.
            if (currentItem.Buyer != default(CdsDeclarationPartyViewObject) &&
                currentItem.Buyer.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(currentItem.Buyer, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(currentItem.Buyer.AssociatedAccountId.Value, "Buyer"));
            }

            if (currentItem.Seller != default(CdsDeclarationPartyViewObject) &&
                currentItem.Seller.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(currentItem.Seller, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(currentItem.Seller.AssociatedAccountId.Value, "Seller"));
            }

            if (currentItem.Exporter != default(CdsDeclarationPartyViewObject) &&
                currentItem.Exporter.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(currentItem.Exporter, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(currentItem.Exporter.AssociatedAccountId.Value, "Exporter"));
            }

            if (currentItem.Consignor != default(CdsDeclarationPartyViewObject) &&
                currentItem.Consignor.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(currentItem.Consignor, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(currentItem.Consignor.AssociatedAccountId.Value, "Consignor"));
            }

            if (currentItem.Consignee != default(CdsDeclarationPartyViewObject) &&
                currentItem.Consignee.AssociatedAccountId.HasValue &&
                ShouldUsePartyForAdditionalInformationLookup(currentItem.Consignee, additionalInformationSelectionCriteria))
            {
                additionalInformationSelectionCriteria.Add(ConstructAdditionalInformationSelectionInfo(currentItem.Consignee.AssociatedAccountId.Value, "Consignee"));
            }

            return additionalInformationSelectionCriteria;
        }

        private bool ShouldUsePartyForAdditionalInformationLookup(
            CdsDeclarationPartyViewObject partyToConsider,
            IList<ICrmAdditionalInformationSelectionInfo> additionalInformationSelectionInfo)
        {
            // Every caller has already checked HasValue; this repeat keeps the method correct when
            // called on its own.
            if (!partyToConsider.AssociatedAccountId.HasValue)
            {
                return false;
            }

            // Duplicates are detected by comparing account Guids against the Id of each existing
            // criterion's identifier.
            if (additionalInformationSelectionInfo.Any(x => x.CrmAccountIdentifier.Id == partyToConsider.AssociatedAccountId.Value))
            {
                return false;
            }

            return true;
        }

        private ICrmAdditionalInformationSelectionInfo ConstructAdditionalInformationSelectionInfo(Guid accountId, string partyType)
        {
            // Wraps the account Guid in an account entity identifier and pairs it with the party
            // label shown to the selection presenter.
            return new CrmAdditionalInformationSelectionInfo(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId), partyType);
        }

        #endregion
    }
}
