/*
 * Plain data carrier holding Ucr, UcrPart, Mucr and a target system name, all settable strings.
 */
namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportAssociationMessage
    {
        public string Ucr { get; set; }

        public string UcrPart { get; set; }

        public string Mucr { get; set; }

        public string TargetCspSystem { get; set; }
    }
}
