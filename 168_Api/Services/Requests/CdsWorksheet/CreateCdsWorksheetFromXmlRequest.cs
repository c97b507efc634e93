/*
 * Creates a CDS worksheet from an XML request and returns either the new worksheet reference or a
 * list of errors. SaveRecord checks the XML against the CdsWorksheet.xsd schema, deserializes it,
 * resolves the customer account by account number or short code, maps the data onto a worksheet
 * header, and sends it to the worksheet service client. All failures are added to the same
 * SequoiaApiResponse instead of being thrown. The caller's user id is stored on the instance
 * first, because the lazily built service client copies it into its credential.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Service.Common.Worksheet;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsWorksheet
{
    public class CreateCdsWorksheetFromXmlRequest
    {
        /// <summary>
        /// One logger is shared by every instance, named after this class through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private Guid m_CallingUserId;
        private readonly IUnityContainer m_Container;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Built on first access and then cached, so the credential holds whatever m_CallingUserId
        /// was at that moment. SaveRecord sets the id before anything reads this property, and
        /// later calls on the same instance reuse the first credential.
        /// </summary>
        private ICdsWorksheetServiceClient CdsWorksheetServiceClient
        {
            get
            {
                if (m_CdsWorksheetServiceClient != null)
                    return m_CdsWorksheetServiceClient;

                m_CdsWorksheetServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_CdsWorksheetServiceClient.Credential = credential;

                return m_CdsWorksheetServiceClient;
            }
        }

        /// <summary>
        /// Resolves all collaborators up front. The container is also kept because ValidateXmlInput
        /// resolves a fresh validator on each call.
        /// </summary>
        public CreateCdsWorksheetFromXmlRequest(IUnityContainer container)
        {
            m_Container = container;
            m_DomainEntitiesProvider = m_Container.Resolve<IDomainEntitiesProvider>();
            m_XmlSerialization = m_Container.Resolve<IXmlSerialization>();
            m_LookupService = m_Container.Resolve<ISequoiaEntityLookupService>();
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();
        }

        /// <summary>
        /// Runs three stages in order: schema validation, mapping, then creation. Each stage that
        /// fails has already written its errors into the response, so returning early just passes
        /// them back.
        /// </summary>
        public SequoiaApiResponse SaveRecord(CreateRequest createRequest, Guid callingUserId)
        {
            m_CallingUserId = callingUserId;

            var response = new SequoiaApiResponse();

            var xsdFileName = GetXsdFileName();
            if (!ValidateXmlInput(createRequest.Content, xsdFileName, response))
            {
                return response;
            }

            var mappedCdsWorksheetDomainObject = MapWorksheet(createRequest.Content, response);
            // A null header means mapping stopped, for example because the customer was not found,
            // so the service is never called.
            return mappedCdsWorksheetDomainObject != null ? CreateWorksheet(response, mappedCdsWorksheetDomainObject) : response;
        }

        /// <summary>
        /// ReturnValue is set only after the service call succeeds. On any failure it stays unset
        /// and the response carries a single error.
        /// </summary>
        private SequoiaApiResponse CreateWorksheet(SequoiaApiResponse response, ICdsWorksheetHeader cdsWorksheetHeaderDomain)
        {
            try
            {
                Logger.Debug("About to create new CDS worksheet");
                CdsWorksheetServiceClient.CreateWorksheet(cdsWorksheetHeaderDomain);
                response.ReturnValue = cdsWorksheetHeaderDomain.WorksheetReference;
            }
            catch (FaultException<CdsWorksheetReferenceAlreadyExistsFault> exception)
            {
                // A duplicate worksheet reference is an expected rejection, so the fault's own
                // message is passed to the caller without logging.
                GenerateSingleErrorResponse(response, exception.Message);
                return response;
            }
            catch (Exception exception)
            {
                // Any other failure is logged in full, and the caller gets only a general message.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to create CDS worksheet").Exception(exception));
                GenerateSingleErrorResponse(response, "Failed to create CDS worksheet, see error logs for further details");
                return response;
            }
            return response;
        }

        /// <summary>
        /// Returns null when the customer cannot be resolved. Only the customer is set here; the
        /// mapper fills the rest of the header from the deserialized XML.
        /// </summary>
        private ICdsWorksheetHeader MapWorksheet(string xmlRequest, SequoiaApiResponse response)
        {
            Logger.Debug("Deserializing xml object to cdsWorksheet");

            // The XML has already passed the schema check by this point, so deserialization runs
            // only on input that matches the schema.
            var cdsWorksheet = m_XmlSerialization.DeserializeFromXml<cdsWorksheet>(xmlRequest);
            var accountLookup = ValidateCustomer(cdsWorksheet.customer, response);
            if (accountLookup == null)
            {
                return null;
            }
            var cdsWorkSheetDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetHeader>();
            cdsWorkSheetDomainObject.Customer = accountLookup;

            Logger.Debug(x => x.Message("Mapping xml to cds worksheet domain object"));

            ICdsWorksheetHeader mappedCdsWorksheetHeaderDomain;
            var cdsWorksheetMapper = new CdsWorksheetMapper(m_LookupService, m_DomainEntitiesProvider);
            mappedCdsWorksheetHeaderDomain = cdsWorksheetMapper.MapCdsWorksheet(cdsWorksheet, cdsWorkSheetDomainObject);
            return mappedCdsWorksheetHeaderDomain;
        }

        /// <summary>
        /// The XML holds either an account number or a short code, and ItemElementName says which.
        /// Any other choice returns null, which ends mapping.
        /// </summary>
        private IAccountLookup ValidateCustomer(CYRETIX.Sequoia.Api.Common.Domain.accountIdentityType accountIdentity, SequoiaApiResponse response)
        {
            switch (accountIdentity.ItemElementName)
            {
                case Common.Domain.ItemChoiceType.AccountNumber:
                    return SetAccountFromAccountNumber(accountIdentity, response);

                case Common.Domain.ItemChoiceType.ShortCode:
                    return SetAccountFromShorCode(accountIdentity, response);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Requires exactly one match. Zero matches and several matches each add their own error
        /// and return null.
        /// </summary>
        private IAccountLookup SetAccountFromAccountNumber(CYRETIX.Sequoia.Api.Common.Domain.accountIdentityType accountIdentity, SequoiaApiResponse response)
        {
            // The value is escaped before it is placed inside the quoted query literal.
            var accounts = m_LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery($"[AccountNumber]='{EscapeQueryValue(accountIdentity.Item)}'")).Cast<IAccountLookup>().ToList();
            if (!accounts.Any())
            {
                Logger.Debug(x => x.Message($"No account number found matching: [{accountIdentity.Item}]."));
                GenerateSingleErrorResponse(response, $"No account number found matching: [{accountIdentity.Item}].");
                return null;
            }
            if (accounts.Count > 1)
            {
                Logger.Debug(x => x.Message($"Unable to determine single account match for account number: [{accountIdentity.Item}]"));
                GenerateSingleErrorResponse(response, $"Unable to determine single account match for account number: [{accountIdentity.Item}]");
                return null;
            }

            return accounts[0];
        }

        /// <summary>
        /// Unlike the account number path, this lookup also requires the account to be active. A
        /// null result becomes a "no short code" error.
        /// </summary>
        private IAccountLookup SetAccountFromShorCode(CYRETIX.Sequoia.Api.Common.Domain.accountIdentityType accountIdentity, SequoiaApiResponse response)
        {
            var account = m_LookupService.GetSingleLookup<IAccountLookup>($"ShortCode = '{EscapeQueryValue(accountIdentity.Item)}' and IsActive= true");
            if (account != null)
            {
                return account;
            }

            GenerateSingleErrorResponse(response, $"No short code found matching: [{accountIdentity.Item}].");
            return null;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted literal. For example,
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeQueryValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private bool IsWorksheetExportType(cdsWorksheetWorksheetType cdsWorksheetWorksheetType)
        {
            return cdsWorksheetWorksheetType == cdsWorksheetWorksheetType.Export;
        }

        /// <summary>
        /// An empty list returns false. Otherwise only the first row's type is checked, on the
        /// assumption that all rows share that type.
        /// </summary>
        private bool AreRowsOfTypeExport(List<object> cdsWorksheetRows)
        {
            if (!cdsWorksheetRows.Any())
            {
                Logger.Debug(x => x.Message("No rows found in XML nonthing to validate"));
                return false;
            }

            return cdsWorksheetRows[0] is cdsWorksheetExportRow;
        }

        /// <summary>
        /// Returns true when the input passes. Despite its name, the local flag is true when there
        /// are errors; those errors are then grouped under one titled ErrorResponse.
        /// </summary>
        bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validator = m_Container.Resolve<IXmlDocumentValidator>();

            var validationErrors = validator.ValidateXml(xmlInput, xsdDocumentFileName);

            var isValidationSuccessful = validationErrors.Count > 0;
            if (isValidationSuccessful)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);

                foreach (var validationError in validationErrors)
                {
                    errorResponse.AddError(validationError);
                }

                response.Errors.Add(errorResponse);
            }

            // Negating the flag means zero validation errors gives true, so SaveRecord carries on.
            return !isValidationSuccessful;
        }

        /// <summary>
        /// Each call adds a new entry, so errors build up on the response.
        /// </summary>
        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            var errorResponse = new ErrorResponse(messageToDisplay);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// The schema file name is passed to the validator as is; the validator decides how to
        /// locate the file.
        /// </summary>
        private static string GetXsdFileName()
        {
            return "CdsWorksheet.xsd";
        }
    }
}
