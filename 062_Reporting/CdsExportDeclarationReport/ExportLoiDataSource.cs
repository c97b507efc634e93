/*
 * Pairs a movement reference number with a list of export declaration LOI data items for
 * reporting.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Reports.CdsExportDeclarationReport
{
    public class ExportLoiDataSource
    {
        public string MovementReferenceNumber { get; set; }
        public IList<ExportDeclarationLoiDataSource> Items { get; set; }
    }
}
