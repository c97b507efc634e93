/*
 * Copies the free-text goods description lines of one house waybill from the incoming message
 * object into the domain details. The lines are stored as one string, run together with no
 * separator added. When the source collection is missing or empty, the target is left untouched.
 */
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment4DescriptionOfGoodsFhlMapper : IFhlHouseWaybillDetailsConstituentsMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;

        public Segment4DescriptionOfGoodsFhlMapper(IXmlSerialization xmlSerialization)
        {
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFhlHouseWaybillDetails(IFhlHouseWaybillDetails fhlHouseWaybillDetails, FhlHouseWaybillDetailsMessageObject fhlHouseWaybillDetailsMessageObject)
        {
            // A null collection and an empty one are treated alike: only a debug message is
            // written, and GoodsDescriptionData keeps whatever value it had.
            if (fhlHouseWaybillDetailsMessageObject.freeTextDescriptionOfGoods == null ||
                !fhlHouseWaybillDetailsMessageObject.freeTextDescriptionOfGoods.Any())
            {
                Logger.Debug(x => x.Message("No free text description data available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fhl data from Segment4 Free Text DescriptionOfGoods " + 
                string.Format("with payload : [{0}]", 
                m_XmlSerialization.SerializeObjectToXml(string.Join("", fhlHouseWaybillDetailsMessageObject.freeTextDescriptionOfGoods)))));

            // Lines are joined with no separator, so ["FRESH FI", "SH"] becomes "FRESH FISH". Any
            // spacing must already be inside the lines.
            fhlHouseWaybillDetails.GoodsDescriptionData = string.Join("", fhlHouseWaybillDetailsMessageObject.freeTextDescriptionOfGoods);
        }
    }
}
