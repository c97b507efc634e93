/*
 * Data shape for a declaration request: only its local reference number and who submitted it.
 */
using System.ComponentModel.DataAnnotations;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Mpe.Ics.Helios_Contracts
{
    public class HeliosImportControlSystemDeclaration
    {
        public string LocalReferenceNumber { get; set; }

        public string SubmittedBy { get; set; }
    }
}
