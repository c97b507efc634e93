/*
 * Tracks a report's progress: Queued 1, Processing 2, Complete 3; 0 names no member.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum ReportStatusCode
	{
		Queued = 1,
		Processing = 2,
		Complete = 3,
	}
}
