/*
 * Holds one road declaration's entity identifier together with its transport ID and transport
 * country, all as settable properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
namespace CYRETIX.Sequoia.Server.Client.DeclarationService
{
    public class UnarrivedRoadDeclaration
    {
        public IEntityIdentifier DeclarationIdentifier { get; set; }
        public string TransportId { get; set; }
        public ICountryLookup TransportCountry { get; set; }
    }
}
