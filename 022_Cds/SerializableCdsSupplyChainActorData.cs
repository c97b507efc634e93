/*
 * A supply chain actor entry holding a role, an identifier and an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsSupplyChainActorData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }
}
