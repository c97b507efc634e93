/*
 * Answers licence service calls by combining the licence loaded by the injected reader, the
 * organisation identifier and the sessions held by the login manager. WCF creates a new instance
 * for each call, so the cached licence and the lazily built user service client last only for that
 * call. Login, logout and keep-alive pass straight through to the login manager. The
 * logged-in-user query resolves each session's user id to a full name through the user service.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.LicenceService.LoginManager;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using System.ServiceModel;


namespace CYRETIX.Sequoia.LicenceService
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	[WorkerThreadPoolBehavior]
public class LicenceService : ILicenceService
	{
		#region Services

		private readonly LicenseReader m_LicenseReader;
		private readonly OrganisationIdentifierReader m_OrganisationIdentifier;
		private readonly ILoginManager m_LoginManager;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		/// <summary>
		/// Set by GetLicence on each call; the other methods read the licence from the reader
		/// directly instead of using this field.
		/// </summary>
		private SequoiaLicense m_SequoiaLicense;

		private IUserServiceClient UserServiceClient
		{
			// Created on first use and reused for the rest of this per-call instance, so a query
			// over several sessions asks the factory once.
			get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private IUserServiceClient m_UserServiceClient;

		#endregion

		public LicenceService(LicenseReader licenseReader, OrganisationIdentifierReader organisationIdentifier, ILoginManager loginManager, IServiceClientFactory serviceClientFactory)
		{
			m_LicenseReader = licenseReader;
			m_OrganisationIdentifier = organisationIdentifier;
			m_LoginManager = loginManager;
			m_ServiceClientFactory = serviceClientFactory;
		}

		public GetLicenceResponse GetLicence(GetLicenceRequest request)
		{
			var result = new GetLicenceResponse();
			// Both checks throw rather than return an empty licence, so the caller gets a fault
			// instead of a response with no data.
			if (m_LicenseReader == null)
			{
				Logger.Error(_ => _.Message("Null SequoiaLicense object injected"));
				throw new InvalidOperationException("Null SequoiaLicense object injected");
			}
			m_SequoiaLicense = m_LicenseReader.SequoiaLicense;
			if (m_SequoiaLicense == null)
			{
				Logger.Error(_ => _.Message("Null SequoiaLicense object injected"));
				throw new InvalidOperationException("Null SequoiaLicense object injected");
			}

			// The organisation id comes from a separate reader, not from the licence object.
			var sequoiaLicence = new SequoiaLicenceDto()
			{
				IssuedDate = m_SequoiaLicense.IssuedDate,
				IssuedBy = m_SequoiaLicense.IssuedBy,
				IssuedTo = m_SequoiaLicense.IssuedTo,
				ExpiryDate = m_SequoiaLicense.ExpiryDate,
				ModuleNames = m_SequoiaLicense.ModuleNames,
				OrganisationId = m_OrganisationIdentifier.OrganisationIdentifier
			};

			result.SequoiaLicence = sequoiaLicence;

			return result;
		}

		public LoginResponse Login(LoginRequest request)
		{
			var token = m_LoginManager.Login(request.UserId, request.MachineName, request.ProcessId);

			return new LoginResponse() { LoggedInUserToken = token };
		}

		public LogOutResponse LogOut(LogOutRequest request)
		{
			m_LoginManager.LogOut(request.Token);
			return new LogOutResponse();
		}

		public KeepAliveResponse KeepAlive(KeepAliveRequest request)
		{
			m_LoginManager.KeepAlive(request.Token);
			return new KeepAliveResponse();

		}

		public GetLoggedInUserInformationResponse GetLoggedInUserInformation(GetLoggedInUserInformationRequest getLoggedInUserInformationRequest)
		{
			var users = new List<LoggedInUserDto>();
			foreach (var loggedInUser in m_LoginManager.LoggedInUsers)
			{
				// A user the user service cannot find still appears in the list with a null Name,
				// unlike the REST endpoint, which drops that user.
				var userDto = new LoggedInUserDto
				{
					MachineName = loggedInUser.MachineName,
					ProcessId = loggedInUser.ProcessId,
					Name = UserServiceClient.GetUserInformationById(loggedInUser.UserId)?.FullName
				};
				users.Add(userDto);
			}

			// Falls back to 0 when there is no reader or no licence, instead of throwing as
			// GetLicence does.
			var maxConcurrentUsers = m_LicenseReader?.SequoiaLicense?.MaximumConcurrentUsers ?? 0;


			return new GetLoggedInUserInformationResponse
			{
				MaxConcurrentUsers = maxConcurrentUsers,
				LoggedInUsers = users
			};
		}
	}
}
