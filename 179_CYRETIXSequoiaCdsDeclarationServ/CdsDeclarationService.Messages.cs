/*
 * Serves CDS reference lists, message logs, raw Helios messages and declaration reports. Message
 * log operations first resolve a local reference number to a declaration ID through m_DataProvider
 * and throw InvalidOperationException when nothing matches. Reads then map the stored messages
 * with MapMessageData and CdsMessageDtoMapper. Reference lists become domain entities through
 * m_DomainEntitiesProvider, are filled by InjectFrom and are mapped to DTOs. Report requests
 * confirm the declaration exists and then pass it to GenerateCdsDeclarationReport.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>
    /// Provides a Client service as an entry point to Global Customs Management.
    /// </summary>
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        public GetSpecificCircumstanceTypesResponse GetSpecificCircumstanceTypes(GetSpecificCircumstanceTypesRequest request)
        {
            Logger.Debug(x => x.Message("About to invoke Data Provider to GetSpecificCircumstanceTypes"));
            var specificCircumstanceTypes = m_DataProvider.GetSpecificCircumstanceTypes();
            Logger.Debug(x => x.Message("Returning CDS SpecificCircumstanceTypes"));
            
            return new GetSpecificCircumstanceTypesResponse
            {
                SpecificCircumstanceTypes = specificCircumstanceTypes.Select(x =>
                    {
                        // Each record becomes an entity keyed by its own ID, is filled by
                        // name-matched property copying and is mapped to a DTO; ToList runs every
                        // conversion before the response is returned.
                        var cdsSpecificCircumstanceTypeEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsSpecificCircumstanceType>(x.CdsSpecificCircumstanceTypeId);
                        cdsSpecificCircumstanceTypeEntity.InjectFrom(x);
                        return CdsSpecificCircumstanceTypeDtoMapper.ToDto(cdsSpecificCircumstanceTypeEntity);
                    }
                ).ToList()
            };
        }

        public GetTransportChargesMethodOfPaymentResponse GetTransportChargesMethodOfPayments(GetTransportChargesMethodOfPaymentRequest request)
        {
            Logger.Debug(x => x.Message("About to invoke Data Provider to Get Transport Charges Methods of Payment"));
            var transportChargesMethodsOfPayment = m_DataProvider.GetTransportChargesMethodsOfPayment();
            Logger.Debug(x => x.Message("Returning CDS Transport Charges Methods of Payment"));

            return new GetTransportChargesMethodOfPaymentResponse
            {
                TransportChargesMethodsOfPayment = transportChargesMethodsOfPayment.Select(x =>
                    {
                        // Same entity, copy, then DTO sequence as above, keyed by the payment
                        // method's own ID.
                        var resultEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportChargesMethodOfPayment>(x.CdsTransportChargesMethodOfPaymentId);
                        resultEntity.InjectFrom(x);
                        return CdsTransportChargesMethodOfPaymentDtoMapper.ToDto(resultEntity);
                    }
                ).ToList()
            };   
        }
        
        /// <summary>
        /// Saves the cds message log.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public SaveCdsMessageLogResponse SaveCdsMessageLog(SaveCdsMessageLogRequest request)
        {
            // The LRN is the only link between the incoming log entry and a stored declaration. A
            // missing match is logged as an error and thrown, so nothing is saved.
            var cdsDeclarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(request.LocalReferenceNumber);

            if (!cdsDeclarationId.HasValue)
            {
                Logger.Error(string.Format("Unable to save CDS Message Log, can not identify CDS Declaration with LRN: [{0}]", request.LocalReferenceNumber));
                throw new InvalidOperationException(string.Format("Unable to save CDS Message Log, can not identify CDS Declaration with LRN: [{0}]", request.LocalReferenceNumber));
            }

            // CreatedOn uses local server time, while SubmittedOn is taken from the request as
            // given. MessageLogId comes from the request's MessageId, so the caller supplies the
            // log key.
            ICdsMessageData messageData = new CdsMessageData()
                                              {
                                                  CdsDeclarationId = cdsDeclarationId.Value,
                                                  CreatedOn = DateTime.Now,
                                                  MessageAction = request.MessageAction,
                                                  MessageLogId = request.MessageId,
                                                  MessageType = request.MessageType,
                                                  HeliosMessageId = request.HeliosMessageId,
                                                  Request = new CdsMessageRequestData()
                                                                {
                                                                    RequestMessage = request.MessageRequest,
                                                                    SubmittedBy = request.SubmittedBy,
                                                                    SubmittedOn = request.SubmittedOn
                                                                }
                                              };
            m_DataProvider.SaveCdsMessageLog(messageData);
           return new SaveCdsMessageLogResponse();
        }

        /// <summary>
        /// Retrieves all the messages for a Declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCdsMessagesResponse GetCdsMessages(GetCdsMessagesRequest request)
        {
            // Uses the same LRN resolution as SaveCdsMessageLog; an unknown LRN throws before any
            // messages are read.
            var cdsDeclarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(request.LocalReferenceNumber);

            if (!cdsDeclarationId.HasValue)
            {
                Logger.Error(string.Format("Unable to get CDS Messages, can not identify CDS Declaration with LRN: [{0}]", request.LocalReferenceNumber));
                throw new InvalidOperationException(string.Format("Unable to get CDS Messages, can not identify CDS Declaration with LRN: [{0}]", request.LocalReferenceNumber));
            }
            var messages = m_DataProvider.GetDeclarationMessages(cdsDeclarationId.Value);
            // Stored message records are mapped to message objects, with the LRN passed along to
            // the mapping.
            var cdsMessages = MapMessageData(messages,request.LocalReferenceNumber);
           
            // Selects TAX messages (the type is compared case-insensitively) that have tax details
            // but no IsPva value yet. Messages whose IsPva is already set are left alone, and the
            // null-conditional skips messages without a notification.
            var taxMessages = cdsMessages.Where(x => "TAX".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase)
                && x.Notification?.TaxDetails != null && !x.Notification.TaxDetails.IsPva.HasValue).ToList();

            if (taxMessages.Any())
            {
                // The declaration is loaded only when such messages exist. IsPva becomes true when
                // any additional fiscal reference has role FR1, compared case-insensitively.
                // Example: roles fr1 and FR2 give true for every selected message, while a
                // declaration with only FR2 gives false.
                bool hasFR1 = m_DataProvider.GetDeclaration(cdsDeclarationId.Value).AdditionalFiscalReferences.Any(x => "FR1".Equals(x.Role, StringComparison.OrdinalIgnoreCase));
                foreach (var message in taxMessages)
                {
                    message.Notification.TaxDetails.IsPva = hasFR1;
                }
            }

            return new GetCdsMessagesResponse()
                {
                    CdsDeclarationMessages= cdsMessages.Select(
                    x =>
                     {
                        return CdsMessageDtoMapper.ToDto(x);
                     }
                    ).ToList()
                };
        }

        public GetRawMessageResponse GetRawMessage(GetRawMessageRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("About to invoke Helios Gateway service to get xml message for HeliosMessageId : [{0}] and Local reference Number : [{1}]", request.HeliosMessageId, request.LocalReferenceNumber)));
            // The XML is fetched from the Helios gateway on every call and returned as it arrives;
            // nothing is stored here.
            var xmlMessage = HeliosGatewayServiceClient.GetXmlMessageFromHelios(request.HeliosMessageId, request.LocalReferenceNumber);
            return new GetRawMessageResponse() { XmlMessage = xmlMessage};
        }

        public GenerateImportDeclarationReportResponse GenerateImportDeclarationReport(GenerateImportDeclarationReportRequest request)
        {
            // The domain identifier is used only for logging; the lookup below uses the DTO's
            // EntityId directly.
            var declarationIdentifier =
                request.CdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to create report for declaration with ID: [{0}]. Value of suppressPrint = {1}", declarationIdentifier.Id,request.SuppressPrint));
            
            var declarationData=m_DataProvider.GetDeclaration(request.CdsDeclarationIdentifier.EntityId);
            // A missing declaration is an error here, unlike GetDeclaration, which returns an
            // empty response.
            if (declarationData == null)
            {
                throw new InvalidOperationException(string.Format("No Declaration could be found for the given ID: [{0}]",
                                                                  request.CdsDeclarationIdentifier.EntityId));
            }
    
            // Report creation and the pre-lodged and suppress-print choices are handled by
            // GenerateCdsDeclarationReport; the empty response only signals that the call
            // returned.
            GenerateCdsDeclarationReport(request.CdsDeclarationIdentifier, request.IsPreLodgedDeclarationReport, request.SuppressPrint, declarationData);
            return new GenerateImportDeclarationReportResponse();
        }

        public GenerateExportDeclarationReportResponse GenerateExportDeclarationReport(GenerateExportDeclarationReportRequest request)
        {
            var declarationIdentifier =
                request.CdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to create report for declaration with ID: [{0}]. Value of suppressPrint = {1}", declarationIdentifier.Id, request.SuppressPrint));
            
            // Follows the same steps as the import report: an unknown ID throws, and a found
            // declaration is passed to GenerateCdsDeclarationReport.
            var declarationData=m_DataProvider.GetDeclaration(request.CdsDeclarationIdentifier.EntityId);
            if (declarationData == null)
            {
                throw new InvalidOperationException(string.Format("No Declaration could be found for the given ID: [{0}]",
                                                                  request.CdsDeclarationIdentifier.EntityId));
            }
            GenerateCdsDeclarationReport(request.CdsDeclarationIdentifier, request.IsPreLodgedDeclarationReport, request.SuppressPrint, declarationData);
            return new GenerateExportDeclarationReportResponse();
        }
    }
}
