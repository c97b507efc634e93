/*
 * Holds a supervising office record with its address, country, default flag and audit fields.
 */
using System;


namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the QUASALIX Supervising Office data
    /// </summary>
    public interface IQuasalixSupervisingOfficeData
    {
        Guid QuasalixSupervisingOfficeId { get; set; }
        Nullable<Guid> CountryId { get; set; }
        string Name { get; set; }
        string Street { get; set; }
        string City { get; set; }
        string PostCode { get; set; }
        bool IsDefault { get; set; }
        /// <summary>
        /// SearchHash is a plain string; this contract neither computes nor checks it.
        /// </summary>
        string SearchHash { get; set; } 
        /// <summary>
        /// All four audit fields are nullable, unlike the required creation fields on job costing
        /// headers.
        /// </summary>
        Nullable<Guid> CreatedBy { get; set; }
        Nullable<DateTime> CreatedOn { get; set; }
        Nullable<Guid> ModifiedBy { get; set; }
        Nullable<DateTime> ModifiedOn { get; set; }
    }
}
