namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    #region Using directives

    using System;
    using System.Globalization;
    using System.Text;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.EnterpriseLibrary;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    using Microsoft.Practices.Unity;

    #endregion

    /// <summary>
    /// Code lookup implementation to return badge code or pima code
    /// </summary>
    public class CodeLookupImpl : ICodeLookup
    {
        /// <summary>
        /// Code look name of container
        /// </summary>
        private const string CodeLookupContainer = "CodeLookupContainer";
        private const string StrategyNameFormat = "{0}-{1}-{2}";

        /// <summary>
        /// logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CodeLookupImpl));

        /// <summary>
        /// Holds Unity Container
        /// </summary>
        [NonSerialized]
        private IUnityContainer m_Container;

        /// <summary>
        /// Provides injection container
        /// </summary>
        public IUnityContainer InjectionContainer
        {
            get
            {
                if (m_Container == null)
                {
                    this.ConfigureAndCreateUnityContainer();
                }
                return m_Container;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeLookupImpl"/> class. 
        /// It Help find CodeType or Pima Type - Badge Code
        /// </summary>
        public CodeLookupImpl()
        {
            this.ConfigureAndCreateUnityContainer();
        }

        /// <summary>
        /// Configures and create unity container
        /// </summary>
        private void ConfigureAndCreateUnityContainer()
        {
            var unityContainerFactory = new UnityContainerFactory();
            m_Container = unityContainerFactory.GetContainer(CodeLookupContainer);
        }

        /// <summary>
        /// Get a strategy instance.
        /// </summary>
        /// <param name="gatewayName">The gateway name.</param>
        /// <param name="codeType">Represents READ AS code type</param>
        /// <param name="retrieveCodeType">Type of the retrieve code.</param>
        /// <returns>CodeLookupStrategy instance</returns>
        private T GetStrategy<T>(string gatewayName, CodeType codeType, RetrievalCodetype retrieveCodeType)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat(StrategyNameFormat, gatewayName, codeType, retrieveCodeType);
            return this.InjectionContainer.GetInstance<T>(builder.ToString());
        }

        #region ICodeLookup Members

        /// <summary>
        /// Looks up the BadgeCode for pimacode.
        /// </summary>
        /// <param name="gateway">Represents source gateway</param>
        /// <param name="pimaCode">Represents pima code</param>
        /// <param name="codeType">Represents READ AS code type - TOD MODE</param>
        /// <param name="messageType">represents outgoing message type</param>
        /// <returns>Represents Badge Code</returns>
        public string LookupBadgeCode(string gateway, string pimaCode, CodeType codeType, string messageType)
        {
            try
            {
                Check.ArgumentNotNullString(gateway, "gateway");
                Check.ArgumentNotNullString(pimaCode, "pimaCode");
                Check.ArgumentNotNullString(messageType, "messageType");

                var strategy = GetStrategy<ICodeStrategy>(gateway.ToLower(CultureInfo.InvariantCulture), codeType, RetrievalCodetype.Code);

                if (strategy == null)
                {
                    throw new CodeLookupException(string.Format(Resources.NoMatchingCodeStrategyFound, gateway, codeType, messageType));
                }

                return strategy.GetCode(pimaCode, codeType, messageType);
            }
            catch (Exception exception)
            {
                string message = string.Format(@"An error occured while looking up badge code: Gateway '{0}', PimaCode: '{1}': CodeType '{2}', MessageType: '{3}'", gateway, pimaCode, codeType, messageType);
                Logger.Error(message, exception);
                throw;
            }
        }

        /// <summary>
        /// Looks up the pima code for given input parameters
        /// </summary>
        /// <param name="gateway">Represents source gateway</param>
        /// <param name="code">Represents code</param>
        /// <param name="codeType">Represents READ AS code type</param>
        /// <param name="messageType">Represents outgoing message type</param>
        /// <returns>Represents Pima Code</returns>
        public string LookupPima(string gateway, string code, CodeType codeType, string messageType)
        {
            try
            {
                Check.ArgumentNotNullString(gateway, "gateway");
                Check.ArgumentNotNullString(code, "code");
                Check.ArgumentNotNullString(messageType, "messageType");

                var strategy = GetStrategy<IPimaCodeStrategy>(gateway.ToLower(CultureInfo.InvariantCulture), codeType, RetrievalCodetype.Pima);

                if (strategy == null)
                {
                    throw new CodeLookupException(string.Format(Resources.NoMatchingPimaStrategyFound, gateway, codeType, messageType));
                }

                return strategy.GetPimaCode(code, codeType, messageType);
            }
            catch (Exception exception)
            {
                string message = string.Format(@"An error occured while looking up Pima: Gateway '{0}', Code: '{1}': CodeType '{2}', MessageType: '{3}'", gateway, code, codeType, messageType);
                Logger.Error(message, exception);
                throw;
            }
        }

        #endregion
        /// <summary>
        /// Retrieve code type enum.
        /// </summary>
        enum RetrievalCodetype
        {
            /// <summary>
            /// Provides Code
            /// </summary>
            Code,

            /// <summary>
            /// Provides Pima
            /// </summary>
            Pima
        }
    }
}
