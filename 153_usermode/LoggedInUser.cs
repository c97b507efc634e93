/*
 * Holds one login session's user, machine, process, token and time-to-live value.
 */
using System;

namespace CYRETIX.Sequoia.LicenceService
{
	public class LoggedInUser
	{
		public Guid UserId { get; set; }

		public string MachineName { get; set; }

		public int ProcessId { get; set; }
		public Guid Token { get; set; }
		public DateTime TimeToLive { get; set; }
	}
}
