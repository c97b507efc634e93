/*
 * Downloads the organisation's licence archive from a remote client service and replaces the local
 * licence zip with it. The whole download goes into memory first, with volumetrics metrics sent
 * along when there are any, so no file is touched until the data has arrived. An existing licence
 * is copied to a randomly named backup beside it, deleted and rewritten, and the backup is then
 * removed. If any step throws while the licence file is missing, the backup is copied back. Errors
 * are logged, and the caller gets an empty response either way.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomerLicenceService;
using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LicenceUpdateService.ServiceContracts;

namespace CYRETIX.Sequoia.ServiceMonitor.LicenseUpdate
{
	/// <summary>
	/// PerCall makes WCF build a new instance for every request, so the constructor runs once per
	/// request.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public class LicenseUpdateService : ILicenceUpdateService
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IVolumetricsLoggingDataProvider m_VolumetricsLoggingDataProvider;
		private readonly ICustomerLicenceDownloadServiceClient m_CustomerLicenseDownloadServiceClient;
		private readonly Guid m_OrganisationIdentifier;


		public LicenseUpdateService(IServiceClientFactory serviceClientFactory, IVolumetricsLoggingDataProvider volumetricsLoggingDataProvider)
		{
			m_VolumetricsLoggingDataProvider = volumetricsLoggingDataProvider;
			m_CustomerLicenseDownloadServiceClient = serviceClientFactory.GetServiceClient<ICustomerLicenceDownloadServiceClient>();
			var orgInfo = new OrganisationIdentifierReader();
			// The organisation identifier is read once here and used for every download and log
			// line of this instance.
			m_OrganisationIdentifier = orgInfo.OrganisationIdentifier;
		}

		public UpdateLicenceResponse UpdateLicence(UpdateLicenceRequest request)
		{
			// This is computed outside the try so the catch block can find the backup under the
			// same name.
			var renamedOriginalLicenseFilename = PathWrapper.Combine(Licensing.LicenseArchivePath, PathWrapper.GetRandomFileName());
			try
			{
				Logger.Debug(x =>
					x.Message("Invoking service to download customer license for Organisation ID [{0}]", m_OrganisationIdentifier));
				using (MemoryStream ms = new MemoryStream())
				{
					var metricsData = m_VolumetricsLoggingDataProvider.GetMetrics();
					// A null or empty metrics string selects the plain download; otherwise the
					// metrics are sent with the request.
					if (!string.IsNullOrEmpty(metricsData))
					{
						using (var x = m_CustomerLicenseDownloadServiceClient.DownloadCustomerLicenceWithMetrics(m_OrganisationIdentifier, metricsData))
						{
							x.CopyTo(ms);
						}
					}
					else
					{
						using (var x = m_CustomerLicenseDownloadServiceClient.DownloadCustomerLicence(m_OrganisationIdentifier))
						{
							x.CopyTo(ms);
						}
					}
					// Rewinds the buffer that CopyTo filled, so the write below starts from the
					// first downloaded byte.
					ms.Position = 0;

					var licenseFile = new FileWrapper(PathWrapper.Combine(Licensing.LicenseArchivePath, "SequoiaLicense.zip"));
					if (licenseFile.Exists)
					{
						Logger.Debug(x =>
							x.Message("Copying original license file to [{0}]", renamedOriginalLicenseFilename));
						// The backup is made first, so that if the delete or write below fails,
						// the catch block can restore from this copy.
						licenseFile.Copy(renamedOriginalLicenseFilename);
						var currentLicenseFile = new FileWrapper(PathWrapper.Combine(Licensing.LicenseArchivePath, "SequoiaLicense.zip"));
						if (currentLicenseFile.Exists)
						{
							Logger.Debug("Deleting old license file...");
							currentLicenseFile.Delete();
						}
						Logger.Debug(x =>
							x.Message("Writing new license file..."));
						new FileWrapper(PathWrapper.Combine(Licensing.LicenseArchivePath, "SequoiaLicense.zip")).WriteStream(ms);
						var originalLicenseTempFile = new FileWrapper(renamedOriginalLicenseFilename);
						if (originalLicenseTempFile.Exists)
						{
							Logger.Debug(x =>
							x.Message("Deleting copy of the old license file [{0}]", renamedOriginalLicenseFilename));
							originalLicenseTempFile.Delete();
						}
					}
					else
					{
						// On a first install the archive directory may not exist yet, so it is
						// created before writing.
						var path = PathWrapper.GetFullPath(Licensing.LicenseArchivePath);
						var dir = new DirectoryWrapper(path);
						if (!dir.Exists)
						{
							Logger.Debug(x => x.Message("Directory {0} Does not exist. Creating Directory.", path));
							dir.Create();
						}
						Logger.Debug("Writing out new licence file.");
						licenseFile.WriteStream(ms);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x =>
					x.Message("Failed to download the latest license for Organisation ID [{0}]", m_OrganisationIdentifier)
					 .Exception(ex));
				// The backup is restored only when the licence file is gone, for example after the
				// delete succeeded but the write failed. A licence file that is present is left as
				// it is.
				if (!new FileWrapper(PathWrapper.Combine(Licensing.LicenseArchivePath, "SequoiaLicense.zip")).Exists)
				{
					var originalLicenseTempFile = new FileWrapper(renamedOriginalLicenseFilename);
					if (originalLicenseTempFile.Exists)
					{
						Logger.Debug(x =>
							x.Message("Reinstating the original license"));
						originalLicenseTempFile.Copy(PathWrapper.Combine(Licensing.LicenseArchivePath, "SequoiaLicense.zip"));
					}
				}
			}
			return new UpdateLicenceResponse();
		}
	}
}
