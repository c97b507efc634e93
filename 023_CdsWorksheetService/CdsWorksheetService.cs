/*
 * Holds the shared plumbing behind the worksheet operations: the class logger, credential and
 * audit helpers, worksheet creation and row reconciliation, validation, import stream handling,
 * the finalised notification and thin DTO-to-domain adaptors. The create and update handlers call
 * DoCreateWorksheet, UpdateWorksheetModifiedOnAndModifyBy and DoUpdateWorksheetRows. These read
 * the caller's credential from the current WCF OperationContext, so they only work while a request
 * is being processed. Row reconciliation treats a row with an empty Guid id as new and any other
 * id as a stored row. All persistence and lookups go through the injected data provider, lookup
 * service and mappers, and the domain entities provider is passed to every mapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsWorksheetService.Model;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers;

namespace CYRETIX.Sequoia.CdsWorksheetService
{
    public partial class CdsWorksheetService : ICdsWorksheetService
    {
        /// <summary>
        /// One logger for the class, resolved once from the declaring type by reflection and shared
        /// by all instances and threads.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     iterate over worksheetItems:
        ///     populate a WorksheetRowData object and add it to a list
        /// </summary>
        private static void PopulateRowDataFromDeclarationItemsAndWorksheetItems(
            IList<ICdsDeclarationItem> items,
            IOrganisedCdsWorksheetItem worksheetItem,
            Guid userId,
            IList<IWorksheetTransitionalRowData> rowDataList,
            DateTime dateTimeTransitionalRowCreated)
        {
            // find  the declaration item and use it's id for the low level API.
            Guid cdsDeclarationItemId = items.First(x => x.ItemNumber == worksheetItem.ItemNumber).Id;

            // The declaration item id above comes from First, so it throws
            // InvalidOperationException when no item has the worksheet item's number, and the
            // first match wins if several do. Every row of this worksheet item then maps to that
            // one declaration item, the same user and the same creation time.
            foreach (ICdsWorksheetRow cdsWorksheetRow in worksheetItem.Rows)
            {
                IWorksheetTransitionalRowData dataRow = new WorksheetTransitionalRowData
                    {
                        CdsDeclarationItemId = cdsDeclarationItemId,
                        ItemGrossMass = cdsWorksheetRow.GrossMass,
                        ItemNetMass = cdsWorksheetRow.NetMass,
                        Quantity = cdsWorksheetRow.Quantity,
                        UnitPrice = cdsWorksheetRow.UnitPrice,
                        TotalValue = cdsWorksheetRow.TotalValue,
                        ItemStatisticalValue = cdsWorksheetRow.StatisticalValue,
                        CreatedOn = dateTimeTransitionalRowCreated,
                        CreatedBy = userId,
                        WorksheetRowId = cdsWorksheetRow.Id
                    };
                // Rows are appended to the caller's list, so calls for several worksheet items
                // accumulate into one list.
                rowDataList.Add(dataRow);
            }
        }

        // MapOrganisedWorksheetRowsToCdsDeclaration: another contract version (saves rows as MD for a declaration id); the built copy is in CdsWorksheetService.GetWorksheetAndMapRows.cs

        private IList<ICdsWorksheetHeaderData>
            GetAssociatedWorksheetHeaders(IList<IOrganisedCdsWorksheetItem> rowItems)
        {
            // Get unique ids for each worksheet header used by the transitional declarations
            List<Guid> worksheetHeaderIds = rowItems.SelectMany(item => item.Rows.Select(row => row.WorksheetHeader.Id))
                                                    .Distinct()
                                                    .ToList();

            // Retrieve worksheet headers for each worksheet id.
            // ReSharper disable once RedundantTypeArgumentsOfMethod
            IList<ICdsWorksheetHeaderData> headerData = new List<ICdsWorksheetHeaderData>();
            // Distinct keeps first-occurrence order, so headers come back in the order their ids
            // first appear; rows pointing at H1, H1, H2 give two provider calls, H1 then H2.
            foreach (Guid worksheetHeaderId in worksheetHeaderIds)
            {
                Logger.Debug(
                    x =>
                    x.Message("retrieving associated Worksheet Header from Data provider with ID: [{0}]",
                              worksheetHeaderId));
                // One data provider call per distinct header, and whatever it returns is added
                // without a check.
                headerData.Add(m_WorksheetDataProvider.GetCdsWorksheetHeader(worksheetHeaderId));
            }
            return headerData;
        }

        // GetCdsWorksheet: another contract version (header id on the request); the built copy is in CdsWorksheetService.GetWorksheetAndMapRows.cs

        private AccountLookupDto LookupCustomer(Guid customerId)
        {
            // The lookup service takes a filter expression string; for a customer id g the filter
            // reads Id = 'g'.
            IAccountLookup account =
                m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", customerId));
            // A missing account yields null, which GetWorksheetsToImport uses to skip that
            // worksheet.
            return account == null ? null : AccountLookupDtoMapper.ToDto(account);
        }


        private ICredential GetCredentialFromOperationContext()
        {
            // Reads the credential carried in the current call's message headers;
            // OperationContext.Current is only set inside a WCF operation.
            ICredential credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);

            // A missing credential is only logged; null is returned and callers have to cope with
            // it.
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers. The request can not be processed");
            }
            return credential;
        }

        private void PublishWorksheetFinalisedMessage(string worksheetReference)
        {
            var worksheetFinalisedArgs = new WorksheetFinalisedArgs
                {
                    WorksheetReference = worksheetReference
                };

            var serializer = new XmlSerialization();
            // The args object travels as an XML string in the message content.
            string serializedResult = serializer.SerializeObjectToXml(worksheetFinalisedArgs);

            IPublicationMessage publicationMessage = new PublicationMessage
                {
                    Content = serializedResult,
                    EventOperation = "worksheetFinalised",
                    Recepient = "multicast"
                };

            // Sent to the multicast recipient under the worksheetFinalised operation; nothing here
            // waits on or checks the outcome of the publish call.
            PublisherService.PublishMessageAsync(publicationMessage);
        }

        private void DoCreateWorksheet(ICdsWorksheetHeader workSheetHeader)
        {
            // The reference must be unique, and this check comes first so a duplicate never
            // reaches stamping, validation or the data provider.
            if (DoesWorksheetAlreadyExist(workSheetHeader.WorksheetReference))
            {
                throw new FaultException<CdsWorksheetReferenceAlreadyExistsFault>(
                    new CdsWorksheetReferenceAlreadyExistsFault(),
                    new FaultReason(string.Format("Worksheet reference [{0}] already exists",
                                                  workSheetHeader.WorksheetReference)));
            }
            ICredential credentials = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
            // Without a credential both CreatedBy and ModifiedBy become Guid.Empty. DateTime.Now
            // is local time and is read twice, so CreatedOn and ModifiedOn can differ slightly.
            workSheetHeader.CreatedBy = credentials != null ? credentials.UserId : Guid.Empty;
            workSheetHeader.CreatedOn = DateTime.Now;
            workSheetHeader.ModifiedBy = credentials != null ? credentials.UserId : Guid.Empty;
            workSheetHeader.ModifiedOn = DateTime.Now;
            // Status is set before validation, so the object that is validated is the same one
            // that gets persisted.
            workSheetHeader.WorksheetStatus = "Created";

            IList<string> validationErrors = GetValidationErrors(workSheetHeader);
            if (validationErrors.Any())
            {
                throw new FaultException<CdsWorksheetValidationFault>(
                    new CdsWorksheetValidationFault {ValidationErrors = validationErrors},
                    new FaultReason("CDS Worksheet is Invalid"));
            }
            Logger.Debug(x => x.Message("Invoking data provider to create worksheet"));
            // ToData converts the stamped domain header into the data model that the provider
            // stores.
            m_WorksheetDataProvider.CreateWorksheet(workSheetHeader.ToData());
        }

        private bool DoesWorksheetAlreadyExist(string worksheetReference)
        {
            Logger.Debug(
                x => x.Message("Invoking data provider to check if worksheet with same reference already exists"));
            // Any non-null id counts as an existing worksheet, Guid.Empty included.
            Guid? existingID = m_WorksheetDataProvider.GetWorksheetHeaderId(worksheetReference);
            if (existingID != null)
            {
                Logger.Debug(x => x.Message("Worksheet with reference [{0}] already exists", worksheetReference));
                return true;
            }
            return false;
        }

        private void UpdateWorksheetModifiedOnAndModifyBy(ICdsWorksheetHeader newWorkSheetHeader)
        {
            // Only the modification fields change; the created fields keep what the mapped request
            // supplied. With no credential, ModifiedBy is Guid.Empty.
            ICredential credentials = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
            newWorkSheetHeader.ModifiedBy = credentials != null ? credentials.UserId : Guid.Empty;
            newWorkSheetHeader.ModifiedOn = DateTime.Now;
        }

        private void DoUpdateWorksheetRows(ICdsWorksheetHeaderData newWorksheetData,
                                           ICdsWorksheetHeaderData existingWorksheetData)
        {
            // Each branch runs only when its list has rows; with no incoming rows nothing is added
            // or updated, but the second branch still deletes every stored row.
            if (newWorksheetData.WorksheetRows.Any())
            {
                ModifyWorksheetRows(newWorksheetData);
            }
            if (existingWorksheetData.WorksheetRows.Any())
            {
                DeleteWorksheetRows(existingWorksheetData, newWorksheetData);
            }
        }

        private void ModifyWorksheetRows(ICdsWorksheetHeaderData newWorksheetData)
        {
            foreach (ICdsWorksheetRowData worksheetRow in newWorksheetData.WorksheetRows)
            {
                // An empty id marks a new row. The two checks exclude each other, so each row is
                // either updated in place or added under the header id.
                if (worksheetRow.WorksheetRowId != Guid.Empty)
                {
                    m_WorksheetDataProvider.UpdateExistingRow(worksheetRow);
                }
                if (worksheetRow.WorksheetRowId == Guid.Empty)
                {
                    m_WorksheetDataProvider.AddNewRow(worksheetRow, newWorksheetData.WorksheetHeaderId);
                }
            }
        }

        private void DeleteWorksheetRows(ICdsWorksheetHeaderData existingWorksheetData,
                                         ICdsWorksheetHeaderData newWorksheetData)
        {
            // Ids that were stored but are missing from the request are deleted. Example: stored
            // A, B, C and incoming A, C plus a new row with an empty id gives the difference {B};
            // the empty id never matches a stored id, so it has no effect here.
            List<Guid> difference = (from x in existingWorksheetData.WorksheetRows select x.WorksheetRowId)
                .Except(from y in newWorksheetData.WorksheetRows select y.WorksheetRowId).ToList();

            foreach (Guid rowId in difference)
            {
                m_WorksheetDataProvider.DeleteRow(rowId);
            }
        }

        #region helpers

        private IList<string> GetValidationErrors(ICdsWorksheetHeader workSheetHeader)
        {
            IList<string> errors = new List<string>();
            // Asks for commit-type validation up to Error level; which rules actually run is
            // decided by the header's own Validate.
            var validationContext = new ValidationContext
                {
                    ValidationLevel =
                        CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel.Error,
                    ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel,
                    ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType.Commit
                };

            // Only the error messages are kept, so an empty list means the header passed.
            var ValidationErrors = workSheetHeader.Validate(validationContext).ToList();

            foreach (var validationError in ValidationErrors)
            {
                errors.Add(validationError.ErrorMessage);
            }
            return errors;
        }

        #region ImportCDSWorksheet

        private ImportCdsWorksheetRequest GetWorksheetRequestFromOperationContext(OperationContext context)
        {
            try
            {
                // The import request is read from the incoming message headers rather than from
                // the message body.
                return context.IncomingMessageHeaders.GetRequest<ImportCdsWorksheetRequest>();
            }
            catch (Exception ex)
            {
                // Any failure while reading the header is logged and rethrown as
                // ImportCdsWorksheetRequestNotFoundException, which carries the caught exception's
                // InnerException.
                Logger.Error(
                    "ImportCdsWorksheetRequest could not be found in the request headers. The request can not be processed");
                throw new ImportCdsWorksheetRequestNotFoundException(
                    "ImportCdsWorksheetRequest could not be found in the request headers. The request can not be processed",
                    ex.InnerException);
            }
        }

        private ICdsWorksheetHeader ConvertStreamToCdsWorksheet(Stream stream,
                                                                ImportCdsWorksheetRequest request)
        {
            Logger.DebugFormat(string.Format("Resolving ICdsWorksheetTranslatorProvider [{0}]", request.TranslatorName));

            // The translator is chosen by the name supplied in the request.
            ICdsWorksheetTranslator translator =
                m_CdsWorksheetTranslatorFactory.GetTranslator(request.TranslatorName);

            // Note: The CDS worksheet data contains 'raw' values that need to be extracted
            //       by the ICdsWorksheetTranslator implementation.

            Stream worksheetCdsDataStream = stream;

            // The input is copied into a MemoryStream and rewound to position 0, so the translator
            // reads an in-memory buffer from its start. Translation has to finish before the
            // method returns, because the buffer is disposed when the using block exits.
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                ms.Position = 0;
                worksheetCdsDataStream = ms;

                return translator.TranslateCdsWorksheet(worksheetCdsDataStream, request.WorksheetType,
                                                        request.Filename);
            }
        }

        #endregion

        #endregion

        #region Lazy loads Adaptors

        private CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet.IOrganisableCdsWorksheetRow
            ToOrganisableCdsWorksheetRow(
            CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto.OrganisableCdsWorksheetRowDto
                x)
        {
            // Each adaptor in this region delegates to a mapper and passes the shared domain
            // entities provider, so the mapped entities are built through it.
            return
                CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers.
                OrganisableCdsWorksheetRowDtoMapper
                   .ToDomain(x, m_DomainEntitiesProvider);
        }


        /// <summary>
        ///     Map transitional row data to dto
        /// </summary>
        private
            CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto.TransitionalRowInformationDto
            ToTransitionalRowInformationDto(
            CYRETIX.Sequoia.DataProvider.Contracts.Model.ITransitionalRowDeclarationData
                transitionalDataRow)
        {
            // Maps one transitional row record from the data provider to its contract DTO.
            return TransitionalRowInformationMapper.MapToDto(transitionalDataRow,
                                                             m_DomainEntitiesProvider);
        }

        /// <summary>
        ///     adaptor to map EntityIdentifierDto to Domain Entity
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier ToEntityIdentifier(
            CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto x)
        {
            return
                CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper
                   .ToDomain(x, m_DomainEntitiesProvider);
        }

        /// <summary>
        ///     adaptor to map EntityIdentifierDto to Domain Entity
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier ToEntityIdentifierDomain(
            CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto x)
        {
            // Calls the same mapper with the same arguments as ToEntityIdentifier, so the two
            // return equivalent results.
            return
                CYRETIX.Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper
                   .ToDomain(x, m_DomainEntitiesProvider);
        }

        private CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet.IOrganisedCdsWorksheetItem
            ToOrganisedWorksheetItemDomain(
            CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto.OrganisedCdsWorksheetItemDto
                x)
        {
            // Same mapper call as ToOrganisedCdsWorksheetItem below.
            return
                CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers.
                OrganisedCdsWorksheetItemDtoMapper
                   .ToDomain(x, m_DomainEntitiesProvider);
        }

        /// <summary>
        ///     adaptor to map OrganisedCdsWorksheetItemDto to Domain Entity
        /// </summary>
        private CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet.IOrganisedCdsWorksheetItem
            ToOrganisedCdsWorksheetItem(
            CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto.OrganisedCdsWorksheetItemDto
                x)
        {
            return
                CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Mappers.
                OrganisedCdsWorksheetItemDtoMapper
                   .ToDomain(x, m_DomainEntitiesProvider);
        }

        #endregion
    }
}
