/*
 * Validates the XML worksheet in a create request against a schema, turns it into a worksheet
 * header with its rows, and sends it to the worksheet service. The schema validator and the
 * persistence controller provider both come from the Unity container given to the constructor.
 * When the XML names no creating user, the creating user is taken from the request's persistence
 * controller. That is the impersonated user if one is set or can be found, and the logged-in user
 * otherwise. Validation and service errors go into the returned API response, and a successful
 * save returns the worksheet reference.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using System.Text.RegularExpressions;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
    using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
    
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Omu.ValueInjecter;

    using Microsoft.Practices.Unity;

    using ILoggingService = CYRETIX.Common.Logging.ILoggingService;

    using CYRETIX.Sequoia.Server.Client.WorksheetService;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    
    /// <summary>
    /// Keeps no state between calls beyond the logger and container, so one instance can serve
    /// several SaveRecord calls.
    /// </summary>
    internal class CreateWorksheetFromXmlRequest
    {
        protected ILoggingService Logger { get; set; } 

        /// <summary>
        /// Used to resolve the XML document validator and the persistence controller provider at
        /// the moment each is needed.
        /// </summary>
        protected IUnityContainer InjectionContainer { get; set; }

        public CreateWorksheetFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
        {
            Logger = logger;
            InjectionContainer = injectionContainer;
        }

        /// <summary>
        /// The order is fixed: validate, then map, then save. Validation failures are already
        /// written into the response, so returning early skips deserializing and the service call.
        /// </summary>
        public SequoiaApiResponse SaveRecord(CreateRequest createRequest)
        {
            var response = MakeApiResponse();

            var xsdSchemaDocumentName = GetXsdFileName();

            var xmlObject = createRequest.Content;

            if (!ValidateXmlInput(xmlObject, xsdSchemaDocumentName, response))
            {
                return response;
            }

            var worksheetHeader = MapWorksheetHeader(xmlObject, createRequest);

            return SaveWorksheet(response, worksheetHeader);
        }

        /// <summary>
        /// Turns the service outcome into the API response: a non-empty Errors list becomes one
        /// "CreateWorksheet Failed" error entry, and an empty or null list means success.
        /// </summary>
        private SequoiaApiResponse SaveWorksheet(SequoiaApiResponse response, WorksheetHeaderDto header)
        {
            Logger.Debug("About to save worksheet");

            var request = new CreateWorksheetRequest { WorksheetHeader = header };
            
            // Created before the call so that both catch blocks have a response object to add
            // their error messages to.
            var worksheetServiceResponse = new CreateWorksheetResponse();

            try
            {
                worksheetServiceResponse = GetWorksheetServiceClient().CreateWorksheet(request);
            }
            catch (FaultException<WorksheetReferenceAlreadyExistsFault>)
            {
                Logger.Debug(x => x.Message("Worksheet Service threw a fault exception indicating that the worksheet reference '{0}' is not unique"));

                // A duplicate-reference fault becomes a readable message that names the header's
                // WorksheetReference, for example "A worksheet with reference 'WS1' already exists
                // in the database."
                worksheetServiceResponse.Errors.Add(string.Format(@"A worksheet with reference '{0}' already exists in the database.", header.WorksheetReference));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected excetpion occured when trying to create a worksheet.").Exception(ex));

                // Any other exception adds the resource failure message, creating the Errors list
                // when there is none yet.
                if (worksheetServiceResponse.Errors == null)
                {
                    worksheetServiceResponse.Errors = new List<string> { Resources.FailedToCreateWorksheetErrorMessage };
                }
                else
                {
                    worksheetServiceResponse.Errors.Add(Resources.FailedToCreateWorksheetErrorMessage);
                }                
            }

            // Each service message becomes a separate entry inside a single ErrorResponse, so
            // callers see all failures under one title.
            if (worksheetServiceResponse.Errors != null && worksheetServiceResponse.Errors.Count > 0)
            {
                var createWorksheetServiceErrorResponse = new ErrorResponse("CreateWorksheet Failed");
                
                foreach (var responseError in worksheetServiceResponse.Errors)
                {
                    createWorksheetServiceErrorResponse.AddError(responseError);
                }

                response.Errors.Add(createWorksheetServiceErrorResponse);
            }
            else
            {
                // On success the API returns the reference from the submitted header, not a value
                // read back from the service response.
                response.ReturnValue = header.WorksheetReference;    
            }

            return response;
        }

        /// <summary>
        /// Deserializes the XML into the generated worksheet type, copies matching properties onto
        /// a new header and onto one row DTO per XML row, then applies the custom mappings.
        /// </summary>
        private WorksheetHeaderDto MapWorksheetHeader(string xmlObject, CreateRequest createRequest)
        {
            Logger.Debug("Deserializing xml object to worksheet header");

            var worksheet = Utilities.DeserializeFromXml<worksheet>(xmlObject);

            Logger.Debug("Mapping xml to worksheet domain object");

            var injector = new ValueInjecter();

            var newWorksheetHeader = new WorksheetHeaderDto();

            // ValueInjecter copies properties whose names and types match. The custom mapping that
            // follows runs afterwards, so its assignments overwrite anything copied here.
            injector.Inject(newWorksheetHeader, worksheet);

            //custom mappings
            WorksheetHeaderCustomMapping(worksheet, newWorksheetHeader, createRequest);

            // Rows are added in the order they appear in the XML.
            foreach (IWorksheetRow row in worksheet.WorksheetRows)
            {
                var newWorksheetRow = new WorksheetRowDto();

                injector.Inject(newWorksheetRow, row);

                //custom mappings
                WorksheetRowCustomMapping(newWorksheetRow, row);

                newWorksheetHeader.WorksheetRows.Add(newWorksheetRow);
            }

            return newWorksheetHeader;
        }

        /// <summary>
        /// Fills header fields whose names or types differ from the XML, and resolves the creating
        /// and modifying users.
        /// </summary>
        private void WorksheetHeaderCustomMapping(worksheet worksheet, WorksheetHeaderDto worksheetHeaderDto, CreateRequest createRequest)
        {
            // Only Import maps to "Import"; every other worksheet type value becomes "Export".
            worksheetHeaderDto.WorksheetType = worksheet.WorksheetType == worksheetWorksheetType.Import ? "Import" : "Export";
            worksheetHeaderDto.AutoPopulateDeclarationTaxlines = worksheet.AutoPopulateTaxLinesOnDeclaration;
            worksheetHeaderDto.TransportIdentifier = worksheet.TransportIdentity;
            Logger.Debug(x => x.Message("worksheet object CreatedBy = [{0}]", worksheet.CreatedBy == null ? "null" : worksheet.CreatedBy.UserId));
            
            // A user ID supplied in the XML wins; the persistence controller is only consulted
            // when the XML has no CreatedBy or its UserId is empty.
            if (worksheet.CreatedBy != null && !string.IsNullOrEmpty(worksheet.CreatedBy.UserId))
            {
                worksheetHeaderDto.CreatedBy = Utilities.ConvertStringToGuid(worksheet.CreatedBy.UserId);
            }
            else
            {
                var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();

                // The controller is looked up by the request's transaction ID, so the
                // impersonation set below applies to that transaction's controller.
                var persistenceController = persistenceControllerProvider.GetPersistenceController(createRequest.TransactionId);

                SetImpersonationContextOnPersistenceController(
                    createRequest.ImpersonationContextId,
                    persistenceController);

                // An impersonation context already on the controller, or one just set from the
                // request, takes priority over the logged-in user.
                worksheetHeaderDto.CreatedBy = persistenceController.ImpersonationContext.HasValue
                                                   ? persistenceController.ImpersonationContext.Value
                                                   : persistenceController.PersistenceManager.GetLoggedInUser().UserID;
            }

            if (worksheet.ModifiedBy != null && !string.IsNullOrEmpty(worksheet.ModifiedBy.UserId))
            {
                worksheetHeaderDto.ModifiedBy = Utilities.ConvertStringToGuid(worksheet.ModifiedBy.UserId);
            }
            else
            {
                // Runs after CreatedBy is resolved, so a worksheet without a ModifiedBy user is
                // recorded as modified by its creator.
                worksheetHeaderDto.ModifiedBy = worksheetHeaderDto.CreatedBy;
            }

            //special case for customer
            if (worksheet.Customer != null && worksheet.Customer.ItemElementName == ItemChoiceType.ShortCode &&
                !string.IsNullOrEmpty(worksheet.Customer.Item))
            {
                // Only a customer given as a short code is mapped here; other customer choices
                // leave CustomerShortCode unset by this method.
                worksheetHeaderDto.CustomerShortCode = worksheet.Customer.Item;
            }
            
            // NetMassSpecified tells whether NetMass was present in the XML. Supplying a net mass
            // also switches on apportioning it by value.
            if (worksheet.NetMassSpecified)
            {
                worksheetHeaderDto.NetMass = Convert.ToDecimal(worksheet.NetMass);
                worksheetHeaderDto.ApportionNetMassByValue = true;
            }
        }

        /// <summary>
        /// Does nothing when no external ID is given or the controller is already impersonating, so
        /// an existing context is never replaced.
        /// </summary>
        private void SetImpersonationContextOnPersistenceController(string impersonationContextId,IPersistenceController persistenceController )
        {
            if (string.IsNullOrEmpty(impersonationContextId) || persistenceController.ImpersonationContext.HasValue)
            {
                return;
            }

            Logger.DebugFormat("Instruction to impersonate user with external ID '{0}'", impersonationContextId);

            // Matches users that allow impersonation and whose external ID equals the requested
            // one.
            var query = new RdbQuery(
                typeof(User),
                UserDataRow.AllowImpersonationEntityColumn,
                EntityQueryOp.EQ,
                true);

            query.AddClause(
                UserDataRow.ExternalIdEntityColumn,
                EntityQueryOp.EQ,
                impersonationContextId);

            var userToImpersonate = persistenceController.GetEntity<User>(query);

            // When no user matches, the context stays empty and the caller falls back to the
            // logged-in user.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(userToImpersonate))
            {
                Logger.DebugFormat(
                    "Impersonating user with external ID '{0}' with user {1} ({2})",
                    impersonationContextId,
                    userToImpersonate.UserID,
                    userToImpersonate.FullName);
                persistenceController.ImpersonationContext = userToImpersonate.UserID;
            }
            else
            {
                Logger.DebugFormat("Unable to impersonate user with external ID '{0}' as matching user not found", impersonationContextId);
            }            
        }

        /// <summary>
        /// Export rows are tested first, then import rows. A row of any other type gets no custom
        /// mapping and returns before the shared fields are set.
        /// </summary>
        private static void WorksheetRowCustomMapping(WorksheetRowDto newWorksheetRow, IWorksheetRow row)
        {
            IWorksheetRow worksheetRow = null;

            if (row is exportRow)
            {
                worksheetRow = row as exportRow;
                ExportWorksheetRowCustomMapping(newWorksheetRow, (exportRow)worksheetRow);
            }
            else if (row is importRow)
            {
                worksheetRow = row as importRow;
                ImportWorksheetRowCustomMapping(newWorksheetRow, (importRow)worksheetRow);
            }

            if (worksheetRow == null)
            {
                return;
            }

            // The line number is converted unconditionally, unlike the package count below, which
            // is converted only when present.
            newWorksheetRow.LineNumber = Convert.ToInt32(worksheetRow.LineNumber);
            if (worksheetRow.PackagesNumberOf != null)
            {
                newWorksheetRow.PackagesNumberOf = Convert.ToInt32(worksheetRow.PackagesNumberOf);
            }

            if (worksheetRow.Currency != null)
            {
                // Codes are upper-cased with the invariant culture so the result does not depend
                // on the server's locale, for example "gbp" becomes "GBP".
                newWorksheetRow.Currency = worksheetRow.Currency.ToUpper(CultureInfo.InvariantCulture);
            }

            if (worksheetRow.OriginCountry != null)
            {
                newWorksheetRow.OriginCountry = worksheetRow.OriginCountry.ToUpper(CultureInfo.InvariantCulture);
            }

            //overiding defaults
            if (!string.IsNullOrEmpty(worksheetRow.DocumentCode))
            {
                // These fields are only overwritten when the XML has a non-empty value, so
                // whatever the earlier injection left in place stays otherwise.
                newWorksheetRow.DocumentCode = worksheetRow.DocumentCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.DocumentStatus))
            {
                newWorksheetRow.DocumentStatus = worksheetRow.DocumentStatus.ToUpper(CultureInfo.InvariantCulture);
            }
            
            if (!string.IsNullOrEmpty(worksheetRow.PackageKind))
            {
                newWorksheetRow.PackageKind = worksheetRow.PackageKind.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(worksheetRow.GoodsDescription))
            {
                // The goods description is passed through the character-stripping helper with the
                // allowed-character pattern given here.
                newWorksheetRow.GoodsDescription = StripOutCharactersNotMatchingRegularExpression(worksheetRow.GoodsDescription, @"^[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]{1,280}$");
            }
        }

        /// <summary>
        /// Upper-cases each import-only code that is non-empty; empty or missing codes keep the
        /// values set by the earlier injection.
        /// </summary>
        private static void ImportWorksheetRowCustomMapping(WorksheetRowDto worksheetRow, importRow importRow)
        {
            if (!string.IsNullOrEmpty(importRow.DutyRate))
            {
                worksheetRow.DutyRate = importRow.DutyRate.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.DutyType))
            {
                worksheetRow.DutyType = importRow.DutyType.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.ValuationAdjustmentCode))
            {
                worksheetRow.ValuationAdjustmentCode = importRow.ValuationAdjustmentCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.ValuationMethodCode))
            {
                worksheetRow.ValuationMethodCode = importRow.ValuationMethodCode.ToUpper(CultureInfo.InvariantCulture);
            }
            
            if (!string.IsNullOrEmpty(importRow.VatRate))
            {
                worksheetRow.VatRate = importRow.VatRate.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.TaxRateOverrideCode))
            {
                worksheetRow.TaxRateOverrideCode = importRow.TaxRateOverrideCode.ToUpper(CultureInfo.InvariantCulture);
            }

            if (!string.IsNullOrEmpty(importRow.VatRateOverrideCode))
            {
                worksheetRow.VatRateOverrideCode = importRow.VatRateOverrideCode.ToUpper(CultureInfo.InvariantCulture);
            }
            
            if (!string.IsNullOrEmpty(importRow.dutyMethodOfPayment))
            {
                worksheetRow.DutyMethodOfPayment = importRow.dutyMethodOfPayment.ToUpper(CultureInfo.InvariantCulture);
            }   

            if (!string.IsNullOrEmpty(importRow.vatMethodOfPayment))
            {
                worksheetRow.VatMethodOfPayment = importRow.vatMethodOfPayment.ToUpper(CultureInfo.InvariantCulture);
            }    
        }

        /// <summary>
        /// These checks are for null only, so an empty country string is copied through as an empty
        /// string.
        /// </summary>
        private static void ExportWorksheetRowCustomMapping(WorksheetRowDto worksheetRow, exportRow exportRow)
        {
            if (exportRow.DestinationCountry != null)
            {
                worksheetRow.DestinationCountry = exportRow.DestinationCountry.ToUpper(CultureInfo.InvariantCulture);
            }

            if (exportRow.DispatchCountry != null)
            {
                worksheetRow.DispatchCountry = exportRow.DispatchCountry.ToUpper(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise it cuts the bracketed character class
        /// out of the given expression and inserts '^' after the opening bracket when the
        /// expression's second character is not '^'. It then removes every match of the resulting
        /// pattern from the value.
        /// </summary>
        private static string StripOutCharactersNotMatchingRegularExpression(string valueToParse, string regex)
        {
            if (string.IsNullOrEmpty(valueToParse))
            {
                return valueToParse; 
            }
            
            var charactersToStrip =
                regex.Substring(
                    regex.IndexOf('['),
                    regex.IndexOf(']'));

            if (regex[1] != '^')
            {
                var charList = charactersToStrip.ToList();

                charList.Insert(1, '^');

                charactersToStrip = new string(charList.ToArray());
            }

            // Every match is replaced with an empty string, so the result can only be the same
            // length as the input or shorter.
            return Regex.Replace(valueToParse, charactersToStrip, string.Empty);
        }

        /// <summary>
        /// A new client is created for each call from the named endpoint configuration.
        /// </summary>
        private static IWorksheetServiceClient GetWorksheetServiceClient()
        {
            return new WorksheetServiceClient("endPointWorksheetServiceNetTcp");
        }

        private static SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse();
        }

        private static string GetXsdFileName()
        {
            return "Worksheet.xsd";
        }

        /// <summary>
        /// Returns true only when the validator reports no messages. Otherwise all messages go into
        /// one error entry with the schema-validation title.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validateXmlInputResult = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);

            var hasErrors = validateXmlInputResult.Count > 0;

            if (hasErrors)
            {
                var xmlValidationResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                
                foreach (var errorMessage in validateXmlInputResult)
                {
                    xmlValidationResponse.AddError(errorMessage);
                }

                response.Errors.Add(xmlValidationResponse);
            }

            return !hasErrors;
        }
    }
}
