/*
 * Builds the regulatory control information list of one house waybill from three message parts:
 * the other control information entries, then the shipper, then the consignee. Each source yields
 * one regulatory control record, created through the domain entities provider. When an ISO code is
 * present, the record's country is resolved by a lookup on that code. Records are appended to
 * OtherControlInformationData.RegulatoryControlInformation in that order, and nothing is removed
 * first, so mapping the same details twice adds the records twice. The method returns early only
 * when all three parts are null.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment6OtherCustomsRegulatoryControlInformationFhlMapper : IFhlHouseWaybillDetailsConstituentsMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public Segment6OtherCustomsRegulatoryControlInformationFhlMapper(IDomainEntitiesProvider domainEntitiesProvider,
            IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService )
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
        }

        public void MapFhlHouseWaybillDetails(IFhlHouseWaybillDetails fhlHouseWaybillDetails, FhlHouseWaybillDetailsMessageObject fhlHouseWaybillDetailsMessageObject)
        {
            var otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformations = fhlHouseWaybillDetailsMessageObject.otherControlInformation;
            var shipper = fhlHouseWaybillDetailsMessageObject.shipper;
            var consignee = fhlHouseWaybillDetailsMessageObject.consignee;

            // Any single non-null part is enough to go on. An empty entry collection with a null
            // shipper and a null consignee passes this check and simply adds nothing.
            if (shipper == null && consignee == null && otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformations == null)
            {
                Logger.Debug( x=> x.Message("No otherControlInformation or shipper/consignee data avilable to map from"));
                return;
            }

            Logger.Debug("Mapping data from Segment6 Other Customs, Security and Regulatory Control Information");

            if (otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformations != null)
            {

                // Because each entry is read through ?., a null entry still produces a record,
                // with every identifier and the country left null.
                foreach (var otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation in
                    otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformations)
                {
                    var fhlRegulatoryControlInformation =
                        m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlRegulatoryControlInformation>();

                    // A fresh container is made on each pass, but it is used only when the details
                    // have none yet; otherwise it is dropped.
                    var fhlOtherControlInformation =
                        m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlOtherControlInformation>();

                    var isoCountryCode = otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation
                         ?.countryCode?.isoCountryCode;
                    if (!string.IsNullOrEmpty(isoCountryCode))
                    {
                        // Single quotes in the code are doubled before it goes into the filter
                        // text, so GB gives IsoCode = 'GB' and A'B gives IsoCode = 'A''B'.
                        fhlRegulatoryControlInformation.Country = m_LookupService.GetSingleLookup<ICountryLookup>(
                            $"IsoCode = '{isoCountryCode.Replace("'", "''")}'");
                    }

                    fhlRegulatoryControlInformation.InformationIdentifier =
                        otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation?.information?.identifier;

                    fhlRegulatoryControlInformation.RegulatoryControlInformationIdentifier =
                        otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation?.customsSecurityAndRegulatoryControlInformation?.identifier;

                    fhlRegulatoryControlInformation.ControlInformationIdentifier =
                        otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation
                            ?.supplementaryCustomsSecurityAndRegulatoryControlInformation;

                    // The container is created on the first entry and reused after that, so all
                    // entries end up in one list.
                    fhlHouseWaybillDetails.OtherControlInformationData =
                        fhlHouseWaybillDetails.OtherControlInformationData ?? fhlOtherControlInformation;
                    fhlHouseWaybillDetails.OtherControlInformationData.RegulatoryControlInformation.Add(
                        fhlRegulatoryControlInformation);
                }
            }

            // A shipper record is added only when the shipper has a trader identifier; a shipper
            // with only an address adds nothing. The record gets the fixed identifiers SHP and T,
            // with the trader identifier as the control information.
            if (!string.IsNullOrEmpty(shipper?.traderIdentifier))
            {
                var fhlRegulatoryControlInformation =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlRegulatoryControlInformation>();

                var isoCountryCode = shipper.codedLocationIsoCountryCode;
                if (!string.IsNullOrEmpty(isoCountryCode))
                {
                    fhlRegulatoryControlInformation.Country = m_LookupService.GetSingleLookup<ICountryLookup>(
                        $"IsoCode = '{isoCountryCode.Replace("'", "''")}'");
                }

                fhlRegulatoryControlInformation.InformationIdentifier = "SHP";
                fhlRegulatoryControlInformation.ControlInformationIdentifier = shipper.traderIdentifier;
                fhlRegulatoryControlInformation.RegulatoryControlInformationIdentifier = "T";

                // This branch does not create OtherControlInformationData. It appends to the
                // container set by the entry loop, or to one already on the details.
                fhlHouseWaybillDetails.OtherControlInformationData.RegulatoryControlInformation.Add(fhlRegulatoryControlInformation);
            }

            // This has the same shape as the shipper branch, with CNE in place of SHP. It runs
            // after that branch, so the consignee record comes last.
            if (!string.IsNullOrEmpty(consignee?.traderIdentifier))
            {
                var fhlRegulatoryControlInformation =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlRegulatoryControlInformation>();

                var isoCountryCode = consignee.codedLocationIsoCountryCode;
                if (!string.IsNullOrEmpty(isoCountryCode))
                {
                    fhlRegulatoryControlInformation.Country = m_LookupService.GetSingleLookup<ICountryLookup>(
                        $"IsoCode = '{isoCountryCode.Replace("'", "''")}'");
                }

                fhlRegulatoryControlInformation.InformationIdentifier = "CNE";
                fhlRegulatoryControlInformation.ControlInformationIdentifier = consignee.traderIdentifier;
                fhlRegulatoryControlInformation.RegulatoryControlInformationIdentifier = "T";

                fhlHouseWaybillDetails.OtherControlInformationData.RegulatoryControlInformation.Add(fhlRegulatoryControlInformation);
            }
        }
    }
}
