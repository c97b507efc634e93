/*
 * Tracks an FWB's send state. Values start at 1, so a default of 0 matches no member.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum FwbStatusEnum
    {
        Acknowledged = 1,
        NotSent = 2,
        Sent = 3,
        SentWithErrors = 4
    }
}
