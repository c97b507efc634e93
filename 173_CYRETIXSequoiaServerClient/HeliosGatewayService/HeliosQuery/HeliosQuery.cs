/*
 * Top of the query tree: a list of HeliosQueryGroup objects, empty by default.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    using System.Collections.Generic;

    public class HeliosQuery
    {
        public List<HeliosQueryGroup> Groups { get; set; } = new List<HeliosQueryGroup>();
    }
}
