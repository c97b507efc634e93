/*
 * Creates one authenticated HTTP client on demand and caches it until DestroyHttpClient clears it.
 * The constructor takes the configuration reader from the Unity container and creates a
 * MetaReader. GetHttpClient reads the identifier and secure password from the MetaReader, resolves
 * the client registered as "OAuthHttpClient", and initialises it with the password as plain text
 * plus the Scopes, Authority and HeliosApiUri configuration values. Later calls return the cached
 * instance without reading credentials or configuration again.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using CYRETIX.Common.Licensing;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Http.Configuration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Http.Client
{
    public class AuthHttpClientFactory : IAuthHttpClientFactory
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly MetaReader m_MetaReader;
        private readonly IHeliosConfigurationReader m_HeliosConfigurationReader;
        /// <summary>
        /// Cached client. It is null until GetHttpClient first gets past the credential check, and
        /// null again after DestroyHttpClient, which forces the next call to resolve and initialise
        /// a fresh instance.
        /// </summary>
        private IHttpClient m_HttpClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public AuthHttpClientFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_MetaReader = new MetaReader();
            m_HeliosConfigurationReader = m_UnityContainer.Resolve<IHeliosConfigurationReader>();
        }

        public IHttpClient GetHttpClient()
        {
            if (m_HttpClient != null)
            {
                return m_HttpClient;
            }

            Logger.Info("Initialising Http client");

            var clientIdentifier = m_MetaReader.HeliosIdentifier;
            // Missing credentials return null and cache nothing, so callers must handle a null
            // client and each later call repeats the check.
            if (string.IsNullOrEmpty(clientIdentifier) || m_MetaReader.HeliosPassword == null)
            {
                Logger.Error("The Helios User / Password is null or empty");
                return null;
            }
            Logger.Debug(x => x.Message("Helios Identifier : [{0}]", clientIdentifier));
            m_HttpClient = m_UnityContainer.Resolve<IHttpClient>("OAuthHttpClient");

            m_HttpClient.Initialise(clientIdentifier,
                                    ConvertToUnsecureString(m_MetaReader.HeliosPassword),
                                    m_HeliosConfigurationReader.GetConfigurationValue("Scopes"),
                                    m_HeliosConfigurationReader.GetConfigurationValue("Authority"),
                                    m_HeliosConfigurationReader.GetConfigurationValue("HeliosApiUri"));

            return m_HttpClient;
        }

        public void DestroyHttpClient()
        {
            m_HttpClient = null;
        }

        /// <summary>
        /// Copies the secure string into unmanaged memory and reads it back as a managed string.
        /// The finally block zeroes and frees the unmanaged copy even if reading it fails.
        /// </summary>
        private string ConvertToUnsecureString(System.Security.SecureString securePassword)
        {
            if (securePassword == null)
                throw new ArgumentNullException("securePassword");

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
    }
}
