/*
 * Package entry: a type, a Number held as a non-nullable int that defaults to 0, marks text and an
 * integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsPackageData
    {
        public string Type { get; set; }

        public int Number { get; set; }

        public string Marks { get; set; }

        public int Order { get; set; }
    }
}
