/*
 * A plain holder for two string properties, with no behaviour.
 */
namespace CYRETIX.Sequoia.Gateways.Helios
{
    public class Meta
    {
        public string property1 { get; set; }

        public string property2 { get; set; }
    }
}
