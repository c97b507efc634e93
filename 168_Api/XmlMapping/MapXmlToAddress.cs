/*
 * Turns an XML address fragment into a new Address business object. The root element's direct
 * children named street1, street2, street3, city, county, postCode, countryCode, telephone, fax
 * and description are read into an anonymous record, and any that are missing become empty
 * strings. The record's values are copied onto an Address made from the given persistence manager.
 * A non-empty country code is resolved to a Country entity, and an unrecognised code adds a
 * message to the caller's errors list and yields null.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Transactions;
	using System.Xml.Linq;
	using CYRETIX.Sequoia.BusinessObjectModel;
	using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
	using CYRETIX.Sequoia.Common.AopPatterns;
	using CYRETIX.Sequoia.ValidationRulesEngine;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Unity;

	internal class MapXmlToAddress : IMapXmlToBusinessObject
	{

		#region IMapXmlToBusinessObject Members

		/// <summary>
		/// Create a Address from the XML.
		/// </summary>
		/// <param name="xml"></param>
		/// <param name="persistenceManager"></param>
		/// <param name="unityContainer"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, FensaFen.Persistence.PersistenceManager persistenceManager,
			Microsoft.Practices.Unity.IUnityContainer unityContainer, List<string> errors)
		{
			var doc = XDocument.Parse(xml);
			// The count includes the root element itself, so a root with no child elements, such
			// as "<address/>", gives 1 and maps to null.
			if (doc.Descendants().Count() < 2)
			{
				return null;
			}
			// The query is never filtered and XDocument.Descendants yields the root first, so
			// FirstOrDefault projects the root's own children. For example, "<a><street1>1 High
			// St</street1></a>" gives Street1 "1 High St" and every other field empty.
			var newAddress = (from dummyAddress in doc.Descendants()
							  let address = dummyAddress.Elements().Where(d => d.Name.LocalName == "street1").FirstOrDefault()
							  let street2 = dummyAddress.Elements().Where(d => d.Name.LocalName == "street2").FirstOrDefault()
							  let street3 = dummyAddress.Elements().Where(d => d.Name.LocalName == "street3").FirstOrDefault()
							  let city = dummyAddress.Elements().Where(d => d.Name.LocalName == "city").FirstOrDefault()
							  let county = dummyAddress.Elements().Where(d => d.Name.LocalName == "county").FirstOrDefault()
							  let postCode = dummyAddress.Elements().Where(d => d.Name.LocalName == "postCode").FirstOrDefault()
							  let countryCode = dummyAddress.Elements().Where(d => d.Name.LocalName == "countryCode").FirstOrDefault()
							  let telephone = dummyAddress.Elements().Where(d => d.Name.LocalName == "telephone").FirstOrDefault()
							  let fax = dummyAddress.Elements().Where(d => d.Name.LocalName == "fax").FirstOrDefault()
							  let description = dummyAddress.Elements().Where(d => d.Name.LocalName == "description").FirstOrDefault()
							  select new
							  {
								  // Elements are matched by local name only, so a namespace prefix
								  // on them does not stop the match.
								  Street1 = (address == null) ? string.Empty : address.Value,
								  Street2 = (street2 == null) ? string.Empty : street2.Value,
								  Street3 = (street3 == null) ? string.Empty : street3.Value,
								  City = (city == null) ? string.Empty : city.Value,
								  County = (county == null) ? string.Empty : county.Value,
								  PostCode = (postCode == null) ? string.Empty : postCode.Value,
								  CountryCode = (countryCode == null) ? string.Empty : countryCode.Value,
								  Telephone = (telephone == null) ? string.Empty : telephone.Value,
								  Fax = (fax == null) ? string.Empty : fax.Value,
								  Description = (description == null) ? string.Empty : description.Value
							  }
							  ).FirstOrDefault();
			if (newAddress == null)
			{

				return null;
			}
			var result = Address.Create(persistenceManager);
			result.Street1 = newAddress.Street1;
			result.Street2 = newAddress.Street2;
			result.Street3 = newAddress.Street3;
			result.City = newAddress.City;
			// The XML county value is stored in the State property.
			result.State = newAddress.County;
			result.PostCode = newAddress.PostCode;
			result.Telephone = newAddress.Telephone;
			result.Fax = newAddress.Fax;
			result.Description = newAddress.Description;
			// When the code is empty or absent, Country is left unset and the address is still
			// returned.
			if (!string.IsNullOrEmpty(newAddress.CountryCode))
			{
				var country = result.PersistenceManager.GetEntity<Country>
					(CountryQueries.GetCountryByIsoCode(newAddress.CountryCode == "UK" ? "GB" : newAddress.CountryCode));
				if (country.IsBusinessObjectNull())
				{
					// Returning null here drops the address already created above; the caller sees
					// only the added message.
					errors.Add(Properties.Resources.CountryNotRecongisedErrorMessage);
					return null;
				}
				else
				{
					result.Country = country;
				}
			}
			return result;
		}

		#endregion
	}
}
