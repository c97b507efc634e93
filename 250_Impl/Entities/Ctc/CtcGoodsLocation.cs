namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Goods Location
    /// </summary>
    public class CtcGoodsLocation : ICtcGoodsLocation
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the location type.
        /// </summary>
        public string LocationType { get; set; }

        /// <summary>
        /// Gets or sets the identification qualifier.
        /// </summary>
        public string IdentificationQualifier { get; set; }

        /// <summary>
        /// Gets or sets the authorisation number.
        /// </summary>
        public string AuthorisationNumber { get; set; }

        /// <summary>
        /// Gets or sets the additional identifier.
        /// </summary>
        public string AdditionalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the UN locode.
        /// </summary>
        public string UNLocode { get; set; }

        /// <summary>
        /// Gets or sets the customs office reference number.
        /// </summary>
        public string CustomsOfficeReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public string Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public string Longitude { get; set; }

        /// <summary>
        /// Gets or sets the associated account identifier.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }

        /// <summary>
        /// Gets or sets the associated short code.
        /// </summary>
        public string EconomicOperatorShortCode { get; set; }

        /// <summary>
        /// Gets or sets the associated EORI.
        /// </summary>
        public string Eori { get; set; }

        /// <summary>
        /// Gets or sets the associated name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the associated street.
        /// </summary>
        public string AddressStreet { get; set; }

        /// <summary>
        /// Gets or sets the associated post code.
        /// </summary>
        public string AddressPostCode { get; set; }

        /// <summary>
        /// Gets or sets the associated city.
        /// </summary>
        public string AddressCity { get; set; }

        /// <summary>
        /// Gets or sets the associated country.
        /// </summary>
        public string AddressCountry { get; set; }

        /// <summary>
        /// Gets or sets the post code address house number.
        /// </summary>
        public string PostCodeAddressHouseNumber { get; set; }

        /// <summary>
        /// Gets or sets the post code address post code.
        /// </summary>
        public string PostCodeAddressPostCode { get; set; }

        /// <summary>
        /// Gets or sets the post code address country.
        /// </summary>
        public string PostCodeAddressCountry { get; set; }

        /// <summary>
        /// Gets or sets the contact person.
        /// </summary>
        public ICtcContactPerson ContactPerson { get; set; }
    }
}
