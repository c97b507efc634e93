/*
 * Flat record implementing IDepResponseData, filled from a domain response by
 * DepResponseExtensions. The owning header and the related lookup entities are held only as
 * non-nullable Guid keys.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DepService.Models
{
    public class DepResponseData : IDepResponseData
    {
        public Guid DepResponseId { get; set; }
        public Guid DepHeaderId { get; set; }
        public Guid IcsCodeId { get; set; }
        public Guid EntryRouteId { get; set; }
        public Guid StatusOfExportEntryId { get; set; }
        public DateTime GoodsArrivalDateTime { get; set; }
        public string EpuNUmber { get; set; }
        public DateTime ResponseDateTime { get; set; }
    }
}
