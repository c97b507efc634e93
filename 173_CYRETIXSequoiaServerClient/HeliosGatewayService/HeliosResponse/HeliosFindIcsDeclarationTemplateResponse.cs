/*
 * Page of ICS declaration template entries with a next-page token and its expiry, a total count, a
 * last-page flag and a status code. It has no ResponseStatus and does not derive from
 * HeliosResponseBase.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class HeliosFindIcsDeclarationTemplateResponse
    {
        public string NextPageToken { get; set; }

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public DateTime NextPageTokenExpiryUtc { get; set; }

        public int StatusCode { get; set; }

        public IList<PagedFindIcsDeclarationTemplateResult> PagedResults { get; set; }
    }
}
