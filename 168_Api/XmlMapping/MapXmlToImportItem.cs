/*
 * Fills the items of an import SAD header from declaration XML in the same way as the export
 * mapper, but also reads import-only fields: preference code, quota, item price, valuation method,
 * valuation adjustment and its percentage, and C21 tax lines alongside ordinary ones.
 * MapXmlToDeclarationItem sets the shared PersistenceManager and Errors before any helper runs,
 * and every child mapper appends to that same list. No currency conversion is done; price and
 * statistical value are only rounded to two places.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CYRETIX.Sequoia.Api.Properties;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

	/// <summary>
	/// Import variant of the item mapper; it takes no container because it does no exchange-rate
	/// lookup.
	/// </summary>
	internal class MapXmlToImportItem : MapXmlToDeclarationEntity
	{
		/// <summary>
		/// Returns true only when the error list is empty after mapping. The header must already
		/// contain one item for the first &lt;item&gt; element, and each later element gets a new
		/// item from AddNewItem.
		/// </summary>
		internal bool MapXmlToDeclarationItem(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errorList)
		{
			PersistenceManager = sadHeader.PersistenceManager;
			Errors = errorList;
			var xDocument = ParseXml(xml);
			// Errors already in the caller's list also cause this early false return.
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

		private void PopulateItemFromXml(DeclarationItem declarationItem, string itemXml, int itemNumber)
		{
			var xDocument = ParseXml(itemXml);
			var itemNumberValue = GetIntValueFromXml(xDocument, "itemNumber");
			// Items must be numbered 1, 2, 3 in document order. If the first element says 2, an
			// error naming 2 and 1 is added and that item is left unfilled, while later items are
			// still processed.
			if (itemNumberValue != itemNumber)
			{
				Errors.Add(new DeclarationMappingError(string.Format(Resources.InvalidItemNumberSequenceRuleMessage, itemNumberValue), string.Format(Resources.InvalidItemNumberSequenceErrorMessage, itemNumberValue, itemNumber)));
				return;
			}

			declarationItem.ItemNumber = itemNumberValue;
			declarationItem.TaricCommodityCode = GetStringValueFromXml(xDocument, "commodityCode");
			declarationItem.FirstAdditionalCode = GetStringValueFromXml(xDocument, "commodityCodeSupplemental");
			var goodsDescription = GetStringValueFromXml(xDocument, "goodsDescription");
			// Unlike the export mapper, the description keeps its letter case, and a missing one
			// is stored as an empty string.
			declarationItem.GoodsDescription = string.IsNullOrEmpty(goodsDescription) ? string.Empty : goodsDescription;
			declarationItem.OriginCountry = GetCountry(xDocument, "originCountry", "code");
			declarationItem.CustomsProcedureCode = GetStringValueFromXml(xDocument, "cpc");
			declarationItem.PreferenceCode = GetPreferenceCode(xDocument);
			declarationItem.QuotaOrderNumber = GetStringValueFromXml(xDocument, "quota");

			var price = GetNullableDecimalValueFromXml(xDocument, "price");
			if (price.HasValue)
			{
				// Decimal rounding away from zero turns a price of 10.005 into 10.01; a missing
				// price leaves ItemPrice unchanged.
				declarationItem.ItemPrice = Math.Round(price.Value, 2, MidpointRounding.AwayFromZero);
			}
			var statisticalValue = GetNullableDoubleValueFromXml(xDocument, "statisticalValue");
			if (statisticalValue.HasValue)
			{
				// The same two-place rounding is applied to a double, so 0.125 becomes 0.13; a
				// missing value leaves StatisticalValue unchanged.
				declarationItem.StatisticalValue = Math.Round(statisticalValue.Value, 2, MidpointRounding.AwayFromZero);
			}
			declarationItem.SupplementaryUnits = GetNullableDoubleValueFromXml(xDocument, "supplementaryUnits");
			declarationItem.NetMass = GetNullableDoubleValueFromXml(xDocument, "netMass");
			declarationItem.GrossMass = GetNullableDoubleValueFromXml(xDocument, "grossMass");
			declarationItem.ThirdQuantity = GetNullableDoubleValueFromXml(xDocument, "thirdQuantity");
			declarationItem.ValuationAdjustmentPercent = GetNullableDoubleValueFromXml(xDocument, "valuationAdjustmentPercentage");
			declarationItem.ValuationMethod = GetValuationMethod(xDocument);
			declarationItem.ValuationAdjustment = GetValuationAdjustment(xDocument);
			
			var originCountryFecIndicator = GetStringValueFromXml(xDocument, "originCountryFecIndicator");
			// Each indicator is parsed with Convert.ToBoolean, which accepts only true or false in
			// any case and throws on other text; a true value attaches the matching FEC failure
			// row to the item.
			if (!string.IsNullOrEmpty(originCountryFecIndicator) && Convert.ToBoolean(originCountryFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.OriginCountry(PersistenceManager), declarationItem);
			}
			var netMassFecIndicator = GetStringValueFromXml(xDocument, "netMassFecIndicator");
			if (!string.IsNullOrEmpty(netMassFecIndicator) && Convert.ToBoolean(netMassFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.NetMassandStatVal(PersistenceManager), declarationItem);
			}
			var supplementaryUnitsFecIndicator = GetStringValueFromXml(xDocument, "supplementaryUnitsFecIndicator");
			if (!string.IsNullOrEmpty(supplementaryUnitsFecIndicator) && Convert.ToBoolean(supplementaryUnitsFecIndicator))
			{
				FecFailure.Create(FecInstructionDataRow.SupplementaryUnitsandStatVal(PersistenceManager), declarationItem);
			}
			// Here the consignee, not the consignor, is mapped with mapEoriFromCrmAccount true.
			// Parties and the supervising office are mapped before the child collections, the
			// reverse of the export order.
			MapXmlToDeclarationTraderParty(xDocument, "consignor", declarationItem, x => x.AddConsignorParty(), false);
			MapXmlToDeclarationTraderParty(xDocument, "consignee", declarationItem, x => x.AddConsigneeParty(), true);
			MapXmlToSupervisingOfficeParty(xDocument, declarationItem);
			foreach (var taxlineXml in GetCollectionOfElements(xDocument, "taxLine"))
			{
				new MapXmlToTaxline().MapXmlToATaxline(taxlineXml, declarationItem, Errors);
			}
			// C21 tax lines go through the same tax line mapper, after the ordinary taxLine
			// elements.
			foreach (var taxlineXml in GetCollectionOfElements(xDocument, "c21TaxLine"))
			{
				new MapXmlToTaxline().MapXmlToATaxline(taxlineXml, declarationItem, Errors);
			}
			foreach (var documentXml in GetCollectionOfElements(xDocument, "previousDocument"))
			{
				new MapXmlToPreviousDocument().MapXmlToPreviousDocumentLine(documentXml, declarationItem, Errors);
			}
			foreach (var packageXml in GetCollectionOfElements(xDocument, "package"))
			{
				new MapXmlToPackage().MapXmlToPackageLine(packageXml, declarationItem, Errors);
			}
			foreach (var containerXml in GetCollectionOfElements(xDocument, "container"))
			{
				new MapXmlToContainer().MapXmlToContainerLine(containerXml, declarationItem, Errors);
			}
			foreach (var aIStatementXml in GetCollectionOfElements(xDocument, "aiStatement"))
			{
				new MapXmlToAiStatement().MapXmlToAiStatementLine(aIStatementXml, declarationItem, Errors);
			}
			foreach (var producedDocumentXml in GetCollectionOfElements(xDocument, "producedDocument"))
			{
				new MapXmlToProducedDocument().MapXmlToDocumentLine(producedDocumentXml, declarationItem, Errors);
			}
		}

		/// <summary>
		/// An empty code gives the null ValuationAdjustment without a lookup; otherwise the code is
		/// resolved with the base helper GetEntityFromString.
		/// </summary>
		private ValuationAdjustment GetValuationAdjustment(System.Xml.Linq.XDocument xDocument)
		{
			var valuationAdjustmentCode = GetStringValueFromXml(xDocument, "valuationAdjustment");
			if (!string.IsNullOrEmpty(valuationAdjustmentCode))
			{
				return GetEntityFromString<ValuationAdjustment>(ValuationAdjustmentQueries.GetValuationAdjustmentByCode(valuationAdjustmentCode), valuationAdjustmentCode);
			}
			return PersistenceManager.GetNullEntity<ValuationAdjustment>();
		}

		/// <summary>
		/// Same pattern as the adjustment lookup: an empty valuationMethod gives the null entity,
		/// and any other code is looked up by code.
		/// </summary>
		private ValuationMethod GetValuationMethod(System.Xml.Linq.XDocument xDocument)
		{
			var valuationMethodCode = GetStringValueFromXml(xDocument, "valuationMethod");
			if (!string.IsNullOrEmpty(valuationMethodCode))
			{
				return GetEntityFromString<ValuationMethod>(ValuationMethodQueries.GetValuationMethodByCode(valuationMethodCode), valuationMethodCode);
			}
			return PersistenceManager.GetNullEntity<ValuationMethod>();
		}
		/// <summary>
		/// An empty preferenceCode yields the null PreferenceCode; any other code goes through
		/// GetEntityFromString.
		/// </summary>
		private PreferenceCode GetPreferenceCode(System.Xml.Linq.XDocument xDocument)
		{
			var prefCode = GetStringValueFromXml(xDocument, "preferenceCode");
			if (!string.IsNullOrEmpty(prefCode))
			{
				return GetEntityFromString<PreferenceCode>(PreferenceCodeQueries.PreferenceCodeLookupQueryByCode(prefCode), prefCode);
			}
			return PersistenceManager.GetNullEntity<PreferenceCode>();
		}

		private void MapXmlToSupervisingOfficeParty(System.Xml.Linq.XDocument xDocument, DeclarationItem declarationItem)
		{
			// Only the first supervisingOffice element, matched by local name, is mapped; if there
			// is none, nothing is done.
			var supervisingOfficeXml = xDocument.Descendants().Where(element => element.Name.LocalName == "supervisingOffice").Select(element => element.ToString()).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(supervisingOfficeXml))
			{
				return;
			}
			var mapXmlToSupervisingOffice = new MapXmlToSupervisingOffice();
			mapXmlToSupervisingOffice.MapXmlToQuasalixSupervisingOffice(supervisingOfficeXml, declarationItem, Errors);
		}

		private void MapXmlToDeclarationTraderParty(System.Xml.Linq.XDocument xDocument, string partyType, DeclarationItem declarationItem, Func<DeclarationItem, IDeclarationParty> methodToCreateParty, bool mapEoriFromCrmAccount)
		{
			// Takes the first descendant with the party's local name, ignoring namespace; when
			// none exists, no party is added to the item.
			var traderPartyXml = xDocument.Descendants().Where(element => element.Name.LocalName == partyType).Select(element => element.ToString()).DefaultIfEmpty(null).FirstOrDefault();
			if (string.IsNullOrEmpty(traderPartyXml))
			{
				return;
			}

			// The party is created before mapping, so it remains on the item even if its mapper
			// records errors.
			var consignee = methodToCreateParty(declarationItem);
			var mapXmlToDeclarationTraderParty = new MapXmlToDeclarationTraderParty();
			mapXmlToDeclarationTraderParty.MapXmlToDeclarationParty(traderPartyXml, PersistenceManager, consignee, Errors, mapEoriFromCrmAccount);
		}

		/// <summary>
		/// An empty code gives the null Country with no error. Otherwise the ISO code lookup is
		/// tried first, then the Chief code; with no match, an error keyed LookUp plus the code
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
	}
}
