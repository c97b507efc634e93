/*
 * Adds consignment details to the partial QuanebexInventory class: shed code and location, air
 * waybill parts, piece counts, gross weight, flight, goods description, consolidation reference,
 * release note comments, packages and marks, and a Status1Set time.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    public partial class QuanebexInventory : IQuanebexInventory 
    {
        public Guid? InterShedRemovalId { get; set; }


        public string ShedCode { get; set; } 

       
        public string ShedLocation { get; set; } 

       
        public string AirWaybillPrefix { get; set; } 

       
        public string AirWaybillMaster { get; set; } 

       
        public string AirWaybillHouse { get; set; } 

       
        public string AirWaybillSplitReference { get; set; } 

       
        public int? PiecesExpected { get; set; } 

       
        /// <summary>
        /// PiecesReceived is a non-nullable int, so it reads 0 when unset, whereas PiecesExpected
        /// can be null.
        /// </summary>
        public int PiecesReceived { get; set; } 

       
        public decimal? GrossWeight { get; set; } 

       
        public string FlightNumber { get; set; } 

       
        public DateTime? FlightDate { get; set; } 

       
        public string GoodsDescription { get; set; } 

       
        public string ConsolReference { get; set; } 

        
        public string ReleaseNoteComments { get; set; } 

       
        public string PackagesAndMarks { get; set; } 

       
        public DateTime? Status1Set { get; set; } 
    }
}
