/*
 * Collects unloading results: the linked movement, office and trader objects, totals, seal and
 * conformity flags, remark text and a list of item entries. It links to its declaration only by
 * the NctsDeclarationId Guid, but to the movement as an object.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts
{
    public class NctsUnloadingRemarks : INctsUnloadingRemarks
    {
        public Guid Id { get; set; }
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public INctsMovement Movement { get; set; }
        public ICountryLookup NationalityOfMeansOfTransportAtDeparture { get; set; }
        public IEuCustomsOfficeLookup PresentationCustomsOffice { get; set; }
        public INctsParty DestinationTrader { get; set; }
        public Guid NctsDeclarationId { get; set; }
        public string IdentityOfMeansOfTransportAtDeparture { get; set; }
        /// <summary>
        /// The totals are nullable, so a missing count or mass stays null rather than zero.
        /// </summary>
        public int? TotalNumberOfItems { get; set; }
        public int? TotalNumberOfPackages { get; set; }
        public decimal? TotalGrossMass { get; set; }
        /// <summary>
        /// StateOfSeals, UnloadingCompletion and Conform are plain booleans that default to false,
        /// and nothing here checks them against the remarks text.
        /// </summary>
        public bool StateOfSeals { get; set; }
        public string UnloadingRemarks { get; set; }
        public bool UnloadingCompletion { get; set; }
        public bool Conform { get; set; }
        public DateTime? UnloadingDate { get; set; }
        public IList<INctsUnloadingRemarksItem> Items { get; set; }
        /// <summary>
        /// Starts Items as an empty list so entries can be added at once. The public setter can
        /// still assign null.
        /// </summary>
        public NctsUnloadingRemarks()
        {
            Items = new List<INctsUnloadingRemarksItem>();
        }
    }
}
