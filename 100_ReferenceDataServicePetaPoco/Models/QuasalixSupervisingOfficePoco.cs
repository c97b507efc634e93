/*
 * Maps a row of the supervising office table for PetaPoco, binding each property to the column of
 * the same name.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco.Models
{
    /// <summary>
    /// A row of [System].[QuasalixSupervisingOffice]; the properties carry the names of
    /// <see cref="CYRETIX.Sequoia.DataProvider.Contracts.Model.IQuasalixSupervisingOfficeData"/>.
    /// </summary>
    [TableName("[System].[QuasalixSupervisingOffice]")]
    [PrimaryKey("QuasalixSupervisingOfficeId", autoIncrement = false)]
    public class QuasalixSupervisingOfficePoco
    {
        /// <summary>
        /// Key with autoIncrement off: the Guid comes from the caller, not the database.
        /// </summary>
        public Guid QuasalixSupervisingOfficeId { get; set; }
        /// <summary>
        /// Bound under its own name, CountryId, since no Column attribute renames it.
        /// </summary>
        public Guid? CountryId { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public bool IsDefault { get; set; }
        public string SearchHash { get; set; }
        public Guid? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public int RowVersion { get; set; }
    }
}
