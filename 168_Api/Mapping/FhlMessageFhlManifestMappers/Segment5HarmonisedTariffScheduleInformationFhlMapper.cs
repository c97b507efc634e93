/*
 * Carries the harmonised tariff schedule entries of one house waybill from the message object onto
 * the domain details. If the source is null or has no entries, only a debug message is written and
 * the target is left as it was.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment5HarmonisedTariffScheduleInformationFhlMapper : IFhlHouseWaybillDetailsConstituentsMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;

        public Segment5HarmonisedTariffScheduleInformationFhlMapper(IXmlSerialization xmlSerialization)
        {
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFhlHouseWaybillDetails(IFhlHouseWaybillDetails fhlHouseWaybillDetails, FhlHouseWaybillDetailsMessageObject fhlHouseWaybillDetailsMessageObject)
        {
            if (fhlHouseWaybillDetailsMessageObject.harmonisedTariffScheduleInformation == null ||
                !fhlHouseWaybillDetailsMessageObject.harmonisedTariffScheduleInformation.Any())
            {
                Logger.Debug(x => x.Message("No harmonised tariff schedule information data available to map from"));
                return;
            }

            // The log shows the entries joined into one string with no separator, but that joining
            // is only for the log text.
            Logger.Debug(x => x.Message("Mapping Fhl data from Segment5 Harmonised Tariff Schedule Information " +
                                        string.Format("with payload : [{0}]",
                m_XmlSerialization.SerializeObjectToXml(string.Join("", fhlHouseWaybillDetailsMessageObject.harmonisedTariffScheduleInformation)))));

            // Unlike the goods description mapper, this assigns the entries as the same sequence
            // and does not join them into a single string.
            fhlHouseWaybillDetails.HarmonisedCommodityCodeData = fhlHouseWaybillDetailsMessageObject.harmonisedTariffScheduleInformation;
        }
    }
}
