using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.ReferenceData;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.ReferenceDataService
{
    /// <summary>
    /// This class is a proxy for all external ReferenceDataService calls
    /// </summary>
    public class ReferenceDataServiceClient : ServiceClient<IReferenceDataService>, IReferenceDataServiceClient
    {
        /// <summary>
        /// Logger for this class
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Private provider of domain entities
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceDataServiceClient"/> class.
        /// </summary>
        /// <param name="configurationEndPointName">Name of the configuration end point.</param>
        public ReferenceDataServiceClient(string configurationEndPointName) : base(configurationEndPointName)
        {
            Logger.DebugFormat("Creating a new ReferenceDataServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceDataServiceClient" /> class.
        /// </summary>
        /// <param name="configurationEndPointName">Name of the configuration end point.</param>
        /// <param name="domainEntitiesProvider">Provider of domain entities</param>
        public ReferenceDataServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ReferenceDataServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceDataServiceClient" /> class.
        /// </summary>
        /// <param name="configurationEndPointName">Name of the configuration end point.</param>
        /// <param name="credential">A valid security identity</param>
        public ReferenceDataServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.DebugFormat("Creating a new ReferenceDataServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReferenceDataServiceClient" /> class.
        /// </summary>
        /// <param name="configurationEndPointName">Name of the configuration end point.</param>
        /// <param name="credential">A valid security identity</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public ReferenceDataServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new ReferenceDataServiceClient using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Gets an Air Carrier
        /// </summary>
        /// <param name="request">The <see cref="GetAirCarrierRequest"/></param>
        /// <returns>An instance of <see cref="GetAirCarrierResponse"/></returns>
        public GetAirCarrierResponse GetAirCarrier(GetAirCarrierRequest request)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.GetAirCarrier(request);
            }
        }

        /// <summary>
        /// Gets an Air Carrier
        /// </summary>
        /// <param name="carrierCode">The Code of the carrier search on</param>
        /// <returns>An instance of <see cref="AirCarrier"/></returns>
        public IAirCarrier GetAirCarrier(string carrierCode)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                GetAirCarrierResponse response = proxyWrapper.Channel.GetAirCarrier(new GetAirCarrierRequest { CarrierCode = carrierCode });
                return response.AirCarrier != null ? response.AirCarrier.ToDomain(m_DomainEntitiesProvider) : null;
            }
        }

        /// <summary>
        /// Updates an AirCarrier
        /// </summary>
        /// <param name="request">UpdateAirCarrier request</param>
        /// <returns>An UpdateAirCarrier response</returns>
        public UpdateAirCarrierResponse UpdateAirCarrier(UpdateAirCarrierRequest request)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.UpdateAirCarrier(request);
            }
        }

        /// <summary>
        /// Creates an AirCarrier
        /// </summary>
        /// <param name="request">CreateAirCarrier request</param>
        /// <returns>A CreateAirCarrier response</returns>
        public CreateAirCarrierResponse CreateAirCarrier(CreateAirCarrierRequest request)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.CreateAirCarrier(request);
            }
        }

        /// <summary>
        /// Deletes an AirCarrier
        /// </summary>
        /// <param name="request">DeleteAirCarrier request</param>
        /// <returns>DeleteAirCarrier response</returns>
        public DeleteAirCarrierResponse DeleteAirCarrier(DeleteAirCarrierRequest request)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                return proxyWrapper.Channel.DeleteAirCarrier(request);
            }
        }

        /// <summary>
        /// Gets a generic number by key
        /// </summary>
        /// <param name="key">The Key</param>
        /// <returns>The next number</returns>
        public int GetNextNumberByKey(string key)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                var response = proxyWrapper.Channel.GetNextNumberByKey(new GetNextNumberByKeyRequest { Key = key });
                return response.NextNumber;
            }
        }

        /// <summary>
        /// Asks the service to return a <see cref="IQuasalixSupervisingOffice" /> that has a key which matches the one passed.
        /// </summary>
        /// <param name="primaryKey">The <see cref="System.Guid" /> that is primary key of the <see cref="IQuasalixSupervisingOffice" /> </param>
        /// <returns>A <see cref="IQuasalixSupervisingOffice" />.</returns>
        public IQuasalixSupervisingOffice GetQuasalixSupervisingOffice(Guid primaryKey)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                var result = proxyWrapper.Channel.GetQuasalixSupervisingOffice(new GetQuasalixSupervisingOfficeRequest
                {
                    QuasalixSupervisingOfficeId = primaryKey
                });

                return result.QuasalixSupervisingOffice == null ? null : result.QuasalixSupervisingOffice.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Asks the service to create a <see cref="IQuasalixSupervisingOffice" />.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToCreate">The <see cref="IQuasalixSupervisingOffice" /> to create.</param>
        /// <returns>The created <see cref="IQuasalixSupervisingOffice" />.</returns>
        public IQuasalixSupervisingOffice CreateQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToCreate)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                var result = proxyWrapper.Channel.CreateQuasalixSupervisingOffice(new CreateQuasalixSupervisingOfficeRequest
                {
                    QuasalixSupervisingOffice = quasalixSupervisingOfficeToCreate.ToDto()
                });

                return result.QuasalixSupervisingOffice == null ? null : result.QuasalixSupervisingOffice.ToDomain(m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Asks the service to update a <see cref="IQuasalixSupervisingOffice" />.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToUpdate">The <see cref="IQuasalixSupervisingOffice" /> to update.</param>
        public void UpdateQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToUpdate)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.UpdateQuasalixSupervisingOffice(new UpdateQuasalixSupervisingOfficeRequest
                {
                    QuasalixSupervisingOffice = quasalixSupervisingOfficeToUpdate.ToDto()
                });
            }
        }

        /// <summary>
        /// Asks the service to delete a <see cref="IQuasalixSupervisingOffice" />.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToDelete">The <see cref="IQuasalixSupervisingOffice" /> to delete.</param>
        public void DeleteQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToDelete)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.DeleteQuasalixSupervisingOffice(new DeleteQuasalixSupervisingOfficeRequest
                {
                    QuasalixSupervisingOffice = quasalixSupervisingOfficeToDelete.ToDto()
                });
            }
        }

        /// <summary>
        /// Gets the <see cref="QuasalixSupervisingOffice"/>s by <see cref="QuasalixSupervisingOffice.SearchHash"/>.
        /// </summary>
        /// <param name="searchHashToMatchOn">The <see cref="QuasalixSupervisingOffice.SearchHash"/>.</param>
        /// <returns>The matching <see cref="QuasalixSupervisingOffice"/>s</returns>
        public IList<IQuasalixSupervisingOffice> GetQuasalixSupervisingOfficesBySearchHash(string searchHashToMatchOn)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                var result = proxyWrapper.Channel.GetQuasalixSupervisingOfficesBySearchHash(new GetQuasalixSupervisingOfficesBySearchHashRequest
                {
                    SearchHash = searchHashToMatchOn
                });

                return result.QuasalixSupervisingOffices != null 
                    ? result.QuasalixSupervisingOffices.Select(x => x.ToDomain(m_DomainEntitiesProvider)).ToList() 
                    : new List<IQuasalixSupervisingOffice>();
            }
        }

        /// <summary>
        /// Resets the serial number.
        /// </summary>
        /// <param name="key">The exporters reference.</param>
        public void ResetSerialNumber(string key)
        {
            using (ServiceClientWrapper<IReferenceDataService> proxyWrapper = GetDisposableProxy())
            {
                proxyWrapper.Channel.ResetSerialNumber(new ResetSerialNumberRequest { Key = key });
            }
        }
    }
}
