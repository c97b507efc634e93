/*
 * Tracks a report run's outcome, with NotSet as the zero default, followed by Started, Failed and
 * Completed.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum ReportStatusEnum
	{
		NotSet = 0,
		Started = 1,
		Failed = 2,
		Completed = 3,
	}
}
