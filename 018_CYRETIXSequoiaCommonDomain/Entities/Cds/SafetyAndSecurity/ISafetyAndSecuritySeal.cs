/*
 * Declares a seal by identification number; the declaration lists these in Seals.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecuritySeal : ISequoiaEntity, IUniqueIdentifier
    {
        string IdentificationNumber { get; set; }
    }
}
