/*
 * Copies the consignment details segment of an FWB message onto the air waybill header: prefix,
 * serial number and origin directly, destination into Routing, and piece count, gross weight and
 * weight code into the rating detail and its first line. Each nested object is created only when
 * missing, so values already held on it survive. Density group and volume go into FwbData, which
 * is created only when at least one of them is flagged as present.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    /// <summary>
    /// Class used to map fwb data from the Segment2AwbConsignmentDetails
    /// </summary>
    public class Segment2AwbConsignmentDetailsFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="xmlSerialization"></param>
        public Segment2AwbConsignmentDetailsFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// The implementation that is used to map fwb data
        /// </summary>
        /// <param name="airWaybill"></param>
        /// <param name="fwbMessageDetails"></param>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var awbConsignmentDetails = fwbMessageDetails.awbConsignmentDetails;

            // Without this segment nothing on the air waybill is touched.
            if (awbConsignmentDetails == null)
            {
                Logger.Debug(x => x.Message("No AirWaybillConsignmentDetails available to map from"));
                return;
            }
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment2 AwbConsignmentDetailsFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(awbConsignmentDetails))));

            airWaybill.AirWaybillPrefix = awbConsignmentDetails.airlinePrefix;
            airWaybill.AirWaybillMaster = awbConsignmentDetails.awbSerialNumber;
            airWaybill.Airport = awbConsignmentDetails.airportCodeOfOrigin;

            // Creating Routing only when it is null keeps any other Routing values set earlier;
            // only DestinationPort is overwritten.
            if (airWaybill.Routing == null)
            {
                airWaybill.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
            }

            airWaybill.Routing.DestinationPort = awbConsignmentDetails.airportCodeOfDestination;

            if (airWaybill.RatingDetail == null)
            {
                airWaybill.RatingDetail = m_DomainEntitiesProvider.CreateSequoiaEntity<IRatingDetail>();
            }

            airWaybill.RatingDetail.TotalPieces = awbConsignmentDetails.numberOfPieces;
            // Convert.ToDecimal turns the message weight into the decimal gross weight, and the
            // weight code set below gives its unit.
            airWaybill.RatingDetail.TotalGrossWeight = System.Convert.ToDecimal(awbConsignmentDetails.weight);

            if (airWaybill.RatingDetail.RatingDetail1 == null)
            {
                airWaybill.RatingDetail.RatingDetail1 = m_DomainEntitiesProvider.CreateSequoiaEntity<IRatingDetailLine>();
            }

            airWaybill.RatingDetail.RatingDetail1.UnitOfMeasure = awbConsignmentDetails.weightCode;

            // The Specified flags tell whether the optional values were present in the message.
            // With both false the method ends here, so FwbData is not created just to hold
            // nothing.
            if (!awbConsignmentDetails.densityGroupSpecified && !awbConsignmentDetails.volumeAmountSpecified)
            {                
                Logger.Debug(x=>x.Message("Completed Mapping Fwb data from Segment2 AwbConsignmentDetailsFwbMapper"));
                return;
            }

            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }
            if (airWaybill.FwbData.AirWaybillConsignmentDetailsFwbData == null)
            {
                airWaybill.FwbData.AirWaybillConsignmentDetailsFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAirWaybillConsignmentDetails>();
            }
            // Each part is applied on its own. With only densityGroupSpecified true, DensityGroup
            // is set while VolumeCode and VolumeAmount keep their earlier values.
            if (awbConsignmentDetails.densityGroupSpecified)
            {
                airWaybill.FwbData.AirWaybillConsignmentDetailsFwbData.DensityGroup = awbConsignmentDetails.densityGroup;
            }
            if (awbConsignmentDetails.volumeAmountSpecified)
            {
                // VolumeCode is copied only under volumeAmountSpecified, so a volume code sent
                // without an amount is not mapped. The amount is cast to double for storage.
                airWaybill.FwbData.AirWaybillConsignmentDetailsFwbData.VolumeCode = awbConsignmentDetails.volumeCode;
                airWaybill.FwbData.AirWaybillConsignmentDetailsFwbData.VolumeAmount = (double)awbConsignmentDetails.volumeAmount;
            }

            Logger.Debug(x=>x.Message("Completed Mapping Fwb data from Segment2 AwbConsignmentDetailsFwbMapper"));
        }
    }
}
