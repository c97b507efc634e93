/*
 * Fills in additional information statements on a customs declaration, at header level and per
 * item, using data fetched from a CRM service for the accounts linked to the declaration's
 * parties. The public entry point picks the export or import path from the declaration type and
 * gathers account identifiers: the declarant first, then the exporter or importer. Each path asks
 * CRM twice, once for header-level and once for item-level statements, and appends the auto-insert
 * ones to the declaration. Item statements are matched to items by comparing a hash of the
 * procedure code combined with its additional procedure codes. Failures and the 99-entry limit are
 * reported as errors on the shared response rather than thrown.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators
{
    public class CdsDeclarationCrmAdditionalInformationPopulator : ICdsDeclarationCrmAdditionalInformationPopulator
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Not readonly because the CrmServiceClient property assigns it on first use.
        /// </summary>
        private ICrmServiceClient m_CrmServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private ICrmServiceClient CrmServiceClient
        {
            // Asks the factory for a client only on first access, then reuses the same client for
            // the life of this instance.
            get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }


        /// <summary>
        /// Static, so every instance shares one logger; the logger's type comes from reflection on
        /// the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CdsDeclarationCrmAdditionalInformationPopulator(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Any declaration type that is not an export type, whatever it is, takes the import path.
        /// </summary>
        public void PopulateCrmAdditionalInformation(ICdsDeclaration declarationToPopulate, SequoiaApiResponse response)
        {
            if (declarationToPopulate.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                Logger.Debug(x => x.Message("About to populate CRM Additional information default data for export declaration matching LRN: {0}.", declarationToPopulate.LocalReferenceNumber));
                PopulateDeclarationAiStatmentsFromCrmParties(declarationToPopulate, DirectionOfShipmentEnum.Export, response);
            }
            else
            {
                Logger.Debug(x => x.Message("About to populate CRM Additional information default data for import declaration matching LRN: {0}.", declarationToPopulate.LocalReferenceNumber));
                PopulateDeclarationAiStatmentsFromCrmParties(declarationToPopulate, DirectionOfShipmentEnum.Import, response);
            }
        }


        /// <summary>
        /// The identifier list starts empty, receives the declarant's account if one is linked, and
        /// is passed on to the direction-specific method. That method appends the importer or
        /// exporter before querying CRM, so it may hold zero, one or two entries.
        /// </summary>
        private void PopulateDeclarationAiStatmentsFromCrmParties(ICdsDeclaration declarationToPopulate, DirectionOfShipmentEnum directionOfShipment, SequoiaApiResponse response)
        {
            IList<IEntityIdentifier> accountIdentifiers = new List<IEntityIdentifier>();

            var declarant = declarationToPopulate.Declarant;
            if (declarant?.AssociatedAccountId != null)
            {
                // Used only for the log message: the identification number is preferred and the
                // name is the fallback when it is null.
                var accountIdentifier = declarant.IdentificationNumber ?? declarant.Name; // CDS-1025 - try EORI first
                Logger.Debug(x => x.Message("Declarant [{0}] is linked to a CRM account with account ID: {1}", accountIdentifier, declarant.AssociatedAccountId));
                var declarantIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(declarant.AssociatedAccountId.Value);
                accountIdentifiers.Add(declarantIdentifier);
            }

            switch (directionOfShipment)
            {
                case DirectionOfShipmentEnum.Import:
                    PopulateAiStatementsForImportDeclaration(declarationToPopulate, accountIdentifiers, response);
                    break;
                case DirectionOfShipmentEnum.Export:
                    PopulateAiStatementsForExportDeclaration(declarationToPopulate, accountIdentifiers, response);
                    break;
                
                default:
                    // Reached only for enum values other than Import and Export; the public entry
                    // point passes only those two.
                    throw new System.ArgumentOutOfRangeException(nameof(directionOfShipment), directionOfShipment, null);
            }
        }

        /// <summary>
        /// Unlike the export path, the item-level fetch runs even when the header-level fetch has
        /// failed.
        /// </summary>
        private void PopulateAiStatementsForImportDeclaration(ICdsDeclaration declarationToPopulate, IList<IEntityIdentifier> accountIdentifiers, SequoiaApiResponse response)
        {
            var importer = declarationToPopulate.Importer;
            if (importer?.AssociatedAccountId != null)
            {
                var accountIdentifier = importer.IdentificationNumber ?? importer.Name; // CDS-1025 - try EORI first
                Logger.Debug(x => x.Message("Importer [{0}] is linked to a CRM account with account ID: {1}", accountIdentifier, importer.AssociatedAccountId));
                var accountIdentifier2 = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(importer.AssociatedAccountId.Value);
                accountIdentifiers.Add(accountIdentifier2);
            }

            // A null result means the CRM call threw and an error was already added to the
            // response; the header is then left untouched.
            var headerRelatedCrmAiStatements = GetCrmAdditionalInformationForParties(accountIdentifiers, DirectionOfShipmentEnum.Import, DeclarationLevelEnum.Header, response);
            if (headerRelatedCrmAiStatements != null)
            {
                PopulateAiStatementsForHeader(declarationToPopulate, headerRelatedCrmAiStatements, response);
            }
            var importItemRelatedCrmAiStatements = GetCrmAdditionalInformationForParties(accountIdentifiers, DirectionOfShipmentEnum.Import, DeclarationLevelEnum.Item, response);
            if (importItemRelatedCrmAiStatements != null)
            {
                PopulateHeaderAiStatementsForItems(declarationToPopulate.DeclarationItems, importItemRelatedCrmAiStatements, response);
            }
        }

        private void PopulateAiStatementsForExportDeclaration(ICdsDeclaration declarationToPopulate, IList<IEntityIdentifier> accountIdentifiers, SequoiaApiResponse response)
        {
            var exporter = declarationToPopulate.Exporter;
            if (exporter?.AssociatedAccountId != null)
            {
                var accountIdentifier = exporter.IdentificationNumber ?? exporter.Name; // CDS-1025 - try EORI first
                Logger.Debug(x => x.Message("Exporter [{0}] is linked to a CRM account with account ID: {1}", accountIdentifier, exporter.AssociatedAccountId));
                var exporterIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(exporter.AssociatedAccountId.Value);
                accountIdentifiers.Add(exporterIdentifier);
            }


            var headerRelatedCrmAiStatements = GetCrmAdditionalInformationForParties(accountIdentifiers, DirectionOfShipmentEnum.Export, DeclarationLevelEnum.Header, response);
            // Checks every error on the response, so errors added before this method was called
            // also stop the export path here.
            if (response.Errors.Any())
            {
                Logger.Warn(x => x.Message("Looks like something bad happended while invoking GetCrmAdditionalInformationForParties. No point continuting"));
                return;
            }
            if (headerRelatedCrmAiStatements != null)
            {
                PopulateAiStatementsForHeader(declarationToPopulate, headerRelatedCrmAiStatements, response);
            }
            var exportItemRelatedCrmAiStatements = GetCrmAdditionalInformationForParties(accountIdentifiers, DirectionOfShipmentEnum.Export, DeclarationLevelEnum.Item, response);
            if (exportItemRelatedCrmAiStatements != null)
            {
                PopulateHeaderAiStatementsForItems(declarationToPopulate.DeclarationItems, exportItemRelatedCrmAiStatements, response);
            }
        }

        /// <summary>
        /// Any exception from the client is logged and turned into one generic error on the
        /// response, and null is returned. Callers must therefore treat null as a failure, not as
        /// an empty result.
        /// </summary>
        private IList<ICrmCdsAdditionalInformation> GetCrmAdditionalInformationForParties(IList<IEntityIdentifier> accountIdentifiers, DirectionOfShipmentEnum directionOfShipment, DeclarationLevelEnum declarationLevel, SequoiaApiResponse response)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CRM service client to GetCrmAdditionalInformationForParties. Where declaraion type [{0}] and declaration level [{1}]", directionOfShipment, declarationLevel));
                return CrmServiceClient.GetCrmAdditionalInformationForParties(accountIdentifiers, directionOfShipment, declarationLevel);
            }
            catch (System.Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred while {0}", nameof(GetCrmAdditionalInformationForParties)).Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to Get CRM Additional Information for parties. See error log for further detail.");
                return null;
            }
        }

        /// <summary>
        /// Each item gets every auto-insert CRM statement that either has no procedure code, and so
        /// applies to all items, or whose combined procedure code hash equals the item's. The same
        /// statement can be added to several items.
        /// </summary>
        private void PopulateHeaderAiStatementsForItems(IList<ICdsDeclarationItem> declarationItems, IList<ICrmCdsAdditionalInformation> itemRelatedCrmAiStatements, SequoiaApiResponse response)
        {
            foreach (var cdsDeclarationItem in declarationItems)
            {
                if (cdsDeclarationItem.AdditionalInformation == null)
                {
                    cdsDeclarationItem.AdditionalInformation = new List<ICdsAdditionalInformation>();
                }

                //generate the hash code from the cpc and additional procedure codes. This is so that we match the 'combined code' of cpc+additionalProcedureCodes
                int itemCpcCode = this.GetCpcHashCode(cdsDeclarationItem.ProcedureCode, cdsDeclarationItem.AdditionalProcedureCodes.Select(x => x.Code).ToArray());

                foreach (var crmAiStatement in itemRelatedCrmAiStatements.Where(x => x.AutoInsertIntoDeclaration))
                {
                    if (string.IsNullOrEmpty(crmAiStatement.ProcedureCode))
                    {
                        AddNewAdditionalInformationRecordToItem(itemRelatedCrmAiStatements, cdsDeclarationItem, crmAiStatement);
                        continue;
                    }
                    // CRM stores up to five additional procedure codes in separate fields. Empty
                    // ones are skipped by GetCpcHashCode, so unused slots do not change the hash.
                    int crmCpcCode = this.GetCpcHashCode(crmAiStatement.ProcedureCode, crmAiStatement.AdditionalProcedureCode1, crmAiStatement.AdditionalProcedureCode2, crmAiStatement.AdditionalProcedureCode3, crmAiStatement.AdditionalProcedureCode4, crmAiStatement.AdditionalProcedureCode5);

                    if (crmCpcCode == itemCpcCode)
                    {
                        AddNewAdditionalInformationRecordToItem(itemRelatedCrmAiStatements, cdsDeclarationItem, crmAiStatement);
                    }
                }

                // Checked after adding, so records beyond 99 stay on the item; one error is added
                // for each item over the limit and the loop carries on.
                if (cdsDeclarationItem.AdditionalInformation.Count > 99)
                {
                    Logger.Debug(x => x.Message("Item {0}:Maximum number of Additional Information Codes exceeded. Maximium number allowed is 99", cdsDeclarationItem.ItemNumber));
                    GenerateSingleErrorResponse(response,  $"Item {cdsDeclarationItem.ItemNumber}: Maximum number of Additional Information Codes exceeded");
                }
            }
        }

        private void AddNewAdditionalInformationRecordToItem(IList<ICrmCdsAdditionalInformation> itemRelatedAiStatements, ICdsDeclarationItem cdsDeclarationItem, ICrmCdsAdditionalInformation crmAiStatement)
        {
            // Each added record is ordered one past the current highest order on the item, so with
            // a zero default an empty list gives order 1.
            var maxOrder = cdsDeclarationItem.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            if (itemRelatedAiStatements.Any(x => x.Code == crmAiStatement.Code))
            {
                var item = CreateAdditionalInformationDomainObject(crmAiStatement);
                item.Order = maxOrder;
                cdsDeclarationItem.AdditionalInformation.Add(item);
            }
        }

        /// <summary>
        /// Combines the codes into one number. It starts at 17, and each non-empty code multiplies
        /// the running value by 23 and adds that code's string hash. The procedure code goes first,
        /// then the additional codes in sorted order, so ("4000", "C07", "000") and ("4000", "000",
        /// "C07") give the same result. Equal numbers are treated as a match; the strings
        /// themselves are never compared.
        /// </summary>
        private int GetCpcHashCode(string cpcCode, params string[] additionalProcedureCodes)
        {
            // Sorting happens before null and empty values are filtered out, so those values do
            // not affect the order of the real codes.
            List<string> additionalProcedureCodesList = additionalProcedureCodes.OrderBy(x => x).ToList();
            int hash = 17;
            if (!string.IsNullOrEmpty(cpcCode))
            {
                hash = hash * 23 + GenerateHash(cpcCode);

            }
            foreach (var cp in additionalProcedureCodesList.Where(x => !string.IsNullOrEmpty(x)))
            {
                hash = hash * 23 + GenerateHash(cp);
            }
            return hash;
        }

        private int GenerateHash(string value)
        {
            if (value == null)
            {
                // A null value hashes the same as an empty string.
                return string.Empty.GetHashCode();
            }
            return value.GetHashCode();
        }

        /// <summary>
        /// Header statements are not filtered by procedure code; every auto-insert statement is
        /// appended.
        /// </summary>
        private void PopulateAiStatementsForHeader(ICdsDeclaration declarationToPopulate, IList<ICrmCdsAdditionalInformation> headerRelatedAiStatements, SequoiaApiResponse response)
        {
            if (declarationToPopulate.AdditionalInformation == null)
            {
                declarationToPopulate.AdditionalInformation = new List<ICdsAdditionalInformation>();
            }
            // Orders continue from the current highest, so with existing orders 1 and 2, two new
            // statements get 3 and 4.
            var maxOrder = declarationToPopulate.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max() + 1;

            foreach (var cdsAiStatement in headerRelatedAiStatements.Where(x => x.AutoInsertIntoDeclaration))
            {
                var item = CreateAdditionalInformationDomainObject(cdsAiStatement);
                item.Order = maxOrder++;
                declarationToPopulate.AdditionalInformation.Add(item);
            }

            // As with items, the records are kept when the limit is exceeded and only an error is
            // added to the response.
            if (declarationToPopulate.AdditionalInformation.Count > 99)
            {
                GenerateSingleErrorResponse(response, "Maximum number of Additional Information Codes exceeded");
            }
        }

        /// <summary>
        /// Only code and description are copied from the CRM record; callers set the order
        /// afterwards.
        /// </summary>
        private ICdsAdditionalInformation CreateAdditionalInformationDomainObject(ICrmCdsAdditionalInformation crmCdsAdditionalInformation)
        {
            var domainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
            domainObject.Code = crmCdsAdditionalInformation.Code;
            domainObject.Description = crmCdsAdditionalInformation.Description;
            return domainObject;
        }


        /// <summary>
        /// Appends one error and returns; processing continues unless a caller checks
        /// response.Errors afterwards.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var error = new ErrorResponse(messageToDisplay);
            response.Errors.Add(error);
        }
    }
}
