/*
 * Contract for a segment that renders itself as one complete EDIFACT segment string.
 */
namespace CYRETIX.Sequoia.EdiMessages
{
    public interface IEdifactBuildSegment
    {
        string BuildSegment();
    }
}
