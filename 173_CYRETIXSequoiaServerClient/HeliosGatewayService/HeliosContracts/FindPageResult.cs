/*
 * Generic page of T results on top of the shared response status, with a next-page token and its
 * expiry, a total record count and a last-page flag.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    using System;
    using System.Collections.Generic;
    using Client.HeliosGatewayService.HeliosResponse;

    public class FindPageResult<T> : HeliosResponseBase
    {
        public string NextPageToken { get; set; }

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public DateTime NextPageTokenExpiryUtc { get; set; }

        public IList<T> PagedResults { get; set; }
    }
}
