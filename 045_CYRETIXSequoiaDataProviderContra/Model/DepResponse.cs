/*
 * Declares one response received for a header, linked by DepHeaderId. Every Guid and both
 * timestamps are non-nullable, so each response must carry all of them.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDepResponseData
    {
        Guid DepResponseId { get; set; }

        Guid DepHeaderId { get; set; }

        Guid IcsCodeId { get; set; }

        Guid EntryRouteId { get; set; }

        Guid StatusOfExportEntryId { get; set; }

        DateTime GoodsArrivalDateTime { get; set; }

        string EpuNUmber { get; set; }

        DateTime ResponseDateTime { get; set; }
    }
}
