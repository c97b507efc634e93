/*
 * Wraps the remote ILicenceService for licence retrieval and user sessions. Each method opens a
 * disposable ServiceClientWrapper from the base class, makes one call through its Channel and
 * disposes the wrapper before returning. GetLicence maps the returned DTO to a domain licence with
 * the IDomainEntitiesProvider kept from construction. Login returns a token Guid, and LogOut and
 * KeepAlive send a token Guid back. GetLoggedInUserInformation copies the server's user list into
 * the LoggedInUser and LoggedInUserInformation types declared after the client.
 */
namespace CYRETIX.Sequoia.Server.Client.LicenceService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.LicenceService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LicenceService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.LicenceService.ServiceContracts;

    public class LicenceServiceClient : ServiceClient<ILicenceService>, ILicenceServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Handed to SequoiaLicenceDtoMapper in GetLicence and stored exactly as passed, with no
        /// null check.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public LicenceServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new LicenceService using endpoint name:[{0}]", configurationEndPointName);
        }

        /// <summary>
        /// Same as the first constructor except that the credential goes to the base class along
        /// with the endpoint name.
        /// </summary>
        public LicenceServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new LicenceService using endpoint name:[{0}]", configurationEndPointName);
        }

        public ISequoiaLicence GetLicence()
        {
            // The mapping runs inside the using, so the wrapper is disposed whether the call or
            // the mapping throws.
            using (ServiceClientWrapper<ILicenceService> servicesClient = GetDisposableProxy())
            {
                GetLicenceResponse response = servicesClient.Channel.GetLicence(new GetLicenceRequest());

                return SequoiaLicenceDtoMapper.ToDomain(response.SequoiaLicence, m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Sends user id, machine name and process id together and returns the server's
        /// LoggedInUserToken unchanged.
        /// </summary>
        public Guid Login(Guid userId, string machineName, int processId)
        {
            using (ServiceClientWrapper<ILicenceService> servicesClient = GetDisposableProxy())
            {
                var request = new LoginRequest
                {
                    UserId = userId,
                    MachineName = machineName,
                    ProcessId = processId
                };

                LoginResponse response = servicesClient.Channel.Login(request);

                return response.LoggedInUserToken;
            }
        }

        public void LogOut(Guid token)
        {
            using (ServiceClientWrapper<ILicenceService> servicesClient = GetDisposableProxy())
            {
                var request = new LogOutRequest
                {
                    Token = token
                };

                servicesClient.Channel.LogOut(request);
            }
        }

        public void KeepAlive(Guid token)
        {
            using (ServiceClientWrapper<ILicenceService> servicesClient = GetDisposableProxy())
            {
                var request = new KeepAliveRequest
                {
                    Token = token
                };

                servicesClient.Channel.KeepAlive(request);
            }
        }

        public LoggedInUserInformation GetLoggedInUserInformation()
        {
            using (ServiceClientWrapper<ILicenceService> servicesClient = GetDisposableProxy())
            {
                // The request type is taken from the UserService contracts and written fully
                // qualified, but it is sent over this licence channel.
                var request = new CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts.GetLoggedInUserInformationRequest();
                var response = servicesClient.Channel.GetLoggedInUserInformation(request);

                // Null responses are tolerated. A null response gives MaxConcurrentUsers 0 and a
                // null LoggedInUsers. A response with a null user list keeps the server's count
                // but still leaves LoggedInUsers null, not empty. Each server entry's Name becomes
                // Username.
                return new LoggedInUserInformation
                {
                    MaxConcurrentUsers = response?.MaxConcurrentUsers ?? 0,
                    LoggedInUsers = response?.LoggedInUsers?.Select(
                        x => new LoggedInUser
                            {
                                MachineName = x.MachineName,
                                Username = x.Name,
                                ProcessId = x.ProcessId
                            }).ToList()
                };
            }
        }
    }

    /// <summary>
    /// Client-side copy of one logged-in session, filled only from the server reply in
    /// GetLoggedInUserInformation.
    /// </summary>
    public class LoggedInUser
    {
        public string Username { get; set; }

        public string MachineName { get; set; }

        public int ProcessId { get; set; }
    }

    public class LoggedInUserInformation
    {
        /// <summary>
        /// May be null, as traced in GetLoggedInUserInformation, so readers must check before
        /// enumerating.
        /// </summary>
        public IList<LoggedInUser> LoggedInUsers { get; set; }
        public int MaxConcurrentUsers { get; set; }
    }
}
