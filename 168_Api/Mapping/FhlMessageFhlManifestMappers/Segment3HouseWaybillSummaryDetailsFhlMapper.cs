/*
 * Copies the house waybill summary section of a parsed FHL message object into the domain house
 * waybill details. If the details have no summary entity yet, one is created through the domain
 * entities provider. FhlHouseWaybillDetailsMessageObject carries the message sections, but the
 * mapper reads only its houseWaybillSummaryDetails part. Scalar fields are overwritten on every
 * call. The SLAC value and the special handling codes are written only when the message supplies
 * them, so earlier values survive otherwise.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    /// <summary>
    /// Holds the parsed sections of one house waybill from an FHL message; the mapper in this file
    /// uses only houseWaybillSummaryDetails.
    /// </summary>
    public class FhlHouseWaybillDetailsMessageObject
    {
        public houseWaybillSummaryDetails houseWaybillSummaryDetails { get; set; }
        public string[] freeTextDescriptionOfGoods { get; set; }
        public string[] harmonisedTariffScheduleInformation { get; set; }
        public otherControlInformationOtherCustomsSecurityAndRegulatoryControlInformation[] otherControlInformation { get; set; }
        public party shipper { get; set; }
        public party consignee { get; set; }
    }

    public class Segment3HouseWaybillSummaryDetailsFhlMapper : IFhlHouseWaybillDetailsConstituentsMapper
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public Segment3HouseWaybillSummaryDetailsFhlMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFhlHouseWaybillDetails(IFhlHouseWaybillDetails fhlHouseWaybillDetails, FhlHouseWaybillDetailsMessageObject fhlHouseWaybillDetailsMessageObject)
        {
            // A missing summary section leaves the domain object untouched, including any
            // HouseWaybillSummaryData already present.
            if(fhlHouseWaybillDetailsMessageObject.houseWaybillSummaryDetails == null)
            {
                Logger.Debug(x => x.Message("No houseWaybillSummaryDetails data available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fhl data from Segment3 House Waybill Summary Details " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(string.Join("", fhlHouseWaybillDetailsMessageObject.houseWaybillSummaryDetails)))));

            // An existing summary entity is reused rather than replaced, so values set on it
            // elsewhere stay unless they are overwritten below.
            if(fhlHouseWaybillDetails.HouseWaybillSummaryData == null)
            {
                fhlHouseWaybillDetails.HouseWaybillSummaryData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlHouseWaybillSummary>();
            }

            var houseWaybillSummaryData = fhlHouseWaybillDetails.HouseWaybillSummaryData;
            var houseWaybillSummaryDetails = fhlHouseWaybillDetailsMessageObject.houseWaybillSummaryDetails;

            houseWaybillSummaryData.SerialNumber = houseWaybillSummaryDetails.serialNumber;
            houseWaybillSummaryData.AirportCityOriginCode = houseWaybillSummaryDetails.airportCodeOfOrigin;
            houseWaybillSummaryData.AirportCityDestinationCode = houseWaybillSummaryDetails.airportCodeOfDestination;
            houseWaybillSummaryData.NumberOfPieces = houseWaybillSummaryDetails.numberOfPieces;
            houseWaybillSummaryData.WeightCode = houseWaybillSummaryDetails.weightCode;
            // The message weight is converted to decimal for the domain entity; for example, a
            // weight of 12.5 becomes 12.5m.
            houseWaybillSummaryData.Weight = Convert.ToDecimal(houseWaybillSummaryDetails.weight);

            // slacSpecified is the companion flag of the serialized message; when it is false, the
            // previous Slac value is kept rather than set to a default.
            if(houseWaybillSummaryDetails.slacSpecified)
            {
                houseWaybillSummaryData.Slac = houseWaybillSummaryDetails.slac;
            }

            houseWaybillSummaryData.GoodsDescription = houseWaybillSummaryDetails.manifestDescriptionOfGoods;

            // A null or empty code list leaves any existing SpecialHandlingCodes in place;
            // otherwise the list is replaced with a copy of the message codes.
            if(houseWaybillSummaryDetails.specialHandlingCode != null && houseWaybillSummaryDetails.specialHandlingCode.Any())
            {
                houseWaybillSummaryData.SpecialHandlingCodes = houseWaybillSummaryDetails.specialHandlingCode.ToList();
            }
        }
    }
}
