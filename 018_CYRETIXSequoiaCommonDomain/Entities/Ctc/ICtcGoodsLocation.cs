/*
 * Describes a goods location through a location type and identification qualifier. It has fields
 * for authorisation number, UN/LOCODE, customs office, coordinates, economic operator, street
 * address and post-code address, plus an optional contact person.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System;

  public interface ICtcGoodsLocation : ISequoiaEntity, IUniqueIdentifier
  {
    string LocationType { get; set; }

    string IdentificationQualifier { get; set; }

    string AuthorisationNumber { get; set; }

    string AdditionalIdentifier { get; set; }

    string UNLocode { get; set; }

    string CustomsOfficeReferenceNumber { get; set; }

    /// <summary>
    /// Coordinates are strings, so no numeric range is enforced here.
    /// </summary>
    string Latitude { get; set; }

    string Longitude { get; set; }

    Guid? AssociatedAccountId { get; set; }

    string EconomicOperatorShortCode { get; set; }

    string Eori { get; set; }

    string Name { get; set; }

    string AddressStreet { get; set; }

    string AddressPostCode { get; set; }

    string AddressCity { get; set; }   

    string AddressCountry { get; set; }

    string PostCodeAddressHouseNumber { get; set; }

    string PostCodeAddressPostCode { get; set; }

    string PostCodeAddressCountry { get; set; }

    ICtcContactPerson ContactPerson { get; set; }
  }
}
