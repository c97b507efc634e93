using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.XmlDeclarationMapperProviders;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.MapperFactory
{
    /// <summary>
    /// Cds Declaration Mapper Factory implementation
    /// </summary>
    public class CdsDeclarationMapperFactory : ICdsDeclarationMapperFactory
    {
        /// <summary>
        /// The log.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// The injected unity container to resolve services from
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Cds Declaration Mapper Factory implementation
        /// </summary>
        /// <param name="unityContainer"></param>
        public CdsDeclarationMapperFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Finds the IOC container registered instance of ICdsDeclarationMapperProvider relevant to the actual declaration type passed in
        /// </summary>
        public ICdsDeclarationXmlProvider GetDeclarationProvider(string declarationType)
        {
            Logger.Debug(x=>x.Message("Resolving CdsDeclarationXmlProvider for declaration type: [{0}", declarationType));

            return m_UnityContainer.Resolve<ICdsDeclarationXmlProvider>(declarationType);
        }    
    }
}
