/*
 * Response shape for a safety and security search: one page of PagedResults, a token with its UTC
 * expiry, a total record count, an IsLastPage flag, and a ResponseStatus for errors.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts
{
    internal class FindSafetyAndSecurityResponse
    {
        public string NextPageToken { get; set; }

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public DateTime NextPageTokenExpiryUtc { get; set; }

        public int? Status { get; set; }

        public IList<PagedResult> PagedResults { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
}
