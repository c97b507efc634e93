using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies {
    public partial class LookupServiceProxy : ILookupService {

        #region Implementation of ILookupService

        /// <summary>
        /// Gets a complete set of the codes of the paper CCTs.
        /// </summary>
        /// <param name="request">The GetCtcCustomsOfficeTransitExitLookupsRequest to use.</param>
        /// <returns>GetCtcCustomsOfficeTransitExitLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcCustomsOfficeTransitExitLookupsResponse GetCtcCustomsOfficeTransitExitLookups(GetCtcCustomsOfficeTransitExitLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcCustomsOfficeTransitExitLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the codes of the CCTs within NCTS.
        /// </summary>
        /// <param name="request">The GetCtcCustomsOfficeTransitLookupsRequest to use.</param>
        /// <returns>GetCtcCustomsOfficeTransitLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcCustomsOfficeTransitLookupsResponse GetCtcCustomsOfficeTransitLookups(GetCtcCustomsOfficeTransitLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcCustomsOfficeTransitLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the type of guarantees codes.
        /// </summary>
        /// <param name="request">The GetCtcGuaranteeTypeLookupsRequest to use.</param>
        /// <returns>GetCtcGuaranteeTypeLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcGuaranteeTypeLookupsResponse GetCtcGuaranteeTypeLookups(GetCtcGuaranteeTypeLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcGuaranteeTypeLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the types of declaration authorised.
        /// </summary>
        /// <param name="request">The GetCtcAuthorisationTypeDepartureLookupsRequest to use.</param>
        /// <returns>GetCtcAuthorisationTypeDepartureLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcAuthorisationTypeDepartureLookupsResponse GetCtcAuthorisationTypeDepartureLookups(GetCtcAuthorisationTypeDepartureLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcAuthorisationTypeDepartureLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the currency codes.
        /// </summary>
        /// <param name="request">The GetHeliosCurrencyCodeLookupsRequest to use.</param>
        /// <returns>GetHeliosCurrencyCodeLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetHeliosCurrencyCodeLookupsResponse GetHeliosCurrencyCodeLookups(GetHeliosCurrencyCodeLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetHeliosCurrencyCodeLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the office of destination codes.
        /// </summary>
        /// <param name="request">The GetOfficeOfDestinationLookupsRequest to use.</param>
        /// <returns>GetOfficeOfDestinationLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetOfficeOfDestinationLookupsResponse GetOfficeOfDestinationLookups(GetOfficeOfDestinationLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetOfficeOfDestinationLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the dispatching country codes.
        /// </summary>
        /// <param name="request">The GetDispatchCountryLookupsRequest to use.</param>
        /// <returns>GetDispatchCountryLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetDispatchCountryLookupsResponse GetDispatchCountryLookups(GetDispatchCountryLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetDispatchCountryLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the destination country codes.
        /// </summary>
        /// <param name="request">The GetDestinationCountryLookupsRequest to use.</param>
        /// <returns>GetDestinationCountryLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetDestinationCountryLookupsResponse GetDestinationCountryLookups(GetDestinationCountryLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetDestinationCountryLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the kind of packages codes.
        /// </summary>
        /// <param name="request">The GetKindOfPackagesLookupsRequest to use.</param>
        /// <returns>GetKindOfPackagesLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetKindOfPackagesLookupsResponse GetKindOfPackagesLookups(GetKindOfPackagesLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetKindOfPackagesLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the mode of transport.
        /// </summary>
        /// <param name="request">The GetCtcTransportModeCodeLookupsRequest to use.</param>
        /// <returns>GetCtcTransportModeCodeLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcTransportModeCodeLookupsResponse GetCtcTransportModeCodeLookups(GetCtcTransportModeCodeLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcTransportModeCodeLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the methods of payment.
        /// </summary>
        /// <param name="request">The GetCtcTransportChargesMethodOfPaymentLookupsRequest to use.</param>
        /// <returns>GetCtcTransportChargesMethodOfPaymentLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcTransportChargesMethodOfPaymentLookupsResponse GetCtcTransportChargesMethodOfPaymentLookups(GetCtcTransportChargesMethodOfPaymentLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcTransportChargesMethodOfPaymentLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the departure offices.
        /// </summary>
        /// <param name="request">The GetCtcOfficeOfDepartureLookupsRequest to use.</param>
        /// <returns>GetCtcOfficeOfDepartureLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcOfficeOfDepartureLookupsResponse GetCtcOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcOfficeOfDepartureLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the qualifier of the reference identification.
        /// </summary>
        /// <param name="request">The GetCtcQualifierOfTheIdentificationLookupsRequest to use.</param>
        /// <returns>GetCtcQualifierOfTheIdentificationLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcQualifierOfTheIdentificationLookupsResponse GetCtcQualifierOfTheIdentificationLookups(GetCtcQualifierOfTheIdentificationLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcQualifierOfTheIdentificationLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the representative status codes.
        /// </summary>
        /// <param name="request">The GetCtcRepresentativeStatusCodeLookupsRequest to use.</param>
        /// <returns>GetCtcRepresentativeStatusCodeLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcRepresentativeStatusCodeLookupsResponse GetCtcRepresentativeStatusCodeLookups(GetCtcRepresentativeStatusCodeLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcRepresentativeStatusCodeLookups(request);
        }

        /// <summary>
        /// Gets a complete set of the type of the location of goods.
        /// </summary>
        /// <param name="request">The GetCtcTypeOfLocationLookupsRequest to use.</param>
        /// <returns>GetCtcTypeOfLocationLookupsResponse</returns>
        /// <exception cref="CYRETIX.Sequoia.Service.Contracts.LookupService.FaultContracts.LookupServiceFaultException"></exception>
        [RetryIndefinitely]
        [KeepChannelAlive]
        public GetCtcTypeOfLocationLookupsResponse GetCtcTypeOfLocationLookups(GetCtcTypeOfLocationLookupsRequest request) {
            return Channel.CreateChannel<ILookupService>(ProxyConfiguration.ServicePort).GetCtcTypeOfLocationLookups(request);
        }
        #endregion
    }
}
