/*
 * Holds a container number string and an integer Order value.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsContainerData
    {
        public string Number { get; set; }

        public int Order { get; set; }
    }
}
