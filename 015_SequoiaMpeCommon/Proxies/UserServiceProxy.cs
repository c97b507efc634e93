/*
 * Fetches information for one user ID from the user service through a client bound to
 * EndpointNames.UserServiceEndpoint. It maps the returned DTO into a domain object with the
 * injected entities provider. A response without user information is treated as an error. Every
 * failure is logged and rethrown, so the caller sees the original exception.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UserService.Mappers;
using EndpointNames = CYRETIX.Sequoia.Mpe.Common.Constants.EndpointNames;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
	/// <summary>
	/// A simple wrapper around the server UserServiceClient.
	/// </summary>
	public class UserServiceProxy : IUserServiceProxy
    {
        #region Class Variable Declarations

        /// <summary>
        /// The static logger comes from a LoggerFactory, named after the declaring type, and is
        /// shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly UserServiceClient m_RealProxy;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        #endregion
        #region Constructors and Finalisers

        /// <summary>
        /// Initializes a new instance of the <see cref="UserServiceProxy"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        public UserServiceProxy(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The client is created once per proxy and reused for each request.
            m_RealProxy = new UserServiceClient(EndpointNames.UserServiceEndpoint, domainEntitiesProvider);
        }

        #endregion
        #region Public Properties

        #endregion
        #region Public Methods and Operators

        /// <summary>
        /// Gets the ETFS user information.
        /// </summary>
        /// <param name="userId">The user ID.</param>
        /// <returns></returns>
        public IQuanebexUserInformation GetQuanebexUserInformation(Guid userId)
	    {
            try
            {
                var request = new GetQuanebexUserInformationRequest
                    {
                        UserId = userId
                    };

                GetQuanebexUserInformationResponse response = m_RealProxy.GetQuanebexUserInformation(request);
                // A null result becomes an exception whose message includes the requested Guid,
                // which is caught below, logged and rethrown.
                if (response.QuanebexUserInformation == null)
                {
                    throw new InvalidOperationException(string.Format("No QUANEBEX user information returned for user ID {0}", userId));
                }

                return QuanebexUserInformationDtoMapper.ToDomain(response.QuanebexUserInformation, m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(p => p.Message("Failed to get ETFS user information").Exception(ex));
                // A bare throw passes the original exception on with its stack trace intact.
                throw;
            }
	    }
	    #endregion
    }
}
