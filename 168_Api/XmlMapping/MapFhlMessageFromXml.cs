/*
 * Builds an FHL manifest domain entity from a deserialized FHL XML message. The constructor
 * fetches every FhlManifest mapper registered in the Unity container. Each MapFhlManifest call
 * then creates a new entity through the domain entities provider and hands that same entity and
 * the message to each mapper in turn, so every mapper fills in its own part. The finished entity
 * is returned to the caller.
 */
using System.Collections.Generic;
using System.Reflection;

using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;
using Fhl = CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    public class MapFhlMessageFromXml
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEnumerable<Mapping.FhlMessageFhlManifestMappers.IFhlManifestFhlMapper> m_Mappers;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public MapFhlMessageFromXml(IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Mappers = unityContainer.ResolveAll<Mapping.FhlMessageFhlManifestMappers.IFhlManifestFhlMapper>();
        }

        public IFhlManifest MapFhlManifest(Fhl.fhlMessage fhlMessage)
        {
            IFhlManifest fhlManifest = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlManifest>();

            Logger.Debug(x => x.Message("Invoking FhlManifestFhlMappers to map xml data to an FhlManifest object"));

            // Mappers run in the order ResolveAll yields them; because they share one entity, a
            // later mapper can overwrite a field set by an earlier one.
            foreach (Mapping.FhlMessageFhlManifestMappers.IFhlManifestFhlMapper booker in m_Mappers)
            {
                booker.MapFhlData(fhlManifest, fhlMessage);
            }

            return fhlManifest;
        }
    }
}
