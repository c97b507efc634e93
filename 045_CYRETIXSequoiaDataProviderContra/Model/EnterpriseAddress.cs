/*
 * Declares a reusable address with description, street lines, city, state, post code, country
 * link, phone, fax and notes, plus audit fields.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IEnterpriseAddressData
    {
        Guid EnterpriseAddressId { get; set; }

        bool IsActive { get; set; }

        string Description { get; set; }

        string Street1 { get; set; }

        string Street2 { get; set; }

        string Street3 { get; set; }

        string City { get; set; }

        string State { get; set; }

        string PostCode { get; set; }

        /// <summary>
        /// The country is held as an optional Guid link rather than as a code or name.
        /// </summary>
        Guid? CountryId { get; set; }

        string Telephone { get; set; }

        string Fax { get; set; }

        string Notes { get; set; }

        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Both CreatedBy and the modification fields are nullable here, unlike CreatedOn.
        /// </summary>
        Guid? CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? ModifiedBy { get; set; }
    }
}
