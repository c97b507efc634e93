/*
 * Returns every IBarcodeLabelDataDefaulter registered in the injected Unity container as a list,
 * resolving the instances again on each call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.TransportationService.BarcodeLabelDefaulter
{
    public class BarcodeLabelDataDefaulterFactory : IBarcodeLabelDataDefaulterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public BarcodeLabelDataDefaulterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IList<IBarcodeLabelDataDefaulter> GetBarcodeDefaulters()
        {
            // Unity's ResolveAll returns only named registrations, and ToList creates the
            // instances now, so callers get a fixed list rather than a lazy sequence.
            return m_UnityContainer.ResolveAll<IBarcodeLabelDataDefaulter>().ToList();
        }
    }
}
