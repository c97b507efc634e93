/*
 * Returns the consolidation mapper registered in the Unity container under the name given by a
 * consolidation type string.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation.MapperFactory
{
	public class ConsolidationMapperFactory : IConsolidationMapperFactory
	{
		#region
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		#endregion
		
		private readonly IUnityContainer m_UnityContainer;

		public ConsolidationMapperFactory(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		public IConsolidationMapper GetMapper(string consolidationType)
		{
			Logger.Debug(x => x.Message(string.Format("Resolving mapper for consolidation type: [{0}", consolidationType)));
			// Uses a named resolve. A consolidation type that has no registration under that name
			// causes Unity to throw.
			return m_UnityContainer.Resolve<IConsolidationMapper>(consolidationType);
		}
	}
}
