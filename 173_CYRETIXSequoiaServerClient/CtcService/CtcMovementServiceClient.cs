using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Server.Client.CtcService.MovementState;
using Omu.ValueInjecter;
using System.IO;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    /// <summary>
    /// Client over ICtcService. The base ServiceClient receives the endpoint name and, in two
    /// constructors, a credential, and supplies GetDisposableProxy; this class only builds requests
    /// and maps responses.
    /// </summary>
    public class CtcServiceClient : ServiceClient<ICtcService>, ICtcServiceClient
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// One logger shared by all instances. In a static field initializer the current method is
        /// the type initializer, so DeclaringType resolves to CtcServiceClient itself.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Endpoint-only constructor: no credential is passed to the base and
        /// m_DomainEntitiesProvider stays null.
        /// </summary>
        public CtcServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            // All four constructors log the endpoint name at debug level, so each new client
            // instance leaves one such entry.
            Logger.Debug(x => x.Message(string.Format("Creating a new CtcService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        /// Adds a credential, handed to the base ServiceClient; the entities provider still stays
        /// null.
        /// </summary>
        public CtcServiceClient(string configurationEndPointName, ICredential credential) : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message(string.Format("Creating a new CtcService using endpoint name:[{0}]", configurationEndPointName)));
        }

        public CtcServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new CtcService using endpoint name:[{0}]", configurationEndPointName)));
        }

        public CtcServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider) : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new CtcService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        /// Fetches one page of movement search results. nextPageToken is forwarded unchanged, and
        /// the returned page's NextPageToken is copied from the response so the caller can pass it
        /// on a later call.
        /// </summary>
        public CtcMovementFindPage GetCtcMovementFindPage(ISequoiaQuery query, Guid? nextPageToken)
        {
            var movementFindPage = new CtcMovementFindPage();

            // Declared outside the using block so that the response can be mapped after the proxy
            // has been disposed; unlike the other methods, the mapping below runs with no open
            // proxy.
            GetCtcMovementFindPageResponse response;
            using (var client = GetDisposableProxy())
            {
                response = client.Channel.GetCtcMovementFindPage(
                    new GetCtcMovementFindPageRequest
                    {
                        Query = query.ToDto(),
                        NextPageToken = nextPageToken
                    });
            }

            // A null FindResults adds no rows, but the paging fields below are still copied, so
            // the caller gets the server's token, last-page flag and total even on a page with no
            // results.
            if (response.FindResults != null)
            {
                foreach (var result in response.FindResults)
                {
                    var movementResult = new CtcMovementFindResult();
                    // InjectFrom copies the properties whose names and types match between the
                    // result DTO and the domain result.
                    movementResult.InjectFrom(result);
                    // External references need conversion through the mapper and the provider, so
                    // they are assigned explicitly after the bulk copy and replace whatever
                    // InjectFrom set.
                    movementResult.ExternalReferences = result.ExternalReferences.ToDomain(m_DomainEntitiesProvider);
                    movementFindPage.Results.Add(movementResult);
                }
            }

            movementFindPage.NextPageToken = response.NextPageToken;
            movementFindPage.IsLastPage = response.IsLastPage;
            movementFindPage.TotalNumberOfRecords = response.TotalNumberOfRecords;
            return movementFindPage;
        }

        /// <summary>
        /// Sends a new movement and returns the movement the service sends back, mapped to the
        /// domain; null when the response carries no movement.
        /// </summary>
        public ICtcMovement CreateMovement(ICtcMovement movement)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.CreateMovement(
                    new CreateNctsCtcMovementRequest
                    {
                        CtcMovement = movement.ToDto()
                    });

                return response.CtcMovement?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Loads a movement by trader reference together with its associated entities and the
        /// summaries of its declarations, arrivals and unloading remarks.
        /// </summary>
        public CtcMovementInformation GetCtcMovement(string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcMovement(
                    new GetCtcMovementRequest
                    {
                        TraderReference = traderReference
                    });

                // Every list is materialised with ToList inside the using block, so the returned
                // object holds plain lists and no deferred query over the response. Summaries are
                // built by copying named fields, so a field added to a summary DTO reaches the
                // domain only if it is also added here.
                return new CtcMovementInformation
                {
                    CtcMovement = response.CtcMovement?.ToDomain(m_DomainEntitiesProvider),
                    AssociatedEntities = response.AssociatedEntities.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList(),
                    CtcDeclarationSummaries = response.CtcDeclarationSummaries.Select(declarationSummary => new CtcDeclarationSummary
                    {
                        IsSimplified = declarationSummary.IsSimplified,
                        GuaranteeReference = declarationSummary.GuaranteeReference,
                        LatestStatus = declarationSummary.LatestStatus,
                        StatusCode = declarationSummary.StatusCode,
                        LatestStatusTimeUtc = declarationSummary.LatestStatusTimeUtc,
                        LocalReferenceNumber = declarationSummary.LocalReferenceNumber,
                        DeclarationId = declarationSummary.DeclarationId,
                        ReferenceAmount = declarationSummary.ReferenceAmount,
                        MovementReferenceNumber = declarationSummary.MovementReferenceNumber
                    }).ToList(),
                    CtcArrivalSummaries = response.CtcArrivalSummaries.Select(arrivalSummary => new CtcArrivalSummary
                    {
                        ArrivalId = arrivalSummary.ArrivalId,
                        ArrivalType = arrivalSummary.ArrivalType,
                        LatestStatus = arrivalSummary.LatestStatus,
                        LatestStatusTimeUtc = arrivalSummary.LatestStatusTimeUtc,
                        MovementReferenceNumber = arrivalSummary.MovementReferenceNumber
                    }).ToList(),
                    CtcUnloadingRemarksSummaries = response.CtcUnloadingRemarksSummaries.Select(ctcUnloadingRemarksSummary => new CtcUnloadingRemarksSummary
                    {
                        MovementReferenceNumber = ctcUnloadingRemarksSummary.MovementReferenceNumber,
                        UnloadingComplete = ctcUnloadingRemarksSummary.UnloadingComplete,
                        UnloadingDate = ctcUnloadingRemarksSummary.UnloadingDate,
                        LatestStatus = ctcUnloadingRemarksSummary.LatestStatus,
                        LatestStatusTimeUtc = ctcUnloadingRemarksSummary.LatestStatusTimeUtc
                    }).ToList()
                };
            }
        }

        /// <summary>
        /// Sends the movement and all its associated entities in one request, each associated
        /// entity converted with its own ToDto; nothing comes back to the caller.
        /// </summary>
        public void UpdateMovement(ICtcMovement movement, IList<ICtcMovementAssociatedEntity> associatedEntities)
        {
            Logger.Debug(x => x.Message("About to update a Ctcmovement"));
            using (var client = GetDisposableProxy())
            {
                client.Channel.UpdateMovement(
                    new UpdateNctsCtcMovementRequest
                    {
                        CtcMovement = movement.ToDto(),
                        AssociatedEntities = associatedEntities.Select(x => x.ToDto()).ToList()
                    });
            }
        }

        /// <summary>
        /// Saves a declaration and returns the DeclarationId carried in the response.
        /// </summary>
        public Guid SaveCtcDeclaration(ICtcDeclaration declaration)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.SaveCtcDeclaration(
                    new SaveCtcDeclarationRequest
                    {
                        CtcDeclaration = declaration.ToDto()
                    });
                return response.DeclarationId;
            }
        }

        /// <summary>
        /// Looks a declaration up by local reference number and trader reference; null when the
        /// response carries none.
        /// </summary>
        public ICtcDeclaration GetCtcDeclaration(string localReferenceNumber, string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcDeclaration(
                    new GetCtcDeclarationRequest
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        TraderReference = traderReference
                    });
                return response.CtcDeclaration?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Returns the response's Errors list as it arrives, with no copy and no replacement of a
        /// null list.
        /// </summary>
        public IList<string> GetErrorsForMessageId(string traderReferenceNumber, Guid messageId)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetErrorsByMessageId(
                    new GetErrorsByMessageIdRequest
                    {
                        TraderReferenceNumber = traderReferenceNumber,
                        MessageId = messageId
                    }
                );

                return response.Errors;
            }
        }

        /// <summary>
        /// Removes a declaration identified by local reference number and trader reference number;
        /// no value is returned to report the outcome.
        /// </summary>
        public void DeleteCtcDeclaration(string localReferenceNumber, string traderReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.DeleteCtcDeclaration(
                    new DeleteCtcDeclarationRequest
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        TraderReferenceNumber = traderReferenceNumber
                    });
            }
        }

        /// <summary>
        /// Cancels the movement for a trader reference; no result is returned.
        /// </summary>
        public void CancelCtcMovement(string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.CancelCtcMovement(
                    new CancelCtcMovementRequest
                    {
                        TraderReference = traderReference
                    });
            }
        }

        /// <summary>
        /// Fetches the raw XML of one message; heliosMessageId is sent as the request's MessageId
        /// and traderReference as TraderReferenceNumber.
        /// </summary>
        public string GetRawCtcMessage(Guid heliosMessageId, string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetRawCtcMessage(
                    new GetRawCtcMessageRequest
                    {
                        MessageId = heliosMessageId,
                        TraderReferenceNumber = traderReference
                    });

                // The response itself is null-conditional here too, so a null response or a null
                // message both yield null.
                return response?.XmlMessage;
            }
        }

        /// <summary>
        /// Asks the service to produce a TAD report for one declaration; the report itself is not
        /// returned by this call.
        /// </summary>
        public void GenerateTadReport(string traderReference, string localReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.GenerateTadReport(new GenerateTadReportRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    TraderReference = traderReference
                });
            }
        }

        /// <summary>
        /// Pages through declaration templates with the same query-plus-token scheme as the
        /// movement search.
        /// </summary>
        public CtcDeclarationTemplateFindPage GetCtcDeclarationTemplateFindPage(ISequoiaQuery sequoiaQuery, Guid? nextPageToken)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcDeclarationTemplateFindPage(new GetCtcDeclarationTemplateFindPageRequest
                {
                    SequoiaQuery = sequoiaQuery.ToDto(),
                    NextPageToken = nextPageToken
                });
                
                // Unlike the movement search, a missing response or result list yields a blank
                // page with default paging fields, dropping any token or total the response held.
                if (response?.FindResults == null)
                {
                    return new CtcDeclarationTemplateFindPage();
                }

                // Only the five listed fields are copied into each template result; the template
                // body is fetched separately by name.
                return new CtcDeclarationTemplateFindPage
                {
                    IsLastPage = response.IsLastPage,
                    NextPageToken = response.NextPageToken,
                    TotalNumberOfRecords = response.TotalNumberOfRecords,
                    Results = response.FindResults.Select(x => new CtcDeclarationTemplateFindResult
                                                               {
                                                                   Type = x.Type,
                                                                   Name = x.Name,
                                                                   Description = x.Description,
                                                                   CreatedBy = x.CreatedBy,
                                                                   CreatedOn = x.CreatedOn
                                                               }).ToList()
                };
            }
        }

        /// <summary>
        /// Sends a new declaration template converted with ToDto; nothing is returned.
        /// </summary>
        public void CreateDeclarationTemplate(ICtcDeclarationTemplate template)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.CreateDeclarationTemplate(new CreateDeclarationTemplateRequest
                {
                    CtcDeclarationTemplate = template.ToDto()
                });
            }
        }

        /// <summary>
        /// Sends an edited declaration template; same request shape as create.
        /// </summary>
        public void UpdateDeclarationTemplate(ICtcDeclarationTemplate template)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.UpdateDeclarationTemplate(new UpdateDeclarationTemplateRequest
                {
                    CtcDeclarationTemplate = template.ToDto()
                });
            }
        }

        /// <summary>
        /// Loads a declaration template by name; null when the response has none.
        /// </summary>
        public ICtcDeclarationTemplate GetDeclarationTemplate(string templateName)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetDeclarationTemplate(new GetDeclarationTemplateRequest
                {
                    TemplateName = templateName
                });

                return response.CtcDeclarationTemplate?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes a declaration template by name.
        /// </summary>
        public void DeleteCtcDeclarationTemplate(string templateName)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.DeleteCtcDeclarationTemplate(new DeleteCtcDeclarationTemplateRequest
                {
                    TemplateName = templateName
                });
            }
        }

        /// <summary>
        /// Loads one logged message by id and trader reference number; both the response and its
        /// ResponseMessage are null-conditional, so either being null gives null.
        /// </summary>
        public ICtcResponse GetMessageById(Guid messageLogId, string traderReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetMessageById(new GetMessageByIdRequest
                {
                    MessageLogId = messageLogId,
                    TraderReferenceNumber = traderReferenceNumber
                });
                return response?.ResponseMessage?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends an empty request and returns the date from the response unchanged.
        /// </summary>
        public DateTime GetTransitionalPeriodEndDate()
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetTransitionalPeriodEndDate(new GetTransitionalPeriodEndDateRequest());
                return response.TransitionalPeriodEndDate;
            }
        }

        /// <summary>
        /// Returns declaration information rows for a query; a null list from the service becomes
        /// an empty list, so callers can enumerate without a null check.
        /// </summary>
        public IList<CtcDeclarationInformation> GetCtcDeclarationInformation(ISequoiaQuery query)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcDeclarationInformation(
                    new GetCtcDeclarationInformationRequest
                    {
                        Query = query.ToDto()
                    });

                if (response.CtcDeclarationInformationList == null)
                    return new List<CtcDeclarationInformation>();

                return response.CtcDeclarationInformationList.Select(
                    x
                        =>
                    {
                        var ctcDeclarationInformation = new CtcDeclarationInformation();
                        // Each row is filled by InjectFrom alone, so only properties whose names
                        // and types match are set; the entities provider is not used here.
                        ctcDeclarationInformation.InjectFrom(x);
                        return ctcDeclarationInformation;
                    }).ToList();
            }
        }

        /// <summary>
        /// Same shape as GetCtcDeclarationInformation for movement rows: a null list gives an empty
        /// list and each row is copied with InjectFrom.
        /// </summary>
        public IList<CtcMovementGlobalFindInformation> GetCtcMovementInformation(ISequoiaQuery query)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcMovementInformation(
                    new GetCtcMovementInformationRequest
                    {
                        Query = query.ToDto()
                    });

                if (response.CtcMovementInformationList == null)
                    return new List<CtcMovementGlobalFindInformation>();

                return response.CtcMovementInformationList.Select(
                    x
                        =>
                    {
                        var ctcMovementInformation = new CtcMovementGlobalFindInformation();
                        ctcMovementInformation.InjectFrom(x);
                        return ctcMovementInformation;
                    }).ToList();
            }
        }

        /// <summary>
        /// Saves an arrival and returns the ArrivalId from the response.
        /// </summary>
        public Guid SaveCtcArrival(ICtcArrival arrival)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.SaveCtcArrival(
                    new SaveCtcArrivalRequest
                    {
                        CtcArrival = arrival.ToDto()
                    });
                return response.ArrivalId;
            }
        }

        /// <summary>
        /// Loads the arrival for a trader reference and movement reference number.
        /// </summary>
        public ICtcArrival GetCtcArrival(string traderReference, string movementReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcArrival(
                    new GetCtcArrivalRequest
                    {
                        TraderReference = traderReference,
                        MovementReferenceNumber = movementReferenceNumber
                    });

               var ctcArrival = response.CtcArrival?.ToDomain(m_DomainEntitiesProvider);

                // A found arrival has its TraderReference overwritten with the argument, so
                // callers always see the reference they asked with, whatever the mapper produced;
                // a missing arrival is returned as null.
                if (ctcArrival != null)
                {
                    ctcArrival.TraderReference = traderReference;
                }
               return ctcArrival;
            }
        }

        /// <summary>
        /// Deletes one arrival; the traderReference argument is sent in the TraderReferenceNumber
        /// field.
        /// </summary>
        public void DeleteCtcArrival(string traderReference, string movementReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.DeleteCtcArrival(new DeleteCtcArrivalRequest
                {
                    TraderReferenceNumber = traderReference,
                    MovementReferenceNumber = movementReferenceNumber
                });
            }
        }

        /// <summary>
        /// Loads the declaration linked to one message for a trader reference; null when the
        /// response carries none.
        /// </summary>
        public ICtcDeclaration GetUnloadingPermissionArrivedDeclaration(string traderReference, Guid messageId)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetUnloadingPermissionArrivedDeclaration(
                     new GetUnloadingPermissionArrivedDeclarationRequest
                     {
                         MessageId = messageId,
                         TraderReference = traderReference
                     });

                return response.CtcDeclaration?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Requests an unloading permission report for one message of a movement; no report data
        /// comes back.
        /// </summary>
        public void GenerateUnloadingPermissionReport(string traderReference, string movementReferenceNumber, Guid messageId)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.GenerateUnloadingPermissionReport(new GenerateUnloadingPermissionReportRequest
                {
                    MovementReferenceNumber = movementReferenceNumber,
                    TraderReference = traderReference,
                    MessageId = messageId
                });
            }
        }

        /// <summary>
        /// Returns the arrived declaration and the unloading remarks of one movement together in a
        /// single result.
        /// </summary>
        public GetCtcUnloadingRemarksResult GetCtcUnloadingRemarks(string traderReference, string movementReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcUnloadingRemarks(new GetCtcUnloadingRemarksRequest
                {
                    TraderReference = traderReference,
                    MovementReferenceNumber = movementReferenceNumber
                });

                return new GetCtcUnloadingRemarksResult
                {
                    CtcArrivedDeclaration = response.CtcArrivedDeclaration.ToDomain(m_DomainEntitiesProvider),
                    CtcUnloadingRemarks = response.CtcUnloadingRemarks.ToDomain(m_DomainEntitiesProvider)
                };
            }
        }

        /// <summary>
        /// Saves unloading remarks and returns UnloadingRemarksId from the response.
        /// </summary>
        public Guid SaveCtcUnloadingRemarks(ICtcUnloadingRemarks unloadingRemarks)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.SaveCtcUnloadingRemarks(
                    new SaveCtcUnloadingRemarksRequest
                    {
                        CtcUnloadingRemarks = unloadingRemarks.ToDto()
                    });

                return response.UnloadingRemarksId;
            }
        }

        /// <summary>
        /// Deletes the unloading remarks of one movement; traderReference goes into
        /// TraderReferenceNumber.
        /// </summary>
        public void DeleteCtcUnloadingRemarks(string traderReference, string movementReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.DeleteCtcUnloadingRemarks(new DeleteCtcUnloadingRemarksRequest
                {
                    TraderReferenceNumber = traderReference,
                    MovementReferenceNumber = movementReferenceNumber
                });
            }
        }

        /// <summary>
        /// Reads the combined state of a movement and of its declarations, arrivals and unloading
        /// remarks.
        /// </summary>
        public CtcMovementState GetCtcMovementState(string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.GetCtcMovementState(new GetCtcMovementStateRequest
                {
                    TraderReference = traderReference
                });

                // Returns null, not an empty state, when either the response or its state is
                // missing.
                if (result?.CtcMovementState == null)
                {
                    return null;
                }

                var dto = result.CtcMovementState;
                // Each child list is null when the DTO list is null and a copied list otherwise,
                // so callers must check Declarations, Arrivals and UnloadingRemarks separately.
                // For example, a DTO with two declarations, a null arrivals list and an empty
                // unloading remarks list gives two Declarations, Arrivals null and
                // UnloadingRemarks empty.
                var state = new CtcMovementState
                {
                    MovementExistsLocally = dto.MovementExistsLocally,
                    LocalReferenceNumber = dto.LocalReferenceNumber,
                    MovementReferenceNumber = dto.MovementReferenceNumber,
                    MovementState = dto.MovementState,
                    MovementStateDescription = dto.MovementStateDescription,
                    TraderReference = dto.TraderReference,
                    Declarations = dto.Declarations?.Select(x => new CtcMovementDeclarationState
                    {
                        LocalReferenceNumber = x.LocalReferenceNumber,
                        MovementReferenceNumber = x.MovementReferenceNumber,
                        DeclarationState = x.DeclarationState,
                        DeclarationStateDescription = x.DeclarationStateDescription,
                    }).ToList(),

                    Arrivals = dto.Arrivals?.Select(x => new CtcMovementArrivalState
                    {
                        MovementReferenceNumber = x.MovementReferenceNumber,
                        ArrivalState = x.ArrivalState,
                        ArrivalStateDescription = x.ArrivalStateDescription,
                    }).ToList(),

                    UnloadingRemarks = dto.UnloadingRemarks?.Select(x => new CtcMovementUnloadingRemarksState
                    {
                        MovementReferenceNumber = x.MovementReferenceNumber,
                        UnloadingRemarksState = x.UnloadingRemarksState,
                        UnloadingRemarksStateDescription = x.UnloadingRemarksStateDescription,
                    }).ToList()

                };

                return state;
            }
        }

        /// <summary>
        /// Returns the MovementId from the response for the movement created for this trader
        /// reference.
        /// </summary>
        public Guid CreateMovementLocally(string traderReference)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.CreateMovementLocally(new CreateMovementLocallyRequest
                {
                    TraderReference = traderReference
                });

                return result.MovementId;
            }
        }

        /// <summary>
        /// Same pattern keyed by trader reference and local reference number; returns
        /// CtcDeclarationId.
        /// </summary>
        public Guid CreateDeclarationLocally(string traderReference, string localReferenceNumber)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.CreateDeclarationLocally(new CreateDeclarationLocallyRequest
                {
                    TraderReference = traderReference,
                    LocalReferenceNumber = localReferenceNumber
                });

                return result.CtcDeclarationId;
            }
        }

        /// <summary>
        /// Same pattern keyed by trader reference and movement reference; returns CtcArrivalId.
        /// </summary>
        public Guid CreateArrivalLocally(string traderReference, string movementReference)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.CreateArrivalLocally(new CreateArrivalLocallyRequest
                {
                    TraderReference = traderReference,
                    MovementReference = movementReference
                });

                return result.CtcArrivalId;
            }
        }

        /// <summary>
        /// Same pattern keyed by trader reference and movement reference; returns
        /// CtcUnloadingRemarksId.
        /// </summary>
        public Guid CreateUnloadingRemarksLocally(string traderReference, string movementReference)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.CreateUnloadingRemarksLocally(new CreateUnloadingRemarksLocallyRequest
                                                                          {
                                                                              TraderReference = traderReference,
                                                                              MovementReference = movementReference
                                                                          });

                return result.CtcUnloadingRemarksId;
            }
        }

        /// <summary>
        /// Fetches the notification payload for one message; the five fields of the identifier are
        /// copied one by one into the request.
        /// </summary>
        public TransitStatusNotificationDetails GetTransitStatusNotificationPayload(TransitStatusNotificationIdentifier transitStatusNotificationIdentifier)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.GetTransitStatusNotificationPayload(new GetTransitStatusNotificationPayloadRequest
                {
                    LocalReferenceNumber = transitStatusNotificationIdentifier.LocalReferenceNumber,
                    MessageId = transitStatusNotificationIdentifier.MessageId,
                    MessageName = transitStatusNotificationIdentifier.MessageName,
                    MovementReferenceNumber = transitStatusNotificationIdentifier.MovementReferenceNumber,
                    TraderReferenceNumber = transitStatusNotificationIdentifier.TraderReferenceNumber

                });

                // A missing payload gives an empty details object rather than null, so callers
                // always receive an instance.
                if (result?.TransitStatusNotification == null)
                {
                    return new TransitStatusNotificationDetails();
                }

                var notificationDto = result.TransitStatusNotification;
                // The nested mapping is done by the private helper below.
                var transitNotificationDetails = MapDtoToTransitStatusNotificationDetails(notificationDto);
                return transitNotificationDetails;
            }
        }

        /// <summary>
        /// Sets a movement's status; statusCode and reason are sent as given, with no range or null
        /// check in this client.
        /// </summary>
        public void UpdateCtcMovementStatus(string traderReference, int statusCode, string reason)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.UpdateCtcMovementStatus(new UpdateCtcMovementStatusRequest
                {
                    TraderReference = traderReference,
                    StatusCode = statusCode,
                    Reason = reason
                });
            }
        }

        /// <summary>
        /// Deletes an arrival template by name.
        /// </summary>
        public void DeleteCtcArrivalTemplate(string templateName)
        {
            using (var client = GetDisposableProxy())
            {
                 client.Channel.DeleteCtcArrivalTemplate(new DeleteCtcArrivalTemplateRequest
                {
                    TemplateName = templateName
                });
            }
        }

        /// <summary>
        /// Asks for a guarantee report for a query; forceGenerate is forwarded unchanged.
        /// </summary>
        public GenerateCtGuarenteeReportResult GenerateCtGuarenteeReport(ISequoiaQuery sequoiaQuery, bool forceGenerate)
        {
            using (var client = GetDisposableProxy())
            {
                var result = client.Channel.GenerateCtGuarenteeReport(new GenerateCtGuarenteeReportRequest
                {
                    SequoiaQuery = sequoiaQuery.ToDto(),
                    ForceGenerate = forceGenerate
                });

                // The result exposes the report's status code, generation time and ReportId; that
                // Guid is the kind of value the guarantee-report methods below take as reportId.
                return new GenerateCtGuarenteeReportResult()
                       {
                           ReportStatusCode = result.ReportStatusCode,
                           ReportGeneratedAt = result.ReportGeneratedAt,
                           ReportId = result.ReportId
                       };
            }
        }

        /// <summary>
        /// Cancels a guarantee report by id; nothing is returned.
        /// </summary>
        public void CancelCtGuaranteeReport(Guid reportId)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.CancelCtGuaranteeReport(
                    new CancelCtGuaranteeReportRequest
                    {
                        ReportId = reportId
                    });
            }
        }

        /// <summary>
        /// Reports progress for a guarantee report; completionPercentage is sent as given, with no
        /// clamping to the 0 to 100 range here.
        /// </summary>
        public void UpdateCtGuaranteeReportProgress(Guid reportId, int completionPercentage)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.UpdateCtGuaranteeReportProgress(new UpdateCtGuaranteeReportProgressRequest
                                                               {
                                                                   ReportId = reportId,
                                                                   CompletionPercentage = completionPercentage
                                                               });
            }
        }

        /// <summary>
        /// Returns the report content stream straight from the channel; this method does not read,
        /// copy or dispose it.
        /// </summary>
        public Stream GetCtGuaranteeReport(Guid reportId)
        {
            using (var client = GetDisposableProxy())
            {
                return client.Channel.GetCtGuaranteeReport(
                    new GetCtGuaranteeReportRequest
                    {
                        ReportId = reportId
                    });
            }
        }



        /// <summary>
        /// Resolves a declaration identifier, converted with ToDto, to its local reference number
        /// and trader reference.
        /// </summary>
        public GetLocallyStoredCtcDeclarationDetails GetLocallyStoredCtcDeclarationDetails(IEntityIdentifier ctcDeclarationIdentifier)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetLocallyStoredCtcDeclarationDetails(new GetLocallyStoredCtcDeclarationDetailsRequest
                {
                    CtcDeclarationIdentifierDto = ctcDeclarationIdentifier.ToDto()
                });

                return new GetLocallyStoredCtcDeclarationDetails
                {
                    LocalReferenceNumber = response.LocalReferenceNumber,
                    TraderReference = response.TraderReference
                };
            }
        }

        #region Private methods

        /// <summary>
        /// Copies a notification payload DTO into the domain details, including the nested
        /// transport, house consignment, item and external reference data.
        /// </summary>
        private TransitStatusNotificationDetails MapDtoToTransitStatusNotificationDetails(Service.Contracts.CtcService.Dto.TransitStatusNotificationPayloadDto notificationPayloadDto)
        {
            // Nulls are kept at each level: missing transport details stay null, and a null house
            // consignment, item or external reference list stays null rather than becoming empty.
            // For example, two house consignments, the first with three items and the second with
            // a null item list, map to two HouseConsignmentDetails whose item lists are a
            // three-entry list and null.
            var transitNotificationDetails = new TransitStatusNotificationDetails
            {
                LocalReferenceNumber = notificationPayloadDto.LocalReferenceNumber,
                MovementReferenceNumber = notificationPayloadDto.MovementReferenceNumber,
                ConsigneeEori = notificationPayloadDto.ConsigneeEori,
                ConsigneeName = notificationPayloadDto.ConsigneeName,
                ConsignorEori = notificationPayloadDto.ConsignorEori,
                ConsignorName = notificationPayloadDto.ConsignorName,
                DeclarationType = notificationPayloadDto.DeclarationType,
                GuaranteeAmount = notificationPayloadDto.GuaranteeAmount,
                GuaranteeCurrency = notificationPayloadDto.GuaranteeCurrency,
                GuaranteeReference = notificationPayloadDto.GuaranteeReference,
                Status = notificationPayloadDto.Status,
                StatusDateTime = notificationPayloadDto.StatusDateTime,
                TotalNumberOfHouseConsignmentItems = notificationPayloadDto.TotalNumberOfHouseConsignmentItems,
                TraderReferenceUcr = notificationPayloadDto.TraderReferenceUcr,
                TransportDetails = notificationPayloadDto.TransportDetails == null ? null : new TransportDetails
                {
                    TransportId = notificationPayloadDto.TransportDetails.TransportId,
                    TransportCountry = notificationPayloadDto.TransportDetails.TransportCountry,
                    Type = notificationPayloadDto.TransportDetails.Type
                },
                HouseConsignmentDetails = notificationPayloadDto.HouseConsignmentDetails?.Select(hseConDtl => new HouseConsignmentDetails
                {
                    SequenceNumber = hseConDtl.SequenceNumber,
                    ConsigneeEori = hseConDtl.ConsigneeEori,
                    ConsigneeName = hseConDtl.ConsigneeName,
                    ConsignorEori = hseConDtl.ConsignorEori,
                    ConsignorName = hseConDtl.ConsignorName,
                    GrossMass = hseConDtl.GrossMass,
                    HouseConsignmentItemDetails = hseConDtl.HouseConsignmentItemDetails?.Select(hoseConItm => new HouseConsignmentItemDetails
                    {
                        GrossMass = hoseConItm.GrossMass,
                        CommodityCode = hoseConItm.CommodityCode,
                        DeclarationGoodsItemNumber = hoseConItm.DeclarationGoodsItemNumber,
                        GoodsDescription = hoseConItm.GoodsDescription,
                        GoodsItemNumber = hoseConItm.GoodsItemNumber
                    }).ToList()
                }).ToList(),
                ExternalReferences = notificationPayloadDto.ExternalReferences?.Select(extRef => new ExternalReference
                {
                    Reference = extRef.Reference,
                    Code = extRef.Code
                }).ToList()
            };
            return transitNotificationDetails;
        }

        #endregion


        /// <summary>
        /// Sends a new arrival template converted with ToDto; nothing is returned.
        /// </summary>
        public void CreateArrivalTemplate(ICtcArrivalTemplate template)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.CreateArrivalTemplate(new CreateArrivalTemplateRequest
                                                     {
                                                         CtcArrivalTemplate = template.ToDto()
                                                     });
            }
        }

        /// <summary>
        /// Sends an edited arrival template; same request shape as create.
        /// </summary>
        public void UpdateArrivalTemplate(ICtcArrivalTemplate template)
        {
            using (var client = GetDisposableProxy())
            {
                client.Channel.UpdateArrivalTemplate(new UpdateArrivalTemplateRequest
                                                     {
                                                         CtcArrivalTemplate = template.ToDto()
                                                     });
            }
        }

        /// <summary>
        /// Arrival counterpart of GetCtcDeclarationTemplateFindPage, with the same paging and the
        /// same five copied fields per result.
        /// </summary>
        public CtcArrivalTemplateFindPage GetCtcArrivalTemplateFindPage(ISequoiaQuery sequoiaQuery, Guid? nextPageToken)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetCtcArrivalTemplateFindPage(new GetCtcArrivalTemplateFindPageRequest
                {
                    SequoiaQuery = sequoiaQuery.ToDto(),
                    NextPageToken = nextPageToken
                });

                // A missing response or result list gives a blank page with default paging fields,
                // dropping any token or total the response held.
                if (response?.FindResults == null)
                {
                    return new CtcArrivalTemplateFindPage();
                }

                return new CtcArrivalTemplateFindPage
                {
                    IsLastPage = response.IsLastPage,
                    NextPageToken = response.NextPageToken,
                    TotalNumberOfRecords = response.TotalNumberOfRecords,
                    Results = response.FindResults.Select(x => new CtcArrivalTemplateFindResult
                    {
                        Type = x.Type,
                        Name = x.Name,
                        Description = x.Description,
                        CreatedBy = x.CreatedBy,
                        CreatedOn = x.CreatedOn
                    }).ToList()
                };
            }
        }

        /// <summary>
        /// Loads an arrival template by name; null when the response has none.
        /// </summary>
        public ICtcArrivalTemplate GetArrivalTemplate(string templateName)
        {
            using (var client = GetDisposableProxy())
            {
                var response = client.Channel.GetArrivalTemplate(new GetArrivalTemplateRequest
                {
                    TemplateName = templateName
                });

                return response.CtcArrivalTemplate?.ToDomain(m_DomainEntitiesProvider);
            }
        }
    }
}
