/*
 * Sets the supervising office on a declaration header or item from an XML fragment. The name and
 * post code pick an existing QuasalixSupervisingOffice. When none matches, a new one is created
 * from the fragment's street, city, post code and country. Either way, the office's details are
 * then copied onto the host's QuasalixSupervisingOfficeParty, which is created if the host has
 * none.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToSupervisingOffice : MapXmlToDeclarationEntity
    {
        #region Internal methods

        internal bool MapXmlToQuasalixSupervisingOffice(string xml, IManageSupervisingOffice supervisingOfficeHost, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = supervisingOfficeHost.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            var supervisingOfficeName = GetStringValueFromXml(document, "name");
            var supervisingOfficePostCode = GetStringValueFromXml(document, "postCode");

            // Only name and post code take part in the match, so for an existing office the
            // fragment's street, city and country are not used.
            var supervisingOfficeQuery = QuasalixSupervisingOfficeQueries.GetSupervisingOfficeByNameAndPostCode(supervisingOfficeName, supervisingOfficePostCode);

            var quasalixSupervisingOffice = PersistenceManager.GetEntity<QuasalixSupervisingOffice>(supervisingOfficeQuery);

            if (BusinessObjectFunctions.IsBusinessObjectNull(quasalixSupervisingOffice))
            {
                return AddNewSupervisingOffice(document, supervisingOfficeHost, supervisingOfficeName);
            }

            SetQuasalixSupervisingOfficeParty(supervisingOfficeHost, quasalixSupervisingOffice);

            return true;
        }

        private bool AddNewSupervisingOffice(XDocument xDocument, IManageSupervisingOffice supervisingOfficeHost, string supervisingOfficeName)
        {
            var street = GetStringValueFromXml(xDocument, "street");
            var city = GetStringValueFromXml(xDocument, "city");
            var postCode = GetStringValueFromXml(xDocument, "postCode");

            // The country is read with the sub-element helper, not the flat one used for the other
            // fields.
            var supervisingOfficeCountryCode = GetValueFromXmlSubElement(xDocument, "countryCode", "code");

            var countryQuery = CountryQueries.GetCountryByIsoCode(supervisingOfficeCountryCode);

            var country = GetEntityFromString<Country>(countryQuery, supervisingOfficeCountryCode);

            // Checked before the office is created, so a failed country lookup leaves no new
            // office behind.
            if (Errors.Count > 0)
            {
                return false;
            }

            var spoff = QuasalixSupervisingOffice.Create(PersistenceManager);
            spoff.Name = supervisingOfficeName;
            spoff.Street = street;
            spoff.City = city;
            spoff.PostCode = postCode;
            spoff.Country = country;

            SetQuasalixSupervisingOfficeParty(supervisingOfficeHost, spoff);

            return true;
        }

        private void SetQuasalixSupervisingOfficeParty(IManageSupervisingOffice manageSupervisingOffice, QuasalixSupervisingOffice spoff)
        {
            QuasalixSupervisingOfficeParty party;

            // The host must be a SadHeader or a DeclarationItem; any other
            // IManageSupervisingOffice makes the cast below throw InvalidCastException.
            if (manageSupervisingOffice is SadHeader)
            {
                party = ((SadHeader)manageSupervisingOffice).QuasalixSupervisingOffice;
            }
            else
            {
                party = ((DeclarationItem)manageSupervisingOffice).QuasalixSupervisingOffice;
            }

            // A host without a party gets one from CreateSupervisingOffice; an existing party is
            // reused and overwritten.
            if (BusinessObjectFunctions.IsBusinessObjectNull(party))
            {
                party = QuasalixSupervisingOfficeParty.CreateSupervisingOffice(manageSupervisingOffice);
            }

            party.Name = spoff.Name;
            party.Street = spoff.Street;
            party.City = spoff.City;
            party.Country = spoff.Country;
            party.PostCode = spoff.PostCode;
        }
        #endregion
    }
}
