/*
 * Copies the master air waybill consignment detail segment of a parsed FHL message into the
 * manifest's consignment domain object. MapFhlData reads fhlMessage.masterAwbConsignmentDetail and
 * returns early when it is null. Otherwise it logs the segment serialized to XML, creates the
 * consignment entity through the domain entities provider if the manifest has none, and then
 * overwrites its fields, parsing the piece count and weight from the message values.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment2MasterAirWaybillConsignmentDetailFhlMapper : IFhlManifestFhlMapper
    {
        /// <summary>
        /// One static logger, named after the declaring type, is shared by every instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment2MasterAirWaybillConsignmentDetailFhlMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// The manifest is changed in place, and nothing is returned.
        /// </summary>
        public void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails)
        {
            //Check if its of type Segment2 Master Air Waybill Consignment Detail

            //Firstly, let's check if fhlMessageDetails.masterAwbConsignmentDetail is not null before continuing, and also if it has data or not
            var intSegMasterAirWayBillConDet = fhlMessageDetails.masterAwbConsignmentDetail;

            // A missing segment leaves the manifest as it was, including any consignment data it
            // already holds.
            if (intSegMasterAirWayBillConDet == null)
            {
                //exit the operation. There is no Data in this XML to Continue
                Logger.Debug(x => x.Message("No masterAwbConsignmentDetail data available to map from"));
                return;
            }

            #region MapSegment2MasterAirWaybillConsignment
            Logger.Debug(x=>x.Message("Mapping Fhl data from Segment2 Master AWB Consignment Detail "+ string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(intSegMasterAirWayBillConDet))));
            if (fhlManifest.MasterAirWaybillConsignmentData == null)
            {
                // An existing consignment object is kept, so only the fields set below are
                // overwritten.
                fhlManifest.MasterAirWaybillConsignmentData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlMasterAirWaybillConsignment>();
            }

            //Mapping our XML Data structure to our Domain Objects
            fhlManifest.MasterAirWaybillConsignmentData.SerialNumber = intSegMasterAirWayBillConDet.awbSerialNumber;
            fhlManifest.MasterAirWaybillConsignmentData.AirlinePrefix = intSegMasterAirWayBillConDet.airlinePrefix;

            fhlManifest.MasterAirWaybillConsignmentData.AirportCityOriginCode = intSegMasterAirWayBillConDet.airportCodeOfOrigin;
            fhlManifest.MasterAirWaybillConsignmentData.AirportCityDestinationCode = intSegMasterAirWayBillConDet.airportCodeOfDestination;

            // Int32.Parse throws on null, empty or non-numeric text, so "12" gives 12 but ""
            // fails, with the fields above already assigned.
            fhlManifest.MasterAirWaybillConsignmentData.NumberOfPieces = Int32.Parse(intSegMasterAirWayBillConDet.numberOfPieces);
            fhlManifest.MasterAirWaybillConsignmentData.WeightCode = intSegMasterAirWayBillConDet.weightCode;
            // A conversion failure here also leaves the earlier fields already written.
            fhlManifest.MasterAirWaybillConsignmentData.Weight = Convert.ToDecimal(intSegMasterAirWayBillConDet.weight);

            #endregion
        }
    }
}
