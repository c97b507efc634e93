/*
 * Maps the FWB segment holding collect charges converted into the destination currency onto the
 * waybill's FwbData. When the message lacks this segment, the waybill is left unchanged. Otherwise
 * MapFwbData makes sure FwbData and its DestinationCurrencyCollectionChargesFwbData child exist,
 * creating either only if null. It then hands both objects to MapChargesInDestinationCurrency.
 * That method resolves the currency code to a currency lookup entity through the lookup service
 * and overwrites all five fields on every call.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    using Omu.ValueInjecter;

    public class Segment19ChargesInDestinationCurrencyFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Resolves the ISO currency code in the message to a currency lookup entity.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment19ChargesInDestinationCurrencyFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            this.m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 19 (CC Charges in Destination Currency)"));

            // This branch only logs; no entities are created when the segment is absent.
            if (fwbMessageDetails.ccChargesInDestinationCurrency == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
            }

            else
            {
                // Each level is created only when null, so existing FwbData content and any other
                // children are kept.
                if (airWaybill.FwbData == null)
                {
                    airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
                }

                if (airWaybill.FwbData.DestinationCurrencyCollectionChargesFwbData == null)
                {
                    airWaybill.FwbData.DestinationCurrencyCollectionChargesFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbDestinationCurrencyCollectionCharges>();
                }

                Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.ccChargesInDestinationCurrency))));

                MapChargesInDestinationCurrency(airWaybill.FwbData.DestinationCurrencyCollectionChargesFwbData, fwbMessageDetails.ccChargesInDestinationCurrency);

                Logger.Debug(x => x.Message("Completed mapping data for segment 19 (CC Charges in Destination Currency)"));
            }
        }

        /// <summary>
        /// Sets every field unconditionally. destinationCurrency and the four charge and rate
        /// elements are dereferenced without null checks, so each must be present, or a
        /// NullReferenceException is thrown.
        /// </summary>
        private void MapChargesInDestinationCurrency(IFwbDestinationCurrencyCollectionCharges domainObjectToPopulate, ccChargesInDestinationCurrency objectToMapFrom)
        {
            // The code is placed inside a quoted filter with single quotes doubled: "EUR" gives
            // Code = 'EUR'. A null code becomes the filter Code = ''.
            domainObjectToPopulate.DestinationCurrency = m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Code = '{0}'", (objectToMapFrom.destinationCurrency.isoCurrencyCode ?? string.Empty).Replace("'", "''")));
            // Each amount goes through Convert.ToDecimal, so it is stored as decimal whatever type
            // the message element uses.
            domainObjectToPopulate.ChargesAtDestination = Convert.ToDecimal(objectToMapFrom.chargesAtDestination.chargeAmount);
            domainObjectToPopulate.ChargesInDestinationCurrency = Convert.ToDecimal(objectToMapFrom.ccChargesInDestinationCurrency1.chargeAmount);
            domainObjectToPopulate.RateOfExchange = Convert.ToDecimal(objectToMapFrom.currencyConversionRate.rateOfExchange);
            domainObjectToPopulate.TotalCollectCharges = Convert.ToDecimal(objectToMapFrom.totalCollectCharges.chargeAmount);
        }

        /// <summary>
        /// Same static logger pattern as the other mappers: DeclaringType of the type initializer
        /// is this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
