/*
 * Pairs a movement reference number with its list of ImportDeclarationLoiDataSource items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
    public class LoiDataSource
    {
        public string MovementReferenceNumber { get; set; }
        public IList<ImportDeclarationLoiDataSource> Items { get; set; }
    }
}
