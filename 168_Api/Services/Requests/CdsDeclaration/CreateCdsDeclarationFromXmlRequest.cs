/*
 * Turns an XML request body into a CDS declaration and saves it, reporting problems as
 * ErrorResponse entries on a SequoiaApiResponse instead of throwing. SaveRecord drives the path:
 * the XML is checked against the XSD chosen by the declaration type given to the constructor,
 * deserialized into the matching generated type, checked for Local Reference Number,
 * representative and type-specific rules, mapped to an ICdsDeclaration by a type-specific mapper,
 * optionally enriched from CRM default data, then sent to the CDS declaration service. Each step
 * appends to the shared response, and later steps run only while it holds no errors. The calling
 * user id is stored per call and attached as a credential whenever the CDS service client is used,
 * so it must be set before any lookup through that client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration.CrmDeclarationPopulators;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
    /// <summary>
    /// Bound to one declaration type at construction; the XSD, the deserialized type, the mapper
    /// and the set of checks all follow from m_TypeOfDeclarationToCreate.
    /// </summary>
    internal class CreateCdsDeclarationFromXmlRequest
    {
        /// <summary>
        /// One static logger for the class, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Set at the start of SaveRecord and read by CdsDeclarationServiceClient on each access,
        /// including the Local Reference Number lookup that runs during mapping.
        /// </summary>
        private System.Guid m_CallingUserId;
        private readonly ICdsDeclarationCrmAdditionalInformationPopulator m_CrmAdditionalInformationPopulator;
        private readonly ICdsDeclarationCrmDefermentAndGuaranteePopulator m_CrmDefermentAndGuaranteePopulator;
        private readonly ICdsDeclarationCrmDocumentPopulator m_CrmDocumentPopulator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Chooses both the XSD in GetXsdFileName and the mapping branch in MapDeclaration, so a
        /// new declaration type needs a case in both switches.
        /// </summary>
        private readonly CdsInternalDeclarationType m_TypeOfDeclarationToCreate;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ICdsDeclarationCrmPvaPopulator m_CdsDeclarationCrmPvaPopulator;

        /// <summary>
        /// Created from the factory on first use and reused after that; unlike the CDS client it is
        /// given no credential.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                return m_ReferenceDataServiceClient ??
                       (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // The client itself is created only once per instance.
                if (m_CdsDeclarationServiceClient == null)
                {
                    m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                }
                // A fresh credential carrying m_CallingUserId is attached on every access, not
                // only on creation, so the user id from the latest SaveRecord call is the one sent
                // with each service call.
                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;

                m_CdsDeclarationServiceClient.Credential = credential;

                return m_CdsDeclarationServiceClient;
            }
        }
        /// <summary>
        /// Kept because ValidateXmlInput resolves the XML validator from it on each call.
        /// </summary>
        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Resolves every collaborator from the container up front; only the XML validator is
        /// resolved later, per call, in ValidateXmlInput.
        /// </summary>
        public CreateCdsDeclarationFromXmlRequest(IUnityContainer injectionContainer, CdsInternalDeclarationType typeOfDeclarationToCreate)
        {
            InjectionContainer = injectionContainer;
            m_TypeOfDeclarationToCreate = typeOfDeclarationToCreate;
            m_DomainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_LookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            m_ServiceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            m_XmlSerialization = InjectionContainer.Resolve<IXmlSerialization>();
            m_CrmAdditionalInformationPopulator = InjectionContainer.Resolve<ICdsDeclarationCrmAdditionalInformationPopulator>();
            m_CrmDefermentAndGuaranteePopulator = InjectionContainer.Resolve<ICdsDeclarationCrmDefermentAndGuaranteePopulator>();
            m_CrmDocumentPopulator = InjectionContainer.Resolve<ICdsDeclarationCrmDocumentPopulator>();
            m_CdsDeclarationCrmPvaPopulator = InjectionContainer.Resolve<ICdsDeclarationCrmPvaPopulator>();
        }

        /// <summary>
        /// Returns the same response object at every exit; on success its ReturnValue holds the
        /// declaration's Local Reference Number, otherwise its Errors describe the stage that
        /// stopped the request.
        /// </summary>
        public SequoiaApiResponse SaveRecord(CreateRequest createRequest, System.Guid callingUserId)
        {
            // Stored before anything else because the Local Reference Number check during mapping
            // already uses the CDS client, which reads this id.
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();
            var xsdDocumentName = GetXsdFileName();
            // Schema validation comes first, so deserialization and the later checks only see XML
            // that matched the XSD.
            if (!ValidateXmlInput(createRequest.Content, xsdDocumentName, response))
            {
                return response;
            }
            // Null means the mapping path stopped, normally after adding an error; a declaration
            // type with no mapping branch also gives null here, and this method then adds no error
            // of its own.
            var declarationDomain = MapDeclaration(createRequest.Content, response);
            if (declarationDomain == null)
            {
                return response;
            }
            // Marks the declaration as created through the API before it is saved.
            declarationDomain.DeclarationCreatedUsingApi = true;
            // Catches errors added while a declaration was still returned, which the individual
            // mapping paths do not all check for themselves.
            if (response.Errors != null &&
                response.Errors.Any())
            {
                return response;
            }
            return SaveDeclaration(response, declarationDomain);
        }

        /// <summary>
        /// Maps each supported declaration type to its schema file name; any other type gets an
        /// empty name.
        /// </summary>
        private string GetXsdFileName()
        {
            switch (m_TypeOfDeclarationToCreate)
            {
                case CdsInternalDeclarationType.ImportFullDeclaration:
                    return "CdsImportFullDeclaration.xsd";
                case CdsInternalDeclarationType.ImportSupplementaryDeclaration:
                    return "CdsImportSupplementaryDeclaration.xsd";
                case CdsInternalDeclarationType.SimplifiedFrontierDeclaration:
                    return "CdsImportSimplifiedDeclaration.xsd";
                case CdsInternalDeclarationType.ImportClearanceRequest:
                    return "CdsImportClearanceRequestDeclaration.xsd";
                case CdsInternalDeclarationType.ExportFullDeclaration:
                    return "CdsExportFullDeclaration.xsd";
                case CdsInternalDeclarationType.ImportEidrDeclaration:
                    return "CdsImportEidrDeclaration.xsd";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sends the mapped declaration to the CDS service and turns each kind of failure into
        /// response errors.
        /// </summary>
        private SequoiaApiResponse SaveDeclaration(SequoiaApiResponse response, ICdsDeclaration declarationDomain)
        {
            Logger.Debug("About to save declaration");
            try
            {              
                CdsDeclarationServiceClient.SaveDeclaration(declarationDomain);
                // Set only after the service call returns, so a failed save never reports a
                // reference number.
                response.ReturnValue = declarationDomain.LocalReferenceNumber;
            }
            catch (FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault>)
            {
                // A clash on the DUCR and part number combination gives one fixed message.
                GenerateSingleErrorResponse(response, "DUCR and DUCR Part Number combination already exists");
                return response;
            }
            catch (FaultException<CdsDeclarationValidationFault> fe)
            {
                // Each validation message from the service becomes its own ErrorResponse, so a
                // fault carrying three messages adds three errors.
                foreach (var error in fe.Detail.ValidationErrors)
                {
                    GenerateSingleErrorResponse(response, error);
                }
                return response;
            }
            catch (Exception e)
            {
                // Any other failure is logged with its exception and replaced by a generic
                // message; the method then falls through to return the response.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Save Cds Declaration.").Exception(e));
                GenerateSingleErrorResponse(response, "Unable to save CDS Declaration. See error log for further detail.");
            }
            return response;
        }
      
        /// <summary>
        /// Picks the mapping path for the declaration type; each path deserializes its own
        /// generated XML type and runs its own checks before mapping.
        /// </summary>
        private ICdsDeclaration MapDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            switch (m_TypeOfDeclarationToCreate)
            {
                case CdsInternalDeclarationType.ImportFullDeclaration:
                    return MapImportFullDeclaration(xmlRequest, response);                    
                case CdsInternalDeclarationType.ImportSupplementaryDeclaration:
                    return MapImportSupplementaryDeclaration(xmlRequest, response);
                case CdsInternalDeclarationType.SimplifiedFrontierDeclaration:
                    return MapSimplifiedFrontierDeclaration(xmlRequest, response);
                case CdsInternalDeclarationType.ImportClearanceRequest:
                    return MapImportClearanceRequestDeclaration(xmlRequest, response);
                case CdsInternalDeclarationType.ExportFullDeclaration:
                    return MapExportFullDeclaration(xmlRequest, response);
                case CdsInternalDeclarationType.ImportEidrDeclaration:
                    return MapImportEidrDeclaration(xmlRequest, response);
                default:                    
                    return null;
            }
        }

        /// <summary>
        /// Clearance request path: header checks run through IsImportClearanceRequestValid, and CRM
        /// enrichment adds documents, deferment and guarantee, and additional information, but no
        /// fiscal reference.
        /// </summary>
        private ICdsDeclaration MapImportClearanceRequestDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsImportClearanceRequestDeclaration");
            var cdsImportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsImportClearanceRequestDeclaration>(xmlRequest);
            
            if (!IsImportClearanceRequestValid(response,cdsImportFullDeclaration))
            {
                return null;
            }
            
            Logger.Debug("Mapping xml to declaration domain object");
            // This mapper alone also receives the service client factory.
            var importMapper = new ImportClearanceRequestCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider, m_ServiceClientFactory);
            var mappedDeclaration =  importMapper.MapDeclaration(cdsImportFullDeclaration);

            // CRM data is merged only when the flag is both present in the XML and true; a missing
            // importCrmData element leaves the mapped declaration as the mapper produced it.
            if (cdsImportFullDeclaration.importCrmDataSpecified &&
                cdsImportFullDeclaration.importCrmData)
            {
                PopulateCrmDetailsForImportDeclaration(response, mappedDeclaration);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }
            }
            
            return mappedDeclaration;
        }

        private bool IsImportClearanceRequestValid(SequoiaApiResponse response, cdsImportClearanceRequestDeclaration cdsImportFullDeclaration)
        {            
            // The checks run left to right and && stops at the first failure, so a rejected Local
            // Reference Number means the representative and item price are never checked and only
            // one error is added.
            return ValidateAndSetLocalReferenceNumber(cdsImportFullDeclaration, response) && 
                ValidateRepresentative(cdsImportFullDeclaration.representativeStatus, response) &&
                ValidateItemPrice(cdsImportFullDeclaration, response);
        }

        /// <summary>
        /// Item price is optional, but once it is present the header must carry both a specified
        /// invoice amount and a non-empty invoice currency. For example, an item price with the
        /// amount specified but an empty currency fails with one error. An invoice amount of zero
        /// is accepted here as long as it is specified.
        /// </summary>
        private bool ValidateItemPrice(cdsImportClearanceRequestDeclaration cdsImportFullDeclaration, SequoiaApiResponse response)
        {
            if (!cdsImportFullDeclaration.item.itemPriceAmountSpecified)
            {
                return true;
            }

            if (cdsImportFullDeclaration.invoiceAmountSpecified && !string.IsNullOrEmpty(cdsImportFullDeclaration.invoiceCurrency))
            {
                return true;
            }
             
            GenerateSingleErrorResponse(response, "Invoice currency and amount is mandatory when item price is declared");
            return false;
        }
    
        /// <summary>
        /// EIDR path: only the Local Reference Number and representative are checked, and no CRM
        /// enrichment is done, so nothing after mapping adds to the response.
        /// </summary>
        private ICdsDeclaration MapImportEidrDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsImportEidrDeclaration");
            var cdsImportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsImportEidrDeclaration>(xmlRequest);

            if (!ValidateAndSetLocalReferenceNumber(cdsImportFullDeclaration, response))
            {                
                return null;
            }
            if (!ValidateRepresentative(cdsImportFullDeclaration.representativeStatus, response))
            {
                return null;
            }

            Logger.Debug("Mapping xml to declaration domain object");
            var importMapper = new ImportEidrCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider);

            return importMapper.MapDeclaration(cdsImportFullDeclaration);
        }

        /// <summary>
        /// Full import path: after mapping, CRM enrichment adds documents, deferment and guarantee,
        /// and additional information, then the fiscal reference, returning null at the first step
        /// that leaves errors.
        /// </summary>
        private ICdsDeclaration MapImportFullDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsImportFullDeclaration");
            var cdsImportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsImportFullDeclaration>(xmlRequest);
            
            if (!ValidateAndSetLocalReferenceNumber(cdsImportFullDeclaration, response))
            {
                return null;
            }
            
            if (!ValidateRepresentative(cdsImportFullDeclaration.representativeStatus, response))
            {
                return null;
            }

            Logger.Debug("Mapping xml to declaration domain object");
            var importMapper = new ImportFullCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider);
            var mappedDeclaration =  importMapper.MapDeclaration(cdsImportFullDeclaration);

            if (cdsImportFullDeclaration.importCrmDataSpecified &&
                cdsImportFullDeclaration.importCrmData)
            {
                PopulateCrmDetailsForImportDeclaration(response, mappedDeclaration);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }

                Logger.Debug("About to populate fiscal reference form CRM default data");
                // Runs only after the three CRM populators leave no errors, so a failed earlier
                // populator never reaches this step.
                m_CdsDeclarationCrmPvaPopulator.PopulateFiscalReference(mappedDeclaration, response);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }
            }         
            
            return mappedDeclaration;
        }

        /// <summary>
        /// Runs the three CRM populators in a fixed order and returns as soon as one leaves errors;
        /// the last populator's errors are not checked here, so each caller checks the response
        /// afterwards.
        /// </summary>
        private void PopulateCrmDetailsForImportDeclaration(SequoiaApiResponse response, ICdsDeclaration cdsDeclaration)
        {
            m_CrmDocumentPopulator.PopulateCrmDocuments(cdsDeclaration, response);

            if (response.Errors != null &&
                response.Errors.Any())
            {
                return;
            }

            m_CrmDefermentAndGuaranteePopulator.PopulateCrmDefermentAndGuarantee(cdsDeclaration, response);

            if (response.Errors != null &&
                response.Errors.Any())
            {
                return;
            }

            m_CrmAdditionalInformationPopulator.PopulateCrmAdditionalInformation(cdsDeclaration, response);
        }

        /// <summary>
        /// An absent status passes. Otherwise the code must match a representation lookup by Code;
        /// single quotes are doubled so that a value such as O'K becomes O''K inside the quoted
        /// filter text.
        /// </summary>
        private bool ValidateRepresentative(string representativeStatus, SequoiaApiResponse response)
        {
            if (string.IsNullOrEmpty(representativeStatus))
            {
                return true;
            }
            Logger.Debug("Looking up representative status");
            // A null result means no match and fails the check with an error naming the value.
            var lookup = m_LookupService.GetSingleLookup<ICdsRepresentationLookup>("Code = '{0}'", representativeStatus.Replace("'", "''"));
            if (lookup != null)
            {
                return true;
            }
            Logger.Debug(string.Format("No matching representative status found for code: [{0}]", representativeStatus));
            GenerateSingleErrorResponse(response, string.Format("Unable to find Representation for value {0}", representativeStatus));

            return false;
        }

        /// <summary>
        /// Same steps as the full import path, including the fiscal reference, but with the
        /// supplementary schema type and mapper.
        /// </summary>
        private ICdsDeclaration MapImportSupplementaryDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsImportSupplementaryDeclaration");
            var cdsImportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsImportSupplementaryDeclaration>(xmlRequest);

            if (!ValidateAndSetLocalReferenceNumber(cdsImportFullDeclaration, response))
            {
                return null;
            }
            if (!ValidateRepresentative(cdsImportFullDeclaration.representativeStatus, response))
            {
                return null;
            }

            Logger.Debug("Mapping xml to declaration domain object");
            var importMapper = new ImportSupplementaryCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider);
            var mappedDeclaration = importMapper.MapDeclaration(cdsImportFullDeclaration);

            if (cdsImportFullDeclaration.importCrmDataSpecified &&
                cdsImportFullDeclaration.importCrmData)
            {
                PopulateCrmDetailsForImportDeclaration(response, mappedDeclaration);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }

                Logger.Debug("About to populate fiscal reference form CRM default data");
                m_CdsDeclarationCrmPvaPopulator.PopulateFiscalReference(mappedDeclaration, response);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }
            }

            return mappedDeclaration;
        }

        /// <summary>
        /// Same as the full import path except that CRM enrichment stops after the three populators
        /// and sets no fiscal reference.
        /// </summary>
        private ICdsDeclaration MapSimplifiedFrontierDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsImportSimplifiedDeclaration");
            var cdsImportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsImportSimplifiedDeclaration>(xmlRequest);

            if (!ValidateAndSetLocalReferenceNumber(cdsImportFullDeclaration, response))
            {
                return null;
            }
            if (!ValidateRepresentative(cdsImportFullDeclaration.representativeStatus, response))
            {
                return null;
            }

            Logger.Debug("Mapping xml to declaration domain object");
            var importMapper = new ImportSimplifiedCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider);
            var mappedDeclaration = importMapper.MapDeclaration(cdsImportFullDeclaration);

            if (cdsImportFullDeclaration.importCrmDataSpecified &&
                cdsImportFullDeclaration.importCrmData)
            {
                PopulateCrmDetailsForImportDeclaration(response, mappedDeclaration);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }
            }

            return mappedDeclaration;
        }

        /// <summary>
        /// Export path: checks the Local Reference Number, party field lengths and, when requested,
        /// the data needed to calculate the statistical value, then maps and optionally enriches
        /// from CRM.
        /// </summary>
        private ICdsDeclaration MapExportFullDeclaration(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsExportFullDeclaration");
            var cdsExportFullDeclaration = m_XmlSerialization.DeserializeFromXml<cdsExportFullDeclaration>(xmlRequest);

            if (!ValidateAndSetLocalReferenceNumber(cdsExportFullDeclaration, response))
            {
                return null;
            }

            // Party lengths are checked before the statistical value rules; a failure here returns
            // without running them.
            if (!ValidateExportParties(cdsExportFullDeclaration, response))
            {
                return null;
            }

            // The statistical value checks run only when autoCalculateStatValue is present and
            // true; otherwise invoice currency, amount and item prices are not required by this
            // code.
            if(cdsExportFullDeclaration.autoCalculateStatValueSpecified && 
                cdsExportFullDeclaration.autoCalculateStatValue && 
                !CanSetStatisticalValueFromPayload(response, cdsExportFullDeclaration))
            {
                Logger.Debug(x=>x.Message("Payload is invalid."));
                return null;
            }

            Logger.Debug("Mapping xml to declaration domain object");
            var importMapper = new ExportFullCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider);
            var mappedDeclaration = importMapper.MapDeclaration(cdsExportFullDeclaration);

            // For exports, CRM enrichment covers documents and additional information only;
            // deferment, guarantee and fiscal reference are not populated.
            if (cdsExportFullDeclaration.importCrmDataSpecified &&
                cdsExportFullDeclaration.importCrmData)
            {
                m_CrmDocumentPopulator.PopulateCrmDocuments(mappedDeclaration, response);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }

                m_CrmAdditionalInformationPopulator.PopulateCrmAdditionalInformation(mappedDeclaration, response);

                if (response.Errors != null &&
                    response.Errors.Any())
                {
                    return null;
                }
            }

            return mappedDeclaration;
        }

        /// <summary>
        /// All four checks run without short-circuit, so the caller gets every problem at once: a
        /// missing currency and two unpriced items give three errors. The result is false when the
        /// response holds any error at all.
        /// </summary>
        private bool CanSetStatisticalValueFromPayload(SequoiaApiResponse response, cdsExportFullDeclaration cdsExportFullDeclaration)
        {
            Logger.Debug(x=>x.Message("Payload indicates auto calculate stat value has been set. About to validate payload"));
            ValidateInvoiceCurrency(response, cdsExportFullDeclaration);
            ValidateInvoiceAmount(response, cdsExportFullDeclaration);
            ValidateAllItemsHaveItemPrice(response, cdsExportFullDeclaration);
            VaidateHeaderAndItemInvoiceTotalsMatch(response, cdsExportFullDeclaration);

            return !response.Errors.Any();
        }

        private void ValidateAllItemsHaveItemPrice(SequoiaApiResponse response, cdsExportFullDeclaration cdsExportFullDeclaration)
        {
            // Sorted by item number so messages appear in item order: if items 3 and 1 lack a
            // price, item 1 is reported first.
            var itemsWithoutItemPrice = cdsExportFullDeclaration.items.Where(x => !x.itemPriceSpecified).OrderBy(x => x.itemNumber).ToList();
            if (!itemsWithoutItemPrice.Any())
            {
                return;
            }
            Logger.Debug(x => x.Message("Payload contains items where no item price is specified - all items must have an item price"));
            foreach (var item in itemsWithoutItemPrice)
            {
                var message = string.Format("Item {0}: Item Price is required to calculate Statistical Value", item.itemNumber);
                GenerateSingleErrorResponse(response, message);
            }
        }

        /// <summary>
        /// Sums every item's itemPrice and compares the total with the header invoice amount,
        /// allowing a difference of up to 0.01 either way. For example, items of 10.00 and 5.005
        /// total 15.005; against an invoice of 15.00 the difference 0.005 passes, while an invoice
        /// of 14.98 gives 0.025 and adds an error.
        /// </summary>
        private void VaidateHeaderAndItemInvoiceTotalsMatch(SequoiaApiResponse response, cdsExportFullDeclaration cdsExportFullDeclaration)
        {
            var itemTotalPrices = cdsExportFullDeclaration.items.Select(x => x.itemPrice).Sum();

            var totalDifference = Math.Abs(itemTotalPrices - cdsExportFullDeclaration.invoiceAmount);

            if (totalDifference <= 0.01)
            {
                return;
            }

            Logger.Debug(x => x.Message("Sum of all item prices do not match heder invoice amount."));

            GenerateSingleErrorResponse(response, "Sum of item prices must match invoice amount to calculate Statistical Value");
        }

        private void ValidateInvoiceAmount(SequoiaApiResponse response, cdsExportFullDeclaration cdsExportFullDeclaration)
        {
            const string errorMessage = "Invoice Amount is required to calculate Statistical Value";

            // A zero amount counts as missing even when the element is specified.
            if (cdsExportFullDeclaration.invoiceAmountSpecified &&
                cdsExportFullDeclaration.invoiceAmount != 0.00)
            {
                return;
            }
            Logger.Debug(x => x.Message("Invoice amount mandatory - " + errorMessage));

            GenerateSingleErrorResponse(response, errorMessage);
        }

        private void ValidateInvoiceCurrency(SequoiaApiResponse response, cdsExportFullDeclaration cdsExportFullDeclaration)
        {
            const string errorMessage = "Invoice Currency is required to calculate Statistical Value";
            // Only a null or empty currency fails; the value itself is not checked against any
            // list here.
            if (!string.IsNullOrEmpty(cdsExportFullDeclaration.invoiceCurrency))
            {
                return;
            }

            Logger.Debug(x => x.Message("Invoince currency mandatory - " + errorMessage));

            GenerateSingleErrorResponse(response, errorMessage);
        }
      
        /// <summary>
        /// Header parties are checked first and reported together; item parties are checked only
        /// when the header passes, and checking stops at the first item with a problem. Exporter
        /// and consignee names and streets are limited to 35 characters, while for consignors only
        /// the street is checked. All messages found at one stage go into a single ErrorResponse
        /// built by BuildErrorMessage.
        /// </summary>
        private bool ValidateExportParties(cdsExportFullDeclaration cdsDeclaration, SequoiaApiResponse response)
        {
            IList<string> errors = new List<string>();

            if (cdsDeclaration.exporter != null)
            {
                ValidateExportPartyName(cdsDeclaration.exporter.name, "Exporter", errors);
                ValidateExportPartyStreet(cdsDeclaration.exporter.street, "Exporter", errors);
            }

            if (cdsDeclaration.consignee != null)
            {
                ValidateExportPartyName(cdsDeclaration.consignee.name, "Consignee", errors);
                ValidateExportPartyStreet(cdsDeclaration.consignee.street, "Consignee", errors);
            }

            if (cdsDeclaration.consignor != null)
            {
                ValidateExportPartyStreet(cdsDeclaration.consignor.street, "Consignor", errors);
            }

            if (errors.Any())
            {
                response.Errors.Add(new ErrorResponse(BuildErrorMessage(errors)));
                return false;
            }

            // A declaration without items passes once its header parties pass.
            if (cdsDeclaration.items == null)
            {
                return true;
            }

            foreach (var item in cdsDeclaration.items)
            {
                if (item.consignor != null)
                {
                    ValidateExportPartyStreet(item.consignor.street, "Consignor", errors);                    
                }

                if (item.consignee != null)
                {
                    ValidateExportPartyName(item.consignee.name, "Consignee", errors);
                    ValidateExportPartyStreet(item.consignee.street, "Consignee", errors);
                }

                // errors is empty each time this loop starts an item, since any earlier entry
                // would already have returned, so a failure reports only the current item's
                // messages.
                if (errors.Any())
                {
                    response.Errors.Add(new ErrorResponse(BuildErrorMessage(errors)));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts with a fixed heading and puts each message on its own line; two messages give the
        /// heading followed by two lines, each preceded by Environment.NewLine.
        /// </summary>
        private static string BuildErrorMessage(IList<string> errors)
        {
            var errorMessage = new StringBuilder();
            errorMessage.Append("The CDS Declaration could not be created for the following reason(s):");

            foreach (var error in errors)
            {
                errorMessage.Append(System.Environment.NewLine);
                errorMessage.Append(error);
            }

            return errorMessage.ToString();
        }

        /// <summary>
        /// Null or empty names pass; the limit is 35 characters, so a 36-character name adds a
        /// message naming the party type.
        /// </summary>
        private void ValidateExportPartyName(string partyName, string partyType, IList<string> errors)
        {
            if (!string.IsNullOrEmpty(partyName) && partyName.Length > 35)
            {
                var errorMessage = string.Format("{0} name must be 35 characters or less.", partyType);
                errors.Add(errorMessage);
            }
        }

        /// <summary>
        /// Same rule as the name check, applied to the street: null or empty passes, more than 35
        /// characters adds a message.
        /// </summary>
        private void ValidateExportPartyStreet(string partyStreet, string partyType, IList<string> errors)
        {
            if (!string.IsNullOrEmpty(partyStreet) && partyStreet.Length > 35)
            {
                var errorMessage = string.Format("{0} street must be 35 characters or less.", partyType);
                errors.Add(errorMessage);
            }
        }

        /// <summary>
        /// A supplied Local Reference Number must not already exist; when none is supplied one is
        /// generated from the badge and written back onto the deserialized declaration, so the
        /// mapper that runs afterwards sees it. Every mapping path calls this before mapping.
        /// </summary>
        private bool ValidateAndSetLocalReferenceNumber(IIdentifyCdsDeclaration cdsDeclaration, SequoiaApiResponse response)
        {
            if(!string.IsNullOrEmpty(cdsDeclaration.localReferenceNumber))
            {
                if(HasLocalReferenceNumberAlreadyBeenUsed(cdsDeclaration.localReferenceNumber, response))
                {
                    return false;
                }
            }
            else
            {
                var localReferenceNumber = GenerateLocalReferenceNumber(cdsDeclaration.badge);
                // Covers both failure results of GenerateLocalReferenceNumber: empty for a badge
                // of the wrong length, null when no serial number could be obtained.
                if (string.IsNullOrEmpty(localReferenceNumber))
                {
                    GenerateSingleErrorResponse(response, "Unable to generate Local Reference Number. See error log for further details.");
                    return false;
                }
                cdsDeclaration.localReferenceNumber = localReferenceNumber;
            }
            
            return true;
        }

        /// <summary>
        /// Returns true both when a declaration with this number is found and when the lookup
        /// throws, so any failure to check stops creation; each case adds its own error. Quotes are
        /// doubled before the value goes into the query text.
        /// </summary>
        private bool HasLocalReferenceNumberAlreadyBeenUsed(string localReferenceNumber, SequoiaApiResponse response)
        {
           
            try
            {
                var sequoiaQuery = new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", localReferenceNumber.Replace("'", "''")));

                // This access attaches the calling user's credential, which is why SaveRecord sets
                // the user id first.
                if (!CdsDeclarationServiceClient.GetCdsDeclarationInformation(sequoiaQuery).Any())
                {
                    return false;
                }

                GenerateSingleErrorResponse(response,"Local Reference Number already exists");
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Get CDS Declaration Information").Exception(ex));
                GenerateSingleErrorResponse(response, "Unable to determine if Local Reference Number has already been used. See error log for further details.");
            }

            return true;
        }

        /// <summary>
        /// Wraps one message in its own ErrorResponse; the export party and schema checks instead
        /// group several messages into a single one.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(messageToDisplay);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// The badge must be exactly 6 characters; its two 3-character halves are joined back in
        /// the same order, so a badge ABCDEF yields the prefix ABCDEF, followed by the serial
        /// number and date text from CdsDeclarationLrnBuilder.
        /// </summary>
        private string GenerateLocalReferenceNumber(string badge)
        {
            if (badge.Length != 6)
            {
                Logger.Error(x=>x.Message(string.Format("Unable to generate local reference number as BadgeCode:[{0}] is not a valid format of 6 characters. E.G. DDDLHR", badge)));
                return string.Empty;
            }

            var agentBadge = badge.Substring(0, 3);
            var shortCode = badge.Substring(3, 3);

            var cdsLocalReferenceNumber = GetNextLocalReferenceNumber();
            if (cdsLocalReferenceNumber.HasValue)
            {
                return string.Concat(string.Format("{0}{1}", agentBadge, shortCode),
                                     CdsDeclarationLrnBuilder.BuildCdsDeclarationLrnSerialNumberAndDate(
                                         cdsLocalReferenceNumber.Value));
            }

            return null;
        }
       
        /// <summary>
        /// Asks the reference data service for the next number under a fixed key; any exception is
        /// logged and turned into null, which leads to the Local Reference Number error in the
        /// caller.
        /// </summary>
        private int? GetNextLocalReferenceNumber()
        {
            try
            {
               return ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsDeclaration\\lrn");
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected exception occured when attempting to invoke the ReferenceDataService to GetNextNumberByKey(serial:\\cdsDeclaration\\lrn)").Exception(ex));
                return null;
            }
        }

        /// <summary>
        /// Resolves a validator per call and checks the XML against the named schema file; all
        /// schema errors are collected under one ErrorResponse titled from the resources, and the
        /// method returns true only when the validator reported none.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validator = InjectionContainer.Resolve<IXmlDocumentValidator>();
            var xmlValidatorErrors = validator.ValidateXml(xmlInput, xsdDocumentFileName);
            var hasErrors = xmlValidatorErrors.Count > 0;

            if (hasErrors)
            {
                var validationErrors = new ErrorResponse(CYRETIX.Sequoia.Api.Properties.Resources.XmlSchemaValidationFailedTitle);
                foreach (var error in xmlValidatorErrors)
                {
                    validationErrors.AddError(error);
                }
                response.Errors.Add(validationErrors);
            }

            return !hasErrors;
        }
    }
}
