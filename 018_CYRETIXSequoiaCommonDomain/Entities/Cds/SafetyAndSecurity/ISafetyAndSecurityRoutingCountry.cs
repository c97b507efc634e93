/*
 * Declares one country string; the declaration's Itineraries list holds these.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity
{
    public interface ISafetyAndSecurityRoutingCountry : ISequoiaEntity, IUniqueIdentifier
    {
        string Country { get; set; }
    }
}
