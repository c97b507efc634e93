using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Error;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Error.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    /// <summary>
    /// Client for the Cds Declaration Service.
    /// </summary>
    public class CdsDeclarationServiceClient : ServiceClient<ICdsDeclarationService>, ICdsDeclarationServiceClient
    {
        /// <summary>
        /// Uses a static method so that we don't have to store the class type in our field
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #region Construction
        /// <summary>
        /// A constructor for the client
        /// </summary>
        /// <param name="configurationEndPointName">The configuration end point name for the proxy when accessing the service</param>
        public CdsDeclarationServiceClient(string configurationEndPointName)
            : base(configurationEndPointName)
        {

            Logger.Debug(x => x.Message(string.Format("Creating a new CdsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }
        /// <summary>
        /// A constructor for the client
        /// </summary>
        /// <param name="configurationEndPointName">The configuration end point name for the proxy when accessing the service</param>
        /// <param name="credential">The credential to use for service calls that require that setting</param>
        public CdsDeclarationServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {

            // Same as the endpoint-only overload except that the credential is forwarded to the
            // base class; the provider stays null, so mapped results from this instance are built
            // without one.
            Logger.Debug(x => x.Message(string.Format("Creating a new CdsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        /// A constructor for the client
        /// </summary>
        /// <param name="configurationEndPointName">The configuration end point name for the proxy when accessing the service</param>
        /// <param name="domainEntitiesProvider">Used when mapping dto to domain entities</param>
        public CdsDeclarationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {

            // Assigned before logging; because the field is readonly, this assignment and the one
            // in the four-argument overload are the only places it can be set, fixing the provider
            // for the lifetime of the client.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new CdsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }

        /// <summary>
        /// A constructor for the client
        /// </summary>
        /// <param name="configurationEndPointName">The configuration end point name for the proxy when accessing the service</param>
        /// <param name="credential">The credential to use for service calls that require that setting</param>
        /// <param name="domainEntitiesProvider">Used when mapping dto to domain entities</param>
        public CdsDeclarationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {

            // Combines both options: the credential goes to the base class and the provider is
            // stored for later DTO-to-domain mapping, which makes this the most fully configured
            // way to build the client.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.Debug(x => x.Message(string.Format("Creating a new CdsDeclarationService using endpoint name:[{0}]", configurationEndPointName)));
        }
        #endregion

        /// <summary>
        /// Get a declaration using its identifier.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">The CDS Declaration identifier</param>
        /// <returns>
        /// The declaration.
        /// </returns>
        public ICdsDeclaration GetDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // The using block disposes the proxy when the method returns or when the channel call
            // throws, so every call gets a fresh proxy and none is kept on the instance; the same
            // pattern is repeated in each public method below.
            using (var proxy = GetDisposableProxy())
            {
                // Declaration is read straight off the response returned by the channel, so the
                // DTO is the only thing kept from the response.
                var dtoResult = proxy.Channel.GetDeclaration(new GetDeclarationRequest()
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier),

                }).Declaration;

                // A missing declaration is reported as null to the caller instead of being passed
                // to the mapper; a present one is converted with the stored provider, which may
                // itself be null depending on the constructor used.
                return (dtoResult != null) ? CdsDeclarationDtoMapper.ToDomain(dtoResult, m_DomainEntitiesProvider) : null;
            }
        }

        /// <summary>
        /// Saves a CDS Declaration.
        /// </summary>
        /// <param name="cdsDeclarationToSave">The CDS Declaration to save.</param>
        /// <returns>Information about the save operation</returns>
        public CdsSaveDeclarationResultInformation SaveDeclaration(ICdsDeclaration cdsDeclarationToSave)
        {
            // A fresh proxy is opened for the save; the result object is built inside the using
            // block, so the proxy is still open while the response is being mapped.
            using (var proxy = GetDisposableProxy())
            {
                // The whole domain declaration is converted to a DTO before sending; ToDto takes
                // no provider, only the reverse direction uses one.
                var response = proxy.Channel.SaveDeclaration(new SaveDeclarationRequest()
                    {
                        DeclarationToSave = CdsDeclarationDtoMapper.ToDto(cdsDeclarationToSave)
                    });

                // Every field of the result comes from the nested SaveCdsDeclarationResponse
                // object. Only the identifier and status lookup go through mappers; row version,
                // creation data and status time are copied unchanged, so a caller can pass
                // RowVersion back on its next save.
                return new CdsSaveDeclarationResultInformation()
                    {
                        CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(response.SaveCdsDeclarationResponse.CdsDeclarationIdentifier, m_DomainEntitiesProvider),
                        RowVersion = response.SaveCdsDeclarationResponse.RowVersion,
                        DeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDomain(response.SaveCdsDeclarationResponse.DeclarationStatus,  m_DomainEntitiesProvider),
                        CreatedOn = response.SaveCdsDeclarationResponse.CreatedOn,
                        CreatedBy =  response.SaveCdsDeclarationResponse.CreatedBy,
                        StatusDateTime = response.SaveCdsDeclarationResponse.StatusDateTime,
                    };
            }
        }
        /// <summary>
        /// Saves an offline import declaration to the Sequoia database.
        /// Offline import only refers to CDSDD-X and does not refer to the whether the client used the offline import or the online import functionality in Sequoia.
        /// online import in Sequoia is essentially using XML within Sequoia to create the same declaration types available in CDSDD-X.
        /// </summary>
        /// <param name="offlineDeclaration">The offline declaration to be saved</param>
        /// <returns>The saved offline declaration with any changes to be reflected in sequoia.</returns>
        public ICdsOfflineImportDeclaration SaveOfflineImportDeclaration(ICdsOfflineImportDeclaration offlineDeclaration)
        {
            // Proxy lifetime is bounded by this using block; the saved declaration is mapped back
            // before the proxy is disposed.
            using (var proxy = GetDisposableProxy())
            {
                // The declaration is sent as a DTO and the service returns its own copy, which may
                // differ from what was sent.
                var response = proxy.Channel.SaveOfflineImportDeclaration(new SaveOfflineImportDeclarationRequest()
                {
                    DeclarationToSave = CdsOfflineImportDeclarationDtoMapper.ToDto(offlineDeclaration)
                });

                // When the service returns no saved declaration the caller receives null, so
                // callers must not assume the argument they passed was echoed back.
                return (response.SavedDeclaration != null) ?
                    CdsOfflineImportDeclarationDtoMapper.ToDomain(response.SavedDeclaration,
                                                                    m_DomainEntitiesProvider)
                    : null;
            }
        }
        /// <summary>
        /// Deletes an offline import declaration from Sequoia.
        /// This will also delete any sub documents linked to the declaration
        /// </summary>
        /// <param name="offlineImportDeclarationIdentifier">The offline import declaration to delete</param>
        /// <param name="hardDelete">
        /// If true then the database row is removed, if false then the delete flag is set.
        /// </param>
        public void DeleteOfflineImportDeclaration(IEntityIdentifier offlineImportDeclarationIdentifier, bool hardDelete)
        {
            // No value comes back; any exception thrown by the channel call propagates to the
            // caller after the using block has disposed the proxy.
            using (var proxy = GetDisposableProxy())
            {
                // The identifier is mapped to its DTO form and the hardDelete flag is forwarded as
                // is; choosing between row removal and flagging is left entirely to the service.
                proxy.Channel.DeleteOfflineImportDeclaration(new DeleteOfflineImportDeclarationRequest
                {
                    DeclarationToDelete = EntityIdentifierDtoMapper.ToDto(offlineImportDeclarationIdentifier),
                    HardDelete = hardDelete
                });
            }
        }

        /// <summary>
        /// Gets an offline import declaration from the Server
        /// </summary>
        /// <param name="offlineImportDeclarationIdentifier">The declaration identifier to fetch</param>
        /// <returns>The declaration</returns>
        public ICdsOfflineImportDeclaration GetOfflineImportDeclaration(IEntityIdentifier offlineImportDeclarationIdentifier)
        {
            // A proxy is opened only for the duration of this single fetch.
            using (var proxy = GetDisposableProxy())
            {
                // Only the identifier travels in the request; the full declaration is expected in
                // FetchedDeclaration on the response.
                var response = proxy.Channel.GetOfflineImportDeclaration(new GetOfflineImportDeclarationRequest
                {
                    DeclarationToGet = EntityIdentifierDtoMapper.ToDto(offlineImportDeclarationIdentifier)
                });

                // An absent FetchedDeclaration yields null rather than an exception, giving
                // callers a plain not-found signal.
                return (response.FetchedDeclaration != null)
                        ? CdsOfflineImportDeclarationDtoMapper.ToDomain(response.FetchedDeclaration,
                                                                        m_DomainEntitiesProvider)
                        : null;
            }
        }

        /// <summary>
        /// Queries for CDS declarations matching a specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>List of results matching the query.</returns>
        public IList<CdsOfflineDeclarationInformation> GetCdsOfflineDeclarationInformation(ISequoiaQuery query)
        {
            // Query results are mapped inside the using block, so the proxy stays open until the
            // list has been built.
            using (var proxy = GetDisposableProxy())
            {
                // The domain query is converted by SequoiaQueryDtoMapper; filtering and matching
                // happen on the service side, not here.
                var result = proxy.Channel.GetCdsOfflineDeclarationInformation(new GetCdsOfflineDeclarationInformationRequest()
                {
                    Query = SequoiaQueryDtoMapper.ToDto(query)
                });

                // A null list in the response is turned into an empty list, so callers can always
                // enumerate the result.
                if (result.CdsDeclarationInformationList == null)
                {
                    // A new list is returned on each call; callers may add to it without touching
                    // any shared state.
                    return new List<CdsOfflineDeclarationInformation>();
                }

                // ToList forces the projection to run immediately, inside the using block, so
                // nothing is evaluated lazily after the proxy has been disposed.
                return result.CdsDeclarationInformationList.Select(x =>
                {
                    // A fresh info object per DTO keeps results independent; no instance is reused
                    // across rows.
                    var info = new CdsOfflineDeclarationInformation();

                    // ValueInjecter's InjectFrom copies each property whose name and type match
                    // between the DTO and the info object; properties without a matching
                    // counterpart stay at their defaults, and no mapper or provider is involved.
                    info.InjectFrom(x);
                    return info;
                }).ToList();
            }
        }

        /// <summary>
        /// Returns a list of meta data of document uploads based on a given declaration identifier  that are not
        /// marked as deleted.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Cds Declaration identifier</param>
        /// <returns>A list containing document meta data</returns>
        public IList<ICdsDocumentMetaData> GetCdsDocumentUploads(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // The document metadata list is built while the proxy is still open.
            using (var proxy = GetDisposableProxy())
            {
                // The request type is GetCdsDocumentUploadsResponseRequest, used as the name
                // stands; it carries only the declaration identifier.
                var response = proxy.Channel.GetCdsDocumentUploads(new GetCdsDocumentUploadsResponseRequest()
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier)
                });

                // A null DocumentMetaData yields an empty list; otherwise each DTO is mapped with
                // the provider. Which documents are included is decided by the service, as this
                // method applies no filter of its own.
                return response.DocumentMetaData != null
                    ? response.DocumentMetaData.Select(
                        dto => CdsDocumentMetaDataDtoMapper.ToDomain(dto, m_DomainEntitiesProvider))
                              .ToList()
                    : new List<ICdsDocumentMetaData>();
            }
        }

        /// <summary>
        /// Marks a document uploaded to Helios as deleted. If the last document associated to a
        /// declaration is deleted, the declaration is also marked as deleted.
        /// </summary>
        /// <param name="documentIdentifier">The identifier of the document</param>
        public void DeleteCdsUploadDocument(IEntityIdentifier documentIdentifier,
                                            IEntityIdentifier associatedCdsDeclarationIdentifier)
        {
            // Nothing is returned; success is implied by the call not throwing.
            using (var proxy = GetDisposableProxy())
            {
                // Both the document and its declaration identifier are mapped and sent together,
                // so the service receives the declaration without having to look it up from the
                // document.
                proxy.Channel.DeleteCdsUploadDocument(new DeleteCdsUploadDocumentRequest()
                {
                    DocumentIdentifier = EntityIdentifierDtoMapper.ToDto(documentIdentifier),
                    AssociatedDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(associatedCdsDeclarationIdentifier)
                });
            }
        }

        /// <summary>
        /// Updates document upload status.
        /// </summary>
        /// <param name="localReferenceNumber">Local reference number</param>
        /// <param name="filename">Filename of the revised document</param>
        /// <param name="uploadStatus">Uploaded status</param>
        /// <param name="uploadReference">Upload reference from Helios</param>
        /// <param name="statusDate">Date time when the status has been changed</param>
        /// <param name="uploadFileName">The original filename used for the upload</param>
        public void UpdateDocumentUploadStatus(String localReferenceNumber, String filename,
            CdsDocumentUploadStatusEnum uploadStatus, String uploadReference, DateTime statusDate, String uploadFileName)
        {
            // All arguments are plain values, so no mapper or provider is needed for this call.
            using (var proxy = GetDisposableProxy())
            {
                // Fields are copied one-to-one into the request; note that filename and
                // uploadFileName map to FileName and UploadFileName respectively and must not be
                // swapped by callers.
                proxy.Channel.UpdateDocumentUploadStatus(new UpdateDocumentUploadStatusRequest()
                {
                    FileName = filename,
                    LocalReferenceNumber = localReferenceNumber,
                    UploadStatus = uploadStatus,
                    UploadReference = uploadReference,
                    StatusDate = statusDate,
                    UploadFileName = uploadFileName
                });
            }
        }

        /// <summary>
        /// Gets the available CDS declaration types that the user can channel
        /// into legacy CDSDD-X.
        /// </summary>
        /// <param name="declarationFlavourIdentifier">If not null, the declaration flavour to retrieve. Specify null to retrieve all flavours</param>
        /// <returns>The available CDS declaration types requested.</returns>
        public IList<ICdsDeclarationType> GetAvailableDeclarationTypes(IEntityIdentifier declarationFlavourIdentifier)
        {
            // Proxy opened for one lookup call.
            using (var proxy = GetDisposableProxy())
            {
                // A null flavour identifier is sent as a null DTO instead of being passed through
                // the mapper; the doc comment ties that null to retrieving all flavours.
                var response = proxy.Channel.GetAvailableDeclarationTypes(new GetAvailableDeclarationTypesRequest()
                {
                    RequestedCdsDeclarationTypeIdentifier = (declarationFlavourIdentifier != null) 
                        ? EntityIdentifierDtoMapper.ToDto(declarationFlavourIdentifier) 
                        : null
                });

                // CdsDeclarationTypeTypeDtoMapper, named as it stands, converts each DTO; a null
                // list becomes an empty one.
                return (response.DeclarationTypes != null) ?
                    response.DeclarationTypes.Select(dto => CdsDeclarationTypeTypeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                    : new List<ICdsDeclarationType>();
            }
        }
        /// <summary>
        /// Queries for CDS declarations matching a specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>List of results matching the query.</returns>
        public IList<CdsDeclarationInformation> GetCdsDeclarationInformation(ISequoiaQuery query)
        {
            // Results are projected inside the using block, before the proxy is disposed.
            using (var proxy = GetDisposableProxy())
            {
                // Same query mapping as the offline variant, but a different service operation and
                // request type.
                var result = proxy.Channel.GetCdsDeclarationInformation(new GetCdsDeclarationInformationRequest()
                {
                    Query = SequoiaQueryDtoMapper.ToDto(query)
                });

                // A null result list is reported as an empty list, not null.
                if (result.CdsDeclarationInformationList == null)
                {
                    // A new empty list is created per call.
                    return new List<CdsDeclarationInformation>();
                }

                // The projection is forced by ToList inside the using block.
                return result.CdsDeclarationInformationList.Select(x =>
                {
                    // One new information object per row.
                    var info = new CdsDeclarationInformation();

                    // InjectFrom fills every matching name-and-type property first; the
                    // assignments after it then overwrite or add values the injection cannot
                    // produce.
                    info.InjectFrom(x);

                    // The lookup types differ between DTO and domain, so the name-and-type
                    // convention of InjectFrom cannot copy them; they are mapped explicitly with
                    // the provider.
                    info.InternalDeclarationType = CdsInternalDeclarationTypeLookupDtoMapper.ToDomain(x.InternalDeclarationType, m_DomainEntitiesProvider);
                    // Status lookup is mapped the same way as the internal declaration type, for
                    // the same reason.
                    info.DeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDomain(x.DeclarationStatus, m_DomainEntitiesProvider);
                    // AcceptanceDate is assigned explicitly, so it is set even where InjectFrom
                    // might not have copied it.
                    info.AcceptanceDate = x.AcceptanceDate;

                    // The extra fields below are copied only when final supplementary details
                    // exist. For a row whose details are null,
                    // info.FinalSupplementaryDeclarationDetails stays unset and Packages,
                    // GrossMass and CreatedOn keep whatever InjectFrom already copied, if
                    // anything.
                    if (x.FinalSupplementaryDeclarationDetails != null)
                    {
                        // A new details object is created rather than reusing the DTO, so the
                        // domain result holds no DTO references.
                        info.FinalSupplementaryDeclarationDetails = new CdsFinalSupplementaryDeclarationDetails();
                        // The nested details are filled by name-and-type injection as well.
                        info.FinalSupplementaryDeclarationDetails.InjectFrom(x.FinalSupplementaryDeclarationDetails);

                        // Packages, GrossMass and CreatedOn are copied directly in this branch.
                        info.Packages = x.Packages;
                        info.GrossMass = x.GrossMass;
                        info.CreatedOn = x.CreatedOn;
                    }

                    return info;
                }).ToList();
            }
        }

        /// <summary>
        /// Lookup-style method with no arguments: an empty request is sent and the full set comes
        /// back.
        /// </summary>
        public IList<ICdsRepresentation> GetRepresentations()
        {
            // Single-call proxy scope.
            using (var proxy = GetDisposableProxy())
            {
                // The request carries no filter, so the service decides which representations are
                // returned.
                var response = proxy.Channel.GetRepresentations(new GetCdsRepresentationsRequest());

                // Null becomes an empty list; each DTO is mapped with the stored provider.
                return (response.Representations != null)
                           ? response.Representations.Select(
                               dto => CdsRepresentationDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsRepresentation>();
            }
        }

        #region Transport Mode
        /// <summary>
        /// Returns all transport modes; same request-map-return pattern as the other lookup lists.
        /// </summary>
        public IList<ICdsTransportMode> GetTransportModes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; no parameters influence the result.
                var response = proxy.Channel.GetTransportModes(new GetTransportModesRequest());

                // A null TransportModes list gives an empty list, otherwise each DTO is mapped.
                return (response.TransportModes != null)
                           ? response.TransportModes.Select(
                               dto => CdsTransportModeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsTransportMode>();
            }
        }
        #endregion

        #region Transport ForW
        /// <summary>
        /// Returns transport types; the region name is kept as it stands.
        /// </summary>
        public IList<ICdsTransportType> GetTransportTypes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; no filter is sent.
                var response = proxy.Channel.GetTransportTypes(new GetTransportTypesRequest());

                // Null list becomes an empty list, otherwise each entry is mapped with the
                // provider.
                return (response.TransportTypes != null)
                           ? response.TransportTypes.Select(
                               dto => CdsTransportTypeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsTransportType>();
            }
        }
        #endregion

        /// <summary>
        /// Retrieves the default values from CRM for a specified account
        /// </summary>
        /// <param name="accountIdentifier">Identifies the account used to determine whether any defaulting
        /// information should be returned</param>
        /// <returns>Default values of an account held within CRM or null if no defaults have specified</returns>
        public ICdsCrmCfspWarehouseDefault GetCrmCfspWarehouseDefault(IEntityIdentifier accountIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the account identifier is sent; the service decides whether defaults exist.
                var response = proxy.Channel.GetCrmCfspWarehouseDefault(new GetCrmCfspWarehouseDefaultRequest()
                    {
                        AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier)
                    });

                // A null default in the response is returned as null, which callers should treat
                // as no defaults configured for the account.
                return response.CdsCrmCfspWarehouseDefault != null
                           ? CdsCrmCfspWarehouseDefaultDtoMapper.ToDomain(response.CdsCrmCfspWarehouseDefault,
                                                                          m_DomainEntitiesProvider)
                           : null;
            }
        }

        /// <summary>
        /// Fire-and-forget save: the defaults are converted to a DTO and sent, and nothing is read
        /// back, so callers get no identifier or row version.
        /// </summary>
        public void SaveCrmCfspWarehouseDefault(ICdsCrmCfspWarehouseDefault dataToSave)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // ToDto is the only conversion; no provider is needed in that direction.
                proxy.Channel.SaveCrmCfspWarehouseDefault(new SaveCrmCfspWarehouseDefaultRequest()
                    {
                        CdsCrmCfspWarehouseDefault = CdsCrmCfspWarehouseDefaultDtoMapper.ToDto(dataToSave)
                    });
            }
        }

        /// <summary>
        /// Same shape as the warehouse default save but for declaration defaults; nothing is
        /// returned.
        /// </summary>
        public void SaveCrmDeclarationDefault(ICdsCrmDeclarationDefault dataToSave)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The declaration defaults are mapped to a DTO and sent as the only field of the
                // request.
                proxy.Channel.SaveCrmDeclarationDefault(new SaveCrmDeclarationDefaultRequest()
                    {
                        CdsCrmDeclarationDefault = CdsCrmDeclarationDefaultDtoMapper.ToDto(dataToSave)
                    });
            }
        }

        /// <summary>
        /// Counterpart of the save above; returns null when the service has no declaration defaults
        /// for the account.
        /// </summary>
        public ICdsCrmDeclarationDefault GetCrmDeclarationDefault(IEntityIdentifier accountIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The account identifier is mapped and sent as the only request field.
                var response = proxy.Channel.GetCrmDeclarationDefault(new GetCrmDeclarationDefaultRequest()
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier)
                });

                // Null is passed back unmapped; only a present DTO goes through the mapper.
                return response.CdsCrmDeclarationDefault != null
                        ? CdsCrmDeclarationDefaultDtoMapper.ToDomain(response.CdsCrmDeclarationDefault,
                                                                        m_DomainEntitiesProvider)
                        : null;
            }
        }

        /// <summary>
        /// Updates the status within a declaration
        /// </summary>
        /// <param name="declarationIdentifier">Identifes which declaration to update</param>
        /// <param name="lookup">Identifies which status to update</param>
        /// <param name="statusDateTime">The date/time that the status has been set at</param>
        public void UpdateCdsDeclarationStatus(IEntityIdentifier declarationIdentifier, ICdsDeclarationStatusLookup lookup, DateTime statusDateTime)
        {
            // Proxy scoped to this call.
            using(var proxy = GetDisposableProxy())
            {
                // The declaration identifier and status lookup are mapped and the time is
                // forwarded unchanged; the status time comes from the caller, not the server
                // clock.
                proxy.Channel.UpdateCdsDeclarationStatus(new UpdateCdsDeclarationStatusRequest()
                    {
                        CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                        CdsDeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDto(lookup),
                        StatusDateTime = statusDateTime
                    });
            }
        }

        /// <summary>
        /// Updates the status within a declaration using the declaration lrn.
        /// </summary>
        /// <param name="lrn">Lrn of the declaration.</param>
        /// <param name="lookup">lookup of the status</param>
        /// <param name="statusDateTime">The date/time that the status has been set at</param>
        public void UpdateCdsDeclarationStatusByLrn(string lrn, ICdsDeclarationStatusLookup lookup, DateTime statusDateTime)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Same update as the identifier-based overload, but the declaration is located by
                // the lrn string sent in the request.
                proxy.Channel.UpdateCdsDeclarationStatusByLrn(new UpdateCdsDeclarationStatusByLrnRequest()
                {
                    CdsDeclarationStatus = CdsDeclarationStatusLookupDtoMapper.ToDto(lookup),
                    Lrn = lrn,
                    StatusDateTime = statusDateTime
                });
            }
        }

        /// <summary>
        /// Looks up a declaration identifier by lrn, using the same natural-key operation as the
        /// movement reference lookup below.
        /// </summary>
        public IEntityIdentifier GetDeclarationIdentifierFromLrn(string lrn)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only LocalReferenceNumber is set; MovementReferenceNumber is left unset, which
                // is how this lookup differs from the one below.
                var response = proxy.Channel.GetDeclarationIdentifierFromNaturalKey(new GetDeclarationIdentifierFromNaturalKeyRequest()
                {
                    LocalReferenceNumber = lrn
                });

                // No match yields null; a match is mapped to the domain identifier with the
                // provider.
                return response.DeclarationIdentifier != null
                    ? EntityIdentifierDtoMapper.ToDomain(response.DeclarationIdentifier, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Same natural-key operation as the lrn lookup, keyed on the movement reference number
        /// instead.
        /// </summary>
        public IEntityIdentifier GetDeclarationIdentifierFromMovementReferenceNumber(string movementReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only MovementReferenceNumber is set in the shared request type, leaving
                // LocalReferenceNumber unset.
                var response = proxy.Channel.GetDeclarationIdentifierFromNaturalKey(new GetDeclarationIdentifierFromNaturalKeyRequest()
                {
                    MovementReferenceNumber = movementReferenceNumber
                });

                // Null means no declaration matched the given movement reference number.
                return response.DeclarationIdentifier != null
                    ? EntityIdentifierDtoMapper.ToDomain(response.DeclarationIdentifier, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Returns the data elements for a given internal declaration type.
        /// </summary>
        public IList<ICdsDeclarationDataElement> GetDeclarationDataElements(ICdsInternalDeclarationTypeLookup declarationType)
        {

            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The declaration type lookup is mapped to its DTO and sent as the filter.
                var response = proxy.Channel.GetDeclarationDataElements(new GetDeclarationDataElementsRequest()
                {
                    DeclarationType = CdsInternalDeclarationTypeLookupDtoMapper.ToDto(declarationType)
                });
                // A null list gives an empty list; otherwise each element DTO is mapped with the
                // provider.
                return (response.DeclarationDataElements != null)
                        ? response.DeclarationDataElements.Select(dto => CdsDeclarationDataElementDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                        : new List<ICdsDeclarationDataElement>();
            }
        }

        /// <summary>
        /// Lookup list of valuation methods with no filter.
        /// </summary>
        public IList<ICdsValuationMethod> GetValuationMethods()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetValuationMethods(new GetValuationMethodsRequest());

                // Null becomes an empty list; entries are mapped one-to-one.
                return (response.ValuationMethods != null)
                           ? response.ValuationMethods.Select(
                               dto => CdsValuationMethodDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsValuationMethod>();
            }
        }

        /// <summary>
        /// Returns only the Guid of every declaration the service lists, not the declarations
        /// themselves.
        /// </summary>
        public IList<Guid> GetAllCdsDeclarations()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; the service chooses what counts as all declarations.
                var response = proxy.Channel.GetAllCdsDeclarations(new GetAllCdsDeclarationsRequest());

                // Only EntityId is read from each identifier DTO, so no mapper or provider is
                // used; a null list gives an empty list.
                return (response.Declarations != null)
                           ? response.Declarations.Select(dto => dto.EntityId).ToList()
                           : new List<Guid>();
            }
        }

        /// <summary>
        /// Lookup list of nature-of-transaction entries.
        /// </summary>
        public IList<ICdsNatureOfTransaction> GetNatureOfTransactions()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetNatureOfTransactions(new GetNatureOfTransactionsRequest());

                // Null becomes an empty list; each DTO is mapped with the provider.
                return (response.NatureOfTransactions != null)
                           ? response.NatureOfTransactions.Select(
                               dto => CdsNatureOfTransactionDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsNatureOfTransaction>();
            }
        }

        /// <summary>
        /// Lookup list of goods location types.
        /// </summary>
        public IList<ICdsGoodsLocationType> GetAvailableGoodsLocationTypes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetAvailableGoodsLocationTypes(new GetAvailableGoodsLocationTypesRequest());

                // Null becomes an empty list; entries are mapped individually.
                return (response.GoodsLocationTypes != null)
                           ? response.GoodsLocationTypes.Select(
                               dto => CdsGoodsLocationTypeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsGoodsLocationType>();
            }
        }

        /// <summary>
        /// Lookup list of goods location qualifiers.
        /// </summary>
        public IList<ICdsGoodsLocationQualifier> GetAvailableGoodsLocationQualifiers()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetAvailableGoodsLocationQualifiers(new GetAvailableGoodsLocationQualifiersRequest());

                // Null becomes an empty list; each qualifier DTO is mapped with the provider.
                return (response.GoodsLocationQualifiers != null)
                           ? response.GoodsLocationQualifiers.Select(
                               dto => CdsGoodsLocationQualifierDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsGoodsLocationQualifier>();
            }
        }

        /// <summary>
        /// Returns all goods locations, mapped with the same mapper used by GetGoodsLocation and
        /// SaveGoodsLocation.
        /// </summary>
        public IList<ICdsGoodsLocation> GetGoodsLocations()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetGoodsLocations(new GetGoodsLocationsRequest());

                // Null becomes an empty list.
                return (response.GoodsLocations != null)
                           ? response.GoodsLocations.Select(
                               dto => CdsGoodsLocationDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsGoodsLocation>();
            }
        }

        /// <summary>
        /// Single goods location by identifier; returns null when the service sends none.
        /// </summary>
        public ICdsGoodsLocation GetGoodsLocation(IEntityIdentifier goodsLocationIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The identifier is mapped and sent as the only request field.
                var response = proxy.Channel.GetGoodsLocation(new GetGoodsLocationRequest()
                {
                    GoodsLocationIdentifier = EntityIdentifierDtoMapper.ToDto(goodsLocationIdentifier)
                });

                // The response property is spelled CdsGoodslocation and is used as it stands; null
                // is passed back unmapped.
                return response.CdsGoodslocation != null
                    ? CdsGoodsLocationDtoMapper.ToDomain(response.CdsGoodslocation, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Saves a goods location; nothing is returned, so a caller needing the saved state must
        /// fetch it again.
        /// </summary>
        public void SaveGoodsLocation(ICdsGoodsLocation goodsLocation)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The whole location is converted by ToDto and sent.
                proxy.Channel.SaveGoodsLocation(new SaveGoodsLocationRequest()
                {
                    CdsGoodsLocation = CdsGoodsLocationDtoMapper.ToDto(goodsLocation)
                });
            }
        }

        /// <summary>
        /// Deletes a goods location by identifier; no result is read.
        /// </summary>
        public void DeleteGoodsLocation(IEntityIdentifier goodsLocationIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the mapped identifier is sent.
                proxy.Channel.DeleteGoodsLocation(new DeleteGoodsLocationRequest()
                {
                    GoodsLocationIdentifier = EntityIdentifierDtoMapper.ToDto(goodsLocationIdentifier)
                });
            }
        }

        /// <summary>
        /// Asks the service for the next part number under a declaration UCR; the value is computed
        /// remotely, not here.
        /// </summary>
        public string GetNextDeclarationUcrPartNumber(string declarationUcr)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The UCR string is forwarded unchanged.
                var response = proxy.Channel.GetNextDeclarationUcrPartNumber(new GetNextDeclarationUcrPartNumberRequest()
                {
                    DeclarationUcr = declarationUcr
                });

                // The part number string is returned as received, with no null check or parsing,
                // so a null value from the service reaches the caller as null.
                return response.DeclarationUcrPartNumber;
            }
        }

        /// <summary>
        /// Lookup list of declaration regimes, whose entries can be passed to
        /// GetOptionalDataElements.
        /// </summary>
        public IList<ICdsDeclarationRegime> GetDeclarationRegimes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetDeclarationRegimes(new GetDeclarationRegimesRequest());

                // Null becomes an empty list; each regime DTO is mapped with the provider.
                return (response.DeclarationRegimes != null)
                           ? response.DeclarationRegimes.Select(
                               dto => CdsDeclarationRegimeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsDeclarationRegime>();
            }
        }

        /// <summary>
        /// Returns the optional data elements for one regime; uses the same regime mapper in the
        /// ToDto direction.
        /// </summary>
        public IList<ICdsDeclarationDataElement> GetOptionalDataElements(ICdsDeclarationRegime regime)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The regime is mapped to a DTO and sent as the filter.
                var response = proxy.Channel.GetOptionalDataElements(new GetOptionalDataElementsRequest()
                {
                    Regime = CdsDeclarationRegimeDtoMapper.ToDto(regime)
                });

                // The response list is named DataElements here, unlike DeclarationDataElements in
                // GetDeclarationDataElements, but both use the same element mapper; null becomes
                // an empty list.
                return (response.DataElements != null)
                        ? response.DataElements.Select(dto => CdsDeclarationDataElementDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                        : new List<ICdsDeclarationDataElement>();
            }
        }

        /// <summary>
        /// Deletes a cds declaration from Sequoia and Crm.
        /// </summary>
        /// <param name="declarationIdentifier">Cds declaration identifier</param>
        /// <param name="reasonForDeletion">The reason for deletion</param>
        /// <param name="supersedingMovementReference">The superseding movement reference that has been recorded if this declaration has been deleted due to another being accepted by Helios.</param>
        public void DeleteCdsDeclaration(IEntityIdentifier declarationIdentifier, string reasonForDeletion, string supersedingMovementReference)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The identifier is mapped; reason and superseding reference are sent unchanged,
                // either of which may be null.
                proxy.Channel.DeleteCdsDeclaration(new DeleteCdsDeclarationRequest()
                    {
                        CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                        ReasonForDeletion = reasonForDeletion,
                        SupersedingMovementReferenceNumber = supersedingMovementReference
                    });
            }
        }

        /// <summary>
        /// Lookup list of specific circumstance types.
        /// </summary>
        public IList<ICdsSpecificCircumstanceType> GetSpecificCircumstanceTypes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetSpecificCircumstanceTypes(new GetSpecificCircumstanceTypesRequest());

                // Null becomes an empty list; entries are mapped with the provider.
                return (response.SpecificCircumstanceTypes != null)
                           ? response.SpecificCircumstanceTypes.Select(
                               dto => CdsSpecificCircumstanceTypeDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsSpecificCircumstanceType>();
            }
        }

        /// <summary>
        /// Lookup list of transport charges methods of payment.
        /// </summary>
        public IList<ICdsTransportChargesMethodOfPayment> GetTransportChargesMethodOfPayments()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; its type name is singular while the response property is plural,
                // and both are used as they stand.
                var response = proxy.Channel.GetTransportChargesMethodOfPayments(new GetTransportChargesMethodOfPaymentRequest());

                // Null becomes an empty list; each DTO is mapped with the provider.
                return (response.TransportChargesMethodsOfPayment != null)
                           ? response.TransportChargesMethodsOfPayment.Select(
                               dto => CdsTransportChargesMethodOfPaymentDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsTransportChargesMethodOfPayment>();
            }
        }

        /// <summary>
        /// Saves the information about the CDS communication request
        /// </summary>
        /// <param name="localReferenceNumber">The relates declarations</param>
        /// <param name="messageRequest">The content of the sent communcation</param>
        /// <param name="messageId">The id of the notification attached to the message</param>
        /// <param name="messageType">The type of message according to Helios</param>
        /// <param name="messageAction">The action of the message</param>
        /// <param name="submittedOn">The date/time the communicaiton was sent</param>
        /// <param name="submittedBy">The user that submitted the communcation</param>
        /// <param name="heliosMessageID">The Helios message ID that the message was submitted with</param>
        public void SaveCdsMessageLog(string localReferenceNumber, string messageRequest, int messageId, string messageType, string messageAction, DateTime submittedOn, string submittedBy, Guid? heliosMessageID)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Every argument is copied straight into the request; heliosMessageID is nullable
                // and is forwarded as null when the caller has none.
                proxy.Channel.SaveCdsMessageLog(new SaveCdsMessageLogRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        MessageRequest = messageRequest,
                        MessageId = messageId,
                        MessageType = messageType,
                        MessageAction = messageAction,
                        SubmittedOn = submittedOn,
                        SubmittedBy = submittedBy,
                        HeliosMessageId = heliosMessageID
                    });
            }
        }


        /// <summary>
        /// Retrieves any CDS messages for a given localReferenceNumber
        /// </summary>
        /// <param name="localReferenceNumber">LRN of CDS declaration</param>
        /// <returns>List of CDS messages</returns>
        public IList<ICdsMessage> GetCdsMessages(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent; the service selects the messages.
                var response = proxy.Channel.GetCdsMessages(new GetCdsMessagesRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber
                    });

                // A null message list gives an empty list; each message DTO is mapped with the
                // provider.
                return (response.CdsDeclarationMessages != null)
                           ? response.CdsDeclarationMessages.Select(
                               dto => CdsMessageDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsMessage>();
            }
        }

        /// <summary>
        /// Returns the raw XML of one message, identified by its message Guid and local reference
        /// number together.
        /// </summary>
        public string GetRawMessage(Guid heliosMessageId, string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Both identifiers are sent in one request; neither is mapped.
                var response = proxy.Channel.GetRawMessage(new GetRawMessageRequest { HeliosMessageId = heliosMessageId, LocalReferenceNumber = localReferenceNumber });

                // Unlike most methods here, the response itself is null-checked; a null response
                // yields null instead of an exception.
                return response == null ? null : response.XmlMessage;
            }
        }

        /// <summary>
        /// Requests that an import report is generated for display on the client machine
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifies the declaration the report is to be generated
        /// for</param>
        /// <param name="suppressPrint">If <c>true</c> the report will stop after generation. If <c>false</c>,
        /// The report will be generated and also printed</param>
        [Obsolete("Use other overload instead")]
        public void GenerateImportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, Boolean suppressPrint)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only SuppressPrint is set, so IsPreLodgedDeclarationReport in the request keeps
                // its default; the settings-based overload sets both.
                proxy.Channel.GenerateImportDeclarationReport(new GenerateImportDeclarationReportRequest()
                    {
                        CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier),
                        SuppressPrint = suppressPrint
                    });
            }
        }

        /// <summary>
        /// Requests that an Export Declaration is produced in a report over for either print/review
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifies the declaration</param>
        /// <param name="settings">Settings for generating a report</param>
        public void GenerateExportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, GenerateExportDeclarationReportSettings settings)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The settings object is dereferenced while the request is built, so passing null
                // raises a NullReferenceException before the channel is called.
                proxy.Channel.GenerateExportDeclarationReport(new GenerateExportDeclarationReportRequest()
                {
                    CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier),
                    SuppressPrint = settings.SuppressPrint,
                    IsPreLodgedDeclarationReport = settings.IsPreLodgedDeclarationReport
                });
            }
        }

        /// <summary>
        /// Requests that an import report is generated for display on the client machine
        /// </summary>
        /// <param name="cdsDeclarationIdentifier">Identifies the declaration the report is to be generated
        /// for</param>
        /// <param name="settings">Settings for generating a report</param>
        public void GenerateImportDeclarationReport(IEntityIdentifier cdsDeclarationIdentifier, GenerateImportDeclarationReportSettings settings)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Shares its request type with the obsolete overload but also forwards
                // IsPreLodgedDeclarationReport from the settings; a null settings argument throws
                // while building the request.
                proxy.Channel.GenerateImportDeclarationReport(new GenerateImportDeclarationReportRequest()
                {
                    CdsDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier),
                    SuppressPrint = settings.SuppressPrint,
                    IsPreLodgedDeclarationReport = settings.IsPreLodgedDeclarationReport
                });
            }
        }

        /// <summary>
        /// Gathers everything a declaration report needs in one call and reshapes the item-level
        /// tax data into domain objects.
        /// </summary>
        public CdsDeclarationReportInformation GetReportInformation(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // The tax list is created before the proxy is opened, so it exists even if the call
            // fails; it is filled below and placed into the report.
            IList<ICdsItemLevelTax> taxDetails = new List<ICdsItemLevelTax>();

            // Proxy scoped to the call and all of the mapping below.
            using(var proxy = GetDisposableProxy())
            {
                // Only the declaration identifier is sent; the response carries the declaration,
                // rates, names, tax data and bank details.
                var result = proxy.Channel.GetReportInformation(new GetReportInformationRequest()
                    {
                        DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationIdentifier)
                    });

                // Each item-level tax DTO becomes one CdsItemLevelTax, so the output list has the
                // same count and order as the response.
                foreach (var itemLevelTaxDto in result.CdsNotificationTaxDetails)
                {
                    // A separate duty and VAT list is created per item so items do not share
                    // entries.
                    IList<ICdsMessageDutyVat> dutyVatDetails = new List<ICdsMessageDutyVat>();
                    // Entries are processed in response order.
                    foreach (var messageDutyVatDto in itemLevelTaxDto.DutyVat)
                    {
                        // Null DTOs are kept as null entries rather than dropped, so positions
                        // line up with the source: a DutyVat list of [a, null, b] becomes [mapped
                        // a, null, mapped b], still three entries.
                        dutyVatDetails.Add(messageDutyVatDto != null
                            ? CdsMessageDutyVatDtoMapper.ToDomain(messageDutyVatDto, m_DomainEntitiesProvider)
                            : null);
                    }
                    // Id and item number are copied directly; only the duty and VAT entries went
                    // through a mapper.
                    taxDetails.Add(new CdsItemLevelTax()
                    {
                        Id = itemLevelTaxDto.CdsItemLevelTaxId,
                        ItemNumber = itemLevelTaxDto.ItemNumber,
                        TaxDetails = dutyVatDetails
                    });
                }

                // The declaration and bank details are null-guarded before mapping; exchange
                // rates, organisation and site names and payment reference are passed through
                // unchanged.
                CdsDeclarationReportInformation reportInformation = new CdsDeclarationReportInformation()
                {
                    CdsDeclaration = result.CdsDeclaration != null ? CdsDeclarationDtoMapper.ToDomain(result.CdsDeclaration, m_DomainEntitiesProvider) : null,
                    ExchangeRates = result.ExchangeRates,
                    OrganisationName = result.OrganisationName,
                    SiteName = result.SiteName,
                    CdsNotificationTaxDetails = taxDetails,
                    TaxTypes = MapTaxTypes(result.TaxTypes),
                    BankDetails = result.BankDetails != null ? CdsBankDetailsDtoMapper.ToDomain(result.BankDetails, m_DomainEntitiesProvider) : null,
                    PaymentReference = result.PaymentReference
                };

                // The report is returned from inside the using block; the proxy is disposed as the
                // method exits.
                return reportInformation;
            }
        }

        /// <summary>
        /// Converts the response's tax type map into a domain map with the same keys and mapped
        /// values.
        /// </summary>
        private Dictionary<String, ICdsTaxTypeLookup> MapTaxTypes(Dictionary<String, CdsTaxTypeLookupDto> responseTaxTypes)
        {
            // A new dictionary is built, so the caller never receives the DTO dictionary.
            var resultDictionary = new Dictionary<String, ICdsTaxTypeLookup>();

            // Every pair is visited once; since the source is itself a dictionary its keys are
            // distinct, so the Add calls below cannot hit a duplicate key.
            foreach (var pair in responseTaxTypes)
            {
                // Keys are copied unchanged and each value is mapped with the stored provider.
                resultDictionary.Add(pair.Key, CdsTaxTypeLookupDtoMapper.ToDomain(pair.Value, m_DomainEntitiesProvider));
            }

            // The result holds as many entries as the source.
            return resultDictionary;
        }

        /// <summary>
        /// Lists unassigned declaration summaries filtered by badges, direction and the
        /// agent-inventory exclusion flag.
        /// </summary>
        public IList<UnassignedCdsDeclarationSummary> GetDeclarationsNotLinkedToJob(IList<String> badgesOfInterest,
            CdsDeclarationDirectionEnum direction, bool excludeDeclarationsLinkedToAgentInventory)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The badge list is passed by reference into the request and the enum and flag are
                // forwarded unchanged.
                var result = proxy.Channel.GetDeclarationsNotLinkedToJob(new GetDeclarationsNotLinkedToJobRequest()
                {
                    Badges = badgesOfInterest,
                    Direction = direction,
                    ExcludeDeclarationsLinkedToAgentInventory = excludeDeclarationsLinkedToAgentInventory
                });

                // Returns null, not an empty list, when the response is null; otherwise every
                // summary field is copied one-to-one from the DTO without any mapper.
                return result != null
                    ? result.Declarations.Select(dto => new UnassignedCdsDeclarationSummary()
                    {
                        CdsDeclarationId = dto.CdsDeclarationId,
                        Consignee = dto.Consignee,
                        Importer = dto.Importer,
                        Exporter = dto.Exporter,
                        CreationDate = dto.CreationDate,
                        DeclarationStatus = dto.DeclarationStatus,
                        DeclarationType = dto.DeclarationType,
                        DeclarationUcr = dto.DeclarationUcr,
                        DeclarationUcrPartNumber = dto.DeclarationUcrPartNumber,
                        LocalReferenceNumber = dto.LocalReferenceNumber,
                        MasterUcr = dto.MasterUcr,
                        TraderReference = dto.TraderReference
                    }).ToList()
                    : null;
            }
        }
        
        /// <summary>
        /// Lookup list of deferment prefixes, returned as ICdsDanPrefix items.
        /// </summary>
        public IList<ICdsDanPrefix> GetDefermentPrefixes()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request.
                var response = proxy.Channel.GetDefermentPrefixes(new GetDefermentPrefixesRequest());

                // Null becomes an empty list; each prefix DTO is mapped with the provider.
                return (response.DefermentPrefixes != null)
                           ? response.DefermentPrefixes.Select(
                               dto => CdsDanPrefixDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsDanPrefix>();
            }
        }

        /// <summary>
        /// Returns job association information for a declaration, or null when the service has
        /// none.
        /// </summary>
        public IJobAssociationInformation GetJobAssociationInformation(IEntityIdentifier declarationIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The request type is JobAssociationInformationRequest, without the usual Get
                // prefix; only the identifier is sent.
                var result = proxy.Channel.GetJobAssociationInformation(new JobAssociationInformationRequest()
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                });

                // Null is passed back; otherwise JobAssociationInformationMapper converts the DTO
                // with the provider.
                return result.CdsJobAssociationInformation != null
                    ? JobAssociationInformationMapper.ToDomain(result.CdsJobAssociationInformation, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Gets the maximum number of items allowed on a declaration
        /// </summary>
        /// <returns>The maximum number of items allowed on a declaration</returns>
        public int GetMaximumNumberOfDeclarationItemsAllowed()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; the limit is held by the service.
                var response = proxy.Channel.GetMaximumNumberOfDeclarationItemsAllowed(new GetMaximumNumberOfItemsAllowedRequest());

                // The int is returned directly, so whatever the service reports, including zero,
                // becomes the limit the caller applies.
                return response.MaximumNumberOfItemsAllowed;
            }
        }

        /// <summary>
        /// Returns the state of a declaration found by local reference number, or null.
        /// </summary>
        public ICdsDeclarationState GetCdsDeclarationState(string localReferenceNumber)
        { 
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent.
                var response = proxy.Channel.GetCdsDeclarationState(new GetCdsDeclarationStateRequest() {LocalReferenceNumber = localReferenceNumber});

                // Null State yields null; otherwise it is mapped with the provider.
                return response.State != null
                    ? CdsDeclarationStateDtoMapper.ToDomain(response.State, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Stores a notification message against an existing message log entry identified by
        /// MessageLogId.
        /// </summary>
        public void SaveDeclarationNotificationMessage(CdsMessageNotificationInformation messageInformation)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The wrapper DTO is built here: the notification goes through its mapper while
                // MessageLogId is copied; a null messageInformation throws while the request is
                // being built.
                proxy.Channel.SaveDeclarationNotificationMessage(new SaveDeclarationNotificationMessageRequest()
                {
                    MessageNotification = new CdsMessageNotificationInformationDto()
                    {
                        CdsMessageNotification = CdsMessageNotificationDtoMapper.ToDto(messageInformation.CdsMessageNotification),
                        MessageLogId = messageInformation.MessageLogId
                    }
                });
            }
        }

        /// <summary>
        /// Returns the errors recorded against one message.
        /// </summary>
        public IList<ICdsError> GetDeclarationErrorsFromMessage(IEntityIdentifier messageIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The message identifier is mapped and sent.
                var response = proxy.Channel.GetDeclarationErrorsFromMessage(new GetDeclarationErrorsFromMessageRequest()
                {
                    MessageIdentifier = EntityIdentifierDtoMapper.ToDto(messageIdentifier)
                });

                // Null becomes an empty list; each error DTO is mapped with the provider.
                return response.Errors != null
                           ? response.Errors.Select(
                               x => CdsErrorDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsError>();
            }
        }

        /// <summary>
        /// Gets templates information whether it has been filtered by account or not.
        /// </summary>
        /// <param name="accountIdentifier">The account identifier</param>
        /// <returns>A collection of templates information</returns>
        public IList<CdsDeclarationTemplateInformation> GetCdsDeclarationTemplates(IEntityIdentifier accountIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // A null account is sent as a null DTO rather than passed to the mapper; per the
                // doc comment, this selects templates without account filtering.
                var response = proxy.Channel.GetCdsDeclarationTemplates(new GetCdsDeclarationTemplateInformationRequest()
                {
                    AccountIdentifier = accountIdentifier != null ? EntityIdentifierDtoMapper.ToDto(accountIdentifier) : null
                });

                // Each template information DTO is projected and ToList runs the projection before
                // the proxy is disposed.
                return response.CdsDeclarationTemplatesInformation.Select(x =>
                {
                    // New object per template.
                    var templateInformation = new CdsDeclarationTemplateInformation();

                    // Injection first copies every property that matches by name and type.
                    templateInformation.InjectFrom(x);
                    // The DTO key is called CdsDeclarationTemplateInformationId, so name matching
                    // cannot fill Id; it is set explicitly.
                    templateInformation.Id = x.CdsDeclarationTemplateInformationId;
                    // TemplateDescription is assigned explicitly as well, so it is set whether or
                    // not the injection matched it.
                    templateInformation.TemplateDescription = x.TemplateDescription;

                    // The template identifier is mapped only when present; otherwise the property
                    // keeps its default.
                    if (x.TemplateIdentifier != null)
                    {
                        // Mapped with the stored provider like other identifiers.
                        templateInformation.TemplateIdentifier =
                            EntityIdentifierDtoMapper.ToDomain(x.TemplateIdentifier, m_DomainEntitiesProvider);
                    }

                    // The account lookup is optional in the same way; a template without one keeps
                    // its default Account.
                    if (x.Account != null)
                    {
                        // AccountLookupDtoMapper converts the DTO with the provider.
                        templateInformation.Account = AccountLookupDtoMapper.ToDomain(x.Account, m_DomainEntitiesProvider);
                    }

                    // Returned per element; the final list keeps the response order.
                    return templateInformation;
                }).ToList();
            }
        }

        /// <summary>
        /// Saves sequoia's external (CRM) entity.
        /// Returns saved external (CRM) entity identifier.
        /// </summary>
        /// <param name="template">CDS <see cref="ICdsDeclarationTemplate" /> to save.</param>
        /// <returns>A <see cref="SaveCdsDeclarationTemplateResult" /> result.</returns>
        public SaveCdsDeclarationTemplateResult SaveCdsDeclarationTemplate(ICdsDeclarationTemplate template)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The result object is created before the call; it is only returned if the call
                // succeeds.
                var result = new SaveCdsDeclarationTemplateResult();
                // The template is converted with ToDto and sent; the response wraps its outcome in
                // SaveResult.
                var response = proxy.Channel.SaveCdsDeclarationTemplate(
                    new SaveDeclarationTemplateRequest()
                        {
                            DeclarationTemplate = CdsDeclarationTemplateDtoMapper.ToDto(template)
                        });

                // The row version is copied unchanged so callers can pass it back when saving
                // again.
                result.RowVersion = response.SaveResult.RowVersion;
                // The saved template identifier is mapped with the provider; it is the identifier
                // to use for later fetches or deletes.
                result.TemplateIdentifier = EntityIdentifierDtoMapper.ToDomain(response.SaveResult.TemplateIdentifier,
                                                                               m_DomainEntitiesProvider);
                // Only RowVersion and TemplateIdentifier are set on the returned result.
                return result;
            }
        }

        /// <summary>
        /// Deletes a declaration template
        /// </summary>
        /// <param name="templateIdentifier">The identifier of the template</param>
        public void DeleteCdsDeclarationTemplate(IEntityIdentifier templateIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the mapped template identifier is sent; nothing is read back.
                proxy.Channel.DeleteCdsDeclarationTemplate(
                    new DeleteCdsDeclarationTemplateRequest()
                    {
                        DeclarationTemplateIdentifier = EntityIdentifierDtoMapper.ToDto(templateIdentifier)
                    });
            }
        }

        /// <summary>
        /// Gets the declaration template.
        /// - fetches the complete declaration from Sequoia and CRM
        /// </summary>
        /// <param name="cdsDeclarationTemplateIdentifier">Sequoia CDS template identifier</param>
        /// <returns>Cds Declaration template</returns>
        /// <exception cref="SequoiaServiceFaultException">Generic exception.</exception>
        /// <exception cref="SequoiaServiceFaultException">If there is a lookup which cannot be matched</exception>
        public ICdsDeclarationTemplate GetCdsDeclarationTemplate(IEntityIdentifier cdsDeclarationTemplateIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The template identifier is mapped and sent.
                var response = proxy.Channel.GetCdsDeclarationTemplate(new GetCdsDeclarationTemplateRequest()
                {
                    CdsDeclarationTemplateIdentifier = EntityIdentifierDtoMapper.ToDto(cdsDeclarationTemplateIdentifier)
                });

                // A missing template yields null; a present one goes through the same template
                // mapper used by SaveCdsDeclarationTemplate.
                return (response.CdsDeclarationTemplate != null)
                           ? CdsDeclarationTemplateDtoMapper.ToDomain(response.CdsDeclarationTemplate, m_DomainEntitiesProvider)
                           : null;
            }
        }

        /// <summary>
        /// Returns declarations for a reporting period, trader EORI string and branch reference, as
        /// flat information objects.
        /// </summary>
        public IList<CalculatedCfspDeclarationInformation> GetCfspDeclarations(DateTime reportingPeriod, string authorisedTraderEori, string branchReference)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // All three filters are forwarded unchanged; the period is a DateTime whose
                // interpretation is up to the service.
                var result = proxy.Channel.GetCfspDeclarations(new GetCfspDeclarationsRequest()
                {
                    ReportingPeriod = reportingPeriod,
                    AuthorisedTraderEori = authorisedTraderEori,
                    BranchReference = branchReference
                });

                // A null list gives an empty list; otherwise every field is copied one-to-one
                // without any mapper or provider.
                return result.CfspDeclarations != null
                    ? result.CfspDeclarations.Select(dto => new CalculatedCfspDeclarationInformation()
                    {
                        AcceptanceDate = dto.AcceptanceDate,
                        CfspStatus = dto.CfspStatus,
                        CustomsStatus = dto.CustomsStatus,
                        DeclarationType = dto.DeclarationType,
                        DeclarationUcr = dto.DeclarationUcr,
                        DeclarationUcrPartNumber = dto.DeclarationUcrPartNumber,
                        FrontierMovementReferenceNumber = dto.FrontierMovementReferenceNumber,
                        JobHeaderId = dto.JobHeaderId,
                        JobReference = dto.JobReference,
                        LocalReferenceNumber = dto.LocalReferenceNumber,
                        MovementReferenceNumber = dto.MovementReferenceNumber,
                        TaxPointDate = dto.TaxPointDate,
                    }).ToList()
                    : new List<CalculatedCfspDeclarationInformation>();
            }
        }

        /// <summary>
        /// Builds a final supplementary report view from the service response, including whether
        /// the report is still pending.
        /// </summary>
        public FinalSupplementaryReportInformation GetFinalSupplementaryDeclarationReport(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent.
                var result = proxy.Channel.GetFinalSupplementaryDeclarationReport(new GetFinalSupplementaryDeclarationReportRequest()
                {
                    LocalReferenceNumber = localReferenceNumber
                });

                // The waiting flag is set first and independently of the list, so a pending report
                // can still carry rows.
                var report = new FinalSupplementaryReportInformation()
                {
                    WaitingForHeliosToNotifyReportReady = result.WaitingForHeliosToNotifyReportReady
                };

                // A null list becomes an empty list, so a response with the waiting flag true and
                // no rows yields a report flagged as waiting with zero entries. The DTO field
                // ImporterEORI is copied into ImporterEori.
                report.FinalSupplementaryDeclarationReport = result.FinalSupplementaryDeclarations != null
                    ? result.FinalSupplementaryDeclarations
                      .Select(dto => new FinalSupplementaryDeclarationReport()
                      {
                          MovementReferenceNumber = dto.MovementReferenceNumber,
                          LocalReferenceNumber = dto.LocalReferenceNumber,
                          DeclarationType = dto.DeclarationType,
                          ImporterEori = dto.ImporterEORI,
                          ImporterName = dto.ImporterName,
                          JobReference = dto.JobReference,
                          TaxPointDate = dto.TaxPointDate
                      }).ToList()
                    : new List<FinalSupplementaryDeclarationReport>();

                // The report is returned from within the using block.
                return report;
            }
        }
        /// <summary>
        /// Get all the offline import declarations that need to be uploaded to Helios.
        /// </summary>
        public IList<ICdsOfflineImportDeclaration> GetCdsOfflineImportDeclarationsToUploadToHelios()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; the service decides which offline import declarations are
                // selected.
                var result = proxy.Channel.GetCdsOfflineImportDeclarationsToUploadToHelios(new GetCdsOfflineImportDeclarationsToUploadToHeliosRequest());

                // Null becomes an empty list; each declaration is mapped with the same mapper as
                // the single-declaration methods.
                return result.CdsOfflineImportDeclarations != null
                    ? result.CdsOfflineImportDeclarations.Select(x => CdsOfflineImportDeclarationDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                    : new List<ICdsOfflineImportDeclaration>();
            }
        }

        /// <summary>
        /// Fetches report details for several declarations in one call.
        /// </summary>
        public IList<CdsDeclarationReportDetails> GetCdsDeclarationReports(IList<IEntityIdentifier> declarationIdentifiers)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Each identifier is mapped in order; a null list argument makes Select throw
                // ArgumentNullException before the channel is called.
                var result = proxy.Channel.GetCdsDeclarationReports(new GetCdsDeclarationReportDetailsRequest()
                {
                    CdsDeclarationIdentifiers =
                        declarationIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                });

                return result.DeclarationReportDetails != null
                    ? result.DeclarationReportDetails.Select(x => DeclarationReportDetailsDtoMapper.ToDomain(x)).ToList()
                    : new List<CdsDeclarationReportDetails>();
            }
        }

        /// <summary>
        /// Returns the last tax notification for a declaration; the parameter name is spelled
        /// declarationIdentier as it stands.
        /// </summary>
        public ICdsMessageNotification GetLastTaxNotificationMessage(IEntityIdentifier declarationIdentier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The identifier is mapped and sent.
                var result = proxy.Channel.GetLastTaxNotificationMessage(new GetLastTaxNotificationMessageRequest()
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentier)
                });

                // The nested conditional yields null when either the response or its notification
                // is null, and maps the notification only when both exist.
                return result != null ? result.CdsMessageNotification != null ?
                    CdsMessageNotificationDtoMapper.ToDomain(result.CdsMessageNotification, m_DomainEntitiesProvider) : null
                    : null;
            }
        }
        /// <summary>
        /// Update the CdsMessageLog with the HELIOS message action
        /// </summary>
        /// <param name="messageId">The CdsMessage's ID that is sent to the CDSD-X interface</param>
        /// <param name="messageAction">The Helios message action</param>
        public void UpdateCdsMessageLogActionByMessageId(int messageId, string messageAction)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The message id and action string are sent unchanged; nothing is returned.
                proxy.Channel.UpdateCdsMessageLogActionByMessageId(new UpdateCdsMessageLogActionByMessageIdRequest()
                {
                    MessageId = messageId,
                    MessageAction = messageAction,
                });
            }
        }

        /// <summary>
        /// Update the CdsMessageLog's HeliosMessageId property with a new value
        /// </summary>
        /// <param name="messageId">The Cds message's ID</param>
        /// <param name="heliosMessageId">The Helios Message Id</param>
        public void SetHeliosMessageIdOnCdsMessageLog(int messageId, Guid heliosMessageId)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Both values are plain and forwarded unchanged; no mapping is needed.
                proxy.Channel.SetHeliosMessageIdOnCdsMessageLog(new SetHeliosMessageIdOnCdsMessageLogRequest()
                    {
                        MessageId = messageId,
                        HeliosMessageId = heliosMessageId
                    });
            }
        }


        /// <summary>
        /// Get the declarations that are available to link a cms movement
        /// </summary>
        /// <param name="query">The Query to determine what to return</param>
        /// <param name="nextPage">Determine in incrimental order when to return the next cursored set of results</param>
        /// <returns>GetAvailableCdsDeclarationsForCtcMovementResult</returns>
        public GetAvailableCdsDeclarationsForCtcMovementResult GetAvailableCdsDeclarationsForCtcMovement(ISequoiaQuery query, int nextPage)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The query is mapped and the integer page number forwarded; advancing the page
                // between calls is left to the caller.
                var result = proxy.Channel.GetAvailableCdsDeclarationsForCtcMovement(new GetAvailableCdsDeclarationsForCtcMovementRequest
                {
                    Query = SequoiaQueryDtoMapper.ToDto(query),
                    NextPage = nextPage
                });

                // IsLastPage is copied so the caller can stop requesting further pages. A null
                // declaration list gives an empty list; the element type is spelled
                // CdsDeclartionForCtcMovement as it stands.
                return new GetAvailableCdsDeclarationsForCtcMovementResult
                {
                    IsLastPage = result.IsLastPage,
                    CdsDeclarations =
                        result.CdsDeclarations != null
                            ? result.CdsDeclarations.Select(dto => new CdsDeclartionForCtcMovement
                                                                       {
                                                                           CdsDeclarationId = dto.CdsDeclarationId,
                                                                           DeclarationUcr = dto.DeclarationUcr,
                                                                           GrossWeight = dto.GrossWeight,
                                                                           LocalReferenceNumber = dto.LocalReferenceNumber,
                                                                           MovementReferenceNumber = dto.MovementReferenceNumber,
                                                                           TraderReference = dto.TraderReference,
                                                                           Packages = dto.Packages
                                                                       }).ToList()
                            : new List<CdsDeclartionForCtcMovement>()
                };
            }
        }

        /// <summary>
        /// Saves an offline export declaration to the Sequoia database.
        /// </summary>
        /// <param name="offlineDeclaration">The offline declaration to be saved</param>
        public void SaveOfflineExportDeclaration(ICdsOfflineExportDeclaration offlineDeclaration)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // CdsOfflineExportDeclarationMapper converts the declaration; nothing is read
                // back.
                proxy.Channel.SaveOfflineExportDeclaration(new SaveOfflineExportDeclarationRequest()
                {
                    CdsOfflineExportDeclaration = CdsOfflineExportDeclarationMapper.ToDto(offlineDeclaration)
                });
            }
        }

        /// <summary>
        /// Return an offline export declaration
        /// </summary>
        /// <param name="uniqueConsignmentReference">The UCR used to load the declaration</param>
        /// <returns>The export declaration</returns>
        public ICdsOfflineExportDeclaration GetCdsOfflineExportDeclaration(string uniqueConsignmentReference)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the UCR string is sent.
                var response = proxy.Channel.GetCdsOfflineExportDeclaration(new GetCdsOfflineExportDeclarationRequest()
                {
                    UniqueConsignmentReference = uniqueConsignmentReference
                });

                // Both the response and its DTO are null-checked, so either being missing gives
                // null.
                return response != null && response.CdsOfflineExportDeclarationDto != null
                    ? CdsOfflineExportDeclarationMapper.ToDomain(response.CdsOfflineExportDeclarationDto, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Return an offline export declaration
        /// </summary>
        /// <param name="movementReferenceNumber">The MRN numberer for this declaration</param>
        /// <returns>The export declaration</returns>
        public ICdsOfflineExportDeclaration GetCdsOfflineExportDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Same lookup as the UCR-based method but keyed on movement reference number.
                var response = proxy.Channel.GetCdsOfflineExportDeclarationByMovementReferenceNumber(new GetCdsOfflineExportDeclarationByMovementReferenceNumberRequest()
                {
                    MovementReferenceNumber = movementReferenceNumber
                });

                // The null-conditional operator covers both a null response and a null DTO, giving
                // null in either case; the order of the branches is reversed compared with the UCR
                // overload but the outcome is the same.
                return response?.CdsOfflineExportDeclarationDto == null
                           ? null
                           : CdsOfflineExportDeclarationMapper.ToDomain(response.CdsOfflineExportDeclarationDto, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Deletes an cds offline export declaration from Sequoia.
        /// </summary>
        /// <param name="cdsOfflineExportIdentifier">The offline export declaration to delete</param>
        public void DeleteCdsOfflineExportDeclaration(IEntityIdentifier cdsOfflineExportIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the mapped identifier is sent; nothing is returned.
                proxy.Channel.DeleteCdsOfflineExportDeclaration(new DeleteCdsOfflineExportDeclarationRequest
                {
                    CdsOfflineExportDeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsOfflineExportIdentifier)
                });
            }
        }

        /// <summary>
        /// Queries for CDS declarations matching a specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>List of results matching the query.</returns>
        public IList<CdsOfflineDeclarationInformation> GetCdsOfflineExportDeclarationInformation(ISequoiaQuery query)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Reuses GetCdsOfflineDeclarationInformationRequest, the same request type as the
                // import variant, but calls the export operation.
                var result = proxy.Channel.GetCdsOfflineExportDeclarationInformation(new GetCdsOfflineDeclarationInformationRequest()
                {
                    Query = SequoiaQueryDtoMapper.ToDto(query)
                });

                // A null list becomes an empty list.
                if (result.CdsDeclarationInformationList == null)
                {
                    // A new list is created per call.
                    return new List<CdsOfflineDeclarationInformation>();
                }

                // Projection is forced inside the using block by ToList.
                return result.CdsDeclarationInformationList.Select(x =>
                {
                    // New object per row.
                    var info = new CdsOfflineDeclarationInformation();

                    // Only name-and-type matching properties are copied; no lookup mapping is
                    // applied, unlike GetCdsDeclarationInformation.
                    info.InjectFrom(x);
                    // The populated object becomes the list element.
                    return info;
                }).ToList();
            }
        }

        /// <summary>
        /// Returns the raw message text for a message Guid, or null.
        /// </summary>
        public string GetRawOfflineExportMessage(Guid heliosMessageId)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the message Guid is sent.
                var response = proxy.Channel.GetRawOfflineExportMessage(new GetRawOfflineExportMessageRequest { HeliosMessageId = heliosMessageId });

                // The null-conditional gives null when the response is null; otherwise Message is
                // returned as received.
                return response?.Message;
            }
        }

        /// <summary>
        /// Creates a message record from the argument object and returns its new identifier.
        /// </summary>
        public IEntityIdentifier CreateOfflineExportMessage(CreateOfflineExportMessageArgs requestArgs)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Every field of requestArgs is copied into the request, so a null requestArgs
                // throws while the request is being built.
                var response = proxy.Channel.CreateOfflineExportMessage(new CreateOfflineExportMessageRequest
                {
                    HeliosMessageId = requestArgs.HeliosMessageId,
                    MessageContent = requestArgs.MessageContent,
                    MessageTime = requestArgs.MessageTime,
                    MessageType = requestArgs.MessageType,
                    UniqueConsignmentReference = requestArgs.UniqueConsignmentReference,
                    Username = requestArgs.Username,
                    SequoiaMessageId = requestArgs.SequoiaMessageId
                });

                // Null is returned when either the response or its identifier is missing;
                // otherwise the identifier is mapped with the provider.
                return response?.OfflineExportMessageIdentifier != null
                           ? EntityIdentifierDtoMapper.ToDomain(response.OfflineExportMessageIdentifier, m_DomainEntitiesProvider)
                           : null;
            }
        }

        /// <summary>
        /// Attaches a message Guid to an existing offline export message record.
        /// </summary>
        public void SetHeliosMessageIdOnOfflineExportMessage(IEntityIdentifier cdsOfflineExportMessageIdentifier, Guid heliosMessageId)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The Guid is forwarded and the record identifier is mapped; nothing is returned.
                proxy.Channel.SetHeliosMessageIdOnOfflineExportMessage(new SetHeliosMessageIdOnOfflineExportMessageRequest()
                {
                    HeliosMessageId = heliosMessageId,
                    CdsOfflineExportMessageIdentifier = EntityIdentifierDtoMapper.ToDto(cdsOfflineExportMessageIdentifier)
                });
            }
        }

        /// <summary>
        /// Get the offline export messages
        /// </summary>
        /// <param name="uniqueConsignmentReference">The identity to use when retrieving the messages</param>
        /// <returns>A list of offline export messages</returns>
        public IList<ICdsOfflineExportMessage> GetOfflineExportMessages(string uniqueConsignmentReference)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the UCR string is sent.
                var response = proxy.Channel.GetOfflineExportMessages(new GetOfflineExportMessagesRequest()
                {
                    UniqueConsignmentReference = uniqueConsignmentReference
                });

                // A null response, a null list and an empty list all give a new empty list; the
                // Any check means mapping runs only when at least one message exists.
                return response != null && response.ExportResponseMessages != null && response.ExportResponseMessages.Any()
                           ? response.ExportResponseMessages.Select(x => OfflineExportMessageDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList()
                           : new List<ICdsOfflineExportMessage>();

            }
        }

        /// <summary>
        /// Get the simplified declaration associated to a job to determine whether it is implified or C21
        /// </summary>
        /// <param name="jobIdentifier">The job identifier to use when retrieving the declaration.</param>
        /// <returns>The supplementary export declaration information</returns>
        public SupplementaryExportDeclarationInformation GetSupplementaryExportDeclarationInformation(IEntityIdentifier jobIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The job identifier is mapped and sent.
                var response = proxy.Channel.GetSupplementaryExportDeclarationInformation(new GetSupplementaryExportDeclarationInformationRequest
                                                                                               {
                                                                                                   JobIdentifier = EntityIdentifierDtoMapper.ToDto(jobIdentifier)
                                                                                               });

                // A missing response or missing information is reported as a default-constructed
                // object rather than null, so callers always get an instance.
                if (response?.SupplementaryExportDeclarationInformation == null)
                {
                    // Every property of this object keeps its default, so callers should check its
                    // fields instead of testing for null.
                    return new SupplementaryExportDeclarationInformation();
                }

                // Plain fields are copied directly; only DeclarationIdentifier goes through the
                // identifier mapper with the provider.
                return new SupplementaryExportDeclarationInformation()
                           {
                               ClearanceReference = response.SupplementaryExportDeclarationInformation.ClearanceReference,
                               DeclarationUcr = response.SupplementaryExportDeclarationInformation.DeclarationUcr,
                               IsC21 = response.SupplementaryExportDeclarationInformation.IsC21,
                               IsSimplified = response.SupplementaryExportDeclarationInformation.IsSimplified,
                               DeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(response.SupplementaryExportDeclarationInformation.DeclarationIdentifier, m_DomainEntitiesProvider)
                           };
            }
        }

        /// <summary>
        /// Returns the declaration as it stood in its last accepted state, found by local reference
        /// number, or null.
        /// </summary>
        public ICdsDeclaration GetCdsDeclarationInLastKnownAcceptedState(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent.
                var response = proxy.Channel.GetCdsDeclarationInLastKnownAcceptedState(new GetCdsDeclarationInLastKnownAcceptedStateRequest()
                                                                                                   {
                                                                                                       LocalReferenceNumber = localReferenceNumber
                                                                                                   });

                // A null declaration yields null; otherwise the standard declaration mapper is
                // used with the provider.
                return response.CdsDeclaration != null
                    ? CdsDeclarationDtoMapper.ToDomain(response.CdsDeclaration, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Asks the service to refresh the data warehouse copy of the listed declarations.
        /// </summary>
        public void UpdateDataWarehouseCdsDeclarations(IList<IEntityIdentifier> declarationIdentifiers)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Each identifier is mapped in order; a null list makes Select throw
                // ArgumentNullException before the call.
                proxy.Channel.UpdateDataWarehouseCdsDeclarations(new UpdateDataWarehouseCdsDeclarationsRequest()
                                                                     {
                                                                         CdsDeclarationIdentifiers =
                                                                             declarationIdentifiers.Select(
                                                                                 x =>
                                                                                 EntityIdentifierDtoMapper.ToDto(x)).ToList()
                                                                     });
            }
        }

        /// <summary>
        /// Gets the locally stored declaration from sequoia
        /// </summary>
        /// <param name="localReferenceNumber">The local reference number of the declaration</param>
        /// <returns>The local safety and security declaration information if one already exists otherwise returns null.</returns>
        public SafetyAndSecurityDeclarationLocalDetail GetLocallyStoredSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent; the response carries the detail fields
                // directly rather than in a nested DTO.
                var response = proxy.Channel.GetLocallyStoredSafetyAndSecurityDeclaration(new GetLocallyStoredSafetyAndSecurityDeclarationRequest()
                                                                                         {
                                                                                             LocalReferenceNumber = localReferenceNumber
                                                                                         });

                // The service's response is treated as not found when all four key fields are
                // empty. A response with only Id and TraderReference filled therefore yields null,
                // while one with StatusCode 3 alone is returned as a detail object.
                if (string.IsNullOrEmpty(response.LocalReferenceNumber) && string.IsNullOrEmpty(response.MovementReferenceNumber) && !response.StatusDateTime.HasValue && !response.StatusCode.HasValue)
                {
                    // Null is the not-found signal promised by the doc comment.
                    return null;
                }

                // Fields are copied one-to-one; Id and the names are copied even though they
                // played no part in the not-found check.
                return new SafetyAndSecurityDeclarationLocalDetail()
                    {
                        Id = response.Id,
                        LocalReferenceNumber = response.LocalReferenceNumber,                        
                        StatusCode = response.StatusCode,                        
                        MovementReferenceNumber = response.MovementReferenceNumber,
                        TraderReference = response.TraderReference,
                        ConsigneeName = response.ConsigneeName,
                        ConsignorName = response.ConsignorName,
                        StatusDateTime = response.StatusDateTime
                    };
            }
        }

        /// <summary>
        /// Gets the locally stored declaration from sequoia
        /// </summary>
        /// <param name="movementReferenceNumber">The movement reference number of the declaration</param>
        /// <returns>The local safety and security declaration information if one already exists otherwise returns null.</returns>
        public SafetyAndSecurityDeclarationLocalDetail GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Same as the lrn-based lookup, but the request carries the movement reference
                // number.
                var response = proxy.Channel.GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(new GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumberRequest()
                                                                                                                       {
                                                                                                                           MovementReferenceNumber = movementReferenceNumber
                                                                                                                       });

                // Identical not-found rule: all four of LocalReferenceNumber,
                // MovementReferenceNumber, StatusDateTime and StatusCode empty means null.
                if (string.IsNullOrEmpty(response.LocalReferenceNumber) && string.IsNullOrEmpty(response.MovementReferenceNumber) && !response.StatusDateTime.HasValue && !response.StatusCode.HasValue)
                {
                    // Null tells the caller no local record exists.
                    return null;
                }

                // Same field copy as the lrn-based overload.
                return new SafetyAndSecurityDeclarationLocalDetail()
                    {
                        Id = response.Id,
                        LocalReferenceNumber = response.LocalReferenceNumber,
                        StatusCode = response.StatusCode,
                        MovementReferenceNumber = response.MovementReferenceNumber,
                        TraderReference = response.TraderReference,
                        ConsigneeName = response.ConsigneeName,
                        ConsignorName = response.ConsignorName,
                        StatusDateTime = response.StatusDateTime
                    };
            }
        }

        /// <summary>
        /// Saves the declaration and returns its identifier plus audit fields; the parameter name
        /// is spelled as it stands.
        /// </summary>
        public SaveSafetyAndSecurityDeclarationResult SaveSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecrityDeclarationToSave)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The declaration is converted by SafetyAndSecurityDeclarationDtoMapper.ToDto.
                var response = proxy.Channel.SaveSafetyAndSecurityDeclaration(new SaveSafetyAndSecurityDeclarationRequest()
                    {
                        SafetyAndSecurityDeclarationToSave = SafetyAndSecurityDeclarationDtoMapper.ToDto(safetyAndSecrityDeclarationToSave)
                    });

                // The identifier is mapped with the provider; creation and modification fields are
                // copied unchanged.
                return new SaveSafetyAndSecurityDeclarationResult()
                    {
                        SafetyAndSecurityDeclarationEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(response.SafetyAndSecurityDeclarationEntityIdentifier, m_DomainEntitiesProvider),
                        CreatedBy = response.CreatedBy,
                        CreatedOn = response.CreatedOn,
                        ModifiedBy = response.ModifiedBy,
                        ModifiedOn = response.ModifiedOn
                    };
            }
        }

        /// <summary>
        /// Fetches a full declaration by local reference number, or null.
        /// </summary>
        public ISafetyAndSecurityDeclaration GetSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent.
                var response = proxy.Channel.GetSafetyAndSecurityDeclaration(new GetSafetyAndSecurityDeclarationRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber
                    });

                // Null is passed back; a present DTO is mapped with the provider.
                return response.SafetyAndSecurityDeclaration != null
                    ? SafetyAndSecurityDeclarationDtoMapper.ToDomain(response.SafetyAndSecurityDeclaration, m_DomainEntitiesProvider)
                    : null;
            }
        }

        /// <summary>
        /// Gets errors raised against a safety and security declaration
        /// </summary>
        /// <returns>A list of errors raised against a safety and security declaration</returns>
        /// <exception cref="SequoiaServiceFaultException">Generic exception.</exception>
        public IList<ISafetyAndSecurityDeclarationError> GetSafetyAndSecurityDeclarationErrors(string localReferenceNumber, Guid messageId)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Both the local reference number and the message Guid are sent, so errors are
                // selected per message.
                var response = proxy.Channel.GetSafetyAndSecurityDeclarationErrors(new GetSafetyAndSecurityDeclarationErrorRequest
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        MessageId = messageId
                    });

                // The whole error list, null or not, is handed to the mapper along with the
                // provider; how a null list is treated is decided there.
                return SafetyAndSecurityDeclarationErrorMappers.ToDomain(response.Errors, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Creates a declaration, optionally linked to an existing declaration identifier.
        /// </summary>
        public void CreateSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, IEntityIdentifier associatedCdsDeclarationIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // A null associated identifier is sent as null instead of being mapped, so the
                // link is optional.
                proxy.Channel.CreateSafetyAndSecurityDeclaration(new CreateSafetyAndSecurityDeclarationRequest()
                    {
                        SafetyAndSecurityDeclaration = SafetyAndSecurityDeclarationDtoMapper.ToDto(safetyAndSecurityDeclaration),
                        AssociatedCdsDeclarationIdentifier = associatedCdsDeclarationIdentifier != null ? EntityIdentifierDtoMapper.ToDto(associatedCdsDeclarationIdentifier) : null
                    });
            }
        }

        /// <summary>
        /// Updates the stored local record fields; statusCode is always sent, while statusDateTime
        /// may be null.
        /// </summary>
        public void UpdateLocalSafetyAndSecurityDeclaration(string localReferenceNumber, string movementReferenceNumber, int statusCode, DateTime? statusDateTime)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // All four values are forwarded unchanged.
                proxy.Channel.UpdateLocalSafetyAndSecurityDeclaration(new UpdateLocalSafetyAndSecurityDeclarationRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber,
                        MovementReferenceNumber = movementReferenceNumber,
                        StatusCode = statusCode,
                        StatusDateTime = statusDateTime
                    });
            }
        }

        /// <summary>
        /// Returns flat summaries of declarations matching a query.
        /// </summary>
        public IList<SafetyAndSecurityDeclarationInformation> GetSafetyAndSecurityDeclarations(ISequoiaQuery sequoiaQuery)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The query is mapped by SequoiaQueryDtoMapper.
                var result = proxy.Channel.GetSafetyAndSecurityDeclarations(new GetSafetyAndSecurityDeclarationsRequest()
                    {
                        Query = SequoiaQueryDtoMapper.ToDto(sequoiaQuery)
                    });

                // A null list becomes an empty list.
                if (result.SafetyAndSecurityDeclarations == null)
                {
                    // A new list is returned per call.
                    return new List<SafetyAndSecurityDeclarationInformation>();
                }

                // Five fields are copied per row with no mapper, and ToList runs before the proxy
                // is disposed.
                return result.SafetyAndSecurityDeclarations.Select(x => new SafetyAndSecurityDeclarationInformation()
                    {
                        SafetyAndSecurityDeclarationId = x.SafetyAndSecurityDeclarationId,
                        LocalReferenceNumber = x.LocalReferenceNumber,                        
                        MovementReferenceNumber = x.MovementReferenceNumber,
                        StatusCode = x.StatusCode,
                        StatusDateTime = x.StatusDateTime
                    }).ToList();
            }
        }

        /// <summary>
        /// Requests that the declaration corresponding to the local reference number is deleted
        /// </summary>
        /// <param name="localReferenceNumber">The lrn of the declaration to delete</param>
        public void DeleteSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the local reference number is sent; nothing is returned.
                proxy.Channel.DeleteSafetyAndSecurityDeclaration(new DeleteSafetyAndSecurityDeclarationRequest()
                    {
                        LocalReferenceNumber = localReferenceNumber
                    });
            }
        }

        /// <summary>
        /// Requests that the safety and security declaration is amended
        /// </summary>
        /// <param name="safetyAndSecurityDeclarationToAmend">Declaration to amend</param>
        /// <returns>The result of the amend call which includes information about the saved declaration</returns>
        /// <exception cref="SequoiaServiceFaultException">Generic exception.</exception>
        public AmendSafetyAndSecurityDeclarationResult AmendSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclarationToAmend)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The declaration to amend is converted with the same mapper as the save.
                var response = proxy.Channel.AmendSafetyAndSecurityDeclaration(
                    new AmendSafetyAndSecurityDeclarationRequest
                        {
                            SafetyAndSecurityDeclarationToAmend = SafetyAndSecurityDeclarationDtoMapper.ToDto(safetyAndSecurityDeclarationToAmend)
                        });

                // The result has the same shape as the save result: a mapped identifier plus
                // copied audit fields.
                return new AmendSafetyAndSecurityDeclarationResult()
                    {
                        SafetyAndSecurityDeclarationEntityIdentifier = EntityIdentifierDtoMapper.ToDomain(
                            response.SafetyAndSecurityDeclarationEntityIdentifier, m_DomainEntitiesProvider),
                        CreatedBy = response.CreatedBy,
                        CreatedOn = response.CreatedOn,
                        ModifiedBy = response.ModifiedBy,
                        ModifiedOn = response.ModifiedOn
                    };
            }
        }

        /// <summary>
        /// Returns one page of search results plus the token and flags needed to ask for the next
        /// page.
        /// </summary>
        public FindSafetyAndSecurityPage GetFindSafetyAndSecurityPage(ISequoiaQuery query, Guid? nextPageToken)
        {
            // The page object is created before the call; its Results collection is filled below.
            var result = new FindSafetyAndSecurityPage();
            // Declared outside the using block so the response can be read after the proxy has
            // been disposed.
            GetSafetyAndSecurityFindPageResponse response;

            // The proxy lives only for the channel call; mapping happens after disposal.
            using (var proxy = GetDisposableProxy())
            {
                // The next page token is forwarded as received; null asks for the first page.
                response = proxy.Channel.GetFindSafetyAndSecurityPage(new GetSafetyAndSecurityFindPageRequest()
                    {
                        Query = SequoiaQueryDtoMapper.ToDto(query),
                        NextPageToken = nextPageToken
                    });
            }

            // When there are no results, the page keeps an empty Results collection but still
            // receives the paging fields below.
            if (response.FindResults != null)
            {
                // Each result DTO becomes one page result in response order.
                foreach (SafetyAndSecurityDeclarationFindResultDto safetyAndSecurityDeclarationFindResultDto in response.FindResults)
                {
                    // New result object per row.
                    var pageResult = new FindSafetyAndSecurityPageResult();
                    // The following nine fields are copied by plain assignment; no mapper or
                    // provider is involved.
                    pageResult.TraderReference = safetyAndSecurityDeclarationFindResultDto.TraderReference;
                    pageResult.LocalReferenceNumber = safetyAndSecurityDeclarationFindResultDto.LocalReferenceNumber;
                    pageResult.MovementReferenceNumber = safetyAndSecurityDeclarationFindResultDto.MovementReferenceNumber;
                    pageResult.Status = safetyAndSecurityDeclarationFindResultDto.Status;
                    pageResult.StatusDate = safetyAndSecurityDeclarationFindResultDto.StatusDate;
                    pageResult.CreatedBy = safetyAndSecurityDeclarationFindResultDto.CreatedBy;
                    pageResult.CreatedOn = safetyAndSecurityDeclarationFindResultDto.CreatedOn;
                    pageResult.ModifiedBy = safetyAndSecurityDeclarationFindResultDto.ModifiedBy;
                    pageResult.ModifiedOn = safetyAndSecurityDeclarationFindResultDto.ModifiedOn;
                    // Rows are appended to the page's existing Results collection rather than
                    // replacing it.
                    result.Results.Add(pageResult);
                }
            }

            // The token is copied so the caller can pass it back to fetch the next page.
            result.NextPageToken = response.NextPageToken;
            // IsLastPage tells the caller when to stop paging.
            result.IsLastPage = response.IsLastPage;
            // The total count is the service's figure for the whole query, not the size of this
            // page.
            result.TotalNumberOfRecords = response.TotalNumberOfRecords;

            // The page is returned after the proxy has already been disposed.
            return result;
        }

        /// <summary>
        /// Returns the declarations that are not linked to a job
        /// </summary>
        /// <returns>The declarations not linked to a job</returns>
        /// <exception cref="SequoiaServiceFaultException">Generic exception.</exception>
        public IList<UnassignedSafetyAndSecurityDeclarationSummary> GetSafetyAndSecurityDeclarationsNotLinkedToJob()
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Empty request; the service decides which declarations are unlinked.
                var result = proxy.Channel.GetSafetyAndSecurityDeclarationsNotLinkedToJob(new GetSafetyAndSecurityDeclarationsNotLinkedToJobRequest());
                // Returns null, not an empty list, when the response is null; otherwise each
                // summary is copied field by field.
                return result != null
                    ? result.Declarations.Select(dto => new UnassignedSafetyAndSecurityDeclarationSummary()
                    {
                        SafetyAndSecurityDeclarationId = dto.SafetyAndSecurityDeclarationId,
                        Consignee = dto.Consignee,
                        Consignor = dto.Consignor,
                        CreationDate = dto.CreationDate,
                        DeclarationStatus = dto.DeclarationStatus,
                        LocalReferenceNumber = dto.LocalReferenceNumber,
                        TraderReference = dto.TraderReference
                    }).ToList()
                    : null;
            }
        }

        /// <summary>
        /// Gets the cds ole page - not to be used without a light service call before this
        /// </summary>
        /// <param name="query">used to apply filters</param>
        /// <param name="nextPageToken">don't send anything, this is handled internally</param>
        /// <returns>A page</returns>
        public FindCdsOleDeclarationPage GetFindCdsOleDeclarationPage(ISequoiaQuery query, Guid? nextPageToken)
        {
            // The page object is created before the call and filled after it.
            var result = new FindCdsOleDeclarationPage();
            // Declared outside the using block so the response outlives the proxy.
            GetCdsOleDeclarationFindPageResponse response;

            // The proxy covers only the channel call.
            using (var proxy = GetDisposableProxy())
            {
                // The service operation is GetFindCdsOleDeclaration; the query is mapped and the
                // token forwarded.
                response =
                    proxy.Channel.GetFindCdsOleDeclaration(new GetCdsOleDeclarationFindPageRequest()
                                                               {
                                                                   Query = SequoiaQueryDtoMapper.ToDto(query),
                                                                   NextPageToken = nextPageToken
                                                               });
            }

            // The paging fields are copied below whether or not there are results.
            if (response.FindResults != null)
            {
                // One page result per DTO, in response order.
                foreach (var findResultDto in response.FindResults)
                {
                    // New result object per row.
                    var pageResult = new FindCdsOleDeclarationPageResult();
                    // The following nine fields are copied by plain assignment with no mapper.
                    pageResult.UniqueConsignmentReference = findResultDto.UniqueConsignmentReference;
                    pageResult.JobId = findResultDto.JobId;
                    pageResult.DeclarationId = findResultDto.DeclarationId;
                    pageResult.MovementReferenceNumber = findResultDto.MovementReferenceNumber;
                    pageResult.Status = findResultDto.Status;
                    pageResult.JobReferenceNumber = findResultDto.JobReferenceNumber;
                    pageResult.CreatedOn = findResultDto.CreatedOn;
                    pageResult.ModifiedOn = findResultDto.ModifiedOn;
                    pageResult.ImportClearanceStatus = findResultDto.ImportClearanceStatus;
                    // Appended to the page's existing Results collection.
                    result.Results.Add(pageResult);
                }
            }

            // Token copied so the next request continues from this page.
            result.NextPageToken = response.NextPageToken;
            // IsLastPage lets the caller stop requesting.
            result.IsLastPage = response.IsLastPage;
            // Total count for the whole query.
            result.TotalNumberOfRecords = response.TotalNumberOfRecords;

            // Returned after the proxy has been disposed.
            return result;
        }

        /// <summary>
        /// Gets cds ole page - not to be used without an polulate cache call first
        /// </summary>
        /// <param name="sequoiaQuery">Used to apply criteria</param>
        /// <param name="nextPageToken">Don't send anything, this is handled internally</param>
        /// <returns>A page</returns>
        public FindCdsDeclarationsPage FindDeclarations(ISequoiaQuery sequoiaQuery, Guid? nextPageToken)
        {
            // The page is created before the call and returned after the using block.
            FindCdsDeclarationsPage result = new FindCdsDeclarationsPage();
            // Declared outside the using block although, unlike the two page methods above, all
            // reading of it happens inside.
            FindDeclarationsResponse response;

            // Here the proxy stays open while results are mapped.
            using (var proxy = GetDisposableProxy())
            {
                // The query is mapped and the token forwarded.
                response = proxy.Channel.FindDeclarations(new FindDeclarationsRequest
                {
                    Query = SequoiaQueryDtoMapper.ToDto(sequoiaQuery),
                    NextPageToken = nextPageToken
                });

                // A null result list leaves Results as it is; the paging fields are still copied.
                if (response.FindResults != null)
                {
                    // Each search DTO is mapped in response order.
                    foreach (CdsDeclarationSearchDto findResultDto in response.FindResults)
                    {
                        // CdsDeclarationSearchDtoMapper builds each result with the stored
                        // provider.
                        result.Results.Add(CdsDeclarationSearchDtoMapper.ToDomain(findResultDto, m_DomainEntitiesProvider));
                    }
                }

                // Token copied for the next request.
                result.NextPageToken = response.NextPageToken;
                // IsLastPage copied so the caller knows when to stop.
                result.IsLastPage = response.IsLastPage;
                // Total count for the whole query.
                result.TotalNumberOfRecords = response.TotalNumberOfRecords;
            }
            // Returned after the proxy has been disposed at the end of the using block.
            return result;
        }

        /// <summary>
        /// Tell the service to forward a request to the report service to generate a safety and seurity report for a given LRN
        /// </summary>
        /// <param name="localReferenceNumber">The LRN of the declaration that the report is meant for</param>
        /// <param name="suppressPrint">Whether to display the print button or not</param>
        public void GenerateSafetyAndSecurityReport(string localReferenceNumber, bool suppressPrint)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The local reference number and print flag are forwarded unchanged; nothing is
                // returned.
                proxy.Channel.GenerateSafetyAndSecurityReport(new GenerateSafetyAndSecurityReportRequest()
                {
                    LocalReferenceNumber = localReferenceNumber,
                    SuppressPrint = suppressPrint
                });
            }
        }

        /// <summary>
        /// Queries for declaraetion summaries matching a specified query.
        /// </summary>
        /// <param name="sequoiaQuery">The query used to determine whats returned in the results.</param>
        /// <param name="nextPageToken">Used internally to handle paging</param>
        /// <returns>List of results matching the query.</returns>
        public QueryDeclarationSummariesPage QueryDeclarationSummaries(ISequoiaQuery sequoiaQuery, Guid? nextPageToken)
        {
            // The page object is filled after the call.
            var result = new QueryDeclarationSummariesPage();

            // Declared outside the using block so it can be read after the proxy has been
            // disposed.
            QueryDeclarationSummariesResponse response;

            // The proxy covers only the channel call.
            using (var proxy = GetDisposableProxy())
            {
                // The query is mapped and the token forwarded; null asks for the first page.
                response = proxy.Channel.QueryDeclarationSummaries(new QueryDeclarationSummariesRequest()
                {
                    Query = SequoiaQueryDtoMapper.ToDto(sequoiaQuery),
                    NextPageToken = nextPageToken
                });
            }

            // Missing results leave the page's Results collection as it was; the paging fields are
            // still copied.
            if (response.Results != null)
            {
                // One summary per DTO, in response order.
                foreach (var dto in response.Results)
                {
                    // Five fields are copied by plain assignment with no mapper.
                    result.Results.Add(new CdsDeclarationSummary()
                    {
                        CdsDeclarationId = dto.CdsDeclarationId,
                        CreatedOn = dto.CreatedOn,
                        LocalReferenceNumber = dto.LocalReferenceNumber,
                        ModifiedOn = dto.ModifiedOn,
                        MovementReferenceNumber = dto.MovementReferenceNumber
                    });
                }
            }

            // Token copied so the caller can request the following page.
            result.NextPageToken = response.NextPageToken;
            // IsLastPage tells the caller when to stop.
            result.IsLastPage = response.IsLastPage;
            // Total count for the whole query.
            result.TotalNumberOfRecords = response.TotalNumberOfRecords;

            // Returned after the proxy has been disposed.
            return result;
        }

        /// <summary>
        /// Gets the cds offline export associated declaration using the movement reference number
        /// </summary>
        /// <param name="movementReferenceNumber">The movement reference number of the declaration</param>
        /// <returns>The associated cds declaration</returns>
        public ICdsDeclaration GetCdsOfflineExportAssociatedDeclaration(string movementReferenceNumber)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // Only the movement reference number is sent.
                var response = proxy.Channel.GetCdsOfflineExportAssociatedDeclaration(new GetCdsOfflineExportAssociatedDeclarationRequest()
                {
                    MovementReferenceNumber = movementReferenceNumber
                });

                // A null declaration yields null; otherwise the standard declaration mapper is
                // used with the provider.
                return response.Declaration != null ? CdsDeclarationDtoMapper.ToDomain(response.Declaration, m_DomainEntitiesProvider) : null;
            }

        }

        /// <summary>
        /// Saves the associated declaration on the offline export declaration
        /// </summary>
        /// <param name="associatedCdsDeclaration">The associated cds declaration to be saved</param>
        public void SaveCdsOfflineExportAssociatedDeclaration(ICdsDeclaration associatedCdsDeclaration)
        {
            // Proxy scoped to this call.
            using(var proxy = GetDisposableProxy())
            {
                // The declaration is converted with the same ToDto used by SaveDeclaration but
                // sent to the associated-declaration operation; nothing is returned.
                proxy.Channel.SaveCdsOfflineExportAssociatedDeclaration(new SaveCdsOfflineExportAssociatedDeclarationRequest()
                                                                            {
                                                                                AssociatedCdsDeclaration = CdsDeclarationDtoMapper.ToDto(associatedCdsDeclaration)
                                                                            });
            }
        }

        /// <summary>
        /// Gets the associated declaration using the declaraiton identifier
        /// </summary>
        /// <param name="cdsOfflineExportAssociatedDeclarationIdentifier">The identity of the cds offline export associated declaration.</param>
        public ICdsDeclaration GetCdsOfflineExportAssociatedDeclarationById(IEntityIdentifier cdsOfflineExportAssociatedDeclarationIdentifier)
        {
            // Proxy scoped to this call.
            using (var proxy = GetDisposableProxy())
            {
                // The identifier is mapped and sent; this is the identifier-based counterpart of
                // the movement reference lookup above.
                var response =
                    proxy.Channel.GetCdsOfflineExportAssociatedDeclarationById(
                        new GetCdsOfflineExportAssociatedDeclarationByIdRequest()
                            {
                                DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(cdsOfflineExportAssociatedDeclarationIdentifier)
                            });

                // Null is passed back unmapped; a present declaration is converted with the stored
                // provider.
                return response.Declaration != null
                    ? CdsDeclarationDtoMapper.ToDomain(response.Declaration, m_DomainEntitiesProvider)
                    : null;
            }
        }
    }
}
