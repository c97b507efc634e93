/*
 * One page of a movement search response: the paging fields (next page token and its expiry,
 * last-page flag, total record count), a status code, the results and error details in
 * ResponseStatus.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CtcService.Model.HeliosContracts
{
    internal class FindMovementResponse
    {
        public string NextPageToken { get; set; }
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public DateTime NextPageTokenExpiryUtc { get; set; }
        public int StatusCode { get; set; }
        public IList<PagedResult> PagedResults { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
}
