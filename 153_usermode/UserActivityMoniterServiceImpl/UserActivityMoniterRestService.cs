/*
 * Serves GET /Users for the ServiceStack activity host. It lists the login manager's current
 * sessions and looks up each user's full name through a user service client created on first use.
 */
using CYRETIX.Sequoia.LicenceService.LoginManager;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;
using ServiceStack;

namespace CYRETIX.Sequoia.LicenceService.UserActivityMoniterServiceImpl
{
	public class UserActivityMoniterRestService : ServiceStack.Service
	{
		private readonly ILoginManager m_LoginManager;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		private IUserServiceClient UserServiceClient
		{
			// Stored in the field after the first lookup, so the loop below asks the factory only
			// once.
			get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		private IUserServiceClient m_UserServiceClient;

		public UserActivityMoniterRestService(ILoginManager loginManager, IServiceClientFactory serviceClientFactory)
		{
			m_LoginManager = loginManager;
			m_ServiceClientFactory = serviceClientFactory;
		}

		public GetLoggedInUsersResponse Any(GetLoggedInUsersRequest request)
		{
			var response = new GetLoggedInUsersResponse();
			var loggedInUsers = m_LoginManager.LoggedInUsers;
			// A null session list returns an empty Users list rather than an error.
			if (loggedInUsers == null) return response;
			foreach (var loggedInUser in loggedInUsers)
			{
				var userInformation = UserServiceClient.GetUserInformationById(loggedInUser.UserId);
				// Sessions whose user the user service cannot find are left out of the response.
				if (userInformation == null) continue;
				var dto = new Service.Contracts.LicenceService.Dto.LoggedInUserDto()
				{
					Name = userInformation.FullName,
					ProcessId = loggedInUser.ProcessId,
					MachineName = loggedInUser.MachineName
				};
				response.Users.Add(dto);
			}
			return response;
		}
	}
}
