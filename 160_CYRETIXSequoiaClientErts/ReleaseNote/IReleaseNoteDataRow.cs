/*
 * Declares a release note row with read-only counts and a location, where ToRelease is the only
 * settable value.
 */
namespace CYRETIX.Sequoia.Client.Erts.ReleaseNote
{
    public interface IReleaseNoteDataRow
    {
        int Available { get; }
        int Received { get; }
        int Delivered { get; }
        string Location { get; }
        int ToRelease { get; set; }
    }
}
