/*
 * Holds an unloading remarks record behind its contract interface: the header fields, the movement
 * and the destination trader as nested objects, and the per-item remarks as a list. Unlike the
 * table class, it holds the trader as an object rather than as an id, and it exposes Items as a
 * concrete List.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsUnloadingRemarksData : INctsUnloadingRemarksData
    {
        public Guid NctsUnloadingRemarksHeaderId { get; set; }
        public Guid NctsDeclarationHeaderId { get; set; }
        public INctsMovementData NctsMovement { get; set; }
        public Guid? NationalityOfMeansOfTransportAtDepartureId { get; set; }
        public Guid PresentationCustomsOfficeId { get; set; }
        public INctsPartyData DestinationTrader { get; set; }
        public string IdentityOfMeansOfTransportAtDeparture { get; set; }
        public int? TotalNumberOfItems { get; set; }
        public int? TotalNumberOfPackages { get; set; }
        public Decimal? TotalGrossMass { get; set; }
        public bool? StateOfSeals { get; set; }
        public string UnloadingRemarks { get; set; }
        public bool UnloadingCompletion { get; set; }
        public bool Conform { get; set; }
        public DateTime UnloadingDate { get; set; }
        public List<INctsUnloadingRemarksItemData> Items { get; set; }
    }
}
