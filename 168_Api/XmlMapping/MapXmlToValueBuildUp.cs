/*
 * Fills the ValueBuildup of a SadHeader from XML: the airport of loading, air transport costs,
 * freight apportionment code, and five currency-and-amount groups for freight, discount,
 * insurance, other charges and VAT adjustment. MapXmlToVbu sets the inherited PersistenceManager
 * and Errors from its arguments and parses once. It then passes the same document to each Handle
 * method in turn, and each one changes the ValueBuildup in place. Currencies and the airport are
 * looked up as entities from their codes, and the result is true only when Errors is empty at the
 * end.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using BusinessObjectModel;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    /// <summary>
    /// Maps an xml '&lt;Vbu&gt;' section of a declaration message onto a ValueBuildup within the long hand valuation
    /// </summary>
    internal class MapXmlToValueBuildUp : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToVbu(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = sadHeader.PersistenceManager;
            // The early check and the final result both use Errors.Count, so a list that already
            // holds entries on entry makes the method return false.
            Errors = errors;
            var xmlDocument = ParseXml(xml);
            if (Errors.Count > 0)
            {
                return false;
            }
            var vbu = sadHeader.ValueBuildup;
            string iataPortCode = GetStringValueFromXml(xmlDocument, "iataPortCode");
            // The airport is replaced only when a port code is supplied; an absent or empty code
            // leaves the existing value in place.
            if (!string.IsNullOrEmpty(iataPortCode))
            {
                var query = RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(iataPortCode);
                var unLocation = GetEntityFromString<UnLocation>(query, iataPortCode);
                vbu.AirportOfLoading = unLocation;
            }
            var airTransportCosts = GetNullableDecimalValueFromXml(
                                                        xmlDocument, "airTransportCosts");
            // Unlike the entity lookups, amounts and the apportionment code are assigned
            // unconditionally, so the ValueBuildup takes whatever the helper returns even when the
            // element is absent.
            vbu.AirTransportCosts = airTransportCosts;
            // Freight Apportionment Code
            vbu.FreightApportionmentCode = GetStringValueFromXml(
                                                        xmlDocument, "freightApportionmentCode");
            // Freight Charges
            HandleFreightCharges(xmlDocument, vbu);
            // Discount
            HandleAllowableDiscount(xmlDocument, vbu);
            // Insurance
            HandleInsurance(xmlDocument, vbu);
            // Other Charges
            HandleOtherCharges(xmlDocument, vbu);
            // VAT Adjustment
            HandleVatAdjustment(xmlDocument, vbu);

            return Errors.Count == 0;
        }

        private void HandleFreightCharges(XDocument xDocument, ValueBuildup vbu)
        {
            var currency = GetValueFromXmlSubElement(xDocument,
                                                          "freightChargeCurrency",
                                                          "currencyCode");
            // The currency is replaced only when a code is present, while the amount that follows
            // is always written. The other Handle methods follow the same pattern.
            if (!string.IsNullOrEmpty(currency))
            {
                var value = GetCurrencyFromCode(currency);
                vbu.FreightChargeCurr = value;
            }

            var freightChargeAmount = GetNullableDecimalValueFromXml(
                                                        xDocument, "freightChargeAmount");
            vbu.FreightChargeAmount = freightChargeAmount;
        }

        private void HandleAllowableDiscount(XDocument xDocument, ValueBuildup vbu)
        {
            var currency = GetValueFromXmlSubElement(xDocument,
                                                     "allowableDiscountCurrency",
                                                     "currencyCode");
            if (!string.IsNullOrEmpty(currency))
            {
                var value = GetCurrencyFromCode(currency);
                vbu.DiscountCurr = value;
            }

            var chargeAmount = GetNullableDecimalValueFromXml(xDocument, "allowableDiscountAmount");
            vbu.DiscountAmount = chargeAmount;

            // The discount percentage is read as a nullable double, while every amount in this
            // class is a nullable decimal.
            var chargePercentString = GetNullableDoubleValueFromXml(xDocument,
                                                    "allowableDiscountPercentage");
            vbu.DiscountPercent = chargePercentString;
        }

        private void HandleInsurance(XDocument xDocument, ValueBuildup vbu)
        {
            var currency = GetValueFromXmlSubElement(xDocument, "insuranceCurrency",
                                                     "currencyCode");
            if (!string.IsNullOrEmpty(currency))
            {
                var value = GetCurrencyFromCode(currency);
                vbu.InsuranceCurr = value;
            }

            var insuranceAmount = GetNullableDecimalValueFromXml(xDocument,
                                                        "insuranceAmount");
            vbu.InsuranceAmount = insuranceAmount;
        }

        private void HandleOtherCharges(XDocument xDocument, ValueBuildup vbu)
        {
            var currency = GetValueFromXmlSubElement(xDocument, "otherChargesCurrency",
                                                     "currencyCode");
            if (!string.IsNullOrEmpty(currency))
            {
                var value = GetCurrencyFromCode(currency);
                vbu.OtherChargesCurr = value;
            }
            var otherChargesAmount = GetNullableDecimalValueFromXml(xDocument,
                                                        "otherChargesAmount");
            // The other charges amount is stored on OtherChargesDeductionsAmount, not on a field
            // named after the element.
            vbu.OtherChargesDeductionsAmount = otherChargesAmount;
        }

        private void HandleVatAdjustment(XDocument xDocument, ValueBuildup vbu)
        {
            var currency = GetValueFromXmlSubElement(xDocument, "vatAdjustmentCurrency",
                                                     "currencyCode");
            if (!string.IsNullOrEmpty(currency))
            {
                var value = GetCurrencyFromCode(currency);
                vbu.VatValueAdjustmentCurr = value;
            }
            var vatAdjustmentAmount = GetNullableDecimalValueFromXml(xDocument, "vatAdjustmentAmount");
            vbu.VatValueAdjustmentAmount = vatAdjustmentAmount;
        }

        private Currency GetCurrencyFromCode(string code)
        {
            // The query is built from the code, and the code is passed to GetEntityFromString as
            // well. Whatever that helper does for an unknown code applies to every currency field
            // above.
            var query = RdbLibrary.CurrencyQueries.GetCurrencyFromCode(code);
            return GetEntityFromString<Currency>(query, code);
        }
    }
}
