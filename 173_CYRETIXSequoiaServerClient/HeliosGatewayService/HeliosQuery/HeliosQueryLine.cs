/*
 * Leaf filter of the query: a property name, a line operator, and filter values that start as an
 * empty list.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    using System.Collections.Generic;

    public class HeliosQueryLine
    {
        public string PropertyToFilterOn { get; set; }

        public HeliosQueryLineOperator Operator { get; set; }

        public List<string> FilterValues { get; set; } = new List<string>();
    }
}
