/*
 * Copies document, certificate and authorisation references stored against CRM accounts into a CDS
 * declaration's items, and adds the authorisation holders those documents name. ManageViewObject
 * must run first: it stores the view object, fixes the import/export flag and subscribes to
 * property-change and item-added events. Those events start background work that reads per-account
 * documents through a lazily filled cache and builds a metadata object, which PopulateDeclaration
 * then applies to the view objects. Documents without a procedure code apply to every item, while
 * those with one apply only to items whose CPC and five additional procedure codes hash equally.
 * PerformManualUpdate applies both kinds synchronously to domain items instead of view objects.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CrmService;

    /// <summary>
    /// Represents a service responsible for managing the updates to CRM document
    /// related to a view object associated with a CDS declaration.
    /// </summary>
    public class CdsDeclarationCrmDocumentsManager : ICdsDeclarationCrmDocumentsManager
    {
        #region Constants and Fields

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Entities provider for the application.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Service used to query lookups.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Holds cached documents associated with CRM accounts.
        /// </summary>
        private readonly IDictionary<Guid, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>>
            m_Cache = new Dictionary<Guid, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>>();

        /// <summary>
        /// Backing field for the view object associated with the Cds Declaration.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Service Client.
        /// </summary>
        private readonly ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// Value which determines if the declaration being edited is an import or not.
        /// </summary>
        private bool m_IsImport;

        /// <summary>
        /// The lock used to manage the locking of the cached entities.
        /// </summary>
        private readonly object m_CacheLock;

        /// <summary>
        /// Value indicating that the non-favourite populate for CPC Code should only be raised 1 level above the
        /// focussed item.
        /// </summary>
        private bool m_ProcessingPropertyChangedForCpcCode;

        /// <summary>
        /// Value indicating the current item being updated is currently being populated from an item favourite.
        /// </summary>
        private bool m_ItemCurrentlyBeingPopulatedFromItemFavourites;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationCrmDocumentsManager"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="lookupService">
        /// The lookup Service
        /// </param>
        public CdsDeclarationCrmDocumentsManager(
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            ISequoiaEntityLookupService lookupService,
            object cacheLock)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_CacheLock = cacheLock;
            // The CRM client is obtained once here and reused for every cache fill; the lock
            // object comes from the caller, so whoever creates this manager decides which
            // instances share it.
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        #endregion

        #region Implementation of ICdsDeclarationManager

        /// <summary>
        /// Performs manual update.
        /// </summary>
        /// <param name="cdsDeclaration">
        /// The cds Declaration.
        /// </param>
        public void PerformManualUpdate(ICdsDeclaration cdsDeclaration)
        {
            // Requires ManageViewObject to have stored a view object. Documents come from the
            // importer's account on import declarations and the exporter's otherwise, always
            // together with the declarant's account.
            var documents = GetCrmDocumentsFromCache(
                m_IsImport
                    ? m_ViewObject.Importer.AssociatedAccountId
                    : m_ViewObject.Exporter.AssociatedAccountId,
                m_ViewObject.Declarant.AssociatedAccountId);
            // With no cached documents for either account there is nothing to match, so the items
            // are left untouched.
            if (!documents.Any())
            {
                return;
            }

            foreach (var item in cdsDeclaration.DeclarationItems)
            {
                // Each domain item is matched separately against the same combined document list.
                this.PerformManualUpdate(item, documents);
            }
        }

        /// <summary>
        /// Perform manual update.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        public void PerformManualUpdate(ICdsDeclarationItem item)
        {
            // Same account choice as the declaration overload, but only the given item is updated.
            var documents = this.GetCrmDocumentsFromCache(
                m_IsImport
                    ? m_ViewObject.Importer.AssociatedAccountId
                    : m_ViewObject.Exporter.AssociatedAccountId,
                m_ViewObject.Declarant.AssociatedAccountId);
            if (!documents.Any())
            {
                return;
            }

            PerformManualUpdate(item, documents);
        }

        /// <summary>
        /// Perform manual update.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="documents">The documents.</param>
        private void PerformManualUpdate(ICdsDeclarationItem item, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> documents)
        {
            // The item's additional procedure codes come from a list of any length; GetCpcHashCode
            // returns -1 unless there are exactly five.
            var itemCpcHashCode = this.GetCpcHashCode(
                item.ProcedureCode,
                item.AdditionalProcedureCodes.Select(x => x.Code).ToArray());

            // Read once and incremented for each holder added, so the 99 cap below also counts
            // holders added by earlier documents in this loop.
            var authorisationHoldersCount = m_ViewObject.AuthorisationHolders.Count;
            foreach (var crmDocument in documents)
            {
                // A document with a procedure code applies only when its CPC and five additional
                // codes hash the same as the item's; a document without one applies to every item.
                if (!string.IsNullOrEmpty(crmDocument.ProcedureCode) && itemCpcHashCode !=
                    this.GetCpcHashCode(
                        crmDocument.ProcedureCode,
                        crmDocument.AdditionalProcedureCode1,
                        crmDocument.AdditionalProcedureCode2,
                        crmDocument.AdditionalProcedureCode3,
                        crmDocument.AdditionalProcedureCode4,
                        crmDocument.AdditionalProcedureCode5))
                {
                    continue;
                }

                // Any existing reference of the same type blocks the CRM document, whatever its
                // identifier.
                if (item.DocumentCertificateAuthorisationReferences.Any(x => x.Type == crmDocument.Type))
                {
                    continue;
                }

                var domainDocument = this.CreateDocumentDomainObject(crmDocument);

                // New references go after the current highest order; on an empty list
                // DefaultIfEmpty yields 0, so the first gets 1, and existing orders 1, 2 and 5
                // give 6.
                domainDocument.Order = item.DocumentCertificateAuthorisationReferences.Select(x => x.Order)
                    .DefaultIfEmpty()
                    .Max() + 1;
                item.DocumentCertificateAuthorisationReferences.Add(domainDocument);

                // A holder is added only when the document names a holder type, no holder with
                // that code is on the declaration, and fewer than 99 are counted; the document
                // itself has already been kept either way.
                if (string.IsNullOrEmpty(crmDocument.AuthorisationHolderType) ||
                    m_ViewObject.AuthorisationHolders.Any(x => x.Code == crmDocument.AuthorisationHolderType) ||
                    authorisationHoldersCount >= 99)
                {
                    continue;
                }

                // The holder's identifier is the document's holder number or, failing that, the
                // identification number of the matching party.
                this.m_ViewObject.AddSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(
                    CreateAuthorisationHolderDomainObject(crmDocument));

                authorisationHoldersCount++;
            }
        }
        /// <summary>
        /// Handles events raised when the view object is changed Managing the submission of documents to the view object.
        /// </summary>
        /// <param name="viewObject">
        /// The View Object.
        /// </param>
        public void ManageViewObject(CdsDeclarationViewObject viewObject)
        {
            // A null view object, or one whose internal declaration type has this fixed id, is
            // ignored, leaving any previously stored view object and subscriptions as they were.
            if (viewObject == null || viewObject.InternalDeclarationType.Id
                == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
            {
                return;
            }

            m_ViewObject = viewObject;

            // This flag decides which party's account is read and which lookup flag filters
            // document types when the cache is filled.
            m_IsImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(m_ViewObject.InternalDeclarationType.Id);

            // Removing before adding keeps a single subscription when this is called again with
            // the same view object.
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
            m_ViewObject.PropertyChanged += OnPropertyChanged;

            m_ViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
            m_ViewObject.DeclarationItemAdded += OnDeclarationItemAdded;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Populate the IPOP populate the view object async based on the current account/s.
        /// </summary>
        /// <param name="itemsToUpdate">
        /// The items.
        /// </param>
        /// <param name="accountIds">
        /// The account Ids.
        /// </param>
        private void PopualateDocumentsFromAccountsAsync(IList<CdsDeclarationItemViewObject> itemsToUpdate, params Guid?[] accountIds)
        {
            // Null ids are skipped. GetCrmDocumentsFromCache also skips Guid.Empty, so a call with
            // only empty ids still starts the worker but finds nothing.
            if (accountIds.All(x => !x.HasValue))
            {
                return;
            }

            if (!itemsToUpdate.Any())
            {
                return;
            }

            // The first delegate reads the cache, which may call CRM and the lookup service, and
            // stores the metadata in args.Result; the second logs any error or hands the result to
            // PopulateDeclaration.
            var bwp = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    // Only documents without a procedure code are used here; procedure-specific
                    // ones are applied by PopulateDocumentsSpecificToProcedureDetailsAsync.
                    var documents =
                        this.GetCrmDocumentsFromCache(accountIds).Where(
                            x => string.IsNullOrEmpty(x.ProcedureCode)).ToList();
                    if (!documents.Any())
                    {
                        // Leaving args.Result unset makes the completion delegate pass null, which
                        // PopulateDeclaration ignores.
                        return;
                    }

                    args.Result = GetDocumentsToPopulate(documents, itemsToUpdate);
                },
                (sender, args) =>
                {
                    if (args.Error != null)
                    {
                        // On failure nothing is applied, so the declaration stays as it was.
                        CdsDeclarationCrmDocumentsManager.Logger.Error(
                            x =>
                            x.Message(
                                "An unexpected error occured when attempting to Populate documents on CDS Declaration related to an account")
                                .Exception(args.Error));
                        return;
                    }

                    // The as cast yields null when no result was set.
                    this.PopulateDeclaration(
                        args.Result as DeclarationDocumentAuthorisationHolderMetaData,
                        itemsToUpdate);
                });
            bwp.RunWorkerAsync();
        }

        /// <summary>
        /// Populates the declaration with the documents retrieved from CRM associated with the company.
        /// </summary>
        /// <param name="metaData">
        /// The meta data which contains the information to be added to the view object.
        /// </param>
        /// <param name="itemsToUpdate">
        /// The items To Update.
        /// </param>
        private void PopulateDeclaration(DeclarationDocumentAuthorisationHolderMetaData metaData, IList<CdsDeclarationItemViewObject> itemsToUpdate)
        {
            // Null metadata means no matching documents were found.
            if (metaData == null)
            {
                return;
            }

            // Holders are added before documents, counting from the declaration's current holders
            // and stopping once 99 are reached.
            var authorisationHoldersCount = this.m_ViewObject.AuthorisationHolders.Count;
            foreach (var authorisationHolder in metaData.AuthorisationHolders)
            {
                if (authorisationHoldersCount >= 99)
                {
                    break;
                }

                this.m_ViewObject.AddSubordinate<AuthorisationHolderViewObject, ICdsAuthorisationHolder>(
                    authorisationHolder);

                authorisationHoldersCount++;
            }

            foreach (var documentItemDetail in metaData.Documents)
            {
                // Item numbers in the metadata were taken from itemsToUpdate, so First finds the
                // item unless its number has changed since the work started.
                var item = itemsToUpdate.First(x => x.ItemNumber == documentItemDetail.ItemNumber);
                // Despite its name this counts the item's existing document references, capping
                // each item at 99.
                var authorisationHoldersCountForDeclarationItem = item.DocumentCertificateAuthorisationReferences.Count;
                foreach (var document in documentItemDetail.Documents)
                {
                    if (authorisationHoldersCountForDeclarationItem >= 99)
                    {
                        break;
                    }

                    // Before adding, an existing warehouse-group reference is cleared: an item
                    // holding C517 that receives a C518 has its C517 removed, then the C518 added.
                    if (ShouldHandleExistingWarehouseAuthorisationDocuments(
                        document,
                        item.DocumentCertificateAuthorisationReferences))
                    {
                        HandleExistingWarehouseAuthorisationDocument(item);
                    }

                    // For C505 or C506 only existing references of the incoming type are removed:
                    // an item with C505 and C506 receiving a C505 keeps its C506, loses its old
                    // C505 and gets the new one.
                    if (ShouldHandleExistingC505C506documents(document, item.DocumentCertificateAuthorisationReferences))
                    {
                        HandleExistingC505C506Document(document.Type, item);
                    }

                    item.AddSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(
                        document);
                    authorisationHoldersCountForDeclarationItem++;
                }
            }
        }

        /// <summary>
        /// True only when the incoming document is C505 or C506 and the item already holds either
        /// type; with only C506 present and C505 incoming it returns true, but
        /// HandleExistingC505C506Document then finds nothing to remove.
        /// </summary>
        private bool ShouldHandleExistingC505C506documents(ICdsDocumentCertificateAuthorisationReference document, BindingList<DocumentCertificateAuthorisationReferenceViewObject> itemDocuments)
        {
            if ("C505".Equals(document.Type) || "C506".Equals(document.Type))
            {
                return itemDocuments.Any(x => "C505".Equals(x.Type) || "C506".Equals(x.Type));
            }
            return false;
        }

        /// <summary>
        /// True when the incoming document and some existing reference both belong to the C517,
        /// C518, C519 group, even when their types differ.
        /// </summary>
        private static bool ShouldHandleExistingWarehouseAuthorisationDocuments(ICdsDocumentCertificateAuthorisationReference document, BindingList<DocumentCertificateAuthorisationReferenceViewObject> itemDocuments)
        {
            if ("C517".Equals(document.Type) || "C518".Equals(document.Type) || "C519".Equals(document.Type))
            {
                return itemDocuments.Any(x => "C517".Equals(x.Type) || "C518".Equals(x.Type) || "C519".Equals(x.Type));
            }
            return false;
        }

        /// <summary>
        /// Removes every reference in that group; ToList snapshots the matches first so removal
        /// does not change the sequence being iterated.
        /// </summary>
        private static void HandleExistingWarehouseAuthorisationDocument(CdsDeclarationItemViewObject item)
        {
            foreach (var documentToRemove in item.DocumentCertificateAuthorisationReferences.Where(
                        x => "C517".Equals(x.Type) || "C518".Equals(x.Type) || "C519".Equals(x.Type)).ToList())
            {
                item.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentToRemove);
            }
        }

        /// <summary>
        /// Same snapshot before removal; it is only called with C505 or C506, so documentType is
        /// never null here.
        /// </summary>
        private static void HandleExistingC505C506Document(string documentType, CdsDeclarationItemViewObject item)
        {
            foreach (var documentToRemove in item.DocumentCertificateAuthorisationReferences.Where(
                        x => documentType.Equals(x.Type)).ToList())
            {
                item.RemoveSubordinate<DocumentCertificateAuthorisationReferenceViewObject, ICdsDocumentCertificateAuthorisationReference>(documentToRemove);
            }
        }

        /// <summary>
        /// Gets the CRM documents from the cached documents associated with CRM accounts.
        /// </summary>
        /// <param name="accountIds">
        /// The account ids for which we want the documents.
        /// </param>
        /// <returns>
        /// The documents obtained from cache.
        /// </returns>
        private IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCrmDocumentsFromCache(params Guid?[] accountIds)
        {
            // Results of each account are appended, so if the same id is passed twice its
            // documents appear twice in the list.
            var documents = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();
            foreach (var id in accountIds)
            {
                // Null and Guid.Empty ids are skipped, so an unset party contributes nothing.
                if (!id.HasValue || id.Value == Guid.Empty)
                {
                    continue;
                }

                // The unlocked check avoids taking the lock once an account is cached, and the
                // repeated check inside the lock stops two callers both filling one entry, since
                // Dictionary.Add throws on a duplicate key.
                if (!m_Cache.ContainsKey(id.Value))
                {
                    lock (m_CacheLock)
                    {
                        if (!m_Cache.ContainsKey(id.Value))
                        {
                            PopulateCache(id.Value);
                        }
                    }
                }

                // Entries are never removed, so each account's documents are fetched from CRM once
                // for the life of this manager.
                documents.AddRange(m_Cache[id.Value]);
            }

            return documents;
        }

        /// <summary>
        /// Stores only documents marked for automatic insertion whose type suits the declaration
        /// direction, with one lookup call per document; the filter uses m_IsImport as it stands
        /// when the account is first loaded.
        /// </summary>
        private void PopulateCache(Guid accountId)
        {
            var account = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId);
            m_Cache.Add(
                accountId,
                m_CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(account).Where(
                    x => x.AutoInsertIntoDeclaration && DocumentTypeIsRelevantToDeclarationType(x.Type)).ToList());
        }

        /// <summary>
        /// Checks that the CRM document type type is appropriate for the declatration type.
        /// </summary>
        /// <param name="code">The document type.</param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool DocumentTypeIsRelevantToDeclarationType(string code)
        {
            // Single quotes in the code are doubled inside the quoted filter value, so O'X becomes
            // Code = 'O''X'; a null code searches for an empty code.
            var cdsDocumentType = m_LookupService.GetSingleLookup<ICdsDocumentCodeLookup>(
                $"Code = '{(code ?? string.Empty).Replace("'", "''")}'");
            if (cdsDocumentType == null)
            {
                // Types the lookup does not know are treated as relevant and kept.
                return true;
            }
            // Known types are kept only when flagged for the current direction.
            return m_IsImport ? cdsDocumentType.IsImport : cdsDocumentType.IsExport;
        }

        /// <summary>
        /// Create the Authorisation Holder domain object.
        /// </summary>
        /// <param name="crmDocument">
        /// The CRM document.
        /// </param>
        /// <returns>
        /// The <see cref="ICdsAuthorisationHolder"/>.
        /// </returns>
        private ICdsAuthorisationHolder CreateAuthorisationHolderDomainObject(
            ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmDocument)
        {
            var authorisationHolder =
                this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            authorisationHolder.Code = crmDocument.AuthorisationHolderType;
            // A null or empty holder number falls back to the party identification number, which
            // is itself null when the document's account matches no party.
            authorisationHolder.Identifier = !string.IsNullOrEmpty(crmDocument.AuthorisationHolderNumber)
                                                 ? crmDocument.AuthorisationHolderNumber
                                                 : GetEoriOfAssociatedCrmAccount(crmDocument.Account);
            return authorisationHolder;
        }

        /// <summary>
        /// Creates the document domain object.
        /// </summary>
        /// <param name="crmDocument">
        /// The CRM document.
        /// </param>
        /// <returns>
        /// The <see cref="ICdsDocumentCertificateAuthorisationReference"/>.
        /// </returns>
        private ICdsDocumentCertificateAuthorisationReference CreateDocumentDomainObject(
            ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmDocument)
        {
            // Reference becomes Identifier; the procedure-code and holder fields are not copied,
            // and Order is left for the caller to set.
            var document = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();
            document.Type = crmDocument.Type;
            document.Status = crmDocument.Status;
            document.Identifier = crmDocument.Reference;
            document.Unit = crmDocument.Unit;
            document.Quantity = crmDocument.Quantity;
            document.ValidityDate = crmDocument.ValidityDate;
            document.IssuingAuthority = crmDocument.IssuingAuthority;
            document.Reason = crmDocument.Reason;
            return document;
        }

        /// <summary>
        /// Gets the documents to populate.
        /// </summary>
        /// <param name="crmDocuments">
        /// The documents.
        /// </param>
        /// <param name="itemsToUpdate">
        /// The items to update
        /// </param>
        /// <returns>
        /// The <see cref="IList{ICdsDeclarationItem}"/>documents to populate.
        /// </returns>
        private DeclarationDocumentAuthorisationHolderMetaData GetDocumentsToPopulate(
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> crmDocuments,
            IList<CdsDeclarationItemViewObject> itemsToUpdate)
        {
            // Holders are collected once across all items, so a holder type needed by several
            // items is created only once.
            IList<ICdsAuthorisationHolder> newAuthorisationHolders = new List<ICdsAuthorisationHolder>();
            IList<DocumentItemDetail> documentItemDetails = new List<DocumentItemDetail>();
            foreach (var itemToUpdate in itemsToUpdate)
            {
                // Fresh domain objects are created for each item, so no reference instance is
                // shared between items.
                IList<ICdsDocumentCertificateAuthorisationReference> documentToPopulateNewItem = new List<ICdsDocumentCertificateAuthorisationReference>();
                foreach (var crmDocument in crmDocuments)
                {
                    // A same-type reference already on the item blocks the document, except for
                    // C505 and C506, which always pass so PopulateDeclaration can replace the
                    // existing one of that type.
                    var documentAlreadyExistsForItem =
                        itemToUpdate.DocumentCertificateAuthorisationReferences.Any(
                            x => x.Type == crmDocument.Type && !"C505".Equals(crmDocument.Type) && !"C506".Equals(crmDocument.Type));
                    // Within the list being built a document is skipped only when both type and
                    // reference match one already taken, so two documents of one type with
                    // different references are both added.
                    var documentAlreadyExistsInlist =
                        documentToPopulateNewItem.Any(x => x.Type == crmDocument.Type && x.Identifier == crmDocument.Reference);
                    if (!(documentAlreadyExistsForItem || documentAlreadyExistsInlist))
                    {
                        documentToPopulateNewItem.Add(CreateDocumentDomainObject(crmDocument));
                        // The holder must have a type, be absent from the declaration and not
                        // already be collected in this pass.
                        if (!string.IsNullOrEmpty(crmDocument.AuthorisationHolderType) &&
                                !m_ViewObject.AuthorisationHolders.Any(
                                    x => x.Code == crmDocument.AuthorisationHolderType) &&
                                !newAuthorisationHolders.Any(x => x.Code == crmDocument.AuthorisationHolderType))
                        {
                            var authorisationHolder = CreateAuthorisationHolderDomainObject(crmDocument);
                            newAuthorisationHolders.Add(authorisationHolder);
                        }
                    }
                }

                // Items with no new documents get no entry, so PopulateDeclaration leaves them
                // alone.
                if (documentToPopulateNewItem.Any())
                {
                    documentItemDetails.Add(new DocumentItemDetail { ItemNumber = itemToUpdate.ItemNumber, Documents = documentToPopulateNewItem });
                }
            }

            return new DeclarationDocumentAuthorisationHolderMetaData { Documents = documentItemDetails, AuthorisationHolders = newAuthorisationHolders };
        }

        /// <summary>
        /// Determines the Eori associated with a crm account
        /// </summary>
        /// <param name="associatedAccount">
        /// The Associated Account.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetEoriOfAssociatedCrmAccount(IEntityIdentifier associatedAccount)
        {
            // Import declarations check the importer, export declarations the exporter, then the
            // declarant is tried. On an export where the document's account is the declarant's but
            // not the exporter's, the declarant's number is returned; matching neither gives null.
            if (m_IsImport && m_ViewObject.Importer.AssociatedAccountId == associatedAccount.Id)
            {
                return m_ViewObject.Importer.IdentificationNumber;
            }

            if (!m_IsImport && m_ViewObject.Exporter.AssociatedAccountId == associatedAccount.Id)
            {
                return m_ViewObject.Exporter.IdentificationNumber;
            }

            return m_ViewObject.Declarant.AssociatedAccountId == associatedAccount.Id
                                        ? m_ViewObject.Declarant.IdentificationNumber
                                        : null;
        }

        /// <summary>
        /// Populates the documents[ for the item if either the CPC or AdditionalProcedureCodes1-5 are changed.
        /// </summary>
        /// <param name="currentItem">
        /// The current Item.
        /// </param>
        /// <param name="isReactingToCpcCodeChanged">
        /// The is Reacting To Cpc Code Changed.
        /// </param>
        private void PopulateDocumentsSpecificToProcedureDetailsAsync(CdsDeclarationItemViewObject currentItem, bool isReactingToCpcCodeChanged)
        {
            // A null item happens when the binding source has no current declaration item.
            if (currentItem == null)
            {
                return;
            }

            // While a CpcCode change is being processed, calls from additional-code changes and
            // new items are dropped; calls made with true always proceed.
            if (!isReactingToCpcCodeChanged && m_ProcessingPropertyChangedForCpcCode)
            {
                return;
            }


            var bwp = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (sender, args) =>
                {
                    // Reads the direction party and declarant accounts and keeps only documents
                    // with a procedure code, the opposite of the account-wide path.
                    var documents =
                        this.GetCrmDocumentsFromCache(
                            m_IsImport
                                ? m_ViewObject.Importer.AssociatedAccountId
                                : m_ViewObject.Exporter.AssociatedAccountId,
                            m_ViewObject.Declarant.AssociatedAccountId).Where(
                                x => !string.IsNullOrEmpty(x.ProcedureCode)).ToList();
                    if (!documents.Any())
                    {
                        return;
                    }

                    // The item's codes are read when the worker runs, not when the change was
                    // raised.
                    args.Result = GetDocumentsToPopulateForSingleItem(currentItem, documents);
                },
                (sender, args) =>
                {
                    // The finally block clears the CPC flag even when the worker failed or
                    // PopulateDeclaration throws.
                    try
                    {
                        if (args.Error != null)
                        {
                            CdsDeclarationCrmDocumentsManager.Logger.Error(
                                x =>
                                x.Message(
                                    "An unexpected error occured when attempting to Populate documents on CDS Declaration related to CPC detail")
                                    .Exception(args.Error));
                            return;
                        }

                        this.PopulateDeclaration(
                            args.Result as DeclarationDocumentAuthorisationHolderMetaData,
                            new List<CdsDeclarationItemViewObject> { currentItem });
                    }
                    finally
                    {
                        // Only calls made with true clear the flag; the favourites path also
                        // passes true, so its completion clears it as well.
                        if (isReactingToCpcCodeChanged)
                        {
                            m_ProcessingPropertyChangedForCpcCode = false;
                        }
                    }
                });
            bwp.RunWorkerAsync();
        }

        /// <summary>
        /// Gets the documents to populate for single item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="crmDocuments">The CRM documents.</param>
        /// <returns>
        /// The documents relating to a single item.
        /// </returns>
        private DeclarationDocumentAuthorisationHolderMetaData GetDocumentsToPopulateForSingleItem(CdsDeclarationItemViewObject item, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> crmDocuments)
        {
            // Uses the view item's CpcCode and five additional code fields, so the hash always has
            // five additional values to combine.
            var cpcHashcode = this.GetCpcHashCode(
                item.CpcCode,
                item.AdditionalProcedureCode1,
                item.AdditionalProcedureCode2,
                item.AdditionalProcedureCode3,
                item.AdditionalProcedureCode4,
                item.AdditionalProcedureCode5);

            IList<ICdsAuthorisationHolder> newAuthorisationHolders = new List<ICdsAuthorisationHolder>();
            IList<DocumentItemDetail> documentItemDetails = new List<DocumentItemDetail>();
            IList<ICdsDocumentCertificateAuthorisationReference> documentToPopulateNewItem = new List<ICdsDocumentCertificateAuthorisationReference>();
            foreach (var crmDocument in crmDocuments)
            {
                // The document must hash equal to the item's procedure codes and the item must not
                // already hold its type; C517, C518 and C519 pass even when present so
                // PopulateDeclaration can replace them.
                if (this.GetCpcHashCode(
                    crmDocument.ProcedureCode,
                    crmDocument.AdditionalProcedureCode1,
                    crmDocument.AdditionalProcedureCode2,
                    crmDocument.AdditionalProcedureCode3,
                    crmDocument.AdditionalProcedureCode4,
                    crmDocument.AdditionalProcedureCode5) == cpcHashcode
                        && item.DocumentCertificateAuthorisationReferences.All(
                            x => x.Type != crmDocument.Type || ("C517".Equals(crmDocument.Type)
                            || "C518".Equals(crmDocument.Type)
                            || "C519".Equals(crmDocument.Type))))
                {
                    var domainDoc = this.CreateDocumentDomainObject(crmDocument);
                    documentToPopulateNewItem.Add(domainDoc);

                    if (!string.IsNullOrEmpty(crmDocument.AuthorisationHolderType) &&
                        m_ViewObject.AuthorisationHolders.All(
                            x => x.Code != crmDocument.AuthorisationHolderType) &&
                        newAuthorisationHolders.All(x => x.Code != crmDocument.AuthorisationHolderType))
                    {
                        var authorisationHolder = CreateAuthorisationHolderDomainObject(
                            crmDocument);
                        newAuthorisationHolders.Add(authorisationHolder);
                    }
                }
            }

            // At most one entry is produced, for this item.
            if (documentToPopulateNewItem.Any())
            {
                documentItemDetails.Add(new DocumentItemDetail { ItemNumber = item.ItemNumber, Documents = documentToPopulateNewItem });
            }

            return new DeclarationDocumentAuthorisationHolderMetaData { Documents = documentItemDetails, AuthorisationHolders = newAuthorisationHolders };
        }

        /// <summary>
        /// Gets a int that represents the hash code for the cpc and the 5 additional declaration items.
        /// </summary>
        /// <param name="cpcCode">
        /// The cpc Code.
        /// </param>
        /// <param name="additionalProcedureCodes">
        /// The additional Procedure Codes.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private int GetCpcHashCode(string cpcCode, params string[] additionalProcedureCodes)
        {
            // Any count other than five returns -1 without hashing.
            if (additionalProcedureCodes.Length != 5)
            {
                return -1;
            }
            // Sorting makes the additional codes order-independent: A in slot 1 and B in slot 2
            // hash the same as B then A. The default comparer sorts null before any string.
            var sortedAdditonalProcedureCodes = additionalProcedureCodes.OrderBy(x => x).ToList();

            // unchecked lets the multiply-and-add chain wrap on overflow instead of throwing under
            // a checked build setting.
            unchecked
            {
                // Starts from 17 * 23 = 391, adds the CPC hash, then multiplies by 23 and adds
                // each sorted code's hash in turn; these values are only compared within this
                // process and never stored.
                return ((((((17 * 23) + this.GenerateHash(cpcCode)) * 23
                    + this.GenerateHash(sortedAdditonalProcedureCodes[0])) * 23
                    + this.GenerateHash(sortedAdditonalProcedureCodes[1])) * 23
                    + this.GenerateHash(sortedAdditonalProcedureCodes[2])) * 23
                    + this.GenerateHash(sortedAdditonalProcedureCodes[3])) * 23
                    + this.GenerateHash(sortedAdditonalProcedureCodes[4]);
            }
        }

        private int GenerateHash(string value)
        {
            // Null hashes as an empty string, so a missing code and an empty code count as equal.
            if (value == null)
            {
                return string.Empty.GetHashCode();
            }

            return value.GetHashCode();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the properties changed event of the view object associated with CDS Declaration.
        /// </summary>
        /// <param name="sender">
        /// The sender of the event.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Handled before the favourites guard so that the flag can be switched off again.
            if (e.PropertyName == "PopulatingItemFromItemFavourites")
            {
                this.HandleDeclarationItemBeingPopulatedFromItemFavourite();
                return;
            }

            // While an item is being filled from a favourite, every other property change is
            // ignored, including account and procedure code changes.
            if (m_ItemCurrentlyBeingPopulatedFromItemFavourites)
            {
                return;
            }


            // sender is compared by reference; a change on one party reruns account-wide
            // population for all items using only that party's account.
            if (e.PropertyName == "AssociatedAccountId" && sender == this.m_ViewObject.Importer)
            {
                PopualateDocumentsFromAccountsAsync(this.m_ViewObject.Items, this.m_ViewObject.Importer.AssociatedAccountId);
                return;
            }

            if (e.PropertyName == "AssociatedAccountId" && sender == this.m_ViewObject.Exporter)
            {
                PopualateDocumentsFromAccountsAsync(this.m_ViewObject.Items, this.m_ViewObject.Exporter.AssociatedAccountId);
                return;
            }

            if (e.PropertyName == "AssociatedAccountId" && sender == this.m_ViewObject.Declarant)
            {
                PopualateDocumentsFromAccountsAsync(this.m_ViewObject.Items, this.m_ViewObject.Declarant.AssociatedAccountId);
                return;
            }

            // The flag is set before the work starts so that additional-code changes raised
            // meanwhile are ignored; the focused item from the binding source is used, not the
            // sender.
            if (e.PropertyName == "CpcCode")
            {
                m_ProcessingPropertyChangedForCpcCode = true;
                this.PopulateDocumentsSpecificToProcedureDetailsAsync(this.m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject, true);
                return;
            }

            if (e.PropertyName == "AdditionalProcedureCode1" || e.PropertyName == "AdditionalProcedureCode2"
                || e.PropertyName == "AdditionalProcedureCode3" || e.PropertyName == "AdditionalProcedureCode4"
                || e.PropertyName == "AdditionalProcedureCode5")
            {
                // Passing false means this is skipped while a CpcCode change is in flight.
                this.PopulateDocumentsSpecificToProcedureDetailsAsync(this.m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject, false);
            }
        }

        /// <summary>
        /// Handles the declaration item being populated from item favourite.
        /// </summary>
        private void HandleDeclarationItemBeingPopulatedFromItemFavourite()
        {
            // The focused item is taken as the one being populated.
            var itemBeingPopulated =
                this.m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (itemBeingPopulated == null)
            {
                return;
            }

            // The item's own flag is copied here; while it is true OnPropertyChanged ignores other
            // changes.
            this.m_ItemCurrentlyBeingPopulatedFromItemFavourites =
                itemBeingPopulated.PopulatingItemFromItemFavourites;

            if (m_ItemCurrentlyBeingPopulatedFromItemFavourites)
            {
                return;
            }

            // When the favourite fill ends, procedure-specific documents are applied once; passing
            // true bypasses the CPC guard.
            this.PopulateDocumentsSpecificToProcedureDetailsAsync(itemBeingPopulated, true);
        }

        /// <summary>
        /// Handles event raised when a new declaration item is added to the view object.
        /// </summary>
        /// <param name="itemViewObject">
        /// The item view object.
        /// </param>
        private void OnDeclarationItemAdded(CdsDeclarationItemViewObject itemViewObject)
        {
            // Copied items skip automatic population.
            if (itemViewObject.ItemWasCopied)
            {
                return;
            }

            // Account-wide documents come from the direction party and the declarant; this worker
            // and the procedure-specific one below run independently and both may add to the item.
            PopualateDocumentsFromAccountsAsync(
                new List<CdsDeclarationItemViewObject>
                    {
                        itemViewObject
                    }, new[]
                           {
                               m_IsImport
                                   ? m_ViewObject.Importer.AssociatedAccountId
                                   : m_ViewObject.Exporter.AssociatedAccountId,
                               this.m_ViewObject.Declarant.AssociatedAccountId
                           });
            // Passing false means this part is skipped while a CpcCode change is being processed.
            PopulateDocumentsSpecificToProcedureDetailsAsync(itemViewObject, false);
        }

        /// <summary>
        /// Handles event raised when tearing down the object.
        /// </summary>
        public void TearDown()
        {
            // Nothing was subscribed if ManageViewObject never stored a view object.
            if (this.m_ViewObject == null)
            {
                return;
            }

            this.m_ViewObject.PropertyChanged -= this.OnPropertyChanged;
        }

        #endregion

        #region Nested type: DeclarationDocumentAuthorisationHolderMetaData

        /// <summary>
        /// The meta data used when populating a declarigation with data from CRM.
        /// </summary>
        private class DeclarationDocumentAuthorisationHolderMetaData
        {
            /// <summary>
            /// Gets or sets the authorisation holders.
            /// </summary>
            /// <value>
            /// The documents.
            /// </value>
            public IList<ICdsAuthorisationHolder> AuthorisationHolders { get; set; }

            /// <summary>
            /// Gets or sets the documents.
            /// </summary>
            /// <value>
            /// The documents.
            /// </value>
            public IList<DocumentItemDetail> Documents { get; set; }
        }

        /// <summary>
        /// The document item detail.
        /// </summary>
        private class DocumentItemDetail
        {
            /// <summary>
            /// Gets or sets the item number.
            /// </summary>
            /// <value>
            /// The item number.
            /// </value>
            public int ItemNumber { get; set; }

            /// <summary>
            /// Gets or sets the documents.
            /// </summary>
            /// <value>
            /// The documents.
            /// </value>
            public IList<ICdsDocumentCertificateAuthorisationReference> Documents { get; set; }
        }

        #endregion
    }
}
