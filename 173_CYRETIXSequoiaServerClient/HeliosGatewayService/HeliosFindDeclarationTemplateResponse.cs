/*
 * Plain data holder for one page of declaration template search results, with a next-page token,
 * its UTC expiry, totals, a last-page flag and a status code.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    public class HeliosFindDeclarationTemplateResponse
    {
        public string NextPageToken { get; set; }
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public DateTime NextPageTokenExpiryUtc { get; set; }
        public int StatusCode { get; set; }
        public IList<PagedDeclarationTemplateResult> PagedResults { get; set; }
    }
}
