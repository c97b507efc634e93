/*
 * Lets the import engine read each table's data from entries in an open zip. Entry names of the
 * form schema.table.ext are matched case-insensitively against the table's schema and table names.
 * For an entry named dbo.Country.xml, the first dot-separated part is compared with SchemaName and
 * the second with TableName.
 */
using System.IO;
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.ReferenceDataDeploy.SchemaModel;
using Ionic.Zip;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
	public class ZipSourceDataProvider : ISourceDataProvider
	{
		private readonly ZipFile m_ZipFile;
		private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(ZipSourceDataProvider));

		public ZipSourceDataProvider(ZipFile zipFile)
		{
			m_Logger.DebugFormat("Create SourceProvider for Zip file:[{0}]", zipFile.Name);
			m_ZipFile = zipFile;
		}

		public Stream GetStreamForTable(Table table)
		{
			if (!SourceExistsForTable(table))
			{
				m_Logger.WarnFormat("Source does not exist for table:[{0}]", table.TableName);
				// Returning null tells the caller there is no data for this table rather than
				// raising an error.
				return null;
			}
			Stream memoryStream = new MemoryStream();
			m_ZipFile.Entries
				.First(
				entry => entry.FileName.Split('.').Skip(1).Take(1).First().Equals(table.TableName, StringComparison.OrdinalIgnoreCase)
						 && entry.FileName.Split('.').Take(1).First().Equals(table.SchemaName, StringComparison.OrdinalIgnoreCase))
				.Extract(memoryStream);
			// The stream is rewound after extraction so the reader starts at the first byte; each
			// call returns a new MemoryStream.
			memoryStream.Position = 0;
			return memoryStream;
		}

		public bool SourceExistsForTable(Table table)
		{
			// Only entries ending in .xml count here, and that suffix guarantees at least two
			// dot-separated parts to compare.
			return m_ZipFile.Entries.Count(
				entry => entry.FileName.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase)
					 && entry.FileName.Split('.').Skip(1).Take(1).First().Equals(table.TableName, StringComparison.OrdinalIgnoreCase)
						 && entry.FileName.Split('.').Take(1).First().Equals(table.SchemaName, StringComparison.OrdinalIgnoreCase)) > 0;
		}
	}
}
