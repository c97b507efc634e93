/*
 * Declares an inventory record with an optional parent inventory link, plus a status timestamp and
 * a flag recording whether its event was published.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IQuanebexInventoryData
    {
        Guid QuanebexInventoryId { get; set; }
        Guid? ParentQuanebexInventoryId { get; set; }
        DateTime? Status1Set { get; set; }
        /// <summary>
        /// Kept apart from Status1Set, so a status can be recorded before its event is published.
        /// </summary>
        bool Status1EventPublished { get; set; }
    }
}
