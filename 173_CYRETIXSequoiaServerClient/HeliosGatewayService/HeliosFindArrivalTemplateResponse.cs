/*
 * Plain data holder for one page of arrival template search results, with a next-page token, its
 * UTC expiry, totals, a last-page flag and a status code.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    public class HeliosFindArrivalTemplateResponse
    {
        public string NextPageToken { get; set; }
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public DateTime NextPageTokenExpiryUtc { get; set; }
        public int StatusCode { get; set; }
        public IList<PagedArrivalTemplateResult> PagedResults { get; set; }
    }
}
