/*
 * PetaPoco row class for Sequoia.CdsPreviousDocument that describes a document by Category, Type,
 * Reference and Identifier. Both declarations and items hold lists of this interface, and Order is
 * unmapped.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsPreviousDocument")]
    [PrimaryKey("Reference")]
    internal class CdsPreviousDocumentData : ICdsPreviousDocumentData
    {
        public string Category { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string Identifier { get; set; }

        [Ignore]
        public int Order { get; set; }
    }
}
