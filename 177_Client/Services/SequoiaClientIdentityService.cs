/*
 * Supplies a client name made from the user id and the machine name joined by an underscore. For
 * example, user id 42 on machine WS01 gives "42_WS01". The name is built on first read and cached.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class SequoiaClientIdentityService : IClientIdentityService
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(SequoiaClientIdentityService));

        private readonly IUserInfoService m_UserInformationService;
        private string m_ClientName;

        public String ClientName
        {
            get
            {
                // Built on first read rather than in the constructor, so the user id is only read
                // when the name is needed; after that the cached value is returned unchanged.
                if (String.IsNullOrEmpty(m_ClientName))
                {
                    m_ClientName = String.Format("{0}_{1}", m_UserInformationService.UserId, Environment.MachineName);
                    Logger.Debug(x => x.Message("SequoiaClientIdentityService has resolved ClientName as:[{0}]", m_ClientName));
                }
                return m_ClientName;
            }
        }

        public SequoiaClientIdentityService(IUserInfoService userInformationService)
        {
            m_UserInformationService = userInformationService;
        }
    }
}
