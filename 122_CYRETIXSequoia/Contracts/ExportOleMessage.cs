/*
 * Data carrier for one Ducr and Mucr pair with its target system.
 */
namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportOleMessage
    {
        public string Ducr { get; set; }
        public string Mucr { get; set; }

        public string TargetCspSystem { get; set; }
    }
}
