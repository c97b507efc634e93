/*
 * Keeps the last installed standing data version in an XML file under the common application data
 * folder, and turns version strings into comparable StandingDataVersion values. Each read or write
 * reloads the file from disk. If the folder or the file is missing, it is created first, and a new
 * file holds an empty LatestVersion element.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
	public class StandingDataVersionMaintenance
	{
		public StandingDataVersion GetLastVersion()
		{
			var fileName = GetStandingDataVersionFileName();

			var xDocument = XDocument.Load(fileName);
			var latestVersion = (xDocument.Descendants()
				.Where(element => element.Name.LocalName == "LatestVersion")
				.Select(element => element.Value)).First();

			return BuildStandingDataVersion(latestVersion);
		}

		public void SetVersionNumber(string versionNumberToSet)
		{
			var fileName = GetStandingDataVersionFileName();
			var xDocument = XDocument.Load(fileName);
			// The raw version text is stored unparsed, so GetLastVersion later re-parses it using
			// the same fixed positions.
			xDocument.Descendants().Where(element => element.Name.LocalName == "LatestVersion").First().Value = versionNumberToSet;
			xDocument.Save(fileName);
		}

		public StandingDataVersion BuildStandingDataVersion(string versionText)
		{
			// Empty text maps to MinValue and -1, so it compares lower than any version parsed
			// from text.
			if (string.IsNullOrEmpty(versionText))
				return new StandingDataVersion {VersionDate = DateTime.MinValue, VersionNumber = -1};
			
			// Fixed layout: the year is read from characters 4–7, the month from 9–10, the day
			// from 12–13, and the number from 15 to the end minus a trailing .zip; for a
			// 20-character name ending in .zip, the number is the single character at index 15.
			return new StandingDataVersion
			       	{
			       		VersionDate = new DateTime(Int32.Parse(versionText.Substring(4, 4)),
			       		                           Int32.Parse(versionText.Substring(9, 2)),
			       		                           Int32.Parse(versionText.Substring(12, 2))),
			       		VersionNumber = versionText.ToLower().EndsWith(".zip")
			       		                	? Int32.Parse(versionText.Substring(15, versionText.Length - 15 - 4))
			       		                	: Int32.Parse(versionText.Substring(15, versionText.Length - 15))
			       	};
		}

		static string GetStandingDataVersionFileName()
		{
			// Get the application data directory.
			var appDataDirectory = new DirectoryWrapper(PathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"CYRETIX\Sequoia"));
			if(!appDataDirectory.Exists)
				appDataDirectory.Create();

			// Create the StandingData file if it doesn't already exist.
			var file = new FileWrapper(PathWrapper.Combine(appDataDirectory.FullName, "StandingDataVersion.xml"));
			if (!file.Exists)
			{
				const string defaultContent = @"<?xml version=""1.0"" encoding=""utf-8"" ?><StandingData><LatestVersion /></StandingData>";
				file.WriteAllText(defaultContent, Encoding.UTF8);
			}
			return file.FullName;
		}
	}
}
