/*
 * Builds one tax line on a declaration item from an XML fragment. Each code is resolved to a
 * stored entity by a small helper that returns the null entity for an empty code. The tax type is
 * the exception, since it is required. All lookups run before a single check of the error list,
 * and the tax line is added only when that check finds no errors.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToTaxline : MapXmlToDeclarationEntity
    {
        #region Internal methods

        internal bool MapXmlToATaxline(string xml, DeclarationItem declarationItem, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = declarationItem.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            // A missing type adds a NoTaxTypeCode error, but mapping continues to the other
            // fields; the error list is only checked further down.
            var type = GetTaxTypeFromXml(document, errors);

            // These defaults are used when the declaration type skips the override code and rate
            // lookups.
            var overrideCode = PersistenceManager.GetNullEntity<TaxOverrideCode>();
            var baseAmount = GetNullableDecimalValueFromXml(document, "baseAmount");
            var baseQuantity = GetNullableDoubleValueFromXml(document, "baseQuantity");

            TaxRate rate = PersistenceManager.GetNullEntity<TaxRate>();

            var amount = GetNullableDecimalValueFromXml(document, "amount");
            var methodOfPayment = GetTaxPaymentMethodFromXml(document);

            // Example: for an ICR declaration both stay null entities even if the fragment carries
            // overrideCode and rate values.
            var declarationType = declarationItem.SadHeader.Declaration.DeclarationType;

            // Only set the override code & rate if not ICR or ECR
            if (declarationType != DeclarationTypeDataRow.ICR(PersistenceManager)
                && declarationType != DeclarationTypeDataRow.ECR(PersistenceManager))
            {
                overrideCode = GetTaxOverrideCodeFromXml(document);
                rate = GetTaxRateFromXml(document);
            }

            // Any error from parsing onward, including a missing tax type, stops here before
            // AddNewTaxline, so no partial line is added.
            if (Errors.Count > 0)
            {
                return false;
            }

            var taxLineRow = declarationItem.AddNewTaxline();

            taxLineRow.TaxType = type;
            taxLineRow.TaxOverrideCode = overrideCode;
            taxLineRow.BaseAmount = baseAmount;
            taxLineRow.BaseQuantity = baseQuantity;
            taxLineRow.TaxRate = rate;
            taxLineRow.Amount = amount;
            taxLineRow.TaxPaymentMethod = methodOfPayment;

            return true;
        }

        private TaxRate GetTaxRateFromXml(XDocument xDocument)
        {
            var taxRateCode = GetStringValueFromXml(xDocument, "rate");

            // An empty rate code yields the null TaxRate, leaving the line without a rate instead
            // of failing.
            if (string.IsNullOrEmpty(taxRateCode))
            {
                return PersistenceManager.GetNullEntity<TaxRate>();
            }

            return GetEntityFromString<TaxRate>(TaxRateQueries.TaxRateByCode(taxRateCode), taxRateCode);
        }

        private TaxOverrideCode GetTaxOverrideCodeFromXml(XDocument xDocument)
        {
            var taxOverrideCode = GetStringValueFromXml(xDocument, "overrideCode");

            if (string.IsNullOrEmpty(taxOverrideCode))
            {
                return PersistenceManager.GetNullEntity<TaxOverrideCode>();
            }

            return GetEntityFromString<TaxOverrideCode>(TaxOverrideCodeQueries.TaxOverrideByCode(taxOverrideCode), taxOverrideCode);
        }

        private TaxPaymentMethod GetTaxPaymentMethodFromXml(XDocument xDocument)
        {
            var taxPaymentMethod = GetStringValueFromXml(xDocument, "methodOfPayment");

            if (string.IsNullOrEmpty(taxPaymentMethod))
            {
                return PersistenceManager.GetNullEntity<TaxPaymentMethod>();
            }

            return GetEntityFromString<TaxPaymentMethod>(TaxPaymentMethodQueries.TaxPaymentMethodByCode(taxPaymentMethod), taxPaymentMethod);
        }

        /// <summary>
        /// Uses the errors argument rather than the Errors property; MapXmlToATaxline passes the
        /// same list it assigned to Errors.
        /// </summary>
        private TaxType GetTaxTypeFromXml(XDocument xDocument, IList<DeclarationMappingError> errors)
        {
            var taxTypeCode = GetStringValueFromXml(xDocument, "type");

            if (string.IsNullOrEmpty(taxTypeCode))
            {
                errors.Add(new DeclarationMappingError("NoTaxTypeCode", "Tax type not specified."));

                return PersistenceManager.GetNullEntity<TaxType>();
            }

            return GetEntityFromString<TaxType>(TaxTypeQueries.TaxTypeByCode(taxTypeCode), taxTypeCode);
        }
        #endregion
    }
}
