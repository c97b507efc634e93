/*
 * Holds a standing data version as a date plus a sequence number, and orders versions by date
 * first and then by number within the same date.
 */
using System;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
	public class StandingDataVersion
	{
		public DateTime VersionDate { get; set; }
		public int VersionNumber { get; set; }

		public bool IsLessThan(StandingDataVersion anotherVersion)
		{
			if (VersionDate > anotherVersion.VersionDate) return false;
			if (VersionDate < anotherVersion.VersionDate) return true;
			return VersionNumber < anotherVersion.VersionNumber;
		}
	}
}
