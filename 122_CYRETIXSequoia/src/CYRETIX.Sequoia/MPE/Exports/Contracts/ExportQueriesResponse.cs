/*
 * Groups query correlations into separate DUCR and MUCR lists.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportQueriesResponse
    {
        /// <summary>
        /// Both lists start as null until assigned.
        /// </summary>
        public List<ExportQueryCorrelation> DucrResponses { get; set; }
        public List<ExportQueryCorrelation> MucrResponses { get; set; }
    }
}
