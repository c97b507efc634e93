/*
 * Exposes worksheet operations as a per-call WCF service: creating, importing, updating, reading,
 * deleting and finalising worksheets, linking worksheet rows to declarations through transitional
 * data, and filling row details from the CRM product catalogue. Request DTOs are mapped to domain
 * entities, worked on here, handed to the worksheet data provider for storage, and mapped back to
 * response DTOs. Creation by request and creation by file import both go through
 * DoCreateWorksheet, which fills the customer name, maps rows against the catalogue via
 * DoMapWorksheetRow, apportions net mass, validates and only then saves. Transitional data
 * recorded for a worksheet blocks deleting it and blocks dropping the rows it refers to. Problems
 * the caller can act on come back as message lists, while conflicts and failures surface as WCF
 * faults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Types;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.ServiceContracts;
using CYRETIX.Sequoia.WorksheetService.Mapping;
using CYRETIX.Sequoia.WorksheetService.Properties;
using CYRETIX.Sequoia.WorksheetService.Proxies;
using CYRETIX.Sequoia.WorksheetService.WorksheetImpl;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Worksheet.Translators.Interface;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.WorksheetService
{
    /// <summary>
    /// PerCall instancing gives each request a fresh instance, so the readonly fields below carry
    /// no state from one call to the next; only the static logger is shared.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
	public class WorksheetService : IWorksheetService
	{
		#region Fields

        /// <summary>
        /// One logger for the type, shared by all instances and threads; inside the static
        /// initializer MethodBase.GetCurrentMethod().DeclaringType resolves to WorksheetService.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Creates and converts domain entities; passed to every DTO mapper and to the helper
        /// classes built per call.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used by most operations to read and write worksheets, rows, translators and transitional
        /// data.
        /// </summary>
        private readonly IWorksheetDataProvider m_WorksheetDataProvider;
        /// <summary>
        /// Passed only to the report-data mapper; row lookups in this class use m_LookupService
        /// instead.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServiceProxy;
        /// <summary>
        /// Queried by translator name during import to pick the worksheet translator provider.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Publishes the finalisation message after ToggleFinalisation has saved the worksheet.
        /// </summary>
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        /// <summary>
        /// Used only by the XML-to-worksheet mapper in MapXmlToWorksheet.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Queries account, currency, VAT rate and valuation lookups by text filter, and is also
        /// handed to the declaration builder.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Passed only to the report-data mapper.
        /// </summary>
        private readonly IDeclarationServiceProxy m_DeclarationServiceProxy;
        /// <summary>
        /// Supplies catalogue products for DoMapWorksheetRow.
        /// </summary>
        private readonly ICrmServiceProxy m_CrmServiceProxy;
        /// <summary>
        /// Passed only to the declaration builder.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Exposes the entity provider to subclasses; inside this class it and
        /// m_DomainEntitiesProvider are used interchangeably.
        /// </summary>
        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return this.m_DomainEntitiesProvider; }
        }
        #endregion Properties

        /// <summary>
        /// Stores each dependency as given; nothing is checked here, so a null argument fails only
        /// when an operation first uses it.
        /// </summary>
        public WorksheetService(
            IDomainEntitiesProvider domainEntitiesProvider,
            IWorksheetDataProvider worksheetDataProvider,
            IDeclarationServiceProxy declarationServiceProxy,
            ICrmServiceProxy crmServiceProxy,
            ISequoiaEntityLookupServerService lookupServiceProxy,
            IUnityContainer unityContainer,
            IPublisherServiceProxy publisherServiceProxy,
            IXmlSerialization xmlSerialization,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_WorksheetDataProvider = worksheetDataProvider;
            this.m_DeclarationServiceProxy = declarationServiceProxy;
            this.m_CrmServiceProxy = crmServiceProxy;
            this.m_LookupServiceProxy = lookupServiceProxy;
            this.m_UnityContainer = unityContainer;
            this.m_PublisherServiceProxy = publisherServiceProxy;
            this.m_XmlSerialization = xmlSerialization;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
        }

        #region IWorksheetService implementation

        /// <summary>
        /// Creates the worksheet.
        /// </summary>
        /// <param name="request">The worksheet request.</param>
        /// <returns>
        ///   <see cref="CreateWorksheetResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public CreateWorksheetResponse CreateWorksheet(CreateWorksheetRequest request)
        {
            // Collects messages the caller can act on; Saved is derived from it, and any message
            // here means the data provider was never asked to create the worksheet.
            var errors = new List<string>();
            // The domain header produced here is filled in and changed in place by
            // DoCreateWorksheet.
            IWorksheetHeader headerDomain = WorksheetHeaderDtoMapper.ToDomain(request.WorksheetHeader, DomainEntitiesProvider);
            
            // A duplicate reference is not reported through errors: it escapes as a
            // WorksheetReferenceAlreadyExistsFault.
            DoCreateWorksheet(headerDomain, errors);

            // Saved is true only when no message was collected, which is exactly the case in which
            // the data provider's CreateWorksheet was called.
            return new CreateWorksheetResponse
            {
                Errors = errors,
                Saved = !errors.Any()
            };
            
        }

        /// <summary>
        /// Shared by CreateWorksheet and ImportWorksheet. It rejects a reference already in use by
        /// fault, fills a missing customer name, enriches rows from the catalogue unless told to
        /// ignore it, apportions net mass, stamps times, validates, and saves only when validation
        /// finds no Error-level entry. Problems the caller can fix are appended to errors instead
        /// of thrown, and the header is changed in place throughout.
        /// </summary>
        private void DoCreateWorksheet(IWorksheetHeader worksheetHeader, List<string> errors)
        {
            // Need to determine if a worksheet with the same worksheet reference already exists
            Logger.Debug(x => x.Message("Invoking dara provider to check if worksheet with same reference already exists"));
            // A non-null id means the reference is taken; this check and the later insert run
            // inside the calling operation's transaction.
            var worksheetHeaderId = m_WorksheetDataProvider.GetWorksheetHeaderIdByReference(worksheetHeader.WorksheetReference);

            if (worksheetHeaderId != null)
            {
                // Thrown before the customer lookup, row mapping or validation, so a duplicate
                // never reaches any of them.
                throw new FaultException<WorksheetReferenceAlreadyExistsFault>(new WorksheetReferenceAlreadyExistsFault(), String.Format("A worksheet with reference: [{0}] already exists", worksheetHeader.WorksheetReference));
            }

            // Lookup the account.Name if it's not specified in the worksheet
            if(string.IsNullOrEmpty(worksheetHeader.CustomerName))
            {
                // The short code is placed inside a quoted text literal in the filter, so single
                // quotes are doubled and a null short code becomes an empty literal; for example
                // AB'C becomes ShortCode = 'AB''C'.
                var accountLookup = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", (worksheetHeader.CustomerShortCode ?? string.Empty).Replace("'", "''")));

                // A missing account, or one without a name, ends creation early with a message, so
                // Saved comes back false and no row mapping, validation or save happens.
                if((accountLookup == null) || string.IsNullOrEmpty(accountLookup.Name))
                {
                    errors.Add(string.Format("Could not find an account with shortcode: [{0}]",
                                             worksheetHeader.CustomerShortCode));

                    return;
                }

                worksheetHeader.CustomerName = accountLookup.Name;
            }



            // When IgnoreProductCatalogue is set, rows keep the values they arrived with;
            // otherwise each row with a product code is sanitised and overwritten from the
            // matching catalogue product, if one exists.
            if (!worksheetHeader.IgnoreProductCatalogue)
            {
                foreach (var worksheetRow in worksheetHeader.WorksheetRows)
                {
                    // Rows are mapped before apportioning because catalogue mapping can set
                    // TotalValue, which the apportioning reads.
                    DoMapWorksheetRow(worksheetRow, worksheetHeader.CustomerShortCode, worksheetHeader.SupplierShortCode);
                }
            }

            ApportionNetMassByValue(worksheetHeader);

            // DateTime.MinValue is treated as an unset timestamp; a value supplied by the caller
            // or the translator is kept.
            if (worksheetHeader.CreatedOn == DateTime.MinValue)
                worksheetHeader.CreatedOn = DateTime.Now;

            if(worksheetHeader.ModifiedOn == DateTime.MinValue)
                worksheetHeader.ModifiedOn = DateTime.Now;

            // A new worksheet always starts unfinalised, whatever the request carried.
            worksheetHeader.Finalised = null;
            
            // Validation runs after all the changes above, so it sees the filled customer name,
            // mapped rows and apportioned masses.
            var validationErrors = GetValidationErrors(worksheetHeader);

            if (!validationErrors.Any(x=>(x.ErrorType == ValidationLevel.Error)))
            {

                // Warnings alone still allow saving but mark the worksheet Invalid; with no
                // entries at all it is Valid.
                worksheetHeader.WorksheetStatus = validationErrors.Any(x => x.ErrorType == ValidationLevel.Warn) ? WorksheetStatus.Invalid : WorksheetStatus.Valid;
                
                Logger.Debug(x => x.Message("Invoking data provider to create worksheet"));

                try
                {
                    // The catch only logs and rethrows, so a storage failure still escapes to the
                    // caller and the operation's transaction is not completed.
                    m_WorksheetDataProvider.CreateWorksheet(worksheetHeader);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected error occured in the data provider when trying to Create a worksheet with reference: [{0}].", worksheetHeader.WorksheetReference).Exception(ex));
                    // rethrow exception for logging purposes
                    throw;
                }
            }

            // Only Error-level messages reach the caller, and they exist only when nothing was
            // saved; warnings show up solely in the status set above.
            errors.AddRange(validationErrors.Where(x=>x.ErrorType == ValidationLevel.Error).Select(x=>x.ErrorMessage));
        }

        /// <summary>
        /// When ApportionNetMassByValue is set, the header has a net mass and every row has a total
        /// value, the header net mass is shared across rows in proportion to each row's value,
        /// rounded to three decimals with halves away from zero. For example net mass 10 over row
        /// values 30 and 70 gives 3.000 and 7.000; net mass 1 over three equal rows gives 0.333
        /// each, so the shares need not add back to the header total. In every other case each
        /// row's apportioned mass is cleared to null.
        /// </summary>
        private static void ApportionNetMassByValue(IWorksheetHeader workSheetHeader)
        {
            if (workSheetHeader.ApportionNetMassByValue && workSheetHeader.NetMass.HasValue && workSheetHeader.WorksheetRows.All(x => x.TotalValue.HasValue))
            {
                decimal netMass = workSheetHeader.NetMass.Value;
                // The total is computed once before the loop so every row is divided by the same
                // sum.
                decimal totalWorksheetValue = workSheetHeader.WorksheetRows.Sum(x => x.TotalValue.Value);

                foreach (var worksheetRow in workSheetHeader.WorksheetRows)
                {
                    worksheetRow.ApportionedNetMass = Math.Round(netMass * (worksheetRow.TotalValue.Value / totalWorksheetValue), 3, MidpointRounding.AwayFromZero);

                }
            }
            else
            {
                foreach (var worksheetRow in workSheetHeader.WorksheetRows)
                {
                    worksheetRow.ApportionedNetMass = null;
                }
            }
        }

        /// <summary>
        /// Runs the header's commit validation and materialises the entries into a list, because
        /// DoCreateWorksheet scans the result three times and tells errors from warnings by
        /// ErrorType.
        /// </summary>
        private IList<IValidationError> GetValidationErrors(IWorksheetHeader workSheetHeader)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            return workSheetHeader.Validate(context).ToList();
        }

        /// <summary>
        /// Updates the worksheet.
        /// </summary>
        /// <param name="request">The worksheet request.</param>
        /// <returns>
        ///   <see cref="UpdateWorksheetResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public UpdateWorksheetResponse UpdateWorksheet(UpdateWorksheetRequest request)
        {
            var errors = new List<string>();
            var worksheetHeader = WorksheetHeaderDtoMapper.ToDomain(request.WorksheetHeader, DomainEntitiesProvider);
            // Status is computed from the incoming data before apportioning, and any validation
            // entry, warning or error, makes it Invalid; unlike creation, the worksheet is saved
            // even when invalid.
            worksheetHeader.WorksheetStatus = IsWorksheetValid(worksheetHeader) ? WorksheetStatus.Valid : WorksheetStatus.Invalid;
                        
            // Apportioning is redone on every update, so changed row values or net mass give fresh
            // shares, and switching the option off clears them.
            ApportionNetMassByValue(worksheetHeader);

            // Filled by CanUpdateWorksheetRows with the line numbers that block the update.
            List<Int32> lineNumber = new List<Int32>();

            if (!CanUpdateWorksheetRows(worksheetHeader.WorksheetRows, worksheetHeader.WorksheetReference, lineNumber))
            {

                // The update is refused as a whole when any blocked line exists; the resource
                // message receives the lines joined by commas, such as 3,7.
                errors.Add(String.Format(Resources.UpdateWorksheetRowErrorMessage, String.Join(",", lineNumber)));
            }
            else
            {

                m_WorksheetDataProvider.UpdateWorksheet(worksheetHeader);
            }

            return new UpdateWorksheetResponse
            {
                Errors = errors
            };
        }

        /// <summary>
        /// Decides whether the incoming rows may replace the stored ones. A stored row may be
        /// dropped only if no transitional data refers to its line number; each stored row whose
        /// line number is absent from the incoming rows but present in the transitional data is
        /// added to lineNumber, and the update is allowed only when none was added. With no
        /// transitional data at all, every update is allowed without reading the stored rows.
        /// </summary>
        private bool CanUpdateWorksheetRows(IList<IWorksheetRow> worksheetRowsToUpdate, string worksheetReference, List<Int32> lineNumber)
        {
            // A fresh empty list is passed for errors, so any messages the provider adds during
            // this read are discarded.
            IList<ITransitionalData> transitionalData = m_WorksheetDataProvider.GetTransitionalDataForWorksheet(worksheetReference, new List<string>());

            if (!transitionalData.Any())
            {
                return true;
            }

            IList<IWorksheetRow> existingWorksheetRow = m_WorksheetDataProvider.GetWorksheetRows(worksheetReference);

            if (existingWorksheetRow.Any())
            {
                foreach (IWorksheetRow worksheetRow in existingWorksheetRow)
                {
                    // The Where yields either all incoming rows or none, depending on whether any
                    // incoming row shares this stored row's line number; FirstOrDefault is null in
                    // the none case, meaning the stored row is being dropped.
                    if (worksheetRowsToUpdate.Where(row => worksheetRowsToUpdate.Any(x => x.LineNumber == worksheetRow.LineNumber)).DefaultIfEmpty().FirstOrDefault() == null)
                    {
                        if (transitionalData.Any(x => x.LineNumber == worksheetRow.LineNumber))
                        {
                            lineNumber.Add(worksheetRow.LineNumber);
                        }
                    }
                }
            }

            return lineNumber.Count == 0;
        }


        /// <summary>
        /// Returns true only when commit validation yields no entry at all, so warnings count as
        /// invalid here too; used to choose between Valid and Invalid status.
        /// </summary>
        private bool IsWorksheetValid(IWorksheetHeader worksheetHeader)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };
            Logger.Debug(x => x.Message("Validating worksheet"));


            return !worksheetHeader.Validate(context).Any();
        }

        /// <summary>
        /// Gets the worksheet.
        /// </summary>
        /// <param name="request">The worksheet request.</param>
        /// <returns><see cref="GetWorksheetResponse" />.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public GetWorksheetResponse GetWorksheet(GetWorksheetRequest request)
        {
            // Any failure, from the provider or the mappers, is logged with a fresh reference id
            // and replaced by a generic FaultException through GetFaultException.
            try
            {
                var errors = new List<string>();
                Logger.Debug(x => x.Message("Received a request to Get Worksheet with Worksheet Reference: {0}", request.WorksheetReference));

                // Return worksheet header with rows.
                var iWorksheetHeader = m_WorksheetDataProvider.GetWorksheet(request.WorksheetReference, errors);

                // When the provider finds no worksheet, the id list is null and the response
                // carries a null header alongside whatever messages the provider added to errors.
                var worksheetRowIds = iWorksheetHeader != null ? iWorksheetHeader.WorksheetRows.Select(worksheetRow => worksheetRow.WorksheetRowId).ToList() : null;

                Logger.Debug(x => x.Message("About to determine if any of the worksheet rows have been linked to a decalration"));

                // Marks each row whose id the provider reports as linked to a declaration item, so
                // the client can tell which rows are in use; reported ids that match no row are
                // ignored.
                foreach (var associatedWorksheetItemId in m_WorksheetDataProvider.GetWorksheetRowItemsLinkedToWorksheetRow(worksheetRowIds))
                {
                    var worksheetRow = iWorksheetHeader != null ? iWorksheetHeader.WorksheetRows.FirstOrDefault(x => x.WorksheetRowId == associatedWorksheetItemId) : null;

                    if (worksheetRow != null)
                    {
                        worksheetRow.HasBeenLinkedToDeclarationItem = true;
                    }
                }

                var dtoWorksheetHeader = iWorksheetHeader == null ? null : WorksheetHeaderDtoMapper.ToDto(iWorksheetHeader);

                return new GetWorksheetResponse()
                {
                    Errors = errors,
                    WorksheetHeader = dtoWorksheetHeader,
                };
            }
            catch (Exception ex)
            {
                // MethodBase.GetCurrentMethod().Name yields GetWorksheet here, and that name
                // appears in both the log entry and the fault text.
                throw GetFaultException(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Deletes the worksheet.
        /// </summary>
        /// <param name="request">The worksheet request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public DeleteWorksheetResponse DeleteWorksheet(DeleteWorksheetRequest request)
        {
            // A single delete reports failure through Errors and Deleted instead of throwing.
            return DeleteWorksheetDoDelete(request.WorksheetReference);
        }

        /// <summary>
        /// Deletes the worksheets.
        /// </summary>
        /// <param name="request">The worksheet request.</param>
        /// <returns><see cref="DeleteWorksheetsResponse" />.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteWorksheetsResponse DeleteWorksheets(DeleteWorksheetsRequest request)
        {
            var errors = new List<string>();

            // Every reference is attempted even after an earlier one fails, and all their messages
            // are gathered.
            foreach (var reference in request.WorksheetReferences)
            {
                var refSolictation = DeleteWorksheetDoDelete(reference);
                errors.AddRange(refSolictation.Errors);
            }

            // Any message turns the batch into an UnableToDeleteWorksheetsFault carrying every
            // reason; because the fault escapes a transactional operation, the ambient transaction
            // is not completed.
            if (errors.Any())
                throw new FaultException<UnableToDeleteWorksheetsFault>(new UnableToDeleteWorksheetsFault() {Reasons = errors});

            return new DeleteWorksheetsResponse();
        }

        /// <summary>
        /// A worksheet with any transitional data is treated as linked to declarations and is not
        /// deleted; otherwise deletion is left to the provider, whose result is returned as
        /// Deleted. Messages from both the transitional-data check and the delete land in the same
        /// errors list.
        /// </summary>
        private DeleteWorksheetResponse DeleteWorksheetDoDelete(string worksheetReference)
        {
            var errors = new List<string>();
            var deleted = false;

            if (!m_WorksheetDataProvider.GetTransitionalDataForWorksheet(worksheetReference, errors).Any())
            {
                deleted = m_WorksheetDataProvider.DeleteWorksheet(worksheetReference, errors);
            }
            else
            {
                errors.Add("Worksheet cannot be deleted as it is linked to one or more Declarations.");
            }

            return new DeleteWorksheetResponse
            {
                Errors = errors,
                Deleted = deleted
            };
        }

        /// <summary>
        /// Finds the customer translators.
        /// </summary>
        /// <param name="request">The worksheet get translators by customer request.</param>
        /// <returns><see cref="GetTranslatorsByCustomerResponse" />.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public GetTranslatorsByCustomerResponse GetTranslatorsByCustomer(GetTranslatorsByCustomerRequest request)
        {
            // Builds an XML string rather than a typed list: a root worksheetTranslators element
            // with one worksheetTranslator child per translator, carrying name and description
            // attributes. With no translators the string is just the empty root element.
            var translatorsForCustomer = m_WorksheetDataProvider.GetTranslatorsByCustomer(request.CustomerIdentifier).ToList();

            var document = new XDocument();
            var doc = new XElement("worksheetTranslators");
            document.Add(doc);

            foreach (var translator in translatorsForCustomer)
            {
                var element = new XElement("worksheetTranslator",
                                            new XAttribute("name", translator.TranslatorName),
                                            new XAttribute("description", translator.TranslatorDescription));

                doc.Add(element);
            }

            return new GetTranslatorsByCustomerResponse
                {
                    TranslatorNames = document.ToString()
                };
        }

        /// <summary>
        /// Gets the worksheet summaries for declaration.
        /// </summary>
        /// <param name="request">The worksheet get worksheet summaries for a declaration request.</param>
        /// <returns><see cref="GetWorksheetSummariesForDeclarationResponse" />.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWorksheetSummariesForDeclarationResponse GetWorksheetSummariesForDeclaration(GetWorksheetSummariesForDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Worksheets for an [{0}] declaration associated with customer [{1}]", request.DeclarationMovementType.ToString(), request.CustomerShortCode));

            var response = new GetWorksheetSummariesForDeclarationResponse { WorksheetSummaries = new List<WorksheetSummaryDto>() };

            // A null result from the provider returns the response with its empty, non-null
            // summary list.
            var worksheetSummaries = m_WorksheetDataProvider.GetWorksheetsAvailableForDeclaration(request.CustomerShortCode, request.DeclarationMovementType);

            if (worksheetSummaries == null)
                return response;

            response.WorksheetSummaries.AddRange(worksheetSummaries.Select(x => WorksheetSummary.ToDto(x)));

            return response;
        }

        /// <summary>
        /// Saves the transitional data.
        /// </summary>
        /// <param name="request">The worksheet SaveTransitionalData request.</param>
        /// <returns>
        /// <see cref="SaveTransitionalDataResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public SaveTransitionalDataResponse SaveTransitionalData(SaveTransitionalDataRequest request)
        {
            var errors = new List<string>();
            var workSheetRowItems = new List<IWorksheetRowItem>();

            // Each DTO is copied onto a new entity by matching property name and type; both
            // timestamps are then set to now, overwriting whatever the copy brought across.
            foreach(var dto in request.WorksheetRowItems)
            {
                var worksheetRowItem = DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRowItem>();

                worksheetRowItem.InjectFrom(dto);
                worksheetRowItem.CreatedOn = DateTime.Now;
                worksheetRowItem.ModifiedOn = DateTime.Now;

                workSheetRowItems.Add(worksheetRowItem);
            }

            // The items are saved together with the declaration UCR and part number from the
            // request; Saved is the provider's own result, and its messages fill errors.
            var result = m_WorksheetDataProvider.SaveTransitionalData(workSheetRowItems, request.DeclarationUcr, request.DeclarationUcrPartNumber, errors);

            return new SaveTransitionalDataResponse
                       {
                           Errors = errors,
                           Saved = result
                       };
        }

        /// <summary>
        /// Finalises a worksheet.
        /// </summary>
        /// <param name="request">The worksheet finalise request.</param>
        /// <returns>
        /// <see cref="ToggleFinaliseWorksheetResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public ToggleFinaliseWorksheetResponse ToggleFinalisation(ToggleFinaliseWorksheetRequest request)
        {
            var errors = new List<string>();
            // The worksheet is loaded fresh from storage, so only its status and finalised time
            // change; nothing from the request but the reference is used.
            var worksheetHeader = m_WorksheetDataProvider.GetWorksheet(request.WorksheetReference, errors);

            // Toggles: a finalised worksheet is reopened and revalidated to Valid or Invalid,
            // while any other status is finalised with the current time.
            if (worksheetHeader.WorksheetStatus == WorksheetStatus.Finalised)
            {
                worksheetHeader.Finalised = null;
                worksheetHeader.WorksheetStatus = IsWorksheetValid(worksheetHeader) ? WorksheetStatus.Valid : WorksheetStatus.Invalid;
            }
            else
            {
                worksheetHeader.Finalised = DateTime.Now;
                worksheetHeader.WorksheetStatus = WorksheetStatus.Finalised;
            }

            // The message is published after every toggle, in either direction, carrying only the
            // worksheet reference; Saved is always true once this point is reached.
            m_WorksheetDataProvider.UpdateWorksheet(worksheetHeader);
            m_PublisherServiceProxy.PublishMessage("multicast", "worksheetFinalised",
                CYRETIX.Common.Utilities.SerializeObjectToXml(new WorksheetFinalisedArgs { WorksheetReference = request.WorksheetReference }));

            return new ToggleFinaliseWorksheetResponse {Errors = errors, Saved = true};
        }

        /// <summary>
        /// Gets the transitional data.
        /// </summary>
        /// <param name="request">The worksheet get transitional data request.</param>
        /// <returns>
        ///   <see cref="GetTransitionalDataResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [SequoiaPerformanceCounters]
        public GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request)
        {
            // The query is passed through unchanged; each result is copied into a DTO by matching
            // property name and type, and a null result adds nothing.
            var transitionalDatas = m_WorksheetDataProvider.GetTransitionalData(request.SequoiaQuery);

            var response = new GetTransitionalDataResponse();

            if (transitionalDatas != null)
            {
                foreach (var transitionalData in transitionalDatas)
                {
                    var transitionalDataDtoRecord = new TransitionalDataDto();
                    transitionalDataDtoRecord.InjectFrom(transitionalData);

                    response.WorksheetRowItems.Add(transitionalDataDtoRecord);
                }
            }

            return response;
        }

        /// <summary>
        /// Gets the worksheet report data.
        /// </summary>
        /// <param name="request">The worksheet get request.</param>
        /// <returns>
        ///   <see cref="GetWorksheetReportDataResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWorksheetReportDataResponse GetWorksheetReportData(GetWorksheetRequest request)
        {
            // Delegates to GetWorksheetReportDataRows, which
            // GetWorksheetReportDataForDeclarationIdentifier also uses.
            return new GetWorksheetReportDataResponse
                       {
                           WorksheetReportdataRows =
                               GetWorksheetReportDataRows(request.WorksheetReference)
                       };
        }

        /// <summary>
        /// A new mapper is built per call from the data provider, the declaration proxy and the
        /// lookup proxy; all report row assembly happens inside it.
        /// </summary>
        private List<WorksheetReportDataDto> GetWorksheetReportDataRows(string worksheetReference)
        {
            Logger.Debug(x => x.Message("Retrieving report data for worksheet reference: {0}", worksheetReference));
            return
                new MapWorksheetDataToReportData(m_WorksheetDataProvider, m_DeclarationServiceProxy,
                                                 m_LookupServiceProxy).MapToWorksheetReportDataRow(worksheetReference);
            
        }

        /// <summary>
        /// Imports the worksheet.
        /// </summary>
        /// <param name="fileStream">The file stream.</param>
        /// <returns>
        ///   <see cref="ImportWorksheetResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public ImportWorksheetResponse ImportWorksheet(Stream fileStream)
        {
            Logger.Debug(x => x.Message("Processing request to import worksheet"));

            var worksheetResponse = new ImportWorksheetResponse();

            try
            {
                Logger.Debug(x => x.Message("Retrieving credentials..."));
                // Both the credential and the request are read before either is checked, so the
                // response can list both problems at once.
                var credential = GetCredentialFromOperationContext(OperationContext.Current, worksheetResponse.Errors);

                Logger.Debug(x => x.Message("Retrieving request from out of band wcf headers..."));
                var request = GetWorksheetRequestFromOperationContext(OperationContext.Current, worksheetResponse.Errors);

                // Without either one, the response returns with the messages collected above and
                // nothing is translated or created.
                if (credential == null || request == null)
                    return worksheetResponse;

                // The translator is chosen by the request's TranslatorName; a null worksheet from
                // it is reported as a failed translator rather than thrown.
                var worksheet = ConvertStreamToWorksheet(fileStream, request);

                if (worksheet == null)
                {
                    worksheetResponse.Errors.Add(string.Format("Worksheet Translator [{0}] failed", request.TranslatorName));
                    return worksheetResponse;
                }

                // An empty WorksheetType keeps the translator's value; otherwise import in any
                // letter case becomes Import and every other value becomes Export, so EXPORT and
                // xyz both give Export.
                if (!string.IsNullOrEmpty(request.WorksheetType))
                    worksheet.WorksheetType = request.WorksheetType.ToLower() == "import" ? "Import" : "Export";
                // Reference and customer always come from the request headers, overriding the file
                // contents, and the credential's user is recorded as both creator and modifier.
                worksheet.WorksheetReference = request.WorksheetReference;
                worksheet.CustomerShortCode = request.CustomerShortCode;
                worksheet.CreatedBy = credential.UserId;
                worksheet.ModifiedBy = credential.UserId;

                // The exact comparison relies on the normalisation just above; a value left as the
                // translator set it must match Import exactly to turn on tax line population.
                if(worksheet.WorksheetType == "Import")
                {
                    worksheet.AutoPopulateDeclarationTaxlines = true;
                }

                // Same path as CreateWorksheet, so a duplicate reference throws a fault that
                // reaches the catch below instead of adding a message.
                DoCreateWorksheet(worksheet, worksheetResponse.Errors);
                worksheetResponse.WorksheetReference = request.WorksheetReference;

                Logger.Debug(x => x.Message("Process complete, worksheet was created successfully [{0}]", worksheetResponse.Saved));

                return worksheetResponse;

            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the failure reaches the client as an exception rather than
                // as this response.
                Logger.Error(x => x.Message("An unexpected error occurred while processing CreateWorksheet").Exception(ex));
                worksheetResponse.Errors.Add("Unexpected error occurred while processing the request");
                throw;
            }
        }

        /// <summary>
        /// Gets the worksheets modified within date range.
        /// </summary>
        /// <param name="request">The worksheet get by date range request.</param>
        /// <returns>
        /// <see cref="GetWorksheetsModifiedWithinDateRangeResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWorksheetsModifiedWithinDateRangeResponse GetWorksheetsModifiedWithinDateRange(
            GetWorksheetsModifiedWithinDateRangeRequest request)
        {
            Logger.Debug(x=>x.Message("Processing request to Get WorksheetsModified Within Date Range"));

            var response = new GetWorksheetsModifiedWithinDateRangeResponse();

            var modifiedWorksheets = m_WorksheetDataProvider.
                GetWorksheetsModifiedWithinDateRange(request.StartDate, request.EndDate);

            // Each entity is copied by matching property name and type, then WorksheetId is set
            // from Id explicitly because the two names differ and the copy would not match them.
            if (modifiedWorksheets != null)
            {
                foreach (var modifiedWorksheet in modifiedWorksheets)
                {
                    var modifiedWorksheetDto = new WorksheetModifiedDto();
                    modifiedWorksheetDto.InjectFrom(modifiedWorksheet);
                    modifiedWorksheetDto.WorksheetId = modifiedWorksheet.Id;

                    response.ModifiedWorksheets.Add(modifiedWorksheetDto);
                }
            }


            return response;
        }

        public MapXmlToWorksheetResponse MapXmlToWorksheet(MapXmlToWorksheetRequest request)
        {
            // The mapper turns the raw XML into a domain header, which is returned as a DTO
            // without being stored.
            var mapper = new XmlToWorksheetHeaderMapper(m_DomainEntitiesProvider, m_XmlSerialization);
            var worksheetHeader = mapper.DoMapping(request.Xml);

            return new MapXmlToWorksheetResponse {Worksheet = WorksheetHeaderDtoMapper.ToDto(worksheetHeader)};
        }

        public OrganiseWorksheetRowsResponse OrganiseWorksheetRows(OrganiseWorksheetRowsRequest request)
        {
            // Rows are mapped to organisable domain rows, grouped by the organiser, and each group
            // is returned as one OrganisedRowsDto in the organiser's order; a null result adds no
            // groups.
            var workSheetRowOrganiser = new WorkSheetRowOrganiser();

            var organisedWorkSheetRows = workSheetRowOrganiser.Organise(
                request.WorksheetRowsToOrganise.Select(x => OrganisableWorksheetRowDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList());

            var organisedWorksheetRowsDto = new OrganiseWorksheetRowsResponse();

            if (organisedWorkSheetRows != null)
                organisedWorkSheetRows.ForEach(x => organisedWorksheetRowsDto.WorksheetRows.Add(new OrganisedRowsDto
                    { 
                        OrganisedRows = x.Select(y=>WorksheetRowDtoMapper.ToDto(y)).ToList()
                    }));

            return organisedWorksheetRowsDto;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public BuildDeclarationItemsFromWorksheetResponse BuildDeclarationItemsFromWorksheet(BuildDeclarationItemsFromWorksheetRequest request)
        {
            // Builds declaration items from the organised row groups, then derives transitional
            // data that links those rows to the built declaration; both are returned to the
            // client.
            var declarationBuilder = new DeclarationBuilder(m_DomainEntitiesProvider, m_LookupService, m_WorksheetDataProvider, m_ServiceClientFactory);

            var declaration = GbDeclarationDtoMapper.ToDomain(request.Declaration, m_DomainEntitiesProvider);
            var organisedWorksheetRows = request.OrganisedWorksheetRows.Select(x => x.OrganisedRows.Select(y => WorksheetRowDtoMapper.ToDomain(y, m_DomainEntitiesProvider)).ToList()).ToList();

            // Build returns nothing, so its work shows only through the declaration object, which
            // the transitional data builder and the final DTO mapping read afterwards.
            declarationBuilder.Build(declaration, organisedWorksheetRows);

            var buildDeclarationItemsFromWorksheetResponse = new BuildDeclarationItemsFromWorksheetResponse { TransitionalDataDeclarationLink = new TransitionalDataDeclarationLinkDto() };

            var transitionalDataBuilder = new TransitionalDataBuilder(m_DomainEntitiesProvider);

            // Transitional data is made from the same declaration and row groups that were passed
            // to Build.
            var transitionalData = transitionalDataBuilder.MakeAllTransitionalData(declaration, organisedWorksheetRows);

            var dtos = transitionalData.Select(x => WorksheetRowItemDtoMapper.ToDto(x)).ToList();

            buildDeclarationItemsFromWorksheetResponse.TransitionalDataDeclarationLink.TransitionalData = dtos;
            buildDeclarationItemsFromWorksheetResponse.TransitionalDataDeclarationLink.BuiltUpDeclaration = GbDeclarationDtoMapper.ToDto(declaration);

            return buildDeclarationItemsFromWorksheetResponse;
        }

        /// <summary>
        /// No transaction scope is required here; the mapped header is returned to the caller, not
        /// saved.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public MapProductDetailsByWorksheetHeaderResponse MapProductDetailsByWorksheetHeader(MapProductDetailsByWorksheetHeaderRequest request)
        {
            var worksheetHeaderDomain = WorksheetHeaderDtoMapper.ToDomain(request.WorksheetHeader, DomainEntitiesProvider);

            // With the catalogue ignored, the response itself is null rather than an echo of the
            // request.
            if (worksheetHeaderDomain.IgnoreProductCatalogue)
            {
                return null;
            }

            var response = new MapProductDetailsByWorksheetHeaderResponse();
            // The header DTO is rebuilt from the domain header with its rows emptied, then
            // refilled one by one from the request's rows after catalogue mapping, keeping the
            // request order.
            response.WorksheetHeader = WorksheetHeaderDtoMapper.ToDto(worksheetHeaderDomain);
            response.WorksheetHeader.WorksheetRows.Clear();

            foreach (var worksheetRow in request.WorksheetHeader.WorksheetRows)
            {
                var worksheetRowDomain = WorksheetRowDtoMapper.ToDomain(worksheetRow, DomainEntitiesProvider);
                DoMapWorksheetRow(worksheetRowDomain, worksheetHeaderDomain.CustomerShortCode, worksheetHeaderDomain.SupplierShortCode);
                response.WorksheetHeader.WorksheetRows.Add(WorksheetRowDtoMapper.ToDto(worksheetRowDomain));
            }

            return response;
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public MapProductDetailsByWorksheetRowResponse MapProductDetailsByWorksheetRow(MapProductDetailsByWorksheetRowRequest request)
        {
            // Same null response as the header variant when the catalogue is ignored.
            if (request.IgnoreProductCatalogue)
            {
                return null;
            }

            var worksheetRowDomain = WorksheetRowDtoMapper.ToDomain(request.WorksheetRow, DomainEntitiesProvider);
            // Short codes come from the request rather than a stored header, so the row need not
            // belong to a saved worksheet.
            DoMapWorksheetRow(worksheetRowDomain, request.CustomerShortCode, request.SupplierShortCode);
            return new MapProductDetailsByWorksheetRowResponse { WorksheetRow = WorksheetRowDtoMapper.ToDto(worksheetRowDomain) };
        }

        /// <summary>
        /// Fills a row from the CRM product matching its product code, customer and supplier. A
        /// blank product code leaves the row untouched; otherwise text fields are sanitised first,
        /// then a found product overwrites the description, commodity codes, unit price, valuation
        /// percentage and lookup codes, and recomputes totals and masses from the quantity. A
        /// lookup failure becomes a ProductNotFoundFault; no match leaves the sanitised row as it
        /// is.
        /// </summary>
        private void DoMapWorksheetRow(IWorksheetRow worksheetRow, string customerShortCode, string supplierShortCode)
        {
            if (string.IsNullOrEmpty(worksheetRow.ProductCode)) // don't bother trying to map if blank
            {
                return;
            }

            SanitiseWorksheetRow(worksheetRow);

            ICrmProduct crmProduct;

            try
            {
                Logger.Trace(x => x.Message("Invoking CrmServiceFacade to lookup Product with Code [{0}], Customer [{1}] and Supplier [{2}]", worksheetRow.ProductCode, customerShortCode, supplierShortCode));
                crmProduct = m_CrmServiceProxy.GetProduct(worksheetRow.ProductCode, customerShortCode, supplierShortCode);
            }
            catch (Exception ex)
            {
                Logger.Debug(x => x.Message("Error occurred retrieving CrmProduct").Exception(ex));
                throw new FaultException<ProductNotFoundFault>(new ProductNotFoundFault { Message = string.Format("Error occurred retrieving CrmProduct: '{0}'", worksheetRow.ProductCode) });
            }

            if (crmProduct == null)
            {
                Logger.Trace(x => x.Message("No matching Product record found"));
                return;
            }
            
            // The product description replaces the row's own, cleaned and cut to 280 characters in
            // the same way SanitiseWorksheetRow treats the row field.
            worksheetRow.GoodsDescription = TruncateString(StripOutCharactersNotMatchingRegularExpression(crmProduct.Description, "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,280}$"), 280);
            worksheetRow.CommodityCode = crmProduct.CommodityCode;
            worksheetRow.CommodityAdditionalCode = crmProduct.CommodityAdditionalCode;
            // UnitPrice is copied even when the product has none, so a null clears the row's
            // price, while TotalValue then keeps its previous value.
            worksheetRow.UnitPrice = crmProduct.UnitPrice;

            // Each derived amount needs both a quantity and the matching product value; for
            // example quantity 4 at unit price 2.50 gives total 10.00, and with net weight 0.2 an
            // item net mass of 0.8.
            if (worksheetRow.Quantity.HasValue)
            {
                if (crmProduct.UnitPrice.HasValue)
                {
                    worksheetRow.TotalValue = worksheetRow.Quantity.Value * crmProduct.UnitPrice.Value;
                }
            }

            if (worksheetRow.Quantity.HasValue)
            {
                if (crmProduct.NetWeight.HasValue)
                {
                    worksheetRow.ItemNetMass = worksheetRow.Quantity.Value * crmProduct.NetWeight.Value;
                }
            }

            if (worksheetRow.Quantity.HasValue)
            {
                if (crmProduct.GrossWeight.HasValue)
                {
                    worksheetRow.ItemGrossMass = worksheetRow.Quantity.Value * crmProduct.GrossWeight.Value;
                }
            }

            // Copied as is, so a product without a percentage clears the row's value.
            worksheetRow.ValuationAdjustmentPercentage = crmProduct.ValuationAdjustmentPercentage;

            MapLookupValues(crmProduct, worksheetRow);
        }

        /// <summary>
        /// Cleans each free-text goods and party field, then cuts it to a maximum length: 280 for
        /// the goods description, 35 for names, streets and cities, and 9 for post codes. Null or
        /// empty values pass through unchanged.
        /// </summary>
        private void SanitiseWorksheetRow(IWorksheetRow worksheetRow)
        {
            worksheetRow.GoodsDescription =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.GoodsDescription,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,280}$"), 280);

            worksheetRow.ConsignorName =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsignorName,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsignorStreet =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsignorStreet,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsignorCity =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsignorCity,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsignorPostCode =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsignorPostCode,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}$"), 9);

            worksheetRow.ConsigneeName =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsigneeName,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsigneeStreet =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsigneeStreet,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsigneeCity =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsigneeCity,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{1,35}$"), 35);

            worksheetRow.ConsigneePostCode =
                TruncateString(
                    StripOutCharactersNotMatchingRegularExpression(worksheetRow.ConsigneePostCode,
                        "^[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]{0,9}$"), 9);
        }

        /// <summary>
        /// Builds a replacement pattern from the character class inside regex and removes every
        /// match of it from the value; null or empty input is returned as is.
        /// </summary>
        private string StripOutCharactersNotMatchingRegularExpression(string valueToParse, string regex)
        {
            if (string.IsNullOrEmpty(valueToParse))
            {
                return valueToParse;
            }

            // Takes the text from the first '[' onward, with a length equal to the index of the
            // first ']'.
            var squareMatch = regex.Substring(regex.IndexOf('['), regex.IndexOf(']'));

            // this ensures regular expression is in negative format
            if (regex[1] != '^')
            {
                // With the patterns used here, which all start with ^[, index 1 holds '[' so a '^'
                // is always inserted after the first character of the extracted text.
                var chars = squareMatch.ToList();
                chars.Insert(1, '^');
                squareMatch = new string(chars.ToArray());
            }

            return Regex.Replace(valueToParse, squareMatch, string.Empty);
        }

        /// <summary>
        /// Keeps the first maxCharacters characters; null, empty or short enough values come back
        /// as given. For example a 40-character name with limit 35 keeps characters 0 to 34.
        /// </summary>
        private string TruncateString(string valueToParse, int maxCharacters)
        {
            if (string.IsNullOrEmpty(valueToParse) || valueToParse.Length <= maxCharacters)
            {
                return valueToParse;
            }

            return valueToParse.Substring(0, maxCharacters);
        }

        /// <summary>
        /// Turns each lookup id on the product into its code on the row, for currency, VAT rate,
        /// valuation adjustment and valuation method. Each is queried by Id and the first result is
        /// used; a missing id, no result or a result of another type leaves that row field
        /// unchanged.
        /// </summary>
        private void MapLookupValues(ICrmProduct crmProduct, IWorksheetRow worksheetRow)
        {
            if (crmProduct.CurrencyId.HasValue)
            {
                var currency = m_LookupService
                    .Lookup(typeof(ICurrencyLookup), new SequoiaQuery(string.Format(" [Id] = '{0}'", crmProduct.CurrencyId.Value))).FirstOrDefault() as ICurrencyLookup;
                if(currency != null)
                {
                    worksheetRow.Currency = currency.Code;
                }
            }

            if (crmProduct.VatRateId.HasValue)
            {
                var vatRate = m_LookupService
                    .Lookup(typeof(IVatRateLookup), new SequoiaQuery(string.Format(" [Id] = '{0}'", crmProduct.VatRateId.Value))).FirstOrDefault() as IVatRateLookup;
                if(vatRate != null)
                {
                    worksheetRow.VatRate = vatRate.Code;
                }
            }

            if (crmProduct.ValuationAdjustmentId.HasValue)
            {
                var valAdjustment = m_LookupService
                    .Lookup(typeof(IValuationAdjustmentCodeLookup), new SequoiaQuery(string.Format(" [Id] = '{0}'", crmProduct.ValuationAdjustmentId.Value))).FirstOrDefault() as IValuationAdjustmentCodeLookup;
                if(valAdjustment != null)
                {
                    worksheetRow.ValuationAdjustmentCode = valAdjustment.Code;
                }
            }

            if (crmProduct.ValuationMethodId.HasValue)
            {
                var valMethod = m_LookupService
                    .Lookup(typeof(IValuationMethodLookup), new SequoiaQuery(string.Format(" [Id] = '{0}'", crmProduct.ValuationMethodId.Value))).FirstOrDefault() as IValuationMethodLookup;
                if(valMethod != null)
                {
                    worksheetRow.ValuationMethodCode = valMethod.Code;
                }
            }
        }

        /// <summary>
        /// Gets the worksheet report data for the worksheet linked to a declaration.
        /// </summary>
        /// <param name="request">The get worksheet report data for declaration identifier request.</param>
        /// <returns>
        ///   <see cref="GetWorksheetReportDataForDeclarationIdentifierResponse" />.
        /// </returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetWorksheetReportDataForDeclarationIdentifierResponse GetWorksheetReportDataForDeclarationIdentifier(GetWorksheetReportDataForDeclarationIdentifierRequest request)
        {
            // The casts below expect the mapped identifier's Id to hold a Guid.
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, DomainEntitiesProvider);

            Logger.Debug(x => x.Message(string.Format("Received a request to Get Worksheet Report Data For Declaration Identifier: [{0}]", declarationIdentifier.Id)));

            // An empty or null reference means no worksheet is linked to the declaration, and an
            // empty list is returned instead of report rows.
            var worksheetReference = m_WorksheetDataProvider.GetWorksheetReferenceAssociatedToDeclaration((Guid)declarationIdentifier.Id);

            return new GetWorksheetReportDataForDeclarationIdentifierResponse
            {
                WorksheetReportDataRows = !string.IsNullOrEmpty(worksheetReference)
                    ? GetWorksheetReportDataRows(worksheetReference)
                    : new List<WorksheetReportDataDto>()
            };
        }

        /// <summary>
        /// Updates the worksheet customer.
        /// </summary>
        /// <param name="updateWorksheetCustomerRequest">The update worksheet customer request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateWorksheetCustomerResponse UpdateWorksheetCustomer(UpdateWorksheetCustomerRequest updateWorksheetCustomerRequest)
        {
            var worksheetIdentifier = EntityIdentifierDtoMapper.ToDomain(updateWorksheetCustomerRequest.WorksheetIdentifier, DomainEntitiesProvider);

            // Checks run before the new customer is mapped; a missing worksheet or a blocking
            // condition throws, so no update happens.
            EnsureWorksheetIsValidToUpdateCustomer(worksheetIdentifier);

            var newCustomerDomainEntity = AccountLookupDtoMapper.ToDomain(updateWorksheetCustomerRequest.NewCustomer, DomainEntitiesProvider);
            // The account's identifier comes from the entity provider, and its Id is cast to Guid
            // for the update.
            var newCustomerDomainEntityIdentifier = DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(newCustomerDomainEntity);

            Logger.Debug(x => x.Message("About to update Worksheet Customer Account with ID [{0}] for Worksheet [{1}]", newCustomerDomainEntityIdentifier.Id, worksheetIdentifier.Id));

            m_WorksheetDataProvider.UpdateWorksheetCustomerAccount((Guid)worksheetIdentifier.Id, (Guid)newCustomerDomainEntityIdentifier.Id);

            return new UpdateWorksheetCustomerResponse();
        }

        #endregion

        #region Private methods 

        /// <summary>
        /// Throws InvalidOperationException when the worksheet cannot be loaded, and an
        /// UnableToUpdateWorksheetCustomerFault when it is finalised, already used by a
        /// declaration, or both; both conditions are checked before throwing so the caller sees
        /// every reason at once.
        /// </summary>
        private void EnsureWorksheetIsValidToUpdateCustomer(IEntityIdentifier worksheetIdentifier)
        {
            var worksheetHeaders = m_WorksheetDataProvider.GetWorksheetHeadersByIdentifiers(new List<Guid> { (Guid)worksheetIdentifier.Id });
            var worksheetHeader = worksheetHeaders.FirstOrDefault();

            if (worksheetHeader == null)
            {
                Logger.Error(x => x.Message(string.Format("Unable to retrieve worksheet header for WorksheetHeaderID: [{0}]", worksheetIdentifier.Id)));
                throw new InvalidOperationException(string.Format("Can not retrieve WorksheetHeader with ID:[{0}]", worksheetIdentifier.Id));
            }

            var errorMessages = new List<string>();

            // worksheet should not be finalised
            if (worksheetHeader.WorksheetStatus == WorksheetStatus.Finalised)
            {
                errorMessages.Add("Worksheet Status prevents changing Customer Account");
            }

            // worksheet should not be used already
            if (m_WorksheetDataProvider.IsWorksheetUsed(worksheetHeader.WorksheetHeaderId))
            {
                errorMessages.Add("The Worksheet is already associated to a declaration, therefore the Customer Account cannot be changed");
            }

            if(errorMessages.Any())
            {
                throw new FaultException<UnableToUpdateWorksheetCustomerFault>(new UnableToUpdateWorksheetCustomerFault { Reasons = errorMessages }, new FaultReason("The worksheet is not valid to change customer"));
            }
        }

        /// <summary>
        /// Resolves the translator provider registered in the Unity container under the request's
        /// translator name, copies the upload into memory, rewinds it, and lets the provider pick a
        /// translator for that stream and translate it. The MemoryStream gives the translator a
        /// seekable copy starting at position 0. An unknown name makes Resolve throw, which
        /// ImportWorksheet logs and rethrows.
        /// </summary>
        private IWorksheetHeader ConvertStreamToWorksheet(Stream fileStream, ImportWorksheetRequest request)
        {
            Logger.DebugFormat("Resolving IWorksheetTranslatorProvider [{0}]", request.TranslatorName);
            var translatorProvider = m_UnityContainer.Resolve<IWorksheetTranslatorProvider>(request.TranslatorName);

            using (var memoryStream = new MemoryStream())
            {
                fileStream.CopyTo(memoryStream);
                memoryStream.Position = 0;

                return translatorProvider.GetTranslator(memoryStream).TranslateWorksheet();
            }
        }

        /// <summary>
        /// Logs the full exception under a new Guid and returns a FaultException that exposes only
        /// the method name and that Guid, so a client's report can be matched to the log entry.
        /// </summary>
        private FaultException GetFaultException(string methodName, Exception exception)
        {
            Guid referenceId = Guid.NewGuid();

            Logger.Error(_ => _.Message(string.Format("Error while executing [{0}]. Reference id:[{1}]", methodName, referenceId)).Exception(exception));

            return new FaultException(string.Format("Error while performing [{0}]. Check the server error log for details or enable diagnostics. Reference id:[{1}]", methodName, referenceId));
        }

        /// <summary>
        /// Reads the ImportWorksheetRequest carried in the incoming message headers alongside the
        /// streamed body; when absent it logs, adds a message to errors and returns null.
        /// </summary>
        private ImportWorksheetRequest GetWorksheetRequestFromOperationContext(OperationContext context, IList<string> errors)
        {
            var request = context.IncomingMessageHeaders.GetRequest<ImportWorksheetRequest>();

            if (request == null)
            {
                Logger.Error("ImportWorksheetRequest could not be found in the request headers. The request can not be processed");
                errors.Add("Required ImportWorksheetRequest request not specified");
            }

            return request;
        }

        /// <summary>
        /// Reads the caller's credential from the operation context with the entity provider; when
        /// absent it logs, adds a message to errors and returns null, which stops the import.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context, IList<string> errors)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Error("Credentials could not be found in the request headers. The request can not be processed");
                errors.Add("Required credentials not specified");
            }
            return credential;
        }

        #endregion
    }
}
