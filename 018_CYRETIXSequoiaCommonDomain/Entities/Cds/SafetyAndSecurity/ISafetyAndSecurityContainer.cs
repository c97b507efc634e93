/*
 * Declares a container entry holding only its Number string; declaration items list these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityContainer : ISequoiaEntity, IUniqueIdentifier
    {
        string Number { get; set; }
    }
}
