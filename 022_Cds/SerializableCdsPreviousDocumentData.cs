/*
 * Previous document reference split into category, type, reference and identifier strings, with an
 * integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsPreviousDocumentData
    {
        public string Category { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
