/*
 * Declares transport at the border as a nationality plus an identification number, both strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityTransportAtBorder : ISequoiaEntity, IUniqueIdentifier
    {
        string Nationality { get; set; }

        string IdentificationNumber { get; set; }
    }
}
