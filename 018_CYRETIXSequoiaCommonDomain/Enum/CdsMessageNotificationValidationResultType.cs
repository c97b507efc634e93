/*
 * Grades a CDS notification validation result, implicitly numbered from Error at 0 to NA at 3.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum CdsMessageNotificationValidationResultType
	{
		Error,
		Warn,
		Info,
		NA
	}
}
