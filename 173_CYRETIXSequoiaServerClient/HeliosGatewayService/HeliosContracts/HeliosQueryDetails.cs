/*
 * Holds a Helios query with its paging inputs: a page size and an optional page token that is null
 * when no token is given.
 */
using System;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class HeliosQueryDetails
    {
        public HeliosQuery.HeliosQuery HeliosQuery { get; set; }
        public Guid? PageToken { get; set; }
        public int PageSize { get; set; }
    }
}
