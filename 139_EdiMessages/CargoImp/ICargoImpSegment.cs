/*
 * Contract for a CIM segment that fills itself from one text line and builds one line back.
 */
namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    public interface ICargoImpSegment
    {
        void ParseLine(string lineToParse);

        string BuildLine();
    }
}
