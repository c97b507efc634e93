using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    /// <summary>
    /// Endpoint configuration and proxy creation come from ServiceClient&lt;INctsService&gt;; the
    /// members below implement INctsServiceClient on top of it.
    /// </summary>
    public class NctsServiceClient : ServiceClient<INctsService>, INctsServiceClient
    {
        /// <summary>
        /// Passed to every DTO-to-domain mapping in this class; set once in either constructor and
        /// never reassigned, since the field is readonly.
        /// </summary>
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Shared by all instances. Inside a static field initializer, GetCurrentMethod returns the
        /// type's static initializer, so DeclaringType resolves to NctsServiceClient and log
        /// entries are tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Hands only the endpoint name to the base client; the body just logs that name at debug
        /// level and stores the provider.
        /// </summary>
        public NctsServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new NctsService using endpoint name:[{0}]", configurationEndPointName);
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Hands the credential to the base constructor along with the endpoint name; the body is
        /// otherwise the same as the credential-less constructor.
        /// </summary>
        public NctsServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new NctsService using endpoint name:[{0}]", configurationEndPointName);
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #region INctsServiceClient Members

        /// <summary>
        /// Sends the declaration and its local reference number together in one request. Returns
        /// the declaration mapped from the reply's CreatedDeclaration, or null when the reply
        /// carries none.
        /// </summary>
        public INctsDeclaration CreateDeclaration(INctsDeclaration nctsDeclaration, string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var createdDeclaration = proxy.Channel.CreateDeclaration(new CreateDeclarationRequest
                {
                    Declaration = NctsDeclarationDtoMapper.ToDto(nctsDeclaration),
                    LocalReferenceNumber = localReferenceNumber
                }).CreatedDeclaration;
                return createdDeclaration == null ? null : NctsDeclarationDtoMapper.ToDomain(createdDeclaration, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Maps the movement to a DTO, sends it, and maps CreatedMovement back with the shared
        /// provider; a reply with no created movement gives null.
        /// </summary>
        public INctsMovement CreateMovement(INctsMovement nctsMovement)
        {
            using (var proxy = GetDisposableProxy())
            {
                var createdMovement = proxy.Channel.CreateMovement(new CreateMovementRequest { Movement = NctsMovementDtoMapper.ToDto(nctsMovement) })
                                         .CreatedMovement;
                return createdMovement == null ? null : NctsMovementDtoMapper.ToDomain(createdMovement, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Both identifiers are mapped separately and sent in one request; the method returns
        /// nothing and reads nothing from the reply.
        /// </summary>
        public void LinkDeclarationToMovement(IEntityIdentifier declarationIdentifier, IEntityIdentifier movementIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.LinkDeclarationToMovement(new LinkDeclarationToMovementRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    MovementIdentifier = EntityIdentifierDtoMapper.ToDto(movementIdentifier)
                });
            }
        }

        /// <summary>
        /// Looks a declaration up by entity identifier through GetDeclarationById. The overload
        /// below does the same by local reference number through a different service operation.
        /// Both return null when the reply has no DeclarationRecord.
        /// </summary>
        public INctsDeclaration GetDeclaration(IEntityIdentifier declarationIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var declarationRecordDto = proxy.Channel.GetDeclarationById(new GetDeclarationByIdRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                }).DeclarationRecord;

                return declarationRecordDto == null ? null : NctsDeclarationDtoMapper.ToDomain(declarationRecordDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Lookup by local reference number; the null handling matches the identifier overload.
        /// </summary>
        public INctsDeclaration GetDeclaration(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var declarationRecordDto = proxy.Channel.GetDeclaration(new GetDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                }).DeclarationRecord;

                return declarationRecordDto == null ? null : NctsDeclarationDtoMapper.ToDomain(declarationRecordDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Returns only the status for the given local reference number, not the whole declaration.
        /// </summary>
        public INctsDeclarationStatus GetDeclarationStatus(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var declarationStatus = proxy.Channel.GetDeclarationStatus(new GetDeclarationStatusRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });

                // The null-conditional covers both a null reply and a reply whose
                // DeclarationStatus is null; either case returns null before the mapper is called.
                return declarationStatus?.DeclarationStatus == null
                    ? null
                    : NctsDeclarationStatusDtoMapper.ToDomain(declarationStatus.DeclarationStatus, m_DomainEntitiesProvider);
            }
        }


        /// <summary>
        /// Returns the identifiers the service lists as associated with the given movement.
        /// </summary>
        public IList<IEntityIdentifier> GetNctsMovementAssociatedEntities(IEntityIdentifier nctsIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var eventDataDto = proxy.Channel.GetNctsMovementAssociatedEntities(new GetNctsMovementAssociatedEntitiesRequest
                {
                    NctsMovementIdentifier = EntityIdentifierDtoMapper.ToDto(nctsIdentifier)
                }).NctsMovementIdentifiers;

                // Unlike most list methods here, this one has no empty-list fallback. A null
                // NctsMovementIdentifiers gives a null result, so callers must check for null as
                // well as for an empty list.
                return eventDataDto?.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider))
                    .ToList();
            }
        }

        /// <summary>
        /// Sends only the saved declaration's identifier, converted with the ToDto extension call,
        /// and ignores the reply; AfterArrivalSaved below does the same for arrivals.
        /// </summary>
        public void AfterDeclarationSaved(IEntityIdentifier nctsDeclarationId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AfterDeclarationSaved(new AfterDeclarationSavedRequest
                {
                    NctsDeclarationIdentifier = nctsDeclarationId.ToDto()
                });
            }
        }

        public void AfterArrivalSaved(IEntityIdentifier nctsArrivalId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AfterArrivalSaved(new AfterArrivalSavedRequest
                {
                    NctsArrivalIdentifier = nctsArrivalId.ToDto()
                });
            }
        }

        /// <summary>
        /// Fetches the transit guarantee summaries using a request with no fields set.
        /// </summary>
        public IList<ITransitGuaranteeSummary> GetTransitGuarantees()
        {
            using (var proxy = GetDisposableProxy())
            {
                var transitGuarantees = proxy.Channel.GetTransitGuarantees(new GetTransitGuaranteesRequest()).TransitGuarantees;
                // A null TransitGuarantees gives a new empty list, so a successful call never
                // returns null. Most list methods below repeat this ?? pattern.
                return transitGuarantees?.Select(x => TransitGuaranteeSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<ITransitGuaranteeSummary>();
            }
        }

        /// <summary>
        /// Returns null when the reply holds no TransitGuarantee; otherwise returns the mapped
        /// guarantee.
        /// </summary>
        public ITransitGuarantee GetTransitGuarantee(IEntityIdentifier transitGuaranteeIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var transitGuarantee =
                    proxy.Channel.GetTransitGuarantee(new GetTransitGuaranteeRequest {TransitGuaranteeIdentifier = transitGuaranteeIdentifier.ToDto()})
                        .TransitGuarantee;
                return transitGuarantee == null ? null : TransitGuaranteeDtoMapper.ToDomain(transitGuarantee, m_DomainEntitiesProvider);
            }
        }

        public ITransitGuarantee SaveTransitGuarantee(ITransitGuarantee transitGuaranteeToSave)
        {
            using (var proxy = GetDisposableProxy())
            {
                // Returns the guarantee mapped from the reply's TransitGuarantee rather than the
                // argument passed in.
                return
                    TransitGuaranteeDtoMapper.ToDomain(
                        proxy.Channel.SaveTransitGuarantee(new SaveTransitGuaranteeRequest
                        {
                            TransitGuaranteeToSave = TransitGuaranteeDtoMapper.ToDto(transitGuaranteeToSave)
                        })
                            .TransitGuarantee, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Builds ProfileGuaranteeReference objects by hand rather than through a mapper, copying
        /// only GuaranteeReference and ProfileDescription from each reply entry.
        /// </summary>
        public IList<ProfileGuaranteeReference> GetAvailableGuaranteeReferences()
        {
            using (var proxy = GetDisposableProxy())
            {
                var guaranteeReferences = proxy.Channel.GetAvailableGuaranteeReferences(new GetAvailableGuaranteeReferencesRequest());
                IList<ProfileGuaranteeReference> profileGuaranteeReferences = new List<ProfileGuaranteeReference>();
                // A null or empty GuaranteeReferenceNumbers returns the empty list created above,
                // so the result is non-null whenever the call succeeds.
                if (guaranteeReferences.GuaranteeReferenceNumbers == null ||
                    !guaranteeReferences.GuaranteeReferenceNumbers.Any())
                    return profileGuaranteeReferences;
                // Reply order is kept and one entry is added per reply item, so two identical
                // reference numbers produce two entries.
                foreach (var guaranteeReferenceNumber in guaranteeReferences.GuaranteeReferenceNumbers)
                {
                    profileGuaranteeReferences.Add(new ProfileGuaranteeReference()
                    {
                        GuaranteeReference = guaranteeReferenceNumber.GuaranteeReference,
                        ProfileDescription = guaranteeReferenceNumber.ProfileDescription
                    });
                }

                return profileGuaranteeReferences;
            }
        }

        /// <summary>
        /// Same shape as GetTransitGuarantees, but calls GetValidTransitGuarantees and maps full
        /// ITransitGuarantee objects rather than summaries.
        /// </summary>
        public IList<ITransitGuarantee> GetValidTransitGuarantees()
        {
            using (var proxy = GetDisposableProxy())
            {
                var guaranteeReferences = proxy.Channel.GetValidTransitGuarantees(new GetValidTransitGuaranteesRequest());
                // A null TransitGuarantees gives a new empty list; otherwise there is one mapped
                // guarantee per DTO, in reply order.
                return guaranteeReferences.TransitGuarantees == null
                    ? new List<ITransitGuarantee>()
                    : guaranteeReferences.TransitGuarantees.Select(x => TransitGuaranteeDtoMapper.ToDomain(x, m_DomainEntitiesProvider))
                        .ToList();
            }
        }

        /// <summary>
        /// Sends a guarantee reference string and a movement identifier, and returns the movement
        /// guarantee the reply carries.
        /// </summary>
        public IMovementGuarantee CreateMovementGuarantee(string guaranteeReference, IEntityIdentifier nctsMovementIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var movementGuaranteeResponse = proxy.Channel.CreateMovementGuarantee(new CreateMovementGuaranteeRequest
                {
                    NctsMovementIdentifier = EntityIdentifierDtoMapper.ToDto(nctsMovementIdentifier),
                    GuaranteeReference = guaranteeReference
                });

                // Both a null reply and a reply with no MovementGuarantee give null here, and the
                // next line returns that null unchanged.
                var movementGuarantee = movementGuaranteeResponse?.MovementGuarantee;
                return movementGuarantee == null ? null : MovementGuaranteeDtoMapper.ToDomain(movementGuarantee, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Returns the reply's AllocatedGuaranteeAmount for the reference. Any movement guarantee
        /// identifier given is sent in the MovementGuaranteeToExcludeIdentifier field.
        /// </summary>
        public decimal GetAllocatedGuaranteeAmount(string guaranteeReference, IEntityIdentifier movementGuaranteeToExclude)
        {
            using (var proxy = GetDisposableProxy())
            {
                // A null movementGuaranteeToExclude is sent as a null identifier without reaching
                // the mapper, so callers may pass null for that argument.
                return proxy.Channel.GetAllocatedGuaranteeAmount(new GetAllocatedGuaranteeAmountRequest
                {
                    GuaranteeReference = guaranteeReference,
                    MovementGuaranteeToExcludeIdentifier = movementGuaranteeToExclude != null ? EntityIdentifierDtoMapper.ToDto(movementGuaranteeToExclude) : null
                }).AllocatedGuaranteeAmount;
            }
        }

        /// <summary>
        /// Fetches the guarantee for a movement identifier; returns null when the reply carries
        /// none.
        /// </summary>
        public IMovementGuarantee GetMovementGuarantee(IEntityIdentifier nctsMovementIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var movementGuarantee = proxy.Channel.GetMovementGuarantee(new GetMovementGuaranteeRequest
                {
                    NctsMovementIdentifier = EntityIdentifierDtoMapper.ToDto(nctsMovementIdentifier)
                }).MovementGuarantee;

                return movementGuarantee == null ? null : MovementGuaranteeDtoMapper.ToDomain(movementGuarantee, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends the whole guarantee as a DTO rather than just its identifier, then maps each
        /// returned item with the shared provider.
        /// </summary>
        public IList<IMovementGuaranteeItem> GetMovementGuaranteeItems(IMovementGuarantee movementGuarantee)
        {
            using (var proxy = GetDisposableProxy())
            {
                var movementGuaranteeItems = proxy.Channel.GetMovementGuaranteeItems(
                    new GetMovementGuaranteeItemsRequest
                    {MovementGuarantee = MovementGuaranteeDtoMapper.ToDto(movementGuarantee)}).MovementGuaranteeItem;

                // A null MovementGuaranteeItem gives an empty list; otherwise there is one item
                // per DTO, in reply order.
                return movementGuaranteeItems?.Select(x => MovementGuaranteeItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<IMovementGuaranteeItem>();
            }
        }

        /// <summary>
        /// Calls SaveMovementGuarantee with the guarantee and its full item list in one request, so
        /// the parent and its items travel together.
        /// </summary>
        public IMovementGuarantee UpdateMovementGuarantee(IMovementGuarantee movementGuarantee, IList<IMovementGuaranteeItem> movementGuaranteeItems)
        {
            using (var proxy = GetDisposableProxy())
            {
                // movementGuaranteeItems must not be null, because Enumerable.Select throws
                // ArgumentNullException on a null source while the request is being built, before
                // any service call is made.
                var movementGuaranteeResponseMovementGuarantee = proxy.Channel.SaveMovementGuarantee(new SaveMovementGuaranteeRequest
                {
                    MovementGuarantee = MovementGuaranteeDtoMapper.ToDto(movementGuarantee),
                    MovementGuaranteeItems = (movementGuaranteeItems.Select(x => MovementGuaranteeItemDtoMapper.ToDto(x)).ToList())
                }).MovementGuarantee;

                // Returns null when the reply has no MovementGuarantee; otherwise returns the
                // guarantee as the reply describes it.
                return movementGuaranteeResponseMovementGuarantee == null
                    ? null
                    : MovementGuaranteeDtoMapper.ToDomain(movementGuaranteeResponseMovementGuarantee, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes by identifier only; the reply is not read.
        /// </summary>
        public void DeleteMovementGuarantee(IEntityIdentifier movementGuaranteeIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteMovementGuarantee(new DeleteMovementGuaranteeRequest
                {
                    MovementGuaranteeIdentifier = EntityIdentifierDtoMapper.ToDto(movementGuaranteeIdentifier)
                });
            }
        }

        /// <summary>
        /// Maps one history record to a DTO and sends it; nothing is returned.
        /// </summary>
        public void RecordMovementStatusHistory(IMovementStatusHistory movementStatusHistory)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.RecordMovementStatusHistory(new RecordMovementStatusHistoryRequest
                {
                    MovementStatusHistory = MovementStatusHistoryDtoMapper.ToDto(movementStatusHistory)
                });
            }
        }

        /// <summary>
        /// Returns the history entries for a movement in the order the reply lists them, or an
        /// empty list when the reply's list is null.
        /// </summary>
        public IList<IMovementStatusHistory> GetMovementStatusHistory(IEntityIdentifier nctsMovementIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var movementStatusHistoryList = proxy.Channel.GetMovementStatusHistory(new GetMovementStatusHistoryRequest
                {
                    NctsMovementIdentifier = EntityIdentifierDtoMapper.ToDto(nctsMovementIdentifier)
                }).MovementStatusHistoryList;

                return movementStatusHistoryList?.Select(x => MovementStatusHistoryDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<IMovementStatusHistory>();
            }
        }

        /// <summary>
        /// Sends the movement identifier and the status lookup, mapped by
        /// NctsStatusLookupDtoMapper, together in one request.
        /// </summary>
        public void UpdateNctsMovementStatus(IEntityIdentifier nctsMovementIdentifier, INctsStatusLookup nctsStatus)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateNctsMovementStatus(new UpdateNctsMovementStatusRequest
                {
                    NctsMovementIdentifier = EntityIdentifierDtoMapper.ToDto(nctsMovementIdentifier),
                    NctsStatus = NctsStatusLookupDtoMapper.ToDto(nctsStatus)
                });
            }
        }

        /// <summary>
        /// A null NctsStatuses gives an empty list; otherwise each status DTO is mapped with the
        /// shared provider.
        /// </summary>
        public IList<INctsStatus> GetNctsStatuses()
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsStatuses = proxy.Channel.GetNctsStatuses(new GetNctsStatusesRequest()).NctsStatuses;
                return nctsStatuses?.Select(x => NctsStatusDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                       ?? new List<INctsStatus>();
            }
        }

        /// <summary>
        /// Asks for the rates for one commodity code and copies them into a new
        /// CommodityDutyVatRateResult.
        /// </summary>
        public ICommodityDutyVatRateResult GetDutyAndVatRatesForCommodity(string commodityCode)
        {
            using (var proxy = GetDisposableProxy())
            {
                var dutyVatRateResult = proxy.Channel.GetDutyAndVatRatesForCommodity(new GetDutyAndVatRatesForCommodityRequest
                {
                    CommodityCode = commodityCode
                });

                // Every call returns a new result object holding the reply's DutyRatePercentage,
                // VatRatePercentage and Warnings as they are, without using a mapper.
                return new CommodityDutyVatRateResult()
                {
                    DutyRatePercentage = dutyVatRateResult.DutyRatePercentage,
                    VatRatePercentage = dutyVatRateResult.VatRatePercentage,
                    Warnings = dutyVatRateResult.Warnings
                };
            }
        }

        /// <summary>
        /// The nullable amount from the reply is passed through unchanged, so a null from the
        /// service reaches the caller as null.
        /// </summary>
        public decimal? GetPotentialGuaranteeAmountForNctsMovement(IEntityIdentifier nctsMovementIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var potentialGuaranteeAmountResponse = proxy.Channel.GetPotentialGuaranteeAmountForNctsMovement(
                    new GetPotentialGuaranteeAmountForNctsMovementRequest
                    {
                        NctsMovementIdentifier =
                            EntityIdentifierDtoMapper.ToDto(nctsMovementIdentifier)
                    });

                return potentialGuaranteeAmountResponse.PotentialGuaranteeAmount;
            }
        }

        public IList<INctsStatusLookup> GetManuallySettableTransitStatuses()
        {
            using (var proxy = GetDisposableProxy())
            {
                var statuses = proxy.Channel.GetManuallySettableTransitStatuses(new GetManuallySettableTransitStatusesRequest()).Statuses;
                return statuses?.Select(statusLookupDto => statusLookupDto.ToDomain(m_DomainEntitiesProvider)).ToList() ??
                       new List<INctsStatusLookup>();
            }
        }

        /// <summary>
        /// Sends the query and the optional LatestCreatedOn together; a null latestCreatedOn is
        /// sent as null.
        /// </summary>
        public IList<ICtGuaranteeSummary> GetCtGuaranteeRecords(ISequoiaQuery query, DateTime? latestCreatedOn)
        {
            using (var proxy = GetDisposableProxy())
            {
                var ctGuaranteeRecords = proxy.Channel.GetCtGuaranteeRecords(new GetCtGuaranteeRecordsRequest
                {
                    SequoiaQuery = query.ToDto(),
                    LatestCreatedOn = latestCreatedOn
                }).CtGuaranteeSummary;

                // A null CtGuaranteeSummary gives an empty list; otherwise there is one summary
                // per DTO, in reply order.
                return ctGuaranteeRecords?.Select(x => CtGuaranteeSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<ICtGuaranteeSummary>();
            }
        }

        /// <summary>
        /// Takes no arguments and maps each AgentInventories entry to a summary, returning an empty
        /// list when that list is null.
        /// </summary>
        public IList<IUnassignedAgentInventorySummary> GetUnassignedAgentInventories()
        {
            using (var proxy = GetDisposableProxy())
            {
                var unassignedAgentInventories = proxy.Channel.GetUnassignedAgentInventories(new GetUnassignedAgentInventoriesRequest())
                    .AgentInventories;
                return unassignedAgentInventories?.Select(x => UnassignedAgentInventorySummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<IUnassignedAgentInventorySummary>();
            }
        }

        /// <summary>
        /// Sends the query together with a movement id given as a plain Guid rather than an
        /// IEntityIdentifier; the reply's NctsRecords are mapped to INctsFind entries.
        /// </summary>
        public IList<INctsFind> FindMatchingRecords(ISequoiaQuery query, Guid nctsMovementId)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsFindRecords = proxy.Channel.FindMatchingRecords(new FindMatchingRecordsRequest
                {
                    Query = query.ToDto(),
                    NctsMovementId = nctsMovementId
                }).NctsRecords;
                return nctsFindRecords?.Select(x => NctsFindDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList() ??
                       new List<INctsFind>();
            }
        }

        /// <summary>
        /// Builds the result by hand from three reply fields rather than through a mapper.
        /// </summary>
        public INctsTransitStatus GetNctsTransitStatus(string localReferenceNumber, string movementReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsTransitStatus = proxy.Channel.GetNctsTransitStatus(new GetNctsTransitStatusRequest
                {
                    LocalReferenceNumber = localReferenceNumber,
                    MovementReferenceNumber = movementReferenceNumber
                });

                // A null reply still returns a non-null NctsTransitStatus with its properties left
                // at their defaults, so a null check on the result never catches that case.
                return nctsTransitStatus == null
                    ? new NctsTransitStatus()
                    : new NctsTransitStatus()
                    {
                        MovementReferenceNumber = nctsTransitStatus.MovementReferenceNumber,
                        LocalReferenceNumber = nctsTransitStatus.LocalReferenceNumber,
                        TransitStatus = nctsTransitStatus.TransitStatus
                    };
            }
        }

        /// <summary>
        /// Looks up the fallback settings for a profile by its description text.
        /// </summary>
        public INctsProfileFallback GetNctsFallbackForProfile(string profileDescription)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsProfileFallback = proxy.Channel.GetNctsFallbackForProfile(new GetNctsFallbackForProfileRequest
                {
                    ProfileDescription = profileDescription
                });

                // A null reply and a null NctsProfileFallback both give null.
                return nctsProfileFallback?.NctsProfileFallback == null
                    ? null
                    : NctsFallbackDtoMapper.ToDomain(nctsProfileFallback.NctsProfileFallback, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Returns the reply's SerialNumber as it is; this class keeps no counter of its own.
        /// </summary>
        public int GetNextNctsFallbackSerialNumber(IEntityIdentifier profileIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var serialNumber = proxy.Channel.GetNextNctsFallbackSerialNumber(new GetNextNctsFallbackSerialNumberRequest
                {
                    ProfileIdentifier = profileIdentifier.ToDto()
                });

                return serialNumber.SerialNumber;
            }
        }

        public IEntityIdentifier CreateEuCustomsOffice(IEuCustomsOffice euCustomsOffice)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.CreateEuCustomsOffice(new CreateEuCustomsOfficeRequest()
                {
                    EuCustomsOffice = euCustomsOffice.ToDto(),
                });

                // The two ?. steps turn a null reply or a null identifier into a null result
                // rather than an exception.
                return response?.EuCustomsOfficeIdentifier?.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends the whole office as a DTO; nothing is read from the reply.
        /// </summary>
        public void UpdateEuCustomsOffice(IEuCustomsOffice euCustomsOffice)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateEuCustomsOffice(new UpdateEuCustomsOfficeRequest()
                {
                    EuCustomsOffice = euCustomsOffice.ToDto(),
                });
            }
        }

        /// <summary>
        /// Fetches one office by its reference string; the ?. chain gives null for a null reply or
        /// a missing EuCustomsOffice.
        /// </summary>
        public IEuCustomsOffice GetEuCustomsOffice(string customsOfficeReference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var response = proxy.Channel.GetEuCustomsOffice(new GetEuCustomsOfficeRequest()
                {
                    CustomsOfficeReference = customsOfficeReference,
                });

                return response?.EuCustomsOffice?.ToDomain(m_DomainEntitiesProvider);

            }
        }

        /// <summary>
        /// Deletes by identifier; the reply is not read.
        /// </summary>
        public void DeleteEuCustomsOffice(IEntityIdentifier identifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.DeleteEuCustomsOffice(new DeleteEuCustomsOfficeRequest()
                {
                    EuCustomsOfficeIdentifier = identifier.ToDto(),
                });
            }
        }

        /// <summary>
        /// Returns the description string straight from the reply, or null when the reply itself is
        /// null.
        /// </summary>
        public string GetProfileDescriptionForGuaranteeReference(string guaranteeReference)
        {
            using (var proxy = GetDisposableProxy())
            {
                var getProfileDescriptionForGuaranteeReferenceResponse =
                    proxy.Channel.GetProfileDescriptionForGuaranteeReference(new GetProfileDescriptionForGuaranteeReferenceRequest
                    {
                        GuaranteeReference = guaranteeReference
                    });

                return getProfileDescriptionForGuaranteeReferenceResponse?.NctsProfileDescription;
            }
        }

        /// <summary>
        /// Takes the new status as a bare Guid and sends it with the declaration identifier; no
        /// lookup object is involved.
        /// </summary>
        public void UpdateNctsDeclarationStatus(IEntityIdentifier nctsDeclarationIdentifier, Guid statusId)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateNctsDeclarationStatus(new UpdateNctsDeclarationStatusRequest
                {
                    NctsDeclarationIdentifier = nctsDeclarationIdentifier.ToDto(),
                    StatusId = statusId
                });
            }
        }

        /// <summary>
        /// The lock type enum value goes into the request without mapping, while the declaration
        /// identifier goes through ToDto.
        /// </summary>
        public void ToggleNctsDeclarationLockState(IEntityIdentifier nctsDeclarationIdentifier, CYRETIX.Sequoia.Common.Domain.Enum.NctsDeclarationLockType lockType)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.ToggleNctsDeclarationLockState(new ToggleNctsDeclarationLockStateRequest()
                {
                    NctsDeclarationIdentifier = nctsDeclarationIdentifier.ToDto(),
                    NctsDeclarationLockType = lockType
                });
            }
        }

        /// <summary>
        /// Arrival lookup by identifier. The overload taking a local reference number calls a
        /// separate service operation, and both return null when NctsArrival is missing.
        /// </summary>
        public INctsArrival GetNctsArrival(IEntityIdentifier nctsArrivalIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsArrival = proxy.Channel.GetNctsArrival(new GetNctsArrivalRequest()
                {
                    ArrivalIdentifier = nctsArrivalIdentifier.ToDto()
                }).NctsArrival;

                return nctsArrival == null ? null : nctsArrival.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Converts the arrival identifier and the status lookup with ToDto extension calls and
        /// sends them together.
        /// </summary>
        public void UpdateNctsArrivalStatus(IEntityIdentifier arrivalIdentifier, INctsArrivalStatusLookup arrivalStatusLookup)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.UpdateNctsArrivalStatus(new UpdateNctsArrivalStatusRequest()
                {
                    NctsArrivalIdentifier = arrivalIdentifier.ToDto(),
                    NctsArrivalStatusLookup = arrivalStatusLookup.ToDto()
                });
            }
        }

        /// <summary>
        /// Unloading remarks by identifier, returning null when the reply has none; an overload
        /// taking a local reference number follows below.
        /// </summary>
        public INctsUnloadingRemarks GetNctsUnloadingRemarks(IEntityIdentifier unloadingRemarksIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var unloadingRemarks = proxy.Channel.GetNctsUnloadingRemarks(new GetNctsUnloadingRemarksRequest()
                {
                    UnloadingRemarksIdentifier = unloadingRemarksIdentifier.ToDto()
                }).UnloadingRemarks;

                return unloadingRemarks == null
                    ? null
                    : unloadingRemarks.ToDomain(m_DomainEntitiesProvider);
            }
        }

        public INctsArrival GetNctsArrival(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsArrival = proxy.Channel.GetNctsArrivalByLocalReferenceNumber(new GetNctsArrivalByLocalReferenceNumberRequest()
                {
                    LocalReferenceNumber = localReferenceNumber
                }).NctsArrival;

                return nctsArrival == null ? null : nctsArrival.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Same null handling as the identifier overload, but uses the ByLocalReferenceNumber
        /// operation.
        /// </summary>
        public INctsUnloadingRemarks GetNctsUnloadingRemarks(string localReferenceNumber)
        {
            using (var proxy = GetDisposableProxy())
            {
                var nctsUnloadingRemarks = proxy.Channel.GetNctsUnloadingRemarksByLocalReferenceNumber(
                    new GetNctsUnloadingRemarksByLocalReferenceNumberRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber
                    }).UnloadingRemarks;

                return nctsUnloadingRemarks == null
                    ? null
                    : nctsUnloadingRemarks.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// The messageErrors list reference is assigned to the request without mapping.
        /// AddArrivalError and AddUnloadingRemarksError below follow the same pattern for their own
        /// record types.
        /// </summary>
        public void AddDeclarationError(IEntityIdentifier nctsDeclarationIdentifier, List<string> messageErrors)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AddDeclarationError(new AddDeclarationErrorRequest
                {
                    NctsDeclarationIdentifier = nctsDeclarationIdentifier.ToDto(),
                    MessageErrors = messageErrors
                });
            }
        }

        public void AddArrivalError(IEntityIdentifier nctsArrivalIdentifier, List<string> messageErrors)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AddArrivalError(new AddArrivalErrorRequest
                {
                    NctsArrivalIdentifier = nctsArrivalIdentifier.ToDto(),
                    MessageErrors = messageErrors
                });
            }
        }

        public void AddUnloadingRemarksError(IEntityIdentifier nctsUnloadingRemarksIdentifier, List<string> messageErrors)
        {
            using (var proxy = GetDisposableProxy())
            {
                proxy.Channel.AddUnloadingRemarksError(new AddUnloadingRemarksErrorRequest
                {
                    NctsUnloadingRemarksIdentifier = nctsUnloadingRemarksIdentifier.ToDto(),
                    MessageErrors = messageErrors
                });
            }
        }

        /// <summary>
        /// Takes no arguments and returns null when the reply has no DefaultPrinciple.
        /// </summary>
        public INctsDefaultPrinciple GetDefaultPrinciple()
        {
            using (var proxy = GetDisposableProxy())
            {
                var defaultPrinciple = proxy.Channel.GetDefaultPrinciple(new GetDefaultPrincipleRequest()).DefaultPrinciple;

                return defaultPrinciple == null ? null : defaultPrinciple.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Lists the fallback profiles for one user identifier.
        /// </summary>
        public IList<INctsProfileFallback> GetNctsFallbackProfilesAssociatedToUser(IEntityIdentifier userIdentifier)
        {
            using (var proxy = GetDisposableProxy())
            {
                var fallbackProfilesAssociatedToUserResponse = proxy.Channel.GetNctsFallbackProfilesAssociatedToUser(
                    new GetNctsFallbackProfilesAssociatedToUserRequest()
                    {
                        UserIdentifier = userIdentifier.ToDto()
                    });

                // The ?. chain turns a null reply or a null FallbackProfiles into an empty list
                // rather than null.
                return fallbackProfilesAssociatedToUserResponse?.FallbackProfiles?.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() ?? new List<INctsProfileFallback>();
            }
        }
        #endregion
    }
}
