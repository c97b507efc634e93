namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum FhlStatus
	{
		Sent = 0,
		SentAndAcknowledged = 1,
		UnableToSend = 2,
		ErrorsNotified = 3,
		NotSent = 4
	}
}
