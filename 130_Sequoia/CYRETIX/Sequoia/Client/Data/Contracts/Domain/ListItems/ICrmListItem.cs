/*
 * Declares one account row as read-write properties over IRecordIdentifier. It covers identity and
 * codes, active and deleted flags, customer, supplier and prospect roles, the main contact, the
 * main address, and invoicing and deferment fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's Crm list, as the list service returns it.
    /// </summary>
    public interface ICrmListItem : IRecordIdentifier
    {
        /// <summary>
        /// IsDeleted is bool? here, unlike the plain bool deletion flags on the other list rows. A
        /// missing value is therefore null, and reading code must decide how to treat it rather
        /// than getting false.
        /// </summary>
        bool? IsDeleted { get; set; }

        Guid AccountId { get; set; }

        string ShortCode { get; set; }

        string Name { get; set; }

        string AccountNumber { get; set; }

        bool IsActive { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        string Eori { get; set; }

        string Fax { get; set; }

        string MainPhone { get; set; }

        string Website { get; set; }

        /// <summary>
        /// The three role flags are nullable, while IsActive, IsSingleUse, IsInvoicee and
        /// IsPvaEnabled are plain bool and read false when unset.
        /// </summary>
        bool? IsCustomer { get; set; }

        bool? IsSupplier { get; set; }

        bool? IsProspect { get; set; }

        bool IsSingleUse { get; set; }

        Guid? CountryID { get; set; }

        string AccountCountryCode { get; set; }

        string ContactTitle { get; set; }

        string ContactFirstName { get; set; }

        string ContactLastName { get; set; }

        string ContactEmail { get; set; }

        string ContactPosition { get; set; }

        string ContactTelephone { get; set; }

        string MainAddressStreet1 { get; set; }

        string MainAddressStreet2 { get; set; }

        string MainAddressStreet3 { get; set; }

        string MainAddressCity { get; set; }

        string MainAddressState { get; set; }

        string MainAddressPostCode { get; set; }

        string MainAddressCountryName { get; set; }

        string AccountTypes { get; set; }

        string ExternalId { get; set; }

        string AccountCode { get; set; }

        string Invoicee { get; set; }

        bool IsInvoicee { get; set; }

        string DefermentNumber { get; set; }

        bool IsPvaEnabled { get; set; }
    }
}
