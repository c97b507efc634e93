/*
 * Plain settable property bags that implement the data-provider model interfaces.
 * CrmCpcDefaultData holds one account's CPC default and nests the supervising office, which
 * carries nullable country and audit fields.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DeclarationService
{
    // the data objects that the CPC default extensions (DeclarationServiceImpl/Model) fill from the DTOs, as GbErrorResponseData beside them

    internal class CrmCpcDefaultData : ICrmCpcDefaultData
    {
        public Guid CrmCpcDefaultId { get; set; }

        public Guid AccountId { get; set; }

        public string Cpc { get; set; }

        /// <summary>
        /// Typed as the interface, so any IQuasalixSupervisingOfficeData implementation can be
        /// assigned. Nothing here creates it, so it stays null until set.
        /// </summary>
        public IQuasalixSupervisingOfficeData QuasalixSupervisingOffice { get; set; }
    }

    internal class QuasalixSupervisingOfficeData : IQuasalixSupervisingOfficeData
    {
        public Guid QuasalixSupervisingOfficeId { get; set; }

        /// <summary>
        /// Nullable, so an office may have no country recorded, unlike the required Guid key above.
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
    }
}
