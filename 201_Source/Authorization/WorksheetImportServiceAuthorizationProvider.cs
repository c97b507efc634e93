/*
 * Gates the worksheet import operation on licensed modules. The service-level provider passes the
 * service name and a Deny default to its base, then registers one operation provider. That
 * operation provider claims only the ImportWorksheet operation. Its Authorize method reads the
 * current license through the injected reader on every call and grants access only when the
 * license's module names include "WorksheetImport".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Authorization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.ServiceContracts;

namespace CYRETIX.Sequoia.WorksheetService.Authorization
{
	public class WorksheetImportServiceAuthorizationProvider : ServiceAuthorizationProviderBase
	{
		public WorksheetImportServiceAuthorizationProvider(LicenseReader licenseReader)
			: base("CYRETIX.Sequoia.DataRepositoryService.Services.WorksheetService", ServiceAuthorizationBehaviorDefault.Deny)
		{
			OperationAuthorizationProviders.Add(new WorksheetImportServiceOperationAuthorizationProvider(licenseReader));
		}
	}

	public class WorksheetImportServiceOperationAuthorizationProvider : IOperationAuthorizationProvider
	{
		/// <summary>
		/// A single logger is shared by all instances and named after the declaring type.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private LicenseReader m_LicenseReader;
		private SequoiaLicense m_SequoiaLicense;

		public WorksheetImportServiceOperationAuthorizationProvider(LicenseReader licenseReader)
		{
			m_LicenseReader = licenseReader;
			// The license read here is replaced in Authorize, which reads the license again on
			// each call.
			m_SequoiaLicense = licenseReader.SequoiaLicense;

			// The operation name is taken from an expression on IWorksheetService.ImportWorksheet
			// rather than from a string literal.
			var operationList = new List<String>
			{
				Utilities.GetMemberName<IWorksheetService>(_ => _.ImportWorksheet(null))
			};

			OperationNames = operationList;
		}

		public List<string> OperationNames { get; private set; }

		public bool Authorize(AuthorizationInfo authorizationInfo)
		{
			// Every failure path below returns false, so missing license data denies the call.
			if (m_LicenseReader == null)
			{
				Logger.Error(_ => _.Message("Null LicenseReader object injected"));
				return false;
			}

			m_SequoiaLicense = m_LicenseReader.SequoiaLicense;
			if (m_SequoiaLicense == null)
			{
				Logger.Error(_ => _.Message("Null SequoiaLicense object injected"));
				return false;
			}

			// A null or empty module list denies access without logging a warning.
			if (m_SequoiaLicense.ModuleNames == null || m_SequoiaLicense.ModuleNames.Count == 0)
			{
				return false;
			}

			// For example, ModuleNames {"Reports"} yields false and logs the warning.
			bool authorized = m_SequoiaLicense.ModuleNames.Contains("WorksheetImport");
			if (!authorized)
			{
				Logger.Warn("Not Authorized to Import Worksheet");
			}

			return authorized;
		}
	}
}
