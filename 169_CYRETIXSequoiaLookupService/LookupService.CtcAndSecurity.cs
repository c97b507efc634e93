/*
 * Serves customs code lists as service responses: one group covers CTC codes such as transport
 * means, countries, actor roles, document types, dangerous goods and reference types, the other
 * covers safety-and-security offices of first arrival, documents and certificates, and special
 * mentions. Each public method makes one call to the shared m_HeliosLookupsDataProvider field and
 * wraps the result in its response type. The CTC methods keep only entries whose ValidFrom is
 * earlier than the current local time and copy them into a list. The safety-and-security methods
 * hand the provider's result back unfiltered. The methods keep no state of their own and can be
 * called in any order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Common.AopPatterns;
using System.ServiceModel;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        #region Methods

        /// <summary>
        /// Gets the CTC transport means type lookup.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcTransportMeansTypeLookupResponse GetCtcTransportMeansTypeLookups(
            GetCtcTransportMeansTypeLookupRequest request)
        {
            Logger.Debug(x => x.Message("Invoking Helios data provider GetCtcTransportMeansTypeLookups"));

            // The filter is strict: if DateTime.Now is 10:00, an entry with ValidFrom 09:59 is
            // kept, while entries dated 10:00 or 10:05 are dropped until the clock passes them.
            // DateTime comparison ignores Kind and compares ticks, so ValidFrom is read as if it
            // were in the same local time as DateTime.Now.
            return new GetCtcTransportMeansTypeLookupResponse
            {
                CtcTransportMeansTypeLookups = m_HeliosLookupsDataProvider.GetCtcTransportMeansTypeLookups()
                                            .Where(x => x.ValidFrom < DateTime.Now)
                                            .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC country code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcCountryCodeLookupsResponse GetCtcCountryCodeLookups(GetCtcCountryCodeLookupsRequest request)
        {
            Logger.Debug("Invoking Helios data provider GetCtcPreviousDocumentMeasurementUnitLookups");

            // DateTime.Now is read again for each element the Where lambda tests, so every entry
            // is checked against the clock at the moment it is tested rather than one fixed
            // cutoff. If the provider returns null, Where throws ArgumentNullException before any
            // response is built.
            return new GetCtcCountryCodeLookupsResponse
            {
                CtcCountryCodeLookups = m_HeliosLookupsDataProvider.GetCtcCountryCodeLookups()
                                        .Where(x => x.ValidFrom < DateTime.Now)
                                        .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC supply chain actor role lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcSupplyChainActorRoleLookupsResponse GetCtcSupplyChainActorRoleLookups(GetCtcSupplyChainActorRoleLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcSupplyChainActorRoleLookups");
            // ToList runs the filter during this call, so the response carries a fixed snapshot.
            // Entries that become valid later appear only on a later request.
            return new GetCtcSupplyChainActorRoleLookupsResponse()
            {
                CtcSupplyChainActorRoleLookups = m_HeliosLookupsDataProvider.GetCtcSupplyChainActorRoleLookups()
                                                .Where(x => x.ValidFrom < DateTime.Now)
                                                .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC supporting document type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcSupportingDocumentTypeLookupsResponse GetCtcSupportingDocumentTypeLookups(GetCtcSupportingDocumentTypeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcSupportingDocumentTypeLookups");
            // Same pattern as the other CTC lookups: one provider call, the ValidFrom filter, then
            // materialisation. An empty provider result produces an empty list, not null.
            return new GetCtcSupportingDocumentTypeLookupsResponse()
            {
                CtcSupportingDocumentTypeLookups = m_HeliosLookupsDataProvider.GetCtcSupportingDocumentTypeLookups()
                                                   .Where(x => x.ValidFrom < DateTime.Now)
                                                   .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC additional information code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcAdditionalInformationCodeLookupsResponse GetCtcAdditionalInformationCodeLookups(GetCtcAdditionalInformationCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcAdditionalInformationCodeLookups");
            // Only ValidFrom is tested, so an entry stays in the result from its start time
            // onward, whatever other fields it carries.
            return new GetCtcAdditionalInformationCodeLookupsResponse()
            {
                CtcAdditionalInformationCodeLookups = m_HeliosLookupsDataProvider.GetCtcAdditionalInformationCodeLookups()
                                                      .Where(x => x.ValidFrom < DateTime.Now)
                                                      .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC additional reference type lookups.
        /// </summary>
        /// <param name="lookupRequest">The lookup request.</param>
        /// <returns></returns>
        public GetCtcAdditionalReferenceTypeLookupResponse GetCtcAdditionalReferenceTypeLookups(GetCtcAdditionalReferenceTypeLookupRequest lookupRequest)
        {
            Logger.Debug(x => x.Message("Invoking Helios data provider GetCtcAdditionalReferenceTypeLookups"));

            // The response property here is singular (CtcAdditionalReferenceTypeLookup), unlike
            // the plural names on the other responses. Callers must read that name, but it still
            // receives the full filtered list.
            return new GetCtcAdditionalReferenceTypeLookupResponse
            {
                CtcAdditionalReferenceTypeLookup = m_HeliosLookupsDataProvider.GetCtcAdditionalReferenceTypeLookups()
                                            .Where(x => x.ValidFrom < DateTime.Now)
                                            .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC transport document type lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcTransportDocumentTypeLookupsResponse GetCtcTransportDocumentTypeLookups(GetCtcTransportDocumentTypeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcTransportDocumentTypeLookups");
            // Entries dated in the future are withheld from clients until their ValidFrom passes,
            // which lets the provider hold upcoming codes ahead of time.
            return new GetCtcTransportDocumentTypeLookupsResponse()
            {
                CtcTransportDocumentTypeLookups = m_HeliosLookupsDataProvider.GetCtcTransportDocumentTypeLookups()
                                                  .Where(x => x.ValidFrom < DateTime.Now)
                                                  .ToList()
            };
        }

        /// <summary>
        /// Gets the CTC un dangerous goods code lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetCtcUnDangerousGoodsCodeLookupsResponse GetCtcUnDangerousGoodsCodeLookups(GetCtcUnDangerousGoodsCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcUnDangerousGoodsCodeLookups");
            // Filtering happens in memory after the provider has returned all rows, so the cost of
            // each call grows with the whole list, not with the number of valid entries.
            return new GetCtcUnDangerousGoodsCodeLookupsResponse()
            {
                CtcUnDangerousGoodsCodeLookups = m_HeliosLookupsDataProvider.GetCtcUnDangerousGoodsCodeLookups()
                                                 .Where(x => x.ValidFrom < DateTime.Now)
                                                 .ToList()
            };
        }

        /// <summary>
        /// Gets the safety and security customs office of first arrival lookups.
        /// </summary>
        /// <param name="lookupsRequest">The lookups orequest.</param>
        /// <returns></returns>
        public GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(
            GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsRequest lookupsRequest)
        {
            Logger.Debug("Invoking helios data provider GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups");

            // Unlike the CTC methods, this result gets no ValidFrom filter and no ToList: whatever
            // the provider returns, including null or entries dated in the future, is assigned
            // directly to the response.
            return new GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse
            {
                CustomsOfficesOfFirstArrival = m_HeliosLookupsDataProvider.GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups()
            };
        }

        /// <summary>
        /// Gets the safety and security document certificate lookups.
        /// </summary>
        /// <param name="request">The request to GetSafetyAndSecurityDocumentCertificateLookups.</param>
        /// <returns>The response of GetSafetyAndSecurityDocumentCertificateLookups containing the lookups.</returns>
        public GetSafetyAndSecurityDocumentCertificateLookupsResponse GetSafetyAndSecurityDocumentCertificateLookups(
            GetSafetyAndSecurityDocumentCertificateLookupsRequest request)
        {
            Logger.Debug("Invoking helios data provider GetSafetyAndSecurityDocumentsCertificatesLookups");

            // Passed through unchanged like the other safety-and-security lookups, so any
            // filtering by date depends entirely on the provider.
            return new GetSafetyAndSecurityDocumentCertificateLookupsResponse
            {
                DocumentAndCertificates = m_HeliosLookupsDataProvider.GetSafetyAndSecurityDocumentCertificateLookups()
            };
        }

        /// <summary>
        /// Gets the safety and security special mentions lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The response of GetSafetyAndSecuritySpecialMentionsLookups containing the lookups.</returns>
        public GetSafetyAndSecuritySpecialMentionsLookupsResponse GetSafetyAndSecuritySpecialMentionsLookups(
            GetSafetyAndSecuritySpecialMentionsLookupsRequest request)
        {
            Logger.Debug("Invoking helios data provider GetSafetyAndSecuritySpecialMentionsLookups");

            // As with the two methods above, the provider's value is placed in the response as is.
            // A null from the provider reaches the caller as a null SpecialMentions, not as an
            // exception.
            return new GetSafetyAndSecuritySpecialMentionsLookupsResponse
            {
                SpecialMentions = m_HeliosLookupsDataProvider.GetSafetyAndSecuritySpecialMentionsLookups()
            };
        }

        #endregion Methods
    }
}
