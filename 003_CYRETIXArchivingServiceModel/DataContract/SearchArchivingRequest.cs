/*
 * Declares a paged search over archived records, filtered by text and dates, answered with a page
 * of ArchiveDataPoco and an optional total count.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Archiving.ServiceModel.Types;
using ServiceStack;

namespace CYRETIX.Archiving.ServiceModel.DataContract
{
    [Route("/searchArchiveRequest")]
    public class SearchArchiveRequest : IReturn<SearchArchiveResponse>
    {
        public int Offset { get; set; }
        public int Limit { get; set; }
        public string Query { get; set; }
        /// <summary>
        /// Nullable, so a bound left out of the request stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
    }

    public class SearchArchiveResponse
    {
        public IList<ArchiveDataPoco> Results { get; set; }
        public int? TotalMatchingRecords { get; set; }
    }
}
