/*
 * Fills in deferment and guarantee details on an import declaration, using the CRM declaration
 * defaults of the importer's account or, failing that, the declarant's account. The public entry
 * point first filters by declaration type and then chooses which account's defaults to use. When
 * those defaults have a deferment number, it sets FirstDeferment and then adds authorisation
 * holders, documents on item 1, a guarantee and an E taxline, in that order. Each new entry takes
 * the next Order after the highest existing one. When a collection grows past 99 entries, an error
 * is added to the response, but the new entries stay in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
    public class CdsDeclarationCrmDefermentAndGuaranteePopulator : ICdsDeclarationCrmDefermentAndGuaranteePopulator
    {
        /// <summary>
        /// Static logger shared by all instances and named after the declaring type, which is found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Stays null until CdsDeclarationServiceClient is first read; the constructor never sets
        /// it.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            // The factory creates the client on first access and this instance reuses it for every
            // later call; CrmServiceClient below works the same way.
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        /// <summary>
        /// Only stores the dependencies, so building the populator asks the factory for no service
        /// client and makes no remote call.
        /// </summary>
        public CdsDeclarationCrmDefermentAndGuaranteePopulator(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateCrmDefermentAndGuarantee(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            // For any non-import type, the method returns before touching the declaration or the
            // response.
            if (!declarationToPopulate.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                Logger.Debug(x => x.Message("No need to populate deferment or guarantee for an export declaration"));
                return;
            }

            // Skips one further import type, which the log message calls Import EIDR, by comparing
            // its id with this parsed literal on every call.
            if (declarationToPopulate.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                Logger.Debug(x => x.Message("No need to populate deferment or guarantee for an Import EIDR declaration"));
                return;
            }

            Logger.Debug(x => x.Message("Proceeding with mapping deferment and guarantee for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));

            // Null here means neither the importer nor the declarant qualified, and the
            // declaration is left unchanged.
            var defaultsToUse = GetCrmDeclarationDefaultsFromRelavantAccount(declarationToPopulate);

            if (defaultsToUse == null)
            {
                Logger.Debug(x => x.Message("Unable to identify an account to use to populate deferment and guarantee details for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));
                return;
            }

            PopulateDefermentAndGuaranteeFromCrmDeclarationDefaults(declarationToPopulate, defaultsToUse, response);
        }

        /// <summary>
        /// Tries the importer first and then the declarant. A party qualifies only when it has an
        /// associated account id, the service returns defaults for that account, and
        /// UseDefermentOnImportDeclaration is true. For example, if the importer's defaults exist
        /// but the flag is false, the declarant's defaults are fetched and returned only if their
        /// flag is set; otherwise the result is null. This can make up to two service lookups.
        /// </summary>
        private ICdsCrmDeclarationDefault GetCrmDeclarationDefaultsFromRelavantAccount(ICdsDeclaration declarationToPopulate)
        {
            // Import first, then use declarant
            if (declarationToPopulate.Importer?.AssociatedAccountId != null)
            {
                var importerAccountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationToPopulate.Importer.AssociatedAccountId.Value);

                var importerCrmDefaults = CdsDeclarationServiceClient.GetCrmDeclarationDefault(importerAccountIdentifier);

                if (importerCrmDefaults != null && importerCrmDefaults.UseDefermentOnImportDeclaration)
                {
                    Logger.Debug(x => x.Message(
                        "Identified that the importer for declaration with LRN: [{0}] has UseDefermentOnImportDeclaration set. Proceeding to map deferment and guarantee from account with ID: [{1}]",
                        declarationToPopulate.LocalReferenceNumber,
                        importerAccountIdentifier.Id));

                    return importerCrmDefaults;
                }
            }

            if (declarationToPopulate.Declarant?.AssociatedAccountId != null)
            {
                var declarantAccountIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationToPopulate.Declarant.AssociatedAccountId.Value);

                var declarantCrmDefaults = CdsDeclarationServiceClient.GetCrmDeclarationDefault(declarantAccountIdentifier);

                if (declarantCrmDefaults != null && declarantCrmDefaults.UseDefermentOnImportDeclaration)
                {
                    Logger.Debug(x => x.Message(
                        "Identified that the declarant for declaration with LRN: [{0}] has UseDefermentOnImportDeclaration set. Proceeding to map deferment and guarantee from account with ID: [{1}]",
                        declarationToPopulate.LocalReferenceNumber,
                        declarantAccountIdentifier.Id));

                    return declarantCrmDefaults;
                }
            }

            return null;
        }

        /// <summary>
        /// Without a deferment number, the method returns before fetching the account, so no part
        /// of the declaration is written.
        /// </summary>
        private void PopulateDefermentAndGuaranteeFromCrmDeclarationDefaults(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault defaultsToUse, SequoiaApiResponse response)
        {
            if (string.IsNullOrEmpty(defaultsToUse.DefermentNumber))
            {
                Logger.Warn(x => x.Message("Unable to proceed with mapping deferment and guarantee because account with ID: [{0}] has no deferment number set.",
                    defaultsToUse.Account.Id));

                return;
            }

            // The account is used only for its EORI, which stands in for a missing DPO or CGU
            // authorisation number.
            var associatedAccount = CrmServiceClient.GetAccount(defaultsToUse.Account);

            declarationToPopulate.FirstDeferment = defaultsToUse.DefermentNumber;

            // Each step reads the same defaults on its own. Error entries from the limit checks
            // pile up in the response and do not stop the later steps.
            PopulateAuthorisationHolders(declarationToPopulate, associatedAccount, defaultsToUse, response);
            PopulateDocuments(declarationToPopulate, defaultsToUse, response);
            PopulateGuarantee(declarationToPopulate, defaultsToUse, response);
            PopulateTaxline(declarationToPopulate, response);
        }

        private void PopulateAuthorisationHolders(ICdsDeclaration declarationToPopulate, IAccount associatedAccount, ICdsCrmDeclarationDefault defaultsToUse, SequoiaApiResponse response)
        {
            if (declarationToPopulate.AuthorisationHolders == null)
            {
                declarationToPopulate.AuthorisationHolders = new List<ICdsAuthorisationHolder>();
            }

            Logger.Debug(x => x.Message("About to populate authorisation holders for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));

            // The next Order is one past the current maximum, and DefaultIfEmpty makes an empty
            // list start at 1. For example, existing orders 1 and 3 give 4 for DPO and then 5 for
            // CGU.
            var startOrder = declarationToPopulate.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            // An empty or null DPO authorisation number falls back to the account's EORI; the CGU
            // number below uses the same rule.
            var dpoNumberToUse = string.IsNullOrEmpty(defaultsToUse.DpoAuthorisationNumber) ? associatedAccount.Eori : defaultsToUse.DpoAuthorisationNumber;

            declarationToPopulate.AuthorisationHolders.Add(CreateAuthorisationHolder("DPO", dpoNumberToUse, startOrder));

            startOrder++;

            var cguNumberToUse = string.IsNullOrEmpty(defaultsToUse.CguAuthorisationNumber) ? associatedAccount.Eori : defaultsToUse.CguAuthorisationNumber;

            declarationToPopulate.AuthorisationHolders.Add(CreateAuthorisationHolder("CGU", cguNumberToUse, startOrder));

            // The check runs after both holders are added, so the holders stay on the declaration.
            // For example, 98 existing holders become 100, and one error is added to the response.
            if (declarationToPopulate.AuthorisationHolders.Count > 99)
            {
                Logger.Warn(x => x.Message("The maximum number of authorisation holders was exceedeed for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));
                GenerateSingleErrorResponse(response, "Maximum number of authorisation holders exceeded");
            }
        }

        private ICdsAuthorisationHolder CreateAuthorisationHolder(string code, string identifier, int order)
        {
            // The identifier is not checked, so a null EORI fallback is stored as it is.
            var newAuthorisationHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();

            newAuthorisationHolder.Code = code;
            newAuthorisationHolder.Identifier = identifier;
            newAuthorisationHolder.Order = order;

            return newAuthorisationHolder;
        }

        private void PopulateDocuments(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault defaultsToUse, SequoiaApiResponse response)
        {
            // First throws InvalidOperationException when no item has ItemNumber 1.
            // PopulateTaxline needs that item too.
            var firstItem = declarationToPopulate.DeclarationItems.First(x => x.ItemNumber == 1);

            if (firstItem.DocumentCertificateAuthorisationReferences == null)
            {
                firstItem.DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();
            }

            var startOrder = firstItem.DocumentCertificateAuthorisationReferences.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            // The C505 document gets either the fixed not-required identifier with status CC, or a
            // GBCGU-prefixed guarantee reference with no status.
            if (defaultsToUse.NoUccGuarantee)
            {
                firstItem.DocumentCertificateAuthorisationReferences.Add(CreateDocument("C505", "CC", "GBCGUGUARANTEENOTREQUIRED", startOrder));
            }
            else
            {
                // GuaranteeReference wins when it is set; otherwise OtherGuaranteeReference is
                // used. If both are empty, the identifier is just "GBCGU".
                var guaranteeReferenceToUse = string.IsNullOrEmpty(defaultsToUse.GuaranteeReference) ? defaultsToUse.OtherGuaranteeReference : defaultsToUse.GuaranteeReference;

                firstItem.DocumentCertificateAuthorisationReferences.Add(CreateDocument("C505", null, $"GBCGU{guaranteeReferenceToUse}", startOrder));
            }

            startOrder++;

            // A C506 document is always added, carrying the deferment number after a GBDPO prefix;
            // for example, deferment "123" gives "GBDPO123".
            firstItem.DocumentCertificateAuthorisationReferences.Add(CreateDocument("C506", null, $"GBDPO{defaultsToUse.DefermentNumber}", startOrder));

            // As with the holders, both documents stay in place when the count goes past 99; only
            // an error is recorded.
            if (firstItem.DocumentCertificateAuthorisationReferences.Count > 99)
            {
                Logger.Warn(x => x.Message("The maximum number of documents was exceeded for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));
                GenerateSingleErrorResponse(response, "Maximum number of documents exceeded");
            }
        }

        private ICdsDocumentCertificateAuthorisationReference CreateDocument(string type, string status, string identifier, int order)
        {
            var newDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCertificateAuthorisationReference>();

            newDocument.Type = type;
            newDocument.Status = status;
            newDocument.Identifier = identifier;
            newDocument.Order = order;

            return newDocument; 
        }

        private void PopulateGuarantee(ICdsDeclaration declarationToPopulate, ICdsCrmDeclarationDefault defaultsToUse, SequoiaApiResponse response)
        {
            if (declarationToPopulate.Guarantees == null)
            {
                declarationToPopulate.Guarantees = new List<ICdsGuarantee>();
            }

            // The order is computed before any Clear below, so it continues from the removed
            // entries. For example, existing orders 1 and 2 give the single new guarantee Order 3.
            var startOrder = declarationToPopulate.Guarantees.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            // We don't use the guarantee reference when the type is zero
            // We just set it to "GUARANTEENOTREQUIRED"
            if (defaultsToUse.NoUccGuarantee)
            {
                // Replaces any existing guarantees with one entry of type "0" that has no
                // reference.
                declarationToPopulate.Guarantees.Clear();

                declarationToPopulate.Guarantees.Add(CreateGuarantee("0", null, "GUARANTEENOTREQUIRED", startOrder));
            }
            else if (!string.IsNullOrEmpty(defaultsToUse.GuaranteeType))
            {
                // When NoUccGuarantee is false and GuaranteeType is set, the existing guarantees
                // are replaced by one built from the type and both references. If GuaranteeType is
                // empty, the existing guarantees are kept unchanged.
                declarationToPopulate.Guarantees.Clear();

                declarationToPopulate.Guarantees.Add(CreateGuarantee(defaultsToUse.GuaranteeType, defaultsToUse.GuaranteeReference, defaultsToUse.OtherGuaranteeReference, startOrder));
            }
        }

        private ICdsGuarantee CreateGuarantee(string type, string reference, string otherReference, int order)
        {
            var newGuarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();

            newGuarantee.Type = type;
            newGuarantee.Reference = reference;
            newGuarantee.OtherReference = otherReference;
            newGuarantee.Order = order;

            return newGuarantee;
        }

        private void PopulateTaxline(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            // Needs the same item 1 as PopulateDocuments and throws the same way when it is
            // missing.
            var firstItem = declarationToPopulate.DeclarationItems.First(x => x.ItemNumber == 1);

            if (firstItem.Taxlines == null)
            {
                firstItem.Taxlines = new List<ICdsTaxline>();
            }

            // Assuming that we don't want to add another in this case

            if (firstItem.Taxlines.Any(x => "E".Equals(x.MethodOfPayment, StringComparison.OrdinalIgnoreCase)))
            {
                // An existing taxline with method of payment E, in any letter case, ends the
                // method. Repeated runs therefore add no second E line, and the limit check below
                // is skipped.
                return;
            }

            // The new line's Order is one past the highest existing Order, and 1 when there are no
            // taxlines.
            var startOrder = firstItem.Taxlines.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            var defermentTaxline = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTaxline>();

            defermentTaxline.MethodOfPayment = "E";
            defermentTaxline.Order = startOrder;

            firstItem.Taxlines.Add(defermentTaxline);

            // The new taxline stays on the item even when this limit error is recorded.
            if (firstItem.Taxlines.Count > 99)
            {
                Logger.Warn(x => x.Message("The maximum number of taxlines was exceedeed for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));
                GenerateSingleErrorResponse(response, "Maximum number of taxlines exceeded");
            }
        }

        /// <summary>
        /// Appends one error to response.Errors and returns. Callers carry on afterwards, so a
        /// single run can record several limit errors.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var error = new ErrorResponse(messageToDisplay);

            response.Errors.Add(error);
        }
    }
}
