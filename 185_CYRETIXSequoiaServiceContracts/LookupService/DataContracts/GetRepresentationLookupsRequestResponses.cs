using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    #region Get Representation Lookups

    /// <summary>
    /// Get Representation Lookups Request DTO
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetRepresentationLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }

    }

    /// <summary>
    /// Get Representation Lookups Response DTO
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetRepresentationLookupsResponse
    {
        /// <summary>
        /// List of Representations. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<RepresentationLookupDto> Representations { get; set; }
    }

    #endregion

    #region GetTransportModeLookups

    /// <summary>
    /// GetTransportModeLookupsCriteria
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetTransportModeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetTransportModeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetTransportModeLookupsResponse
    {
        /// <summary>
        /// List of TransportModeLookupsResult. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<TransportModeLookupDto> TransportModes { get; set; }
    }

    #endregion

    #region Get Status of export entry Lookups

    /// <summary>
    /// GetStatusOfExportEntryLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetStatusOfExportEntryLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetStatusOfExportEntryLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetStatusOfExportEntryLookupsResponse
    {
        /// <summary>
        /// List of StatusOfExportEntryLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public IList<StatusOfExportEntryLookupDto> StatusOfExportEntries { get; set; }
    }

    #endregion

    #region GetShedLookups

    /// <summary>
    /// GetShedLookupsCriteria
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetShedLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetShedLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetShedLookupsResponse
    {
        /// <summary>
        /// List of ShedLookupResults. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<ShedLookupDto> Sheds { get; set; }
    }

    #endregion

    #region GetAgentLookups

    /// <summary>
    /// GetAgentLookupsCriteria
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAgentLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetAgentLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAgentLookupsResponse
    {
        /// <summary>
        /// List of AgentLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<AgentLookupDto> Agents { get; set; }
    }

    #endregion

    #region GetAirCarrierLookups

    /// <summary>
    /// GetAirCarrierLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAirCarrierLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetAirCarrierLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAirCarrierLookupsResponse
    {
        /// <summary>
        /// List of AirCarrierLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<AirCarrierLookupDto> AirCarriers { get; set; }
    }

    #endregion

    #region GetIncoTermLookups

    /// <summary>
    /// GetIncoTermLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIncoTermLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetIncoTermLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetIncoTermLookupsResponse
    {
        /// <summary>
        /// List of IncoTermLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<IncoTermLookupDto> IncoTerms { get; set; }
    }

    #endregion

    #region GetVatRateLookups

    /// <summary>
    /// GetVatRateLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetVatRateLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetVatRateLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetVatRateLookupsResponse
    {
        /// <summary>
        /// List of VatRateLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<VatRateLookupDto> VatRates { get; set; }
    }

    #endregion

    #region GetValuationAdjustmentCodeLookups

    /// <summary>
    /// GetValuationAdjustmentCodeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetValuationAdjustmentCodeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetValuationAdjustmentCodeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetValuationAdjustmentCodeLookupsResponse
    {
        /// <summary>
        /// List of ValuationAdjustmentCodeLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<ValuationAdjustmentCodeLookupDto> ValuationAdjustmentCodes { get; set; }
    }

    #endregion

    #region GetPackageKindLookups

    /// <summary>
    /// GetPackageKindLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetPackageKindLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetPackageKindLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetPackageKindLookupsResponse
    {
        /// <summary>
        /// List of PackageKindLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<PackageKindLookupDto> PackageKinds { get; set; }
    }

    #endregion

    #region GetDutyTypeLookups

    /// <summary>
    /// GetDutyTypeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDutyTypeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetDutyTypeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDutyTypeLookupsResponse
    {
        /// <summary>
        /// List of DutyTypeLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<DutyTypeLookupDto> DutyTypes { get; set; }
    }

    #endregion

    #region GetDutyRateLookups

    /// <summary>
    /// GetDutyRateLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDutyRateLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetDutyRateLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDutyRateLookupsResponse
    {
        /// <summary>
        /// List of DutyRateLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<DutyRateLookupDto> DutyRates { get; set; }
    }

    #endregion

    #region GetDocumentStatusLookups

    /// <summary>
    /// GetDocumentStatusLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDocumentStatusLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetDocumentStatusLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDocumentStatusLookupsResponse
    {
        /// <summary>
        /// List of DocumentStatusLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<DocumentStatusLookupDto> DocumentStatus { get; set; }
    }

    #endregion

    #region GetDocumentCodeLookups

    /// <summary>
    /// GetDocumentCodeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDocumentCodeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetDocumentCodeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDocumentCodeLookupsResponse
    {
        /// <summary>
        /// List of DocumentCodeLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<DocumentCodeLookupDto> DocumentCodes { get; set; }
    }

    #endregion

    #region GetCpcCodeLookups
    /// <summary>
    /// GetCpcCodeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCpcCodeLookupsResponse
    {
        /// <summary>
        /// List of CpcCodeLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<CpcCodeLookupDto> CpcCodes { get; set; }

    }

    /// <summary>
    /// GetCpcCodeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCpcCodeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetValuationMethodLookups
    /// <summary>
    /// GetValuationMethodLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetValuationMethodLookupsResponse
    {
        /// <summary>
        /// List of ValuationMethodLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<ValuationMethodLookupDto> ValuationMethods { get; set; }

    }

    /// <summary>
    /// GetValuationMethodLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetValuationMethodLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetCurrencyLookups
    /// <summary>
    /// GetCurrencyLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCurrencyLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetCurrencyLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCurrencyLookupsResponse
    {
        /// <summary>
        /// List of CurrencyLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<CurrencyLookupDto> Currencies { get; set; }
    }
    #endregion

    #region GetPreferenceCodeLookups
    /// <summary>
    /// GetPreferenceCodeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetPreferenceCodeLookupsResponse
    {
        /// <summary>
        /// List of PreferenceCodeLookupDtos. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<PreferenceCodeLookupDto> PreferenceCodes { get; set; }
    }

    /// <summary>
    /// GetPreferenceCodeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetPreferenceCodeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetCountryLookups
    /// <summary>
    /// GetCountryLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCountryLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetCountryLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCountryLookupsResponse
    {
        /// <summary>
        /// List of CountryLookupDto. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public IList<CountryLookupDto> Countries { get; set; }
    }
    #endregion

    #region GetBadgeLookups

    /// <summary>
    /// GetBadgeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetBadgeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetBadgeLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetBadgeLookupsResponse
    {
        /// <summary>
        /// List of BadgeLookups. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<BadgeLookupDto> Badges { get; set; }
    }

    #endregion

    #region GetSdcCodeLookups

    /// <summary>
    /// GetSdcCodeLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSdcCodeLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetSdcCodeLookupsResponse
    {
        /// <summary>
        /// List of SdcCodeLookups. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SdcCodeLookupDto> SdcCodes { get; set; }
    }

    #endregion

    #region GetUnLocationLookups

    /// <summary>
    /// GetUnLocationLookupsRequest
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUnLocationLookupsRequest
    {
        /// <summary>
        /// The FilterCriteria containing the information required to restrict results to a subset of the underlying table
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    /// <summary>
    /// GetUnLocationLookupsResponse
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetUnLocationLookupsResponse
    {
        /// <summary>
        /// List of UnLocationLookupDto. Can be null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<UnLocationLookupDto> UnLocations { get; set; }
    }

    #endregion
}
