/*
 * Copies a customer's stored document, certificate and authorisation defaults from CRM onto a CDS
 * declaration before it is processed. PopulateCrmDocuments checks the declaration, sets the import
 * flag and hands over to PerformDeclarationUpdate. That method fetches the defaults for the
 * trading party's account and the declarant's account, keeping only auto-insert entries whose type
 * suits the direction. It then matches each entry to each item by a hash of procedure codes,
 * adding documents to the item and authorisation holders to the declaration. Problems are reported
 * as errors on the shared response rather than thrown.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
    public class CdsDeclarationCrmDocumentPopulator : ICdsDeclarationCrmDocumentPopulator
    {
        /// <summary>
        /// Builds account identifiers and creates the new document and holder entities.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Set by PopulateCrmDocuments before any other work;
        /// DocumentTypeIsRelevantToDeclarationType and GetEoriOfAssociatedCrmAccount read it, so
        /// they give correct results only after that assignment.
        /// </summary>
        private bool m_IsImport;
        /// <summary>
        /// Holds each authorisation holder type already added, so AddAuthorisationHolders adds at
        /// most one holder per type; entries are only ever appended, never removed.
        /// </summary>
        private List<string> m_AuthorisationHoldersTypeAddedFromCrmDefaults = new List<string>();

        public CdsDeclarationCrmDocumentPopulator(IDomainEntitiesProvider domainEntitiesProvider,
                                                  IServiceClientFactory serviceClientFactory,
                                                  ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // The CRM client is resolved once here and reused for every account lookup.
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        public void PopulateCrmDocuments(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            // A missing declaration type makes import or export direction impossible to decide, so
            // the call ends with an error on the response.
            if (declarationToPopulate == null || declarationToPopulate.InternalDeclarationType == null)
            {
                response.Errors.Add(new ErrorResponse { ErrorMessage = "CDS declaration is not in state to perform CRM Account defaults update." });
                return;
            }

            // This type returns before any CRM call, leaving the declaration unchanged and adding
            // no error.
            if (declarationToPopulate.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20")) //Declaration Type EIDR
            {
                Logger.Debug(x => x.Message("Declaration Type EIDR, nothing to do."));
                return;
            }


            m_IsImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationToPopulate.InternalDeclarationType.Id);

            PerformDeclarationUpdate(declarationToPopulate, response);
        }

        /// <summary>
        /// The logger is named after the declaring class found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private void PerformDeclarationUpdate(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> relevantDocuments = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();
            try
            {
                // Two account ids go into the params array: first the importer's or exporter's,
                // then the declarant's. Any exception from the CRM or lookup services is turned
                // into a response error here.
                relevantDocuments = GetCdsDocumentCertificateAuthorisationAdditionalReferenceFromCrmAccountsId(m_IsImport ? declarationToPopulate.Importer.AssociatedAccountId : declarationToPopulate.Exporter.AssociatedAccountId, //if declaration is an import then importer account, else exporter
                                                                                             declarationToPopulate.Declarant.AssociatedAccountId); //or declarant.


            }
            catch (Exception ex)
            {
                response.Errors.Add(new ErrorResponse { ErrorMessage = "Unable to retrieve CRM Account CDS Declaration Defaults" });
                Logger.Error(x => x.Message("An unexpected error occurred when retrieving CRM Account CDS declaration Defaults").Exception(ex));
            }

            // Stops if the response holds any error, including errors added before this method
            // ran.
            if (response.Errors.Any())
                return;

            if (!relevantDocuments.Any())
            {
                Logger.Debug(x => x.Message("There are no related Documents or Authorisation Holders to add to declaration with Local Reference Number :[{0}] from CRM Account Defaults.", declarationToPopulate.LocalReferenceNumber));
                return;
            }

            foreach (ICdsDeclarationItem item in declarationToPopulate.DeclarationItems)
            {
                // Each item's procedure code and additional codes are reduced to one hash so they
                // can be compared with each CRM entry's codes.
                var itemHash = GetCpcHashCode(item.ProcedureCode,
                        item.AdditionalProcedureCodes.Select(x => x.Code).ToArray());

                HandleRelevantDocumentsCertificatesAuthorisationHolders(declarationToPopulate, response, relevantDocuments, itemHash, item);

                // The 99 limit is checked after documents are added; going over records an error
                // but later items are still processed and nothing is removed.
                if (item.DocumentCertificateAuthorisationReferences.Count > 99)
                {
                    response.Errors.Add(new ErrorResponse { ErrorMessage = string.Format("Item {0}: Maximum number of 99 Documents exceeded.", item.ItemNumber) });
                    Logger.Debug(x => x.Message("Item {0}: Maximum number of 99 Documents exceeded.", item.ItemNumber));
                }
            }

            // Checked once after all items, since holders belong to the whole declaration and may
            // have been added while any item was handled.
            if (declarationToPopulate.AuthorisationHolders.Count > 99)
            {
                response.Errors.Add(new ErrorResponse { ErrorMessage = "Maximum number of 99 Authorisation Holders exceeded." });
                Logger.Debug(x => x.Message("Maximum number of 99 Authorisation Holders exceeded."));
            }

        }

        private void HandleRelevantDocumentsCertificatesAuthorisationHolders(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> relevantDocuments, int itemHash, ICdsDeclarationItem item)
        {
            
            foreach (ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmCdsDocument in relevantDocuments)
            {
                // An entry with no procedure code applies to every item; otherwise its codes must
                // hash to the item's value. Matching compares hash values only, and empty codes
                // are ignored on both sides, so an item with no additional codes matches an entry
                // whose five additional codes are all empty.
                if (!string.IsNullOrEmpty(crmCdsDocument.ProcedureCode) && itemHash != GetCpcHashCode(crmCdsDocument.ProcedureCode,
                        crmCdsDocument.AdditionalProcedureCode1,
                        crmCdsDocument.AdditionalProcedureCode2,
                        crmCdsDocument.AdditionalProcedureCode3,
                        crmCdsDocument.AdditionalProcedureCode4,
                        crmCdsDocument.AdditionalProcedureCode5)) continue;

                // Runs for each matching item, but the type list stops the same holder type being
                // added a second time.
                AddAuthorisationHolders(declarationToPopulate, response, crmCdsDocument);
                AddItemDocumentsCertificates(response, crmCdsDocument, item);
            }
        }

        private void AddAuthorisationHolders(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response, ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmCdsDocument)
        {
            if (!string.IsNullOrEmpty(crmCdsDocument.AuthorisationHolderType) && m_AuthorisationHoldersTypeAddedFromCrmDefaults.All(x => x != crmCdsDocument.AuthorisationHolderType))
            {
                //Don't want to try and add it twice so adding all unique AuthorisationHolderTypes to a List so we can check later

                //add the authorisation holder only once and skip the rest that have the same type
                

                ICdsAuthorisationHolder cdsAuthorisationHolderCrmDefaults = CreateAuthorisationHolderDomainObject(crmCdsDocument, declarationToPopulate);

                // The new holder goes one past the highest existing Order, or one past the default
                // value of Order when the list is empty.
                cdsAuthorisationHolderCrmDefaults.Order = declarationToPopulate.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                declarationToPopulate.AuthorisationHolders.Add(cdsAuthorisationHolderCrmDefaults);
                m_AuthorisationHoldersTypeAddedFromCrmDefaults.Add(crmCdsDocument.AuthorisationHolderType);
            }
        }

        private void AddItemDocumentsCertificates(SequoiaApiResponse response, ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmCdsDocument, ICdsDeclarationItem item)
        {
            ICdsDocumentCertificateAuthorisationReference item1 = CreateDocumentDomainObject(crmCdsDocument);
            // Items number their documents on their own, using the same one-past-the-maximum rule.
            item1.Order = item.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
            item.DocumentCertificateAuthorisationReferences.Add(item1);
        }

        /// <summary>
        /// <para>Gets the CRM CDS document defaults for each provided account Id that are to be
        /// inserted automatically and are relevant to the declaration type.</para>
        /// </summary>
        /// <param name="accountIds">The identifications of the accounts</param>
        /// <returns></returns>
        private IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCdsDocumentCertificateAuthorisationAdditionalReferenceFromCrmAccountsId(params Guid?[] accountIds)
        {
            List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> result = new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>();

            // Results from each account are appended in order, so entries appear once per account
            // that returns them.
            foreach (Guid? accountId in accountIds)
            {
                // A null or empty Guid means the party has no CRM account and is skipped.
                if (accountId.HasValue && accountId.Value != Guid.Empty)
                {
                    IEntityIdentifier accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value);
                    Logger.Debug(x => x.Message("Calling CRM service to get Documents Certificates Authorisation Holders for CRM Account with ID:[{0}]", accountId.Value));
                    // The null-conditional operator turns a null service reply into a null list,
                    // which the check below skips.
                    IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> documents = m_CrmServiceClient.GetCdsDocumentCertificateAuthorisationAdditionalReference(accountIdentifier)
                                                                                                 ?.Where(x => x.AutoInsertIntoDeclaration && DocumentTypeIsRelevantToDeclarationType(x.Type))
                                                                                                 .ToList();
                    if (documents != null)
                        result.AddRange(documents);
                }
            }
            return result;
        }

        private bool DocumentTypeIsRelevantToDeclarationType(string code)
        {
            Logger.Debug(x => x.Message("Calling Lookup service to determine if document with the code: [{0}] is relevant to the CDS declaration.", code));
            // Single quotes are doubled to escape them inside the filter text; a null code formats
            // as an empty string, giving a filter of Code = ''.
            ICdsDocumentCodeLookup cdsDocumentCodeLookup = m_LookupService.GetSingleLookup<ICdsDocumentCodeLookup>(string.Format("Code = '{0}'", code == null ? null : code.Replace("'", "''")));
            // A code with no lookup row is treated as relevant, so the entry is kept.
            if (cdsDocumentCodeLookup == null)
                return true;

            // Import declarations keep codes flagged IsImport; all others keep codes flagged
            // IsExport.
            return !m_IsImport ? cdsDocumentCodeLookup.IsExport : cdsDocumentCodeLookup.IsImport;
        }

        private ICdsDocumentCertificateAuthorisationReference CreateDocumentDomainObject(ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmDocument)
        {
            var sequoiaCdsDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();

            // Only these eight fields are copied; CRM Reference becomes the document Identifier.
            sequoiaCdsDocument.Type = crmDocument.Type;
            sequoiaCdsDocument.Status = crmDocument.Status;
            sequoiaCdsDocument.Identifier = crmDocument.Reference;
            sequoiaCdsDocument.Unit = crmDocument.Unit;
            sequoiaCdsDocument.Quantity = crmDocument.Quantity;
            sequoiaCdsDocument.ValidityDate = crmDocument.ValidityDate;
            sequoiaCdsDocument.IssuingAuthority = crmDocument.IssuingAuthority;
            sequoiaCdsDocument.Reason = crmDocument.Reason;

            return sequoiaCdsDocument;
        }

        private ICdsAuthorisationHolder CreateAuthorisationHolderDomainObject(ICrmCdsDocumentCertificateAuthorisationAdditionalReference crmDocument, ICdsDeclaration declarationToPopulate)
        {
            var sequoiaAuthorisationHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
            sequoiaAuthorisationHolder.Code = crmDocument.AuthorisationHolderType;
            // An explicit holder number wins; otherwise the EORI of the party linked to the
            // entry's CRM account is used, which is null when no party matches.
            sequoiaAuthorisationHolder.Identifier = !string.IsNullOrEmpty(crmDocument.AuthorisationHolderNumber) ? crmDocument.AuthorisationHolderNumber : GetEoriOfAssociatedCrmAccount(crmDocument.Account, declarationToPopulate);

            return sequoiaAuthorisationHolder;
        }

        /// <summary>
        /// Determines which of the parties in the declaration is associated with the account and return their EORI.
        /// </summary>
        /// <param name="associatedAccount">Account identifier.</param>
        /// <param name="declaration">The CDS declaration.</param>
        /// <returns>The EORI of the associated account/party</returns>
        private string GetEoriOfAssociatedCrmAccount(IEntityIdentifier associatedAccount, ICdsDeclaration declaration)
        {
            // Only the party for the current direction is tried first (importer on import,
            // exporter otherwise), then the declarant, which covers both accounts that the
            // defaults were fetched for.
            if (m_IsImport)
            {
                if (declaration.Importer.AssociatedAccountId == associatedAccount.Id)
                    return declaration.Importer.IdentificationNumber;
            }

            if (!m_IsImport)
            {
                if (declaration.Exporter.AssociatedAccountId == associatedAccount.Id)
                    return declaration.Exporter.IdentificationNumber;
            }

            if (declaration.Declarant.AssociatedAccountId == associatedAccount.Id)
                return declaration.Declarant.IdentificationNumber;

            return null;
        }

        private int GetCpcHashCode(string cpcCode, params string[] additionalProcedureCodes)
        {
            // Additional codes are sorted, so the same codes in a different order give the same
            // hash.
            var items = additionalProcedureCodes.OrderBy(x => x).ToList();

            const int builderSeed = 17;
            const int multiplierSeed = 23;
            // Example: code "4000" with extras "B","A" gives ((17*23 + h("4000"))*23 + h("A"))*23
            // + h("B"); with an empty code and no extras the result stays 17. In the default
            // unchecked context the multiplications wrap on overflow.
            int hash = builderSeed;
            if (!string.IsNullOrEmpty(cpcCode))
            {
                hash = hash * multiplierSeed + GenerateHash(cpcCode);
            }
            foreach (string code in items.Where(x => !string.IsNullOrEmpty(x)))
            {
                hash = hash * multiplierSeed + GenerateHash(code);
            }
            return hash;
        }

        private int GenerateHash(string value)
        {
            // A null value hashes like an empty string, though callers already skip null and empty
            // codes.
            if (value == null)
                return string.Empty.GetHashCode();

            // string.GetHashCode can differ between processes, so these hashes are only compared
            // within one run and are never stored.
            return value.GetHashCode();
        }
    }
}
