/*
 * Contract for a segment that fills itself from one EDIFACT segment string.
 */
namespace CYRETIX.Sequoia.EdiMessages
{
    public interface IEdifactParseSegment
    {
        void ParseSegment(string segment);
    }
}
