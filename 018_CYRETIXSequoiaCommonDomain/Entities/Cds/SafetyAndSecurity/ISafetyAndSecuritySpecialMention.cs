/*
 * Declares a special mention as one coded additional information string; declaration items list
 * these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecuritySpecialMention : ISequoiaEntity, IUniqueIdentifier
    {
        string AdditionalInformationCoded { get; set; }
    }
}
