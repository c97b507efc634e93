/*
 * Builds an air waybill header domain entity from a deserialized FWB XML message. The constructor
 * fetches every AirWaybillHeader FWB mapper registered in the Unity container. Each
 * MapAirWaybillHeader call creates a new header through the domain entities provider and passes
 * it, with the message, to each mapper in turn. It then logs the resulting waybill number at debug
 * level and returns the header.
 */
using System.Collections.Generic;
using System.Reflection;

using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    public class MapFwbMessageFromXml
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEnumerable<Mapping.FwbMessageAirWaybillMappers.IAirWaybillHeaderFwbMapper> m_Mappers;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public MapFwbMessageFromXml(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Mappers = unityContainer.ResolveAll<Mapping.FwbMessageAirWaybillMappers.IAirWaybillHeaderFwbMapper>();
        }

        public IAirWaybillHeader MapAirWaybillHeader(Common.Domain.Fwb.fwbMessage fwbMessage)
        {
            IAirWaybillHeader airWaybillHeader = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillHeader>();

            Logger.Debug(x => x.Message("Invoking AirWaybillHeaderFwbMappers to map xml data to an AirWaybill Header object"));

            // Every mapper works on the same header, so the resolution order decides which value
            // wins if two mappers set the same field.
            foreach (Mapping.FwbMessageAirWaybillMappers.IAirWaybillHeaderFwbMapper mapper in m_Mappers)
            {
                mapper.MapFwbData(airWaybillHeader, fwbMessage);
            }

            // The number is logged as prefix and master joined by a hyphen, so prefix 123 and
            // master 45678901 appear as " [123-45678901]".
            Logger.Debug(x => x.Message("Returning mapped AirWaybill Header object with AirWaybill number:" + string.Format(" [{0}-{1}]", airWaybillHeader.AirWaybillPrefix, airWaybillHeader.AirWaybillMaster)));

            return airWaybillHeader;
        }
    }
}
