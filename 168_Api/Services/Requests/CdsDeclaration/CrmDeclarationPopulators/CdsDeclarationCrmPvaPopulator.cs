/*
 * Fills in or replaces the postponed VAT fiscal reference of a customs declaration, using data
 * from the CRM account linked to the declaration's importer. PopulateFiscalReference first fetches
 * the account's declaration defaults and stops unless UsePostponedVat is set. It then loads the
 * account and builds an identifier from its VAT number or, failing that, its EORI. The identifier
 * is written into the declaration's AdditionalFiscalReferences under role "FR1". Service failures
 * are logged and added as errors on the supplied response instead of being thrown, so the
 * declaration is left without a PVA reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
    public class CdsDeclarationCrmPvaPopulator : ICdsDeclarationCrmPvaPopulator
    {

        /// <summary>
        /// One logger shared by all instances, named after this class through reflection on the
        /// current method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// Created on first access through the factory and then cached in the field for the rest of
        /// this instance's life.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                if (m_CdsDeclarationServiceClient != null) { return m_CdsDeclarationServiceClient; }
                m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                return m_CdsDeclarationServiceClient;
            }
        }

        /// <summary>
        /// Same lazy pattern as CdsDeclarationServiceClient: asks the factory only while the cached
        /// field is still null.
        /// </summary>
        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                if (m_CrmServiceClient != null) { return m_CrmServiceClient; }
                m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                return m_CrmServiceClient;
            }
        }
       
        public CdsDeclarationCrmPvaPopulator(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Entry point. It returns silently when no defaults can be found (no importer, no linked
        /// account, nothing returned, or a failed call) or when the defaults do not request
        /// postponed VAT; only then does it touch the CRM account.
        /// </summary>
        public void PopulateFiscalReference(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            Logger.Debug(x => x.Message("Attempting to populate addition fiscal reference from linked CRM account"));
            ICdsCrmDeclarationDefault defaultToUse = GetCrmDeclarationDefaultsFromRelavantAccount(declarationToPopulate, response);

            if (defaultToUse == null)
            {
                Logger.Debug(x => x.Message("Unable to identify an account to use to populate PVA details for declaration with LRN: [{0}]", declarationToPopulate.LocalReferenceNumber));
                return;
            }

            if (!defaultToUse.UsePostponedVat)
            {
                Logger.Debug(x => x.Message("Use postponed VAT indicator not set on account matching account ID:[{0}]. Not attempting to update fiscal reference with PVA data", defaultToUse.Account.Id));
                return;
            }

            PopulateAdditionalFisacalReferenceFromCrmDeclarationDefaults(declarationToPopulate, defaultToUse, response);
        }

        /// <summary>
        /// The try covers both the account fetch and the population helpers, so an exception from
        /// either is logged and reported on the response as a failure to get the CRM account. A
        /// non-empty VAT number takes precedence over the EORI.
        /// </summary>
        private void PopulateAdditionalFisacalReferenceFromCrmDeclarationDefaults(ICdsDeclaration declarationToPopulate,ICdsCrmDeclarationDefault defaultsToUse, SequoiaApiResponse response)
        {
            Logger.Debug(x => x.Message("About to populate addition fiscal reference from CRM account data"));
            var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(defaultsToUse.Account.Id);
            try
            {
                IAccount associatedAccount = CrmServiceClient.GetAccount(accountIdentifier);

                if (!String.IsNullOrEmpty(associatedAccount.VatNumber))
                {
                    PopulateFiscalReferenceFromAccountGbVatNumber(declarationToPopulate, associatedAccount);
                }
                else
                {
                    PopulateFiscalReferenceFromAccountEori(declarationToPopulate, associatedAccount);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while invoking GetAccount").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to Get CRM Account. See error log for further detail.");
            }

        }

        /// <summary>
        /// An empty EORI leaves the declaration untouched. Otherwise the identifier is "GB" plus
        /// the first run of nine consecutive digits in the EORI. For example, "GB123456789000"
        /// gives "GB123456789" and "XI123456789" also gives "GB123456789". If no nine-digit run
        /// exists, Match.Value is empty and the result is just "GB".
        /// </summary>
        private void PopulateFiscalReferenceFromAccountEori(ICdsDeclaration declarationToPopulate, IAccount associatedAccount)
        {
            if (String.IsNullOrEmpty(associatedAccount.Eori))
            {
                Logger.Debug(x => x.Message("No EORI specified in account matching short code: [{0}]", associatedAccount.ShortCode));
                return;
            }

            Logger.Debug(x => x.Message("Determining how to format the fiscal reference identifier"));
            var gbEORIPattern = "[G][B]";
            var numberSuffixPattern = "[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]";
            // Matches "GB" anywhere in the string, not only at its start. The branches below
            // differ only in what they log.
            var hasGbEori = System.Text.RegularExpressions.Regex.IsMatch(associatedAccount.Eori, gbEORIPattern);
            string numberToUse = Regex.Match(associatedAccount.Eori, numberSuffixPattern).Value;
            string formattedEori;

            if (hasGbEori)
            {
                Logger.Debug(x => x.Message("Account EROI is already a GB EROI:[{0}].", associatedAccount.Eori));
                formattedEori = string.Format("GB{0}", numberToUse);
                Logger.Debug(x => x.Message("Formated EROI:[{0}].", formattedEori));
            }
            else
            {
                Logger.Debug(x => x.Message("Account EROI is a foreign EROI:[{0}]. Going to replace with GB EORI", associatedAccount.Eori));
                formattedEori = string.Format("GB{0}", numberToUse);
                Logger.Debug(x => x.Message("Formated EROI:[{0}].", formattedEori));
            }

            PopulateFiscalRefernce(formattedEori, declarationToPopulate);
        }

     
        /// <summary>
        /// Prefixes the stored VAT number unchanged, so "123456789" becomes "GB123456789".
        /// </summary>
        private void PopulateFiscalReferenceFromAccountGbVatNumber(ICdsDeclaration declarationToPopulate, IAccount associatedAccount)
        {
            var gbVatNumber = string.Format("GB{0}", associatedAccount.VatNumber);
            Logger.Debug(x => x.Message("Associated account with short code matching: [{0}] contains a GB Vat Number: [{1}]. Populating additional fiscal reference with identifier: [{2}]", associatedAccount.ShortCode, associatedAccount.VatNumber, gbVatNumber));
            PopulateFiscalRefernce(gbVatNumber, declarationToPopulate);
        }

        /// <summary>
        /// Keeps at most one "FR1" reference. It adds one when none exists, overwrites the
        /// identifier when exactly one exists, and rebuilds the list when there are several. Other
        /// roles are left as they are, apart from renumbering in the multiple case.
        /// </summary>
        private void PopulateFiscalRefernce(string gbVatNumber, ICdsDeclaration declarationToPopulate)
        {
            // The list may arrive null; creating it here lets the later filter and add steps run
            // without null checks.
            if (declarationToPopulate.AdditionalFiscalReferences == null)
            {
                declarationToPopulate.AdditionalFiscalReferences = new List<ICdsFiscalReference>();
            }

            // ToList takes a snapshot, so the multiple-reference path can remove these items from
            // the declaration's list while iterating over the copy.
            var existingPvaRelatedFiscalReferences = declarationToPopulate.AdditionalFiscalReferences.Where(x => x.Role == "FR1").ToList();

            if (!existingPvaRelatedFiscalReferences.Any())
            {
                Logger.Debug(x => x.Message("No existing PVA related fiscal references found. Adding PVA fiscal reference"));
                AddFiscalRefernece(gbVatNumber, declarationToPopulate.AdditionalFiscalReferences);
                return;
            }

            if (existingPvaRelatedFiscalReferences.Count == 1)
            {
                Logger.Debug(x => x.Message("Found single existing PVA related fiscal reference. Updating fiscal reference from Identifier [{0}] to [{1}]", existingPvaRelatedFiscalReferences[0].Identifier, gbVatNumber));
                existingPvaRelatedFiscalReferences[0].Identifier = gbVatNumber;
                return;
            }

            ProcessMultiplePvaFiscalReferences(gbVatNumber, declarationToPopulate, existingPvaRelatedFiscalReferences);
        }

        /// <summary>
        /// Removes every "FR1" entry, renumbers the survivors from 1 in list order, and then
        /// appends a single new "FR1" entry. For example, [A(FR1,1), B(other,2), C(FR1,3)] becomes
        /// [B(other,1), new FR1 with order 2].
        /// </summary>
        private void ProcessMultiplePvaFiscalReferences(string gbVatNumber, ICdsDeclaration declarationToPopulate, List<ICdsFiscalReference> pvaRelatedFiscalReferences)
        {
            Logger.Debug(x => x.Message("Found multiple existing PVA related fiscal references. Clearing all existing PVA additional fiscal references from list and adding a single PVA fiscal reference with Identifier [{0}]",gbVatNumber));
            foreach (var pvaRelatedFiscalReference in pvaRelatedFiscalReferences)
            {
                Logger.Debug(x => x.Message("Removing PVA fiscal reference with identifier matching: [{0}]", pvaRelatedFiscalReference.Identifier));
                // Remove relies on the list's equality check finding these same instances, which
                // the snapshot taken from this list provides.
                declarationToPopulate.AdditionalFiscalReferences.Remove(pvaRelatedFiscalReference);
            }

            var remaningFiscalReferences = declarationToPopulate.AdditionalFiscalReferences;

            var count = 0;
            Logger.Debug(x => x.Message("About to reorder the remaining fiscal references"));
            // Renumbering closes the gaps left by the removals, so AddFiscalRefernece's
            // max-plus-one places the new entry directly after the last remaining one.
            foreach (ICdsFiscalReference fiscalReference in remaningFiscalReferences) {
                fiscalReference.Order = ++count;
            }

            AddFiscalRefernece(gbVatNumber, declarationToPopulate.AdditionalFiscalReferences);
        }

        /// <summary>
        /// The new entry's order is one more than the highest existing order, or 1 for an empty
        /// list because of DefaultIfEmpty(0). For example, orders 1 and 2 give 3. The entity is
        /// created through the domain provider rather than constructed directly.
        /// </summary>
        private void AddFiscalRefernece(string gbVatNumber, IList<ICdsFiscalReference> additionalFiscalReferences)
        {
            var fiscalReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();
            fiscalReference.Order = ((additionalFiscalReferences.Select(x => x.Order)).DefaultIfEmpty(0).Max()) + 1;
            fiscalReference.Role = "FR1";
            fiscalReference.Identifier = gbVatNumber;
            additionalFiscalReferences.Add(fiscalReference);
        }

        /// <summary>
        /// Returns null when there is no importer or the importer has no associated account id, in
        /// which case no service call is made. It also returns null when the service returns
        /// nothing, or when the call throws, after an error has been added to the response. The
        /// UsePostponedVat flag itself is checked by the caller.
        /// </summary>
        private ICdsCrmDeclarationDefault GetCrmDeclarationDefaultsFromRelavantAccount(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {

            if (declarationToPopulate.Importer == null || !declarationToPopulate.Importer.AssociatedAccountId.HasValue)
            {
               return null;
            }

            var importerAccountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarationToPopulate.Importer.AssociatedAccountId.Value);
           
            try
            {
                // Defaults are looked up by the importer's linked account id, wrapped as an
                // IAccount entity identifier.
                var crmDeclarationDefaults = CdsDeclarationServiceClient.GetCrmDeclarationDefault(importerAccountIdentifier);
                if (crmDeclarationDefaults == null) { return null; }
                Logger.Debug(x => x.Message("Identified that the importer for declaration with LRN: [{0}] has UsePostponedVat set. Proceeding to map additional fiscal reference from account with ID: [{1}]", declarationToPopulate.LocalReferenceNumber, importerAccountIdentifier.Id));
                return crmDeclarationDefaults;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while invoking GetCrmDeclarationDefault").Exception(e));
                GenerateSingleErrorResponse(response, string.Format("Unable to Get CrmDeclaration Defaults for account ID {0}. See error log for further detail.",importerAccountIdentifier.Id));
                return null;
            }
        }
        #region Private Methods

        /// <summary>
        /// Appends one error to the response's existing Errors collection without clearing earlier
        /// ones. Callers in this class use it so failures reach the API caller while processing of
        /// the declaration continues.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(messageToDisplay);
            ((SequoiaApiResponseBase)response).Errors.Add(errorResponse);
        }

        #endregion
    }
}
