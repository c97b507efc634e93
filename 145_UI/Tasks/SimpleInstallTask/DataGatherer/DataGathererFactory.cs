/*
 * Builds the ordered list of data gatherers: every registered IDataGatherer is resolved from the
 * container and sorted by ascending Priority.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.DataGatherer
{
	public class DataGathererFactory : IDataGathererFactory
	{
		private readonly IIocContainer m_Container;

		public DataGathererFactory(IIocContainer container)
		{
			m_Container = container;
		}

		public IList<IDataGatherer> GetDataGatherers()
		{
			// OrderBy is stable, so gatherers with equal Priority keep the container's resolve
			// order.
			return m_Container.ResolveAll<IDataGatherer>().OrderBy(x => x.Priority).ToList();
		}
	}
}
