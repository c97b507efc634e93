namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum FhlStatus
	{
		Sent = 0,
		SentAndAcknowledged = 1,
		UnableToSend = 2,
		ErrorsNotified = 3,
		NotSent = 4,
		// the name the export MPE (122) sets when an FHL (eAWB) is sent
		EawbSent = Sent
	}
}
