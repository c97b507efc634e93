/*
 * A group in a HeliosQuery: one group-level operator plus a list of line-operator pairs that
 * starts empty.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery
{
    using System.Collections.Generic;

    public class HeliosQueryGroup
    {
        public HeliosQueryGroupOperator Operator { get; set; }

        public List<HeliosLineGroup> HeliosLineOperatorPairs { get; set; } = new List<HeliosLineGroup>();
    }
}
