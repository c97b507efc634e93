/*
 * An additional procedure code string paired with an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsProcedureCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }
}
