/*
 * Holds one additional commodity code string together with an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }
}
