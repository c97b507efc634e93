/*
 * Copies the charge-declaration section of an incoming FWB message onto the air waybill's routing
 * entity. MapFwbData returns early with a debug log when the section is absent. Otherwise it
 * creates a routing entity through the domain entities provider if the waybill has none, then sets
 * the prepaid flags, currency, charge code and declared values. The XML serializer is used only to
 * write the section into the debug log.
 */
using System;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
	public class Segment11ChargeDeclarationsFwbMapper : IAirWaybillHeaderFwbMapper
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IXmlSerialization m_XmlSerialization;

		#region Implementation of IAirWaybillHeaderFwbMapper

		public Segment11ChargeDeclarationsFwbMapper( IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization )
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_XmlSerialization = xmlSerialization;
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( MethodBase.GetCurrentMethod().DeclaringType );

		/// <summary>
		/// Maps Fwb data to AirWaybillHeader entity
		/// </summary>
		public void MapFwbData( IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails )
		{
			var chargeDeclarations = fwbMessageDetails.chargeDeclarations;

			if ( chargeDeclarations == null )
			{
				Logger.Debug( x => x.Message( "No chargeDeclarations data available to map from" ) );
				return;
			}

			Logger.Debug( x => x.Message( "Mapping Fwb data from Segment11 ChargeDeclarationsFwbMapper " + String.Format( "with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml( chargeDeclarations ) ) ) );

			// Creating the routing here keeps the assignments below from hitting null. An existing
			// routing is reused, so fields this method does not set keep their values.
			if ( airWaybill.Routing == null )
			{
				airWaybill.Routing = m_DomainEntitiesProvider.CreateSequoiaEntity<IRouting>();
			}

			var oRouting = airWaybill.Routing;

			// True only when the indicator equals prepaid. A missing
			// prepaidCollectChargeDeclarations gives false, because the null-conditional yields
			// null and null never equals an enum value.
			oRouting.WeightValuationIndicator = chargeDeclarations.prepaidCollectChargeDeclarations?.weightValuationIndicator == prepaidCollectChargeDeclarationsWeightValuationIndicator.prepaid;
			oRouting.OtherChargesIndicator = chargeDeclarations.prepaidCollectChargeDeclarations?.otherChargesIndicator == prepaidCollectChargeDeclarationsOtherChargesIndicator.prepaid;

			oRouting.Currency = chargeDeclarations.isoCurrencyCode;
			oRouting.ChargeCode = chargeDeclarations.chargeCode;

			// Each declared value is copied when present; otherwise its matching "no value" flag
			// is set true. A present value leaves that flag as it was rather than clearing it.
			if ( chargeDeclarations.valueForCarriage.HasValue )
				oRouting.ValueForCarriage = chargeDeclarations.valueForCarriage;
			else
				oRouting.NoValueDeclared = true;

			if ( chargeDeclarations.valueForCustoms.HasValue )
				oRouting.ValueForCustoms = chargeDeclarations.valueForCustoms;
			else
				oRouting.NoCustomsValue = true;

			if ( chargeDeclarations.valueForInsurance.HasValue )
				oRouting.AmountOfInsurance = chargeDeclarations.valueForInsurance;
			else
				oRouting.NoInsuranceValue = true;

			Logger.Debug( x => x.Message( "Completed Mapping Fwb data from Segment11 ChargeDeclarationsFwbMapper" ) );
		}
	}

	#endregion
}
