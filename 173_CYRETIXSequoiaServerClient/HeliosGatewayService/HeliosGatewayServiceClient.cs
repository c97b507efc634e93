/*
 * Wraps the IHeliosGatewayService contract in typed methods for standing data, CFSP declarations,
 * Ctc movements with their declarations, arrivals, unloading remarks and templates, CDS
 * declarations, safety and security declarations, and Ics declarations and templates. Most public
 * methods follow one path: map a domain entity to a Helios contract with a *HeliosDtoMapper,
 * serialise it to a JSON string with Json.NET, open a disposable proxy, and call one service
 * operation with that string inside a request object. They then deserialise the JSON reply and map
 * it back to domain entities, passing m_DomainEntitiesProvider to the mappers. Most outgoing JSON
 * uses UTC date handling, and most incoming JSON converts dates to local time. Errors reported by
 * the service come back as message lists, while a missing or empty reply becomes null, an empty
 * result object or a HeliosResult wrapper, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Cds;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts;
using Newtonsoft.Json;
using ArrivalSummary = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.ArrivalSummary;
using BuildCtcDeclarationDataContractResponse = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts.BuildCtcDeclarationResponse;
using BuiltCtcDeclarationHeliosRequestResult = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.BuiltCtcDeclarationHeliosResult;
using CdsDeclarationIdentifier = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.CdsDeclarationIdentifier;
using CdsIdentifier = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.CdsIdentifier;
using CdsOfflineExportDeclarationIdentifier = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.CdsOfflineExportDeclarationIdentifier;
using CtcArrivalSummary = CYRETIX.Sequoia.Server.Client.CtcService.CtcArrivalSummary;
using CtcBuilderContactPerson = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.CtcBuilderContactPerson;
using CtcBuilderContactPersonDto = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.CtcBuilderContactPersonDto;
using CtcBuilderParty = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.CtcBuilderParty;
using CtcBuilderPartyDto = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.CtcBuilderPartyDto;
using CtcDeclarationSummary = CYRETIX.Sequoia.Server.Client.CtcService.CtcDeclarationSummary;
using CtcUnloadingRemarksSummary = CYRETIX.Sequoia.Server.Client.CtcService.CtcUnloadingRemarksSummary;
using DeclarationSummary = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.DeclarationSummary;
using GetCtcUnloadingRemarksResult = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.GetCtcUnloadingRemarksResult;
using FetchCtcDeclarationDataContractResponse = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts.GetCtcDeclarationResponse;
using FetchCtcMovementDataContractResponse = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts.GetCtcMovementResponse;
using FetchHeliosCtcDeclarationRequestResult = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.GetHeliosCtcDeclarationResult;
using FetchHeliosMovementIdRequestResult = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.GetHeliosCtcMovementResult;
using FetchMovementIdByTraderReferenceRequestResult = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts.GetCtcMovementResponse;
using HeliosCtcMovementState = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.MovementState.HeliosCtcMovementState;
using HeliosMessageResponseWrapper = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.HeliosMessageResponseWrapper;
using RetrieveCfspDeclarationsResponse = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts.GetCfspDeclarationsResponse;
using UnloadingRemarksSummary = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse.UnloadingRemarksSummary;
using UnloadingRemarksToSave = CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.SaveCtcUnloadingRemarksRequest;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    /// <summary>
    /// Each public method opens its own proxy through the base class's GetDisposableProxy inside a
    /// using block, so no channel is held between calls. The only instance state is the domain
    /// entities provider, which is fixed at construction.
    /// </summary>
    public class HeliosGatewayServiceClient : ServiceClient<IHeliosGatewayService>, IHeliosGatewayServiceClient, IServiceClient
    {
        /// <summary>
        /// Shared by all instances. Inside a static field initialiser, GetCurrentMethod returns the
        /// type's static constructor, so DeclaringType resolves to HeliosGatewayServiceClient and
        /// log entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Only forwards the configuration endpoint name to the base class. No provider is set and
        /// nothing is logged.
        /// </summary>
        public HeliosGatewayServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
        }
        /// <summary>
        /// Logs the endpoint name at debug level, then keeps the provider for later mapping calls.
        /// </summary>
        public HeliosGatewayServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message(string.Format("Creating a new HeliosGatewayService using endpoint name:[{0}]", configurationEndPointName)));
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Same as the two-argument overload, but also passes a credential to the base class. Here
        /// the provider is assigned before the debug line is written, which has no effect on
        /// behaviour.
        /// </summary>
        public HeliosGatewayServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new HeliosGatewayService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        /// Builds the client from an explicit WCF binding and endpoint address instead of a
        /// configuration name. Like the first overload, it leaves m_DomainEntitiesProvider unset.
        /// </summary>
        public HeliosGatewayServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress endpointAddress) : base(binding, endpointAddress)
        {
        }

        #region Standing Data

        /// <summary>
        /// Sends the request key and returns the StandingData string exactly as received, without
        /// parsing. A null response object yields null.
        /// </summary>
        public string GetStandingData(string requestKey)
        {
            // The using block disposes the proxy wrapper when the block ends, whether the call
            // returns or throws, so each request gets its own short-lived wrapper.
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;
                var getStandingDataResponse = serviceClient.GetStandingData(new GetStandingDataRequest
                {
                    RequestKey = requestKey
                });

                return getStandingDataResponse?.StandingData;
            }
        }

        /// <summary>
        /// Fetches the XML text of one stored message, identified by both its message id and the
        /// local reference number. The text is returned unchanged, and null is returned when the
        /// service gives no response object.
        /// </summary>
        public string GetXmlMessageFromHelios(Guid heliosMessageId, string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getXmlMessageFromHeliosRequest = new GetXmlMessageFromHeliosRequest
                {
                    HeliosMessageId = heliosMessageId,
                    LocalReferenceNumber = localReferenceNumber
                };

                var getXmlMessageFromHeliosResponse = serviceClient.GetXmlMessageFromHelios(getXmlMessageFromHeliosRequest);

                return getXmlMessageFromHeliosResponse?.XmlMessage;
            }
        }

        /// <summary>
        /// Returns the declaration state as the plain string the service reports for the given
        /// local reference number, or null on a null response. The value is not interpreted or
        /// validated here.
        /// </summary>
        public string GetDeclarationState(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getDeclarationStateFromHeliosRequest = new GetDeclarationStateFromHeliosRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                };

                var getDeclarationStateFromHeliosResponse = serviceClient.GetDeclarationState(getDeclarationStateFromHeliosRequest);

                return getDeclarationStateFromHeliosResponse?.DeclarationState;
            }
        }

        #endregion


        #region CFSP

        /// <summary>
        /// Queries CFSP declarations for one reporting period, authorised trader EORI and branch
        /// reference. Each returned DTO is copied field by field into a CfspDeclarationInformation.
        /// </summary>
        public IList<CfspDeclarationInformation> GetCfspDeclarations(DateTime reportingPeriod, string authorisedTraderEori, string branchReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var cfspDeclarationDtos = serviceClient.GetCfspDeclarations(new GetCfspDeclarationsRequest
                {
                    ReportingPeriod = reportingPeriod,
                    AuthorisedTraderEori = authorisedTraderEori,
                    BranchReference = branchReference
                })
                    .CfspDeclarations;

                // A null CfspDeclarations list becomes an empty list, so callers get a non-null
                // result even when nothing is found. Select maps each DTO to exactly one item in
                // the service's order, so three DTOs give three items.
                return cfspDeclarationDtos?.Select(dto => new CfspDeclarationInformation
                {
                    AcceptanceDate = dto.AcceptanceDate,
                    CustomsStatusCode = dto.CustomsStatusCode,
                    CustomsStatusDescription = dto.CustomsStatusDescription,
                    DeclarationType = dto.DeclarationType,
                    DeclarationUcr = dto.DeclarationUcr,
                    FrontierMovementReferenceNumber = dto.FrontierMovementReferenceNumber,
                    LocalReferenceNumber = dto.LocalReferenceNumber,
                    MovementReferenceNumber = dto.MovementReferenceNumber,
                    TaxPointDate = dto.TaxPointDate
                }).ToList() ?? new List<CfspDeclarationInformation>();
            }
        }

        /// <summary>
        /// Asks the service to generate the final supplementary declaration report for one local
        /// reference number. The operation's response is discarded, so this method reports neither
        /// progress nor errors; only an exception from the call reaches the caller.
        /// </summary>
        public void GenerateFinalSupplementaryDeclarationReportAsync(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;
                serviceClient.GenerateFinalSupplementaryDeclarationReportAsync(new GenerateFinalSupplementaryDeclarationReportAsyncRequest()
                {
                    LocalReferenceNumber = localReferenceNumber
                });
            }
        }

        #endregion CFSP

        #region Ctc Movement

        /// <summary>
        /// Creates a movement through the service and returns the movement from the reply, mapped
        /// to the domain, together with any error messages.
        /// </summary>
        public CreateCtcMovementResult CreateCtcMovement(ICtcMovement ctcMovement)
        {
            // The trader reference is sent twice: inside the JSON body built here and as a
            // separate field on the outer request below. Both copies come from the same movement,
            // so they always agree.
            var heliosMovement = new CreateCtcMovementHeliosRequest
            {
                TraderReference = ctcMovement.TraderReference,
                MovementToSave = ctcMovement.ToHeliosContract()
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                // Utc zone handling makes Json.NET convert DateTime values to UTC while writing.
                // For example, a local 10:00 on a machine at UTC+1 is written as 09:00Z.
                var createCtcMovementResponse = serviceClient.CreateCtcMovement(new CreateHeliosCtcMovementRequest
                {
                    Request = JsonConvert.SerializeObject(heliosMovement, new JsonSerializerSettings
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    }),
                    TraderReference = ctcMovement.TraderReference
                });

                // Local handling converts the reply's dates back to the machine's local time. This
                // mirrors the UTC conversion on the way out, so a round trip returns the original
                // wall-clock time.
                var createResponseContent = JsonConvert.DeserializeObject<CreateCtcMovementHeliosResult>(createCtcMovementResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                // Movement stays null when the reply or its Movement is missing. Callers must
                // therefore check Movement before use, even when Errors is empty.
                ICtcMovement result = null;
                if (createResponseContent?.Movement != null)
                    result = createResponseContent.Movement.ToDomain(m_DomainEntitiesProvider);

                // Errors is never null: each link from the reply through ResponseStatus to Errors
                // is null-checked, and any gap yields an empty list. A reply with two errors whose
                // messages are A and B gives the list [A, B].
                return new CreateCtcMovementResult
                {
                    Movement = result,
                    Errors = createResponseContent?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Sends the whole movement as an update and returns only error messages. Unlike create, no
        /// movement comes back from this call.
        /// </summary>
        public UpdateCtcMovementResult UpdateCtcMovement(ICtcMovement ctcMovement)
        {
            var heliosMovement = new UpdateCtcMovementHeliosRequest
            {
                TraderReference = ctcMovement.TraderReference,
                MovementToUpdate = ctcMovement.ToHeliosContract()
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var updateCtcMovementResponse = serviceClient.UpdateCtcMovement(new UpdateHeliosCtcMovementRequest
                {
                    Request = JsonConvert.SerializeObject(heliosMovement, new JsonSerializerSettings
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    }),
                    TraderReference = ctcMovement.TraderReference
                }).ResponseContent;

                // Deserialised with default Json.NET settings rather than Local. Only
                // ResponseStatus is read from this reply, so no dates are used.
                var result = JsonConvert.DeserializeObject<UpdateCtcMovementHeliosResult>(updateCtcMovementResponse);

                return new UpdateCtcMovementResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Saves one Ctc declaration and returns, through serialisedPayload, the exact indented
        /// JSON that was sent to the service. This lets the caller keep a copy of what was
        /// submitted.
        /// </summary>
        public SaveCtcDeclarationResult SaveCtcDeclaration(ICtcDeclaration ctcDeclaration, out string serialisedPayload)
        {
            // The declaration is mapped to the Helios contract before the proxy is opened. Its
            // LimitDateUtc is adjusted afterwards, inside the using block, and before
            // serialisation.
            var heliosDeclaration = new SaveCtcDeclarationRequest
            {
                LocalReferenceNumber = ctcDeclaration.LocalReferenceNumber,
                TraderReference = ctcDeclaration.TraderReference,
                DeclarationToSave = Ncts5DeclarationHeliosDtoMapper.ToHeliosContract(ctcDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                Logger.Debug(x => x.Message("About to format LimitDateUtc to respect UTC time as the LimitDateUtc does not contain a time element for CTC Declaration matching trader refernce: [{0}]", ctcDeclaration.TraderReference));
                // The adjusted value is written back onto the request contract, so both the JSON
                // sent and serialisedPayload carry the value returned by DateTimeFormatter rather
                // than the mapper's original LimitDateUtc. Moving this line after the
                // serialisation would send the unadjusted date.
                heliosDeclaration.DeclarationToSave.LimitDateUtc = DateTimeFormatter.AddTimeElementWhenRequestDateTimeDoesNotIncludeTimeElement(heliosDeclaration.DeclarationToSave.LimitDateUtc, DateTimeKind.Utc);

                // Indented formatting makes the returned payload readable.
                // NullValueHandling.Ignore leaves null properties out of the JSON entirely instead
                // of writing them as null.
                var serialisedSimplifiedDeclaration = JsonConvert.SerializeObject(heliosDeclaration, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                // LocalReferenceNumber and TraderReference on the outer request are read from the
                // request contract, which copied them from the domain declaration. They therefore
                // match the values inside the JSON.
                var saveCtcDeclarationResponse = serviceClient.SaveCtcDeclaration(new SaveHeliosCtcDeclarationRequest
                {
                    DeclarationToSave = serialisedSimplifiedDeclaration,
                    LocalReferenceNumber = heliosDeclaration.LocalReferenceNumber,
                    TraderReference = heliosDeclaration.TraderReference
                }).ResponseContent;

                var result = JsonConvert.DeserializeObject<SaveCtcDeclarationHeliosResult>(saveCtcDeclarationResponse);

                // The out parameter is assigned only after the service call and deserialisation
                // succeed. If either throws, the caller receives the exception and no payload.
                serialisedPayload = serialisedSimplifiedDeclaration;

                return new SaveCtcDeclarationResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Returns the stored declaration mapped to the domain. Null is returned when there is no
        /// response, when the content is an empty string, or when the JSON has no Declaration.
        /// </summary>
        public ICtcDeclaration GetCtcDeclaration(string localReferenceNumber, string traderReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCtcDeclarationResponse = serviceClient.GetCtcDeclaration(new GetHeliosCtcDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    TraderReference = traderReference
                });

                // A missing response object and an empty string both count as not found, so
                // deserialisation is never attempted on empty input.
                if (getCtcDeclarationResponse == null || string.IsNullOrEmpty(getCtcDeclarationResponse.HeliosDeclarationResponse))
                    return null;

                var declaration = JsonConvert.DeserializeObject<FetchHeliosCtcDeclarationRequestResult>(getCtcDeclarationResponse.HeliosDeclarationResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (declaration?.Declaration == null)
                    return null;

                return Ncts5DeclarationHeliosDtoMapper.ToDomain(declaration.Declaration, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Loads one logged response message by id and trader reference number and maps it with
        /// Ncts5ResponseHeliosDtoMapper. Null covers a missing response, empty content, and a reply
        /// whose Message is absent.
        /// </summary>
        public ICtcResponse GetMessageById(Guid messageLogId, string traderReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var response = serviceClient.GetMessageById(new GetMessageByIdRequest
                {
                    TraderReferenceNumber = traderReferenceNumber,
                    MessageLogId = messageLogId
                });

                if (response == null || string.IsNullOrEmpty(response.ResponseContent))
                    return null;

                var heliosResponseMessage = JsonConvert.DeserializeObject<HeliosMessageResponseWrapper>(response.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                var responseFound = heliosResponseMessage?.Message != null
                    ? Ncts5ResponseHeliosDtoMapper.ToDomain(heliosResponseMessage.Message, m_DomainEntitiesProvider)
                    : null;

                return responseFound;
            }
        }

        /// <summary>
        /// Asks the service to assemble a Ctc declaration for a movement from a named template and
        /// a list of CDS declaration identifiers. Returns the assembled declaration mapped to the
        /// domain, together with any error messages.
        /// </summary>
        public BuildCtcDeclarationResult BuildCtcDeclaration(
            string movementLocalReferenceNumber,
            string movementTraderReference,
            List<CdsDeclarationIdentifier> cdsDeclarationIdentifiersToBuildDeclarationFrom,
            string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var buildCtcDeclarationRequest = new BuildCtcDeclarationRequest
                {
                    LocalReferenceNumber = movementLocalReferenceNumber,
                    TraderReference = movementTraderReference,
                    TemplateName = templateName
                };

                // MapToDto returns null for an empty list, so the empty case is handled here to
                // send an empty list instead of null. With three identifiers, the request carries
                // three DTOs in the same order.
                buildCtcDeclarationRequest.CdsDeclarationIdentifiers = cdsDeclarationIdentifiersToBuildDeclarationFrom.Any()
                    ? MapToDto(cdsDeclarationIdentifiersToBuildDeclarationFrom)
                    : new List<CdsDeclarationIdentifierDto>();

                BuildCtcDeclarationDataContractResponse response = serviceClient.BuildCtcDeclaration(buildCtcDeclarationRequest);

                // A missing or empty reply returns null rather than a result object, so callers
                // must test for null before reading Errors.
                if (response == null || string.IsNullOrEmpty(response.ResponseContent))
                    return null;

                BuiltCtcDeclarationHeliosRequestResult declaration = JsonConvert.DeserializeObject<BuiltCtcDeclarationHeliosRequestResult>(response.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                // Declaration and Errors are filled from the same reply, so a caller can receive a
                // built declaration and error messages at the same time.
                ICtcDeclaration ctcDeclaration = Ncts5DeclarationHeliosDtoMapper.ToDomain(declaration.Declaration, m_DomainEntitiesProvider);

                var createDeclarationResult = new BuildCtcDeclarationResult
                {
                    Declaration = ctcDeclaration,
                    Errors = declaration?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return createDeclarationResult;
            }
        }

        /// <summary>
        /// Returns the export text for one Helios message id, or null when there is no response
        /// object. Unlike GetCtcXmlMessage, no trader reference is sent.
        /// </summary>
        public string GetXmlMessageForExport(Guid heliosMessageId)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getXmlMessageForExportRequest = new GetXmlMessageForExportRequest
                {
                    HeliosMessageId = heliosMessageId
                };

                GetXmlMessageForExportResponse getXmlMessageForExportResponse = serviceClient.GetXmlMessageForExport(getXmlMessageForExportRequest);

                return getXmlMessageForExportResponse?.Message;
            }
        }

        /// <summary>
        /// Deletes one declaration by local and trader reference number. A missing or empty reply
        /// returns null; a parsed reply returns a result whose Errors list is non-null, possibly
        /// empty.
        /// </summary>
        public DeleteCtcDeclarationResult DeleteCtcDeclaration(string localReferenceNumber, string traderReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteCtcDeclarationResponse = serviceClient.DeleteCtcDeclaration(new DeleteHeliosCtcDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    TraderReferenceNumber = traderReferenceNumber
                });

                if (deleteCtcDeclarationResponse == null || string.IsNullOrEmpty(deleteCtcDeclarationResponse.ResponseContent))
                    return null;

                // Default settings are used here because only the ResponseStatus errors are read
                // from this reply.
                var result = JsonConvert.DeserializeObject<DeleteCtcDeclarationHeliosResult>(deleteCtcDeclarationResponse.ResponseContent);

                return new DeleteCtcDeclarationResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Cancels the movement identified only by its trader reference. Returns the service's
        /// error messages, or null when the reply is missing or empty.
        /// </summary>
        public CancelCtcMovementResult CancelCtcMovement(string traderReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var cancelCtcMovementResponse = serviceClient.CancelCtcMovement(new CancelHeliosCtcMovementRequest
                {
                    TraderReference = traderReference
                });

                if (cancelCtcMovementResponse == null || string.IsNullOrEmpty(cancelCtcMovementResponse.ResponseContent))
                    return null;

                var result = JsonConvert.DeserializeObject<CancelCtcMovementHeliosResult>(cancelCtcMovementResponse.ResponseContent);

                return new CancelCtcMovementResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Returns the XML text for a Helios message scoped to a trader reference number. An empty
        /// string from the service passes through unchanged, whereas GetIcsXmlMessage turns empty
        /// text into null.
        /// </summary>
        public string GetCtcXmlMessage(Guid heliosMessageId, string traderReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var request = new GetCtcXmlMessageRequest
                {
                    HeliosMessageId = heliosMessageId,
                    TraderReferenceNumber = traderReferenceNumber
                };

                var getCtcXmlMessageResponse = serviceClient.GetCtcXmlMessage(request);

                return getCtcXmlMessageResponse?.XmlMessage;
            }
        }

        /// <summary>
        /// Never returns null. A missing response, empty content, or JSON that deserialises to null
        /// each produce a new, empty CtcDeclarationTadReportInformation.
        /// </summary>
        public CtcDeclarationTadReportInformation GetCtcDeclarationTadReport(string localReferenceNumber, string traderReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCtcDeclarationTagReportResponse = serviceClient.GetCtcDeclarationTadReport(new GetCtcDeclarationTadReportRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    TraderReference = traderReferenceNumber
                });

                if (getCtcDeclarationTagReportResponse == null || string.IsNullOrEmpty(getCtcDeclarationTagReportResponse.SerialisedCtcDeclarationTadReport))
                {
                    return new CtcDeclarationTadReportInformation();
                }

                var tadReportJson = getCtcDeclarationTagReportResponse.SerialisedCtcDeclarationTadReport;
                var settings = new JsonSerializerSettings() {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                };
                // Local handling converts the report's dates to the machine's local time while
                // parsing.
                var tadReport = JsonConvert.DeserializeObject<CtcDeclarationTadReportInformation>(tadReportJson, settings);

                return tadReport ?? new CtcDeclarationTadReportInformation();
            }
        }

        /// <summary>
        /// Stores a named declaration template. The template's declaration goes through the same
        /// Ncts5 declaration mapper as a real declaration and is wrapped with the template name and
        /// description.
        /// </summary>
        public CreateDeclarationTemplateResult CreateDeclarationTemplate(ICtcDeclarationTemplate template)
        {
            var ctcDeclarationTemplateRequest = new CreateDeclarationTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Declaration = Ncts5DeclarationHeliosDtoMapper.ToHeliosContract(template.DeclarationTemplate)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                // Unlike SaveCtcDeclaration, no LimitDateUtc adjustment is applied before a
                // template is serialised.
                var declarationContent = JsonConvert.SerializeObject(ctcDeclarationTemplateRequest, Formatting.Indented, new JsonSerializerSettings()
                { 
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                var serviceClient = heliosWrapper.Channel;
                var createDeclarationResponse = serviceClient.CreateDeclarationTemplate(
                    new CreateHeliosDeclarationTemplateRequest
                    {
                        DeclarationTemplate = declarationContent
                    });

                // Returns null on a missing or empty reply. When the reply parses, the result
                // carries an error list that is empty if the service reported none.
                if (createDeclarationResponse == null || string.IsNullOrEmpty(createDeclarationResponse.ResponseContent))
                    return null;
                
                var newCtcDeclarationResponse = JsonConvert.DeserializeObject<CreateDeclarationTemplateHeliosResult>(createDeclarationResponse.ResponseContent);

                var createDeclarationResult = new CreateDeclarationTemplateResult()
                {
                    Errors = newCtcDeclarationResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return createDeclarationResult;
            }
        }

        /// <summary>
        /// Mirrors CreateDeclarationTemplate with the update request types. No separate name field
        /// goes on the outer request; the template name travels only inside the JSON.
        /// </summary>
        public UpdateDeclarationTemplateResult UpdateDeclarationTemplate(ICtcDeclarationTemplate template)
        {
            var ctcDeclarationTemplateRequest = new UpdateDeclarationTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Declaration = Ncts5DeclarationHeliosDtoMapper.ToHeliosContract(template.DeclarationTemplate)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var declarationContent = JsonConvert.SerializeObject(ctcDeclarationTemplateRequest, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });
                
                var serviceClient = heliosWrapper.Channel;

                var updateDeclarationTemplateResponse = serviceClient.UpdateDeclarationTemplate(
                    new UpdateHeliosDeclarationTemplateRequest
                    {
                        DeclarationTemplate = declarationContent
                    });

                if (updateDeclarationTemplateResponse == null || string.IsNullOrEmpty(updateDeclarationTemplateResponse.ResponseContent))
                    return null;

                var newCtcDeclarationResponse = JsonConvert.DeserializeObject<UpdateDeclarationTemplateHeliosResult>(updateDeclarationTemplateResponse.ResponseContent);

                var updateDeclarationResult = new UpdateDeclarationTemplateResult()
                {
                    Errors = newCtcDeclarationResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return updateDeclarationResult;
            }
        }

        /// <summary>
        /// Always returns a GetDeclarationTemplateResult object, never null. The result is empty
        /// when the response, its content or the parsed Declaration is missing, and only a reply
        /// with a Declaration fills CtcDeclarationTemplate.
        /// </summary>
        public GetDeclarationTemplateResult GetDeclarationTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getDeclartionTemplateResponse = serviceClient.GetDeclarationTemplate(new GetHeliosDeclarationTemplateRequest
                {
                    TemplateName = templateName
                });

                if (getDeclartionTemplateResponse == null || string.IsNullOrEmpty(getDeclartionTemplateResponse.HeliosDeclarationTemplateResponse))
                    return new GetDeclarationTemplateResult();

                var heliosDeclarationTemplate = JsonConvert.DeserializeObject<GetHeliosDeclarationTemplateResult>(getDeclartionTemplateResponse.HeliosDeclarationTemplateResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (heliosDeclarationTemplate?.Declaration == null)
                    return new GetDeclarationTemplateResult();

                // The template entity is created by the provider rather than with new, because
                // only the ICtcDeclarationTemplate interface is known here. Its declaration, name
                // and description are then copied from the reply.
                var templateToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTemplate>();
                templateToReturn.DeclarationTemplate = Ncts5DeclarationHeliosDtoMapper.ToDomain(
                    heliosDeclarationTemplate.Declaration, 
                    m_DomainEntitiesProvider);
                templateToReturn.Name = heliosDeclarationTemplate.Name;
                templateToReturn.Description = heliosDeclarationTemplate.Description;

                return new GetDeclarationTemplateResult()
                {
                    CtcDeclarationTemplate = templateToReturn
                };
            }
        }

        /// <summary>
        /// Requests one page of declaration templates matching a query. The query, page size and
        /// page token are packed into HeliosQueryDetails and sent as a single JSON string.
        /// </summary>
        public HeliosFindDeclarationTemplateResponse GetNctsDeclarationTemplateFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                // NullValueHandling is not set for this serialisation, so a null pageToken is
                // written as an explicit PageToken null in the JSON, whereas FindIcsPage leaves it
                // out.
                var findPageRequestDetails = new HeliosQueryDetails
                {
                    HeliosQuery = query,
                    PageSize = pageSize,
                    PageToken = pageToken
                };

                var serviceClient = heliosWrapper.Channel;
                var findDeclarationPageResponse = serviceClient.GetNctsDeclarationTemplateFindPage(
                    new GetNctsDeclarationTemplateFindPageRequest
                    {
                        HeliosQueryDetails = JsonConvert.SerializeObject(findPageRequestDetails, new JsonSerializerSettings
                        {
                            DateTimeZoneHandling = DateTimeZoneHandling.Utc
                        })
                    });

                // The reply's JSON is returned as HeliosFindDeclarationTemplateResponse with dates
                // converted to local time. No mapping to domain entities takes place.
                var declarationData = JsonConvert.DeserializeObject<HeliosFindDeclarationTemplateResponse>(
                                        findDeclarationPageResponse.ResponseContent, 
                                        new JsonSerializerSettings
                                        {
                                            DateTimeZoneHandling = DateTimeZoneHandling.Local
                                        });

                return declarationData;
            }
        }

        /// <summary>
        /// Uses the same request shape as GetNctsDeclarationTemplateFindPage, but calls the arrival
        /// template operation and parses the reply into HeliosFindArrivalTemplateResponse.
        /// </summary>
        public HeliosFindArrivalTemplateResponse GetNctsArrivalTemplateFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var findPageRequestDetails = new HeliosQueryDetails
                {
                    HeliosQuery = query,
                    PageSize = pageSize,
                    PageToken = pageToken
                };

                var serviceClient = heliosWrapper.Channel;
                var findArrivalPageResponse = serviceClient.GetNctsArrivalTemplateFindPage(
                    new GetNctsArrivalTemplateFindPageRequest
                    {
                        HeliosQueryDetails = JsonConvert.SerializeObject(findPageRequestDetails, new JsonSerializerSettings
                        {
                            DateTimeZoneHandling = DateTimeZoneHandling.Utc
                        })
                    });

                var arrivalFindPage = JsonConvert.DeserializeObject<HeliosFindArrivalTemplateResponse>(
                                        findArrivalPageResponse.ResponseContent, 
                                        new JsonSerializerSettings
                                        {
                                            DateTimeZoneHandling = DateTimeZoneHandling.Local
                                        });

                return arrivalFindPage;
            }
        }

        /// <summary>
        /// Converts house groups into DTOs one for one. Null or an empty list returns null rather
        /// than an empty list, so a caller that needs an empty collection must supply one.
        /// </summary>
        private List<HouseGroupDto> MapHouseGroupDto(IList<HouseGroup> domainList)
        {
            if (domainList == null || !domainList.Any())
                return null;

            List<HouseGroupDto> houseGroups = new List<HouseGroupDto>();
            foreach (HouseGroup house in domainList)
            {
                // A house with no CDS identifiers gets an empty list here, because
                // MapCdsIdentifierDto would return null in that case.
                var houseIdentifier = new HouseGroupDto()
                {
                    Master = house.Master,
                    Origin = house.Origin,
                    Destination = house.Destination,
                    CdsIdentifiers = house.CdsIdentifiers.Any() ? MapCdsIdentifierDto(house.CdsIdentifiers) : new List<CdsIdentifierDto>()
                };
                houseGroups.Add(houseIdentifier);
            }
            return houseGroups;
        }

        /// <summary>
        /// Copies the local and movement reference numbers of each identifier in input order. Null
        /// or empty input returns null.
        /// </summary>
        private List<CdsIdentifierDto> MapCdsIdentifierDto(IList<CdsIdentifier> domainList)
        {
            if (domainList == null || !domainList.Any())
                return null;

            return domainList.Select(cdsIdentifier => new CdsIdentifierDto
            {
                LocalReferenceNumber = cdsIdentifier.LocalReferenceNumber,
                MovementReferenceNumber = cdsIdentifier.MovementReferenceNumber
            }).ToList();
        }

        /// <summary>
        /// Builds one CdsDeclarationIdentifierDto per identifier, in input order. GroupIdentifier
        /// is copied into the DTO's GroupReference field. Null or empty input returns null, which
        /// BuildCtcDeclaration avoids by checking Any first.
        /// </summary>
        private List<CdsDeclarationIdentifierDto> MapToDto(IList<CdsDeclarationIdentifier> domainList)
        {
            if (domainList == null || !domainList.Any())
                return null;

            List<CdsDeclarationIdentifierDto> cdsDeclarationIdentifierDtos = new List<CdsDeclarationIdentifierDto>();
            foreach (CdsDeclarationIdentifier cdsDeclarationIdentifier in domainList)
            {
                var cdsDeclarationIdentifierDto = new CdsDeclarationIdentifierDto
                {
                    MovementReferenceNumber = cdsDeclarationIdentifier.MovementReferenceNumber,
                    LocalReferenceNumber = cdsDeclarationIdentifier.LocalReferenceNumber,
                    GroupReference = cdsDeclarationIdentifier.GroupIdentifier
                };
                // Consignee, consignor and offline export details are optional, and each is mapped
                // only when present. For example, an identifier with only a consignor yields a DTO
                // whose Consignor is filled and whose Consignee keeps the DTO's default.
                if (cdsDeclarationIdentifier.Consignee != null)
                {
                    cdsDeclarationIdentifierDto.Consignee = MapCtcBuilderPartyDto(cdsDeclarationIdentifier.Consignee);
                }
                if (cdsDeclarationIdentifier.Consignor != null)
                {
                    cdsDeclarationIdentifierDto.Consignor = MapCtcBuilderPartyDto(cdsDeclarationIdentifier.Consignor);
                }
                if (cdsDeclarationIdentifier.CdsOfflineExportDeclaration != null)
                {
                    // The offline export part copies the unique consignment reference, movement
                    // reference number and gross mass directly, with no nested mapper.
                    cdsDeclarationIdentifierDto.CdsOfflineExportDeclaration = new CdsOfflineExportDeclarationIdentifierDto()
                    {
                        UniqueConsignmentReference = cdsDeclarationIdentifier.CdsOfflineExportDeclaration.UniqueConsignmentReference,
                        MovementReferenceNumber = cdsDeclarationIdentifier.CdsOfflineExportDeclaration.MovementReferenceNumber,
                        GrossMass = cdsDeclarationIdentifier.CdsOfflineExportDeclaration.GrossMass
                    };
                }
                cdsDeclarationIdentifierDtos.Add(cdsDeclarationIdentifierDto);
            }

            return cdsDeclarationIdentifierDtos;
        }

        /// <summary>
        /// Copies a party's trader identity number, name, address fields and short code. The party
        /// must be non-null; both calls in MapToDto check this before calling.
        /// </summary>
        private CtcBuilderPartyDto MapCtcBuilderPartyDto(CtcBuilderParty party)
        {
            CtcBuilderPartyDto ctcBuilderPartyDto = new CtcBuilderPartyDto()
            {
                TradersIdentityNumber = party.TradersIdentityNumber,
                Name = party.Name,
                Street = party.Street,
                PostCode = party.PostCode,
                City = party.City,
                Country = party.Country,
                ShortCode = party.ShortCode
            };
            // Contact details are mapped only when present, so a party without them yields a DTO
            // whose ContactDetails keeps its default.
            if (party.ContactDetails != null)
            {
                ctcBuilderPartyDto.ContactDetails = new CtcBuilderContactPersonDto()
                {
                    ContactEmail = party.ContactDetails.ContactEmail,
                    ContactName = party.ContactDetails.ContactName,
                    ContactPhoneNumber = party.ContactDetails.ContactPhoneNumber
                };
            }
            return ctcBuilderPartyDto;
        }

        /// <summary>
        /// Loads a movement by trader reference and returns it with summaries of its related
        /// declarations, arrivals and unloading remarks. Not-found cases return an empty
        /// GetCtcMovementResult rather than null.
        /// </summary>
        public GetCtcMovementResult GetCtcMovement(string traderReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                FetchCtcMovementDataContractResponse getCtcMovementResponse = serviceClient.GetCtcMovement(new GetHeliosCtcMovementRequest { TraderReference = traderReference });

                if (getCtcMovementResponse == null || string.IsNullOrEmpty(getCtcMovementResponse.HeliosMovementResponse))
                    return new GetCtcMovementResult();

                var movement = JsonConvert.DeserializeObject<FetchHeliosMovementIdRequestResult>(getCtcMovementResponse.HeliosMovementResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (movement?.Movement == null)
                    return new GetCtcMovementResult();

                // The three summary lists are created up front, so they are non-null even when the
                // movement has no Related block.
                var result = new GetCtcMovementResult
                {
                    CtcMovement = movement.Movement.ToDomain(m_DomainEntitiesProvider),
                    DeclarationSummaries = new List<CtcDeclarationSummary>(),
                    ArrivalSummaries = new List<CtcArrivalSummary>(),
                    UnloadingRemarksSummaries = new List<CtcUnloadingRemarksSummary>()
                };

                // Without Related, the movement is returned with its three summary lists still
                // empty.
                if (movement.Movement.Related == null)
                    return result;

                // Each declaration summary from the reply becomes one CtcDeclarationSummary, in
                // the same order; two related declarations produce two entries.
                foreach (DeclarationSummary summary in movement.Movement.Related.Declarations)
                {
                    CtcDeclarationSummary declarationSummary = new CtcDeclarationSummary
                    {
                        IsSimplified = summary.IsSimplified,
                        GuaranteeReference = summary.GuaranteeReference,
                        LatestStatus = summary.LatestStatus,
                        StatusCode = summary.StatusCode,
                        LatestStatusTimeUtc = summary.LatestStatusTimeUtc,
                        LocalReferenceNumber = summary.LocalReferenceNumber,
                        MovementReferenceNumber = summary.MovementReferenceNumber,
                        ReferenceAmount = summary.ReferenceAmount
                    };
                    result.DeclarationSummaries.Add(declarationSummary);
                }

                // Arrival summaries copy the movement reference number, latest status, status time
                // and arrival type.
                foreach (ArrivalSummary arrivalSummary in movement.Movement.Related.Arrivals)
                {
                    CtcArrivalSummary summary = new CtcArrivalSummary
                    {
                        MovementReferenceNumber = arrivalSummary.MovementReferenceNumber,
                        LatestStatus = arrivalSummary.LatestStatus,
                        LatestStatusTimeUtc = arrivalSummary.LatestStatusTimeUtc,
                        ArrivalType = arrivalSummary.ArrivalType
                    };
                    result.ArrivalSummaries.Add(summary);
                }

                // Unloading remark summaries also carry the completion flag and the unloading
                // date.
                foreach (UnloadingRemarksSummary unloadingRemarkSummary in movement.Movement.Related.UnloadingRemarks)
                {
                    CtcUnloadingRemarksSummary summary = new CtcUnloadingRemarksSummary
                    {
                        MovementReferenceNumber = unloadingRemarkSummary.MovementReferenceNumber,
                        LatestStatus = unloadingRemarkSummary.LatestStatus,
                        LatestStatusTimeUtc = unloadingRemarkSummary.LatestStatusTimeUtc,
                        UnloadingComplete = unloadingRemarkSummary.UnloadingComplete,
                        UnloadingDate = unloadingRemarkSummary.UnloadingDate
                    };
                    result.UnloadingRemarksSummaries.Add(summary);
                }

                return result;
            }
        }

        /// <summary>
        /// Returns the raw JSON text of one movement page without parsing it. When the service
        /// returns no response object, the result is an empty string, not null.
        /// </summary>
        public string GetNctsMovementFindPage(HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var findPageRequestDetails = new HeliosQueryDetails
                {
                    HeliosQuery = query,
                    PageSize = pageSize,
                    PageToken = pageToken
                };

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                GetNctsMovementFindPageResponse findMovementPageResponse = serviceClient.GetNctsMovementFindPage(
                    new GetNctsMovementFindPageRequest
                    {
                        HeliosQueryDetails = JsonConvert.SerializeObject(findPageRequestDetails, new JsonSerializerSettings
                        {
                            DateTimeZoneHandling = DateTimeZoneHandling.Utc
                        })
                    }
                );

                return findMovementPageResponse != null ? findMovementPageResponse.MovementFindPage : string.Empty;
            }
        }

        /// <summary>
        /// Deletes a declaration template by name. Unlike DeleteCtcDeclaration, a missing or empty
        /// reply yields an empty result object instead of null.
        /// </summary>
        public DeleteCtcDeclarationTemplateResult DeleteCtcDeclarationTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteCtcDeclarationTemplateResponse = serviceClient.DeleteCtcDeclarationTemplate(new DeleteCtcDeclarationTemplateRequest
                {
                    TemplateName = templateName
                }
                );

                // The null-conditional operator sends a null response and empty content down the
                // same path.
                if (string.IsNullOrEmpty(deleteCtcDeclarationTemplateResponse?.ResponseContent))
                    return new DeleteCtcDeclarationTemplateResult();

                var result = JsonConvert.DeserializeObject<DeleteCtcDeclarationHeliosTemplateResult>(deleteCtcDeclarationTemplateResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                return new DeleteCtcDeclarationTemplateResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        #endregion Ctc Movement - Declaration


        #region Ctc Movement - Arrival

        /// <summary>
        /// Saves an arrival keyed by movement reference number and trader reference. Returns,
        /// through serialisedPayload, the indented JSON that was sent.
        /// </summary>
        public SaveCtcArrivalResult SaveCtcArrival(ICtcArrival ctcArrival, out string serialisedPayload)
        {
            var heliosArrival = new SaveCtcArrivalRequest
            {
                MovementReferenceNumber = ctcArrival.MovementReferenceNumber,
                TraderReference = ctcArrival.TraderReference,
                ArrivalToSave = Ncts5ArrivalHeliosDtoMapper.ToHeliosContract(ctcArrival)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var serialisedArrival = JsonConvert.SerializeObject(heliosArrival, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                // The reference values on the outer request come from the request contract built
                // above, so they match the values inside the JSON.
                var saveCtcArrivalResponse = serviceClient.SaveCtcArrival(new SaveHeliosCtcArrivalRequest
                {
                    ArrivalToSave = serialisedArrival,
                    MovementReferenceNumber = heliosArrival.MovementReferenceNumber,
                    TraderReference = heliosArrival.TraderReference
                }).ResponseContent;

                var result = JsonConvert.DeserializeObject<SaveCtcArrivalHeliosResult>(saveCtcArrivalResponse);

                // As with declarations, the out value is set only after the service has replied
                // and the reply has been parsed.
                serialisedPayload = serialisedArrival;

                return new SaveCtcArrivalResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// The parameter order is trader reference first, then movement reference number. Returns
        /// null for no response, empty content, or a reply without an Arrival.
        /// </summary>
        public ICtcArrival GetCtcArrival(string traderReference, string movementReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCtcArrivalResponse = serviceClient.GetCtcArrival(new GetHeliosCtcArrivalRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReference
                });

                if (getCtcArrivalResponse == null || string.IsNullOrEmpty(getCtcArrivalResponse.HeliosArrivalResponse))
                    return null;

                var arrival = JsonConvert.DeserializeObject<GetHeliosCtcArrivalResult>(getCtcArrivalResponse.HeliosArrivalResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (arrival?.Arrival == null)
                    return null;

                return Ncts5ArrivalHeliosDtoMapper.ToDomain(arrival.Arrival, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes one arrival. Returns null on a missing or empty reply; otherwise returns the
        /// error messages, of which there may be none.
        /// </summary>
        public DeleteCtcArrivalResult DeleteCtcArrival(string movementReferenceNumber, string traderReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteCtcDeclarationResponse = serviceClient.DeleteCtcArrival(new DeleteHeliosCtcArrivalRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReferenceNumber
                });

                if (deleteCtcDeclarationResponse == null || string.IsNullOrEmpty(deleteCtcDeclarationResponse.ResponseContent))
                    return null;

                var result = JsonConvert.DeserializeObject<DeleteCtcArrivalHeliosResult>(deleteCtcDeclarationResponse.ResponseContent);

                return new DeleteCtcArrivalResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Asks the service to build an arrival for a movement from a named template and returns it
        /// mapped to the domain, together with any errors. The local variable named declaration
        /// holds the arrival reply.
        /// </summary>
        public BuildCtcArrivalResult BuildCtcArrival(string traderReference, string movementReferenceNumber, string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                BuildCtcArrivalResponse buildCtcArrivalResponse = serviceClient.BuildCtcArrival(new BuildCtcArrivalRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReference,
                    TemplateName = templateName
                });

                if (buildCtcArrivalResponse == null || string.IsNullOrEmpty(buildCtcArrivalResponse.ResponseContent))
                    return null;

                var declaration = JsonConvert.DeserializeObject<BuiltCtcArrivalHeliosResult>(buildCtcArrivalResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                ICtcArrival arrival = Ncts5ArrivalHeliosDtoMapper.ToDomain(declaration.Arrival, m_DomainEntitiesProvider);

                var createArrivalResult = new BuildCtcArrivalResult
                {
                    Arrival = arrival,
                    Errors = declaration?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return createArrivalResult;
            }
        }

        /// <summary>
        /// Deletes an arrival template by name. A missing or empty reply yields an empty result
        /// object, not null.
        /// </summary>
        public DeleteCtcArrivalTemplateResult DeleteCtcArrivalTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteCtcArrivalTemplateResponse = serviceClient.DeleteCtcArrivalTemplate(new DeleteCtcArrivalTemplateRequest
                {
                    TemplateName = templateName
                }
                );

                if (string.IsNullOrEmpty(deleteCtcArrivalTemplateResponse?.ResponseContent))
                    return new DeleteCtcArrivalTemplateResult();

                var result = JsonConvert.DeserializeObject<DeleteCtcArrivalTemplateHeliosResult>(deleteCtcArrivalTemplateResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                return new DeleteCtcArrivalTemplateResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        #endregion Ctc Movement - Arrival;


        #region Ctc Movement - UnloadingRemarks

        /// <summary>
        /// The JSON body carries only the mapped unloading remarks. The movement reference number
        /// and trader reference travel on the outer request, read directly from the domain entity.
        /// </summary>
        public SaveCtcUnloadingRemarksResult SaveCtcUnloadingRemarks(ICtcUnloadingRemarks ctcUnloadingRemarks, out string serialisedPayload)
        {
            var heliosUnloadingRemarks = new UnloadingRemarksToSave
            {
                UnloadingRemarksToSave = Ncts5UnloadingRemarksHeliosDtoMapper.ToHeliosContract(ctcUnloadingRemarks)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var serialisedUnloadingRemarks = JsonConvert.SerializeObject(heliosUnloadingRemarks, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                var saveCtcUnloadingRemarksResponse = serviceClient.SaveCtcUnloadingRemarks(new SaveHeliosCtcUnloadingRemarksRequest
                {
                    UnloadingRemarksToSave = serialisedUnloadingRemarks,
                    MovementReferenceNumber = ctcUnloadingRemarks.MovementReferenceNumber,
                    TraderReference = ctcUnloadingRemarks.TraderReference
                }).ResponseContent;

                var result = JsonConvert.DeserializeObject<SaveCtcUnloadingRemarksHeliosResult>(saveCtcUnloadingRemarksResponse);

                // The payload is returned only after the service call and the parsing of its reply
                // have completed.
                serialisedPayload = serialisedUnloadingRemarks;

                return new SaveCtcUnloadingRemarksResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Returns the unloading remarks together with the declaration they belong to. Both parts
        /// must be present in the reply, so a reply with remarks but no declaration is treated as
        /// not found and returns null.
        /// </summary>
        public GetCtcUnloadingRemarksResult GetCtcUnloadingRemarks(string movementReferenceNumber, string traderReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCtcUnloadingRemarksResponse = serviceClient.GetCtcUnloadingRemarks(new GetHeliosCtcUnloadingRemarksRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReference
                });

                if (getCtcUnloadingRemarksResponse == null || string.IsNullOrEmpty(getCtcUnloadingRemarksResponse.HeliosUnloadingRemarksResponse))
                    return null;

                var unloadingRemarks = JsonConvert.DeserializeObject<GetHeliosCtcUnloadingRemarksResult>(getCtcUnloadingRemarksResponse.HeliosUnloadingRemarksResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (unloadingRemarks?.UnloadingRemarks == null || unloadingRemarks?.CtcDeclaration == null)
                    return null;

                return new GetCtcUnloadingRemarksResult
                {
                    CtcUnloadingRemarks = Ncts5UnloadingRemarksHeliosDtoMapper.ToDomain(unloadingRemarks.UnloadingRemarks, m_DomainEntitiesProvider),
                    CtcArrivedDeclaration = Ncts5DeclarationHeliosDtoMapper.ToDomain(unloadingRemarks.CtcDeclaration, m_DomainEntitiesProvider)
                };
            }
        }

        /// <summary>
        /// Builds unloading remarks for a movement and also returns the arrived declaration from
        /// the same reply. Each is mapped with its own Ncts5 mapper, and error messages are
        /// gathered alongside them.
        /// </summary>
        public BuildCtcUnloadingRemarksResult BuildCtcUnloadingRemarks(string traderReference, string movementReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                BuildCtcUnloadingRemarksResponse buildCtcUnloadingRemarksResponse = serviceClient.BuildCtcUnloadingRemarks(new BuildCtcUnloadingRemarksRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReference
                });

                if (buildCtcUnloadingRemarksResponse == null || string.IsNullOrEmpty(buildCtcUnloadingRemarksResponse.ResponseContent))
                    return null;

                var unloadingRemarks = JsonConvert.DeserializeObject<BuiltCtcUnloadingRemarksHeliosResult>(buildCtcUnloadingRemarksResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                ICtcUnloadingRemarks unloadingRemarkToReturn = Ncts5UnloadingRemarksHeliosDtoMapper.ToDomain(unloadingRemarks.UnloadingRemarks, m_DomainEntitiesProvider);
                ICtcDeclaration arrivedDeclaration = Ncts5DeclarationHeliosDtoMapper.ToDomain(unloadingRemarks.CtcDeclaration, m_DomainEntitiesProvider);

                var buildUnloadingRemarksResult = new BuildCtcUnloadingRemarksResult
                {
                    UnloadingRemarks = unloadingRemarkToReturn,
                    ArrivedDeclaration = arrivedDeclaration,
                    Errors = unloadingRemarks?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return buildUnloadingRemarksResult;
            }
        }

        /// <summary>
        /// The trader reference is sent as TraderReferenceNumber. Returns null on a missing or
        /// empty reply; otherwise returns the error list.
        /// </summary>
        public DeleteCtcUnloadingRemarksResult DeleteCtcUnloadingRemarks(string traderReference, string movementReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteCtcUnloadingRemarksResponse = serviceClient.DeleteCtcUnloadingRemarks(new DeleteCtcUnloadingRemarksRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReferenceNumber = traderReference
                });

                if (deleteCtcUnloadingRemarksResponse == null || string.IsNullOrEmpty(deleteCtcUnloadingRemarksResponse.ResponseContent))
                    return null;

                var result = JsonConvert.DeserializeObject<DeleteCtcUnloadingRemarksHeliosResult>(deleteCtcUnloadingRemarksResponse.ResponseContent);

                return new DeleteCtcUnloadingRemarksResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        #endregion Ctc Movement - UnloadingRemarks


        #region Ctc Movement - MovementState

        /// <summary>
        /// Returns the movement state parsed from JSON with default settings, so its dates keep the
        /// kind stored in the JSON instead of being converted to local time as in most getters.
        /// Returns null when the reply is missing or empty.
        /// </summary>
        public HeliosCtcMovementState GetCtcMovementState(string traderReference)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var result = serviceClient.GetCtcMovementState(new GetCtcMovementStateRequest()
                {
                    TraderReference = traderReference
                });

                if (string.IsNullOrEmpty(result?.ResponseContent))
                    return null;

                var mov = JsonConvert.DeserializeObject<HeliosCtcMovementState>(result.ResponseContent);

                return mov;
            }
        }

        #endregion Ctc Movement - MovementState


        #region CDS declaration

        /// <summary>
        /// Returns the CDS declaration as the raw string in HeliosCdsDeclaration, without
        /// deserialising or mapping it. Returns null when there is no response object.
        /// </summary>
        public string GetCdsDeclarationByLrn(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCdsDeclarationResponse = serviceClient.GetCdsDeclarationByLrn(new GetCdsDeclarationByLrnRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });

                return getCdsDeclarationResponse?.HeliosCdsDeclaration;
            }
        }

        #endregion

        #region Safety and Security

        /// <summary>
        /// Loads a safety and security declaration by local reference number and maps it to the
        /// domain. Returns null for no response, empty content, or a reply without a
        /// SafetyAndSecurityDeclaration.
        /// </summary>
        public ISafetyAndSecurityDeclaration GetSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getCdsDeclarationResponse = serviceClient.GetSafetyAndSecurityDeclaration(new GetHeliosSafetyAndSecurityDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });

                if (getCdsDeclarationResponse == null || string.IsNullOrEmpty(getCdsDeclarationResponse.SafetyAndSecurityDeclaration))
                    return null;

                var declaration = JsonConvert.DeserializeObject<GetHeliosSafetyAndSecurityDeclarationResult>(getCdsDeclarationResponse.SafetyAndSecurityDeclaration, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (declaration?.SafetyAndSecurityDeclaration == null)
                    return null;

                return SafetyAndSecurityDeclarationHeliosDtoMapper.ToDomain(declaration.SafetyAndSecurityDeclaration, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Maps the Notification from the reply to the domain. Returns null when the response is
        /// missing, the content is empty, or the reply has no Notification.
        /// </summary>
        public ISafetyAndSecurityDeclarationNotification GetSafetyAndSecurityDeclarationNotification(string localReferenceNumber, Guid messageId)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getSafetyAndSecurityDeclarationNotificationResponse = serviceClient.GetSafetyAndSecurityDeclarationNotification(new GetSafetyAndSecurityDeclarationNotificationHeliosRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MessageId = messageId
                });

                if (getSafetyAndSecurityDeclarationNotificationResponse == null || string.IsNullOrEmpty(getSafetyAndSecurityDeclarationNotificationResponse.SafetyAndSecurityDeclarationNotification))
                    return null;

                var notification = JsonConvert.DeserializeObject<GetHeliosSafetyAndSecurityDeclarationNotificationResult>(getSafetyAndSecurityDeclarationNotificationResponse.SafetyAndSecurityDeclarationNotification, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                }).Notification;

                var domainEntity = notification == null 
                    ? null 
                    : SafetyAndSecurityDeclarationNotificationHeliosDtoMapper.ToDomain(notification, m_DomainEntitiesProvider);

                return domainEntity;
            }
        }

        /// <summary>
        /// Serialises the mapped declaration, sends it, and returns both the payload text and the
        /// errors that FetchResponseErrors derives from the reply's status code and ResponseStatus.
        /// </summary>
        public SaveSafetyAndSecurityDeclarationResult SaveSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
        {
            var heliosRequest = new SaveSafetyAndSecurityDeclarationHeliosRequest
            {
                Declaration = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(safetyAndSecurityDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var jsonString = JsonConvert.SerializeObject(heliosRequest, 
                    Formatting.Indented, 
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var getCdsDeclarationResponse = serviceClient.SaveSafetyAndSecurityDeclaration(new SaveHeliosSafetyAndSecurityDeclarationRequest
                {
                    DeclarationToSave = jsonString
                });

                var result = JsonConvert.DeserializeObject<SaveSafetyAndSecurityDeclarationHeliosResult>(getCdsDeclarationResponse.ResponseContent);

                return new SaveSafetyAndSecurityDeclarationResult
                {
                    SerializedPayload = jsonString,
                    Errors = FetchResponseErrors(result?.StatusCode, result?.ResponseStatus)
                };
            }
        }

        /// <summary>
        /// Follows the same path as the save call but with the create request types. Here the
        /// mapping happens inside the using block, which does not change the data sent.
        /// </summary>
        public CreateSafetyAndSecurityDeclarationResult CreateSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration heliosRequest)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var heliosRequestDto = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(heliosRequest);
                var jsonString = JsonConvert.SerializeObject(new CreateSafetyAndSecurityDeclarationHeliosRequest
                {
                    Declaration = heliosRequestDto
                },
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var serviceClient = heliosWrapper.Channel;

                var getCdsDeclarationResponse = serviceClient.CreateSafetyAndSecurityDeclaration(new CreateHeliosSafetyAndSecurityDeclarationRequest
                {
                    DeclarationToSave = jsonString
                });

                var result = JsonConvert.DeserializeObject<CreateSafetyAndSecurityDeclarationHeliosResult>(getCdsDeclarationResponse.ResponseContent);

                return new CreateSafetyAndSecurityDeclarationResult
                {
                    SerializedPayload = jsonString,
                    Errors = FetchResponseErrors(result?.StatusCode, result?.ResponseStatus)
                };
            }
        }

        /// <summary>
        /// Turns a reply's status into a list of messages and always returns a list, even an empty
        /// one. A null ResponseStatus gives an empty list regardless of the status code.
        /// </summary>
        private static IList<string> FetchResponseErrors(int? statusCode, ResponseStatus responseStatus)
        {
            IList<string> errors = new List<string>();

            if (responseStatus == null)
                return errors;

            // Listed errors take precedence over the status code: with two entries, both messages
            // are returned and the code is ignored.
            if (responseStatus.Errors != null && responseStatus.Errors.Any())
            {
                foreach (var error in responseStatus.Errors)
                {
                    errors.Add(error.Message);
                }
            }
            else if (statusCode.ToString().StartsWith("4"))
            {
                // Reached only when Errors is null or empty. The check is textual: 404 becomes
                // "404", which starts with 4, so ResponseStatus.Message is added, while 500 adds
                // nothing. A null code becomes an empty string, which never matches.
                errors.Add(responseStatus.Message);
            }
            return errors;
        }

        /// <summary>
        /// Sends the delete request and turns the reply into errors through FetchResponseErrors,
        /// sharing its status-code rule with save, create and amend.
        /// </summary>
        public DeleteSafetyAndSecurityDeclarationResult DeleteSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var result = JsonConvert.DeserializeObject<DeleteSafetyAndSecurityDeclarationHeliosResult>(
                    serviceClient.DeleteSafetyAndSecurityDeclaration(new DeleteSafetyAndSecurityDeclarationHeliosRequest {LocalReferenceNumber = localReferenceNumber}).ResponseContent);

                return new DeleteSafetyAndSecurityDeclarationResult
                {
                    Errors = FetchResponseErrors(result?.StatusCode, result?.ResponseStatus)
                };
            }
        }

        #endregion


        #region Movement Status

        /// <summary>
        /// Records a status change for a movement. The code, reason and author are serialised with
        /// default Json.NET settings into Content, and the trader reference is also sent on the
        /// outer request. The service's reply is not read.
        /// </summary>
        public void UpdateCtcMovementStatus(string traderReference, int statusCode, string reason, string modifiedBy)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serialisedContent = JsonConvert.SerializeObject(new UpdateCtcMovementStatusHeliosRequest
                {
                    TraderReference = traderReference,
                    StatusCode = statusCode,
                    Reason = reason,
                    ModifiedBy = modifiedBy
                });

                var serviceClient = heliosWrapper.Channel;

                serviceClient.UpdateCtcMovementStatus(new UpdateCtcMovementStatusRequest
                {
                    TraderReference = traderReference,
                    Content = serialisedContent
                });
            }
        }

        #endregion Movement Status

        #region Ammendments

        /// <summary>
        /// Amends a safety and security declaration. Like save and create, it returns the sent
        /// payload and the errors derived by FetchResponseErrors.
        /// </summary>
        public AmendSafetyAndSecurityDeclarationResult AmendSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
        {
            var heliosRequest = new AmendSafetyAndSecurityDeclarationHeliosRequest
            {
                Declaration = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(safetyAndSecurityDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var amendSafetyAndSecurityResult = serviceClient.AmendSafetyAndSecurityDeclaration(new AmendHeliosSafetyAndSecurityDeclarationRequest
                {
                    Declaration = jsonString
                });

                var result = JsonConvert.DeserializeObject<AmendSafetyAndSecurityDeclarationHeliosResult>(amendSafetyAndSecurityResult.ResponseContent);

                return new AmendSafetyAndSecurityDeclarationResult
                {
                    SerializedPayload = jsonString,
                    Errors = FetchResponseErrors(result?.StatusCode, result?.ResponseStatus)
                };
            }
        }

        #endregion


        /// <summary>
        /// Returns one page of safety and security results as raw JSON text. The request details
        /// are built and serialised before the channel is taken, and a null response gives an empty
        /// string.
        /// </summary>
        public string GetFindSafetyAndSecurtyPage(HeliosQuery.HeliosQuery heliosQuery, Guid? pageToken, int pageSize)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                HeliosQueryDetails findPageRequestDetails = new HeliosQueryDetails()
                {
                    HeliosQuery = heliosQuery,
                    PageSize = pageSize,
                    PageToken = pageToken
                };

                GetFindSafetyAndSecurityPageRequest findMovementPageRequest = new GetFindSafetyAndSecurityPageRequest()
                {
                    HeliosQueryDetails = JsonConvert.SerializeObject(findPageRequestDetails,
                    new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    })
                };

                var serviceClient = heliosWrapper.Channel;

                GetFindSafetyAndSecurityPageResponse findMovementPage = serviceClient.GetFindSafetyAndSecurityPage(findMovementPageRequest);

                return findMovementPage != null ? findMovementPage.SafetyAndSecurityPageResponseContent : string.Empty;
            }
        }

        /// <summary>
        /// Stores a named arrival template built from the arrival mapper's contract. Returns null
        /// on a missing or empty reply; otherwise returns the error list.
        /// </summary>
        public CreateArrivalTemplateResult CreateArrivalTemplate(ICtcArrivalTemplate template)
        {
            var ctcArrivalTemplateRequest = new CreateArrivalTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Arrival = Ncts5ArrivalHeliosDtoMapper.ToHeliosContract(template.ArrivalTemplate)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serialisedContent = JsonConvert.SerializeObject(ctcArrivalTemplateRequest, Formatting.Indented, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });
                // Every pair of adjacent double quotes in the JSON text becomes the literal null,
                // so "Name": "" is sent as "Name": null. Properties that were null are already
                // absent because of NullValueHandling.Ignore, while empty strings now appear as
                // explicit null.
                serialisedContent = serialisedContent.Replace("\"\"", "null");
                var serviceClient = heliosWrapper.Channel;
                var createDeclarationResponse = serviceClient.CreateArrivalTemplate(
                    new CreateHeliosArrivalTemplateRequest
                    {
                        ArrivalTemplate = serialisedContent
                    });

                if (createDeclarationResponse == null || string.IsNullOrEmpty(createDeclarationResponse.ResponseContent))
                    return null;
                
                var newCtcDeclarationResponse = JsonConvert.DeserializeObject<CreateArrivalTemplateHeliosResult>(createDeclarationResponse.ResponseContent);

                var createDeclarationResult = new CreateArrivalTemplateResult()
                {
                    Errors = newCtcDeclarationResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return createDeclarationResult;
            }
        }

        /// <summary>
        /// Mirrors CreateArrivalTemplate with the update request types, including the same
        /// empty-string replacement.
        /// </summary>
        public UpdateArrivalTemplateResult UpdateArrivalTemplate(ICtcArrivalTemplate template)
        {
            var ctcArrivalTemplateRequest = new UpdateArrivalTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Arrival = Ncts5ArrivalHeliosDtoMapper.ToHeliosContract(template.ArrivalTemplate)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var serialisedContent = JsonConvert.SerializeObject(ctcArrivalTemplateRequest, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                // Applies the same replacement as CreateArrivalTemplate: adjacent double quotes
                // become null, so templates are updated and created with identical JSON rules.
                serialisedContent = serialisedContent.Replace("\"\"", "null");

                var serviceClient = heliosWrapper.Channel;

                var updateArrivalTemplateResponse = serviceClient.UpdateArrivalTemplate(
                    new UpdateHeliosArrivalTemplateRequest
                    {
                        ArrivalTemplate = serialisedContent
                    });

                if (updateArrivalTemplateResponse == null || string.IsNullOrEmpty(updateArrivalTemplateResponse.ResponseContent))
                    return null;

                var newCtcArrivalResponse = JsonConvert.DeserializeObject<UpdateArrivalTemplateHeliosResult>(updateArrivalTemplateResponse.ResponseContent);

                var updateDeclarationResult = new UpdateArrivalTemplateResult()
                {
                    Errors = newCtcArrivalResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return updateDeclarationResult;
            }
        }

        /// <summary>
        /// Always returns a result object. The template is built through the provider only when the
        /// reply contains an Arrival; otherwise the result is empty.
        /// </summary>
        public GetArrivalTemplateResult GetArrivalTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var getArrivalTemplateResponse = serviceClient.GetArrivalTemplate(new GetHeliosArrivalTemplateRequest
                {
                    TemplateName = templateName
                });

                if (getArrivalTemplateResponse == null || string.IsNullOrEmpty(getArrivalTemplateResponse.HeliosArrivalTemplateResponse))
                    return new GetArrivalTemplateResult();

                var heliosArrivalTemplate = JsonConvert.DeserializeObject<GetHeliosArrivalTemplateResult>(getArrivalTemplateResponse.HeliosArrivalTemplateResponse, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                if (heliosArrivalTemplate?.Arrival == null)
                    return new GetArrivalTemplateResult();

                var templateToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalTemplate>();
                templateToReturn.ArrivalTemplate = Ncts5ArrivalHeliosDtoMapper.ToDomain(
                    heliosArrivalTemplate.Arrival, 
                    m_DomainEntitiesProvider);
                templateToReturn.Name = heliosArrivalTemplate.Name;
                templateToReturn.Description = heliosArrivalTemplate.Description;

                return new GetArrivalTemplateResult()
                {
                    CtcArrivalTemplate = templateToReturn
                };
            }
        }

        /// <summary>
        /// Starts a guarantee report for a query. ForceRegenerate travels inside the serialised
        /// request, and the service's response string is passed unparsed into HeliosResult, which
        /// the caller receives.
        /// </summary>
        public IHeliosResult<GenerateCtGuaranteeReportResult> GenerateCtGuarenteeReport(HeliosQuery.HeliosQuery query,
            bool forceRegenerate)
        {
            var requestObject = new GenerateCtGuarenteeReportHeliosRequest()
            {
                Query = query,
                ForceRegenerate = forceRegenerate
            };
            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<GenerateCtGuaranteeReportResult>(heliosWrapper.Channel.GenerateCtGuarenteeReport(
                    new GenerateHeliosCtGuarenteeReportRequest()
                    {
                        HeliosCtGuarenteeReportsQuery = JsonConvert.SerializeObject(requestObject,
                    new JsonSerializerSettings()
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    })
                    }).HeliosCtGuarenteeReportResponse);
            }
        }

        /// <summary>
        /// Sends only the report id and wraps the raw ResponseContent in a HeliosResult.
        /// </summary>
        public IHeliosResult<CancelCtGuaranteeReportResult> CancelCtGuaranteeReport(Guid reportId)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<CancelCtGuaranteeReportResult>(heliosWrapper.Channel.CancelCtGuaranteeReport(
                    new CancelCtGuaranteeReportRequest()
                    {
                        ReportId = reportId
                    }).ResponseContent);
            }
        }

        /// <summary>
        /// Serialised before the proxy is opened with NullValueHandling.Ignore, so a null pageToken
        /// is left out of Content. ReportId is sent both inside Content and as its own field.
        /// </summary>
        public IHeliosResult<GetCtGuaranteeReportPageResult> GetCtGuaranteeReportPage(Guid reportId, Guid? pageToken)
        {
            var requestObject = new GetCtGuaranteeReportPageHeliosRequest()
            {
                ReportId = reportId,
                PageToken = pageToken
            };

            var content = JsonConvert.SerializeObject(requestObject, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            });


            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<GetCtGuaranteeReportPageResult>(heliosWrapper.Channel.GetCtGuaranteeReportPage(
                    new GetHeliosCtGuaranteeReportPageRequest()
                    {
                        ReportId = reportId,
                        Content = content
                    }).ResponseContent);
            }
        }

        /// <summary>
        /// Passes the reply text and a mapping function to HeliosResultDomain. The function
        /// receives the parsed GetHeliosIcsDeclarationResult and maps its Declaration. A null
        /// response passes null content through the null-conditional operator.
        /// </summary>
        public IHeliosResult<IIcsDeclaration> GetIcsDeclaration(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var heliosIcsDeclarationRequest = new GetHeliosIcsDeclarationRequest()
                {
                    LocalReferenceNumber = localReferenceNumber
                };

                var getIcsDeclarationResponse = serviceClient.GetIcsDeclaration(heliosIcsDeclarationRequest);

                return new HeliosResultDomain<IIcsDeclaration, GetHeliosIcsDeclarationResult>(
                    getIcsDeclarationResponse?.ResponseContent,
                    x => IcsDeclarationHeliosDtoMapper.ToDomain(x.Declaration, m_DomainEntitiesProvider));
            }
        }

        /// <summary>
        /// Maps and serialises the Ics declaration inside the using block, sends it, and wraps the
        /// reply in HeliosResult.
        /// </summary>
        public IHeliosResult<CreateIcsDeclarationResult> CreateIcsDeclaration(IIcsDeclaration heliosRequest)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var heliosRequestDto = IcsDeclarationHeliosDtoMapper.ToHeliosContract(heliosRequest);
                var jsonString = JsonConvert.SerializeObject(
                    new CreateIcsDeclarationHeliosRequest
                    {
                        Declaration = heliosRequestDto
                    },
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var serviceClient = heliosWrapper.Channel;
                var createIcsDeclarationResponse = serviceClient.CreateIcsDeclaration(new CreateHeliosIcsDeclarationRequest
                {
                    DeclarationToSave = jsonString
                });

                HeliosResult<CreateIcsDeclarationResult> createIcsDeclarationResult =
                    new HeliosResult<CreateIcsDeclarationResult>(createIcsDeclarationResponse?.ResponseContent);

                // SerializedPayload is attached only when HeliosResult produced a Result, so a
                // caller cannot expect the payload when Result is null.
                if (createIcsDeclarationResult.Result != null)
                    createIcsDeclarationResult.Result.SerializedPayload = jsonString;

                return createIcsDeclarationResult;
            }
        }

        /// <summary>
        /// Same shape as CreateIcsDeclaration with the save request types. The payload is again
        /// attached only to a non-null Result.
        /// </summary>
        public IHeliosResult<SaveIcsDeclarationResult> SaveIcsDeclaration(IIcsDeclaration icsDeclaration)
        {
            var heliosRequest = new SaveIcsDeclarationHeliosRequest
            {
                Declaration = IcsDeclarationHeliosDtoMapper.ToHeliosContract(icsDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                var saveIcsDeclarationResponse = serviceClient.SaveIcsDeclaration(new SaveHeliosIcsDeclarationRequest
                {
                    DeclarationToSave = jsonString
                });

                HeliosResult<SaveIcsDeclarationResult> saveIcsDeclarationResult =
                    new HeliosResult<SaveIcsDeclarationResult>(saveIcsDeclarationResponse?.ResponseContent);

                if (saveIcsDeclarationResult.Result != null)
                    saveIcsDeclarationResult.Result.SerializedPayload = jsonString;

                return saveIcsDeclarationResult;
            }
        }

        /// <summary>
        /// Unlike the template find pages, Ignore is set here, so a null page token is left out of
        /// the JSON. The reply is wrapped in HeliosResult as a FindPageResult of FindIcsPageResult.
        /// </summary>
        public IHeliosResult<FindPageResult<FindIcsPageResult>> FindIcsPage(HeliosQuery.HeliosQuery heliosQuery, Guid? pageToken, int pageSize)
        {
            var findPageRequestDetails = new HeliosQueryDetails
            {
                PageToken = pageToken,
                PageSize = pageSize,
                HeliosQuery = heliosQuery
            };

            var content = JsonConvert.SerializeObject(findPageRequestDetails, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            });

            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<FindPageResult<FindIcsPageResult>>(heliosWrapper.Channel.FindIcsPage(new HeliosFindIcsPageRequest
                {
                    HeliosQueryDetails = content
                }).ResponseContent);
            }
        }

        /// <summary>
        /// Deletes an Ics declaration by local reference number and wraps the raw reply in
        /// HeliosResult.
        /// </summary>
        public IHeliosResult<DeleteIcsDeclarationResult> DeleteIcsDeclaration(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<DeleteIcsDeclarationResult>(
                    heliosWrapper.Channel.DeleteIcsDeclaration(new DeleteHeliosIcsDeclarationRequest
                    {
                        LocalReferenceNumber = localReferenceNumber
                    }).ResponseContent);
            }
        }

        /// <summary>
        /// Sends the amended Ics declaration as JSON and returns the wrapped reply, with
        /// SerializedPayload set only when a Result exists.
        /// </summary>
        public IHeliosResult<AmendIcsDeclarationResult> AmendIcsDeclaration(IIcsDeclaration icsDeclaration)
        {
            var heliosRequest = new AmendIcsDeclarationHeliosRequest
            {
                Declaration = IcsDeclarationHeliosDtoMapper.ToHeliosContract(icsDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                var amendIcsDeclarationResponse = serviceClient.AmendIcsDeclaration(new AmendHeliosIcsDeclarationRequest()
                {
                    Declaration = jsonString
                });

                HeliosResult<AmendIcsDeclarationResult> amendIcsDeclarationResult =
                    new HeliosResult<AmendIcsDeclarationResult>(amendIcsDeclarationResponse?.ResponseContent);

                if (amendIcsDeclarationResult.Result != null)
                    amendIcsDeclarationResult.Result.SerializedPayload = jsonString;

                return amendIcsDeclarationResult;
            }
        }

        /// <summary>
        /// Maps the ImportControlSystemNotification from the reply to the domain. Returns null for
        /// no response, empty content, or a reply without a notification.
        /// </summary>
        public IIcsDeclarationNotification GetIcsDeclarationNotification(string localReferenceNumber, Guid messageId)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var response = serviceClient.GetIcsDeclarationNotification(new GetIcsDeclarationNotificationHeliosRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MessageId = messageId
                });

                if (response == null || string.IsNullOrEmpty(response.IcsDeclarationNotification))
                    return null;

                var notification = JsonConvert.DeserializeObject<GetHeliosIcsDeclarationNotificationResult>(response.IcsDeclarationNotification, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                }).ImportControlSystemNotification;

                var responseFound = notification != null
                    ? IcsDeclarationNotificationHeliosDtoMapper.ToDomain(notification, m_DomainEntitiesProvider)
                    : null;

                return responseFound;
            }
        }

        /// <summary>
        /// Empty text is reported as null, so callers only ever see null or non-empty XML.
        /// </summary>
        public string GetIcsXmlMessage(Guid heliosMessageId, string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var response = serviceClient.GetIcsXmlMessage(new GetIcsXmlMessageRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    HeliosMessageId = heliosMessageId
                });

                if (response == null || string.IsNullOrEmpty(response.XmlMessage))
                    return null;

                return response.XmlMessage;
            }
        }


        #region CDS

        /// <summary>
        /// A new CdsDeclarationHeliosDtoMapper is created per call. The local reference number is
        /// copied both into the JSON body and onto the outer request.
        /// </summary>
        public IHeliosResult<SaveCdsDeclarationResult> SaveCdsImportDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var heliosRequest = new SaveCdsDeclarationHeliosRequest
            {
                DeclarationToSave = new CdsDeclarationHeliosDtoMapper().MapDeclaration(cdsDeclaration),
                LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var serviceClient = heliosWrapper.Channel;
                var saveCdsImportDeclarationResponse = serviceClient.SaveCdsImportDeclaration(new SaveHeliosCdsDeclarationRequest
                {
                    DeclarationToSave = jsonString,
                    LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber
                });

                HeliosResult<SaveCdsDeclarationResult> saveCdsImportDeclarationResult =
                    new HeliosResult<SaveCdsDeclarationResult>(saveCdsImportDeclarationResponse?.ResponseContent);

                if (saveCdsImportDeclarationResult.Result != null)
                    saveCdsImportDeclarationResult.Result.SerializedPayload = jsonString;

                return saveCdsImportDeclarationResult;
            }
        }

        /// <summary>
        /// Identical to the import save except for the service operation it calls. The request and
        /// result types are shared, and the local variable names still say import.
        /// </summary>
        public IHeliosResult<SaveCdsDeclarationResult> SaveCdsExportDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var heliosRequest = new SaveCdsDeclarationHeliosRequest()
            {
                DeclarationToSave = new CdsDeclarationHeliosDtoMapper().MapDeclaration(cdsDeclaration),
                LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                var serviceClient = heliosWrapper.Channel;
                var saveCdsImportDeclarationResponse = serviceClient.SaveCdsExportDeclaration(new SaveHeliosCdsDeclarationRequest
                {
                    DeclarationToSave = jsonString,
                    LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber
                });

                HeliosResult<SaveCdsDeclarationResult> saveCdsImportDeclarationResult =
                    new HeliosResult<SaveCdsDeclarationResult>(saveCdsImportDeclarationResponse?.ResponseContent);

                if (saveCdsImportDeclarationResult.Result != null)
                    saveCdsImportDeclarationResult.Result.SerializedPayload = jsonString;

                return saveCdsImportDeclarationResult;
            }
        }

        /// <summary>
        /// Amend requests carry the mapped declaration only inside the JSON; no local reference
        /// number is set on the outer request.
        /// </summary>
        public IHeliosResult<AmendCdsDeclarationResult> AmendCdsImportDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var heliosRequest = new AmendCdsDeclarationHeliosRequest
            {
                AmendedDeclarationToSave = new CdsDeclarationHeliosDtoMapper().MapDeclaration(cdsDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                var amendCdsImportDeclarationResponse = serviceClient.AmendCdsImportDeclaration(new AmendHeliosCdsDeclarationRequest
                {
                    Declaration = jsonString
                });

                HeliosResult<AmendCdsDeclarationResult> amendCdsImportDeclarationResult =
                    new HeliosResult<AmendCdsDeclarationResult>(amendCdsImportDeclarationResponse?.ResponseContent);

                if (amendCdsImportDeclarationResult.Result != null)
                    amendCdsImportDeclarationResult.Result.SerializedPayload = jsonString;

                return amendCdsImportDeclarationResult;
            }
        }

        /// <summary>
        /// Matches AmendCdsImportDeclaration but calls the export amend operation.
        /// </summary>
        public IHeliosResult<AmendCdsDeclarationResult> AmendCdsExportDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var heliosRequest = new AmendCdsDeclarationHeliosRequest
            {
                AmendedDeclarationToSave = new CdsDeclarationHeliosDtoMapper().MapDeclaration(cdsDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                var amendCdsImportDeclarationResponse = serviceClient.AmendCdsExportDeclaration(new AmendHeliosCdsDeclarationRequest
                {
                    Declaration = jsonString
                });

                HeliosResult<AmendCdsDeclarationResult> amendCdsExportDeclarationResult =
                    new HeliosResult<AmendCdsDeclarationResult>(amendCdsImportDeclarationResponse?.ResponseContent);

                if (amendCdsExportDeclarationResult.Result != null)
                    amendCdsExportDeclarationResult.Result.SerializedPayload = jsonString;

                return amendCdsExportDeclarationResult;
            }
        }

        /// <summary>
        /// Deletes a CDS declaration by local reference number and wraps the raw reply in
        /// HeliosResult.
        /// </summary>
        public IHeliosResult<DeleteCdsDeclarationResult> DeleteCdsDeclaration(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<DeleteCdsDeclarationResult>(
                    heliosWrapper.Channel.DeleteCdsDeclaration(new DeleteHeliosCdsDeclarationRequest
                    {
                        LocalReferenceNumber = localReferenceNumber
                    }).ResponseContent);
            }
        }

        /// <summary>
        /// The offline export request carries only the mapped declaration, with no separate
        /// reference on the outer request. SerializedPayload is attached when a Result exists.
        /// </summary>
        public IHeliosResult<SaveCdsOfflineExportDeclarationResult> SaveCdsExportOfflineDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var heliosRequest = new SaveCdsOfflineExportDeclarationHeliosRequest()
            {
                DeclarationToSave = new CdsDeclarationHeliosDtoMapper().MapDeclaration(cdsDeclaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var jsonString = JsonConvert.SerializeObject(heliosRequest,
                    Formatting.Indented,
                    new JsonSerializerSettings
                    {
                        NullValueHandling = NullValueHandling.Ignore,
                        DateTimeZoneHandling = DateTimeZoneHandling.Utc
                    });

                IHeliosGatewayService serviceClient = heliosWrapper.Channel;
                var saveCdsExportOfflineDeclarationResponse = serviceClient.SaveCdsOfflineExportDeclaration(new SaveHeliosCdsOfflineExportDeclarationRequest
                {
                    DeclarationToSave = jsonString
                });

                HeliosResult<SaveCdsOfflineExportDeclarationResult> saveCdsExportOfflineDeclarationResult =
                    new HeliosResult<SaveCdsOfflineExportDeclarationResult>(saveCdsExportOfflineDeclarationResponse?.ResponseContent);

                if (saveCdsExportOfflineDeclarationResult.Result != null)
                    saveCdsExportOfflineDeclarationResult.Result.SerializedPayload = jsonString;

                return saveCdsExportOfflineDeclarationResult;
            }
        }

        /// <summary>
        /// Keyed by movement reference number rather than local reference number.
        /// </summary>
        public IHeliosResult<DeleteCdsOfflineExportAssociatedDeclarationResult> DeleteCdsOfflineExportAssociatedDeclaration(
            string movementReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                return new HeliosResult<DeleteCdsOfflineExportAssociatedDeclarationResult>(
                    heliosWrapper.Channel.DeleteCdsOfflineExportAssociatedDeclaration(new DeleteHeliosCdsOfflineExportAssociatedDeclarationRequest
                    {
                        MovementReferenceNumber = movementReferenceNumber
                    }).ResponseContent);
            }
        }

        #endregion


        #region IcsDeclarationTemplate

        /// <summary>
        /// Uses the Ics declaration mapper for the template body. The local variable is named
        /// ctcDeclarationTemplateRequest but holds an Ics request.
        /// </summary>
        public CreateIcsDeclarationTemplateResult CreateIcsDeclarationTemplate(IIcsDeclarationTemplate template)
        {
            var ctcDeclarationTemplateRequest = new CreateIcsDeclarationTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Declaration = IcsDeclarationHeliosDtoMapper.ToHeliosContract(template.Declaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var declarationContent = JsonConvert.SerializeObject(ctcDeclarationTemplateRequest, Formatting.Indented, new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                var serviceClient = heliosWrapper.Channel;
                var createIcsDeclarationTemplateResponse = serviceClient.CreateIcsDeclarationTemplate(
                    new CreateHeliosIcsDeclarationTemplateRequest
                    {
                        DeclarationTemplate = declarationContent
                    });

                if (createIcsDeclarationTemplateResponse == null || string.IsNullOrEmpty(createIcsDeclarationTemplateResponse.ResponseContent))
                    return null;
                
                var newIcsDeclarationTemplateResponse = JsonConvert.DeserializeObject<CreateIcsDeclarationTemplateHeliosResult>(createIcsDeclarationTemplateResponse.ResponseContent);

                var createDeclarationTemplateResult = new CreateIcsDeclarationTemplateResult
                {
                    Errors = newIcsDeclarationTemplateResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return createDeclarationTemplateResult;
            }
        }

        /// <summary>
        /// Same request shape as the Ctc template find pages: a null page token is written
        /// explicitly, and the reply is parsed into HeliosFindIcsDeclarationTemplateResponse with
        /// local dates.
        /// </summary>
        public HeliosFindIcsDeclarationTemplateResponse GetIcsDeclarationTemplateFindPage(
            HeliosQuery.HeliosQuery query, Guid? pageToken, int pageSize)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var findPageRequestDetails = new HeliosQueryDetails
                {
                    HeliosQuery = query,
                    PageSize = pageSize,
                    PageToken = pageToken
                };

                var serviceClient = heliosWrapper.Channel;
                var findIcsPageResponse = serviceClient.GetIcsDeclarationTemplateFindPage(
                    new GetIcsDeclarationTemplateFindPageRequest
                    {
                        HeliosQueryDetails = JsonConvert.SerializeObject(findPageRequestDetails, new JsonSerializerSettings
                        {
                            DateTimeZoneHandling = DateTimeZoneHandling.Utc
                        })
                    });

                var declarationData = JsonConvert.DeserializeObject<HeliosFindIcsDeclarationTemplateResponse>(
                    findIcsPageResponse.ResponseContent,
                    new JsonSerializerSettings
                    {
                        DateTimeZoneHandling = DateTimeZoneHandling.Local
                    });

                return declarationData;
            }
        }

        /// <summary>
        /// Mirrors CreateIcsDeclarationTemplate with the update request types. Returns null on a
        /// missing or empty reply.
        /// </summary>
        public UpdateIcsDeclarationTemplateResult UpdateIcsDeclarationTemplate(IIcsDeclarationTemplate template)
        {
            var ctcDeclarationTemplateRequest = new UpdateIcsDeclarationTemplateRequest
            {
                Name = template.Name,
                Description = template.Description,
                Declaration = IcsDeclarationHeliosDtoMapper.ToHeliosContract(template.Declaration)
            };

            using (var heliosWrapper = GetDisposableProxy())
            {
                var declarationContent = JsonConvert.SerializeObject(ctcDeclarationTemplateRequest, Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                });

                var serviceClient = heliosWrapper.Channel;

                var updateIcsDeclarationTemplateResponse = serviceClient.UpdateIcsDeclarationTemplate(
                    new UpdateHeliosIcsDeclarationTemplateRequest()
                    {
                        DeclarationTemplate = declarationContent
                    });

                if (updateIcsDeclarationTemplateResponse == null || string.IsNullOrEmpty(updateIcsDeclarationTemplateResponse.ResponseContent))
                    return null;

                var newIcsDeclarationResponse = JsonConvert.DeserializeObject<UpdateIcsDeclarationTemplateHeliosResult>(updateIcsDeclarationTemplateResponse.ResponseContent);

                var updateDeclarationResult = new UpdateIcsDeclarationTemplateResult()
                {
                    Errors = newIcsDeclarationResponse?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };

                return updateDeclarationResult;
            }
        }

        /// <summary>
        /// The lambda repackages Name, Description and DeclarationTemplate from the parsed reply
        /// into an IcsDeclarationTemplateHeliosDto, the input type that the template mapper takes.
        /// </summary>
        public IHeliosResult<IIcsDeclarationTemplate> GetIcsDeclarationTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var heliosIcsDeclarationTemplate = new GetHeliosIcsDeclarationTemplateRequest
                {
                    TemplateName = templateName
                };

                var getIcsDeclarationTemplateResponse = serviceClient.GetIcsDeclarationTemplate(heliosIcsDeclarationTemplate);

                return new HeliosResultDomain<IIcsDeclarationTemplate, GetHeliosIcsDeclarationTemplateResult>(
                    getIcsDeclarationTemplateResponse?.ResponseContent,
                    x => IcsDeclarationTemplateHeliosDtoMapper.ToDomain(new IcsDeclarationTemplateHeliosDto()
                    {
                        Name = x.Name,
                        Description = x.Description,
                        DeclarationTemplate = x.DeclarationTemplate
                    }, m_DomainEntitiesProvider));
            }
        }

        /// <summary>
        /// Deletes an Ics template by name. A missing or empty reply yields an empty result object
        /// rather than null.
        /// </summary>
        public DeleteIcsDeclarationTemplateResult DeleteIcsDeclarationTemplate(string templateName)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;

                var deleteDeclarationTemplateResponse = serviceClient.DeleteIcsDeclarationTemplate(new DeleteIcsDeclarationTemplateRequest
                {
                    TemplateName = templateName
                }
                );

                if (string.IsNullOrEmpty(deleteDeclarationTemplateResponse?.ResponseContent))
                    return new DeleteIcsDeclarationTemplateResult();

                var result = JsonConvert.DeserializeObject<DeleteIcsDeclarationTemplateHeliosResult>(deleteDeclarationTemplateResponse.ResponseContent, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Local
                });

                return new DeleteIcsDeclarationTemplateResult
                {
                    Errors = result?.ResponseStatus?.Errors?.Select(x => x.Message).ToList() ?? new List<string>()
                };
            }
        }

        #endregion IcsDeclarationTemplate


        #region IcsDeclarationReport

        /// <summary>
        /// Returns the Stream produced by the service operation. The using block disposes the proxy
        /// wrapper as the method returns, before the caller reads from the stream.
        /// </summary>
        public Stream GenerateIcsDeclarationReport(string localReferenceNumber)
        {
            using (var heliosWrapper = GetDisposableProxy())
            {
                var serviceClient = heliosWrapper.Channel;
                return serviceClient.GenerateIcsDeclarationReport(new GenerateHeliosIcsDeclarationReportRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });
            }
        }

        #endregion
    }
}
