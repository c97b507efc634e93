/*
 * Fills the items of an export SAD header from declaration XML. Each <item> element becomes a
 * DeclarationItem: its scalar fields, countries, method of payment and FEC failures are read here,
 * while tax lines, documents, packages, containers, AI statements, parties and the supervising
 * office go to per-element mappers. MapXmlToDeclarationItem sets PersistenceManager and Errors on
 * entry, and every helper and child mapper then shares them, so it must run before anything else.
 * Lookup and item-sequence problems are added to the caller's error list. A statistical value in a
 * foreign currency is converted with today's exchange rate, fetched from a lookup service resolved
 * from the Unity container.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using CYRETIX.Sequoia.Api.Properties;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using FensaFen.Persistence;
	using Microsoft.Practices.Unity;

	/// <summary>
	/// Export variant of the item mapper; the container is used only to resolve the lookup service
	/// the first time a non-GBP statistical value needs an exchange rate.
	/// </summary>
	internal class MapXmlToExportItem : MapXmlToDeclarationEntity
	{
		readonly IUnityContainer m_Container;
		/// <summary>
		/// Resolved lazily in SetStatisticalValue and then reused for the lifetime of this
		/// instance.
		/// </summary>
		ISequoiaEntityLookupService m_EntityLookupService;
		public MapXmlToExportItem(IUnityContainer container)
		{
			m_Container = container;
		}

		/// <summary>
		/// Returns true only when the error list is still empty after every item is mapped. The
		/// header must already hold at least one item, because the first &lt;item&gt; fills
		/// DeclarationItems[0] and each later one calls AddNewItem. Items are numbered by position
		/// from 1, so the third element must carry itemNumber 3.
		/// </summary>
		internal bool MapXmlToDeclarationItem(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errorList)
		{
			PersistenceManager = sadHeader.PersistenceManager;
			Errors = errorList;
			var xDocument = ParseXml(xml);
			// Errors is the caller's list, so errors already in it before the call also make this
			// return false straight after parsing.
			if (Errors.Count > 0)
			{
				return false;
			}
			var items = GetCollectionOfElements(xDocument, "item");
			for (var index = 0; index < items.Length; index++)
			{
				var declarationItem = index == 0 ? sadHeader.DeclarationItems[0] : sadHeader.AddNewItem();
				PopulateItemFromXml(declarationItem, items[index], index + 1);
			}
			return Errors.Count == 0;
		}

		private void PopulateItemFromXml(DeclarationItem newItem, string itemXml, int itemNumber)
		{
			var xDocument = ParseXml(itemXml);
			var itemNumberValue = GetIntValueFromXml(xDocument, "itemNumber");
			// A mismatch, such as itemNumber 3 in the second element, records an error naming 3
			// and 2 and leaves this item unpopulated; an item already added by AddNewItem stays on
			// the header.
			if (itemNumberValue != itemNumber)
			{
				Errors.Add(new DeclarationMappingError(
					string.Format(Resources.InvalidItemNumberSequenceRuleMessage, itemNumberValue),
					string.Format(Resources.InvalidItemNumberSequenceErrorMessage, itemNumberValue, itemNumber)));
				return;
			}

			newItem.ItemNumber = itemNumberValue;
			newItem.TaricCommodityCode = GetStringValueFromXml(xDocument, "commodityCode");
			newItem.FirstAdditionalCode = GetStringValueFromXml(xDocument, "commodityCodeSupplemental");
			var goodsDescription = GetStringValueFromXml(xDocument, "goodsDescription");
			// Descriptions are upper-cased with the invariant culture; an empty one leaves the
			// item's existing value untouched.
			if (!string.IsNullOrEmpty(goodsDescription))
			{
				newItem.GoodsDescription = goodsDescription.ToUpper(CultureInfo.InvariantCulture);
			}
			newItem.CustomsProcedureCode = GetStringValueFromXml(xDocument, "cpc");
			newItem.UNDangerousGoods = GetStringValueFromXml(xDocument, "unDangerousGoods");
			newItem.NetMass = GetNullableDoubleValueFromXml(xDocument, "netMass");
			SetStatisticalValue(newItem, xDocument);
			newItem.SupplementaryUnits = GetNullableDoubleValueFromXml(xDocument, "supplementaryUnits");
			newItem.GrossMass = GetNullableDoubleValueFromXml(xDocument, "grossMass");
			newItem.ThirdQuantity = GetNullableDoubleValueFromXml(xDocument, "thirdQuantity");
			newItem.MethodOfPayment = GetMethodOfPayment(xDocument);
			newItem.OriginCountry = GetCountry(xDocument, "originCountry", "code");
			newItem.DispatchCountry = GetCountry(xDocument, "dispatchCountry", "code");
			newItem.DestinationCountry = GetCountry(xDocument, "destinationCountry", "code");
			var netMassFecIndicator = GetStringValueFromXml(xDocument, "netMassFecIndicator");
			// Convert.ToBoolean accepts only "true" or "false" in any letter case; other text such
			// as "1" throws a FormatException instead of adding a mapping error. A true flag
			// attaches an FEC failure with the matching instruction row to the item.
			if (!string.IsNullOrEmpty(netMassFecIndicator) && Convert.ToBoolean(netMassFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.NetMassandStatVal(PersistenceManager), newItem);
			}
			var supplementaryUnitsFecIndicator = GetStringValueFromXml(xDocument, "supplementaryUnitsFecIndicator");
			if (!string.IsNullOrEmpty(supplementaryUnitsFecIndicator) && Convert.ToBoolean(supplementaryUnitsFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.SupplementaryUnitsandStatVal(PersistenceManager), newItem);
			}

			var destinationCountryFecIndicator = GetStringValueFromXml(xDocument, "destinationCountryFecIndicator");
			if (!string.IsNullOrEmpty(destinationCountryFecIndicator) && Convert.ToBoolean(destinationCountryFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.DestinationCountry(PersistenceManager), newItem);
			}

			// Each child element is mapped by a fresh mapper that writes into this item and
			// appends to the shared Errors list.
			foreach (var taxlineXml in GetCollectionOfElements(xDocument, "taxLine"))
			{
				new MapXmlToTaxline().MapXmlToATaxline(taxlineXml, newItem, Errors);
			}
			foreach (var documentXml in GetCollectionOfElements(xDocument, "previousDocument"))
			{
				new MapXmlToPreviousDocument().MapXmlToPreviousDocumentLine(documentXml, newItem, Errors);
			}
			foreach (var packageXml in GetCollectionOfElements(xDocument, "package"))
			{
				new MapXmlToPackage().MapXmlToPackageLine(packageXml, newItem, Errors);
			}
			foreach (var containerXml in GetCollectionOfElements(xDocument, "container"))
			{
				new MapXmlToContainer().MapXmlToContainerLine(containerXml, newItem, Errors);
			}
			foreach (var aIStatementXml in GetCollectionOfElements(xDocument, "aiStatement"))
			{
				new MapXmlToAiStatement().MapXmlToAiStatementLine(aIStatementXml, newItem, Errors);
			}
			foreach (var producedDocumentXml in GetCollectionOfElements(xDocument, "producedDocument"))
			{
				new MapXmlToProducedDocument().MapXmlToDocumentLine(producedDocumentXml, newItem, Errors);
			}
			// The consignor is mapped with mapEoriFromCrmAccount true and the consignee with
			// false; the import mapper uses the opposite pairing.
			MapXmlToDeclarationTraderParty(xDocument, "consignor", newItem, x => x.AddConsignorParty(), true);
			MapXmlToDeclarationTraderParty(xDocument, "consignee", newItem, x => x.AddConsigneeParty(), false);
			MapXmlToSupervisingOfficeParty(xDocument, newItem);
		}

		/// <summary>
		/// A missing currency, or GBP in any case, stores the value as given with no rounding.
		/// Otherwise the value is divided by the rate valid today with the latest ValidFrom and
		/// rounded to two places away from zero: 120 at rate 1.25 gives 96.00, and 100 at rate 3
		/// gives 33.33.
		/// </summary>
		private void SetStatisticalValue(DeclarationItem newItem, System.Xml.Linq.XDocument xDocument)
		{
			var currencyCode = GetValueFromXmlSubElement(xDocument, "statisticalValueCurrency", "currencyCode");
			if (string.IsNullOrEmpty(currencyCode) || currencyCode.Equals("GBP", StringComparison.InvariantCultureIgnoreCase))
			{
				newItem.StatisticalValue = GetNullableDoubleValueFromXml(xDocument, "statisticalValue");
				return;
			}

			if (m_EntityLookupService == null)
			{
				m_EntityLookupService = m_Container.Resolve<ISequoiaEntityLookupService>();
			}
			var exchangeRate = m_EntityLookupService.Lookup(typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IExchangeRateLookup),
				new CYRETIX.Sequoia.Common.Query.SequoiaQuery(string.Format("CurrencyCode = '{0}' AND ValidFrom <= '{1}' AND (ValidTo IS NULL OR ValidTo >= '{2}')",
				currencyCode.Replace("'", "''"), DateTime.Now.Date, DateTime.Now.Date))).Cast<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IExchangeRateLookup>()
				.OrderByDescending(x => x.ValidFrom).FirstOrDefault();
			// With no rate found, an error keyed by the currency code is recorded and
			// StatisticalValue keeps its previous value.
			if (exchangeRate == null)
			{
				Errors.Add(new DeclarationMappingError("LookUp" + currencyCode + "Error", string.Format(Resources.UnableToFindEntityErrorMessage, typeof(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IExchangeRateLookup), currencyCode)));
				return;
			}
			var rate = exchangeRate.Rate;

			var statisticalValue = GetNullableDoubleValueFromXml(xDocument, "statisticalValue");
			// A missing value or a zero rate leaves StatisticalValue unchanged, which avoids a
			// division by zero.
			if (statisticalValue.HasValue && rate != 0)
			{
				newItem.StatisticalValue = Math.Round(statisticalValue.Value / Convert.ToDouble(rate), 2, MidpointRounding.AwayFromZero);
			}
		}

		private void MapXmlToSupervisingOfficeParty(System.Xml.Linq.XDocument xDocument, DeclarationItem declarationItem)
		{
			// Only the first element named supervisingOffice anywhere in the item is passed on,
			// matched by local name so any namespace is ignored; when there is none, nothing is
			// mapped.
			var supervisingOfficeXml = xDocument.Descendants().Where(element => element.Name.LocalName == "supervisingOffice").Select(element => element.ToString()).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(supervisingOfficeXml))
			{
				return;
			}
			var mapXmlToSupervisingOffice = new MapXmlToSupervisingOffice();
			mapXmlToSupervisingOffice.MapXmlToQuasalixSupervisingOffice(supervisingOfficeXml, declarationItem, Errors);
		}

		/// <summary>
		/// Finds the first descendant whose local name equals partyType; if there is none, no party
		/// is created. Otherwise the party is added to the item first and then filled, so it stays
		/// on the item even if the party mapper records errors.
		/// </summary>
		private void MapXmlToDeclarationTraderParty(System.Xml.Linq.XDocument xDocument, string partyType, DeclarationItem declarationItem, Func<DeclarationItem, IDeclarationParty> methodToCreateParty, bool mapEoriFromCrmAccount)
		{
			var traderPartyXml = xDocument.Descendants().Where(element => element.Name.LocalName == partyType).Select(element => element.ToString()).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(traderPartyXml))
			{
				return;
			}

			var consignee = methodToCreateParty(declarationItem);
			var mapXmlToDeclarationTraderParty = new MapXmlToDeclarationTraderParty();
			mapXmlToDeclarationTraderParty.MapXmlToDeclarationParty(traderPartyXml, PersistenceManager, consignee, Errors, mapEoriFromCrmAccount);
		}

		/// <summary>
		/// An empty code yields the null Country with no error. Otherwise the code is tried as an
		/// ISO code, then as a Chief code; if neither matches, an error keyed LookUp plus the code
		/// plus Error is added and the null Country is returned.
		/// </summary>
		private Country GetCountry(System.Xml.Linq.XDocument xDocument, string countryType, string elementName)
		{
			var countryCode = GetValueFromXmlSubElement(xDocument, countryType, elementName);
			if (string.IsNullOrEmpty(countryCode))
			{
				return PersistenceManager.GetNullEntity<Country>();
			}

			var country = PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(countryCode));
			if (!BusinessObjectFunctions.IsBusinessObjectNull(country)) return country;

			country = PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByChiefCode(countryCode));
			if (!BusinessObjectFunctions.IsBusinessObjectNull(country)) return country;

			Errors.Add(new DeclarationMappingError("LookUp" + countryCode + "Error", string.Format(Resources.UnableToFindEntityErrorMessage, typeof(Country), countryCode)));
			return PersistenceManager.GetNullEntity<Country>();
		}

		/// <summary>
		/// An empty transportChargesPaymentMethod gives the null MethodOfPayment without a lookup;
		/// otherwise the code is resolved through the base helper GetEntityFromString.
		/// </summary>
		private MethodOfPayment GetMethodOfPayment(System.Xml.Linq.XDocument xDocument)
		{
			var transportChargesMethodOfPaymentCode = GetStringValueFromXml(xDocument, "transportChargesPaymentMethod");
			if (!string.IsNullOrEmpty(transportChargesMethodOfPaymentCode))
			{
				return GetEntityFromString<MethodOfPayment>(MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(transportChargesMethodOfPaymentCode), transportChargesMethodOfPaymentCode);
			}
			return PersistenceManager.GetNullEntity<MethodOfPayment>();
		}

	}
}
