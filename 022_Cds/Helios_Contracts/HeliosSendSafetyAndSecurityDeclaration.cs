/*
 * Request contract that carries only a declaration's local reference number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Mpe.Cds.Helios_Contracts
{
    public class HeliosSendSafetyAndSecurityDeclaration
    {
        public string LocalReferenceNumber { get; set; }
    }
}
