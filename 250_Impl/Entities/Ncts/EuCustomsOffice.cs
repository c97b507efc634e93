/*
 * Describes an EU customs office with plain settable properties: its reference and the references
 * of its main office and higher authority. It also holds the office name, a three-line street
 * address with city, state and post code, a country lookup, and phone, fax and email contacts.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class EuCustomsOffice : IEuCustomsOffice {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string CustomsOfficeReference { get; set; }
        public string MainOfficeReference { get; set; }
        public string HigherAuthorityReference { get; set; }
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        public ICountryLookup CountryLookup { get; set; }
        public string TelephoneNumber { get; set; }
        public string FaxNumber { get; set; }
        public string EmailAddress { get; set; }
    }
}
