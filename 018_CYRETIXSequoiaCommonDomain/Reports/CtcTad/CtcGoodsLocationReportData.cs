using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcGoodsLocationReportData
    {
        /// <summary>
        /// Location type
        /// </summary>
        public string LocationType { get; set; }

        /// <summary>
        /// Identification qualifier
        /// </summary>
        public string IdentificationQualifier { get; set; }

        /// <summary>
        /// authorisation number
        /// </summary>
        public string AuthorisationNumber { get; set; }

        /// <summary>
        /// Additional identifier
        /// </summary>
        public string AdditionalIdentifier { get; set; }

        /// <summary>
        /// UN Locode
        /// </summary>
        public string UNLocode { get; set; }

        /// <summary>
        /// Customs office reference number
        /// </summary>
        public string CustomsOfficeReferenceNumber { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        public string Longitude { get; set; }

        /// <summary>
        /// Eori of the goods' location
        /// </summary>
        public string Eori { get; set; }

        /// <summary>
        /// Name of the goods' location
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Street of the goods' location
        /// </summary>
        public string AddressStreet { get; set; }

        /// <summary>
        /// Postal code of the goods' location
        /// </summary>
        public string AddressPostCode { get; set; }

        /// <summary>
        /// Country of the goods' location
        /// </summary>
        public string AddressCountry { get; set; }

        /// <summary>
        /// City of the goods' location
        /// </summary>
        public string AddressCity { get; set; }

        /// <summary>
        /// Post code housenumber
        /// </summary>
        public string PostCodeAddressHouseNumber { get; set; }

        /// <summary>
        /// Postcode of the address
        /// </summary>
        public string PostCodeAddressPostCode { get; set; }

        /// <summary>
        /// Country of the address
        /// </summary>
        public string PostCodeAddressCountry { get; set; }

        /// <summary>
        /// Contant person of the location
        /// </summary>
        public CtcDeclarationContactPersonReportData ContactPerson { get; set; }
    }
}
