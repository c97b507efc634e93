/*
 * Generates job and CDS import declaration reports for an archive payload and attaches each
 * report's document metadata to it. CreateReports collects the jobs from shipments whose Jobs list
 * is not null. It asks the job service to generate a report for each job that has a header ID,
 * unless the DisableJobReports setting is on. It then asks the CDS service to generate a report
 * for each CDS import declaration that lacks one. Afterwards it polls the data provider for each
 * report's metadata and records it on the job or declaration under a new year/week/GUID relative
 * path. Both service clients are created lazily and share a credential built from the configured
 * user, and the payload is changed in place and returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.ServiceInterface.Properties;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Archiving.ServiceInterface.GenerateReports
{
	public class ReportGenerator : IGenerateReports
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaDataProvider m_SequoiaDataProvider;
		private readonly IArchivingClientNotificationProcess m_ArchivingClientNotificationProcess;
		/// <summary>
		/// Null until JobService is first read, then reused for every later call on this instance.
		/// </summary>
		private IJobServiceClient m_JobService;
		private ICdsDeclarationServiceClient m_CdsDeclarationService;

		public ReportGenerator(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaDataProvider sequoiaDataProvider, IArchivingClientNotificationProcess archivingClientNotificationProcess)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_SequoiaDataProvider = sequoiaDataProvider;
			m_ArchivingClientNotificationProcess = archivingClientNotificationProcess;
		}

		/// <summary>
		/// The client and its credential are built on first use, so a missing Sequoia user surfaces
		/// as an exception from the first job report request rather than from the constructor.
		/// </summary>
		private IJobServiceClient JobService
		{
			get
			{
				if (m_JobService != null)
				{
					return m_JobService;
				}

				m_JobService = new JobServiceClient("endPointJobServiceNetTcp", m_DomainEntitiesProvider);
				m_JobService.Credential = GetCredential();

				return m_JobService;
			}
		}

		private ICdsDeclarationServiceClient CdsDeclarationService
		{
			get
			{
				if (m_CdsDeclarationService != null)
				{
					return m_CdsDeclarationService;
				}

				m_CdsDeclarationService = new CdsDeclarationServiceClient("endPointCdsDeclarationServiceNetTcp", m_DomainEntitiesProvider);
				m_CdsDeclarationService.Credential = GetCredential();

				return m_CdsDeclarationService;
			}
		}

		/// <summary>
		/// Any exception from either service is logged and rethrown, so one failure stops the run
		/// after earlier reports have already been requested. A null Shipments list returns the
		/// input unchanged.
		/// </summary>
		public ArchiveDataPoco CreateReports(ArchiveDataPoco archiveData)
		{
			if (archiveData.Shipments == null)
			{
				return archiveData;
			}

			// The same flattened list drives both generation and polling, so metadata is attached
			// to the job objects inside archiveData.
			var jobs = archiveData.Shipments.Where(y => y.Jobs != null).SelectMany(x => x.Jobs).ToList();

			if (!Settings.Default.DisableJobReports)
			{
				Logger.Debug("About to Create Job Reports");
				foreach (var job in jobs)
				{
					if (job.JobHeaderId == null)
					{
						continue;
					}

					Logger.Debug(x => x.Message("About to generate job report for job header ID [{0}]", job.JobHeaderId));
					try
					{
						JobService.GenerateJobReport(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(job.JobHeaderId.Value), true);
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke the Job Service to GenerateJobReport for JobHeaderID: [{0}]", job.JobHeaderId.Value).Exception(ex));
						throw;
					}
				}
			}

			// A declaration qualifies only with a CDS declaration ID, the import flag, and no
			// document whose lower-cased name contains "declaration report". For example, one
			// already holding "CDS Declaration Report.pdf" is skipped and neither regenerated nor
			// polled.
			var cdsDeclarationsRequiringCdsDeclarationReport = jobs.Where(job => job.Declarations != null).SelectMany(job => job.Declarations)
				.Where(dec => dec.CdsDeclarationId.HasValue && dec.IsCdsImport && (dec.Documents == null || !dec.Documents.Any(doc => doc.Name.ToLower().Contains("declaration report")))).ToList();

			foreach (var declarationDataPoco in cdsDeclarationsRequiringCdsDeclarationReport)
			{
				try
				{
					CdsDeclarationService.GenerateImportDeclarationReport(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationDataPoco.CdsDeclarationId.Value), true);
				}
				catch (Exception ex)
				{
					Logger.Error(x => x.Message("An unexpected exception occurred when attempting to invoke the CDS Declaration Service to GenerateImportDeclarationReport for CDS Declaration ID: [{0}]", declarationDataPoco.CdsDeclarationId.Value).Exception(ex));
					throw;
				}
			}

			// Polling starts only after every generation request has been sent, giving the
			// services time to produce the reports before the first lookup.
			if (!Settings.Default.DisableJobReports)
			{
				GetJobReportsAndPopulateArchiveData(jobs);
			}

			GetCdsDeclarationReportsAndPopulateArchiveData(cdsDeclarationsRequiringCdsDeclarationReport);

			return archiveData;
		}

		/// <summary>
		/// Throws InvalidOperationException when the configured Sequoia username has no user data,
		/// so neither service client can be created without it.
		/// </summary>
		private ICredential GetCredential()
		{
			var sequoiaUserData = m_SequoiaDataProvider.GetUserData(Settings.Default.SequoiaUsername);

			if (sequoiaUserData == null)
			{
				throw new InvalidOperationException(string.Format("Unable to retrieve User details for [{0}]", Settings.Default.SequoiaUsername));
			}

			var cred = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
			cred.UserId = sequoiaUserData.UserId;
			cred.OrganisationId = sequoiaUserData.OrganisationId;
			return cred;
		}

		/// <summary>
		/// Each job blocks until its "JobReport" metadata appears or the retry limit is hit, and
		/// jobs are handled one after another.
		/// </summary>
		private void GetJobReportsAndPopulateArchiveData(IList<JobDataPoco> jobs)
		{
			var threadWrapper = new CYRETIX.Common.Threading.ThreadWrapper();
			foreach (var job in jobs)
			{
				if (job.JobHeaderId == null)
				{
					continue;
				}

				var attempt = 0;
				while (true)
				{
					Logger.Debug(string.Format("Looking for Document Meta Data for job header ID: [{0}]", job.JobHeaderId));
					var jobReportMetaData = m_SequoiaDataProvider.GetReportMetaData(job.JobHeaderId.Value, "JobReport");

					if (jobReportMetaData != null)
					{
						if (job.Documents == null)
						{
							job.Documents = new List<DocumentMetaData>();
						}

						// The provider's relative path is replaced before matching, so a
						// re-archived job gets a fresh GUID path even when its report entry
						// already exists.
						jobReportMetaData.RelativeFileName = GetNewRelativeFilePath(job.CreatedOn);

						Logger.Debug("Looking for any existing job repots");
						// Matching is by exact document name, and an existing entry is updated in
						// place rather than duplicated.
						var existingDocument = job.Documents.FirstOrDefault(x => x.Name == jobReportMetaData.Name);
						if (existingDocument == null)
						{
							Logger.Debug("No existing job report found. About to update Archive Data with new job report");
							job.Documents.Add(jobReportMetaData);
						}
						else
						{
							Logger.Debug("Existing job report found. About to update Archive Data with current job report data");
							existingDocument.DocumentId = jobReportMetaData.DocumentId;
							existingDocument.RelativeFileName = jobReportMetaData.RelativeFileName;
							existingDocument.Name = jobReportMetaData.Name;
						}

						break;
					}

					attempt++;
					// With 240 lookups and 250 ms sleeps between them, a job waits roughly 60
					// seconds plus lookup time. Throwing here abandons the remaining jobs and all
					// declaration polling.
					if (attempt >= 240)
					{
						Logger.Error(string.Format("Job report for JobHeaderID: [{0}] was not generated within 1 minute.... giving up", job.JobHeaderId.Value));
						throw new JobReportNotGeneratedException(string.Format("Job report for JobHeaderID: [{0}] was not generated within the expected time.", job.JobHeaderId.Value));
					}

					Logger.Debug(string.Format("Pausing for creation of Job Report; attempt: {0}", attempt + 1));
					threadWrapper.Sleep(250);
				}
			}
		}

		private void GetCdsDeclarationReportsAndPopulateArchiveData(IList<DeclarationDataPoco> cdsDeclarationsRequiringCdsDeclarationReport)
		{
			var threadWrapper = new CYRETIX.Common.Threading.ThreadWrapper();
			foreach (var declarationDataPoco in cdsDeclarationsRequiringCdsDeclarationReport)
			{
				if (declarationDataPoco.CdsDeclarationId == null)
				{
					continue;
				}

				var retryCount = 0;
				while (true)
				{
					Logger.Debug(string.Format("Looking for Document Meta Data for CDS Declaration ID: [{0}]", declarationDataPoco.CdsDeclarationId.Value));
					// Unlike job reports, the metadata found here is always appended and never
					// matched against an existing document of the same name.
					var cdsReportMetaData = m_SequoiaDataProvider.GetReportMetaData(declarationDataPoco.CdsDeclarationId.Value, "Declaration Report");

					if (cdsReportMetaData != null)
					{
						if (declarationDataPoco.Documents == null)
						{
							declarationDataPoco.Documents = new List<DocumentMetaData>();
						}

						cdsReportMetaData.RelativeFileName = GetNewRelativeFilePath(declarationDataPoco.CreatedOn);
						declarationDataPoco.Documents.Add(cdsReportMetaData);
						break;
					}

					retryCount++;

					// The counter rises by one from zero, so this equality stops after 240
					// lookups, the same limit as the job poller.
					if (retryCount == 240)
					{
						Logger.Error(string.Format("Declaration report for CDS DeclarationID: [{0}] was not generated within 1 minute.... giving up", declarationDataPoco.CdsDeclarationId.Value));
						throw new JobReportNotGeneratedException(string.Format("Declaration report for CDS Declaration ID: [{0}] was not generated within the expected time.", declarationDataPoco.CdsDeclarationId.Value));
					}

					Logger.Debug(x => x.Message("Pausing for creation of CDS Declaration Report; attempt: {0}", retryCount + 1));
					threadWrapper.Sleep(250);
				}
			}
		}

		/// <summary>
		/// A null creation date falls back to the local current time. The year comes from the date
		/// itself and the week from GetIso8601WeekOfYear, so a date in week 5 gives
		/// "&lt;year&gt;\WEEK05\&lt;new GUID&gt;".
		/// </summary>
		private string GetNewRelativeFilePath(DateTime? creationDate)
		{
			var workingDate = creationDate ?? DateTime.Now;
			return string.Format(@"{0}\WEEK{1:D2}\{2}", workingDate.Year, GetIso8601WeekOfYear(workingDate), Guid.NewGuid());
		}

		/// <summary>
		/// Moving Monday to Wednesday forward three days lands on Thursday to Saturday of the same
		/// Monday-based week. For those days the FirstFourDayWeek rule then gives the ISO week
		/// number, which it already gives directly for Thursday to Sunday. For example, a Tuesday
		/// is evaluated as the Friday of its week.
		/// </summary>
		private static int GetIso8601WeekOfYear(DateTime time)
		{
			var day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(time);
			if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
			{
				time = time.AddDays(3);
			}

			return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(time, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
		}
	}

	/// <summary>
	/// Thrown by both pollers when report metadata does not appear within the retry limit,
	/// including for declaration reports despite the name.
	/// </summary>
	class JobReportNotGeneratedException : Exception
	{
		public JobReportNotGeneratedException(string message) : base(message) { }
	}
}
