using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Server.Client.TransportationService
{
  /// <summary>
  /// Implements ITransportationServiceClient on top of ServiceClient&lt;ITransportationService&gt;.
  /// The base type receives the endpoint name and optional credential and supplies the inherited
  /// GetDisposableProxy. This class only translates between domain objects and the request and
  /// response contracts.
  /// </summary>
  public class TransportationServiceClient : ServiceClient<ITransportationService>, ITransportationServiceClient
  {
    /// <summary>
    /// One logger shared by all instances. Inside a static field initializer GetCurrentMethod
    /// returns the type's static constructor, so DeclaringType is TransportationServiceClient and
    /// log lines are tagged with this class.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

    /// <summary>
    /// Endpoint-only constructor: the base type gets the configuration endpoint name, no credential
    /// is passed, and m_DomainEntitiesProvider stays null.
    /// </summary>
    public TransportationServiceClient(string configurationEndPointName)
      : base(configurationEndPointName)
    {
      Logger.DebugFormat("Creating a new TransportationService using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Same as the endpoint-only overload but forwards a credential to the base constructor; the
    /// provider field still stays null.
    /// </summary>
    public TransportationServiceClient(string configurationEndPointName, ICredential credential)
      : base(configurationEndPointName, credential)
    {
      Logger.DebugFormat("Creating a new TransportationService using endpoint name:[{0}]", configurationEndPointName);
    }

    public TransportationServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new TransportationService using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Credential goes to the base type and the provider is stored for mapping. All four overloads
    /// log the same debug line, so the log does not show which overload was used.
    /// </summary>
    public TransportationServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
      : base(configurationEndPointName, credential)
    {
      m_DomainEntitiesProvider = domainEntitiesProvider;
      Logger.DebugFormat("Creating a new TransportationService using endpoint name:[{0}]", configurationEndPointName);
    }

    /// <summary>
    /// Sends the driver to the service and returns the driver the service sends back, built by
    /// DriverDetailDtoMapper from the response rather than taken from the argument. The test on the
    /// next line covers both a null response and a response without a DriverDetail; either case
    /// yields null instead of an exception. Example: a response whose DriverDetail is null returns
    /// null.
    /// </summary>
    public IDriverDetail AddDriver(IDriverDetail driver)
    {
      // The using block disposes the wrapper when the method leaves, also when the channel call
      // throws, so each call gets and releases its own proxy. Every method below uses the same
      // pattern.
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        AddDriverResponse response = proxy.Channel.AddDriver(new AddDriverRequest { DriverDetail = DriverDetailDtoMapper.ToDto(driver) });
        return (response != null && response.DriverDetail != null) ? DriverDetailDtoMapper.ToDomain(response.DriverDetail, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Sends the whole driver DTO, not just an identifier, and reads nothing back. Only an
    /// exception from the channel call tells the caller that the operation failed.
    /// </summary>
    public void DeactivateDriver(IDriverDetail driver)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      { 
        proxy.Channel.DeactivateDriver(new DeactivateDriverRequest { DriverDetail = DriverDetailDtoMapper.ToDto(driver) });
      }
    }

    /// <summary>
    /// Returns the service's version of the driver after the update. A caller that wants the stored
    /// state should use the return value, which is null when the response or its DriverDetail is
    /// missing.
    /// </summary>
    public IDriverDetail UpdateDriver(IDriverDetail driver)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        UpdateDriverResponse response = proxy.Channel.UpdateDriver(new UpdateDriverRequest { DriverDetail = DriverDetailDtoMapper.ToDto(driver) });
        return (response != null && response.DriverDetail != null) ? DriverDetailDtoMapper.ToDomain(response.DriverDetail, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Looks a driver up by identifier. Null comes back both when the response is missing and when
    /// it carries no DriverDetail, so a null result does not tell those two cases apart.
    /// </summary>
    public IDriverDetail GetDriver(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetDriverResponse response = proxy.Channel.GetDriver(new GetDriverRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier) });
        return (response != null && response.DriverDetail != null) ? DriverDetailDtoMapper.ToDomain(response.DriverDetail, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Returns summaries rather than full details. A null response or null DriverDetails gives an
    /// empty list, never null, so callers can enumerate the result directly. Example: a response
    /// with three DTOs returns a three-item list, each item built by DriverDetailSummaryDtoMapper
    /// with the shared provider.
    /// </summary>
    public IList<IDriverDetailSummary> GetDrivers()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetDriversResponse response = proxy.Channel.GetDrivers(new GetDriversRequest());
        // ToList runs the mapping at once, inside the using block, and produces the concrete list
        // the IList return type needs; a bare Select would not convert to IList.
        return response != null && response.DriverDetails != null ? response.DriverDetails.Select(x =>
                                                                      {
                                                                        return DriverDetailSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                      }).ToList() : new List<IDriverDetailSummary>();
      }
    }

    /// <summary>
    /// Same null handling as GetDrivers. The method applies no trimming or validation to
    /// driverName; it goes into the request as given.
    /// </summary>
    public IList<IDriverDetailSummary> GetDriversByName(string driverName)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetDriversByNameResponse response = proxy.Channel.GetDriversByName(new GetDriversByNameRequest { DriverName = driverName });
        return response != null && response.DriverDetails != null ? response.DriverDetails.Select(x =>
                                                                    {
                                                                      return DriverDetailSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                    }).ToList() : new List<IDriverDetailSummary>();
      }
    }

    /// <summary>
    /// Creates a note on the service and returns the stored version mapped back by
    /// CollectionNoteDtoMapper. The result is null when the response or its CollectionNote is
    /// missing.
    /// </summary>
    public ICollectionNote CreateCollectionNote(ICollectionNote collectionNote)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        CreateCollectionNoteResponse response = proxy.Channel.CreateCollectionNote(new CreateCollectionNoteRequest
        {
          CollectionNote = CollectionNoteDtoMapper.ToDto(collectionNote)
        });
        return (response != null && response.CollectionNote != null) ? CollectionNoteDtoMapper.ToDomain(response.CollectionNote, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Mirror of CreateCollectionNote for delivery notes, with DeliveryNoteDtoMapper in both
    /// directions and the same null result on a missing payload.
    /// </summary>
    public IDeliveryNote CreateDeliveryNote(IDeliveryNote deliveryNote)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        CreateDeliveryNoteResponse response = proxy.Channel.CreateDeliveryNote(new CreateDeliveryNoteRequest
        {
          DeliveryNote = DeliveryNoteDtoMapper.ToDto(deliveryNote)
        });
        return (response != null && response.DeliveryNote != null) ? DeliveryNoteDtoMapper.ToDomain(response.DeliveryNote, m_DomainEntitiesProvider) : null;
      }
    }


    /// <summary>
    /// Fetches a collection note by identifier. As everywhere in this class, the identifier is
    /// converted with EntityIdentifierDtoMapper before it goes into the request.
    /// </summary>
    public ICollectionNote GetCollectionNote(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetCollectionNoteResponse response = proxy.Channel.GetCollectionNote(new GetCollectionNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier)
        });
        return (response != null && response.CollectionNote != null) ? CollectionNoteDtoMapper.ToDomain(response.CollectionNote, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Delivery-note counterpart of GetCollectionNote, with the same null result when the response
    /// or its DeliveryNote is missing.
    /// </summary>
    public IDeliveryNote GetDeliveryNote(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetDeliveryNoteResponse response = proxy.Channel.GetDeliveryNote(new GetDeliveryNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier)
        });
        return (response != null && response.DeliveryNote != null) ? DeliveryNoteDtoMapper.ToDomain(response.DeliveryNote, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Unlike UpdateDriver, the note update methods return nothing. A caller that needs the stored
    /// state must fetch it again with GetCollectionNote.
    /// </summary>
    public void UpdateCollectionNote(ICollectionNote collectionNote)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.UpdateCollectionNote(new UpdateCollectionNoteRequest
        {
          CollectionNote = CollectionNoteDtoMapper.ToDto(collectionNote)
        });
      }
    }

    /// <summary>
    /// Same shape as UpdateCollectionNote; re-read with GetDeliveryNote to see the stored note.
    /// </summary>
    public void UpdateDeliveryNote(IDeliveryNote deliveryNote)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.UpdateDeliveryNote(new UpdateDeliveryNoteRequest
        {
          DeliveryNote = DeliveryNoteDtoMapper.ToDto(deliveryNote)
        });
      }
    }

    /// <summary>
    /// Deletion sends only the identifier, unlike DeactivateDriver, which sends the whole entity.
    /// </summary>
    public void DeleteCollectionNote(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteCollectionNote(new DeleteCollectionNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier)
        });
      }
    }

    /// <summary>
    /// Delivery-note counterpart of DeleteCollectionNote; only the identifier is sent.
    /// </summary>
    public void DeleteDeliveryNote(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteDeliveryNote(new DeleteDeliveryNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier)
        });
      }
    }

    /// <summary>
    /// Reads CollectionDeliveryNoteAddressSummaryList straight off the response, so the code relies
    /// on the service returning a response with that list set. Unlike GetDrivers, it has no
    /// empty-list fallback; an empty list from the service gives an empty result.
    /// </summary>
    public IList<ICollectionDeliveryNoteAddressSummary> GetCollectionDeliveryNoteAddressSummaries(ISequoiaQuery sequoiaQuery)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetCollectionDeliveryNoteAddressSummaries(new GetCollectionDeliveryNoteAddressSummariesRequest { SequoiaQuery = SequoiaQueryDtoMapper.ToDto(sequoiaQuery) }).CollectionDeliveryNoteAddressSummaryList.Select(x =>
        {
          return CollectionDeliveryNoteAddressSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }).ToList();
      }
    }

    /// <summary>
    /// Returns full addresses for one entity, as opposed to the query-driven summaries above. Like
    /// that method, it maps the list without null tests on the response or the list.
    /// </summary>
    public IList<ICollectionDeliveryNoteAddress> GetCollectionDeliveryNoteAddresses(IEntityIdentifier identifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetCollectionDeliveryNoteAddresses(new GetCollectionDeliveryNoteAddressesRequest
        { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(identifier) }).CollectionDeliveryNoteAddresses.Select(x =>
        {
          return CollectionDeliveryNoteAddressDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }).ToList();
      }
    }

    /// <summary>
    /// Only the identifier is sent. The note the service builds comes back through
    /// CollectionNoteDtoMapper, or null when the response or its CollectionNote is missing.
    /// </summary>
    public ICollectionNote BuildCollectionNote(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        BuildCollectionNoteResponse response = proxy.Channel.BuildCollectionNote(new BuildCollectionNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
        return (response != null && response.CollectionNote != null) ? CollectionNoteDtoMapper.ToDomain(response.CollectionNote, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Delivery-note counterpart of BuildCollectionNote, with the same identifier-only request and
    /// the same null result.
    /// </summary>
    public IDeliveryNote BuildDeliveryNote(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        BuildDeliveryNoteResponse response = proxy.Channel.BuildDeliveryNote(new BuildDeliveryNoteRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
        return (response != null && response.DeliveryNote != null) ? DeliveryNoteDtoMapper.ToDomain(response.DeliveryNote, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// This client offers one save call for a header; the header returned by the service is mapped
    /// back, or null when the response or its AirWaybillHeader is missing.
    /// </summary>
    public IAirWaybillHeader SaveAirWaybill(IAirWaybillHeader awbHeader)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        SaveAirWaybillResponse response = proxy.Channel.SaveAirWaybill(new SaveAirWaybillRequest { AirWaybillHeader = AirWaybillHeaderDtoMapper.ToDto(awbHeader) });
        return (response != null && response.AirWaybillHeader != null) ? AirWaybillHeaderDtoMapper.ToDomain(response.AirWaybillHeader, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// GetMasterAirWaybill, GetHouseAirWaybill and GetMasterHouseAirWaybill all call the same
    /// GetAirWaybill operation and differ only in the AirWaybillType sent: 0 here, 1 and 2 in the
    /// other two. Keep these values consistent with each other when adding another variant.
    /// </summary>
    public IAirWaybillHeader GetMasterAirWaybill(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetAirWaybillResponse response = proxy.Channel.GetAirWaybill(new GetAirWaybillRequest
        {
          AirWaybillType = 0,
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
        return (response != null && response.AirWaybillHeader != null) ? AirWaybillHeaderDtoMapper.ToDomain(response.AirWaybillHeader, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Same request and null handling as GetMasterAirWaybill, with AirWaybillType 1.
    /// </summary>
    public IAirWaybillHeader GetHouseAirWaybill(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetAirWaybillResponse response = proxy.Channel.GetAirWaybill(new GetAirWaybillRequest
        {
          AirWaybillType = 1,
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
        return (response != null && response.AirWaybillHeader != null) ? AirWaybillHeaderDtoMapper.ToDomain(response.AirWaybillHeader, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Same request and null handling as GetMasterAirWaybill, with AirWaybillType 2.
    /// </summary>
    public IAirWaybillHeader GetMasterHouseAirWaybill(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetAirWaybillResponse response = proxy.Channel.GetAirWaybill(new GetAirWaybillRequest
        {
          AirWaybillType = 2,
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
        return (response != null && response.AirWaybillHeader != null) ? AirWaybillHeaderDtoMapper.ToDomain(response.AirWaybillHeader, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Query-driven list; the ISequoiaQuery is converted with SequoiaQueryDtoMapper. As with the
    /// address summaries, the list is read straight from the response with no null fallback.
    /// GetIataOtherChargeCodeSummaries further down returns an empty list instead.
    /// </summary>
    public IList<IIataOtherChargeCodeMaintenance> GetIataOtherChargeCodeMaintenance(ISequoiaQuery sequoiaQuery)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetIataOtherChargeCodeMaintenance(new GetIataOtherChargeCodeMaintenanceRequest { SequoiaQuery = SequoiaQueryDtoMapper.ToDto(sequoiaQuery) }).IataOtherChargeCodeMaintenanceList.Select(x =>
        {
          return IataOtherChargeCodeMaintenanceDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
        }).ToList();
      }
    }

    /// <summary>
    /// Creates the entry on the service and returns the service's copy mapped back. The result is
    /// null when the response or its payload is missing.
    /// </summary>
    public IIataOtherChargeCodeMaintenance CreateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance iataOtherChargeCodeMaintenance)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        CreateIataOtherChargeCodeMaintenanceResponse response = proxy.Channel.CreateIataOtherChargeCodeMaintenance(new CreateIataOtherChargeCodeMaintenanceRequest { IataOtherChargeCodeMaintenance = IataOtherChargeCodeMaintenanceDtoMapper.ToDto(iataOtherChargeCodeMaintenance) });
        return (response != null && response.IataOtherChargeCodeMaintenance != null) ? IataOtherChargeCodeMaintenanceDtoMapper.ToDomain(response.IataOtherChargeCodeMaintenance, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Returns nothing; callers re-read through GetIataOtherChargeCodeMaintenance to see the stored
    /// entry.
    /// </summary>
    public void UpdateIataOtherChargeCodeMaintenance(IIataOtherChargeCodeMaintenance iataOtherChargeCodeMaintenance)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.UpdateIataOtherChargeCodeMaintenance(new UpdateIataOtherChargeCodeMaintenanceRequest { IataOtherChargeCodeMaintenance = IataOtherChargeCodeMaintenanceDtoMapper.ToDto(iataOtherChargeCodeMaintenance) });
      }
    }

    /// <summary>
    /// Deletes by identifier only; the entity itself is not sent.
    /// </summary>
    public void DeleteIataOtherChargeCodeMaintenance(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteIataOtherChargeCodeMaintenance(new DeleteIataOtherChargeCodeMaintenanceRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier) });
      }
    }

    /// <summary>
    /// A null response or null IataOtherChargeCodeSummaryList gives an empty list. Each DTO is
    /// mapped by IataOtherChargeCodeSummariesDtoMapper with the shared provider.
    /// </summary>
    public IList<IIataOtherChargeCodeSummary> GetIataOtherChargeCodeSummaries()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetIataOtherChargeCodeSummariesResponse response = proxy.Channel.GetIataOtherChargeCodeSummaries(new GetIataOtherChargeCodeSummariesRequest());
        return response != null && response.IataOtherChargeCodeSummaryList != null ? response.IataOtherChargeCodeSummaryList.Select(x =>
                                                                      {
                                                                        return IataOtherChargeCodeSummariesDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                      }).ToList() : new List<IIataOtherChargeCodeSummary>();
      }
    }

    /// <summary>
    /// Print and Generate take an IAirWaybillIdentifier, converted by AirWaybillIdentifierMapper
    /// rather than EntityIdentifierDtoMapper, and both return nothing. The two differ only in which
    /// service operation they call.
    /// </summary>
    public void PrintAirWaybill(IAirWaybillIdentifier airWaybillIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintAirWaybill(new PrintAirWaybillRequest { AirWaybillIdentifierDto = AirWaybillIdentifierMapper.ToDto(airWaybillIdentifier) });
      }
    }

    /// <summary>
    /// Same request shape as PrintAirWaybill, sent to the GenerateAirWaybill operation.
    /// </summary>
    public void GenerateAirWaybill(IAirWaybillIdentifier airWaybillIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateAirWaybill(new GenerateAirWaybillRequest { AirWaybillIdentifierDto = AirWaybillIdentifierMapper.ToDto(airWaybillIdentifier) });
      }
    }

    /// <summary>
    /// Takes no arguments and sends an empty request. The result is null when the response or its
    /// AirWaybillTerms is missing.
    /// </summary>
    public IAirWaybillTerms GetAirWaybillTerms()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetAirWaybillTermsResponse response = proxy.Channel.GetAirWaybillTerms(new GetAirWaybillTermsRequest());
        return (response != null && response.AirWaybillTerms != null) ? AirWaybillTermsDtoMapper.ToDomain(response.AirWaybillTerms, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Deletes an air waybill by its entity identifier, not by the IAirWaybillIdentifier used by
    /// the print and generate calls.
    /// </summary>
    public void DeleteAirWaybill(IEntityIdentifier entityIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteAirWaybill(new DeleteAirwaybillRequest
        {
          EntityIdentifier = EntityIdentifierDtoMapper.ToDto(entityIdentifier)
        });
      }
    }

    /// <summary>
    /// Only the response's BarcodeLabel is tested for null, not the response itself, so this relies
    /// on the channel returning a response object. The saved label comes back mapped, or null when
    /// absent.
    /// </summary>
    public IBarcodeLabel SaveBarcodeLabel(IBarcodeLabel barcodeLabelToSave)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        SaveBarcodeLabelResponse response = proxy.Channel.SaveBarcodeLabel(
          new SaveBarcodeLabelRequest { BarcodeLabelToSave = BarcodeLabelDtoMapper.ToDto(barcodeLabelToSave) });
        return response.BarcodeLabel != null ? BarcodeLabelDtoMapper.ToDomain(response.BarcodeLabel, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Combines three response fields into a RetrievedBarCodeLabelDetails. The label is mapped only
    /// when present, while BarcodeImage and PrintToThermalPrinter are taken as they are, so a
    /// result can carry a null label next to an image. isMaster goes into the request unchanged.
    /// </summary>
    public IRetrievedBarCodeLabelDetails GetBarcodeLabel(IEntityIdentifier parentIdentifier, bool isMaster)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetBarcodeLabelResponse response = proxy.Channel.GetBarcodeLabel(
          new GetBarcodeLabelRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier), IsMaster = isMaster });
        return new RetrievedBarCodeLabelDetails
        {
          BarcodeLabel = response.BarcodeLabel != null ? BarcodeLabelDtoMapper.ToDomain(response.BarcodeLabel, m_DomainEntitiesProvider) : null,
          BarcodeImage = response.BarcodeImage,
          PrintToThermalPrinter = response.PrintToThermalPrinter
        };
      }
    }

    /// <summary>
    /// Sends both the label's identifier and its parent's, each converted the same way. The two
    /// parameters fill BarcodeIdentifier and ParentIdentifier in that order, so swapping the
    /// arguments swaps them in the request.
    /// </summary>
    public void DeleteBarcodeLabel(IEntityIdentifier barcodeIdentifier, IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteBarcodeLabel(
          new DeleteBarcodeLabelRequest
          {
            BarcodeIdentifier = EntityIdentifierDtoMapper.ToDto(barcodeIdentifier),
            ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier)
          });
      }
    }

    /// <summary>
    /// Sends the whole header, converted by AirWaybillHeaderDtoMapper, in the request's AirWaybill
    /// field; nothing is returned.
    /// </summary>
    public void SendFwbMessage(IAirWaybillHeader airWaybill)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.SendFwbMessage(new SendFwbMessageRequest { AirWaybill = AirWaybillHeaderDtoMapper.ToDto(airWaybill) });
      }
    }

    /// <summary>
    /// Pairs an air waybill identifier with a status lookup converted by FwbStatusLookupDtoMapper;
    /// nothing is read back.
    /// </summary>
    public void UpdateFwbStatus(IEntityIdentifier airWaybillIdentifier, IFwbStatusLookup fwbStatus)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.UpdateFwbStatus(new UpdateFwbStatusRequest
        {
          AirWaybillIdentifier = EntityIdentifierDtoMapper.ToDto(airWaybillIdentifier),
          FwbStatus = FwbStatusLookupDtoMapper.ToDto(fwbStatus)
        });
      }
    }

    /// <summary>
    /// Sends the message converted by FreightStatusUpdateMessageDtoMapper; nothing is read back.
    /// </summary>
    public void SaveFreightStatusUpdate(IFreightStatusUpdateMessage freightStatusUpdateMessage)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.SaveFreightStatusUpdate(new SaveFreightStatusUpdateRequest { FreightStatusUpdateMessage = FreightStatusUpdateMessageDtoMapper.ToDto(freightStatusUpdateMessage) });
      }
    }

    /// <summary>
    /// Saves the declaration and returns the service's copy mapped back. The result is null when
    /// the response or its ConsignmentSecurityDeclaration is missing.
    /// </summary>
    public IConsignmentSecurityDeclaration SaveConsignmentSecurityDeclaration(IConsignmentSecurityDeclaration consignmentSecurityDeclaration)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        SaveConsignmentSecurityDeclarationResponse response = proxy.Channel.SaveConsignmentSecurityDeclaration(new SaveConsignmentSecurityDeclarationRequest { ConsignmentSecurityDeclaration = ConsignmentSecurityDeclarationDtoMapper.ToDto(consignmentSecurityDeclaration) });
        return (response != null && response.ConsignmentSecurityDeclaration != null) ? ConsignmentSecurityDeclarationDtoMapper.ToDomain(response.ConsignmentSecurityDeclaration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// The declaration is looked up by its parent's identifier rather than its own, and this method
    /// returns a single declaration for that parent, or null.
    /// </summary>
    public IConsignmentSecurityDeclaration GetConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetConsignmentSecurityDeclarationResponse response = proxy.Channel.GetConsignmentSecurityDeclaration(new GetConsignmentSecurityDeclarationRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier) });
        return (response != null && response.ConsignmentSecurityDeclaration != null) ? ConsignmentSecurityDeclarationDtoMapper.ToDomain(response.ConsignmentSecurityDeclaration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Needs both the declaration's own identifier and its parent's; both go through
    /// EntityIdentifierDtoMapper into the request.
    /// </summary>
    public void DeleteConsignmentSecurityDeclaration(IEntityIdentifier consignmentSecurityDeclaration, IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteConsignmentSecurityDeclaration(new DeleteConsignmentSecurityDeclarationRequest { ConsignmentSecurityDeclarationIdentifer = EntityIdentifierDtoMapper.ToDto(consignmentSecurityDeclaration), ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier) });
      }
    }

    /// <summary>
    /// Calls the site-configuration operation with the site identifier and maps its
    /// ConsignmentSecurityDeclarationConfiguration. The result is null when the response or that
    /// field is missing.
    /// </summary>
    public IConsignmentSecurityDeclarationConfiguration GetConsignmentSecurityDeclarationConfiguration(IEntityIdentifier siteIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetConsignmentSecurityDeclarationSiteConfigurationResponse response = proxy.Channel.GetConsignmentSecurityDeclarationSiteConfiguration(new GetConsignmentSecurityDeclarationSiteConfigurationRequest { SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteIdentifier) });
        return (response != null && response.ConsignmentSecurityDeclarationConfiguration != null) ? ConsignmentSecurityDeclarationConfigurationDtoMapper.ToDomain(response.ConsignmentSecurityDeclarationConfiguration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Print and Generate for declarations both take the parent identifier and return nothing.
    /// </summary>
    public void PrintConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintConsignmentSecurityDeclaration(new PrintConsignmentSecurityDeclarationRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier) });
      }
    }

    /// <summary>
    /// Same request shape as PrintConsignmentSecurityDeclaration, sent to the generate operation.
    /// </summary>
    public void GenerateConsignmentSecurityDeclaration(IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateConsignmentSecurityDeclaration(new GenerateConsignmentSecurityDeclarationRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier) });
      }
    }

    /// <summary>
    /// retVal starts null and is set only when both the response and its FreightStatusUpdates are
    /// present. It is returned after the using block has disposed the wrapper. The whole
    /// FreightStatusUpdates payload is mapped into one IFreightStatusUpdate.
    /// </summary>
    public IFreightStatusUpdate GetFreightStatusUpdate(IEntityIdentifier parentIdentifier)
    {
      IFreightStatusUpdate retVal = null;
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetFreightStatusUpdateResponse response = proxy.Channel.GetFreightStatusUpdate(
          new GetFreightStatusUpdateRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier) });
        if (response != null && response.FreightStatusUpdates != null)
        {
          retVal = FreightStatusUpdateDtoMapper.ToDomain(response.FreightStatusUpdates, m_DomainEntitiesProvider);
        }
      }
      return retVal;
    }

    /// <summary>
    /// Takes no arguments. The result is null when the response or its AirWaybillConfiguration is
    /// missing.
    /// </summary>
    public IEnterpriseAirWaybillConfiguration GetEnterpriseAirWaybillConfiguration()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetEnterpriseAirWaybillConfigurationResponse response = proxy.Channel.GetEnterpriseAirWaybillConfiguration(new GetEnterpriseAirWaybillConfigurationRequest());
        return response != null && response.AirWaybillConfiguration != null ? EnterpriseAirWaybillConfigurationDtoMapper.ToDomain(response.AirWaybillConfiguration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// response?.OceanDocument is not null is true only when both the response and its document
    /// exist, because a null response makes the ?. expression null. The is not null pattern also
    /// ignores any overloaded != operator on the DTO type.
    /// </summary>
    public IOceanDocument GetShipmentMasterOceanDocument(IEntityIdentifier parent)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetShipmentMasterOceanDocumentResponse response =
          proxy.Channel.GetShipmentMasterOceanDocument(new GetShipmentMasterOceanDocumentRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parent), });
        return response?.OceanDocument is not null
                 ? OceanDocumentDtoMapper.ToDomain(response.OceanDocument, m_DomainEntitiesProvider)
                 : null;
      }
    }

    /// <summary>
    /// Same null handling as GetShipmentMasterOceanDocument, against the house-document operation.
    /// </summary>
    public IOceanDocument GetShipmentHouseOceanDocument(IEntityIdentifier parent)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetShipmentHouseOceanDocumentResponse response =
          proxy.Channel.GetShipmentHouseOceanDocument(new GetShipmentHouseOceanDocumentRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parent), });
        return response?.OceanDocument is not null
                 ? OceanDocumentDtoMapper.ToDomain(response.OceanDocument, m_DomainEntitiesProvider)
                 : null;
      }
    }

    /// <summary>
    /// Same null handling as the two shipment variants, against the consolidation operation.
    /// </summary>
    public IOceanDocument GetConsolidationOceanDocument(IEntityIdentifier parent)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetConsolidationOceanDocumentResponse response =
          proxy.Channel.GetConsolidationOceanDocument(new GetConsolidationOceanDocumentRequest { ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parent), });
        return response?.OceanDocument is not null
                 ? OceanDocumentDtoMapper.ToDomain(response.OceanDocument, m_DomainEntitiesProvider)
                 : null;
      }
    }

    /// <summary>
    /// Saves without reading anything back, unlike SaveAirWaybill. A caller needing the stored
    /// document reads it again with one of the three getters above.
    /// </summary>
    public void SaveOceanDocument(IOceanDocument oceanDocument)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.SaveOceanDocument(new SaveOceanDocumentRequest
                                        {
                                          OceanDocument = OceanDocumentDtoMapper.ToDto(oceanDocument),
                                        });
      }
    }

    /// <summary>
    /// Sends the document's identifier together with its parent's, each converted by
    /// EntityIdentifierDtoMapper.
    /// </summary>
    public void DeleteOceanDocument(IEntityIdentifier documentIdentifier, IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteOceanDocument(new DeleteOceanDocumentRequest
                                          {
                                            DocumentIdentifier = EntityIdentifierDtoMapper.ToDto(documentIdentifier),
                                            ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
                                          });
      }
    }

    /// <summary>
    /// The OceanDocumentType is sent as its underlying int, so the service receives the enum's
    /// numeric value, not its name; renumbering the enum would change what is sent. Every Print and
    /// Generate ocean method below uses the same cast.
    /// </summary>
    public void PrintBillOfLadingInstructions(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintBillOfLadingInstructions(new PrintBillOfLadingInstructionsRequest
                                                    {
                                                      ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
                                                      DocumentType = (int)documentType,
                                                    });
      }
    }

    /// <summary>
    /// Same request fields as PrintBillOfLadingInstructions, sent to the generate operation.
    /// </summary>
    public void GenerateBillOfLadingInstructions(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateBillOfLadingInstructions(new GenerateBillOfLadingInstructionsRequest
                                                    {
                                                      ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
                                                      DocumentType = (int)documentType
                                                    });
      }
    }

    /// <summary>
    /// Parent identifier plus the int value of documentType, as in the bill-of-lading instruction
    /// calls.
    /// </summary>
    public void PrintHouseBillOfLading(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintHouseBillOfLading(new PrintHouseBillOfLadingRequest
        {
          ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
          DocumentType = (int)documentType,
        });
      }
    }

    /// <summary>
    /// Same request fields as PrintHouseBillOfLading, sent to the generate operation.
    /// </summary>
    public void GenerateHouseBillOfLading(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateHouseBillOfLading(new GenerateHouseBillOfLadingRequest
                                                {
                                                  ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
                                                  DocumentType = (int)documentType
                                                });
      }
    }

    /// <summary>
    /// Parent identifier plus the int value of documentType, sent to the print operation.
    /// </summary>
    public void PrintStandardShippingNote(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintStandardShippingNote(new PrintStandardShippingNoteRequest
        {
          ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
          DocumentType = (int)documentType,
        });
      }
    }

    /// <summary>
    /// Same request fields as PrintStandardShippingNote, sent to the generate operation.
    /// </summary>
    public void GenerateStandardShippingNote(IEntityIdentifier parentIdentifier, OceanDocumentType documentType)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateStandardShippingNote(new GenerateStandardShippingNoteRequest
                                                {
                                                  ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier),
                                                  DocumentType = (int)documentType
                                                });
      }
    }

    /// <summary>
    /// This is the only method here that tests its identifier before mapping. A null siteIdentifier
    /// sends a null Site instead of calling EntityIdentifierDtoMapper.ToDto with null. The result
    /// is null when the response or its Configuration is missing.
    /// </summary>
    public IOceanDocumentationConfiguration GetOceanDocumentationConfiguration(IEntityIdentifier siteIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetOceanDocumentationConfigurationResponse response =
          proxy.Channel.GetOceanDocumentationConfiguration(new GetOceanDocumentationConfigurationRequest
                                                           {
                                                             Site = siteIdentifier != null ? EntityIdentifierDtoMapper.ToDto(siteIdentifier) : null,
                                                           });
        return response?.Configuration is not null
                 ? OceanDocumentationConfigurationDtoMapper.ToDomain(response.Configuration, m_DomainEntitiesProvider)
                 : null;
      }
    }

    /// <summary>
    /// Returns null when CollectionNoteConfiguration is missing; the response object itself is used
    /// without a null test.
    /// </summary>
    public ICollectionNoteConfiguration GetCollectionNoteConfiguration(IEntityIdentifier siteId)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var response = proxy.Channel.GetCollectionNoteConfiguration(new GetCollectionNoteConfigurationRequest
        {
          SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteId)
        });
        return response.CollectionNoteConfiguration != null ? CollectionNoteConfigurationDtoMapper.ToDomain(response.CollectionNoteConfiguration, m_DomainEntitiesProvider)
                                                      : null;
      }
    }

    /// <summary>
    /// Same handling as GetCollectionNoteConfiguration, for the DeliveryNoteConfiguration field.
    /// </summary>
    public IDeliveryNoteConfiguration GetDeliveryNoteConfiguration(IEntityIdentifier siteId)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var response = proxy.Channel.GetDeliveryNoteConfiguration(new GetDeliveryNoteConfigurationRequest
        {
          SiteIdentifier = EntityIdentifierDtoMapper.ToDto(siteId)
        });
        return response.DeliveryNoteConfiguration != null ? DeliveryNoteConfigurationDtoMapper.ToDomain(response.DeliveryNoteConfiguration, m_DomainEntitiesProvider)
                                                      : null;
      }
    }

    /// <summary>
    /// The TradingConditionsType value goes into the request without an int cast, unlike the ocean
    /// methods. The TradingConditions string in the response is returned as is, including null.
    /// </summary>
    public string GetConfiguredTradingConditions(TradingConditionsType tradingConditionsTypeCode)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetConfiguredTradingConditionsResponse response = proxy.Channel.GetConfiguredTradingConditions(
          new GetConfiguredTradingConditionsRequest {TradingConditionsType = tradingConditionsTypeCode});
        return response.TradingConditions;
      }
    }

    /// <summary>
    /// Sends the batch converted by AirWaybillBatchDtoMapper; nothing comes back.
    /// </summary>
    public void CreateAirWaybillBatch(IAirWaybillBatch airWaybillBatch)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.CreateAirWaybillBatch(new CreateAirWaybillBatchRequest { AirWaybillBatch = AirWaybillBatchDtoMapper.ToDto(airWaybillBatch) });
      }
    }

    /// <summary>
    /// Unlike most list getters here, a missing AirWaybillStockListItems gives null, not an empty
    /// list, so callers must test the result before enumerating. Example: null items give null, and
    /// an empty list from the service gives an empty list.
    /// </summary>
    public IList<IAirWaybillStockListItem> GetAirWaybillStockList(long stockRecordKey)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        GetAirWaybillStockListResponse response = proxy.Channel.GetAirWaybillStockList(new GetAirWaybillStockListRequest { StockRecordKey = stockRecordKey });
        return response.AirWaybillStockListItems == null ? null : response.AirWaybillStockListItems.Select(x =>
                                                                 {
                                                                   return AirWaybillStockListItemDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                 }).ToList();
      }
    }

    /// <summary>
    /// Each identifier in the list is converted separately into the request. The argument must not
    /// be null, because Enumerable.Select throws ArgumentNullException on a null source; an empty
    /// list sends an empty request list.
    /// </summary>
    public void DeleteAirWaybillStock(IList<IEntityIdentifier> airWaybillStockIdentifiers)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteAirWaybillStock(new DeleteAirWaybillStockRequest { AirWaybillStockIdentifiers = airWaybillStockIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() });
      }
    }

    /// <summary>
    /// Returns the AirWaybillNumber straight from the response for the given carrier, with no null
    /// test on the response.
    /// </summary>
    public string GetNextAirWaybillNumberFromStock(IAirCarrierLookup carrierLookup)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetNextAirWaybillNumberFromStock(new GetNextAirWaybillNumberFromStockRequest { AirCarrierLookup = AirCarrierLookupDtoMapper.ToDto(carrierLookup) }).AirWaybillNumber;
      }
    }

    /// <summary>
    /// Returns the response's NumberOfAirWaybillsInStock for the carrier directly.
    /// </summary>
    public int GetNumberOfAirWaybillsInStock(IAirCarrierLookup carrierLookup)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetNumberOfAirWaybillsInStock(new GetNumberOfAirWaybillsInStockRequest { AirCarrierLookup = AirCarrierLookupDtoMapper.ToDto(carrierLookup) }).NumberOfAirWaybillsInStock;
      }
    }

    /// <summary>
    /// Sends the number, the parent identifier and the carrier lookup.
    /// DeallocateAirWaybillFromStock builds its request from the same three arguments in the same
    /// way.
    /// </summary>
    public void AllocateAirWaybillInStock(string airWaybillNumber, IEntityIdentifier parent, IAirCarrierLookup airCarrierLookup)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.AllocateAirWaybillInStock(new AllocateAirWaybillInStockRequest { AirWaybillNumber = airWaybillNumber, Parent = EntityIdentifierDtoMapper.ToDto(parent), AirCarrier = AirCarrierLookupDtoMapper.ToDto(airCarrierLookup) });
      }
    }

    /// <summary>
    /// Same three request fields as AllocateAirWaybillInStock, sent to the deallocate operation.
    /// </summary>
    public void DeallocateAirWaybillFromStock(string airWaybillNumber, IEntityIdentifier parent, IAirCarrierLookup airCarrierLookup)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeallocateAirWaybillFromStock(new DeallocateAirWaybillFromStockRequest { AirWaybillNumber = airWaybillNumber, Parent = EntityIdentifierDtoMapper.ToDto(parent), AirCarrier = AirCarrierLookupDtoMapper.ToDto(airCarrierLookup) });
      }
    }


    /// <summary>
    /// AirWaybillTextList?.Select makes the result null, not empty, when the list is missing; the
    /// response itself is not null-tested.
    /// </summary>
    public IList<IAirWaybillText> GetAirWaybillTextList()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var serviceResponse = proxy.Channel.GetAirWaybillTextList(new GetAirWaybillTextListRequest());
        var retVal = serviceResponse.AirWaybillTextList?.Select(x =>
                                                                {
                                                                  return AirWaybillTextDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                }).ToList();

        return retVal;
      }
    }

    public IAirWaybillText GetAirWaybillText(IEntityIdentifier airWaybillTextIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var serviceResponse = proxy.Channel.GetAirWaybillText(
          new GetAirWaybillTextRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(airWaybillTextIdentifier) });

        return AirWaybillTextDtoMapper.ToDomain(serviceResponse.AirWaybillText, m_DomainEntitiesProvider);
      }
    }

    /// <summary>
    /// Same as GetAirWaybillText: the saved text from the response is mapped without a null test.
    /// </summary>
    public IAirWaybillText SaveAirWaybillText(IAirWaybillText airWaybillText)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var serviceResponse = proxy.Channel.SaveAirWaybillText(
          new SaveAirWaybillTextRequest { AirWaybillText = AirWaybillTextDtoMapper.ToDto(airWaybillText) });

        return AirWaybillTextDtoMapper.ToDomain(serviceResponse.AirWaybillText, m_DomainEntitiesProvider);
      }
    }

    /// <summary>
    /// Deletes an air waybill text by identifier; nothing is read back.
    /// </summary>
    public void DeleteAirWaybillText(IEntityIdentifier airWaybillTextIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteAirWaybillText(new DeleteAirWaybillTextRequest { EntityIdentifier = EntityIdentifierDtoMapper.ToDto(airWaybillTextIdentifier) });
      }
    }

    /// <summary>
    /// The two ?. operators and the ?? fallback turn a null response or null list into an empty
    /// list. Example: a null response makes response?.CollectionDeliveryNoteSummaries null, Select
    /// is skipped, and ?? returns a new empty list.
    /// </summary>
    public IList<ICollectionDeliveryNoteSummary> GetCollectionDeliveryNotes(IEntityIdentifier parentIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var response = proxy.Channel.GetCollectionDeliveryNotes(new GetCollectionDeliveryNotesRequest
        {
          ParentIdentifier = EntityIdentifierDtoMapper.ToDto(parentIdentifier)
        });
        return response?.CollectionDeliveryNoteSummaries?.Select(x =>
                                                                 {
                                                                   return CollectionDeliveryNoteSummaryDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                                 }).ToList() ?? new List<ICollectionDeliveryNoteSummary>();
      }
    }

    /// <summary>
    /// Sends the whole note together with roleTypeKey, passed unchanged. GenerateCollectionNote
    /// sends the same pair to a different operation.
    /// </summary>
    public void PrintCollectionNote(ICollectionNote collectionNote, string roleTypeKey)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintCollectionNote(new PrintCollectionNoteRequest
                                          {
                                            CollectionNote = CollectionNoteDtoMapper.ToDto(collectionNote),
                                            RoleTypeKey = roleTypeKey
                                          });
      }
    }

    /// <summary>
    /// Same request fields as PrintCollectionNote, sent to the generate operation.
    /// </summary>
    public void GenerateCollectionNote(ICollectionNote collectionNote, string roleTypeKey)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateCollectionNote(new GenerateCollectionNoteRequest
                                             {
                                               CollectionNote = CollectionNoteDtoMapper.ToDto(collectionNote),
                                               RoleTypeKey = roleTypeKey
                                             });
      }
    }

    /// <summary>
    /// Delivery-note counterpart of PrintCollectionNote; the note is converted by
    /// DeliveryNoteDtoMapper.
    /// </summary>
    public void PrintDeliveryNote(IDeliveryNote deliveryNote, string roleTypeKey)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.PrintDeliveryNote(new PrintDeliveryNoteRequest
                                        {
                                          DeliveryNote = DeliveryNoteDtoMapper.ToDto(deliveryNote),
                                          RoleTypeKey = roleTypeKey
                                        });
      }
    }

    /// <summary>
    /// Same request fields as PrintDeliveryNote, sent to the generate operation.
    /// </summary>
    public void GenerateDeliveryNote(IDeliveryNote deliveryNote, string roleTypeKey)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.GenerateDeliveryNote(new GenerateDeliveryNoteRequest
                                           {
                                             DeliveryNote = DeliveryNoteDtoMapper.ToDto(deliveryNote),
                                             RoleTypeKey = roleTypeKey
                                           });
      }
    }

    /// <summary>
    /// A null VehicleRegistrations list gives an empty list through ?? new. The response object
    /// itself is not null-tested.
    /// </summary>
    public IList<IVehicleRegistration> GetVehicleRegistrations()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var response = proxy.Channel.GetVehicleRegistrations(new GetVehicleRegistrationsRequest());
        return response.VehicleRegistrations?.Select(x =>
                                                     {
                                                       return VehicleRegistrationDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
                                                     }).ToList() ?? new List<IVehicleRegistration>();
      }
    }

    /// <summary>
    /// Returns null when the response carries no VehicleRegistration.
    /// </summary>
    public IVehicleRegistration GetVehicleRegistration(IEntityIdentifier vehicleRegistrationIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var response = proxy.Channel.GetVehicleRegistration(new GetVehicleRegistrationRequest
        {
          VehicleRegistrationIdentifier = EntityIdentifierDtoMapper.ToDto(vehicleRegistrationIdentifier)
        });
        return response.VehicleRegistration != null ? VehicleRegistrationDtoMapper.ToDomain(response.VehicleRegistration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// The request field is VehicleRegistrationToSave and the reply field is
    /// SavedVehicleRegistration. The saved copy is mapped back, or null when absent.
    /// </summary>
    public IVehicleRegistration SaveVehicleRegistration(IVehicleRegistration vehicleRegistration)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        var serviceResponse = proxy.Channel.SaveVehicleRegistration(
          new SaveVehicleRegistrationRequest { VehicleRegistrationToSave = VehicleRegistrationDtoMapper.ToDto(vehicleRegistration) });

        return serviceResponse.SavedVehicleRegistration != null ? VehicleRegistrationDtoMapper.ToDomain(serviceResponse.SavedVehicleRegistration, m_DomainEntitiesProvider) : null;
      }
    }

    /// <summary>
    /// Deletes by identifier only; nothing is read back.
    /// </summary>
    public void DeleteVehicleRegistration(IEntityIdentifier vehicleRegistrationIdentifier)
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        proxy.Channel.DeleteVehicleRegistration(new DeleteVehicleRegistrationRequest { VehicleRegistrationIdentifier = EntityIdentifierDtoMapper.ToDto(vehicleRegistrationIdentifier) });
      }
    }

    /// <summary>
    /// Returns the response's IdentificationTypes, or a new empty list when that is null.
    /// </summary>
    public IList<string> GetDriverIdentificationTypes()
    {
      using (ServiceClientWrapper<ITransportationService> proxy = GetDisposableProxy())
      {
        return proxy.Channel.GetDriverIdentificationTypes(new GetDriverIdentificationTypesRequest()).IdentificationTypes ?? new List<string>();
      }
    }

    /// <summary>
    /// Private holder that GetBarcodeLabel fills from one GetBarcodeLabelResponse. It has no logic
    /// and reaches callers only as IRetrievedBarCodeLabelDetails.
    /// </summary>
    private class RetrievedBarCodeLabelDetails : IRetrievedBarCodeLabelDetails
    {

      public IBarcodeLabel BarcodeLabel { get; set; }
      /// <summary>
      /// Set from the response's BarcodeImage in GetBarcodeLabel; null when the response has none.
      /// </summary>
      public byte[] BarcodeImage { get; set; }
      public bool PrintToThermalPrinter { get; set; }
      

    }
  }
}
