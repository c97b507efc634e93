/*
 * Maps an XML address document onto an existing AccountAddress and returns that same object, or
 * null when the country cannot be resolved. MapXmlToBusinessObject parses the string, reads the
 * named child elements of the document's first element, and copies them onto the object. It then
 * looks up the country through the object's own PersistenceManager. On failure it appends a
 * resource message to the caller's errors list and returns null, so callers must check both the
 * return value and the list.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The class to map XML to Account Address.
    /// </summary>
    internal class MapXmlToAccountAddress
    {
        /// <summary>
        /// The method to map XML to business object.
        /// </summary>
        /// <param name="xml">
        /// The XML.
        /// </param>
        /// <param name="accountAddress">
        /// The Business object.
        /// </param>
        /// <param name="unityContainer">
        /// The unity container.
        /// </param>
        /// <param name="errors">
        /// The errors.
        /// </param>
        /// <returns>
        /// Account address.
        /// </returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, AccountAddress accountAddress, IUnityContainer unityContainer, List<string> errors)
        {
            // Descendants() lists elements in document order, so First() picks the root element,
            // and every field below is read from the root's direct children only. Names are
            // compared by LocalName, so any namespace on the elements is ignored. When a child
            // name repeats, FirstOrDefault keeps the first one. For example,
            // <address><city>A</city><city>B</city></address> yields City "A".
            var xmlAccountAddress = (from dummyAccountAddress in XDocument.Parse(xml).Descendants()
                                     let street1 = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "street1").FirstOrDefault()
                                     let street2 = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "street2").FirstOrDefault()
                                     let street3 = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "street3").FirstOrDefault()
                                     let city = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "city").FirstOrDefault()
                                     let telephone = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "telephone").FirstOrDefault()
                                     let fax = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "fax").FirstOrDefault()
                                     let county = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "county").FirstOrDefault()
                                     let postCode = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "postCode").FirstOrDefault()
                                     let description = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "description").FirstOrDefault()
                                     let countryCode = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "countryCode").FirstOrDefault()
                                     let isPrimaryAddress = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isPrimaryAddress").FirstOrDefault()
                                     let isAirwaybill = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isAirwaybill").FirstOrDefault()
                                     let isInvoice = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isInvoice").FirstOrDefault()
                                     let isWarehouse = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isWarehouse").FirstOrDefault()
                                     let isConsignee = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isConsignee").FirstOrDefault()
                                     let isShipper = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isShipper").FirstOrDefault()
                                     let isCollection = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isCollection").FirstOrDefault()
                                     let isDelivery = dummyAccountAddress.Elements().Where(d => d.Name.LocalName == "isDelivery").FirstOrDefault()
                                     select
                                         new
                                         {
                                             // A missing text element becomes an empty string, not
                                             // null. Value joins all text inside the element,
                                             // including text in nested elements. Flags use
                                             // Convert.ToBoolean, which accepts "true" or "false"
                                             // in any letter case and throws FormatException for
                                             // other text such as "1" or "yes". An absent flag
                                             // element becomes false.
                                             Street1 = street1 == null ? string.Empty : street1.Value,
                                             Street2 = street2 == null ? string.Empty : street2.Value,
                                             Street3 = street3 == null ? string.Empty : street3.Value,
                                             City = city == null ? string.Empty : city.Value,
                                             County = county == null ? string.Empty : county.Value,
                                             PostCode = postCode == null ? string.Empty : postCode.Value,
                                             CountryCode = countryCode == null ? string.Empty : countryCode.Value,
                                             Telephone = telephone == null ? string.Empty : telephone.Value,
                                             Fax = fax == null ? string.Empty : fax.Value,
                                             Description = description == null ? string.Empty : description.Value,
                                             IsPrimaryAddress = isPrimaryAddress == null ? false : Convert.ToBoolean(isPrimaryAddress.Value),
                                             IsAirwaybill = isAirwaybill == null ? false : Convert.ToBoolean(isAirwaybill.Value),
                                             IsInvoice = isInvoice == null ? false : Convert.ToBoolean(isInvoice.Value),
                                             IsWarehouse = isWarehouse == null ? false : Convert.ToBoolean(isWarehouse.Value),
                                             IsConsignee = isConsignee == null ? false : Convert.ToBoolean(isConsignee.Value),
                                             IsShipper = isShipper == null ? false : Convert.ToBoolean(isShipper.Value),
                                             IsCollection = isCollection == null ? false : Convert.ToBoolean(isCollection.Value),
                                             IsDelivery = isDelivery == null ? false : Convert.ToBoolean(isDelivery.Value)
                                         }).First();

            if (xmlAccountAddress == null)
            {
                // Failures are reported by adding a message to the shared errors list and
                // returning null, rather than by throwing.
                errors.Add(Properties.Resources.ValidAccountNotProvidedErrorMessage);
                return null;
            }

            // Every assignment below overwrites the object's existing values, so an element absent
            // from the XML clears that field to an empty string or false.
            accountAddress.Street1 = xmlAccountAddress.Street1;
            accountAddress.Street2 = xmlAccountAddress.Street2;
            accountAddress.Street3 = xmlAccountAddress.Street3;
            accountAddress.City = xmlAccountAddress.City;
            // The XML county element is stored in the State property.
            accountAddress.State = xmlAccountAddress.County;
            accountAddress.PostCode = xmlAccountAddress.PostCode;
            accountAddress.Telephone = xmlAccountAddress.Telephone;
            accountAddress.Fax = xmlAccountAddress.Fax;
            accountAddress.Description = xmlAccountAddress.Description;
            accountAddress.IsPrimaryAddress = true;
            accountAddress.IsAirWaybill = xmlAccountAddress.IsAirwaybill;
            accountAddress.IsInvoice = xmlAccountAddress.IsInvoice;
            accountAddress.IsWarehouse = xmlAccountAddress.IsWarehouse;
            accountAddress.IsConsignee = xmlAccountAddress.IsConsignee;
            accountAddress.IsShipper = xmlAccountAddress.IsShipper;
            accountAddress.IsCollection = xmlAccountAddress.IsCollection;
            accountAddress.IsDelivery = xmlAccountAddress.IsDelivery;

            // The lookup goes through the address's own PersistenceManager, so the object must
            // already be attached to one. Only the exact upper-case code "UK" is rewritten to "GB"
            // before the ISO lookup, so "uk" or "Uk" is passed through unchanged. By this point
            // the fields above have already been written. A failed lookup therefore leaves the
            // caller's object partly updated even though null is returned.
            var country = accountAddress.PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(xmlAccountAddress.CountryCode == "UK" ? "GB" : xmlAccountAddress.CountryCode));

            // The null check goes through BusinessObjectFunctions.IsBusinessObjectNull rather than
            // a plain null test, and this decides whether the country was found.
            if (BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                // The message name is a resource key and is used exactly as it appears.
                errors.Add(Properties.Resources.CountryNotRecongisedErrorMessage);
                return null;
            }

            // Country is assigned only after a successful lookup, so on the failure path the
            // object's previous Country is left in place.
            accountAddress.Country = country;

            // The returned object is the same instance that was passed in, not a copy.
            return accountAddress;
        }
    }
}
