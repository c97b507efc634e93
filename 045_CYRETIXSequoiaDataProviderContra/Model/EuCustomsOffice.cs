/*
 * Data contract for an EU customs office record: its reference with main office and higher
 * authority references, name, street, city and post code, contact numbers and email, validity and
 * NCTS entry dates, and audit fields. Creation time and user are required, while the modification
 * fields are nullable for records never changed.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface  IEuCustomsOfficeData
    {
        Guid EuCustomsOfficeId { get; set; }
        Guid? CountryId { get; set; }
        string CustomsOfficeReference { get; set; }
        string MainOfficeReference { get; set; }
        string HigherAuthorityReference { get; set; }
        string Name { get; set; }
        string Street1 { get; set; }
        string Street2 { get; set; }
        string Street3 { get; set; }
        string City { get; set; }
        string State { get; set; }
        string PostCode { get; set; }
        string TelephoneNumber { get; set; }
        string FaxNumber { get; set; }
        string EmailAddress { get; set; }
        DateTime? ValidFrom { get; set; }
        DateTime? NctsEntryDate { get; set; }
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
        int RowVersion { get; set; }
        bool IsActive { get; set; }
    }
}
