/*
 * Copies the other-charges segment of an FWB message onto the air waybill header's FWB data.
 * MapFwbData exits early when the segment is absent. Otherwise it builds any missing FwbData and
 * OtherChargesFwbData containers through the domain entities provider, sets the charge-line flag
 * and appends one item per charge detail. Items already in OtherChargeItems are kept, so each call
 * adds to the list rather than replacing it.
 */
#region

using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

#endregion

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment13OtherChargesFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// In this static initializer the running method's declaring type is this class, so the
        /// logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructor

        public Segment13OtherChargesFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region IAirWaybillHeaderFwbMapper Implementation

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var otherCharges = fwbMessageDetails.otherCharges;

            if (otherCharges == null)
            {
                Logger.Debug(x => x.Message("No otherCharges data available to map from"));
                return;
            }

            // The payload is serialized to XML inside the message callback, only to show it in the
            // debug log.
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment13 OtherChargesFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(otherCharges))));

            // Containers are created only when null, so data that other mappers put on the same
            // FwbData is kept.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.OtherChargesFwbData == null)
            {
                airWaybill.FwbData.OtherChargesFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherCharge>();
            }

            var otherChargesFwbData = airWaybill.FwbData.OtherChargesFwbData;

            // True only when the indicator equals Item0; any other indicator value gives false.
            otherChargesFwbData.OtherChargesIndicator = otherCharges.chargeLine.indicator == chargeLineIndicator.Item0;

            foreach (var otherChargeDetail in otherCharges.otherChargeDetails)
            {
                var otherChargesFwbDataItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherChargeItem>();
                otherChargesFwbDataItem.ChargeAmount = Convert.ToDecimal(otherChargeDetail.chargeAmount);
                // Item maps to "Agent"; every other entitlement value becomes "Carrier", so an
                // unexpected value still yields "Carrier".
                otherChargesFwbDataItem.EntitlementCode = otherChargeDetail.entitlementCode == otherChargeItemsEntitlementCode.Item ? "Agent" : "Carrier";
                otherChargesFwbDataItem.OtherChargeCode = otherChargeDetail.otherChargeCode;

                otherChargesFwbData.OtherChargeItems.Add(otherChargesFwbDataItem);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment13 OtherChargesFwbMapper"));
        }
        #endregion
    }
}
