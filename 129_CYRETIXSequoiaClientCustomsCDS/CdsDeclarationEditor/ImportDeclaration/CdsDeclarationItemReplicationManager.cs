/*
 * Copies one item of a customs declaration into a new item that is added to the same declaration,
 * triggered through CopyItemCommand. The command handler first validates the view. For four
 * declaration types that already hold items, it then asks the user to confirm. Next it checks a
 * configured maximum item count and only then builds the copy. The copy is a new entity from the
 * domain entities provider with the next item number. Its simple values are assigned directly, and
 * its child lists and parties are rebuilt from newly created entities. SetupManager must supply
 * the declaration view object and view before the command runs, because the handler reads both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public class CdsDeclarationItemReplicationManager : ICdsDeclarationItemReplicationManager
    {
        #region Fields

        /// <summary>
        /// Shows the confirmation prompt and the too-many-items alert.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Reads the client setting that caps the number of items per declaration.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Creates every new entity in the copy: the item itself, each child list element and each
        /// party.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Declaration being edited; set only by SetupManager. The handler reads its type and
        /// items, and the copy is added to it.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        /// <summary>
        /// View whose Validate result gates the copy; also set only by SetupManager.
        /// </summary>
        private IValidatableView m_View;

        #endregion

        #region Properties

        /// <summary>
        /// Takes the item view object to copy as its parameter; assigned once in the constructor.
        /// </summary>
        public ICommand CopyItemCommand { get; private set; }

        #endregion

        #region Constructor

        public CdsDeclarationItemReplicationManager(IMessageBoxService messageBoxService, ISequoiaEntityLookupService sequoiaEntityLookupService,
                                                    IDomainEntitiesProvider domainEntitiesProvider, IDelegateCommandFactory delegateCommandFactory)
        {   
            m_MessageBoxService = messageBoxService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The command is built here, but running it before SetupManager would dereference null
            // view fields.
            CreateCommands(delegateCommandFactory);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Can be called again to point the manager at another declaration and view, since both
        /// fields are simply overwritten.
        /// </summary>
        public void SetupManager(CdsDeclarationViewObject viewObject, IValidatableView view)
        {
            m_View = view;
            m_ViewObject = viewObject;
        }

        #endregion

        #region Private Methods

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The factory receives the handler, so executing the command with an item view object
            // calls CopyItemCommandHandler with that object.
            CopyItemCommand = delegateCommandFactory.CreateDelegateCommand<CdsDeclarationItemViewObject>(CopyItemCommandHandler);
        }

        private void CopyItemCommandHandler(CdsDeclarationItemViewObject currentItemViewObject)
        {
            // Stops before any prompt or copying if the view reports invalid input.
            if (!m_View.Validate())
            {
                return;
            }

            // The warning appears only when the declaration type is one of these four codes and at
            // least one item already exists. Any other type, or an empty item list, goes straight
            // to replication.
            if (new[] { "COJ", "COK", "IMJ", "IMK" }.Contains(m_ViewObject.DeclarationType) && m_ViewObject.Items.Any())
            {
                var confirmDialog = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                                     {
                                                                         WindowTitle = Resources.C21DeclarationShouldNotContainMultipleItemsCaption,
                                                                         MainInstruction = Resources.C21DeclarationShouldNotContainMultipleItemsMessage,
                                                                         MessageText = Resources.C21DeclarationShouldNotContainMultipleItemsExplanation,
                                                                         MainIcon = DialogIcon.Warning,
                                                                         Buttons = new[]
                                                                                   {
                                                                                       new CustomDialogButton(CustomDialogResult.Yes, "Add Item"),
                                                                                       new CustomDialogButton(CustomDialogResult.No, "Cancel")
                                                                                   }
                                                                     });
                // Only an explicit No result cancels; every other result returned by the prompt
                // continues to ReplicateItem.
                if (confirmDialog == CustomDialogResult.No)
                {
                    return;
                }
            }

   
            ReplicateItem(m_ViewObject, currentItemViewObject);
        }

        private void ReplicateItem(CdsDeclarationViewObject declarationViewObject, CdsDeclarationItemViewObject viewObjectToCopy)
        {
            // The item limit is checked after the confirmation prompt. The user may therefore
            // confirm and still see the limit alert, with nothing added.
            if (!ValidateNumberOfItems(declarationViewObject))
            {
                return;
            }

            // Runs before DoMap reads the source item's commodity and procedure code lists, so the
            // copy sees the lists in their finalised state.
            declarationViewObject.FinaliseAdditionalCommodityAndProcedureLists();

            var cdsDeclarationItem = DoMap(declarationViewObject, viewObjectToCopy);
            // The new item reaches the declaration only here, after every mapping step has
            // completed.
            declarationViewObject.AddNewDeclarationItem(cdsDeclarationItem, true);
        }

        private ICdsDeclarationItem DoMap(CdsDeclarationViewObject declarationViewObject, CdsDeclarationItemViewObject viewObjectToCopy)
        {
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
            // The new number is one above the highest existing item number, not the item count.
            // For example, items numbered 1, 2 and 5 give the copy number 6, so gaps are never
            // filled.
            result.ItemNumber = declarationViewObject.Items.Select(x => x.ItemNumber).Max() + 1;

            // All values are read from the wrapped domain entity, not from the view object's own
            // properties.
            var itemToCopy = viewObjectToCopy.WrappedEntity;

            MapSimpleProperties(result, itemToCopy);
            MapCommodityAdditionalCodes(result, itemToCopy.CommodityAdditionalCodes);
            MapAdditionalProcedureCodes(result, itemToCopy.AdditionalProcedureCodes);
            MapPreviousDocuments(result, itemToCopy.PreviousDocuments);
            MapContainers(result, itemToCopy.Containers);
            MapFiscalReferences(result, itemToCopy.FiscalReferences);
            MapSupplyChainActors(result, itemToCopy.SupplyChainActors);
            MapAdditionsAndDeductions(result, itemToCopy.AdditionsAndDeductions);
            MapAdditionsInformation(result, itemToCopy.AdditionalInformation);
            MapDocumentCertificateAuthorisationReferences(result, itemToCopy.DocumentCertificateAuthorisationReferences);
            MapTaxlines(result, itemToCopy.Taxlines);
            MapPackages(result, itemToCopy.Packages);
            // Parties are mapped last and field by field rather than by InjectFrom, so only the
            // seven listed fields of each party carry over.
            MapParties(result, itemToCopy);

            return result;
        }

        /// <summary>
        /// Like the other list mappers, it leaves the target list untouched when the source is null
        /// or empty. If the provider returns an entity with a null list, that list stays null.
        /// </summary>
        private void MapPackages(ICdsDeclarationItem to, IList<ICdsPackage> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.Packages == null)
            {
                // The list is created only when the provider's entity lacks one; an existing list
                // is appended to, not cleared.
                to.Packages = new List<ICdsPackage>();
            }

            foreach (var package in from)
            {
                var packageToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();
                // InjectFrom copies property values with matching names and types onto the new
                // entity, so the copy's elements are separate objects from the source's.
                packageToAdd.InjectFrom(package);
                to.Packages.Add(packageToAdd);
            }
        }

        private void MapParties(ICdsDeclarationItem to, ICdsDeclarationItem from)
        {
            // Each party role is copied independently; a missing party in the source stays null in
            // the copy.
            to.Exporter = MapParty(from.Exporter);
            to.Seller = MapParty(from.Seller);
            to.Buyer = MapParty(from.Buyer);
            to.Consignee = MapParty(from.Consignee);
            to.Consignor = MapParty(from.Consignor);
        }

        private ICdsDeclarationParty MapParty(ICdsDeclarationParty from)
        {
            if (from == null)
            {
                return null;
            }

            // A new party entity is created so that edits to the copy's parties do not touch the
            // source item's parties.
            var party = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            party.AssociatedAccountId = from.AssociatedAccountId;
            party.City = from.City;
            party.Country = from.Country;
            party.IdentificationNumber = from.IdentificationNumber;
            party.Name = from.Name;
            party.PostCode = from.PostCode;
            party.Street = from.Street;
            return party;
        }

        private void MapTaxlines(ICdsDeclarationItem to, IList<ICdsTaxline> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.Taxlines == null)
            {
                to.Taxlines = new List<ICdsTaxline>();
            }

            foreach (var taxlines in from)
            {
                var taxlineToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();
                // Same pattern as packages: create through the provider, inject matching
                // properties, append.
                taxlineToAdd.InjectFrom(taxlines);
                to.Taxlines.Add(taxlineToAdd);
            }
        }

        private void MapDocumentCertificateAuthorisationReferences(ICdsDeclarationItem to, IList<ICdsDocumentCertificateAuthorisationReference> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.DocumentCertificateAuthorisationReferences == null)
            {
                to.DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();
            }

            foreach (var reference in from)
            {
                var referenceToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
                referenceToAdd.InjectFrom(reference);
                to.DocumentCertificateAuthorisationReferences.Add(referenceToAdd);
            }
        }

        private void MapAdditionsInformation(ICdsDeclarationItem to, IList<ICdsAdditionalInformation> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.AdditionalInformation == null)
            {
                to.AdditionalInformation = new List<ICdsAdditionalInformation>();
            }

            foreach (var reference in from)
            {
                var referenceToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
                referenceToAdd.InjectFrom(reference);
                to.AdditionalInformation.Add(referenceToAdd);
            }
        }

        private void MapAdditionsAndDeductions(ICdsDeclarationItem to, IList<ICdsAdditionsDeductions> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.AdditionsAndDeductions == null)
            {
                to.AdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
            }

            foreach (var additionsDeductions in from)
            {
                var additionDeductionToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
                additionDeductionToAdd.InjectFrom(additionsDeductions);
                to.AdditionsAndDeductions.Add(additionDeductionToAdd);
            }
        }

        private void MapSupplyChainActors(ICdsDeclarationItem to, IList<ICdsSupplyChainActor> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.SupplyChainActors == null)
            {
                to.SupplyChainActors = new List<ICdsSupplyChainActor>();
            }

            foreach (var supplyChainActor in from)
            {
                var supplyChainActorToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();
                supplyChainActorToAdd.InjectFrom(supplyChainActor);
                to.SupplyChainActors.Add(supplyChainActorToAdd);
            }
        }

        private void MapFiscalReferences(ICdsDeclarationItem to, IList<ICdsFiscalReference> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.FiscalReferences == null)
            {
                to.FiscalReferences = new List<ICdsFiscalReference>();
            }
                
            foreach (var fiscalReference in from)
            {
                var fiscalReferenceToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
                fiscalReferenceToAdd.InjectFrom(fiscalReference);
                to.FiscalReferences.Add(fiscalReferenceToAdd);
            }
        }

        private void MapContainers(ICdsDeclarationItem to, IList<ICdsContainer> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.Containers == null)
            {
                to.Containers = new List<ICdsContainer>();
            }

            foreach (var container in from)
            {
                var containerToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsContainer>();
                containerToAdd.InjectFrom(container);
                to.Containers.Add(containerToAdd);
            }
        }

        private void MapPreviousDocuments(ICdsDeclarationItem to, IList<ICdsPreviousDocument> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.PreviousDocuments == null )
            {
                to.PreviousDocuments = new List<ICdsPreviousDocument>();
            }

            foreach (var item in from)
            {
                var previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
                previousDocument.InjectFrom(item);
                to.PreviousDocuments.Add(previousDocument);
            }
        }

        private void MapAdditionalProcedureCodes(ICdsDeclarationItem to, IList<ICdsProcedureCode> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.AdditionalProcedureCodes == null)
            {
                to.AdditionalProcedureCodes = new List<ICdsProcedureCode>();
            }

            foreach (var item in from)
            {
                var procedureCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();
                procedureCode.InjectFrom(item);
                to.AdditionalProcedureCodes.Add(procedureCode);
            }
        }

        private bool ValidateNumberOfItems(CdsDeclarationViewObject declarationViewObject)
        {
            // Looks up the setting whose Key is MaxCdsDeclarationItems; its Value is stored as
            // text and parsed below.
            var setting = m_SequoiaEntityLookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'MaxCdsDeclarationItems'");
            
            int maxNumberOfItems;
            // A value that does not parse as an integer is a configuration error. It throws,
            // rather than being treated as unlimited or zero.
            if (!int.TryParse(setting.Value, out maxNumberOfItems))
            {
                throw new InvalidOperationException(string.Format("Unable to parse {0} to {1}",
                                                                  setting.Value, typeof (int)));
            }

            // The strict comparison allows adding while the count is below the limit. With a limit
            // of 99 and 98 items the copy proceeds, while 99 items triggers the alert.
            if (declarationViewObject.Items.Count < maxNumberOfItems)
            {
                return true;
            }

            AlertTooManyItems(maxNumberOfItems);
            return false;
        }

        /// <summary>
        /// Takes List rather than IList, which still satisfies IsCopyFromListPopulated's IList
        /// parameter; otherwise it follows the same skip, create, inject and append steps.
        /// </summary>
        private void MapCommodityAdditionalCodes(ICdsDeclarationItem to, List<ICdsCommodityAdditionalCode> from)
        {
            if (!IsCopyFromListPopulated(from))
            {
                return;
            }

            if (to.CommodityAdditionalCodes == null)
            {
                to.CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCode>();
            }

            foreach (var item in from)
            {
                var commodityAdditionalCode = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>();
                commodityAdditionalCode.InjectFrom(item);
                to.CommodityAdditionalCodes.Add(commodityAdditionalCode);
            }
        }

        /// <summary>
        /// Plain assignment of each scalar item field. The item number is excluded because DoMap
        /// has already set it, and child lists and parties are excluded because they are rebuilt
        /// separately.
        /// </summary>
        private void MapSimpleProperties(ICdsDeclarationItem to, ICdsDeclarationItem from)
        {
            to.CommodityCode = from.CommodityCode;
            to.CountryOfOrigin = from.CountryOfOrigin;
            to.CountryPreferentialOrigin = from.CountryPreferentialOrigin;
            to.CusCode = from.CusCode;
            to.DestinationCountry = from.DestinationCountry;
            to.DispatchCountry = from.DispatchCountry;
            to.GoodsDescription = from.GoodsDescription;
            to.GrossMass = from.GrossMass;
            to.ItemPrice = from.ItemPrice;
            to.ItemPriceCurrency = from.ItemPriceCurrency;
            to.NatureOfTransaction = from.NatureOfTransaction;
            to.NetMass = from.NetMass;
            to.Preference = from.Preference;
            to.ProcedureCode = from.ProcedureCode;
            to.Quota = from.Quota;
            to.StatisticalValue = from.StatisticalValue;
            to.SupplementaryUnitType = from.SupplementaryUnitType;
            to.TransportChargesMethodOfPayment = from.TransportChargesMethodOfPayment;
            to.UndgCode = from.UndgCode;
            to.SupplementaryUnits = from.SupplementaryUnits;
            to.ValuationIndicators = from.ValuationIndicators;
            to.ValuationMethod = from.ValuationMethod;
        }

        private void AlertTooManyItems(int maxNumberOfItems)
        {
            // The caption and instruction come from resources, and the text embeds the limit. For
            // example, a limit of 99 shows "Maximum limit of 99 items has been reached".
            m_MessageBoxService.Alert(Resources.DeclaratonItemMaximumLimitReachedCaption,
                                      Resources.DeclaratonItemMaximumLimitReachedInstruction,
                                      string.Format("Maximum limit of {0} items has been reached", maxNumberOfItems),
                                      DialogIcon.Information);
        }

        private bool IsCopyFromListPopulated<T>(IList<T> data)
        {
            // Treats null and empty alike, so every list mapper skips both cases without creating
            // a target list.
            return data != null && data.Any();
        }

        #endregion
    }
}
