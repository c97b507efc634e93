/*
 * Holds the declaration references and reference number that identify a declaration.
 */
namespace CYRETIX.Sequoia.JobService
{
    internal class DeclarationInformationArgs
    {
        public string DeclarationUcr { get; set; }

        public string DeclarationUcrPtNo { get; set; }

        public string ReferenceNumber { get; set; }
    }
}
