/*
 * A fiscal reference entry holding a role, an identifier and an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsFiscalReferenceData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
