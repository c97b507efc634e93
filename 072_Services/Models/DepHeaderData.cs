/*
 * Flat record implementing IDepHeaderData, filled from a domain header by
 * DepHeaderExtensions.ToData and read back by ToDto. Related entities appear only as Guid keys.
 * Nullable keys and dates may be absent, and the last four properties hold creation and
 * modification audit data.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DepService.Models
{
    internal class DepHeaderData : IDepHeaderData
    {
        public Guid DepHeaderId { get; set; }
        public Guid? DeclarationId { get; set; }
        public Guid DepStateId { get; set; }
        public Guid BadgeId { get; set; }
        public Guid? CustomsStatusCodeId { get; set; }
        public DateTime? ArrivalDateTime { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public DateTime? CustomsStatusDateTime { get; set; }
        public string MovementReference { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        public Guid ModifiedBy { get; set; }
    }
}
