/*
 * Declares a contract of three read-write boolean flags for dispatch, transport and destination
 * country.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationHeaderFecInstructionData
    {
        bool DispatchCountrySpecified { get; set; }
        bool TransportCountrySpecified { get; set; }
        bool DestinationCountrySpecified { get; set; }
    }
}
