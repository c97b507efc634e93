/*
 * Item-level twin of the header type, with the same code, description and Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsItemAdditionalInformationData
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public int Order { get; set; }
    }
}
