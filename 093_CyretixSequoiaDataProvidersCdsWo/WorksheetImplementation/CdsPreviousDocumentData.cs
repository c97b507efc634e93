/*
 * Holds one previous-document reference for a worksheet row as category, type, reference and
 * identifier strings, with Order giving its place among the row's previous documents.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsPreviousDocumentData : ICdsPreviousDocumentData
    {
        public string Category { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
