/*
 * Maps an XML declaration-defaults element onto an account's CrmDeclarationDefault, creating,
 * updating or removing that child object. The public method decides from the element's presence
 * whether the defaults should exist at all, then hands off to a private method that reads each
 * known child element, converts it to a string, int or bool, and applies it. Country,
 * representation and deferment prefix lookups go through the supplied persistence manager.
 * Validation problems are added to the caller's error list rather than thrown, so mapping carries
 * on and the caller checks the list afterwards.
 */
using System;
using System.Xml;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using System.Xml.Linq;
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Holds no fields; each call works only on its arguments, so one instance can be reused.
    /// </summary>
    internal class MapXmlToCrmDeclarationDefaults
    {
        /// <summary>
        /// Maps Xml to the Account.
        /// </summary>
        public void
            MapXmlToBusinessObject(XElement declarationDefaultElement, Account account, ref List<String> errors,
                                   PersistenceManager persistenceManager)
        {

            // A null element removes any existing defaults rather than leaving them in place. A
            // present element, even an empty one, creates the defaults if they are missing and
            // then overwrites them.
            if (declarationDefaultElement != null)
            {
                if (BusinessObjectFunctions.IsBusinessObjectNull(account.DeclarationDefaults))
                {
                    // Must run before SetDeclarationDefault, which writes straight into
                    // account.DeclarationDefaults and would otherwise get an object that
                    // IsBusinessObjectNull treats as absent.
                    account.AddDeclarationDefault();
                }
                SetDeclarationDefault(account.DeclarationDefaults, declarationDefaultElement, persistenceManager, ref errors);
            }
            else
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(account.DeclarationDefaults))
                {
                    account.RemoveDeclarationDefault();
                }
            }
        }

        private void SetDeclarationDefault(CrmDeclarationDefault declarationDefaults, XElement declarationDefaultXml, PersistenceManager persistenceManager, ref List<String> errors)
        {
            // Descendants searches at every depth, not just direct children, and FirstOrDefault
            // takes the first match in document order. Matching on LocalName ignores any XML
            // namespace.
            var elements = new
            {
                CountryCode = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "countryCode"),
                RepresentationCode = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "representationCode"),
                DefermentPrefix = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "defermentPrefix"),
                DefermentNumber = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "defermentNumber"),
                AlwaysUseDeferment = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "alwaysUseDeferment"),
                IsPrimaryDeclarant = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "isPrimaryDeclarant"),
                UseEORIonImportDeclarations = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "useEORIonImportDeclarations"),
                UseEORIonExportDeclarations = declarationDefaultXml.Descendants().FirstOrDefault(d => d.Name.LocalName == "useEORIonExportDeclarations")
            };

            // A missing element becomes an empty string, 0 or false. A present one goes through
            // int.Parse or bool.Parse, which throw on text such as "yes" or "1.5", so that
            // exception ends the mapping instead of adding an entry to errors.
            var mappedDefaultValues = new
            {
                CountryCode = elements.CountryCode == null ? String.Empty : elements.CountryCode.Value,
                RepresentationCode = elements.RepresentationCode == null ? 0 : int.Parse(elements.RepresentationCode.Value),
                DefermentPrefix = elements.DefermentPrefix == null ? String.Empty : elements.DefermentPrefix.Value,
                DefermentNumber = elements.DefermentNumber == null ? String.Empty : elements.DefermentNumber.Value,
                AlwaysUseDeferment = elements.AlwaysUseDeferment != null && bool.Parse(elements.AlwaysUseDeferment.Value),
                IsPrimaryDeclarant = elements.IsPrimaryDeclarant != null && bool.Parse(elements.IsPrimaryDeclarant.Value),
                UseEORIonImportDeclarations = elements.UseEORIonImportDeclarations != null && bool.Parse(elements.UseEORIonImportDeclarations.Value),
                UseEORIonExportDeclarations = elements.UseEORIonExportDeclarations != null && bool.Parse(elements.UseEORIonExportDeclarations.Value)
            };

            // Representation
            if (mappedDefaultValues.RepresentationCode > 0)
            {
                // Codes 1 to 3 each select a representation row. Any other positive code, such as
                // 4, matches no case and leaves the current Representation unchanged without an
                // error.
                switch (mappedDefaultValues.RepresentationCode)
                {
                    case 1:
                        declarationDefaults.Representation = RepresentationDataRow.TradersOwn(persistenceManager);
                        break;
                    case 2:
                        declarationDefaults.Representation = RepresentationDataRow.Direct(persistenceManager);
                        break;
                    case 3:
                        declarationDefaults.Representation = RepresentationDataRow.Indirect(persistenceManager);
                        break;
                }
            }
            // Country
            if (!String.IsNullOrEmpty(mappedDefaultValues.CountryCode))
            {
                // Only the exact string "UK" is rewritten to the ISO code "GB" before the lookup;
                // "uk" and every other value pass through unchanged.
                var country = persistenceManager.GetEntity<Country>(
                        RdbLibrary.CountryQueries.GetCountryByIsoCode(
                            mappedDefaultValues.CountryCode == "UK" ? "GB" : mappedDefaultValues.CountryCode));

                if (BusinessObjectFunctions.IsBusinessObjectNull(country))
                {
                    // An unrecognised country adds an error and keeps the previous Country, and
                    // the remaining fields are still processed.
                    errors.Add(Resources.CountryNotRecongisedErrorMessage);
                }
                else
                {
                    declarationDefaults.Country = country;
                }
            }

            // Deferment
            if (!String.IsNullOrEmpty(mappedDefaultValues.DefermentPrefix) || !String.IsNullOrEmpty(mappedDefaultValues.DefermentNumber))
            {
                // Prefix and number must be given together. If only one is supplied, an error is
                // added and neither value is stored, so the old values stay in place.
                if (!String.IsNullOrEmpty(mappedDefaultValues.DefermentPrefix) && String.IsNullOrEmpty(mappedDefaultValues.DefermentNumber))
                {
                    errors.Add(Resources.DefermentNumberMustBeSpecifiedWithPrefixErrorMessage);
                }
                if (String.IsNullOrEmpty(mappedDefaultValues.DefermentPrefix) && !String.IsNullOrEmpty(mappedDefaultValues.DefermentNumber))
                {
                    errors.Add(Resources.DefermentPrefixMustBeSpecifiedWithNumberErrorMessage);
                }

                if (!String.IsNullOrEmpty(mappedDefaultValues.DefermentPrefix) && !String.IsNullOrEmpty(mappedDefaultValues.DefermentNumber))
                {
                    // The number is stored before the prefix is checked, so an unknown prefix such
                    // as "D" still updates DefermentNumber while DanPrefix stays as it was.
                    // ToUpper makes "a" and "A" match the same case.
                    declarationDefaults.DefermentNumber = mappedDefaultValues.DefermentNumber;
                    switch (mappedDefaultValues.DefermentPrefix.ToUpper())
                    {
                        case "A":
                            declarationDefaults.DanPrefix = DanPrefixDataRow.A(persistenceManager);
                            break;
                        case "B":
                            declarationDefaults.DanPrefix = DanPrefixDataRow.B(persistenceManager);
                            break;
                        case "C":
                            declarationDefaults.DanPrefix = DanPrefixDataRow.C(persistenceManager);
                            break;
                    }
                }
            }

            // AlwaysUseDeferment
            declarationDefaults.AlwaysUseDeferment = mappedDefaultValues.AlwaysUseDeferment;

            // IsPrimaryDeclarant
            declarationDefaults.IsPrimaryDeclarant = mappedDefaultValues.IsPrimaryDeclarant;

            // UseEORIonImportDeclarations
            declarationDefaults.UseEoriOnImportDeclarations = mappedDefaultValues.UseEORIonImportDeclarations;

            // UseEORIonExportDeclarations
            declarationDefaults.UseEoriOnExportDeclarations = mappedDefaultValues.UseEORIonExportDeclarations;


        }

    }
}
