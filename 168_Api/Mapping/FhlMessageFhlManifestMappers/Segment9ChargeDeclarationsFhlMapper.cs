/*
 * Copies charge declaration values from the first item of an incoming fhlMessage onto the
 * manifest's charge declarations entity. MapFhlData returns without change when there are no
 * items, when any item is not exactly a messageWithParty, or when the first item has no charge
 * declarations. Otherwise it creates ChargeDeclarationsData through the entity provider if the
 * manifest lacks one. It then overwrites both prepaid flags and the currency code, and sets each
 * monetary value only when the message carries it. The XML serializer is used only to write the
 * incoming payload to the debug log.
 */
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
	public class Segment9ChargeDeclarationsFhlMapper : IFhlManifestFhlMapper
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		readonly IXmlSerialization m_XmlSerialization;

		public Segment9ChargeDeclarationsFhlMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_XmlSerialization = xmlSerialization;
		}

		public void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails)
		{
			if (fhlMessageDetails.Items == null || !fhlMessageDetails.Items.Any())
			{
				return;
			}

			// Compares exact runtime types, so an item of a subclass also fails this check, and a
			// list holding any other type maps nothing at all.
			if (fhlMessageDetails.Items.Any(x => x.GetType() != typeof(messageWithParty)))
			{
				return;
			}

			// Only the first item is read; charge declarations on later items are ignored.
			var firstMessageWithoutParty = (messageWithParty)fhlMessageDetails.Items.First();
			var chargeDeclarations = firstMessageWithoutParty.chargeDeclarations;
			if (chargeDeclarations == null)
			{
				Logger.Debug(x => x.Message("No chargeDeclarations data available to map from"));
				return;
			}
			Logger.Debug(x => x.Message(@"Mapping Fhl data from Segment9 Charge Declarations " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(chargeDeclarations))));
			
			if(fhlManifest.ChargeDeclarationsData == null)
			{
				fhlManifest.ChargeDeclarationsData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlChargeDeclarations>();
			}

			var fhlChargeDeclarationsData = fhlManifest.ChargeDeclarationsData;
			// Each flag is true only when the indicator is PREPAID. A null
			// prepaidCollectChargeDeclarations or any other indicator sets it false, so earlier
			// values are always overwritten.
			fhlChargeDeclarationsData.WeightValuationIndicator = chargeDeclarations.prepaidCollectChargeDeclarations != null && chargeDeclarations.prepaidCollectChargeDeclarations.weightValuationIndicator == prepaidCollectChargeDeclarationsWeightValuationIndicator.PREPAID;
			fhlChargeDeclarationsData.OtherChargesIndicator = chargeDeclarations.prepaidCollectChargeDeclarations != null && chargeDeclarations.prepaidCollectChargeDeclarations.otherChargesIndicator == prepaidCollectChargeDeclarationsOtherChargesIndicator.PREPAID;
			fhlChargeDeclarationsData.CurrencyCode = chargeDeclarations.isoCurrencyCode;
			// The three amounts are copied only when present, so a value missing from this message
			// keeps whatever the manifest already held.
			if (chargeDeclarations.valueForCarriage != null)
			{
				fhlChargeDeclarationsData.ValueForCarriage = chargeDeclarations.valueForCarriage.Value;
			}

			if (chargeDeclarations.valueForCustoms != null)
			{
				fhlChargeDeclarationsData.ValueForCustoms = chargeDeclarations.valueForCustoms.Value;
			}

			if (chargeDeclarations.valueForInsurance != null)
			{
				fhlChargeDeclarationsData.AmountOfInsurance = chargeDeclarations.valueForInsurance.Value;
			}
			
			Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment9 Segment9ChargeDeclarationsFhlMapper"));
		}
	}
}
